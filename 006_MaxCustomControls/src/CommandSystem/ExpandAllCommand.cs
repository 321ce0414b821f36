/*
 * A command that cannot be cancelled and that expands every node of the explorer's tree list.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for expanding all items in an explorer control
    /// </summary>
    internal class ExpandAllCommand : Command
    {
        /// <summary>
        /// Read from the resources once, when the type is first used, and shared by all instances.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.ExpandAllCommandText;

        /// <summary>
        /// Factory for ExpandAllCommands
        /// </summary>
        /// <returns>A new ExpandAllCommand</returns>
        public static Command Create()
        {
            return new ExpandAllCommand();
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
            // we need an ExplorerControl to expand all nodes
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if ( explorerControl != null )
            {
                explorerControl.TreeList.ExpandAll();
            }
        }

        /// <summary>
        /// Any Explorer makes the command valid, even one that is not an ExplorerControl. In that
        /// case Execute does nothing because the cast yields null.
        /// </summary>
        public override bool IsValid()
        {
            // valid if there is an Explorer property
            return (Explorer != null);
        }
    }
}
