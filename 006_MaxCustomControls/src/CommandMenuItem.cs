namespace MaxCustomControls.CommandSystem
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ExplorerFramework;

    public class CommandMenuItem : ToolStripMenuItem
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }


        public CommandMenuItem() : this(null) { }

        /// <summary>
        /// A null command gives an empty caption, and Enabled then stays false so the item cannot
        /// run.
        /// </summary>
        public CommandMenuItem(Command command)
            : base((command != null) ? command.Name : "")
        {
            this.InitializeComponent();
            this.Command = command;
            // Clicks go through ProgressDialog.ExecuteCommand rather than calling the command
            // directly.
            this.Click += new EventHandler(this.ExecuteCommand);
        }

        public void ExecuteCommand(object sender, EventArgs e)
        {
            ProgressDialog.ExecuteCommand(this.mCommand);
        }

        /// <summary>
        /// Enabled also asks the command's IsValid on every read, so the item can turn itself off
        /// when the command becomes invalid. Setting it changes only the base flag.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return (base.Enabled && 
                        this.mCommand != null && 
                        this.mCommand.IsValid());
            }
            set
            {
                base.Enabled = value;
            }
        }

        public Command Command
        {
            get
            {
                return this.mCommand;
            }
            set
            {
                // A checkable command's state shows as the item's check mark, as on a tool bar button.
                ICheckable checkable = this.mCommand as ICheckable;
                if (checkable != null)
                {
                    checkable.CheckedChanged -= this.HandleCheckedChanged;
                }
                this.mCommand = value;
                this.Text = (value != null) ? value.Name : "";
                checkable = value as ICheckable;
                if (checkable != null)
                {
                    checkable.CheckedChanged += this.HandleCheckedChanged;
                }
                this.Checked = checkable != null && checkable.Checked;
            }
        }

        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            this.Checked = ((ICheckable)sender).Checked;
        }


        private IContainer components;
        private Command mCommand;
    }
}
