using System;

using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Checked means editing is locked, which is the inverse of EditingEnabled.
    /// </summary>
    class ToggleLockEditingCommand : CheckableCommand
    {
        public static Command Create()
        {
            return new ToggleLockEditingCommand();
        }

        public override string Name
        {
            get { return kCommandName; }
        }

        public override Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }
            set
            {
                // The handler moves from the old explorer to the new one so that only the current
                // explorer updates the checked state.
                ExplorerControl explorer = Explorer as ExplorerControl;
                if (explorer != null)
                {
                    explorer.EditingEnabledChanged -= this.HandleEditingEnableChanged;
                }

                base.Explorer = value;

                explorer = Explorer as ExplorerControl;
                if (explorer != null)
                {
                    explorer.EditingEnabledChanged += this.HandleEditingEnableChanged;
                }
            }
        }

        public override bool IsValid()
        {
            return Explorer != null;
        }

        public override void Execute()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            if (explorer != null)
            {
                // Flipping EditingEnabled raises EditingEnabledChanged, which refreshes the
                // checked state through the handler.
                explorer.EditingEnabled = !explorer.EditingEnabled;
            }
        }

        /// <summary>
        /// Internal 'getter' to retreive CheckedState
        /// </summary>
        /// <returns>True when editing in the explorer is locked</returns>
        protected override bool IsChecked()
        {
            ExplorerControl explorer = Explorer as ExplorerControl;
            return explorer != null && !explorer.EditingEnabled;
        }

        private void HandleEditingEnableChanged(object sender, EventArgs e)
        {
            this.UpdateCheckedState();
        }

        /// <summary>
        /// The checked state is computed here while no explorer is set yet, so it starts unchecked.
        /// </summary>
        private ToggleLockEditingCommand()
        {
            UpdateCheckedState();
        }

        /// <summary>
        /// The static constructor runs after the field initializer, so the resource name replaces
        /// the empty string.
        /// </summary>
        static ToggleLockEditingCommand()
        {
            kCommandName = MaxCustomControls.Resources.MaxCustomControlResources.ToggleLockEditingCommand;
        }

        private static readonly string kCommandName = string.Empty; 
    }
}
