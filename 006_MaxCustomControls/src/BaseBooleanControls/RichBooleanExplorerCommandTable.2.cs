using MaxCustomControls.CommandSystem;
using MaxBooleanBindings;
using ExplorerFramework;

namespace MaxCustomControls.BaseBooleanControls
{
    /// <summary>
    /// Collection of commands for the RichBooleanExplorerControl
    /// </summary>
    internal class RichBooleanExplorerCommandTable : CommandTable
    {
        private Command mSelectAllBooleansCommand;
        private Command mRemoveSelectedOperandsCommand;

        /// <summary>
        /// Default constructor: initialize all the commands and register them
        /// </summary>
        public RichBooleanExplorerCommandTable()
            : base()
        {
            mSelectAllBooleansCommand = MaxCustomControls.BaseBooleanControls.SelectAllBooleansCommand.Create();
            RegisterCommand(mSelectAllBooleansCommand);

            // Both commands are registered when the table is built, and the properties return
            // those same instances.
            mRemoveSelectedOperandsCommand = RemoveOperandsCommand.Create();
            RegisterCommand(mRemoveSelectedOperandsCommand);
        }

        /// <summary>
        /// SelectAllBooleans command
        /// </summary>
        public Command SelectAllBooleansCommand
        {
            get
            {
                return mSelectAllBooleansCommand;
            }
        }

        /// <summary>
        /// Property that accesses the mRemoveSelectedOperandsCommand
        /// </summary>
        public Command RemoveSelectedOperandsCommand
        {
            get
            {
                return mRemoveSelectedOperandsCommand;
            }
        }
    }  // RichBooleanExplorerCommandTable
}  // MaxCustomControls.BaseBooleanControls
