/*
 * Guards native configuration, video, PTZ, test and watchdog calls, and adds small vector,
 * tolerance, counter, iterator and container helpers that read and write raw memory at fixed byte
 * offsets. Every VSC and VWCS wrapper first checks the byte at offset 4 of its wrapper. When that
 * byte is zero it returns a failure value without calling out; otherwise it passes the int at
 * offset 8 as the first native argument. The watchdog methods share state inside the client
 * wrapper: bdr must run first to fill the names, timeout, interval and retry budget, bds reads
 * them on each periodic call, and bdt ends the registration. The geometry helpers compute 2D and
 * 3D lengths, normalize vectors in place, and test a point against a triangle's circumcircle.
 */
using static global::Module1;
using bk = global::std.bk;
using bl = global::std.bl;
using bm = global::std.bm;
using bn = global::std.bn;
using bo = global::std.bo;
using bp = global::std.bp;
using bq = global::std.bq;
using br = global::std.br;
using bs = global::std.bs;
using bu = global::std.bu;
using ee = global::std.ee;
using eh = global::std.eh;
using ei = global::std.ei;
using ej = global::std.ej;
using ek = global::std.ek;
using el = global::std.el;
using ep = global::std.ep;
using eq = global::std.eq;
using ef = global::std.ef;
using eg = global::std.eg;
using eo = global::std.eo;
using er = global::std.er;
using es = global::std.es;
using et = global::std.et;
using ev = global::std.ev;
using ew = global::std.ew;
using ex = global::std.ex;
using ey = global::std.ey;
using fa = global::std.fa;
using fc = global::std.fc;
using fd = global::std.fd;
using ff = global::std.ff;
using fh = global::std.fh;
using fi = global::std.fi;
using fj = global::std.fj;
using fk = global::std.fk;
using fl = global::std.fl;
using fn = global::std.fn;
using fo = global::std.fo;
using fp = global::std.fp;
using fq = global::std.fq;
using fr = global::std.fr;
using _Container_base12 = global::std._Container_base12;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>Module definition</summary>
internal partial class Module1
{
    /// <summary>
    /// Returns -1 without calling out when the guard byte at offset 4 is zero. Otherwise it returns
    /// VSCRequestCfgAccess's result unchanged, with bWizardMode marshalled as a one-byte bool.
    /// </summary>
    internal unsafe static int bco(CDorrezoSystemConnectionWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCRequestCfgAccess(*(int*)((nint)b + 8), bWizardMode);
    }

    /// <summary>
    /// Same guard and handle as bco, but goes to the forcing variant of the access request.
    /// </summary>
    internal unsafe static int bcp(CDorrezoSystemConnectionWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCRequestCfgAccessForce(*(int*)((nint)b + 8), bWizardMode);
    }

    /// <summary>
    /// Returns -1 when the guard byte is zero, otherwise the native release result.
    /// </summary>
    internal unsafe static int bcq(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCReleaseCfgAccess(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// Same -1 guard; takes no argument beyond the handle at offset 8.
    /// </summary>
    internal unsafe static int bcr(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCRequestCfgFull(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// pConfigFileName and nDim go to the native call as a raw buffer and its size. When the guard
    /// fails the result is false and the buffer is not written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bcs(CDorrezoSystemConnectionWrapper* b, sbyte* pConfigFileName, int nDim)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgFile(*(int*)((nint)b + 8), pConfigFileName, nDim);
    }

    /// <summary>
    /// Count methods return 0 rather than -1 when the guard fails. A caller looping from 0 to this
    /// count then makes no lookups.
    /// </summary>
    internal unsafe static int bct(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return 0;
        }
        return VSCGetCfgBrandCount(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// On a failed guard it returns false and writes none of the six out pointers, so callers must
    /// not read them after false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bcu(CDorrezoSystemConnectionWrapper* b, int nIndex, int* nBrandId, sbyte* pBrandName, int nDim, bool* bNetworkCam, bool* bPtzCam, bool* bFixedCam)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgBrand(*(int*)((nint)b + 8), nIndex, nBrandId, pBrandName, nDim, bNetworkCam, bPtzCam, bFixedCam);
    }

    /// <summary>
    /// Same as bcu but keyed by nBrandId instead of a position index; the same false-and-untouched
    /// rule applies.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bcv(CDorrezoSystemConnectionWrapper* b, int nBrandId, sbyte* pBrandName, int nDim, bool* bNetworkCam, bool* bPtzCam, bool* bFixedCam)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgBrandById(*(int*)((nint)b + 8), nBrandId, pBrandName, nDim, bNetworkCam, bPtzCam, bFixedCam);
    }

    /// <summary>
    /// Returns 0 when the guard byte is zero, like bct.
    /// </summary>
    internal unsafe static int bcw(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return 0;
        }
        return VSCGetCfgCalibrationCount(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// nProtocolCount and pProtocolArray are forwarded as raw pointers. The caller owns the array
    /// and its capacity, and nothing here checks them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bcx(CDorrezoSystemConnectionWrapper* b, int nIndex, int* nModelId, int* nBrandId, sbyte* pCalibrationName, int nDim, bool* bPtzCam, bool* bFixedCam, int* nFlags, short* nTiltCorrection, int* nProtocolCount, int* pProtocolArray)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgCalibration(*(int*)((nint)b + 8), nIndex, nModelId, nBrandId, pCalibrationName, nDim, bPtzCam, bFixedCam, nFlags, nTiltCorrection, nProtocolCount, pProtocolArray);
    }

    /// <summary>
    /// Lookup by nProtocolId; false with out pointers untouched when the guard fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bcy(CDorrezoSystemConnectionWrapper* b, int nProtocolId, sbyte* pProtocolName, int nDim, bool* bIsAsynchronous, bool* bPtzCam, bool* bFixedCam)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgProtocolById(*(int*)((nint)b + 8), nProtocolId, pProtocolName, nDim, bIsAsynchronous, bPtzCam, bFixedCam);
    }

    /// <summary>
    /// Returns 0 when the guard byte is zero.
    /// </summary>
    internal unsafe static int bcz(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return 0;
        }
        return VSCGetCfgVideoSourceCount(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// Fills the caller's buffer of nDim through the native call, or returns false without touching
    /// it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bda(CDorrezoSystemConnectionWrapper* b, int nIndex, sbyte* pVideoSourceName, int nDim)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgVideoSource(*(int*)((nint)b + 8), nIndex, pVideoSourceName, nDim);
    }

    /// <summary>
    /// All four port out pointers are left as they were when the guard fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bdb(CDorrezoSystemConnectionWrapper* b, int* nControlPort, int* nStreamPort, int* nRtspPort, int* nHttpPort)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgPorts(*(int*)((nint)b + 8), nControlPort, nStreamPort, nRtspPort, nHttpPort);
    }

