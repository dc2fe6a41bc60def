/*
 * Connects native callbacks and a native configuration object to managed forms through static
 * helpers on Module1. Three groups of helpers (ax, ag, af) store a GCHandle's value as a 32-bit
 * int in the first four bytes of a native block. They point that handle at a form and later
 * resolve it when a native callback arrives with the block as its context pointer, so the order
 * per block is Create, Assign, callbacks, then Free. The ServerSystem wrappers read a byte at
 * offset 4 of a CConfigServerSystem and, only when it is nonzero, pass the 32-bit value at offset
 * 8 as the first argument to a VCSS function. Otherwise Boolean wrappers return false, count
 * wrappers return 0 and void wrappers do nothing. The remaining helpers copy managed strings into
 * caller buffers and fill static float fields from constants and other fields.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Timers;
using GalraRo;
using ValroZo;

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the parent's first 32-bit value into the iterator's first 32 bits, so both hold the
    /// same value afterwards. A null parent leaves the iterator untouched.
    /// </summary>
    internal static void AdoptIteratorParent(std._Iterator_base12* b, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(int*)(b) = *(int*)(_Parent);
        }
    }

    /// <summary>
    /// Native video entry point. pContext must be an ax block that BridgeHandleCreate filled and
    /// BridgeHandleAssign pointed at a form, because BridgeHandleTarget resolves it to that
    /// BridgeForm and every argument is forwarded unchanged. If no form was assigned, the target is
    /// null and the forwarded call throws NullReferenceException. After BridgeHandleFree the slot
    /// holds zero, and turning zero back into a GCHandle throws InvalidOperationException.
    /// </summary>
    internal static void OnBridgeFixedVideo(
    void* pContext,
    byte* pBuffer,
    int nWidth,
    int nHeight,
    int nFrameErrorNo,
    stObjectElement* pObjectArray,
    int nObjectCount,
    int nPaintWidth,
    int nPaintHeight,
    [MarshalAs(UnmanagedType.U1)] bool bYv12)
    {
        BridgeHandleTarget((ax*)(pContext)).FixedVideoCallback(pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
    }

    internal static void delete(void* A_0, void* A_1)
    {
    }

    internal static void ReleaseIterator(std._Iterator_base12* b)
    {
    }

    /// <summary>
    /// Each initializer fills one static float. The products read another static field, so that
    /// field must already hold its value; if la is still 0, kf becomes 0 times 2, which is 0. The
    /// trigonometric ones are constants computed in double and narrowed to float: Atan(1) is about
    /// 0.7854, Tan(1) about 1.5574 and 1/Tan(1) about 0.6421.
    /// </summary>
    internal static void InitFirstDouble() { kf = la * 2.0F; }
    internal static void InitFirstTriple() { lf = ld * 3.0F; }
    internal static void InitFirstQuintuple() { mb = kl * 5.0F; }

    internal static void InitFirstTripleB() { ki = lz * 3.0F; }
    internal static void InitFirstArcTangent() { kd = (float)System.Math.Atan(1d); }
    internal static void InitFirstCotangent() { lb = (float)(1.0 / System.Math.Tan(1d)); }
    internal static void InitFirstTangent() { jz = (float)System.Math.Tan(1d); }

    internal static void DestroyStdAt(std.at* b)
    {
    }

    internal static void DestroyStdAu(std.au* b)
    {
    }

    /// <summary>
    /// Must run first for an ax block. It allocates a Normal GCHandle with no target, so
    /// BridgeHandleTarget returns null until BridgeHandleAssign sets one. The handle's value goes
    /// into the first four bytes of the block, which is where every other Bridge helper reads it
    /// back.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough()]
    internal static ax* BridgeHandleCreate(ax* b)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = handle.ToInt32();
        return b;
    }

    [SecurityCritical, DebuggerStepThrough()]
    internal static void BridgeHandleFree(ax* b)
    {
        // Rebuilds the GCHandle from the stored int, frees it and then zeroes the slot. After
        // this, the block must go through BridgeHandleCreate again before Assign or Target, since
        // converting the zero value back to a GCHandle throws InvalidOperationException. A second
        // Free on the same block throws the same way.
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        gch.Free();
        *(int*)(b) = 0;
    }

    [SecurityCritical, DebuggerStepThrough()]
    internal static ax* BridgeHandleAssign(ax* b, BridgeForm t)
    {

        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        // Replaces any earlier target. Because the handle is Normal, the assigned form stays
        // reachable until BridgeHandleFree, even when no managed reference to it remains.
        gch.Target = t;
        return b;
    }

    [SecuritySafeCritical]
    internal static BridgeForm BridgeHandleTarget(ax* b)
    {
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        // Returns null when no form has been assigned. The cast cannot fail for handles set only
        // through BridgeHandleAssign, which accepts only a BridgeForm.
        return (BridgeForm)gch.Target;
    }

    internal static void DestroyList(std.l* b)
    {
        asi(b, true, 0U);
    }

    internal static void ConstructIteratorBase0(std._Iterator_base0* b, void* A_0)
    {
    }

    /// <summary>
    /// Follows the same pattern as the first initializer group, for a second set of fields. Each
    /// multiplying initializer needs its source field set before it runs.
    /// </summary>
    internal static void InitSecondDouble() { ny = ng * 2.0F; }
    internal static void InitSecondTriple() { nu = (float)(ni * 3d); }
    internal static void InitSecondQuintuple() { nz = nd * 5.0F; }
    internal static void InitSecondTripleB() { nr = (float)(nl * 3.0d); }
    internal static void InitSecondArcTangent() { mw = (float)System.Math.Atan(1.0d); }
    internal static void InitSecondCotangent() { nj = (float)(1.0d / System.Math.Tan(1.0d)); }
    internal static void InitSecondTangent() { md = (float)System.Math.Tan(1.0d); }

    /// <summary>
    /// Writes a terminator first, so the buffer reads as an empty string whenever nothing is
    /// copied. Otherwise the string is converted with the system ANSI code page into temporary
    /// unmanaged memory. That memory is handed to strcpy_s with nSize as the destination size, then
    /// released. For example, "abc" needs four bytes: a, b, c and the zero.
    /// </summary>
    internal static void CopyAnsiString(sbyte* pStr, uint nSize, string oString)
    {
        *pStr = (sbyte)0;
        sbyte* pString;
        // Marshal.StringToHGlobalAnsi returns a zero pointer for a null string. The if then skips
        // both the copy and the free, and the buffer keeps the terminator written above.
        IntPtr hGlobal = Marshal.StringToHGlobalAnsi(oString);
        pString = (sbyte*)hGlobal.ToPointer();
        if ((pString != null))
        {
            strcpy_s(pStr, nSize, pString);
            Marshal.FreeHGlobal(hGlobal);
        }
    }

    /// <summary>
    /// Works like CopyAnsiString for wide characters, so nSize is counted in UTF-16 chars rather
    /// than bytes. The two-byte zero written first makes the buffer an empty string if nothing is
    /// copied.
    /// </summary>
    internal static void CopyWideString(char* pStr, uint nSize, string oString)
    {
        char* pString;

        *(short*)(pStr) = 0;
        // StringToHGlobalUni copies the UTF-16 text unchanged and adds a terminator. A null
        // oString gives a zero pointer and leaves the buffer empty.
        IntPtr hGlobal = Marshal.StringToHGlobalUni(oString);
        pString = (char*)hGlobal.ToPointer();
        if ((pString != null))
        {
            wcscpy_s(pStr, nSize, pString);
            Marshal.FreeHGlobal(hGlobal);
        }
    }

    /// <summary>
    /// Counterpart of OnBridgeFixedVideo for the camera form. pContext must be an ag block prepared
    /// by CamHandleCreate and CamHandleAssign, and the frame arguments go unchanged to
    /// CVstConfigCamForm.VideoCallback.
    /// </summary>
    internal static void OnCamVideo(
        void* pContext,
        byte* pBuffer,
        int nWidth,
        int nHeight,
        int nFrameErrorNo,
        stObjectElement* pObjectArray,
        int nObjectCount,
        int nPaintWidth,
        int nPaintHeight,
        [MarshalAs(UnmanagedType.U1)] bool bYv12)
    {
        CamHandleTarget((ag*)(pContext)).VideoCallback(pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
    }

    /// <summary>
    /// Routes a notification pair to the camera form behind the same ag context used for video and
    /// joystick events. All three camera callbacks therefore reach the one form assigned to that
    /// block.
    /// </summary>
    internal static void OnCamNotify(void* pContext, uint nNotifyType, uint nNotifySubType)
    {
        CamHandleTarget((ag*)(pContext)).NotifyCallback(nNotifyType, nNotifySubType);
    }

    /// <summary>
    /// Forwards the event code and its three parameters without reading them; their meaning is left
    /// to JoystickCallback.
    /// </summary>
    internal static void OnCamJoystick(
        void* pContext,
        int nEvent,
        int nParam1,
        int nParam2,
        int nParam3)
    {
        CamHandleTarget((ag*)(pContext)).JoystickCallback(nEvent, nParam1, nParam2, nParam3);
    }

    /// <summary>
    /// Uses the same handle layout as BridgeHandleCreate, but for an ag block and a
    /// CVstConfigCamForm target. For each block, Create, Assign, callbacks and Free must happen in
    /// that order.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough()]
    internal static ag* CamHandleCreate(ag* b)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = handle.ToInt32();
        return b;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. A callback that later arrives with the same context
    /// throws when the zero value is turned back into a GCHandle.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough()]
    internal static void CamHandleFree(ag* b)
    {
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        gch.Free();
        *(int*)(b) = 0;
    }

    [SecurityCritical, DebuggerStepThrough()]
    internal static ag* CamHandleAssign(ag* b, CVstConfigCamForm t)
    {

        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        gch.Target = t;
        return b;
    }

    /// <summary>
    /// Returns null if CamHandleAssign has not run yet for this block. Any OnCam callback before
    /// assignment therefore fails with NullReferenceException.
    /// </summary>
    [SecuritySafeCritical]
    internal static CVstConfigCamForm CamHandleTarget(ag* b)
    {
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        return (CVstConfigCamForm)gch.Target;
    }

    /// <summary>
    /// The only callback for an af block. pContext must come from ConfigHandleCreate followed by
    /// ConfigHandleAssign, and both notify values pass unchanged to the CVstConfigForm.
    /// </summary>
    internal static void OnConfigSystemNotify(
        void* pContext,
        uint nNotifyType,
        uint nNotifySubType)
    {
        ConfigHandleTarget((af*)(pContext)).SystemNotifyCallback(nNotifyType, nNotifySubType);
    }

    /// <summary>
    /// Stores a Normal handle with no target in the first four bytes of the af block, matching the
    /// Bridge and Cam helpers.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough()]
    internal static af* ConfigHandleCreate(af* b)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = handle.ToInt32();
        return b;
    }

    /// <summary>
    /// Zeroes the slot after freeing, so a later ConfigHandleTarget on this block throws instead of
    /// resolving a released handle.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough()]
    internal static void ConfigHandleFree(af* b)
    {
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        gch.Free();
        *(int*)(b) = 0;
    }

    /// <summary>
    /// Sets which CVstConfigForm receives system notifications; a second call replaces the first
    /// form.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough()]
    internal static af* ConfigHandleAssign(af* b, CVstConfigForm t)
    {

        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        gch.Target = t;
        return b;
    }

    [SecuritySafeCritical]
    internal static CVstConfigForm ConfigHandleTarget(af* b)
    {
        nint pblr_co = new IntPtr(*(int*)b);
        GCHandle gch = (GCHandle)pblr_co;
        return (CVstConfigForm)gch.Target;
    }

    /// <summary>
    /// Returns a fixed count and never reads pReserved.
    /// </summary>
    internal static int VDLGGetDialogCount(void* pReserved)
    {
        return 12;
    }

    /// <summary>
    /// Returns a fixed number and never reads pReserved.
    /// </summary>
    internal static int VDLGGetDllVersion(void* pReserved)
    {
        return 2920;
    }

    /// <summary>
    /// Third group of initializers. As in the first two groups, each product reads a field that
    /// must be set before it runs.
    /// </summary>
    internal static void InitThirdDouble() { rt = rl * 2.0F; }
    internal static void InitThirdTriple() { rv = (float)(rx * 3.0F); }
    internal static void InitThirdQuintuple() { rq = rf * 5.0F; }
    internal static void InitThirdTripleB() { rm = (float)(ro * 3.0d); }
    internal static void InitThirdArcTangent() { ri = (float)System.Math.Atan(1.0d); }
    internal static void InitThirdCotangent() { rs = (float)(1.0d / System.Math.Tan(1.0d)); }
    internal static void InitThirdTangent() { rh = (float)System.Math.Tan(1.0d); }

    /// <summary>
    /// Every ServerSystem wrapper below uses this gate: a nonzero byte at offset 4 allows the call,
    /// and the 32-bit value at offset 8 becomes the first VCSS argument. With the byte at zero,
    /// Clear does nothing and no native call is made.
    /// </summary>
    internal static void ServerSystemClear(CConfigServerSystem* b)
    {
        if ((*((byte*)(b) + 4) != 0))
        {
            VCSSClear(*(int*)((byte*)(b) + 8));
        }
    }

    /// <summary>
    /// Passes the filename pointer unchanged. With the gate closed the name is silently dropped,
    /// and the void return gives the caller no way to tell.
    /// </summary>
    internal static void ServerSystemSetFilename(CConfigServerSystem* b, sbyte* pFilename)
    {
        if ((*((byte*)(b) + 4) != 0))
        {
            VCSSSetFilename(*(int*)((byte*)(b) + 8), pFilename);
        }
    }

    /// <summary>
    /// Drops the name silently when the gate byte is zero, just like ServerSystemSetFilename.
    /// </summary>
    internal static void ServerSystemSetCompressedFilename(CConfigServerSystem* b, sbyte* pFilename)
    {
        if ((*((byte*)(b) + 4) != 0))
        {
            VCSSSetCompressedFilename(*(int*)((byte*)(b) + 8), pFilename);
        }
    }

    /// <summary>
    /// Returns false without saving when the gate byte is zero; otherwise bAddToHistory and the
    /// native result pass straight through. A false result can therefore mean either a closed gate
    /// or a failed native save.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSave(
        CConfigServerSystem* b,
        [MarshalAs(UnmanagedType.U1)] bool bAddToHistory)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSave(*(int*)((byte*)(b) + 8), bAddToHistory);
    }


    /// <summary>
    /// Returns false when the gate is closed; otherwise it returns the VCSS load result unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemLoadFromCompressedFile(
        CConfigServerSystem* b)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSLoadFromCompressedFile(*(int*)((byte*)(b) + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetDvrSettings(
        CConfigServerSystem* b,
        stCfgFileDvrSettings* pDvrSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetDvrSettings(*(int*)((byte*)(b) + 8), pDvrSettings);
    }

    /// <summary>
    /// Get wrappers write through the caller's pointer only on the native path. With the gate byte
    /// at zero they return false and the struct keeps whatever the caller put in it, so check the
    /// result before reading the struct.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetDvrSettings(
        CConfigServerSystem* b,
        stCfgFileDvrSettings* pDvrSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetDvrSettings(*(int*)((byte*)(b) + 8), pDvrSettings);
    }

    /// <summary>
    /// The Set and Get pairs for email, FTP, alarm, streaming, geolocation and advanced settings
    /// repeat the DVR pattern. They differ only in the struct type and the VCSS function called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetEmailSettings(
        CConfigServerSystem* b,
        stCfgFileEmailSettings* pEmailSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetEmailSettings(*(int*)((byte*)(b) + 8), pEmailSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetEmailSettings(
        CConfigServerSystem* b,
        stCfgFileEmailSettings* pEmailSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetEmailSettings(*(int*)((byte*)(b) + 8), pEmailSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetFtpSettings(
        CConfigServerSystem* b,
        stCfgFileFtpSettings* pFtpSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetFtpSettings(*(int*)((byte*)(b) + 8), pFtpSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetFtpSettings(
        CConfigServerSystem* b,
        stCfgFileFtpSettings* pFtpSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetFtpSettings(*(int*)((byte*)(b) + 8), pFtpSettings);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetAlarmSettings(
        CConfigServerSystem* b,
        stCfgFileAlarmSettings* pAlarmSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetAlarmSettings(*(int*)((byte*)(b) + 8), pAlarmSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetAlarmSettings(
        CConfigServerSystem* b,
        stCfgFileAlarmSettings* pAlarmSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetAlarmSettings(*(int*)((byte*)(b) + 8), pAlarmSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetStreamingSettings(
        CConfigServerSystem* b,
        stCfgFileStreamingSettings* pStreamingSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetStreamingSettings(*(int*)((byte*)(b) + 8), pStreamingSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetStreamingSettings(
        CConfigServerSystem* b,
        stCfgFileStreamingSettings* pStreamingSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetStreamingSettings(*(int*)((byte*)(b) + 8), pStreamingSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetGeolocationSettings(
        CConfigServerSystem* b,
        stCfgFileGeolocationSettings* pGeolocationSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetGeolocationSettings(*(int*)((byte*)(b) + 8), pGeolocationSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetGeolocationSettings(
        CConfigServerSystem* b,
        stCfgFileGeolocationSettings* pGeolocationSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetGeolocationSettings(*(int*)((byte*)(b) + 8), pGeolocationSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetAdvancedSettings(
        CConfigServerSystem* b,
        stCfgFileAdvancedSettings* pAdvancedSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetAdvancedSettings(*(int*)((byte*)(b) + 8), pAdvancedSettings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetAdvancedSettings(
        CConfigServerSystem* b,
        stCfgFileAdvancedSettings* pAdvancedSettings)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetAdvancedSettings(*(int*)((byte*)(b) + 8), pAdvancedSettings);
    }

    /// <summary>
    /// Clearing user accounts reports the native result. ServerSystemAddUserAccount returns
    /// nothing, so a failed or skipped add cannot be seen by its caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearUserAccounts(
        CConfigServerSystem* b)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearUserAccounts(*(int*)((byte*)(b) + 8));
    }

    internal static void ServerSystemAddUserAccount(
        CConfigServerSystem* b,
        stCfgFileUserAccount* pUserAccount)
    {
        if ((*((byte*)(b) + 4) != 0))
        {
            VCSSAddUserAccount(*(int*)((byte*)(b) + 8), pUserAccount);
        }
    }

    /// <summary>
    /// Returns 0 both when the gate is closed and when the native list is empty, so a zero count
    /// alone does not show whether the block is usable.
    /// </summary>
    internal static int ServerSystemGetUserAccountCount(
        CConfigServerSystem* b)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetUserAccountCount(*(int*)((byte*)(b) + 8));
    }

    /// <summary>
    /// Passes nUserNo unchanged, leaving range checks to VCSS. pUserAccount is written only on the
    /// native path.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetUserAccount(
        CConfigServerSystem* b,
        int nUserNo,
        stCfgFileUserAccount* pUserAccount)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetUserAccount(*(int*)((byte*)(b) + 8), nUserNo, pUserAccount);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearCameras(
        CConfigServerSystem* b)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearCameras(*(int*)((byte*)(b) + 8));
    }

    /// <summary>
    /// Takes no camera data. ServerSystemSetCameraDetails is the only wrapper here that writes a
    /// camera's name and type values.
    /// </summary>
    internal static void ServerSystemAddCamera(
        CConfigServerSystem* b)
    {
        if ((*((byte*)(b) + 4) != 0))
        {
            VCSSAddCamera(*(int*)((byte*)(b) + 8));
        }
    }


    internal static int ServerSystemGetCameraCount(CConfigServerSystem* b)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetCameraCount(*(int*)((byte*)(b) + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetCameraDetails(
        CConfigServerSystem* b,
        int nCamNo,
        sbyte* pCameraName,
        int nCameraType,
        int nLicenseType,
        int nReserved)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetCameraDetails(*(int*)((byte*)(b) + 8), nCamNo, pCameraName, nCameraType, nLicenseType, nReserved);
    }

    /// <summary>
    /// Passes nDim to VCSS unchanged alongside pCameraName. The two type values come back through
    /// the int pointers, which stay unwritten when the gate is closed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetCameraDetails(
        CConfigServerSystem* b,
        int nCamNo,
        sbyte* pCameraName,
        int nDim,
        int* nCameraType,
        int* nLicenseType,
        int nReserved)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetCameraDetails(*(int*)((byte*)(b) + 8), nCamNo, pCameraName, nDim, nCameraType, nLicenseType, nReserved);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetSchedule(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileSchedule* pSchedule)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetSchedule(*(int*)((byte*)(b) + 8), nCamNo, pSchedule);
    }

    /// <summary>
    /// Sets one profile value addressed by camera, hour and day, while ServerSystemSetSchedule
    /// writes a whole stCfgFileSchedule. Both go through the handle at offset 8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetSchedule2(
        CConfigServerSystem* b,
        int nCamNo,
        int nHour,
        int nDay,
        int nProfile)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetSchedule2(*(int*)((byte*)(b) + 8), nCamNo, nHour, nDay, nProfile);
    }

    /// <summary>
    /// Returns the profile through nProfile only on the native path; with the gate closed the
    /// pointed-to int is not written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetSchedule2(
        CConfigServerSystem* b,
        int nCamNo,
        int nHour,
        int nDay,
        int* nProfile)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetSchedule2(*(int*)((byte*)(b) + 8), nCamNo, nHour, nDay, nProfile);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetSchedule(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileSchedule* pSchedule)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetSchedule(*(int*)((byte*)(b) + 8), nCamNo, pSchedule);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemSetMaintenance(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileMaintenance* pMaintenance)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSSetMaintenance(*(int*)((byte*)(b) + 8), nCamNo, pMaintenance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetMaintenance(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileMaintenance* pMaintenance)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetMaintenance(*(int*)((byte*)(b) + 8), nCamNo, pMaintenance);
    }

    /// <summary>
    /// Special days, presets and tours are addressed per camera number through clear, add, count
    /// and get-by-index calls. The wrappers pass every index unchanged, so range checks are left to
    /// VCSS.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearSpecialDays(
        CConfigServerSystem* b,
        int nCamNo)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearSpecialDays(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddSpecialDay(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileSpecialDay* pSpecialDay)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddSpecialDay(*(int*)((byte*)(b) + 8), nCamNo, pSpecialDay);
    }

    /// <summary>
    /// Returns 0 for a closed gate as well as for a camera with no special days.
    /// </summary>
    internal static int ServerSystemGetSpecialDayCount(
        CConfigServerSystem* b,
        int nCamNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetSpecialDayCount(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetSpecialDay(
        CConfigServerSystem* b,
        int nCamNo,
        int nIndex,
        stCfgFileSpecialDay* pSpecialDay)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetSpecialDay(*(int*)((byte*)(b) + 8), nCamNo, nIndex, pSpecialDay);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearPresets(
        CConfigServerSystem* b,
        int nCamNo)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearPresets(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddPreset(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFilePreset* pPreset)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddPreset(*(int*)((byte*)(b) + 8), nCamNo, pPreset);
    }

    internal static int ServerSystemGetPresetCount(
        CConfigServerSystem* b,
        int nCamNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetPresetCount(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetPreset(
        CConfigServerSystem* b,
        int nCamNo,
        int nIndex,
        stCfgFilePreset* pPreset)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetPreset(*(int*)((byte*)(b) + 8), nCamNo, nIndex, pPreset);
    }

    /// <summary>
    /// Returns 0 when the gate is closed, like the other count wrappers, so callers looping up to
    /// the count make no tour calls.
    /// </summary>
    internal static int ServerSystemGetTourCount(
        CConfigServerSystem* b,
        int nCamNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetTourCount(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearTours(
        CConfigServerSystem* b,
        int nCamNo)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearTours(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddTour(
        CConfigServerSystem* b,
        int nCamNo,
        stCfgFileTour* pTour)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddTour(*(int*)((byte*)(b) + 8), nCamNo, pTour);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetTour(
        CConfigServerSystem* b,
        int nCamNo,
        int nIndex,
        stCfgFileTour* pTour)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetTour(*(int*)((byte*)(b) + 8), nCamNo, nIndex, pTour);
    }

    /// <summary>
    /// Overwrites the tour at nIndex instead of appending. It is the only replace operation among
    /// these wrappers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemReplaceTour(
        CConfigServerSystem* b,
        int nCamNo,
        int nIndex,
        stCfgFileTour* pTour)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSReplaceTour(*(int*)((byte*)(b) + 8), nCamNo, nIndex, pTour);
    }

    /// <summary>
    /// Tour presets nest one level below tours: each call names the camera and the tour number, and
    /// GetTourPreset adds an index.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemClearTourPresets(
        CConfigServerSystem* b,
        int nCamNo,
        int nTourNo)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSClearTourPresets(*(int*)((byte*)(b) + 8), nCamNo, nTourNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddTourPreset(
        CConfigServerSystem* b,
        int nCamNo,
        int nTourNo,
        stCfgFileTourPreset* pTourPreset)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddTourPreset(*(int*)((byte*)(b) + 8), nCamNo, nTourNo, pTourPreset);
    }

    internal static int ServerSystemGetTourPresetCount(
        CConfigServerSystem* b,
        int nCamNo,
        int nTourNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetTourPresetCount(*(int*)((byte*)(b) + 8), nCamNo, nTourNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetTourPreset(
        CConfigServerSystem* b,
        int nCamNo,
        int nTourNo,
        int nIndex,
        stCfgFileTourPreset* pTourPreset)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetTourPreset(*(int*)((byte*)(b) + 8), nCamNo, nTourNo, nIndex, pTourPreset);
    }

    /// <summary>
    /// Masking data nests camera, pattern, zone and point. Patterns are only read here, while zones
    /// and points can also be added, and each zone and point call carries nCamType alongside the
    /// indices.
    /// </summary>
    internal static int ServerSystemGetMaskingPatternCount(
        CConfigServerSystem* b,
        int nCamNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetMaskingPatternCount(*(int*)((byte*)(b) + 8), nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetMaskingPattern(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        stCfgFileZonePattern* pMaskingPattern)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetMaskingPattern(*(int*)((byte*)(b) + 8), nCamNo, nPattern, pMaskingPattern);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddMaskingZone(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        int nCamType,
        stCfgFileZone* pZone)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddMaskingZone(*(int*)((byte*)(b) + 8), nCamNo, nPattern, nCamType, pZone);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetMaskingZone(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        int nCamType,
        int nZone,
        stCfgFileZone* pZone)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetMaskingZone(*(int*)((byte*)(b) + 8), nCamNo, nPattern, nCamType, nZone, pZone);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemAddMaskingPoint(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        int nCamType,
        int nZone,
        stCfgFileZonePoint* pPoint)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSAddMaskingPoint(*(int*)((byte*)(b) + 8), nCamNo, nPattern, nCamType, nZone, pPoint);
    }

    /// <summary>
    /// Takes six values plus the output pointer. pPoint is filled only when the gate byte is
    /// nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetMaskingPoint(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        int nCamType,
        int nZone,
        int nPoint,
        stCfgFileZonePoint* pPoint)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetMaskingPoint(*(int*)((byte*)(b) + 8), nCamNo, nPattern, nCamType, nZone, nPoint, pPoint);
    }

    /// <summary>
    /// Priority patterns use the same stCfgFileZonePattern type as masking patterns. Only their
    /// count and individual patterns can be reached through these wrappers.
    /// </summary>
    internal static int ServerSystemGetPriorityPatternCount(
        CConfigServerSystem* b,
        int nCamNo)
    {
        return ((*((byte*)(b) + 4) == 0)) ? 0 : VCSSGetPriorityPatternCount(*(int*)((byte*)(b) + 8), nCamNo);
    }

    /// <summary>
    /// Returns false with pPriorityPattern unwritten when the gate is closed; otherwise nPattern
    /// passes to VCSS unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ServerSystemGetPriorityPattern(
        CConfigServerSystem* b,
        int nCamNo,
        int nPattern,
        stCfgFileZonePattern* pPriorityPattern)
    {
        if ((*((byte*)(b) + 4) == 0))
        {
            return false;
        }
        return VCSSGetPriorityPattern(*(int*)((byte*)(b) + 8), nCamNo, nPattern, pPriorityPattern);
    }
}
