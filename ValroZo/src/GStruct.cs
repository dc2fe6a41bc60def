global using CDorrezoSystemConnectionWrapper = CVstSystemConnectionWrapper;
global using CDorrezoConfigCamForm = CVstConfigCamForm;
global using DorrezoPublicDelegates = VstPublicDelegates;
using System.Runtime.InteropServices;

namespace Vst { }

/// <summary>
/// The message box buttons the forms name: OK is the plain box the other forms ask for with 2.
/// </summary>
public static class DorrezoDefinitions
{
    public enum eMSGBOXDLG_Button
    {
        eMSGBOXDLG_Button_OK = 2
    }
}

/// <summary>
/// The SDK wrappers share one native layout of 12 bytes: the byte at offset 4 says whether the
/// SDK object was created, and the int at offset 8 is its handle.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
unsafe public struct CConfigServerSystem
{
    [FieldOffset(4)] public bool bConfigured;
    [FieldOffset(4)] public byte __fieldvar2__;
    [FieldOffset(8)] public int hConfigServer;
    [FieldOffset(8)] public int __fieldvar1__;
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
unsafe public struct CVstLiveViewer
{
    [FieldOffset(4)] public byte __fieldvar2__;
    [FieldOffset(8)] public int __fieldvar1__;
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
unsafe public struct CVideoDisplaySystem
{
    [FieldOffset(4)] public byte __fieldvar2__;
    [FieldOffset(8)] public int __fieldvar1__;
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
unsafe public struct CVstJoystickWrapper
{
    [FieldOffset(4)] public byte __fieldvar2__;
    [FieldOffset(8)] public int __fieldvar1__;
}

/// <summary>
/// Watchdog client: flag at 4, handle at 8, last trigger tick at 12, interval at 16, registered
/// byte at 20, re-register byte at 21, retries at 24, three 256-byte name buffers at 28, 32 and 36,
/// failure timeout at 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
unsafe public struct CWatchdogClientWrapper { }

[StructLayout(LayoutKind.Sequential)]
unsafe public struct HWND__ { public int unused; }

[StructLayout(LayoutKind.Sequential)]
unsafe public struct HINSTANCE__ { public int unused; }

/// <summary>
/// Windows TIME_ZONE_INFORMATION: bias, two 32-character names, two SYSTEMTIMEs and two biases.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 172)]
unsafe public struct _TIME_ZONE_INFORMATION { public int Bias; }

/// <summary>
/// One detected object: its type byte, then the four short coordinates at 2, 4, 6 and 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 10)]
unsafe public struct stObjectElement { }

/// <summary>
/// Node size at 4 and element count at 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
unsafe public struct CLinkedList
{
    public static CLinkedList* Construct(CLinkedList* pList) => Module1.bns(pList);

