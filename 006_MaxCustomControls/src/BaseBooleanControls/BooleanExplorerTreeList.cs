/*
 * Tree list for boolean operands that starts unsorted and replaces the header-click sorting with
 * its own rules. When it becomes visible while an update lock is held, it scrolls to the top,
 * clears the Name column sort, ends the update, and then brings the focused node into view.
 * BooleanTreeListHandler substitutes BooleanColumnPressedState, whose sort cycle never leaves the
 * Name column unsorted. That state stores the Name order in MaxTreeList.NameColumnSortOrder and
 * reapplies it whenever another column is clicked.
 */
using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.Nodes;
using ExplorerFramework;

namespace MaxCustomControls.BaseBooleanControls
{
    class BooleanExplorerTreeList : ExplorerTreeList
    {
        #region Initialization
        public BooleanExplorerTreeList()
        {
            this.CustomDrawNodeCell += HandleCustomDrawNodeCell;

            // Ensures the list begins with no column sorted.
            ClearSorting();
        }
        #endregion
        #region Overriden Methods
        protected override void OnVisibleChanged(EventArgs e)
        {
            // EndUpdate is reached only when an update lock is held, so it is never called without
            // a matching lock. Being visible and not disposed are also required.
            bool vNewVisibility = (Visible && !IsDisposed && IsLockUpdate);
            if (vNewVisibility)
            {
                // Traversal is reset to show the top elements...
                TopVisibleNodeIndex = 0;

                // Once we're made visible, turn off our handling...
                var vNameColumn = Columns[MaxBooleanBindings.NameProperty.GetName()];
                if (vNameColumn != null)
                {
                    vNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
                }

                EndUpdate();
            }

            base.OnVisibleChanged(e);

            // Runs after the base has processed the visibility change, then scrolls the focused
            // node into view.
            if(vNewVisibility && FocusedNode != null)
            {
                MakeNodeVisible(FocusedNode);
            }
        }

        internal override MaxTreeListHandler CreateMaxTreeListHandler()
        {
            return new BooleanTreeListHandler(this);
        }

        #endregion
        #region Event handlers
        /// <summary>
        /// Nodes with no traversal node are skipped. While a Name cell is drawn and an editor is
        /// open, the editor's background is set to dark gray.
        /// </summary>
        void HandleCustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            var vTraversalNode = FindTraversalNode( e.Node );

            if ( vTraversalNode == null )
            {
                return;
            }

            if (e.Column.FieldName == MaxBooleanBindings.NameProperty.GetName() && ActiveEditor!= null) 
            {
               ActiveEditor.BackColor = System.Drawing.Color.DarkGray;
            }
        }

        #endregion
    }
    /// <summary>
    /// Empty subclass that gives the boolean explorer a registry type of its own.
    /// </summary>
    class BooleanFilterDescriptionRegistry : FilterDescriptionRegistry
    {
    }
    class BooleanTreeListHandler : ExplorerTreeListHandler
    {
        #region Initialization

        public BooleanTreeListHandler(ExplorerTreeList treeList)
            : base(treeList)
        {
        }

        #endregion
        #region Overridden TreeListControlHandler Methods
        /// <summary>
        /// Only the ColumnPressed state is replaced; every other state comes from the base handler.
        /// </summary>
        protected override TreeListControlState CreateState(TreeListState state)
        {
            if (state == TreeListState.ColumnPressed)
            {
                return new BooleanColumnPressedState(this);
            }

            return base.CreateState(state);
        }
        #endregion
    }
    class BooleanColumnPressedState : TreeListHandler.ColumnPressedState
    {
        /// <summary>
        /// The handler is kept with its MaxTreeListHandler type so SetSortOrder can reach
        /// MaxTreeList.NameColumnSortOrder.
        /// </summary>
        public BooleanColumnPressedState(MaxTreeListHandler handler) : base(handler) 
        {
                mMaxTreeListHandler = handler;
        }

        /// <summary>
        /// Returns at once for columns that do not allow sorting, and for Ctrl+click on the Name
        /// column. A plain click cycles None, Ascending, Descending, None; on Name, Descending goes
        /// back to Ascending. Ctrl+click skips the cycle and assigns None while keeping other
        /// sorts, which removes that column's sort. Shift+click keeps other sorts and adds this
        /// one.
        /// </summary>
        protected override void SetSortOrder(DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            if (!column.OptionsColumn.AllowSort)
                return;

            // The Name column is found through SceneExplorer's NameProperty name.
            var vNameColumn = TreeList.Columns[SceneExplorer.NameProperty.GetName()];

            if ( column == vNameColumn && IsControl )
            {
                return;
            }

            var currentSotedOrder = System.Windows.Forms.SortOrder.None;
            TreeList.BeginUpdate();

            TreeList.BeginSort();
            try
            {
                if (!IsControl)
                {
                    switch (column.SortOrder)
                    {
                        case System.Windows.Forms.SortOrder.None:
                            currentSotedOrder = System.Windows.Forms.SortOrder.Ascending;
                            break;
                        case System.Windows.Forms.SortOrder.Ascending:
                            currentSotedOrder = System.Windows.Forms.SortOrder.Descending;
                            break;
                        case System.Windows.Forms.SortOrder.Descending:
                            if (column != vNameColumn)
                            {
                                currentSotedOrder = System.Windows.Forms.SortOrder.None;
                            }
                            else
                            {
                                currentSotedOrder = System.Windows.Forms.SortOrder.Ascending;
                            }
                            break;
                    }
                }

                if (!IsShift && !IsControl)
                {
                    TreeList.ClearSorting();
                }

                column.SortOrder = currentSotedOrder;
    
                if(column == vNameColumn)
                {
                    this.mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder = currentSotedOrder;
                }
                else 
                {
                    // When another column is clicked, the stored Name order is put back. For
                    // example, with Name stored as Ascending, a plain click on another column
                    // clears all sorts, sorts that column Ascending and sets Name to Ascending
                    // again.
                    vNameColumn.SortOrder = this.mMaxTreeListHandler.MaxTreeList.NameColumnSortOrder;
                }
            }
            finally
            {
                // When no column is left sorted, the facade's traversal is assigned back to
                // itself.
                if (TreeList.SortedColumnCount == 0)
                {
                    DataFacade vNewFacade = TreeList.DataSource as DataFacade;
                    vNewFacade.Traversal = vNewFacade.Traversal;
                }

                // Both calls are in finally, so each Begin call is matched even if sorting throws.
                TreeList.EndSort();
                TreeList.EndUpdate();
            }
        }
        private MaxTreeListHandler mMaxTreeListHandler;
    }
}
