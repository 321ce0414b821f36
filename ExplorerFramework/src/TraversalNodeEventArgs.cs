/*
 * Event data of the explorer's node events: a node acted on (e.g. dropped on), and a query whether an
 * action on a node is valid (e.g. a drag over it), answered by the handler in ActionIsValid.
 */
using System;

namespace ExplorerFramework
{
    public class TraversalNodeEventArgs : EventArgs
    {
        public TraversalNodeEventArgs(TraversalNode node)
        {
            mNode = node;
        }

        public TraversalNode Node
        {
            get { return mNode; }
        }

        private readonly TraversalNode mNode;
    }

    public class TraversalNodeActionQueryEventArgs : TraversalNodeEventArgs
    {
        public TraversalNodeActionQueryEventArgs(TraversalNode node)
            : base(node)
        {
        }

        public bool ActionIsValid
        {
            get { return mActionIsValid; }
            set { mActionIsValid = value; }
        }

        private bool mActionIsValid;
    }
}
