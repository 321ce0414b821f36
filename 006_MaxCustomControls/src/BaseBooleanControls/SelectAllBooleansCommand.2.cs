using ExplorerFramework;

namespace MaxCustomControls.BaseBooleanControls
{
    /// <summary>
    /// Select-all command for the rich boolean explorer; it cannot be cancelled.
    /// </summary>
    class SelectAllBooleansCommand : Command
    {
        static private string kCommandName = MaxCustomControlResources.SelectAllCommand;

        public static Command Create()
        {
            return new SelectAllBooleansCommand();
        }

        public override bool Cancelable
        {
            get { return false; }
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override void Cancel()
        {
        }

        public override void Execute()
        {
            var control = Explorer as RichBooleanExplorerControl;
        }

        /// <summary>
        /// Valid only while the current explorer is a RichBooleanExplorerControl.
        /// </summary>
        public override bool IsValid()
        {
            return Explorer is RichBooleanExplorerControl;
        }
    }

}
