#region Using Statements

using System.Windows.Forms;

#endregion

namespace MaxCustomControls
{

    internal class ExplorerMenuStrip : MenuStrip
    {
        private const uint WM_MOUSEACTIVATE = 0x21;
        private const uint MA_ACTIVATE = 1;
        private const uint MA_ACTIVATEANDEAT = 2;
        private const uint MA_NOACTIVATE = 3;
        private const uint MA_NOACTIVATEANDEAT = 4;

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and the result is then overridden for mouse-activate
            // messages only.
            base.WndProc(ref m);
            //stop menu strip taking focus - so that select objects field doesn't lose focus
            if (m.Msg == WM_MOUSEACTIVATE)
                m.Result = (System.IntPtr)MA_ACTIVATE;
        }
    }
}
