/*
 * Defines the event data and handler signature for the moment before a node drag starts. It
 * carries the mouse point where the drag began, the explorer the drag comes from, and a writable
 * CanDrag flag. Handlers read the first two values and can change CanDrag. The delegate also
 * returns a bool to allow or block the drag.
 */
using System;
using System.Drawing;
using ExplorerFramework;

namespace MaxCustomControls
{
    /// <summary>
    /// Delegate method for the BeforeDragDropNode event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="args">Event arguments including starting point of drag and the explorer from where the drag began</param>
    /// <returns>True to "allow" the drag to happen, false to "disallow" it.</returns>
    public delegate bool BeforeDragDropNodeEventHandler(object sender, BeforeDragDropNodeEventArgs args);

    /// <summary>
    /// BeforeDragDropNodeEventArgs is used to pass along information about a BeforeDragDropNode event,
    /// including information about the starting point of the click that started the drag for Drag and Drop
    /// as well as the Source Explorer where the drag began.
    /// </summary>
    public class BeforeDragDropNodeEventArgs : EventArgs
    {
        /// <summary>
        /// The start point and source explorer are fixed here; CanDrag is the only value a handler
        /// can change afterwards.
        /// </summary>
        public BeforeDragDropNodeEventArgs(Point startPoint, Explorer sourceExplorer, bool canDrag)
        {
            mStartPoint = startPoint;
            mSourceExplorer = sourceExplorer;
            mCanDrag = canDrag;
        }

        /// <summary>
        /// This is the mouse point where the drag and drop event began
        /// </summary>
        public Point StartPoint
        {
            get { return mStartPoint; }
        }

        /// <summary>
        /// This is the explorer object from where the drag and drop operation starts
        /// </summary>
        public Explorer SourceExplorer
        {
            get { return mSourceExplorer; }
        }

        /// <summary>
        /// Whether or not the drag and drop operation can actually start in this point.
        /// </summary>
        public bool CanDrag
        {
            get { return mCanDrag; }
            // Writable so that each handler can overwrite the value passed to the constructor
            // before the raiser reads it back.
            set { mCanDrag = value;  }
        }

        private Explorer mSourceExplorer;
        private bool mCanDrag;
        private Point mStartPoint;
    }
}
