/*
 * Checkable command that flips whether the scene material explorer shows the object nodes under
 * each material. Valid only on a rich material explorer; the check follows its
 * DisplayObjectsChanged event. The crease explorer has its own command of this name.
 */
using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.CommandSystem;
using EventArgs = System.EventArgs;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// <summary>
    /// Execute only flips DisplayObjects; the check mark is brought up to date when the explorer
    /// raises DisplayObjectsChanged, through the handler that the Explorer setter hooks. Moving the
    /// command to another explorer unhooks the handler from the previous one first, so it answers
    /// only the explorer it is bound to.
    /// </summary>
    internal class ToggleDisplayObjectsCommand : CheckableCommand
    {
        public static ToggleDisplayObjectsCommand Create()
        {
            return new ToggleDisplayObjectsCommand();
        }

        /// <summary>
        /// Create binds no explorer here; the check is set again whenever a bound explorer raises
        /// DisplayObjectsChanged.
        /// </summary>
        private ToggleDisplayObjectsCommand()
        {
            UpdateCheckedState();
        }

        public override string Name
        {
            get { return MaxCustomControlResources.DisplayObjectNodeText; }
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get { return base.Explorer; }
            // Explorer still returns the old explorer here; unhooking it before base.Explorer
            // changes keeps the old explorer's toggles from moving this command's check.
            set
            {
                RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayObjectsChanged -= HandleDisplayObjectsChanged;
                }
                base.Explorer = value;
                materialExplorer = Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayObjectsChanged += HandleDisplayObjectsChanged;
                }
            }
        }

        public override void Execute()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            if (materialExplorer != null)
            {
                // The check is not refreshed here; HandleDisplayObjectsChanged does that when the
                // explorer raises its change event.
                materialExplorer.DisplayObjects = !materialExplorer.DisplayObjects;
            }
        }

        public override bool IsValid()
        {
            return Explorer is RichMaterialExplorerControl;
        }

        protected override bool IsChecked()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            return materialExplorer != null && materialExplorer.DisplayObjects;
        }

        private void HandleDisplayObjectsChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}
