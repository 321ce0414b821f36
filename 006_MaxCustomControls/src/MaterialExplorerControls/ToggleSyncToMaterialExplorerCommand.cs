/*
 * A checkable command that flips whether the selected-material view follows the main material
 * browser. It listens to the attached view's change event, so its check mark tracks the flag
 * however the flag was changed. The Explorer setter moves that subscription whenever the command
 * is attached elsewhere.
 */
namespace MaxCustomControls.MaterialExplorerControls
{
    using System;
    using ExplorerFramework;

    using MaxCustomControls;
    using MaxCustomControls.CommandSystem;

    internal class ToggleSyncToMaterialExplorerCommand : CheckableCommand
    {
        /// <summary>
        /// Built only through Create; the check state computed here is unchecked, since no explorer
        /// is attached yet.
        /// </summary>
        private ToggleSyncToMaterialExplorerCommand()
            : base()
        {
            mName = MaxCustomControlResources.SyncToMaterialExplorerText;
            UpdateCheckedState();
        }

        public static ToggleSyncToMaterialExplorerCommand Create()
        {
            return new ToggleSyncToMaterialExplorerCommand();
        }

        // Properties
        public override string Name { get { return mName; } }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            set
            {
                // Unhooks from the previous view before replacing it, so a detached view can no
                // longer refresh this command.
                SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
                if (explorer != null)
                {
                    explorer.SyncToMaterialExplorerChanged -= HandleSyncToMaterialExplorerChanged;
                }

                base.Explorer = value;

                explorer = Explorer as SelectedMaterialExplorerControl;
                if (explorer != null)
                {
                    explorer.SyncToMaterialExplorerChanged += HandleSyncToMaterialExplorerChanged;
                }
            }
        }

        // Methods
        public override void Execute()
        {
            SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
            if (explorer != null)
            {
                // The check mark is refreshed only through HandleSyncToMaterialExplorerChanged,
                // not by this call.
                explorer.SyncToMaterialExplorer = !explorer.SyncToMaterialExplorer;
            }
        }

        protected override bool IsChecked()
        {
            SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
            // Unchecked whenever the command is not attached to a selected-material view.
            return explorer != null && explorer.SyncToMaterialExplorer;
        }

        private void HandleSyncToMaterialExplorerChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        private string mName = String.Empty;
    }
}
