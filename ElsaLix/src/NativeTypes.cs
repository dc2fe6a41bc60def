/*
 * Declares value types whose layouts match the native memory the client reads, so unsafe code can
 * size records, step through arrays and cast raw 4-byte arena addresses to typed pointers. A
 * type's extent comes either from StructLayout Size or from explicit field offsets. Only the
 * fields the code touches are named, and every other byte is covered by the declared size. P32<T>
 * joins the two: a 4-byte address slot that converts both ways with T*, so tables of such slots
 * keep their native stride.
 */
using System.Runtime.InteropServices;
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ElsaLix.Tests")]

// The native types the C++/CLI build of the live client took from the Windows headers, the C++
// runtime and the product's own classes. Sizes and offsets are those the code reads and writes
// (4-byte handles and arena pointers); the objects are reached through raw offsets, so most carry
// only their size.

// Windows headers
public struct HWND__ { public int unused; }
/// <summary>
/// Same one-int shape as HWND__, so a handle can be passed as a pointer to it.
/// </summary>
public struct HINSTANCE__ { public int unused; }
/// <summary>
/// Sixteen bytes, with the four edges in Win32 RECT order.
/// </summary>
public struct tagRECT { public int left; public int top; public int right; public int bottom; }
public struct tagPOINT { public int x; public int y; }
/// <summary>
/// Only the type tag at offset 0 is named. Size pads the struct to 16 bytes, so arrays of it and
/// fields after it fall at their native offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct tagVARIANT { public ushort vt; }
/// <summary>
/// Two 32-bit halves, low word first. The full 64-bit value is ((ulong)dwHighDateTime &lt;&lt; 32)
/// | dwLowDateTime.
/// </summary>
public struct _FILETIME { public uint dwLowDateTime; public uint dwHighDateTime; }
/// <summary>
/// Eight ushorts, 16 bytes, with no padding between them.
/// </summary>
public struct _SYSTEMTIME { public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }
/// <summary>
/// With UTF-16 chars each name takes 64 bytes. The record is 4 + 64 + 16 + 4 + 64 + 16 + 4 = 172
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public unsafe struct _TIME_ZONE_INFORMATION
{
    public int Bias;
    /// <summary>
    /// A fixed char buffer holds 32 two-byte characters, not 32 bytes.
    /// </summary>
    public fixed char StandardName[32];
    public _SYSTEMTIME StandardDate;
    public int StandardBias;
    public fixed char DaylightName[32];
    public _SYSTEMTIME DaylightDate;
    public int DaylightBias;
}
/// <summary>
/// lpSecurityDescriptor is held as an int, giving the 4-byte pointer width this file uses
/// throughout.
/// </summary>
public struct _SECURITY_ATTRIBUTES { public uint nLength; public int lpSecurityDescriptor; public int bInheritHandle; }
/// <summary>
/// Only the first word is named. Size gives the full 24-byte extent, so fields that follow keep
/// their offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct _RTL_CRITICAL_SECTION { public int DebugInfo; }
/// <summary>
/// Only the first word is named. Size fixes the record at 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct _iobuf { public int _ptr; }

// COM support (comutil.h): _bstr_t holds a pointer to its shared data, whose count is at 8
public struct _bstr_t { public int m_Data; public struct Data_t { public int m_wstr; public int m_str; public uint m_RefCount; } }
/// <summary>
/// Same 16-byte extent as tagVARIANT, with the tag at offset 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _variant_t { public ushort vt; }

// Fixed character buffers of the C runtime calls (sizes from the lengths passed with them)
public static class Native
{
    /// <summary>
    /// These empty structs exist only for their byte extent: code takes a local's address and casts
    /// it to a char or byte pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 256)] public struct NameBuffer { }
    /// <summary>
    /// 260 one-byte characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 260)] public struct AnsiPathBuffer { }
    /// <summary>
    /// 520 bytes hold 260 UTF-16 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)] public struct PathBuffer { }
    /// <summary>
    /// Same 520-byte extent as PathBuffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)] public struct WidePathBuffer { }
    /// <summary>
    /// 512 bytes: 512 one-byte or 256 two-byte characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 512)] public struct TextBuffer { }
}

