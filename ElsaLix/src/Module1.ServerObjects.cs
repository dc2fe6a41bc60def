using System;
using System.Runtime.InteropServices;

/// <summary>
/// The server objects of the client, written from their callers' offsets.
/// CMultiServerInstance: wide server path at 0, audio relay path at 520, hide-boxes flag at 780,
/// running flag at 781, loaded servers (count 784, 32 entries of name + connection, 1032 bytes,
/// from 804), camera map (count 788, pairs from 33828), configured servers (count 792, from
/// 34084), configured cameras (count 796, pairs from 67108), server pointers from 67364, their
/// status managers 1024 bytes after, the local status manager at 69412, the semaphore at 89548.
/// CServerInstance (2972 bytes): hide-boxes flag at 5, system connection at 8, cameras from 20,
/// permissions at 148, connection manager at 316, status manager at 1904, audio relay at 1908,
/// name at 2500, version at 2756, status callback at 2948, its context at 2952, worker flag at 2956 and thread at 2960, semaphore at 2968.
/// CCameraInstance (288 bytes): display at 8, fps counter at 20, viewer at 128, semaphore at 204.
/// </summary>
internal unsafe partial class Module1
{
    [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern uint WaitForSingleObject(uint p0, uint p1);

    internal static void delete(int pointer) => delete((void*)pointer);

    internal static void PoolFree(CVstMemManager* pPool, uint pBlock) => cvo(pPool, (void*)pBlock);

    #region "CMultiServerInstance"

    /// <summary>
    /// The status callback every server gets (bhf): a change of link (10 up, 11 down) goes to the
    /// main window as a notification.
    /// </summary>
    internal static void aaz(IntPtr pContext, int nStatusNo)
    {
        RaiseClientNotify((uint)nStatusNo, 0u);
    }

    /// <summary>Clears the list of loaded servers and the camera map with its numbering flag.</summary>
    internal static void bds(CMultiServerInstance* instance)
    {
        *(int*)((byte*)instance + 784) = 0;
        *(int*)((byte*)instance + 788) = 0;
        *((byte*)instance + 800) = 0;
    }

    /// <summary>
    /// Appends a server (name and connection) to the loaded list; false when the 32 are taken.
    /// </summary>
    internal static bool bdu(CMultiServerInstance* instance, sbyte* pServerName, stConnectionInfo* pConnectionInfo)
    {
        int count = *(int*)((byte*)instance + 784);
        if (count >= 32)
        {
            return false;
        }
        byte* element = (byte*)instance + 804 + count * 1032;
        strcpy_s((sbyte*)element, 256u, pServerName);
        *(stConnectionInfo*)(element + 256) = *pConnectionInfo;
        *(int*)((byte*)instance + 784) = count + 1;
        return true;
    }

    /// <summary>Starts the servers of the loaded list (one or several alike).</summary>
    internal static void beg(CMultiServerInstance* instance, bool bForceAutologin)
    {
        StartAllServers(instance, bForceAutologin);
    }

    /// <summary>
    /// Stops and deletes every running server with its status manager; the instance is idle after.
    /// </summary>
    internal static void bej(CMultiServerInstance* instance)
    {
        byte* p = (byte*)instance;
        for (int serverNo = 0; serverNo < 256; serverNo++)
        {
            int* serverSlot = (int*)(p + 67364 + serverNo * 4);
            int* statusSlot = (int*)(p + 68388 + serverNo * 4);
            if (*serverSlot != 0)
            {
                bka((CServerInstance*)(*serverSlot));
                DisposeServerInstance((CServerInstance*)(*serverSlot));
                *serverSlot = 0;
            }
            if (*statusSlot != 0)
            {
                delete(*statusSlot);
                *statusSlot = 0;
            }
        }
        p[781] = 0;
    }

    /// <summary>
    /// Creates the multi-server instance: no server, its semaphore and local status manager.
    /// </summary>
    internal static CMultiServerInstance* CreateMultiServerInstance()
    {
        byte* p = (byte*)@new(89552u);
        for (int i = 0; i < 89552; i++)
        {
            p[i] = 0;
        }
        *(int*)(p + 89548) = CreateSemaphoreW(0, 1, 1, 0);
        cav((CStatusManager*)(p + 69412));
        cbh((CStatusManager*)(p + 69412));
        return (CMultiServerInstance*)p;
    }

    /// <summary>CMultiServerInstance destructor: servers stopped, semaphore closed.</summary>
    internal static void bdn(CMultiServerInstance* instance)
    {
        bej(instance);
        uint semaphore = *(uint*)((byte*)instance + 89548);
        if (semaphore != 0u)
        {
            CloseHandle(semaphore);
            *(uint*)((byte*)instance + 89548) = 0u;
        }
    }


    /// <summary>
    /// Fills the camera states and, per camera, a 514-byte record for the main window: text (512
    /// bytes, the status line for an unavailable camera), action flag (bit 0 of the state),
    /// warning flag (bit 1).
    /// </summary>
    internal static void GetCameraStatusDetails(CMultiServerInstance* instance, int nCamCount, stCameraStatus* pCameraStatus, stCameraStatusDetails* pDetails)
    {
        GetCameraStatuses(instance, nCamCount, pCameraStatus);
        for (int i = 0; i < nCamCount; i++)
        {
            byte* pRecord = (byte*)pDetails + i * 514;
            byte nStatus = pCameraStatus[i].status;
            pRecord[0] = 0;
            pRecord[512] = (byte)(nStatus & 1);
            pRecord[513] = (byte)((nStatus >> 1) & 1);
        }
    }

    #endregion

    #region "CServerInstance"

    /// <summary>CServerInstance constructor.</summary>
    internal static CServerInstance* bhc(CServerInstance* server)
    {
        byte* p = (byte*)server;
        for (int i = 0; i < 2972; i++)
        {
            p[i] = 0;
        }
        InitWrapper((CVstSystemConnectionWrapper*)(p + 8), VSCCreate());
        SetSystemNotifyCallback(*(int*)(p + 16));
        SetServerInstance((CConnectionManager*)(p + 316), server);
        *(int*)(p + 2968) = CreateSemaphoreW(0, 1, 1, 0);
        // The server's worker: its connection manager runs every 100 ms while the server lives
        // (flag at 2956, the thread's handle at 2960); a change of link is reported to the status
        // callback.
        p[2956] = 1;
        int nServer = (int)server;
        System.Threading.Thread oThread = new System.Threading.Thread(() => ServerThread((CServerInstance*)nServer));
        oThread.IsBackground = true;
        *(int*)(p + 2960) = (int)(IntPtr)GCHandle.Alloc(oThread);
        oThread.Start();
        return server;
    }

    private static void ServerThread(CServerInstance* server)
    {
        byte* p = (byte*)server;
        while (p[2956] != 0)
        {
            int nLink = ConnectionTick((CConnectionManager*)(p + 316));
            // A log-on the server took makes its connection the stored one, which the idle log-off
            // returns to (RetryIfIdle, ConnectStored): the user is logged off, the link stays.
            if (nLink == 10 && IsConnected((CConnectionManager*)(p + 316)))
            {
                p[316 + ManagerHasStoredConnectionOffset] = 1;
            }
            if (nLink != 0 && *(int*)(p + 2948) != 0)
            {
                Action<IntPtr, int> fnStatusCallback = (Action<IntPtr, int>)GCHandle.FromIntPtr((IntPtr)(*(int*)(p + 2948))).Target;
                fnStatusCallback((IntPtr)(*(int*)(p + 2952)), nLink);
            }
            Sleep(100u);
        }
    }

    private static void DisposeServerInstance(CServerInstance* server)
    {
        byte* p = (byte*)server;
        p[2956] = 0;
        if (*(int*)(p + 2960) != 0)
        {
            GCHandle hThread = GCHandle.FromIntPtr((IntPtr)(*(int*)(p + 2960)));
            ((System.Threading.Thread)hThread.Target).Join();
            hThread.Free();
        }
        if (*(int*)(p + 2948) != 0)
        {
            GCHandle.FromIntPtr((IntPtr)(*(int*)(p + 2948))).Free();
        }
        for (int camNo = 0; camNo < 32; camNo++)
        {
            CCameraInstance* camera = (CCameraInstance*)(*(int*)(p + 20 + camNo * 4));
            if (camera != null)
            {
                StopCamera(camera);
                DisposeCameraInstance(camera);
                *(int*)(p + 20 + camNo * 4) = 0;
            }
        }
        int hSystem = TakeWrapperHandle(p + 8);
        if (hSystem != 0)
        {
            VSCDelete(hSystem);
        }
        CloseHandle(*(uint*)(p + 2968));
        delete(server);
    }

    /// <summary>Keeps the status callback and its context for the server's notifications.</summary>
    internal static void bhf(CServerInstance* server, Action<IntPtr, int> fnStatusCallback, void* pContext)
    {
        byte* p = (byte*)server;
        if (*(int*)(p + 2948) != 0)
        {
            GCHandle.FromIntPtr((IntPtr)(*(int*)(p + 2948))).Free();
        }
        *(int*)(p + 2948) = (int)(IntPtr)GCHandle.Alloc(fnStatusCallback);
        *(int*)(p + 2952) = (int)pContext;
    }

    /// <summary>
    /// Creates camera nCamNo of the server: its display, viewer and semaphore. A camera that
    /// exists already is kept.
    /// </summary>
    internal static void bhk(CServerInstance* server, int nCamNo)
    {
        if ((uint)nCamNo >= 32u || WaitForSingleObject(*(int*)((byte*)server + 2968), uint.MaxValue) != 0u)
        {
            return;
        }
        int* slot = (int*)((byte*)server + 20 + nCamNo * 4);
        if (*slot == 0)
        {
            byte* camera = (byte*)@new(288u);
            for (int i = 0; i < 288; i++)
            {
                camera[i] = 0;
            }
            InitWrapper((CVideoDisplaySystem*)(camera + CameraDisplayOffset), VVDSCreate());
            InitFpsCounter((CFpsCounter*)(camera + CameraFpsCounterOffset), 30);
            CVstLiveViewer* viewer = (CVstLiveViewer*)@new(12u);
            *(int*)(camera + CameraViewerOffset) = (int)InitWrapper(viewer, VLVCreate());
            SetLiveFrameCallback(viewer, (CCameraInstance*)camera);
            *(int*)(camera + CameraSemaphoreOffset) = CreateSemaphoreW(0, 1, 1, 0);
            camera[CameraDisplayEnabledOffset] = 1;
            camera[213] = *((byte*)server + 5);
            *slot = (int)camera;
        }
        ReleaseSemaphore(*(int*)((byte*)server + 2968), 1, 0);
    }

    private static void DisposeCameraInstance(CCameraInstance* camera)
    {
        byte* p = (byte*)camera;
        CVstLiveViewer* viewer = ViewerOf(camera);
        if (viewer != null)
        {
            int hLive = TakeWrapperHandle(viewer);
            if (hLive != 0)
            {
                VLVDelete(hLive);
            }
            delete(viewer);
        }
        int hDisplay = TakeWrapperHandle(p + CameraDisplayOffset);
        if (hDisplay != 0)
        {
            VVDSDelete(hDisplay);
        }
        CloseHandle(*(uint*)(p + CameraSemaphoreOffset));
        delete(camera);
    }

    /// <summary>Opens the system connection; the SDK's result code (0 connected).</summary>
    internal static int bhx(CServerInstance* server)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2968), uint.MaxValue) != 0u)
        {
            return -1;
        }
        int state = SystemOpen((CVstSystemConnectionWrapper*)((byte*)server + 8));
        *((byte*)server + 2944) = (byte)(state == 0 ? 1 : 0);
        // The user's rights on this server (148): global, then per camera with its enabled state.
        CVstSystemConnectionWrapper* pSystem = (CVstSystemConnectionWrapper*)((byte*)server + 8);
        CUserPermissionManager* pPermissions = (CUserPermissionManager*)((byte*)server + 148);
        ClearPermissions(pPermissions);
        if (state == 0)
        {
            SetGlobalPermission(pPermissions, SystemGetGlobalPermissions(pSystem));
            sbyte* pName = stackalloc sbyte[256];
            for (int camNo = 0; camNo < 32; camNo++)
            {
                bool bEnabled = false, bAbsolute = false, bUseCameraPresets = false;
                int nType = 0;
                GetCameraInfo(pSystem, camNo, pName, 256, &bEnabled, &bAbsolute, &nType, &bUseCameraPresets);
                SetCameraPermission(pPermissions, camNo, SystemGetCameraPermissions(pSystem, camNo));
                SetCameraOption(pPermissions, camNo, bEnabled);
            }
        }
        ReleaseSemaphore(*(int*)((byte*)server + 2968), 1, 0);
        return state;
    }

    /// <summary>Closes the system connection before a new attempt.</summary>
    internal static void bka(CServerInstance* server)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2968), uint.MaxValue) == 0u)
        {
            SystemClose((CVstSystemConnectionWrapper*)((byte*)server + 8));
            *((byte*)server + 2944) = 0;
            ReleaseSemaphore(*(int*)((byte*)server + 2968), 1, 0);
        }
    }

    internal static void bje(CServerInstance* server, bool bEnable) => SetConnectionEnabled(server, bEnable);

    /// <summary>
    /// The server's time zone, from the server information (its time zone sits at 272).
    /// </summary>
    internal static void GetServerTimeZone(CServerInstance* server, _TIME_ZONE_INFORMATION* pServerTimeZoneInfo)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2968), uint.MaxValue) != 0u)
        {
            return;
        }
        byte* pInfo = stackalloc byte[1024]; // the SDK's stServerInfo is 460 bytes
        if (SystemRequestServerInfo((CVstSystemConnectionWrapper*)((byte*)server + 8), (stServerInfo*)pInfo) == 0)
        {
            *pServerTimeZoneInfo = *(_TIME_ZONE_INFORMATION*)(pInfo + 272);
        }
        ReleaseSemaphore(*(int*)((byte*)server + 2968), 1, 0);
    }

    internal static int GetCameraVideoInput(CServerInstance* server, int nCamNo)
    {
        if (WaitForSingleObject(*(int*)((byte*)server + 2968), uint.MaxValue) != 0u)
        {
            return 0;
        }
        int nType = SystemGetCameraType((CVstSystemConnectionWrapper*)((byte*)server + 8), nCamNo);
        ReleaseSemaphore(*(int*)((byte*)server + 2968), 1, 0);
        return nType;
    }

    #endregion

    #region "CMultiPlaybackViewer"

    /// <summary>
    /// Creates the playback viewer: four idle slots, the sync helper with no master camera, the
    /// log downloader's and the playback dialog's handles (6392, 6396), no progress variable.
    /// </summary>
    internal static CMultiPlaybackViewer* CreateMultiPlaybackViewer()
    {
        byte* p = (byte*)@new((uint)sizeof(CMultiPlaybackViewer));
        for (int i = 0; i < sizeof(CMultiPlaybackViewer); i++)
        {
            p[i] = 0;
        }
        CMultiPlaybackViewer* viewer = (CMultiPlaybackViewer*)p;
        SyncHelperSetMasterCam((CPlaybackSyncHelper*)(p + 6248), false, -1);
        AllocDownloaderHandle((DownloaderHandle*)(p + 6392));
        AllocPlaybackDlgHandle((PlaybackDlgHandle*)(p + 6396));
        return viewer;
    }

    internal static void DisposeMultiPlaybackViewer(CMultiPlaybackViewer* viewer)
    {
        ReleaseAllSlots(viewer);
        FreeDownloaderHandle((DownloaderHandle*)((byte*)viewer + 6392));
        FreePlaybackDlgHandle((PlaybackDlgHandle*)((byte*)viewer + 6396));
        delete(viewer);
    }

    #endregion

    #region "user permissions as the multi-server copies them"

    internal static void ClearPermissions(CUserPermissionManager* pManager)
    {
        pManager->nGlobalPerMask = 0u;
        for (int i = 0; i < 32; i++)
        {
            pManager->nCameraPerMask[i] = 0u;
            pManager->bCameraEnabled[i] = 0;
        }
    }

    internal static uint GetIpCamPermission(CUserPermissionManager* pManager) => GetGlobalPermission(pManager);
    internal static void SetIpCamPermission(CUserPermissionManager* pManager, uint nPermission) => SetGlobalPermission(pManager, nPermission);
    internal static uint GetPtzCamPermission(CUserPermissionManager* pManager, int nCamNo) => GetCameraPermission(pManager, nCamNo);
    internal static void SetPtzCamPermission(CUserPermissionManager* pManager, int nCamNo, uint nPermission) => SetCameraPermission(pManager, nCamNo, nPermission);
    internal static bool GetCameraDefaultAccess(CUserPermissionManager* pManager, int nCamNo) => IsEnableCamera(pManager, nCamNo);
    internal static void SetCameraDefaultAccess(CUserPermissionManager* pManager, int nCamNo, bool bEnabled) => SetCameraOption(pManager, nCamNo, bEnabled);

    #endregion

    #region "event logger: source at 0, application name at 4, semaphore at 8"

    internal static void bkw(CDorrezoEventLogger2* pLogger, sbyte* lpszApp)
    {
        int* pName = (int*)((byte*)pLogger + 4);
        if (*pName != 0)
        {
            delete(*pName);
        }
        *pName = (int)@new(256u);
        strcpy_s((sbyte*)(*pName), 256u, lpszApp);
    }

    /// <summary>
    /// Reports one event of the given type (1 error, 2 warning, 4 information); 1 when written.
    /// </summary>
    internal static int bku(CDorrezoEventLogger2* pLogger, int nType, sbyte* pStr)
    {
        if (*(int*)pLogger == 0 || pStr == null)
        {
            return 0;
        }
        string sSource = (*(int*)((byte*)pLogger + 4) != 0) ? new string((sbyte*)(*(int*)((byte*)pLogger + 4))) : "";
        System.Diagnostics.Trace.WriteLine(sSource + " [" + nType + "] " + new string(pStr));
        return 1;
    }

    #endregion

    #region "CVstTime: the UTC file time at 240"

    private static DateTime LocalTimeOf(CVstTime* pTime) => DateTime.FromFileTimeUtc(*(long*)((byte*)pTime + 240)).ToLocalTime();

    internal static int GetYear(CVstTime* pTime) => LocalTimeOf(pTime).Year;
    internal static int GetMonth(CVstTime* pTime) => LocalTimeOf(pTime).Month;
    internal static int GetDay(CVstTime* pTime) => LocalTimeOf(pTime).Day;
    internal static int GetHour(CVstTime* pTime) => LocalTimeOf(pTime).Hour;
    internal static int GetMinute(CVstTime* pTime) => LocalTimeOf(pTime).Minute;
    internal static int GetSecond(CVstTime* pTime) => LocalTimeOf(pTime).Second;
    internal static int GetMillisecond(CVstTime* pTime) => LocalTimeOf(pTime).Millisecond;

    /// <summary>pTime - pOther in milliseconds.</summary>
    internal static long GetTimeDifference(CVstTime* pTime, CVstTime* pOther) => (*(long*)((byte*)pTime + 240) - *(long*)((byte*)pOther + 240)) / 10000L;

    internal static bool IsLaterThan(CVstTime* pTime, CVstTime* pOther) => CompareVstTimes(pTime, pOther) > 0;

    #endregion

    #region "playback sync"

    /// <summary>
    /// Picks the camera whose pending frame comes next in the play direction and says what to do
    /// with it: 0 no enabled camera has a frame, 1 wait for it (the play clock moves to it), 2 it
    /// is late (show it now), 3 step play, 4 it is more than ten seconds off the clock (resync).
    /// </summary>
    internal static int SyncHelperCalculateFirstFrameCamera(CPlaybackSyncHelper* pHelper, int* nReadyCamIdx)
    {
        bool bBackward = pHelper->bSlowBackward != 0;
        int nBest = -1;
        for (int i = 0; i < 4; i++)
        {
            long nTime = pHelper->nLastFrameTime[i];
            if (pHelper->bUseCam[i] == 0 || nTime == 0)
            {
                continue;
            }
            if (nBest < 0 || (bBackward ? nTime > pHelper->nLastFrameTime[nBest] : nTime < pHelper->nLastFrameTime[nBest]))
            {
                nBest = i;
            }
        }
        *nReadyCamIdx = nBest;
        if (nBest < 0)
        {
            return 0;
        }
        if (pHelper->nStepState != 0)
        {
            return 3;
        }
        long nFrameTime = pHelper->nLastFrameTime[nBest];
        if (pHelper->lFakeCurMasterTime == 0)
        {
            pHelper->lFakeCurMasterTime = nFrameTime;
        }
        long nAhead = bBackward ? pHelper->lFakeCurMasterTime - nFrameTime : nFrameTime - pHelper->lFakeCurMasterTime;
        if (nAhead > 100000000L || nAhead < -100000000L)
        {
            pHelper->lFakeCurMasterTime = nFrameTime;
            return 4;
        }
        return (nAhead >= 0) ? 1 : 2;
    }

    #endregion
}
