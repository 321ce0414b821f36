/*
 * Column-header sorting for the material explorer tree list. The handler swaps in
 * MaterialColumnPressedState whenever the tree list enters the column-pressed state, and that
 * state's SetSortOrder picks the new sort. The name column's order is remembered on the
 * MaxTreeList, and a plain click never leaves the name column unsorted, so sorting by name
 * survives clicks on other columns.
 */
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;

using SceneExplorer;

using ExplorerFramework;

namespace MaxCustomControls.BaseMaterialControls
{
    class MaterialTreeListHandler : ExplorerTreeListHandler
    {
        public MaterialTreeListHandler(ExplorerTreeList treeList) : base(treeList)
        {
        }

        protected override TreeListHandler.TreeListControlState CreateState(TreeListState state)
        {
            if (state == TreeListState.ColumnPressed)
            {
                // Every other state comes from the base handler unchanged.
                return new MaterialColumnPressedState(this);
            }
            else
            {
                return base.CreateState(state);
            }
        }
    }

    class MaterialColumnPressedState : TreeListHandler.ColumnPressedState
    {
        public MaterialColumnPressedState(MaxTreeListHandler handler)
            : base(handler)
        {
            // Kept as the MaxTreeListHandler type so the remembered name-column order on its tree
            // list can be read and written.
            mMaxTreeListHandler = handler;
        }

        /// <summary>
        /// Overrides the behavior of clicking on a column header
        /// for sorting.  This behavior is the same as the behavior
        /// in the scene explorer, but modified to not allow any
        /// column but the name column to sort in custom ctrl mode,
        /// and in custom shift mode, doesn't allow the name column
        /// to auto sort.
        /// </summary>
        /// <param name="column">The column for this click event.</param>
        protected override void SetSortOrder(TreeListColumn column)
        {
            if (!column.OptionsColumn.AllowSort)
            {
                return;
            }

            var nameColumn = TreeList.Columns[NameProperty.GetName()];
            // A Ctrl-click on the name column is ignored.
            if (column == nameColumn && IsControl)
            {
                return;
            }

            System.Windows.Forms.SortOrder newSortOrder = System.Windows.Forms.SortOrder.None;
            TreeList.BeginUpdate();
            TreeList.BeginSort();
            try
            {
                // A Ctrl-click on any other column leaves newSortOrder at None, which removes that
                // column's sort.
                if (!IsControl)
                {
                    switch (column.SortOrder)
                    {
                        case System.Windows.Forms.SortOrder.None:
                            newSortOrder = System.Windows.Forms.SortOrder.Ascending; break;
                        case System.Windows.Forms.SortOrder.Ascending:
                            newSortOrder = System.Windows.Forms.SortOrder.Descending; break;
                        case System.Windows.Forms.SortOrder.Descending:
                            // A plain click cycles None, Ascending, Descending, None; the name
                            // column instead wraps from Descending back to Ascending, so clicking
                            // never leaves it unsorted.
                            if (column != nameColumn)
                            {
                                newSortOrder = System.Windows.Forms.SortOrder.None;
                            }
                            else
                            {
                                newSortOrder = System.Windows.Forms.SortOrder.Ascending;
                            }
                            break;
                    }
                }
                // A click without Shift or Ctrl clears all sorting first; a Shift-click keeps the
                // existing sorts and cycles this column alongside them.
                if (!IsShift && !IsControl)
                {
                    TreeList.ClearSorting();
                }
                column.SortOrder = newSortOrder;
                if (column == nameColumn)
                {
                    mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder = newSortOrder;
                }
                else
                {
                    // For example, with Ascending remembered for the name column, a plain click on
                    // another column clears all sorts, sets that column to Ascending and sets the
                    // name column back to Ascending.
                    nameColumn.SortOrder = mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder;
                }
            }
            finally
            {
                // This runs in finally, before EndSort and EndUpdate. When no column is sorted,
                // the facade is given its current traversal again so the nodes go back to
                // traversal order.
                if (TreeList.SortedColumnCount == 0)
                {
                    DataFacade explorerDataSource = TreeList.DataSource as DataFacade;
                    explorerDataSource.Traversal = explorerDataSource.Traversal;
                }
                TreeList.EndSort();
                TreeList.EndUpdate();
            }
        }

        private MaxTreeListHandler mMaxTreeListHandler;
    }
}
