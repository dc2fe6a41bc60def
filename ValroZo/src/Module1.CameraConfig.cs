/*
 * Forwards per-camera configuration reads and writes to VCSS calls on the native handle
 * pSystem.hConfigServer. Every wrapper first checks pSystem.bConfigured, and when it is unset
 * returns false, 0 or nothing without touching the handle. Settings are addressed from camera
 * number down to pattern, zone and point indices. Lists are read through a count call and then a
 * get by index. The pattern and zone methods at the end dispatch on nZoneType: 0 masking, 1
 * priority, 2 transition, 5 motion zone patterns, and 4 dimension objects at zone level. Other
 * zone types fall through to false or 0.
 */
using System;

internal partial class Module1
{
    #region Priority Zone

    /// <summary>
    /// Replaces priority pattern nPattern of camera nCamNo with the struct passed by ref. When
    /// pSystem is not configured it returns false and pPriorityPattern is not read.
    /// </summary>
    internal static bool CfgServerReplacePriorityPattern(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, ref stCfgFileZonePattern pPriorityPattern)
    {
        // This gate opens every wrapper here, so an unconfigured system never reaches the native
        // handle; bool methods report false and count methods report 0.
        if (!pSystem.bConfigured)
        {
            return false;
        }
        // Structs go by ref, so the native call can read them in place and, for get-style calls,
        // write results back into the caller's variable.
        return VCSSReplacePriorityPattern(pSystem.hConfigServer, nCamNo, nPattern, ref pPriorityPattern);
    }

