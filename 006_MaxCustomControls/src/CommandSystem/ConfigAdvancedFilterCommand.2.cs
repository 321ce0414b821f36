namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Commands to config the advanced filter.
    /// </summary>
    internal class ConfigAdvancedFilterCommand : StubCommand
    {
        private static readonly string kCommandName = string.Empty;

        public static Command Create()
        {
            return new ConfigAdvancedFilterCommand();
        }

        static ConfigAdvancedFilterCommand()
        {
            kCommandName = MaxCustomControlResources.ConfigureAdvancedFilterText;
        }

        private ConfigAdvancedFilterCommand()
        { }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        /// <summary>
        /// Valid only while the explorer is an ExplorerControl that has an advanced filter.
        /// </summary>
        public override bool IsValid()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            return explorerControl != null && explorerControl.AdvancedFilter != null;
        }

        /// <summary>
        /// Opens the filter's modal dialog; the same checks as IsValid guard against a missing
        /// filter.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null && explorerControl.AdvancedFilter != null)
            {
                explorerControl.AdvancedFilter.ShowModal();
            }
        }
    }
}
