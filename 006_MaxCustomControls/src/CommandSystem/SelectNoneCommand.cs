/*
 * A command that cannot be cancelled and that clears the node selection in the explorer control.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for clearing any selected items in an explorer control
    /// </summary>
    internal class SelectNoneCommand : Command
    {
        /// <summary>
        /// Read from the resources once, when the type is first used, and shared by all instances.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.SelectNoneCommand;

        /// <summary>
        /// Factory for SelectNoneCommand
        /// </summary>
        /// <returns>A new SelectNoneCommand</returns>
        public static Command Create()
        {
            return new SelectNoneCommand();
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
            // we need an ExplorerControl to clear selection
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if ( explorerControl != null )
            {
                // This also runs when nothing is selected, because IsValid does not test the
                // selection.
                explorerControl.ClearNodeSelection();
            }
        }

        /// <summary>
        /// Any Explorer makes the command valid. Execute does nothing unless it is an
        /// ExplorerControl.
        /// </summary>
        public override bool IsValid()
        {
            // valid if there is an Explorer instance
            return (Explorer != null);
        }
    }
}
