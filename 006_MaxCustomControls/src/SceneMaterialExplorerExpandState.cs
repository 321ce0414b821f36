using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls
{
    internal class SceneMaterialExplorerExpandState : NodeDefaultExpandState
    {
        private ExplorerControl mExplorerControl;

        public SceneMaterialExplorerExpandState(ExplorerControl explorerControl)
        {
            mExplorerControl = explorerControl;
        }

        /// <summary>
        /// Called from the default implementation of NodeExpandStateInterface.IsExpanded(nodeID).<p>
        /// Returning true means the node should be expanded.
        /// </summary>
        public override bool IsExpanded(int nodeID)
        {
            // If the node cannot be resolved, the framework default decides expansion.
            if (mExplorerControl == null || mExplorerControl.DataFacade == null)
                return base.IsExpanded(nodeID);

            TraversalNode traversalNode = mExplorerControl.DataFacade[nodeID];
            if (traversalNode == null)
                return base.IsExpanded(nodeID);

            // Material nodes stay collapsed; every other resolved node is expanded.
            if ((traversalNode is TraversalMaterialBaseNode))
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

            // Scene nodes are left out of the recorded expand state; all other nodes are recorded.
            if ((traversalNode is TraversalSceneNode))
                return false;

            return true;
        }
    }
}
