/*
 * Column of a MaxTreeList, created by MaxTreeListColumnCollection.
 */
using DevExpress.XtraTreeList.Columns;

namespace MaxCustomControls
{
    public class MaxTreeListColumn : TreeListColumn
    {
        public MaxTreeListColumn()
        {
        }
    }
}
