/*
 * Combo box editor that takes either a plain value or an IComboBoxDataSource as its EditValue. A
 * data source is unpacked: its items replace the dropdown list and the selected index is set to
 * the source's current object, so the editor works as a list picker. Any other value goes to the
 * base editor unchanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// This class extends the abilities of the ComboBoxEdit.  By default,
    /// we use this variant of the combo box edit, which only shows one
    /// border (instead of always showing two borders when using the combo
    /// box edit classes).
    /// </summary>
    class CustomizedComboBoxEdit : ComboBoxEdit
    {
        private bool mLockedForEmptySource;

        /// <summary>
        /// This override sets the EditValue of the combo box.  By default,
        /// the combo box expects a collection to be set in the edit value.
        /// This override detects whether or not a colleciton was sent in,
        /// and if so, it treats this control like a list selection instead
        /// of a combo box.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                IComboBoxDataSource enumCell = value as IComboBoxDataSource;
                if (enumCell == null)
                {
                    base.EditValue = value;
                    return;
                }

                RepositoryItemComboBox properties = this.Properties;
                // The items are rebuilt from the source on every assignment, so entries from an
                // earlier source never carry over.
                properties.Items.Clear();
                foreach (object enumValue in enumCell)
                {
                    properties.Items.Add(enumValue);
                }

                if (properties.Items.Count == 0)
                {
                    // An empty source leaves nothing to pick, so the editor becomes read-only with
                    // no selection.
                    properties.ReadOnly   = true;
                    mLockedForEmptySource = true;
                    this.SelectedIndex    = -1;
                    return;
                }

                if (mLockedForEmptySource)
                {
                    properties.ReadOnly   = false;
                    mLockedForEmptySource = false;
                }

                // Set the selected index to the index of the current value
                if (enumCell.CurrentSelectedObject == null)
                {
                    this.SelectedIndex = -1;
                }
                else
                {
                    // IndexOf returns -1 when the current object is not among the items, which
                    // leaves nothing selected.
                    this.SelectedIndex = properties.Items.IndexOf(enumCell.CurrentSelectedObject);
                }
            }
        }
    }
}
