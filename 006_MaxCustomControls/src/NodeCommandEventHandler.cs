/*
 * Connects explorer node events to a single NodeCommand. Each handler first points the command at
 * the event's node. It then either runs the command through ProgressDialog when it is valid, or
 * reports its validity back as the drag-over answer. The command object is shared across calls, so
 * its Node keeps the node from the most recent event handled.
 */
using ExplorerFramework;

namespace MaxCustomControls {
    ///<summary>Used to handle Explorer Node events automatically using Commands.</summary>
    public class NodeCommandEventHandler {

        ///<summary>Initailizes a new instance of the <see cref="NodeCommandEventHandler"/> class.</summary>
        public NodeCommandEventHandler() { }

        ///<summary>Initailizes a new instance of the <see cref="NodeCommandEventHandler"/> class.</summary>
        ///<param name="command">The command this event handler will use.</param>
        public NodeCommandEventHandler(NodeCommand command) {
            mCommand = command;
        }

        /// <summary>
        /// May be null; both handlers then return without touching the command or the event args,
        /// so ActionIsValid keeps its prior value.
        /// </summary>
        private NodeCommand mCommand;
        ///<summary>The command this event handler will use.</summary>
        public NodeCommand NodeCommand {
            get { return mCommand; }
            set { mCommand = value; }
        }

        ///<summary>Use this method to automatically assign the <see cref="NodeCommand.Node"/> and execute the <see cref="NodeCommand"/> as needed.</summary>
        ///<param name="sender">The sender (typically an Explorer).</param>
        ///<param name="e">The <see cref="TraversalNodeEventArgs"/> of the event.</param>
        public virtual void HandleNodeEvent(object sender, TraversalNodeEventArgs e) {
            if(this.NodeCommand != null) {
                // Assigned before IsValid so that validation and execution both see this event's
                // node rather than one left over from an earlier event.
                this.NodeCommand.Node = e.Node;
                if(this.NodeCommand.IsValid()) {
                    ProgressDialog.ExecuteCommand(this.NodeCommand);
                }
            }
        }

        ///<summary>Use this method to automatically assign the <see cref="NodeCommand.Node"/> and evaluate the <see cref="NodeCommand"/> for drag validation.</summary>
        ///<param name="sender">The sender (typically an Explorer).</param>
        ///<param name="e">The <see cref="TraversalNodeActionQueryEventArgs"/> of the event.</param>
        public virtual void HandleDragOverNode(object sender, TraversalNodeActionQueryEventArgs e) {
            if(this.NodeCommand != null) {
                this.NodeCommand.Node = e.Node;
                e.ActionIsValid = this.NodeCommand.IsValid();
            }
        }
    }
}
