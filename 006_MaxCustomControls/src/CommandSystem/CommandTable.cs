/*
 * Creates one instance of each shared tree command and keeps them all attached to a single
 * explorer. The constructor builds and registers each command. The Explorer setter then hands the
 * new explorer to every registered command, so changing it in one place retargets them all. Each
 * command is also kept in its own field so that callers can fetch it by name.
 */
namespace MaxCustomControls.CommandSystem
{
    using System;
    using System.Collections.Generic;
    using ExplorerFramework;

    internal class CommandTable
    {
        public CommandTable()
        {
            // The type names are fully qualified because inside this class the bare names would
            // resolve to the same-named properties rather than the command classes;
            // ShowNameEditorCommand has no such property, so it needs no qualification.
            mExpandAllCommand = MaxCustomControls.CommandSystem.ExpandAllCommand.Create();
            // At construction mExplorer is still null, so every command starts unattached until
            // Explorer is set.
            RegisterCommand(mExpandAllCommand);
            mExpandSelectedCommand = MaxCustomControls.CommandSystem.ExpandSelectedCommand.Create();
            RegisterCommand(mExpandSelectedCommand);
            mCollapseAllCommand = MaxCustomControls.CommandSystem.CollapseAllCommand.Create();
            RegisterCommand(mCollapseAllCommand);
            mCollapseSelectedCommand = MaxCustomControls.CommandSystem.CollapseSelectedCommand.Create();
            RegisterCommand(mCollapseSelectedCommand);
            mToggleAdvancedFilterCommand = MaxCustomControls.CommandSystem.ToggleAdvancedFilterCommand.Create();
            RegisterCommand(mToggleAdvancedFilterCommand);
            mConfigAdvancedFilterCommand = MaxCustomControls.CommandSystem.ConfigAdvancedFilterCommand.Create();
            RegisterCommand(mConfigAdvancedFilterCommand);
            mRenameCommand = ShowNameEditorCommand.Create();
            RegisterCommand(mRenameCommand);
            mLaunchColumnChooserCommand = MaxCustomControls.CommandSystem.LaunchColumnChooserCommand.Create();
            RegisterCommand(mLaunchColumnChooserCommand);
            mSelectAllCommand = MaxCustomControls.CommandSystem.SelectAllCommand.Create();
            RegisterCommand(mSelectAllCommand);
            mSelectNoneCommand = MaxCustomControls.CommandSystem.SelectNoneCommand.Create();
            RegisterCommand(mSelectNoneCommand);
            mSelectInvertCommand = MaxCustomControls.CommandSystem.SelectInvertCommand.Create();
            RegisterCommand(mSelectInvertCommand);
            mToggleSelectChildrenCommand = MaxCustomControls.CommandSystem.ToggleSelectChildrenCommand.Create();
            RegisterCommand(mToggleSelectChildrenCommand);
            mToggleLockEditingCommand = MaxCustomControls.CommandSystem.ToggleLockEditingCommand.Create();
            RegisterCommand(mToggleLockEditingCommand);

        }

        public Explorer Explorer
        {
            set
            {
                // The field is stored before the loop so that commands registered later also
                // receive this explorer.
                mExplorer = value;
                // Only commands in mAllCommands are retargeted; a command that is held elsewhere
                // but never registered keeps its old explorer.
                foreach (Command command in mAllCommands)
                {
                    command.Explorer = value;
                }
            }
            get { return mExplorer; }
        }

        public Command ExpandAllCommand
        {
            get { return mExpandAllCommand; }
        }

        public Command ExpandSelectedCommand
        {
            get { return mExpandSelectedCommand; }
        }

        public Command CollapseAllCommand
        {
            get { return mCollapseAllCommand; }
        }

        public Command CollapseSelectedCommand
        {
            get { return mCollapseSelectedCommand; }
        }

        public Command ToggleAdvancedFilterCommand
        {
            get { return mToggleAdvancedFilterCommand; }
        }

        public Command ConfigAdvancedFilterCommand
        {
            get { return mConfigAdvancedFilterCommand; }
        }

        public Command RenameCommand
        {
            get { return mRenameCommand; }
        }

        public Command LaunchColumnChooserCommand
        {
            get { return mLaunchColumnChooserCommand; }
        }

        public Command SelectAllCommand
        {
            get { return mSelectAllCommand; }
        }

        public Command SelectNoneCommand
        {
            get { return mSelectNoneCommand; }
        }

        public Command SelectInvertCommand
        {
            get { return mSelectInvertCommand; }
        }

        public Command ToggleSelectChildrenCommand
        {
            get { return mToggleSelectChildrenCommand; }
        }

        public Command ToggleLockEditingCommand
        {
            get { return mToggleLockEditingCommand; }
        }
        protected void RegisterCommand(Command command)
        {
            // The explorer is assigned even to a command that is already listed, so registering it
            // again brings it back in step.
            command.Explorer = mExplorer;
            // Contains keeps each command listed once, so registering it twice never makes the
            // Explorer setter assign it twice.
            if (!mAllCommands.Contains(command))
            {
                mAllCommands.Add(command);
            }
        }

        

        #region Member Data
        private Explorer mExplorer;

        /// <summary>
        /// Each field mirrors one entry of mAllCommands and is exposed read-only through the
        /// property of the same name.
        /// </summary>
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

        
        /// <summary>
        /// The Explorer setter walks this list in the order in which the constructor registered the
        /// commands.
        /// </summary>
        private List<Command> mAllCommands = new List<Command>();

        
        #endregion
    }
}
