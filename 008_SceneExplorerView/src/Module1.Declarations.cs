/*
 * Module1 members that the glue uses and the decompiled file does not declare: the native module's own C++/CLI
 * runtime state and functions (its lost native half), declared like the file's other fields and externs. None of
 * them is on the manager functions' paths. The scene explorer manager's own logic is in Module1.SceneExplorerManager.cs.
 */
using System.Runtime.CompilerServices;
using System.Security;

#pragma warning disable 1591

internal unsafe partial class Module1
{
    /// <summary>
    /// The runtime keeps this field at one address for its whole lifetime, so native code may keep
    /// a pointer to it; the same holds for every field marked this way below.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ct;
    [FixedAddressValueType]
    internal static bool cw;
    [FixedAddressValueType]
    internal static bool da;
    [FixedAddressValueType]
    internal static int cx;
    [FixedAddressValueType]
    internal static ulong dk;
    /// <summary>
    /// This is a pointer to an unmanaged function pointer that takes no arguments and returns
    /// nothing, and dm below has the same type.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* dl;
    [FixedAddressValueType]
    internal static delegate*<void>* dm;
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason;
    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason;
    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// Unmanaged marks the body as unmanaged code rather than IL. PreserveSig keeps the signature
    /// exactly as declared, and SuppressUnmanagedCodeSecurity skips the runtime's security stack
    /// walk on each call. The externs below carry the same attributes.
    /// </summary>
    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern bool ox();

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern bool oy();

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void pa();

    /// <summary>
    /// p0 points to a struct with no fields, so managed code can only pass this pointer on and can
    /// never read through it.
    /// </summary>
    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void po(b.LanguageSupport* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void pr();

    /// <summary>
    /// This method takes a managed object reference, and qe below returns one. The other externs
    /// here use only bool, a pointer or no value at all.
    /// </summary>
    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void qd(object p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern object qe();

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void qf();

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void _app_exit_callback();

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void _exit_callback();
}

#pragma warning restore 1591
