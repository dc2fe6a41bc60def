using System.Runtime.InteropServices;

// The native types the C++/CLI build took from the Windows headers, the C++ runtime and the
// product's own classes. Sizes and offsets are those the code reads and writes (4-byte handles
// and arena pointers); a field read through a typed pointer takes the size of its C# type.

// Windows headers
public struct HWND__ { public int unused; }
public struct tagRECT { public int left; public int top; public int right; public int bottom; }
public struct tagPOINT { public int x; public int y; }
public struct _SYSTEMTIME { public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }
public struct _FILETIME { public uint dwLowDateTime; public uint dwHighDateTime; }
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public unsafe struct _TIME_ZONE_INFORMATION
{
    public int Bias;
    public fixed char StandardName[32];
    public _SYSTEMTIME StandardDate;
    public int StandardBias;
    public fixed char DaylightName[32];
    public _SYSTEMTIME DaylightDate;
    public int DaylightBias;
}
public struct _SECURITY_ATTRIBUTES { public uint nLength; public int lpSecurityDescriptor; public int bInheritHandle; }
public struct _EXCEPTION_POINTERS { public int ExceptionRecord; public int ContextRecord; }
public struct _s__ThrowInfo { public uint attributes; public int pmfnUnwind; public int pForwardCompat; public int pCatchableTypeArray; }

// Image library (Ipp)
public struct IppiSize { public int width; public int height; }
public struct IppiRect { public int x; public int y; public int width; public int height; }
public enum IppStatus { ippStsNoErr = 0 }
public enum IppiAxis { ippAxsHorizontal, ippAxsVertical, ippAxsBoth }

