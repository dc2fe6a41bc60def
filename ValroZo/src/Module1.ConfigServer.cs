/*
 * Routes configuration calls for zones, dimension objects, motion zone patterns, OEM strings and
 * alarm behavior from a CConfigServerSystem pointer to native VCSS functions, passing the struct's
 * __fieldvar1__ as the first argument of every forwarded call. Each direct wrapper first checks
 * __fieldvar2__. When it is zero, the wrapper returns 0 or false, or does nothing if it is void,
 * and makes no native call. Two wrappers, ayv and ayw, pick one of three native functions by zone
 * type. azn and azo hand their arguments to azp with fixed flags. A 0 or false result may
 * therefore come from the guard rather than from the native side.
 */
using System.Runtime.InteropServices;

/// <summary>
/// CConfigServerSystem
/// </summary>

unsafe internal partial class Module1
{
    /// <summary>
    /// VCSSGetPointCount
    /// </summary>
    internal static unsafe int ayv(CConfigServerSystem* b, int nZoneType, int nCamNo, int nPattern, int nCamType, int nZone)
    {
        // The count comes from one of three native functions chosen by nZoneType. nCamType reaches
        // only the masking call, so it is ignored for zone types 1 and 2.
        if (b->__fieldvar2__ == 0)
            return 0;

        // Example: nZoneType 2 with nCamNo 1 forwards to VCSSGetTransitionPointCount. A value of 3
        // or -1 matches no case and falls through to return 0, which cannot be told apart from a
        // count of zero.
        switch (nZoneType)
        {
            case 0: return VCSSGetMaskingPointCount(b->__fieldvar1__, nCamNo, nPattern, nCamType, nZone);
            case 1: return VCSSGetPriorityPointCount(b->__fieldvar1__, nCamNo, nPattern, nZone);
            case 2: return VCSSGetTransitionPointCount(b->__fieldvar1__, nCamNo, nPattern, nZone);
        }

        return 0;
    }

    /// <summary>
    /// VCSSGetPoint
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ayw(CConfigServerSystem* b, int nZoneType, int nCamNo, int nPattern, int nCamType, int nZone, int nPoint, stCfgFileZonePoint* pPoint)
    {
        // ayv and ayw take the same selector arguments. To read a point whose index came from
        // ayv's count, pass identical zone type, camera, pattern, camera type and zone values.
        // pPoint is written only by the native call, so it is left untouched when the guard or an
        // unknown zone type returns false.
        if (b->__fieldvar2__ == 0)
            return false;

        // An unknown zone type returns false here rather than throwing, the same result as a
        // failed read.
        switch (nZoneType)
        {
            case 0: return VCSSGetMaskingPoint(b->__fieldvar1__, nCamNo, nPattern, nCamType, nZone, nPoint, pPoint);
            case 1: return VCSSGetPriorityPoint(b->__fieldvar1__, nCamNo, nPattern, nZone, nPoint, pPoint);
            case 2: return VCSSGetTransitionPoint(b->__fieldvar1__, nCamNo, nPattern, nZone, nPoint, pPoint);
        }

        return false;
    }

    /// <summary>
    /// VCSSCreateFromWizard
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ayx(CConfigServerSystem* b, int nCamCount, stCfgFileWizardSystem* pWizardSystem, stCfgFileWizardCamera* pWizardCameraArray)
    {
        // nCamCount and the camera array pointer are passed through unchanged. Nothing here checks
        // that pWizardCameraArray holds nCamCount entries, so the caller has to size it.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSCreateFromWizard(b->__fieldvar1__, nCamCount, pWizardSystem, pWizardCameraArray);
    }

    /// <summary>
    /// VCSSGetDimensionZoneMode
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ayy(CConfigServerSystem* b, int nCamNo, int nDimensionType, int* nMode)
    {
        // Only the native call writes the mode through nMode. On the zero-guard path nMode keeps
        // its old value, so test the returned bool before reading it.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSGetDimensionZoneMode(b->__fieldvar1__, nCamNo, nDimensionType, nMode);
    }

    /// <summary>
    /// VCSSSetDimensionZoneMode
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ayz(CConfigServerSystem* b, int nCamNo, int nDimensionType, int nMode)
    {
        // This is the setter paired with ayy and takes the same camera and dimension-type
        // selectors. The mode is passed by value instead of through a pointer.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSSetDimensionZoneMode(b->__fieldvar1__, nCamNo, nDimensionType, nMode);
    }

    /// <summary>
    /// VCSSGetDimensionDetectObstructedPerson
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aza(CConfigServerSystem* b, int nCamNo)
    {
        // false is both a possible stored setting and the unusable-instance result, so the return
        // value alone cannot separate them.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSGetDimensionDetectObstructedPerson(b->__fieldvar1__, nCamNo);
    }

    /// <summary>
    /// VCSSSetDimensionDetectObstructedPerson
    /// </summary>
    internal static unsafe void azb(CConfigServerSystem* b, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bDetectObstructedPerson)
    {
        // This setter is void, so when __fieldvar2__ is zero the value is dropped and the caller
        // gets no sign of it.
        if (b->__fieldvar2__ != 0)
            VCSSSetDimensionDetectObstructedPerson(b->__fieldvar1__, nCamNo, bDetectObstructedPerson);
    }

