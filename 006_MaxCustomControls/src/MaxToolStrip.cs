/*
 * A tool strip that takes its back and text colours from the shared CuiUpdater when UpdateColors
 * is called. It also answers mouse activation so that the first click on an inactive window
 * reaches its items. AddLabel and AddSeparator append items at the end of the strip, in call
 * order.
 */
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
    class MaxToolStrip : ToolStrip, CuiUpdatable
    {
        public MaxToolStrip()
        {
        }

        public virtual void UpdateColors()
        {
            BackColor = ManagedServices.CuiUpdater.GetInstance().GetControlColor();
            ForeColor = ManagedServices.CuiUpdater.GetInstance().GetTextColor();
        }

        const uint WM_MOUSEACTIVATE = 0x0021;
        const uint MA_ACTIVATE = 1;
        const uint MA_ACTIVATEANDEAT = 2;
        const uint MA_NOACTIVATE = 3;
        const uint MA_NOACTIVATEANDEAT = 4;

        internal void AddLabel(string labelText)
        {
            ToolStripLabel toolstripLabel = new ToolStripLabel(labelText);
            Items.Add(toolstripLabel);
        }

        internal void AddSeparator()
        {
            ToolStripSeparator toolstripLabel = new ToolStripSeparator();
            Items.Add(toolstripLabel);
        }

        /// <summary>
        /// The base runs first and its answer is then replaced. MA_ACTIVATE activates the window
        /// without discarding the mouse message, so one click both focuses the window and presses
        /// the button.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (System.IntPtr)MA_ACTIVATE;
            }
        }
    }
}
