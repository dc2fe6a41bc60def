/*
 * Exposes a CVstLiveViewer's connection setup, open and close, camera queries, and PTZ, OSD and
 * lens commands as thin wrappers over native VLV functions, each passing __fieldvar1__ as the
 * handle. Every wrapper tests __fieldvar2__ first. A zero value makes setters and commands do
 * nothing and makes queries return a fixed default: -1 for bar and bau, false for the bool
 * queries. The wrappers store nothing themselves and pass every value straight through.
 */
using System.Runtime.InteropServices;
using Vst;

/// <summary>
/// CVstLiveViewer
/// </summary>

unsafe internal partial class Module1
{
    /// <summary>
    /// VLVSetConnectionInfo
    /// </summary>
    internal static unsafe void bao(CVstLiveViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        // Address, username and password are narrow-character pointers handed over as given. If
        // __fieldvar2__ is zero, none of the connection details are forwarded.
        if (b->__fieldvar2__ != 0)
            VLVSetConnectionInfo(b->__fieldvar1__, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
    }

    /// <summary>
    /// VLVSelectPreferedResolution
    /// </summary>
    internal static unsafe void bap(CVstLiveViewer* b, int nResolution)
    {
        if (b->__fieldvar2__ != 0)
            VLVSelectPreferedResolution(b->__fieldvar1__, nResolution);
    }

    /// <summary>
    /// VLVSetGeneralWizardMode
    /// </summary>
    internal static unsafe void baq(CVstLiveViewer* b, [MarshalAs(UnmanagedType.U1)] bool bGeneralWizardMode)
    {
        if (b->__fieldvar2__ != 0)
            VLVSetGeneralWizardMode(b->__fieldvar1__, bGeneralWizardMode);
    }

    /// <summary>
    /// VLVOpen
    /// </summary>
    internal static unsafe int bar(CVstLiveViewer* b)
    {
        // The guard result here is -1, unlike ayv, aze or azt, which return 0 when their guard
        // fails.
        if (b->__fieldvar2__ == 0)
            return -1;

        return VLVOpen(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVPrepareClose
    /// </summary>
    internal static unsafe void bas(CVstLiveViewer* b)
    {
        // bas forwards only to VLVPrepareClose. VLVClose is reached only through bat.
        if (b->__fieldvar2__ != 0)
            VLVPrepareClose(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVClose
    /// </summary>
    internal static unsafe void bat(CVstLiveViewer* b)
    {
        if (b->__fieldvar2__ != 0)
            VLVClose(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVGetCameraType
    /// </summary>
    internal static unsafe int bau(CVstLiveViewer* b)
    {
        // This uses the same -1 guard default as bar, so a caller should treat -1 as no camera
        // type obtained through this wrapper.
        if (b->__fieldvar2__ == 0)
            return -1;

        return VLVGetCameraType(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVGetCameraName
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bav(CVstLiveViewer* b, sbyte* pCameraName, int nDim)
    {
        // pCameraName is a caller buffer whose size goes along as nDim. On the guard path nothing
        // is written, so it keeps whatever the caller put there.
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVGetCameraName(b->__fieldvar1__, pCameraName, nDim);
    }

    /// <summary>
    /// VLVGetCameraUnidirectional
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool baw(CVstLiveViewer* b)
    {
        // false means either an unusable instance or a false answer from the native call.
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVGetCameraUnidirectional(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVbUseCameraPresets
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bax(CVstLiveViewer* b)
    {
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVbUseCameraPresets(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVGetPtzPosition
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bay(CVstLiveViewer* b, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        // The caller chooses bForceRequest. Compare baz, which always passes false as the final
        // native argument.
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVGetPtzPosition(b->__fieldvar1__, nPanPos, nTiltPos, nZoomPos, bForceRequest);
    }

    /// <summary>
    /// VLVGetPtzPositionEx
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool baz(CVstLiveViewer* b, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees)
    {
        // This adds degree outputs through nPanDegrees and nTiltDegrees. It hard-codes false as
        // the last native argument, so a caller of this wrapper cannot set it to true.
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVGetPtzPositionEx(b->__fieldvar1__, nPanPos, nTiltPos, nZoomPos, nPanDegrees, nTiltDegrees, false);
    }

    /// <summary>
    /// VLVGetPtzInfo
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bba(CVstLiveViewer* b, int* nProtocolIndex, sbyte* pProtocolName, int nProtocolNameDim, int* nCalibrationIndex, sbyte* pCalibrationName, int nCalibrationNameDim, int* nCalibrationFlags, short* nTiltCorrection)
    {
        // There are two caller buffers, each with its own size: pProtocolName with
        // nProtocolNameDim, and pCalibrationName with nCalibrationNameDim. nTiltCorrection is a
        // short pointer, unlike the int outputs.
        if (b->__fieldvar2__ == 0)
            return false;

        return VLVGetPtzInfo(b->__fieldvar1__, nProtocolIndex, pProtocolName, nProtocolNameDim, nCalibrationIndex, pCalibrationName, nCalibrationNameDim, nCalibrationFlags, nTiltCorrection);
    }

    /// <summary>
    /// VLVJoystickPtzMove
    /// </summary>
    internal static unsafe void bbb(CVstLiveViewer* b, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        // The three axis values are forwarded as given. bbc is the separate stop call for this
        // movement.
        if (b->__fieldvar2__ != 0)
            VLVJoystickPtzMove(b->__fieldvar1__, nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
    }

    /// <summary>
    /// VLVJoystickPtzStop
    /// </summary>
    internal static unsafe void bbc(CVstLiveViewer* b)
    {
        if (b->__fieldvar2__ != 0)
            VLVJoystickPtzStop(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVManualPtzStart
    /// </summary>
    internal static unsafe void bbd(CVstLiveViewer* b, byte nDirection)
    {
        // nDirection is a byte, so only values 0 through 255 can be passed. bbe is the paired
        // stop.
        if (b->__fieldvar2__ != 0)
            VLVManualPtzStart(b->__fieldvar1__, nDirection);
    }

    /// <summary>
    /// VLVManualPtzStop
    /// </summary>
    internal static unsafe void bbe(CVstLiveViewer* b)
    {
        if (b->__fieldvar2__ != 0)
            VLVManualPtzStop(b->__fieldvar1__);
    }

    /// <summary>
    /// VLVCallPreset
    /// </summary>
    internal static unsafe void bbf(CVstLiveViewer* b, int nPresetNo)
    {
        if (b->__fieldvar2__ != 0)
            VLVCallPreset(b->__fieldvar1__, nPresetNo);
    }

    /// <summary>
    /// VLVPtzAbsoluteMove
    /// </summary>
    internal static unsafe void bbg(CVstLiveViewer* b, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        // Each bool is forwarded right after the three float positions, in pan, tilt, zoom order.
        if (b->__fieldvar2__ != 0)
            VLVPtzAbsoluteMove(b->__fieldvar1__, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
    }

    /// <summary>
    /// VLVPtzWindowMove
    /// </summary>
    internal static unsafe void bbh(CVstLiveViewer* b, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        // Two corner points and the image size are forwarded as ints. Nothing here checks that the
        // points lie inside nImageWidth by nImageHeight.
        if (b->__fieldvar2__ != 0)
            VLVPtzWindowMove(b->__fieldvar1__, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
    }

    /// <summary>
    /// VLVPtzFixedWindowMove
    /// </summary>
    internal static unsafe void bbi(CVstLiveViewer* b, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2,
        float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        // Twenty values follow the handle in declared order: camera number, coordinate and track
        // types, a point named C and four numbered points (each as X, Y and Z floats), then image
        // width and height.
        if (b->__fieldvar2__ != 0)
            VLVPtzFixedWindowMove(b->__fieldvar1__, nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2,
                nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
    }

    /// <summary>
    /// VLVOsdMenu
    /// </summary>
    internal static unsafe void bbj(CVstLiveViewer* b, int nMenuCommand)
    {
        // The menu command code is forwarded uninterpreted.
        if (b->__fieldvar2__ != 0)
            VLVOsdMenu(b->__fieldvar1__, nMenuCommand);
    }

    /// <summary>
    /// VLVCameraLens
    /// </summary>
    internal static unsafe void bbk(CVstLiveViewer* b, int nLenCommand)
    {
        // The lens command code is also forwarded uninterpreted. A zero __fieldvar2__ drops it
        // without notice.
        if (b->__fieldvar2__ != 0)
            VLVCameraLens(b->__fieldvar1__, nLenCommand);
    }
}
