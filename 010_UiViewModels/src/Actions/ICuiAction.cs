namespace UiViewModels.Actions
{
    /// <summary>
    /// Simple interface for a user interface action, which doesn't need a command.
    /// </summary>
    public interface ICuiAction
    {
        string ActionText { get; }

        string Category { get; }

        string InternalActionText { get; }

        string InternalCategory { get; }

        /// <summary>
        /// In the adapter and stub shown, both texts default to ActionText.
        /// </summary>
        string ButtonText { get; }
        string MenuText { get; }
        
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
    }
}
