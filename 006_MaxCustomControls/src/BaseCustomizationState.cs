/*
 * Holds a named customization state that can own a list of child states, forming a tree that is
 * saved and restored as string key/value pairs. AddChild is the only way to attach a child, and it
 * both enforces unique sibling names and sets the child's ParentState back-link. SaveProperties
 * and LoadProperties round-trip only the state name through the "StateName" key. The child list
 * and name are private, so subclasses reach them only through these virtual members.
 */
using System.Collections.Generic;
using ExplorerFramework;

namespace MaxCustomControls
{
    public abstract class BaseCustomizationState: ICustomizationState
    {
        #region ICustomizationState Members
        /// <summary>
        /// Returns false and changes nothing for a null child or one whose StateName matches an
        /// existing sibling; otherwise appends it and points its ParentState at this state.
        /// </summary>
        public virtual bool AddChild(ICustomizationState stateObject)
        {
            if (null == stateObject)
            {
                return false;
            }

            if (CheckUnique(stateObject.StateName))
            {
                mCustomizationStates.Add(stateObject);
                stateObject.ParentState = this;
                return true;
            }
            return false;
        }

        public virtual int ChildrenCount  
        {
	        get 
	        {
		        return mCustomizationStates.Count ;
	        }
        }

        public virtual ICustomizationState ParentState
        {
	        get 
	        {
		        return mParentState ;
	        }
	        set 
	        {
		        mParentState = value ;
	        }
        }

        public virtual ICustomizationState GetChildByIndex(int index)
        {
            // Only the upper bound is checked, so an index at or past ChildrenCount yields null;
            // for example, with two children, index 2 returns null.
            if (index < ChildrenCount)
            {
                return mCustomizationStates[index];
            }
            return null;
        }

        public virtual ICustomizationState GetChildByName(string name)
        {
            // Returns the first match in insertion order; AddChild keeps sibling names unique, so
            // there is at most one.
            foreach (ICustomizationState state in mCustomizationStates)
            {
                if (state.StateName == name)
                {
                    return state;
                }
            }
            return null;
        }

        public virtual bool RemoveChildByIndex(int index)
        {
            // Same upper-bound rule as GetChildByIndex: returns false without touching the list
            // when index is at or past ChildrenCount.
            if (index < ChildrenCount)
            {
                mCustomizationStates.RemoveAt(index);
                return true;
            }
            return false;
        }


        public virtual bool RemoveChildByName(string name)
        {
            // Stops after the first matching child, so at most one entry is removed.
            for (int index = 0; index < ChildrenCount; index++)
            {
                if (name == mCustomizationStates[index].StateName)
                {
                    mCustomizationStates.RemoveAt(index);
                    return true;
                }
            }
            return false;

        }

        public virtual string StateName
        {
            get
            { 
                return mName; 
            }
            set
            { 
                mName = value; 
            }

        }

        public virtual bool LoadProperties(Dictionary<string, string> aPropertySet)
        {
            // A missing "StateName" key still counts as success and leaves the current name as it
            // was.
            if (null == aPropertySet)
            {
                return false;
            }

            if (aPropertySet.ContainsKey(BasePropertyKeys.StateName.ToString()))
            {
                StateName = aPropertySet[BasePropertyKeys.StateName.ToString()];
            }

            return true;
        }

        public virtual Dictionary<string, string> SaveProperties()
        {
            // Builds a fresh dictionary on each call, keyed by the enum member's name, so the key
            // text is "StateName".
            Dictionary<string, string> savedValues = new Dictionary<string, string>();
            savedValues.Add(BasePropertyKeys.StateName.ToString(), StateName);
            return savedValues;
        }

        #endregion ICustomizationState Members


        #region Private Data

        public enum BasePropertyKeys
        {
            StateName,
        }
        #endregion
        #region Utility functions

        /// <summary>
        /// Uses ordinal, case-sensitive string equality, so "Layer" and "layer" count as different
        /// names.
        /// </summary>
        private bool CheckUnique(string name)
        {
            foreach (ICustomizationState tmpState in mCustomizationStates)
            {
                if (tmpState.StateName == name)
                {
                    return false;
                }
            }
            return true;
        }

        private ICustomizationState mParentState;
        private List<ICustomizationState> mCustomizationStates = new List<ICustomizationState>();
        private string mName = string.Empty;
        #endregion
    }
}
