using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;

using ExplorerFramework;
using SceneExplorer;

using System.Windows.Forms;

namespace MaxCustomControls.BaseBooleanControls
{
    /// <summary>
    /// Replaces only the column-pressed state with the boolean-specific sort logic.
    /// </summary>
    class BooleanTreeListHandler : ExplorerTreeListHandler
    {
        #region Member methods

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="treeList">BooleanExplorerTreeList</param>
        public BooleanTreeListHandler(ExplorerTreeList treeList): base(treeList)
        {
        }

        #endregion

        /// <summary>
        /// override to return the correct states for the BooleanExplorerTreeList
        /// </summary>
        /// <param name="state">TreeListState</param>
        /// <returns>associated TreeListControlState</returns>
        override protected TreeListControlState CreateState(TreeListState state)
        {
            if (state == TreeListState.ColumnPressed)
            {
                return (new BooleanColumnPressedState(this));
            }

            return (base.CreateState(state));
        }

    }

    // updates the sorting so that the DataFacade's dirty flag
    // correctly controls redraw
    class BooleanColumnPressedState : TreeListHandler.ColumnPressedState
    {
        private MaxTreeListHandler mMaxTreeListHandler;

        public BooleanColumnPressedState(MaxTreeListHandler handler)
            : base(handler)
        {
            mMaxTreeListHandler = handler;
        }

        /// <summary>
        /// Click cycle for columns other than Name: None, Ascending, Descending, then None again.
        /// Name cycles only between Ascending and Descending. Columns with sorting off ignore the
        /// click.
        /// </summary>
        protected override void SetSortOrder(TreeListColumn column)
        {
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

            // A ctrl-click on a column other than Name keeps None here, so the click removes that
            // column's sort.
            SortOrder sortOrder = SortOrder.None;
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
                column.SortOrder = sortOrder;

                // only sort the name column in ascending order 
                if (column == nameColumn)
                {
                    // The name column's order is stored on the tree list so that it can be
                    // reapplied after ClearSorting.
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
                // With nothing sorted, assigning the traversal back to itself rebuilds the nodes
                // in traversal order. The cast assumes the data source is a DataFacade.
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
