/*
 * Exposes static entry points that act on a server object and its 32 per-camera slots, each
 * forwarding to a camera- or connection-level routine while holding the server semaphore whose
 * handle sits at offset 2968. The same offsets recur throughout: the connection wrapper 8 bytes in
 * and a table of 4-byte camera pointers starting 20 bytes in, where a null slot is skipped. Other
 * groups keep GC handles that let native video callbacks reach a PlaybackForm, serialize event-log
 * writes through a second semaphore, parse command-line switches in Main, compute a throttled CPU
 * percentage, and supply small character, error-code and stream helpers.
 */
using CDorrezoSystemConnectionWrapper = CVstSystemConnectionWrapper;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Walks all 32 camera slots under the server semaphore and passes bSkip to SetSkipAllFrames
    /// for each non-null camera. The wait uses uint.MaxValue as the timeout, so it blocks until the
    /// semaphore is free; any result other than 0 means the lock was not obtained and the method
    /// returns without touching a camera.
    /// </summary>
    internal static unsafe void DisconnectAllCameras(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        uint remaining;
        CServerInstance* slot;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            remaining = 32u;
            // Slots start 20 bytes into the server object and are 4 bytes apart, so slot k is read
            // at offset 20 + 4k and slot 31 ends at offset 148.
            slot = (CServerInstance*)((nint)pServer + 20);
            do
            {
                CCameraInstance* camera = (CCameraInstance*)(*(int*)(slot));
                if (camera != null)
                {
                    Module1.SetSkipAllFrames(camera, bSkip);
                }
                slot = (CServerInstance*)((nint)slot + 4);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
            // Releasing one count hands the semaphore back; every path that acquired it must do
            // this, or each later call on this server blocks forever on its infinite wait.
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Same 32-slot walk and locking as DisconnectAllCameras, but each non-null camera receives
    /// bSkip through SetSkipOnError instead.
    /// </summary>
    internal static unsafe void ReconnectAllCameras(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        uint remaining;
        CServerInstance* slot;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            remaining = 32u;
            slot = (CServerInstance*)((nint)pServer + 20);
            do
            {
                CCameraInstance* camera = (CCameraInstance*)(*(int*)(slot));
                if (camera != null)
                {
                    Module1.SetSkipOnError(camera, bSkip);
                }
                slot = (CServerInstance*)((nint)slot + 4);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Looks up one camera by index under the server semaphore and hands nResolution and
    /// bHideIfRemote to SetResolution; an empty slot or a failed wait makes the call do nothing.
    /// </summary>
    internal static unsafe void SetCameraResolution(CServerInstance* pServer, int nCamNo, int nResolution, [MarshalAs(UnmanagedType.U1)] bool bHideIfRemote)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            // nCamNo shifted left by 2 is the byte offset into the pointer table, so nCamNo must
            // lie in 0..31; for nCamNo 3 the pointer is read at 20 + 12 = 32 bytes into the server
            // object.
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetResolution(camera, nResolution, bHideIfRemote);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Forwards nMaxFps to SetMaxFps for the indexed camera, with the same lock, lookup and release
    /// steps and the same 0..31 index rule as SetCameraResolution.
    /// </summary>
    internal static unsafe void SetCameraMaxFps(CServerInstance* pServer, int nCamNo, int nMaxFps)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetMaxFps(camera, nMaxFps);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Passes the three direction-speed values unchanged to SetPanTiltZoomSpeed for the indexed
    /// camera while the server semaphore is held.
    /// </summary>
    internal static unsafe void SetCameraPanTiltZoomSpeed(CServerInstance* pServer, int nCamNo, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetPanTiltZoomSpeed(camera, nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Calls StopPanTilt on the indexed camera under the server lock; StopCamera below calls
    /// StopMovePanTilt instead, so the two are not interchangeable.
    /// </summary>
    internal static unsafe void HaltCameraMovement(CServerInstance* pServer, int nCamNo)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.StopPanTilt(camera);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Forwards the direction byte to MovePanTilt; this wrapper neither interprets nor checks
    /// nDirection.
    /// </summary>
    internal static unsafe void MoveCamera(CServerInstance* pServer, int nCamNo, byte nDirection)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.MovePanTilt(camera, nDirection);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Calls StopMovePanTilt on the indexed camera under the server lock.
    /// </summary>
    internal static unsafe void StopCamera(CServerInstance* pServer, int nCamNo)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.StopMovePanTilt(camera);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Overload taking the server and a camera index: it locks, looks up the camera and calls the
    /// camera-level GoToPreset with nPresetNo.
    /// </summary>
    internal static unsafe void GoToPreset(CServerInstance* pServer, int nCamNo, int nPresetNo)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.GoToPreset(camera, nPresetNo);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Passes the three positions and the per-axis flags to SetPosition exactly as given; how a
    /// false flag affects its axis is decided inside SetPosition.
    /// </summary>
    internal static unsafe void SetCameraAbsolutePosition(CServerInstance* pServer, int nCamNo, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetPosition(camera, nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Forwards the rectangle corners, track type and image size to SetTrackArea for the indexed
    /// camera.
    /// </summary>
    internal static unsafe void SetTrackingArea(CServerInstance* pServer, int nCamNo, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetTrackArea(camera, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Unlike most wrappers here, this one also passes nCamNo itself to SetPoint3D, along with the
    /// coordinates and the per-axis move flags.
    /// </summary>
    internal static unsafe void SetCameraTargetPosition(CServerInstance* pServer, int nCamNo, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetPoint3D(camera, nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Forwards a centre point, four corner points, the coordinate and track types and the image
    /// size to SetTrackQuad, again including nCamNo. All the floats share one type, so their order
    /// must match SetTrackQuad's parameters exactly.
    /// </summary>
    internal static unsafe void SetTrackingCoordinates(CServerInstance* pServer, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetTrackQuad(camera, nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Overload taking the server and a camera index: it locks, looks up the camera and calls the
    /// camera-level SetManualMode with bManualMode.
    /// </summary>
    internal static unsafe void SetManualMode(CServerInstance* pServer, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SetManualMode(camera, bManualMode);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Overload taking the server and a camera index; the camera-level SendMenuCommand receives
    /// nMenuCommand.
    /// </summary>
    internal static unsafe void SendMenuCommand(CServerInstance* pServer, int nCamNo, int nMenuCommand)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SendMenuCommand(camera, nMenuCommand);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Passes nLenCommand to SendLenCommand for the indexed camera.
    /// </summary>
    internal static unsafe void SendCommandWithLength(CServerInstance* pServer, int nCamNo, int nLenCommand)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.SendLenCommand(camera, nLenCommand);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Fills *nWidth and *nHeight through GetFrameSize only when the lock is obtained and the slot
    /// holds a camera. Otherwise the outputs keep whatever the caller put there, so callers should
    /// initialise them.
    /// </summary>
    internal static unsafe void GetCameraResolution(CServerInstance* pServer, int nCamNo, int* nWidth, int* nHeight)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.GetFrameSize(camera, nWidth, nHeight);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Reads pan, tilt and zoom into the given pointers through awz and passes bForceRequest along;
    /// as with GetCameraResolution, the outputs stay untouched when the wait fails or the slot is
    /// empty.
    /// </summary>
    internal static unsafe void GetCameraPosition(CServerInstance* pServer, int nCamNo, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
    {
        CCameraInstance* camera;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
            if (camera != null)
            {
                Module1.awz(camera, nPanPos, nTiltPos, nZoomPos, bForceRequest);
            }
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Returns the result of IsManualMode for the indexed camera, not a separate availability test;
    /// it yields false when the wait fails or the slot is empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAvailable(CServerInstance* pServer, int nCamNo)
    {
        CCameraInstance* camera;
        bool isManual = false;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) != 0u)
        {
            // Returning here without ReleaseSemaphore matches the wait: the semaphore was not
            // acquired, so there is nothing to release.
            return false;
        }
        camera = (CCameraInstance*)(*(int*)(((nint)pServer + (nint)(nCamNo << 2)) + (nint)20));
        if (camera != null)
        {
            isManual = Module1.IsManualMode(camera);
        }
        Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        return isManual;
    }

    /// <summary>
    /// Under the server lock, passes bEnable to cqg on the connection wrapper held 8 bytes into the
    /// server object.
    /// </summary>
    internal static unsafe void SetConnectionEnabled(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) == 0u)
        {
            Module1.cqg((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8), bEnable);
            Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        }
    }

    /// <summary>
    /// Returns cqi's value for the connection wrapper, or 0 when the server semaphore cannot be
    /// taken, so a 0 result does not distinguish a failed wait from a state of 0.
    /// </summary>
    internal static unsafe uint GetConnectionState(CServerInstance* pServer)
    {
        uint state;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) != 0u)
        {
            return 0u;
        }
        state = Module1.cqi((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8));
        Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        return state;
    }

    /// <summary>
    /// Fills *pBandwidthInfo through cqj for camera nCamNo and returns cqj's result. A false result
    /// also covers a failed wait, in which case the struct is not written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetBandwidthInfo(CServerInstance* pServer, int nCamNo, stBandwidthInfo* pBandwidthInfo)
    {
        bool result;
        if (Module1.WaitForSingleObject(*(int*)((nint)pServer + 2968), uint.MaxValue) != 0u)
        {
            return false;
        }
        result = Module1.cqj((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8), nCamNo, pBandwidthInfo);
        Module1.ReleaseSemaphore(*(int*)((nint)pServer + 2968), 1, 0);
        return result;
    }

    /// <summary>
    /// Calls cqk on the connection wrapper directly, without taking the server semaphore, and
    /// returns its result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetNotificationEvent(CServerInstance* pServer, stNotificationEvent* pNotificationEvent)
    {
        return Module1.cqk((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8), pNotificationEvent);
    }

    /// <summary>
    /// Connects the server and then every camera, and afterwards turns camera control on or off
    /// depending on the state bhx reports; it does not take the server semaphore. The connection
    /// info is read at fixed offsets: an int at 0, strings at 4, 264 and 520, and an int at 260.
    /// </summary>
    internal static unsafe int ConnectToServer(CServerInstance* pServer, stConnectionInfo* pConnInfo, [MarshalAs(UnmanagedType.U1)] bool bLogConnectEvent)
    {
        int camNo;
        uint disableRemaining;
        CServerInstance* disableSlot;
        uint enableRemaining;
        CServerInstance* enableSlot;
        CServerInstance* connectSlot;
        int state;
        CServerInstance* cameras;
        // The last argument to cpm is always false here; bLogConnectEvent is passed just before
        // it.
        Module1.cpm((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8), *(int*)pConnInfo, (sbyte*)((nint)pConnInfo + 4), *(int*)((nint)pConnInfo + 260), (sbyte*)((nint)pConnInfo + 264), (sbyte*)((nint)pConnInfo + 520), bLogConnectEvent, false);
        camNo = 0;
        cameras = (CServerInstance*)((nint)pServer + 20);
        connectSlot = cameras;
        // Each camera receives its own slot index as camNo plus the same connection info, so slot
        // k is told it is camera k.
        do
        {
            CCameraInstance* camera = (CCameraInstance*)(*(int*)(connectSlot));
            if (camera != null)
            {
                Module1.Connect(camera, camNo, pConnInfo);
            }
            camNo = camNo + 1;
            connectSlot = (CServerInstance*)((nint)connectSlot + 4);
        }
        while (camNo < 32);
        // The bhx state both picks the branch below and becomes the return value: state 11 selects
        // DisableControl for every camera, and any other state selects EnableControl.
        state = Module1.bhx(pServer);
        if (state != 11)
        {
            enableSlot = cameras;
            enableRemaining = 32u;
            do
            {
                CCameraInstance* camera = (CCameraInstance*)(*(int*)(enableSlot));
                if (camera != null)
                {
                    Module1.EnableControl(camera);
                }
                enableSlot = (CServerInstance*)((nint)enableSlot + 4);
                enableRemaining = enableRemaining - 1u;
            }
            while (enableRemaining > 0u);
        }
        else
        {
            disableSlot = cameras;
            disableRemaining = 32u;
            do
            {
                CCameraInstance* camera = (CCameraInstance*)(*(int*)(disableSlot));
                if (camera != null)
                {
                    Module1.DisableControl(camera);
                }
                disableSlot = (CServerInstance*)((nint)disableSlot + 4);
                disableRemaining = disableRemaining - 1u;
            }
            while (disableRemaining > 0u);
        }
        return state;
    }

    /// <summary>
    /// Forwards to cpq on the connection wrapper without taking the server semaphore.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSystemConnected(CServerInstance* pServer)
    {
        return Module1.cpq((CDorrezoSystemConnectionWrapper*)((nint)pServer + 8));
    }

    /// <summary>
    /// Stores the flag in the byte 6 bytes into the server object, with no locking.
    /// </summary>
    internal static unsafe void SetLogConnectEvents(CServerInstance* pServer, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        *(bool*)((nint)pServer + 6) = bEnable;
    }

    internal static unsafe CVideoCallback* AllocateCallbackHandle(CVideoCallback* pCallback)
    {
        bool constructed = false;
        GCHandleHolder* handle;
        GCHandleHolder* holder = (GCHandleHolder*)Module1.@new(4u);
        try
        {
            if (holder != null)
            {
                handle = Module1.CreateGcHandle(holder);
            }
            else
            {
                handle = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)holder);
            }
        }
        *(int*)pCallback = (int)handle;
        return pCallback;
    }

    /// <summary>
    /// Frees the GC handle and then the holder whose address AllocateCallbackHandle stored in
    /// pCallback; a null holder makes this do nothing.
    /// </summary>
    internal static unsafe void ReleaseCallbackHandle(CVideoCallback* pCallback)
    {
        GCHandleHolder* holder = (GCHandleHolder*)(*(int*)pCallback);
        if (holder != null)
        {
            Module1.FreeGcHandle(holder);
            Module1.delete((void*)holder);
        }
    }

    /// <summary>
    /// Frees the held GC handle and, when bit 0 of flags is set, also frees the holder's memory.
    /// pHolder is returned in both cases, so with bit 0 set the returned pointer refers to freed
    /// memory and must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyHandle(GCHandleHolder* pHolder, uint flags)
    {
        Module1.FreeGcHandle(pHolder);
        if ((flags & 1u) != 0u)
        {
            Module1.delete((void*)pHolder);
        }
        return (void*)pHolder;
    }

    /// <summary>
    /// Native video frames arrive here: the first 4 bytes of pContext hold a GCHandleHolder
    /// address, and that handle's target PlaybackForm receives every argument unchanged. The target
    /// must be set through SetHandleTarget before frames arrive; with no target the lookup yields
    /// null and the call throws NullReferenceException.
    /// </summary>
    internal static unsafe void VideoCallbackTrampoline(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, long nUtcSyncTime, stObjectElement* pObjectArray, int nObjectCount)
    {
        ElsaLix.PlaybackForm form = Module1.GetHandleTarget((GCHandleHolder*)(*(int*)pContext));
        form.OnVideoCallback(nPos, pBuffer, nWidth, nHeight, nFrameFlags, nExportStatus, nExportFileSize, nUtcTime, nUtcSyncTime, pObjectArray, nObjectCount);
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value in the holder's first 4
    /// bytes. A normal handle keeps its target reachable until it is freed, so each call needs a
    /// matching FreeGcHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe GCHandleHolder* CreateGcHandle(GCHandleHolder* pHolder)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)pHolder = (int)intPtr.ToPointer();
        return pHolder;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored int, frees it and zeroes the stored value, so the
    /// holder no longer refers to a handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandle(GCHandleHolder* pHolder)
    {
        IntPtr intPtr = new IntPtr(*(int*)pHolder);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)pHolder = 0;
    }

    /// <summary>
    /// Points the holder's existing handle at form t and returns the holder; the handle must
    /// already have been created by CreateGcHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe GCHandleHolder* SetHandleTarget(GCHandleHolder* pHolder, ElsaLix.PlaybackForm t)
    {
        IntPtr intPtr = new IntPtr(*(int*)pHolder);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return pHolder;
    }

    /// <summary>
    /// Returns the holder's handle target cast to PlaybackForm: null if no target was set, and
    /// InvalidCastException if the target is some other type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ElsaLix.PlaybackForm GetHandleTarget(GCHandleHolder* pHolder)
    {
        IntPtr intPtr = new IntPtr(*(int*)pHolder);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (ElsaLix.PlaybackForm)gCHandle.Target;
    }

    /// <summary>
    /// Clears the three 4-byte fields the logger methods use, with the event-source handle at 0, a
    /// buffer pointer at 4 and the semaphore handle at 8. It then creates an unnamed semaphore with
    /// initial and maximum count 1, so the semaphore admits one holder at a time. If creation fails
    /// the field stays 0, later waits on it do not return 0, and the locked logger methods skip
    /// their work.
    /// </summary>
    internal static unsafe CDorrezoEventLogger2* InitEventLogger(CDorrezoEventLogger2* pLogger)
    {
        *(int*)pLogger = 0;
        *(int*)((nint)pLogger + 4) = 0;
        *(int*)((nint)pLogger + 8) = 0;
        *(int*)((nint)pLogger + 8) = Module1.CreateSemaphoreW(0, 1, 1, 0);
        return pLogger;
    }

    /// <summary>
    /// Deregisters the event source first, while the semaphore is still open, because
    /// DeregisterLogSource waits on it; only then are the buffer deleted and the semaphore closed.
    /// Both fields are zeroed afterwards, so a second dispose deletes and closes nothing.
    /// </summary>
    internal static unsafe void DisposeEventLogger(CDorrezoEventLogger2* pLogger)
    {
        uint semaphore;
        uint buffer;
        Module1.DeregisterLogSource(pLogger);
        buffer = (uint)(*(int*)((nint)pLogger + 4));
        if (buffer != 0u)
        {
            Module1.delete((void*)buffer);
        }
        *(int*)((nint)pLogger + 4) = 0;
        semaphore = (uint)(*(int*)((nint)pLogger + 8));
        if (semaphore != 0u)
        {
            Module1.CloseHandle(semaphore);
        }
        *(int*)((nint)pLogger + 8) = 0;
    }

    /// <summary>
    /// Returns false for a null or empty name and leaves the logger unchanged. Otherwise it drops
    /// any earlier source, then, holding the semaphore, calls bkw and registers the name through
    /// RegisterEventSourceA, whose first argument 0 selects the local computer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RegisterEventSource(CDorrezoEventLogger2* pLogger, sbyte* lpszApp)
    {
        if (lpszApp != null && *lpszApp != 0)
        {
            Module1.DeregisterLogSource(pLogger);
            if (Module1.WaitForSingleObject(*(int*)((nint)pLogger + 8), uint.MaxValue) == 0u)
            {
                Module1.bkw(pLogger, lpszApp);
                *(int*)pLogger = Module1.RegisterEventSourceA(0, lpszApp);
                Module1.ReleaseSemaphore(*(int*)((nint)pLogger + 8), 1, 0);
            }
            // The result is true only when a nonzero handle is stored. If the wait failed, no new
            // handle was written, so this reports what DeregisterLogSource left, which is 0 when
            // its own wait succeeded.
            return (byte)((*(int*)(pLogger) == 0 ? 0 : 1)) != 0;
        }
        return false;
    }

    /// <summary>
    /// Under the logger semaphore, closes the stored event-source handle if there is one and sets
    /// the field to 0, so later calls see no source; if the wait fails, nothing changes.
    /// </summary>
    internal static unsafe void DeregisterLogSource(CDorrezoEventLogger2* pLogger)
    {
        if (Module1.WaitForSingleObject(*(int*)((nint)pLogger + 8), uint.MaxValue) == 0u)
        {
            uint source = (uint)(*(int*)(pLogger));
            if (source != 0u)
            {
                Module1.DeregisterEventSource(source);
            }
            *(int*)pLogger = 0;
            Module1.ReleaseSemaphore(*(int*)((nint)pLogger + 8), 1, 0);
        }
    }

    /// <summary>
    /// Writes pStr through bku with code 4 under the logger semaphore and returns true only when
    /// bku returns exactly 1; a failed wait returns false without writing anything.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LogInfoMessage(CDorrezoEventLogger2* pLogger, sbyte* pStr)
    {
        int result;
        if (Module1.WaitForSingleObject(*(int*)((nint)pLogger + 8), uint.MaxValue) == 0u)
        {
            result = Module1.bku(pLogger, 4, pStr);
            Module1.ReleaseSemaphore(*(int*)((nint)pLogger + 8), 1, 0);
            return (byte)((result != 1 ? 0 : 1)) != 0;
        }
        return false;
    }

    /// <summary>
    /// Same as LogInfoMessage, but passes code 2 to bku.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LogWarningMessage(CDorrezoEventLogger2* pLogger, sbyte* pStr)
    {
        int result;
        if (Module1.WaitForSingleObject(*(int*)((nint)pLogger + 8), uint.MaxValue) == 0u)
        {
            result = Module1.bku(pLogger, 2, pStr);
            Module1.ReleaseSemaphore(*(int*)((nint)pLogger + 8), 1, 0);
            return (byte)((result != 1 ? 0 : 1)) != 0;
        }
        return false;
    }

    /// <summary>
    /// Same as LogInfoMessage, but passes code 1 to bku.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LogErrorMessage(CDorrezoEventLogger2* pLogger, sbyte* pStr)
    {
        int result;
        if (Module1.WaitForSingleObject(*(int*)((nint)pLogger + 8), uint.MaxValue) == 0u)
        {
            result = Module1.bku(pLogger, 1, pStr);
            Module1.ReleaseSemaphore(*(int*)((nint)pLogger + 8), 1, 0);
            return (byte)((result != 1 ? 0 : 1)) != 0;
        }
        return false;
    }

    /// <summary>
    /// Copies _Source into the path buffer with strcpy_s and a fixed size of 520 bytes, so the
    /// buffer must be at least that long; the CRT result, 0 on success, is returned.
    /// </summary>
    internal static unsafe int CopyPath(Native.PathBuffer* _Dest, sbyte* _Source)
    {
        return Module1.strcpy_s((sbyte*)_Dest, 520u, _Source);
    }

    /// <summary>
    /// Appends _Source to the string already in the path buffer with strcat_s under the same
    /// 520-byte limit and returns the CRT result.
    /// </summary>
    internal static unsafe int AppendPath(Native.PathBuffer* _Dest, sbyte* _Source)
    {
        return Module1.strcat_s((sbyte*)_Dest, 520u, _Source);
    }

    /// <summary>
    /// Passes both arguments to cyt unchanged and returns its pointer.
    /// </summary>
    internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
    {
        return Module1.cyt(_Str, _Ch);
    }

    /// <summary>
    /// STAThread gives the UI thread the single-threaded apartment that WinForms needs. Main
    /// registers, calls cvm, sets up visual styles, parses switches, runs MainForm until it closes,
    /// calls cvm and cvp again and returns 0.
    /// </summary>
    [STAThread]
    internal static unsafe int Main(string[] args)
    {
        StandInWindows.Register();
        Module1.cvm(200000000u, false);
        // Both settings must come before the first window is created; otherwise
        // SetCompatibleTextRenderingDefault throws InvalidOperationException.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        int count = args.Length;
        // True whenever any argument is present, even if none of them matches a known switch.
        bool hasArguments = (byte)(((count > 0) ? 1 : 0)) != 0;
        string empty = "";
        string serverName = empty;
        string address = empty;
        string port = empty;
        string userName = empty;
        string password = empty;
        string dcOption = empty;
        int index = 0;
        if (0 < count)
        {
            do
            {
                var arg = args[index];
                // Each switch matches on its first four characters regardless of case, and the
                // rest of the argument becomes the value; for example, "-PO:8080" sets port to
                // "8080". A repeated switch overwrites the earlier value, and unrecognised
                // arguments are skipped.
                if (arg.StartsWith("-sn:", true, (System.Globalization.CultureInfo)null))
                    serverName = arg.Substring(4);
                else if (arg.StartsWith("-ad:", true, (System.Globalization.CultureInfo)null))
                    address = arg.Substring(4);
                else if (arg.StartsWith("-po:", true, (System.Globalization.CultureInfo)null))
                    port = arg.Substring(4);
                else if (arg.StartsWith("-un:", true, (System.Globalization.CultureInfo)null))
                    userName = arg.Substring(4);
                else if (arg.StartsWith("-pa:", true, (System.Globalization.CultureInfo)null))
                    password = arg.Substring(4);
                else if (arg.StartsWith("-dc:", true, (System.Globalization.CultureInfo)null))
                    dcOption = arg.Substring(4);
                ++index;
            }
            while (index < args.Length);
        }
        // Run blocks until MainForm closes; every parsed value goes to its constructor, including
        // values left as empty strings.
        System.Windows.Forms.Application.Run((System.Windows.Forms.Form)new ElsaLix.MainForm(hasArguments, serverName, address, port, userName, password, dcOption));
        // Once the message loop has ended, cvm is called again with a smaller first argument and
        // its result is passed to cvp.
        Module1.cvp(Module1.cvm(20000000u, false));
        return 0;
    }

    /// <summary>
    /// Returns a busy-CPU percentage from GetSystemTimes that is recomputed at most every 500 ms
    /// and served from a cache in between. The current idle, kernel and user times are at offsets
    /// 8, 16 and 24, their previous values at 32, 40 and 48, the last refresh tick at 56 and the
    /// cached result at 60.
    /// </summary>
    internal static unsafe int GetCpuUsagePercent(CCpuUsage* pCpuUsage)
    {
        long usage;
        long totalDelta;
        CCpuUsage* userTime;
        CCpuUsage* kernelTime;
        CCpuUsage* idleTime;
        uint now;
        now = Module1.GetTickCount();
        // Unsigned subtraction keeps the 500 ms test correct when GetTickCount wraps: with a last
        // tick of 0xFFFFFF00 and now 0x100, the difference is 512, so a refresh happens.
        if ((uint)((int)now - *(int*)((nint)pCpuUsage + 56)) >= 500u)
        {
            *(int*)((nint)pCpuUsage + 56) = (int)now;
            // The current values are copied into the previous slots before GetSystemTimes
            // overwrites them, so the deltas below span exactly one refresh interval.
            idleTime = (CCpuUsage*)((nint)pCpuUsage + 8);
            *(long*)((nint)pCpuUsage + 32) = *(long*)(idleTime);
            kernelTime = (CCpuUsage*)((nint)pCpuUsage + 16);
            *(long*)((nint)pCpuUsage + 40) = *(long*)(kernelTime);
            userTime = (CCpuUsage*)((nint)pCpuUsage + 24);
            *(long*)((nint)pCpuUsage + 48) = *(long*)(userTime);
            Module1.GetSystemTimes((_FILETIME*)(idleTime), (_FILETIME*)(kernelTime), (_FILETIME*)(userTime));
            // Rearranged, this is (user − previous user) + (kernel − previous kernel), the total
            // time elapsed across all processors.
            totalDelta = *(long*)(userTime) - *(long*)((nint)pCpuUsage + 40) - *(long*)((nint)pCpuUsage + 48) + *(long*)(kernelTime);
            usage = 0L;
            // When no time has elapsed, the result stays 0 and there is no division by zero.
            if (totalDelta > 0L)
            {
                // GetSystemTimes counts idle time inside kernel time, so busy time is the total
                // minus the idle delta. For example, a kernel delta of 600, user delta of 400 and
                // idle delta of 500 give a total of 1000 and (1000 − 500) × 100 / 1000 = 50.
                usage = (*(long*)((nint)pCpuUsage + 32) - *(long*)(idleTime) + totalDelta) * 100L / totalDelta;
                // Clamping keeps the stored value within 0..100 even when the counter deltas are
                // inconsistent.
                if (usage < 0L)
                {
                    usage = 0L;
                }
                else if (usage > 100L)
                {
                    usage = 100L;
                }
            }
            *(int*)((nint)pCpuUsage + 60) = (int)(usage);
        }
        // Between refreshes, the stored percentage is returned unchanged.
        return *(int*)((nint)pCpuUsage + 60);
    }

    /// <summary>
    /// Moves _N wide characters; each is 2 bytes, so memmove receives _N + _N bytes, and memmove
    /// also handles overlapping ranges.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)Module1.memmove((void*)(_S1), (void*)(_S2), _N + _N);
    }

    /// <summary>
    /// Placement form of new: it allocates nothing and returns _Where, so the object is constructed
    /// in memory the caller supplies.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void delete(void* pMemory, void* pPlace)
    {
    }

    /// <summary>
    /// Like wmemmove, except that a _Count of 0 returns _First1 without calling memmove.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count)
    {
        char* result;
        if (_Count == 0u)
        {
            result = _First1;
        }
        else
        {
            result = (char*)Module1.memmove((void*)(_First1), (void*)(_First2), _Count + _Count);
        }
        return result;
    }

    /// <summary>
    /// Copies one 16-bit character from _Right to _Left.
    /// </summary>
    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(ushort*)(_Left) = *(ushort*)(_Right);
    }

    /// <summary>
    /// Counts the bytes before the first zero byte: "abc" gives 3, and an empty string gives 0
    /// without scanning. _First must point to a zero-terminated string.
    /// </summary>
    internal static unsafe uint GetCStringLength(sbyte* _First)
    {
        uint result;
        if (*_First == 0)
        {
            result = 0u;
        }
        else
        {
            sbyte* ptr = _First;
            do
            {
                ptr = (sbyte*)((nint)ptr + 1);
            }
            while (*ptr != 0);
            result = (uint)((int)((nint)ptr - (nint)(_First)));
        }
        return result;
    }

    /// <summary>
    /// Byte version of MoveWideChars: it moves _Count bytes, and a zero count returns _First1
    /// untouched.
    /// </summary>
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        if (_Count == 0u)
        {
            result = _First1;
        }
        else
        {
            result = (sbyte*)Module1.memmove((void*)(_First1), (void*)(_First2), _Count);
        }
        return result;
    }

    /// <summary>
    /// Copies one byte.
    /// </summary>
    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Compares the two bytes for equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharsEqual(sbyte* _Left, sbyte* _Right)
    {
        return (byte)((*_Left == *_Right ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Keeps only the low byte of the int, so 0x141 becomes 0x41.
    /// </summary>
    internal static unsafe sbyte ReadMetaChar(int* _Meta)
    {
        return (sbyte)(*(int*)(_Meta));
    }

    /// <summary>
    /// Reads the byte as unsigned, so 0xFF becomes 255 rather than -1 and cannot be mistaken for
    /// the end-of-file value.
    /// </summary>
    internal static unsafe int ReadUnsignedChar(sbyte* _Ch)
    {
        return (int)(*(byte*)(_Ch));
    }

    /// <summary>
    /// Compares two ints for equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntsEqual(int* _Left, int* _Right)
    {
        return (byte)((*(int*)(_Left) == *(int*)(_Right) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Maps the end-of-file value -1 to 0 and returns any other value unchanged, so the result
    /// never equals GetEofValue.
    /// </summary>
    internal static unsafe int ToEofSafeInt(int* _Meta)
    {
        int result = *(int*)(_Meta);
        int result2;
        if (result == -1)
        {
            result2 = 0;
        }
        else
        {
            result2 = result;
        }
        return result2;
    }

    /// <summary>
    /// -1 is the value these helpers treat as end of file, the same value fgetc returns at end of
    /// file.
    /// </summary>
    internal static int GetEofValue()
    {
        return -1;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static unsafe void AdoptIterator(std._Iterator_base0* pIterator, void* pContainer)
    {
    }

    /// <summary>
    /// Passes the object to cxt as a std.exception; DestroySystemErrorBase, DestroySystemError and
    /// DestroyIosFailure below do the same for their types.
    /// </summary>
    internal static unsafe void DestroyRuntimeError(std.runtime_error* pError)
    {
        Module1.cxt((std.exception*)pError);
    }

    /// <summary>
    /// Two categories count as equal only when they are the same object, compared by address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoriesEqual(std.error_category* pCategory, std.error_category* _Right)
    {
        return (byte)(((nint)pCategory == (nint)_Right ? 1 : 0)) != 0;
    }

    /// <summary>
    /// An error_code holds its int value at offset 0 and its category pointer at offset 4, which is
    /// where the accessors below read them.
    /// </summary>
    internal static unsafe int GetErrorCodeValue(std.error_code* pCode)
    {
        return *(int*)(pCode);
    }

    internal static unsafe std.error_category* GetErrorCodeCategory(std.error_code* pCode)
    {
        return (std.error_category*)(*(int*)((nint)pCode + 4));
    }

    /// <summary>
    /// Writes the value and the category pointer into the same two-field layout and returns the
    /// condition.
    /// </summary>
    internal static unsafe std.error_condition* SetErrorCondition(std.error_condition* pCondition, int _Val, std.error_category* _Cat)
    {
        *(int*)(pCondition) = _Val;
        *(int*)((nint)pCondition + 4) = (int)_Cat;
        return pCondition;
    }

    internal static unsafe int GetErrorConditionValue(std.error_condition* pCondition)
    {
        return *(int*)(pCondition);
    }

    internal static unsafe std.error_category* GetErrorConditionCategory(std.error_condition* pCondition)
    {
        return (std.error_category*)(*(int*)((nint)pCondition + 4));
    }

    /// <summary>
    /// Two conditions are equal only when both the category pointer and the value match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionsEqual(std.error_condition* pCondition, std.error_condition* _Right)
    {
        int result;
        if ((byte)((*(int*)((nint)pCondition + 4) == *(int*)((nint)_Right + 4)) ? 1 : 0) != 0 && *(int*)(pCondition) == *(int*)(_Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Stores _Errval and pCategory in pResult and returns pResult.
    /// </summary>
    internal static unsafe std.error_condition* MakeErrorCondition(std.error_category* pCategory, std.error_condition* pResult, int _Errval)
    {
        *(int*)(pResult) = _Errval;
        *(int*)((nint)pResult + 4) = (int)pCategory;
        return pResult;
    }

    /// <summary>
    /// True only when _Code belongs to pCategory, compared by address, and its value equals
    /// _Errval.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCodeMatches(std.error_category* pCategory, std.error_code* _Code, int _Errval)
    {
        int result;
        if ((byte)(((nint)pCategory == *(int*)((nint)_Code + 4)) ? 1 : 0) != 0 && *(int*)(_Code) == _Errval)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (byte)result != 0;
    }

    internal static unsafe void DestroySystemErrorBase(std._System_error* pError)
    {
        Module1.cxt((std.exception*)pError);
    }

    internal static unsafe void DestroySystemError(std.system_error* pError)
    {
        Module1.cxt((std.exception*)pError);
    }

    internal static unsafe void DestroyIosFailure(std.ios_base.failure* pError)
    {
        Module1.cxt((std.exception*)pError);
    }

    /// <summary>
    /// fgetc returns -1 at end of file or on error; in that case the method returns false and
    /// *_Byte keeps its old value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadByteFromFile(sbyte* _Byte, _iobuf* _File)
    {
        bool result;
        int num = Module1.fgetc(_File);
        if (num == -1)
        {
            result = false;
        }
        else
        {
            *_Byte = (sbyte)(num);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Returns false when fputc reports -1 and true otherwise.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteByteToFile(sbyte _Byte, _iobuf* _File)
    {
        int result;
        if (Module1.fputc((int)_Byte, _File) == -1)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// The byte is widened as unsigned before ungetc, so 0xFF is pushed back as 255; passed as -1
    /// it would equal EOF, which ungetc does not push back.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UngetByteFromFile(sbyte* _Byte, _iobuf* _File)
    {
        int result;
        if (Module1.ungetc((int)(*(byte*)(_Byte)), _File) == -1)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Runs cie on the object 8 bytes into the memory tool and returns pMemTool; DisposeMemTool
    /// runs cig on the same object.
    /// </summary>
    internal static unsafe CDorrezoMemTool* InitMemTool(CDorrezoMemTool* pMemTool)
    {
        Module1.cie((CDorrezoTime*)((nint)pMemTool + 8));
        return pMemTool;
    }

    internal static unsafe void DisposeMemTool(CDorrezoMemTool* pMemTool)
    {
        Module1.cig((CDorrezoTime*)((nint)pMemTool + 8));
    }

    /// <summary>
    /// Works on the object 96 bytes into pContainer: boc runs first, then cvx on the same object
    /// viewed as std.gu.
    /// </summary>
    internal static unsafe void ClearGgContainer(std.gg* pContainer)
    {
        std.gg* inner = (std.gg*)((nint)pContainer + 96);
        Module1.boc(inner);
        Module1.cvx((std.gu*)(inner));
    }

    /// <summary>
    /// Same steps as ClearGgContainer, but on the object 80 bytes in and with bos in place of boc.
    /// </summary>
    internal static unsafe void ClearGhContainer(std.gh* pContainer)
    {
        std.gh* inner = (std.gh*)((nint)pContainer + 80);
        Module1.bos(inner);
        Module1.cvx((std.gu*)(inner));
    }

    /// <summary>
    /// Zeroes the ints at offsets 16 and 20, calls bpk(pBuffer, false, 0), then calls bpg with
    /// _Right and the arguments 0 and uint.MaxValue, and returns pBuffer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeBuffer* AssignContainer(std.NativeBuffer* pBuffer, std.NativeBuffer* _Right)
    {
        *(int*)((nint)pBuffer + 16) = 0;
        *(int*)((nint)pBuffer + 20) = 0;
        Module1.bpk(pBuffer, false, 0u);
        Module1.bpg(pBuffer, _Right, 0u, uint.MaxValue);
        return pBuffer;
    }

    /// <summary>
    /// Performs the first half of AssignContainer, zeroing offsets 16 and 20 and calling bpk,
    /// without taking anything from another buffer.
    /// </summary>
    internal static unsafe std.NativeBuffer* ResetContainer(std.NativeBuffer* pBuffer)
    {
        *(int*)((nint)pBuffer + 16) = 0;
        *(int*)((nint)pBuffer + 20) = 0;
        Module1.bpk(pBuffer, false, 0u);
        return pBuffer;
    }
}
