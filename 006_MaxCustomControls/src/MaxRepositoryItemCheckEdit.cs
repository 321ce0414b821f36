using System;
using DevExpress.XtraEditors.Repository;
using ManagedServices;
using MaxCustomControls.Resources;
using EventArgs = System.EventArgs;

namespace MaxCustomControls
{
    /// <summary>
    /// MaxRepositoryItemCheckEdit has hardcoded image resources. 
    /// </summary>
    internal class MaxRepositoryItemCheckEdit : RepositoryItemCheckEdit
    {
        private MaxTreeList mTreeList;

        public MaxRepositoryItemCheckEdit(MaxTreeList tree)
            : base()
        {
            // Kept so the in-place editor can be closed on the events below.
            mTreeList = tree;
            this.Name = "MaxRepositoryItemCheckEdit";
            this.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)16;

            SetIcons();

            // Each of these events closes the active editor, so a click commits the value at once
            // instead of leaving the cell in edit mode.
            this.CheckStateChanged += new EventHandler(CloseEditorOnEvent);
            this.CheckedChanged += new EventHandler(CloseEditorOnEvent);
            this.MouseLeave += new EventHandler(CloseEditorOnEvent);
        }

        protected void CloseEditorOnEvent(object sender, EventArgs e)
        {
            mTreeList.CloseEditor();
        }

        protected virtual void SetIcons()
        {
            // Picks the icon set for the current color theme when the editor is built. Changing
            // the theme later does not refresh icons on an existing instance.
            if (MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light)
            {
                this.PictureUnchecked = Resource.FlatCheckboxOFFLight.GetDPIAwareIcon().ToBitmap();
                this.PictureChecked = Resource.FlatCheckboxONLight.GetDPIAwareIcon().ToBitmap();
            }
            else
            {
                this.PictureUnchecked = Resource.FlatCheckboxOFFDark.GetDPIAwareIcon().ToBitmap();
                this.PictureChecked = Resource.FlatCheckboxONDark.GetDPIAwareIcon().ToBitmap();
            }

            // The base check box shows a three-state indeterminate icon; the subclasses use the
            // by-layer icon instead.
            SetIndeterminateIcon(IndeterminateType.check);
        }

        protected void SetIndeterminateIcon(IndeterminateType type)
        {
            // check selects the indeterminate check box image; any other type selects the by-layer
            // image.
            if (type == IndeterminateType.check) // 3 value check box
            {
                this.PictureGrayed = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ?
                    Resource.FlatCheckboxINDETLight.GetDPIAwareIcon().ToBitmap() : Resource.FlatCheckboxINDETDark.GetDPIAwareIcon().ToBitmap();
                return;
            }
            this.PictureGrayed = MaxColorManager.Instance.AppColorTheme == MaxColorManager.ColorTheme.Light ?
                Resource.ByLayerLight.GetDPIAwareIcon().ToBitmap() : Resource.ByLayerDark.GetDPIAwareIcon().ToBitmap();
        }

    }
}
