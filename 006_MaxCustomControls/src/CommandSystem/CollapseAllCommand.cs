/*
 * Collapses every row of the attached explorer's tree.
 */
namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    internal class CollapseAllCommand : Command
    {
        private static string kCommandName;

        public static Command Create()
        {
            return new CollapseAllCommand();
        }
        /// <summary>
        /// The display name is read from resources once per type, before first use.
        /// </summary>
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

        /// <summary>
        /// Nothing to undo, since Cancelable reports false.
        /// </summary>
        public override void Cancel()
        {
            
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                explorer.TreeList.CollapseAll();
            }
        }

        /// <summary>
        /// Valid for any attached explorer, though Execute does nothing unless that explorer is an
        /// ExplorerControl.
        /// </summary>
        public override bool IsValid()
        {
            return Explorer != null;
        }
    }
}