// SDK handle wrappers (12 bytes: creation flag at 4, SDK handle at 8)
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstLiveViewer { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
/// <summary>
/// Same 12-byte shape as CVstLiveViewer: bytes 0 to 3 unnamed, the creation flag at 4, the handle
/// at 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstPlaybackViewer { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVideoDisplaySystem { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CScreenshotToolsWrapper { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CConfigClientSystem { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CConfigSystemBase { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstJoystickWrapper { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CDorrezoJoystickWrapper { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CWrapAudioFilePlayer { [FieldOffset(4)] public sbyte nInitCheck; [FieldOffset(8)] public int nID; }
/// <summary>
/// The event loggers rename the fields but keep them at offsets 4 and 8, so raw reads at those
/// offsets work on every wrapper here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVstEventLogger2 { [FieldOffset(4)] public sbyte m_bInit; [FieldOffset(8)] public int m_hEventSource; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CDorrezoEventLogger2 { [FieldOffset(4)] public sbyte m_bInit; [FieldOffset(8)] public int m_hEventSource; }

// The product's own objects (sizes the offsets imply)
[StructLayout(LayoutKind.Sequential, Size = 89552)]
public struct CMultiServerInstance { public int unused; }
/// <summary>
/// Size sets sizeof, so pointer arithmetic on these types steps by the full object. For example, a
/// CServerInstance* plus 1 advances 2972 bytes, not 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2972)]
public struct CServerInstance { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 288)]
public struct CCameraInstance { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 1588)]
public struct CConnectionManager { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 6408)]
public struct CMultiPlaybackViewer { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 64)]
public struct CCpuUsage { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 4912)]
public struct CWatchdogShared { public int unused; }
/// <summary>
/// With no Size this struct is just 4 bytes, the one int.
/// </summary>
public struct CWatchdogSharedManager { public int unused; }
public struct CWdPipeClient { public int hPipe; }
public struct CVstMemManager { public int unused; }
public struct CDorrezoMemTool { public int unused; }
public struct CAudioRelay { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 256)]
public struct CVstTime { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 256)]
public struct CDorrezoTime { public int unused; }
/// <summary>
/// Each callback and handle holder here is a single 4-byte slot.
/// </summary>
public struct CVideoCallback { public int m_pHandle; }
public struct CNotifyCallback { public int m_pHandle; }
public struct CJoystickCallback { public int m_pHandle; }
public struct GCHandleHolder { public int m_hHandle; }
public struct GcHandleSlot { public int m_hHandle; }
public struct DownloaderHandle { public int m_hHandle; }
public struct PlaybackDlgHandle { public int m_hHandle; }
public struct stRegInfo { public int unused; }
/// <summary>
/// The RECT edge layout followed by a colour word: 20 bytes.
/// </summary>
public struct stColorRect { public int left; public int top; public int right; public int bottom; public int color; }
/// <summary>
/// One camera of the playback window: its server and how to reach it.
/// </summary>
public unsafe struct stPlaybackCameraElement
{
    /// <summary>
    /// The text fields are single-byte character arrays of 256, read up to their first zero byte.
    /// </summary>
    public fixed sbyte szServerName[256];
    public int nServerId;
    public int nCamNo;
    public bool bLocked;
    public int nNetworkType;
    public fixed sbyte szAddress[256];
    public int nPort;
    public fixed sbyte szUsername[256];
    public fixed sbyte szPassword[256];
}
/// <summary>
/// A camera's status for the main window: tooltip text (512 bytes), action flag, warning flag.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 514)]
public struct stCameraStatusDetails { public byte unused; }
/// <summary>
/// A server of the multi-server list (1032 bytes): name, network type at 256, address at 260,
/// port at 516.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1032)]
public struct stServerElement { public byte unused; }
/// <summary>
/// The type byte at 0 is followed by one padding byte, then four 16-bit coordinates at 2, 4, 6 and
/// 8, which give a 10-byte element.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 10)]
public struct stObjectElement
{
    [FieldOffset(0)] public byte m_Type;
    [FieldOffset(2)] public short m_XMin;
    [FieldOffset(4)] public short m_YMin;
    [FieldOffset(6)] public short m_XMax;
    [FieldOffset(8)] public short m_YMax;
}
/// <summary>
/// Only the leading count is named.
/// </summary>
public struct stObjectsListV001 { public int m_Count; }
public struct CVstObjectList { public int unused; }
/// <summary>
/// The offsets run back to back: the address at 4 ends at 259, the port takes 260, the username 264
/// to 519, and the password 520 to 775, which gives the size of 776.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 776)]
public unsafe struct stConnectionInfo
{
    [FieldOffset(0)] public int nNetworkType;
    [FieldOffset(4)] public fixed sbyte szAddress[256];
    [FieldOffset(260)] public int nPort;
    [FieldOffset(264)] public fixed sbyte szUsername[256];
    [FieldOffset(520)] public fixed sbyte szPassword[256];
}
// Client configuration records (VCLS, the layout the stand-in keeps): a server (1036 bytes), a
// group, a group's server (by name) and camera
[StructLayout(LayoutKind.Explicit, Size = 1036)]
public unsafe struct stCCfgFileServer
{
    /// <summary>
    /// The first 1032 bytes match stServerElement's offsets (network type at 256, address at 260,
    /// port at 516).
    /// </summary>
    [FieldOffset(0)] public fixed sbyte szName[256];
    [FieldOffset(256)] public int nNetworkType;
    [FieldOffset(260)] public fixed sbyte szAddress[256];
    [FieldOffset(516)] public int nPort;
    [FieldOffset(520)] public fixed sbyte szUsername[256];
    [FieldOffset(776)] public fixed sbyte szPassword[256];
    /// <summary>
    /// The two flag bytes sit at 1032 and 1033. Bytes 1034 and 1035 pad the record to 1036, a
    /// multiple of 4.
    /// </summary>
    [FieldOffset(1032)] public byte bRememberMe;
    [FieldOffset(1033)] public byte bHidden;
}
public unsafe struct stCCfgFileGroup { public fixed sbyte szName[256]; }
public unsafe struct stCCfgFileGroupServer { public fixed sbyte szName[256]; }
/// <summary>
/// A group's camera refers to its server by number, while a group's server is matched by name.
/// </summary>
public struct stCCfgFileGroupCamera { public int nServerNo; public int nCamNo; }
/// <summary>
/// All 26 fields are 4 bytes, so there is no padding and the struct is 104 bytes. Field order is
/// the memory layout.
/// </summary>
public struct CFpsCounter
{
    public int nHistoryCount; public int nPostFps; public int nPreFps;
    public float nPostFpsNew; public float nPostFpsOld; public float nPreCropFpsOld;
    public int nSleepValue; public int nPreSleepValue; public int nDurationGuarding; public int nPreDurationGuarding;
    public int nNextFrameDelay; public int nPreNextFrameDelay; public float nWeightNew; public float nWeightOld;
    public uint tkHistoryTime, tkFrame3, tkFrame2, tkFrame1;
    public uint tkPreHistoryTime, tkPreFrame3, tkPreFrame2, tkPreFrame1;
    public uint tkStdPreHistoryTime, tkStdPreFrame3, tkStdPreFrame2, tkStdPreFrame1;
}
/// <summary>
/// The node size and the element count, each 4 bytes.
/// </summary>
public struct CLinkedList { public int nNodeSize; public int nSize; }

