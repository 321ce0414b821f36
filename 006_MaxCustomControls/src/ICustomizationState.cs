/*
 * A named tree of customization states, each holding string properties as key/value pairs.
 * Children can be reached by index or by name, and each state links back to its parent. The bool
 * results report whether an operation succeeded.
 */
using System.Collections.Generic;

namespace MaxCustomControls
{
    public interface ICustomizationState
    {
        bool LoadProperties(Dictionary<string, string> aPropertySet);

        Dictionary<string, string> SaveProperties();

        bool AddChild(ICustomizationState stateObject);

        int ChildrenCount
        {
            get;
        }

        ICustomizationState GetChildByIndex(int index);

        ICustomizationState GetChildByName(string name);

        bool RemoveChildByIndex(int index);

        bool RemoveChildByName(string name);

        string StateName
        {
            get;
            set;
        }

        ICustomizationState ParentState
        {
            get;
            set;
        }
    }
}
