/*
 * Sets the sort order for a clicked column header. A plain click cycles the column through None,
 * Ascending, Descending and back to None, clearing the other columns; Shift keeps them; Ctrl
 * removes the column from the sort. The name column cycles only between Ascending and Descending
 * and ignores Ctrl-click. Its order is remembered on the tree list and restored after sorting on
 * other columns.
 */
using XtraTreeList = DevExpress.XtraTreeList;
using SceneExplorer;
using MaxCreaseBindings;
using MaxCustomControls.CreaseExplorerControls;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.BaseCreaseControls {
    /// <summary>
    /// Handling for pressed columns. 
    /// </summary>
    internal class CreaseColumnPressedState
        : XtraTreeList.Handler.TreeListHandler.ColumnPressedState {

        private MaxTreeListHandler mMaxTreeListHandler;

        public CreaseColumnPressedState(MaxTreeListHandler handler) 
            : base(handler) {
            mMaxTreeListHandler = handler;
        }

        protected override void SetSortOrder(XtraTreeList.Columns.TreeListColumn column) {
            if (!column.OptionsColumn.AllowSort) {
                return;
            }

            XtraTreeList.Columns.TreeListColumn nameColumn = TreeList.Columns[SceneExplorer.NameProperty.GetName()];
            if (column == nameColumn && IsControl) {
                // Ctrl-click disabled on name column.
                return;
            }

            // Stays None for a Ctrl-click, so the column drops out of the ordering.
            System.Windows.Forms.SortOrder newOrder = System.Windows.Forms.SortOrder.None;

            TreeList.BeginUpdate();
            TreeList.BeginSort();
            try {
                // Modified control behavior: can ctrl-click to remove a column from the ordering.
                // New order is decided by the ordering previously. 
                if (!IsControl) {
                    // The current order is read before ClearSorting runs, because clearing would
                    // reset it to None.
                    if (column.SortOrder == System.Windows.Forms.SortOrder.None) {
                        newOrder = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else if (column.SortOrder == System.Windows.Forms.SortOrder.Ascending) {
                        newOrder = System.Windows.Forms.SortOrder.Descending;
                    }
                    else if (column.SortOrder == System.Windows.Forms.SortOrder.Descending) {
                        if (column == nameColumn) {
                            newOrder = System.Windows.Forms.SortOrder.Ascending;
                        }
                        else {
                            newOrder = System.Windows.Forms.SortOrder.None;
                        }
                    }
                }

                if (!IsShift && !IsControl) {
                    TreeList.ClearSorting();
                }

                column.SortOrder = newOrder;

                if (column == nameColumn) {
                    mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder = newOrder;
                }
                else {
                    // Restores the name column after ClearSorting. For example, with name
                    // Ascending, a plain click on the type column sorts type Ascending and puts
                    // name back to Ascending.
                    nameColumn.SortOrder = mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder;
                }
            }
            finally {
                // If there are no sorted columns, need to update the data manually to reflect this.
                // In effect, treat this as a view change.
                if (TreeList.SortedColumnCount == 0) {
                    ExplorerFramework.DataFacade newData = TreeList.DataSource as ExplorerFramework.DataFacade;
                    newData.Traversal = newData.Traversal;
                }

                // Ends in the reverse order of the Begin calls, inside finally, so an exception
                // cannot leave the list stuck in an update.
                TreeList.EndSort();
                TreeList.EndUpdate();
            }
        }
    }
}
