/*
 * Orders tree list nodes in the scene explorer so that layer nodes always come before all other
 * nodes. Nodes of the same kind are ordered by the tree list's sort fields, taken left to right.
 * Each tree node is mapped to its traversal node through the data facade by Id. The first field
 * whose values differ decides the order, negated when that field sorts descending.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

using ExplorerFramework;

using SceneExplorer;

namespace MaxCustomControls
{
    /// <summary>
    /// Handle comparing sort the TreeListNodes in the Scene Explorer
    /// </summary>
    /// <remarks>
    /// In the Scene Explorer, we want to sort items on multiple property fields while maintaining the parent/child relationship.
    /// To do this we will force the parent layer nodes to be the first children under the root, and let the sort pass left to right,
    /// using the passed in properties sort fields
    /// </remarks>
    internal class SceneExplorerNodesComparer : ExplorerNodesComparer
    {
        public SceneExplorerNodesComparer(ExplorerTreeList treeList)
          : base(treeList)
        {
        }
        public override int Compare(TreeListNode? xTreeNode, TreeListNode? yTreeNode)
        {
            // Identical references, including two nulls, compare equal before any Id lookup is
            // tried.
            if (xTreeNode == yTreeNode)
            {
                return 0;
            }

            TraversalNode? xNode = mExplorerTreeList.DataFacade[xTreeNode.Id];
            TraversalNode? yNode = mExplorerTreeList.DataFacade[yTreeNode.Id];
            // This is an exact type match, so a subclass of TraversalLayerBaseNode is not treated
            // as a layer and sorts with the ordinary nodes.
            bool isXNodeLayer = xNode.GetType() == typeof(TraversalLayerBaseNode);
            bool isYNodeLayer = yNode.GetType() == typeof(TraversalLayerBaseNode);

            if (isXNodeLayer == isYNodeLayer)
            {
                System.Collections.Generic.IList<CSharpUtilities.Pair<System.ComponentModel.PropertyDescriptor, SortOrder>> sortFields = mExplorerTreeList.SortFields;
                int sortItemsCount = sortFields.Count;
                for (int i = 0; i < sortItemsCount; ++i)
                {
                    CSharpUtilities.Pair<System.ComponentModel.PropertyDescriptor, SortOrder> sortItem = sortFields[i];
                    System.Object? xObject = sortItem.First.GetValue(xNode);
                    System.Object? yObject = sortItem.First.GetValue(yNode);

                    int result = InternalCompare(xObject, yObject);
                    if (result != 0)
                    {
                        // For example, an InternalCompare result of 1 on a descending field
                        // becomes -1, so x is placed before y.
                        return (sortItem.Second == SortOrder.Ascending) ? result : -1 * result;
                    }
                }
                // When every field is equal, or there are no sort fields, the two nodes rank the
                // same.
                return 0;
            }
            else
            {
                // Mixed pair: the layer side always sorts first, whatever the sort fields say.
                if (isXNodeLayer)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
    }
}