    /// <summary>
    /// Adds a zone under priority pattern nPattern. It is the same native call that
    /// CfgServerAddZone makes for nZoneType 1.
    /// </summary>
    internal static bool CfgServerAddPriorityZone(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, ref stCfgFileZone pZone)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddPriorityZone(pSystem.hConfigServer, nCamNo, nPattern, ref pZone);
    }

    /// <summary>
    /// Reads zone nZone of pattern nPattern into pZone. On the unconfigured path pZone keeps
    /// whatever the caller passed, so check the result before using it.
    /// </summary>
    internal static bool CfgServerGetPriorityZone(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, ref stCfgFileZone pZone)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetPriorityZone(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pZone);
    }

    /// <summary>
    /// Points sit at the third level, under camera, pattern and zone. nZone picks which zone of
    /// pattern nPattern receives the point.
    /// </summary>
    internal static bool CfgServerAddPriorityPoint(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, ref stCfgFileZonePoint pPoint)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddPriorityPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pPoint);
    }

    /// <summary>
    /// Addressed by all four indices, camera, pattern, zone and point, with the result written into
    /// pPoint.
    /// </summary>
    internal static bool CfgServerGetPriorityPoint(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, int nPoint, ref stCfgFileZonePoint pPoint)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetPriorityPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, nPoint, ref pPoint);
    }

    #endregion

    #region Transition Zone

    /// <summary>
    /// Returns 0 when unconfigured, so a loop from 0 up to this count runs no times and never calls
    /// CfgServerGetTransitionPattern on an unconfigured system. CfgServerGetPatternCount with
    /// nZoneType 2 reaches the same native call.
    /// </summary>
    internal static int CfgServerGetTransitionPatternCount(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetTransitionPatternCount(pSystem.hConfigServer, nCamNo);
    }

    /// <summary>
    /// The same native read that CfgServerGetPattern uses for nZoneType 2, but without the
    /// motion-pattern argument.
    /// </summary>
    internal static bool CfgServerGetTransitionPattern(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, ref stCfgFileZonePattern pTransitionPattern)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetTransitionPattern(pSystem.hConfigServer, nCamNo, nPattern, ref pTransitionPattern);
    }

    /// <summary>
    /// Matches CfgServerAddZone with nZoneType 2, which forwards the same arguments to
    /// VCSSAddTransitionZone.
    /// </summary>
    internal static bool CfgServerAddTransitionZone(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, ref stCfgFileZone pZone)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddTransitionZone(pSystem.hConfigServer, nCamNo, nPattern, ref pZone);
    }

    internal static bool CfgServerGetTransitionZone(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, ref stCfgFileZone pZone)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetTransitionZone(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pZone);
    }

    /// <summary>
    /// Matches CfgServerAddPoint with nZoneType 2. That path also takes an nCamType, which the
    /// transition call does not receive.
    /// </summary>
    internal static bool CfgServerAddTransitionPoint(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, ref stCfgFileZonePoint pPoint)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddTransitionPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pPoint);
    }

    internal static bool CfgServerGetTransitionPoint(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nZone, int nPoint, ref stCfgFileZonePoint pPoint)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetTransitionPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, nPoint, ref pPoint);
    }

    #endregion

    #region Profile

    /// <summary>
    /// Clear and Reset both take only the camera number and go to separate native calls. What each
    /// leaves behind is decided by VCSSClearProfiles and VCSSResetProfiles, not here.
    /// </summary>
    internal static bool CfgServerClearProfiles(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSClearProfiles(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerResetProfiles(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSResetProfiles(pSystem.hConfigServer, nCamNo);
    }

    /// <summary>
    /// Appends a profile for camera nCamNo. With CfgServerGetProfileCount and CfgServerGetProfile
    /// it forms a list that callers read by count and then index.
    /// </summary>
    internal static bool CfgServerAddProfile(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileProfile pProfile)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddProfile(pSystem.hConfigServer, nCamNo, ref pProfile);
    }

    /// <summary>
    /// The 0 from the unconfigured gate makes a count-driven loop over profiles do nothing.
    /// </summary>
    internal static int CfgServerGetProfileCount(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetProfileCount(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerGetProfile(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileProfile pProfile)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetProfile(pSystem.hConfigServer, nCamNo, nIndex, ref pProfile);
    }

    /// <summary>
    /// Unlike CfgServerAddProfile, this takes nIndex and writes pProfile at that position.
    /// </summary>
    internal static bool CfgServerReplaceProfile(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileProfile pProfile)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSReplaceProfile(pSystem.hConfigServer, nCamNo, nIndex, ref pProfile);
    }

    #endregion

    #region Communication / Video

    /// <summary>
    /// Communication settings are one struct per camera. The getter fills pCommunication and the
    /// setter sends it, so a read, edit, write round trip changes single fields while the rest stay
    /// as read.
    /// </summary>
    internal static bool CfgServerGetCommunication(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileCommunication pCommunication)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetCommunication(pSystem.hConfigServer, nCamNo, ref pCommunication);
    }

    internal static bool CfgServerSetCommunication(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileCommunication pCommunication)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSSetCommunication(pSystem.hConfigServer, nCamNo, ref pCommunication);
    }

    /// <summary>
    /// Video source follows the same whole-struct get and set pairing as communication settings.
    /// </summary>
    internal static bool CfgServerGetVideoSource(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileVideoSource pVideoSource)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetVideoSource(pSystem.hConfigServer, nCamNo, ref pVideoSource);
    }

    internal static bool CfgServerSetVideoSource(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileVideoSource pVideoSource)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSSetVideoSource(pSystem.hConfigServer, nCamNo, ref pVideoSource);
    }

    #endregion

    #region Video Adjust

    /// <summary>
    /// Video adjust patterns use the same clear, add, count, get-by-index and replace-by-index set
    /// as profiles and alarms.
    /// </summary>
    internal static bool CfgServerClearVideoAdjustPatterns(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSClearVideoAdjustPatterns(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerAddVideoAdjustPattern(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileVideoAdjustPattern pVideoAdjust)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddVideoAdjustPattern(pSystem.hConfigServer, nCamNo, ref pVideoAdjust);
    }

    /// <summary>
    /// Returns 0 when unconfigured, which callers cannot tell apart from a camera with no video
    /// adjust patterns.
    /// </summary>
    internal static int CfgServerGetVideoAdjustPatternCount(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetVideoAdjustPatternCount(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerGetVideoAdjustPattern(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileVideoAdjustPattern pVideoAdjust)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetVideoAdjustPattern(pSystem.hConfigServer, nCamNo, nIndex, ref pVideoAdjust);
    }

    internal static bool CfgServerReplaceVideoAdjustPattern(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileVideoAdjustPattern pVideoAdjust)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSReplaceVideoAdjustPattern(pSystem.hConfigServer, nCamNo, nIndex, ref pVideoAdjust);
    }

    #endregion

    #region Recording / Alarm

    /// <summary>
    /// Recording settings are a single struct per camera, read and written whole rather than as a
    /// list.
    /// </summary>
    internal static bool CfgServerGetRecording(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileRecording pRecording)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetRecording(pSystem.hConfigServer, nCamNo, ref pRecording);
    }

    internal static bool CfgServerSetRecording(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileRecording pRecording)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSSetRecording(pSystem.hConfigServer, nCamNo, ref pRecording);
    }

    /// <summary>
    /// Alarms form a per-camera list: clear it, add entries, then read them back by count and index
    /// or overwrite one with CfgServerReplaceAlarm.
    /// </summary>
    internal static bool CfgServerClearAlarms(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSClearAlarms(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerAddAlarm(ref CConfigServerSystem pSystem, int nCamNo, ref stCfgFileAlarm pAlarm)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddAlarm(pSystem.hConfigServer, nCamNo, ref pAlarm);
    }

    /// <summary>
    /// Used as the upper bound for CfgServerGetAlarm indices; it is 0 on an unconfigured system.
    /// </summary>
    internal static int CfgServerGetAlarmCount(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetAlarmCount(pSystem.hConfigServer, nCamNo);
    }

    internal static bool CfgServerGetAlarm(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileAlarm pAlarm)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetAlarm(pSystem.hConfigServer, nCamNo, nIndex, ref pAlarm);
    }

    internal static bool CfgServerReplaceAlarm(ref CConfigServerSystem pSystem, int nCamNo, int nIndex, ref stCfgFileAlarm pAlarm)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSReplaceAlarm(pSystem.hConfigServer, nCamNo, nIndex, ref pAlarm);
    }

    #endregion

    #region Custom Alarm Output

    /// <summary>
    /// Custom alarm outputs are kept as one list per camera and pattern, so nPattern selects which
    /// list pElement is appended to.
    /// </summary>
    internal static bool CfgServerAddCustomAlarmOutput(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, ref stCfgFileAlarmOutput pElement)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddCustomAlarmOutput(pSystem.hConfigServer, nCamNo, nPattern, ref pElement);
    }

    internal static int CfgServerGetCustomAlarmOutputCount(ref CConfigServerSystem pSystem, int nCamNo, int nPattern)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetCustomAlarmOutputCount(pSystem.hConfigServer, nCamNo, nPattern);
    }

    /// <summary>
    /// Returns void, so the unconfigured early exit looks the same to the caller as a completed
    /// clear. Reading CfgServerGetCustomAlarmOutputCount afterwards shows the list state.
    /// </summary>
    internal static void CfgServerClearCustomAlarmOutputList(ref CConfigServerSystem pSystem, int nCamNo, int nPattern)
    {
        if (!pSystem.bConfigured)
        {
            return;
        }
        VCSSClearCustomAlarmOutputList(pSystem.hConfigServer, nCamNo, nPattern);
    }

    /// <summary>
    /// Reads the element at nPos from the list chosen by nCamNo and nPattern into pElement.
    /// </summary>
    internal static bool CfgServerGetCustomAlarmOutputAt(ref CConfigServerSystem pSystem, int nCamNo, int nPattern, int nPos, ref stCfgFileAlarmOutput pElement)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetCustomAlarmOutputAt(pSystem.hConfigServer, nCamNo, nPattern, nPos, ref pElement);
    }

    #endregion

    #region Bridge Point

    /// <summary>
    /// Bridge settings are keyed by a pair of cameras, a fixed camera number and a PTZ camera
    /// number, rather than by a single camera.
    /// </summary>
    internal static bool CfgServerSetBridgeSettings(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo, bool bBridgeEnabled)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSSetBridgeSettings(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo, bBridgeEnabled);
    }

    /// <summary>
    /// When pSystem is not configured this returns false and bBridgeEnabled keeps the value the
    /// caller passed in.
    /// </summary>
    internal static bool CfgServerGetBridgeSettings(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo, ref bool bBridgeEnabled)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetBridgeSettings(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo, ref bBridgeEnabled);
    }

    /// <summary>
    /// Bridge points form a list per fixed and PTZ camera pair. It uses the same add, count, clear
    /// and get-at set as custom alarm outputs.
    /// </summary>
    internal static bool CfgServerAddBridgePoint(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo, ref stCfgFileBridgePoint pPointElement)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSAddBridgePoint(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo, ref pPointElement);
    }

    internal static int CfgServerGetBridgePointCount(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetBridgePointCount(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo);
    }

    /// <summary>
    /// Like the custom alarm output clear, this gives no result, so an unconfigured system gives no
    /// signal here.
    /// </summary>
    internal static void CfgServerClearBridgePointList(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return;
        }
        VCSSClearBridgePointList(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo);
    }

    /// <summary>
    /// nPos indexes the list for this camera pair. The count from CfgServerGetBridgePointCount is
    /// the matching bound.
    /// </summary>
    internal static bool CfgServerGetBridgePointAt(ref CConfigServerSystem pSystem, int nFixedCamNo, int nPtzCamNo, int nPos, ref stCfgFileBridgePoint pPointElement)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSGetBridgePointAt(pSystem.hConfigServer, nFixedCamNo, nPtzCamNo, nPos, ref pPointElement);
    }

    #endregion

    #region Server Port

    /// <summary>
    /// All four ports go in one call and there is no per-port setter, so changing one port means
    /// passing the current values of the other three as well.
    /// </summary>
    internal static bool CfgServerSetServerPorts(ref CConfigServerSystem pSystem, int nTcpPort, int nUdpPort, int nRtspPort, int nHttpPort)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSSetServerPorts(pSystem.hConfigServer, nTcpPort, nUdpPort, nRtspPort, nHttpPort);
    }

    #endregion

    #region Camera Flags

    /// <summary>
    /// A false result means either the camera flag is off or the system is unconfigured; the return
    /// value alone does not separate the two.
    /// </summary>
    internal static bool CfgServerIsCameraEnabled(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSbIsCameraEnabled(pSystem.hConfigServer, nCamNo);
    }

    /// <summary>
    /// Tracking has the same two-way false as the enabled flag.
    /// </summary>
    internal static bool CfgServerIsCameraTracking(ref CConfigServerSystem pSystem, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSbIsCameraTracking(pSystem.hConfigServer, nCamNo);
    }

    /// <summary>
    /// Copies configuration from pSystem's handle into pDest's handle, passing bSkipContext through
    /// unchanged. Only pSystem's bConfigured flag is consulted before the call.
    /// </summary>
    internal static bool CfgServerCopyConfigTo(ref CConfigServerSystem pSystem, ref CConfigServerSystem pDest, bool bSkipContext)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        return VCSSCopyConfigTo(pSystem.hConfigServer, pDest.hConfigServer, bSkipContext);
    }

    /// <summary>
    /// The camera number is the only index forwarded. The 0 from the unconfigured gate is
    /// indistinguishable from a native result of 0.
    /// </summary>
    internal static int CfgServerGetCurrentProfile(ref CConfigServerSystem pSystem, int nCamNo, int nValidationNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        return VCSSGetCurrentProfile(pSystem.hConfigServer, nCamNo);
    }

    #endregion

    #region Zone Pattern

    /// <summary>
    /// nZoneType picks the pattern family: 0 masking, 1 priority, 2 transition, 5 motion zone.
    /// Values 3 and 4, and any other value, return false without a native call.
    /// </summary>
    internal static bool CfgServerClearPatterns(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        switch (nZoneType)
        {
            case 0:
                return VCSSClearMaskingPatterns(pSystem.hConfigServer, nCamNo);
            case 1:
                return VCSSClearPriorityPatterns(pSystem.hConfigServer, nCamNo);
            case 2:
                return VCSSClearTransitionPatterns(pSystem.hConfigServer, nCamNo);
            case 3:
            // Types 3 and 4 are listed explicitly but take the same false result as unknown
            // values.
            case 4:
                return false;
            case 5:
                return VCSSClearMotionZonePatterns(pSystem.hConfigServer, nCamNo);
        }
        return false;
    }

    /// <summary>
    /// Takes both a zone pattern and a motion zone pattern, and only the one matching nZoneType
    /// reaches the native call. For example, nZoneType 5 sends pMotionZonePattern and ignores
    /// pZonePattern, while 0 to 2 do the reverse; callers still have to supply a variable for both.
    /// </summary>
    internal static bool CfgServerAddPattern(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, ref stCfgFileZonePattern pZonePattern, ref stCfgFileMotionZonePattern pMotionZonePattern)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        switch (nZoneType)
        {
            case 0:
                return VCSSAddMaskingPattern(pSystem.hConfigServer, nCamNo, ref pZonePattern);
            case 1:
                return VCSSAddPriorityPattern(pSystem.hConfigServer, nCamNo, ref pZonePattern);
            case 2:
                return VCSSAddTransitionPattern(pSystem.hConfigServer, nCamNo, ref pZonePattern);
            case 3:
            case 4:
                return false;
            case 5:
                return VCSSAddMotionZonePattern(pSystem.hConfigServer, nCamNo, ref pMotionZonePattern);
        }
        return false;
    }

    /// <summary>
    /// Returns 0 for types 3, 4 and unknown values, so enumeration loops built on this count skip
    /// those types.
    /// </summary>
    internal static int CfgServerGetPatternCount(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }
        switch (nZoneType)
        {
            case 0:
                return VCSSGetMaskingPatternCount(pSystem.hConfigServer, nCamNo);
            case 1:
                return VCSSGetPriorityPatternCount(pSystem.hConfigServer, nCamNo);
            case 2:
                return VCSSGetTransitionPatternCount(pSystem.hConfigServer, nCamNo);
            case 3:
            case 4:
                return 0;
            case 5:
                return VCSSGetMotionZonePatternCount(pSystem.hConfigServer, nCamNo);
        }
        return 0;
    }

    /// <summary>
    /// Fills only one of the two output structs, chosen by nZoneType the same way as in
    /// CfgServerAddPattern; the other is left as passed.
    /// </summary>
    internal static bool CfgServerGetPattern(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nPattern, ref stCfgFileZonePattern pZonePattern, ref stCfgFileMotionZonePattern pMotionZonePattern)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }
        switch (nZoneType)
        {
            case 0:
                return VCSSGetMaskingPattern(pSystem.hConfigServer, nCamNo, nPattern, ref pZonePattern);
            case 1:
                return VCSSGetPriorityPattern(pSystem.hConfigServer, nCamNo, nPattern, ref pZonePattern);
            case 2:
                return VCSSGetTransitionPattern(pSystem.hConfigServer, nCamNo, nPattern, ref pZonePattern);
            case 3:
            case 4:
                return false;
            case 5:
                return VCSSGetMotionZonePattern(pSystem.hConfigServer, nCamNo, nPattern, ref pMotionZonePattern);
        }
        return false;
    }

    #endregion

    #region Zone

    /// <summary>
    /// Clears the zones of one pattern for the zone types 0 to 2. Type 4 instead clears dimension
    /// objects using a camera type derived from nCamType and nLicenseType.
    /// </summary>
    internal static bool CfgServerClearZones(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nCamType, int nLicenseType, int nPattern, int nReserved)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }

        // Derivation example: nCamType 1 gives 3 whatever the license. nCamType 0 with
        // nLicenseType 4 gives 1, and with nLicenseType 5 gives 2. Any other combination stays 0.
        int nRealCamType = 0;
        if (nCamType == 1)
        {
            nRealCamType = 3;
        }
        else if (nLicenseType == 4)
        {
            nRealCamType = 1;
        }
        else if (nLicenseType == 5)
        {
            nRealCamType = 2;
        }

        switch (nZoneType)
        {
            case 0:
                // The masking path receives the raw nCamType, not the derived value. nRealCamType
                // is used only by the dimension object branch.
                return VCSSClearMaskingZones(pSystem.hConfigServer, nCamNo, nPattern, nCamType);
            case 1:
                return VCSSClearPriorityZones(pSystem.hConfigServer, nCamNo, nPattern);
            case 2:
                return VCSSClearTransitionZones(pSystem.hConfigServer, nCamNo, nPattern);
            case 3:
                return false;
            case 4:
                // The dimension object call gets the camera number and derived type but no
                // nPattern, so type 4 clears across the camera rather than within one pattern.
                return VCSSClearDimensionObjects(pSystem.hConfigServer, nCamNo, nRealCamType);
        }
        return false;
    }

    /// <summary>
    /// Handles zone types 0, 1 and 2 only. Any other value, 3 and 4 included, returns false without
    /// a native call.
    /// </summary>
    internal static bool CfgServerAddZone(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nPattern, int nCamType, int nLicenseType, ref stCfgFileZone pZone, int nReserved)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }

        switch (nZoneType)
        {
            case 0:
                // Masking zones are additionally keyed by nCamType, while the priority and
                // transition calls take only camera and pattern.
                return VCSSAddMaskingZone(pSystem.hConfigServer, nCamNo, nPattern, nCamType, ref pZone);
            case 1:
                return VCSSAddPriorityZone(pSystem.hConfigServer, nCamNo, nPattern, ref pZone);
            case 2:
                return VCSSAddTransitionZone(pSystem.hConfigServer, nCamNo, nPattern, ref pZone);
        }
        return false;
    }

    /// <summary>
    /// Counts zones per pattern for types 0 to 2, or dimension objects for type 4. Type 3 and
    /// unknown values give 0.
    /// </summary>
    internal static int CfgServerGetZoneCount(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nCamType, int nLicenseType, int nPattern, int nReserved)
    {
        if (!pSystem.bConfigured)
        {
            return 0;
        }

        // Same mapping as in CfgServerClearZones. Keep the two copies identical when editing, or
        // type 4 counts and clears would address different camera types.
        int nRealCamType = 0;
        if (nCamType == 1)
        {
            nRealCamType = 3;
        }
        else if (nLicenseType == 4)
        {
            nRealCamType = 1;
        }
        else if (nLicenseType == 5)
        {
            nRealCamType = 2;
        }

        switch (nZoneType)
        {
            case 0:
                return VCSSGetMaskingZoneCount(pSystem.hConfigServer, nCamNo, nPattern, nCamType);
            case 1:
                return VCSSGetPriorityZoneCount(pSystem.hConfigServer, nCamNo, nPattern);
            case 2:
                return VCSSGetTransitionZoneCount(pSystem.hConfigServer, nCamNo, nPattern);
            case 3:
                return 0;
            case 4:
                // For example, nCamType 0 and nLicenseType 5 count the dimension objects for
                // derived type 2.
                return VCSSGetDimensionObjectCount(pSystem.hConfigServer, nCamNo, nRealCamType);
        }
        return 0;
    }

    /// <summary>
    /// Reads zone nZone into pZone for types 0 to 2. Type 4 has no branch here and returns false.
    /// </summary>
    internal static bool CfgServerGetZone(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nPattern, int nCamType, int nLicenseType, int nZone, ref stCfgFileZone pZone, int nReserved)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }

        switch (nZoneType)
        {
            case 0:
                return VCSSGetMaskingZone(pSystem.hConfigServer, nCamNo, nPattern, nCamType, nZone, ref pZone);
            case 1:
                return VCSSGetPriorityZone(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pZone);
            case 2:
                return VCSSGetTransitionZone(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pZone);
        }
        return false;
    }

    /// <summary>
    /// Adds a point to zone nZone. nCamType reaches only the masking call, mirroring how
    /// CfgServerAddZone routes it.
    /// </summary>
    internal static bool CfgServerAddPoint(ref CConfigServerSystem pSystem, int nZoneType, int nCamNo, int nPattern, int nCamType, int nZone, ref stCfgFileZonePoint pPoint)
    {
        if (!pSystem.bConfigured)
        {
            return false;
        }

        switch (nZoneType)
        {
            case 0:
                return VCSSAddMaskingPoint(pSystem.hConfigServer, nCamNo, nPattern, nCamType, nZone, ref pPoint);
            case 1:
                return VCSSAddPriorityPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pPoint);
            case 2:
                return VCSSAddTransitionPoint(pSystem.hConfigServer, nCamNo, nPattern, nZone, ref pPoint);
        }
        return false;
    }

    #endregion
}
