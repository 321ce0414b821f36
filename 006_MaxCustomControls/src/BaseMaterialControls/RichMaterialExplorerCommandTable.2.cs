using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    /// <summary>
    /// Contains all the command objects that make up the list of commands.  Provides convenient, strongly typed
    /// access to all commands in the command list for the rich material explorer control.
    /// </summary>
    internal class RichMaterialExplorerCommandTable : CommandTable
    {
        /// <summary>
        /// Fields are set once in the constructor and exposed read-only below.
        /// </summary>
        ExplorerFramework.Command mSetSmallThumbnailIconCommand;
        ExplorerFramework.Command mSetLargeThumbnailIconCommand;
        ExplorerFramework.Command mToggleDisplayThumbnailCommand;

        ExplorerFramework.Command mSelectAllMaterialsCommand;
        ExplorerFramework.Command mSelectAllTexmapsCommand;

        ExplorerFramework.Command mCollapseTopmostMaterialNodeCommand;
        ExplorerFramework.Command mExpandTopmostMaterialNodeCommand;
        ExplorerFramework.Command mAssignMaterialToViewportSelectionCommand;

        ExplorerFramework.Command mToggleTraversalEmptyMapsCommand;

        ExplorerFramework.Command mChangeMaterialMapTypeCommand;

        ExplorerFramework.Command mDeleteSubMtlBaseCommand;

        /// <summary>
        /// Every command is created and registered here, so the command list contains exactly these
        /// eleven entries in this order.
        /// </summary>
        public RichMaterialExplorerCommandTable() : base()
        {
            // The small and large thumbnail commands share one command type and differ only in the
            // icon type and menu text they carry.
            mSetSmallThumbnailIconCommand = ChangeThumbnailTypeCommand.Create(ThumbnailIconType.Small, MaxCustomControlResources.ThumbnailIconSmallMenuItem);
            RegisterCommand(mSetSmallThumbnailIconCommand);

            mSetLargeThumbnailIconCommand = ChangeThumbnailTypeCommand.Create(ThumbnailIconType.Large, MaxCustomControlResources.ThumbnailIconLargeMenuItem);
            RegisterCommand(mSetLargeThumbnailIconCommand);

            mSelectAllMaterialsCommand = MaxCustomControls.BaseMaterialControls.SelectAllMaterialsCommand.Create();
            RegisterCommand(mSelectAllMaterialsCommand);
            mSelectAllTexmapsCommand = MaxCustomControls.BaseMaterialControls.SelectAllTexmapsCommand.Create();
            RegisterCommand(mSelectAllTexmapsCommand);

            mToggleDisplayThumbnailCommand = MaxCustomControls.BaseMaterialControls.ToggleDisplayThumbnailCommand.Create();
            RegisterCommand(mToggleDisplayThumbnailCommand);

            // Collapse and expand share IsTopmostMaterialNodePredicate, so both act only on the
            // nodes it selects; the boolean chooses the direction.
            mCollapseTopmostMaterialNodeCommand = ChangeExpandStateCommand.Create(IsTopmostMaterialNodePredicate.Evaluate, false, MaxCustomControlResources.CollapseTopmostMaterialNodeCommandName);
            RegisterCommand(mCollapseTopmostMaterialNodeCommand);

            mExpandTopmostMaterialNodeCommand = ChangeExpandStateCommand.Create(IsTopmostMaterialNodePredicate.Evaluate, true, MaxCustomControlResources.ExpandTopmostMaterialNodeCommandName);
            RegisterCommand(mExpandTopmostMaterialNodeCommand);

            // Map type change, sub-material deletion and assignment to the viewport selection come
            // from MaxMaterialBindings rather than this namespace.
            mAssignMaterialToViewportSelectionCommand = MaxMaterialBindings.AssignMaterialToViewportSelectionCommand.Create();
            RegisterCommand(mAssignMaterialToViewportSelectionCommand);

            mToggleTraversalEmptyMapsCommand = MaxCustomControls.BaseMaterialControls.ToggleTraversalEmptyMapsCommand.Create();
            RegisterCommand(mToggleTraversalEmptyMapsCommand);

            mChangeMaterialMapTypeCommand = MaxMaterialBindings.ChangeMaterialMapTypeCommand.Create();
            RegisterCommand(mChangeMaterialMapTypeCommand);

            mDeleteSubMtlBaseCommand = MaxMaterialBindings.DeleteSubMtlBaseCommand.Create();
            RegisterCommand(mDeleteSubMtlBaseCommand);
        }

        public Command SetSmallThumbnailIconCommand
        {
            get { return mSetSmallThumbnailIconCommand; }
        }

        public Command SetLargeThumbnailIconCommand
        {
            get { return mSetLargeThumbnailIconCommand; }
        }

        public Command SelectAllMaterialsCommand
        {
            get { return mSelectAllMaterialsCommand; }
        }

        public Command SelectAllTexmapsCommand
        {
            get { return mSelectAllTexmapsCommand; }
        }

        public Command ToggleDisplayThumbnailCommand
        {
            get { return mToggleDisplayThumbnailCommand; }
        }

        public Command CollapseTopmostMaterialNodeCommand
        {
            get { return mCollapseTopmostMaterialNodeCommand; }
        }

        public Command ExpandTopmostMaterialNodeCommand
        {
            get { return mExpandTopmostMaterialNodeCommand; }
        }

        public Command AssignMaterialToViewportSelectionCommand
        {
            get { return mAssignMaterialToViewportSelectionCommand; }
        }

        public Command ToggleTraversalEmptyMapsCommand
        {
            get { return mToggleTraversalEmptyMapsCommand; }
        }

        public Command ChangeMaterialMapTypeCommand
        {
            get { return mChangeMaterialMapTypeCommand; }
        }

        public Command DeleteSubMtlBaseCommand
        {
            get { return mDeleteSubMtlBaseCommand; }
        }
    }
}
