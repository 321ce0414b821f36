/*
 * One node of the tree a Traversal builds from the host's data. The bindings derive their node types
 * from it and add their data; the columns' PropertyDescriptors read and write that data with the
 * node as the component. DataFacade sets PassedFilter and CachedListIndex each time it rebuilds.
 */
using System.Collections.Generic;

namespace ExplorerFramework
{
    public class TraversalNode
    {
        public TraversalNode()
        {
        }

        public TraversalNode ParentNode
        {
            get { return mParentNode; }
        }

        public IEnumerable<TraversalNode> Children
        {
            get { return mChildren; }
        }

        /// <summary>
        /// Appends a child and makes this node its parent. Returns the child.
        /// </summary>
        public TraversalNode AddChild(TraversalNode child)
        {
            if (child.mParentNode != null)
            {
                child.mParentNode.mChildren.Remove(child);
            }
            child.mParentNode = this;
            mChildren.Add(child);
            return child;
        }

        /// <summary>
        /// False when the facade's filters hide the node (and it is not kept as a parent of a node
        /// they show).
        /// </summary>
        public bool PassedFilter
        {
            get { return mPassedFilter; }
            internal set { mPassedFilter = value; }
        }

        /// <summary>
        /// The node's row index in the DataFacade that last listed it; -1 when it is not a row.
        /// </summary>
        public int CachedListIndex
        {
            get { return mCachedListIndex; }
            internal set { mCachedListIndex = value; }
        }

        private TraversalNode mParentNode;
        private readonly List<TraversalNode> mChildren = new List<TraversalNode>();
        private bool mPassedFilter = true;
        private int mCachedListIndex = -1;
    }
}
