using System.Windows.Input;

namespace UiViewModels.Actions
{
    /// <summary>
    /// A user interface action that is also a command: toolbar items bind to it, and it is executed
    /// through ICommand.
    /// </summary>
    public interface ICuiActionCommand : ICuiAction, ICommand
    {
    }
}
