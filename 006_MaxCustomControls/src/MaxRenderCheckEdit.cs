using ManagedServices;
using MaxCustomControls.Resources;

namespace MaxCustomControls
{
    internal class MaxRenderCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxRenderCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            this.Name = "MaxRenderCheckEdit";
        }

        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                // Checked means renderable and shows the on icon; the grayed value is displayed as
                // by layer.
                this.PictureChecked = Resource.RenderableONLight.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.RenderableOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                this.PictureChecked = Resource.RenderableONDark.GetDPIAwareIcon().ToBitmap();
                this.PictureUnchecked = Resource.RenderableOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            // The indeterminate state uses the by-layer icon, as with the other object-property
            // columns.
            SetIndeterminateIcon(IndeterminateType.bylayer);
        }

    }
}
