/*
 * Four tree-cell check editors that differ only in the icons they show for each state, each picked
 * from the light or dark set according to the application colour theme. Every class hands the
 * owning tree to the shared base and sets a distinct Name, then fills PictureChecked and
 * PictureUnchecked in its SetIcons override. Any theme other than Light takes the dark icons.
 * Every class ends with the same by-layer indeterminate icon.
 */
using DevExpress.XtraTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;
using ManagedServices;

namespace MaxCustomControls
{
    class MaxHiddenCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxHiddenCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            Name = "MaxHiddenCheckEdit";
        }

        /// <summary>
        /// The inversion is deliberate: a checked cell means the node is hidden, so checked shows
        /// the visible-off icon and unchecked shows visible-on. The other three editors map checked
        /// to their ON icon.
        /// </summary>
        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                PictureUnchecked = Resources.Resource.VisibleONLight.GetDPIAwareIcon().ToBitmap();
                PictureChecked = Resources.Resource.VisibleOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                PictureUnchecked = Resources.Resource.VisibleONDark.GetDPIAwareIcon().ToBitmap();
                PictureChecked = Resources.Resource.VisibleOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            // Set after the two state pictures, so all three states share the chosen theme.
            SetIndeterminateIcon(IndeterminateType.bylayer);
        }
    }

    class MaxFrozenCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxFrozenCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            Name = "MaxFrozenCheckEdit";
        }

        /// <summary>
        /// Checked (frozen) shows the frozen-on icon and unchecked shows frozen-off.
        /// </summary>
        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                PictureChecked = Resources.Resource.FrozenONLight.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.FrozenOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                PictureChecked = Resources.Resource.FrozenONDark.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.FrozenOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            SetIndeterminateIcon(IndeterminateType.bylayer);
        }
    }

    class MaxRenderCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxRenderCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            Name = "MaxRenderCheckEdit";
        }

        /// <summary>
        /// Checked (renderable) shows the renderable-on icon and unchecked shows renderable-off.
        /// </summary>
        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                PictureChecked = Resources.Resource.RenderableONLight.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.RenderableOFFLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                PictureChecked = Resources.Resource.RenderableONDark.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.RenderableOFFDark.GetDPIAwareIcon().ToBitmap();
            }

            SetIndeterminateIcon(IndeterminateType.bylayer);
        }
    }

    class MaxDisplayBoxCheckEdit : MaxRepositoryItemCheckEdit
    {
        public MaxDisplayBoxCheckEdit(MaxTreeList tree)
            : base(tree)
        {
            Name = "MaxDisplayBoxCheckEdit";
        }

        /// <summary>
        /// Checked shows the display-as-box-on icon, so the checked state is the one drawn as a
        /// box.
        /// </summary>
        protected override void SetIcons()
        {
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                PictureChecked = Resources.Resource.DisplayAsBoxOnLight.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.DisplayAsBoxOffLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                PictureChecked = Resources.Resource.DisplayAsBoxOnDark.GetDPIAwareIcon().ToBitmap();
                PictureUnchecked = Resources.Resource.DisplayAsBoxOffDark.GetDPIAwareIcon().ToBitmap();
            }

            SetIndeterminateIcon(IndeterminateType.bylayer);
        }
    }
}
