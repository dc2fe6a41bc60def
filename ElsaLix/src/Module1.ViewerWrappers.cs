/*
 * Routes calls on three kinds of native-backed structures to native entry points, one thin wrapper
 * per entry point, grouped by the structure type the pointer refers to. Each wrapper reads the
 * byte at offset 4 of the structure. Only when that byte is nonzero does it call the native
 * function, passing the int stored at byte offset 8 as the first argument, followed by the
 * caller's own arguments in order. When the byte is zero, no native call is made. Instead a fixed
 * fallback is returned: false for bool results, nothing for void ones, and -1, 0 or 1 for int
 * results depending on the method. The wrappers keep no state of their own; everything comes from
 * the structure behind the pointer and from the caller's buffers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Every wrapper uses the same layout. For a structure at address A, the gate byte is read from
    /// A+4 and the handle from A+8, because ((int*)b)+2 steps over two 4-byte ints. The pointer is
    /// dereferenced with no null check, so b must point at a live structure at least 12 bytes long.
    /// When the gate byte is zero, the mode change is dropped without any signal to the caller.
    /// </summary>
    internal unsafe static void LiveSetGeneralWizardMode(CVstLiveViewer* b, [MarshalAs(UnmanagedType.U1)] bool bGeneralWizardMode)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVSetGeneralWizardMode(*(((int*)b) + 2), bGeneralWizardMode);
        }
    }

    /// <summary>
    /// Returns -1 without reaching native code when the gate byte is zero. Otherwise the native
    /// result is handed back unchanged.
    /// </summary>
    internal unsafe static int LiveOpen(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VLVOpen(*(((int*)b) + 2));
    }

    /// <summary>
    /// A zero gate byte makes this a no-op, as with every void wrapper here.
    /// </summary>
    internal unsafe static void LiveAbortOpen(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVAbortOpen(*(((int*)b) + 2));
        }
    }

    /// <summary>
    /// Closing is split into PrepareClose and Close, and each is gated separately. If the gate byte
    /// is zero, both calls do nothing.
    /// </summary>
    internal unsafe static void LivePrepareClose(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVPrepareClose(*(((int*)b) + 2));
        }
    }

    internal unsafe static void LiveClose(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVClose(*(((int*)b) + 2));
        }
    }

    /// <summary>
    /// The bool is returned as a single byte (U1). A structure whose gate byte is zero reports
    /// false here without native code being asked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveIsConnected(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVbIsConnected(*(((int*)b) + 2));
    }

    internal unsafe static int LiveGetCameraType(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VLVGetCameraType(*(((int*)b) + 2));
    }

    /// <summary>
    /// On the false fallback the name buffer is left exactly as the caller passed it.
    /// PlaybackGetCameraName behaves differently: it writes a terminator in the same case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetCameraName(CVstLiveViewer* b, sbyte* pCameraName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetCameraName(*(((int*)b) + 2), pCameraName, nDim);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetCameraAbsoluteMode(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetCameraAbsoluteMode(*(((int*)b) + 2));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetCameraUnidirectional(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetCameraUnidirectional(*(((int*)b) + 2));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveUseCameraPresets(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVbUseCameraPresets(*(((int*)b) + 2));
    }

    /// <summary>
    /// The three float pointers are written only by the native call. On the false fallback they
    /// keep whatever the caller stored, so read them only after a true result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetPtzPosition(CVstLiveViewer* b, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetPtzPosition(*(((int*)b) + 2), nPanPos, nTiltPos, nZoomPos, bForceRequest);
    }

    /// <summary>
    /// Unlike LiveGetPtzPosition, the last native argument is fixed at false here. Callers of this
    /// wrapper cannot set it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetPtzPositionEx(CVstLiveViewer* b, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetPtzPositionEx(*(((int*)b) + 2), nPanPos, nTiltPos, nZoomPos, nPanDegrees, nTiltDegrees, false);
    }

    /// <summary>
    /// Both name buffers travel with their own length arguments, passed through unchecked. This
    /// wrapper does not compare a buffer against its length.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetPtzInfo(CVstLiveViewer* b, int* nProtocolIndex, sbyte* pProtocolName, int nProtocolNameDim, int* nCalibrationIndex, sbyte* pCalibrationName, int nCalibrationNameDim, int* nCalibrationFlags, short* nTiltCorrection)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetPtzInfo(*(((int*)b) + 2), nProtocolIndex, pProtocolName, nProtocolNameDim, nCalibrationIndex, pCalibrationName, nCalibrationNameDim, nCalibrationFlags, nTiltCorrection);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetManualMode(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetManualMode(*(((int*)b) + 2));
    }

    /// <summary>
    /// The status structure is filled only by native code. On the false fallback it is untouched,
    /// so initialise it before the call if its contents are read regardless of the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetCameraStatus(CVstLiveViewer* b, stCameraStatus* pCameraStatus)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetCameraStatus(*(((int*)b) + 2), pCameraStatus);
    }

    /// <summary>
    /// Falls back to -1, whereas SystemGetPresetCount falls back to 0. A loop such as for (i = 0; i
    /// &lt; count; i++) runs zero times either way.
    /// </summary>
    internal unsafe static int LiveGetPresetCount(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VLVGetPresetCount(*(((int*)b) + 2));
    }

    /// <summary>
    /// nIndex goes to native code unchecked. It is not compared with LiveGetPresetCount here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LiveGetPresetName(CVstLiveViewer* b, int nIndex, sbyte* pName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VLVGetPresetName(*(((int*)b) + 2), nIndex, pName, nDim);
    }

    /// <summary>
    /// Pan, tilt and zoom speeds are forwarded as given, with no clamping or sign handling in this
    /// wrapper.
    /// </summary>
    internal unsafe static void LiveJoystickPtzMove(CVstLiveViewer* b, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVJoystickPtzMove(*(((int*)b) + 2), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
        }
    }

    /// <summary>
    /// Stops only reach native code while the gate byte is nonzero. A move started before the byte
    /// became zero gets no stop from this wrapper.
    /// </summary>
    internal unsafe static void LiveJoystickPtzStop(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVJoystickPtzStop(*(((int*)b) + 2));
        }
    }

    /// <summary>
    /// The direction byte is forwarded unchanged.
    /// </summary>
    internal unsafe static void LiveManualPtzStart(CVstLiveViewer* b, byte nDirection)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVManualPtzStart(*(((int*)b) + 2), nDirection);
        }
    }

    internal unsafe static void LiveManualPtzStop(CVstLiveViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVManualPtzStop(*(((int*)b) + 2));
        }
    }

    internal unsafe static void LiveCallPreset(CVstLiveViewer* b, int nPresetNo)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVCallPreset(*(((int*)b) + 2), nPresetNo);
        }
    }

    /// <summary>
    /// Each of the three bools crosses to native code as one byte (U1). The three positions are
    /// passed whatever the bools say.
    /// </summary>
    internal unsafe static void LivePtzAbsoluteMove(CVstLiveViewer* b, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVPtzAbsoluteMove(*(((int*)b) + 2), nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
        }
    }

    /// <summary>
    /// The rectangle corners are not checked against nImageWidth and nImageHeight here; all eight
    /// ints go through as given.
    /// </summary>
    internal unsafe static void LivePtzWindowMove(CVstLiveViewer* b, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVPtzWindowMove(*(((int*)b) + 2), nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
        }
    }

    internal unsafe static void LivePtzAbsoluteMoveWorldCoord(CVstLiveViewer* b, int nCamNo, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVPtzAbsoluteMoveWorldCoord(*(((int*)b) + 2), nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
        }
    }

    /// <summary>
    /// Fifteen float coordinates are forwarded positionally. Swapping two of them compiles without
    /// complaint but changes what native code receives, so keep this call's argument order aligned
    /// with the parameter list.
    /// </summary>
    internal unsafe static void LivePtzFixedWindowMove(CVstLiveViewer* b, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVPtzFixedWindowMove(*(((int*)b) + 2), nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
        }
    }

    internal unsafe static void LiveSetManualMode(CVstLiveViewer* b, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVSetManualMode(*(((int*)b) + 2), bManualMode);
        }
    }

    /// <summary>
    /// The menu command value is forwarded without validation.
    /// </summary>
    internal unsafe static void LiveOsdMenu(CVstLiveViewer* b, int nMenuCommand)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVOsdMenu(*(((int*)b) + 2), nMenuCommand);
        }
    }

    internal unsafe static void LiveCameraLens(CVstLiveViewer* b, int nLenCommand)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VLVCameraLens(*(((int*)b) + 2), nLenCommand);
        }
    }

    /// <summary>
    /// The playback wrappers apply the same offsets to CVstPlaybackViewer. That type therefore has
    /// to keep its gate byte at offset 4 and its handle at offset 8.
    /// </summary>
    internal unsafe static void PlaybackSetCallbackMode(CVstPlaybackViewer* b, [MarshalAs(UnmanagedType.U1)] bool bUseCallback)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVSetCallbackMode(*(((int*)b) + 2), bUseCallback);
        }
    }

    /// <summary>
    /// Address, user name and password arrive as raw byte-string pointers. The caller owns those
    /// buffers, and they must stay valid until this call returns.
    /// </summary>
    internal unsafe static void PlaybackSetConnectionInfo(CVstPlaybackViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVSetConnectionInfo(*(((int*)b) + 2), nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
        }
    }

    /// <summary>
    /// Falls back to -1 when the gate byte is zero, matching LiveOpen and SystemOpen.
    /// </summary>
    internal unsafe static int PlaybackOpen(CVstPlaybackViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VPVOpen(*(((int*)b) + 2));
    }

    /// <summary>
    /// The playback close has no separate prepare step here, unlike the live viewer.
    /// </summary>
    internal unsafe static void PlaybackClose(CVstPlaybackViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVClose(*(((int*)b) + 2));
        }
    }

    /// <summary>
    /// Reports false without a native call when the gate byte is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PlaybackIsConnected(CVstPlaybackViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VPVbIsConnected(*(((int*)b) + 2));
    }

    /// <summary>
    /// pServerInfo is written only by native code. On the false fallback the structure keeps its
    /// prior contents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PlaybackGetServerInfo(CVstPlaybackViewer* b, stServerInfo* pServerInfo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VPVGetServerInfo(*(((int*)b) + 2), pServerInfo);
    }

    /// <summary>
    /// Falls back to -1, whereas SystemGetCameraType falls back to 0 for the same kind of query.
    /// </summary>
    internal unsafe static int PlaybackGetCameraType(CVstPlaybackViewer* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VPVGetCameraType(*(((int*)b) + 2));
    }

    /// <summary>
    /// With a zero gate byte, a single zero is written into the first byte so the caller gets an
    /// empty string. That write ignores nDim, so pCameraName must point at least at one writable
    /// byte even when nDim is 0.
    /// </summary>
    internal unsafe static void PlaybackGetCameraName(CVstPlaybackViewer* b, sbyte* pCameraName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            (*pCameraName) = 0;
        }
        else
        {
            VPVGetCameraName(*(((int*)b) + 2), pCameraName, nDim);
        }
    }

    /// <summary>
    /// Command and speed are forwarded together. No combination is filtered here.
    /// </summary>
    internal unsafe static void PlaybackNavigate(CVstPlaybackViewer* b, int nCommand, int nSpeed)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVPlaybackNavigate(*(((int*)b) + 2), nCommand, nSpeed);
        }
    }

    /// <summary>
    /// The 64-bit UTC value is passed through unchanged, with no conversion or range check.
    /// </summary>
    internal unsafe static void PlaybackAbsolute(CVstPlaybackViewer* b, long nUtcTime)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVPlaybackAbsolute(*(((int*)b) + 2), nUtcTime);
        }
    }

    internal unsafe static void PlaybackSyncToTime(CVstPlaybackViewer* b, long nUtcTime)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVSyncToTime(*(((int*)b) + 2), nUtcTime);
        }
    }

    /// <summary>
    /// Falls back to 1, not -1, when the gate byte is zero. All four log-file wrappers use this
    /// fallback, unlike the other int wrappers here.
    /// </summary>
    internal unsafe static int PlaybackRequestLogFile(CVstPlaybackViewer* b, long nUtcTime, sbyte* pFileName, int nDim, [MarshalAs(UnmanagedType.U1)] bool bCancelIfTooBig)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 1;
        }
        return VPVRequestLogFile(*(((int*)b) + 2), nUtcTime, pFileName, nDim, bCancelIfTooBig);
    }

    /// <summary>
    /// Begin, Continue and Done are gated independently. If the gate byte turns zero partway
    /// through, the remaining steps return 1 without touching nProgressPercent.
    /// </summary>
    internal unsafe static int PlaybackRequestLogFileBegin(CVstPlaybackViewer* b, long nUtcTime, int* nProgressPercent)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 1;
        }
        return VPVRequestLogFileBegin(*(((int*)b) + 2), nUtcTime, nProgressPercent);
    }

    /// <summary>
    /// On the fallback nProgressPercent is not written. A loop that waits for the percentage to
    /// move should also stop on the returned 1.
    /// </summary>
    internal unsafe static int PlaybackRequestLogFileContinue(CVstPlaybackViewer* b, int* nProgressPercent)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 1;
        }
        return VPVRequestLogFileContinue(*(((int*)b) + 2), nProgressPercent);
    }

    /// <summary>
    /// The file-name buffer is written only by native code; the fallback leaves it unchanged.
    /// </summary>
    internal unsafe static int PlaybackRequestLogFileDone(CVstPlaybackViewer* b, sbyte* pFileName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 1;
        }
        return VPVRequestLogFileDone(*(((int*)b) + 2), pFileName, nDim);
    }

    /// <summary>
    /// The export parameters are forwarded as given, and the start and stop times are not checked
    /// for order here. With a zero gate byte, no export is started and nothing reports that.
    /// </summary>
    internal unsafe static void PlaybackExportStart(CVstPlaybackViewer* b, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [MarshalAs(UnmanagedType.U1)] bool bExportDetectionBoxes, [MarshalAs(UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVExportStart(*(((int*)b) + 2), nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
        }
    }

    internal unsafe static void PlaybackExportStop(CVstPlaybackViewer* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVExportStop(*(((int*)b) + 2));
        }
    }

    /// <summary>
    /// The nine output pointers are filled only by native code. On the false fallback *pFrame is
    /// left as the caller set it, so test the result before treating it as a frame.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PlaybackGetNextFrame(CVstPlaybackViewer* b, byte** pFrame, int* nWidth, int* nHeight, int* nFrameFlags, int* nExportStatus, long* nExportFileSize, long* nUtcTime, stObjectElement* pObjectArray, int* nObjectCount)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VPVGetNextFrame(*(((int*)b) + 2), pFrame, nWidth, nHeight, nFrameFlags, nExportStatus, nExportFileSize, nUtcTime, pObjectArray, nObjectCount);
    }

    /// <summary>
    /// Releasing is gated by the same byte as fetching. The pointer is passed back to native code
    /// unchanged.
    /// </summary>
    internal unsafe static void PlaybackReleaseFrame(CVstPlaybackViewer* b, byte* pFrame)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VPVReleaseFrame(*(((int*)b) + 2), pFrame);
        }
    }

    /// <summary>
    /// Looks at the next frame time through nUtcTime without fetching the frame. On the false
    /// fallback nUtcTime is left unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PlaybackPeekNextFrameTime(CVstPlaybackViewer* b, long* nUtcTime)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VPVPeekNextFrameTime(*(((int*)b) + 2), nUtcTime);
    }

    /// <summary>
    /// The system wrappers read the gate byte at offset 4 and the handle at offset 8 of
    /// CVstSystemConnectionWrapper, the same layout as the viewer types.
    /// </summary>
    internal unsafe static void SystemSetConnectionInfo(CVstSystemConnectionWrapper* b, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, [MarshalAs(UnmanagedType.U1)] bool bLogConnectEvent, [MarshalAs(UnmanagedType.U1)] bool bReceiveNotifications)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VSCSetConnectionInfo(*(((int*)b) + 2), nNetworkType, pAddress, nPort, pUsername, pPassword, bLogConnectEvent, bReceiveNotifications);
        }
    }

    /// <summary>
    /// This wrapper returns nothing. When the gate byte is zero, all six outputs keep their
    /// previous contents, so initialise them before calling if they are read unconditionally.
    /// </summary>
    internal unsafe static void SystemGetConnectionInfo(CVstSystemConnectionWrapper* b, int* nNetworkType, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VSCGetConnectionInfo(*(((int*)b) + 2), nNetworkType, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
        }
    }

    /// <summary>
    /// Falls back to -1 when the gate byte is zero.
    /// </summary>
    internal unsafe static int SystemOpen(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCOpen(*(((int*)b) + 2));
    }

    internal unsafe static void SystemClose(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) != 0))
        {
            VSCClose(*(((int*)b) + 2));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemIsConnected(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCbIsConnected(*(((int*)b) + 2));
    }

    /// <summary>
    /// Falls back to 0 rather than -1, so a zero gate byte looks like a system with no cameras.
    /// </summary>
    internal unsafe static int SystemGetCameraCount(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetCameraCount(*(((int*)b) + 2));
    }

    /// <summary>
    /// The four bool pointers carry no MarshalAs attribute. They are plain pointers to one-byte C#
    /// bools and are written only by the native call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetCamera(CVstSystemConnectionWrapper* b, int nCamNo, sbyte* pName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetCamera(*(((int*)b) + 2), nCamNo, pName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
    }

    /// <summary>
    /// Falls back to 0, unlike the -1 from LiveGetCameraType and PlaybackGetCameraType.
    /// </summary>
    internal unsafe static int SystemGetCameraType(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetCameraType(*(((int*)b) + 2), nCamNo);
    }

    /// <summary>
    /// Falls back to -1, which is below any valid 0-based camera number.
    /// </summary>
    internal unsafe static int SystemGetLastEnabledCamera(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCGetLastEnabledCamera(*(((int*)b) + 2));
    }

    /// <summary>
    /// The fallback 0 has no bits set, so any bit test against it fails.
    /// </summary>
    internal unsafe static uint SystemGetGlobalPermissions(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetGlobalPermissions(*(((int*)b) + 2));
    }

    /// <summary>
    /// Same all-bits-clear fallback as the global permissions, here for a single camera.
    /// </summary>
    internal unsafe static uint SystemGetCameraPermissions(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetCameraPermissions(*(((int*)b) + 2), nCamNo);
    }

    /// <summary>
    /// Falls back to 0, whereas LiveGetPresetCount falls back to -1.
    /// </summary>
    internal unsafe static int SystemGetPresetCount(CVstSystemConnectionWrapper* b, int nCamNo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetPresetCount(*(((int*)b) + 2), nCamNo);
    }

    /// <summary>
    /// Camera and preset numbers are forwarded unchecked against SystemGetCameraCount or
    /// SystemGetPresetCount.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetPreset(CVstSystemConnectionWrapper* b, int nCamNo, int nPresetNo, sbyte* pPresetName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetPreset(*(((int*)b) + 2), nCamNo, nPresetNo, pPresetName, nDim);
    }

    /// <summary>
    /// The alarm count queries fall back to -1, not the 0 used for camera and preset counts.
    /// </summary>
    internal unsafe static int SystemGetAlarmInputCount(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCGetAlarmInputCount(*(((int*)b) + 2));
    }

    internal unsafe static int SystemGetAlarmOutputCount(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCGetAlarmOutputCount(*(((int*)b) + 2));
    }

    /// <summary>
    /// nOutputNo goes to native code without a range check against SystemGetAlarmOutputCount.
    /// </summary>
    internal unsafe static int SystemGetAlarmOutputType(CVstSystemConnectionWrapper* b, int nOutputNo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCGetAlarmOutputType(*(((int*)b) + 2), nOutputNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetAlarmInputName(CVstSystemConnectionWrapper* b, int nInputNo, sbyte* pInputName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetAlarmInputName(*(((int*)b) + 2), nInputNo, pInputName, nDim);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetAlarmOutputName(CVstSystemConnectionWrapper* b, int nOutputNo, sbyte* pOutputName, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetAlarmOutputName(*(((int*)b) + 2), nOutputNo, pOutputName, nDim);
    }

    /// <summary>
    /// Returns an int status, unlike the void setters, and falls back to -1 when the gate byte is
    /// zero.
    /// </summary>
    internal unsafe static int SystemSetAlarmPinState(CVstSystemConnectionWrapper* b, int nAlarmPinNo, int nAlarmPinType, [MarshalAs(UnmanagedType.U1)] bool bState)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCSetAlarmPinState(*(((int*)b) + 2), nAlarmPinNo, nAlarmPinType, bState);
    }

    /// <summary>
    /// Four separate uint outputs are filled by native code, one each for outputs low and high and
    /// inputs low and high. On the false fallback all four keep their prior values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetAlarmPinStates(CVstSystemConnectionWrapper* b, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetAlarmPinStates(*(((int*)b) + 2), nOutputLow, nOutputHi, nInputLow, nInputHi);
    }

    /// <summary>
    /// Returns the native bool; the fallback is false whichever way bEnable is set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemEnableBandwidthTransmission(CVstSystemConnectionWrapper* b, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCEnableBandwidthTransmission(*(((int*)b) + 2), bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetMetersInfo(CVstSystemConnectionWrapper* b, stMetersInfo* pMetersInfo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetMetersInfo(*(((int*)b) + 2), pMetersInfo);
    }

    /// <summary>
    /// The fallback 0 cannot be told apart from a native result of 0 by the return value alone.
    /// </summary>
    internal unsafe static uint SystemGetServerBandwidth(CVstSystemConnectionWrapper* b)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return 0;
        }
        return VSCGetServerBandwidth(*(((int*)b) + 2));
    }

    /// <summary>
    /// pBandwidthInfo is filled only by native code; the fallback leaves it as passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetCameraBandwidth(CVstSystemConnectionWrapper* b, int nCamNo, stBandwidthInfo* pBandwidthInfo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetCameraBandwidth(*(((int*)b) + 2), nCamNo, pBandwidthInfo);
    }

    /// <summary>
    /// The event structure is written only when native code is called. A false result leaves the
    /// caller's previous event data in place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetLastNotification(CVstSystemConnectionWrapper* b, stNotificationEvent* pNotificationEvent)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetLastNotification(*(((int*)b) + 2), pNotificationEvent);
    }

    /// <summary>
    /// The profiles descriptor is filled only by native code; a false result leaves it as passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SystemGetStreamProfiles(CVstSystemConnectionWrapper* b, stStreamProfilesDesc* pStreamProfilesDesc)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return false;
        }
        return VSCGetStreamProfiles(*(((int*)b) + 2), pStreamProfilesDesc);
    }

    /// <summary>
    /// The Request wrappers fall back to -1. The playback log-file requests use 1 instead.
    /// </summary>
    internal unsafe static int SystemRequestServerInfo(CVstSystemConnectionWrapper* b, stServerInfo* pServerInfo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestServerInfo(*(((int*)b) + 2), pServerInfo);
    }

    /// <summary>
    /// The version buffer's length goes to native code unchanged.
    /// </summary>
    internal unsafe static int SystemRequestServerDetails(CVstSystemConnectionWrapper* b, sbyte* pCamPackVersion, int nDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestServerDetails(*(((int*)b) + 2), pCamPackVersion, nDim);
    }

    /// <summary>
    /// The SMTP settings, subject and body are passed as raw pointers. The error code is written
    /// only through nSmtpErrorCode by native code.
    /// </summary>
    internal unsafe static int SystemRequestTestEmail(CVstSystemConnectionWrapper* b, stSmtpSettings* pSmtpSettings, sbyte* pSubject, sbyte* pBody, short* nSmtpErrorCode)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestTestEmail(*(((int*)b) + 2), pSmtpSettings, pSubject, pBody, nSmtpErrorCode);
    }

    /// <summary>
    /// Both output structures are filled only by native code. On the -1 fallback neither is
    /// touched.
    /// </summary>
    internal unsafe static int SystemRequestLicenseInfo(CVstSystemConnectionWrapper* b, stLicenseInfo* pLicenseInfo, stRegInfo* pRegInfo)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestLicenseInfo(*(((int*)b) + 2), pLicenseInfo, pRegInfo);
    }

    /// <summary>
    /// pRemovalCode is an output buffer whose length is nRemovalCodeDim. pActivationCode is passed
    /// alongside it with no length.
    /// </summary>
    internal unsafe static int SystemRequestLicenseUpdate(CVstSystemConnectionWrapper* b, int nUpdateType, sbyte* pActivationCode, sbyte* pRemovalCode, int nRemovalCodeDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestLicenseUpdate(*(((int*)b) + 2), nUpdateType, pActivationCode, pRemovalCode, nRemovalCodeDim);
    }

    internal unsafe static int SystemRequestActivateByPhone(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestActivateByPhone(*(((int*)b) + 2), pCertificateCode, pActivationCode1, pActivationCode2);
    }

    /// <summary>
    /// Twelve string pointers and one bool are forwarded positionally. Because the strings share
    /// one type, reordering them compiles cleanly but mislabels the data native code receives.
    /// </summary>
    internal unsafe static int SystemRequestActivateOnline(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, [MarshalAs(UnmanagedType.U1)] bool bUpdateRegistration, sbyte* pFirstName, sbyte* pLastName, sbyte* pEmail, sbyte* pCompany, sbyte* pPhoneNumber, sbyte* pAddress, sbyte* pCity, sbyte* pCountry, sbyte* pState, sbyte* pZipCode, sbyte* pPurchasedFrom)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestActivateOnline(*(((int*)b) + 2), pCertificateCode, bUpdateRegistration, pFirstName, pLastName, pEmail, pCompany, pPhoneNumber, pAddress, pCity, pCountry, pState, pZipCode, pPurchasedFrom);
    }

    /// <summary>
    /// The confirmation-code buffer is written by native code within nConfirmationCodeDim. The
    /// other three codes are inputs.
    /// </summary>
    internal unsafe static int SystemRequestRemoveByPhone(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode, sbyte* pActivationCode1, sbyte* pActivationCode2, sbyte* pConfirmationCode, int nConfirmationCodeDim)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestRemoveByPhone(*(((int*)b) + 2), pCertificateCode, pActivationCode1, pActivationCode2, pConfirmationCode, nConfirmationCodeDim);
    }

    /// <summary>
    /// Takes only the certificate code and falls back to -1 when the gate byte is zero.
    /// </summary>
    internal unsafe static int SystemRequestRemoveOnline(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestRemoveOnline(*(((int*)b) + 2), pCertificateCode);
    }

    /// <summary>
    /// Takes only the certificate code and falls back to -1 when the gate byte is zero, like the
    /// removal request above.
    /// </summary>
    internal unsafe static int SystemRequestValidateOnline(CVstSystemConnectionWrapper* b, sbyte* pCertificateCode)
    {
        if ((*(((byte*)b) + 4) == 0))
        {
            return -1;
        }
        return VSCRequestValidateOnline(*(((int*)b) + 2), pCertificateCode);
    }
}
