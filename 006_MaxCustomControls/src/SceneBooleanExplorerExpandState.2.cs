using ExplorerFramework;
using MaxBooleanBindings;

namespace MaxCustomControls
{
    internal class SceneBooleanExplorerExpandState : NodeDefaultExpandState
    {
        private ExplorerControl mExplorerControl;

        public SceneBooleanExplorerExpandState(ExplorerControl explorerControl)
        {
            mExplorerControl = explorerControl;
        }

        /// <summary>
        /// Called from the default implementation of NodeExpandStateInterface.IsExpanded(nodeID).<p>
        /// Returning true means the node should be expanded.
        /// </summary>
        public override bool IsExpanded(int nodeID)
        {
            // Without a control or data facade, node types cannot be inspected, so the framework
            // default applies.
            if (mExplorerControl == null || mExplorerControl.DataFacade == null)
                return base.IsExpanded(nodeID);

            TraversalNode traversalNode = mExplorerControl.DataFacade[nodeID];
            if (traversalNode == null)
                return base.IsExpanded(nodeID);

            // Every resolvable node is expanded in this view, whatever its type.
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

            // Scene nodes are excluded from the recorded expand state; all other resolvable nodes
            // are recorded.
            if ((traversalNode is TraversalSceneNode))
                return false;

            return true;
        }
    }
}
