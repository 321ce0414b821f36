namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    /// <summary>
    /// Commands to launch column chooser.
    /// </summary>
    internal class LaunchColumnChooserCommand : StubCommand
    {
        private static string kCommandName = string.Empty;

        public static Command Create()
        {
            return new LaunchColumnChooserCommand();
        }

        static LaunchColumnChooserCommand()
        {
            kCommandName = MaxCustomControlResources.ColumnChooserText;
        }

        private LaunchColumnChooserCommand()
        { }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        /// <summary>
        /// Does nothing for an explorer that is not an ExplorerControl; StubCommand keeps the
        /// command valid at all times.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                explorerControl.LaunchColumnCustomization();
            }
        }
    }
}
