/*
 * The scene explorer's rows and traversal: by hierarchy (the root objects, each with its children)
 * or by layer (each layer with the objects on it).
 */
using ExplorerFramework;
using HostScene;
using SceneBindings;

namespace SceneExplorer
{
    /// <summary>A row standing for a layer.</summary>
    public class TraversalLayerBaseNode : TraversalNode
    {
        internal TraversalLayerBaseNode(Layer layer)
        {
            Layer = layer;
        }

        /// <summary>
        /// The layer this row stands for; the scene explorer's Name column reads and renames it
        /// through this property.
        /// </summary>
        internal Layer Layer { get; private set; }
    }

    /// <summary>A row standing for a scene object.</summary>
    public class TraversalObjectNode : SceneObjectRow
    {
        internal TraversalObjectNode(SceneNode sceneNode) : base(sceneNode) { }
    }

    public class SceneExplorerTraversalPolicy
    {
        /// <summary>
        /// False by default, which gives the hierarchy view.
        /// </summary>
        public bool ViewByLayer { get; set; }
    }

    public class SceneExplorerTraversal : Traversal
    {
        private readonly SceneExplorerTraversalPolicy mSceneTraversalPolicy = new SceneExplorerTraversalPolicy();

        public SceneExplorerTraversalPolicy SceneTraversalPolicy { get { return mSceneTraversalPolicy; } }

        protected override TraversalNode CreateRootNode()
        {
            // A new root is built on each call, so the rows follow the scene as it is at the time
            // of the call.
            TraversalNode root = new TraversalNode();
            Scene scene = SceneRows.Scene;
            if (mSceneTraversalPolicy.ViewByLayer)
            {
                foreach (Layer layer in scene.Layers)
                {
                    TraversalNode row = root.AddChild(new TraversalLayerBaseNode(layer));
                    // Layer view is two levels deep: each layer's objects are added flat below it
                    // with no rows for their children, unlike the hierarchy view.
                    foreach (SceneNode node in layer.Nodes)
                    {
                        row.AddChild(new TraversalObjectNode(node));
                    }
                }
            }
            else
            {
                // Only root objects start here; AddHierarchy reaches the rest through each
                // object's Children.
                foreach (SceneNode node in scene.RootNodes)
                {
                    AddHierarchy(root, node);
                }
            }
            return root;
        }

        /// <summary>
        /// Depth-first: each object's row is added, then its children's rows below it, recursing as
        /// deep as the hierarchy goes.
        /// </summary>
        private static void AddHierarchy(TraversalNode parent, SceneNode node)
        {
            TraversalNode row = parent.AddChild(new TraversalObjectNode(node));
            foreach (SceneNode child in node.Children)
            {
                AddHierarchy(row, child);
            }
        }
    }

    /// <summary>Refreshes its data facade when the scene changes.</summary>
    public class SceneExplorerNotificationListener : System.IDisposable
    {
        /// <summary>
        /// Owned by this class; Dispose passes on to it, and SetTargetDataFacade hands it the
        /// facade to refresh.
        /// </summary>
        private readonly SceneListener mListener = new SceneListener();

        public void SetTargetDataFacade(DataFacade facade) { mListener.SetTargetDataFacade(facade); }

        public void Dispose() { mListener.Dispose(); }
    }
}
