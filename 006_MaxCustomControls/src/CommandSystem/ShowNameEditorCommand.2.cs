namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to show the node editor.
    /// </summary>
    internal class ShowNameEditorCommand : Command
    {
        static readonly private string kNameProperty;

        public static Command Create()
        {
            return new ShowNameEditorCommand();
        }
        static ShowNameEditorCommand()
        {
            kNameProperty = "Name";
            kCommandName = MaxCustomControlResources.ShowNameEditorCommandText;
        }

        public override bool Cancelable
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Focusing the Name column first makes ShowEditor open the editor for the name cell of the
        /// focused node.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                // Force focusing on the name property in order to show the name editor.
                //
                explorerControl.TreeList.FocusedColumn = explorerControl.TreeList.Columns[kNameProperty];
                explorerControl.TreeList.ShowEditor();
            }
        }

        /// <summary>
        /// Renaming needs editing enabled, a qualifying selection, and a Name column that exists,
        /// is visible and is writable; a missing column would make the focus step fail.
        /// </summary>
        public override bool IsValid()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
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

        private static string kCommandName;
    }
}
