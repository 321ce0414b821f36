/*
 * Lets a panel tell its host that it needs keyboard focus or is giving it up, by raising
 * NeedKeyboardFocus or ReleasingKeyboardFocus through CSharpUtilities.DelegateCaller.Call. The
 * public request methods go through the virtual On methods, so a subclass can intercept either
 * event.
 */
using System;
using System.Windows.Forms;

namespace MaxCustomControls
{
    public class MaxUserControl : UserControl
    {
        public event EventHandler NeedKeyboardFocus;
        public event EventHandler ReleasingKeyboardFocus;
        protected virtual void OnNeedKeyboardFocus(EventArgs e)
        {
            CSharpUtilities.DelegateCaller.Call(NeedKeyboardFocus, this, e);
        }
        protected virtual void OnReleasingKeyboardFocus(EventArgs e)
        {
            CSharpUtilities.DelegateCaller.Call(ReleasingKeyboardFocus, this, e);
        }
        public void RequestKeyboardFocus()
        {
            EventArgs args = new EventArgs();
            this.OnNeedKeyboardFocus(args);
        }

        public void ReleaseKeyboardFocus()
        {
            EventArgs args = new EventArgs();
            this.OnReleasingKeyboardFocus(args);
        }
    }
}
