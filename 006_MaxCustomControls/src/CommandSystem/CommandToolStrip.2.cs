namespace MaxCustomControls.CommandSystem
{
    using System.Collections.Generic;
    using System.Drawing;
    using CSharpUtilities;
    using ExplorerFramework;

    /// <summary>
    /// Tool strip containing the list of commands available in the scene explorer.
    /// </summary>
    internal class CommandToolStrip : MaxToolStrip
    {
        private Explorer mExplorer;

        private List<Command> mAllCommands = new List<Command>();

        public CommandToolStrip()
        {
        }

        public Explorer Explorer
        {
            get
            {
                return this.mExplorer;
            }
            set
            {
                this.mExplorer = value;

                foreach (Command command in this.mAllCommands)
                {
                    command.Explorer = value;
                }
            }
        }

        /// <summary>
        /// Registers the command first so it follows later explorer changes, then builds a button
        /// labelled and tooltipped with the command name.
        /// </summary>
        public CommandToolStripButton AddCommandButton(Command command, Image icon, Size? iconSize = null)
        {
            RegisterCommand(command);

            CommandToolStripButton commandButton = new CommandToolStripButton();
            commandButton.Name = command.Name;
            commandButton.Command = command;
            commandButton.Text = command.Name;
            commandButton.ToolTipText = command.Name;
            commandButton.Image = icon;

            // A missing size becomes the -1 sentinel, which keeps the button auto-sized; any other
            // width turns auto-size off and scales both dimensions for the current DPI.
            Size size = iconSize ?? new Size(-1, -1);
            if (size.Width != -1)
            {
                int dpiScaledWidth = DPIUtilities.DPIScaleDimension(size.Width);
                int dpiScaledHeight = DPIUtilities.DPIScaleDimension(size.Height);
                commandButton.AutoSize = false;
                commandButton.Width = dpiScaledWidth;
                commandButton.Height = dpiScaledHeight;
            }

            this.Items.Add(commandButton);
            return commandButton;
        }


        /// <summary>
        /// An index outside 0 to Items.Count is ignored without registering the command;
        /// Items.Count itself appends at the end.
        /// </summary>
        public void InsertCommandButton(int index, Command command, Image icon)
        {
            if (index < 0 || this.Items.Count < index)
            {
                return;
            }
            RegisterCommand(command);

            CommandToolStripButton commandButton = new CommandToolStripButton();
            commandButton.Name = command.Name;
            commandButton.Command = command;
            commandButton.Text = command.Name;
            commandButton.ToolTipText = command.Name;
            commandButton.Image = icon;

            this.Items.Insert(index, commandButton);
        }

        /// <summary>
        /// Duplicates are skipped so one command shared by several buttons is updated only once per
        /// explorer change.
        /// </summary>
        private void RegisterCommand(Command command)
        {
            command.Explorer = this.mExplorer;
            if (!this.mAllCommands.Contains(command))
            {
                this.mAllCommands.Add(command);
            }
        }
    }
}
