namespace MaxCustomControls
{
    /// <summary>
    /// Represents an action that can be displayed in the CUI (for example, the quad menu).
    /// </summary>
    public interface ICuiAction
    {
        /// <summary>
        /// Gets the string shown for the command in the Action Table dialog.
        /// </summary>
        string ActionText { get; }

        /// <summary>
        /// Gets the category shown for the command in the Action Table dialog.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Gets the internal string used for the command in the Action Table dialog.
        /// </summary>
        string InternalActionText { get; }

        /// <summary>
        /// Gets the internal category string used for the command in the Action Table dialog.
        /// </summary>
        string InternalCategory { get; }

        /// <summary>
        /// Gets the string that is shown for the command in the Customize User Interface dialog.
        /// </summary>
        string ButtonText { get; }

        /// <summary>
        /// Gets the string that is shown for the command in the Customize User Interface submenu.
        /// </summary>
        string MenuText { get; }

        /// <summary>
        /// Gets whether the command is visible in the CUI.
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Gets whether the command is enabled in the CUI.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Gets whether the command is checked in the CUI.
        /// </summary>
        bool IsChecked { get; }
    }
}
