using ExplorerFramework;
using MaxCustomControls;

namespace MaxCustomControls
{
    /// <summary>
    /// A class that will eventually be used to validate commands and other GUI elements inside the explorer controls
    /// </summary>
    public class NodeCommandEventHandler
    {
        public NodeCommandEventHandler()
        {
        }

        public NodeCommandEventHandler(ExplorerFramework.NodeCommand command)
        {
            mCommand = command;
        }

        /// <summary>
        /// The node command that this handler manages.
        /// </summary>
        public NodeCommand NodeCommand
        {
            get { return mCommand; }
            set { mCommand = value; }
        }

        /// <summary>
        /// Handle a node click event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The traversal node event arguments.</param>
        public virtual void HandleNodeEvent(object sender, TraversalNodeEventArgs e)
        {
            if (NodeCommand != null)
            {
                // The shared command is pointed at the event's node before it is validated, so the
                // node set last is the one that stays on it.
                NodeCommand.Node = e.Node;
                if (NodeCommand.IsValid())
                {
                    // Only valid commands run; with no command set, the click is ignored.
                    ProgressDialog.ExecuteCommand(NodeCommand);
                }           
            }
        }

        /// <summary>
        /// Handle a drag over event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The traversal node query arguments</param>
        public virtual void HandleDragOverNode(object sender, TraversalNodeActionQueryEventArgs e)
        {
            if (NodeCommand != null)
            {
                NodeCommand.Node = e.Node;
                // ActionIsValid is left untouched when there is no command, so the sender's
                // default applies.
                e.ActionIsValid = NodeCommand.IsValid();
            }
        }

        private NodeCommand mCommand;
    }
}
