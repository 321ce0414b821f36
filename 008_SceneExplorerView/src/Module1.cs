#define DEBUG

using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

using SceneExplorerView;

#pragma warning disable 1591

internal unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for its whole lifetime, so
    /// native code can hold pointers to them.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State NativeState;
    [FixedAddressValueType]
    internal static bool NativeInitialized;
    [FixedAddressValueType]
    internal static b.Progress.State VtableState;
    [FixedAddressValueType]
    internal static b.Progress.State PerAppDomainState;
    [FixedAddressValueType]
    internal static int Uninitialized;
    [FixedAddressValueType]
    internal static int Initialized;
    [FixedAddressValueType]
    internal static b.Progress.State PerProcessState;
    /// <summary>
    /// Capacity, in entries, of the per-app-domain exit list. It is set together with the encoded
    /// begin and end pointers below by _initatexit_app_domain.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Number of outstanding lock references. AddLockReference restarts it at zero whenever the
    /// lock object is missing.
    /// </summary>
    [FixedAddressValueType]
    internal static int LockReferenceCount;
    /// <summary>
    /// Holds a GCHandle value as a raw pointer, where null means no handle has been stored.
    /// GetLockHandle reads it back.
    /// </summary>
    [FixedAddressValueType]
    internal static void* LockHandle;
    [FixedAddressValueType]
    internal static a.ba ModuleState;

    /// <summary>
    /// The externs below are implemented in native code. SuppressUnmanagedCodeSecurity skips the
    /// runtime's permission stack walk on each call.
    /// </summary>
    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* _getFiberPtrId();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void _amsg_exit(int p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void __security_init_cookie();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void Sleep(uint p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void ThrowModuleLoadException(string p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void RaiseModuleLoadFailure();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void AddUnloadHandler(EventHandler p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void _cexit();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void StdStringDestroy(std.o* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* StdStringCStr(std.o* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* @new(ulong p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void delete(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void DeleteArray(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern void terminate();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* _encode_pointer(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* _decode_pointer(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* _encoded_null();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl(MethodImplOptions.Unmanaged),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Class_ID* ClassIdConstruct(Class_ID* p0, uint p1, uint p2);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface_ID* InterfaceIdConstruct(Interface_ID* p0, Interface_ID* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface_ID* InterfaceIdConstruct(Interface_ID* p0, uint p1, uint p2);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool BaseInterfaceRegisterNotifyCallback(BaseInterface* p0, InterfaceNotifyCallback* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void BaseInterfaceUnRegisterNotifyCallback(BaseInterface* p0, InterfaceNotifyCallback* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* BaseInterfaceConstruct(BaseInterface* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void BaseInterfaceDestroy(BaseInterface* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void BaseInterfaceDeleteInterface(BaseInterface* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* BaseInterfaceCloneInterface(BaseInterface* p0,
    void* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceDispatch(FPInterface* p0, short p1, int p2,
    FPValue* p3, FPParams* p4);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* FPInterfaceGetInterface(FPInterface* p0,
    Interface_ID* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceInvoke(FPInterface* p0, short p1,
    FPParams* p2);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceInvoke(FPInterface* p0, short p1,
    FPValue* p2, FPParams* p3);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionTable* FPInterfaceGetActionTable(FPInterface* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPInterfaceEnableActions(FPInterface* p0, int p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface.LifetimeType FPMixinInterfaceLifetimeControl(
    FPMixinInterface* p0);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPMixinInterfaceUnRegisterNotifyCallback(FPMixinInterface* p0,
    InterfaceNotifyCallback* p1);

    [
        MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.AssetManagement.AssetId* AssetIdConstruct(
    MaxSDK.AssetManagement.AssetId* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Point2* Point2Construct( Point2* p0, Point2* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool FPMixinInterfaceRegisterNotifyCallback( FPMixinInterface* p0, InterfaceNotifyCallback* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrConstruct( CStr* p0, CStr* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void CStrDestroy(CStr* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ReleaseBlock(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ReleaseBlockArray(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void zfree(void** p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern int _purecall();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int TBDelete(TabHdr** p0, int p1, int p2, int p3);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* BaseInterfaceGetInterface(BaseInterface* p0,
    Interface_ID* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* BaseInterfaceServerGetInterface(
    BaseInterfaceServer* p0, Interface_ID* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int BaseInterfaceServerNumInterfaces(BaseInterfaceServer* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* BaseInterfaceServerGetInterfaceAt(BaseInterfaceServer* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceInvoke(FPInterface* p0, short p1, int p2,
    FPValue* p3, FPParams* p4);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceInvoke(FPInterface* p0, short p1, int p2,
    FPParams* p3);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe short FPInterfaceFindFn(FPInterface* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceIsEnabled(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceIsChecked(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FPInterfaceIsVisible(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe short FPInterfaceGetIsEnabledId(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe short FPInterfaceGetIsCheckedId(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe short FPInterfaceGetIsVisibleId(FPInterface* p0, short p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPInterfaceDesc* FPInterfaceDescConstruct(
    FPInterfaceDesc* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPInterfaceDescDestroy(FPInterfaceDesc* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface.LifetimeType FPInterfaceDescLifetimeControl(
      FPInterfaceDesc* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* FPInterfaceDescGetInterface(
    FPInterfaceDesc* p0, Interface_ID* p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPInterfaceDesc* FPInterfaceDescGetDesc(
    FPInterfaceDesc* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface_ID* FPInterfaceDescGetId(
      FPInterfaceDesc* p0, Interface_ID* p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionTable* FPInterfaceDescGetActionTable(
    FPInterfaceDesc* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPStaticInterfaceDestroy(FPStaticInterface* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Point2* Point2Construct( Point2* p0, float p1, float p2 );

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPStaticInterface* FPStaticInterfaceConstruct(
    FPStaticInterface* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* FPStaticInterfaceDeletingDestroy(
    FPStaticInterface* p0, uint p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MAXScriptException* MAXScriptExceptionCopy(
    MAXScriptException* p0, MAXScriptException* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe TypeError* TypeErrorConstruct( TypeError* p0,
    TypeError* p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPValue* FPValueTabAt(ar* p0, long p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe std.o* StdStringConstruct(std.o* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void _CxxThrowException(void* p0,
    _s__ThrowInfo* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe TypeError* TypeErrorConstruct(TypeError* p0, sbyte* p1,
    Value* p2, ValueMetaClass* p3);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void TypeErrorDestroy(TypeError* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrConstruct(CStr* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrConstruct(CStr* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* CStrData(
    CStr* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* AllocateBlock(ulong p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* FPValueToString(
    FPValue* p0, int p1, sbyte* p2,
    [MarshalAs(UnmanagedType.U1)] bool p3);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathConstruct( MaxSDK.Util.Path* p0, CStr* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void PathDestroy(MaxSDK.Util.Path* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool PathIsEmpty(MaxSDK.Util.Path* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPInterfaceDescLoad(FPInterfaceDesc* p0,
    Interface_ID* p1, sbyte* p2, long p3, ClassDesc* p4, ushort p5,
    sbyte* p6);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPInterfaceDescInit( FPInterfaceDesc* p0 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FPInterfaceDescEnableActions( FPInterfaceDesc* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe HINSTANCE__* FPInterfaceDescGetHInstance( FPInterfaceDesc* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* FPInterfaceDescGetResourceString(FPInterfaceDesc* p0, long p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* CStrConstData( CStr* p0 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrAssign(CStr* p0, char* p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe at* TabConstruct(at* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void TabDestroy(at* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int TabCount(at* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableInvoke(ActionTable* p0, short p1, int p2,
    FPValue* p3, FPParams* p4);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* GetResourceString(uint p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe SceneExplorerActionTable* SceneExplorerActionTableConstruct(
    SceneExplorerActionTable* p0, CStr* p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* SceneExplorerActionTableDeletingDestroy(SceneExplorerActionTable* p0, uint p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void SceneExplorerActionTableDestroy(SceneExplorerActionTable* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void SceneExplorerActionTableBuild(SceneExplorerActionTable* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SceneExplorerActionTableIsEnabled(SceneExplorerActionTable* p0, int p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SceneExplorerActionTableIsChecked(SceneExplorerActionTable* p0, int p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SceneExplorerActionTableIsVisible(SceneExplorerActionTable* p0, int p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SceneExplorerActionTableExecuteAction(SceneExplorerActionTable* p0, int p1);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SceneExplorerActionTableGetButtonText(SceneExplorerActionTable* p0, int p1, CStr* p2);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* SceneExplorerActionTableVectorDeletingDestroy(
    SceneExplorerActionTable* p0, uint p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrAssign(CStr* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* GetResourceString(HINSTANCE__* p0, uint p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionTable* ActionTableConstruct(ActionTable* p0, uint p1, uint p2,
    CStr* p3);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableDestroy(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe HACCEL__* ActionTableGetHAccel(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableSetHAccel(ActionTable* p0, HACCEL__* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe HACCEL__* ActionTableGetDefaultHAccel(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableSetDefaultHAccel(ActionTable* p0, HACCEL__* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* ActionTableGetName(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe uint ActionTableGetId(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe uint ActionTableGetContextId(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionCallback* ActionTableGetCallback(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableSetCallback(ActionTable* p0, ActionCallback* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableCount(ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionItem* ActionTableItemAt(ActionTable* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionItem* ActionTableGetAction(ActionTable* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionItem* ActionTableRemoveAction(ActionTable* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableAppendAction(ActionTable* p0, ActionItem* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableDeleteAction(ActionTable* p0,
    ActionItem* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableGetButtonText(ActionTable* p0, int p1,
    CStr* p2);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableGetMenuText(ActionTable* p0, int p1, CStr* p2);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableGetDescriptionText(ActionTable* p0, int p1,
    CStr* p2);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableGetCategoryText(ActionTable* p0, int p1, CStr* p2);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ActionTableFindActionByName(ActionTable* p0,
    CStr* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxIcon* ActionTableGetIcon(ActionTable* p0, int p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableBuild(ActionTable* p0, HACCEL__* p1, int p2,
    ActionDescription* p3, HINSTANCE__* p4);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionItem* ActionTableGetCurrentAssignment(ActionTable* p0,
    tagACCEL p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableAssignKey( ActionTable* p0, int p1, tagACCEL p2);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionTableRemoveShortcut(ActionTable* p0,
    tagACCEL p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPInterfaceDesc* ActionTableGetDesc(
    ActionTable* p0, Interface_ID* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FPInterfaceDesc* ActionTableGetDescriptor(
    ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe BaseInterface* ActionTableGetInterface(ActionTable* p0,
    Interface_ID* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface_ID* ActionTableGetInterfaceId(
    ActionTable* p0, Interface_ID* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* ActionTableGetInternalName( ActionTable* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface* GetCOREInterface();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe ActionCallback* ActionCallbackConstruct(
    ActionCallback* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void ActionCallbackDestroy(
    ActionCallback* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe IMenu* ActionCallbackGetDynamicMenu(ActionCallback* p0, int p1,
    HWND__* p2, IPoint2* p3);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Noncopyable* NoncopyableConstruct(
    MaxSDK.Util.Noncopyable* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void NoncopyableDestroy(
    MaxSDK.Util.Noncopyable* p0);

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FilterListBaseDestroy(bs* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe IPathConfigMgr* GetPathConfigManager();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathConstruct(
    MaxSDK.Util.Path* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathConstruct(
    MaxSDK.Util.Path* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathAppend( MaxSDK.Util.Path* p0,
    sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathCopy(
    MaxSDK.Util.Path* p0, MaxSDK.Util.Path* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* PathGetCStr(
    MaxSDK.Util.Path* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe FilterList* FilterListConstruct(
    FilterList* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void FilterListAppend(FilterList* p0, sbyte* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern UtilityInterface.EProductID GetProductId();

    [
        MethodImpl( MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrCopy( CStr* p0,
    CStr* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe std.o* StdStringConstruct(std.o* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* StdStringData(std.o* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int ScreenToClient( HWND__* p0, tagPOINT* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int GetWindowRect( HWND__* p0, tagRECT* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe Interface10* GetCOREInterface10();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FindNextFileA( void* p0, _WIN32_FIND_DATAA* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe IActionItemToggleManager* GetActionItemToggleManager();

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe sbyte* CStrCharData(CStr* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* CStrConcat(CStr* p0, CStr* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int FindClose(void* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe HWND__* SetParent( HWND__* p0, HWND__* p1 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe MaxSDK.Util.Path* PathRemoveLeaf(
    MaxSDK.Util.Path* p0);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe CStr* PathGetString(MaxSDK.Util.Path* p0,
    CStr* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe void* FindFirstFileA( sbyte* p0, _WIN32_FIND_DATAA* p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int SetWindowLongA( HWND__* p0, int p1, int p2 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe HWND__* GetAncestor( HWND__* p0, uint p1);

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int IsWindow( HWND__* p0 );

    [
        DllImport("SceneExplorerView", SetLastError = true, CallingConvention = CallingConvention.Cdecl),
        MethodImpl( MethodImplOptions.Unmanaged ),
        SuppressUnmanagedCodeSecurity
    ]
    public static extern unsafe int MoveWindow( HWND__* p0, int p1, int p2, int p3,
    int p4, int p5 );

    /// <summary>
    /// Reports whether managed code may run at this point of native startup or shutdown.
    /// uint.MaxValue in either reason field means no reason has been recorded.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        bool dllMainReasonKnown;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainReasonKnown = false;
        }
        else
        {
            dllMainReasonKnown = true;
        }
        // No DllMain reason is recorded, so this is not inside a DllMain callback and managed code
        // is allowed.
        if (dllMainReasonKnown == false)
        {
            return true;
        }

        bool clrReasonKnown;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            clrReasonKnown = false;
        }
        else
        {
            clrReasonKnown = true;
        }
        // A recorded CLR-startup reason allows managed code whatever the DllMain reason is.
        if (clrReasonKnown != false)
        {
            return true;
        }
        // Reasons 1 and 0 are DLL_PROCESS_ATTACH and DLL_PROCESS_DETACH, during which the Windows
        // loader lock is held. Only those two make this return false; any other recorded reason,
        // such as thread attach or detach, returns true.
        bool isAttachReason;
        if (__native_dllmain_reason == 1)
        {
            isAttachReason = true;
        }
        else
        {
            isAttachReason = false;
        }
        bool isLoaderReason = isAttachReason;
        if (isLoaderReason == false)
        {
            bool isDetachReason;
            if (__native_dllmain_reason == 0)
            {
                isDetachReason = true;
            }
            else
            {
                isDetachReason = false;
            }
            isLoaderReason = isDetachReason;
        }
        return isLoaderReason == false;
    }

    /// <summary>
    /// Ignores the cookie and returns 0, the same shape as UninitializeDefaultDomain.
    /// </summary>
    internal static unsafe int DoNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        bool needed;
        if ((ox() && !ct) || (oy() && !cw && __native_startup_state == 0))
        {
            needed = true;
        }
        else
        {
            needed = false;
        }
        return needed;
    }

    internal static void ResetInitialized()
    {
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ResetNativeInitialized()
    {
        NativeInitialized = false;
    }

    internal static void ResetNativeState()
    {
        NativeState = 0;
    }

    internal static void ResetPerAppDomainState()
    {
        PerAppDomainState = 0;
    }

    internal static void ResetPerProcessState()
    {
        PerProcessState = 0;
    }

    internal static void ResetVtableState()
    {
        VtableState = 0;
    }

    /// <summary>
    /// The message is stored before pa runs, so a failure in pa is reported with it.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* p)
    {
        GcRootAssign((d*)(p), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        pa();
    }

    /// <summary>
    /// The message is stored before DomainUnload is registered, so a failed registration is
    /// reported with it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* p)
    {
        GcRootAssign((d*)(p), "The C++ module failed to load during registration for the unload events.\n");
        AddUnloadHandler(Module1.DomainUnload);
    }

    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the process exit callbacks, then clears the flags. _cexit runs only while da is set,
    /// and da and __native_startup_state are reset with it, so a repeated call skips _cexit. The
    /// cookie is ignored and 0 is returned.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        ct = false;
        if (da)
        {
            _cexit();
            __native_startup_state = 0;
            da = false;
        }
        cw = false;
        return 0;
    }

    /// <summary>
    /// Unload handler registered by InitializeUninitializer. It does nothing unless Initialized is
    /// nonzero, and the exchange on Uninitialized lets only the first call through, so repeated
    /// unload events cannot decrement cx more than once.
    /// </summary>
    [
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        PrePrepareMethod
    ]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (Initialized != 0 && System.Threading.Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // Only the call that brings the count to zero runs pr, and only after the app-domain
            // exit callbacks have run.
            bool lastDomain = System.Threading.Interlocked.Decrement(ref cx) == 0;
            _app_exit_callback();
            if (lastDomain != false)
            {
                pr();
            }
        }
    }

    /// <summary>
    /// Reverses the count taken in Initialize and runs the app-domain exit callbacks; pr runs only
    /// when the decrement reaches zero. A failure here is reported together with innerException,
    /// which may be null.
    /// </summary>
    [
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        DebuggerStepThrough
    ]
    internal static unsafe void Cleanup(b.LanguageSupport* p, Exception innerException)
    {
        try
        {
            bool lastDomain = System.Threading.Interlocked.Decrement(ref cx) == 0;
            UninitializeAppDomain();
            if (lastDomain != false)
            {
                pr();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Loads the module for the current app domain. Each stage stores its failure message in the GC
    /// root at p before it runs, so the message passed to ThrowModuleLoadException names the stage
    /// that failed. Any exception, managed or not, ends in ThrowModuleLoadException.
    /// </summary>
    [
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        DebuggerStepThrough
    ]
    internal static unsafe void Initialize(b.LanguageSupport* p)
    {
        bool domainCounted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            GcRootAssign((d*)(p), "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally block inside a constrained region, so a thread abort
            // cannot land between the increment and setting domainCounted. The catch blocks rely
            // on that flag to undo exactly one increment through Cleanup.
            try { }
            finally
            {
                System.Threading.Interlocked.Increment(ref cx);
                domainCounted = true;
            }
            po(p);
        }
        catch (Exception ex)
        {
            // Cleanup runs first, so the count taken above is rolled back before the load failure
            // is reported.
            if (domainCounted)
            {
                Cleanup(p, ex);
            }
            ThrowModuleLoadException(GcRootGet((d*)(p)), ex);
        }
        catch
        {
            if (domainCounted)
            {
                Cleanup(p, null);
            }
            ThrowModuleLoadException(GcRootGet((d*)(p)), (Exception)null);
        }
    }

    /// <summary>
    /// Creates the GC root that holds the current failure message; LanguageSupportDestroy must run
    /// to free it.
    /// </summary>
    internal static unsafe b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* p)
    {
        GcRootConstruct((d*)(p));
        return p;
    }

    internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* p)
    {
        GcRootDestroy((d*)(p));
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and writes its value into the first eight bytes
    /// at p, so a native struct can refer to a managed object. Every handle made here must be
    /// released through GcRootDestroy or it stays allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe d* GcRootConstruct(d* p)
    {
        IntPtr handle = (IntPtr)(GCHandle.Alloc((object)null));
        *((long*)p) = (long)(handle.ToPointer());
        return p;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. The slot must hold a live handle; converting a zeroed
    /// slot back to a GCHandle throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(d* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    /// <summary>
    /// Replaces the handle's target and returns p unchanged. The previous target becomes
    /// collectable unless it is referenced elsewhere.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe d* GcRootAssign(d* p, String t)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Target = t;
        return p;
    }

    /// <summary>
    /// Returns null until text has been assigned after GcRootConstruct. A target that is not a
    /// string throws InvalidCastException.
    /// </summary>
    internal static unsafe string GcRootGet(d* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        return (string)(handle.Target);
    }

    /// <summary>
    /// Returns the GCHandle held in LockHandle as a boxed value, or null while LockHandle is unset.
    /// Callers must test for null before unboxing.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (LockHandle != null)
        {
            IntPtr p = new IntPtr(LockHandle);
            return (ValueType)GCHandle.FromIntPtr(p);
        }
        else
        {
            return null;
        }
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        bool initialized;
        if (qe() == null)
        {
            initialized = false;
        }
        else
        {
            initialized = true;
        }
        return initialized;
    }

    /// <summary>
    /// The first reference creates a fresh lock object and restarts the count at zero before the
    /// increment below, so after that call the count is 1. LockHandle is cleared before qd receives
    /// the new object.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void AddLockReference()
    {
        if (!(IsLockInitialized()))
        {
            object tmp = new object();
            LockHandle = (void*)0;
            qd(tmp);
            LockReferenceCount = 0;
        }
        LockReferenceCount = LockReferenceCount + 1;
    }

    /// <summary>
    /// Returns false without blocking when the lock object does not exist. Call ExitLock only after
    /// EnterLock returned true, because Monitor.Exit throws SynchronizationLockException on a
    /// thread that does not hold the monitor.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
        bool entered = false;
        if (IsLockInitialized())
        {
            System.Threading.Monitor.Enter(qe());
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLock()
    {
        bool exited = false;
        if (IsLockInitialized())
        {
            System.Threading.Monitor.Exit(qe());
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        // A reference is added even when the result is false, so every call needs a matching
        // RemoveLockReference.
        AddLockReference();
        return IsLockInitialized();
    }

    /// <summary>
    /// Each AddLockReference or InitializeLock call must be matched by one call here. qf runs when
    /// the count returns to exactly zero; further calls take the count below zero and do not call
    /// qf again.
    /// </summary>
    [DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        LockReferenceCount = LockReferenceCount + (-1);
        if (LockReferenceCount == 0)
        {
            qf();
        }
    }

    /// <summary>
    /// Sets up the process-wide exit list. 256 bytes hold 32 entries of eight bytes, hence the
    /// capacity of 32, and begin equals end while the list is empty. The pointers are stored
    /// encoded, so they must pass through _decode_pointer before use. Returns 0 and allocates
    /// nothing when the lock could not be set up.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        // The list is created only when the lock exists after a reference has been added.
        if (InitializeLock() == expected)
        {
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            dl = (delegate*<void>*)
            (_encode_pointer(block.ToPointer()));
            dm = dl;
            dk = 32;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same layout as _initatexit_m (32 entries in 256 bytes) for the per-app-domain list. It
    /// returns 1 even when the lock could not be set up, in which case the list is left
    /// unallocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (InitializeLock() == expected)
        {
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        // The module comes from b.ThisModule, so tokens resolved against it must belong to that
        // type's module.
        System.ModuleHandle handle = typeof(b.ThisModule).Module.ModuleHandle;
        return handle;
    }

    /// <summary>
    /// The pointer value is not an address but the metadata token of a method in this module. It is
    /// resolved to a method handle and then to that method's native entry point, and a token naming
    /// no method in this module makes the resolution throw.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        System.RuntimeMethodHandle methodHandle;
        System.ModuleHandle moduleHandle = GetThisModuleHandle();
        // The cast keeps the low 32 bits, which hold the whole token.
        methodHandle = (System.RuntimeMethodHandle)(moduleHandle.ResolveMethodHandle((int)(nint)methodToken));
        functionPointer = (IntPtr)(methodHandle.GetFunctionPointer());
        return (delegate*<void*>)(functionPointer.ToPointer());
    }

    /// <summary>
    /// Both interface types are destroyed by treating p as an FPStaticInterface.
    /// </summary>
    internal static unsafe void SceneExplorerManagerInterfaceDestroy(ISceneExplorerManager* p)
    {
        FPStaticInterfaceDestroy((FPStaticInterface*)p);
    }

    internal static unsafe void FPSceneExplorerManagerDestroy(FPSceneExplorerManager* p)
    {
        FPStaticInterfaceDestroy((FPStaticInterface*)p);
    }

    internal static unsafe void ManagedStringDestroy(ManagedServices.bn* p)
    {
        CStrDestroy((CStr*)p);
    }

    internal static unsafe void NodeTabDestroy(INodeTab* p)
    {
        TabDestroy((at*)p);
    }

    internal static unsafe void FilterListDestroy(FilterList* p)
    {
        FilterListBaseDestroy((bs*)p);
    }

    /// <summary>
    /// Both arguments are ignored. tv is called once for each of the three calls, which run in the
    /// order vr, vf, vg.
    /// </summary>
    internal static unsafe void HandleSystemNotification(void* p, NotifyInfo* t)
    {
        vr(tv());
        vf(tv());
        vg(tv());
    }

    internal static unsafe void HandleShutdownNotification(void* p, NotifyInfo* t)
    {
        vx(tv());
    }

    /// <summary>
    /// Reparents a scene explorer dialog under hParentWnd unless the dialog is an extended
    /// viewport. If hParentWnd is not a live window, the dialog is neither restyled nor shown.
    /// </summary>
    internal static unsafe void ParentDialogToWindow(MaxCustomControls.ExplorerContainer dialog, HWND__* hParentWnd)
    {
        if (ManagedServices.AppSDK.IsExtendedViewport(dialog.Handle) == false)
        {
            HWND__* dialogWindow;
            IntPtr dialogHandle = dialog.Handle;
            dialogWindow = (HWND__*)(dialogHandle.ToPointer());
            if (IsWindow(hParentWnd) != 0)
            {
                // -16 is GWL_STYLE and 0x40000000 is WS_CHILD. The whole style is replaced, so
                // caption and border bits set earlier are dropped. The style is set before
                // ShowModeless, so the dialog already has it when it first appears.
                SetWindowLongA(dialogWindow, -16, 0x40000000);
                dialog.ShowModeless();
                SetParent(dialogWindow, hParentWnd);
            }
        }
    }

    /// <summary>
    /// Loads MaxCustomControls and each assembly it references directly (one level only, not their
    /// references). It then builds and disposes one RichSceneExplorerControl, so its types load now
    /// rather than when the first explorer opens. A missing assembly makes Assembly.Load throw and
    /// stops the preload.
    /// </summary>
    internal static unsafe void PreloadAssemblies(SceneExplorerManager* p)
    {
        int index;
        System.Reflection.AssemblyName[] referencedNames;
        MaxCustomControls.SceneExplorerControls.RichSceneExplorerControl control = null;
        System.Reflection.Assembly customControls = System.Reflection.Assembly.Load(
          "MaxCustomControls");
        if (customControls is not null)
        {
            referencedNames = customControls.GetReferencedAssemblies();
            index = 0;
            // An empty reference list loads nothing.
            if (index < referencedNames.Length)
            {
                do
                {
                    System.Reflection.Assembly.Load(referencedNames[index]);
                    index = index + 1;
                }
                while (index < referencedNames.Length);
            }
        }
        // A placeholder title and a new DataFacade are enough to construct the control; it is
        // never shown.
        MaxCustomControls.SceneExplorerControls.RichSceneExplorerControl
        created = new MaxCustomControls.SceneExplorerControls.RichSceneExplorerControl("initializing...",
        new ExplorerFramework.DataFacade());
        bool assigned = false;
        try
        {
            control = created;
            assigned = true;
        }
        finally
        {
          if (assigned is false)
          {
            ((System.IDisposable)(control)).Dispose();
          }
        }
        ((System.IDisposable)(control)).Dispose();
    }

    /// <summary>
    /// Builds and shows an explorer from saved customization state. A null state returns null and
    /// creates nothing. The name stored in the state goes through ue, and uf receives the result.
    /// </summary>
    internal static unsafe SceneExplorerInstance CreateInstanceFromState(
      SceneExplorerManager* p, MaxCustomControls.ExplorerCustomizationState aState)
    {
        if (aState is null)
        {
            return null;
        }
        SceneExplorerInstance instance;
        string uniqueName;
        string requestedName = aState.InstanceName;
        uniqueName = ue(p, requestedName);
        instance = uf(p, uniqueName);
        if (instance is not null)
        {
            instance.InstanceDialog.ShowModeless();
            // The state is loaded after ShowModeless, so it is applied to a dialog that already
            // has its window.
            instance.InstanceDialog.ExplorerControl.LoadState(aState);
        }
        return instance;
    }

    /// <summary>
    /// InstanceDialog must be a SceneExplorerDialog, or the cast throws InvalidCastException. If
    /// its control is not a RichSceneExplorerControl, the columns stay unchanged and no error is
    /// raised.
    /// </summary>
    internal static unsafe void SetVisibleColumns(
      SceneExplorerManager* p, SceneExplorerInstance instance, string[] visibleColumns)
    {
        bool hasColumns;
        if (visibleColumns is null)
        {
            hasColumns = false;
        }
        else
        {
            hasColumns = true;
        }
        bool columnsGiven = hasColumns;
        // This file defines DEBUG, so the assertion is compiled into every build. It fires for a
        // null array but does not stop the call below.
        Debug.Assert(columnsGiven != false);
        MaxCustomControls.SceneExplorerControls.RichSceneExplorerControl control;
        control = ((MaxCustomControls.SceneExplorerControls.SceneExplorerDialog)instance.InstanceDialog).ExplorerControl
          as MaxCustomControls.SceneExplorerControls.RichSceneExplorerControl;
        if (control is not null)
        {
            control.SetVisibleColumns(visibleColumns);
        }
    }

    /// <summary>
    /// Each policy flag overrides only its own setting in modalState, and frozen and hidden are
    /// decided independently. With a flag unset, the state keeps the value it already held.
    /// </summary>
    internal static unsafe void ApplyModalPolicy(SceneExplorerManager* p, MaxCustomControls.SceneExplorerControls.SceneExplorerCustomizationState modalState, ModalSceneExplorerInstance modalSEDialog)
    {
        if (modalSEDialog.IsUsePolicyShowFrozenSetting)
        {
            modalState.ShowFrozen = modalSEDialog.DefaultShowFrozenValue;
        }
        if (modalSEDialog.IsUsePolicyShowHiddenSetting)
        {
            modalState.ShowHidden = modalSEDialog.DefaultShowHiddenValue;
        }
    }

    /// <summary>
    /// The name is read through c_str and decoded with the system ANSI code page by the sbyte*
    /// string constructor, so it must be null-terminated.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShowExplorer(SceneExplorerManager* p, std.o* anExplorerName)
    {
        return uw(p, new string(StdStringCStr(anExplorerName)), false, 0);
    }

    /// <summary>
    /// Closes only a visible dialog. A null instance, a null dialog or a hidden dialog is left
    /// alone.
    /// </summary>
    internal static unsafe void CloseInstanceDialog(SceneExplorerManager* p, SceneExplorerInstance anInstance)
    {
        if (anInstance is not null &&
          anInstance.InstanceDialog is not null && (((Control)(anInstance.InstanceDialog))).Visible
          )
        {
            anInstance.InstanceDialog.Close();
        }
    }

    /// <summary>
    /// x and y are screen coordinates. Returns false when vn finds no instance, when the point lies
    /// on no screen and uq is false for the name, or when a hidden instance has no saved state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetExplorerLocation(SceneExplorerManager* p, std.o* anExplorerName, int x, int y)
    {
        SceneExplorerInstance instance = vn(p, anExplorerName);
        Point location;
        MaxCustomControls.SceneExplorerControls.SceneExplorerCustomizationState state;
        Point requested = new Point(x, y);
        location = requested;
        if (instance is null)
        {
            return false;
        }
        // uq is tested first; when it is true, the on-screen test is skipped and off-screen
        // positions are accepted for that name.
        if (uq(p, new string(StdStringCStr(anExplorerName))) == false &&
          CSharpUtilities.UserInterfaceUtilities.IsPointOnScreen(location) == false)
        {
            return false;
        }
        // A visible dialog moves at once. For a hidden one, the location is written into its saved
        // state instead.
        if (instance.InstanceDialogVisible)
        {
            instance.InstanceDialog.Location = location;
            return true;
        }
        else
        {
            state = instance.SceneExplorerState;
            if (state is not null)
            {
                state.TopLevelControlState.FormLocation = location;
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Writes InstanceState to aConfigFilePath through the INI writer and returns the writer's
    /// result. For a null instance or an empty path, nothing is written and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SaveInstanceState(SceneExplorerManager* p, SceneExplorerInstance anInstance, MaxSDK.Util.Path* aConfigFilePath)
    {
        if (anInstance is not null && PathIsEmpty(aConfigFilePath) == false)
        {
            // RequestViewModified runs on an open dialog before tj and the write, so anything it
            // updates reaches the file. Without an open dialog, InstanceState is written as
            // stored.
            if (anInstance.InstanceDialog is not null)
            {
                anInstance.InstanceDialog.ExplorerControl.RequestViewModified();
            }
            tj();
            // A new INIExplorerIO is created for each call from the path's C string.
            return ((ExplorerManagement.IExplorerIO)new ExplorerManagement.INIExplorerIO(PathGetCStr(aConfigFilePath))).WriteCustomizationState(anInstance.InstanceState);
        }
        return false;
    }

    /// <summary>
    /// InstanceState is replaced only when the INI read succeeds. A failed read returns false and
    /// keeps the old state, and a null instance or empty path returns false without reading.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadInstanceState(SceneExplorerManager* p, SceneExplorerInstance anInstance, MaxSDK.Util.Path* aConfigFilePath)
    {
        if (anInstance is not null && PathIsEmpty(aConfigFilePath) == false)
        {
            tj();
            ExplorerManagement.INIExplorerIO reader = new ExplorerManagement.INIExplorerIO(PathGetCStr(aConfigFilePath));
            MaxCustomControls.SceneExplorerControls.SceneExplorerCustomizationState state = new MaxCustomControls.SceneExplorerControls.SceneExplorerCustomizationState();
            if (((ExplorerManagement.IExplorerIO)reader).ReadCustomizationState((MaxCustomControls.ICustomizationState)state))
            {
                anInstance.InstanceState = (MaxCustomControls.ICustomizationState)state;
                if (anInstance.InstanceDialogVisible)
                {
                    // Only a visible dialog gets the new state at once; otherwise only
                    // InstanceState changes.
                    anInstance.InstanceDialog.ExplorerControl.LoadState((MaxCustomControls.ICustomizationState)state);
                }
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Same release pattern as GcRootDestroy(d*), applied to a slot of another native type; the
    /// overloads below follow it too.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(bu* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(bv* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(bw* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(bx* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(bz* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    /// <summary>
    /// Returns null when the handle has no target; a target of any other type throws
    /// InvalidCastException.
    /// </summary>
    internal static unsafe MaxCustomControls.SceneExplorerControls.ModalSceneExplorerDialog GcRootGet(bz* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        return (MaxCustomControls.SceneExplorerControls.ModalSceneExplorerDialog)(handle.Target);
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(ca* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe void GcRootDestroy(cb* p)
    {
        IntPtr pointer = new IntPtr(*(long*)p);
        GCHandle handle = (GCHandle)(pointer);
        handle.Free();
        *((long*)p) = 0;
    }
}

#pragma warning restore 1591
