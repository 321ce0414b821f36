using System;
using MaxCustomControls.CommandSystem;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// <summary>
    /// Checkable command that flips SyncToMaterialExplorer on the attached explorer and shows its
    /// current value as the checked state.
    /// </summary>
    internal class ToggleSyncToMaterialExplorerCommand : CheckableCommand
    {
        private string mName = string.Empty;

        // Class methods
        public static ToggleSyncToMaterialExplorerCommand Create()
        {
            return new ToggleSyncToMaterialExplorerCommand();
        }

        private ToggleSyncToMaterialExplorerCommand()
        {
            mName = MaxCustomControlResources.SyncToMaterialExplorerText;
            // Computed before any explorer is attached, so this starts unchecked.
            UpdateCheckedState();
        }

        // Properties
        public override string Name
        {
            get { return mName; }
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get { return base.Explorer; }
            // Unhooks from the old explorer before assigning the new one; otherwise the old
            // control keeps this command alive and keeps refreshing its check mark.
            set
            {
                SelectedMaterialExplorerControl material_explorer = base.Explorer as SelectedMaterialExplorerControl;
                if (material_explorer != null)
                {
                    material_explorer.SyncToMaterialExplorerChanged -= HandleSyncToMaterialExplorerChanged;
                }

                base.Explorer = value;

                material_explorer = Explorer as SelectedMaterialExplorerControl;
                if (material_explorer != null)
                {
                    // Changes made elsewhere, not just through Execute, update the check mark
                    // through this handler.
                    material_explorer.SyncToMaterialExplorerChanged += HandleSyncToMaterialExplorerChanged;
                }
            }
        }

        // Methods
        public override void Execute()
        {
            SelectedMaterialExplorerControl material_explorer = base.Explorer as SelectedMaterialExplorerControl;
            // With no explorer attached, or one of another type, Execute does nothing.
            if (material_explorer != null)
            {
                material_explorer.SyncToMaterialExplorer = !material_explorer.SyncToMaterialExplorer;
            }
        }

        protected override bool IsChecked()
        {
            SelectedMaterialExplorerControl material_explorer = base.Explorer as SelectedMaterialExplorerControl;
            return (material_explorer != null && material_explorer.SyncToMaterialExplorer);
        }

        private void HandleSyncToMaterialExplorerChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}
