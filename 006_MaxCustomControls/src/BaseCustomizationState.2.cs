#region Using Statements

using System.Collections.Generic;

#endregion

namespace MaxCustomControls
{
    /// <summary>
    ///   This class implements ICustomizationState.
    /// </summary>
    public abstract class BaseCustomizationState : ICustomizationState
    {
        #region Constructors

        protected BaseCustomizationState() { }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        ///   Adds a state to the internal list so that it can be accessed later by
        ///   calls to GetChildByIndex or GetChildByName.  Also sets up the parent
        ///   pointer of the state being added.
        /// </summary>
        public virtual bool AddChild(ICustomizationState stateObject)
        {
            // A null state is rejected without changing the list, so callers can treat false as
            // "nothing added".
            if (stateObject == null)
                return false;

            // Child names must be unique within this parent. A duplicate name is refused rather
            // than replacing the existing child, so lookups by name stay unambiguous.
            if (CheckUnique(stateObject.StateName))
            {
                this.mCustomizationStates.Add(stateObject);
                // The parent link is set only after the child is stored, so a refused child keeps
                // whatever parent it had before.
                stateObject.ParentState = this;
                return true;
            }

            return false;
        }

        /// <summary>
        ///   Gets the number of child states.
        /// </summary>
        public virtual int ChildrenCount
        {
            get
            {
                return this.mCustomizationStates.Count;
            }
        }

        /// <summary>
        ///   Gets the parent for the current object.  Each object
        ///   only has one parent.
        /// </summary>
        public virtual ICustomizationState ParentState
        {
            get
            {
                return this.mParentState;
            }
            set
            {
                this.mParentState = value;
            }
        }

        /// <summary>
        ///   Gets the child state at the given index, or null if the index is
        ///   out of range.
        /// </summary>
        public virtual ICustomizationState GetChildByIndex(int index)
        {
            // Only the upper bound is checked. An index equal to or past ChildrenCount yields null
            // instead of an exception.
            if (index < this.ChildrenCount)
                return this.mCustomizationStates[index];
            return null;
        }

        /// <summary>
        ///   Returns the child state with the given name, or null.
        /// </summary>
        public virtual ICustomizationState GetChildByName(string name)
        {
            // The comparison is ordinal and case-sensitive. Because AddChild keeps names unique,
            // the first match is the only match.
            foreach (ICustomizationState state in mCustomizationStates)
                if (state.StateName == name)
                    return state;
            return null;
        }

        /// <summary>
        ///   Removes the child state at the given index.  Returns true if a
        ///   state was removed.
        /// </summary>
        public virtual bool RemoveChildByIndex(int index)
        {
            // This uses the same upper-bound rule as GetChildByIndex. Removal does not clear the
            // removed child's ParentState.
            if (index < this.ChildrenCount)
            {
                this.mCustomizationStates.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        ///   Removes the first child state with a matching name.  Returns true if
        ///   a state was removed.
        /// </summary>
        public virtual bool RemoveChildByName(string name)
        {
            // Names are unique, so stopping at the first match removes every child with this name.
            for (int i = 0; i < this.ChildrenCount; i++)
            {
                if (name == mCustomizationStates[i].StateName)
                {
                    this.mCustomizationStates.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public virtual string StateName
        {
            get
            {
                return this.mName;
            }
            set
            {
                this.mName = value;
            }
        }

        /// <summary>
        /// Restores the name from a saved property set. A missing key leaves the current name
        /// unchanged but still counts as success; only a null set returns false.
        /// </summary>
        public virtual bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            if (aPropertySet == null)
                return false;

            // The key is the enum member's name, so renaming BasePropertyKeys.StateName would
            // break loading of previously saved sets.
            if (aPropertySet.ContainsKey(BasePropertyKeys.StateName.ToString()))
                StateName = aPropertySet[BasePropertyKeys.StateName.ToString()];

            return true;
        }

        /// <summary>
        ///   Saves the state of this object
        /// </summary>
        /// <returns>The Property Set containing state</returns>
        public virtual Dictionary<string, string> SaveProperties()
        {
            // Only the name is saved here. Derived states are expected to add their own keys to
            // this dictionary.
            return new Dictionary<string, string>()
            {
                { BasePropertyKeys.StateName.ToString(), StateName },
            };
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        ///   Iterate through the list comparing the names.  If we
        ///   find a matching name, return false.  If not return true
        /// </summary>
        private bool CheckUnique(string name)
        {
            foreach (ICustomizationState state in mCustomizationStates)
                if (state.StateName == name)
                    return false;
            return true;
        }

        #endregion Private Methods

        #region Private Member Variables

        private ICustomizationState mParentState;

        private List<ICustomizationState> mCustomizationStates = new List<ICustomizationState>();

        /// <summary>
        /// Starts as empty rather than null, so name comparisons and SaveProperties never see a
        /// null name unless one is assigned.
        /// </summary>
        private string mName = string.Empty;

        #endregion Private Member Variables

        #region Public Types

        public enum BasePropertyKeys
        {
            StateName
        }

        #endregion Public Types
    };
}