    /// <summary>
    /// pNetworkSettings is passed through as is; the struct's layout must match what the native
    /// side expects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bdc(CDorrezoSystemConnectionWrapper* b, stNetworkSettings* pNetworkSettings)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetNetworkSettings(*(int*)((nint)b + 8), pNetworkSettings);
    }

    /// <summary>
    /// Same false guard; pLicenseInfo is passed through unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bdd(CDorrezoSystemConnectionWrapper* b, stLicenseInfo* pLicenseInfo)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        return VSCGetCfgLicenseInfo(*(int*)((nint)b + 8), pLicenseInfo);
    }

    /// <summary>
    /// Returns -1 on a failed guard. Otherwise the file name, the save flag, four ports and the
    /// settings pointer go out in this order.
    /// </summary>
    internal unsafe static int bde(CDorrezoSystemConnectionWrapper* b, sbyte* pConfigFileName, [MarshalAs(UnmanagedType.U1)] bool bSaveNetworkSettings, int nControlPort, int nStreamPort, int nRtspPort, int nHttpPort, stNetworkSettings* pNetworkSettings)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCRequestCfgFullSave(*(int*)((nint)b + 8), pConfigFileName, bSaveNetworkSettings, nControlPort, nStreamPort, nRtspPort, nHttpPort, pNetworkSettings);
    }

    /// <summary>
    /// Forwards all arguments in declaration order. The string arguments are raw sbyte pointers the
    /// caller must keep valid for the call, and nNetworkPort is narrowed to ushort by the
    /// signature.
    /// </summary>
    internal unsafe static int bdf(CDorrezoSystemConnectionWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bVideoEnabled, int nCamConnectionType, int nLocalSourceNo, int nProtocol, sbyte* pNetworkAddress, ushort nNetworkPort, sbyte* pNetworkUsername, sbyte* pNetworkPassword, sbyte* pRtspLiveUrl, [MarshalAs(UnmanagedType.U1)] bool bRtspUseRecStream, sbyte* pRtspRecUrl, int nLocalVideoFormat, int nNetCamLiveStreamProfile, int nNetServerLiveStreamProfile, [MarshalAs(UnmanagedType.U1)] bool bNetCamUseRecStream, int nNetCamRecStreamProfile, [MarshalAs(UnmanagedType.U1)] bool bNetServerUseRecStream, int nNetServerRecStreamProfile, int nNetServerNo, int nNetCamStreamID, int nNetServerStreamID)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCChangeVideoSource(*(int*)((nint)b + 8), bVideoEnabled, nCamConnectionType, nLocalSourceNo, nProtocol, pNetworkAddress, nNetworkPort, pNetworkUsername, pNetworkPassword, pRtspLiveUrl, bRtspUseRecStream, pRtspRecUrl, nLocalVideoFormat, nNetCamLiveStreamProfile, nNetServerLiveStreamProfile, bNetCamUseRecStream, nNetCamRecStreamProfile, bNetServerUseRecStream, nNetServerRecStreamProfile, nNetServerNo, nNetCamStreamID, nNetServerStreamID);
    }

    /// <summary>
    /// Each value travels with its own change flag, so the native side receives all three pairs
    /// even when only one flag is set.
    /// </summary>
    internal unsafe static int bdg(CDorrezoSystemConnectionWrapper* b, int nSourceNo, [MarshalAs(UnmanagedType.U1)] bool bChangeBrightness, int nBrightness, [MarshalAs(UnmanagedType.U1)] bool bChangeContrast, int nContrast, [MarshalAs(UnmanagedType.U1)] bool bChangeSaturation, int nSaturation)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCVideoAdjust(*(int*)((nint)b + 8), nSourceNo, bChangeBrightness, nBrightness, bChangeContrast, nContrast, bChangeSaturation, nSaturation);
    }

    /// <summary>
    /// Returns -1 on a failed guard; otherwise the serial, network and stream arguments go out
    /// unchanged and in order.
    /// </summary>
    internal unsafe static int bdh(CDorrezoSystemConnectionWrapper* b, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable, int nProtocol, int nCalibration, int nPtzMode, int nPort, int nCamID, int nBaudRate, int nParity, int nDataBits, int nStopBits, int nFlowControl, sbyte* pNetworkAddress, ushort nNetworkPort, sbyte* pNetworkUsername, sbyte* pNetworkPassword, int nCamConnectionType, int nNetServerNo, int nNetCamStreamID, int nNetServerStreamID, ushort nNetworkDataPort)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCChangePtzSettings(*(int*)((nint)b + 8), nCamNo, bEnable, nProtocol, nCalibration, nPtzMode, nPort, nCamID, nBaudRate, nParity, nDataBits, nStopBits, nFlowControl, pNetworkAddress, nNetworkPort, pNetworkUsername, pNetworkPassword, nCamConnectionType, nNetServerNo, nNetCamStreamID, nNetServerStreamID, nNetworkDataPort);
    }

    /// <summary>
    /// Both byte arrays are passed as raw pointers whose length is not checked here.
    /// </summary>
    internal unsafe static int bdi(CDorrezoSystemConnectionWrapper* b, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable, byte* pSensibilityArray, byte* pMotionLevelArray)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCTestMotionDetector(*(int*)((nint)b + 8), nCamNo, bEnable, pSensibilityArray, pMotionLevelArray);
    }

    /// <summary>
    /// Returns -1 when the guard byte is zero.
    /// </summary>
    internal unsafe static int bdj(CDorrezoSystemConnectionWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCTestWatchdog(*(int*)((nint)b + 8));
    }

    /// <summary>
    /// Returns -1 when the guard byte is zero; otherwise forwards nCamNo and nPresetNo.
    /// </summary>
    internal unsafe static int bdk(CDorrezoSystemConnectionWrapper* b, int nCamNo, int nPresetNo)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCPtzPresetStore(*(int*)((nint)b + 8), nCamNo, nPresetNo);
    }

    /// <summary>
    /// The three positions are passed as floats with no range check.
    /// </summary>
    internal unsafe static int bdl(CDorrezoSystemConnectionWrapper* b, int nCamNo, int nPresetNo, float nPanPos, float nTiltPos, float nZoomPos)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCPtzPresetTest(*(int*)((nint)b + 8), nCamNo, nPresetNo, nPanPos, nTiltPos, nZoomPos);
    }

    /// <summary>
    /// nPresetCount and pPresetNoArray must agree, because the array is forwarded without any
    /// bounds check.
    /// </summary>
    internal unsafe static int bdm(CDorrezoSystemConnectionWrapper* b, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bUseIntermediateSteps, int nPresetCount, int* pPresetNoArray)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCPtzTourTestStart(*(int*)((nint)b + 8), nCamNo, bUseIntermediateSteps, nPresetCount, pPresetNoArray);
    }

    /// <summary>
    /// Returns -1 when the guard byte is zero, otherwise the native stop result.
    /// </summary>
    internal unsafe static int bdn(CDorrezoSystemConnectionWrapper* b, int nCamNo)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return -1;
        }
        return VSCPtzTourTestStop(*(int*)((nint)b + 8), nCamNo);
    }

    /// <summary>
    /// Registers the thread with the watchdog service and prepares the timing state that bds uses.
    /// It returns false without storing anything when the guard byte is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bdr(CWatchdogClientWrapper* b, sbyte* pApplicationName, sbyte* pModuleName, sbyte* pThreadName, uint nFailureTimeout)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        // The names are copied into 256-byte buffers whose addresses sit at offsets 28, 32 and 36.
        // This lets bds re-register later with the same names without the caller's strings.
        strcpy_s((sbyte*)(*(int*)((nint)b + 28)), 256u, pApplicationName);
        strcpy_s((sbyte*)(*(int*)((nint)b + 32)), 256u, pModuleName);
        strcpy_s((sbyte*)(*(int*)((nint)b + 36)), 256u, pThreadName);
        *(int*)((nint)b + 40) = (int)nFailureTimeout;
        *(int*)((nint)b + 16) = (int)(nFailureTimeout / 6u);
        // Offset 16 holds one sixth of the failure timeout as the trigger interval. Offset 12 is
        // set to now minus that interval, so the first bds call finds a full interval elapsed and
        // acts at once. Offset 24 gets 60000 divided by the interval as a retry budget. With a
        // timeout of 30000 the interval is 5000 and the budget is 12.
        uint nTriggerInterval = (uint)(*(int*)((nint)b + 16));
        *(int*)((nint)b + 12) = (int)(GetTickCount() - nTriggerInterval);
        *(int*)((nint)b + 24) = (int)(60000u / nTriggerInterval);
        *(byte*)((nint)b + 20) = (byte)(VWCSRegister(*(int*)((nint)b + 8), pApplicationName, pModuleName, pThreadName, nFailureTimeout) ? 1 : 0);
        // The registration result is stored in byte 20 and returned. bds reads that byte to decide
        // between triggering and retrying.
        return (byte)((*(byte*)((nint)b + 20)) != 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Meant to be called repeatedly. It acts at most once per interval stored at offset 16 and
    /// does nothing while the guard byte is zero.
    /// </summary>
    internal unsafe static void bds(CWatchdogClientWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) != 0)
        {
            uint nNow = GetTickCount();
            int nRetries;
            // Elapsed time is an unsigned difference, so it stays correct across the wraparound of
            // GetTickCount's 32-bit millisecond counter. For example, with last 0xFFFFFF00 and now
            // 0x100 the elapsed time is 512.
            if ((uint)((int)nNow - (*(int*)((nint)b + 12))) >= (uint)(*(int*)((nint)b + 16)))
            {
                // Registration is retried only when byte 20 is zero and byte 21 is nonzero. Every
                // other case, including unregistered with byte 21 zero, goes to the trigger call.
                if (((*(byte*)((nint)b + 20)) == 0) && ((*(byte*)((nint)b + 21)) != 0))
                {
                    nRetries = *(int*)((nint)b + 24);
                    // Each retry spends one unit of the budget set in bdr. Once the budget reaches
                    // zero this branch makes no further calls.
                    if (nRetries > 0)
                    {
                        (*(int*)((nint)b + 24)) = nRetries - 1;
                        *(bool*)((nint)b + 20) = VWCSRegister(*(int*)((nint)b + 8), (sbyte*)(*(int*)((nint)b + 28)), (sbyte*)(*(int*)((nint)b + 32)), (sbyte*)(*(int*)((nint)b + 36)), (uint)(*(int*)((nint)b + 40)));
                    }
                }
                else
                {
                    // After either branch, even when no retry was left, offset 12 is set to now,
                    // so the next action waits another full interval.
                    VWCSTrigger(*(int*)((nint)b + 8));
                }
                *(int*)((nint)b + 12) = (int)nNow;
            }
        }
    }

    /// <summary>
    /// Clears byte 20 before calling unregister and returns the native result. When the guard byte
    /// is zero it returns false and leaves byte 20 as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bdt(CWatchdogClientWrapper* b)
    {
        if ((*(byte*)((nint)b + 4)) == 0)
        {
            return false;
        }
        *(byte*)((nint)b + 20) = 0;
        return (byte)(VWCSUnregister(*(int*)((nint)b + 8)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Works in double and narrows to float; a negative input yields NaN, as Math.Sqrt does.
    /// </summary>
    internal static float sqrt(float _X)
    {
        return (float)Math.Sqrt((double)_X);
    }

    /// <summary>
    /// bdx, bdy, bdz and bea each store a fixed multiple of another static. The source is read at
    /// call time, so it must be set first, and later changes to it are not carried over.
    /// </summary>
    internal static void bdx()
    {
        uj = vb * 2.0f;
    }

    internal static void bdy()
    {
        vi = ve * 3.0f;
    }

    internal static void bdz()
    {
        wh = up * 5.0f;
    }

    internal static void bea()
    {
        um = wc * 3.0f;
    }

    /// <summary>
    /// beb, bec and bed fill statics with constants computed in double and narrowed to float:
    /// atan(1) ≈ 0.7854, 1/tan(1) ≈ 0.6421 and tan(1) ≈ 1.5574.
    /// </summary>
    internal static void beb()
    {
        ug = (float)Math.Atan(1.0);
    }

    internal static void bec()
    {
        vc = (float)(1.0 / Math.Tan(1.0));
    }

    internal static void bed()
    {
        ty = (float)Math.Tan(1.0);
    }

    /// <summary>
    /// Returns the length of the 2D vector whose components are the floats at offsets 4 and 8. The
    /// squares are summed in double, narrowed, then rooted. For example, (3,4) gives 25 and then 5.
    /// A squared sum that is zero, including one that underflows to zero for tiny components,
    /// returns 0 without calling Math.Sqrt.
    /// </summary>
    internal unsafe static float bee(bf* b)
    {
        float fSquared;
        double y = *(float*)((nint)b + 8);
        double x = *(float*)((nint)b + 4);
        fSquared = (float)(x * x + y * y);
        if (fSquared <= 0f)
        {
            return 0f;
        }
        return (float)Math.Sqrt((double)fSquared);
    }

    /// <summary>
    /// Has an empty body, so a call changes nothing. The same holds for bem, ben, bes, bet, bgl,
    /// bgw, bgx, bgy, biz, bja, bjd and bje.
    /// </summary>
    internal unsafe static void bef(CTriangleIndex* b)
    {
    }

    internal unsafe static void bem(ee* b)
    {
    }

    internal unsafe static void ben(ef* b)
    {
    }

    /// <summary>
    /// Passes the int stored at offset 24 as the first argument of cie, with nX and nY unchanged.
    /// cnz and coa do the same for cif and cig.
    /// </summary>
    internal unsafe static void cny(CBridgeFixedToPtz* b, int nX, int nY)
    {
        cie(*(int*)((nint)b + 24), nX, nY);
    }

    internal unsafe static void cnz(CBridgeFixedToPtz* b, int nX, int nY)
    {
        cif(*(int*)((nint)b + 24), nX, nY);
    }

    internal unsafe static void coa(CBridgeFixedToPtz* b, int nX, int nY)
    {
        cig(*(int*)((nint)b + 24), nX, nY);
    }

    /// <summary>
    /// Runs chg and then chh on the same handle and buffer; the two calls keep this order.
    /// </summary>
    internal unsafe static void cob(CBridgeFixedToPtz* b, void* pBuffer)
    {
        chg(*(int*)((nint)b + 24), pBuffer);
        chh(*(int*)((nint)b + 24), pBuffer);
    }

    /// <summary>
    /// Zeroes only the int at offset 52 and leaves all other fields as they are.
    /// </summary>
    internal unsafe static void coc(CBridgeFixedToPtz* b)
    {
        *(int*)((nint)b + 52) = 0;
    }

    /// <summary>
    /// Passes the address of the member embedded at offset 68, not a value loaded from there, to
    /// bgi with true. coo does exactly the same.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cof(CBridgeFixedToPtz* b)
    {
        return bgi((bh*)((nint)b + 68), true);
    }

    /// <summary>
    /// Plain read of the int at offset 152.
    /// </summary>
    internal unsafe static int cog(CBridgeFixedToPtz* b)
    {
        return *(int*)((nint)b + 152);
    }

    /// <summary>
    /// Plain read of the int at offset 40.
    /// </summary>
    internal unsafe static int coi(CBridgeFixedToPtz* b)
    {
        return *(int*)((nint)b + 40);
    }

    internal unsafe static void bes(eg* b)
    {
    }

    internal unsafe static void bet(eh* b)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool coo(CBridgeFixedToPtz* b)
    {
        return bgi((bh*)((nint)b + 68), true);
    }

    /// <summary>
    /// Returns the int at offset 16 reinterpreted as unsigned; bfv tests this same field for zero.
    /// </summary>
    internal unsafe static uint bfa(ei* b)
    {
        return (uint)(*(int*)((nint)b + 16));
    }

    /// <summary>
    /// Forwards to bfq with the same pointer.
    /// </summary>
    internal unsafe static void bfc(ei* b)
    {
        bfq(b);
    }

    /// <summary>
    /// Casts bff's result to aw* without any check.
    /// </summary>
    internal unsafe static aw* bfg(ef* b)
    {
        return (aw*)bff(b);
    }

    /// <summary>
    /// Treats the same address as eh* and hands it to bfk.
    /// </summary>
    internal unsafe static av* bfi(eg* b)
    {
        return bfk((eh*)b);
    }

    /// <summary>
    /// Passes the object as a container base to cia. bic, bid, bie, bla, blb, blc and bld do the
    /// same for their types.
    /// </summary>
    internal unsafe static void bfs(ek* b)
    {
        cia((_Container_base12*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bfv(ei* b)
    {
        // True exactly when the int at offset 16 is zero.
        return (byte)(((*(int*)((nint)b + 16)) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Calls cib, then deletes the pointer held in the first field and zeroes it, so the object no
    /// longer holds that address. bih, bin, biq, blg, blj, blm and blp follow the same three steps
    /// in the same order.
    /// </summary>
    internal unsafe static void bfz(ej* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    /// <summary>
    /// Subtracts the offset-8 field of _Right from that of b in unsigned arithmetic and casts the
    /// result to int. For example, 10 and 3 give 7, while 3 and 10 wrap to 0xFFFFFFF9, which is -7.
    /// </summary>
    internal unsafe static int bga(eh* b, eh* _Right)
    {
        uint nLeft;
        uint nRight = (uint)(*(int*)((nint)_Right + 8));
        nLeft = (uint)(*(int*)((nint)b + 8));
        uint nDiff;
        if (nRight <= nLeft)
        {
            nDiff = nLeft - nRight;
        }
        else
        {
            nDiff = nLeft - nRight;
        }
        return (int)nDiff;
    }

    /// <summary>
    /// When the flag byte at offset 64 is set, clears it and runs bhz on the member at 24 and bhu
    /// on the member at 44, then always runs bhi on the member at 4 with oP. The flag makes those
    /// resets happen once until something sets it again.
    /// </summary>
    internal unsafe static void bgg(bh* b, aw* oP)
    {
        if ((*(byte*)((nint)b + 64)) != 0)
        {
            *(byte*)((nint)b + 64) = 0;
            bhz((bm*)((nint)b + 24));
            bhu((bk*)((nint)b + 44));
        }
        bhi((bl*)((nint)b + 4), oP);
    }

    internal unsafe static void bgl(em* b)
    {
    }

    /// <summary>
    /// True when the float at b lies within other ± FLOAT_EPSILON, with both bounds inclusive. The
    /// bounds are computed in double and narrowed to float before comparing. Equal values always
    /// match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bgm(em* b, float* nValue)
    {
        int nResult;
        float fOther;
        float fValue = *(float*)b;
        fOther = *nValue;
        if ((double)fValue >= (double)(float)((double)fOther - (double)global::Module1.FLOAT_EPSILON) && (double)fValue <= (double)(float)((double)fOther + (double)global::Module1.FLOAT_EPSILON))
        {
            nResult = 1;
        }
        else
        {
            nResult = 0;
        }
        return (byte)nResult != 0;
    }

    /// <summary>
    /// The opposite test: true when the value is outside the band. For NaN every comparison is
    /// false, so both bgm and bgn return false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bgn(em* b, float* nValue)
    {
        int nResult;
        float fOther;
        float fValue = *(float*)b;
        fOther = *nValue;
        if ((double)fValue < (double)(float)((double)fOther - (double)FLOAT_EPSILON) || (double)fValue > (double)(float)((double)fOther + (double)global::Module1.FLOAT_EPSILON))
        {
            nResult = 1;
        }
        else
        {
            nResult = 0;
        }
        return (byte)nResult != 0;
    }

    /// <summary>
    /// Divides the three floats at offsets 4, 8 and 12 by biw's length. A zero length returns false
    /// and leaves the vector unchanged. For example, (2,3,6) has length 7 and becomes about
    /// (0.286,0.429,0.857).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bgp(en* b)
    {
        float magnitude = biw(b);
        if (magnitude <= 0f)
        {
            return false;
        }
        *(float*)((nint)b + 4) = (float)((double)(*(float*)((nint)b + 4)) / (double)magnitude);
        *(float*)((nint)b + 8) = (float)((double)(*(float*)((nint)b + 8)) / (double)magnitude);
        *(float*)((nint)b + 12) = (float)((double)(*(float*)((nint)b + 12)) / (double)magnitude);
        return true;
    }

    internal unsafe static void bgw(eo* b)
    {
    }

    internal unsafe static void bgx(ep* b)
    {
    }

    internal unsafe static void bgy(eq* b)
    {
    }

    /// <summary>
    /// Forwards to bhu. bhk and bhp likewise forward to bhx and bhz.
    /// </summary>
    internal unsafe static void bhe(bk* b)
    {
        bhu(b);
    }

    /// <summary>
    /// Returns the int at offset 16 as unsigned.
    /// </summary>
    internal unsafe static uint bhh(bl* b)
    {
        return (uint)(*(int*)((nint)b + 16));
    }

    internal unsafe static void bhk(bl* b)
    {
        bhx(b);
    }

    internal unsafe static void bhp(bm* b)
    {
        bhz(b);
    }

    /// <summary>
    /// Casts bib's result to bg* without any check.
    /// </summary>
    internal unsafe static bg* bhq(ep* b)
    {
        return (bg*)bib(b);
    }

    /// <summary>
    /// Increments the int at offset 8 and returns the same pointer, like a prefix increment. bji,
    /// bjk and bmb do the same for their types.
    /// </summary>
    internal unsafe static ep* bhr(ep* b)
    {
        *(int*)((nint)b + 8) = (*(int*)((nint)b + 8)) + 1;
        return b;
    }

    /// <summary>
    /// True when the offset-8 ints of the two objects differ. bjj and bjl apply the same test to
    /// their types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bhs(ep* b, ep* _Right)
    {
        return (byte)(((byte)(((*(int*)((nint)b + 8)) == (*(int*)((nint)_Right + 8))) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }

    internal unsafe static void bic(bq* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void bid(br* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void bie(bs* b)
    {
        cia((_Container_base12*)b);
    }

    /// <summary>
    /// Decrements the counter at offset 16 and resets offset 12 to zero only when the counter
    /// reaches zero. With a counter of 1 both end at 0; with 3 the counter becomes 2 and offset 12
    /// is kept. ble, blh, blk and bln are identical.
    /// </summary>
    internal unsafe static void bif(bk* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
    }

    internal unsafe static void bih(bn* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    internal unsafe static void bin(bo* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    internal unsafe static void biq(bp* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    /// <summary>
    /// Same unsigned subtraction of the offset-8 fields as bga, applied to ef objects.
    /// </summary>
    internal unsafe static int bir(ef* b, ef* _Right)
    {
        uint nLeft;
        uint nRight = (uint)(*(int*)((nint)_Right + 8));
        nLeft = (uint)(*(int*)((nint)b + 8));
        uint nDiff;
        if (nRight <= nLeft)
        {
            nDiff = nLeft - nRight;
        }
        else
        {
            nDiff = nLeft - nRight;
        }
        return (int)nDiff;
    }

    /// <summary>
    /// Length of the 3D vector at offsets 4, 8 and 12, summed in double and narrowed before the
    /// root. For example, (2,3,6) gives 49 and then 7. A zero squared sum returns 0.
    /// </summary>
    internal unsafe static float biw(en* b)
    {
        float fSquared;
        double x;
        double z;
        double y = *(float*)((nint)b + 8);
        x = *(float*)((nint)b + 4);
        z = *(float*)((nint)b + 12);
        fSquared = (float)(x * x + y * y + z * z);
        if (fSquared <= 0f)
        {
            return 0f;
        }
        return (float)Math.Sqrt((double)fSquared);
    }

    internal unsafe static void biz(er* b)
    {
    }

    internal unsafe static void bja(es* b)
    {
    }

    internal unsafe static void bjd(et* b)
    {
    }

    internal unsafe static void bje(ev* b)
    {
    }

    internal unsafe static ef* bji(ef* b)
    {
        *(int*)((nint)b + 8) = (*(int*)((nint)b + 8)) + 1;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bjj(ef* b, ef* _Right)
    {
        return (byte)(((byte)(((*(int*)((nint)b + 8)) == (*(int*)((nint)_Right + 8))) ? 1u : 0u) == 0) ? 1 : 0) != 0;
    }

    internal unsafe static eg* bjk(eg* b)
    {
        *(int*)((nint)b + 8) = (*(int*)((nint)b + 8)) + 1;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bjl(eh* b, eh* _Right)
    {
        return (byte)(((byte)(((*(int*)((nint)b + 8)) == (*(int*)((nint)_Right + 8))) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Like bif, but when the counter stays nonzero, offset 12 moves forward by one. With offset 12
    /// at 5 and the counter at 3, they become 6 and 2; with the counter at 1 both become 0.
    /// </summary>
    internal unsafe static void bjp(fa* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
        else
        {
            *(int*)((nint)b + 12) = (*(int*)((nint)b + 12)) + 1;
        }
    }

    internal unsafe static void bla(fi* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void blb(fl* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void blc(fo* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void bld(fr* b)
    {
        cia((_Container_base12*)b);
    }

    internal unsafe static void ble(fa* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
    }

    internal unsafe static void blg(fh* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    internal unsafe static void blh(fc* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
    }

    internal unsafe static void blj(fk* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    internal unsafe static void blk(fd* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
    }

    internal unsafe static void blm(fn* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    internal unsafe static void bln(ff* b)
    {
        *(int*)((nint)b + 16) = (*(int*)((nint)b + 16)) + -1;
        if ((*(int*)((nint)b + 16)) == 0)
        {
            *(int*)((nint)b + 12) = 0;
        }
    }

    internal unsafe static void blp(fq* b)
    {
        cib((_Container_base12*)b);
        delete(*(int*)b);
        *(int*)b = 0;
    }

    /// <summary>
    /// Normalizes the 2D vector in place using bee. For example, (3,4) becomes (0.6,0.8). A zero
    /// length returns false and leaves the vector unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bls(bf* b)
    {
        float magnitude = bee(b);
        if (magnitude <= 0f)
        {
            return false;
        }
        *(float*)((nint)b + 4) = (float)((double)(*(float*)((nint)b + 4)) / (double)magnitude);
        *(float*)((nint)b + 8) = (float)((double)(*(float*)((nint)b + 8)) / (double)magnitude);
        return true;
    }

    /// <summary>
    /// Tests whether point oP lies strictly inside the circle through the triangle's three
    /// vertices, using the in-circle determinant. Points on the circle give zero and return false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bly(fw* b, aw* oP)
    {
        float fCdy;
        float fBdy;
        float fAdy;
        float fPy;
        float fPx;
        float fDet;
        float fBSq;
        float fCSq;
        float fASq;
        float fCdx;
        float fBdx;
        float fAdx;
        double dCdx;
        double dCdy;
        double dBdx;
        double dBdy;
        double dAdx;
        double dAdy;
        float fCy;
        float fCx;
        float fBy;
        float fBx;
        float fAy;
        // The vertices are the float pairs at offsets 32/36, 44/48 and 56/60; the point is read
        // from offsets 4 and 8 of oP.
        float fAx = *(float*)((nint)b + 32);
        fAy = *(float*)((nint)b + 36);
        fBx = *(float*)((nint)b + 44);
        fBy = *(float*)((nint)b + 48);
        fCx = *(float*)((nint)b + 56);
        fCy = *(float*)((nint)b + 60);
        fPx = *(float*)((nint)oP + 4);
        fPy = *(float*)((nint)oP + 8);
        // Translating each vertex by the point puts oP at the origin, which reduces the 4x4
        // in-circle determinant to this 3x3 one.
        fAdx = (float)((double)fAx - (double)fPx);
        fAdy = (float)((double)fAy - (double)fPy);
        fBdx = (float)((double)fBx - (double)fPx);
        fBdy = (float)((double)fBy - (double)fPy);
        fCdx = (float)((double)fCx - (double)fPx);
        fCdy = (float)((double)fCy - (double)fPy);
        dAdy = fAdy;
        dAdx = fAdx;
        fASq = (float)(dAdx * dAdx + dAdy * dAdy);
        dBdy = fBdy;
        dBdx = fBdx;
        fBSq = (float)(dBdx * dBdx + dBdy * dBdy);
        dCdy = fCdy;
        dCdx = fCdx;
        fCSq = (float)(dCdx * dCdx + dCdy * dCdy);
        // For A(0,0), B(1,0), C(0,1) and P(0.25,0.25), the squares are 0.125, 0.625 and 0.625, and
        // the terms 0.15625 + 0.1875 + 0.03125 give 0.375. That is positive, so the point is
        // inside when the float at 64 is not negative.
        fDet = (float)(((double)fCSq * (double)fBdy - (double)fBSq * (double)fCdy) * (double)fAdx - ((double)fCSq * (double)fAdy - (double)fASq * (double)fCdy) * (double)fBdx + ((double)fBSq * (double)fAdy - (double)fASq * (double)fBdy) * (double)fCdx);
        int nClockwise;
        // A negative float at offset 64 selects the branch that requires a negative determinant;
        // otherwise a positive one is required. The sign of the determinant flips with vertex
        // order, so this value must match the order in which the vertices are stored.
        if ((*(float*)((nint)b + 64)) < 0f)
        {
            nClockwise = 1;
        }
        else
        {
            nClockwise = 0;
        }
        if ((byte)nClockwise != 0)
        {
            int nInsideCw;
            if (fDet < 0f)
            {
                nInsideCw = 1;
            }
            else
            {
                nInsideCw = 0;
            }
            return (byte)nInsideCw != 0;
        }
        int nInsideCcw;
        if (fDet > 0f)
        {
            nInsideCcw = 1;
        }
        else
        {
            nInsideCcw = 0;
        }
        return (byte)nInsideCcw != 0;
    }

    /// <summary>
    /// Copies the pointer range with memmove, so overlapping source and destination are allowed.
    /// The byte count is the byte distance rounded down to a multiple of 4. The result is _Dest
    /// advanced by that many bytes; for example, 12 bytes return _Dest + 3. The last two parameters
    /// are not read. bmd does the same for aw**.
    /// </summary>
    internal unsafe static av** blz(av** _First, av** _Last, av** _Dest, el* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        long nBytes = ((nint)_Last - (nint)_First >> 2) * 4;
        return (av**)((nint)memmove(_Dest, _First, (uint)nBytes) + (int)nBytes);
    }

    internal unsafe static ee* bmb(ee* b)
    {
        *(int*)((nint)b + 8) = (*(int*)((nint)b + 8)) + 1;
        return b;
    }

    internal unsafe static aw** bmd(aw** _First, aw** _Last, aw** _Dest, bu* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        long nBytes = ((nint)_Last - (nint)_First >> 2) * 4;
        return (aw**)((nint)memmove(_Dest, _First, (uint)nBytes) + (int)nBytes);
    }
}
