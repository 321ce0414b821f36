using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.Workspaces
{
    /// <summary>
    /// Holds the workspace list, the active workspace, and commands for saving, restoring defaults
    /// and browsing for entry and exit scripts.
    /// </summary>
    public class WorkspaceManager : ViewModelBase
    {
        public WorkspaceManager()
        {
            // Created once and never replaced, so views can bind to the instance without watching
            // for a new one. Workspaces raises no notification of its own.
            this.Workspaces = new ObservableCollection<WorkspaceLoaderItem>();
        }

        public static readonly string
            WorkspacesPropertyName = "Workspaces",
            CurrentActiveWorkspacePropertyName = "CurrentActiveWorkspace",
            SaveAsNewCommandPropertyName = "SaveAsNewCommand",
            SaveAsDefaultCommandPropertyName = "SaveAsDefaultCommand",
            RestoreToDefaultCommandPropertyName = "RestoreToDefaultCommand",
            BrowseEntryScriptCommandPropertyName = "BrowseEntryScriptCommand",
            BrowseExitScriptCommandPropertyName = "BrowseExitScriptCommand";

        public ObservableCollection<WorkspaceLoaderItem> Workspaces
        {
            get;
            // Callers change the list in place, so views see changes only through its collection
            // events.
            private set;
        }

        private WorkspaceLoaderItem mCurrentActiveWorkspace;
        public WorkspaceLoaderItem CurrentActiveWorkspace
        {
            get
            {
                return this.mCurrentActiveWorkspace;
            }
            set
            {
                // WorkspaceLoaderItem does not overload ==, so this is a reference check, and an
                // equal but distinct item still replaces the current one. Nothing here requires
                // the value to be in Workspaces or touches its IsActive.
                if (value == this.mCurrentActiveWorkspace) return;
                this.mCurrentActiveWorkspace = value;
                this.RaisePropertyChanged(CurrentActiveWorkspacePropertyName);
            }
        }

        private ICommand mSaveAsNewCommand;
        public ICommand SaveAsNewCommand
        {
            get
            {
                return this.mSaveAsNewCommand;
            }
            set
            {
                // Commands are supplied from outside and stay null until assigned; the same holds
                // for the commands below.
                if (value == this.mSaveAsNewCommand) return;
                this.mSaveAsNewCommand = value;
                this.RaisePropertyChanged(SaveAsNewCommandPropertyName);
            }
        }

        private ICommand mSaveAsDefaultCommand;
        public ICommand SaveAsDefaultCommand
        {
            get
            {
                return this.mSaveAsDefaultCommand;
            }
            set
            {
                if (value == this.mSaveAsDefaultCommand) return;
                this.mSaveAsDefaultCommand = value;
                this.RaisePropertyChanged(SaveAsDefaultCommandPropertyName);
            }
        }

        private ICommand mRestoreToDefaultCommand;
        public ICommand RestoreToDefaultCommand
        {
            get
            {
                return this.mRestoreToDefaultCommand;
            }
            set
            {
                if (value == this.mRestoreToDefaultCommand) return;
                this.mRestoreToDefaultCommand = value;
                this.RaisePropertyChanged(RestoreToDefaultCommandPropertyName);
            }
        }

        private ICommand mBrowseEntryScriptCommand;
        public ICommand BrowseEntryScriptCommand
        {
            get
            {
                return this.mBrowseEntryScriptCommand;
            }
            set
            {
                if (value == this.mBrowseEntryScriptCommand) return;
                this.mBrowseEntryScriptCommand = value;
                this.RaisePropertyChanged(BrowseEntryScriptCommandPropertyName);
            }
        }


        private ICommand mBrowseExitScriptCommand;
        public ICommand BrowseExitScriptCommand
        {
            get
            {
                return this.mBrowseExitScriptCommand;
            }
            set
            {
                if (value == this.mBrowseExitScriptCommand) return;
                this.mBrowseExitScriptCommand = value;
                this.RaisePropertyChanged(BrowseExitScriptCommandPropertyName);
            }
        }
    }
}
