namespace MaxCustomControls
{
    using System;

    /// <summary>
    /// Interface to actions about to be created by the CuiActionCreator class.
    /// </summary>
    public interface IDynamicActionCreator
    {
        /// <summary>
        /// Raised as menu action items get created, one event per item.
        /// </summary>
        event EventHandler<ActionItemEventArgs> ActionItemCreated;
    }
}
