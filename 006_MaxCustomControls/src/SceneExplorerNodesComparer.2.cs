using System.Collections;
using ExplorerFramework;
using SceneExplorer;
using System.Collections.Generic;
using System.ComponentModel;

namespace MaxCustomControls
{
    /// <summary>
    /// Scene explorer specific comparer that reorganizes nodes so that Scene Layer nodes are sorted together on
    /// top of the tree, if this comparer is used to sort nodes.
    /// </summary>
    internal class SceneExplorerNodesComparer : ExplorerNodesComparer, IComparer
    {
        public SceneExplorerNodesComparer(ExplorerTreeList treeList) : base(treeList)
        {
        }

        int IComparer.Compare(object x, object y)
        {
            if (x == y)
                return 0;

            // Both arguments are cast to TreeListNode, so anything else throws; DataFacade maps
            // each tree node's Id to its traversal node.
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeX = (DevExpress.XtraTreeList.Nodes.TreeListNode)x;
            ExplorerFramework.TraversalNode traversalNodeX = mExplorerTreeList.DataFacade[nodeX.Id];
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeY = (DevExpress.XtraTreeList.Nodes.TreeListNode)y;
            ExplorerFramework.TraversalNode traversalNodeY = mExplorerTreeList.DataFacade[nodeY.Id];
            
            // Only the exact layer type counts, not subclasses, since GetType is compared for
            // equality.
            bool isX = traversalNodeX.GetType() == typeof(SceneExplorer.TraversalLayerBaseNode);
            bool isY = traversalNodeY.GetType() == typeof(SceneExplorer.TraversalLayerBaseNode);
            // Nodes of the same kind fall through to the configured sort fields in priority order;
            // the first field that differs decides.
            if (isX == isY)
            {

                IList<CSharpUtilities.Pair<PropertyDescriptor, System.Windows.Forms.SortOrder>> sortFields = mExplorerTreeList.SortFields;

                for (int i = 0, ie = sortFields.Count; i < ie; i++)
                {
                    CSharpUtilities.Pair<PropertyDescriptor, System.Windows.Forms.SortOrder> pair = sortFields[i];
                    object contentX = pair.First.GetValue(traversalNodeX);
                    object contentY = pair.First.GetValue(traversalNodeY);
                    int result = ExplorerNodesComparer.InternalCompare(contentX, contentY);
                    if (result != 0)
                    {
                        // If in ascending order, use the result as is
                        if (pair.Second != System.Windows.Forms.SortOrder.Ascending)
                        {
                            // Otherwise must negate its value
                            return (-1 * result);
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                // Equal on every sort field, or no sort fields at all, means the nodes tie.
                return 0;
            }
            else
            {
                // Mixed kinds: the layer node always sorts first, whatever the sort fields say.
                if (!isX)
                    return 1;
                else
                    return -1;
            }
        }
    }
}
