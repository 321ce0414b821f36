using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using ExplorerFramework;
using CSharpUtilities;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// Menu command that shows or hides material thumbnails; its checked state follows the
    /// explorer's DisplayThumbnail flag.
    /// </summary>
    internal class ToggleDisplayThumbnailCommand : CheckableCommand
    {
        static readonly string kCommandName = string.Empty;

        static ToggleDisplayThumbnailCommand()
        {
            kCommandName = MaxCustomControlResources.ToggleDisplayThumbnailCommand;
        }

        public static ExplorerFramework.Command Create()
        {
            return new ToggleDisplayThumbnailCommand();
        }

        public override string Name
        {
           get { return kCommandName;}
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // Unhook from the previous explorer before switching, so a replaced explorer no
                // longer drives this command's checked state.
                RichMaterialExplorerControl materialExplorer = base.Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                    materialExplorer.DisplayThumbnailChanged -= new EventHandler(HandleDisplayThumbnailChanged);

                base.Explorer = value;

                // Hook the new explorer; a value that is not a RichMaterialExplorerControl leaves
                // the command unsubscribed and unchecked.
                materialExplorer = Explorer as RichMaterialExplorerControl;
                if (materialExplorer != null)
                    materialExplorer.DisplayThumbnailChanged += new EventHandler(HandleDisplayThumbnailChanged);
            }
        }

        public override void Execute()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            // With no material explorer attached, executing does nothing.
            if (materialExplorer != null)
                materialExplorer.DisplayThumbnail = !materialExplorer.DisplayThumbnail;
        }

        protected override bool IsChecked()
        {
            RichMaterialExplorerControl materialExplorer = Explorer as RichMaterialExplorerControl;
            return materialExplorer != null ? materialExplorer.DisplayThumbnail : false;
        }

        private void HandleDisplayThumbnailChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        /// <summary>
        /// Private so instances come only from Create; the checked state is refreshed at once,
        /// before any explorer is set.
        /// </summary>
        private ToggleDisplayThumbnailCommand()
        {
            UpdateCheckedState();
        }
    }
}
