using ManagedServices;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// Similar to ToolStrip, with additional methods to make 3dsmax workflows easier.
    /// </summary>
    internal class MaxToolStrip : System.Windows.Forms.ToolStrip, CuiUpdatable
    {
        /// <summary>
        /// Win32 message and return codes for mouse activation; only MA_ACTIVATE is used below.
        /// </summary>
        private const uint WM_MOUSEACTIVATE = 0x21;
        private const uint MA_ACTIVATE = 0x1;
        private const uint MA_ACTIVATEANDEAT = 0x2;
        private const uint MA_NOACTIVATE = 0x3;
        private const uint MA_NOACTIVATEANDEAT = 0x4;

        public MaxToolStrip()
            : base()
        {
        }

        /// <summary>
        /// Takes the current interface theme colours; callers invoke this again whenever the theme
        /// changes.
        /// </summary>
        public virtual void UpdateColors()
        {
            BackColor = CuiUpdater.GetInstance().GetControlColor();
            ForeColor = CuiUpdater.GetInstance().GetTextColor();
        }

        internal void AddLabel(string labelText)
        {
            var label = new ToolStripLabel(labelText);
            Items.Add(label);
        }

        internal void AddSeparator()
        {
            var newSeparator = new ToolStripSeparator();
            Items.Add(newSeparator);
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so the result set below replaces whatever the base
            // returned.
            base.WndProc(ref m);
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                /* Make sure that 3dsmax always thinks that4 it has focus so that shortcuts
                    * and tab keypresses will work.  Effectively, we fool 3dsmax into thinking
                    * it has focus even when a User Panel is currently active.  This is
                    * the way the 3dsmax Track View does it, so we get native behaviour.  
                    * The problem maybe is that .NET does handle keyboard events and 
                    * stops them from being propagated to the parent.  However, since
                    * we can neither override that behaviour, nor know exactly which
                    * keys were hit which may be important for some tools (say a ctrl-key),
                    * and that doing this fools 3dsmax nto thinking it has focus, we do
                    * it this way.  Since there is not a 3dsmax command to set the focus
                    * manually, this works well and is a clean way to do it.  
                    */
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
