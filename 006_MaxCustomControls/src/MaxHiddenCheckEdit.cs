using ManagedServices;
using MaxCustomControls.Resources;

namespace MaxCustomControls
{
    internal class MaxHiddenCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxHiddenCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            this.Name = "MaxHiddenCheckEdit";
        }

        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                // These icons are inverted on purpose: unchecked (not hidden) shows the visible-on
                // icon, and checked (hidden) shows visible-off.
                this.PictureUnchecked = Resource.VisibleONLight.GetDPIAwareIcon().ToBitmap();
                this.PictureChecked = Resource.VisibleOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                this.PictureUnchecked = Resource.VisibleONDark.GetDPIAwareIcon().ToBitmap();
                this.PictureChecked = Resource.VisibleOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            // The grayed state is shown as "by layer" rather than as a mixed check.
            SetIndeterminateIcon(IndeterminateType.bylayer);
        }

    }
}
