/*
 * Drives two native-layout objects through raw byte offsets: a four-slot playback viewer and a
 * multi-server instance. Per-slot playback methods check the slot index, the slot's enabled byte
 * and its stored viewer pointer. They then forward to that slot's viewer and to a shared sync
 * helper at offset 6248. A CLogFileDownloader, created on first use and reached through a GCHandle
 * kept at offset 6392, serves the whole viewer. Most server methods guard the instance with a
 * semaphore whose handle sits at offset 89548. They keep fixed 32-entry tables of server elements,
 * camera entries and camera indices, and StartAllServers and RestartServers rebuild live server
 * objects from those tables.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ClientInterface;
using GalraRo;

internal partial class Module1
{
    /// <summary>
    /// Slots are 1044 bytes apart from the viewer base, so slot n's fields sit at base + n*1044
    /// plus the offsets used below. A slot counts as active only when its enabled byte (2072) is
    /// nonzero and its viewer pointer (2076) is set, and every per-slot call goes through this
    /// check first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSlotActive(CMultiPlaybackViewer* viewer, int nPos)
    {
        // Casting to uint folds the negative case into the same test: nPos = -1 becomes
        // 4294967295, which exceeds 3, so only 0..3 pass.
        if (((uint)nPos) > ((uint)((4 - 1))))
        {
            return false;
        }

        // For nPos = 2 this gives base + 2088, so that slot's enabled byte is at base + 4160, the
        // third offset cleared in DisableAllSlots.
        byte* slot = (byte*)viewer + nPos * 1044;

        if (*(slot + 2072) == 0)
        {
            return false;
        }

        // The viewer pointer is held in a 4-byte int field; zero means no viewer has been stored
        // for this slot.
        return *(int*)(slot + 2076) != 0;
    }

    /// <summary>
    /// Stores the connection settings in the slot, creates its playback viewer only if none is
    /// stored yet, then enables the slot. The fields are contiguous: network type at 2080, 256-byte
    /// strings at 2084, 2340, 2604 and 2860, port at 2596 and camera number at 2600. The last
    /// string ends at 3116, exactly the next slot's enabled byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConfigureSlot(CMultiPlaybackViewer* viewer, int nPos, int nNetworkType, sbyte* pServerName, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        if (((uint)nPos) > ((uint)((4 - 1))))
        {
            return false;
        }

        byte* slot = (byte*)viewer + nPos * 1044;

        *(int*)(slot + 2080) = nNetworkType;
        // strcpy_s bounds each copy to the 256-byte field, terminator included.
        strcpy_s((sbyte*)(slot + 2084), 256u, pServerName);
        strcpy_s((sbyte*)(slot + 2340), 256u, pAddress);
        *(int*)(slot + 2596) = nPort;
        *(int*)(slot + 2600) = nCamNo;
        strcpy_s((sbyte*)(slot + 2604), 256u, pUsername);
        strcpy_s((sbyte*)(slot + 2860), 256u, pPassword);

        // The test is on the stored pointer, not the enabled byte, so a slot turned off by
        // DisableSlot keeps and reuses its existing viewer here.
        if ((CVstPlaybackViewer*)*(int*)(slot + 2076) == null)
        {
            CVstPlaybackViewer* playbackViewer;
            CVstPlaybackViewer* memory = (CVstPlaybackViewer*)@new(12u);

            bool builtNew = false;

            // builtNew becomes true only if the try block completes; if coj throws, the finally
            // block deletes the raw 12-byte allocation. On success the slot field takes ownership
            // of the pointer.
            try
            {
                if (memory != null)
                {
                    playbackViewer = coj(memory);
                }
                else
                {
                    playbackViewer = null;
                }

                builtNew = true;
            }
            finally
            {
                if (builtNew == false)
                {
                    delete(memory);
                }
            }

            *(int*)(slot + 2076) = (int)playbackViewer;

            // Runs only for a newly built viewer, after its pointer is already stored in the slot.
            com(playbackViewer, false);
        }

        *(slot + 2072) = 1;

        // Enabling comes last, so IsSlotActive reports true only once both the settings and the
        // viewer are in place.
        return true;
    }

    /// <summary>
    /// Clears only the enabled byte; the viewer and the settings stay, so a later ConfigureSlot
    /// re-enables the slot without allocating again.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DisableSlot(CMultiPlaybackViewer* viewer, int nPos)
    {
        if (((uint)nPos) > ((uint)((4 - 1))))
        {
            return false;
        }

        *((byte*)viewer + nPos * 1044 + 2072) = 0;

        return true;
    }

    /// <summary>
    /// Clears all four enabled bytes without a loop: 2072 + n*1044 for n = 0..3 gives 2072, 3116,
    /// 4160 and 5204.
    /// </summary>
    internal static unsafe void DisableAllSlots(CMultiPlaybackViewer* viewer)
    {
        *((byte*)viewer + 2072) = 0;
        *((byte*)viewer + 3116) = 0;
        *((byte*)viewer + 4160) = 0;
        *((byte*)viewer + 5204) = 0;
    }

    /// <summary>
    /// Sets a byte flag at offset 2068; nothing in this file reads it back.
    /// </summary>
    internal static unsafe void RequestPlaybackRefresh(CMultiPlaybackViewer* viewer)
    {
        *((byte*)viewer + 2068) = 1;
    }

    /// <summary>
    /// Connects and starts every active slot and returns the last nonzero error from coo, or 0 when
    /// all active slots started or none is active. For example, if slot 1 fails with 5 and slot 3
    /// with 7, the result is 7. Every slot, active or not, reports its started state to the sync
    /// helper through cai.
    /// </summary>
    internal static unsafe int DownloadAllSlots(CMultiPlaybackViewer* viewer)
    {
        DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

        // The downloader is created on the first call and kept until ReleaseAllSlots disposes it.
        // It is wired with the dialog and progress pointer already stored at 6396 and 6400 by
        // SetPlaybackDialog and SetPercentVariable, so those setters may run before or after this
        // method.
        if (GetDownloader(downloader) == null)
        {
            SetDownloaderTarget(downloader, new CLogFileDownloader());
            ResolveDownloader(downloader).SetUIPlaybackDlg(GetPlaybackDlg((PlaybackDlgHandle*)((byte*)viewer + 6396)));
            ResolveDownloader(downloader).SetProgressVariable((byte*)*(int*)((byte*)viewer + 6400));
        }

        CPlaybackSyncHelper* syncHelper = (CPlaybackSyncHelper*)((byte*)viewer + 6248);

        int result = 0;

        int slotIndex = 0;

        byte* slot = (byte*)viewer;
        do
        {
            if (IsSlotActive(viewer, slotIndex))
            {
                // Passes the slot's network type, address, port, camera number, username and
                // password; the server name at 2084 is not passed.
                con((CVstPlaybackViewer*)*(int*)(slot + 2076), *(int*)(slot + 2080), (sbyte*)(slot + 2340), *(int*)(slot + 2596), *(int*)(slot + 2600), (sbyte*)(slot + 2604), (sbyte*)(slot + 2860));

                int error = coo((CVstPlaybackViewer*)*(int*)(slot + 2076));

                bool started;

                if (error != 0)
                {
                    result = error;

                    started = false;
                }
                else
                {
                    started = true;
                }

                // started is true only when coo returned 0.
                cai(syncHelper, slotIndex, started);
            }
            else
            {
                // Inactive slots are still reported, so the sync helper hears about all four
                // indices on every call.
                cai(syncHelper, slotIndex, false);
            }

            slotIndex = (slotIndex + 1);

            // slot tracks base + slotIndex*1044, which lets the field offsets stay constant across
            // iterations.
            slot = slot + 1044;
        }
        while ((slotIndex < 4));

        return result;
    }

    /// <summary>
    /// Calls cop on every slot that has a viewer, whether enabled or not, and reports all four
    /// slots to the sync helper as not started. The viewer pointers stay stored in their slots.
    /// </summary>
    internal static unsafe void ReleaseAllSlots(CMultiPlaybackViewer* viewer)
    {
        CPlaybackSyncHelper* syncHelper = (CPlaybackSyncHelper*)((byte*)viewer + 6248);

        byte* slot = (byte*)viewer;

        int slotIndex = 0;
        do
        {
            CVstPlaybackViewer* playbackViewer = (CVstPlaybackViewer*)*(int*)(slot + 2076);

            if (playbackViewer != null)
            {
                cop(playbackViewer);
            }

            cai(syncHelper, slotIndex, false);

            slotIndex = (slotIndex + 1);

            slot = slot + 1044;
        }
        while ((slotIndex < 4));

        // The downloader is disposed and the handle's target cleared, but the GCHandle itself
        // stays allocated. The next DownloadAllSlots call therefore builds a fresh downloader into
        // the same handle.
        DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

        if (GetDownloader(downloader) != null)
        {
            IDisposable disposable = GetDownloader(downloader);

            if (disposable != null)
            {
                disposable.Dispose();
            }

            SetDownloaderTarget(downloader, null);
        }
    }

    /// <summary>
    /// Returns true without calling coo when coq reports true for the slot's viewer, and in that
    /// case the sync helper is not told. Otherwise coo decides: 0 marks the slot started and
    /// returns true, while any other value marks it not started and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StartSlotPlayback(CMultiPlaybackViewer* viewer, int nPos)
    {
        if ((IsSlotActive(viewer, nPos) == false))
        {
            return false;
        }

        CVstPlaybackViewer* playbackViewer = (CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076);

        if (coq(playbackViewer))
        {
            return true;
        }

        if ((coo(playbackViewer) == 0))
        {
            cai((CPlaybackSyncHelper*)((byte*)viewer + 6248), nPos, true);

            return true;
        }

        cai((CPlaybackSyncHelper*)((byte*)viewer + 6248), nPos, false);

        return false;
    }

    /// <summary>
    /// The index at 2064 selects the slot for SetSplitMode, DownloadActiveSlot and
    /// RedisplayActiveSlot. Values outside 0..3 are ignored and the previous index is kept.
    /// </summary>
    internal static unsafe void SetActiveSlot(CMultiPlaybackViewer* viewer, int nPos)
    {
        if (((uint)nPos) <= ((uint)((4 - 1))))
        {
            *(int*)((byte*)viewer + 2064) = nPos;
        }
    }

    /// <summary>
    /// Only nSplitMode 0 maps to true; any other value, such as 4, maps to false. The current
    /// active slot index is passed along with it.
    /// </summary>
    internal static unsafe void SetSplitMode(CMultiPlaybackViewer* viewer, int nSplitMode)
    {
        byte singleView = (byte)((nSplitMode == 0) ? 1 : 0);

        caj((CPlaybackSyncHelper*)((byte*)viewer + 6248), (singleView != 0), *(int*)((byte*)viewer + 2064));
    }

    /// <summary>
    /// Returns false without touching pServerInfo when the slot is inactive; otherwise the result
    /// comes from cor.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSlotServerInfo(CMultiPlaybackViewer* viewer, int nPos, stServerInfo* pServerInfo)
    {
        if ((IsSlotActive(viewer, nPos) == false))
        {
            return false;
        }

        return cor((CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076), pServerInfo);
    }

    internal static unsafe void SetSlotCameraName(CMultiPlaybackViewer* viewer, int nPos, sbyte* pCameraName, int nDim)
    {
        if (IsSlotActive(viewer, nPos))
        {
            cot((CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076), pCameraName, nDim);
        }
    }

    /// <summary>
    /// Copies the name that ConfigureSlot stored at 2084 into the caller's buffer, bounded by nDim.
    /// For an inactive slot the buffer is left unchanged.
    /// </summary>
    internal static unsafe void GetSlotServerName(CMultiPlaybackViewer* viewer, int nPos, sbyte* pServerName, int nDim)
    {
        if (IsSlotActive(viewer, nPos))
        {
            strcpy_s(pServerName, ((uint)nDim), (sbyte*)((byte*)viewer + nPos * 1044 + 2084));
        }
    }

    /// <summary>
    /// 0 is returned for an inactive or out-of-range slot; otherwise the value comes from cos.
    /// </summary>
    internal static unsafe int GetSlotStatus(CMultiPlaybackViewer* viewer, int nPos)
    {
        if ((IsSlotActive(viewer, nPos) == false))
        {
            return 0;
        }

        return cos((CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckSlot(CMultiPlaybackViewer* viewer, int nPos)
    {
        return IsSlotActive(viewer, nPos);
    }

    /// <summary>
    /// Forwards the command to each active slot's viewer, then to the sync helper once, even when
    /// no slot is active.
    /// </summary>
    internal static unsafe void SetPlaybackSpeed(CMultiPlaybackViewer* viewer, int nCommand, int nSpeed)
    {
        int slotIndex = 0;

        byte* slot = (byte*)viewer;
        do
        {
            if (IsSlotActive(viewer, slotIndex))
            {
                cou((CVstPlaybackViewer*)*(int*)(slot + 2076), nCommand, nSpeed);
            }

            slotIndex = (slotIndex + 1);

            slot = slot + 1044;
        }
        while ((slotIndex < 4));

        cam((CPlaybackSyncHelper*)((byte*)viewer + 6248), nCommand, nSpeed);
    }

    /// <summary>
    /// Follows the SetPlaybackSpeed pattern: each active viewer receives the time, then the sync
    /// helper receives it once.
    /// </summary>
    internal static unsafe void SeekAllSlots(CMultiPlaybackViewer* viewer, long nUtcTime)
    {
        int slotIndex = 0;

        byte* slot = (byte*)viewer;
        do
        {
            if (IsSlotActive(viewer, slotIndex))
            {
                cov((CVstPlaybackViewer*)*(int*)(slot + 2076), nUtcTime);
            }

            slotIndex = (slotIndex + 1);

            slot = slot + 1044;
        }
        while ((slotIndex < 4));

        can((CPlaybackSyncHelper*)((byte*)viewer + 6248), nUtcTime);
    }

    /// <summary>
    /// All export options go to cpb unchanged; an inactive slot is skipped and the caller gets no
    /// result either way.
    /// </summary>
    internal static unsafe void ExportSlotVideo(CMultiPlaybackViewer* viewer, int nPos, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, [MarshalAs(UnmanagedType.U1)] bool bExportDetectionBoxes, [MarshalAs(UnmanagedType.U1)] bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat)
    {
        if (IsSlotActive(viewer, nPos))
        {
            cpb((CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076), nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
        }
    }

    internal static unsafe void SaveSlotFrame(CMultiPlaybackViewer* viewer, int nPos)
    {
        if (IsSlotActive(viewer, nPos))
        {
            cpc((CVstPlaybackViewer*)*(int*)((byte*)viewer + nPos * 1044 + 2076));
        }
    }

    /// <summary>
    /// The dialog is always stored. It is forwarded at once only if a downloader already exists;
    /// otherwise DownloadAllSlots forwards it when it creates one.
    /// </summary>
    internal static unsafe void SetPlaybackDialog(CMultiPlaybackViewer* viewer, ClientInterface.PlaybackDlg pPlaybackDlg)
    {
        SetPlaybackDlgTarget((PlaybackDlgHandle*)((byte*)viewer + 6396), pPlaybackDlg);

        DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

        if (GetDownloader(downloader) != null)
        {
            ResolveDownloader(downloader).SetUIPlaybackDlg(pPlaybackDlg);
        }
    }

    /// <summary>
    /// Stores the raw pointer as a 4-byte int at 6400, the same field DownloadAllSlots reads when
    /// it wires a new downloader.
    /// </summary>
    internal static unsafe void SetPercentVariable(CMultiPlaybackViewer* viewer, byte* pPercentVar)
    {
        *(int*)((byte*)viewer + 6400) = (int)pPercentVar;

        DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

        if (GetDownloader(downloader) != null)
        {
            ResolveDownloader(downloader).SetProgressVariable(pPercentVar);
        }
    }

    /// <summary>
    /// Works on the slot chosen by SetActiveSlot; IsSlotActive also screens an index outside 0..3.
    /// The downloader must already exist, since ResolveDownloader returns the handle's target as
    /// is. The viewer and network type are set before each download, so changing the active slot
    /// redirects the one shared downloader.
    /// </summary>
    internal static unsafe void DownloadActiveSlot(CMultiPlaybackViewer* viewer, CVstTime* pDayTime, [MarshalAs(UnmanagedType.U1)] bool bAsync, [MarshalAs(UnmanagedType.U1)] bool bCancelIfTooBig)
    {
        int activeSlot = *(int*)((byte*)viewer + 2064);

        if (IsSlotActive(viewer, activeSlot))
        {
            byte* slot = (byte*)viewer + activeSlot * 1044;

            DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

            ResolveDownloader(downloader).SetPlaybackViewer((CVstPlaybackViewer*)*(int*)(slot + 2076));

            ResolveDownloader(downloader).SetConnectionInfo(*(int*)(slot + 2080));

            ResolveDownloader(downloader).DownloadAndDisplay(pDayTime, bAsync, bCancelIfTooBig);
        }
    }

    /// <summary>
    /// Does the same preparation as DownloadActiveSlot but ends in Redisplay instead of a new
    /// download.
    /// </summary>
    internal static unsafe void RedisplayActiveSlot(CMultiPlaybackViewer* viewer)
    {
        int activeSlot = *(int*)((byte*)viewer + 2064);

        if (IsSlotActive(viewer, activeSlot))
        {
            byte* slot = (byte*)viewer + activeSlot * 1044;

            DownloaderHandle* downloader = (DownloaderHandle*)((byte*)viewer + 6392);

            ResolveDownloader(downloader).SetPlaybackViewer((CVstPlaybackViewer*)*(int*)(slot + 2076));

            ResolveDownloader(downloader).SetConnectionInfo(*(int*)(slot + 2080));

            ResolveDownloader(downloader).Redisplay();
        }
    }

    /// <summary>
    /// Has no slot or null check: the downloader must have been created by DownloadAllSlots and not
    /// yet released by ReleaseAllSlots.
    /// </summary>
    internal static unsafe void AbortActiveDownload(CMultiPlaybackViewer* viewer)
    {
        ResolveDownloader((DownloaderHandle*)((byte*)viewer + 6392)).Abort();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActiveDownloading(CMultiPlaybackViewer* viewer)
    {
        return ResolveDownloader((DownloaderHandle*)((byte*)viewer + 6392)).bDownloading();
    }

    /// <summary>
    /// A DownloaderHandle is a 4-byte field holding a GCHandle's IntPtr, which lets native-layout
    /// memory refer to the managed CLogFileDownloader. Alloc(null) makes a normal handle with no
    /// target, which SetDownloaderTarget fills later. The same pointer is returned so calls can be
    /// chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe DownloaderHandle* AllocDownloaderHandle(DownloaderHandle* handle)
    {
        IntPtr gcHandle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = (int)gcHandle.ToPointer();
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the field; the handle must not be read again until
    /// AllocDownloaderHandle runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDownloaderHandle(DownloaderHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe DownloaderHandle* SetDownloaderTarget(DownloaderHandle* handle, CLogFileDownloader target)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        gcHandle.Target = target;
        return handle;
    }

    /// <summary>
    /// GetDownloader and ResolveDownloader run identical code. Both return null when no target is
    /// set, and the cast throws if the target is not a CLogFileDownloader.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CLogFileDownloader GetDownloader(DownloaderHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        return (CLogFileDownloader)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe CLogFileDownloader ResolveDownloader(DownloaderHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        return (CLogFileDownloader)gcHandle.Target;
    }

    /// <summary>
    /// Mirrors the downloader helpers for the PlaybackDlg reference kept at viewer offset 6396.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe PlaybackDlgHandle* AllocPlaybackDlgHandle(PlaybackDlgHandle* handle)
    {
        IntPtr gcHandle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handle = (int)gcHandle.ToPointer();
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreePlaybackDlgHandle(PlaybackDlgHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        gcHandle.Free();
        *(int*)handle = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe PlaybackDlgHandle* SetPlaybackDlgTarget(PlaybackDlgHandle* handle, ClientInterface.PlaybackDlg target)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        gcHandle.Target = target;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe ClientInterface.PlaybackDlg GetPlaybackDlg(PlaybackDlgHandle* handle)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr((void*)*(int*)handle);
        return (ClientInterface.PlaybackDlg)gcHandle.Target;
    }

    /// <summary>
    /// Waits on the semaphore at 89548 with uint.MaxValue (INFINITE) and proceeds only on 0
    /// (WAIT_OBJECT_0); any other result skips both the work and the release. The wide path fills
    /// the first 260 characters (520 bytes) of the instance, which is why the ANSI path starts at
    /// offset 520.
    /// </summary>
    internal static unsafe void SetServerPath(CMultiServerInstance* instance, char* pPath)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            wcscpy_s((char*)instance, 260u, pPath);

            // The instance's own status manager at 69412 receives the path through cay followed by
            // cbh, the same pair StartAllServers calls on each per-server status manager.
            CStatusManager* statusManager = (CStatusManager*)((byte*)instance + 69412);

            cay(statusManager, pPath);

            cbh(statusManager);

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// The 260-byte ANSI path at 520 ends at 780, the hide-motion-boxes byte. StartAllServers
    /// passes this path to SetAudioRelayPath for each server it builds.
    /// </summary>
    internal static unsafe void SetServerPathAnsi(CMultiServerInstance* instance, sbyte* pPath)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            strcpy_s((sbyte*)((byte*)instance + 520), 260u, pPath);

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// Written without the semaphore; the value reaches only servers that StartAllServers builds
    /// afterwards.
    /// </summary>
    internal static unsafe void SetHideMotionBoxes(CMultiServerInstance* instance, [MarshalAs(UnmanagedType.U1)] bool bHideMotionBoxes)
    {
        *(bool*)((byte*)instance + 780) = bHideMotionBoxes;
    }

    internal static unsafe void RefreshServerState(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            bds(instance);

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// Holds the semaphore around bdu and returns false both when the wait fails and when bdu does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryAddServerConnection(CMultiServerInstance* instance, sbyte* pServerName, stConnectionInfo* pConnectionInfo)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        bool added = bdu(instance, pServerName, pConnectionInfo);

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return added;
    }

    /// <summary>
    /// Wraps AddCameraEntry with the semaphore; AddCameraEntry takes none itself, and
    /// ReloadServerList calls it directly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryAddCameraLocked(CMultiServerInstance* instance, int nServerNo, int nCamNo)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        bool added = AddCameraEntry(instance, nServerNo, nCamNo);

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return added;
    }

    /// <summary>
    /// Appends a (server number, camera number) pair to the 32-entry camera table at 33828, 8 bytes
    /// per entry, with the count at 788. The server number must be below the live server count at
    /// 784. The table ends at 33828 + 32*8 = 34084, where the server element table starts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddCameraEntry(CMultiServerInstance* instance, int nServerNo, int nCamNo)
    {
        if (nServerNo < *(int*)((byte*)instance + 784))
        {
            int cameraCount = *(int*)((byte*)instance + 788);

            if (cameraCount < 32)
            {
                // Byte 800 is set when a camera's number differs from its position in the table.
                // The first entry (count 0) with camera 3 sets it, while cameras 0, 1 and 2 added
                // in order leave it alone. ApplyAutologinMode reads this byte to choose reconnect
                // mode 1.
                if (nCamNo != cameraCount)
                {
                    *((byte*)instance + 800) = 1;
                }

                int* cameraEntry = (int*)((byte*)instance + 33828 + cameraCount * 8);

                cameraEntry[0] = nServerNo;

                cameraEntry[1] = nCamNo;

                *(int*)((byte*)instance + 788) = *(int*)((byte*)instance + 788) + 1;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Appends one 1032-byte element to the 32-entry table at 34084, with the count at 792. Layout:
    /// name at 0, network type at 256, address at 260, port at 516, username at 520 and password at
    /// 776, each string 256 bytes. ReloadServerList passes element + 256 as the stConnectionInfo,
    /// so that data begins at the network type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddServerElement(CMultiServerInstance* instance, sbyte* pServerName, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        int elementCount = *(int*)((byte*)instance + 792);

        // The semaphore is released on this early return as on the success path; each exit after a
        // successful wait releases exactly once.
        if (elementCount >= 32)
        {
            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

            return false;
        }

        // Element 2, for example, starts at instance + 34084 + 2064 = 36148. A full table ends at
        // 34084 + 32*1032 = 67108, where the camera index table begins.
        stServerElement* element = (stServerElement*)((byte*)instance + elementCount * 1032 + 34084);

        strcpy_s((sbyte*)element, 256u, pServerName);
        *(int*)((byte*)element + 256) = nNetworkType;
        strcpy_s((sbyte*)((byte*)element + 260), 256u, pAddress);
        *(int*)((byte*)element + 516) = nPort;
        strcpy_s((sbyte*)((byte*)element + 520), 256u, pUsername);
        strcpy_s((sbyte*)((byte*)element + 776), 256u, pPassword);

        *(int*)((byte*)instance + 792) = *(int*)((byte*)instance + 792) + 1;

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return true;
    }

    /// <summary>
    /// Records a (server, camera) pair in the 32-entry index table at 67108, with the count at 796.
    /// The pair is checked against the element count at 792, not the live server count.
    /// ReloadServerList replays these pairs into the camera table through AddCameraEntry. This
    /// table ends at 67108 + 256 = 67364, the start of the server pointer table.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddCameraIndex(CMultiServerInstance* instance, int nServerNo, int nCamNo)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        if (nServerNo < *(int*)((byte*)instance + 792))
        {
            int indexCount = *(int*)((byte*)instance + 796);

            if (indexCount < 32)
            {
                int* indexEntry = (int*)((byte*)instance + 67108 + indexCount * 8);

                indexEntry[0] = nServerNo;

                indexEntry[1] = nCamNo;

                *(int*)((byte*)instance + 796) = *(int*)((byte*)instance + 796) + 1;

                ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

                return true;
            }
        }

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return false;
    }

    /// <summary>
    /// nCamIdx is a position in the camera table, bounded by the count at 788, not a camera number.
    /// The stored pair supplies the server pointer and the camera number passed to
    /// SetCameraEnabled, and a null server pointer yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCameraEnable(CMultiServerInstance* instance, int nCamIdx, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        if (nCamIdx >= *(int*)((byte*)instance + 788))
        {
            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

            return false;
        }

        int* cameraEntry = (int*)((byte*)instance + 33828 + nCamIdx * 8);

        int serverNo = cameraEntry[0];

        int camNo = cameraEntry[1];

        bool result = false;

        CServerInstance* server = (CServerInstance*)*(int*)((byte*)instance + 67364 + serverNo * 4);

        if (server != null)
        {
            result = SetCameraEnabled(server, camNo, bEnable);
        }

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return result;
    }

    /// <summary>
    /// The range 0..255 matches the 256 four-byte pointers from 67364 to 68387. Here the bound is
    /// the table size rather than the server count at 784, and a null entry is skipped.
    /// </summary>
    internal static unsafe void SetServerEnable(CMultiServerInstance* instance, int nServerNo, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            if ((uint)nServerNo <= 255u)
            {
                CServerInstance* server = (CServerInstance*)*(int*)((byte*)instance + 67364 + nServerNo * 4);

                if (server != null)
                {
                    bje(server, bEnable);
                }
            }

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// The server number is bounded by the live server count at 784.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetServerConnectionInfo(CMultiServerInstance* instance, int nServerNo, stConnectionInfo* pConnInfo)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) != 0u)
        {
            return false;
        }

        if (nServerNo >= *(int*)((byte*)instance + 784))
        {
            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

            return false;
        }

        bool result = false;

        CServerInstance* server = (CServerInstance*)*(int*)((byte*)instance + 67364 + nServerNo * 4);

        if (server != null)
        {
            // Nothing is set when the server pointer is null, and in that case the method
            // returns false.
            AddConnectionInfo(server, pConnInfo);

            result = true;
        }

        ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);

        return result;
    }

    /// <summary>
    /// Runs bej under the semaphore, then picks a start path by the server count at 784. Exactly
    /// one server calls beg with true only if the element count at 792 is also 1. More than one
    /// calls StartAllServers without forced autologin, and zero or fewer calls RestartServers,
    /// which acts only when elements exist.
    /// </summary>
    internal static unsafe void ReloadServers(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            bej(instance);

            int serverCount = *(int*)((byte*)instance + 784);

            if (serverCount == 1)
            {
                if (*(int*)((byte*)instance + 792) == 1)
                {
                    beg(instance, true);
                }
                else
                {
                    beg(instance, false);
                }
            }
            else if (serverCount > 1)
            {
                StartAllServers(instance, false);
            }
            else
            {
                RestartServers(instance);
            }

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// Takes no semaphore. Does nothing when there is exactly one server and exactly one element,
    /// or when no elements exist; otherwise it clears with bej and rebuilds through RestartServers.
    /// StopAutologin repeats this test with the semaphore held.
    /// </summary>
    internal static unsafe void ReconnectIfNeeded(CMultiServerInstance* instance)
    {
        if (*(int*)((byte*)instance + 784) != 1 || *(int*)((byte*)instance + 792) != 1)
        {
            if (*(int*)((byte*)instance + 792) > 0)
            {
                bej(instance);

                RestartServers(instance);
            }
        }
    }

    /// <summary>
    /// Runs three passes in fixed order. It builds and configures a CServerInstance and a
    /// CStatusManager per server, registers every camera-table entry with bhk, then calls Connect
    /// on every server, so all cameras are registered before the first Connect. Byte 781 is set at
    /// the end, and ApplyAutologinMode and StopAutologin do nothing until it is set. Takes no
    /// semaphore itself.
    /// </summary>
    internal static unsafe void StartAllServers(CMultiServerInstance* instance, [MarshalAs(UnmanagedType.U1)] bool bForceAutologin)
    {
        int serverIndex = 0;

        if (0 < *(int*)((byte*)instance + 784))
        {
            sbyte* audioRelayPath = (sbyte*)((byte*)instance + 520);

            byte* hideMotionBoxes = (byte*)instance + 780;

            var statusCallback = aaz;

            // Server pointers start at 67364, one 4-byte P32 per server; connection data starts at
            // 1060 and advances 1032 bytes per server.
            P32<CServerInstance>* serverSlot = (P32<CServerInstance>*)((byte*)instance + 67364);

            stConnectionInfo* connectionInfo = (stConnectionInfo*)((byte*)instance + 1060);
            do
            {
                CServerInstance* server;
                CServerInstance* serverMemory = (CServerInstance*)@new(2972u);

                bool serverBuilt = false;

                // Follows the ConfigureSlot pattern: the raw 2972-byte block is deleted only if
                // bhc throws, and on success the server slot takes ownership.
                try
                {
                    if (serverMemory != null)
                    {
                        server = bhc(serverMemory);
                    }
                    else
                    {
                        server = null;
                    }

                    serverBuilt = true;
                }
                finally
                {
                    if (serverBuilt == false)
                    {
                        delete(serverMemory);
                    }
                }

                *serverSlot = server;

                // Each server gets the connection data, the ANSI path and the hide-motion-boxes
                // byte as they stand at this moment; later changes to those fields are not pushed
                // to servers already built.
                AddConnectionInfo(server, connectionInfo);

                SetAudioRelayPath(*serverSlot, audioRelayPath);

                SetHideMotionBoxes(*serverSlot, *hideMotionBoxes != 0);

                CStatusManager* statusManager;
                CStatusManager* statusMemory = (CStatusManager*)@new(20128u);

                bool statusBuilt = false;

                try
                {
                    if (statusMemory != null)
                    {
                        statusManager = cav(statusMemory);
                    }
                    else
                    {
                        statusManager = null;
                    }

                    statusBuilt = true;
                }
                finally
                {
                    if (statusBuilt == false)
                    {
                        delete(statusMemory);
                    }
                }

                // Status managers sit 1024 bytes (256 pointers) after the server pointers, at
                // 68388 + n*4, so server n and its status manager share an index.
                P32<CStatusManager>* statusSlot = (P32<CStatusManager>*)((byte*)serverSlot + 1024);

                *statusSlot = statusManager;

                caz(statusManager, false);

                // (char*)instance is the wide path at offset 0 that SetServerPath writes.
                cay(*statusSlot, (char*)instance);

                cbh(*statusSlot);

                SetStatusManager(*serverSlot, *statusSlot);

                // aaz is registered with the instance pointer as its context argument.
                bhf(*serverSlot, statusCallback, (void*)instance);

                SetConnectionEnabled(*serverSlot, bForceAutologin, connectionInfo);

                serverIndex = (serverIndex + 1);

                serverSlot = serverSlot + 1;

                connectionInfo = (stConnectionInfo*)((byte*)connectionInfo + 1032);
            }
            while (serverIndex < *(int*)((byte*)instance + 784));
        }

        int cameraIndex = 0;

        if (0 < *(int*)((byte*)instance + 788))
        {
            int* cameraEntry = (int*)((byte*)instance + 33828);
            do
            {
                // cameraEntry[0] selects the server pointer from the table at 67364 and
                // cameraEntry[1] is the camera number. AddCameraEntry only stored server numbers
                // below the count at 784.
                bhk((CServerInstance*)*(int*)((byte*)instance + 67364 + cameraEntry[0] * 4), cameraEntry[1]);

                cameraIndex = (cameraIndex + 1);

                cameraEntry = cameraEntry + 2;
            }
            while (cameraIndex < *(int*)((byte*)instance + 788));
        }

        int connectIndex = 0;

        if (0 < *(int*)((byte*)instance + 784))
        {
            P32<CServerInstance>* serverSlot = (P32<CServerInstance>*)((byte*)instance + 67364);
            do
            {
                // Connect runs only after all servers and cameras have been set up by the passes
                // above.
                Connect(*serverSlot);

                connectIndex = (connectIndex + 1);

                serverSlot = serverSlot + 1;
            }
            while (connectIndex < *(int*)((byte*)instance + 784));
        }

        *((byte*)instance + 781) = 1;
    }

    /// <summary>
    /// Acts only when the element table is non-empty. It rebuilds the server and camera tables from
    /// the stored elements and indices, then sets byte 802. It then starts with beg(true) for a
    /// single element or with StartAllServers and forced autologin otherwise. Takes no semaphore
    /// itself.
    /// </summary>
    internal static unsafe void RestartServers(CMultiServerInstance* instance)
    {
        if (*(int*)((byte*)instance + 792) > 0)
        {
            ReloadServerList(instance);

            *((byte*)instance + 802) = 1;

            if (*(int*)((byte*)instance + 792) == 1)
            {
                beg(instance, true);
            }
            else
            {
                StartAllServers(instance, true);
            }
        }
    }

    /// <summary>
    /// Runs only bej, with the semaphore held.
    /// </summary>
    internal static unsafe void ClearServerState(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            bej(instance);

            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>
    /// When byte 781 is clear, before StartAllServers has run, it only releases the semaphore.
    /// Otherwise it clears 802, sets 801 and applies one reconnect mode to every server. The mode
    /// is 1 when byte 800 is set, 0 when there is one server, one element and the int at 1060 is 0,
    /// and 2 otherwise. For example, one server and one element with a nonzero int at 1060 and byte
    /// 800 clear gives 2.
    /// </summary>
    internal static unsafe void ApplyAutologinMode(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            if (*((byte*)instance + 781) == 0)
            {
                ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
            }
            else
            {
                *((byte*)instance + 802) = 0;

                *((byte*)instance + 801) = 1;

                int reconnectMode = 2;

                if (*((byte*)instance + 800) != 0)
                {
                    reconnectMode = 1;
                }
                else if (*(int*)((byte*)instance + 784) == 1 && *(int*)((byte*)instance + 792) == 1)
                {
                    if (*(int*)((byte*)instance + 1060) == 0)
                    {
                        reconnectMode = 0;
                    }
                }

                int serverIndex = 0;

                if (0 < *(int*)((byte*)instance + 784))
                {
                    P32<CServerInstance>* serverSlot = (P32<CServerInstance>*)((byte*)instance + 67364);
                    do
                    {
                        SetAutoReconnectMode(*serverSlot, reconnectMode);

                        serverIndex = (serverIndex + 1);

                        serverSlot = serverSlot + 1;
                    }
                    while (serverIndex < *(int*)((byte*)instance + 784));
                }

                ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
            }
        }
    }

    /// <summary>
    /// Calls bds, re-adds each stored element through bdu with its name and the connection data at
    /// element + 256, then replays the camera index table into the camera table. Takes no
    /// semaphore.
    /// </summary>
    internal static unsafe void ReloadServerList(CMultiServerInstance* instance)
    {
        bds(instance);

        int elementIndex = 0;

        if (0 < *(int*)((byte*)instance + 792))
        {
            byte* element = (byte*)instance + 34084;
            do
            {
                bdu(instance, (sbyte*)element, (stConnectionInfo*)(element + 256));

                elementIndex = (elementIndex + 1);

                element = element + 1032;
            }
            while (elementIndex < *(int*)((byte*)instance + 792));
        }

        int cameraIndex = 0;

        if (0 < *(int*)((byte*)instance + 796))
        {
            int* indexEntry = (int*)((byte*)instance + 67108);
            do
            {
                // AddCameraEntry checks each pair against the server count at 784 as it stands
                // after the bdu calls. Pairs failing that check or the 32-entry limit are dropped
                // without notice.
                AddCameraEntry(instance, indexEntry[0], indexEntry[1]);

                cameraIndex = (cameraIndex + 1);

                indexEntry = indexEntry + 2;
            }
            while (cameraIndex < *(int*)((byte*)instance + 796));
        }
    }

    /// <summary>
    /// Clears both autologin flags, disconnects every server and starts monitoring on it. It then
    /// restarts the servers under the same conditions as ReconnectIfNeeded, all while the semaphore
    /// is held.
    /// </summary>
    internal static unsafe void StopAutologin(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            // Byte 781 gates this as in ApplyAutologinMode: before StartAllServers has run, only
            // the semaphore is released.
            if (*((byte*)instance + 781) == 0)
            {
                ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
            }
            else
            {
                *((byte*)instance + 802) = 0;

                *((byte*)instance + 801) = 0;

                int serverIndex = 0;

                if (0 < *(int*)((byte*)instance + 784))
                {
                    P32<CServerInstance>* serverSlot = (P32<CServerInstance>*)((byte*)instance + 67364);
                    do
                    {
                        Disconnect(*serverSlot);

                        StartMonitoring(*serverSlot);

                        serverIndex = (serverIndex + 1);

                        serverSlot = serverSlot + 1;
                    }
                    while (serverIndex < *(int*)((byte*)instance + 784));
                }

                // The restart runs while the semaphore is still held, so RestartServers and any
                // StartAllServers call it makes run under this lock.
                if (*(int*)((byte*)instance + 784) != 1 || *(int*)((byte*)instance + 792) != 1)
                {
                    if (*(int*)((byte*)instance + 792) > 0)
                    {
                        bej(instance);

                        RestartServers(instance);
                    }
                }

                ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
            }
        }
    }
}
