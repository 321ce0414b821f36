/*
 * The tree list of the explorer controls and the advanced-search condition list. It installs the
 * project's own handler (through CreateMaxTreeListHandler, which subclasses replace to change the
 * header-click sorting), view info and column collection. NameColumnSortOrder remembers the Name
 * column's order for the handlers whose sorting always keeps the Name column sorted.
 * CloseEditorOnEvent lets an editor's change event commit the edit at once.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Handler;
using DevExpress.XtraTreeList.ViewInfo;

namespace MaxCustomControls
{
    public class MaxTreeList : TreeList
    {
        public MaxTreeList()
        {
        }

        public SortOrder NameColumnSortOrder
        {
            get { return mNameColumnSortOrder; }
            set { mNameColumnSortOrder = value; }
        }

        public void CloseEditorOnEvent(object sender, EventArgs e)
        {
            CloseEditor();
        }

        internal virtual MaxTreeListHandler CreateMaxTreeListHandler()
        {
            return new MaxTreeListHandler(this);
        }

        protected override TreeListHandler CreateHandler()
        {
            return CreateMaxTreeListHandler();
        }

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new MaxTreeListViewInfo(this);
        }

        protected override TreeListColumnCollection CreateColumns()
        {
            return new MaxTreeListColumnCollection(this);
        }

        private SortOrder mNameColumnSortOrder = SortOrder.Ascending;
    }
}
