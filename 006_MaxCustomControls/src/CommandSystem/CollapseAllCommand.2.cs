namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Command to collapse all items in the explorer.
    /// </summary>
    internal class CollapseAllCommand : Command
    {
        public static Command Create()
        {
            return new CollapseAllCommand();
        }
        static CollapseAllCommand()
        {
            kCommandName = MaxCustomControlResources.CollapseAllCommandText;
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
        /// Does nothing when the explorer is not an ExplorerControl, although IsValid still reports
        /// true for any non-null explorer.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                explorerControl.TreeList.CollapseAll();
            }
        }

        /// <summary>
        /// Valid whenever an explorer is attached, even if the tree is empty or already collapsed.
        /// </summary>
        public override bool IsValid()
        {
            return (this.Explorer != null);
        }

        private static string kCommandName;
    }
}
