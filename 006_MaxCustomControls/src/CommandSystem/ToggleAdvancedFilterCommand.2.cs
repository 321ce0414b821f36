namespace MaxCustomControls.CommandSystem
{
    using System;
    using ExplorerFramework;

    /// <summary>
    /// Command to toggle the advanced filter.
    /// </summary>
    internal class ToggleAdvancedFilterCommand : CheckableCommand
    {
        private static readonly string kCommandName = string.Empty;

        public static Command Create()
        {
            return new ToggleAdvancedFilterCommand();
        }

        static ToggleAdvancedFilterCommand()
        {
            kCommandName = MaxCustomControlResources.EnableAdvancedFilterMenuItemText;
        }

        /// <summary>
        ///   Returns the name of the command.
        /// </summary>
        public override string Name
        {
            get
            {
                return kCommandName;
            }
        }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }

            // Moves the EnabledChanged subscription from the old filter to the new one, so only
            // the current explorer's filter drives the check state and the old one no longer calls
            // back.
            set
            {
                ExplorerControl explorerControl = this.Explorer as ExplorerControl;
                if (explorerControl != null && explorerControl.AdvancedFilter != null)
                {
                    explorerControl.AdvancedFilter.EnabledChanged -= HandleAdvancedFilterEnableChanged;
                }

                base.Explorer = value;

                explorerControl = this.Explorer as ExplorerControl;
                if (explorerControl != null && explorerControl.AdvancedFilter != null)
                {
                    explorerControl.AdvancedFilter.EnabledChanged += HandleAdvancedFilterEnableChanged;
                }
            }
        }

        /// <summary>
        /// Requires the filter to exist and to report itself Valid.
        /// </summary>
        public override bool IsValid()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            return explorerControl != null && explorerControl.AdvancedFilter != null &&
                explorerControl.AdvancedFilter.Valid;
        }

        /// <summary>
        /// Flips the filter's current Enabled state; the checked state itself is refreshed through
        /// the EnabledChanged handler.
        /// </summary>
        public override void Execute()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            if (explorerControl != null && explorerControl.AdvancedFilter != null)
            {
                explorerControl.AdvancedFilter.Enabled = !explorerControl.AdvancedFilter.Enabled;
            }
        }

        /// <summary>
        /// Reads false whenever there is no ExplorerControl or no filter.
        /// </summary>
        protected override bool IsChecked()
        {
            ExplorerControl explorerControl = this.Explorer as ExplorerControl;
            return explorerControl != null && explorerControl.AdvancedFilter != null &&
                explorerControl.AdvancedFilter.Enabled;
        }

        /// <summary>
        /// Receive the enable changed event from advanced filter.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HandleAdvancedFilterEnableChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        private ToggleAdvancedFilterCommand()
        {
            // Explorer is still null here, so the initial checked state is always false.
            UpdateCheckedState();
        }
    }
}
