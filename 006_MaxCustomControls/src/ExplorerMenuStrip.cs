/*
 * Menu strip that, after normal message handling, answers WM_MOUSEACTIVATE with MA_ACTIVATE, so
 * clicking it in an inactive window activates the window and the click still reaches the menu.
 */
using System;
using System.Windows.Forms;

namespace MaxCustomControls
{
    class ExplorerMenuStrip : MenuStrip
    {
        private const uint WM_MOUSEACTIVATE = 0x0021;
        private const uint MA_ACTIVATE = 0x0001;
        private const uint MA_ACTIVATEANDEAT = 0x0002;
        private const uint MA_NOACTIVATE = 0x0003;
        private const uint MA_NOACTIVATEANDEAT = 0x0004;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = new IntPtr(MA_ACTIVATE);
            }
        }
    }
}
