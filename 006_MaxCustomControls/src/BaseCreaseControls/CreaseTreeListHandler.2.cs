using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;
using ExplorerFramework;
using SceneExplorer;
using System.Windows.Forms;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Replaces only the column-pressed state so header clicks go through the crease-specific sort
    /// logic; every other state comes from the base handler.
    /// </summary>
    internal class CreaseTreeListHandler : ExplorerTreeListHandler
    {
        public CreaseTreeListHandler(ExplorerTreeList treeList)
            : base(treeList)
        { }

        protected override TreeListControlState CreateState(TreeListState state)
        {
            if (state == TreeListState.ColumnPressed)
            {
                return new CreaseColumnPressedState(this);
            }

            return base.CreateState(state);
        }
    }

    // updates the sorting so that the DataFacade's dirty flag
    // correctly controls redraw
    internal class CreaseColumnPressedState : TreeListHandler.ColumnPressedState
    {
        private MaxTreeListHandler mMaxTreeListHandler;

        public CreaseColumnPressedState(MaxTreeListHandler handler)
            : base(handler)
        {
            mMaxTreeListHandler = handler;
        }

        /// <summary>
        /// Click cycle for columns other than Name: None, Ascending, Descending, then None again.
        /// Name cycles Ascending, Descending, Ascending, so a plain click never leaves it unsorted.
        /// </summary>
        protected override void SetSortOrder(TreeListColumn column)
        {
            // Columns with sorting turned off ignore header clicks entirely, so no BeginUpdate or
            // BeginSort is opened for them.
            if (!column.OptionsColumn.AllowSort)
                return;

            TreeListColumn nameColumn =
                TreeList.Columns[NameProperty.GetName()];

            // if ctrl-clicking on the name column, the sorting is done
            // when removing the scene prefix. The sort order does not apply
            // to this generic model collection name column so we immediately return
            if (column == nameColumn &&
                IsControl)
            {
                return;
            }

            // A ctrl-click on a column other than Name skips the switch below and keeps None, so
            // the click removes that column's sort.
            SortOrder sortOrder = SortOrder.None;
            // BeginUpdate and BeginSort are paired with EndSort and EndUpdate in the finally
            // block, so an exception here cannot leave the tree locked.
            TreeList.BeginUpdate();
            TreeList.BeginSort();

            try
            {
                if (!IsControl)
                {
                    switch (column.SortOrder)
                    {
                        case SortOrder.None:
                            sortOrder = SortOrder.Ascending;
                            break;
                        case SortOrder.Ascending:
                            sortOrder = SortOrder.Descending;
                            break;
                        case SortOrder.Descending:
                            if (column != nameColumn)
                            {
                                sortOrder = SortOrder.None;
                            }
                            else
                            {
                                sortOrder = SortOrder.Ascending;
                            }
                            break;
                    }

                }
                // even when not clearing sorting, we will sort the name column,
                // so set this flag to true here
                bool clearSorting = true;

                // when we press shift or ctrl, we do not clear previous sorting
                // See DevExpress.XtraTreeList.Handler.DefaultState.doColumnClick()
                if (IsShift || IsControl)
                {
                    clearSorting = false;
                }
                if (clearSorting)
                    TreeList.ClearSorting();
                // The name column's order is kept on the tree list itself, so clicks on other
                // columns can put it back after ClearSorting has wiped it.
                column.SortOrder = sortOrder;

                // only sort the name column in ascending order 
                if (column == nameColumn)
                {
                    mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder = sortOrder;
                }
                else
                {
                    // if we are clearing sorting, we want to have
                    // the name column sorted if one of the other columns
                    // is clicked
                    nameColumn.SortOrder = mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder;
                }
            }
            finally
            {
                // With no column sorted the tree keeps its old order. Assigning the traversal back
                // to itself makes the DataFacade rebuild the nodes in traversal order. The cast
                // assumes the data source is a DataFacade.
                if (TreeList.SortedColumnCount == 0)
                {
                    DataFacade datasource = (TreeList.DataSource as DataFacade);
                    datasource.Traversal = datasource.Traversal;
                }

                TreeList.EndSort();
                TreeList.EndUpdate();
            }
        }
    }
}