// std::list<void*> (12-byte nodes: next at 0, prev at 4, value at 8) and its helpers
public struct sf { public int _Next; }
/// <summary>
/// _Ptr and first overlap at offset 0, so both names read the same node pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct sa { [FieldOffset(0)] public sf* _Ptr; [FieldOffset(0)] public sf* first; }
/// <summary>
/// A head node pointer followed by the element count.
/// </summary>
public unsafe struct sb { public sf* _Head; public uint _Mysize; }
[StructLayout(LayoutKind.Explicit)]
public unsafe struct sc { [FieldOffset(0)] public sf* _Ptr; [FieldOffset(0)] public sf* first; }
public unsafe struct sd { public sf* _Head; public uint _Mysize; }
[StructLayout(LayoutKind.Explicit)]
public unsafe struct se { [FieldOffset(0)] public sf* _Ptr; [FieldOffset(0)] public sf* first; }
/// <summary>
/// An empty struct still has sizeof 1, so these tags take a byte wherever they are embedded.
/// </summary>
public struct sg { }
public unsafe struct sh { public sf* _Head; public uint _Mysize; }
[StructLayout(LayoutKind.Explicit)]
public unsafe struct si { [FieldOffset(0)] public sf* _Head; [FieldOffset(0)] public sf* first; [FieldOffset(8)] public uint _Mysize; }
public struct sj { }
public struct sk { }
[StructLayout(LayoutKind.Explicit)]
public unsafe struct rz { [FieldOffset(0)] public sf* _Ptr; [FieldOffset(0)] public sf* first; }
/// <summary>
/// A single 4-byte word.
/// </summary>
public struct lo { public int unused; }
public struct nd { }
public struct nf { }

