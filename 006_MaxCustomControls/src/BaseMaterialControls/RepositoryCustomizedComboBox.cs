/*
 * Repository item for the single-border combo box. It turns off text editing, creates its editors
 * as CustomizedComboBoxEdit so that data-source edit values are unpacked into items, and supplies
 * the matching view info. Clone builds a new instance of this type, so copies keep the custom
 * editor and view info instead of falling back to the base combo box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils.Drawing;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// The repsitory control which exposes access to the custom,
    /// one border combo box.
    /// </summary>
    class RepositoryCustomizedComboBox : RepositoryItemComboBox
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RepositoryCustomizedComboBox() : base()
        {
            // Set up the combo box to be in the one border style
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// The clone method, required to override properly.
        /// </summary>
        public override object Clone()
        {
            RepositoryCustomizedComboBox combo = new RepositoryCustomizedComboBox();
            // The new instance runs this type's constructor, and Assign then copies this item's
            // settings over it.
            combo.Assign(this);
            return combo;
        }

        /// <summary>
        /// Method to create a new instance of the repository.
        /// </summary>
        public override BaseEdit CreateEditor()
        {
            return new CustomizedComboBoxEdit();
        }

        /// <summary>
        /// Method to create the new view info of the control.
        /// </summary>
        public override BaseEditViewInfo CreateViewInfo()
        {
            return new RepositoryCustomizedComboBoxViewInfo(this);
        }
    }
}
