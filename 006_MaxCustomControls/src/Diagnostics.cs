/*
 * Holds process-wide UI flags and two native Windows calls. Setting LaunchedFromMax also sets
 * IsDesignerMode to its opposite, so designer mode stays on until InitializeForMax runs. That
 * method also installs a custom renderer for all toolstrips through ToolStripManager. Win32API
 * exposes SendMessage and BringWindowToTop from user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MaxCustomControls
{
  /// <summary>
  /// Manage global behavior for all XTraUserControls and/or forms that are using them.
  /// </summary>
  public class UIOptions
  {
    /// <summary>
    /// True if the user interface was launched from inside 3ds Max. This controls UI and command dispatch logic.
    /// </summary>
    public static bool LaunchedFromMax
    {
      get
      {
        return UIOptions.sLaunchedFromMax;
      }
      set
      {
        UIOptions.sLaunchedFromMax = value;
        // A later direct write to IsDesignerMode can break this pairing, because the last write
        // wins.
        UIOptions.sIsDesignerMode = !UIOptions.sLaunchedFromMax;
      }
    }

    /// <summary>
    /// If true, all behavior is suppressed (e.g., dispatching commands to 3ds Max). This is useful when
    /// designing controls in the visual designer.
    /// </summary>
    public static bool IsDesignerMode
    {
      get
      {
        return UIOptions.sIsDesignerMode;
      }
      set
      {
        UIOptions.sIsDesignerMode = value;
      }
    }

    /// <summary>
    /// Set the global parameters for UI behavior when started from 3ds Max.
    /// </summary>
    public static void InitializeForMax()
    {
      LaunchedFromMax = true;

      // Hockey TOOLBAR-117 - We need our custom Dark-Theme renderer in lots of places..
      ToolStripManager.Renderer = new MaxToolStripSystemRenderer();
    }

    private static bool sLaunchedFromMax = false;
    /// <summary>
    /// Starts true, so the code runs in designer mode until LaunchedFromMax is set to true.
    /// </summary>
    private static bool sIsDesignerMode = true;
  }

 
  public class Win32API
  {
    public const int WM_KEYUP = 0x101;

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, UIntPtr lParam);

    [DllImport("user32.dll")]
    public static extern int BringWindowToTop(IntPtr hWnd);
  }

}
