/*
 * What the bindings share about their rows: a row that stands for a scene object, the scene the
 * bindings read (the one the host has open), and the scene objects behind a set of rows.
 */
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;

namespace SceneBindings
{
    /// <summary>A row standing for a scene object, in any of the explorers.</summary>
    public abstract class SceneObjectRow : TraversalNode
    {
        internal SceneObjectRow(SceneNode sceneNode)
        {
            SceneNode = sceneNode;
        }

        public SceneNode SceneNode { get; private set; }
    }

    internal static class SceneRows
    {
        /// <summary>The scene the host has open; an empty one when it has none.</summary>
        public static Scene Scene
        {
            get { return HostScene.Scene.Current ?? (HostScene.Scene.Current = new Scene()); }
        }

        /// <summary>The explorer's selected rows (never null).</summary>
        public static TraversalNode[] Selected(Explorer explorer)
        {
            TraversalNode[] nodes = explorer == null ? null : explorer.GetSelectedNodes(false, false, false);
            return nodes ?? new TraversalNode[0];
        }

        /// <summary>The scene objects behind the object rows among <paramref name="rows"/>, each once, in row order.</summary>
        public static List<SceneNode> SceneNodes(IEnumerable<TraversalNode> rows)
        {
            return rows.OfType<SceneObjectRow>().Select(r => r.SceneNode).Where(n => n != null).Distinct().ToList();
        }

        /// <summary>Replaces the scene selection with <paramref name="nodes"/> (those still in the scene).</summary>
        public static void SelectInScene(IEnumerable<SceneNode> nodes)
        {
            Scene scene = Scene;
            scene.Select(nodes.Where(n => scene.Nodes.Contains(n)), true);
        }
    }
}
