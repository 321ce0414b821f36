namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to collapse the selected items in the explorer.
    /// </summary>
    internal class CollapseSelectedCommand : Command
    {
        public static Command Create()
        {
            return new CollapseSelectedCommand();
        }
        static CollapseSelectedCommand()
        {
            kCommandName = MaxCustomControlResources.CollapseSelectedCommandText;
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
        /// Silently does nothing unless the explorer is an ExplorerControl.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;

            if (explorerControl != null)
            {
                explorerControl.TreeList.CollapseSelected();
            }
        }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }

            set
            {
                base.Explorer = value;
            }
        }

        /// <summary>
        /// Enabled only when the explorer is an ExplorerControl with at least one selected node;
        /// the three false flags are passed to HasSelectedNodes unchanged from the expand
        /// counterpart.
        /// </summary>
        public override bool IsValid()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null && explorerControl.HasSelectedNodes(false, false, false))
            {
                return true;
            }

            return false;
        }

        private static string kCommandName;
    }
}
