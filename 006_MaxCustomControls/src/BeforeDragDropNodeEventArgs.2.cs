using System;
using System.Drawing;
using ExplorerFramework;

namespace MaxCustomControls
{
    /// <summary>
    /// Raised before a node drag starts. Handlers can set CanDrag to false to cancel the drag.
    /// </summary>
    public class BeforeDragDropNodeEventArgs : EventArgs
    {
        private Explorer mSourceExplorer;
        private bool mCanDrag;
        private Point mStartPoint;

        public BeforeDragDropNodeEventArgs(Point startPoint, Explorer sourceExplorer, bool canDrag)
        {
            mStartPoint = startPoint;
            mSourceExplorer = sourceExplorer;
            mCanDrag = canDrag;
        }

        public Point StartPoint
        {
            get { return mStartPoint; }
        }

        public Explorer SourceExplorer
        {
            get { return mSourceExplorer; }
        }

        public bool CanDrag
        {
            get { return mCanDrag; }
            // The only mutable member; handlers use it to veto or allow the drag.
            set { mCanDrag = value; }
        }
    }
}
