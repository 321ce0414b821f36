using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ExplorerFramework;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Menu entry that clears one column's sort order. It holds no state beyond the tree list and
    /// column it was built for.
    /// </summary>
    internal class ClearSortMenuItem : DXMenuItem
    {
        private TreeList mTreeList;
        private TreeListColumn mTreeListColumn;

        public ClearSortMenuItem
            (
                TreeList treeList,
                TreeListColumn column
            )
        {
            mTreeList = treeList;
            mTreeListColumn = column;

            Caption = MaxCustomControlResources.ClearSortStateText;
        }

        protected override void OnClick()
        {
            // Columns that do not allow sorting are left as they are.
            if(
                ( mTreeList == null ) ||
                ( mTreeListColumn == null ) ||
                ( !mTreeListColumn.OptionsColumn.AllowSort ))
            {
                return;
            }

            // Sorting and redrawing are suspended together so clearing the order and resetting the
            // traversal show as one refresh.
            mTreeList.BeginUpdate();
            mTreeList.BeginSort();

            try
            {
                mTreeListColumn.SortOrder = SortOrder.None;
            }
            finally
            {
                // When the TreeList is cleared of sorted columns, the Traversal in
                // the Explorer needs to be reset or garbage will remain selected.

                if(mTreeList.SortedColumnCount == 0)
                {
                    DataFacade facade = mTreeList.DataSource as DataFacade;
                    // Assigning the current value back is the reset. It relies on the setter
                    // acting even when the value is unchanged.
                    facade.Traversal = facade.Traversal;
                }

                // The End calls run in reverse order of the Begin calls, inside finally, so the
                // tree never stays locked if clearing fails.
                mTreeList.EndSort();
                mTreeList.EndUpdate();
            }
        }
    }
}
