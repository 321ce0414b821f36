using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Linq;

namespace MaxCustomControls
{
internal class MaxSpinEditViewInfo : BaseSpinEditViewInfo
{
    public MaxSpinEditViewInfo(RepositoryItem item) : base(item)
    {
    }

    protected override bool IsDrawButtons
    {
        get
        {
            // Because && binds tighter than ||, AlwaysDrawSpinButtons shows the buttons even when
            // the editor is read-only or unfocused.
            return base.IsDrawButtons &&
              !((RepositoryItem)Item).ReadOnly &&
              Focused || ((Item as MaxRepositoryItemSpinEdit)?.AlwaysDrawSpinButtons ?? false);
        }
    }

    protected override string GetDisplayText()
    {
        if (Item != null && ((RepositoryItem)Item).DisplayFormat != null)
        {
            // The repository item's DisplayFormat is copied on every redraw, so any change to it
            // shows up at once.
            this.Format = ((RepositoryItem)Item).DisplayFormat;
        }
        return base.GetDisplayText();
    }

    public override object EditValue
    {
        get
        {
            return base.EditValue;
        }
        set
        {
            try
            {
                // Null and empty text skip the check. Anything else has to fit in a decimal, and
                // decimal's range is smaller than double's, so 1e30 would overflow.
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    // True purpose of this is to recover from an overflow exception
                    // and just to show that it's out of range.  Convert should be enough.
                    Convert.ToDecimal(value);
                }
                base.EditValue = value;
            }
            catch (System.OverflowException)
            {
                // The value is not set. Instead the out-of-range text is shown, together with an
                // error icon and a tooltip.
                ShowErrorIcon = true;
                ShowTextToolTip = true;
                base.EditValue = MaxCustomControlResources.ValueOutOfRange;
            }
        }
    }
}
}
