using System;

namespace UiViewModels.Actions
{
    /// <summary>
    /// Event arguments for saving or loading a persistent docking configuration.
    /// </summary>
    public class CuiDockableContentConfigEventArgs : EventArgs
    {
        public CuiDockableContentConfigEventArgs(string filename)
        {
            Filename = filename;
        }

        /// <summary>
        /// Set once in the constructor; names the file the docking layout is saved to or loaded
        /// from.
        /// </summary>
        public string Filename { get; private set; }
    }
}
