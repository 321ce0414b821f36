namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to expand all items in the explorer.
    /// </summary>
    internal class ExpandAllCommand : Command
    {
        private static string kCommandName;

        public static Command Create()
        {
            return new ExpandAllCommand();
        }

        static ExpandAllCommand()
        {
            kCommandName = MaxCustomControlResources.ExpandAllCommandText;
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
                explorerControl.TreeList.ExpandAll();
            }
        }

        public override bool IsValid()
        {
            return this.Explorer != null;
        }
    }
}
