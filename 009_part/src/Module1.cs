using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Threading;
using WeatherData;

internal partial class Module1
{
	/// <summary>
	/// Every static marked FixedAddressValueType stays at one address for the life of the app
	/// domain, so native code may keep pointers to it.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State vtablesInitState;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static b.Progress.State nativeInitState;

	[FixedAddressValueType]
	internal static b.Progress.State perProcessInitState;

	[FixedAddressValueType]
	internal static int uninitialized;

	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static b.Progress.State perAppDomainInitState;

	/// <summary>
	/// Capacity of the per-domain exit list in entries. 32 entries of 8 bytes fill the 256 bytes
	/// allocated in _initatexit_app_domain.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Begin and end of the per-domain exit list, stored encoded by _encode_pointer. Both start at
	/// the same value, which is an empty list.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Number of references to the shared lock. The lock is released through bqy when this drops
	/// back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Class_ID* brh(Class_ID* p0, Class_ID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Class_ID* brh(Class_ID* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interface_ID* bri(Interface_ID* p0, Interface_ID* p1);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point2* brj(Point2* p0, Point2* p1);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* brk(Point3* p0, Point3* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MaxSDK.AssetManagement.AssetId* brl(MaxSDK.AssetManagement.AssetId* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Quat* brm(Quat* p0, Quat* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void brn();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bro();

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* brp(CStr* p0, CStr* p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void brq(CStr* p0);

	[DllImport(Macro1.DLN_MSVCRT__D2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* brr(std.exception* p0, std.exception* p1);

	[DllImport(Macro1.DLN_MSVCRT_3, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void brs(std.exception* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.bad_alloc* brt(std.bad_alloc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _tcscmp(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ulong _tclen(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MaxSDK.Util.Noncopyable* bru(MaxSDK.Util.Noncopyable* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void brv(MaxSDK.Util.Noncopyable* p0);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(ulong p0);

	[DllImport(Macro1.DLN_STDIO, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fclose(_iobuf* p0);

	[DllImport(Macro1.DLN_STDIO, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* realloc(void* p0, ulong p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* brp(CStr* p0, sbyte* p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* brw(CStr* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* brx(CStr* p0, CStr* p1);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* bry(ulong p0);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void brz(void* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsa(void* p0);

	[DllImport(Macro1.DLN_STDIO, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

	[DllImport(Macro1.DLN_STDIO, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interface* GetCOREInterface();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* bsb(ulong p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MaxLocaleHandler* bsc(MaxLocaleHandler* p0, int p1, sbyte* p2);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsd(MaxLocaleHandler* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bse(MaxLocaleHandler* p0);

	[DllImport(Macro1.DLN_STDIO, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int feof(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern float fabs(float p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point2* brj(Point2* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point2* brj(Point2* p0, float p1, float p2);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe float Length(Point2* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point2* bsf(Point2* p0, Point2* p1, Point2* p2);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* brk(Point3* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* brk(Point3* p0, float p1, float p2, float p3);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* brk(Point3* p0, double p1, double p2, double p3);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* brk(Point3* p0, int p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bsg(Point3* p0, float p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bsg(Point3* p0, Point3* p1, float p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Matrix3* bsh(Matrix3* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Matrix3* bsh(Matrix3* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsi(Matrix3* p0, Point3* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bsj(Matrix3* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsk(CreateMouseCallBack* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* bsl();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* bsm(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsn(GraphicsWindow* p0, int p1, Point3* p2, Point3* p3, Point3* p4, int p5, int* p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HelperObject* bso(HelperObject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsp(HelperObject* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HitRegion* bsq(HitRegion* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompassRoseObject* bsr(HWND__* p0, int p1, CompassRoseObject* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe long bss(HWND__* p0, long p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompassRoseObject* bst(HWND__* p0, CompassRoseObject* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bsu(HWND__* p0, int p1, int p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ISpinnerControl* GetISpinner(HWND__* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsv(Matrix3* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* bsw(CStr* p0, sbyte* p1);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Box3* bsx(Box3* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Box3* bsy(Box3* p0, Point3* p1);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bsz(Box3* p0, float p1);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bta(void* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bsg(Point3* p0, Point3* p1, Matrix3* p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseISpinner(ISpinnerControl* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Matrix3* Inverse(Matrix3* p0, Matrix3* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MakeHitRegion(HitRegion* p0, int p1, int p2, int p3, IPoint2* p4);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interval* btb(Interval* p0, int p1, int p2);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CheckDlgButton(HWND__* p0, int p1, uint p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ObjectState* btc(ObjectState* p0, Object* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void btd(ObjectState* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint IsDlgButtonChecked(HWND__* p0, int p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe float Length(Point3* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bte(Point3* p0, Point3* p1, Point3* p2);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PostMessageA(HWND__* p0, uint p1, ulong p2, long p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interface_ID* bri(Interface_ID* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FPStaticInterface* btf(FPStaticInterface* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void btg(FPStaticInterface* p0);

	[DllImport(Macro1.DLN_MSVCRT__D1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FPValue* btk(am* p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe INode* btl(NatLightAssembly** p0, IObjCreate* p1, Class_ID* p2, Class_ID* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void btm(NatLightAssembly* p0, Control* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void btn(NatLightAssembly* p0, Control* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bto(NatLightAssembly* p0, Control* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe RefResult btp(ReferenceMaker* p0, int p1, ReferenceTarget* p2, int p3);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* CreateInstance(uint p0, Class_ID* p1);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int btq(CStr* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FPValue* btr(FPValue* p0);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bts(FPValue* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* brp(CStr* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* btu(CStr* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* btv(CStr* p0, int p1);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ExecuteMAXScriptScript(sbyte* p0, int p1, FPValue* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void btw(Control* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Control* btx(Control* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe long SendMessage(HWND__* p0, uint p1, ulong p2, long p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* _tcsrchr(sbyte* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe LocationDialog* bty(HWND__* p0, int p1, LocationDialog* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe LocationDialog* btz(HWND__* p0, LocationDialog* p1, int p2);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CenterWindow(HWND__* p0, HWND__* p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MoveToEx(HDC__* p0, int p1, int p2, tagPOINT* p3);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CloseHandle(void* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ScreenToClient(HWND__* p0, tagPOINT* p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int LineTo(HDC__* p0, int p1, int p2);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetParent(HWND__* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort bua();

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DeleteObject(void* p0);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* SelectObject(HDC__* p0, void* p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HDC__* GetDC(HWND__* p0);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SelectClipRgn(HDC__* p0, HRGN__* p1);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetCheckBox(HWND__* p0, int p1, int p2);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Rectangle(HDC__* p0, int p1, int p2, int p3, int p4);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int EndDialog(HWND__* p0, long p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetCursorPos(tagPOINT* p0);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HRGN__* CreateRectRgn(int p0, int p1, int p2, int p3);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HPEN__* CreatePen(int p0, int p1, uint p2);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetROP2(HDC__* p0, int p1);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetPixel(HDC__* p0, int p1, int p2);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HBRUSH__* CreateSolidBrush(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Object* bub(NatLightAssembly* p0, ClassDesc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Object* buc(NatLightAssembly* p0, ClassDesc* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bud(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bue(NatLightAssembly* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bug(NatLightAssembly* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buh(NatLightAssembly* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bui(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buj(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buk(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bul(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bum(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bun(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buo(NatLightAssembly* p0, Point3* p1, Point3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bup(NatLightAssembly* p0, int p1, int p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buq(NatLightAssembly* p0, int* p1, int* p2, int* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bur(NatLightAssembly* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bus(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void but(NatLightAssembly* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int buu(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* buv(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buw(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ap* bux(ap* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void buy(ap* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe aq* buz(aq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bva(aq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.ar* bvb(std.ar* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvc(std.ar* p0);

	[DllImport(Macro1.DLN_MSVCRT_2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bve(FPInterfaceDesc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Class_ID* brh(Class_ID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint bvf(Class_ID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint bvg(Class_ID* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bvh(Class_ID* p0, Class_ID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Class_ID* bvi(Class_ID* p0, Class_ID* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe INaturalLightClass* GetNaturalLightClassInterface(ClassDesc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NatLightAssembly* bvj(NatLightAssembly* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Class_ID* bvk(Class_ID* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MarketDefaults* GetMarketDefaults(sbyte* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ClassDesc* bvl(ClassDirectory* p0, uint p1, Class_ID* p2);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ClassDirectory* bvm(DllDir* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvn(Hold* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvo(Hold* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ClassDesc2* bvp(ClassDesc2* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvq(ClassDesc2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern float cos(float p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern float exp(float p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern float sin(float p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interval* btb(Interval* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvr(Interval* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interval* bvs(Interval* p0, Interval p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvt(ParamDimensionBase* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe RestoreObj* bvu(RestoreObj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvv(RestoreObj* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe PostLoadCallback* bvw(PostLoadCallback* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvx(PostLoadCallback* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _IMAGELIST* IsolationAwareImageList_Create(int p0, int p1, uint p2, int p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bvy(TimeChangeCallback* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Quat* brm(Quat* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe SetXFormPacket* bvz(SetXFormPacket* p0, Matrix3* p1, Matrix3* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe TimeChangeCallback* bwa(TimeChangeCallback* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int ABS(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ao* bwb(ao* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwc(ao* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bwd(ao* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bwe(ao* p0, int p1, INode** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe INode** bwf(ao* p0, long p1);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.al* bwg(std.al* p0);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwh(std.al* p0);

	[DllImport(Macro1.DLN_MSVCRT__D2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.al* bwi(std.al* p0, sbyte* p1);

	[DllImport(Macro1.DLN_MSVCRT__D2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* bwj(std.al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe SunMaster* bwk(HWND__* p0, int p1, SunMaster* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe SunMaster* bwl(HWND__* p0, SunMaster* p1, int p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwm(SingleRefMaker* p0, ReferenceTarget* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ReferenceTarget* bwn(SingleRefMaker* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseICustStatus(ICustStatus* p0);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetSavingVersion();

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ICustButton* GetICustButton(HWND__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwo(INode* p0, INodeTab* p1, SysNodeContext p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwp(NatLightAssembly* p0, int p1, Interval* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwq(NatLightAssembly* p0, SunMaster* p1, int p2, Interval* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwr(NatLightAssembly* p0, IDaylightSystem2.DaylightControlType p1);

	[DllImport(Macro1.DLN_EXT_3DS__3, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void QuatToEuler(Quat* p0, float* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bws(ReferenceTarget* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ReferenceTarget* bwt(ReferenceTarget* p0);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AnimateOff();

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetDlgFont(HWND__* p0, HFONT__* p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwu(Matrix3* p0, float p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bwv(Matrix3* p0, float p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bww(Matrix3* p0, Point3* p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Matrix3* bwx(Matrix3* p0, Matrix3* p1, Matrix3* p2);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* bwy(Matrix3* p0, Point3* p1, Point3* p2);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ISliderControl* SetupFloatSlider(HWND__* p0, int p1, int p2, float p3, float p4, float p5, int p6);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ResumeAnimate();

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetLocalTime(_SYSTEMTIME* p0);

	[DllImport(Macro1.DLN_MSVCRT_1, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IParamBlock* CreateParameterBlock(ParamBlockDescID* p0, int p1, uint p2);

	[DllImport(Macro1.DLN_MSVCRT__D2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int LoadMAXFileIcon(sbyte* p0, _IMAGELIST* p1, uint p2, int p3);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MaxSDK.SingleWeakRefMaker* bwz(MaxSDK.SingleWeakRefMaker* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxa(MaxSDK.SingleWeakRefMaker* p0);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ICustStatus* GetICustStatus(HWND__* p0);

	[DllImport(Macro1.DLN_EXT_3DS__3, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void EulerToQuat(float* p0, Quat* p1);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void SuspendAnimate();

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxb(Quat* p0, Matrix3* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxc(Hold* p0, RestoreObj* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxd(Hold* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bxe(Hold* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxf(Hold* p0, sbyte* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxg(Hold* p0);

	[DllImport(Macro1.DLN_EXT_3DS__3, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void decomp_affine(Matrix3 p0, AffineParts* p1);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FPInterface* GetCOREInterface(Interface_ID* p0);

	[DllImport(Macro1.DLN_MSVCRT__D2, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern float cosf(float p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Point3* Normalize(Point3* p0, Point3* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* bxh(Control* p0, uint p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IParamBlock* UpdateParameterBlock(ParamBlockDescID* p0, int p1, IParamBlock* p2, ParamBlockDescID* p3, int p4, uint p5);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int EnableWindow(HWND__* p0, int p1);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int _itoa_s(int p0, sbyte* p1, ulong p2, int p3);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseICustButton(ICustButton* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxi(ClassDesc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe an* bxj(an* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxk(CommandMode* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxl(MouseCallBack* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HICON__* SetCursor(HICON__* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxm(ReferenceMaker* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IPoint2* bxn(IPoint2* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe BaseInterfaceServer* bxo(BaseInterfaceServer* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ReferenceMaker* bxp(ReferenceMaker* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe RefResult bxq(ReferenceMaker* p0);

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe RefResult bxr(ReferenceMaker* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetUpSun(uint p0, Class_ID* p1, Interface* p2, GenLight* p3, Point3* p4);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxs(BaseInterfaceServer* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interface9* GetCOREInterface9();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MessageBox(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe tm* bxt(long* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe long bxu(tm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe long bxv(long* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ap* bux(ap* p0, ap* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bxw(ap* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bxx(ap* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bxy(ap* p0, int p1, WeatherDataPeriod* p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ap* bxz(ap* p0, ap* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe WeatherDataPeriod* bya(ap* p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int byb(aq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byc(aq* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int byd(aq* p0, int p1, std.du** p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du** bye(aq* p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du* byf(std.du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byg(std.du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byh(std.du* p0, std.du.dw* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byi(std.du* p0, std.du.dw* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byj(std.du* p0, DaylightWeatherData* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byk(std.du* p0, std.du.dw* p1, std.du.dv p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byl(std.du* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ulong bym(std.ar* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe DaylightWeatherData* byn(std.ar* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byo(std.ar* p0, DaylightWeatherData* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byp(std.ar* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byq(std.du.dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe DaylightWeatherData* byr(std.du.dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe DaylightWeatherData* bys(std.du.dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byt(std.du.dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.du.dw* byu(std.du.dw* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool byv(std.du.dv* p0, std.du.dv* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool byw(std.du.dv* p0, std.du.dv* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byx(std.at* p0);

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport(Macro1.DLN_EXT_3DS__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetTicksPerFrame();

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Interface10* GetCOREInterface10();

	[DllImport(Macro1.DLN_EXT_3DS__5, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* bsw(CStr* p0, char* p1);

	[DllImport(Macro1.DLN_EXT_3DS__3, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* bsw(CStr* p0, CStr* p1);

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetObject(void* p0, int p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsolationAwareGetOpenFileNameA(tagOFNA* p0);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* byy(bmmHistoryList* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void byz(ew* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe WeatherFileDialog* bza(HWND__* p0, int p1, WeatherFileDialog* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe WeatherFileDialog* bzb(HWND__* p0, WeatherFileDialog* p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe WeatherFileDialog.SetPeriodData* bzc(HWND__* p0, int p1, WeatherFileDialog.SetPeriodData* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe WeatherFileDialog.SetPeriodData* bzd(HWND__* p0, WeatherFileDialog.SetPeriodData* p1, int p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetScreenHeight();

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Box2* bze(Box2* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DLGetTextExtent(HDC__* p0, sbyte* p1, tagSIZE* p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* bzf(CStr* p0, CStr* p1, CStr* p2);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int bzg(CStr* p0, CStr* p1);

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _ismbcdigit(uint p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe ISliderControl* GetISlider(HWND__* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe MaxSDK.Util.Path* bzh(MaxSDK.Util.Path* p0, sbyte* p1);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzi(MaxSDK.Util.Path* p0);

	[DllImport(Macro1.DLN_EXT_MAXSCRIPT__4, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CStr* bzj(MaxSDK.Util.Path* p0, CStr* p1);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe FilterList* bzk(FilterList* p0);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzl(FilterList* p0, sbyte* p1);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* bzm(FilterList* p0);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int GetScreenWidth();

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

	[DllImport(Macro1.DLN_GDI32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DPtoLP(HDC__* p0, tagPOINT* p1, int p2);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IFileResolutionManager* bzn();

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int atoi(sbyte* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzo(bmmHistoryList* p0, HWND__* p1, HWND__* p2, int p3);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzp(bmmHistoryList* p0);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzq(bmmHistoryList* p0);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzr(bmmHistoryList* p0);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzs(bmmHistoryList* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport(Macro1.DLN_MAXUTIL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void bzt(bmmHistoryList* p0, sbyte* p1);

	[DllImport(Macro1.DLN_EXT_MAX_CORE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseISlider(ISliderControl* p0);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetWindowTextA(HWND__* p0, sbyte* p1);

	[DllImport(Macro1.DLN_USER32, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetWindow(HWND__* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[DllImport(Macro1.DLN_MSCOREE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bzu(string p0, Exception p1);

	[DllImport(Macro1.DLN_MSCOREE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bzu(string p0);

	[DllImport(Macro1.DLN_MSCOREE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bzv();

	[DllImport(Macro1.DLN_MSCOREE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bzw(Exception p0, Exception p1);

	[DllImport(Macro1.DLN_MSCOREE, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void bzx(EventHandler p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport(Macro1.DLN_MSVCRT__T, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.al* bwg(std.al* p0, std.al* p1);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* p0);

	[DllImport(Macro1.DLN_MSVCR_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* p0);

	[DllImport(Macro1.DLN_MSVCRT_, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	internal static double rtd(double rang)
	{
		// Radians to degrees, using 6.283185307 for 2π. Example: 1.5707963 gives 90.
		return rang * 360.0 / 6.2831853069999999;
	}

	/// <summary>
	/// Returns 1 for a leap year and 0 otherwise. It takes the difference between the Gregorian day
	/// counts at the end of year and at the end of year-1. Example: 2000 gives 366 days and returns
	/// 1; 1900 gives 365 and returns 0.
	/// </summary>
	internal static int isleap(int year)
	{
		// cents is year*365 plus the leap days through the end of year under the Gregorian rule.
		// The same sum for the previous year is subtracted below.
		int cents = year / 400 + year * 365 - year / 100 + year / 4;
		year--;
		int c = year / 400 + year * 365 - year / 100 + year / 4;
		return ((cents - c == 366) ? 1 : 0);
	}

	/// <summary>
	/// Turns a Julian day number into a calendar date through a chain of integer truncations. Each
	/// cast is part of the method, and rounding any of them instead shifts the date. Example:
	/// 2451544.5 gives 1 January 2000.
	/// </summary>
	internal static unsafe void julian2gregorian(double jdate, int* month, int* day, int* year)
	{
		// Julian days begin at noon, so adding half a day makes the whole part count midnights. a
		// is then the fraction of the day past midnight.
		jdate = jdate + 0.5;
		int i;
		int luno;
		int aux;
		double auxx;
		i = (int)jdate;
		double g = i;
		double a = jdate - g;
		// Day numbers above 2299160 get the century correction. alpha - alpha/4 is the number of
		// century leap days dropped; for 2451545 that is 15 - 3 = 12. Up to and including 2299160
		// the count is used unchanged.
		if (i > 2299160)
		{
			int alpha = (int)((g - 1867216.25) / 36524.25);
			luno = alpha - alpha / 4 + i + 1;
		}
		else
		{
			luno = i;
		}
		// The 1524 offset and the 122.1 below shift the count so each year starts in March,
		// putting the leap day last. As a result aux runs from 4 to 15.
		luno += 1524;
		int year1 = (int)((luno - 122.1) / 365.25);
		int temp = (int)(year1 * 365.25);
		auxx = luno - temp;
		// 30.6001 is used instead of 30.6 so that floating-point truncation does not land one
		// month short on an exact month boundary.
		aux = (int)(auxx / 30.6001);
		// The day adds the fraction a plus 0.5, so half a day or more past midnight rounds up:
		// 2451545.0 (noon) gives 2 January. aux values 14 and 15 map to January and February.
		// Those months belong to the following year, which is why the year subtracts 4715 instead
		// of 4716 for them.
		double month1 = aux;
		*day = (int)(auxx + a - (int)(month1 * 30.6001) + 0.5);
		*month = ((month1 >= 13.5) ? (aux - 13) : (aux - 1));
		*year = ((*month > 2.5) ? (year1 - 4716) : (year1 - 4715));
	}

	internal static unsafe void sunrad_horizontal(double* az, double* alt, double* s_time, double sunra, double sundec, double longitude, double latitude, double jdate, double jtime)
	{
		// gmst is Greenwich sidereal time in radians. jdate - jtime gives whole days from the
		// epoch constant 2447891.5, and jtime is read as a fraction of a day. The time term is
		// scaled by 24.0657 sidereal hours per solar day. The sum in hours is turned into degrees
		// (×360/24) and then radians. It is never reduced to one turn, and the sine and cosine
		// below do not need it to be.
		double gmst = ((jdate - jtime - 2447891.5) * 0.065709824299999998 + 6.6265313 + jtime * 24.065709840000001) * 360.0 / 24.0 * 6.2831853069999999 / 360.0;
		// Longitude is subtracted from sidereal time, so it is taken in radians with west
		// positive. ah is the sun's hour angle, and latitude and both sun coordinates are also in
		// radians.
		double ah = gmst - longitude - sunra;
		double auxx1 = Math.Cos(sundec);
		// saz is the east component and n (a few lines below) the north component of the sun's
		// direction, projected onto the horizon plane. Their ratio gives the azimuth below.
		double saz = -(Math.Sin(ah) * auxx1);
		double gaux;
		double flip = Math.Cos(latitude);
		double h = Math.Sin(sundec);
		double laux = Math.Cos(ah) * auxx1;
		double m = Math.Sin(latitude);
		double n = flip * h - m * laux;
		*alt = Math.Asin(laux * flip + m * h);
		// Quadrant fix so the azimuth lands in [0, 2π), counted from north through east. A
		// non-positive n adds π, and a positive n with a non-positive saz adds 2π. With n exactly
		// 0 the division gives ±infinity and Atan returns ±π/2. With saz also 0 (sun at the
		// zenith) the division is 0/0 and the azimuth is NaN.
		if (n <= 0.0)
		{
			gaux = 3.1415927410125732;
		}
		else
		{
			if (saz <= 0.0)
			{
				gaux = 6.2831854820251465;
			}
			else
			{
				gaux = 0.0;
			}
		}
		*az = Math.Atan(saz / n) + gaux;
		// Hour angle from radians to hours, via degrees divided by 15. Example: 0.3927 rad is
		// 22.5°, or 1.5 h.
		ah = ah * 360.0 / 6.2831853069999999 * 0.06666666666666667;
		// Adding 12 makes the meridian crossing (hour angle 0) read as 12:00. The %24 folds whole
		// days out of a large positive hour angle while the fraction is kept, so 1.5 h gives 13.5.
		double h1 = Math.Floor(ah);
		*s_time = ((int)h1 + 12) % 24 + (ah - h1);
	}

	internal static unsafe void precess(double* ra, double* dec, double jdate)
	{
		double t, s, r, q, p, n, m, l, k, j;
		// i counts days from the same epoch constant that sunrad_horizontal uses.
		double i = jdate - 2447891.5;
		// k and n are angles in radians that move linearly with i. k starts at 318.5° and falls
		// 0.053° a day. n starts at 1249.0972/360 rad (about 198.8°) and rises 1.971° a day.
		k = (318.5 - i * 0.053) * 6.2831853069999999 / 360.0;
		n = (i * 1.971 * 6.2831853069999999 + 1249.0972390316) / 360.0;
		// m and l are small offsets in degrees: |m| is at most 0.0052 and |l| at most 0.0028. They
		// are turned into radians only when applied.
		m = Math.Sin(k) * (0.0 - 0.0048) - Math.Sin(n) * 0.0004;
		l = Math.Cos(k) * 0.0026 + Math.Cos(n) * 0.0002;
		// ee is taken as degrees and scaled to radians.
		j = ee * 6.2831853069999999 / 360.0;
		p = *ra;
		// h depends on the right ascension before correction. It must therefore be worked out
		// before *ra is overwritten.
		double h = Math.Sin(j) * Math.Cos(p) * m + Math.Sin(p) * l;
		// g is the tangent of the declination as passed in. *dec is written only at the end, so
		// that both corrections use the original value.
		double g = Math.Tan(*dec);
		// t is the corrected right ascension. It is stored straight away, then folded into one
		// turn below.
		t = ((Math.Cos(j) + Math.Sin(j) * Math.Sin(p) * g) * m - Math.Cos(p) * g * l) * 6.2831853069999999 / 360.0 + p;
		*ra = t;
		r = Math.Cos(t);
		// Fold t into [0, 2π) with the same quadrant rule as the azimuth. Example: t = -0.1 has a
		// positive cosine and a negative sine, so 2π is added, giving about 6.183. When cos t is
		// exactly 0 the division yields ±infinity and Atan gives ±π/2.
		if (r <= 0.0)
		{
			s = 3.1415927410125732;
		}
		else
		{
			if (Math.Sin(t) <= 0.0)
			{
				q = 6.2831854820251465;
			}
			else
			{
				q = 0.0;
			}
			s = q;
		}
		*ra = Math.Atan(Math.Sin(t) / r) + s;
		*dec = h * 6.2831853069999999 / 360.0 + *dec;
	}

	internal static unsafe void CompassRoseGetClassName(CompassRoseObject* @this, CStr* s)
	{
		bsw(s, bsm(1u));
	}

	internal static unsafe Interval* CompassRoseGetValidity(CompassRoseObject* @this, Interval* i, int t)
	{
		// The interval spans int.MinValue to int.MaxValue, the widest time range, so the rose
		// reports itself valid at every time whatever t is.
		btb(i, -2147483648, 2147483647);
		return i;
	}

	/// <summary>
	/// Reports that no conversion is possible. CompassRoseConvertToType matches this by returning
	/// null.
	/// </summary>
	internal static unsafe int CompassRoseCanConvertToType(CompassRoseObject* @this, Class_ID* obtype)
	{
		return 0;
	}

	internal static unsafe Object* CompassRoseConvertToType(CompassRoseObject* @this, int t, Class_ID* obtype)
	{
		return null;
	}

	internal static unsafe int CompassRoseNumRefs(CompassRoseObject* @this)
	{
		return 1;
	}

	internal static unsafe int CompassRoseNumSubs(CompassRoseObject* @this)
	{
		return 1;
	}

	/// <summary>
	/// Must return the same pair as CompassRoseClassDescClassID. The host pairs an object with its
	/// class description through this ID, and saved scenes record it.
	/// </summary>
	internal static unsafe Class_ID* CompassRoseClassID(CompassRoseObject* @this, Class_ID* cid)
	{
		brh(cid, 1761681026u, 90319629u);
		return cid;
	}

	internal static unsafe sbyte* CompassRoseGetObjectName(CompassRoseObject* @this)
	{
		return bsm(61u);
	}

	internal static unsafe void CompassRoseCreateCallBackDestroy(CompassRoseObjCreateCallBack* @this)
	{
		bsk((CreateMouseCallBack*)@this);
	}

	internal static unsafe RefResult CompassRoseNotifyRefChanged(CompassRoseObject* @this, Interval changeInt, ReferenceTarget* hTarget, ulong* partID, uint message)
	{
		return RefResult.REF_SUCCEED;
	}

	internal static unsafe int CompassRoseClassDescIsPublic(CompassRoseObjClassDesc* @this)
	{
		return 1;
	}

	/// <summary>
	/// Allocates 216 raw bytes with bry and constructs in place with azm. If the constructor
	/// throws, flag stays false and the finally block frees the block through brz before the
	/// exception continues. A null allocation returns null without constructing. The byte count has
	/// to match the size of CompassRoseObject.
	/// </summary>
	internal static unsafe void* CompassRoseClassDescCreate(CompassRoseObjClassDesc* @this, int loading)
	{
		CompassRoseObject* obj = (CompassRoseObject*)bry(216uL);
		bool flag = false;
		CompassRoseObject* result;
		try
		{
			result = (obj != null) ? azm(obj) : null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&brz, obj);
			}
		}
		return result;
	}

	internal static unsafe sbyte* CompassRoseClassDescClassName(CompassRoseObjClassDesc* @this)
	{
		return bsm(47u);
	}

	internal static unsafe uint CompassRoseClassDescSuperClassID(CompassRoseObjClassDesc* @this)
	{
		// Same superclass ID as NatLightAssemblyClassDescSuperClassID.
		return 80u;
	}

	internal static unsafe Class_ID* CompassRoseClassDescClassID(CompassRoseObjClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 1761681026u, 90319629u);
		return cid;
	}

	/// <summary>
	/// Only a nonzero fileReset restores js to 1 and kk to 10. Any other reset leaves the last
	/// values in place.
	/// </summary>
	internal static unsafe void CompassRoseClassDescResetClassParams(CompassRoseObjClassDesc* @this, int fileReset)
	{
		if (fileReset != 0)
		{
			js = 1;
			kk = 10f;
		}
	}

	internal static unsafe void IDaylightSystemFactoryFree(IDaylightSystemFactory* @this)
	{
		btg((FPStaticInterface*)@this);
	}

	internal static unsafe void IDaylightSystemFactory2Free(IDaylightSystemFactory2* @this)
	{
		btg((FPStaticInterface*)@this);
	}

	internal static unsafe DaylightSystemFactory2* GetDaylightSystemFactoryInstance()
	{
		return oz;
	}

	internal static unsafe int DayMasterClassDescIsPublic(DayMasterClassDesc* @this)
	{
		return 1;
	}

	/// <summary>
	/// Builds the same 288-byte SunMaster as SunMasterClassDescCreate, with the same free-on-throw
	/// rule. The bool passed to bhh (true here, false there) is the only difference between the two
	/// at creation.
	/// </summary>
	internal static unsafe void* DayMasterClassDescCreate(DayMasterClassDesc* @this, int loading)
	{
		SunMaster* obj = (SunMaster*)bry(288uL);
		bool flag = false;
		SunMaster* result;
		try
		{
			result = (obj != null) ? bhh(obj, true) : null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&brz, obj);
			}
		}
		return result;
	}

	internal static unsafe sbyte* DayMasterClassDescClassName(DayMasterClassDesc* @this)
	{
		return bsm(59u);
	}

	internal static unsafe uint DayMasterClassDescSuperClassID(DayMasterClassDesc* @this)
	{
		return 96u;
	}

	internal static unsafe Class_ID* DayMasterClassDescClassID(DayMasterClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 403996085u, 552694164u);
		return cid;
	}

	/// <summary>
	/// Copy, CommitValue and RestoreValue leave the controller unchanged. With IsKeyable and
	/// IsAnimated returning 0, it holds no keys of its own.
	/// </summary>
	internal static unsafe void SlaveControlCopy(SlaveControl* @this, Control* from)
	{
	}

	internal static unsafe void SlaveControlCommitValue(SlaveControl* @this, int t)
	{
	}

	internal static unsafe void SlaveControlRestoreValue(SlaveControl* @this, int t)
	{
	}

	internal static unsafe int SlaveControlIsKeyable(SlaveControl* @this)
	{
		return 0;
	}

	internal static unsafe int SlaveControlIsAnimated(SlaveControl* @this)
	{
		return 0;
	}

	internal static unsafe int SlaveControlIsLeaf(SlaveControl* @this)
	{
		return 1;
	}

	internal static unsafe int SlaveControlIsReplaceable(SlaveControl* @this)
	{
		return 0;
	}

	internal static unsafe int SlaveControlCanCopyAnim(SlaveControl* @this)
	{
		return 1;
	}

	internal static unsafe int SlaveControlNumRefs(SlaveControl* @this)
	{
		return 1;
	}

	internal static unsafe RefResult SlaveControlNotifyRefChanged(SlaveControl* @this, Interval changeInt, ReferenceTarget* hTarget, ulong* partID, uint message)
	{
		return RefResult.REF_SUCCEED;
	}

	internal static unsafe int DaySlaveControlFloatClassDescIsPublic(DaySlaveControlFloatClassDesc* @this)
	{
		return 0;
	}

	internal static unsafe sbyte* DaySlaveControlFloatClassDescClassName(DaySlaveControlFloatClassDesc* @this)
	{
		return bsm(58u);
	}

	internal static unsafe uint DaySlaveControlFloatClassDescSuperClassID(DaySlaveControlFloatClassDesc* @this)
	{
		return 36867u;
	}

	/// <summary>
	/// Shares its class ID with DaySlaveControlMatrix3ClassDescClassID. The superclass IDs differ
	/// (36867 and 36872), and the host tells classes apart by superclass ID and class ID together.
	/// </summary>
	internal static unsafe Class_ID* DaySlaveControlFloatClassDescClassID(DaySlaveControlFloatClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 898780880u, 1506740124u);
		return cid;
	}

	internal static unsafe int DaySlaveControlMatrix3ClassDescIsPublic(DaySlaveControlMatrix3ClassDesc* @this)
	{
		return 0;
	}

	internal static unsafe sbyte* DaySlaveControlMatrix3ClassDescClassName(DaySlaveControlMatrix3ClassDesc* @this)
	{
		return bsm(7u);
	}

	internal static unsafe uint DaySlaveControlMatrix3ClassDescSuperClassID(DaySlaveControlMatrix3ClassDesc* @this)
	{
		return 36872u;
	}

	internal static unsafe Class_ID* DaySlaveControlMatrix3ClassDescClassID(DaySlaveControlMatrix3ClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 898780880u, 1506740124u);
		return cid;
	}

	internal static unsafe int NatLightAssemblyIsPublic(NatLightAssembly* @this)
	{
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsClassIdSet(Class_ID* id)
	{
		// A Class_ID counts as unset only when bvf reads uint.MaxValue and bvg reads 0. Every
		// other pair counts as set, including 0 and 0.
		bool result;
		if (bvf(id) != uint.MaxValue || bvg(id) != 0)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	internal static unsafe int NatLightAssemblyClassDescIsPublic(NatLightAssemblyClassDesc* @this)
	{
		return 0;
	}

	/// <summary>
	/// Same allocate, construct and free-on-throw pattern as the other creators, with 520 bytes and
	/// bvj.
	/// </summary>
	internal static unsafe void* NatLightAssemblyClassDescCreate(NatLightAssemblyClassDesc* @this, int loading)
	{
		NatLightAssembly* obj = (NatLightAssembly*)bry(520uL);
		bool flag = false;
		NatLightAssembly* result;
		try
		{
			result = (obj != null) ? bvj(obj) : null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&brz, obj);
			}
		}
		return result;
	}

	internal static unsafe sbyte* NatLightAssemblyClassDescClassName(NatLightAssemblyClassDesc* @this)
	{
		return bsm(48u);
	}

	internal static unsafe uint NatLightAssemblyClassDescSuperClassID(NatLightAssemblyClassDesc* @this)
	{
		return 80u;
	}

	internal static unsafe Class_ID* NatLightAssemblyClassDescClassID(NatLightAssemblyClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 1243508203u, 835157335u);
		return cid;
	}

	internal static unsafe int SlaveControlFloatClassDescIsPublic(SlaveControlFloatClassDesc* @this)
	{
		return 0;
	}

	internal static unsafe sbyte* SlaveControlFloatClassDescClassName(SlaveControlFloatClassDesc* @this)
	{
		return bsm(58u);
	}

	internal static unsafe uint SlaveControlFloatClassDescSuperClassID(SlaveControlFloatClassDesc* @this)
	{
		return 36867u;
	}

	/// <summary>
	/// Shares its class ID with SlaveControlMatrix3ClassDescClassID. The differing superclass IDs
	/// keep the two classes apart.
	/// </summary>
	internal static unsafe Class_ID* SlaveControlFloatClassDescClassID(SlaveControlFloatClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 2011375406u, 326398048u);
		return cid;
	}

	internal static unsafe int SlaveControlMatrix3ClassDescIsPublic(SlaveControlMatrix3ClassDesc* @this)
	{
		return 0;
	}

	internal static unsafe sbyte* SlaveControlMatrix3ClassDescClassName(SlaveControlMatrix3ClassDesc* @this)
	{
		return bsm(7u);
	}

	internal static unsafe uint SlaveControlMatrix3ClassDescSuperClassID(SlaveControlMatrix3ClassDesc* @this)
	{
		return 36872u;
	}

	internal static unsafe Class_ID* SlaveControlMatrix3ClassDescClassID(SlaveControlMatrix3ClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 2011375406u, 326398048u);
		return cid;
	}

	/// <summary>
	/// Has to agree with the 96 returned by SunMasterClassDescSuperClassID and
	/// DayMasterClassDescSuperClassID.
	/// </summary>
	internal static unsafe uint SunMasterSuperClassID(SunMaster* @this)
	{
		return 96u;
	}

	internal static unsafe int CityRestoreSize(CityRestore* @this)
	{
		// Byte size reported to the undo system for this restore record. It should be kept in step
		// with the data the record holds.
		return 176;
	}

	internal static unsafe int ManualRestoreSize(ManualRestore* @this)
	{
		return 104;
	}

	internal static void SetSharedFlag([MarshalAs(UnmanagedType.U1)] bool value)
	{
		ahq = value;
	}

	/// <summary>
	/// Turns a longitude in degrees (east positive) into a whole-hour zone. Each zone is 15° wide
	/// and centred on a multiple of 15°. Examples: 120 gives 8, -75 gives -5, 0 gives 0.
	/// </summary>
	internal static int getTimeZone(float longi)
	{
		float fLONG = longi;
		// Values beyond ±180 have 360 times the truncated quotient by 180 removed. Example: 190
		// becomes -170.
		if (longi > 180.0 || longi < -180.0)
		{
			fLONG = (float)(longi - (int)((double)longi / 180.0) * 360.0);
		}
		// After negation each branch truncates toward zero. The 7.5 offset puts the zone
		// boundaries at ±7.5°, ±22.5° and so on. A boundary value goes to the outer zone: 7.5
		// gives 1 and -7.5 gives -1.
		fLONG *= -1;
		if (fLONG >= 0.0)
		{
			return (int)((fLONG + 7.5) / -15.0);
		}
		return (int)((7.5 - fLONG) / 15.0);
	}

	internal static unsafe void TimeDimensionDestroy(TimeDimension* @this)
	{
		bvt((ParamDimensionBase*)@this);
	}

	internal static unsafe void ParamDimensionDestroy(ParamDimension* @this)
	{
		bvt((ParamDimensionBase*)@this);
	}

	internal static unsafe int SunMasterNumRefs(SunMaster* @this)
	{
		// SunMaster reports 5 references, indexed 0 to 4. Any reference index used for it has to
		// stay in that range.
		return 5;
	}

	internal static unsafe INodeTab* INodeTabInit(INodeTab* @this)
	{
		bwb((ao*)@this);
		return @this;
	}

	internal static unsafe void INodeTabFree(INodeTab* @this)
	{
		bwc((ao*)@this);
	}

	internal static unsafe void SunMasterPostLoadDestroy(SunMasterPostLoad* @this)
	{
		bvx((PostLoadCallback*)@this);
	}

	internal static unsafe void SlaveControlPostLoadDestroy(SlaveControlPostLoad* @this)
	{
		bvx((PostLoadCallback*)@this);
	}

	internal static unsafe uint LegacySlaveControlPosClassDescSuperClassID(LegacySlaveControlPosClassDesc* @this)
	{
		return 36875u;
	}

	internal static unsafe sbyte* LegacySlaveControlPosClassDescClassName(LegacySlaveControlPosClassDesc* @this)
	{
		return null;
	}

	internal static unsafe uint LegacyDaySlaveControlPosClassDescSuperClassID(LegacyDaySlaveControlPosClassDesc* @this)
	{
		return 36875u;
	}

	internal static unsafe sbyte* LegacyDaySlaveControlPosClassDescClassName(LegacyDaySlaveControlPosClassDesc* @this)
	{
		return null;
	}

	internal static unsafe void SlaveControlMatrix3ClassDescReset(SlaveControlMatrix3ClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void DaySlaveControlMatrix3ClassDescReset(DaySlaveControlMatrix3ClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void SunMasterClassDescReset(SunMasterClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void DayMasterClassDescReset(DayMasterClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void LegacySlaveControlPosClassDescReset(LegacySlaveControlPosClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void SlaveControlFloatClassDescReset(SlaveControlFloatClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void LegacyDaySlaveControlPosClassDescReset(LegacyDaySlaveControlPosClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void DaySlaveControlFloatClassDescReset(DaySlaveControlFloatClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe void CompassRoseObjClassDescReset(CompassRoseObjClassDesc* @this)
	{
		bxi((ClassDesc*)@this);
	}

	internal static unsafe int SunMasterClassDescIsPublic(SunMasterClassDesc* @this)
	{
		return 1;
	}

	/// <summary>
	/// Same 288-byte SunMaster as DayMasterClassDescCreate, but with false passed to bhh.
	/// </summary>
	internal static unsafe void* SunMasterClassDescCreate(SunMasterClassDesc* @this, int loading)
	{
		SunMaster* obj = (SunMaster*)bry(288uL);
		bool flag = false;
		SunMaster* result;
		try
		{
			result = (obj != null) ? bhh(obj, false) : null;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)&brz, obj);
			}
		}
		return result;
	}

	internal static unsafe sbyte* SunMasterClassDescClassName(SunMasterClassDesc* @this)
	{
		return bsm(11u);
	}

	internal static unsafe uint SunMasterClassDescSuperClassID(SunMasterClassDesc* @this)
	{
		return 96u;
	}

	internal static unsafe Class_ID* SunMasterClassDescClassID(SunMasterClassDesc* @this, Class_ID* cid)
	{
		brh(cid, 1486317326u, 1639252109u);
		return cid;
	}

	internal static unsafe int SunMasterCreateModeGetNumStages(SunMasterCreateMode* @this)
	{
		return 9;
	}

	internal static unsafe int SunMasterCreateModeID(SunMasterCreateMode* @this)
	{
		// Fixed command-mode ID. It has to stay distinct from the other command modes active in
		// the host.
		return 1352478195;
	}

	internal static unsafe ChangeForegroundCallback* SunMasterCreateModeChangeFgProc(SunMasterCreateMode* @this)
	{
		// The value 1 cast to a pointer is a marker, not an object, and must never be
		// dereferenced.
		return (ChangeForegroundCallback*)1L;
	}

	internal static unsafe int SunMasterCreationManagerStart(SunMasterCreationManager* @this)
	{
		return 2;
	}

	internal static unsafe DimType TimeDimensionDimension(TimeDimension* @this)
	{
		return DimType.DIM_CUSTOM;
	}

	/// <summary>
	/// The internal value is seconds since midnight, shown as hours. Negative values show as 0.
	/// Values of 86400 or more are clamped to 86399, so the display stays just under 24 (about
	/// 23.9997). Example: 45000 s shows as 12.5.
	/// </summary>
	internal static unsafe float TimeDimensionDisplayValue(TimeDimension* @this, float value)
	{
		if (value < 0f)
		{
			return 0f;
		}
		if (value >= 86400f)
		{
			value = 86399f;
		}
		return value / 3600f;
	}

	/// <summary>
	/// Inverse of the display conversion, from hours to seconds, kept in 0 to 86399. An entry of 24
	/// or more stores 86399, so the end-of-day midnight cannot be entered.
	/// </summary>
	internal static unsafe float TimeDimensionInternalValue(TimeDimension* @this, float value)
	{
		if (value < 0f)
		{
			return 0f;
		}
		if (value >= 24f)
		{
			return 86399f;
		}
		return value * 3600f;
	}

	internal static unsafe void FreeManagedString(ManagedServices.es* @this)
	{
		brq((CStr*)@this);
	}

	internal static unsafe void DestroyEt(std.et* @this)
	{
		byx((std.at*)@this);
	}

	internal static unsafe void DestroyEu(std.eu* @this)
	{
		byx((std.at*)@this);
	}

	internal static unsafe void DestroyEv(std.ev* @this)
	{
		byx((std.at*)@this);
	}

	internal static unsafe void DestroyFilterList(FilterList* @this)
	{
		byz((ew*)@this);
	}

	internal static unsafe void SetLocationText(HWND__* hWnd, sbyte* text)
	{
		// InvalidateRect with erase set clears the old text's background before the new text is
		// drawn.
		SetWindowTextA(hWnd, text);
		InvalidateRect(hWnd, null, 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckNativeLoadReason()
	{
		// Returns false only when the DllMain reason is 0 or 1 (process detach or attach) and no
		// vcclrit reason was recorded. uint.MaxValue marks a reason that was never set, and an
		// unset DllMain reason returns true.
		int num;
		if (__native_dllmain_reason != uint.MaxValue)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		if (num == 0)
		{
			return true;
		}
		int num2;
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		if (num2 != 0)
		{
			return true;
		}
		int num3;
		if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}
		return num3 != 0;
	}

	internal static unsafe int _evaluate_app_domain_callback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldInitialize()
	{
		int num;
		if ((bpq() && !axi) || (bpr() && !axl && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static void ResetInitialized()
	{
		initialized = 0;
	}

	internal static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	internal static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	internal static void ResetVtablesInitState()
	{
		vtablesInitState = b.Progress.State.Idle;
	}

	internal static void ResetPerProcessInitState()
	{
		perProcessInitState = b.Progress.State.Idle;
	}

	internal static void ResetPerAppDomainInitState()
	{
		perAppDomainInitState = b.Progress.State.Idle;
	}

	internal static void ResetNativeInitState()
	{
		nativeInitState = b.Progress.State.Idle;
	}

	internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* languageSupport)
	{
		SetHandleText((fd*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bpt();
	}

	[DebuggerStepThrough]
	internal static unsafe void RegisterDomainUnload(b.LanguageSupport* languageSupport)
	{
		SetHandleText((fd*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		bzx(new EventHandler(__DomainUnloaded));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _cexit runs only while axp is set. Afterwards the startup state returns to __uninitialized
	/// and axp is cleared, so a later load can start native setup again. axi and axl are cleared in
	/// every case.
	/// </summary>
	internal static unsafe int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		axi = false;
		if (axp)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			axp = false;
		}
		axl = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void __DomainUnloaded(object source, EventArgs arguments)
	{
		// initialized keeps an unload that arrives before setup finished from doing anything.
		// Interlocked.Exchange on uninitialized lets only the first unload event through. axm
		// counts successful InitializeModule entries. bqk runs only when that count reaches 0, and
		// only after this domain's exit callbacks.
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref axm) == 0;
			_app_exit_callback();
			if (flag)
			{
				bqk();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void UninitializeAfterFailure(b.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			// Same decrement and order as __DomainUnloaded. If this cleanup throws, bzw receives
			// both the original failure and the new one so that neither is lost.
			bool flag = Interlocked.Decrement(ref axm) == 0;
			RunAppExitCallback();
			if (flag)
			{
				bqk();
			}
		}
		catch (Exception ex)
		{
			bzw(innerException, ex);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void InitializeModule(b.LanguageSupport* languageSupport)
	{
		bool flag = false;
		// The axm increment and flag = true sit in the finally of an empty try inside a
		// constrained region. A thread abort cannot fall between them, so the catch undoes the
		// count exactly when it was taken.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// The message is set before each stage, so the text handed to bzu names the stage that
			// failed.
			SetHandleText((fd*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref axm);
				flag = true;
			}
			bqh(languageSupport);
		}
		catch (Exception value)
		{
			if (flag)
			{
				UninitializeAfterFailure(languageSupport, value);
			}
			// Runs after any undo of the count. The stage message and the caught exception go to
			// bzu together.
			bzu(GetHandleText((fd*)languageSupport), value);
		}
	}

	internal static unsafe b.LanguageSupport* LanguageSupportInit(b.LanguageSupport* @this)
	{
		AllocHandle((fd*)@this);
		return @this;
	}

	internal static unsafe void LanguageSupportFree(b.LanguageSupport* @this)
	{
		FreeHandle((fd*)@this);
	}

	[DebuggerStepThrough]
	internal static unsafe fd* AllocHandle(fd* @this)
	{
		// The handle starts with a null target and is stored as a raw 64-bit value in the first 8
		// bytes of @this. SetHandleText and GetHandleText rebuild it from there, so AllocHandle
		// must run first and FreeHandle last.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)@this = (long)intPtr.ToPointer();
		return @this;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(fd* @this)
	{
		IntPtr intPtr = new IntPtr(*(long*)@this);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The slot is zeroed after the handle is freed, so the stored value never refers to a
		// freed handle.
		gCHandle.Free();
		*(long*)@this = 0L;
	}

	[DebuggerStepThrough]
	internal static unsafe fd* SetHandleText(fd* @this, string text)
	{
		IntPtr intPtr = new IntPtr(*(long*)@this);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The handle keeps the string alive until it is replaced or the handle is freed.
		gCHandle.Target = text;
		return @this;
	}

	internal static unsafe string GetHandleText(fd* @this)
	{
		IntPtr intPtr = new IntPtr(*(long*)@this);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Target is cast straight to string. Before any SetHandleText it is null, and null is
		// returned.
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockObject()
	{
		// A null lockHandle means no lock object exists yet, and callers get null instead of a
		// handle.
		if (lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLock()
	{
		int num;
		if (bqx() != null)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	[DebuggerStepThrough]
	internal static unsafe void AddLockReference()
	{
		if (!HasLock())
		{
			// The first reference creates the lock object and hands it to bqw. lockCount restarts
			// at 0 so that this call leaves it at 1.
			object val = new object();
			lockHandle = null;
			bqw(val);
			lockCount = 0;
		}
		lockCount++;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		// With no lock this returns false and skips Monitor. A true from EnterLock has to be
		// matched by an ExitLock.
		bool result = false;
		if (HasLock())
		{
			Monitor.Enter(bqx());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result = false;
		if (HasLock())
		{
			Monitor.Exit(bqx());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AddLockReferenceAndCheck()
	{
		AddLockReference();
		return HasLock();
	}

	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		// Removing the last reference releases the lock through bqy.
		lockCount--;
		if (lockCount == 0)
		{
			bqy();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (AddLockReferenceAndCheck() == flag)
		{
			// 256 bytes hold 32 entries of 8 bytes, matching axy. The begin pointer is stored
			// encoded and the end starts equal to it, an empty list. Returns 1 only when the lock
			// is available.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			axz = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			aya = axz;
			axy = 32uL;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (AddLockReferenceAndCheck() == flag)
		{
			// Same 32-entry layout as _initatexit_m, but for the per-domain list. This one returns
			// 1 whether or not the lock was available.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The incoming pointer value is treated as a metadata token, not an address. It is
		// resolved in this module, and the method's native entry point is returned.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
