using System;

namespace CSharpUtilities
{
    /// <summary>
    /// A window message (such as WM_KEYDOWN) that a control passes on for the application to handle.
    /// </summary>
    public class RoutedKeyEventArgs : EventArgs
    {
        public RoutedKeyEventArgs(uint message)
        {
            Event = message;
        }

        public uint Event { get; private set; }
    }
}
