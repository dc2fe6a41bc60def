using System;
using System.Windows.Forms;

namespace ElsaLix
{
    /// <summary>
    /// The PlaybackForm members the form's code calls and the decompiled file does not hold. The
    /// native buffers come from the client's pool: four slots, their frame times, the export range.
    /// </summary>
    public partial class PlaybackForm
    {
        /// <summary>
        /// Each per-slot array has four entries, one for each playback slot. m_nCamIdx starts at -1
        /// in every slot, which the load, name and file-name code treat as no camera. The path
        /// buffer is only filled when a path is given. The video callback handle is aimed at this
        /// form before InitializeComponent runs, so it already exists when Load binds the windows
        /// and starts the playback thread.
        /// </summary>
        public unsafe PlaybackForm(bool bEmbeddedMode, sbyte* pInstalledPath, CMultiPlaybackViewer* pMultiPlaybackViewer)
        {
            this.m_bEmbeddedMode = bEmbeddedMode;
            this.m_pMultiPlaybackViewer = pMultiPlaybackViewer;
            this.m_pInstalledPath = (sbyte*)Module1.cvj(260u);
            if (pInstalledPath != null)
            {
                // The copy is bounded by the same 260-byte size the buffer was requested with.
                Module1.strcpy_s(this.m_pInstalledPath, 260u, pInstalledPath);
            }
            // -1 fails the >= 0 checks in PlaybackForm_Load, JumpToDateTime and FillCameraInfo, so
            // a slot without a camera is skipped there.
            this.m_nCamIdx = new int[4] { -1, -1, -1, -1 };
            this.m_pCurrentFrameTime = new CVstTime*[4];
            this.m_pVideoDisplaySystem = new CVideoDisplaySystem*[4];
            this.m_hBigVideoWnd = new HWND__*[4];
            for (int i = 0; i < 4; i++)
            {
                // Each slot keeps its own last shown frame time. PlaybackThread compares an
                // incoming frame's UTC with it to drop repeats, and RefreshFrameTime shows it.
                this.m_pCurrentFrameTime[i] = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            }
            this.m_pCurrentDay = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pDisplayTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pExportStartTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pExportEndTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            // Room is made for 32 camera elements. FillCameraInfo indexes them by m_nCamIdx,
            // bounded by m_nCameraCount.
            this.m_pCameraElement = (stPlaybackCameraElement*)Module1.cvj((uint)(32 * sizeof(stPlaybackCameraElement)));
            this.m_pServerInfo = (stServerInfo*)Module1.cvj(1024u); // the SDK's stServerInfo is 460 bytes
            // This four-byte buffer is handed to the viewer through SetPercentVariable in
            // PlaybackForm_Load.
            this.m_pCurrentProgress = (byte*)Module1.cvj(4u);
            this.m_pScreenshotTools = Module1.CreateScreenshotTools();
            // The initial count of 1 and maximum of 1 make the semaphore a single lock. It is
            // shared by the image export and OnVideoCallback, which both touch the screenshot
            // tools.
            this.m_hSemaphore = (void*)Module1.CreateSemaphoreW(0, 1, 1, 0);
            this.m_oFormPositionManager = new CFormPositionManager();
            this.m_nWndPos = 0;
            for (int i = 0; i < 4; i++)
            {
                // There is one display system per slot. A fifth, created next, serves the
                // screenshot window that Load attaches.
                this.m_pVideoDisplaySystem[i] = NewDisplaySystem();
            }
            this.m_pVideoDisplaySystem2 = NewDisplaySystem();
            this.m_pVideoCallback = Module1.AllocateCallbackHandle((CVideoCallback*)Module1.cvj(4u));
            // The callback handle targets this form. PlaybackThread delivers chosen frames through
            // it with VideoCallbackTrampoline.
            Module1.SetHandleTarget((GCHandleHolder*)this.m_pVideoCallback->m_pHandle, this);
            // The same quality value is used for the screenshot format at load and for the video
            // export.
            this.m_nCurrentQuality = 80;
            this.UiActionDelegate = new OnUiAction(this.UiAction);
            this.InitializeComponent();
        }

