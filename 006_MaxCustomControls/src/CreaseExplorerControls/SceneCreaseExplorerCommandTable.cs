/*
 * Holds the scene crease explorer's commands. The constructor creates each one once, registers it
 * with the table, and keeps it in a field that a read-only property hands back. The base
 * constructor runs first and registers the select-all-creases command, so that one is registered
 * ahead of these. The commands here cover collapsing and expanding object nodes, toggling object
 * node display, the two sort strategies, and selection in the scene.
 */
using ExplorerFramework;
using MaxCreaseBindings;
using MaxCustomControls.BaseCreaseControls;
using CommandSystem = MaxCustomControls.CommandSystem;

namespace MaxCustomControls.CreaseExplorerControls {
    /// <summary>
    /// Command table for CreaseExplorerControl.
    /// </summary>
    internal class SceneCreaseExplorerCommandTable 
        : RichCreaseExplorerCommandTable {
        /// <summary>
        /// Each field is set once in the constructor and never replaced, so every property returns
        /// the same registered instance for the table's lifetime.
        /// </summary>
        private Command mCollapseObjectsNodeCommand;
        private Command mExpandObjectsNodeCommand;
        private Command mToggleDisplayObjectsCommand;
        private Command mSortByObjectCommand;
        private Command mSortByCreaseCommand;
        private Command mSelectObjectsInSceneCommand;
        private Command mSelectObjectsByCreaseCommand;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SceneCreaseExplorerCommandTable() {
            // Create commands.
            mCollapseObjectsNodeCommand = CommandSystem.ChangeExpandStateCommand.Create(
                IsObjectsNodePredicate.Evaluate, false,
                MaxCustomControlResources.CollapseObjectsNodeCommandName);
            RegisterCommand(mCollapseObjectsNodeCommand);

            // Same factory as the collapse command; only the bool argument differs, true for
            // expanding and false for collapsing the nodes that IsObjectsNodePredicate matches.
            mExpandObjectsNodeCommand = CommandSystem.ChangeExpandStateCommand.Create(
                IsObjectsNodePredicate.Evaluate, true,
                MaxCustomControlResources.ExpandObjectsNodeCommandName);
            RegisterCommand(mExpandObjectsNodeCommand);

            // Fully qualified because this class has a property of the same name and type Command,
            // which would otherwise shadow the type inside the constructor.
            mToggleDisplayObjectsCommand = MaxCustomControls.CreaseExplorerControls.ToggleDisplayObjectsCommand.Create();
            RegisterCommand(mToggleDisplayObjectsCommand);

            // Each sort command is bound to one SceneCreaseSortStrategy value: SortByObject here,
            // SortByCrease in the next one.
            mSortByObjectCommand = ChangeSortStrategyCommand.Create(
                MaxCustomControlResources.SortByObjectText,
                SceneCreaseSortStrategy.SortByObject);
            RegisterCommand(mSortByObjectCommand);

            mSortByCreaseCommand = ChangeSortStrategyCommand.Create(
                MaxCustomControlResources.SortByCreaseText,
                SceneCreaseSortStrategy.SortByCrease);
            RegisterCommand(mSortByCreaseCommand);

            // Fully qualified for the same shadowing reason: both select commands share their
            // names with properties of this table.
            mSelectObjectsInSceneCommand = MaxCreaseBindings.SelectObjectsInSceneCommand.Create();
            RegisterCommand(mSelectObjectsInSceneCommand);

            mSelectObjectsByCreaseCommand = MaxCreaseBindings.SelectObjectsByCreaseCommand.Create();
            RegisterCommand(mSelectObjectsByCreaseCommand);
        }

        /// <summary>
        /// CollapseObjectsNodeCommand accessor.
        /// </summary>
        public Command CollapseObjectsNodeCommand {
            get {
                return mCollapseObjectsNodeCommand;
            }
        }

        /// <summary>
        /// ExpandObjectsNodeCommand accessor.
        /// </summary>
        public Command ExpandObjectsNodeCommand {
            get {
                return mExpandObjectsNodeCommand;
            }
        }

        /// <summary>
        /// ToggleDisplayObjectsCommand accessor.
        /// </summary>
        public Command ToggleDisplayObjectsCommand {
            get {
                return mToggleDisplayObjectsCommand;
            }
        }

        /// <summary>
        /// SortByObjectCommand accessor.
        /// </summary>
        public Command SortByObjectCommand {
            get {
                return mSortByObjectCommand;
            }
        }

        /// <summary>
        /// SortByCreaseCommand accessor.
        /// </summary>
        public Command SortByCreaseCommand {
            get {
                return mSortByCreaseCommand;
            }
        }

        /// <summary>
        /// SelectObjectsInSceneCommand accessor.
        /// </summary>
        public Command SelectObjectsInSceneCommand {
            get {
                return mSelectObjectsInSceneCommand;
            }
        }

        /// <summary>
        /// SelectObjectsByCreaseCommand accessor.
        /// </summary>
        public Command SelectObjectsByCreaseCommand {
            get {
                return mSelectObjectsByCreaseCommand;
            }
        }
    }
}
