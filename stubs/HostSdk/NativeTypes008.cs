/*
 * Stand-in for the host's native SDK, Win32 and C++ library types that the Scene Explorer's glue (008 Module1) points
 * at, beside those in NativeTypes.cs. Empty structs, used as pointers only (tagACCEL is passed by value; the two
 * nested enums are return types).
 */

// Host SDK types.
public partial struct ActionDescription { }
public partial struct BaseInterface { public enum LifetimeType { } }
public partial struct FPMixinInterface { }
public partial struct FPParams { }
public partial struct IActionItemToggleManager { }
public partial struct IMenu { }
public partial struct InterfaceNotifyCallback { }
public partial struct MaxIcon { }
public partial struct MAXScriptException { }
public partial struct NotifyInfo { }
public partial struct TypeError { }
public partial struct UtilityInterface { public enum EProductID { } }
public partial struct Value { }
public partial struct ValueMetaClass { }

// Win32 handles and structs.
public partial struct _WIN32_FIND_DATAA { }
public partial struct HACCEL__ { }
public partial struct tagACCEL { }

namespace std
{
	/// <summary>std::string.</summary>
	public partial struct o { }
}
