using ExplorerFramework;
using MaxCustomControls;
using MaxCustomControls.MaterialExplorerControls;
using MaxCustomControls.BaseMaterialControls;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// <summary>
    /// Command table for the selected-material explorer, adding clean-up, map-sharing,
    /// texture-render and two sync toggles to the inherited rich material commands.
    /// </summary>
    internal class SelectedMaterialExplorerCommandTable : RichMaterialExplorerCommandTable
    {
        /// <summary>
        /// Each command is created once in the constructor and exposed read-only, so callers always
        /// get the same instance that was registered.
        /// </summary>
        private ExplorerFramework.Command mCleanMultiMaterialsCommand;
        private ExplorerFramework.Command mInstanceDuplicateMapsCommand;
        private ExplorerFramework.Command mRenderTextureMapCommand;
        private ExplorerFramework.Command mToggleSyncToMaterialExplorerCommand;
        private ExplorerFramework.Command mToggleSyncToMaterialLevelCommand;

        public SelectedMaterialExplorerCommandTable()
        {
            // Create commands
            mCleanMultiMaterialsCommand = MaxMaterialBindings.CleanMultiMaterialsCommand.Create();
            // Registering right after creation keeps each field and the table's registered set in
            // step; a command held here but not registered would not be part of the table.
            RegisterCommand(mCleanMultiMaterialsCommand);

            mInstanceDuplicateMapsCommand = MaxMaterialBindings.InstanceDuplicateMapsCommand.Create();
            RegisterCommand(mInstanceDuplicateMapsCommand);

            mRenderTextureMapCommand = MaxMaterialBindings.RenderTextureMapCommand.Create();
            RegisterCommand(mRenderTextureMapCommand);

            // The two sync toggles come from this namespace rather than MaxMaterialBindings, since
            // they act on SelectedMaterialExplorerControl state.
            mToggleSyncToMaterialExplorerCommand = MaxCustomControls.MaterialExplorerControls.ToggleSyncToMaterialExplorerCommand.Create();
            RegisterCommand(mToggleSyncToMaterialExplorerCommand);

            mToggleSyncToMaterialLevelCommand = MaxCustomControls.MaterialExplorerControls.ToggleSyncToMaterialLevelCommand.Create();
            RegisterCommand(mToggleSyncToMaterialLevelCommand);
        }

        // Properties
        public ExplorerFramework.Command CleanMultiMaterialsCommand
        {
            get { return mCleanMultiMaterialsCommand; }
        }

        public ExplorerFramework.Command InstanceDuplicateMapsCommand
        {
            get { return mInstanceDuplicateMapsCommand; }
        }

        public ExplorerFramework.Command RenderTextureMapCommand
        {
            get { return mRenderTextureMapCommand; }
        }

        public ExplorerFramework.Command ToggleSyncToMaterialExplorerCommand
        {
            get { return mToggleSyncToMaterialExplorerCommand; }
        }

        public ExplorerFramework.Command ToggleSyncToMaterialLevelCommand
        {
            get { return mToggleSyncToMaterialLevelCommand; }
        }
    }
}