        /// <summary>
        /// nInitCheck becomes 1 only when VVDSCreate returns a positive ID. An ID of 0 or -3 leaves
        /// it 0.
        /// </summary>
        private static unsafe CVideoDisplaySystem* NewDisplaySystem()
        {
            CVideoDisplaySystem* p = (CVideoDisplaySystem*)Module1.cvj(12u);
            p->nID = Module1.VVDSCreate();
            p->nInitCheck = (sbyte)(p->nID > 0 ? 1 : 0);
            return p;
        }

        /// <summary>
        /// The frame-pacing thread. ReleaseResources joins it and then clears it.
        /// </summary>
        private System.Threading.Thread m_oPlaybackThread;
        /// <summary>
        /// This lock is held by the playback thread for a whole pass. It is also taken by every
        /// handler that seeks or starts an export, so the slots never move in the middle of a pass.
        /// </summary>
        private readonly object m_oSeekLock = new object();
        /// <summary>
        /// When set under the lock, the thread's next pass drops the frames it holds and zeroes the
        /// sync helper's last frame times. The thread then clears the flag.
        /// </summary>
        private bool m_bSeekDone;

        // Centred on a smaller owner (Mono doesn't clamp), kept on the screen as Windows does.
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Only the left and top edges are clamped. A form at (-40, 15) moves to (0, 15), while
            // one that overflows at the right or bottom is left as it is.
            this.Location = new System.Drawing.Point(Math.Max(this.Left, 0), Math.Max(this.Top, 0));
        }

        /// <summary>
        /// Skin, the slots' video windows, the dialog and progress for the log downloader, the
        /// cameras; then the initial camera is opened at the current hour, its day's log asked
        /// for, and the thread that paces the slots' frames started.
        /// </summary>
        private unsafe void PlaybackForm_Load(object sender, EventArgs e)
        {
            this.LoadOemSkin();
            for (int i = 0; i < 4; i++)
            {
                // Every slot's video window from the dialog is bound to that slot's display system
                // before the playback thread starts drawing into it.
                Module1.AddVideoWindow(this.m_pVideoDisplaySystem[i], (HWND__*)this.UIPlaybackDlg1.GetVideoWnd(i).ToPointer());
            }
            Module1.AddVideoWindow(this.m_pVideoDisplaySystem2, (HWND__*)this.UIPlaybackDlg1.GetScreenshotWnd().ToPointer());
            Module1.SetScreenshotFormat(this.m_pScreenshotTools, 0, 0, this.m_nCurrentQuality);
            // The viewer is given the dialog and the progress buffer before the thread starts.
            Module1.SetPlaybackDialog(this.m_pMultiPlaybackViewer, this.UIPlaybackDlg1);
            Module1.SetPercentVariable(this.m_pMultiPlaybackViewer, this.m_pCurrentProgress);
            // m_bLoaded is set before ResizeInternal and LockUnavailableCameras run.
            this.m_bLoaded = true;
            this.ResizeInternal();
            this.LockUnavailableCameras();
            // With the initial index of -1 in the active slot, FillUserInterface is skipped.
            if (this.m_nCamIdx[this.m_nWndPos] >= 0 && this.m_nCamIdx[this.m_nWndPos] < this.m_nCameraCount)
            {
                this.FillUserInterface();
            }
            this.m_oPlaybackThread = new System.Threading.Thread(this.PlaybackThread);
            // As a background thread it does not keep the process alive. The loop still stops on
            // m_bClosing.
            this.m_oPlaybackThread.IsBackground = true;
            this.m_oPlaybackThread.Start();
            this.timer1.Start();
            this.panelHider.Visible = false;
        }

