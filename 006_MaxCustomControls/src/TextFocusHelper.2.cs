using System;
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
	/// <summary>
	/// This class is used to provide a simple interface to turn off 
	/// accelerator keys on text boxes and to re-enable them when the 
	/// text box goes out of focus.
	/// </summary>
	public class TextFocusHelper
	{
		#region Public Constructors

		/// <summary>
		/// The text focuss helper constructor implicitly sets all
		/// its targetted controls.
		/// </summary>
		/// <param name="target">The control to bind to.</param>
		public TextFocusHelper(Control target)
		{
			// Binding happens at construction, so focus changes on the target take effect at once.
			BindToTarget(target);
		}

		/// <summary>
		/// The text focuss helper constructor implicitly sets all
		/// its targetted controls.
		/// </summary>
		/// <param name="target">The control to bind to.</param>
		public TextFocusHelper(ToolStripControlHost target)
		{
			// Tool strip hosts are bound through their hosted control, which is what actually
			// receives focus.
			BindToTarget(target.Control);
		}

		/// <summary>
		/// A blank constructor.
		/// </summary>
		public TextFocusHelper() 
		{
		}

		/// <summary>
		/// You can bind it to a control later if you don't want to for some reason use the constructor.
		/// </summary>
		/// <param name="target"></param>
		public void BindToTarget(Control target)
		{
			target.GotFocus += new EventHandler(HandleGotFocus);
			target.LostFocus += new EventHandler(HandleLostFocus);
		}

		#endregion Public Constructors

		#region Public Methods

		/// <summary>
		/// Turns off accelerators if they are enabled.
		/// </summary>
		/// <param name="sender">The event sender - don't use it.</param>
		/// <param name="e">The event arguments.</param>
		public void HandleGotFocus(object sender, EventArgs e)
		{
			// store state for restore on focus lost
			mStoredAcceleratorState = AppSDK.AcceleratorsEnabled();
			if (mStoredAcceleratorState)
			{
				AppSDK.DisableAccelerators();
			}
		}

		/// <summary>
		/// Restores accelerators if it previously turned them off.
		/// </summary>
		/// <param name="sender">The event sender - don't use it.</param>
		/// <param name="e">The event arguments.</param>
		public void HandleLostFocus(object sender, EventArgs e)
		{
			// restore accelerator state
			if (mStoredAcceleratorState)
			{
				// Reset before re-enabling, so a second LostFocus without a GotFocus in between
				// does nothing.
				mStoredAcceleratorState = false;
				AppSDK.EnableAccelerators();
			}
		}

		#endregion Public Methods

		#region Private Fields

		private bool mStoredAcceleratorState = false;

		#endregion Private Fields
	}
}
