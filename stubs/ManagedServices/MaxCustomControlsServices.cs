// Stand-in for the host's service API members that MaxCustomControls (006) calls: AppSDK (undo holds, keyboard
// accelerators, custom cursors, extended viewports, key routing), CuiUpdater (the UI colour scheme) and
// MaxColorManager (the colour theme). Plain: there is no host window, viewport or undo system behind them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ManagedServices
{
	public static partial class AppSDK
	{
		/// <summary>The host's own cursors that the explorers ask for while dragging.</summary>
		public enum MaxCustomCursors
		{
			DRAG_LINK_CURSOR,
			DRAG_UNLINK_CURSOR,
			DRAGSCENEOK,
			DRAGSCENENONE,
			DARG_OK_Cursor,
			DARG_NO_Cursor,
		}

		private static bool sAcceleratorsEnabled = true;
		private static int sHoldDepth;
		private static readonly List<string> sAcceptedHolds = new List<string>();

		/// <summary>Raised for each key message a plug-in hands back to the application.</summary>
		public static event EventHandler<KeyMessageEventArgs> MessageDispatched;

		/// <summary>Keyboard shortcuts of the application are on until a text field turns them off.</summary>
		public static bool AcceleratorsEnabled()
		{
			return sAcceleratorsEnabled;
		}

		public static void DisableAccelerators()
		{
			sAcceleratorsEnabled = false;
		}

		public static void EnableAccelerators()
		{
			sAcceleratorsEnabled = true;
		}

		/// <summary>Starts grouping the following scene edits into one undo record.</summary>
		public static void BeginHold()
		{
			++sHoldDepth;
		}

		/// <summary>Closes the group opened by BeginHold and records it under the given undo name.</summary>
		public static void AcceptHold(string undoName)
		{
			if (sHoldDepth == 0)
			{
				return;
			}
			--sHoldDepth;
			sAcceptedHolds.Add(undoName);
		}

		/// <summary>True while a BeginHold has not yet been accepted.</summary>
		public static bool IsHolding
		{
			get { return sHoldDepth > 0; }
		}

		/// <summary>The undo names accepted so far, oldest first.</summary>
		public static IList<string> AcceptedHolds
		{
			get { return sAcceptedHolds.AsReadOnly(); }
		}

		/// <summary>The stand-in has no custom cursor art: it hands back no handle, which the UI shows as its default
		/// cursor.</summary>
		public static IntPtr GetMaxCustomCursor(MaxCustomCursors cursor)
		{
			return IntPtr.Zero;
		}

		/// <summary>No window here is one of the host's extended viewports.</summary>
		public static bool IsExtendedViewport(IntPtr hwnd)
		{
			return false;
		}

		/// <summary>The viewport menu belongs to extended viewports only; the stand-in has none to show.</summary>
		public static void PutUpViewMenu(IntPtr hwnd, int x, int y)
		{
		}

		/// <summary>Hands a key message that a plug-in did not use back to the application.</summary>
		public static void TranslateAndDispatchMessageToApplication(uint message, IntPtr lParam, IntPtr wParam)
		{
			EventHandler<KeyMessageEventArgs> handler = MessageDispatched;
			if (handler != null)
			{
				handler(null, new KeyMessageEventArgs(message, lParam, wParam));
			}
		}
	}

	/// <summary>A key message handed to the application.</summary>
	public class KeyMessageEventArgs : EventArgs
	{
		public KeyMessageEventArgs(uint message, IntPtr lParam, IntPtr wParam)
		{
			Message = message;
			LParam = lParam;
			WParam = wParam;
		}

		public uint Message { get; private set; }
		public IntPtr LParam { get; private set; }
		public IntPtr WParam { get; private set; }
	}

	/// <summary>The UI colour scheme: the stand-in takes the system colours.</summary>
	public partial class CuiUpdater
	{
		private static readonly CuiUpdater sInstance = new CuiUpdater();

		public static CuiUpdater GetInstance()
		{
			return sInstance;
		}

		/// <summary>Raised after the colour scheme changed.</summary>
		public event EventHandler<EventArgs> CUIUpdated;

		/// <summary>Tells every listener that the colours changed (the host does this after a scheme load).</summary>
		public void RaiseCUIUpdated()
		{
			EventHandler<EventArgs> handler = CUIUpdated;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		public Color GetControlColor()
		{
			return SystemColors.Control;
		}

		public Color GetTextColor()
		{
			return SystemColors.ControlText;
		}

		public Color GetMaxTextColor()
		{
			return SystemColors.WindowText;
		}

		/// <summary>The face of a pressed button; hot is the pressed button under the mouse.</summary>
		public Color GetButtonPressedColor(bool hot)
		{
			return hot ? SystemColors.ControlDarkDark : SystemColors.ControlDark;
		}

		/// <summary>The dark edge of a button; hot is the button under the mouse.</summary>
		public Color GetButtonDarkShadow(bool hot)
		{
			return hot ? SystemColors.ControlDark : SystemColors.ControlDarkDark;
		}
	}

	/// <summary>The application's colour theme; the stand-in runs the light theme.</summary>
	public partial class MaxColorManager
	{
		public enum ColorTheme
		{
			Light,
			Dark,
		}

		private static readonly MaxColorManager sInstance = new MaxColorManager();

		public static MaxColorManager Instance
		{
			get { return sInstance; }
		}

		public ColorTheme AppColorTheme { get; set; } = ColorTheme.Light;
	}
}
