/*
 * Decides whether a scene explorer node is shown expanded. Only the traversal's current root node
 * reports true, and every other node that resolves reports false. The base default state answers
 * when the control, its data facade or the node lookup is missing.
 */
using ExplorerFramework;

namespace MaxCustomControls
{
    /// <summary>
    /// Implementation of the SceneExplorerNode Expand state that shows the root node as expanded
    /// </summary>
    internal class SceneExplorerNodeExpandState : NodeDefaultExpandState
    {
        private ExplorerControl mExplorerControl;

        public SceneExplorerNodeExpandState(ExplorerControl explorerControl)
        {
            mExplorerControl = explorerControl;
        }

        public override bool IsExpanded(int nodeID)
        {
            if ((mExplorerControl is null) || (mExplorerControl.DataFacade is null))
            {
                return base.IsExpanded(nodeID);
            }

            DataFacade dataFacade = mExplorerControl.DataFacade;
            TraversalNode? node = dataFacade[nodeID];
            if (node is null)
            {
                return base.IsExpanded(nodeID);
            }
            // When no traversal is set, every resolved node reports collapsed, root included.
            if ((dataFacade.Traversal != null) && (node == dataFacade.Traversal.CurrentRootNode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
