using System.Drawing;
using System.Windows.Forms;

namespace CSharpUtilities
{
    public static class UserInterfaceUtilities
    {
        /// <summary>
        /// True when the point lies on one of the screens.
        /// </summary>
        public static bool IsPointOnScreen(Point point)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Bounds.Contains(point))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
