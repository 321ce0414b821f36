/*
 * A checkable command that flips whether the selected-material view follows the material level
 * (the topmost material) of what is picked, rather than the exact sub-material or map. Its check
 * mark follows the view's SyncToMaterialLevelChanged event.
 */
namespace MaxCustomControls.MaterialExplorerControls
{
    using System;
    using ExplorerFramework;

    using MaxCustomControls.CommandSystem;

    /// <summary>
    /// Execute flips SyncToMaterialLevel on a SelectedMaterialExplorerControl. The check mark is
    /// refreshed through HandleSyncToMaterialLevelChanged, which the Explorer setter moves from the
    /// previous explorer to the new one, so only the bound view can change it. Any other explorer
    /// type, including other rich material explorers, leaves the command invalid and unchecked.
    /// </summary>
    internal class ToggleSyncToMaterialLevelCommand : CheckableCommand
    {
        private const string kCommandName = "Sync to Material Level";

        /// <summary>
        /// Create binds no explorer here; the check is taken again each time the bound view raises
        /// SyncToMaterialLevelChanged.
        /// </summary>
        private ToggleSyncToMaterialLevelCommand()
        {
            UpdateCheckedState();
        }

        public static ToggleSyncToMaterialLevelCommand Create()
        {
            return new ToggleSyncToMaterialLevelCommand();
        }

        public override string Name { get { return kCommandName; } }

        public override Explorer Explorer
        {
            get { return base.Explorer; }
            // base.Explorer is still the previous view; the handler comes off it before the swap
            // so that view's option no longer moves this check.
            set
            {
                SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
                if (explorer != null)
                {
                    explorer.SyncToMaterialLevelChanged -= HandleSyncToMaterialLevelChanged;
                }

                base.Explorer = value;

                explorer = Explorer as SelectedMaterialExplorerControl;
                if (explorer != null)
                {
                    explorer.SyncToMaterialLevelChanged += HandleSyncToMaterialLevelChanged;
                }
            }
        }

        public override bool IsValid()
        {
            return base.Explorer is SelectedMaterialExplorerControl;
        }

        public override void Execute()
        {
            SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
            if (explorer != null)
            {
                // The view's setter ignores an unchanged value and otherwise raises
                // SyncToMaterialLevelChanged, which refreshes the check.
                explorer.SyncToMaterialLevel = !explorer.SyncToMaterialLevel;
            }
        }

        protected override bool IsChecked()
        {
            SelectedMaterialExplorerControl explorer = base.Explorer as SelectedMaterialExplorerControl;
            return explorer != null && explorer.SyncToMaterialLevel;
        }

        private void HandleSyncToMaterialLevelChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }
    }
}
