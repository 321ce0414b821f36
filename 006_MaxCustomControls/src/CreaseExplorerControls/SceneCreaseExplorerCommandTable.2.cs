using ExplorerFramework;

using MaxCustomControls.BaseCreaseControls;
using MaxCustomControls.CommandSystem;
using MaxCreaseBindings;

namespace MaxCustomControls.CreaseExplorerControls
{
    /// <summary>
    /// Commands that exist only for the scene crease explorer, each created once and registered
    /// with the base table.
    /// </summary>
    class SceneCreaseExplorerCommandTable : RichCreaseExplorerCommandTable
    {
        public SceneCreaseExplorerCommandTable() : base()
        {
            // The collapse and expand commands share the same predicate and differ only in the
            // expand flag, false here and true below.
            mCollapseObjectsNodeCommand = ChangeExpandStateCommand.Create(IsObjectsNodePredicate.Evaluate, false, Resources.MaxCustomControlResources.CollapseObjectsNodeCommandName);
            RegisterCommand(mCollapseObjectsNodeCommand);

            mExpandObjectsNodeCommand = ChangeExpandStateCommand.Create(IsObjectsNodePredicate.Evaluate, true, Resources.MaxCustomControlResources.ExpandObjectsNodeCommandName);
            RegisterCommand(mExpandObjectsNodeCommand);

            // The name is fully qualified because this class has a property with the same name as
            // the command class.
            mToggleDisplayObjectsCommand = global::MaxCustomControls.CreaseExplorerControls.ToggleDisplayObjectsCommand.Create();
            RegisterCommand(mToggleDisplayObjectsCommand);

            // Two instances of one command type, one for each sort strategy.
            mSortByObjectCommand = ChangeSortStrategyCommand.Create(Resources.MaxCustomControlResources.SortByObjectText, SceneCreaseSortStrategy.objectPrimary);
            RegisterCommand(mSortByObjectCommand);

            mSortByCreaseCommand = ChangeSortStrategyCommand.Create(Resources.MaxCustomControlResources.SortByCreaseText, SceneCreaseSortStrategy.creasePrimary);
            RegisterCommand(mSortByCreaseCommand);

            // The name is fully qualified because the property below has the same name as the
            // command class.
            mSelectObjectsInSceneCommand = global::MaxCreaseBindings.SelectObjectsInSceneCommand.Create();
            RegisterCommand(mSelectObjectsInSceneCommand);

            mSelectObjectsByCreaseCommand = global::MaxCreaseBindings.SelectObjectsByCreaseCommand.Create();
            RegisterCommand(mSelectObjectsByCreaseCommand);
        }

        public Command CollapseObjectsNodeCommand
        {
            get
            {
                return mCollapseObjectsNodeCommand;
            }
        }

        public Command ExpandObjectsNodeCommand
        {
            get
            {
                return mExpandObjectsNodeCommand;
            }
        }

        public Command ToggleDisplayObjectsCommand
        {
            get
            {
                return mToggleDisplayObjectsCommand;
            }
        }

        public Command SortByObjectCommand
        {
            get
            {
                return mSortByObjectCommand;
            }
        }

        public Command SortByCreaseCommand
        {
            get
            {
                return mSortByCreaseCommand;
            }
        }

        public Command SelectObjectsInSceneCommand
        {
            get
            {
                return mSelectObjectsInSceneCommand;
            }
        }

        public Command SelectObjectsByCreaseCommand
        {
            get
            {
                return mSelectObjectsByCreaseCommand;
            }
        }

        /// <summary>
        /// Each field is set once in the constructor and only read afterwards.
        /// </summary>
        Command mCollapseObjectsNodeCommand;
        Command mExpandObjectsNodeCommand;
        Command mToggleDisplayObjectsCommand;
        Command mSortByObjectCommand;
        Command mSortByCreaseCommand;
        Command mSelectObjectsInSceneCommand;
        Command mSelectObjectsByCreaseCommand;
    }
}
