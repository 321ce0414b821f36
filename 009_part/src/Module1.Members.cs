/*
 * Stand-in declarations for the Module1 members that Module1.cs uses and does not declare: native globals and
 * native or CRT functions of the daylight system's lost native half, declared like the file's other fields and
 * externs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Each field marked FixedAddressValueType keeps one address for its lifetime, so native code
	/// can point at it; this covers the block down to aya.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	[FixedAddressValueType]
	internal static bool axi;

	[FixedAddressValueType]
	internal static bool axl;

	[FixedAddressValueType]
	internal static bool axp;

	[FixedAddressValueType]
	internal static int axm;

	[FixedAddressValueType]
	internal static ulong axy;

	/// <summary>
	/// axz and aya each point at an unmanaged function pointer that takes nothing and returns
	/// nothing.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* axz;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* aya;

	/// <summary>
	/// Obliquity of the ecliptic in degrees, read by precess. Its value is set by the native half.
	/// </summary>
	internal static double ee;

	/// <summary>
	/// The fields from js through ahq carry no FixedAddressValueType, so they are plain managed
	/// statics.
	/// </summary>
	internal static int js;

	internal static float kk;

	/// <summary>
	/// DaylightSystemFactory2 is a struct with no fields, so this pointer can only be stored,
	/// compared or handed on to native code.
	/// </summary>
	internal static unsafe DaylightSystemFactory2* oz;

	internal static bool ahq;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompassRoseObject* azm(CompassRoseObject* p0);

	/// <summary>
	/// p1 is marshalled as one byte (U1), which matches a C++ bool rather than the four-byte
	/// Windows BOOL that bool marshals to by default.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe SunMaster* bhh(SunMaster* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// p0 is an unmanaged function pointer that takes one void* and returns nothing, and p1 is an
	/// untyped pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> p0, void* p1);

	/// <summary>
	/// With U1, the result is read as a single byte: zero gives false and any other value gives
	/// true.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool bpq();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern bool bpr();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bpt();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bqh(b.LanguageSupport* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bqk();

	/// <summary>
	/// bqw takes a managed object reference and bqx returns one. The other externs here use only
	/// pointers, bool or no value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bqw(object p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern object bqx();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bqy();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _app_exit_callback();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _exit_callback();
}
