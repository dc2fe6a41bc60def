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
        public unsafe PlaybackForm(bool bEmbeddedMode, sbyte* pInstalledPath, CMultiPlaybackViewer* pMultiPlaybackViewer)
        {
            this.m_bEmbeddedMode = bEmbeddedMode;
            this.m_pMultiPlaybackViewer = pMultiPlaybackViewer;
            this.m_pInstalledPath = (sbyte*)Module1.cvj(260u);
            if (pInstalledPath != null)
            {
                Module1.strcpy_s(this.m_pInstalledPath, 260u, pInstalledPath);
            }
            this.m_nCamIdx = new int[4] { -1, -1, -1, -1 };
            this.m_pCurrentFrameTime = new CVstTime*[4];
            this.m_pVideoDisplaySystem = new CVideoDisplaySystem*[4];
            this.m_hBigVideoWnd = new HWND__*[4];
            for (int i = 0; i < 4; i++)
            {
                this.m_pCurrentFrameTime[i] = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            }
            this.m_pCurrentDay = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pDisplayTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pExportStartTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pExportEndTime = (CVstTime*)Module1.cvj((uint)sizeof(CVstTime));
            this.m_pCameraElement = (stPlaybackCameraElement*)Module1.cvj((uint)(32 * sizeof(stPlaybackCameraElement)));
            this.m_pServerInfo = (stServerInfo*)Module1.cvj(1024u); // the SDK's stServerInfo is 460 bytes
            this.m_pCurrentProgress = (byte*)Module1.cvj(4u);
            this.m_pScreenshotTools = Module1.CreateScreenshotTools();
            this.m_hSemaphore = (void*)Module1.CreateSemaphoreW(0, 1, 1, 0);
            this.m_oFormPositionManager = new CFormPositionManager();
            this.m_nWndPos = 0;
            this.InitializeComponent();
        }

        private unsafe void PlaybackForm_Load(object sender, EventArgs e)
        {
            if (this.m_pMultiPlaybackViewer != null)
            {
                Module1.SetPlaybackDialog(this.m_pMultiPlaybackViewer, this.UIPlaybackDlg1);
            }
            this.UIPlaybackDlg1.SetDateToday();
            this.FillCameraInfo();
            this.m_bLoaded = true;
        }

        private void PlaybackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_bClosing = true;
            this.ReleaseResources();
        }

        private unsafe void ReleaseResources()
        {
            if (this.m_pMultiPlaybackViewer != null)
            {
                Module1.ReleaseAllSlots(this.m_pMultiPlaybackViewer);
            }
            if (this.m_pScreenshotTools != null && this.m_pScreenshotTools->nInitCheck != 0)
            {
                Module1.VSMDelete(this.m_pScreenshotTools->nID);
                this.m_pScreenshotTools->nInitCheck = 0;
            }
        }

        /// <summary>Names of the cameras shown in the four slots.</summary>
        private unsafe void FillCameraInfo()
        {
            for (int i = 0; i < 4; i++)
            {
                int nCamIdx = this.m_nCamIdx[i];
                string sName = (nCamIdx >= 0 && nCamIdx < this.m_nCameraCount) ? new string(this.m_pCameraElement[nCamIdx].szServerName) : "";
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
                Module1.SetSplitMode(this.m_pMultiPlaybackViewer, (int)e.nParam1);
            }
            this.ResizeAllVideos();
        }

        private unsafe void UIPlaybackDlg1_ButtonExportImage(object sender, EventArgs e)
        {
            if (this.m_pMultiPlaybackViewer != null)
            {
                Module1.SaveSlotFrame(this.m_pMultiPlaybackViewer, this.m_nWndPos);
            }
        }

        private void UIPlaybackDlg1_ButtonExportVideo(object sender, EventArgs e)
        {
            this.m_bExporting = !this.m_bExporting;
        }

        /// <summary>
        /// Moves every slot to the local date and time given (milliseconds into the day).
        /// </summary>
        private unsafe void JumpToDateTime(int nYear, int nMonth, int nDay, int nMilliseconds)
        {
            DateTime oLocal = new DateTime(nYear, nMonth, nDay, 0, 0, 0, DateTimeKind.Local).AddMilliseconds(nMilliseconds);
            long nUtcTime = oLocal.ToUniversalTime().ToFileTimeUtc();
            *(long*)((byte*)this.m_pCurrentDay + 240) = nUtcTime;
            if (this.m_pMultiPlaybackViewer != null)
            {
                Module1.SeekAllSlots(this.m_pMultiPlaybackViewer, nUtcTime);
            }
        }

        private unsafe void RefreshFrameTime()
        {
            for (int i = 0; i < 4; i++)
            {
                CVstTime* pTime = this.m_pCurrentFrameTime[i];
                string sTime = (*(long*)((byte*)pTime + 240) == 0) ? "" : string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", Module1.GetYear(pTime), Module1.GetMonth(pTime), Module1.GetDay(pTime), Module1.GetHour(pTime), Module1.GetMinute(pTime), Module1.GetSecond(pTime));
                this.UIPlaybackDlg1.SetFrameTime(i, sTime);
            }
        }

        private void CreateAndPaintScreenshot(bool bForce)
        {
            this.m_bMustResetScreenshotWnd = bForce;
            this.PaintScreenshot(bForce);
        }

        private void PaintScreenshot(bool bForce)
        {
            this.UIPlaybackDlg1.GetScreenshotWnd();
        }

        /// <summary>
        /// A frame of slot nPos from the playback viewer (the native callback thread): its time is
        /// kept for the time display, which the UI thread refreshes.
        /// </summary>
        public unsafe void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, long nUtcSyncTime, stObjectElement* pObjectArray, int nObjectCount)
        {
            if (this.m_bClosing || nPos < 0 || nPos >= 4)
            {
                return;
            }
            *(long*)((byte*)this.m_pCurrentFrameTime[nPos] + 240) = nUtcTime;
            this.m_bCurrentFrameNull = pBuffer == null;
            this.m_nCurrentFrameFlags = nFrameFlags;
            this.m_nCurrentWidth = nWidth;
            this.m_nCurrentHeight = nHeight;
            this.m_nExportStatus = nExportStatus;
            this.m_nExportByteCount = nExportFileSize;
        }
    }
}
