using MaxBooleanBindings;
using ExplorerFramework;
using MaxCustomControls.BaseBooleanControls;

namespace MaxCustomControls.BooleanExplorerControls
{
	/// <summary>
	/// Summary description for SceneBooleanExplorerCommandTable.
	/// </summary>
	internal class SceneBooleanExplorerCommandTable : RichBooleanExplorerCommandTable 
    {
		public SceneBooleanExplorerCommandTable()
        {
			// Registers the select-in-scene command so the table exposes it along with the
			// inherited commands.
			mSelectObjectsInSceneCommand		= MaxBooleanBindings.SelectObjectsInSceneCommand.Create();
			RegisterCommand(mSelectObjectsInSceneCommand);

		}

		#region Public Properties
		public Command SelectObjectsInSceneCommand 
        {
			get {return mSelectObjectsInSceneCommand;}
		}
        #endregion

		#region Private implementation
        private Command mSelectObjectsInSceneCommand;
        #endregion
    }
}
