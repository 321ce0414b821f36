/*
 * Walks the host's data and builds a tree of TraversalNodes. A binding derives from it and builds the
 * tree in CreateRootNode, sorting and grouping by its own policy. DataFacade calls Run each time its
 * Traversal is assigned, so every run builds a fresh tree.
 */
namespace ExplorerFramework
{
    public abstract class Traversal
    {
        protected Traversal()
        {
        }

        /// <summary>
        /// The root of the tree built by the last run; null before the first run.
        /// </summary>
        public TraversalNode CurrentRootNode
        {
            get { return mCurrentRootNode; }
        }

        /// <summary>
        /// Runs the traversal: builds a new tree and makes its root the CurrentRootNode.
        /// </summary>
        public TraversalNode Run()
        {
            mCurrentRootNode = CreateRootNode();
            return mCurrentRootNode;
        }

        /// <summary>
        /// Builds the tree from the host's data and returns its root (which may stand for no host
        /// object, e.g. the scene).
        /// </summary>
        protected abstract TraversalNode CreateRootNode();

        private TraversalNode mCurrentRootNode;
    }
}
