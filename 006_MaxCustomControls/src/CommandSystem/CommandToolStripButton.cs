/*
 * A toolbar button that runs one command when clicked and mirrors that command's state. Assigning
 * the command copies its name into the text and tooltip. If the command is ICheckable, the button
 * copies its checked state and subscribes to its change event, after unsubscribing from the
 * previous command. Reading Enabled also asks the command whether it is valid. UpdateEnabledStatus
 * can be attached to an event to refresh the stored flag, and UpdateColors takes its colors from
 * CuiUpdater.
 */
using System;
using System.Windows.Forms;

using CSharpUtilities;
using ManagedServices;

using ExplorerFramework;

namespace MaxCustomControls.CommandSystem
{
    /// <summary>
    /// Command Toolstrip Button that is associated with a specific command. 
    /// </summary>
    internal class CommandToolStripButton : ToolStripButton, CuiUpdatable
    {
        /// <summary>
        /// Associated command
        /// </summary>
        private Command mCommand = null;
        /// <summary>
        /// Optional interface defining a checked state.
        /// </summary>
        private ICheckable mCheckable = null;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CommandToolStripButton()
            : base()
        {
            Click += ExecuteCommand;
            // CheckOnClick stays off because the check mark follows only the command's ICheckable
            // state, never the click itself.
            CheckOnClick = false;
            ImageScaling = ToolStripItemImageScaling.None;
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            Checked = false;
        }

        /// <summary>
        /// Associated command
        /// </summary>        
        public Command Command
        {
            get { return mCommand; }
            set
            {
                // make sure we do not have left over state from the old command if the new command should not have this state
                if (mCheckable != null)
                {
                    // The handler is removed before the new command is stored, so the old command
                    // can no longer change this button. Checked is cleared so a command without a
                    // checked state does not inherit the old check mark.
                    mCheckable.CheckedChanged -= HandleCheckedChanged;
                    Checked = false;
                }

                // assign the command
                mCommand = value;

                // update the button Text string
                if (mCommand != null)
                {
                    // When the command is set to null, the previous text and tooltip remain,
                    // because only a non-null command updates them.
                    Text = mCommand.Name;
                    ToolTipText = mCommand.Name;
                }

                // add new checked state
                mCheckable = mCommand as ICheckable;
                // For null, or for a command that is not ICheckable, mCheckable stays null, no
                // handler is attached and Checked stays false.
                if (mCheckable != null)
                {
                    Checked = mCheckable.Checked;
                    mCheckable.CheckedChanged += HandleCheckedChanged;
                }
            }
        }

        public void ExecuteCommand(object sender, EventArgs e)
        {
            // The click goes through ProgressDialog.ExecuteCommand with the current command, which
            // is null if none has been assigned.
            ProgressDialog.ExecuteCommand(mCommand);
        }

        public override bool Enabled
        {
            // Reading combines the stored flag with a live test. A button set enabled still reads
            // false while its command is missing or IsValid returns false. Setting changes only
            // the stored flag.
            get { return (base.Enabled && (mCommand != null) && mCommand.IsValid()); }
            set { base.Enabled = value; }
        }

        public virtual void UpdateColors()
        {
            BackColor = CuiUpdater.GetInstance().GetControlColor();
            ForeColor = CuiUpdater.GetInstance().GetTextColor();
        }

        public void UpdateEnabledStatus(object sender, EventArgs e)
        {
            // Its signature fits an EventHandler so it can be attached to an event. It overwrites
            // the stored flag with the command's current validity.
            Enabled = (mCommand != null) && mCommand.IsValid();
        }

        #region Private Helper Methods
        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            // The comparison avoids setting Checked when it already matches the command's state.
            if (mCheckable != null && Checked != mCheckable.Checked)
            {
                Checked = mCheckable.Checked;
            }
        }
        #endregion

    }//CommandToolStripButton class

}//namespace
