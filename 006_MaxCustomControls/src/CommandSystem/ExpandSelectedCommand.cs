/*
 * A command that cannot be cancelled and that expands the selected nodes of the explorer's tree
 * list. It is offered only while the control reports a selection.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for expanding selected items in an explorer control
    /// </summary>
    internal class ExpandSelectedCommand : Command
    {
        /// <summary>
        /// Read from the resources once, when the type is first used, and shared by all instances.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.ExpandSelectedCommandText;

        /// <summary>
        /// Factory for ExpandSelectedCommands
        /// </summary>
        /// <returns>A new ExpandSelectedCommand</returns>
        public static Command Create()
        {
            return new ExpandSelectedCommand();
        }

        public override bool Cancelable
        {
            get { return false; }
        }

        public override String Name
        {
            get { return kCommandName; }
        }

        public override void Cancel()
        {
            // do nothing since it is not canceable
        }

        public override void Execute()
        {           
            // we need an ExplorerControl to expand the selected nodes
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if ( explorerControl != null )
            {
                // Execute does not repeat the selection test from IsValid. It only needs the
                // Explorer to be an ExplorerControl.
                explorerControl.TreeList.ExpandSelected();
            }
        }

        public override bool IsValid()
        {
            // Unlike ExpandAllCommand, validity needs an ExplorerControl for which
            // HasSelectedNodes(false, false, false) is true. ShowNameEditorCommand passes a
            // different set of flags to the same method.
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            // valid if there is an ExplorerControl and it has selected nodes
            if (explorerControl != null && explorerControl.HasSelectedNodes(false, false, false))
            {
                return true;
            }
            return false;    
        }
    }
}
