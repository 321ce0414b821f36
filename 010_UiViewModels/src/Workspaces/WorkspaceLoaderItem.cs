using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UiViewModels.Workspaces
{
    /// <summary>
    /// One saved workspace with its path, entry and exit scripts and subsystem switches. Equality
    /// looks only at Identifier and Name.
    /// </summary>
    public class WorkspaceLoaderItem : ViewModelBase, IEquatable<WorkspaceLoaderItem>
    {

        #region Public Properties
        /// <summary>
        /// Each constant must equal its property's name, since RaisePropertyChanged hands it to
        /// bindings as a string.
        /// </summary>
        public static readonly string
            NamePropertyName = "Name",
            FullPathPropertyName = "FullPath",
            IdentifierPropertyName = "Identifier",
            IsActivePropertyName = "IsActive",
            RunScriptPropertyName = "RunScript",
            RunScriptPathPropertyName = "RunScriptPath",
            RunScriptExitPathPropertyName = "RunScriptExitPath",
            SubsystemsPropertyName = "Subsystems",
            CommandPropertyName = "Command",
            CommandParameterPropertyName = "CommandParameter",
            DeleteCommandPropertyName = "DeleteCommand",
            IsSystemWorkpacePropertyName = "IsSystemWorkpace";

        private string mName;
        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                if (value == this.mName) return;
                this.mName = value;
                this.RaisePropertyChanged(NamePropertyName);
            }
        }

        private string mFullPath;
        public string FullPath
        {
            get
            {
                return this.mFullPath;
            }
            set
            {
                if (value == this.mFullPath) return;
                this.mFullPath = value;
                this.RaisePropertyChanged(FullPathPropertyName);
            }
        }

        private string mIdentifier;
        public string Identifier
        {
            get
            {
                return this.mIdentifier;
            }
            set
            {
                if (value == this.mIdentifier) return;
                this.mIdentifier = value;
                this.RaisePropertyChanged(IdentifierPropertyName);
            }
        }


        private bool mIsActive;
        public bool IsActive
        {
            get
            {
                return this.mIsActive;
            }
            set
            {
                if (value == this.mIsActive) return;
                this.mIsActive = value;
                this.RaisePropertyChanged( IsActivePropertyName);
            }
        }

        private bool mRunScript; 
        public bool RunScript
        {
            get
            {
                return this.mRunScript;
            }
            set
            {
                if (this.mRunScript.Equals(value)) return;
                this.mRunScript = value;
                this.RaisePropertyChanged(RunScriptPropertyName);
            }
        }

        private string mRunScriptPath;
        public string RunScriptPath
        {
            get
            {
                return this.mRunScriptPath;
            }
            set
            {
                // While the stored path is null, every assignment notifies, even assigning null
                // again. Once a path is stored, an equal string is skipped.
                if (this.mRunScriptPath != null && this.mRunScriptPath.Equals(value)) return;
                this.mRunScriptPath = value;
                this.RaisePropertyChanged(RunScriptPathPropertyName);
            }
        }

        private string mRunScriptExitPath;
        public string RunScriptExitPath
        {
            get
            {
                return this.mRunScriptExitPath;
            }
            set
            {
                // Same rule as RunScriptPath: a null stored value never skips the notification.
                if (this.mRunScriptExitPath != null && this.mRunScriptExitPath.Equals(value)) return;
                this.mRunScriptExitPath = value;
                this.RaisePropertyChanged(RunScriptExitPathPropertyName);
            }
        }

        private ObservableCollection<WorkspaceLoaderItemSubsystem> mSubsystems;
        public ObservableCollection<WorkspaceLoaderItemSubsystem> Subsystems
        {
            get
            {
                return this.mSubsystems;
            }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check. A
                // new collection holding the same items still notifies, and adding or removing
                // items raises no Subsystems notification here.
                if (this.mSubsystems != null && this.mSubsystems.Equals(value))
                    return;
                this.mSubsystems = value;
                this.RaisePropertyChanged(SubsystemsPropertyName);
            }
        }

        // Command <--> CommandParameter
        private ICommand mCommand;
        public ICommand Command
        {
            get
            {
                return this.mCommand;
            }
            set
            {
                if (value == this.mCommand) return;
                this.mCommand = value;
                this.RaisePropertyChanged(CommandPropertyName);
            }
        }

        private object mCommandParameter;
        public object CommandParameter
        {
            get
            {
                return this.mCommandParameter;
            }
            set
            {
                // object == compares references, so a value type boxed anew notifies even when its
                // value is unchanged.
                if (value == this.mCommandParameter) return;
                this.mCommandParameter = value;
                this.RaisePropertyChanged( CommandParameterPropertyName);
            }
        }

        // Delete Command
        private ICommand mDeleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                return this.mDeleteCommand;
            }
            set
            {
                if (value == this.mDeleteCommand) return;
                this.mDeleteCommand = value;
                this.RaisePropertyChanged(DeleteCommandPropertyName);
            }
        }

        private bool mIsSystemWorkpace;
        public bool IsSystemWorkpace
        {
            get
            {
                return this.mIsSystemWorkpace;
            }
            set
            {
                if (value == this.mIsSystemWorkpace) return;
                this.mIsSystemWorkpace = value;
                this.RaisePropertyChanged(IsSystemWorkpacePropertyName);
            }
        }
        #endregion


        #region IEquatable
        /// <summary>
        /// Items whose Identifier and Name match are equal even if paths, scripts, commands or
        /// flags differ. Both strings compare ordinally and case-sensitively.
        /// </summary>
        public bool Equals(WorkspaceLoaderItem other)
        {
            if (other == null) return false;
                
            bool isEqual = IdentifierEquals(other) &&
                           NameEquals(other);
            return isEqual;
        }

        private bool IdentifierEquals(WorkspaceLoaderItem item)
        {
            // With null on either side, the two are equal only when both are null.
            if (item.Identifier == null || this.Identifier == null)
                return item.Identifier == this.Identifier;
            return item.Identifier.Equals(this.Identifier);
        }

        private bool NameEquals(WorkspaceLoaderItem item)
        {
            // Same null rule as IdentifierEquals.
            if (item.Name == null || this.Name == null)
                return item.Name == this.Name;
            return item.Name.Equals(this.Name);
        }
        #endregion

    }
}
