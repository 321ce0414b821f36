using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// View info that draws the combo box buttons only while the cell is editable and focused, so
    /// unfocused or read-only cells show no dropdown arrow.
    /// </summary>
    internal class RepositoryCustomizedComboBoxViewInfo : ComboBoxViewInfo
    {
        public RepositoryCustomizedComboBoxViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override bool IsDrawButtons
        {
            get {
                return base.IsDrawButtons && !Item.ReadOnly && Focused;
            }
        }
    }

    internal class CustomizedComboBoxEdit : ComboBoxEdit
    {
        private bool mLockedForEmptySource;

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                // A value that is not an IComboBoxDataSource is stored as a plain edit value; a
                // data source instead refills the item list.
                IComboBoxDataSource ds = value as IComboBoxDataSource;
                if (ds == null)
                {
                    base.EditValue = value;
                    return;
                }

                RepositoryItemComboBox ri = Properties;
                // The list is rebuilt from scratch on every assignment, so earlier items never
                // linger.
                ri.Items.Clear();
                foreach( object obj in ds )
                    ri.Items.Add(obj);

                if( ri.Items.Count == 0 )
                {
                    // An empty source makes the editor read-only with nothing selected; a later
                    // source with items clears it again.
                    ri.ReadOnly = true;
                    mLockedForEmptySource = true;
                    this.SelectedIndex = -1;
                    return;
                }

                if( mLockedForEmptySource )
                {
                    ri.ReadOnly = false;
                    mLockedForEmptySource = false;
                }

                if( ds.CurrentSelectedObject == null )
                {
                    this.SelectedIndex = -1;
                    return;
                }

                // IndexOf returns -1 when the current object is not in the list, which leaves
                // nothing selected.
                this.SelectedIndex = ri.Items.IndexOf(ds.CurrentSelectedObject);
            }
        }
    }

    internal class RepositoryCustomizedComboBox : RepositoryItemComboBox
    {
        public RepositoryCustomizedComboBox()
        {
            // Hides the text box so the cell is chosen from the list only and never typed into.
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }

        public override object Clone()
        {
            RepositoryCustomizedComboBox newRepositoryItem = new RepositoryCustomizedComboBox();
            // Clone must create this subclass so copied repository items keep the custom editor
            // and view info.
            newRepositoryItem.Assign(this);
            return newRepositoryItem;
        }

        public override BaseEdit CreateEditor()
        {
            return new CustomizedComboBoxEdit();
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new RepositoryCustomizedComboBoxViewInfo(this);
        }
    }
}
