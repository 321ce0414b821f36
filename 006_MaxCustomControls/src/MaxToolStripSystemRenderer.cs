/*
 * A tool-strip renderer that fills enabled buttons with theme colours for the checked, pressed and
 * hover states, and draws no strip border. It keeps three solid brushes. These are built in the
 * constructor and rebuilt every time CuiUpdater raises CUIUpdated, so a theme change takes effect
 * on the next paint. Dispose or the finalizer releases the brushes and sets them to null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ManagedServices;

namespace MaxCustomControls
{
    public class MaxToolStripSystemRenderer : ToolStripSystemRenderer, IDisposable
    {
        private Brush mBackgroundButtonBrush;
        private Brush mBackgroundButtonHoverBrush;
        private Brush mBackgroundButtonPressedHoverBrush;

        public MaxToolStripSystemRenderer()
        {
            UpdateSystemColors();

            ManagedServices.CuiUpdater.GetInstance().CUIUpdated += new EventHandler<EventArgs>(HandleCUIUpdate);
        }

        ~MaxToolStripSystemRenderer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing and finalizing run the same path and free the three brushes. Each is set to
        /// null, so a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ManagedServices.CuiUpdater.GetInstance().CUIUpdated -= new EventHandler<EventArgs>(HandleCUIUpdate);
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

        private void HandleCUIUpdate(object sender, EventArgs e)
        {
            UpdateSystemColors();
        }

        /// <summary>
        /// The old brushes are disposed before replacements are created, so repeated theme updates
        /// do not pile up GDI brushes.
        /// </summary>
        private void UpdateSystemColors()
        {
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
            // The hover brush uses the dark-shadow colour, not a pressed colour, so a hovered but
            // unpressed button looks different from a checked one.
            mBackgroundButtonHoverBrush = new SolidBrush(CuiUpdater.GetInstance().GetButtonDarkShadow(true));
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The base background is painted first, and the theme fill is drawn over it.
            base.OnRenderButtonBackground(e);

            ToolStripButton lStripButton = e.Item as ToolStripButton;
            // Disabled buttons and items that are not ToolStripButtons get only the base
            // background.
            if (lStripButton != null && lStripButton.Enabled)
            {
                Rectangle lPaintArea = new Rectangle(Point.Empty, e.Item.Size);

                // There are three outcomes. Checked or pressed while hovered uses the
                // pressed-hover brush, and checked or pressed alone uses the plain brush. Hover
                // alone uses the hover brush, and a button in none of these states keeps the base
                // background.
                if (lStripButton.Checked || lStripButton.Pressed)
                {
                    if (lStripButton.Selected)
                    {
                        e.Graphics.FillRectangle(mBackgroundButtonPressedHoverBrush, lPaintArea);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(mBackgroundButtonBrush, lPaintArea);
                    }
                }
                else if (lStripButton.Selected)
                {
                    e.Graphics.FillRectangle(mBackgroundButtonHoverBrush, lPaintArea);
                }
            }
        }

        /// <summary>
        /// The empty override stops the base renderer from drawing the strip's border.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
