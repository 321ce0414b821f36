/*
 * Stand-in declarations for the Module1 members that Module1.cs uses and does not declare: native globals and
 * native or CRT functions of the CUI frame bridge's lost native half, declared like the file's other fields and
 * externs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ManagedBootstrap;
using UiViewModels.Actions;

internal unsafe partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the life of the app domain, so
	/// native code can hold a pointer to it. The same holds for every field below that carries the
	/// attribute.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason;

	/// <summary>
	/// This field is pinned the same way, so its enum value is read and written through that fixed
	/// address like the reason fields above.
	/// </summary>
	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	[FixedAddressValueType]
	internal static bool IsAppExiting;

	[FixedAddressValueType]
	internal static bool IsCleanupPending;

	[FixedAddressValueType]
	internal static bool StartupOwned;

	[FixedAddressValueType]
	internal static bool ModuleLoaded;

	[FixedAddressValueType]
	internal static int ow;

	[FixedAddressValueType]
	internal static ulong pg;

	/// <summary>
	/// Both fields point to unmanaged function pointers that take no arguments and return nothing.
	/// Dereferencing either needs an unsafe context, which the class's unsafe modifier supplies.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* ph;

	[FixedAddressValueType]
	internal static delegate*<void>* pi;

	/// <summary>
	/// This field and GUID_NULL lack the attribute, so they are movable statics. Their address can
	/// only be taken inside a fixed statement.
	/// </summary>
	internal static _GUID ct;

	internal static _GUID GUID_NULL;

	/// <summary>
	/// The file name of a frame's saved layout, below the UI write path.
	/// </summary>
	internal static char* ho;

	/// <summary>
	/// Unmanaged means the method body is native code with no IL. PreserveSig keeps the signature
	/// exactly as declared. SuppressUnmanagedCodeSecurity skips the permission stack walk on each
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void se(ManagedCUIFrame* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ManagedCUIFrame* sy(ManagedCUIFrameFactory* p0, ICuiDockableContent p1, string p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void pr(std.StdBlock40* p0);

	/// <summary>
	/// MarshalAs U1 reads the return as one byte, where zero is false and any other value is true,
	/// rather than as a four-byte Win32 BOOL.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool vz();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool wa();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wd();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wr(LanguageSupport* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void wu();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void xh(object p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern object xi();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void xj();

	/// <summary>
	/// The two exit callbacks are declared native like the externs above and are called under the
	/// same rules.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _app_exit_callback();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _exit_callback();
}
