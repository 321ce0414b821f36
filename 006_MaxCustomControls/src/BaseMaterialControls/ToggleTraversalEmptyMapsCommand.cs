/*
 * Checkable command that flips whether the rich material explorer lists map slots that hold no
 * map. It follows the explorer's DisplayEmptyMapsChanged event, so the check mark stays in step
 * however the setting was changed.
 */
using System;
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// Command bound to RichMaterialExplorerControl.DisplayEmptyMaps; on any other explorer it is
    /// invalid and unchecked.
    /// </summary>
    class ToggleTraversalEmptyMapsCommand : CheckableCommand
    {
        private const string kCommandName = "Display Empty Maps";

        /// <summary>
        /// With no explorer yet IsChecked gives false, so the check stays off and no change event
        /// is raised.
        /// </summary>
        private ToggleTraversalEmptyMapsCommand()
        {
            UpdateCheckedState();
        }

        public static Command Create()
        {
            return new ToggleTraversalEmptyMapsCommand();
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            // Moves the event subscription from the old explorer to the new one; the
            // CheckableCommand setter in between also refreshes the check for the new explorer.
            set
            {
                RichMaterialExplorerControl materialExplorer = base.Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayEmptyMapsChanged -= HandleDisplayEmptyMapsChanged;
                }
                base.Explorer = value;
                materialExplorer = base.Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayEmptyMapsChanged += HandleDisplayEmptyMapsChanged;
                }
            }
        }

        public override bool IsValid()
        {
            return base.Explorer is RichMaterialExplorerControl;
        }

        /// <summary>
        /// The property setter raises DisplayEmptyMapsChanged, whose handler below moves the check
        /// mark, so no explicit update is needed here.
        /// </summary>
        public override void Execute()
        {
            RichMaterialExplorerControl materialExplorer = base.Explorer as RichMaterialExplorerControl;
            if (materialExplorer != null)
            {
                materialExplorer.DisplayEmptyMaps = !materialExplorer.DisplayEmptyMaps;
            }
        }

        protected override bool IsChecked()
        {
            RichMaterialExplorerControl materialExplorer = base.Explorer as RichMaterialExplorerControl;
            return materialExplorer != null && materialExplorer.DisplayEmptyMaps;
        }

        /// <summary>
        /// Any change of the setting, by this command or otherwise, reaches the check mark through
        /// this handler.
        /// </summary>
        private void HandleDisplayEmptyMapsChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}
