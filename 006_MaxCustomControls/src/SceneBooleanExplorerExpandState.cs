/*
 * Decides the starting expand and record-state rules for rows in a tree, keyed by node ID. It
 * looks up each ID in the explorer control's DataFacade and falls back to the base
 * NodeDefaultExpandState rules when there is no control, no facade, or no entry for the ID.
 */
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

        public override bool IsExpanded(int nodeID)
        {
            if (null == mExplorerControl || null == mExplorerControl.DataFacade)
            {
                return base.IsExpanded(nodeID);
            }

            var nodeKey = mExplorerControl.DataFacade[nodeID];

            // Any ID that has a facade entry is expanded; only IDs with no entry fall back to the
            // base rule.
            return null != nodeKey  || base.IsExpanded(nodeID);
        }

        public override bool CheckIfRecordState(int nodeID)
        {
            if (null == mExplorerControl || null == mExplorerControl.DataFacade)
            {
                return base.CheckIfRecordState(nodeID);
            }

            var nodeKey = mExplorerControl.DataFacade[nodeID];

            if (null == nodeKey)
            {
                return base.CheckIfRecordState(nodeID);
            }

            // TraversalSceneNode entries are not recorded; any other non-null entry is.
            if (nodeKey is TraversalSceneNode)
            {
                return false;
            }

            return true;
        }
    }
}
