using System.ComponentModel;
using System.Linq.Expressions;
using CSharpUtilities;

namespace UiViewModels
{
    /// <summary>
    /// Base for every view model here; each setter stores the new value before calling
    /// RaisePropertyChanged, so handlers read the updated state.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The name must match the property exactly, because bindings look it up as a string.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            DelegateCaller.Call(this.PropertyChanged, this,
                new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
