using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls
{
    internal class SelectedMaterialExplorerExpandState : NodeDefaultExpandState
    {
        private ExplorerControl mExplorerControl;

        public SelectedMaterialExplorerExpandState(ExplorerControl explorerControl)
        {
            mExplorerControl = explorerControl;
        }

        /// <summary>
        /// Called from the default implementation of NodeExpandStateInterface.IsExpanded(nodeID).<p>
        /// Returning true means the node should be expanded.
        /// </summary>
        public override bool IsExpanded(int nodeID)
        {
            if (mExplorerControl == null || mExplorerControl.DataFacade == null)
                return base.IsExpanded(nodeID);

            TraversalNode traversalNode = mExplorerControl.DataFacade[nodeID];
            if (traversalNode == null)
                return base.IsExpanded(nodeID);

            // Only root nodes (those without a parent) are expanded; every other resolved node
            // stays collapsed.
            if (traversalNode.ParentNode == null)
                return true;

            return false;
        }
    }
}
