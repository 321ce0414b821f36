using ManagedServices;
using MaxCustomControls.Resources;

namespace MaxCustomControls
{
    internal class MaxDisplayBoxCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxDisplayBoxCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            this.Name = "MaxDisplayBoxCheckEdit";
        }

        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                // Checked means display as box. The grayed state below is shown as inherited from
                // the layer.
                this.PictureChecked = Resource.DisplayAsBoxOnLight.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.DisplayAsBoxOffLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                this.PictureChecked = Resource.DisplayAsBoxOnDark.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.DisplayAsBoxOffDark.GetDPIAwareIcon().ToBitmap();
            }

            SetIndeterminateIcon(IndeterminateType.bylayer);
        }

    }
}
