/*
 * Stand-in for the daylight system's lost native half: the plug-in's own native classes and the C++/CLI runtime
 * details that Module1 points at (empty structs, used as pointers only), the obfuscated names as they stand, and
 * Macro1, the library names of Module1's DllImports. The host's SDK types are in stubs/HostSdk.
 */

/// <summary>
/// The library names behind these constants are not in the file; each names this assembly's lost native half.
/// </summary>
internal static class Macro1
{
	internal const string DLN_EXT_3DS__3 = "DaylightSystemGlue";
	internal const string DLN_EXT_3DS__4 = "DaylightSystemGlue";
	internal const string DLN_EXT_3DS__5 = "DaylightSystemGlue";
	internal const string DLN_EXT_MAXSCRIPT__4 = "DaylightSystemGlue";
	internal const string DLN_EXT_MAX_CORE = "DaylightSystemGlue";
	internal const string DLN_GDI32 = "DaylightSystemGlue";
	internal const string DLN_MAXUTIL = "DaylightSystemGlue";
	internal const string DLN_MSCOREE = "DaylightSystemGlue";
	internal const string DLN_MSVCRT_ = "DaylightSystemGlue";
	internal const string DLN_MSVCRT_1 = "DaylightSystemGlue";
	internal const string DLN_MSVCRT_2 = "DaylightSystemGlue";
	internal const string DLN_MSVCRT_3 = "DaylightSystemGlue";
	internal const string DLN_MSVCRT__D1 = "DaylightSystemGlue";
	internal const string DLN_MSVCRT__D2 = "DaylightSystemGlue";
	internal const string DLN_MSVCRT__T = "DaylightSystemGlue";
	internal const string DLN_MSVCR_ = "DaylightSystemGlue";
	internal const string DLN_STDIO = "DaylightSystemGlue";
	internal const string DLN_USER32 = "DaylightSystemGlue";
}

// The plug-in's own native classes.
internal partial struct CityRestore { }
internal partial struct CompassRoseObjClassDesc { }
internal partial struct CompassRoseObjCreateCallBack { }
internal partial struct CompassRoseObject { }
internal partial struct DaylightSystemFactory2 { }
internal partial struct DayMasterClassDesc { }
internal partial struct DaySlaveControlFloatClassDesc { }
internal partial struct DaySlaveControlMatrix3ClassDesc { }
internal partial struct LegacyDaySlaveControlPosClassDesc { }
internal partial struct LegacySlaveControlPosClassDesc { }
internal partial struct LocationDialog { }
internal partial struct ManualRestore { }
internal partial struct NatLightAssembly { }
internal partial struct NatLightAssemblyClassDesc { }
internal partial struct SlaveControl { }
internal partial struct SlaveControlFloatClassDesc { }
internal partial struct SlaveControlMatrix3ClassDesc { }
internal partial struct SlaveControlPostLoad { }
internal partial struct SunMaster { }
internal partial struct SunMasterClassDesc { }
internal partial struct SunMasterCreateMode { }
internal partial struct SunMasterCreationManager { }
internal partial struct SunMasterPostLoad { }
internal partial struct TimeDimension { }

// Host types declared here rather than in stubs/HostSdk: a public global Object or Control there would hide
// System.Object and the WinForms Control in every project that references it.
internal partial struct Control { }
internal partial struct Object { }

// Obfuscated names, as they stand.
internal partial struct am { }
internal partial struct an { }
internal partial struct ao { }
internal partial struct ap { }
internal partial struct aq { }
internal partial struct ew { }
internal partial struct fd { }

namespace b
{
	internal partial struct LanguageSupport { }
	internal static class Progress { internal enum State { Idle } }
	internal class ThisModule { }
}

namespace std
{
	internal partial struct al { }
	internal partial struct ar { }
	internal partial struct at { }
	internal partial struct et { }
	internal partial struct eu { }
	internal partial struct ev { }
	internal partial struct du { internal partial struct dv { } internal partial struct dw { } }
}

namespace ManagedServices
{
	internal partial struct es { }
}
