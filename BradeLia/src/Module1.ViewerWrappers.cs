/*
 * Each helper checks that the wrapper passed in has a native object before calling into the native
 * viewer API, so a wrapper whose object was never made never reaches the native side. The helpers
 * fall into groups by wrapper type: display windows and frame drawing, live camera viewing with
 * pan, tilt and zoom control, recorded playback with log-file, export and frame requests, and one
 * system connection setup. Each helper reads the handle from the wrapper and passes its other
 * arguments on unchanged; none keeps state of its own or checks indices, sizes or buffers. When
 * the object is missing, void helpers do nothing, bool helpers return false, and value-returning
 * helpers return a fixed value that differs from helper to helper, so a caller must know each
 * helper's fallback value.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// When nObjCreated is zero the switch is dropped, and the void return gives the caller no sign
    /// that nothing happened.
    /// </summary>
    internal static void VideoDisplayEnableTextOverlay(ref CVideoDisplaySystem b, bool bEnable)
    {
        if (b.nObjCreated != 0)
        {
            VVDSEnableTextOverlay(b.hObj, bEnable);
        }
    }

    /// <summary>
    /// The text is handed over as a reference to a single char, the usual way to pass the first
    /// element of a buffer; the wrapper adds no length and does not check the text.
    /// </summary>
    internal static void VideoDisplaySetTextOverlay(ref CVideoDisplaySystem b, ref char pText)
    {
        if (b.nObjCreated != 0)
        {
            VVDSSetTextOverlay(b.hObj, ref pText);
        }
    }

    /// <summary>
    /// Returns -1 when no native object exists, so a caller that keeps the result must test for -1
    /// before using it.
    /// </summary>
    internal static int VideoDisplayAdd(ref CVideoDisplaySystem b, IntPtr hParentWnd)
    {
        var result = b.nObjCreated != 0 ? VVDSAdd(b.hObj, hParentWnd) : -1;
        return result;
    }

    /// <summary>
    /// nIndex is not checked against VideoDisplayGetWndCount here; false covers both a missing
    /// object and any failure reported by the native call, and the two cannot be told apart.
    /// </summary>
    internal static bool VideoDisplayRemove(ref CVideoDisplaySystem b, int nIndex)
    {
        var result = b.nObjCreated != 0 && VVDSRemove(b.hObj, nIndex);
        return result;
    }

    /// <summary>
    /// Same short-circuit as VideoDisplayRemove, but the window is chosen by the parent handle, the
    /// same kind of value given to VideoDisplayAdd.
    /// </summary>
    internal static bool VideoDisplayRemoveByHandle(ref CVideoDisplaySystem b, IntPtr hParentWnd)
    {
        var result = b.nObjCreated != 0 && VVDSRemoveByHandle(b.hObj, hParentWnd);
        return result;
    }

    /// <summary>
    /// This helper does not call VideoDisplayRemoveAll itself; a caller that needs both steps makes
    /// both calls.
    /// </summary>
    internal static bool VideoDisplayPrepareRemoveAll(ref CVideoDisplaySystem b)
    {
        var result = b.nObjCreated != 0 && VVDSPrepareRemoveAll(b.hObj);
        return result;
    }

    internal static bool VideoDisplayRemoveAll(ref CVideoDisplaySystem b)
    {
        var result = b.nObjCreated != 0 && VVDSRemoveAll(b.hObj);
        return result;
    }

    /// <summary>
    /// A missing object reports zero windows, so a loop from 0 up to this count over the indexed
    /// helpers runs no iterations.
    /// </summary>
    internal static int VideoDisplayGetWndCount(ref CVideoDisplaySystem b)
    {
        var result = b.nObjCreated != 0 ? VVDSGetWndCount(b.hObj) : 0;
        return result;
    }

    /// <summary>
    /// IntPtr.Zero is the fallback for a missing object; nIndex is passed on without a range check.
    /// </summary>
    internal static IntPtr VideoDisplayGetHwnd(ref CVideoDisplaySystem b, int nIndex)
    {
        var result = b.nObjCreated != 0 ? VVDSGetHwnd(b.hObj, nIndex) : IntPtr.Zero;
        return result;
    }

    internal static void VideoDisplaySetVisible(ref CVideoDisplaySystem b, int nIndex, bool bVisible)
    {
        if (b.nObjCreated != 0)
        {
            VVDSSetVisible(b.hObj, nIndex, bVisible);
        }
    }

    /// <summary>
    /// Helpers ending in 2 act on one display window chosen by nIndex, while VideoDisplayResize,
    /// GetWindowRect, GetClientRect and ClientToScreen further down take no index.
    /// </summary>
    internal static bool VideoDisplayEnableHardwareAcceleration2(ref CVideoDisplaySystem b, int nIndex, bool bEnable)
    {
        var result = b.nObjCreated != 0 && VVDSEnableHardwareAcceleration2(b.hObj, nIndex, bEnable);
        return result;
    }

    internal static bool VideoDisplayIsDirectDrawAvailable2(ref CVideoDisplaySystem b, int nIndex)
    {
        var result = b.nObjCreated != 0 && VVDSIsDirectDrawAvailable2(b.hObj, nIndex);
        return result;
    }

    internal static bool VideoDisplayEnableSkipFrameWhenClipping2(ref CVideoDisplaySystem b, int nIndex, bool bEnable)
    {
        var result = b.nObjCreated != 0 && VVDSEnableSkipFrameWhenClipping2(b.hObj, nIndex, bEnable);
        return result;
    }

    /// <summary>
    /// bMaxSize and bKeepRatio are passed on as given; false means either a missing object or a
    /// refusal by the native call.
    /// </summary>
    internal static bool VideoDisplaySetDrawMode2(ref CVideoDisplaySystem b, int nIndex, bool bMaxSize, bool bKeepRatio)
    {
        var result = b.nObjCreated != 0 && VVDSSetDrawMode2(b.hObj, nIndex, bMaxSize, bKeepRatio);
        return result;
    }

    internal static void VideoDisplayEnableTextOverlay2(ref CVideoDisplaySystem b, int nIndex, bool bEnable)
    {
        if (b.nObjCreated != 0)
        {
            VVDSEnableTextOverlay2(b.hObj, nIndex, bEnable);
        }
    }

    /// <summary>
    /// Per-window form of VideoDisplaySetTextOverlay: the same single-char reference is passed,
    /// with the window chosen by nIndex.
    /// </summary>
    internal static void VideoDisplaySetTextOverlay2(ref CVideoDisplaySystem b, int nIndex, ref char pText)
    {
        if (b.nObjCreated != 0)
        {
            VVDSSetTextOverlay2(b.hObj, nIndex, ref pText);
        }
    }

    /// <summary>
    /// The window is given as position plus width and height; nothing here rejects a zero or
    /// negative size.
    /// </summary>
    internal static bool VideoDisplayResize2(ref CVideoDisplaySystem b, int nIndex, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        var result = b.nObjCreated != 0 && VVDSResize2(b.hObj, nIndex, nWndX, nWndY, nWndW, nWndH);
        return result;
    }

    internal static void VideoDisplayResizeAll(ref CVideoDisplaySystem b)
    {
        if (b.nObjCreated != 0)
        {
            VVDSResizeAll(b.hObj);
        }
    }

    /// <summary>
    /// The &amp;&amp; stops before the native call when the object is missing, so lpRect keeps what
    /// the caller put in it; read it only after a true result.
    /// </summary>
    internal static bool VideoDisplayGetWindowRect2(ref CVideoDisplaySystem b, int nIndex, ref tagRECT lpRect)
    {
        var result = b.nObjCreated != 0 && VVDSGetWindowRect2(b.hObj, nIndex, ref lpRect);
        return result;
    }

    internal static bool VideoDisplayGetClientRect2(ref CVideoDisplaySystem b, int nIndex, ref tagRECT lpRect)
    {
        var result = b.nObjCreated != 0 && VVDSGetClientRect2(b.hObj, nIndex, ref lpRect);
        return result;
    }

    /// <summary>
    /// lpPoint is passed by ref, so the caller's own variable is the one the native side reads and
    /// may overwrite; on false from a missing object it is left unchanged.
    /// </summary>
    internal static bool VideoDisplayClientToScreen2(ref CVideoDisplaySystem b, int nIndex, ref tagPOINT lpPoint)
    {
        var result = b.nObjCreated != 0 && VVDSClientToScreen2(b.hObj, nIndex, ref lpPoint);
        return result;
    }

    /// <summary>
    /// The five Draw helpers share one signature and return 0 when no object exists. The pixel
    /// buffer goes through as a reference to its first byte, and the sizes and nMaxStretchPercent
    /// are passed on with no check that the buffer holds nSrcW by nSrcH pixels.
    /// </summary>
    internal static int VideoDisplayDrawYV12(ref CVideoDisplaySystem b, ref byte pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        var result = b.nObjCreated != 0 ? VVDSDrawYV12(b.hObj, ref pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent) : 0;
        return result;
    }

    /// <summary>
    /// Differs from VideoDisplayDrawYV12 only in the native entry point it calls.
    /// </summary>
    internal static int VideoDisplayDrawYV12B(ref CVideoDisplaySystem b, ref byte pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        var result = b.nObjCreated != 0 ? VVDSDrawYV12B(b.hObj, ref pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent) : 0;
        return result;
    }

    /// <summary>
    /// Only the native entry point changes between the RGB helpers; the caller picks the one that
    /// matches the pixel layout in pRgbBuffer.
    /// </summary>
    internal static int VideoDisplayDrawRGB32(ref CVideoDisplaySystem b, ref byte pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        var result = b.nObjCreated != 0 ? VVDSDrawRGB32(b.hObj, ref pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent) : 0;
        return result;
    }

    internal static int VideoDisplayDrawRGB24(ref CVideoDisplaySystem b, ref byte pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        var result = b.nObjCreated != 0 ? VVDSDrawRGB24(b.hObj, ref pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent) : 0;
        return result;
    }

    internal static int VideoDisplayDrawRGB16(ref CVideoDisplaySystem b, ref byte pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        var result = b.nObjCreated != 0 ? VVDSDrawRGB16(b.hObj, ref pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent) : 0;
        return result;
    }

    /// <summary>
    /// Returns 0 when the object is missing, the same fallback as the Draw helpers.
    /// </summary>
    internal static int VideoDisplayFillWithBlack(ref CVideoDisplaySystem b)
    {
        var result = b.nObjCreated != 0 ? VVDSFillWithBlack(b.hObj) : 0;
        return result;
    }

    /// <summary>
    /// Unindexed form of VideoDisplayResize2, with the same position-plus-size arguments.
    /// </summary>
    internal static bool VideoDisplayResize(ref CVideoDisplaySystem b, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        var result = b.nObjCreated != 0 && VVDSResize(b.hObj, nWndX, nWndY, nWndW, nWndH);
        return result;
    }

    internal static bool VideoDisplayGetWindowRect(ref CVideoDisplaySystem b, ref tagRECT lpRect)
    {
        var result = b.nObjCreated != 0 && VVDSGetWindowRect(b.hObj, ref lpRect);
        return result;
    }

    internal static bool VideoDisplayGetClientRect(ref CVideoDisplaySystem b, ref tagRECT lpRect)
    {
        var result = b.nObjCreated != 0 && VVDSGetClientRect(b.hObj, ref lpRect);
        return result;
    }

    internal static bool VideoDisplayClientToScreen(ref CVideoDisplaySystem b, ref tagPOINT lpPoint)
    {
        var result = b.nObjCreated != 0 && VVDSClientToScreen(b.hObj, ref lpPoint);
        return result;
    }

    /// <summary>
    /// Connection settings reach the native object only if it exists; otherwise they are lost
    /// without notice, and a later LiveViewerOpen on the same wrapper returns -1 for the same
    /// reason. Address, username and password go through as references to sbyte buffers that the
    /// wrapper does not read.
    /// </summary>
    internal static void LiveViewerSetConnectionInfo(ref CDorrezoLiveViewer b, int nNetworkType, ref sbyte pAddress, int nPort, int nCamNo, ref sbyte pUsername, ref sbyte pPassword)
    {
        if (b.nObjCreated != 0)
        {
            VLVSetConnectionInfo(b.hObj, nNetworkType, ref pAddress, nPort, nCamNo, ref pUsername, ref pPassword);
        }
    }

    internal static void LiveViewerSelectPreferedResolution(ref CDorrezoLiveViewer b, int nResolution)
    {
        if (b.nObjCreated != 0)
        {
            VLVSelectPreferedResolution(b.hObj, nResolution);
        }
    }

    internal static void LiveViewerSetGeneralWizardMode(ref CDorrezoLiveViewer b, bool bGeneralWizardMode)
    {
        if (b.nObjCreated != 0)
        {
            VLVSetGeneralWizardMode(b.hObj, bGeneralWizardMode);
        }
    }

    /// <summary>
    /// -1 marks a missing object; any other value comes from the native call.
    /// </summary>
    internal static int LiveViewerOpen(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 ? VLVOpen(b.hObj) : -1;
        return result;
    }

    /// <summary>
    /// Skipped without notice when the object is missing, like LiveViewerPrepareClose and
    /// LiveViewerClose.
    /// </summary>
    internal static void LiveViewerAbortOpen(ref CDorrezoLiveViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VLVAbortOpen(b.hObj);
        }
    }

    internal static void LiveViewerPrepareClose(ref CDorrezoLiveViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VLVPrepareClose(b.hObj);
        }
    }

    internal static void LiveViewerClose(ref CDorrezoLiveViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VLVClose(b.hObj);
        }
    }

    /// <summary>
    /// A missing object reads as not connected, so false does not show whether the object exists.
    /// </summary>
    internal static bool LiveViewerIsConnected(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 && VLVbIsConnected(b.hObj);
        return result;
    }

    /// <summary>
    /// -1 is the fallback camera type for a missing object.
    /// </summary>
    internal static int LiveViewerGetCameraType(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 ? VLVGetCameraType(b.hObj) : -1;
        return result;
    }

    /// <summary>
    /// With no object the name buffer is left untouched, unlike PlaybackViewerGetCameraName, which
    /// writes a zero into it.
    /// </summary>
    internal static bool LiveViewerGetCameraName(ref CDorrezoLiveViewer b, ref sbyte pCameraName, int nDim)
    {
        var result = b.nObjCreated != 0 && VLVGetCameraName(b.hObj, ref pCameraName, nDim);
        return result;
    }

    internal static bool LiveViewerGetCameraAbsoluteMode(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 && VLVGetCameraAbsoluteMode(b.hObj);
        return result;
    }

    internal static bool LiveViewerGetCameraUnidirectional(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 && VLVGetCameraUnidirectional(b.hObj);
        return result;
    }

    internal static bool LiveViewerUseCameraPresets(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 && VLVbUseCameraPresets(b.hObj);
        return result;
    }

    /// <summary>
    /// bForceRequest is passed on as given; on false from a missing object the three position
    /// variables keep the caller's values.
    /// </summary>
    internal static bool LiveViewerGetPtzPosition(ref CDorrezoLiveViewer b, ref float nPanPos, ref float nTiltPos, ref float nZoomPos, bool bForceRequest)
    {
        var result = b.nObjCreated != 0 && VLVGetPtzPosition(b.hObj, ref nPanPos, ref nTiltPos, ref nZoomPos, bForceRequest);
        return result;
    }

    /// <summary>
    /// The native call's last flag is fixed to false here, while LiveViewerGetPtzPosition lets the
    /// caller choose bForceRequest; the caller cannot change it through this helper.
    /// </summary>
    internal static bool LiveViewerGetPtzPositionEx(ref CDorrezoLiveViewer b, ref float nPanPos, ref float nTiltPos, ref float nZoomPos, ref float nPanDegrees, ref float nTiltDegrees)
    {
        var result = b.nObjCreated != 0 && VLVGetPtzPositionEx(b.hObj, ref nPanPos, ref nTiltPos, ref nZoomPos, ref nPanDegrees, ref nTiltDegrees, false);
        return result;
    }

    /// <summary>
    /// Each name buffer comes with its own size argument; on false from a missing object none of
    /// the eight outputs is written.
    /// </summary>
    internal static bool LiveViewerGetPtzInfo(ref CDorrezoLiveViewer b, ref int nProtocolIndex, ref sbyte pProtocolName, int nProtocolNameDim, ref int nCalibrationIndex, ref sbyte pCalibrationName, int nCalibrationNameDim, ref int nCalibrationFlags, ref short nTiltCorrection)
    {
        var result = b.nObjCreated != 0 && VLVGetPtzInfo(b.hObj, ref nProtocolIndex, ref pProtocolName, nProtocolNameDim, ref nCalibrationIndex, ref pCalibrationName, nCalibrationNameDim, ref nCalibrationFlags, ref nTiltCorrection);
        return result;
    }

    internal static bool LiveViewerGetManualMode(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 && VLVGetManualMode(b.hObj);
        return result;
    }

    internal static bool LiveViewerGetCameraStatus(ref CDorrezoLiveViewer b, ref stCameraStatus pCameraStatus)
    {
        var result = b.nObjCreated != 0 && VLVGetCameraStatus(b.hObj, ref pCameraStatus);
        return result;
    }

    /// <summary>
    /// Returns -1 with no object, so a loop from 0 to count minus 1 still runs no iterations; a
    /// caller that uses the count as an array size must test for -1 first.
    /// </summary>
    internal static int LiveViewerGetPresetCount(ref CDorrezoLiveViewer b)
    {
        var result = b.nObjCreated != 0 ? VLVGetPresetCount(b.hObj) : -1;
        return result;
    }

    /// <summary>
    /// nIndex is not checked against LiveViewerGetPresetCount before the native call.
    /// </summary>
    internal static bool LiveViewerGetPresetName(ref CDorrezoLiveViewer b, int nIndex, ref sbyte pName, int nDim)
    {
        var result = b.nObjCreated != 0 && VLVGetPresetName(b.hObj, nIndex, ref pName, nDim);
        return result;
    }

    /// <summary>
    /// The three speeds are passed on without clamping; LiveViewerJoystickPtzStop is a separate
    /// call and is likewise skipped when the object is missing.
    /// </summary>
    internal static void LiveViewerJoystickPtzMove(ref CDorrezoLiveViewer b, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        if (b.nObjCreated != 0)
        {
            VLVJoystickPtzMove(b.hObj, nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
        }
    }

    internal static void LiveViewerJoystickPtzStop(ref CDorrezoLiveViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VLVJoystickPtzStop(b.hObj);
        }
    }

    /// <summary>
    /// The direction goes through as a single byte; stopping takes a separate
    /// LiveViewerManualPtzStop call.
    /// </summary>
    internal static void LiveViewerManualPtzStart(ref CDorrezoLiveViewer b, byte nDirection)
    {
        if (b.nObjCreated != 0)
        {
            VLVManualPtzStart(b.hObj, nDirection);
        }
    }

    internal static void LiveViewerManualPtzStop(ref CDorrezoLiveViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VLVManualPtzStop(b.hObj);
        }
    }

    internal static void LiveViewerCallPreset(ref CDorrezoLiveViewer b, int nPresetNo)
    {
        if (b.nObjCreated != 0)
        {
            VLVCallPreset(b.hObj, nPresetNo);
        }
    }

    /// <summary>
    /// All three positions are passed on even when their flag is false; the flags travel with them
    /// for the native side to use.
    /// </summary>
    internal static void LiveViewerPtzAbsoluteMove(ref CDorrezoLiveViewer b, float nPanPos, float nTiltPos, float nZoomPos, bool bPan, bool bTilt, bool bZoom)
    {
        if (b.nObjCreated != 0)
        {
            VLVPtzAbsoluteMove(b.hObj, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
        }
    }

    /// <summary>
    /// Both corner points and the image size are passed on as given; the wrapper does not order the
    /// corners or check them against the image size.
    /// </summary>
    internal static void LiveViewerPtzWindowMove(ref CDorrezoLiveViewer b, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        if (b.nObjCreated != 0)
        {
            VLVPtzWindowMove(b.hObj, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
        }
    }

    /// <summary>
    /// This helper takes its own nCamNo alongside the one given to LiveViewerSetConnectionInfo; the
    /// wrapper does not compare the two.
    /// </summary>
    internal static void LiveViewerPtzAbsoluteMoveWorldCoord(ref CDorrezoLiveViewer b, int nCamNo, float nX, float nY, float nZ, bool bMoveX, bool bMoveY, bool bMoveZ)
    {
        if (b.nObjCreated != 0)
        {
            VLVPtzAbsoluteMoveWorldCoord(b.hObj, nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
        }
    }

    /// <summary>
    /// The twenty values after the handle are passed on in the same order as declared; since most
    /// are floats, swapping two still compiles, so keep the order in step with the native
    /// declaration.
    /// </summary>
    internal static void LiveViewerPtzFixedWindowMove(ref CDorrezoLiveViewer b, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        if (b.nObjCreated != 0)
        {
            VLVPtzFixedWindowMove(b.hObj, nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
        }
    }

    /// <summary>
    /// Sets the value that LiveViewerGetManualMode reads back; with no object that read returns
    /// false.
    /// </summary>
    internal static void LiveViewerSetManualMode(ref CDorrezoLiveViewer b, bool bManualMode)
    {
        if (b.nObjCreated != 0)
        {
            VLVSetManualMode(b.hObj, bManualMode);
        }
    }

    internal static void LiveViewerOsdMenu(ref CDorrezoLiveViewer b, int nMenuCommand)
    {
        if (b.nObjCreated != 0)
        {
            VLVOsdMenu(b.hObj, nMenuCommand);
        }
    }

    internal static void LiveViewerCameraLens(ref CDorrezoLiveViewer b, int nLenCommand)
    {
        if (b.nObjCreated != 0)
        {
            VLVCameraLens(b.hObj, nLenCommand);
        }
    }

    /// <summary>
    /// Callback mode is set only when the object exists; otherwise the call is dropped without
    /// notice.
    /// </summary>
    internal static void PlaybackViewerSetCallbackMode(ref CDorrezoPlaybackViewer b, bool bUseCallback)
    {
        if (b.nObjCreated != 0)
        {
            VPVSetCallbackMode(b.hObj, bUseCallback);
        }
    }

    /// <summary>
    /// Same pattern as LiveViewerSetConnectionInfo: with no object the settings are lost, and
    /// PlaybackViewerOpen then returns -1.
    /// </summary>
    internal static void PlaybackViewerSetConnectionInfo(ref CDorrezoPlaybackViewer b, int nNetworkType, ref sbyte pAddress, int nPort, int nCamNo, ref sbyte pUsername, ref sbyte pPassword)
    {
        if (b.nObjCreated != 0)
        {
            VPVSetConnectionInfo(b.hObj, nNetworkType, ref pAddress, nPort, nCamNo, ref pUsername, ref pPassword);
        }
    }

    /// <summary>
    /// -1 marks a missing object, the same fallback as LiveViewerOpen.
    /// </summary>
    internal static int PlaybackViewerOpen(ref CDorrezoPlaybackViewer b)
    {
        var result = b.nObjCreated != 0 ? VPVOpen(b.hObj) : -1;
        return result;
    }

    internal static void PlaybackViewerClose(ref CDorrezoPlaybackViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VPVClose(b.hObj);
        }
    }

    /// <summary>
    /// A missing object reads as not connected.
    /// </summary>
    internal static bool PlaybackViewerIsConnected(ref CDorrezoPlaybackViewer b)
    {
        var result = b.nObjCreated != 0 && VPVbIsConnected(b.hObj);
        return result;
    }

    /// <summary>
    /// On false from a missing object, pServerInfo keeps whatever the caller put in it.
    /// </summary>
    internal static bool PlaybackViewerGetServerInfo(ref CDorrezoPlaybackViewer b, ref stServerInfo pServerInfo)
    {
        var result = b.nObjCreated != 0 && VPVGetServerInfo(b.hObj, ref pServerInfo);
        return result;
    }

    internal static int PlaybackViewerGetCameraType(ref CDorrezoPlaybackViewer b)
    {
        var result = b.nObjCreated != 0 ? VPVGetCameraType(b.hObj) : -1;
        return result;
    }

    /// <summary>
    /// The only helper here that writes an output when the object is missing: it sets the
    /// referenced element to zero, so a name buffer passed by its first element reads as empty if
    /// treated as zero-terminated, and the native call is skipped.
    /// </summary>
    internal static void PlaybackViewerGetCameraName(ref CDorrezoPlaybackViewer b, ref sbyte pCameraName, int nDim)
    {
        if (b.nObjCreated == 0)
        {
            pCameraName = 0;
            return;
        }

        VPVGetCameraName(b.hObj, ref pCameraName, nDim);
    }

    internal static void PlaybackViewerPlaybackNavigate(ref CDorrezoPlaybackViewer b, int nCommand, int nSpeed)
    {
        if (b.nObjCreated != 0)
        {
            VPVPlaybackNavigate(b.hObj, nCommand, nSpeed);
        }
    }

    /// <summary>
    /// nUtcTime is passed on as a long with no conversion or range check.
    /// </summary>
    internal static void PlaybackViewerPlaybackAbsolute(ref CDorrezoPlaybackViewer b, long nUtcTime)
    {
        if (b.nObjCreated != 0)
        {
            VPVPlaybackAbsolute(b.hObj, nUtcTime);
        }
    }

    /// <summary>
    /// Same time argument as PlaybackViewerPlaybackAbsolute, passed to a different native entry
    /// point.
    /// </summary>
    internal static void PlaybackViewerSyncToTime(ref CDorrezoPlaybackViewer b, long nUtcTime)
    {
        if (b.nObjCreated != 0)
        {
            VPVSyncToTime(b.hObj, nUtcTime);
        }
    }

    /// <summary>
    /// The fallback here is 1, not the -1 used by the Open helpers; bCancelIfTooBig and the buffer
    /// size are passed on unchanged.
    /// </summary>
    internal static int PlaybackViewerRequestLogFile(ref CDorrezoPlaybackViewer b, long nUtcTime, ref sbyte pFileName, int nDim, bool bCancelIfTooBig)
    {
        var result = b.nObjCreated != 0 ? VPVRequestLogFile(b.hObj, nUtcTime, ref pFileName, nDim, bCancelIfTooBig) : 1;
        return result;
    }

    /// <summary>
    /// Begin, Continue and Done each return 1 when the object is missing, matching
    /// PlaybackViewerRequestLogFile, and then leave nProgressPercent as the caller set it.
    /// </summary>
    internal static int PlaybackViewerRequestLogFileBegin(ref CDorrezoPlaybackViewer b, long nUtcTime, ref int nProgressPercent)
    {
        var result = b.nObjCreated != 0 ? VPVRequestLogFileBegin(b.hObj, nUtcTime, ref nProgressPercent) : 1;
        return result;
    }

    internal static int PlaybackViewerRequestLogFileContinue(ref CDorrezoPlaybackViewer b, ref int nProgressPercent)
    {
        var result = b.nObjCreated != 0 ? VPVRequestLogFileContinue(b.hObj, ref nProgressPercent) : 1;
        return result;
    }

    /// <summary>
    /// On a missing object the file name buffer is not written.
    /// </summary>
    internal static int PlaybackViewerRequestLogFileDone(ref CDorrezoPlaybackViewer b, ref sbyte pFileName, int nDim)
    {
        var result = b.nObjCreated != 0 ? VPVRequestLogFileDone(b.hObj, ref pFileName, nDim) : 1;
        return result;
    }

    /// <summary>
    /// Returns nothing, so this helper gives no sign that an export started; among these helpers
    /// only PlaybackViewerGetNextFrame returns export progress, through nExportStatus and
    /// nExportFileSize.
    /// </summary>
    internal static void PlaybackViewerExportStart(ref CDorrezoPlaybackViewer b, long nUtcStartTime, long nUtcStopTime, ref sbyte pFileName, bool bExportDetectionBoxes, bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat)
    {
        if (b.nObjCreated != 0)
        {
            VPVExportStart(b.hObj, nUtcStartTime, nUtcStopTime, ref pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
        }
    }

    internal static void PlaybackViewerExportStop(ref CDorrezoPlaybackViewer b)
    {
        if (b.nObjCreated != 0)
        {
            VPVExportStop(b.hObj);
        }
    }

    /// <summary>
    /// Ten values come back by ref, including the object array passed as a reference to its first
    /// element and its count; on false from a missing object none of them is written.
    /// </summary>
    internal static bool PlaybackViewerGetNextFrame(ref CDorrezoPlaybackViewer b, ref IntPtr pFrame, ref int nWidth, ref int nHeight, ref int nFrameFlags, ref int nExportStatus, ref long nExportFileSize, ref long nUtcTime, ref stObjectElement pObjectArray, ref int nObjectCount)
    {
        var result = b.nObjCreated != 0 && VPVGetNextFrame(b.hObj, ref pFrame, ref nWidth, ref nHeight, ref nFrameFlags, ref nExportStatus, ref nExportFileSize, ref nUtcTime, ref pObjectArray, ref nObjectCount);
        return result;
    }

    /// <summary>
    /// Skipped when the object is missing, so a frame obtained earlier is not handed back to the
    /// native side in that case.
    /// </summary>
    internal static void PlaybackViewerReleaseFrame(ref CDorrezoPlaybackViewer b, ref byte pFrame)
    {
        if (b.nObjCreated != 0)
        {
            VPVReleaseFrame(b.hObj, ref pFrame);
        }
    }

    /// <summary>
    /// On false from a missing object, nUtcTime keeps the caller's value.
    /// </summary>
    internal static bool PlaybackViewerPeekNextFrameTime(ref CDorrezoPlaybackViewer b, ref long nUtcTime)
    {
        var result = b.nObjCreated != 0 && VPVPeekNextFrameTime(b.hObj, ref nUtcTime);
        return result;
    }

    /// <summary>
    /// Unlike every other helper here, the guard is IsValid rather than nObjCreated and the handle
    /// passed on is nSystem rather than hObj.
    /// </summary>
    internal static void SystemConnectionSetConnectionInfo(ref CVstSystemConnectionWrapper b, int nNetworkType, ref sbyte pAddress, int nPort, ref sbyte pUsername, ref sbyte pPassword, bool bLogConnectEvent, bool bReceiveNotifications)
    {
        if (b.IsValid)
        {
            VSCSetConnectionInfo(b.nSystem, nNetworkType, ref pAddress, nPort, ref pUsername, ref pPassword, bLogConnectEvent, bReceiveNotifications);
        }
    }
}
