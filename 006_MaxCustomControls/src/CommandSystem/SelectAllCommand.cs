/*
 * A command that cannot be cancelled and that selects every node in the explorer control.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for selecting all items in an explorer control
    /// </summary>
    internal class SelectAllCommand : Command
    {
        /// <summary>
        /// Read from the resources once, when the type is first used, and shared by all instances.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.SelectAllCommand;

        /// <summary>
        /// Factory for SelectAllCommand
        /// </summary>
        /// <returns>A new SelectAllCommand</returns>
        public static Command Create()
        {
            return new SelectAllCommand();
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
            // do nothing since it is not cancelable
        }

        public override void Execute()
        {           
            // we need an ExplorerControl to call SelectAll
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if ( explorerControl != null )
            {
                explorerControl.SelectAll();
            }
        }

        /// <summary>
        /// Any Explorer makes the command valid. Execute acts only when that Explorer is also an
        /// ExplorerControl, so a plain Explorer leaves it enabled but without effect.
        /// </summary>
        public override bool IsValid()
        {
            // valid if there is an Explorer instance
            return (Explorer != null);
        }
    }

}  
