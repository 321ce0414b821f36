using ManagedServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaxCustomControls
{
    /// <summary>
    /// A renderer that forces the ToolStrip to use the legacy style ToolStrip renderer
    /// </summary>
    public class MaxToolStripSystemRenderer : ToolStripSystemRenderer, IDisposable
    {
        /// <summary>
        /// The brushes are rebuilt whenever the theme changes.
        /// </summary>
        private Brush mBackgroundButtonBrush = null; // Increasing to 3dsmax standard button background color

        private Brush mBackgroundButtonHoverBrush =null; // Same colour as current MaxButton

        private Brush mBackgroundButtonPressedHoverBrush = null; // Same colour as current MaxButton

        public MaxToolStripSystemRenderer()
        {
            UpdateSystemColors();
            // This subscription holds a reference to the renderer from the CuiUpdater instance,
            // and Dispose removes it.
            CuiUpdater.GetInstance().CUIUpdated += HandleCUIUpdate;
        }

            #region Destructors

        ~MaxToolStripSystemRenderer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CuiUpdater.GetInstance().CUIUpdated -= HandleCUIUpdate;
            }
            if (mBackgroundButtonBrush != null)
            {
                mBackgroundButtonBrush.Dispose();
                mBackgroundButtonBrush = null;
            }
            if (mBackgroundButtonHoverBrush != null)
            {
                mBackgroundButtonHoverBrush.Dispose();
                mBackgroundButtonHoverBrush = null;
            }
            if (mBackgroundButtonPressedHoverBrush != null)
            {
                mBackgroundButtonPressedHoverBrush.Dispose();
                mBackgroundButtonPressedHoverBrush = null;
            }
        }
            #endregion

        private void HandleCUIUpdate(object sender, EventArgs e)
        {
            UpdateSystemColors();
        }

        private void UpdateSystemColors()
        {
            // The old brushes are disposed before they are replaced.
            if (mBackgroundButtonBrush != null)
            {
                mBackgroundButtonBrush.Dispose();
            }
            if (mBackgroundButtonHoverBrush != null)
            {
                mBackgroundButtonHoverBrush.Dispose();
            }
            if (mBackgroundButtonPressedHoverBrush != null)
            {
                mBackgroundButtonPressedHoverBrush.Dispose();
            }

            mBackgroundButtonBrush = new SolidBrush(CuiUpdater.GetInstance().GetButtonPressedColor(false));

            mBackgroundButtonPressedHoverBrush = new SolidBrush(CuiUpdater.GetInstance().GetButtonPressedColor(true));
            mBackgroundButtonHoverBrush = new SolidBrush(CuiUpdater.GetInstance().GetButtonDarkShadow(true));
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderButtonBackground(e);

            ToolStripButton button = e.Item as ToolStripButton;

            // We only want to affect the checked or pressed state
            if (button == null || !button.Enabled)
                return;

            // The rectangle starts at the origin because drawing is relative to the item.
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);

            // Checked or pressed buttons get the pressed colour, in a hover shade while selected.
            // Unchecked buttons are filled only while hovered.
            if (button.Checked || button.Pressed)
            {
                if(button.Selected)
                {
                    e.Graphics.FillRectangle(mBackgroundButtonPressedHoverBrush, bounds);
                    return;
                }  
                e.Graphics.FillRectangle(mBackgroundButtonBrush, bounds);   
                return;
            }
            else 
            {
                if(button.Selected)
                {
                    e.Graphics.FillRectangle(mBackgroundButtonHoverBrush, bounds);
                }
            }
        }

        // Not rendering the border works better as we want a flat rectangle
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
