/*
 * A checkable command that flips the rich material explorer's thumbnail display and keeps its
 * checkmark in step with that setting. Setting Explorer moves the DisplayThumbnailChanged
 * subscription from the old explorer to the new one, and each change event calls
 * UpdateCheckedState, which reads IsChecked.
 */
using ExplorerFramework;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseMaterialControls
{
    class ToggleDisplayThumbnailCommand : CheckableCommand
    {
        private ToggleDisplayThumbnailCommand()
        {
            // With no RichMaterialExplorerControl attached yet, IsChecked yields false here, so
            // the command starts unchecked.
            UpdateCheckedState();
        }

        public static Command Create()
        {
            return new ToggleDisplayThumbnailCommand();
        }

        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            // Unsubscribing from the previous explorer first stops a replaced explorer from still
            // updating this command and avoids a second handler when the same explorer is assigned
            // again.
            set
            {
                RichMaterialExplorerControl materialExplorer = base.Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayThumbnailChanged -= HandleDisplayThumbnailChanged;
                }

                base.Explorer = value;

                materialExplorer = Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                {
                    materialExplorer.DisplayThumbnailChanged += HandleDisplayThumbnailChanged;
                }

            }
        }

        public override void Execute()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            if (materialExplorer != null)
            {
                // Only the property is flipped; the checkmark is updated through
                // HandleDisplayThumbnailChanged, not by this method.
                materialExplorer.DisplayThumbnail =
                    !materialExplorer.DisplayThumbnail;
            }
        }

        /// <summary>
        /// False whenever no RichMaterialExplorerControl is attached, so the command shows
        /// unchecked rather than failing.
        /// </summary>
        protected override bool IsChecked()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            return materialExplorer != null &&
                materialExplorer.DisplayThumbnail;
        }

        private void HandleDisplayThumbnailChanged(object sender, System.EventArgs e)
        {
            UpdateCheckedState();
        }

        private static readonly string kCommandName;

        static ToggleDisplayThumbnailCommand()
        {
            kCommandName = string.Empty;
            kCommandName = MaxCustomControlResources.ToggleDisplayThumbnailCommand;
        }
    }
}
