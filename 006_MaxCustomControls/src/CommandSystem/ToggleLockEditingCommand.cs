/*
 * A checkable command that switches editing on an ExplorerControl on and off, and is shown checked
 * while editing is locked. Setting Explorer moves the EditingEnabledChanged subscription from the
 * old control to the new one. Changes to editing made elsewhere therefore refresh the check mark
 * through UpdateCheckedState and IsChecked.
 */
using System;
using CSharpUtilities;
using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Controller for locking and unlocking editing in an explorer control
    /// </summary>
    internal class ToggleLockEditingCommand : CheckableCommand
    {
        #region Static Members

        /// <summary>
        /// Although readonly, this is assigned again by the static constructor after this
        /// initializer, so Name returns the resource text.
        /// </summary>
        private static readonly String kCommandName = String.Empty;

        #endregion

        #region Creation 

        public static Command Create()
        {
            return new ToggleLockEditingCommand();
        }

        #endregion

        #region Command Interface

        public override String Name
        {
            get { return kCommandName; }
        }

        public override ExplorerFramework.Explorer Explorer
        {
            get
            {
                return base.Explorer;
            }

            set
            {
                // The getter still returns the old Explorer here, so the handler leaves the
                // previous control before the new one is stored and subscribed.
                ExplorerControl explorerControl = Explorer as ExplorerControl;
                if (explorerControl != null)
                {
                    explorerControl.EditingEnabledChanged -= HandleEditingEnableChanged;
                }
                base.Explorer = value;
                explorerControl = Explorer as ExplorerControl;
                if (explorerControl != null)
                {
                    // A plain Explorer that is not an ExplorerControl gets no subscription, so
                    // nothing updates the check mark.
                    explorerControl.EditingEnabledChanged += HandleEditingEnableChanged;
                }
            }
        }

        public override bool IsValid()
        {
            // Validity needs only an Explorer. Execute and IsChecked also need it to be an
            // ExplorerControl, and otherwise do nothing or report unchecked.
            return Explorer != null;
        }

        public override void Execute()
        {
            // we need an ExplorerControl to toggle EditingEnabled
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            if (explorerControl != null)
            {
                // Unlike ToggleAdvancedFilterCommand, this reads the control's current
                // EditingEnabled rather than Checked to decide the new value.
                explorerControl.EditingEnabled = !explorerControl.EditingEnabled;
            }
        }

        protected override bool IsChecked()
        {
            ExplorerControl explorerControl = Explorer as ExplorerControl;
            // Checked means locked, the inverse of EditingEnabled. Editing enabled gives false,
            // editing disabled gives true, and no ExplorerControl gives false.
            return explorerControl != null && !explorerControl.EditingEnabled;
        }

        #endregion

        #region Private Members

        void HandleEditingEnableChanged(object sender, EventArgs e)
        {
            UpdateCheckedState();
        }

        #endregion

        #region Private Constructor
        /// <summary>
        /// Private Constructor
        /// </summary>
        private ToggleLockEditingCommand()
        {
            // This sets the recorded checked state from IsChecked at creation. Afterwards, within
            // this class, only HandleEditingEnableChanged refreshes it.
            UpdateCheckedState();
        }
        #endregion
        #region Static Constructor

        static ToggleLockEditingCommand()
        {
            kCommandName = String.Empty;
            kCommandName = MaxCustomControlResources.ToggleLockEditingCommand;
        }

        #endregion

    }//ToggleLockEditingCommand class

}//namespace
