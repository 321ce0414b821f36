namespace MaxCustomControls.CommandSystem 
{
    using ExplorerFramework;

    /// <summary>
    /// Command to clear the node selection in the explorer.
    /// </summary>
    internal class SelectNoneCommand : Command
    {
        public static Command Create()
        {
            return new SelectNoneCommand();
        }

        static SelectNoneCommand()
        {
            kCommandName = MaxCustomControlResources.SelectNoneCommand;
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
        /// Force a deselect of everything
        /// </summary>
        public override void Execute()
        {
            // Clears the selection without regard to whether anything is selected; IsValid needs
            // only an explorer.
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if(explorerControl != null)
            {
                explorerControl.ClearNodeSelection();
            }
        }

        public override bool IsValid()
        {
            return this.Explorer != null;
        }

        private static string kCommandName;
    }
}
