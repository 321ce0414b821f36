/*
 * Extends the drag continue query with the cursor point, the source explorer and an IsHandled flag
 * that starts false. Key state, escape flag and action are copied from the wrapped args when this
 * object is built, so setting Action on one object does not change the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls {
    public class QueryContinueDragNodeEventArgs : QueryContinueDragEventArgs {

        public QueryContinueDragNodeEventArgs(Point currentPoint, Explorer sourceExplorer, QueryContinueDragEventArgs e) : base(e.KeyState, e.EscapePressed, e.Action) {
            this.mCurrentPoint = currentPoint;
            this.mSourceExplorer = sourceExplorer;

            this.mIsHandled = false;
        }

        private Point mCurrentPoint;
        public Point CurrentPosition {
            get { return this.mCurrentPoint; }
        }

        private Explorer mSourceExplorer;
        public Explorer SourceExplorer {
            get { return this.mSourceExplorer; }
        }

        private bool mIsHandled;
        public bool IsHandled {
            get { return this.mIsHandled; }
            set { this.mIsHandled = value; }
        }

    }
}
