/*
 * A command that opens the explorer's advanced filter modally. It is valid only while its Explorer
 * is an ExplorerControl that has an AdvancedFilter, and Execute repeats that test before calling
 * ShowModal. Instances come only from Create. The display name is a shared string filled from
 * resource text in the static constructor.
 */
using System;
using ExplorerFramework;
using MaxCustomControls;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Creates and manages the behavior for command that informs the Advanced Filter form to show itself.
    /// </summary>
    internal class ConfigAdvancedFilterCommand : StubCommand
    {
        #region Private Constants

        /// <summary>
        /// Although readonly, this is assigned again in the static constructor, which runs after
        /// this initializer, so Name returns the resource text.
        /// </summary>
        private static readonly string kCommandName = String.Empty;

        #endregion

        #region Creation

        public static Command Create()
        {
            return new ConfigAdvancedFilterCommand();
        }

        #endregion

        #region Command Interface

        public override String Name
        {
            get { return kCommandName; }
        }

        public override bool IsValid()
        {
            // A plain Explorer that is not an ExplorerControl makes the command invalid, as does a
            // control without an AdvancedFilter.
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            return (explorerControl != null && explorerControl.AdvancedFilter != null);
        }

        public override void Execute()
        {
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            // Execute does not rely on IsValid having been checked first. Without a control or a
            // filter it does nothing.
            if (explorerControl != null && explorerControl.AdvancedFilter != null)
            {
                explorerControl.AdvancedFilter.ShowModal();
            }
        }

        #endregion

        #region Private Constructor
        /// <summary>
        /// Constructor, overridden base class constructor.
        /// </summary>
        private ConfigAdvancedFilterCommand()
            : base()
        {
        }
        #endregion
        #region Static Constructor

        static ConfigAdvancedFilterCommand()
        {
            kCommandName = String.Empty;
            kCommandName = MaxCustomControlResources.ConfigureAdvancedFilterText;
        }

        #endregion

    }//ConfigAdvancedFilterCommand class

}//namespace
