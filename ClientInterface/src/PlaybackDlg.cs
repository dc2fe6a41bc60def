/*
 * Shows recorded video in up to four slots and turns each user action into an event for the
 * hosting form, which pushes state back in through the public setters. Slot changes keep m_nCamIdx
 * and the camera buttons in step. SetTimeOfDay keeps the date picker, time picker and slider equal
 * while m_bFilling is set, so changes made by code raise no events. The event log loads in three
 * steps: LoadLogFileBegin, LoadLogFileContinue called repeatedly, then LoadLogFileDone. Lines are
 * filtered as they are read, and the batch goes to ShowLoadedEntries, which lists it on the
 * dialog's thread. Picking a log line moves the time, then either jumps or asks the host to switch
 * camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// The playback window's interface, hosted by the client's PlaybackForm: four synchronised
    /// video slots (single or quad), the camera buttons of the active slot, date and time with a
    /// seek slider over the day, the player buttons, the day's event log, and the screenshot pane
    /// (pan, zoom, resolution, quality, boxes, timestamp, export). The host drives the video and
    /// answers the events; this control only shows and reports.
    /// </summary>
    public partial class PlaybackDlg : UserControl
    {
        /// <summary>
        /// Number of video slots; it sizes m_nCamIdx and bounds every slot index check.
        /// </summary>
        private const int MAX_WND_COUNT = 4;
        /// <summary>
        /// Fixed pixel width that ResizeInternal gives the right panel; everything else is laid out
        /// to its left.
        /// </summary>
        private const int RIGHT_PANEL_WIDTH = 262;

        /// <summary>
        /// One parsed log line: "HH:MM:SS.mmm|camera|type|description" (camera numbers from 0,
        /// time of day local to the recorder).
        /// </summary>
        private struct stLogEntry
        {
            /// <summary>
            /// Milliseconds since midnight, always below 86 400 000 because ParseLogLine rejects
            /// times of a day or more.
            /// </summary>
            public int nMilliseconds;
            public int nCamNo;
            /// <summary>
            /// Types from 1 upward are compared with the filter combo's index; index 0 keeps every
            /// type.
            /// </summary>
            public int nType;
            public string sDesc;
        }

        /// <summary>
        /// Passed on to MsgBox.ShowModal; the dialog counts as embedded until the host sets it
        /// otherwise.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Set in Load; until then ResizeInternal returns early, so resize events raised before
        /// Load lay nothing out.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// True while code sets the pickers, the time slider or the quality slider, so their
        /// handlers and the log selection handler send nothing back to the host.
        /// </summary>
        private bool m_bFilling;
        private bool m_bScreenshotVisible;
        /// <summary>
        /// Whether lbSecret is shown; ToggleSecretSection flips it.
        /// </summary>
        private bool m_bSecretVisible;
        /// <summary>
        /// Index of the active slot, 0..3; it starts at 0, matching SelectCamera(0) in Load.
        /// </summary>
        private int m_nWndPos;
        /// <summary>
        /// -1 until SetMainCameraNo runs, so entries numbered from 0 never match it: the
        /// camera-only filter drops them, and picking any of them raises CameraSwitchFromLog.
        /// </summary>
        private int m_nMainCameraNo = -1;
        /// <summary>
        /// Camera index per slot; the constructor sets -1 for a slot with no camera yet.
        /// </summary>
        private int[] m_nCamIdx = new int[MAX_WND_COUNT];
        private string m_sLogFileName = "";
        /// <summary>
        /// Open only between LoadLogFileBegin and LoadLogFileDone; when it is null,
        /// LoadLogFileContinue returns false.
        /// </summary>
        private StreamReader m_oLogReader;
        /// <summary>
        /// Lines read from the file, including those that failed to parse or were filtered out;
        /// shown in lbSecret.
        /// </summary>
        private int m_nLogLineCount;
        /// <summary>
        /// Entries currently listed in listLog, in list order. ShowLoadedEntries replaces the whole
        /// list, so listLog_SelectedIndexChanged can index it by the list's own index.
        /// </summary>
        private List<stLogEntry> m_oLogEntries = new List<stLogEntry>();
        /// <summary>
        /// Caption word for cameras, replaced by LoadOemSkin; used in the main camera label and in
        /// every log line.
        /// </summary>
        private string m_sOemCamera = "Camera";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        #region events
        /// <summary>
        /// Each On method raises its event only when a handler is attached; SimpleEventArgs carries
        /// the slot, camera, mode or flag in nParam1.
        /// </summary>
        public event SimpleEventHandler WndPosChanged;              protected virtual void OnWndPosChanged(SimpleEventArgs e) { if (WndPosChanged != null) WndPosChanged(this, e); }
        public event SimpleEventHandler SplitChanged;               protected virtual void OnSplitChanged(SimpleEventArgs e) { if (SplitChanged != null) SplitChanged(this, e); }
        public event SimpleEventHandler ButtonCamera;               protected virtual void OnButtonCamera(SimpleEventArgs e) { if (ButtonCamera != null) ButtonCamera(this, e); }
        public event SimpleEventHandler ButtonPlayback;             protected virtual void OnButtonPlayback(SimpleEventArgs e) { if (ButtonPlayback != null) ButtonPlayback(this, e); }
        public event EventHandler PrepareDateTimeChange;            protected virtual void OnPrepareDateTimeChange(EventArgs e) { if (PrepareDateTimeChange != null) PrepareDateTimeChange(this, e); }
        public event DayTimeEventHandler DateTimeChanged;           protected virtual void OnDateTimeChanged(DayTimeEventArgs e) { if (DateTimeChanged != null) DateTimeChanged(this, e); }
        public event SimpleEventHandler CameraSwitchFromLog;        protected virtual void OnCameraSwitchFromLog(SimpleEventArgs e) { if (CameraSwitchFromLog != null) CameraSwitchFromLog(this, e); }
        public event EventHandler ButtonRefresh;                    protected virtual void OnButtonRefresh(EventArgs e) { if (ButtonRefresh != null) ButtonRefresh(this, e); }
        public event EventHandler FilterChanged;                    protected virtual void OnFilterChanged(EventArgs e) { if (FilterChanged != null) FilterChanged(this, e); }
        public event SimpleEventHandler ScreenshotVisibilityChanged; protected virtual void OnScreenshotVisibilityChanged(SimpleEventArgs e) { if (ScreenshotVisibilityChanged != null) ScreenshotVisibilityChanged(this, e); }
        public event PositionEventHandler ScreenshotWndRectDrawn;   protected virtual void OnScreenshotWndRectDrawn(PositionEventArgs e) { if (ScreenshotWndRectDrawn != null) ScreenshotWndRectDrawn(this, e); }
        public event PositionEventHandler ScreenshotWndRightClick;  protected virtual void OnScreenshotWndRightClick(PositionEventArgs e) { if (ScreenshotWndRightClick != null) ScreenshotWndRightClick(this, e); }
        public event SimpleEventHandler ButtonImageMove;            protected virtual void OnButtonImageMove(SimpleEventArgs e) { if (ButtonImageMove != null) ButtonImageMove(this, e); }
        public event SimpleEventHandler ComboResolutionChanged;     protected virtual void OnComboResolutionChanged(SimpleEventArgs e) { if (ComboResolutionChanged != null) ComboResolutionChanged(this, e); }
        public event SimpleEventHandler SliderQualityChanged;       protected virtual void OnSliderQualityChanged(SimpleEventArgs e) { if (SliderQualityChanged != null) SliderQualityChanged(this, e); }
        public event SimpleEventHandler CheckShowDetectionBoxes;    protected virtual void OnCheckShowDetectionBoxes(SimpleEventArgs e) { if (CheckShowDetectionBoxes != null) CheckShowDetectionBoxes(this, e); }
        public event SimpleEventHandler CheckShowTimestamp;         protected virtual void OnCheckShowTimestamp(SimpleEventArgs e) { if (CheckShowTimestamp != null) CheckShowTimestamp(this, e); }
        public event EventHandler ButtonExportImage;                protected virtual void OnButtonExportImage(EventArgs e) { if (ButtonExportImage != null) ButtonExportImage(this, e); }
        public event EventHandler ButtonExportVideo;                protected virtual void OnButtonExportVideo(EventArgs e) { if (ButtonExportVideo != null) ButtonExportVideo(this, e); }
        public event EventHandler ButtonClose;                      protected virtual void OnButtonClose(EventArgs e) { if (ButtonClose != null) ButtonClose(this, e); }
        #endregion

        public PlaybackDlg()
        {
            InitializeComponent();
            // Every slot starts empty, so SelectWndPos leaves the camera buttons alone until the
            // host assigns a camera.
            for (int i = 0; i < MAX_WND_COUNT; i++)
                m_nCamIdx[i] = -1;
        }

        private void PlaybackDlg_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // The split window always holds four slots, with the speed and live labels hidden
            // during playback.
            videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
            for (int i = 0; i < MAX_WND_COUNT; i++)
            {
                videoSplitWnd1.ShowSpeed(i, false);
                videoSplitWnd1.ShowLabelLive(i, false);
            }
            // Starts in single view on slot 0, in step with m_nWndPos and the split buttons.
            videoSplitWnd1.SetViewMode(0);
            videoSplitWnd1.SelectCamera(0);
            splitButtons1.SetSplitMode(0);
            videoWndScreenshot.SelectMouseCursor(1);
            // Lets the user drag a rectangle on the screenshot view; it is reported through
            // SelectionRectDone.
            videoWndScreenshot.EnableSelectionRect(true);
            // The screenshot pane stays hidden until BtnScreenshot is pushed.
            panelScreenshot.Visible = false;
            lbSecret.Visible = false;
            // First real layout, now that m_bLoaded is set.
            ResizeInternal();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        #region layout
        private void PlaybackDlg_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// The right panel keeps its width at the right edge, the bottom panel its height at the
        /// bottom; the video (or the screenshot pane over it) takes what is left.
        /// </summary>
        private void ResizeInternal()
        {
            if (!m_bLoaded)
                return;

            // The right panel is pinned to the right edge at full height, and the bottom panel
            // spans from the left edge to the right panel. Example: a control 1024 pixels wide
            // puts panelRight at x 762.
            panelRight.Location = new Point(Width - RIGHT_PANEL_WIDTH, 0);
            panelRight.Size = new Size(RIGHT_PANEL_WIDTH, Height);
            panelBottom.Location = new Point(0, Height - panelBottom.Height);
            panelBottom.Width = panelRight.Left;

            videoWndDecoration1.Location = new Point(0, 0);
            videoWndDecoration1.Size = new Size(panelRight.Left, panelBottom.Top);
            // The decoration reports where its video area lies inside itself. The split window is
            // placed over that area in this control's coordinates and grown one pixel on every
            // side. Example: an inner rectangle at (4,20) sized 500x300 on a decoration at (0,0)
            // gives the split window (3,19) sized 502x302.
            Rectangle rect = videoWndDecoration1.GetVideoWndRectangle();
            rect.X += videoWndDecoration1.Location.X - 1;
            rect.Y += videoWndDecoration1.Location.Y - 1;
            rect.Width += 2;
            rect.Height += 2;
            videoSplitWnd1.Location = rect.Location;
            videoSplitWnd1.Size = rect.Size;

            // The screenshot pane covers the same area as the decoration. Its video keeps an
            // 8-pixel margin, and the tools strip is placed along its bottom edge.
            panelScreenshot.Location = new Point(0, 0);
            panelScreenshot.Size = new Size(panelRight.Left, panelBottom.Top);
            videoWndScreenshot.Size = new Size(panelScreenshot.Width - 8, panelScreenshot.Height - panelScreenshotTools.Height - 8);
            panelScreenshotTools.Top = panelScreenshot.Height - panelScreenshotTools.Height;

            // The log list fills the right panel down to the buttons, keeping room for lbSecret
            // even while it is hidden, plus 14 pixels of spacing. Refresh and Close sit 6 pixels
            // below the list, and lbSecret 2 pixels below Close.
            listLog.Height = panelRight.Height - listLog.Top - BtnClose.Height - lbSecret.Height - 14;
            BtnRefresh.Top = listLog.Bottom + 6;
            BtnClose.Top = listLog.Bottom + 6;
            lbSecret.Top = BtnClose.Bottom + 2;
        }

        public void ResizeBegin()
        {
            // Lets the host bracket a drag resize of its form; ResizeEnd closes the bracket.
            videoSplitWnd1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            videoSplitWnd1.ResizeEnd();
        }
        #endregion

        #region slots and cameras
        /// <summary>
        /// The video handle of a slot, for the host's display system.
        /// </summary>
        public IntPtr GetVideoWnd(int nWndPos)
        {
            return videoSplitWnd1.GetVideoWnd(nWndPos);
        }

        public IntPtr GetScreenshotWnd()
        {
            // Window handle the host draws the screenshot into.
            return videoWndScreenshot.GetHwnd();
        }

        public void SelectCameraCount(int nCount)
        {
            // How many camera buttons the selector offers.
            cameraSelector1.SelectCameraCount(nCount);
        }

        /// <summary>
        /// Records the camera of a slot; the camera buttons show the active slot's one.
        /// </summary>
        public void SelectCamera(int nWndPos, int nCamIdx)
        {
            // Out-of-range slots are ignored. For an inactive slot the index is only stored;
            // SelectWndPos shows it once that slot becomes active.
            if (nWndPos < 0 || nWndPos >= MAX_WND_COUNT)
                return;
            m_nCamIdx[nWndPos] = nCamIdx;
            if (nWndPos == m_nWndPos)
                cameraSelector1.SelectCamera(nCamIdx);
        }

        public void LockCamera(int nCamIdx, bool bLocked)
        {
            // Passes one camera button's lock state straight to the selector.
            cameraSelector1.LockCamera(nCamIdx, bLocked);
        }

        /// <summary>
        /// The camera number (from 0) of the active slot: the log's "this camera" filter and
        /// the caption use it.
        /// </summary>
        public void SetMainCameraNo(int nCamNo)
        {
            m_nMainCameraNo = nCamNo;
            // Shown one-based: camera number 0 reads "Camera 1".
            lbMainCamera.Text = m_sOemCamera + " " + (nCamNo + 1).ToString();
        }

        public void SetCameraName(int nWndPos, string sName)
        {
            videoSplitWnd1.SetCameraName(nWndPos, sName);
        }

        public void SetFrameTime(int nWndPos, string sTime)
        {
            // Turns the slot's time label on before setting it, so the first time set also makes
            // the label visible.
            videoSplitWnd1.ShowLabelTime(nWndPos, true);
            videoSplitWnd1.SetLabelTime(nWndPos, sTime);
        }

        private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
        {
            // A click on a slot in the split window makes that slot active.
            SelectWndPos((int)e.nParam1);
        }

        private void SelectWndPos(int nWndPos)
        {
            // Clicking the slot that is already active raises nothing.
            if (nWndPos < 0 || nWndPos >= MAX_WND_COUNT || nWndPos == m_nWndPos)
                return;
            m_nWndPos = nWndPos;
            videoSplitWnd1.SelectCamera(nWndPos);
            // An empty slot leaves the camera buttons showing the previous slot's camera.
            if (m_nCamIdx[nWndPos] >= 0)
                cameraSelector1.SelectCamera(m_nCamIdx[nWndPos]);
            // Raised only after both the split window and the camera buttons follow the new slot.
            OnWndPosChanged(new SimpleEventArgs(nWndPos));
        }

        /// <summary>
        /// Mode 0 is the active slot alone, mode 1 the four slots.
        /// </summary>
        private void splitButtons1_SplitChanged(object sender, SimpleEventArgs e)
        {
            // The mode goes to the split window and to the host unchanged.
            videoSplitWnd1.SetViewMode((int)e.nParam1);
            OnSplitChanged(new SimpleEventArgs(e.nParam1));
        }

        private void cameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The pressed camera is stored for the active slot before the host is told, so
            // switching away and back shows it again.
            m_nCamIdx[m_nWndPos] = (int)e.nParam1;
            OnButtonCamera(new SimpleEventArgs(e.nParam1));
        }
        #endregion

        #region date, time and player
        public void SetDateToday()
        {
            // Sets the day to today and the time to the start of the current hour without raising
            // events. Example: at 14:37 the time shows 14:00:00 and the slider 50400.
            DateTime oNow = DateTime.Now;
            m_bFilling = true;
            datePicker.Value = oNow.Date;
            timePicker.Value = oNow.Date.AddHours(oNow.Hour);
            sliderTime.Value = oNow.Hour * 3600;
            m_bFilling = false;
        }

        /// <summary>
        /// The date shown and the time of day in whole seconds.
        /// </summary>
        public void GetDateTime(ref int nYear, ref int nMonth, ref int nDay, ref int nSeconds)
        {
            DateTime oDate = datePicker.Value;
            DateTime oTime = timePicker.Value;
            nYear = oDate.Year;
            nMonth = oDate.Month;
            nDay = oDate.Day;
            // Example: a time of 01:02:03 gives 3723.
            nSeconds = oTime.Hour * 3600 + oTime.Minute * 60 + oTime.Second;
        }

        private void SetTimeOfDay(int nMilliseconds)
        {
            // Keeps the time picker and slider equal without raising events; the slider holds
            // whole seconds. Example: 45 296 789 ms sets the picker to 12:34:56.789 and the slider
            // to 45296.
            m_bFilling = true;
            timePicker.Value = datePicker.Value.Date.AddMilliseconds(nMilliseconds);
            sliderTime.Value = nMilliseconds / 1000;
            m_bFilling = false;
        }

        /// <summary>
        /// Playback is stopped first (PrepareDateTimeChange), then the new day and time of day in
        /// milliseconds are reported.
        /// </summary>
        private void RaiseDateTimeChanged(int nMilliseconds)
        {
            // The date is read before either event, so a handler that changes the picker does not
            // change what is reported.
            DateTime oDate = datePicker.Value;
            OnPrepareDateTimeChange(new EventArgs());
            OnDateTimeChanged(new DayTimeEventArgs(oDate.Year, oDate.Month, oDate.Day, nMilliseconds, 0, 0));
        }

        private void BtnGo_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Go drops the picker's milliseconds, so the picker, the slider and the host all get
            // the same whole second.
            DateTime oTime = timePicker.Value;
            int nSeconds = oTime.Hour * 3600 + oTime.Minute * 60 + oTime.Second;
            SetTimeOfDay(nSeconds * 1000);
            RaiseDateTimeChanged(nSeconds * 1000);
        }

        private void sliderTime_ValueChanged(object sender, SimpleEventArgs e)
        {
            // Ignores moves made by SetTimeOfDay and SetDateToday; otherwise the slider set by
            // SetTimeOfDay would call it again.
            if (m_bFilling)
                return;
            int nSeconds = sliderTime.Value;
            SetTimeOfDay(nSeconds * 1000);
            RaiseDateTimeChanged(nSeconds * 1000);
        }

        /// <summary>
        /// The player buttons' number and speed are passed on as they come.
        /// </summary>
        private void playerButtons1_PlayerButton(object sender, SimpleEventArgs e)
        {
            OnButtonPlayback(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        public void Pause()
        {
            // Puts the player buttons into their paused state from the host's side.
            playerButtons1.Pause();
        }
        #endregion

        #region event log
        public void SetLogFileName(string sFileName)
        {
            // Only stored; LoadLogFileBegin opens the file.
            m_sLogFileName = sFileName;
        }

        /// <summary>
        /// Clears the list and opens the log file; false when there is none to read.
        /// </summary>
        public bool LoadLogFileBegin()
        {
            // First closes any reader left from an unfinished load, which lists what that load had
            // read. A new list is then made rather than the old one cleared, because a listing
            // already posted may still hold the old list.
            LoadLogFileDone();
            m_oLoadedEntries = new List<stLogEntry>();
            m_nLogLineCount = 0;
            try
            {
                // With no file, the empty list is shown at once, which clears listLog.
                if (m_sLogFileName == "" || !File.Exists(m_sLogFileName))
                {
                    ShowLoadedEntries();
                    return false;
                }
                m_oLogReader = new StreamReader(m_sLogFileName);
            }
            catch (Exception oExc)
            {
                oExc.ToString();
                ShowLoadedEntries();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads up to nLineCount lines; true while the file has more.
        /// </summary>
        public bool LoadLogFileContinue(int nLineCount)
        {
            if (m_oLogReader == null)
                return false;

            // Example: with 250 lines and batches of 100, the calls return true, true, then false
            // after reading the last 50.
            for (int i = 0; i < nLineCount; i++)
            {
                string sLine = m_oLogReader.ReadLine();
                if (sLine == null)
                    return false;
                m_nLogLineCount++;

                stLogEntry oEntry;
                // Filtering happens during reading, so a new filter takes effect only when the log
                // is loaded again.
                if (ParseLogLine(sLine, out oEntry) && MatchesFilter(oEntry))
                {
                    m_oLoadedEntries.Add(oEntry);
                }
            }
            // Nothing is listed here; entries appear only when LoadLogFileDone runs.
            return !m_oLogReader.EndOfStream;
        }

        public void LoadLogFileDone()
        {
            if (m_oLogReader == null)
                return;
            // The reader is closed and cleared before listing, so a second call does nothing; both
            // Dispose and LoadLogFileBegin rely on that.
            m_oLogReader.Close();
            m_oLogReader = null;
            ShowLoadedEntries();
        }

        // The log is read on the downloader's worker thread; what was read is listed at once on the
        // thread that made the dialog, without waiting for it (the owner may be waiting for the worker).
        private List<stLogEntry> m_oLoadedEntries = new List<stLogEntry>();
        /// <summary>
        /// Counts calls to ShowLoadedEntries; each listing keeps its own number and yields to any
        /// later one.
        /// </summary>
        private int m_nLoadCount;
        /// <summary>
        /// Captured during construction on the creating thread. If that thread had no context it is
        /// null, and listing then runs on whatever thread calls it.
        /// </summary>
        private readonly System.Threading.SynchronizationContext m_oDialogContext = System.Threading.SynchronizationContext.Current;

        private void ShowLoadedEntries()
        {
            // The list is captured now; LoadLogFileBegin swaps in a new list rather than clearing
            // this one.
            List<stLogEntry> oEntries = m_oLoadedEntries;
            int nLoad = System.Threading.Interlocked.Increment(ref m_nLoadCount);
            MethodInvoker oShow = () =>
            {
                if (nLoad != m_nLoadCount)
                    return; // a later load is listed (Mono may run posted calls out of order)
                // m_oLogEntries is replaced together with the list's contents, so list indexes
                // keep matching entries.
                m_oLogEntries = oEntries;
                listLog.Clear();
                listLog.BatchModeBegin();
                foreach (stLogEntry oEntry in oEntries)
                    listLog.Add(FormatLogEntry(oEntry));
                listLog.BatchModeEnd();
                UpdateSecretInfo();
            };
            // A disposed dialog drops the posted listing.
            if (m_oDialogContext != null && System.Threading.SynchronizationContext.Current != m_oDialogContext)
                m_oDialogContext.Post(o => { if (!IsDisposed) oShow(); }, null);
            else
                oShow();
        }

        private static bool ParseLogLine(string sLine, out stLogEntry oEntry)
        {
            oEntry = new stLogEntry();
            // The line is split into at most four parts, so a description may itself contain '|'.
            // Example: "08:15:30.250|2|1|Motion" gives 29 730 250 ms, camera 2, type 1.
            string[] sParts = sLine.Split(new char[] { '|' }, 4);
            if (sParts.Length < 4)
                return false;

            TimeSpan oTime;
            // Negative times and times of a day or more are rejected, which keeps nMilliseconds
            // within one day.
            if (!TimeSpan.TryParse(sParts[0], out oTime) || oTime.TotalDays >= 1 || oTime.Ticks < 0)
                return false;
            if (!int.TryParse(sParts[1], out oEntry.nCamNo) || !int.TryParse(sParts[2], out oEntry.nType))
                return false;
            // The cast drops any fraction of a millisecond.
            oEntry.nMilliseconds = (int)oTime.TotalMilliseconds;
            oEntry.sDesc = sParts[3];
            return true;
        }

        /// <summary>
        /// Filter 0 keeps every type, filter n only type n; "this camera only" keeps the main
        /// camera's events.
        /// </summary>
        private bool MatchesFilter(stLogEntry oEntry)
        {
            // Example: index 2 keeps only type 2. An index of -1 (nothing selected) keeps every
            // type.
            int nFilter = comboFilter.SelectedIndex;
            if (nFilter > 0 && oEntry.nType != nFilter)
                return false;
            if (checkCameraOnly.Checked && oEntry.nCamNo != m_nMainCameraNo)
                return false;
            return true;
        }

        private string FormatLogEntry(stLogEntry oEntry)
        {
            // The list text leaves out milliseconds. Example: 29 730 250 ms, camera 2, "Motion"
            // reads "08:15:30  Camera 3  Motion".
            TimeSpan oTime = TimeSpan.FromMilliseconds(oEntry.nMilliseconds);
            return oTime.Hours.ToString("D02") + ":" + oTime.Minutes.ToString("D02") + ":" + oTime.Seconds.ToString("D02")
                + "  " + m_sOemCamera + " " + (oEntry.nCamNo + 1).ToString() + "  " + oEntry.sDesc;
        }

        public int GetLogEntryCount()
        {
            // Counts listed entries, not lines read; until a posted listing runs, it still gives
            // the previous count.
            return m_oLogEntries.Count;
        }

        /// <summary>
        /// Picking an event moves the time to it. An event of another camera switches the active
        /// slot to that camera (the host then jumps to the time shown); one of the main camera
        /// jumps at once.
        /// </summary>
        private void listLog_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            // Ignores selections made while m_bFilling is set and indexes outside the listed
            // entries.
            if (m_bFilling || nIndex < 0 || nIndex >= m_oLogEntries.Count)
                return;

            stLogEntry oEntry = m_oLogEntries[nIndex];
            // In both cases the pickers are set before any event, so GetDateTime already gives the
            // event's time, in whole seconds.
            SetTimeOfDay(oEntry.nMilliseconds);
            if (oEntry.nCamNo != m_nMainCameraNo)
                OnCameraSwitchFromLog(new SimpleEventArgs(oEntry.nCamNo));
            else
                RaiseDateTimeChanged(oEntry.nMilliseconds);
        }

        private void comboFilter_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The change is only reported; the list changes when the host loads the log again.
            OnFilterChanged(new EventArgs());
        }

        private void checkCameraOnly_CheckedChanged(object sender, EventArgs e)
        {
            OnFilterChanged(new EventArgs());
        }

        private void BtnRefresh_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonRefresh(new EventArgs());
        }

        public void ToggleSecretSection()
        {
            m_bSecretVisible = !m_bSecretVisible;
            lbSecret.Visible = m_bSecretVisible;
            UpdateSecretInfo();
        }

        private void UpdateSecretInfo()
        {
            // Shows the log path and the number of lines read, whether or not they were listed.
            lbSecret.Text = m_sLogFileName + " (" + m_nLogLineCount.ToString() + ")";
        }
        #endregion

        #region screenshot
        public void SetResolution(int nResolution)
        {
            comboResolution.SelectedIndex = nResolution;
        }

        public void SetQuality(int nQuality)
        {
            // m_bFilling keeps the host's own value from coming back through SliderQualityChanged.
            m_bFilling = true;
            sliderQuality.Value = nQuality;
            m_bFilling = false;
        }

        private void BtnScreenshot_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The pane's visibility follows the button's pushed state. When shown, the pane is
            // brought in front of the split window, and the host gets 1 for shown or 0 for hidden.
            m_bScreenshotVisible = BtnScreenshot.Pushed;
            panelScreenshot.Visible = m_bScreenshotVisible;
            if (m_bScreenshotVisible)
                panelScreenshot.BringToFront();
            OnScreenshotVisibilityChanged(new SimpleEventArgs(m_bScreenshotVisible ? 1 : 0));
        }

        /// <summary>
        /// CustomInt1 of each move button: 0 up, 1 right, 2 down, 3 left, 4 zoom in, 5 zoom out.
        /// </summary>
        private void BtnImageMove_ButtonClick(object sender, ButtonEventArgs e)
        {
            // All move buttons share this handler; the sender's CustomInt1 tells them apart.
            OnButtonImageMove(new SimpleEventArgs(((VstButtonV03)sender).CustomInt1));
        }

        private void videoWndScreenshot_SelectionRectDone(object sender, PositionEventArgs e)
        {
            // Rectangle and right-click positions are passed on unchanged.
            OnScreenshotWndRectDrawn(e);
        }

        private void videoWndScreenshot_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            OnScreenshotWndRightClick(e);
        }

        private void comboResolution_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnComboResolutionChanged(new SimpleEventArgs(e.nParam1));
        }

        private void sliderQuality_ValueChanged(object sender, SimpleEventArgs e)
        {
            if (m_bFilling)
                return;
            OnSliderQualityChanged(new SimpleEventArgs(sliderQuality.Value));
        }

        private void checkBoxes_CheckedChanged(object sender, EventArgs e)
        {
            // Sends 1 when checked and 0 when not; the timestamp box does the same.
            OnCheckShowDetectionBoxes(new SimpleEventArgs(checkBoxes.Checked ? 1 : 0));
        }

        private void checkTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckShowTimestamp(new SimpleEventArgs(checkTimestamp.Checked ? 1 : 0));
        }

        private void BtnExportImage_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonExportImage(new EventArgs());
        }

        private void BtnExportVideo_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonExportVideo(new EventArgs());
        }
        #endregion

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClose(new EventArgs());
        }

        public bool ShowMessageBox(string Title, string Description, int Icon)
        {
            // Returns MsgBox's result; m_bEmbeddedMode is passed along with the dialog as owner.
            return MsgBox.ShowModal(Title, Description, Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Captions come from Playback.ini; a missing file keeps the English texts.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Within a file that is found, any missing key falls back to the English default given
            // here.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Playback.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
                FillCombos(m_oIniFile.Read("LABELS", "LB_FILTERS", "All Events,Motion,Alarm,Video Loss"),
                           m_oIniFile.Read("LABELS", "LB_RESOLUTIONS", "Full,Half,Quarter"));
            }
        }

        /// <summary>
        /// Both lists are comma-separated and trimmed, so "All Events, Motion" gives two items.
        /// Each combo keeps its selected index through the refill, and an unset index becomes 0.
        /// </summary>
        private void FillCombos(string sFilters, string sResolutions)
        {
            int nFilter = comboFilter.SelectedIndex;
            int nResolution = comboResolution.SelectedIndex;
            comboFilter.Clear();
            foreach (string s in sFilters.Split(','))
                comboFilter.AddString(s.Trim());
            comboResolution.Clear();
            foreach (string s in sResolutions.Split(','))
                comboResolution.AddString(s.Trim());
            comboFilter.SelectedIndex = (nFilter < 0) ? 0 : nFilter;
            comboResolution.SelectedIndex = (nResolution < 0) ? 0 : nResolution;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closes an open log reader along with the components.
                LoadLogFileDone();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
