/*
 * Creates the boolean explorer's two commands once, registers each with the table, and exposes the
 * same instances through read-only properties.
 */
using MaxCustomControls.CommandSystem;
using ExplorerFramework;
using MaxBooleanBindings;

namespace MaxCustomControls.BaseBooleanControls
{
    internal class RichBooleanExplorerCommandTable :CommandTable
    {
        readonly Command mSelectAllBooleansCommand;
        readonly Command mRemoveSelectedOperandsCommand;

        public RichBooleanExplorerCommandTable()
        {
            // The name is fully qualified because, inside this class, SelectAllBooleansCommand
            // resolves to the property declared below rather than to the command type.
            mSelectAllBooleansCommand = MaxCustomControls.BaseBooleanControls.SelectAllBooleansCommand.Create();
            RegisterCommand(mSelectAllBooleansCommand);
            mRemoveSelectedOperandsCommand = RemoveOperandsCommand.Create();
            RegisterCommand(mRemoveSelectedOperandsCommand);
        }

        public Command SelectAllBooleansCommand { get { return mSelectAllBooleansCommand; } }
        public Command RemoveSelectedOperandsCommand { get { return mRemoveSelectedOperandsCommand; } }
    }
}
