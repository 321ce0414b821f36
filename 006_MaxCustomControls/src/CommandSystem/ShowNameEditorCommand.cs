/*
 * A command that starts in-place renaming. It focuses the tree list's Name column and opens its
 * editor. It is offered only when all of these hold: editing is enabled on an ExplorerControl,
 * HasSelectedNodes passes with the flags false, true, true, and the Name column exists, is visible
 * and is not read-only.
 */
using System;
using System.Windows.Forms;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for showing the name editor in an ExplorerControl
    /// </summary>
    internal class ShowNameEditorCommand : Command
    {
        /// <summary>
        /// The key of the Name column, looked up in TreeList.Columns by both Execute and IsValid.
        /// If the column has another key, IsValid returns false and the command is never offered.
        /// </summary>
        private static readonly string kNameProperty = "Name";

        /// <summary>
        /// Factory for ShowNameEditorCommand
        /// </summary>
        /// <returns>A new ShowNameEditorCommand</returns>
        public static Command Create()
        {
            return new ShowNameEditorCommand();
        }

        private static String kCommandName = MaxCustomControlResources.ShowNameEditorCommandText;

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
            // do nothing, this command is not cancelable
        }

        public override void Execute()
        {          
            // we need an ExplorerControl to set the current column and show the editor
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                // The focused column must be set before ShowEditor, which opens the editor for the
                // focused cell. This way the name is edited rather than whichever column had focus
                // before.
                explorerControl.TreeList.FocusedColumn = explorerControl.TreeList.Columns[kNameProperty];
                explorerControl.TreeList.ShowEditor();
            }
        }

        public override bool IsValid()
        {
            // valid if there is an ExplorerControl that has a single node that is editable and the Name columns exists and is visible
            ExplorerControl explorerControl = Explorer as ExplorerControl;

            // The null test comes before Visible and ReadOnly, and && stops at the first false
            // term, so a missing column returns false instead of throwing.
            if (explorerControl != null && explorerControl.EditingEnabled && 
                explorerControl.HasSelectedNodes(false, true, true) && 
                explorerControl.TreeList.Columns[kNameProperty] != null && 
                explorerControl.TreeList.Columns[kNameProperty].Visible &&
                !explorerControl.TreeList.Columns[kNameProperty].ReadOnly)
            {
                return true;
            }

            return false;
        }
    }

}
