/*
 * Base command table for the crease explorers. The constructor creates the select-all-creases
 * command once and registers it, and the property returns that same instance. Derived tables
 * register their own commands after it.
 */
using Explorer = ExplorerFramework;
using MaxCreaseBindings;
using CommandSystem = MaxCustomControls.CommandSystem;

namespace MaxCustomControls.BaseCreaseControls {
    /// <summary>
    /// A command table for common crease explorer control commands.
    /// </summary>
    internal class RichCreaseExplorerCommandTable
        : CommandSystem.CommandTable {
        private Explorer.Command mSelectAllCreasesCommand;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RichCreaseExplorerCommandTable() {
            // Fully qualified because the property of the same name would shadow the type here.
            mSelectAllCreasesCommand = MaxCustomControls.BaseCreaseControls.SelectAllCreasesCommand.Create();
            RegisterCommand(mSelectAllCreasesCommand);
        }

        /// <summary>
        /// SelectAllCreasesCommand accessor.
        /// </summary>
        public Explorer.Command SelectAllCreasesCommand {
            get {
                return mSelectAllCreasesCommand;
            }
        }
    }
}
