/*
 * Turns the application's keyboard accelerators off while a bound control has focus and back on
 * when focus leaves, so that keys typed there reach the control. Each BindToTarget call subscribes
 * both focus handlers. A single stored flag is shared by every control bound to the same helper.
 */
using System;
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
    /// <summary>
    /// Disables & Enables accelerators, when a TextBox focutConstrol gets/looses focus 
    /// </summary>
    /// <example>
    /// TextFocusHelper helper = new TextFocusHelper(textBoxControl);
    /// </example>
    public class TextFocusHelper
    {
        public TextFocusHelper()
        {
        }

        public TextFocusHelper(Control target)
        {
            BindToTarget(target);
        }

        public TextFocusHelper(ToolStripControlHost target)
        {
            BindToTarget(target.Control);
        }

        public void BindToTarget(Control target)
        {
            target.GotFocus += HandleGotFocus;
            target.LostFocus += HandleLostFocus;
        }

        public void HandleGotFocus(Object? sender, EventArgs e)
        {
            // If gaining focus, store the current state (whether enabled or not, preserve this state),
            // and disable
            mStoredAcceleratorState = AppSDK.AcceleratorsEnabled();
            // Only accelerators that were on get disabled, so losing focus never switches on
            // accelerators that were already off.
            if (mStoredAcceleratorState)
            {
                AppSDK.DisableAccelerators();
            }
        }

        public void HandleLostFocus(Object? sender, EventArgs e)
        {
            // If the state was previously enabled, lets restore state to enabled again
            if (mStoredAcceleratorState)
            {
                // Clearing the flag means a second lost-focus event without a matching gain does
                // nothing.
                mStoredAcceleratorState = false; // Reset
                AppSDK.EnableAccelerators();
            }
        }

        private bool mStoredAcceleratorState = false;
    }
}
