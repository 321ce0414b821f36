using ExplorerFramework;
using DevExpress.Utils.Drawing;
using System.Drawing;

namespace MaxCustomControls
{
    /// <summary>
    /// An immutable record of a tree-list position and the traversal node found there. The node may
    /// be null.
    /// </summary>
    public class ExplorerTreeListHitInfo
    {
        private Point mExplorerTreeListPosition;
        private TraversalNode mHitNode;

        public ExplorerTreeListHitInfo(Point position, TraversalNode hitNode)
        {
            this.mExplorerTreeListPosition = position;
            this.mHitNode = hitNode;
        }

        public virtual Point ExplorerTreeListPosition
        {
            get { return this.mExplorerTreeListPosition; }
        }

        public virtual TraversalNode HitNode
        {
            get { return this.mHitNode; }
        }
    }

}
