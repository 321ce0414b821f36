using UiViewModels.Actions;
using System;

namespace UiViewModels.Actions
{
    /// <summary>
    /// Carries the action an event refers to; handlers can replace it.
    /// </summary>
    public class ActionItemEventArgs : EventArgs
    {
        public ICuiAction Action { get; set; }
    }
}
