namespace MaxCustomControls.CommandSystem
{
    using System.Windows.Forms;
    using ExplorerFramework;
    using ManagedServices;

    /// <summary>
    /// Tool button which executes a command when clicked.
    /// </summary>
    internal class CommandToolStripButton : ToolStripButton, CuiUpdatable
    {
        private Command mCommand;
        private ICheckable mCheckable;

        /// <summary>
        /// CheckOnClick is off because the checked look is driven only by the command's ICheckable
        /// state, not by clicks.
        /// </summary>
        public CommandToolStripButton()
        {
            this.Click += new System.EventHandler(this.ExecuteCommand);
            this.CheckOnClick = false;
            this.ImageScaling = ToolStripItemImageScaling.None;
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Checked = false;
        }

        public Command Command
        {
            get
            {
                return this.mCommand;
            }
            // Unhooks the previous checkable command before switching, so an old command can no
            // longer change this button's check mark.
            set
            {
                if (this.mCheckable != null)
                {
                    this.mCheckable.CheckedChanged -= HandleCheckedChanged;
                    this.Checked = false;
                }

                this.mCommand = value;

                if (this.mCommand != null)
                {
                    this.Text = this.mCommand.Name;
                    this.ToolTipText = this.mCommand.Name;
                }

                // Only commands implementing ICheckable mirror their state; the button copies the
                // current value before listening for changes.
                this.mCheckable = this.mCommand as ICheckable;

                if (this.mCheckable != null)
                {
                    this.Checked = this.mCheckable.Checked;
                    this.mCheckable.CheckedChanged += HandleCheckedChanged;
                }
            }
        }

        /// <summary>
        /// Runs the command through ProgressDialog rather than calling Execute directly.
        /// </summary>
        public void ExecuteCommand(object sender, System.EventArgs e)
        {
            ProgressDialog.ExecuteCommand(this.mCommand);
        }

        /// <summary>
        /// Enabled also reads false while no command is set or the command reports itself invalid,
        /// whatever the stored flag is.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return base.Enabled && this.mCommand != null && this.mCommand.IsValid();
            }

            set
            {
                base.Enabled = value;
            }
        }

        public virtual void UpdateColors()
        {
            this.BackColor = CuiUpdater.GetInstance().GetControlColor();
            this.ForeColor = CuiUpdater.GetInstance().GetTextColor();
        }

        public void UpdateEnabledStatus(object sender, System.EventArgs e)
        {
            this.Enabled = this.mCommand != null && this.mCommand.IsValid();
        }

        /// <summary>
        /// Copies the state only when it differs, avoiding redundant Checked assignments.
        /// </summary>
        private void HandleCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.mCheckable != null && this.Checked != this.mCheckable.Checked)
            {
                this.Checked = this.mCheckable.Checked;
            }
        }
    }
}
