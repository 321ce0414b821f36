/*
 * Stand-in for the CUI frame bridge's lost native half: the bridge's own native classes, the native blocks and
 * GC-handle slots, and the C++/CLI runtime details that Module1 points at (empty structs, used as pointers only,
 * or by value where a field holds one), with the obfuscated names as they stand. The host's SDK types are in
 * stubs/HostSdk.
 */

// The bridge's own native classes.
internal partial struct ManagedCUIFrame { }
internal partial struct ManagedCUIFrameFactory { }
internal partial struct ManagedToolBarMsgHandler { }
internal partial struct ManagedToolBarPosData { }
internal partial struct ManagedViewWindowContentProvider { }

// Native blocks and the slots that hold a GCHandle as a raw 8-byte value.
internal partial struct Block8A { }
internal partial struct Block8B { }
internal partial struct ErrorMessageHandle { }
internal partial struct FrameElementHandle { }
internal partial struct GcHandleRef { }
internal partial struct HwndSourceHandle { }
internal partial struct ListenerHandle { }
internal partial struct ServiceBlock8 { }

namespace std
{
	internal partial struct NativeRecord32 { }
	internal partial struct StdBlock8A { }
	internal partial struct StdBlock8B { }
	internal partial struct StdBlock8C { }
	internal partial struct StdBlock16A { }
	internal partial struct StdBlock16B { }
	internal partial struct StdBlock32A { }
	internal partial struct StdBlock32B { }
	internal partial struct StdBlock32C { }
	internal partial struct StdBlock40 { }
	internal partial struct StdBlock48A { }
	internal partial struct StdBlock48B { }
}

namespace MaxSDK
{
	internal partial struct bf { }
}

namespace ManagedBootstrap
{
	internal partial struct LanguageSupport { }
}

// Obfuscated names, as they stand.
namespace b
{
	internal partial struct PendingCallbackState { }
	internal partial struct PendingHandleState { }
}

namespace c
{
	internal static class Progress { internal enum State { NotStarted } }
	internal class ThisModule { }
}
