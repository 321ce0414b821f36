/*
 * The popup of ExtendedColorEditor: the colour palette under the given title. Each colour picked
 * becomes ResultValue and raises ColorChanged, so the editor shows it at once. The alpha flag says
 * whether the colour keeps its transparency; without it a picked colour is made opaque.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace MaxCustomControls
{
    internal class ExtendedPopupColorEditForm : PopupColorEditForm
    {
        public ExtendedPopupColorEditForm(ColorEdit owner, string title, bool alpha)
            : base(owner)
        {
            mAlpha = alpha;
            Text = title;
        }

        public event EventHandler ColorChanged;

        public override object ResultValue
        {
            get { return mPicked.HasValue ? (object)mPicked.Value : base.ResultValue; }
        }

        protected override void OnColorSelected(Color color)
        {
            mPicked = mAlpha ? color : Color.FromArgb(255, color);
            EventHandler handler = ColorChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            base.OnColorSelected((Color)mPicked);
        }

        private readonly bool mAlpha;
        private Color? mPicked;
    }
}
