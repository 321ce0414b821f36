/*
 * A colour cell editor that keeps only custom colours and the colour dialog, with the swatch
 * centred. Drawing in the cell goes through MaxColorEditViewInfo, and the live in-place editor is
 * an ExtendedColorEditor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace MaxCustomControls
{
    class MaxRepositoryItemColorEdit : RepositoryItemColorEdit
    {
        public MaxRepositoryItemColorEdit()
        {
            ShowColorDialog = true;
            ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            ShowSystemColors = false;
            ShowWebColors = false;
            Name = "RepositoryItemColorEdit";
        }

        /// <summary>
        /// The tree uses this for cells that are drawn but not being edited.
        /// </summary>
        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            return new MaxColorEditViewInfo(this);
        }

        public override DevExpress.XtraEditors.BaseEdit CreateEditor()
        {
            return new ExtendedColorEditor();
        }
    }
}
