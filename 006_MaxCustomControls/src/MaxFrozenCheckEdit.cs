using ManagedServices;
using MaxCustomControls.Resources;

namespace MaxCustomControls
{
    internal class MaxFrozenCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxFrozenCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            this.Name = "MaxFrozenCheckEdit";
        }

        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                // Checked means frozen, so checked shows the frozen-on icon.
                this.PictureChecked = Resource.FrozenONLight.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.FrozenOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                this.PictureChecked = Resource.FrozenONDark.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.FrozenOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            // The grayed value is displayed as inherited from the layer.
            SetIndeterminateIcon(IndeterminateType.bylayer);
        }

    }
}
