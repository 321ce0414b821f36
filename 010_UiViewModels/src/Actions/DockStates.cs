using System;

namespace UiViewModels.Actions
{
    public abstract class DockStates
    {
        [Flags]
        public enum Dock
        {
            Top = 1,
            Bottom = 2,
            Left = 4,
            Right = 8,
            Floating = 0x10,
            Viewport = 0x20,
        }

        /// <summary>
        /// Top|Bottom|Left|Right. For example, (Left|Floating) &amp; 15 = 4, which is Left.
        /// </summary>
        public const int DockEdgeMask = 15;
    }
}