// SDK handle wrappers (12 bytes: creation flag at 4, SDK handle at 8)
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CDorrezoLiveViewer { [FieldOffset(4)] public sbyte nObjCreated; [FieldOffset(8)] public int hObj; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CDorrezoPlaybackViewer { [FieldOffset(4)] public sbyte nObjCreated; [FieldOffset(8)] public int hObj; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CVideoDisplaySystem
{
    [FieldOffset(4)] public sbyte nObjCreated;
    [FieldOffset(4)] public sbyte m_bInit;
    [FieldOffset(8)] public int hObj;
    [FieldOffset(8)] public int m_hVideoDisplay;
}
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CConfigCmsSystem { [FieldOffset(4)] public sbyte m_bInitialized; [FieldOffset(8)] public int m_hCmsCfg; }
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CWrapAudioFilePlayer { [FieldOffset(4)] public sbyte m_bInitialized; [FieldOffset(8)] public int m_hWrapAudioFilePlayer; }

// The product's own objects
public unsafe struct CAudioPlayerInstance
{
    public CWrapAudioFilePlayer* m_hWrapAudioFilePlayer;
    public fixed sbyte m_sFilenameToBePlayed[260];
    public sbyte m_bPlayRequested;
    public sbyte m_bPlaying;
    public sbyte m_bLoopWhilePlaying;
    public sbyte m_bRestartRequested;
    public sbyte m_bPaused;
}
/// <summary>
/// Two 1044-byte live slots; m_oVideoSourceSelection holds the port and the camera number that
/// ahr hands on after the address.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 2088)]
public unsafe struct CMultiLiveViewer
{
    [FieldOffset(0)] public sbyte m_bInitialized;
    [FieldOffset(4)] public int m_hLiveViewer;
    [FieldOffset(8)] public int m_nNetworkType;
    [FieldOffset(12)] public fixed sbyte m_serverName[256];
    [FieldOffset(268)] public stVideoSourceSelection m_oVideoSourceSelection;
    [FieldOffset(276)] public fixed sbyte m_sVideoOverlayString[256];
    [FieldOffset(532)] public fixed sbyte m_sStatusString[256];
    [FieldOffset(788)] public fixed sbyte m_sName[256];
}
public struct stVideoSourceSelection { public int rtsp_cAddress; public int rtsp_iPortNo; }
/// <summary>
/// Four 1044-byte playback slots from 2072, the sync helper after them.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 6392)]
public unsafe struct CMultiPlaybackViewer
{
    [FieldOffset(2064)] public int m_nSelectedCamIndex;
    [FieldOffset(2068)] public sbyte m_bSyncAsap;
    [FieldOffset(2072)] public sbyte m_bInitialized;
    [FieldOffset(2076)] public int m_hPlaybackViewer;
    [FieldOffset(2080)] public int m_nNetworkType;
    [FieldOffset(2084)] public fixed sbyte m_serverName[256];
    [FieldOffset(2340)] public fixed sbyte m_sAddress[256];
    [FieldOffset(2596)] public int m_nPortNo;
    [FieldOffset(2600)] public int m_nCamNo;
    [FieldOffset(2604)] public fixed sbyte m_sUsername[256];
    [FieldOffset(2860)] public fixed sbyte m_sPassword[256];
    [FieldOffset(6248)] public CPlaybackSyncHelper m_oPlaybackSyncHelper;
}
/// <summary>
/// Count at 4, 256 entries of 8 bytes (server, last reported state) from 8, cached counts at 2056
/// and 2060, semaphore at 2064.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2068)]
public struct CNotifMultiServerInstance { public int unused; }
/// <summary>
/// 1516 bytes: start/stop requests at 4/5, comm-lost flag at 6, name at 7, connection info at 264,
/// the next event at 1040 (pending flag at 1192), connection at 1488, state at 1492, comm-lost
/// delay at 1496, semaphore at 1500, thread at 1504, stop and done events at 1508 and 1512.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1516)]
public struct CNotifSingleServerInstance { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 8)]
public unsafe struct CVideoCallback { public co* m_pHandle; }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct co { public int hTarget; }
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct bw { public int hTarget; }
public struct CCryptoTool { public int unused; }
[StructLayout(LayoutKind.Sequential, Size = 20)]
public struct CLinkedList { public int unused; }
/// <summary>
/// A detection box: type byte, then the corners as shorts at 2, 4, 6 and 8.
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
public unsafe struct stObjectsListV001 { public int m_Count; public std.dv m_Objects; }
public unsafe struct CDorrezoObjectList { public byte m_bInit; public void* m_hListMutex; public std.dv m_Objects; }
[StructLayout(LayoutKind.Explicit, Size = 776)]
public unsafe struct stConnectionInfo
{
    [FieldOffset(0)] public int nNetworkType;
    [FieldOffset(4)] public fixed sbyte szAddress[256];
    [FieldOffset(260)] public int nPort;
    [FieldOffset(264)] public fixed sbyte szUsername[256];
    [FieldOffset(520)] public fixed sbyte szPassword[256];
}
[StructLayout(LayoutKind.Explicit, Size = 1028)]
public unsafe struct stCmsCfgFileServer
{
    [FieldOffset(0)] public fixed sbyte szName[256];
    [FieldOffset(256)] public fixed sbyte szAddress[256];
    [FieldOffset(512)] public int nPort;
    [FieldOffset(516)] public fixed sbyte szUsername[256];
    [FieldOffset(772)] public fixed sbyte szPassword[256];
}
/// <summary>
/// The Central Monitor's own settings in the config file (2048 bytes).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 2048)]
public unsafe struct stCmsCfgFileGlobal
{
    [FieldOffset(0)] public fixed sbyte szPassword[64];
    [FieldOffset(64)] public fixed sbyte szAudioFile[260];
    [FieldOffset(324)] public int bAudioLoop;
    [FieldOffset(328)] public int nCommLostDelay;
    [FieldOffset(332)] public int bCommLostEmail;
    [FieldOffset(336)] public int bHideIgnoredEvents;
    [FieldOffset(340)] public fixed sbyte szEmailAddress[256];
    [FieldOffset(596)] public fixed sbyte szSmtpServer[256];
    [FieldOffset(852)] public int nSmtpPort;
}
[StructLayout(LayoutKind.Explicit, Size = 256)]
public struct CDorrezoTime { [FieldOffset(240)] public _FILETIME m_oUtcFileTime; }
public struct CVstMemManager { public int unused; }

// std::list<void*> (12-byte nodes) and std::list<stObjectElement> (20-byte nodes)
namespace std
{
    public struct _Container_base0 { }
    public struct _Container_base12 { public int _Myproxy; }
    public struct _Iterator_base0 { }
    public struct _Iterator_base12 { public int _Myproxy; public int _Mynextiter; }
    public struct exception_ptr { public int _Data1; public int _Data2; }
    public struct ba { public int _Data; }
    public struct bidirectional_iterator_tag { }
    public unsafe struct cp { public cw* _Ptr; }
    public unsafe struct cq { public cw* _Ptr; }
    public unsafe struct ct { public cw* _Ptr; }
    public unsafe struct cv { public cw* _Ptr; }
    public unsafe struct cs { public cw* _Myhead; public int _Mysize; }
    public unsafe struct cu { public cw* _Myhead; public int _Mysize; }
    public unsafe struct cy { public cw* _Myhead; public int _Mysize; }
    public unsafe struct cz { public cw** _Myfirst; public cw** _Mylast; }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct cw { public int _Next; }
    public struct cx { }
    public struct da { }
    public struct db { }
    public unsafe struct ds { public dy* _Ptr; }
    public unsafe struct dt { public dy* _Ptr; }
    public unsafe struct du { public dy* _Ptr; }
    public unsafe struct dx { public dy* _Ptr; }
    public unsafe struct dv { public dy* _Myfirst; public int _Mysize; }
    public unsafe struct dw { public dy* _Myhead; public int _Mysize; }
    public unsafe struct ea { public dy* _Myhead; public int _Mysize; }
    public unsafe struct ec { public dy** _Myfirst; public dy** _Mylast; }
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct dy { public int _Next; }
    public struct dz { }
    public struct eb { }
    public struct ed { }
}

// Fixed char arrays of the C runtime calls (256, 520 and 260 bytes, 260 wide chars)
public static class a
{
    [StructLayout(LayoutKind.Sequential, Size = 256)] public struct ad { }
    [StructLayout(LayoutKind.Sequential, Size = 520)] public struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 260)] public struct br { }
    [StructLayout(LayoutKind.Sequential, Size = 520)] public struct bv { }
}

namespace CrtImplementationDetails
{
    public class Progress { public enum State { NotStarted, Started, Finished } }
}

namespace VstPluginSDK
{
    // The server's description inside stServerInfo, as the SDK fills it: the version text at +220
    // (stServerInfo +256) and the server's time zone at +236 (stServerInfo +272).
    public class VmsInformation { [StructLayout(LayoutKind.Sequential, Size = 408)] public struct CVmsInformation { } }
    public class VstPluginVersion { [StructLayout(LayoutKind.Sequential, Size = 16)] public struct VstVersion { } }
    public enum SmtpAuthMethod { None, Login, Plain, CramMd5 }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct stCameraStatus
{
    public byte status;
}
