namespace MaxCustomControls.CommandSystem
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ExplorerFramework;

    /// <summary>
    /// Command table holding commands for the scene explorer.
    /// </summary>
    internal class CommandTable
    {
        /// <summary>
        /// Each command is created once and registered, so setting Explorer later reaches every one
        /// of them; a command that is created but not registered would keep a null explorer.
        /// </summary>
        public CommandTable()
        {
            this.mExpandAllCommand = MaxCustomControls.CommandSystem.ExpandAllCommand.Create();
            this.RegisterCommand(this.mExpandAllCommand);

            this.mExpandSelectedCommand = MaxCustomControls.CommandSystem.ExpandSelectedCommand.Create();
            this.RegisterCommand(this.mExpandSelectedCommand);

            this.mCollapseAllCommand = MaxCustomControls.CommandSystem.CollapseAllCommand.Create();
            this.RegisterCommand(this.mCollapseAllCommand);

            this.mCollapseSelectedCommand = MaxCustomControls.CommandSystem.CollapseSelectedCommand.Create();
            this.RegisterCommand(this.mCollapseSelectedCommand);

            this.mToggleAdvancedFilterCommand = MaxCustomControls.CommandSystem.ToggleAdvancedFilterCommand.Create();
            this.RegisterCommand(this.mToggleAdvancedFilterCommand);

            this.mConfigAdvancedFilterCommand = MaxCustomControls.CommandSystem.ConfigAdvancedFilterCommand.Create();
            this.RegisterCommand(this.mConfigAdvancedFilterCommand);

            this.mRenameCommand = ShowNameEditorCommand.Create();
            this.RegisterCommand(this.mRenameCommand);

            this.mLaunchColumnChooserCommand = MaxCustomControls.CommandSystem.LaunchColumnChooserCommand.Create();
            this.RegisterCommand(this.mLaunchColumnChooserCommand);

            this.mSelectAllCommand = MaxCustomControls.CommandSystem.SelectAllCommand.Create();
            this.RegisterCommand(this.mSelectAllCommand);

            this.mSelectNoneCommand = MaxCustomControls.CommandSystem.SelectNoneCommand.Create();
            this.RegisterCommand(this.mSelectNoneCommand);

            this.mSelectInvertCommand = MaxCustomControls.CommandSystem.SelectInvertCommand.Create();
            this.RegisterCommand(this.mSelectInvertCommand);

            this.mToggleSelectChildrenCommand = MaxCustomControls.CommandSystem.ToggleSelectChildrenCommand.Create();
            this.RegisterCommand(this.mToggleSelectChildrenCommand);

            this.mToggleLockEditingCommand = MaxCustomControls.CommandSystem.ToggleLockEditingCommand.Create();
            this.RegisterCommand(this.mToggleLockEditingCommand);
        }

        public Explorer Explorer
        {
            get
            {
                return this.mExplorer;
            }
            // Propagates the new explorer, including null, to every registered command so their
            // validity checks follow it.
            set
            {
                this.mExplorer = value;

                foreach (Command command in
                    this.mAllCommands)
                {
                    command.Explorer = value;
                }
            }
        }

        public Command ExpandAllCommand
        {
            get
            {
                return this.mExpandAllCommand;
            }
        }

        public Command ExpandSelectedCommand
        {
            get
            {
                return this.mExpandSelectedCommand;
            }
        }

        public Command CollapseAllCommand
        {
            get
            {
                return this.mCollapseAllCommand;
            }
        }

        public Command CollapseSelectedCommand
        {
            get
            {
                return this.mCollapseSelectedCommand;
            }
        }

        public Command ToggleAdvancedFilterCommand
        {
            get
            {
                return this.mToggleAdvancedFilterCommand;
            }
        }

        public Command ConfigAdvancedFilterCommand
        {
            get
            {
                return this.mConfigAdvancedFilterCommand;
            }
        }

        public Command RenameCommand
        {
            get
            {
                return this.mRenameCommand;
            }
        }

        public Command LaunchColumnChooserCommand
        {
            get
            {
                return this.mLaunchColumnChooserCommand;
            }
        }

        public Command SelectAllCommand
        {
            get
            {
                return this.mSelectAllCommand;
            }
        }

        public Command SelectNoneCommand
        {
            get
            {
                return this.mSelectNoneCommand;
            }
        }

        public Command SelectInvertCommand
        {
            get
            {
                return this.mSelectInvertCommand;
            }
        }

        public Command ToggleSelectChildrenCommand
        {
            get
            {
                return this.mToggleSelectChildrenCommand;
            }
        }

        public Command ToggleLockEditingCommand
        {
            get
            {
                return this.mToggleLockEditingCommand;
            }
        }

        /// <summary>
        /// Hands the command the current explorer at once, so registration order relative to
        /// setting Explorer does not matter; registering the same instance twice keeps a single
        /// entry.
        /// </summary>
        protected void RegisterCommand(Command command)
        {
            command.Explorer = this.mExplorer;
            if (!this.mAllCommands.Contains(command))
            {
                this.mAllCommands.Add(command);
            }
        }

        private Explorer mExplorer;
        private Command mExpandAllCommand;
        private Command mExpandSelectedCommand;
        private Command mCollapseAllCommand;
        private Command mCollapseSelectedCommand;
        private Command mToggleAdvancedFilterCommand;
        private Command mConfigAdvancedFilterCommand;
        private Command mRenameCommand;
        private Command mLaunchColumnChooserCommand;
        private Command mSelectAllCommand;
        private Command mSelectNoneCommand;
        private Command mSelectInvertCommand;
        private Command mToggleSelectChildrenCommand;
        private Command mToggleLockEditingCommand;
        private List<Command> mAllCommands = new List<Command>();
    }
}
