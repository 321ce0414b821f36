/*
 * Replaces the explorer's node selection with every node its data facade reports as a material.
 */
using System.Collections.Generic;
using ExplorerFramework;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    class SelectAllMaterialsCommand : Command
    {
        public static Command Create()
        {
            return new SelectAllMaterialsCommand();
        }

        /// <summary>
        /// Execute finishes in a single synchronous step, so there is nothing to cancel and Cancel
        /// is empty.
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
                // FindAll collects every node matching IsMaterialPredicate; clearing the selection
                // before SelectNodes drops previously selected non-material nodes, and with no
                // materials the result is an empty selection.
                List<TraversalNode> materialNodes = materialExplorerControl.DataFacade.FindAll(IsMaterialPredicate.Evaluate);
                materialExplorerControl.ClearNodeSelection();
                materialExplorerControl.SelectNodes(materialNodes);

            }
        }

        /// <summary>
        /// Valid only when attached to a RichMaterialExplorerControl, the same condition Execute
        /// checks before acting.
        /// </summary>
        public override bool IsValid()
        {
            return (Explorer as RichMaterialExplorerControl) != null;
        }

        private static string kCommandName = MaxCustomControlResources.SelectAllMaterialsCommand;
    }
}
