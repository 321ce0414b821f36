using ExplorerFramework;
using MaxCreaseBindings;

namespace MaxCustomControls
{
    internal class SceneCreaseExplorerExpandState : NodeDefaultExpandState
    {
        private ExplorerControl mExplorerControl;

        public SceneCreaseExplorerExpandState(ExplorerControl explorerControl)
        {
            mExplorerControl = explorerControl;
        }

        /// <summary>
        /// Called from the default implementation of NodeExpandStateInterface.IsExpanded(nodeID).<p>
        /// Returning true means the node should be expanded.
        /// </summary>
        public override bool IsExpanded(int nodeID)
        {
            // Falls back to the framework default when the node cannot be resolved through the
            // data facade.
            if (mExplorerControl == null || mExplorerControl.DataFacade == null)
                return base.IsExpanded(nodeID);

            TraversalNode traversalNode = mExplorerControl.DataFacade[nodeID];
            if (traversalNode == null)
                return base.IsExpanded(nodeID);

            // Crease nodes stay collapsed; every other resolved node is expanded.
            if ((traversalNode is TraversalCreaseBaseNode))
                return false;

            return true;
        }

        /// <summary>
        /// Called from the default implementation of CheckIfRecordState(nodeID).<p>
        /// Returning true means the node should be recorded with the expand state.
        /// </summary>
        public override bool CheckIfRecordState(int nodeID)
        {
            if (mExplorerControl == null || mExplorerControl.DataFacade == null)
                return base.CheckIfRecordState(nodeID);

            TraversalNode traversalNode = mExplorerControl.DataFacade[nodeID];
            if (traversalNode == null)
                return base.CheckIfRecordState(nodeID);

            // Scene nodes are not recorded, so their expansion is not restored from saved state.
            if ((traversalNode is TraversalSceneNode))
                return false;

            return true;
        }
    }
}
