/*
 * Hosts a playback window that replays recorded video from up to 32 registered cameras. Each
 * camera is assigned to one of several viewer slots in a native multi-slot viewer. The embedded
 * PlaybackDlg control raises events for camera, date, playback, zoom and export actions, and the
 * handlers turn these into Module1 calls on the viewer, the display systems and the screenshot
 * tools. Camera switches are queued through BeginInvoke and set m_bSwitching, so callback
 * refreshes are skipped while a switch runs. Screenshot painting is serialized by a native
 * semaphore. A 300 ms timer polls log downloads and the hourglass deadline.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

using VstPublicDelegates;
using VstPublicEnums;
using GalraRo;
using ClientInterface;




namespace ElsaLix
{
    public partial class PlaybackForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Timer timer1;
        private ClientInterface.PlaybackDlg UIPlaybackDlg1;
        private System.Windows.Forms.Panel panelHider;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Signature of queued UI actions: an action code plus one integer argument. UiAction
        /// handles code 1, which is a camera switch.
        /// </summary>
        delegate void OnUiAction(int nAction, int nParam1);
        /// <summary>
        /// InvokeSwitchCamera posts this delegate through BeginInvoke with action 1 and the camera
        /// index. UiAction has the matching signature.
        /// </summary>
        private OnUiAction UiActionDelegate;
        private ProgressForm m_pProgressForm;
        private ExportForm m_pExportForm;
        /// <summary>
        /// Native viewer that owns the per-window playback slots. Almost every connection, download
        /// and playback call is passed this pointer.
        /// </summary>
        private unsafe CMultiPlaybackViewer* m_pMultiPlaybackViewer;
        private unsafe CVideoDisplaySystem*[] m_pVideoDisplaySystem;
        /// <summary>
        /// Zoom and pan state of the screenshot window. Every handler that changes it holds
        /// m_hSemaphore while it calls into it and repaints.
        /// </summary>
        private unsafe CScreenshotToolsWrapper* m_pScreenshotTools;
        private unsafe CVideoDisplaySystem* m_pVideoDisplaySystem2;
        private unsafe CVideoCallback* m_pVideoCallback;
        private unsafe stColorRect* m_pColorRectArray;
        private CFormPositionManager m_oFormPositionManager;
        private unsafe sbyte* m_pInstalledPath;
        private unsafe sbyte* m_pTemporaryFileName;
        private Boolean m_bDownloadingLog;
        /// <summary>
        /// Single byte holding the log download progress. RequestLogFile resets it to 0, and
        /// timer1_Tick copies it into the progress dialog while m_bDownloadingLog is set.
        /// </summary>
        private unsafe byte* m_pCurrentProgress;
        private int m_nScreenshotWndWidth;
        private int m_nScreenshotWndHeight;
        private int m_nLastScreenshotWndPos;
        private Boolean m_bLoaded;
        private Boolean m_bClosing;
        /// <summary>
        /// Set by InvokeSwitchCamera before the switch is queued and cleared by UiAction after it
        /// finishes. While it is set, the callback refresh methods do nothing.
        /// </summary>
        private Boolean m_bSwitching;
        private Boolean m_bResizeBeginned;
        /// <summary>
        /// True when the registered cameras do not all share one server name, address and port, or
        /// when their camera numbers do not match their list positions. In this mode, changing
        /// window or camera marks the log for reloading.
        /// </summary>
        private Boolean m_bGroupMode;
        private int m_nCameraCount;
        /// <summary>
        /// Unmanaged array of camera records. AddCamera fills it, up to 32 entries, and
        /// m_nCameraCount holds the number of valid entries.
        /// </summary>
        private unsafe stPlaybackCameraElement* m_pCameraElement;
        private int m_nWndPos;
        /// <summary>
        /// Camera list index for each window position, with -1 meaning the slot has no camera.
        /// Indexed by m_nWndPos.
        /// </summary>
        private int[] m_nCamIdx;
        private Boolean m_bScreenshotVisible;
        private Boolean m_bMustResetScreenshotWnd;
        private Boolean m_bExporting;
        private long m_nExportByteCount;
        private Boolean m_bMustShowBoxes;
        private Boolean m_bMustShowTimestamp;
        /// <summary>
        /// Set when a switch or window change in group mode makes the loaded log outdated.
        /// RequestLogFile clears it when it shows its progress dialog.
        /// </summary>
        private Boolean m_bMustReloadLog;
        private Boolean m_bMustDownloadLog;
        private unsafe CVstTime* m_pCurrentDay;
        private unsafe CVstTime* m_pDisplayTime;
        private unsafe CVstTime*[] m_pCurrentFrameTime;
        private unsafe CVstTime* m_pExportStartTime;
        private unsafe CVstTime* m_pExportEndTime;
        private Boolean m_bSyncMode;
        private int m_nExportStatus;
        private unsafe stServerInfo* m_pServerInfo;
        private Boolean m_bCurrentFrameNull;
        private Boolean m_bLastFrameNull;
        private Boolean m_bLastFrameSyncMode;
        private int m_nCurrentFrameFlags;
        private int m_nCurrentWidth;
        private int m_nCurrentHeight;
        private int m_nCurrentResolution;
        private int m_nCurrentQuality;
        private string m_sMsgConnectionFailed1;
        private string m_sMsgConnectionFailed2;
        private string m_sMsgAccessRefused1;
        private string m_sMsgAccessRefused2;
        private string m_sLbProgressTitle;
        private string m_sLbProgressDescLocal;
        private string m_sLbProgressDescRemote;
        private string m_sLbProgressDescFormatting;
        private string m_sBtnCancel;
        private Boolean m_bShowHourglass;
        private uint m_nHourglassAutoHideTime;
        private Boolean m_bHourglassAutoHide;
        private Boolean m_bEmbeddedMode;
        private unsafe HWND__*[] m_hBigVideoWnd;
        private unsafe HWND__* m_hScreenshotWnd;
        /// <summary>
        /// Native semaphore that serializes screenshot creation, zooming and painting. Callers wait
        /// on it with no timeout, proceed only when the wait returns 0, and release one count
        /// afterwards.
        /// </summary>
        private unsafe void* m_hSemaphore;

        /// <summary>
        /// The timer ticks every 300 ms to drive timer1_Tick. panelHider is added before the
        /// dialog, so it sits above the dialog in z-order. Once the form has loaded, ResizeInternal
        /// stretches it to the full form size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UIPlaybackDlg1 = new ClientInterface.PlaybackDlg();
            this.panelHider = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UIPlaybackDlg1
            // 
            this.UIPlaybackDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.UIPlaybackDlg1.EmbeddedMode = true;
            this.UIPlaybackDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UIPlaybackDlg1.Location = new System.Drawing.Point(0, 0);
            this.UIPlaybackDlg1.MinimumSize = new System.Drawing.Size(600, 412);
            this.UIPlaybackDlg1.Name = "UIPlaybackDlg1";
            this.UIPlaybackDlg1.Size = new System.Drawing.Size(934, 703);
            this.UIPlaybackDlg1.TabIndex = 0;
            this.UIPlaybackDlg1.WndPosChanged += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_WndPosChanged);
            this.UIPlaybackDlg1.CheckShowDetectionBoxes += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowDetectionBoxes);
            this.UIPlaybackDlg1.ScreenshotWndRightClick += new VstPublicDelegates.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRightClick);
            this.UIPlaybackDlg1.ScreenshotVisibilityChanged += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_ScreenshotVisibilityChanged);
            this.UIPlaybackDlg1.ButtonRefresh += new System.EventHandler(this.UIPlaybackDlg1_ButtonRefresh);
            this.UIPlaybackDlg1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_ButtonCamera);
            this.UIPlaybackDlg1.Load += new System.EventHandler(this.UIPlaybackDlg1_Load);
            this.UIPlaybackDlg1.SliderQualityChanged += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_SliderQualityChanged);
            this.UIPlaybackDlg1.ButtonPlayback += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_ButtonPlayback);
            this.UIPlaybackDlg1.DateTimeChanged += new VstPublicDelegates.DayTimeEventHandler(this.UIPlaybackDlg1_DateTimeChanged);
            this.UIPlaybackDlg1.ButtonImageMove += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_ButtonImageMove);
            this.UIPlaybackDlg1.ComboResolutionChanged += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_ComboResolutionChanged);
            this.UIPlaybackDlg1.PrepareDateTimeChange += new System.EventHandler(this.UIPlaybackDlg1_PrepareDateTimeChange);
            this.UIPlaybackDlg1.CheckShowTimestamp += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowTimestamp);
            this.UIPlaybackDlg1.ScreenshotWndRectDrawn += new VstPublicDelegates.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRectDrawn);
            this.UIPlaybackDlg1.SplitChanged += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_SplitChanged);
            this.UIPlaybackDlg1.ButtonClose += new System.EventHandler(this.UIPlaybackDlg1_ButtonClose);
            this.UIPlaybackDlg1.ButtonExportImage += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportImage);
            this.UIPlaybackDlg1.FilterChanged += new System.EventHandler(this.UIPlaybackDlg1_FilterChanged);
            this.UIPlaybackDlg1.CameraSwitchFromLog += new VstPublicDelegates.SimpleEventHandler(this.UIPlaybackDlg1_CameraSwitchFromLog);
            this.UIPlaybackDlg1.ButtonExportVideo += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportVideo);
            // 
            // panelHider
            // 
            this.panelHider.Location = new System.Drawing.Point(0, 0);
            this.panelHider.Name = "panelHider";
            this.panelHider.Size = new System.Drawing.Size(185, 120);
            this.panelHider.TabIndex = 1;
            // 
            // PlaybackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(947, 702);
            this.Controls.Add(this.panelHider);
            this.Controls.Add(this.UIPlaybackDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 486);
            this.Name = "PlaybackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PlaybackForm";
            this.Load += new System.EventHandler(this.PlaybackForm_Load);
            this.ResizeBegin += new System.EventHandler(this.PlaybackForm_ResizeBegin);
            this.Move += new System.EventHandler(this.PlaybackForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlaybackForm_FormClosing);
            this.Resize += new System.EventHandler(this.PlaybackForm_Resize);
            this.ResizeEnd += new System.EventHandler(this.PlaybackForm_ResizeEnd);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only the count and the group flag are reset, and the record memory is left as it is. The
        /// next AddCamera call overwrites the entries from index 0.
        /// </summary>
        public void ClearCameraList()
        {
            this.m_bGroupMode = false;
            this.m_nCameraCount = 0;
        }

        /// <summary>
        /// Appends a camera record and returns false, without changing anything, once 32 records
        /// exist. Each string is copied into a 256-byte field. After the second or a later add, the
        /// new record is compared with the one just before it, and any difference sets group mode.
        /// </summary>
        unsafe public Boolean AddCamera(sbyte* pServerName, int nServerId, int nCamNo, Boolean bLocked, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword)
        {
            int i = this.m_nCameraCount, k;

            // Capacity check. Index i is both the slot to write and the count before the
            // increment.
            if (i < 32)
            {
                Module1.strcpy_s(this.m_pCameraElement[i].szServerName, 256, pServerName);
                this.m_pCameraElement[this.m_nCameraCount].nServerId = nServerId;
                this.m_pCameraElement[this.m_nCameraCount].nCamNo = nCamNo;
                this.m_pCameraElement[this.m_nCameraCount].bLocked = bLocked;
                this.m_pCameraElement[this.m_nCameraCount].nNetworkType = nNetworkType;
                Module1.strcpy_s(this.m_pCameraElement[this.m_nCameraCount].szAddress, 256, pAddress);
                this.m_pCameraElement[this.m_nCameraCount].nPort = nPort;
                Module1.strcpy_s(this.m_pCameraElement[this.m_nCameraCount].szUsername, 256, pUsername);
                Module1.strcpy_s(this.m_pCameraElement[this.m_nCameraCount].szPassword, 256, pPassword);

                // From here, i is the new count, so i - 1 is the record just written and i - 2 is
                // the record before it.
                i = ++this.m_nCameraCount;
                if (i > 1)
                {
                    k = 0;

                    // Compares the two server names byte by byte. The first difference sets group
                    // mode, and reaching the terminating zero on equal bytes means the names
                    // match.
                    do
                    {
                        sbyte d = this.m_pCameraElement[i - 1].szServerName[k];
                        sbyte e = this.m_pCameraElement[i - 2].szServerName[k];

                        if (d != e)
                        {
                            this.m_bGroupMode = true;
                            break;
                        }
                        else if (d == 0)
                        {
                            break;
                        }
                        else
                        {
                            k++;
                        }
                    }
                    while (true);

                    // Same byte-by-byte comparison for the address strings.
                    k = 0;

                    do
                    {
                        sbyte d = this.m_pCameraElement[i - 1].szAddress[k];
                        sbyte e = this.m_pCameraElement[i - 2].szAddress[k];

                        if (d != e)
                        {
                            this.m_bGroupMode = true;
                            break;
                        }
                        else if (d == 0)
                        {
                            break;
                        }
                        else
                        {
                            k++;
                        }
                    }
                    while (true);

                    if (this.m_pCameraElement[i - 1].nPort != this.m_pCameraElement[i - 2].nPort)
                    {
                        this.m_bGroupMode = true;
                    }
                    // Checks the camera number against the new record's own index. For example,
                    // cameras added with numbers 0, 1, 2 from one server keep group mode false. If
                    // the second camera instead has number 5, then 5 != 1, and group mode turns
                    // on. It stays on until ClearCameraList runs or a list restarts with one
                    // camera.
                    if (nCamNo != (this.m_nCameraCount - 1))
                    {
                        this.m_bGroupMode = true;
                    }
                }
                else
                {
                    // Reached only when this is the first record, so a one-camera list is never in
                    // group mode.
                    this.m_bGroupMode = false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only records the index for the active window. Range checking happens later, in
        /// OpenConnection.
        /// </summary>
        public void SetInitialCamera(int nCamIdx)
        {
            this.m_nCamIdx[this.m_nWndPos] = nCamIdx;
        }

        /// <summary>
        /// Configures the active window's slot from its camera record, or disables the slot when it
        /// has no camera. It then downloads all slots and returns that result, which SwitchCamera
        /// treats as failure when nonzero.
        /// </summary>
        unsafe public int OpenConnection()
        {
            int i = this.m_nWndPos, j = this.m_nCamIdx[i];
            stPlaybackCameraElement* pRecord;

            // Any index at or beyond the count, or below -1, is reset to -1. For example, index 5
            // with 3 cameras becomes -1, so the slot is disabled instead of reading a record that
            // does not exist.
            if (j >= this.m_nCameraCount || j < -1)
            {
                this.m_nCamIdx[i] = -1;
            }

            i = this.m_nWndPos;
            j = this.m_nCamIdx[i];

            if (j == -1)
            {
                Module1.DisableSlot(this.m_pMultiPlaybackViewer, i);
            }
            else
            {
                pRecord = &this.m_pCameraElement[j];
                // Passes the record's strings as pointers to their first bytes, together with the
                // network type, port and camera number stored by AddCamera.
                Module1.ConfigureSlot(
                    this.m_pMultiPlaybackViewer
                    , i
                    , pRecord->nNetworkType
                    , &pRecord->szServerName[0]
                    , &pRecord->szAddress[0]
                    , pRecord->nPort
                    , pRecord->nCamNo
                    , &pRecord->szUsername[0]
                    , &pRecord->szPassword[0]
                );
            }

            return Module1.DownloadAllSlots(this.m_pMultiPlaybackViewer);
        }

        unsafe public void CloseConnection()
        {
            Module1.ReleaseAllSlots(this.m_pMultiPlaybackViewer);
        }

        public void ToggleSecretSection()
        {
            this.UIPlaybackDlg1.ToggleSecretSection();
        }

        /// <summary>
        /// Attempts to start playback on all four slots 0 to 3 without stopping at the first
        /// success. Returns true if any slot started, and refreshes the camera info only in that
        /// case.
        /// </summary>
        unsafe protected Boolean ValidateConnection()
        {
            int i;
            Boolean isConnected = false;

            for (i = 0; i < 4; ++i)
            {
                if (Module1.StartSlotPlayback(this.m_pMultiPlaybackViewer, i))
                {
                    isConnected = true;
                }
            }

            if (isConnected)
            {
                this.FillCameraInfo();
            }

            return isConnected;
        }

        /// <summary>
        /// Tells the dialog the camera count, selects the active window's camera, then pushes each
        /// record's locked flag. The loop does nothing when the list is empty.
        /// </summary>
        unsafe protected void LockUnavailableCameras()
        {
            int i;

            this.UIPlaybackDlg1.SelectCameraCount(this.m_nCameraCount);
            i = this.m_nWndPos;
            this.UIPlaybackDlg1.SelectCamera(i, this.m_nCamIdx[i]);

            i = 0;
            if (0 < this.m_nCameraCount)
            {
                do
                {
                    this.UIPlaybackDlg1.LockCamera(i, this.m_pCameraElement[i].bLocked);
                    ++i;
                }
                while (i < this.m_nCameraCount);
            }
        }

        /// <summary>
        /// Either downloads the log for pTime (when bDayChanged) or redisplays the active slot's
        /// existing log. With bShowProgressDlg it also shows a modeless progress dialog and
        /// disables the main dialog; timer1_Tick closes it and re-enables the dialog once the
        /// download ends.
        /// </summary>
        unsafe protected void RequestLogFile(CVstTime* pTime, Boolean bAsync, Boolean bCancelIfTooBig, Boolean bShowProgressDlg, Boolean bDayChanged)
        {
            Point pt;
            int i, j, k, l, m, n;

            int nCamIdx = this.m_nCamIdx[this.m_nWndPos];

            if (bShowProgressDlg)
            {
                // A new progress form is created on every call and replaces the previous
                // reference.
                ProgressForm newProgressForm = new ProgressForm(m_bEmbeddedMode);
                this.m_pProgressForm = newProgressForm;
                this.m_pProgressForm.SetTitle(this.m_sLbProgressTitle);

                // Picks the description: network type 0 gets the local text, any other type the
                // remote text, and a mere redisplay gets the formatting text.
                if (bDayChanged)
                {
                    if (this.m_pCameraElement[nCamIdx].nNetworkType == 0)
                    {
                        this.m_pProgressForm.SetDesc(this.m_sLbProgressDescLocal);
                    }
                    else
                    {
                        this.m_pProgressForm.SetDesc(this.m_sLbProgressDescRemote);
                    }
                }
                else
                {
                    this.m_pProgressForm.SetDesc(this.m_sLbProgressDescFormatting);
                }

                this.m_pProgressForm.SetButtonLabel(this.m_sBtnCancel);
                pt = this.Location;
                // Centers the progress form over this form using integer halves. For example, a
                // form at (100, 50) sized 800x600 with a 300x120 progress form gives X = 100 +
                // (400 - 150) = 350 and Y = 50 + (300 - 60) = 290.
                k = this.m_pProgressForm.Width / 2;
                j = this.Width / 2;
                j = j - k;
                k = pt.X;
                l = k + j;
                pt = this.Location;
                n = this.m_pProgressForm.Height / 2;
                m = this.Height / 2;
                m = m - n;
                n = pt.Y;
                i = n + m;
                pt = new Point(l, i);

                this.m_pProgressForm.Location = pt;
                this.m_pProgressForm.StartPosition = FormStartPosition.Manual;
                this.m_pProgressForm.SetProgress(0);
                // Resets the shared progress byte so the first timer tick does not show a stale
                // value from an earlier download.
                this.m_pCurrentProgress[0] = 0;
                this.m_pProgressForm.Show(this);
                this.UIPlaybackDlg1.Enabled = false;
                this.m_bMustReloadLog = false;
            }

            if (bDayChanged)
            {
                Module1.DownloadActiveSlot(this.m_pMultiPlaybackViewer, pTime, bAsync, bCancelIfTooBig);
            }
            else
            {
                Module1.RedisplayActiveSlot(this.m_pMultiPlaybackViewer);
            }

            if (bShowProgressDlg)
            {
                // Set only after the request is issued, so the timer starts polling the download
                // state after it has started.
                this.m_bDownloadingLog = true;
            }
        }

        /// <summary>
        /// Sets the switching flag at once, so callback refreshes stop, then queues the switch and
        /// returns without waiting. UiAction performs the switch later on the UI thread.
        /// </summary>
        protected void InvokeSwitchCamera(int nCamIdx)
        {
            this.m_bSwitching = true;
            this.BeginInvoke(this.UiActionDelegate, new object[] { 1, nCamIdx });
        }

        /// <summary>
        /// Stores the new camera for the active window, stops and pauses playback, and reconnects.
        /// On failure it shows a message and loads an empty log. It then refreshes the camera info
        /// and jumps back to the date and time the dialog currently shows.
        /// </summary>
        unsafe protected void SwitchCamera(int nCamIdx)
        {
            int nYear = 0, nMonth = 0, nDay = 0, nSeconds = 0, e;

            this.m_nCamIdx[this.m_nWndPos] = nCamIdx;

            this.ExecuteButtonPlayback(2, 0);
            this.UIPlaybackDlg1.Pause();

            int i = this.OpenConnection();

            if (i != 0)
            {
                // Result 105 shows the access-refused message and locks the camera in the dialog.
                // Result 104 shows nothing, and any other nonzero result shows the
                // connection-failed message.
                if (i == 105)
                {
                    this.UIPlaybackDlg1.ShowMessageBox(this.m_sMsgAccessRefused1, this.m_sMsgAccessRefused2, 2);
                    this.UIPlaybackDlg1.LockCamera(this.m_nCamIdx[this.m_nWndPos], true);
                }
                else
                {
                    if (i != 104)
                    {
                        this.UIPlaybackDlg1.ShowMessageBox(this.m_sMsgConnectionFailed1, this.m_sMsgConnectionFailed2, 2);
                    }
                }

                // Loads an empty log so the dialog does not keep listing entries from the previous
                // camera. Continue is called in steps of 100 until it returns false, then Done is
                // called.
                this.UIPlaybackDlg1.SetLogFileName("empty");

                if (this.UIPlaybackDlg1.LoadLogFileBegin())
                {
                    e = this.UIPlaybackDlg1.LoadLogFileContinue(100) ? 1 : 0;
                    while (e != 0)
                    {
                        e = this.UIPlaybackDlg1.LoadLogFileContinue(100) ? 1 : 0;
                    }

                    this.UIPlaybackDlg1.LoadLogFileDone();
                }
            }

            this.FillCameraInfo();
            // The slot index is read again because OpenConnection may have reset it to -1, in
            // which case no camera element is read.
            if (this.m_nCamIdx[this.m_nWndPos] != -1)
                this.UIPlaybackDlg1.SetMainCameraNo(this.m_pCameraElement[this.m_nCamIdx[this.m_nWndPos]].nCamNo);
            this.UIPlaybackDlg1.GetDateTime(ref nYear, ref nMonth, ref nDay, ref nSeconds);
            this.FillWithBlack(true, true);

            if (this.m_bGroupMode)
            {
                this.m_bMustReloadLog = true;
            }

            // The dialog returns seconds, while JumpToDateTime takes milliseconds. For example,
            // 3600 seconds becomes 3,600,000.
            this.JumpToDateTime(nYear, nMonth, nDay, nSeconds * 1000);
        }

        /// <summary>
        /// Shows export progress for the frame just written. Status 1 keeps the dialog running. Any
        /// other status switches it to its finished state: the abort button is disabled, close is
        /// enabled, the bar is set to 100 percent and the status is passed on.
        /// </summary>
        unsafe protected void UpdateExportProgress(CVstTime* pFrameTime, long nExportByteCount, int nExportStatus)
        {
            long nPercent, nKiloBytes, nTotalSpan = Module1.GetTimeDifference(this.m_pExportEndTime, this.m_pExportStartTime), nElapsedSpan = Module1.GetTimeDifference(pFrameTime, this.m_pExportStartTime);

            nPercent = 0;
            // The percentage stays 0 when the export span is zero or negative, or when the frame
            // is not later than the start. This avoids a division by zero. For example, elapsed
            // 15000 out of a total of 60000 gives 25.
            if (nTotalSpan > 0 && Module1.IsLaterThan(pFrameTime, this.m_pExportStartTime))
            {
                nPercent = nElapsedSpan * 100 / nTotalSpan;
            }

            // Truncating division, so 5000 bytes shows as 4 KB.
            nKiloBytes = nExportByteCount / 1024;

            this.m_pExportForm.SetProgress(
                (int)nPercent
                , (int)nKiloBytes
                , Module1.GetYear(pFrameTime)
                , Module1.GetMonth(pFrameTime)
                , Module1.GetDay(pFrameTime)
                , Module1.GetHour(pFrameTime)
                , Module1.GetMinute(pFrameTime)
                , Module1.GetSecond(pFrameTime)
                , Module1.GetMillisecond(pFrameTime)
            );

            if (nExportStatus != 1)
            {
                // Status 3 shows the progress again with a byte count of 0 before the finishing
                // steps.
                if (nExportStatus == 3)
                {
                    this.m_pExportForm.SetProgress(
                        (int)nPercent
                        , 0
                        , Module1.GetYear(pFrameTime)
                        , Module1.GetMonth(pFrameTime)
                        , Module1.GetDay(pFrameTime)
                        , Module1.GetHour(pFrameTime)
                        , Module1.GetMinute(pFrameTime)
                        , Module1.GetSecond(pFrameTime)
                        , Module1.GetMillisecond(pFrameTime)
                    );
                }

                this.m_pExportForm.EnableAbortButton(false);
                this.m_pExportForm.EnableCloseButton(true);
                this.m_pExportForm.SetProgressPercent(100);
                this.m_pExportForm.SetStatus(nExportStatus);
            }
        }

        /// <summary>
        /// Rebuilds and repaints the screenshot under the semaphore. An infinite wait is passed as
        /// uint.MaxValue, and 0 means the semaphore was acquired. Nothing happens once closing has
        /// begun.
        /// </summary>
        unsafe protected void RefreshResolution()
        {
            if (this.m_bClosing == false && Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                this.CreateAndPaintScreenshot(false);
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// Has the same body as RefreshResolution. The quality value has already been stored by the
        /// slider handler before this runs.
        /// </summary>
        unsafe protected void RefreshQuality()
        {
            if (this.m_bClosing == false && Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                this.CreateAndPaintScreenshot(false);
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// Can be called from a non-UI thread. It marshals itself onto the UI thread with a
        /// synchronous Invoke, and the flags are checked again there because the call re-enters
        /// this same method.
        /// </summary>
        protected void RefreshFrameTimeFromCallback()
        {
            if (this.m_bClosing == false && this.m_bSwitching == false)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)RefreshFrameTimeFromCallback);
                }
                else
                {
                    this.RefreshFrameTime();
                }
            }
        }

        protected void RefreshResolutionFromCallback()
        {
            if (this.m_bClosing == false && this.m_bSwitching == false)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)RefreshResolutionFromCallback);
                }
                else
                {
                    this.RefreshResolution();
                }
            }
        }

        /// <summary>
        /// Passes the button code and speed straight to the viewer. Button code 2 with speed 0 is
        /// the combination used before pausing, switching or changing the date.
        /// </summary>
        unsafe protected void ExecuteButtonPlayback(int nButton, int nSpeed)
        {
            Module1.SetPlaybackSpeed(this.m_pMultiPlaybackViewer, nButton, nSpeed);
        }

        /// <summary>
        /// Shows the wait cursor. A nonzero timeout also sets a deadline of GetTickCount plus the
        /// timeout, and timer1_Tick clears the hourglass flags when that deadline is reached. A
        /// timeout of 0 sets no deadline.
        /// </summary>
        protected void ShowHourglass(uint nTimeout)
        {
            this.m_bShowHourglass = true;
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;

            if (nTimeout > 0)
            {
                this.m_nHourglassAutoHideTime = Module1.GetTickCount() + nTimeout;
                this.m_bHourglassAutoHide = true;
            }
        }

        protected void HideHourglass()
        {
            this.m_bShowHourglass = false;
            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Does nothing until the form is loaded. Videos are resized here only when no drag resize
        /// is in progress; during a drag, ResizeEnd resizes them once at the end.
        /// </summary>
        protected void ResizeInternal()
        {
            if (m_bLoaded)
            {
                // The hider panel follows the outer form size, while the dialog fills only the
                // client rectangle.
                this.panelHider.Size = this.Size;
                this.UIPlaybackDlg1.Size = new Size(
                    this.ClientRectangle.Width
                    , this.ClientRectangle.Height
                );

                this.m_oFormPositionManager.Update(this);

                if (this.m_bResizeBeginned == false)
                {
                    this.ResizeAllVideos();
                }
            }
        }

        /// <summary>
        /// Fills a packed 3-bytes-per-pixel buffer by writing 255, 0, 0 into each pixel. The buffer
        /// must hold at least nWidth * nHeight * 3 bytes, so a 4x2 frame writes 24 bytes. A zero or
        /// negative pixel count writes nothing.
        /// </summary>
        unsafe protected void BlueOutFrame(byte* pBuffer, int nWidth, int nHeight)
        {
            int i, j = nWidth * nHeight;

            if (0 < j)
            {
                i = j;

                do
                {
                    pBuffer[0] = 255;
                    pBuffer[1] = 0;
                    pBuffer[2] = 0;
                    pBuffer += 3;
                    --i;
                }
                while (i > 0);
            }
        }

        /// <summary>
        /// Same fill as BlueOutFrame but with the bytes 0, 255, 0. It uses the same buffer size
        /// rule and the same handling of an empty frame.
        /// </summary>
        unsafe protected void GreenOutFrame(byte* pBuffer, int nWidth, int nHeight)
        {
            int i, j = nWidth * nHeight;

            if (0 < j)
            {
                i = j;

                do
                {
                    pBuffer[0] = 0;
                    pBuffer[1] = 255;
                    pBuffer[2] = 0;
                    pBuffer += 3;
                    --i;
                }
                while (i > 0);
            }
        }

        /// <summary>
        /// Runs queued UI actions; any code other than 1 is ignored. A switch shows the hourglass
        /// with a 2000 ms deadline and clears m_bSwitching only after SwitchCamera returns.
        /// </summary>
        void UiAction(int nAction, int nParam1)
        {
            if (nAction == 1)
            {
                this.ShowHourglass(2000);
                this.SwitchCamera(nParam1);
                this.m_bSwitching = false;
                this.HideHourglass();
            }
        }

        /// <summary>
        /// Loads the window title and the message and label texts from Playback.ini in the Captions
        /// folder under the install path. Each call names a section, a key and an English fallback
        /// text. The dialog then loads its own skin from the install path.
        /// </summary>
        unsafe void LoadOemSkin()
        {
            string s0 = null;
            string path = new String(this.m_pInstalledPath) + "\\Captions";

            Module1.ReadIniString(ref s0, "LABELS", "LB_WINDOW_TITLE", "Playback", path, "Playback.ini");
            this.Text = s0;
            Module1.ReadIniString(ref this.m_sMsgConnectionFailed1, "MESSAGES", "MSG_CONNECTION_FAILED1", "Connection Failed", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sMsgConnectionFailed2, "MESSAGES", "MSG_CONNECTION_FAILED2", "The connection to the playback camera failed.", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sMsgAccessRefused1, "MESSAGES", "MSG_ACCESS_REFUSED1", "Access Refused", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sMsgAccessRefused2, "MESSAGES", "MSG_ACCESS_REFUSED2", "The access to this playback camera is refused.", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sLbProgressTitle, "LABELS", "LB_PROGRESS_TITLE", "Preparing Log", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sLbProgressDescLocal, "LABELS", "LB_PROGRESS_DESC_LOCAL", "Loading and formatting log...", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sLbProgressDescRemote, "LABELS", "LB_PROGRESS_DESC_REMOTE", "Downloading and formatting log...", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sLbProgressDescFormatting, "LABELS", "LB_PROGRESS_DESC_FORMATTING", "Formatting log...", path, "Playback.ini");
            Module1.ReadIniString(ref this.m_sBtnCancel, "BUTTONS", "BTN_CANCEL", "Cancel", path, "Playback.ini");

            this.UIPlaybackDlg1.LoadOemSkin(new String(this.m_pInstalledPath));
        }

        /// <summary>
        /// Sets the dialog to today, restores the stored resolution and quality, and then switches
        /// to the active window's camera. That opens the connection and jumps to the shown date.
        /// </summary>
        void FillUserInterface()
        {
            this.UIPlaybackDlg1.SetDateToday();
            this.UIPlaybackDlg1.SetResolution(this.m_nCurrentResolution);
            this.UIPlaybackDlg1.SetQuality(this.m_nCurrentQuality);
            this.SwitchCamera(this.m_nCamIdx[this.m_nWndPos]);
        }

        void ShowExportDialog()
        {
        }

        unsafe protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

        // IMPLICIT EVENT HANDLERS //

        void UIPlaybackDlg1_ButtonClose(object sender, System.EventArgs e)
        {
            // Starts the hourglass with a 5000 ms deadline before closing, so the wait cursor
            // shows during FormClosing.
            this.ShowHourglass(5000);
            this.Close();
        }

        void UIPlaybackDlg1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            this.InvokeSwitchCamera((int)e.nParam1);
        }

        void UIPlaybackDlg1_DateTimeChanged(object sender, VstPublicDelegates.DayTimeEventArgs e)
        {
            // Jumps only if at least one slot could start playback.
            if (this.ValidateConnection())
            {
                this.JumpToDateTime((int)e.nYear, (int)e.nMonth, (int)e.nDay, e.nMilliseconds);
            }
        }

        void UIPlaybackDlg1_ButtonPlayback(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (this.ValidateConnection())
            {
                // Dialog button indices are shifted up by one before being passed on as button
                // codes; for example, dialog button 1 becomes code 2.
                this.ExecuteButtonPlayback((int)e.nParam1 + 1, (int)e.nParam2); 
            }
        }

        void UIPlaybackDlg1_CheckShowDetectionBoxes(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int c;

            // Only the value 1 turns boxes on; any other value turns them off.
            if (e.nParam1 == 1)
            {
                c = 1;
            }
            else
            {
                c = 0;
            }

            this.m_bMustShowBoxes = c != 0;

            // Invoke runs the refresh synchronously; when called from the UI thread it runs
            // directly.
            this.Invoke((MethodInvoker)this.RefreshResolution);
        }

        void UIPlaybackDlg1_CheckShowTimestamp(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int c;

            if (e.nParam1 == 1)
            {
                c = 1;
            }
            else
            {
                c = 0;
            }

            this.m_bMustShowTimestamp = c != 0;

            this.Invoke((MethodInvoker)this.RefreshResolution);
        }

        unsafe void UIPlaybackDlg1_ButtonImageMove(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Codes 0 to 5 map to up, right, down, left, zoom in and zoom out. Any other code
            // changes nothing but still repaints.
            int c = (int)e.nParam1;

            if (Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                switch (c)
                {
                    case 0:
                        Module1.MoveUp(this.m_pScreenshotTools);
                        break;
                    case 1:
                        Module1.MoveRight(this.m_pScreenshotTools);
                        break;
                    case 2:
                        Module1.MoveDown(this.m_pScreenshotTools);
                        break;
                    case 3:
                        Module1.MoveLeft(this.m_pScreenshotTools);
                        break;
                    case 4:
                        Module1.ZoomIn(this.m_pScreenshotTools);
                        break;
                    case 5:
                        Module1.ZoomOut(this.m_pScreenshotTools);
                        break;
                }

                this.PaintScreenshot(false);
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
        }

        unsafe void UIPlaybackDlg1_ScreenshotVisibilityChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int b;

            if (e.nParam1 == 1)
            {
                b = 1;
            }
            else
            {
                b = 0;
            }

            this.m_bScreenshotVisible = b != 0;
            // When the screenshot becomes visible, the second display system's windows are
            // resized. The screenshot is blackened if the active window has changed since the last
            // screenshot was taken, and then repainted.
            if (b == 1)
            {
                Module1.ResizeAllWindows(this.m_pVideoDisplaySystem2);
                if (this.m_nLastScreenshotWndPos != this.m_nWndPos)
                {
                    Module1.SetAsBlack(this.m_pScreenshotTools);
                }
                this.PaintScreenshot(false);   
            }
        }

        unsafe void UIPlaybackDlg1_ScreenshotWndRectDrawn(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            int nX1 = (int)e.nX1, nX2 = (int)e.nX2, nY1 = (int)e.nY1, nY2 = (int)e.nY2;

            if (Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                // A drag of at least 5 pixels on both axes becomes a zoom rectangle, and anything
                // smaller is treated as a click that recenters. For example, a drag from (10, 10)
                // to (12, 40) is only 2 pixels wide, so it centers on (10, 10).
                if (Math.Abs(nX2 - nX1) >= 5 && Math.Abs(nY2 - nY1) >= 5)
                {
                    Module1.SetZoomRectFromZoomed(this.m_pScreenshotTools, nX1, nY1, nX2, nY2);
                }
                else
                {
                    Module1.SetCenterPointFromZoomed(this.m_pScreenshotTools, nX1, nY1);
                }

                this.PaintScreenshot(false);
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
        }

        unsafe void UIPlaybackDlg1_ScreenshotWndRightClick(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            int nX = (int)e.nX1, nY = (int)e.nY1;

            if (Module1.WaitForSingleObject(this.m_hSemaphore, uint.MaxValue) == 0)
            {
                // A right click first recenters on the clicked point and then zooms out one step.
                Module1.SetCenterPointFromZoomed(this.m_pScreenshotTools, nX, nY);
                Module1.ZoomOut(this.m_pScreenshotTools);
                this.PaintScreenshot(false);
                Module1.ReleaseSemaphore(this.m_hSemaphore, 1, null);
            }
        }

        void UIPlaybackDlg1_ComboResolutionChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Stores the value before refreshing, because the refresh reads the stored field.
            this.m_nCurrentResolution = (int)e.nParam1;
            this.Invoke((MethodInvoker)this.RefreshResolution);
        }

        void UIPlaybackDlg1_SliderQualityChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            this.m_nCurrentQuality = (int)e.nParam1;
            this.Invoke((MethodInvoker)this.RefreshQuality);
        }

        unsafe void timer1_Tick(object sender, System.EventArgs e)
        {
            // Clears the hourglass flags once the tick count reaches the deadline set by
            // ShowHourglass.
            if (this.m_bHourglassAutoHide && Module1.GetTickCount() >= this.m_nHourglassAutoHideTime)
            {
                this.m_bHourglassAutoHide = false;
                this.m_bShowHourglass = false;
            }

            if (this.m_bDownloadingLog)
            {
                // Copies the shared progress byte into the dialog. A cancel request aborts the
                // active download, and once the viewer reports that no download is active, the
                // dialog is hidden and the main dialog is re-enabled.
                this.m_pProgressForm.SetProgress(*this.m_pCurrentProgress);

                if (this.m_pProgressForm.bWasCancelled())
                {
                    Module1.AbortActiveDownload(this.m_pMultiPlaybackViewer);
                }

                if (Module1.IsActiveDownloading(this.m_pMultiPlaybackViewer) == false)
                {
                    m_bDownloadingLog = false;
                    this.m_pProgressForm.Hide();
                    this.UIPlaybackDlg1.Enabled = true;
                }
            }
        }

        void UIPlaybackDlg1_Load(object sender, System.EventArgs e)
        {

        }

        unsafe void UIPlaybackDlg1_ButtonRefresh(object sender, System.EventArgs e)
        {
            // Downloads the current day again asynchronously with the progress dialog, and without
            // cancelling large logs.
            this.RequestLogFile(this.m_pCurrentDay, true, false, true, true);
        }

        unsafe void UIPlaybackDlg1_FilterChanged(object sender, System.EventArgs e)
        {
            // Only redisplays the loaded log with the new filter; nothing is downloaded and no
            // progress dialog is shown.
            this.RequestLogFile(this.m_pCurrentDay, true, false, false, false);
        }

        unsafe void UIPlaybackDlg1_WndPosChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int b;
            int c = (int)e.nParam1;

            // Makes the newly chosen window the active slot in both the form and the viewer before
            // reading that window's camera.
            this.m_nWndPos = c;
            Module1.SetActiveSlot(this.m_pMultiPlaybackViewer, c);
            b = this.m_nCamIdx[this.m_nWndPos];

            if (b != -1)
            {
                this.UIPlaybackDlg1.SetMainCameraNo(this.m_pCameraElement[b].nCamNo);
                this.FillCameraInfo();

                // In group mode the windows can show different servers, so playback is stopped and
                // paused and the log is marked for reloading.
                if (this.m_bGroupMode)
                {
                    this.ExecuteButtonPlayback(2, 0);
                    this.UIPlaybackDlg1.Pause();
                    this.m_bMustReloadLog = true;
                }
            }
        }

        unsafe void UIPlaybackDlg1_PrepareDateTimeChange(object sender, System.EventArgs e)
        {
            // Stops playback before the date changes, but only when a slot can start.
            if (ValidateConnection())
            {
                ExecuteButtonPlayback(2, 0);
            }
        }

        void PlaybackForm_Resize(object sender, System.EventArgs e)
        {
            this.ResizeInternal();
        }

        void PlaybackForm_ResizeBegin(object sender, System.EventArgs e)
        {
            // While this flag is set, ResizeInternal skips resizing the videos.
            this.m_bResizeBeginned = true;
            this.UIPlaybackDlg1.ResizeBegin();
        }

        void PlaybackForm_ResizeEnd(object sender, System.EventArgs e)
        {
            this.UIPlaybackDlg1.ResizeEnd();
            // Videos are resized before the flag is cleared, so a Resize event raised meanwhile
            // does not resize them a second time.
            this.ResizeAllVideos();
            this.m_bResizeBeginned = false;
        }

        /// <summary>
        /// Finds the list index of the camera number chosen from the log. Every entry is scanned
        /// and the last match wins; for example, number 3 at indices 1 and 4 selects 4. If nothing
        /// matches, or the list is empty, nothing changes.
        /// </summary>
        unsafe void UIPlaybackDlg1_CameraSwitchFromLog(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int i = -1, j, k = (int)e.nParam1;

            j = 0;
            if (0 < this.m_nCameraCount)
            {
                do
                {
                    i = (this.m_pCameraElement[j].nCamNo != k) ? i : j;
                    j++;
                }
                while (j < this.m_nCameraCount);

                if (i != -1)
                {
                    this.UIPlaybackDlg1.SelectCamera(this.m_nWndPos, i);
                    this.UIPlaybackDlg1.SetMainCameraNo(this.m_pCameraElement[i].nCamNo);
                    this.InvokeSwitchCamera(i);
                }
            }
        }

        void PlaybackForm_Move(object sender, System.EventArgs e)
        {
            // Records the new position on every move.
            this.m_oFormPositionManager.Update(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            // ReleaseResources runs only on an explicit dispose. The finally block makes sure
            // base.Dispose(true) still runs if releasing throws.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
