/*
 * Walks the scene's creases. BaseCreaseTraversal's policy says which kinds of crease are listed;
 * SceneCreaseTraversal's says whether objects get rows and whether the rows are grouped by object
 * (objects, each with its creases) or by crease (creases, each with its object).
 */
using System.Collections.Generic;
using System.Linq;
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace MaxCreaseBindings
{
    /// <summary>
    /// SortByCrease makes crease rows the top level. SortByObject makes object rows the top level,
    /// or groups creases by object when objects are hidden.
    /// </summary>
    public enum SceneCreaseSortStrategy
    {
        SortByCrease,
        SortByObject,
    }

    public class CreaseTraversalPolicy
    {
        /// <summary>
        /// By default both kinds of crease are listed.
        /// </summary>
        public bool TraversalDisplayVertexCreases { get; set; } = true;

        public bool TraversalDisplayEdgeCreases { get; set; } = true;
    }

    public class SceneCreaseTraversalPolicy
    {
        public bool DisplayObjects { get; set; } = true;

        /// <summary>
        /// The default lists creases at the top level, each with its object below when
        /// DisplayObjects is on.
        /// </summary>
        public SceneCreaseSortStrategy SortStrategy { get; set; } = SceneCreaseSortStrategy.SortByCrease;
    }

    public abstract class BaseCreaseTraversal : Traversal
    {
        private readonly CreaseTraversalPolicy mTraversalPolicy = new CreaseTraversalPolicy();

        public CreaseTraversalPolicy TraversalPolicy { get { return mTraversalPolicy; } }

        /// <summary>The creases of <paramref name="node"/> that the policy lists.</summary>
        internal IEnumerable<Crease> ListedCreases(SceneNode node)
        {
            // A vertex crease is kept by the vertex flag and any other kind by the edge flag. With
            // both flags off nothing is listed, so both branches of CreateRootNode return an empty
            // root.
            return node.Creases.Where(c => c.Kind == CreaseKind.Vertex ? mTraversalPolicy.TraversalDisplayVertexCreases
                                                                       : mTraversalPolicy.TraversalDisplayEdgeCreases);
        }
    }

    public class SceneCreaseTraversal : BaseCreaseTraversal
    {
        private readonly SceneCreaseTraversalPolicy mSceneTraversalPolicy = new SceneCreaseTraversalPolicy();

        public SceneCreaseTraversalPolicy SceneTraversalPolicy { get { return mSceneTraversalPolicy; } }

        /// <summary>
        /// Builds the whole tree afresh from the current scene on each call. SceneListener
        /// re-assigns the facade's Traversal to make this run again after a scene change.
        /// </summary>
        protected override TraversalNode CreateRootNode()
        {
            TraversalNode root = new TraversalNode();
            bool displayObjects = mSceneTraversalPolicy.DisplayObjects;
            if (mSceneTraversalPolicy.SortStrategy == SceneCreaseSortStrategy.SortByObject)
            {
                // Objects are ordered by name, ignoring case, so "box" and "Box" compare equal and
                // keep their scene order.
                foreach (SceneNode node in SceneRows.Scene.Nodes.OrderBy(n => n.Name, System.StringComparer.OrdinalIgnoreCase))
                {
                    List<Crease> creases = ListedCreases(node).ToList();
                    // Objects with no listed creases are skipped, so no empty object rows appear.
                    if (creases.Count == 0)
                    {
                        continue;
                    }
                    // With DisplayObjects off, crease rows hang directly from the root but stay
                    // grouped in object-name order.
                    TraversalNode parent = displayObjects ? root.AddChild(new TraversalSceneNode(node)) : root;
                    foreach (Crease crease in creases)
                    {
                        parent.AddChild(new TraversalCreaseBaseNode(crease));
                    }
                }
            }
            else
            {
                // Creases from all objects are flattened and sorted by crease name, then by owner
                // name, both ignoring case. For example, "Crease01" on "box" and "Crease01" on
                // "Ball" come out with Ball's first.
                IEnumerable<Crease> creases = SceneRows.Scene.Nodes.SelectMany(ListedCreases)
                    .OrderBy(c => c.Name, System.StringComparer.OrdinalIgnoreCase).ThenBy(c => c.Owner.Name, System.StringComparer.OrdinalIgnoreCase);
                foreach (Crease crease in creases)
                {
                    TraversalNode row = root.AddChild(new TraversalCreaseBaseNode(crease));
                    if (displayObjects)
                    {
                        // Each crease row gets its object as a child, so an object with three
                        // listed creases appears three times, once under each crease.
                        row.AddChild(new TraversalSceneNode(crease.Owner));
                    }
                }
            }
            return root;
        }
    }
}
