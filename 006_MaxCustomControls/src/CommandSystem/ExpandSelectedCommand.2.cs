namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to expand the selected items in the explorer.
    /// </summary>
    internal class ExpandSelectedCommand : Command
    {
        public static Command Create()
        {
            return new ExpandSelectedCommand();
        }
        static ExpandSelectedCommand()
        {
            kCommandName = MaxCustomControlResources.ExpandSelectedCommandText;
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

        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;

            if (explorerControl != null)
            {
                explorerControl.TreeList.ExpandSelected();
            }
        }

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
