/*
 * Collapses the selected rows of the attached explorer's tree and is valid only while that tree
 * reports selected rows.
 */
namespace MaxCustomControls.CommandSystem
{
    using ExplorerFramework;

    internal class CollapseSelectedCommand : Command
    {
        private static string kCommandName;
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

        /// <summary>
        /// Left empty because Cancelable reports false.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                explorer.TreeList.CollapseSelected();
            }
        }

        /// <summary>
        /// Passes straight through to the base property.
        /// </summary>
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

        public override bool IsValid()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            // Requires an ExplorerControl for which HasSelectedNodes returns true with all three
            // flags false; any other explorer makes the command invalid.
            if (explorer != null && explorer.HasSelectedNodes(false, false, false))
            {
                return true;
            }
            return false;
        }
    }
}
