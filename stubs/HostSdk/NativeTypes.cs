/*
 * Stand-in for the host's native (C++) SDK, Win32 and C runtime types that the native glue parts (003, 008, 009)
 * point at. The glue only passes pointers to them between native functions, so each is an empty struct; every
 * struct is partial so that other parts' stand-ins can add to it.
 */

// Host SDK types.
public partial struct ActionCallback { }
public partial struct ActionItem { }
public partial struct ActionTable { }
public partial struct AffineParts { }
public partial struct BaseInterfaceServer { }
public partial struct bmmHistoryList { }
public partial struct Box2 { }
public partial struct Box3 { }
public partial struct ChangeForegroundCallback { }
public partial struct Class_ID { }
public partial struct ClassDesc { }
public partial struct ClassDesc2 { }
public partial struct ClassDirectory { }
public partial struct CommandMode { }
public partial struct CreateMouseCallBack { }
public partial struct CStr { }
public partial struct CUIFrameMgr { }
public partial struct CUIFrameMgrEx { }
public partial struct CUIFrameMsgHandler { }
public partial struct CUIPosData { }
public partial struct DllDir { }
public partial struct FilterList { }
public partial struct FPInterface { }
/// <summary>A class, not a struct: the managed wrapper's members join it (MaterialExplorerSdk.cs); the glue points at it only.</summary>
public partial class FPInterfaceDesc { }
public partial struct FPStaticInterface { }
/// <summary>A class, as FPInterfaceDesc.</summary>
public partial class FPValue { }
public partial struct GenLight { }
public partial struct GraphicsWindow { }
public partial struct HelperObject { }
public partial struct HitRegion { }
public partial struct Hold { }
public partial struct IAppInternal { }
public partial struct ICUIFrame { }
public partial struct ICustButton { }
public partial struct ICustStatus { }
public partial struct IDaylightSystem2 { public enum DaylightControlType { } }
public partial struct IDaylightSystemFactory { }
public partial struct IDaylightSystemFactory2 { }
public partial struct IFileResolutionManager { }
public partial struct INaturalLightClass { }
public partial struct INode { }
public partial struct INodeTab { }
public partial struct Interface { }
public partial struct Interface9 { }
public partial struct Interface10 { }
public partial struct Interface12 { }
public partial struct Interface_ID { }
public partial struct Interval { }
public partial struct IObjCreate { }
public partial struct IParamBlock { }
public partial struct IPathConfigMgr { }
public partial struct IPoint2 { }
public partial struct ISliderControl { }
public partial struct ISpinnerControl { }
public partial struct MarketDefaults { }
public partial struct Matrix3 { }
public partial struct MaxLocaleHandler { }
public partial struct MouseCallBack { }
public partial struct ObjectState { }
public partial struct ParamBlockDescID { }
public partial struct ParamDimension { }
public partial struct ParamDimensionBase { }
public partial struct Point2 { }
public partial struct Point3 { }
public partial struct PostLoadCallback { }
public partial struct Quat { }
public partial struct ReferenceMaker { }
public partial struct ReferenceTarget { }
public partial struct RestoreObj { }
public partial struct SetXFormPacket { }
public partial struct SingleRefMaker { }
public partial struct TabHdr { }
public partial struct TimeChangeCallback { }
public partial struct WStr { }
public enum DimType { DIM_CUSTOM }
public enum RefResult { REF_SUCCEED }
public enum SysNodeContext { }

// Win32 handles and structs.
public partial struct _GUID { }
public partial struct _IMAGELIST { }
public partial struct _OVERLAPPED { }
public partial struct _SECURITY_ATTRIBUTES { }
public partial struct _SYSTEMTIME { }
public partial struct HBRUSH__ { }
public partial struct HDC__ { }
public partial struct HFONT__ { }
public partial struct HICON__ { }
public partial struct HINSTANCE__ { }
public partial struct HPEN__ { }
public partial struct HRGN__ { }
public partial struct HWND__ { }
public partial struct tagOFNA { }
public partial struct tagPOINT { }
public partial struct tagRECT { }
public partial struct tagSIZE { }
public partial struct tagWINDOWINFO { }
public partial struct tagWINDOWPLACEMENT { }

// C runtime and C++ exception support.
public partial struct _EXCEPTION_POINTERS { }
public partial struct _iobuf { }
public partial struct _s__ThrowInfo { }
public partial struct tm { }
public enum __enative_startup_state { __uninitialized }

namespace std
{
	public partial struct bad_alloc { }
	public partial struct exception { }
}

namespace MaxSDK
{
	public partial struct IExtendedViewsManager { }
	public partial struct SingleWeakRefMaker { }
}

namespace MaxSDK.AssetManagement
{
	public partial struct AssetId { }
}

namespace MaxSDK.Util
{
	public partial struct Noncopyable { }
	public partial struct OutOfRangeException { }
	/// <summary>A class, not a struct, so that the managed wrapper's members can join it; the glue points at it only.</summary>
	public partial class Path { }
}

namespace WeatherData
{
	public partial struct DaylightWeatherData { }
	public partial struct WeatherDataPeriod { }
	public partial struct WeatherFileDialog { public partial struct SetPeriodData { } }
}