        /// <summary>
        /// The slots' frames are pulled and handed on in the order and at the pace the sync helper
        /// gives; an active slot with nothing recorded at its position reports an empty frame. The
        /// frames still held when the slots are moved to another time are from before: dropped.
        /// </summary>
        private unsafe void PlaybackThread()
        {
            // The sync helper is read at a fixed offset inside the multi-viewer. Each slot's
            // playback viewer pointer is also read from the multi-viewer, with a fixed stride per
            // slot.
            CPlaybackSyncHelper* pSync = (CPlaybackSyncHelper*)((byte*)this.m_pMultiPlaybackViewer + 6248);
            // pFrames holds at most one pending frame per slot across passes. nSizes keeps width
            // and height pairs. nExport keeps status and size pairs at indices 0 to 7 and UTC
            // times at 8 to 11. For slot 2 that means width and height at 4 and 5, status and size
            // at 4 and 5, and UTC at 10.
            byte*[] pFrames = new byte*[4];
            int[] nSizes = new int[8];
            long[] nExport = new long[12];
            while (!this.m_bClosing)
            {
                uint nSleep = 0;
                lock (this.m_oSeekLock)
                {
                    // This runs only after a seek or export start. Frames pulled before it belong
                    // to the old position, so they are released before new ones are pulled.
                    for (int i = 0; this.m_bSeekDone && i < 4; i++)
                    {
                        if (pFrames[i] != null)
                        {
                            Module1.PlaybackReleaseFrame((CVstPlaybackViewer*)*(int*)((byte*)this.m_pMultiPlaybackViewer + i * 1044 + 2076), pFrames[i]);
                            pFrames[i] = null;
                        }
                        pSync->nLastFrameTime[i] = 0;
                    }
                    this.m_bSeekDone = false;
                    for (int i = 0; i < 4; i++)
                    {
                        CVstPlaybackViewer* pViewer = (CVstPlaybackViewer*)*(int*)((byte*)this.m_pMultiPlaybackViewer + i * 1044 + 2076);
                        // A slot that already holds a frame, or is inactive, is not asked for
                        // another. Each slot therefore queues only one frame.
                        if (pFrames[i] != null || !Module1.IsSlotActive(this.m_pMultiPlaybackViewer, i))
                        {
                            continue;
                        }
                        byte* pFrame = null;
                        int nW = 0, nH = 0, nFlags = 0, nStatus = 0, nObjects = 0;
                        long nSize = 0, nUtc = 0;
                        // A frame whose UTC equals the slot's last shown time repeats what is on
                        // screen, so it is released at once.
                        if (Module1.PlaybackGetNextFrame(pViewer, &pFrame, &nW, &nH, &nFlags, &nStatus, &nSize, &nUtc, null, &nObjects) && nUtc == *(long*)((byte*)this.m_pCurrentFrameTime[i] + 240))
                        {
                            Module1.PlaybackReleaseFrame(pViewer, pFrame);
                        }
                        else if (pFrame != null)
                        {
                            pFrames[i] = pFrame;
                            nSizes[i * 2] = nW;
                            nSizes[i * 2 + 1] = nH;
                            nExport[i * 2] = nStatus;
                            nExport[i * 2 + 1] = nSize;
                            nExport[8 + i] = nUtc;
                            // The sync helper learns each slot's camera time, and from these it
                            // picks which slot's frame is due and how long to wait.
                            Module1.SyncHelperUpdateUTCFromCamera(pSync, i, nUtc);
                        }
                        else if (Module1.PlaybackIsConnected(pViewer) && *(long*)((byte*)this.m_pCurrentFrameTime[i] + 240) != 0)
                        {
                            this.OnVideoCallback(i, null, 0, 0, 0, 0, 0, 0, 0, null, 0);
                        }
                    }
                    int nIdx = -1;
                    long nResync = 0;
                    // With no enabled camera, nIdx stays -1, nothing is delivered and the sleep
                    // stays at its 20 ms floor.
                    if (pSync->nEnabledCamCount > 0)
                    {
                        Module1.SyncHelperCalculateWaitingTime(pSync, &nSleep, &nIdx, &nResync);
                    }
                    if (nIdx >= 0 && pFrames[nIdx] != null)
                    {
                        // The chosen slot's frame goes out through the callback handle, with the
                        // helper's current time as the sync time. The frame is released once the
                        // call returns.
                        Module1.VideoCallbackTrampoline(this.m_pVideoCallback, nIdx, pFrames[nIdx], nSizes[nIdx * 2], nSizes[nIdx * 2 + 1], 0, (int)nExport[nIdx * 2], nExport[nIdx * 2 + 1], nExport[8 + nIdx], Module1.SyncHelperGetCurrentTime(pSync), null, 0);
                        Module1.PlaybackReleaseFrame((CVstPlaybackViewer*)*(int*)((byte*)this.m_pMultiPlaybackViewer + nIdx * 1044 + 2076), pFrames[nIdx]);
                        pFrames[nIdx] = null;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        // Frames held for slots whose last frame time the helper has zeroed, or
                        // that have become inactive, are released instead of being shown late.
                        if (pFrames[i] != null && (pSync->nLastFrameTime[i] == 0 || !Module1.IsSlotActive(this.m_pMultiPlaybackViewer, i)))
                        {
                            Module1.PlaybackReleaseFrame((CVstPlaybackViewer*)*(int*)((byte*)this.m_pMultiPlaybackViewer + i * 1044 + 2076), pFrames[i]);
                            pFrames[i] = null;
                        }
                    }
                    // A nonzero resync time from the helper moves every slot. This happens while
                    // the lock is still held, so no handler interleaves with it.
                    if (nResync != 0)
                    {
                        Module1.SeekAllSlots(this.m_pMultiPlaybackViewer, nResync);
                    }
                }
                // The sleep happens outside the lock so UI handlers can take it. A wait of 5 ms
                // from the helper becomes 20 ms; a wait of 40 ms stays 40 ms.
                Module1.Sleep(nSleep < 20 ? 20 : nSleep);
            }
        }

