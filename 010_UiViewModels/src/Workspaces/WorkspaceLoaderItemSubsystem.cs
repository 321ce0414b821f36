using System;

namespace UiViewModels.Workspaces
{
    /// <summary>
    /// One named on/off switch inside a workspace. Equality ignores Description.
    /// </summary>
    public class WorkspaceLoaderItemSubsystem : ViewModelBase, IEquatable<WorkspaceLoaderItemSubsystem>
    {
        #region Public Properties

        public static readonly string
            NamePropertyName = "Name",
            DescriptionPropertyName = "Description",
            ValuePropertyName = "Value";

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


        private string mDescription;
        public string Description
        {
            get
            {
                return this.mDescription;
            }
            set
            {
                if (value == this.mDescription) return;
                this.mDescription = value;
                this.RaisePropertyChanged(DescriptionPropertyName);
            }
        }

        private bool mValue;
        public bool Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                if (value == this.mValue) return;
                this.mValue = value;
                this.RaisePropertyChanged(ValuePropertyName);
            }
        }
        #endregion

        #region IEquatable
        public bool Equals(WorkspaceLoaderItemSubsystem other)
        {
            if (other == null) return false;

            bool isEqual = false;
            // Name compares ordinally and case-sensitively, and Value compares exactly, so two
            // switches with different descriptions can still be equal.
            if (this.mName == other.mName &&
                this.mValue == other.mValue)
            {
                isEqual = true;
            }

            return isEqual;
        }
        #endregion
    }
}
