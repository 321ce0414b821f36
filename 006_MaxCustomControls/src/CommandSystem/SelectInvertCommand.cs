/*
 * A command that cannot be cancelled and that inverts the current node selection in the explorer
 * control.
 */
using System;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for Inverting the current selection in an explorer control
    /// </summary>
    internal class SelectInvertCommand : Command
    {
        /// <summary>
        /// Read from the resources once, when the type is first used, and shared by all instances.
        /// </summary>
        private static string kCommandName = MaxCustomControlResources.InvertSelectionCommand;

        /// <summary>
        /// Factory for SelectInvertCommands
        /// </summary>
        /// <returns>A new SelectInvertCommand</returns>
        public static Command Create()
        {
            return new SelectInvertCommand();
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
            // we need an ExplorerControl to call InvertSelection
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if ( explorerControl != null )
            {
                // How selected and unselected nodes swap is left entirely to
                // ExplorerControl.InvertSelection.
                explorerControl.InvertSelection();
            }
        }

        /// <summary>
        /// Validity needs only an Explorer of any kind. The ExplorerControl cast happens only in
        /// Execute.
        /// </summary>
        public override bool IsValid()
        {
            // valid if there is an Explorer instance
            return (Explorer != null);
        }
    }

}
