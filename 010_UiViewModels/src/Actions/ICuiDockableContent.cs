using System;

namespace UiViewModels.Actions
{
    public interface ICuiDockableContent : ICuiAction
    {
        string WindowTitle { get; }
        Type ContentType { get; }
        bool InvalidateOnMoved { get; }

        bool DestroyOnClose { get; set; }

        object CreateDockableContent();

        /// <summary>
        /// Takes an object returned by CreateDockableContent, hence the untyped parameter.
        /// </summary>
        void SetContentDockMode(object dockableContent, DockStates.Dock dockMode);

        DockStates.Dock DockingModes { get; }

        bool DocksMaximized { get; }

        bool NeedsKeyboardFocus { get; }

        bool IsMainContent { get; }


        event EventHandler<EventArgs> ResettingConfiguration;
        /// <summary>
        /// Handlers receive the file name to write or read the docking layout.
        /// </summary>
        event EventHandler<CuiDockableContentConfigEventArgs> SavingConfiguration;
        event EventHandler<CuiDockableContentConfigEventArgs> LoadingConfiguration;
    }

    public interface IDynamicActionCreator
    {
        /// <summary>
        /// For creators that report actions one at a time through an event instead of returning a
        /// batch.
        /// </summary>
        event EventHandler<ActionItemEventArgs> ActionItemCreated;
    }
}
