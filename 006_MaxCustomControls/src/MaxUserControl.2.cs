using System;
using System.Windows.Forms;
using CSharpUtilities;

namespace MaxCustomControls
{
	/// <summary>
	/// A user control that raises events when it wants keyboard focus or gives it up. The host
	/// decides what to do with them.
	/// </summary>
	public class MaxUserControl : UserControl
	{
		public event EventHandler NeedKeyboardFocus;
		public event EventHandler ReleasingKeyboardFocus;

		protected virtual void OnNeedKeyboardFocus( EventArgs e )
		{
			DelegateCaller.Call( NeedKeyboardFocus, this, e );
		}

		protected virtual void OnReleasingKeyboardFocus( EventArgs e )
		{
			DelegateCaller.Call( ReleasingKeyboardFocus, this, e );
		}

		public void RequestKeyboardFocus()
		{
			// A new EventArgs is made per call. Derived classes can override the On methods to act
			// before or instead of raising the event.
			EventArgs eventArgs = new EventArgs();
			OnNeedKeyboardFocus( eventArgs );
		}

		public void ReleaseKeyboardFocus()
		{
			EventArgs eventArgs = new EventArgs();
			OnReleasingKeyboardFocus( eventArgs );
		}
	}
}
