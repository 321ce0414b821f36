using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using c;
using CSharpUtilities;
using ManagedBootstrap;
using ManagedServices;
using UiViewModels.Actions;

internal unsafe partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the life of the app
	/// domain, so native code may hold a pointer to the field itself. Keep the attribute on every
	/// field that native code reads or writes.
	/// </summary>
	[FixedAddressValueType]
	internal static b.PendingHandleState BootstrapHandle;

	[FixedAddressValueType]
	internal static b.PendingCallbackState CallbackHandle;

	[FixedAddressValueType]
	internal static Progress.State StartupState;

	[FixedAddressValueType]
	internal static bool IsRunning;

	[FixedAddressValueType]
	internal static Progress.State ShutdownState;

	[FixedAddressValueType]
	internal static Progress.State LoadState;

	/// <summary>
	/// Set to 1 atomically by the first OnDomainUnload that gets past the UnloadRegistered check,
	/// so the exit callbacks run at most once per arm. ResetExitGuard re-arms it.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuard;

	/// <summary>
	/// OnDomainUnload does nothing while this is 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadRegistered;

	[FixedAddressValueType]
	internal static Progress.State ThreadState;

	/// <summary>
	/// This is a capacity counted in function-pointer slots, not in bytes. _initatexit_app_domain
	/// sets it to 32 for a 256-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// This holds an EncodePointer result, not a raw address. Pass it through DecodePointer before
	/// dereferencing it.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// This starts equal to the begin pointer, so an empty exit list is one whose end equals its
	/// begin. It is encoded in the same way as the begin pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Counts AddInitReference calls not yet matched by ReleaseInitReference. It is reset to 0 only
	/// when a new stored object is created.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitRefCount;

	/// <summary>
	/// A GCHandle value stored as a raw pointer. Null means no value is stored, and GetStoredValue
	/// tests for exactly that.
	/// </summary>
	[FixedAddressValueType]
	internal static void* ValueHandle;

	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern void* _encoded_null();

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* EncodePointer(void* Ptr);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.OutOfRangeException* ConstructOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0, MaxSDK.Util.OutOfRangeException* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* @new(ulong p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxDetectRethrow(void* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* NewArray(ulong p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteArray(void* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FreeMemory(void* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void delete(void* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void zfree(void** p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.OutOfRangeException* ConstructOutOfRangeException(MaxSDK.Util.OutOfRangeException* p0, char* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int TBDelete(TabHdr** p0, int p1, int p2, int p3);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseMemory(void* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* ConstructWStr(WStr* p0, WStr* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* ConstructWStr(WStr* p0, char* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* ConstructWStr(WStr* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyWStr(WStr* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* GetWStrData(WStr* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* AssignWStr(WStr* p0, WStr* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* AssignWStrChars(WStr* p0, char* p1, ulong p2);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseLengthError(sbyte* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseOutOfRange(sbyte* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.exception* ConstructException(std.exception* p0, std.exception* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.exception* ConstructException(std.exception* p0, sbyte** p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyException(std.exception* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IAppInternal* GetIAppInternal();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ActionItem* ConstructActionItem(ActionItem* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyActionItem(ActionItem* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetFrameMgrFlag(CUIFrameMgr* p0, int p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern WStr* AssignWStr(WStr* p0, char* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CUIFrameMgr* GetCUIFrameMgr();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ActionTable* ConstructActionTable(ActionTable* p0, uint p1, uint p2, WStr* p3);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyActionTable(ActionTable* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ActionCallback* GetActionCallback(ActionTable* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetActionCallback(ActionTable* p0, ActionCallback* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Interface* GetCOREInterface();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ActionCallback* ConstructActionCallback(ActionCallback* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AssignActionTable(ActionCallback* p0, ActionTable* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.IExtendedViewsManager* GetExtendedViewsManager();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IPoint2* ConstructPoint(IPoint2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IPoint2* ConstructPoint(IPoint2* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ComparePoints(IPoint2* p0, IPoint2* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CheckFlag(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.bf* ConstructHandlerPtr(MaxSDK.bf* p0, ManagedToolBarMsgHandler* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyHandlerPtr(MaxSDK.bf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ManagedToolBarMsgHandler* GetHandler(MaxSDK.bf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ManagedToolBarMsgHandler* ReleaseHandler(MaxSDK.bf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResetHandler(MaxSDK.bf* p0, ManagedToolBarMsgHandler* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.NativeRecord32* ConstructRecord(std.NativeRecord32* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyFrameList(std.StdBlock32B* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8B* FrameListBegin(std.StdBlock32B* p0, std.StdBlock8B* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8B* FrameListEnd(std.StdBlock32B* p0, std.StdBlock8B* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong CountFrames(std.StdBlock32B* p0, ManagedCUIFrame** p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ClearFrames(std.StdBlock32B* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ManagedCUIFrame** GetFrameAt(std.StdBlock8B* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8B* AdvanceFrameIterator(std.StdBlock8B* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool FrameIteratorsDiffer(std.StdBlock8B* p0, std.StdBlock8B* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock16A* InsertFrame(std.StdBlock32B* p0, std.StdBlock16A* p1, ManagedCUIFrame** p2);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IPathConfigMgr* GetPathConfigMgr();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ICUIFrame* GetICUIFrame(HWND__* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SplitFilename(WStr* p0, WStr* p1, WStr* p2, WStr* p3);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HWND__* CreateCUIFrameWindow(HWND__* p0, char* p1, int p2, int p3, int p4, int p5);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetWindowInfo(HWND__* p0, tagWINDOWINFO* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _purecall();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* ConstructPath(MaxSDK.Util.Path* p0, MaxSDK.Util.Path* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* ConstructPath(MaxSDK.Util.Path* p0, char* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* ConstructPath(MaxSDK.Util.Path* p0, WStr* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* ConstructPath(MaxSDK.Util.Path* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyPath(MaxSDK.Util.Path* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* AppendPath(MaxSDK.Util.Path* p0, MaxSDK.Util.Path* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Path* AssignPath(MaxSDK.Util.Path* p0, MaxSDK.Util.Path* p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool PathExists(MaxSDK.Util.Path* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* GetPathString(MaxSDK.Util.Path* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetFrameRect(CUIFrameMgr* p0, HWND__* p1, tagRECT* p2, int p3);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RecalcFrameLayout(CUIFrameMgr* p0, int p1);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern Interface12* GetCOREInterface12();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern MaxSDK.Util.Noncopyable* ConstructNoncopyable(MaxSDK.Util.Noncopyable* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyNoncopyable(MaxSDK.Util.Noncopyable* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock40* ConstructKeyString(std.StdBlock40* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock32C* ConstructFrameMapBase(std.StdBlock32C* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyFrameMap(std.StdBlock32A* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8C* FrameMapBegin(std.StdBlock32A* p0, std.StdBlock8C* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8C* FrameMapEnd(std.StdBlock32A* p0, std.StdBlock8C* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong CountFrameMapKey(std.StdBlock32A* p0, std.StdBlock40* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8C* FindFrameMapKey(std.StdBlock32A* p0, std.StdBlock8C* p1, std.StdBlock40* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8C* AdvanceFrameMapIterator(std.StdBlock8C* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock48B* GetFrameMapEntry(std.StdBlock8C* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock48B* GetFrameMapEntryPointer(std.StdBlock8C* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock8C* CopyFrameMapIterator(std.StdBlock8C* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool FrameMapIteratorsEqual(std.StdBlock8A* p0, std.StdBlock8A* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool FrameMapIteratorsDiffer(std.StdBlock8A* p0, std.StdBlock8A* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock48B* ConstructFrameMapEntry(std.StdBlock48B* p0, std.StdBlock40* p1, ManagedCUIFrame** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.StdBlock16B* InsertFrameMapEntry(std.StdBlock32A* p0, std.StdBlock16B* p1, std.StdBlock48B* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern long SendMessage(HWND__* p0, uint p1, ulong p2, long p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyPosData(CUIPosData* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyFrameMsgHandler(CUIFrameMsgHandler* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseICUIFrame(ICUIFrame* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetMacroButtonEnabled();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CUIFrameMgrEx* GetCUIFrameMgrEx();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* _getFiberPtrId();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("CuiFrameBridge", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	internal static void InitializeNullGuid()
	{
		ct = GUID_NULL;
	}

	internal static void DestroyServiceString(ServiceBlock8* a)
	{
		DestroyWStr((WStr*)a);
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot. Freeing a slot a second time casts a zero IntPtr
	/// to GCHandle, which throws InvalidOperationException.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeEntryHandle(GcHandleRef* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	/// <summary>
	/// The slot must hold a live handle whose target is a ManagedCUIEntry. Any other target makes
	/// the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static ManagedCUIEntry GetEntry(GcHandleRef* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedCUIEntry)gCHandle.Target;
	}

	/// <summary>
	/// The hash is cut to 16 bits, so distinct strings can share an id. For example, two hashes
	/// that differ only above bit 15 produce the same value.
	/// </summary>
	internal static ushort GetHashId(string stringToHash)
	{
		return (ushort)StringUtilities.GetHashID(stringToHash);
	}

	/// <summary>
	/// Infinity in either dimension becomes -1. Finite values are truncated toward zero, so a width
	/// of 120.9 and a height of 80.2 give 120 and 80. Width goes into the first coordinate and
	/// height into the second.
	/// </summary>
	internal static IPoint2* ConstructPointFromSize(IPoint2* a, double width, double height)
	{
		int y;
		if (!double.IsPositiveInfinity(width))
		{
			y = (int)width;
		}
		else
		{
			y = -1;
		}
		int x;
		if (!double.IsPositiveInfinity(height))
		{
			x = (int)height;
		}
		else
		{
			x = -1;
		}
		ConstructPoint(a, y, x);
		return a;
	}

	/// <summary>
	/// The layout file is deleted before se runs. File.Delete does nothing when the file is
	/// missing, but it throws when the UI write path directory is missing, and in that case se is
	/// skipped.
	/// </summary>
	internal static void DestroyFrameWithLayoutFile(ManagedCUIFrame* a)
	{
		File.Delete(Path.Combine(PathSDK.GetUiWritePath(), new string(ho)));
		se(a);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void FreeContentHandle(Block8B* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	[SecuritySafeCritical]
	internal static ICuiDockableContent GetDockableContent(Block8B* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ICuiDockableContent)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static ICuiDockableContent PeekDockableContent(Block8B* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ICuiDockableContent)gCHandle.Target;
	}

	/// <summary>
	/// Returns null for a null entry, for a null ContentType, and for content types that are
	/// neither WPF nor Windows Forms. WPF content is hosted directly. Windows Forms content goes
	/// through WinFormsCuiContentAdapter. The window title is always taken from the entry's
	/// content, not from the adapter.
	/// </summary>
	internal static ManagedCUIFrame* CreateFrameForEntry(ManagedCUIFrameFactory* a, ManagedCUIContentEntry aEntry)
	{
		if (null == aEntry)
		{
			return null;
		}
		Type contentType = aEntry.ContentType;
		// The FrameworkElement test comes first, so a type matching both checks is treated as WPF.
		if ((Type)null != contentType && typeof(FrameworkElement).IsAssignableFrom(contentType))
		{
			return sy(a, aEntry.CuiDockableContent, aEntry.CuiDockableContent.WindowTitle);
		}
		if ((Type)null != contentType && typeof(Control).IsAssignableFrom(contentType))
		{
			return sy(a, new WinFormsCuiContentAdapter(aEntry.CuiDockableContent), aEntry.CuiDockableContent.WindowTitle);
		}
		return null;
	}

	internal static void DestroyFrameMapEntry(std.StdBlock48B* a)
	{
		pr((std.StdBlock40*)a);
	}

	internal static void DestroyFrameMapNode(std.StdBlock48A* a)
	{
		pr((std.StdBlock40*)a);
	}

	/// <summary>
	/// Bit 0 of flags selects whether the block is freed after destruction. The same pointer is
	/// returned whether or not it was freed, so callers must not use it once the bit was set.
	/// </summary>
	internal static void* DeleteFrameMapEntry(std.StdBlock48B* a, uint flags)
	{
		pr((std.StdBlock40*)a);
		if ((flags & 1) != 0)
		{
			delete(a);
		}
		return a;
	}

	internal static void DestroyToolBarPosData(ManagedToolBarPosData* a)
	{
		DestroyPosData((CUIPosData*)a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsContentAvailable(ManagedViewWindowContentProvider* a)
	{
		return true;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeContentEntryHandle(Block8A* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	[SecuritySafeCritical]
	internal static ManagedCUIContentEntry GetContentEntry(Block8A* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ManagedCUIContentEntry)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeElementHandle(FrameElementHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	/// <summary>
	/// Changes only the target. The handle in the slot is unchanged, so native code holding the
	/// slot sees the new element.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static FrameElementHandle* SetElement(FrameElementHandle* a, FrameworkElement element)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = element;
		return a;
	}

	[SecuritySafeCritical]
	internal static FrameworkElement GetElement(FrameElementHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (FrameworkElement)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static FrameworkElement PeekElement(FrameElementHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (FrameworkElement)gCHandle.Target;
	}

	/// <summary>
	/// The handle starts with no target. It keeps the slot valid until SetHwndSource fills it, and
	/// GetHwndSource returns null until then.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static HwndSourceHandle* AllocateHwndSourceHandle(HwndSourceHandle* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeHwndSourceHandle(HwndSourceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	/// <summary>
	/// Replaces the target in place, so the slot's handle value stays the same and native copies of
	/// it remain valid.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static HwndSourceHandle* SetHwndSource(HwndSourceHandle* a, HwndSource source)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = source;
		return a;
	}

	[SecuritySafeCritical]
	internal static HwndSource GetHwndSource(HwndSourceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (HwndSource)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static HwndSource PeekHwndSource(HwndSourceHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (HwndSource)gCHandle.Target;
	}

	/// <summary>
	/// The handle starts with no target. It keeps the slot valid until SetListener fills it, and
	/// GetListener returns null until then.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static ListenerHandle* AllocateListenerHandle(ListenerHandle* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeListenerHandle(ListenerHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static ListenerHandle* SetListener(ListenerHandle* a, WPFManagedElementListener listener)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = listener;
		return a;
	}

	[SecuritySafeCritical]
	internal static WPFManagedElementListener GetListener(ListenerHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (WPFManagedElementListener)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static WPFManagedElementListener PeekListener(ListenerHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (WPFManagedElementListener)gCHandle.Target;
	}

	/// <summary>
	/// Returns true when the DllMain reason is unset (uint.MaxValue) or the vcclrit reason is set.
	/// Otherwise it returns true only when the DllMain reason is neither 0 nor 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainContextValid()
	{
		byte b;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		bool result;
		if (b == 0)
		{
			result = true;
		}
		else
		{
			byte b2;
			if (__native_vcclrit_reason == uint.MaxValue)
			{
				b2 = 0;
			}
			else
			{
				b2 = 1;
			}
			if (b2 != 0)
			{
				result = true;
			}
			else
			{
				byte b3;
				if ((byte)(__native_dllmain_reason == 1u ? 1 : 0) == 0 && (byte)(__native_dllmain_reason == 0u ? 1 : 0) == 0)
				{
					b3 = 1;
				}
				else
				{
					b3 = 0;
				}
				result = (byte)b3 != 0;
			}
		}
		return result;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns 0 with no other effect.
	/// </summary>
	[SecuritySafeCritical]
	internal static int DefaultDomainCallback(void* _pCookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true when vz() holds and the app is not exiting. Otherwise it returns true only when
	/// wa() holds, no cleanup is pending, and native startup is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldInitializeNative()
	{
		int num;
		if (vz() && !IsAppExiting)
		{
			num = 1;
		}
		else
		{
			if (wa())
			{
				int num2 = (IsCleanupPending ? 1 : 0);
				int num3;
				if (num2 == 0)
				{
					num3 = ((__native_startup_state == __enative_startup_state.__uninitialized) ? 1 : 0);
				}
				else
				{
					num3 = 0;
				}
				num = num3;
			}
			else
			{
				num = 0;
			}
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleLoaded()
	{
		return ModuleLoaded;
	}

	internal static void ResetUnloadRegistered()
	{
		UnloadRegistered = 0;
	}

	internal static void ResetExitGuard()
	{
		ExitGuard = 0;
	}

	internal static void ResetIsRunning()
	{
		IsRunning = false;
	}

	internal static void ResetStartupState()
	{
		StartupState = Progress.State.NotStarted;
	}

	internal static void ResetLoadState()
	{
		LoadState = Progress.State.NotStarted;
	}

	internal static void ResetThreadState()
	{
		ThreadState = Progress.State.NotStarted;
	}

	internal static void ResetShutdownState()
	{
		ShutdownState = Progress.State.NotStarted;
	}

	/// <summary>
	/// The message is set before wd runs, so a failure inside wd reports the default-domain stage.
	/// </summary>
	[SecurityCritical]
	internal static void InitializeDefaultDomain(LanguageSupport* _pCookie)
	{
		SetErrorMessage((ErrorMessageHandle*)_pCookie, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		wd();
	}

	/// <summary>
	/// The message is set first so that a failure while subscribing reports the registration stage.
	/// Unloading then reaches OnDomainUnload through this handler.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RegisterModuleUninitializer(LanguageSupport* _pCookie)
	{
		SetErrorMessage((ErrorMessageHandle*)_pCookie, "The C++ module failed to load during registration for the unload events.\n");
		EventHandler eventHandler = new EventHandler(OnDomainUnload);
		RegisterUnloadHandler(eventHandler);
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Order matters here. The exit callbacks run first. The CRT is shut down and the startup state
	/// is reset only when this module owns startup. The pending-cleanup flag is cleared last.
	/// </summary>
	[SecurityCritical]
	internal static int DomainExitCallback(void* _pCookie)
	{
		_exit_callback();
		IsAppExiting = false;
		if (StartupOwned)
		{
			_cexit();
			// Resetting this to uninitialized lets ShouldInitializeNative pick initialization
			// again if the module is loaded later.
			__native_startup_state = __enative_startup_state.__uninitialized;
			StartupOwned = false;
		}
		IsCleanupPending = false;
		return 0;
	}

	/// <summary>
	/// Unload handler. It runs its work only when unload handling is registered and this is the
	/// first call to win the ExitGuard exchange. Later or concurrent calls return at once, so the
	/// exit callbacks never run twice.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		if (UnloadRegistered != 0 && Interlocked.Exchange(ref ExitGuard, 1) == 0)
		{
			// The decrement happens before the exit callbacks run, and the result is kept. wu runs
			// only for the caller that took ow to zero, and only after the callbacks.
			bool num = Interlocked.Decrement(ref ow) == 0;
			RunAppExitCallbacks();
			if ((byte)(num ? 1 : 0) != 0)
			{
				wu();
			}
		}
	}

	/// <summary>
	/// Undoes the ow increment made in InitializeLanguageSupport after a failed load. Any exception
	/// raised here is wrapped together with the original load failure, so neither cause is lost.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static void Cleanup(LanguageSupport* _pCookie, Exception innerException)
	{
		try
		{
			bool num = Interlocked.Decrement(ref ow) == 0;
			RunAppExitCallbacks();
			if (num)
			{
				wu();
			}
		}
		catch (Exception innerException2)
		{
			// The original failure stays as the inner exception, and the cleanup failure is
			// attached beside it.
			ThrowNestedModuleLoadException(innerException, innerException2);
		}
		catch
		{
			// A non-CLS exception carries no object to attach, so null is passed for the nested
			// exception.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the error-message handle. It must be paired with DestroyLanguageSupport, or the
	/// handle leaks.
	/// </summary>
	[SecurityCritical]
	internal static LanguageSupport* ConstructLanguageSupport(LanguageSupport* _pCookie)
	{
		AllocateErrorMessageHandle((ErrorMessageHandle*)_pCookie);
		return _pCookie;
	}

	[SecurityCritical]
	internal static void DestroyLanguageSupport(LanguageSupport* _pCookie)
	{
		FreeErrorMessageHandle((ErrorMessageHandle*)_pCookie);
	}

	/// <summary>
	/// Load entry point. The error text is set before each stage, so a failure reports the stage
	/// that was running. Cleanup runs only if ow was actually incremented.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void InitializeLanguageSupport(LanguageSupport* _pCookie)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetErrorMessage((ErrorMessageHandle*)_pCookie, "The C++ module failed to load.\n");
			// The empty try with work in finally makes the increment and the flag assignment run
			// as one step that a thread abort cannot split. The catch blocks rely on flag being
			// true exactly when ow was raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ow);
				flag = true;
			}
			// If this throws, the catch blocks run Cleanup, because the increment above has
			// already happened.
			wr(_pCookie);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Cleanup(_pCookie, ex);
			}
			// Always throws, using the message of the last stage that set one, with the original
			// exception as the inner exception.
			ThrowModuleLoadException(GetErrorMessage((ErrorMessageHandle*)_pCookie), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(_pCookie, null);
			}
			ThrowModuleLoadException(GetErrorMessage((ErrorMessageHandle*)_pCookie), null);
		}
	}

	/// <summary>
	/// The handle starts with no target. SetErrorMessage fills it per load stage, and
	/// GetErrorMessage returns null before the first stage sets a message.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static ErrorMessageHandle* AllocateErrorMessageHandle(ErrorMessageHandle* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeErrorMessageHandle(ErrorMessageHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = (long)default(IntPtr).ToPointer();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static ErrorMessageHandle* SetErrorMessage(ErrorMessageHandle* a, string message)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = message;
		return a;
	}

	[SecuritySafeCritical]
	internal static string GetErrorMessage(ErrorMessageHandle* a)
	{
		IntPtr intPtr = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Returns the GCHandle boxed as a ValueType, or null when ValueHandle is null. Callers must
	/// unbox it to reach the target.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static ValueType GetStoredValue()
	{
		if (ValueHandle != null)
		{
			IntPtr ptr = new IntPtr(ValueHandle);
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	/// <summary>
	/// ValueHandle is cleared before xh runs, so during that call GetStoredValue returns null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void SetStoredValue(object value)
	{
		ValueHandle = null;
		xh(value);
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	[DebuggerStepThrough]
	internal static bool HasStoredValue()
	{
		byte b;
		if (xi() == null)
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		return (byte)b != 0;
	}

	/// <summary>
	/// The first call, or any call made while nothing is stored, creates a fresh object and
	/// restarts the count at 0 before incrementing. After that call the count is 1.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddInitReference()
	{
		if (!HasStoredValue())
		{
			SetStoredValue(new object());
			InitRefCount = 0;
		}
		InitRefCount++;
	}

	/// <summary>
	/// Calls xj only when the count reaches exactly zero. An unmatched release drives the count
	/// negative, and xj is then not called.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseInitReference()
	{
		InitRefCount--;
		if (InitRefCount == 0)
		{
			xj();
		}
	}

	/// <summary>
	/// Reports whether a stored value exists after adding the reference. Callers go ahead with
	/// allocation only on true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryAddInitReference()
	{
		AddInitReference();
		return HasStoredValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveInitReference()
	{
		ReleaseInitReference();
	}

	/// <summary>
	/// Allocates a 256-byte exit list, which holds 32 eight-byte function-pointer slots, and stores
	/// it encoded with begin equal to end. It returns 1 only when an init reference was obtained,
	/// and 0 otherwise without allocating.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static int _initatexit_m()
	{
		int result = 0;
		if (TryAddInitReference())
		{
			// 256 bytes divided by 8 bytes per pointer gives the 32 set in pg below. Change the
			// two values together.
			IntPtr ptr = Marshal.AllocHGlobal(256);
			ph = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			pi = ph;
			pg = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Unlike _initatexit_m, this always returns 1, even when no init reference was obtained and no
	/// list was allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static int _initatexit_app_domain()
	{
		if (TryAddInitReference())
		{
			// 256 bytes gives 32 eight-byte slots, which matches __exit_list_size_app_domain. Keep
			// the two in step.
			IntPtr ptr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{

		Module managedModule = typeof(ThisModule).Module;

		return managedModule.ModuleHandle;
	}

	/// <summary>
	/// The function-pointer value is used as a metadata method token, truncated to int, and
	/// resolved in this module's handle to a native entry point.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)(void*)GetModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
	}
}
