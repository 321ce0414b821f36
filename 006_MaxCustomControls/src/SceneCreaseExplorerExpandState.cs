/*
 * Works like the scene Boolean variant, looking up node IDs in the control's DataFacade and
 * deferring to NodeDefaultExpandState when the control, the facade or the entry is missing. It
 * differs in the expand rule, which depends on the type of the entry found.
 */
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

        public override bool IsExpanded(int nodeID)
        {
            if (null == mExplorerControl || null == mExplorerControl.DataFacade)
            {
                return base.IsExpanded( nodeID);
            }

            var nodeKey = mExplorerControl.DataFacade[nodeID];

            if (null == nodeKey)
            {
                return base.IsExpanded(nodeID);
            }

            // TraversalCreaseBaseNode entries start collapsed, and every other entry found in the
            // facade starts expanded.
            if (nodeKey is TraversalCreaseBaseNode)
            {
                return false;
            }

            return true;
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

            // The record-state rule matches the scene Boolean variant: TraversalSceneNode entries
            // are not recorded, and other non-null entries are.
            if (nodeKey is TraversalSceneNode)
            {
                return false;
            }

            return true;
        }
    }
}
