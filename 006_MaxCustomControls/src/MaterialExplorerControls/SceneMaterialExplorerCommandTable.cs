using ExplorerFramework;
using MaxCustomControls.BaseMaterialControls;
using MaxCustomControls.CommandSystem;
using MaxCustomControls.Resources;
using MaxMaterialBindings;

namespace MaxCustomControls.MaterialExplorerControls
{
    /// A table of commands useful for the SceneMaterialExplorerControl.
    internal class SceneMaterialExplorerCommandTable : RichMaterialExplorerCommandTable
    {
        private Command mCollapseObjectsNodeCommand;
        private Command mExpandObjectsNodeCommand;
        private Command mShowBitmapPathEditorCommand;
        private Command mSelectObjectByMaterialCommand;
        private Command mShowBitmapProxiesSetupCommand;
        private Command mSaveSceneMaterialsCommand;
        private Command mToggleDisplayObjectsCommand;
        private Command mSortByObjectCommand;
        private Command mSortByMaterialCommand;
        private Command mSelectObjectsInSceneCommand;

        #region Constructors

        /// Constructs a SceneMaterialExplorerCommandTable with all the default commands initialized.
        public SceneMaterialExplorerCommandTable()
        {
            // The same predicate drives both commands; only the expand flag differs, false
            // collapses and true expands.
            mCollapseObjectsNodeCommand = ChangeExpandStateCommand.Create(IsObjectsNodePredicate.Evaluate, false, MaxCustomControlResources.CollapseObjectsNodeCommandName);
            // Each command is created and registered once here; the properties below return these
            // same instances.
            RegisterCommand(mCollapseObjectsNodeCommand);

            mExpandObjectsNodeCommand = ChangeExpandStateCommand.Create(IsObjectsNodePredicate.Evaluate, true, MaxCustomControlResources.ExpandObjectsNodeCommandName);
            RegisterCommand(mExpandObjectsNodeCommand);

            mShowBitmapPathEditorCommand = MaxMaterialBindings.ShowBitmapPathEditorCommand.Create();
            RegisterCommand(mShowBitmapPathEditorCommand);

            mSelectObjectByMaterialCommand = MaxMaterialBindings.SelectObjectByMaterialCommand.Create();
            RegisterCommand(mSelectObjectByMaterialCommand);

            mShowBitmapProxiesSetupCommand = MaxMaterialBindings.ShowBitmapProxiesSetupCommand.Create();
            RegisterCommand(mShowBitmapProxiesSetupCommand);

            mSaveSceneMaterialsCommand = MaxMaterialBindings.SaveSceneMaterialsCommand.Create();
            RegisterCommand(mSaveSceneMaterialsCommand);

            // Fully qualified because this table has a property of the same name that would
            // otherwise shadow the type.
            mToggleDisplayObjectsCommand = MaxCustomControls.MaterialExplorerControls.ToggleDisplayObjectsCommand.Create();
            RegisterCommand(mToggleDisplayObjectsCommand);

            // Both sort commands share one factory and differ only in label and target strategy.
            mSortByObjectCommand = ChangeSortStrategyCommand.Create(MaxCustomControlResources.SortByObjectText, SceneMaterialSortStrategy.ByObject);
            RegisterCommand(mSortByObjectCommand);

            mSortByMaterialCommand = ChangeSortStrategyCommand.Create(MaxCustomControlResources.SortByMaterialText, SceneMaterialSortStrategy.ByMaterial);
            RegisterCommand(mSortByMaterialCommand);

            // The fields are read only through the getters below, so a command left unset here
            // would surface as null.
            mSelectObjectsInSceneCommand = MaxMaterialBindings.SelectObjectsInSceneCommand.Create();
            RegisterCommand(mSelectObjectsInSceneCommand);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Fully qualified creation calls above are needed because these property names match the
        /// command types.
        /// </summary>
        public Command CollapseObjectsNodeCommand
        { get { return mCollapseObjectsNodeCommand; } }

        public Command ExpandObjectsNodeCommand
        { get { return mExpandObjectsNodeCommand; } }

        public Command ShowBitmapPathEditorCommand
        { get { return mShowBitmapPathEditorCommand; } }

        public Command SelectObjectByMaterialCommand
        { get { return mSelectObjectByMaterialCommand; } }

        public Command ShowBitmapProxiesSetupCommand
        { get { return mShowBitmapProxiesSetupCommand; } }

        public Command SaveSceneMaterialsCommand
        { get { return mSaveSceneMaterialsCommand; } }

        public Command ToggleDisplayObjectsCommand
        { get { return mToggleDisplayObjectsCommand; } }

        public Command SortByObjectCommand
        { get { return mSortByObjectCommand; } }

        public Command SortByMaterialCommand
        { get { return mSortByMaterialCommand; } }

        public Command SelectObjectsInSceneCommand
        { get { return mSelectObjectsInSceneCommand; } }

        #endregion
    }
}
