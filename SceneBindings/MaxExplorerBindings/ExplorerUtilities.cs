/*
 * What the explorers' drag-drop handlers ask of the host's viewports and scene selection. The host
 * stand-in has no viewport, so the cursor is never over one and no object is under it.
 */
using System.Linq;
using ExplorerFramework;
using SceneBindings;
using SceneExplorer;

namespace MaxExplorerBindings
{
    public static class ExplorerUtilities
    {
        public static bool GetCursorOverViewport()
        {
            return false;
        }

        /// <summary>The object under the cursor in a viewport; null (there is no viewport).</summary>
        public static TraversalNode GetCursorOverObject()
        {
            return null;
        }

        /// <summary>True when the node stands for an object selected in the scene.</summary>
        public static bool IsNodeSelectedInScene(TraversalNode node)
        {
            return node is SceneObjectRow row && row.SceneNode != null && row.SceneNode.Selected;
        }

        /// <summary>A node for each object selected in the scene.</summary>
        public static TraversalNode[] GetSelectedNodesFromScene()
        {
            return SceneRows.Scene.SelectedNodes.Select(n => (TraversalNode)new TraversalObjectNode(n)).ToArray();
        }
    }
}
