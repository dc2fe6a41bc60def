/*
 * Lets the rest of the program call native client functions by several names and handles native
 * objects by raw byte offsets. The short and alternate names each pass their arguments unchanged
 * to one playback, system, sync, status or permission function. SDK objects are wrappers that
 * store a creation flag and a handle from the native client library, and their methods act only
 * while the flag is set. Cameras, the watchdog, the status and connection managers and the C++
 * strings and lists are read and written at fixed offsets, so their layouts must match the native
 * structures exactly. Memory comes from a pool, and s_pMemManager marks the single manager that
 * cvp will release.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The client's own native functions that the decompiled code calls but does not hold: the short
/// names (the notes' definition order: com..cpc the playback wrapper, cpm..cqk the system wrapper,
/// cai..can the sync helper, cba/cay/caz the status manager, cct..ccw the permission checks), the
/// constructors and destructors of the native objects, the viewer, audio and watchdog calls, the
/// memory pool and the C++ library helpers. Offsets are those the callers use.
/// </summary>
internal unsafe partial class Module1
{
    #region "short names of functions that stand under their full names"

    /// <summary>
    /// Each playback short name forwards in a single call, with no check of b; a null or closed
    /// viewer is handled, if at all, by the function it forwards to.
    /// </summary>
    internal static void com(CVstPlaybackViewer* b, bool bCallbackMode) => PlaybackSetCallbackMode(b, bCallbackMode);
    internal static void con(CVstPlaybackViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword) => PlaybackSetConnectionInfo(b, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
    internal static int coo(CVstPlaybackViewer* b) => PlaybackOpen(b);
    internal static void cop(CVstPlaybackViewer* b) => PlaybackClose(b);
    internal static bool coq(CVstPlaybackViewer* b) => PlaybackIsConnected(b);
    internal static bool cor(CVstPlaybackViewer* b, stServerInfo* pServerInfo) => PlaybackGetServerInfo(b, pServerInfo);
    internal static int cos(CVstPlaybackViewer* b) => PlaybackGetCameraType(b);
    internal static void cot(CVstPlaybackViewer* b, sbyte* pCameraName, int nDim) => PlaybackGetCameraName(b, pCameraName, nDim);
    internal static void cou(CVstPlaybackViewer* b, int nCommand, int nSpeed) => PlaybackNavigate(b, nCommand, nSpeed);
    internal static void cov(CVstPlaybackViewer* b, long nUtcTime) => PlaybackAbsolute(b, nUtcTime);
    internal static void cpb(CVstPlaybackViewer* b, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, bool bExportDetectionBoxes, bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat) => PlaybackExportStart(b, nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
    internal static void cpc(CVstPlaybackViewer* b) => PlaybackExportStop(b);

    /// <summary>
    /// The system-wrapper short names forward the same way, and every value they return comes
    /// straight from the forwarded function.
    /// </summary>
    internal static void cpm(CVstSystemConnectionWrapper* b, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, bool bLogConnectEvent, bool bReceiveNotifications) => SystemSetConnectionInfo(b, nNetworkType, pAddress, nPort, pUsername, pPassword, bLogConnectEvent, bReceiveNotifications);
    /// <summary>
    /// cpq and IsConnected both forward to SystemIsConnected, so the two always give the same
    /// answer for the same wrapper.
    /// </summary>
    internal static bool cpq(CVstSystemConnectionWrapper* b) => SystemIsConnected(b);
    internal static bool cqg(CVstSystemConnectionWrapper* b, bool bEnable) => SystemEnableBandwidthTransmission(b, bEnable);
    internal static uint cqi(CVstSystemConnectionWrapper* b) => SystemGetServerBandwidth(b);
    internal static bool cqj(CVstSystemConnectionWrapper* b, int nCamNo, stBandwidthInfo* pBandwidthInfo) => SystemGetCameraBandwidth(b, nCamNo, pBandwidthInfo);
    internal static bool cqk(CVstSystemConnectionWrapper* b, stNotificationEvent* pNotificationEvent) => SystemGetLastNotification(b, pNotificationEvent);

    // The server instance reaches its connection through these names.
    internal static int GetLastSystemIndex(CVstSystemConnectionWrapper* b) => SystemGetLastEnabledCamera(b);
    /// <summary>
    /// The long names used by the server instance pass through every pointer and size argument
    /// unchanged, so the callee writes directly into the caller's buffers and out-parameters.
    /// </summary>
    internal static bool GetCameraInfo(CVstSystemConnectionWrapper* b, int nCamNo, sbyte* pName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets) => SystemGetCamera(b, nCamNo, pName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
    internal static void GetNetworkSettings(CVstSystemConnectionWrapper* b, int* nNetworkType, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim) => SystemGetConnectionInfo(b, nNetworkType, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
    internal static int GetCameraPresetCount(CVstSystemConnectionWrapper* b, int nCamNo) => SystemGetPresetCount(b, nCamNo);
    internal static bool GetCameraPresetName(CVstSystemConnectionWrapper* b, int nCamNo, int nPresetNo, sbyte* pPresetName, int nDim) => SystemGetPreset(b, nCamNo, nPresetNo, pPresetName, nDim);
    internal static int GetInputCount(CVstSystemConnectionWrapper* b) => SystemGetAlarmInputCount(b);
    internal static int GetOutputCount(CVstSystemConnectionWrapper* b) => SystemGetAlarmOutputCount(b);
    internal static bool GetInputName(CVstSystemConnectionWrapper* b, int nInputNo, sbyte* pInputName, int nDim) => SystemGetAlarmInputName(b, nInputNo, pInputName, nDim);
    internal static bool GetOutputName(CVstSystemConnectionWrapper* b, int nOutputNo, sbyte* pOutputName, int nDim) => SystemGetAlarmOutputName(b, nOutputNo, pOutputName, nDim);
    internal static int GetOutputType(CVstSystemConnectionWrapper* b, int nOutputNo) => SystemGetAlarmOutputType(b, nOutputNo);
    internal static int SetAlarmPin(CVstSystemConnectionWrapper* b, int nAlarmPinNo, int nAlarmPinType, bool bState) => SystemSetAlarmPinState(b, nAlarmPinNo, nAlarmPinType, bState);
    internal static bool GetIoStatus(CVstSystemConnectionWrapper* b, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi) => SystemGetAlarmPinStates(b, nOutputLow, nOutputHi, nInputLow, nInputHi);
    internal static bool GetMetersInfo(CVstSystemConnectionWrapper* b, stMetersInfo* pMetersInfo) => SystemGetMetersInfo(b, pMetersInfo);
    internal static bool IsConnected(CVstSystemConnectionWrapper* b) => SystemIsConnected(b);

    /// <summary>
    /// The sync-helper names forward the camera index, master choice, play command and reset time
    /// without changing them.
    /// </summary>
    internal static bool cai(CPlaybackSyncHelper* pHelper, int nIdx, bool bEnable) => SyncHelperActivateCamera(pHelper, nIdx, bEnable);
    internal static void caj(CPlaybackSyncHelper* pHelper, bool bUseMasterCam, int nMasterIdx) => SyncHelperSetMasterCam(pHelper, bUseMasterCam, nMasterIdx);
    internal static void cam(CPlaybackSyncHelper* pHelper, int nCommand, int nSpeed) => SyncHelperSetPlaySpeed(pHelper, nCommand, nSpeed);
    internal static void can(CPlaybackSyncHelper* pHelper, long nUtcTime) => SyncHelperSetResetUTC(pHelper, nUtcTime);

    /// <summary>
    /// cba, cay and caz forward to the status manager setters, and cay passes the path pointer as
    /// it is.
    /// </summary>
    internal static void cba(CStatusManager* pManager, int nStatusNo, bool bHighPriority) => StatusManagerSetStatus(pManager, nStatusNo, bHighPriority);
    internal static void cay(CStatusManager* pManager, char* pPath) => StatusManagerSetPlaybackFilePath(pManager, pPath);
    internal static void caz(CStatusManager* pManager, bool bUseAutoLogon) => StatusManagerSetUseAutoLogon(pManager, bUseAutoLogon);

    /// <summary>
    /// The permission checks return the forwarded answer for nCamNo and do no range check of their
    /// own.
    /// </summary>
    internal static bool cct(CUserPermissionManager* b, int nCamNo) => IsEnableCameraPTZ(b, nCamNo);
    internal static bool ccu(CUserPermissionManager* b, int nCamNo) => IsEnableCameraPlayback(b, nCamNo);
    internal static bool ccv(CUserPermissionManager* b, int nCamNo) => IsEnableCameraPackExport(b, nCamNo);
    internal static bool ccw(CUserPermissionManager* b, int nCamNo) => IsEnableCameraLogExport(b, nCamNo);

    // One INI reader (the captions); the files call it under three names.
    internal static void ReadIniString(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile)
    {
        // The 1024-character stack buffer caps the value read, and the same count is passed as the
        // buffer size, so the API truncates longer values instead of writing past the buffer.
        char* pBuffer = stackalloc char[1024];
        // The directory and file name are joined with a backslash, so sDir is expected without a
        // trailing separator.
        string sPath = sDir + "\\" + sFile;
        // Pinning the four strings keeps their characters fixed in memory while the native call
        // reads them.
        fixed (char* pSection = sSection, pKey = sKey, pDefault = sDefault, pPath = sPath)
        {
            // The returned count excludes the terminating null, so it is exactly the number of
            // characters to keep.
            uint nLength = GetPrivateProfileStringW(pSection, pKey, pDefault, pBuffer, 1024u, pPath);
            // When the key is missing, the API copies the default, so sReturn then holds sDefault
            // cut to the buffer limit.
            sReturn = new string(pBuffer, 0, (int)nLength);
        }
    }

    /// <summary>
    /// LoadCaption and bbd add nothing of their own; all three names give the same result for the
    /// same arguments.
    /// </summary>
    internal static void LoadCaption(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => ReadIniString(ref sReturn, sSection, sKey, sDefault, sDir, sFile);
    internal static void bbd(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile) => ReadIniString(ref sReturn, sSection, sKey, sDefault, sDir, sFile);

    /// <summary>
    /// A direct binding to the Win32 Unicode profile-string reader that takes six raw pointers and
    /// a size; the argument order matches the native declaration.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

    #endregion

    #region "memory pool"

    /// <summary>
    /// Allocation and release both go through the pool manager that the caller passes in.
    /// </summary>
    internal static CVstMemManager* GetMemoryPool(uint nSize, bool bFlag) => cvm(nSize, bFlag);
    internal static void* PoolAlloc(CVstMemManager* pPool, int nSize) => cvn(pPool, nSize);
    /// <summary>
    /// PoolAllocate is identical to PoolAlloc; both call cvn with the same arguments.
    /// </summary>
    internal static void* PoolAllocate(CVstMemManager* pPool, int nSize) => cvn(pPool, nSize);
    internal static void PoolFree(CVstMemManager* pPool, void* pBlock) => cvo(pPool, pBlock);
    /// <summary>
    /// cvj and cvk both obtain their manager by calling cvm with the same fixed arguments, so a
    /// block from cvj should be released through cvk and not through a different pool.
    /// </summary>
    internal static void* cvj(uint nSize) => cvn(cvm(20000000u, false), (int)nSize);
    internal static void cvk(void* pBlock) => cvo(cvm(20000000u, false), pBlock);

    /// <summary>
    /// Releases the pool manager at the end of main; blocks still out go with the process.
    /// </summary>
    internal static void cvp(CVstMemManager* pPool)
    {
        // Only the manager recorded in s_pMemManager is released; null and any other pointer are
        // ignored.
        if (pPool != null && pPool == s_pMemManager)
        {
            // The field is cleared before the delete, so a second call finds no match and does
            // nothing.
            s_pMemManager = null;
            delete(pPool);
        }
    }

    #endregion

    #region "SDK object wrappers: creation flag at 4, handle at 8"

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VPVCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VPVDelete(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VSCCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VSCDelete(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VLVCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VLVDelete(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VVDSCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VVDSDelete(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VAFPCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VAFPDelete(int p0);
    /// <summary>
    /// The audio player calls take the handle returned by VAFPCreate.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPPlay@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VAFPPlay(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VAFPStop(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPRestart@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VAFPRestart(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern void VAFPClose(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VCLSCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VCLSDelete(int p0);
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VSMCreate();
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VSMDelete(int p0);
    /// <summary>
    /// VJSCreate is bound by its plain export name, unlike the decorated names above it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "VJSCreate", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern int VJSCreate();

    // Fills a wrapper: the flag says whether the SDK gave a handle.
    private static T* InitWrapper<T>(T* b, int hObj) where T : unmanaged
    {
        *(sbyte*)((byte*)b + 4) = (sbyte)(hObj > 0 ? 1 : 0);
        *(int*)((byte*)b + 8) = hObj;
        // Only a handle greater than zero sets the flag, so a create that returns zero or a
        // negative value leaves the wrapper marked as unusable while still keeping the raw value
        // at 8.
        return b;
    }

    /// <summary>
    /// Takes the handle out of a wrapper so that later calls find nothing left to act on.
    /// </summary>
    private static int TakeWrapperHandle(void* b)
    {
        // A wrapper whose flag is clear yields 0 even when a raw value sits at 8.
        int hObj = (*((byte*)b + 4) != 0) ? *(int*)((byte*)b + 8) : 0;
        *((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        // Both fields are zeroed before returning, so a second call on the same wrapper returns 0.
        return hObj;
    }

    /// <summary>CVstPlaybackViewer constructor.</summary>
    internal static CVstPlaybackViewer* coj(CVstPlaybackViewer* b) => InitWrapper(b, VPVCreate());

    /// <summary>CScreenshotToolsWrapper constructor.</summary>
    internal static CScreenshotToolsWrapper* CreateScreenshotTools() => InitWrapper((CScreenshotToolsWrapper*)cvj(12u), VSMCreate());

    /// <summary>CConfigClientSystem constructor.</summary>
    internal static CConfigClientSystem* ayb(CConfigClientSystem* b) => InitWrapper(b, VCLSCreate());

    /// <summary>CDorrezoJoystickWrapper constructor.</summary>
    internal static CDorrezoJoystickWrapper* cms(CDorrezoJoystickWrapper* b) => InitWrapper(b, VJSCreate());

    /// <summary>
    /// The audio player gets its handle and flag in the same way as the other wrappers.
    /// </summary>
    internal static CWrapAudioFilePlayer* ConstructAudioFilePlayer(CWrapAudioFilePlayer* b) => InitWrapper(b, VAFPCreate());

    /// <summary>
    /// Each player action forwards only while nInitCheck is nonzero, so a player whose create
    /// failed silently ignores close, restart, play and stop.
    /// </summary>
    internal static void ClosePlayer(CWrapAudioFilePlayer* b)
    {
        if (b->nInitCheck != 0)
        {
            VAFPClose(b->nID);
        }
    }

    /// <summary>
    /// Restarts through VAFPRestart only for a player that holds a handle.
    /// </summary>
    internal static void RewindPlayer(CWrapAudioFilePlayer* b)
    {
        if (b->nInitCheck != 0)
        {
            VAFPRestart(b->nID);
        }
    }

    /// <summary>
    /// Starts playback only for a player that holds a handle.
    /// </summary>
    internal static void StartPlayer(CWrapAudioFilePlayer* b)
    {
        if (b->nInitCheck != 0)
        {
            VAFPPlay(b->nID);
        }
    }

    /// <summary>
    /// Stops playback only for a player that holds a handle.
    /// </summary>
    internal static void StopPlayer(CWrapAudioFilePlayer* b)
    {
        if (b->nInitCheck != 0)
        {
            VAFPStop(b->nID);
        }
    }

    /// <summary>
    /// The joystick callback's destructor: the wrapper at 4 and the GC handle slot at 0 go.
    /// </summary>
    internal static void bbk(CJoystickCallback* callback)
    {
        // The wrapper pointer is stored as a 32-bit int at offset 4 of the callback, so this
        // layout assumes 32-bit pointers.
        CDorrezoJoystickWrapper* wrapper = (CDorrezoJoystickWrapper*)(*(int*)((byte*)callback + 4));
        if (wrapper != null)
        {
            // The wrapper's flag and handle are zeroed before its memory is deleted; the handle
            // this returns is not passed to VJSDelete or to any other call here.
            TakeWrapperHandle(wrapper);
            delete(wrapper);
            *(int*)((byte*)callback + 4) = 0;
        }
        // The GC handle slot is released first and its memory deleted second, and zeroing each
        // pointer makes a repeated destructor call skip both steps.
        GcHandleSlot* slot = (GcHandleSlot*)(*(int*)callback);
        if (slot != null)
        {
            FreeGcHandle(slot);
            delete(slot);
            *(int*)callback = 0;
        }
    }

    #endregion

    #region "live viewer of a camera"

    /// <summary>
    /// The viewer names forward directly; StopViewer maps to the prepare-close step and CloseViewer
    /// to the close itself.
    /// </summary>
    internal static void StartViewer(CVstLiveViewer* b) => LiveOpen(b);
    internal static void StopViewer(CVstLiveViewer* b) => LivePrepareClose(b);
    internal static void CloseViewer(CVstLiveViewer* b) => LiveClose(b);
    /// <summary>
    /// The connection flag is turned into 1 for connected and 0 otherwise.
    /// </summary>
    internal static int GetViewerConnectionState(CVstLiveViewer* b) => LiveIsConnected(b) ? 1 : 0;
    internal static void ViewerSetPanTiltZoomSpeed(CVstLiveViewer* b, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed) => LiveJoystickPtzMove(b, nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
    internal static void ViewerStopPanTilt(CVstLiveViewer* b) => LiveJoystickPtzStop(b);
    /// <summary>
    /// nDirection is passed on as a byte, and its meaning is decided by LiveManualPtzStart.
    /// </summary>
    internal static void ViewerMovePanTilt(CVstLiveViewer* b, byte nDirection) => LiveManualPtzStart(b, nDirection);
    internal static void ViewerStopMovePanTilt(CVstLiveViewer* b) => LiveManualPtzStop(b);
    internal static void ViewerGoToPreset(CVstLiveViewer* b, int nPresetNo) => LiveCallPreset(b, nPresetNo);
    internal static void ViewerSetPosition(CVstLiveViewer* b, float nPanPos, float nTiltPos, float nZoomPos, bool bPan, bool bTilt, bool bZoom) => LivePtzAbsoluteMove(b, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
    internal static void ViewerSetTrackArea(CVstLiveViewer* b, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight) => LivePtzWindowMove(b, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
    internal static void ViewerSetPoint3D(CVstLiveViewer* b, int nCamNo, float nX, float nY, float nZ, bool bMoveX, bool bMoveY, bool bMoveZ) => LivePtzAbsoluteMoveWorldCoord(b, nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
    /// <summary>
    /// Every coordinate, corner and image-size argument is handed over in the same order as the
    /// native function expects.
    /// </summary>
    internal static void ViewerSetTrackQuad(CVstLiveViewer* b, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight) => LivePtzFixedWindowMove(b, nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
    internal static void ViewerSetManualMode(CVstLiveViewer* b, bool bManualMode) => LiveSetManualMode(b, bManualMode);
    internal static void ViewerSendMenuCommand(CVstLiveViewer* b, int nMenuCommand) => LiveOsdMenu(b, nMenuCommand);
    internal static void ViewerSendLenCommand(CVstLiveViewer* b, int nLenCommand) => LiveCameraLens(b, nLenCommand);
    /// <summary>
    /// The status and position getters write through the caller's pointers and return the native
    /// success flag.
    /// </summary>
    internal static bool ViewerGetCameraStatus(CVstLiveViewer* b, stCameraStatus* pCameraStatus) => LiveGetCameraStatus(b, pCameraStatus);
    internal static bool ViewerGetPositions(CVstLiveViewer* b, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees) => LiveGetPtzPositionEx(b, nPanPos, nTiltPos, nZoomPos, nPanDegrees, nTiltDegrees);
    internal static bool ViewerIsManualMode(CVstLiveViewer* b) => LiveGetManualMode(b);

    /// <summary>
    /// The camera's PTZ position as last read (228, 232, 236), asked of the viewer first when
    /// bForceRequest is set.
    /// </summary>
    internal static void awz(CCameraInstance* camera, float* nPanPos, float* nTiltPos, float* nZoomPos, bool bForceRequest)
    {
        // The three positions are cached in the camera at 228, 232 and 236.
        byte* p = (byte*)camera;
        if (bForceRequest)
        {
            // A forced request makes the viewer write fresh values straight into those cache
            // fields before they are copied out; without it the caller gets whatever was last
            // stored there.
            LiveGetPtzPosition(ViewerOf(camera), (float*)(p + 228), (float*)(p + 232), (float*)(p + 236), true);
        }
        *nPanPos = *(float*)(p + 228);
        *nTiltPos = *(float*)(p + 232);
        *nZoomPos = *(float*)(p + 236);
    }

    /// <summary>
    /// Starts a camera: the start and stop events (276, 280) and the viewer, then marks it running.
    /// Frames arrive through the viewer's callback, so no worker thread is kept (284 stays 0).
    /// </summary>
    internal static void StartCameraThreads(CCameraInstance* camera)
    {
        // Viewing the camera as bytes lets the fields be addressed by offset.
        byte* p = (byte*)camera;
        // The running flag guards against a second start, which would otherwise create the two
        // events again and open the viewer twice.
        if (p[CameraRunningOffset] != 0)
        {
            return;
        }
        *(int*)(p + 276) = CreateEventW(0, 1, 0, 0);
        *(int*)(p + 280) = CreateEventW(0, 1, 0, 0);
        // The running and control flags are set before the viewer is opened, so code that checks
        // them already sees a started camera.
        p[CameraRunningOffset] = 1;
        p[CameraControlOffset] = 1;
        StartViewer(ViewerOf(camera));
        // The start event is signalled only after StartViewer has returned.
        SetEvent((uint)(*(int*)(p + 276)));
    }

    /// <summary>
    /// Draws the detection boxes into a 640x480-scaled frame: a one-pixel frame of full luma (YV12)
    /// or white (24-bit) around each box.
    /// </summary>
    internal static void DrawObjectBoxes(CCameraInstance* camera, byte* pFrame, int width, int height, stObjectElement* pObjectArray, int nObjectCount, bool bYv12)
    {
        // Nothing is drawn when either pointer is null or when byte 213 of the camera is nonzero.
        if (pFrame == null || pObjectArray == null || ((byte*)camera)[213] != 0)
        {
            return;
        }
        // In YV12 only the luma plane is touched, one byte per pixel, so the boxes come out bright
        // on the grey image; 24-bit frames get all three bytes set, which is white.
        int nBytes = bYv12 ? 1 : 3;
        for (int i = 0; i < nObjectCount; i++)
        {
            stObjectElement* e = pObjectArray + i;
            // Box coordinates are in a 640x480 space and are scaled to the frame, then clamped.
            // For example, with width 320, an XMin of 100 gives 100*320/640 = 50, and an XMax of
            // 700 gives 350, which is clamped to 319.
            int x1 = Math.Max(0, e->m_XMin * width / 640), x2 = Math.Min(width - 1, e->m_XMax * width / 640);
            // Heights scale the same way against 480; if clamping leaves y1 above y2, or x1 above
            // x2, the loops draw nothing for that box.
            int y1 = Math.Max(0, e->m_YMin * height / 480), y2 = Math.Min(height - 1, e->m_YMax * height / 480);
            // The top and bottom edges are drawn first, across every column from x1 to x2.
            for (int x = x1; x <= x2; x++)
            {
                for (int k = 0; k < nBytes; k++)
                {
                    pFrame[(y1 * width + x) * nBytes + k] = 255;
                    pFrame[(y2 * width + x) * nBytes + k] = 255;
                }
            }
            // The left and right edges are then drawn down every row, which rewrites the four
            // corners already set to 255.
            for (int y = y1; y <= y2; y++)
            {
                for (int k = 0; k < nBytes; k++)
                {
                    pFrame[(y * width + x1) * nBytes + k] = 255;
                    pFrame[(y * width + x2) * nBytes + k] = 255;
                }
            }
        }
    }

    #endregion

    #region "watchdog"

    /// <summary>
    /// A shared watchdog (4912 bytes): expected handle count at 780, misses at 784, one flag per
    /// handle from 2836, its lock at 4888.
    /// </summary>
    internal static CWatchdogShared* ConstructWatchdogShared(CWatchdogShared* shared)
    {
        // Zeroing all 4912 bytes starts the expected count, the misses, every flag and the lock at
        // zero.
        for (int i = 0; i < 4912; i++)
        {
            ((byte*)shared)[i] = 0;
        }
        // The same pointer is returned so that the constructor can be chained.
        return shared;
    }

    /// <summary>
    /// Every expected handle has reported: the round is complete, the flags start over.
    /// </summary>
    internal static int CheckWatchdogCore(CWatchdogShared* shared)
    {
        // Every expected handle has reported by the time this runs, so the round is closed here.
        byte* watchdog = (byte*)shared;
        // 2048 flag bytes starting at 2836 end at 4884, which stays short of the lock at 4888.
        for (int i = 0; i < 2048; i++)
        {
            watchdog[2836 + i] = 0;
        }
        *(int*)(watchdog + 784) = 0;
        // The result is always 1, because the clearing here has no way to fail.
        return 1;
    }

    #endregion

    #region "status manager and connection manager"

    /// <summary>CStatusManager constructor: no status, no camera state, empty path.</summary>
    internal static CStatusManager* cav(CStatusManager* pManager)
    {
        // 1184 zeroed bytes leave no status set, every camera state at 0 and an empty path.
        for (int i = 0; i < 1184; i++)
        {
            ((byte*)pManager)[i] = 0;
        }
        // Returning the same pointer lets the constructor be chained.
        return pManager;
    }

    /// <summary>Starts the status manager at "disconnected" (status 9, low priority).</summary>
    internal static void cbh(CStatusManager* pManager) => StatusManagerSetStatus(pManager, 9, false);

    /// <summary>
    /// Only camera numbers 0 through 31 read the stored state; any other number gives a status of
    /// 0. The stored value is written into the first four bytes of the caller's status.
    /// </summary>
    internal static void GetCameraStatus(CStatusManager* pManager, int nCamNo, stCameraStatus* pCameraStatus)
    {
        *(uint*)pCameraStatus = (nCamNo >= 0 && nCamNo < 32) ? pManager->m_arrCameraStatus[nCamNo] : 0u;
    }

    /// <summary>
    /// Despite its name, this returns the last reported status code and not a count.
    /// </summary>
    internal static int GetStatusCount(CStatusManager* pManager) => StatusManagerGetLastReportedStatus(pManager);

    /// <summary>
    /// The text of the reported status (as the connection manager sets them: 2 connected, 4 unknown
    /// user, 5 wrong password, 8 connecting, 9 and the other failures disconnected; 0 none), in the
    /// suite's own default wording; its length.
    /// </summary>
    internal static int GetStatusString(CStatusManager* pManager, char* pString, int nDim)
    {
        // Each status code maps to fixed English text; 0 gives an empty string, and every code
        // without its own text reads "Disconnected".
        int nStatus = GetStatusCount(pManager);
        string sText = nStatus == 0 ? "" : nStatus == 2 ? "Connected" : nStatus == 8 ? "Connecting..." : nStatus == 4 ? "Invalid Username" : nStatus == 5 ? "The specified password is invalid." : "Disconnected";
        // One character is kept back for the null. For example, with status 2 and nDim 5, min(9,
        // 4) = 4 characters are written, giving "Conn" followed by a null, and 4 is returned.
        int nLength = Math.Min(sText.Length, nDim - 1);
        for (int i = 0; i < nLength; i++)
        {
            pString[i] = sText[i];
        }
        // When nDim is 0 or less, nLength is negative, so nothing is written and the method
        // returns 0.
        if (nDim > 0)
        {
            // With nDim 1 only the null is written, at index 0.
            pString[Math.Max(nLength, 0)] = '\0';
        }
        return Math.Max(nLength, 0);
    }

    /// <summary>
    /// The log-on (forced autologin): the primary connection, made by the timed primary branch
    /// (prelogon) once Connect has enabled the manager, and retried there while the server refuses
    /// it or the link is lost.
    /// </summary>
    internal static void SetConnectionEnabled(CConnectionManager* manager, bool bEnabled, stConnectionInfo* pConnectionInfo)
    {
        // Enabling stores a copy of the connection info, so the caller's structure need not
        // outlive the call.
        byte* p = (byte*)manager;
        // A false bEnabled or a null info pointer changes nothing here.
        if (bEnabled && pConnectionInfo != null)
        {
            *(stConnectionInfo*)(p + ManagerPrimaryConnectionInfoOffset) = *pConnectionInfo;
            // Setting the prelogon byte is what lets the timed primary branch make the connection.
            p[ManagerPrelogonOffset] = 1;
        }
    }

    /// <summary>
    /// The server's connection, kept as the stored connection; it counts (1564) once the server
    /// has taken a log-on (ServerThread).
    /// </summary>
    internal static void AddConnectionInfo(CConnectionManager* manager, stConnectionInfo* pConnectionInfo)
    {
        *(stConnectionInfo*)((byte*)manager + ManagerStoredConnectionInfoOffset) = *pConnectionInfo;
    }

    /// <summary>
    /// Only the has-stored flag is cleared; the argument is ignored and the stored info bytes stay
    /// in place.
    /// </summary>
    internal static void RemoveConnectionInfo(CConnectionManager* manager, stConnectionInfo* pConnectionInfo)
    {
        ((byte*)manager)[ManagerHasStoredConnectionOffset] = 0;
    }

    #endregion

    #region "C runtime and C++ library helpers"

    /// <summary>
    /// Works like strrchr: every match is remembered as the scan moves, so the last occurrence is
    /// returned, or null when there is none.
    /// </summary>
    internal static sbyte* cyt(sbyte* _Str, int _Ch)
    {
        sbyte* pFound = null;
        for (sbyte* p = _Str; ; p++)
        {
            // The match test runs before the terminator test. When _Ch is 0, the terminator itself
            // matches, so its address is returned.
            if (*p == (sbyte)_Ch)
            {
                pFound = p;
            }
            if (*p == 0)
            {
                // The string must be null-terminated, because the loop has no other way to stop.
                return pFound;
            }
        }
    }

    // std::exception keeps no buffer of its own here: nothing to release.
    internal static void cxt(std.exception* pError)
    {
    }

    // std::basic_string (28 bytes): buffer or pointer at 0, size at 16, capacity at 20.
    internal static void bpk(std.NativeBuffer* pBuffer, bool bBuilt, uint nNewSize)
    {
        // In the layout described above, a capacity of 16 or more means offset 0 holds a pointer
        // to a heap buffer instead of the characters themselves.
        byte* p = (byte*)pBuffer;
        // A heap buffer is freed only when bBuilt is set and the capacity shows that one exists.
        if (bBuilt && *(uint*)(p + 20) >= 16u)
        {
            delete((void*)(*(int*)p));
        }
        *(uint*)(p + 20) = 15u;
        *(uint*)(p + 16) = nNewSize;
        // After the capacity is reset to 15 the characters are inline, so the terminator is
        // written inside the structure. boc, bos and cvx pass 0, which leaves an empty string.
        p[nNewSize] = 0;
    }

    /// <summary>
    /// Copies the substring of _Right that starts at nPos and is at most nCount long into pBuffer.
    /// </summary>
    internal static void bpg(std.NativeBuffer* pBuffer, std.NativeBuffer* _Right, uint nPos, uint nCount)
    {
        byte* pSource = (byte*)_Right;
        uint nSize = *(uint*)(pSource + 16);
        // The source characters are read in place when the capacity is under 16, and through the
        // pointer at 0 otherwise.
        byte* pChars = (*(uint*)(pSource + 20) >= 16u) ? (byte*)(*(int*)pSource) : pSource;
        // A position at or past the end gives length 0. For example, with "abcdef", nPos 2 and
        // nCount 10, the length is min(10, 4) = 4, which copies "cdef".
        uint nLength = Math.Min(nCount, nSize > nPos ? nSize - nPos : 0u);
        byte* pTarget = (byte*)pBuffer;
        // A result of 16 or more characters gets a heap block one byte longer than the text, and
        // its capacity is set to the length; shorter results are written inline and the capacity
        // is left unchanged.
        if (nLength >= 16u)
        {
            byte* pNew = (byte*)@new(nLength + 1);
            *(int*)pTarget = (int)pNew;
            *(uint*)(pTarget + 20) = nLength;
            pTarget = pNew;
        }
        for (uint i = 0; i < nLength; i++)
        {
            pTarget[i] = pChars[nPos + i];
        }
        // The terminator always follows the copied characters, so an empty result is still
        // null-terminated.
        pTarget[nLength] = 0;
        *(uint*)((byte*)pBuffer + 16) = nLength;
    }

    /// <summary>
    /// The three container destructors each reset the string to empty through bpk, freeing any heap
    /// buffer it holds.
    /// </summary>
    internal static void boc(std.gg* pContainer) => bpk((std.NativeBuffer*)pContainer, true, 0u);
    internal static void bos(std.gh* pContainer) => bpk((std.NativeBuffer*)pContainer, true, 0u);
    internal static void cvx(std.gu* pContainer) => bpk((std.NativeBuffer*)pContainer, true, 0u);

    /// <summary>CDorrezoTime constructor and destructor: the time value at 240 starts at zero.</summary>
    internal static void cie(CDorrezoTime* pTime)
    {
        *(long*)((byte*)pTime + 240) = 0;
    }

    /// <summary>
    /// The destructor has nothing of its own to release.
    /// </summary>
    internal static void cig(CDorrezoTime* pTime)
    {
    }

    // std::list<void*>: head node pointer at 0, size at 4; nodes next at 0, prev at 4, value at 8.
    internal static sf* byx(sh* pThis, uint _Next, uint _Prev)
    {
        // A node is 12 bytes: next, prev and the void* value.
        sf* pNode = (sf*)@new(12u);
        *(int*)pNode = (_Next != 0) ? (int)_Next : (int)pNode;
        *(int*)((byte*)pNode + 4) = (_Prev != 0) ? (int)_Prev : (int)pNode;
        return pNode;
    }

    /// <summary>
    /// Destroys the whole list, its head node included.
    /// </summary>
    internal static void bxp(sb* pThis)
    {
        int head = *(int*)pThis;
        // A list that has no head is left as it is.
        if (head == 0)
        {
            return;
        }
        // The walk starts at head->next and stops on returning to the head, so only the element
        // nodes are deleted in this loop.
        int node = *(int*)head;
        while (node != head)
        {
            int next = *(int*)node;
            delete((void*)node);
            node = next;
        }
        // The head is deleted last, and the pointer and size are zeroed so that a repeated call
        // returns early.
        delete((void*)head);
        *(int*)pThis = 0;
        *(int*)((byte*)pThis + 4) = 0;
    }

    // std::list<stObjectElement>: the same with 20-byte nodes, the element at 8.
    internal static TreeNode* cgy(TreeBase* pThis, int _Next, int _Prev)
    {
        // The element list uses the same linking with 20-byte nodes, and a zero link again means a
        // self-link.
        TreeNode* pNode = (TreeNode*)@new(20u);
        *(int*)pNode = (_Next != 0) ? (int)_Next : (int)pNode;
        *(int*)((byte*)pNode + 4) = (_Prev != 0) ? (int)_Prev : (int)pNode;
        return pNode;
    }

    /// <summary>
    /// Empties the element list but keeps its head node, unlike bxp, so the list can be used again.
    /// </summary>
    internal static void cfq(NodeContainer* pThis)
    {
        int head = *(int*)pThis;
        if (head == 0)
        {
            return;
        }
        // Every node after the head is deleted, following each next link until the head comes
        // round again.
        int node = *(int*)head;
        while (node != head)
        {
            int next = *(int*)node;
            delete((void*)node);
            node = next;
        }
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)((byte*)pThis + 4) = 0;
    }

    /// <summary>
    /// Appends a copy of every element of _Right to the end of this list and leaves _Right
    /// unchanged.
    /// </summary>
    internal static void cfl(NodeContainer* pThis, NodeContainer* _Right)
    {
        int head = *(int*)pThis;
        int rightHead = *(int*)_Right;
        // Nothing happens if either list has no head.
        if (head == 0 || rightHead == 0)
        {
            return;
        }
        for (int node = *(int*)rightHead; node != rightHead; node = *(int*)node)
        {
            int copy = (int)@new(20u);
            *(stObjectElement*)(copy + 8) = *(stObjectElement*)(node + 8);
            // Each new node is linked in before the head: its next is the head, its prev is the
            // old last node, and then the old last node and the head are both pointed at it, with
            // the size raised by one.
            int last = *(int*)(head + 4);
            *(int*)copy = head;
            *(int*)(copy + 4) = last;
            *(int*)last = copy;
            *(int*)(head + 4) = copy;
            *(int*)((byte*)pThis + 4) += 1;
        }
    }

    // CVstObjectList: valid flag at 4, the list at 8, its lock at 28.
    internal static void cfi(CVstObjectList* self) => cfq((NodeContainer*)((byte*)self + 8));

    /// <summary>
    /// Sets the valid byte at offset 4 to 1 or 0; the list itself and its lock are left as they
    /// are.
    /// </summary>
    internal static void cfh(CVstObjectList* self, bool bValid)
    {
        *((byte*)self + 4) = (byte)(bValid ? 1 : 0);
    }

    #endregion
}
