/*
 * Command table for the scene boolean explorer that adds its commands to the rich explorer's table:
 * select-in-scene from the bindings' SelectObjectsInSceneCommand factory, the display-objects
 * toggle and the two sort strategies, each registered in the constructor. The properties return
 * those same instances, so callers can reach them directly.
 */
using ExplorerFramework;

using MaxBooleanBindings;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
    internal class SceneBooleanExplorerCommandTable : RichBooleanExplorerCommandTable
    {
        public SceneBooleanExplorerCommandTable()
        {
            mSelectObjectsInSceneCommand = MaxBooleanBindings.SelectObjectsInSceneCommand.Create();
            RegisterCommand(mSelectObjectsInSceneCommand);

            // The display and sort commands of the Display menu; the sort ones are valid only
            // while the boolean objects are displayed.
            ToggleDisplayObjectsCommand = MaxCustomControls.BooleanExplorerControls.ToggleDisplayObjectsCommand.Create();
            RegisterCommand(ToggleDisplayObjectsCommand);
            SortByNameCommand = ChangeSortStrategyCommand.Create(MaxCustomControlResources.SortByNameText, SceneBooleanSortStrategy.Name);
            RegisterCommand(SortByNameCommand);
            SortBySceneOrderCommand = ChangeSortStrategyCommand.Create(MaxCustomControlResources.SortBySceneOrderText, SceneBooleanSortStrategy.None);
            RegisterCommand(SortBySceneOrderCommand);
        }

        public Command ToggleDisplayObjectsCommand { get; }
        public Command SortByNameCommand { get; }
        public Command SortBySceneOrderCommand { get; }

        public Command SelectObjectsInSceneCommand
        {
            get { return mSelectObjectsInSceneCommand; }
        }

        #region Data Members
        Command mSelectObjectsInSceneCommand;
        #endregion
    }
}
