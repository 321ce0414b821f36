using System.Collections.Generic;

namespace MaxCustomControls
{
	/// <summary>
	/// Saves a control's layout into a customization state tree and restores it; LoadState reports
	/// success as a bool.
	/// </summary>
	public interface ISerializable
	{
		ICustomizationState SaveState();
		bool				LoadState(ICustomizationState stateToLoad);
	}
    
	/// <summary>
	/// A named node in a tree of saved settings, holding flat string key/value properties plus
	/// ordered child states.
	/// </summary>
	public interface ICustomizationState
	{
		bool LoadProperties(Dictionary<string, string> aPropertySet);
		Dictionary<string, string> SaveProperties();
	
		bool AddChild(ICustomizationState stateObject);

		int ChildrenCount { get; }

		ICustomizationState GetChildByIndex(int index);
		ICustomizationState GetChildByName(string name);

		bool RemoveChildByIndex(int index);
		bool RemoveChildByName(string name);

		string StateName { get; set; }
		ICustomizationState ParentState { get; set; }
	}
}
