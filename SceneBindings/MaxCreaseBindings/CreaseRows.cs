/*
 * The crease explorer's rows: an object that carries creases, and one crease set on its vertices or
 * edges.
 */
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxCreaseBindings
{
    /// <summary>A row standing for an object with creases.</summary>
    public class TraversalSceneNode : SceneObjectRow
    {
        internal TraversalSceneNode(SceneNode sceneNode) : base(sceneNode) { }
    }

    /// <summary>A row standing for a crease set.</summary>
    public class TraversalCreaseBaseNode : TraversalNode
    {
        internal TraversalCreaseBaseNode(Crease crease)
        {
            Crease = crease;
        }

        internal Crease Crease { get; private set; }
    }
}