// std::list<stObjectElement> (20-byte nodes) and its helpers
public struct TreeNode { public int _Next; }
/// <summary>
/// Each node is 20 bytes: next at 0, prev at 4, the 10-byte stObjectElement at 8, and two padding
/// bytes.
/// </summary>
public unsafe struct ListHead { public TreeNode* _Head; public uint _Mysize; }
public unsafe struct TreeBase { public TreeNode* _Head; public uint _Mysize; }
public unsafe struct NodeStorage { public TreeNode* _Head; public uint _Mysize; }
public unsafe struct NodeContainer { public TreeNode* _Head; public uint _Mysize; }
/// <summary>
/// The iterator types wrap one node pointer each, which is all an iterator over this list carries.
/// </summary>
public unsafe struct NodeIterator { public TreeNode* _Ptr; }
public unsafe struct ConstNodeIterator { public TreeNode* _Ptr; }
public unsafe struct NodeLink { public TreeNode* _Ptr; }
public unsafe struct NodeReference { public TreeNode* _Ptr; }
/// <summary>
/// The allocator types carry no state.
/// </summary>
public struct NodeAllocator { }
public struct VectorAllocator { }
public struct AllocatorTag { }

namespace std
{
    public struct _Container_base0 { }
    /// <summary>
    /// A proxy address word, 4 bytes.
    /// </summary>
    public struct _Container_base12 { public int _Myproxy; }
    public struct _Iterator_base0 { }
    /// <summary>
    /// The proxy and the next-iterator link, two 4-byte words.
    /// </summary>
    public struct _Iterator_base12 { public int _Myproxy; public int _Mynextiter; }
    public struct bidirectional_iterator_tag { }
    /// <summary>
    /// Two 4-byte words.
    /// </summary>
    public struct exception_ptr { public int _Data1; public int _Data2; }
    public struct ch { }
    /// <summary>
    /// Sized only, with no named fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct runtime_error { }
    /// <summary>
    /// 20 bytes: a 12-byte runtime_error plus an 8-byte error_code of two ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct _System_error { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct system_error { }
    /// <summary>
    /// Only the first word is named.
    /// </summary>
    public struct error_category { public int vftable; }
    /// <summary>
    /// A value and a category address, 8 bytes.
    /// </summary>
    public struct error_code { public int _Myval; public int _Mycat; }
    public struct error_condition { public int _Myval; public int _Mycat; }
    public struct ios_base { public struct failure { } }
    /// <summary>
    /// These types are sized only, with no named fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 128)] public struct gg { }
    [StructLayout(LayoutKind.Sequential, Size = 112)] public struct gh { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct gu { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct NativeBuffer { }
}

/// <summary>
/// A pointer slot of the native tables: 4 bytes (an arena address), read and written as T*.
/// </summary>
public unsafe struct P32<T> where T : unmanaged
{
    /// <summary>
    /// sizeof(P32&lt;T&gt;) is 4 whatever T is. Slot i of a table at base is therefore at base + 4
    /// * i.
    /// </summary>
    public int m_nAddress;
    /// <summary>
    /// Lets a slot be used directly wherever a T* is expected, by casting the stored int to a
    /// pointer.
    /// </summary>
    public static implicit operator T*(P32<T> p) => (T*)p.m_nAddress;
    /// <summary>
    /// Storing a T* keeps its value as an int in the slot.
    /// </summary>
    public static implicit operator P32<T>(T* p) => new P32<T> { m_nAddress = (int)p };
}