        private void PlaybackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set first so the thread's loop ends on its next check.
            this.m_bClosing = true;
            this.ReleaseResources();
        }

        private unsafe void ReleaseResources()
        {
            this.m_bClosing = true;
            // Joining in 20 ms steps while pumping messages keeps the window responsive while the
            // thread finishes its current pass and sleep.
            while (this.m_oPlaybackThread != null && !this.m_oPlaybackThread.Join(20))
            {
                Application.DoEvents();
            }
            this.m_oPlaybackThread = null;
            if (this.m_pMultiPlaybackViewer != null)
            {
                // Slots are released only after the thread has stopped, so it cannot pull from
                // them.
                Module1.ReleaseAllSlots(this.m_pMultiPlaybackViewer);
            }
            if (this.m_pScreenshotTools != null && this.m_pScreenshotTools->nInitCheck != 0)
            {
                Module1.VSMDelete(this.m_pScreenshotTools->nID);
                // Clearing nInitCheck makes a later call skip VSMDelete.
                this.m_pScreenshotTools->nInitCheck = 0;
            }
        }

        /// <summary>Names of the cameras shown in the four slots.</summary>
        private unsafe void FillCameraInfo()
        {
            // One 256-byte buffer is reused for all four slots. It is cleared each time so an
            // empty slot name leaves no earlier text.
            sbyte* pCameraName = stackalloc sbyte[256];
            for (int i = 0; i < 4; i++)
            {
                int nCamIdx = this.m_nCamIdx[i];
                *pCameraName = 0;
                Module1.SetSlotCameraName(this.m_pMultiPlaybackViewer, i, pCameraName, 256);
                // Server "Lobby" with camera name "Door" gives "Lobby - Door". An empty camera
                // name gives "Lobby", and an index outside 0 to m_nCameraCount gives "".
                string sName = (nCamIdx >= 0 && nCamIdx < this.m_nCameraCount) ? new string(this.m_pCameraElement[nCamIdx].szServerName) + (*pCameraName != 0 ? " - " + new string(pCameraName) : "") : "";
                this.UIPlaybackDlg1.SetCameraName(i, sName);
            }
        }

        private unsafe void ResizeAllVideos()
        {
            for (int i = 0; i < 4; i++)
            {
                if (this.m_pVideoDisplaySystem[i] != null)
                {
                    Module1.ResizeAllWindows(this.m_pVideoDisplaySystem[i]);
                }
            }
        }

        private unsafe void FillWithBlack(bool bVideos, bool bScreenshot)
        {
            for (int i = 0; bVideos && i < 4; i++)
            {
                if (this.m_pVideoDisplaySystem[i] != null)
                {
                    Module1.FillWithBlack(this.m_pVideoDisplaySystem[i]);
                }
            }
            if (bScreenshot && this.m_pScreenshotTools != null)
            {
                Module1.SetAsBlack(this.m_pScreenshotTools);
            }
        }

        private unsafe void UIPlaybackDlg1_SplitChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (this.m_pMultiPlaybackViewer != null)
            {
                // The split mode is passed on before the windows are resized to the new layout.
                Module1.SetSplitMode(this.m_pMultiPlaybackViewer, (int)e.nParam1);
            }
            this.ResizeAllVideos();
        }

        /// <summary>The file the user chooses to save to, null when cancelled.</summary>
        private string AskFileName(string sFilter, string sExtension)
        {
            using (SaveFileDialog oDialog = new SaveFileDialog())
            {
                oDialog.Filter = sFilter;
                oDialog.DefaultExt = sExtension;
                // The default name uses the active slot's camera index plus one: index 2 gives
                // "Camera3.jpg", and -1 gives "Camera0.jpg".
                oDialog.FileName = "Camera" + (this.m_nCamIdx[this.m_nWndPos] + 1).ToString() + "." + sExtension;
                return (oDialog.ShowDialog(this) == DialogResult.OK) ? oDialog.FileName : null;
            }
        }

        /// <summary>The screenshot, as zoomed, is saved to the file the user chooses.</summary>
        private unsafe void UIPlaybackDlg1_ButtonExportImage(object sender, EventArgs e)
        {
            string sFile = this.AskFileName("JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png", "jpg");
            if (sFile == null)
            {
                return;
            }
            bool bSaved = false;
            // The infinite wait keeps the save from overlapping OnVideoCallback replacing the
            // screenshot frame. The semaphore is released right after the save.
            if (Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                // The path is encoded in the system default code page with a terminating zero for
                // the native call.
                fixed (byte* pName = System.Text.Encoding.Default.GetBytes(sFile + "\0"))
                {
                    bSaved = Module1.SaveScreenshotFile(this.m_pScreenshotTools, (sbyte*)pName);
                }
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
            if (!bSaved)
            {
                this.UIPlaybackDlg1.ShowMessageBox("Export Image", "The image could not be saved to " + sFile + ".", 2);
            }
        }

        /// <summary>
        /// The first press marks the start of the video to export at the active slot's frame, the
        /// second its end; then the file is chosen and the export runs with its progress shown.
        /// </summary>
        private unsafe void UIPlaybackDlg1_ButtonExportVideo(object sender, EventArgs e)
        {
            // The active slot's last shown frame time marks either the start or the end.
            long nTime = *(long*)((byte*)this.m_pCurrentFrameTime[this.m_nWndPos] + 240);
            if (!this.m_bExporting)
            {
                *(long*)((byte*)this.m_pExportStartTime + 240) = nTime;
                // A press while no frame has been shown stores a zero start and leaves export
                // unarmed.
                this.m_bExporting = nTime != 0;
                return;
            }
            // The second press always disarms. If the end is not later than the start, nothing is
            // exported and the next press starts over.
            this.m_bExporting = false;
            *(long*)((byte*)this.m_pExportEndTime + 240) = nTime;
            if (!Module1.IsLaterThan(this.m_pExportEndTime, this.m_pExportStartTime))
            {
                return;
            }
            string sFile = this.AskFileName("AVI (*.avi)|*.avi|All files (*.*)|*.*", "avi");
            if (sFile == null)
            {
                return;
            }
            // No frame counts for the export before it has started (one stopped as it ran left 1).
            this.m_nExportStatus = 0;
            this.m_pExportForm = new ExportForm(this.m_bEmbeddedMode);
            this.m_pExportForm.SetInstalledPath(this.m_pInstalledPath);
            CVstTime* pStart = this.m_pExportStartTime, pEnd = this.m_pExportEndTime;
            // The export form receives both ends as calendar fields read from the native time
            // objects.
            this.m_pExportForm.SetStartTime(Module1.GetYear(pStart), Module1.GetMonth(pStart), Module1.GetDay(pStart), Module1.GetHour(pStart), Module1.GetMinute(pStart), Module1.GetSecond(pStart), Module1.GetMillisecond(pStart));
            this.m_pExportForm.SetStopTime(Module1.GetYear(pEnd), Module1.GetMonth(pEnd), Module1.GetDay(pEnd), Module1.GetHour(pEnd), Module1.GetMinute(pEnd), Module1.GetSecond(pEnd), Module1.GetMillisecond(pEnd));
            // The export is started under the seek lock so the playback thread is not mid-pass
            // when the slot's position changes.
            lock (this.m_oSeekLock)
            {
                fixed (byte* pName = System.Text.Encoding.Default.GetBytes(sFile + "\0"))
                {
                    Module1.ExportSlotVideo(this.m_pMultiPlaybackViewer, this.m_nWndPos, *(long*)((byte*)pStart + 240), *(long*)((byte*)pEnd + 240), (sbyte*)pName, this.m_bMustShowBoxes, this.m_bMustShowTimestamp, this.m_nCurrentQuality, this.m_nCurrentResolution, 0);
                }
                // Frames count for the export once it has started: those pulled before carry the
                // slot's status from before (an earlier export's) and are dropped, as after a seek.
                this.m_bSeekDone = true;
                this.m_nExportStatus = 1;
            }
            // ShowDialog blocks here while progress arrives through OnVideoCallback and
            // BeginInvoke.
            this.m_pExportForm.ShowDialog(this);
            // The export moved the active slot: every slot goes on from the time they play at.
            lock (this.m_oSeekLock)
            {
                Module1.SaveSlotFrame(this.m_pMultiPlaybackViewer, this.m_nWndPos);
                Module1.SeekAllSlots(this.m_pMultiPlaybackViewer, Module1.SyncHelperGetCurrentTime((CPlaybackSyncHelper*)((byte*)this.m_pMultiPlaybackViewer + 6248)));
                this.m_bSeekDone = true;
            }
            // The form is cleared after disposal so OnVideoCallback and the posted progress
            // delegate stop touching it.
            this.m_pExportForm.Dispose();
            this.m_pExportForm = null;
        }

        /// <summary>
        /// Moves every slot to the local date and time given (milliseconds into the day).
        /// </summary>
        private unsafe void JumpToDateTime(int nYear, int nMonth, int nDay, int nMilliseconds)
        {
            // Midnight local plus nMilliseconds. For example, 45,000,000 ms gives 12:30:00 local
            // on the given date.
            DateTime oLocal = new DateTime(nYear, nMonth, nDay, 0, 0, 0, DateTimeKind.Local).AddMilliseconds(nMilliseconds);
            long nUtcTime = oLocal.ToUniversalTime().ToFileTimeUtc();
            // The day change is tested in local time against the previous value before that value
            // is overwritten on the next line.
            bool bDayChanged = DateTime.FromFileTimeUtc(*(long*)((byte*)this.m_pCurrentDay + 240)).ToLocalTime().Date != oLocal.Date;
            *(long*)((byte*)this.m_pCurrentDay + 240) = nUtcTime;
            if (this.m_pMultiPlaybackViewer != null)
            {
                lock (this.m_oSeekLock)
                {
                    Module1.SeekAllSlots(this.m_pMultiPlaybackViewer, nUtcTime);
                    this.m_bSeekDone = true;
                }
                // The log is asked for again only on a new day or when m_bMustReloadLog is set,
                // and only if the active slot has a camera.
                if ((bDayChanged || this.m_bMustReloadLog) && this.m_nCamIdx[this.m_nWndPos] >= 0)
                {
                    this.RequestLogFile(this.m_pCurrentDay, true, false, true, true);
                }
            }
        }

        private unsafe void RefreshFrameTime()
        {
            for (int i = 0; i < 4; i++)
            {
                CVstTime* pTime = this.m_pCurrentFrameTime[i];
                // A zero time shows as empty. Hour 9, minute 5, second 3 and millisecond 7 show as
                // "09:05:03.007".
                string sTime = (*(long*)((byte*)pTime + 240) == 0) ? "" : string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", Module1.GetHour(pTime), Module1.GetMinute(pTime), Module1.GetSecond(pTime), Module1.GetMillisecond(pTime));
                this.UIPlaybackDlg1.SetFrameTime(i, sTime);
            }
        }

        /// <summary>
        /// The screenshot's format follows the resolution (full, half, quarter of the frame) and
        /// quality chosen, with or without boxes and time stamp; then it is painted.
        /// </summary>
        private unsafe void CreateAndPaintScreenshot(bool bForce)
        {
            this.m_bMustResetScreenshotWnd = bForce;
            // The resolution is clamped to 0 to 2, giving a divider of 1, 2 or 4. A 1920 by 1080
            // frame at resolution 1 becomes 960 by 540. Resolution 5 acts as 2 and gives 480 by
            // 270; a negative value acts as 0.
            int nDivider = 1 << Math.Max(0, Math.Min(this.m_nCurrentResolution, 2));
            Module1.SetScreenshotFormat(this.m_pScreenshotTools, this.m_nCurrentWidth / nDivider, this.m_nCurrentHeight / nDivider, this.m_nCurrentQuality);
            Module1.SetIncludeColorRects(this.m_pScreenshotTools, this.m_bMustShowBoxes);
            Module1.SetIncludeTimestamp(this.m_pScreenshotTools, this.m_bMustShowTimestamp);
            this.PaintScreenshot(bForce);
        }

        /// <summary>The zoomed screenshot goes to the screenshot window.</summary>
        private unsafe void PaintScreenshot(bool bForce)
        {
            int nWidth = 0, nHeight = 0;
            byte* pFrame = Module1.GetZoomedFrame(this.m_pScreenshotTools, &nWidth, &nHeight);
            // The zoomed frame is fetched either way but drawn only while the screenshot window is
            // visible or when forced.
            if (pFrame == null || !(this.m_bScreenshotVisible || bForce))
            {
                return;
            }
            Module1.DrawRGB24(this.m_pVideoDisplaySystem2, pFrame, nWidth, nHeight, 0, 0, nWidth, nHeight, (uint)nWidth, (uint)nHeight, 15u);
        }

        /// <summary>
        /// A frame of slot nPos, in the order the sync helper gives (the playback thread): it is
        /// drawn in the slot's window and its time kept for the time display; while the screenshot
        /// window is hidden, the active slot's frame is the screenshot to be. A null frame means
        /// nothing is recorded at the slot's position. The export's progress is shown.
        /// </summary>
        public unsafe void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, long nUtcSyncTime, stObjectElement* pObjectArray, int nObjectCount)
        {
            // This runs on the playback thread, either directly for null frames or through the
            // trampoline. Positions outside 0 to 3 are ignored.
            if (this.m_bClosing || nPos < 0 || nPos >= 4)
            {
                return;
            }
            *(long*)((byte*)this.m_pCurrentFrameTime[nPos] + 240) = (pBuffer == null) ? 0 : nUtcTime;
            this.m_bLastFrameNull = this.m_bCurrentFrameNull;
            this.m_bCurrentFrameNull = pBuffer == null;
            this.m_nCurrentFrameFlags = nFrameFlags;
            if (pBuffer == null)
            {
                Module1.FillWithBlack(this.m_pVideoDisplaySystem[nPos]);
            }
            else
            {
                Module1.DrawYV12(this.m_pVideoDisplaySystem[nPos], pBuffer, nWidth, nHeight, 0, 0, nWidth, nHeight, (uint)nWidth, (uint)nHeight, 15u);
                // Only the active slot feeds the screenshot, only while its window is hidden, and
                // only while holding the semaphore shared with the image export.
                if (nPos == this.m_nWndPos && !this.m_bScreenshotVisible && Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
                {
                    // The buffer holds three bytes per pixel: 640 by 480 needs 921,600 bytes.
                    byte[] oRgb = new byte[nWidth * nHeight * 3];
                    fixed (byte* pRgb = oRgb)
                    {
                        Module1.YV12toRgb24(pRgb, pBuffer, nWidth, nHeight);
                        // The UTC file time is turned into local time and re-expressed as 100 ns
                        // units since 1601, the form SetOriginalFrameWithTime is given.
                        long nLocalTime = DateTime.FromFileTimeUtc(nUtcTime).ToLocalTime().Ticks - new DateTime(1601, 1, 1).Ticks;
                        Module1.SetOriginalFrameWithTime(this.m_pScreenshotTools, pRgb, nWidth, nHeight, nLocalTime, null, 0, nWidth, nHeight);
                    }
                    this.m_nCurrentWidth = nWidth;
                    this.m_nCurrentHeight = nHeight;
                    this.m_nLastScreenshotWndPos = nPos;
                    Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
                }
            }
            this.m_nExportByteCount = nExportFileSize;
            // Progress is reported only for the active slot's real frames after the export has
            // started with status 1. The first nonzero status is stored, so any status other than
            // 1 stops further updates.
            if (this.m_pExportForm != null && nPos == this.m_nWndPos && this.m_nExportStatus == 1 && nExportStatus != 0 && pBuffer != null)
            {
                this.m_nExportStatus = nExportStatus;
                // Only the pointer is captured, so the UI thread reads the slot's time as it
                // stands when the delegate runs.
                CVstTime* pTime = this.m_pCurrentFrameTime[nPos];
                this.BeginInvoke((MethodInvoker)delegate { if (this.m_pExportForm != null) this.UpdateExportProgress(pTime, nExportFileSize, nExportStatus); });
            }
            try
            {
                // Posted, not waited for: the window may be closing while the frame comes.
                this.BeginInvoke((MethodInvoker)this.RefreshFrameTimeFromCallback);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
