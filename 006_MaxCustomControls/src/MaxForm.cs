/*
 * Base form of the explorer windows. It can be shown modeless inside the host (ShowModeless) and
 * saves or restores its size, location and window state through a FormCustomizationState, which a
 * derived form may extend by overriding CreateState. A loaded size or location that is empty is
 * ignored; a loaded location that would put the window wholly off every screen is ignored too, so
 * a saved layout from another monitor set-up cannot lose the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MaxCustomControls
{
    public class MaxForm : Form, ISerializable
    {
        public MaxForm()
        {
        }

        /// <summary>
        /// Shows the form without blocking, the way the host shows its tool windows. The form is kept
        /// in the task bar only when it has no owner.
        /// </summary>
        public void ShowModeless()
        {
            ShowInTaskbar = Owner == null;
            if (Visible)
            {
                Activate();
                return;
            }
            Show();
        }

        protected virtual FormCustomizationState CreateState()
        {
            return new FormCustomizationState();
        }

        public virtual ICustomizationState SaveState()
        {
            FormCustomizationState state = CreateState();
            state.FormWindowState = WindowState;
            // A minimized or maximized window keeps its normal bounds for the next restore.
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            state.FormSize = bounds.Size;
            state.FormLocation = bounds.Location;
            return state;
        }

        public virtual bool LoadState(ICustomizationState stateToLoad)
        {
            FormCustomizationState state = stateToLoad as FormCustomizationState;
            if (state == null)
            {
                return false;
            }

            if (!state.FormSize.IsEmpty)
            {
                Size = state.FormSize;
            }
            if (!state.FormLocation.IsEmpty && IsOnAnyScreen(new Rectangle(state.FormLocation, Size)))
            {
                StartPosition = FormStartPosition.Manual;
                Location = state.FormLocation;
            }
            WindowState = state.FormWindowState;
            return true;
        }

        private static bool IsOnAnyScreen(Rectangle bounds)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
