using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace MaxCustomControls
{
    internal class MaxTreeListColumnCollection : TreeListColumnCollection
    {
        public MaxTreeListColumnCollection(TreeList owner) : base(owner) { }

        /// <summary>
        /// Ensures every column created in this collection is a MaxTreeListColumn.
        /// </summary>
        protected override TreeListColumn CreateColumn()
        {
            return new MaxTreeListColumn();
        }
    }
}
