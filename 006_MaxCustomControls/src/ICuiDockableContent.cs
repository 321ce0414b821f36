namespace MaxCustomControls
{
    using System;

    /// <summary>
    /// Defines an interface for managed code to create and display managed dialogs that can be
    /// docked in the 3DSMax UI using the Windows API.  This interface should be implemented on a
    /// common base class or on specific dialogs or docking windows you want to create and display
    /// in the 3DSMax main window docking mechanism.
    /// </summary>
    public interface ICuiDockableContent : ICuiAction
    {
        /// <summary>
        /// Gets the WindowTitle of the content to be created on command execution.
        /// </summary>
        /// <remarks>
        /// This typically sets the WindowText property of the WinForms control being created. Base
        /// interfaces may also consult this string to determine the document being inspected
        /// through a property grid or equal metadata display dialog.
        /// </remarks>
        string WindowTitle { get; }

        /// <summary>
        /// Gets the formal content type that will be created when the catalyst method is executed.
        /// </summary>
        Type ContentType { get; }

        /// <summary>
        /// Gets whether the docked content control requires invalidation after being moved
        /// to prevent background/drawing errors from occuring.
        /// </summary>
        /// <remarks>
        /// Specific WinForms controls, such as GDI+ controls using graphics devices, will fail to
        /// draw correctly after the window has been moved within the 3dsMax EnvControl objects due
        /// to how the drawing area is refreshed for the hosted WinForms control.  Setting this
        /// value to true allows the user to specify if the control needs the InvalidateRect method
        /// called for it after being docked or moved about.
        /// </remarks>
        bool InvalidateOnMoved { get; }

        /// <summary>
        /// Gets or sets whether the docked content control should be destroyed after close.
        /// </summary>
        bool DestroyOnClose { get; set; }

        /// <summary>
        /// Creates the content that can be docked into the 3dsMax UI.
        /// </summary>
        /// <returns>Returns an object, typically a WinForms control, that can be docked.</returns>
        object CreateDockableContent();

        /// <summary>
        /// Sets the desired Dock, related to where the dockable content should be docked.
        /// </summary>
        /// <remarks>
        /// Typically, this will set internal props that can be read by the CreateDockableContent
        /// method in order to tell the content what mode to be created in.  Some dockable controls
        /// have inherent modes (for example, floating only), which this interface can take into
        /// account when constructing message logic.
        /// </remarks>
        /// <param name="dockableContent">A handle to the current dockable content.</param>
        /// <param name="dockMode">The current dockable state.</param>
        void SetContentDockMode(object dockableContent, DockStates.Dock dockMode);

        /// <summary>
        /// Gets the modes that the dockable object can take.
        /// </summary>
        /// <remarks>
        /// This should be stored within the base interface being designed as a virtual property.
        /// This property must be checked after a menu item has been executed, such as "Dock Left"
        /// or "Dock Right", to determine the last dock mode so that different commands are executed
        /// for open and close.
        /// </remarks>
        DockStates.Dock DockingModes { get; }

        /// <summary>
        /// Event invoked when the dockable content has seen a reset.
        /// </summary>
        event EventHandler<EventArgs> ResettingConfiguration;

        /// <summary>
        /// Event invoked by the docking window when it detects that the user's configuration
        /// has been started to be saved. Users are allocated the param CuiDockableContentConfigEventArgs
        /// to store their config.
        /// </summary>
        event EventHandler<CuiDockableContentConfigEventArgs> SavingConfiguration;

        /// <summary>
        /// Event invoked by the docking window when it detects that the user's configuration
        /// has been loaded and should be restored to the state the content was in last time it was saved.
        /// </summary>
        event EventHandler<CuiDockableContentConfigEventArgs> LoadingConfiguration;
    }
}
