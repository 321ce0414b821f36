using MaxCustomControls.CommandSystem;
using ExplorerFramework;
using MaxCreaseBindings;

namespace MaxCustomControls.BaseCreaseControls
{
    /// <summary>
    /// Collection of commands for the RichCreaseExplorerControl
    /// </summary>
    internal class RichCreaseExplorerCommandTable : CommandTable
    {
        /// <summary>
        /// The same instance is registered and handed out by the property, so callers share one
        /// command object.
        /// </summary>
        private Command mSelectAllCreasesCommand;

        /// <summary>
        /// Default constructor: initialize all the commands and register them
        /// </summary>
        public RichCreaseExplorerCommandTable()
            : base()
        {
            mSelectAllCreasesCommand = MaxCustomControls.BaseCreaseControls.SelectAllCreasesCommand.Create();
            RegisterCommand(mSelectAllCreasesCommand);
        }

        /// <summary>
        /// SelectAllCreases command
        /// </summary>
        public Command SelectAllCreasesCommand
        {
            get
            {
                return mSelectAllCreasesCommand;
            }
        }
    }  // RichCreaseExplorerCommandTable
}  // MaxCustomControls.BaseCreaseControls
