namespace MaxCustomControls.CommandSystem
{
    using System;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using ExplorerFramework;

    /// <summary>
    /// Change the expand state (if mPredicate returns true) of each node in the scene explorer tree and its children.
    /// </summary>
    internal class ChangeExpandStateOperation : TreeListOperation
    {
        /// <summary>
        /// Builds the operation with the node filter and the target state; DataFacade must be set
        /// before the tree runs it, or every node is skipped.
        /// </summary>
        public ChangeExpandStateOperation(Predicate<TraversalNode> predicate, bool expand)
        {
            mPredicate = predicate;
            mExpand = expand;
        }

        public DataFacade DataFacade
        {
            get
            {
                return mDataFacade;
            }

            set
            {
                mDataFacade = value;
            }
        }

        /// <summary>
        /// Called by the tree list for each node it visits; nodes whose facade entry fails the
        /// predicate are left as they are.
        /// </summary>
        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (mDataFacade == null)
            {
                return;
            }

            TraversalNode treeNode = mDataFacade[node.Id];
            if (mPredicate(treeNode))
            {
                this.ChangeNodeExpandState(node);
            }
        }

        /// <summary>
        /// Recurses through the whole subtree, so a matching node forces the same state on every
        /// descendant even if they fail the predicate.
        /// </summary>
        private void ChangeNodeExpandState(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            node.Expanded = mExpand;
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                ChangeNodeExpandState(node.Nodes[i]);
            }
        }

        private Predicate<TraversalNode> mPredicate;
        private DataFacade mDataFacade;
        private bool mExpand = true;
    }
}
