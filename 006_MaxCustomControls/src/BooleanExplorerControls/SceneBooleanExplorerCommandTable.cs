/*
 * Command table for the scene boolean explorer that adds one command to the rich explorer's table.
 * The command comes from the bindings' SelectObjectsInSceneCommand factory and is registered in
 * the constructor. The property returns that same instance, so callers can reach it directly.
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
        }

        public Command SelectObjectsInSceneCommand
        {
            get { return mSelectObjectsInSceneCommand; }
        }

        #region Data Members
        Command mSelectObjectsInSceneCommand;
        #endregion
    }
}
