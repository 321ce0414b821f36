/*
 * Stand-in for the scene explorer manager's lost native half: the plug-in's own native classes and the C++/CLI
 * runtime details that Module1 points at (empty structs, used as pointers only), the obfuscated names as they stand.
 * The host's SDK types are in stubs/HostSdk.
 */

// The plug-in's own native classes.
internal partial struct FPSceneExplorerManager { }
internal partial struct ISceneExplorerManager { }
public partial struct ModalSceneExplorerConfigurationPolicy { }
internal partial struct SceneExplorerActionTable { }
internal partial struct SceneExplorerManager { }

// Obfuscated names, as they stand: Tab and FilterList bases, and the GC-root slots (one GCHandle each).
internal partial struct ar { }
internal partial struct at { }
internal partial struct bs { }
internal partial struct d { }
internal partial struct bu { }
internal partial struct bv { }
internal partial struct bw { }
internal partial struct bx { }
internal partial struct bz { }
internal partial struct ca { }
internal partial struct cb { }

namespace a
{
	/// <summary>The module's state, held by value in Module1.ModuleState.</summary>
	internal partial struct ba { }
}

namespace b
{
	internal partial struct LanguageSupport { }
	internal static class Progress { internal enum State { Idle } }
	internal class ThisModule { }
}

namespace ManagedServices
{
	/// <summary>A CStr-based string of the host's service layer (ManagedStringDestroy).</summary>
	internal partial struct bn { }
}
