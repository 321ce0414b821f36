// Stand-in for the host's service API members that MaxCustomControls (006) calls: AppSDK (undo holds, keyboard
// accelerators, custom cursors, extended viewports, key routing), CuiUpdater (the UI colour scheme) and
// MaxColorManager (the colour theme). Plain: there is no host window, viewport or undo system behind them.
using System;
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

		/// <summary>Starts grouping the following scene edits into one undo record; there is no undo system here.</summary>
		public static void BeginHold()
		{
		}

		/// <summary>Closes the group opened by BeginHold under the given undo name.</summary>
		public static void AcceptHold(string undoName)
		{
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

		/// <summary>Hands a key message that a plug-in did not use back to the application; there is no application
		/// window here to take it.</summary>
		public static void TranslateAndDispatchMessageToApplication(uint message, IntPtr lParam, IntPtr wParam)
		{
		}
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
