/*
 * A text box that turns Escape and Enter key releases into CanceledNative and AcceptedNative
 * events, without changing normal key handling. The two Request methods raise the same events
 * directly, so callers can accept or cancel in code.
 */
using System;
using System.Windows.Forms;

namespace MaxCustomControls
{
    public class MaxTextBox : TextBox
    {
        public event EventHandler<EventArgs> AcceptedNative;
        public event EventHandler<EventArgs> CanceledNative;

        protected virtual void OnAcceptedNative(EventArgs e)
        {
            CSharpUtilities.DelegateCaller.Call(AcceptedNative, this, e);
        }

        protected virtual void OnCanceledNative(EventArgs e)
        {
            CSharpUtilities.DelegateCaller.Call(CanceledNative, this, e);
        }

        public void RequestAcceptNative()
        {
            OnAcceptedNative(EventArgs.Empty);
        }

        public void RequestCancelNative()
        {
            OnCanceledNative(EventArgs.Empty);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_KEYUP = 0x0101;

            // The check runs on key release, not on key press, and before the base WndProc. The
            // message then still reaches the base class unchanged, so ordinary KeyUp handlers also
            // run.
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    RequestCancelNative();
                }
                else if (m.WParam.ToInt32() == (int)Keys.Enter)
                {
                    RequestAcceptNative();
                }
            }

            base.WndProc(ref m);
        }
    }
}
