/*
 * Builds one instance of each command the rich material explorer offers, registers it with the
 * table and exposes the same instance through a read-only property, so every menu or toolbar that
 * binds to a property shares the registered object. The constructor is the only place the fields
 * are assigned: each command comes from its static Create factory and is passed to RegisterCommand
 * right after. Thumbnail size and expand/collapse reuse generic command types configured by
 * arguments, while the rest are dedicated types from this namespace or from MaxMaterialBindings.
 */
using ExplorerFramework;
using MaxCustomControls.CommandSystem;
using MaxMaterialBindings;

namespace MaxCustomControls.BaseMaterialControls
{
    class RichMaterialExplorerCommandTable : CommandTable
    {
        /// <summary>
        /// The properties return their fields as they are, so a command added here needs both a
        /// field assignment and a RegisterCommand call, or its property returns null and the table
        /// never sees it.
        /// </summary>
        public RichMaterialExplorerCommandTable()
        {
            // One command type serves both sizes; the ThumbnailIconType argument picks the size it
            // applies, and the resource string supplies the menu text.
            mSetSmallThumbnailIconCommand = ChangeThumbnailTypeCommand.Create(
                ThumbnailIconType.ThumbnailSmall, MaxCustomControlResources.ThumbnailIconSmallMenuItem);
            RegisterCommand(mSetSmallThumbnailIconCommand);
            mSetLargeThumbnailIconCommand = ChangeThumbnailTypeCommand.Create(
                ThumbnailIconType.ThumbnailLarge, MaxCustomControlResources.ThumbnailIconLargeMenuItem);
            RegisterCommand(mSetLargeThumbnailIconCommand);
            // The type names are fully qualified because inside this class the bare name resolves
            // to the property of the same name, not to the command type.
            mSelectAllMaterialsCommand = MaxCustomControls.BaseMaterialControls.SelectAllMaterialsCommand.Create();
            RegisterCommand(mSelectAllMaterialsCommand);
            mSelectAllTexmapsCommand = MaxCustomControls.BaseMaterialControls.SelectAllTexmapsCommand.Create();
            RegisterCommand(mSelectAllTexmapsCommand);
            mToggleDisplayThumbnailCommand = MaxCustomControls.BaseMaterialControls.ToggleDisplayThumbnailCommand.Create();
            RegisterCommand(mToggleDisplayThumbnailCommand);
            // Collapse and expand share the IsTopmostMaterialNodePredicate filter and differ only
            // in the boolean, false here and true for expand below.
            mCollapseTopmostMaterialNodeCommand = ChangeExpandStateCommand.Create(IsTopmostMaterialNodePredicate.Evaluate,
                false, MaxCustomControlResources.CollapseTopmostMaterialNodeCommandName);
            RegisterCommand(mCollapseTopmostMaterialNodeCommand);
            mExpandTopmostMaterialNodeCommand = ChangeExpandStateCommand.Create(IsTopmostMaterialNodePredicate.Evaluate,
                true, MaxCustomControlResources.ExpandTopmostMaterialNodeCommandName);
            RegisterCommand(mExpandTopmostMaterialNodeCommand);
            // This command, like the map-type and delete commands below, comes from
            // MaxMaterialBindings rather than this namespace.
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

        /// <summary>
        /// Each field holds the single instance registered in the constructor and is never
        /// reassigned afterwards.
        /// </summary>
        private Command mSetSmallThumbnailIconCommand;
        private Command mSetLargeThumbnailIconCommand;
        private Command mToggleDisplayThumbnailCommand;
        private Command mSelectAllMaterialsCommand;
        private Command mSelectAllTexmapsCommand;
        private Command mCollapseTopmostMaterialNodeCommand;
        private Command mExpandTopmostMaterialNodeCommand;
        private Command mAssignMaterialToViewportSelectionCommand;
        private Command mToggleTraversalEmptyMapsCommand;
        private Command mChangeMaterialMapTypeCommand;
        private Command mDeleteSubMtlBaseCommand;
    }
}
