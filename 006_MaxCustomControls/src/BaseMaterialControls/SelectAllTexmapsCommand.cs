/*
 * Replaces the explorer's node selection with every node its data facade reports as a texture map.
 */
using System.Collections.Generic;
using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    class SelectAllTexmapsCommand : Command
    {
        public static Command Create()
        {
            return new SelectAllTexmapsCommand();
        }

        /// <summary>
        /// Execute completes synchronously in one call, which is why Cancelable is false and Cancel
        /// does nothing.
        /// </summary>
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
            RichMaterialExplorerControl materialExplorerControl =
                Explorer as RichMaterialExplorerControl;
            if (materialExplorerControl != null)
            {
                // IsTexmapPredicate picks the nodes; clearing first means materials selected
                // earlier do not stay selected, and an explorer with no maps ends with nothing
                // selected.
                List<TraversalNode> nodes = materialExplorerControl.DataFacade.FindAll(IsTexmapPredicate.Evaluate);
                materialExplorerControl.ClearNodeSelection();
                materialExplorerControl.SelectNodes(nodes);
            }
        }

        /// <summary>
        /// Requires a RichMaterialExplorerControl; any other explorer, or none, makes the command
        /// invalid.
        /// </summary>
        public override bool IsValid()
        {
            return (Explorer as RichMaterialExplorerControl) != null;
        }

        private static string kCommandName = MaxCustomControlResources.SelectAllTexmapsCommand;
    }
}
