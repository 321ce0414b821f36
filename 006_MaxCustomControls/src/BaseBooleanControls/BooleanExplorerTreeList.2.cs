using System;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

using ExplorerFramework;

using MaxBooleanBindings;

using System.Drawing;

namespace MaxCustomControls.BaseBooleanControls
{
    class BooleanExplorerTreeList : ExplorerTreeList
    {
        #region Constructor and destructor

        /// <summary>
        /// CONSTRUCTORS
        /// </summary>
        public BooleanExplorerTreeList()
            : base()
        {
            // Hooks cell drawing so that the name editor is drawn dark gray while it is active.
            base.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.HandleCustomDrawNodeCell);

            // a BooleanExplorerTreeList by design only has one custom
            // defined sortable column. Clearing sorting ensures that
            // the treelist is initially displayed without any sort marks
            base.ClearSorting();
        }
        
        #endregion

        #region Protected methods
        /// <summary>
        /// OnVisibleChanged() is called every time this TreeList's Visible property is changed
        /// OnVisibleChanged() is an event handler associated with the Windows.Forms event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // remember if the update is locked before calling OnVisibleChanged since the
            // treelist may be disposed when OnVisibleChanged is called.
            bool restoreUpdateLock = Visible && !IsDisposed && IsLockUpdate;

            // restore top visible node as well
            if (restoreUpdateLock)
            {
                // Scrolls back to the top and ends the update lock when the control becomes
                // visible while updates were locked.
                TopVisibleNodeIndex = 0;

                // Clear out column sort order in case some code inappropriately initializes it
                TreeListColumn firstPropertyColumn =
                    Columns[NameProperty.GetName()];
                if (firstPropertyColumn != null)
                {
                    firstPropertyColumn.SortOrder = System.Windows.Forms.SortOrder.None;
                }

                // EndUpdate runs before the base handler, so the base handler works on an unlocked
                // tree.
                this.EndUpdate();
            }

            base.OnVisibleChanged(e);

            // Make sure the focused node is visible
            if (restoreUpdateLock && FocusedNode != null)
            {
                MakeNodeVisible(FocusedNode);
            }
        }

        /// <summary>
        /// Create the MaxTreeListHandler
        /// </summary>
        /// <returns>MaxTreeListHandler</returns>
        internal override MaxTreeListHandler CreateMaxTreeListHandler()
        {
            return new BooleanTreeListHandler(this);
        }

        #endregion

        #region Models and views looks logic
        private void HandleCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            TraversalNode node = FindTraversalNode(e.Node);
            if (node == null)
            {
                return;
            }

            // Only the name column's active editor is recolored. Nodes with no TraversalNode are
            // skipped.
            if (e.Column.FieldName == NameProperty.GetName())
            {
                if (ActiveEditor != null)
                {
                    ActiveEditor.BackColor = Color.DarkGray;
                }
            }
        }
        #endregion Views looks logic
    }
}
