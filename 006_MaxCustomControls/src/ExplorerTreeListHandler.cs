#region Using

using System.Windows.Forms;
using DevExpress.XtraTreeList;
using ExplorerFramework;
using DevExpress.XtraTreeList.Nodes;

#endregion

namespace MaxCustomControls
{
    internal class ExplorerTreeListHandler : MaxTreeListHandler
    {
        #region Public Constructors

        public ExplorerTreeListHandler(ExplorerTreeList treeList)
            : base(treeList)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Keeps the cached traversal node in step with the tree node every time the anchor is set.
        /// </summary>
        public override TreeListNode MultiSelectAnchorNode
        {
            set
            {
                base.MultiSelectAnchorNode = value;
                RefeshMultiSelectAnchorTraversalNode();
            }
        }

        /// <summary>
        /// The traversal node behind the current multi-select anchor, or null when the tree is not
        /// an ExplorerTreeList.
        /// </summary>
        internal TraversalNode MultiSelectAnchorTraversalNode
        {
            get
            {
                return mMultiSelectAnchorTraversalNode;
            }
        }

        #endregion Public Properties

        #region Private Methods

        private void RefeshMultiSelectAnchorTraversalNode()
        {
            ExplorerTreeList explorerTreeList = MaxTreeList as ExplorerTreeList;
            // Only an ExplorerTreeList can map tree nodes to traversal nodes; any other tree
            // clears the cache.
            if (explorerTreeList != null)
                mMultiSelectAnchorTraversalNode = explorerTreeList.FindTraversalNode(MultiSelectAnchorNode);
            else
                mMultiSelectAnchorTraversalNode = null;
        }

        #endregion Private Methods

        #region Private Members

        private TraversalNode mMultiSelectAnchorTraversalNode = null;

        #endregion Private Members
    }
}