    /// <summary>
    /// VCSSClearDimensionObjects
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azc(CConfigServerSystem* b, int nCamNo, int nDimensionType)
    {
        // azc, azd, aze and azf form a clear, add, count and get group keyed by camera number and
        // nDimensionType, and all four pass those two values straight through.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSClearDimensionObjects(b->__fieldvar1__, nCamNo, nDimensionType);
    }

    /// <summary>
    /// VCSSAddDimensionObject
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azd(CConfigServerSystem* b, int nCamNo, int nDimensionType, stCfgFileDimensionObject* pDimensionObject)
    {
        // Only the pointer pDimensionObject is forwarded; this wrapper does not read or copy the
        // object.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSAddDimensionObject(b->__fieldvar1__, nCamNo, nDimensionType, pDimensionObject);
    }

    /// <summary>
    /// VCSSGetDimensionObjectCount
    /// </summary>
    internal static unsafe int aze(CConfigServerSystem* b, int nCamNo, int nDimensionType)
    {
        // Returning 0 on the guard path means a loop over indexes 0 to count minus 1 runs no
        // times, so azf is never reached.
        if (b->__fieldvar2__ == 0)
            return 0;

        return VCSSGetDimensionObjectCount(b->__fieldvar1__, nCamNo, nDimensionType);
    }

    /// <summary>
    /// VCSSGetDimensionObject
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azf(CConfigServerSystem* b, int nCamNo, int nDimensionType, int nIndex, stCfgFileDimensionObject* pDimensionObject)
    {
        // nIndex goes through unchecked. Its valid range is whatever aze reports for the same
        // camera and dimension type.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSGetDimensionObject(b->__fieldvar1__, nCamNo, nDimensionType, nIndex, pDimensionObject);
    }

    /// <summary>
    /// VCSSClearMotionZonePatterns
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azg(CConfigServerSystem* b, int nCamNo)
    {
        // The motion-zone-pattern wrappers azg through azk follow the same clear, add, count and
        // get shape, but are keyed only by camera number.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSClearMotionZonePatterns(b->__fieldvar1__, nCamNo);
    }

    /// <summary>
    /// VCSSAddMotionZonePattern
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azh(CConfigServerSystem* b, int nCamNo, stCfgFileMotionZonePattern* pMotionZone)
    {
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSAddMotionZonePattern(b->__fieldvar1__, nCamNo, pMotionZone);
    }

    /// <summary>
    /// VCSSGetMotionZonePatternCount
    /// </summary>
    internal static unsafe int azi(CConfigServerSystem* b, int nCamNo)
    {
        // A zero result here likewise covers both an unusable instance and a camera with no
        // patterns.
        if (b->__fieldvar2__ == 0)
            return 0;

        return VCSSGetMotionZonePatternCount(b->__fieldvar1__, nCamNo);
    }

    /// <summary>
    /// VCSSGetMotionZonePattern
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azj(CConfigServerSystem* b, int nCamNo, int nIndex, stCfgFileMotionZonePattern* pMotionZone)
    {
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSGetMotionZonePattern(b->__fieldvar1__, nCamNo, nIndex, pMotionZone);
    }

    /// <summary>
    /// VCSSReplaceMotionZonePattern
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azk(CConfigServerSystem* b, int nCamNo, int nIndex, stCfgFileMotionZonePattern* pMotionZone)
    {
        // azk differs from azh by also taking nIndex, which it passes with the pattern pointer to
        // the native replace call.
        if (b->__fieldvar2__ == 0)
            return false;

        return VCSSReplaceMotionZonePattern(b->__fieldvar1__, nCamNo, nIndex, pMotionZone);
    }

    /// <summary>
    /// VCSSAddOemString
    /// </summary>
    internal static unsafe void azm(CConfigServerSystem* b, sbyte* pKey, sbyte* pValue)
    {
        // Key and value are narrow-character pointers passed as given. This wrapper returns
        // nothing, so a zero guard silently skips the add.
        if (b->__fieldvar2__ != 0)
            VCSSAddOemString(b->__fieldvar1__, pKey, pValue);
    }

    /// <summary>
    /// VCSSGetAlarmBehaviorDuration
    /// </summary>
    internal static unsafe void azn(CConfigServerSystem* b, stCfgFileAlarmSettings* pAlarmSettings, int nPinNo, sbyte* pFriendlyName, int nDim)
    {
        // azn passes false as the second argument and false for the short-name flag, so only azo
        // can ask azp for short names.
        azp(b, false, pAlarmSettings, nPinNo, pFriendlyName, nDim, false);
    }

    /// <summary>
    /// VCSSGetAlarmBehaviorDuration2
    /// </summary>
    internal static unsafe void azo(CConfigServerSystem* b, stCfgFileAlarmSettings* pAlarmSettings, int nPinNo, sbyte* pFriendlyName, int nDim, [MarshalAs(UnmanagedType.U1)] bool bShortName)
    {
        // azo passes true as the second argument and forwards bShortName. Neither azo nor azn
        // checks __fieldvar2__ before calling azp.
        azp(b, true, pAlarmSettings, nPinNo, pFriendlyName, nDim, bShortName);
    }
}
