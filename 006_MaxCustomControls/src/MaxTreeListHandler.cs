/*
 * Input handler of a MaxTreeList; the explorer handlers (ExplorerTreeListHandler and its boolean,
 * crease and material subclasses) derive from it to replace the header-click sort states.
 */
using DevExpress.XtraTreeList.Handler;

namespace MaxCustomControls
{
    public class MaxTreeListHandler : TreeListHandler
    {
        public MaxTreeListHandler(MaxTreeList treeList)
            : base(treeList)
        {
        }

        public MaxTreeList MaxTreeList
        {
            get { return TreeList as MaxTreeList; }
        }
    }
}