    /// <summary>
    /// The size of one node's buffer.
    /// </summary>
    public void SetBufferSize(int nNodeSize)
    {
        fixed (CLinkedList* pList = &this)
        {
            Module1.SetNodeSize(pList, nNodeSize);
        }
    }
}

/// <summary>
/// The window list at 4, the current entry at 32, its rectangle at 36 to 48, the refresh byte at
/// 53, the last tick at 56, the display handle at 60, the secondary display at 64, the downsample
/// buffer and its size at 72 and 76, the list semaphore at 80.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 84)]
unsafe public struct CDisplayWindowList { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
unsafe public struct CConfigServerValidator { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CDorrezoMutex { }

/// <summary>
/// The zone count sits at 0x3c.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
unsafe public struct CZones { }

[StructLayout(LayoutKind.Sequential, Size = 156)]
unsafe public struct CBridgeFixedToPtz { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CVstObjectList { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CTriangleIndex { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CCallbackHelper { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CVideoCallbackHelper { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CNotifyCallbackHelper { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct CJoystickCallbackHelper { }

/// <summary>
/// GCHandle holders: the handle of the form is kept as an int at offset 0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct ag { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct af { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct ax { }

/// <summary>
/// 2D points (x at 4, y at 8), 3D vector (x, y, z at 4, 8, 12), float with epsilon compare, a
/// triangle (vertices at 32, 44, 56, orientation at 64), a 96-byte float record, and the bridge
/// point set (containers at 4, 24, 44, reset flag at 64).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
unsafe public struct aw { }

[StructLayout(LayoutKind.Sequential, Size = 12)]
unsafe public struct bf { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
unsafe public struct en { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct em { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
unsafe public struct fw { }

[StructLayout(LayoutKind.Sequential, Size = 96)]
unsafe public struct bg { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
unsafe public struct bh { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct av { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct fe { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct eu { }

/// <summary>
/// The STL internals of the bridge triangulation: iterators keep their position at 8, deques
/// their offset at 12 and count at 16, vectors their buffer at 0.
/// </summary>
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] unsafe public struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] unsafe public struct _Iterator_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] unsafe public struct _Scalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] unsafe public struct l { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] unsafe public struct ay { }
    [StructLayout(LayoutKind.Sequential, Size = 64)] unsafe public struct cy { }
    [StructLayout(LayoutKind.Sequential, Size = 84)] unsafe public struct fx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct ee { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct ef { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct eg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct ep { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct bk { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct bl { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct ei { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct fa { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct fc { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct fd { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct bn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct bo { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct bp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct ej { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fk { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fq { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct bq { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct br { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct bs { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct ek { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fi { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fo { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct fr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct at { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct au { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct az { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct bt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct bu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct bv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct el { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct eo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct eq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct es { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct et { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct ev { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct ew { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct ex { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct ey { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct ft { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct fv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct gf { }
}

/// <summary>
/// The configuration store's records, handed to the store by pointer; their layouts are told
/// where the forms read them (a preset is 0x120 bytes: name, then pan, tilt and zoom at 256, 260
/// and 264; the e-mail settings end with a short at 2314). stRegInfo: site code and machine id,
/// 64 bytes each.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 288)] unsafe public struct stCfgFilePreset { }
[StructLayout(LayoutKind.Sequential, Size = 2316)] unsafe public struct stCfgFileEmailSettings { }
[StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct stCfgFileAdvancedSettings { }
[StructLayout(LayoutKind.Sequential, Size = 992)] unsafe public struct stCfgFileAlarm { }
[StructLayout(LayoutKind.Sequential, Size = 48)] unsafe public struct stCfgFileAlarmOutput { }
[StructLayout(LayoutKind.Sequential, Size = 32)] unsafe public struct stCfgFileAlarmSettings { }
[StructLayout(LayoutKind.Sequential, Size = 276)] unsafe public struct stCfgFileBridgePoint { }
[StructLayout(LayoutKind.Sequential, Size = 840)] unsafe public struct stCfgFileCommunication { }
[StructLayout(LayoutKind.Sequential, Size = 20)] unsafe public struct stCfgFileDimensionObject { }
[StructLayout(LayoutKind.Sequential, Size = 4)] unsafe public struct stCfgFileDvrSettings { }
[StructLayout(LayoutKind.Sequential, Size = 1028)] unsafe public struct stCfgFileFtpSettings { }
[StructLayout(LayoutKind.Sequential, Size = 68)] unsafe public struct stCfgFileGeolocationSettings { }
[StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct stCfgFileMaintenance { }
[StructLayout(LayoutKind.Sequential, Size = 264)] unsafe public struct stCfgFileMotionZonePattern { }
[StructLayout(LayoutKind.Sequential, Size = 364)] unsafe public struct stCfgFileProfile { }
[StructLayout(LayoutKind.Sequential, Size = 36)] unsafe public struct stCfgFileRecording { }
unsafe public struct stCfgFileSchedule { }
[StructLayout(LayoutKind.Sequential, Size = 32)] unsafe public struct stCfgFileSpecialDay { }
[StructLayout(LayoutKind.Sequential, Size = 12)] unsafe public struct stCfgFileStreamingSettings { }
[StructLayout(LayoutKind.Sequential, Size = 260)] unsafe public struct stCfgFileTour { }
[StructLayout(LayoutKind.Sequential, Size = 32)] unsafe public struct stCfgFileTourPreset { }
[StructLayout(LayoutKind.Sequential, Size = 644)] unsafe public struct stCfgFileUserAccount { }
[StructLayout(LayoutKind.Sequential, Size = 268)] unsafe public struct stCfgFileVideoAdjustPattern { }
[StructLayout(LayoutKind.Sequential, Size = 1344)] unsafe public struct stCfgFileVideoSource { }
[StructLayout(LayoutKind.Sequential, Size = 1584)] unsafe public struct stCfgFileWizardCamera { }
[StructLayout(LayoutKind.Sequential, Size = 16)] unsafe public struct stCfgFileWizardSystem { }
[StructLayout(LayoutKind.Sequential, Size = 288)] unsafe public struct stCfgFileZone { }
[StructLayout(LayoutKind.Sequential, Size = 268)] unsafe public struct stCfgFileZonePattern { }
[StructLayout(LayoutKind.Sequential, Size = 8)] unsafe public struct stCfgFileZonePoint { }
[StructLayout(LayoutKind.Sequential, Size = 128)] unsafe public struct stRegInfo { }
