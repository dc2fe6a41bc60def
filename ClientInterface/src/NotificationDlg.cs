/*
 * Hosts a fixed four-window video split view next to a notification list and sits between the
 * parent application and those controls. Events from the player buttons, split buttons, video
 * windows and notification panel are mostly checked against a lock flag, applied to local layout
 * state, and re-raised as this control's own events, while public methods push server lists,
 * notifications, camera names, types and times down into the child controls. The notification
 * count (0, 1 or 2 cameras) sets which windows are visible and which of them are playback windows,
 * and that in turn sets which window is selected and whether the player buttons show. A vertical
 * grip divides the video area from the right-hand panel, and every layout recalculation starts
 * from the grip's Left value. A 100 ms timer puts back the last steady playback icon after a
 * short-lived icon has been shown.
 */
using VstPublicDelegates;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using VstTools;
using VstDefines;
using GalraRo;


namespace ClientInterface
{
    public partial class NotificationDlg : UserControl
    {
        /// <summary>
        /// Number of video windows created in the split view; each per-window loop runs over
        /// indices 0 to 3.
        /// </summary>
        const int MAX_WND_COUNT = 4;

        /// <summary>
        /// Last playback icon value of 3 or less; the timer shows it again once a short-lived icon
        /// has expired.
        /// </summary>
        private int m_nCurrentPlaybackIcon = 0;
        /// <summary>
        /// Milliseconds since a short-lived icon was shown, counted up by 100 on each timer tick.
        /// </summary>
        private int m_nResetPlaybackIconCounter = 0;
        private bool m_bMustResetPlaybackIcon = false;
        /// <summary>
        /// Number of notification cameras being displayed, kept between 0 and 2 by
        /// ChangeCameraCount; it decides which windows count as playback windows.
        /// </summary>
        private int m_nCameraCount = 0;
        /// <summary>
        /// Index of the selected video window, changed only through ChangeWndPos, which accepts 0
        /// to MAX_WND_COUNT - 1.
        /// </summary>
        private int m_nWndPos = 0;
        /// <summary>
        /// When set, most user-input handlers return early, but public methods and several handlers
        /// (notification selection, split buttons, ignore-server button, grip dragging) still run.
        /// </summary>
        private bool m_bLockedUI = false;
        /// <summary>
        /// True between a mouse press and release on panelGrip; only then do grip mouse moves
        /// resize the layout.
        /// </summary>
        private bool m_bPanelResizing = false;

        /// <summary>
        /// Caption strings filled by LoadOemSkin; until it succeeds they are null, and string
        /// concatenation in FormatDescString treats null as empty text.
        /// </summary>
        private string m_oOemEventConnectionLost;
        private string m_oOemEventTracking;
        private string m_oOemEventSignalLost;
        private string m_oOemEventCommError;
        private string m_oOemEventObjectPerson;
        private string m_oOemEventObjectCar;
        private string m_oOemEventObjectOther;
        private string m_oOemEventMotion;
        private string m_oOemEventDetectZonePerson;
        private string m_oOemEventDetectZoneCar;
        private string m_oOemEventDetectZoneOther;
        private string m_oOemEventTransZonePerson;
        private string m_oOemEventTransZoneCar;
        private string m_oOemEventTransZoneOther;
        private string m_oOemEventPerson;
        private string m_oOemEventCar;
        private string m_oOemEventOther;
        private string m_oOemEventObjectDetection;
        private string m_oOemEventDetectZone;
        private string m_oOemEventTransZone;

        /// <summary>
        /// Skin path kept so the ignore-events dialog can load the same captions later.
        /// </summary>
        private string m_sOemSkinPath;

        /// <summary>
        /// Time zone applied when formatting notification times and camera time labels.
        /// </summary>
        private TIME_ZONE_INFORMATION m_oTimeZoneInfo = new TIME_ZONE_INFORMATION();
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Server names in the order they were added, so an index here matches the server number
        /// passed to the notification panel and to FormatDescString.
        /// </summary>
        private List<string> m_oServerList = new List<string>();


        /// <summary>
        /// Prefix placed before the sub-event number in zone descriptions; LoadOemSkin does not
        /// change it.
        /// </summary>
        private string m_oOemLbZone = "Zone";

        /// <summary>
        /// Each public event below has a protected virtual On... method that raises it only when it
        /// has at least one subscriber, so raising with no subscribers does nothing.
        /// </summary>
        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e)
        {
            if (ButtonClose != null)
                ButtonClose(this, e);
        }

        public event EventHandler ButtonOptions;
        protected virtual void OnButtonOptions(EventArgs e)
        {
            if (ButtonOptions != null)
                ButtonOptions(this, e);
        }

        public event SimpleEventHandler OpenWithClient;
        protected virtual void OnOpenWithClient(VstPublicDelegates.SimpleEventArgs e)
        {
            if (OpenWithClient != null)
                OpenWithClient(this, e);
        }

        

        /// <summary>
        /// Raised with the player button's icon and speed values, and also by PauseInternal when a
        /// notification is selected.
        /// </summary>
        public event SimpleEventHandler ButtonPlayback;
        protected virtual void OnButtonPlayback(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonPlayback != null)
                ButtonPlayback(this, e);
        }

        /// <summary>
        /// Raised only for split changes made by the user, through the split buttons or a double
        /// click, not when the code switches mode by itself.
        /// </summary>
        public event SimpleEventHandler SplitChanged;
        protected virtual void OnSplitChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SplitChanged != null)
                SplitChanged(this, e);
        }

        public event SimpleEventHandler SplitterBegin;
        protected virtual void OnSplitterBegin(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SplitterBegin != null)
                SplitterBegin(this, e);
        }

        public event SimpleEventHandler SplitterEnd;
        protected virtual void OnSplitterEnd(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SplitterEnd != null)
                SplitterEnd(this, e);
        }

        /// <summary>
        /// Raised only when a user click selects a window; automatic changes from ChangeCameraCount
        /// are silent.
        /// </summary>
        public event SimpleEventHandler WndPosChanged;
        protected virtual void OnWndPosChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (WndPosChanged != null)
                WndPosChanged(this, e);
        }

        /// <summary>
        /// Forwarded after this control has paused playback and adjusted the camera layout for the
        /// chosen notification.
        /// </summary>
        public event VstPublicDelegates.NotificationEventHandler NotificationSelected;
        protected virtual void OnNotificationSelected(VstPublicDelegates.NotificationEventArgs e)
        {
            if (NotificationSelected != null)
                NotificationSelected(this, e);
        }

        public event SimpleEventHandler SelectionRectBegin;
        protected virtual void OnSelectionRectBegin(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SelectionRectBegin != null)
                SelectionRectBegin(this, e);
        }

        /// <summary>
        /// Carries the start and end corners and the window size from the video split control,
        /// copied into new event arguments before being passed on.
        /// </summary>
        public event PositionEventHandler SelectionRectDone;
        protected virtual void OnSelectionRectDone(VstPublicDelegates.PositionEventArgs e)
        {
            if (SelectionRectDone != null)
                SelectionRectDone(this, e);
        }

        public event PositionEventHandler VideoWndRightClick;
        protected virtual void OnVideoWndRightClick(VstPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndRightClick != null)
                VideoWndRightClick(this, e);
        }

        public event PositionEventHandler MousePtzBegin;
        protected virtual void OnMousePtzBegin(VstPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzBegin != null)
                MousePtzBegin(this, e);
        }

        public event PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(VstPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzMove != null)
                MousePtzMove(this, e);
        }

        public event PositionEventHandler MousePtzDone;
        protected virtual void OnMousePtzDone(VstPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzDone != null)
                MousePtzDone(this, e);
        }

        public event SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(VstPublicDelegates.SimpleEventArgs e)
        {
            if (MousePtzWheel != null)
                MousePtzWheel(this, e);
        }

        /// <summary>
        /// Reads the local time zone once so time formatting works before SetTimeZoneInfo is
        /// called.
        /// </summary>
        public NotificationDlg()
        {
            InitializeComponent();

            NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);

            // Moves the right panel and grip to the top edge and pins the notification panel 5
            // pixels down, replacing designer positions; panelRight_Resize depends on that Top of
            // 5.
            panelRight.Top = 0;
            panelGrip.Top = 0;
            notificationPanel1.Left = 0;
            notificationPanel1.Top = 5;
        }

        /// <summary>
        /// Sets up all four windows with the hand cursor and without selection or PTZ, then opens
        /// in the two-camera layout with split mode 1 and the first display panel of the
        /// notification list.
        /// </summary>
        private void NotificationDlg_Load(object sender, EventArgs e)
        {
            videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
            videoSplitWnd1.SetViewMode(1);
            videoSplitWnd1.SelectCamera(0);
            for (int i = 0; i < MAX_WND_COUNT; ++i)
            {
                videoSplitWnd1.SelectMouseCursor(i, 0); // 0=hand, 1=cross
                videoSplitWnd1.EnableSelectionRect(i, 0); // 0=no sel, 1=sel rect, 2=mouse ptz
                videoSplitWnd1.EnableMousePtz(i, 0); // 0=no ptz, 1=mouse ptz, 2=scrollwheel mouse ptz
            }
            // With m_nCameraCount still 0 this counts as a change, so it also selects window 0
            // without raising an event.
            ChangeCameraCount(2);
            ChangeSplitMode(1, false);
            notificationPanel1.SelectDisplayPanel(0);

            // The 100 ms interval is assumed by timer1_Tick, which adds 100 per tick toward the
            // 500 ms reset.
            timer1.Interval = 100;
            timer1.Start();
        }

        /// <summary>
        /// Only sets the flag; the handlers read it when the next input arrives, so nothing already
        /// in progress is undone.
        /// </summary>
        public void LockUI()
        {
            m_bLockedUI = true;
        }
        public void UnlockUI()
        {
            m_bLockedUI = false;
        }

        /// <summary>
        /// Passes a resize bracket on to both heavy child controls; call ResizeEnd after each
        /// ResizeBegin.
        /// </summary>
        public void ResizeBegin()
        {
            videoSplitWnd1.ResizeBegin();
            notificationPanel1.ResizeBegin();
        }
        public void ResizeEnd()
        {
            videoSplitWnd1.ResizeEnd();
            notificationPanel1.ResizeEnd();
        }

        /// <summary>
        /// The grip's Left is the split position; the layout is always rebuilt from it.
        /// </summary>
        public int GetSplitPos()
        {
            return panelGrip.Left;
        }
        /// <summary>
        /// Keeps the grip at least 200 pixels from the left and leaves at least 360 pixels on its
        /// right. Example: Width 923 gives a maximum of 563, so 700 becomes 563 and 100 becomes
        /// 200. When Width is below 560 the lower bound is checked last and wins.
        /// </summary>
        public void SetSplitPos(int nSplit)
        {
            if (nSplit > (Width - 360))
                nSplit = Width - 360;
            if (nSplit < 200)
                nSplit = 200;

            panelGrip.Left = nSplit;
            ResizeInternal();
        }

        /// <summary>
        /// Skips zero or negative sizes that happen while the control is minimised, so nothing is
        /// laid out with negative dimensions.
        /// </summary>
        private void NotificationDlg_Resize(object sender, EventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;

            // The right panel keeps its current width and stays flush right, but never starts left
            // of x = 200. Example: Width 923 and panel width 376 give Left 547.
            int nPanelRightLeft = Width - panelRight.Width;
            if (nPanelRightLeft < 200)
                nPanelRightLeft = 200;

            panelRight.Left = nPanelRightLeft;
            panelRight.Height = Height;

            // The grip goes just left of the right panel (547 - 6 = 541 in the example) and stops
            // above the bottom button bar.
            panelGrip.Left = panelRight.Left - panelGrip.Width;
            panelGrip.Height = Height - panelBottom.Height;

            // ResizeInternal sets the right panel from the grip again, which gives the same values
            // here because the grip was just placed against it.
            ResizeInternal();
        }
        /// <summary>
        /// Lays out every region from the grip position alone: the right panel fills from the grip
        /// to the right edge, the bottom bar and video area fill the rest on the left, and the
        /// close-button panel sits in the bottom-right corner.
        /// </summary>
        private void ResizeInternal()
        {
            panelRight.Left = panelGrip.Left + panelGrip.Width;
            panelRight.Width = Width - panelRight.Left;
            panelRight.Height = Height;

            panelBottom.Top = Height - panelBottom.Height;
            panelBottom.Width = Width - panelRight.Width;

            panelBottomRight.Location = new Point(Width - this.panelBottomRight.Width, Height - panelBottomRight.Height);

            videoWndDecoration1.Location = new Point(0, 0);
            // The decoration is 1 pixel narrower than the space left of the right panel and
            // reaches down to the bottom bar.
            videoWndDecoration1.Size = new Size(Width - panelRight.Width - 1, Height - panelBottom.Height);

            // The video split window is placed over the decoration's inner video rectangle, grown
            // by 1 pixel on each side. Example: an inner rect at (10,10) sized 400x300 gives (9,9)
            // sized 402x302.
            Rectangle rect = videoWndDecoration1.GetVideoWndRectangle();
            rect.X += videoWndDecoration1.Location.X - 1;
            rect.Y += videoWndDecoration1.Location.Y - 1;
            rect.Width += 2;
            rect.Height += 2;
            videoSplitWnd1.Location = rect.Location;
            videoSplitWnd1.Size = rect.Size;
        }

        /// <summary>
        /// Centres the player buttons in the bottom bar but keeps them at least 10 pixels right of
        /// the split buttons.
        /// </summary>
        private void panelBottom_Resize(object sender, EventArgs e)
        {
            int nWidthTest = panelBottom.Width - 32;
            if (nWidthTest < 50)
                nWidthTest = 50;

            // Example: bar width 702 and button width 294 give 351 - 147 = 204, which is above the
            // 107 minimum (3 + 94 + 10), so 204 is used; a 300-wide bar gives 3, which is raised
            // to 107.
            int nLeftRelativeToCenter = panelBottom.Width / 2 - (int)playerButtons1.Width / 2;
            int nMinLeftValue = splitButtons1.Left + splitButtons1.Width + 10;

            if (nLeftRelativeToCenter < nMinLeftValue)
                nLeftRelativeToCenter = nMinLeftValue;

            playerButtons1.Left = nLeftRelativeToCenter;
              
        }

        /// <summary>
        /// The notification panel fills the right panel except a 5-pixel margin on the right and
        /// the 5 pixels above its Top.
        /// </summary>
        private void panelRight_Resize(object sender, EventArgs e)
        {
            notificationPanel1.Width = panelRight.Width - 5;
            notificationPanel1.Height = panelRight.Height - notificationPanel1.Top;
        }

        /// <summary>
        /// Clears the local name list and the panel's list together so their indices stay in step.
        /// </summary>
        public void ServerListClear()
        {
            m_oServerList.Clear();
            notificationPanel1.ServerListClear();
        }
        /// <summary>
        /// Adds the name locally even when the panel returns false, so the two lists can differ in
        /// length after a failed add.
        /// </summary>
        public bool ServerListAdd(ref stNotifServerElement oElement)
        {
            m_oServerList.Add(oElement.sName);
            return notificationPanel1.ServerListAdd(ref oElement);
        }
        public void ServerListSetState(int nIndex, int nState)
        {
            notificationPanel1.ServerListSetState(nIndex, nState);
        }
        public void SetConnectionCount(int nConnectedCount, int nTotalCount)
        {
            notificationPanel1.SetConnectionCount(nConnectedCount, nTotalCount);
        }

        /// <summary>
        /// Returns the native handle of window nWndPos, which callers can use to render video into
        /// it.
        /// </summary>
        public IntPtr GetVideoWnd(int nWndPos)
        {
            return videoSplitWnd1.GetVideoWnd(nWndPos);
        }
        /// <summary>
        /// Sets the window type, then picks cursor, selection and PTZ modes. Only types 1 and 2 can
        /// enable mouse PTZ, and never in a playback window or for type 2 when fewer than two
        /// cameras are shown. Example: with two cameras, window 3 is a playback window, so any type
        /// leaves it with the hand cursor and no selection.
        /// </summary>
        public void SetCameraType(int nWndPos, int nType)
        {
            videoSplitWnd1.SetCameraType(nWndPos, nType);

            bool bEnableMousePtzButton = true;
            bool bIsRealtimeLive = (nType == 1);

            // These checks read m_nCameraCount, so the result depends on calling ChangeCameraCount
            // first; ChangeCameraCount itself does not recompute these settings.
            if (nType <= 0 || nType > 2)
                bEnableMousePtzButton = false;
            else if (bIsPlaybackWnd(nWndPos, m_nCameraCount))
                bEnableMousePtzButton = false; // if this is a playback wnd
            else if (nType == 2 && (m_nCameraCount <= 1))
                bEnableMousePtzButton = false; // disable mouse ptz in single cam - otherwise wnd 1 will vary depending upon whether playback is being performed

            if (bEnableMousePtzButton)
            {
                videoSplitWnd1.SelectMouseCursor(nWndPos, 1);
                videoSplitWnd1.EnableSelectionRect(nWndPos, 2); // 0=no sel, 1=sel rect, 2=mouse ptz
            }
            else
            {
                videoSplitWnd1.SelectMouseCursor(nWndPos, 0);
                videoSplitWnd1.EnableSelectionRect(nWndPos, 0); // 0=no sel, 1=sel rect, 2=mouse ptz
            }

            // Scroll-wheel PTZ is added only for type 1 windows that passed the checks above.
            if (bEnableMousePtzButton && bIsRealtimeLive)
                videoSplitWnd1.EnableMousePtz(nWndPos, 2); // 0=no ptz, 1=mouse ptz, 2=scrollwheel mouse ptz
            else
                videoSplitWnd1.EnableMousePtz(nWndPos, 0); // 0=no ptz, 1=mouse ptz, 2=scrollwheel mouse ptz
        }
        public void SetCameraName(int nWndPos, string oName)
        {
            videoSplitWnd1.SetCameraName(nWndPos, oName);
        }
        public void SetServerName(int nWndPos, string oName)
        {
            videoSplitWnd1.SetServerName(nWndPos, oName);
        }

        /// <summary>
        /// Only affects times formatted after this call; labels and list rows already shown keep
        /// their old text.
        /// </summary>
        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
        {
            m_oTimeZoneInfo = oTimeZoneInfo;
        }

        private void playerButtons1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Updates the icons and speed labels on every window before passing copies of the button's
        /// two values on to ButtonPlayback listeners.
        /// </summary>
        private void playerButtons1_PlayerButton(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            long nIcon = e.nParam1;
            long nSpeed = e.nParam2;

            SetIconAndSpeedInternal(nIcon, nSpeed);

            VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(e.nParam1, e.nParam2);
            OnButtonPlayback(newArgs);
        }
        /// <summary>
        /// Pauses without raising ButtonPlayback, for callers that already know playback stopped.
        /// </summary>
        public void Pause()
        {
            PauseInternal(false);
        }
        /// <summary>
        /// Sets the buttons to paused and the overlays to icon 1 with speed 0, which leaves the
        /// speed labels empty; when bRaiseEvent is true, listeners receive values 1 and 1.
        /// </summary>
        private void PauseInternal(bool bRaiseEvent)
        {
            playerButtons1.Pause();
            SetIconAndSpeedInternal(1, 0);

            if (bRaiseEvent)
            {
                VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(1, 1);
                OnButtonPlayback(newArgs);
            }
        }
        /// <summary>
        /// Only icon values up to 3 change the player buttons' state, with speed raised to at least
        /// 1; larger values change only the window overlays.
        /// </summary>
        public void SetIconAndSpeed(long nIcon, long nSpeed)
        {
            if (nIcon <= 3)
                playerButtons1.SetState((int)nIcon, (int)Math.Max(nSpeed, 1));
            SetIconAndSpeedInternal(nIcon, nSpeed);
        }
        /// <summary>
        /// Writes the speed text and icon to all four windows. Speed above 1 is shown as a
        /// multiplier, so 4 becomes "4X", while 0 or 1 shows nothing. An icon up to 3 becomes the
        /// steady icon; a larger one restarts the reset countdown so the timer shows the steady
        /// icon again later.
        /// </summary>
        private void SetIconAndSpeedInternal(long nIcon, long nSpeed)
        {
            string sSpeed = "";
            if (nSpeed > 1)
                sSpeed = nSpeed.ToString() + "X";

            for (int i = 0; i < MAX_WND_COUNT; ++i)
            {
                videoSplitWnd1.SetSpeed(i, sSpeed);
                videoSplitWnd1.SetPlaybackIcon(i, (int)nIcon);
            }
            if (nIcon <= 3)
            {
                m_nCurrentPlaybackIcon  = (int)nIcon;
            }
            else
            {
                m_nResetPlaybackIconCounter = 0;
                m_bMustResetPlaybackIcon = true;
            }
        }

        /// <summary>
        /// Once a short-lived icon has been shown, five ticks of 100 ms (counter reaching 500) put
        /// the steady icon back on all windows and stop the countdown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_bMustResetPlaybackIcon)
            {
                m_nResetPlaybackIconCounter += 100;
                if (m_nResetPlaybackIconCounter >= 500)
                {
                    m_bMustResetPlaybackIcon = false;
                    m_nResetPlaybackIconCounter = 0;
                    for (int i = 0; i < MAX_WND_COUNT; ++i)
                    {
                        videoSplitWnd1.SetPlaybackIcon(i, m_nCurrentPlaybackIcon);
                    }
                }
            }
        }

        /// <summary>
        /// Pauses playback and tells listeners, then picks the layout from the notification's
        /// cameras: no first camera gives count 0, a first but no second camera gives count 1, and
        /// two cameras give count 2.
        /// </summary>
        private void notificationPanel1_NotificationSelected(object sender, VstPublicDelegates.NotificationEventArgs e)
        {
            PauseInternal(true);

            // Automatically change the wnd visibility depending on whether a user clicks on a single cam notification 
            // or dual cam notification (note that this is done for user convenience only, it does not affect setups)
            if (e.nCamNo1 <= -1)
            {
                ChangeCameraCount(0);
            }
            else if (e.nCamNo2 <= -1)
            {
                ChangeCameraCount(1);
            }
            else
            {
                ChangeCameraCount(2);
            }

            // The split mode is forced to 1 without raising SplitChanged, so listeners hear about
            // the change only through NotificationSelected.
            ChangeSplitMode(1, false);

            OnNotificationSelected(e);
        }
        /// <summary>
        /// Clamps the count to 0..2 and sets visibility and overlay labels for that layout: count 0
        /// shows one blank window, count 1 shows a live window 0 and playback window 1, and count 2
        /// shows live windows 0 and 1 and playback windows 2 and 3.
        /// </summary>
        private void ChangeCameraCount(int nCount)
        {
            int nOldCameraCount = m_nCameraCount;
            int nOldWndPos = m_nWndPos;

            if (nCount < 0)
                nCount = 0;
            if (nCount > 2)
                nCount = 2;

            m_nCameraCount = nCount;

            if (nCount == 0)
            {
                // Cam1
                videoSplitWnd1.SetCameraVisibleCount(1);
                // In the empty layout window 0 is also given type 0 and a blank name, unlike the
                // other layouts, which leave types and names to the caller.
                videoSplitWnd1.SetCameraType(0, 0);
                videoSplitWnd1.ShowLabelTime(0, false);
                videoSplitWnd1.ShowPlaybackIcon(0, false);
                videoSplitWnd1.ShowSpeed(0, false);
                videoSplitWnd1.SetCameraName(0, "");
                videoSplitWnd1.ShowLabelLive(0, false);
            }
            else if (nCount == 1)
            {
                // Cam1, Playback1
                videoSplitWnd1.SetCameraVisibleCount(2);

                videoSplitWnd1.ShowLabelTime(0, true);
                videoSplitWnd1.ShowLabelTime(1, true);

                videoSplitWnd1.ShowPlaybackIcon(0, false);
                videoSplitWnd1.ShowPlaybackIcon(1, true);

                videoSplitWnd1.ShowSpeed(0, false);
                videoSplitWnd1.ShowSpeed(1, true);

                videoSplitWnd1.ShowLabelLive(0, true);
                videoSplitWnd1.ShowLabelLive(1, false);
            }
            else if (nCount == 2)
            {
                // Cam1, Cam2, Playback1, Playback2
                videoSplitWnd1.SetCameraVisibleCount(MAX_WND_COUNT);

                videoSplitWnd1.ShowLabelTime(0, true);
                videoSplitWnd1.ShowLabelTime(1, true);
                videoSplitWnd1.ShowLabelTime(2, true);
                videoSplitWnd1.ShowLabelTime(3, true);

                videoSplitWnd1.ShowPlaybackIcon(0, false);
                videoSplitWnd1.ShowPlaybackIcon(1, false);
                videoSplitWnd1.ShowPlaybackIcon(2, true);
                videoSplitWnd1.ShowPlaybackIcon(3, true);

                videoSplitWnd1.ShowSpeed(0, false);
                videoSplitWnd1.ShowSpeed(1, false);
                videoSplitWnd1.ShowSpeed(2, true);
                videoSplitWnd1.ShowSpeed(3, true);


                videoSplitWnd1.ShowLabelLive(0, true);
                videoSplitWnd1.ShowLabelLive(1, true);
                videoSplitWnd1.ShowLabelLive(2, false);
                videoSplitWnd1.ShowLabelLive(3, false);
            }

            // Only a real change of count moves the selection. The new window is 0, unless the old
            // selection was a playback window, in which case it is the first playback window of
            // the new layout. Example: count 2 with window 3 selected, changed to count 1, selects
            // window 1.
            if (nOldCameraCount != m_nCameraCount)
            {
                int nNewWndPos = 0;
                if (m_nCameraCount > 0)
                {
                    bool bOldPlaybackWnd = bIsPlaybackWnd(nOldWndPos, nOldCameraCount);

                    if (m_nCameraCount == 1)
                    {
                        if (bOldPlaybackWnd == true) nNewWndPos = 1;
                    }
                    else
                    {
                        if (bOldPlaybackWnd == true) nNewWndPos = 2;
                    }
                }
                // Raises no WndPosChanged, since the change comes from code rather than a user
                // click.
                ChangeWndPos(nNewWndPos, false);
            }
        }

        /// <summary>
        /// The clicked window index comes from the first event value.
        /// </summary>
        private void videoSplitWnd1_CameraClickEvent(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            int nWndPos = (int)e.nParam1;

            ChangeWndPos(nWndPos, true);
        }
        /// <summary>
        /// Ignores indices outside 0..MAX_WND_COUNT-1; otherwise selects the window and updates the
        /// player buttons for the current split mode and camera count.
        /// </summary>
        private void ChangeWndPos(int nWndPos, bool bRaiseEvent)
        {
            if (nWndPos >= 0 && nWndPos < MAX_WND_COUNT)
            {
                m_nWndPos = nWndPos;

                videoSplitWnd1.SelectCamera(nWndPos);
                ChangePlayerButtonsAvailability(splitButtons1.GetSplitMode(), m_nCameraCount, m_nWndPos);

                if (bRaiseEvent)
                {
                    VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(nWndPos, 0);
                    OnWndPosChanged(newArgs);
                }
            }
        }

        /// <summary>
        /// Toggles between split mode 0 and 1; any mode other than 0 becomes 0.
        /// </summary>
        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            int nSplitMode = 0;
            if (splitButtons1.GetSplitMode() == 0)
                nSplitMode = 1;

            ChangeSplitMode(nSplitMode, true);
        }
        /// <summary>
        /// Keeps the split buttons and the video view in the same mode, then updates the player
        /// buttons.
        /// </summary>
        private void ChangeSplitMode(int nMode, bool bRaiseEvent)
        {
            splitButtons1.SetSplitMode(nMode);
            videoSplitWnd1.SetViewMode(nMode);

            ChangePlayerButtonsAvailability(nMode, m_nCameraCount, m_nWndPos);

            if (bRaiseEvent)
            {
                VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(nMode, 0);
                OnSplitChanged(newArgs);
            }
        }

        /// <summary>
        /// Skip buttons are disabled when the split mode is not 0 and two cameras are shown. The
        /// player buttons are visible when the selected window is a playback window or the split
        /// mode is not 0. Example: mode 0, two cameras, window 1 selected hides them.
        /// </summary>
        private void ChangePlayerButtonsAvailability(int nSplitMode, int nCameraCount, int nWndPos)
        {
            bool bDisable = ((nSplitMode != 0) && (nCameraCount > 1) ? true : false);

            playerButtons1.EnableSkipButtons(!bDisable);

            bool bControlsVisible = ((bIsPlaybackWnd(nWndPos, m_nCameraCount)) || (nSplitMode != 0) ? true : false);
            playerButtons1.Visible = bControlsVisible;
        }

        /// <summary>
        /// Playback windows are window 1 with one camera and windows 2 and 3 with two cameras; with
        /// no cameras there are none.
        /// </summary>
        private bool bIsPlaybackWnd(int nWndPos, int nCameraCount)
        {
            if (nCameraCount <= 0)
                return false; // unnecesary check, but will leave it 

            if (nCameraCount == 1 && nWndPos == 1)
                return true;
            if (nCameraCount == 2 && nWndPos >= 2)
                return true;

            return false;
        }

        /// <summary>
        /// Blanks the time label of one window.
        /// </summary>
        public void ClearUtcCameraTime(int nWndPos)
        {
            string sTime = "";
            videoSplitWnd1.SetLabelTime(nWndPos, sTime);
        }
        /// <summary>
        /// Converts the UTC parts to text through the stored time zone; only the string is used,
        /// while the elapsed seconds and date that come back are discarded.
        /// </summary>
        public void SetUtcCameraTime(int nWndPos, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            SYSTEMTIME oSystemTime = new SYSTEMTIME();
            DateTimeTools.InitSystemTime(ref oSystemTime, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);

            string oDateTimeString = "";
            long nElapsedSeconds = 0;
            DateTime oDateTimeStamp = new DateTime();
            DateTimeTools.GetTimeStringAndElapsedSecondsAndLocalDate(ref oSystemTime, ref oDateTimeString, ref nElapsedSeconds, ref oDateTimeStamp, ref m_oTimeZoneInfo);
            videoSplitWnd1.SetLabelTime(nWndPos, oDateTimeString);
        }

        /// <summary>
        /// Split changes from the buttons raise SplitChanged even while the UI is locked.
        /// </summary>
        private void splitButtons1_SplitChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int nSplitMode = (int)e.nParam1;
            ChangeSplitMode(nSplitMode, true);
        }

        /// <summary>
        /// The methods from here through ListIsAllAcked hand the call on to the notification panel,
        /// adding time and description text where rows are written.
        /// </summary>
        public void ListClear(Int64 nMsgNo)
        {
            notificationPanel1.ListClear(nMsgNo);
        }
        public void ListSetMinUtcTime(Int64 nUtcTime)
        {
            notificationPanel1.ListSetMinUtcTime(nUtcTime);
        }
        /// <summary>
        /// Formats two time columns from the same UTC id with different flags, plus a description
        /// built from the server list and event bits, and passes them by reference with the row
        /// data.
        /// </summary>
        public stNotificationResult ListAddNew(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
        {
            string sTimeCol1 = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
            string sTimeCol2 = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
            string sDescCol = FormatDescString(nServerNo, nEventNos, nSubEventNo);
            return notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sTimeCol1, ref sTimeCol2, ref sDescCol);
        }
        public stNotificationResult ListUpdateExisting(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
        {
            string sTimeCol1 = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
            string sTimeCol2 = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
            string sDescCol = FormatDescString(nServerNo, nEventNos, nSubEventNo);
            return notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sTimeCol1, ref sTimeCol2, ref sDescCol);
        }
        /// <summary>
        /// Tries an update first and adds a new row only when the result reports that no matching
        /// row existed, so the same id and server are never added twice through this path.
        /// </summary>
        public stNotificationResult ListAddOrUpdate(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
        {
            string sTimeCol1 = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
            string sTimeCol2 = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
            string sDescCol = FormatDescString(nServerNo, nEventNos, nSubEventNo);
            
            stNotificationResult oResult = new stNotificationResult();
            oResult = notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sTimeCol1, ref sTimeCol2, ref sDescCol);
            if (oResult.bExisted)
                return oResult;

            oResult = notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sTimeCol1, ref sTimeCol2, ref sDescCol);
            return oResult;
        }
        public bool ListGetSelected(out Int64 nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
        {
            return notificationPanel1.ListGetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
        }
        public void ListSelectNone()
        {
            notificationPanel1.ListSelectNone();
        }
        /// <summary>
        /// When the selection should raise an event, the panel first switches to display panel 0 so
        /// the selected row is in the list being shown.
        /// </summary>
        public void ListSelectLast(bool bRaiseEvent)
        {
            if (bRaiseEvent) notificationPanel1.SelectDisplayPanel(0);
            notificationPanel1.ListSelectLast(bRaiseEvent);
        }
        public bool ListSelect(Int64 nUtcTimeID, int nServerNo, bool bRaiseEvent)
        {
            if (bRaiseEvent) notificationPanel1.SelectDisplayPanel(0);
            return notificationPanel1.ListSelect(nUtcTimeID, nServerNo, bRaiseEvent);
        }
        public bool ListForceReselect(bool bRaiseEvent)
        {
            if (bRaiseEvent) notificationPanel1.SelectDisplayPanel(0);
            return notificationPanel1.ListForceReselect(bRaiseEvent);
        }
        public bool ListIsAcked(Int64 nUtcTimeID, int nServerNo)
        {
            return notificationPanel1.ListIsAcked(nUtcTimeID, nServerNo);
        }
        public bool ListIsAckedSelected()
        {
            return notificationPanel1.ListIsAckedSelected();
        }
        public bool ListIsAllAcked()
        {
            return notificationPanel1.ListIsAllAcked();
        }

        /// <summary>
        /// Builds a row description: an optional server-name prefix, then the labels for each set
        /// event bit in bit order, joined with no separator. Example with default labels: bits 14
        /// and 15 and sub-event 2 give "Detection Zone: Person + Vehicle [Zone2]".
        /// </summary>
        public string FormatDescString(int nServerNo, Int64 nEventNos, int nSubEventNo)
        {
            // Event List
            // 0=Tracking,1=Signal Loss,2=Comm.Fail, 3=Object Detection Person,4=Object Detection Vehicle,5=Object Detection Other, 
            // 6=Motion, 14=Det.Zone Person,15=Det.Zone Car,16=Det.Zone Other, 
            // 17=Trans.Zone Person,18=Trans.Zone Car,19=Trans.Zone Other

            string str = "";
            // Only entries 0 to 24 are read below; for those, entry i is set when bit i of
            // nEventNos is set.
            bool[] bEventList = new bool[64];
            Int64 nMask = 0;

            for (int i = 0; i < 64; ++i)
            {
                bEventList[i] = false;
                nMask = 1<<i;
                if ((nEventNos & nMask) != 0)
                    bEventList[i] = true;
            }

            // True when any object-detection or zone bit (3-5 or 14-19) is set; it suppresses the
            // tracking label.
            bool bObjectDetection = bEventList[3] || bEventList[4] || bEventList[5] || bEventList[14] || bEventList[15] || bEventList[16] || bEventList[17] || bEventList[18] || bEventList[19] ? true : false;

            // The server prefix appears only with more than one server and an index inside the
            // list. Example: servers "A" and "B" with nServerNo 1 give "B - ".
            int nCount = m_oServerList.Count();
            if (nCount > 1 && nServerNo < nCount)
                str += m_oServerList[nServerNo] + " - ";

            // All bits set together with sub-event 1 is treated as a lost connection and returns
            // the prefix and that label only.
            if (nEventNos == -1 && nSubEventNo == 1)
            {
                str += m_oOemEventConnectionLost;
                return str;
            }

            if (bEventList[0] && bObjectDetection == false)
                str += m_oOemEventTracking;

            if (bEventList[1])
                str += m_oOemEventSignalLost;

            if (bEventList[2])
                str +=m_oOemEventCommError;

            // Groups person, vehicle and other into one label followed by the object text from
            // FormatObjectString.
            if (bEventList[3] || bEventList[4] || bEventList[5])
                str += m_oOemEventObjectDetection + FormatObjectString(bEventList[3], bEventList[4], bEventList[5]);

            if (bEventList[6])
                str += m_oOemEventMotion;

            if (bEventList[7])
                str += "Reserved";
            if (bEventList[8])
                str += "Reserved";
            if (bEventList[9])
                str += "Reserved";
            if (bEventList[10])
                str += "Reserved";
            if (bEventList[11])
                str += "Reserved";
            if (bEventList[12])
                str += "Reserved";
            if (bEventList[13])
                str += "Reserved";

            // Zone labels add the zone prefix and the sub-event number in brackets, e.g. "
            // [Zone3]" for sub-event 3.
            if (bEventList[14] || bEventList[15] || bEventList[16])
                str += m_oOemEventDetectZone + FormatObjectString(bEventList[14], bEventList[15], bEventList[16]) + " [" + m_oOemLbZone + nSubEventNo.ToString() + "]";

            if (bEventList[17] || bEventList[18] || bEventList[19])
                str += m_oOemEventTransZone + FormatObjectString(bEventList[17], bEventList[18], bEventList[19]) + " [" + m_oOemLbZone + nSubEventNo.ToString() + "]";

            if (bEventList[20])
                str += "Reserved";
            if (bEventList[21])
                str += "Reserved";
            if (bEventList[22])
                str += "Reserved";
            if (bEventList[23])
                str += "Reserved";
            if (bEventList[24])
                str += "Reserved";

            return str;
        }
        /// <summary>
        /// Starts with a space, adds the person label, then the vehicle label after " + " when both
        /// are set. The other label is added only when neither person nor vehicle was. Example:
        /// (true, true, false) gives " Person + Vehicle".
        /// </summary>
        private string FormatObjectString(bool bPerson, bool bCar, bool bOther)
        {
            string str = " ";

            bool bAppendSeparator = false;

            if (bPerson)
            {
                str += m_oOemEventPerson;
                bAppendSeparator = true;
            }
            if (bCar)
            {
                if (bAppendSeparator)
                    str += " + ";
                str += m_oOemEventCar;
                bAppendSeparator = true;
            }
            if (bOther && !bAppendSeparator)
            {
                str += m_oOemEventOther;
            }

            return str;
        }

        /// <summary>
        /// Stores the path first so the ignore-events dialog can use it even if the caption file
        /// cannot be set. Labels are then read only when the ini path under the Captions folder is
        /// accepted; otherwise they keep their earlier values.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            m_sOemSkinPath = oPath;

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
            {
                // Given the whole control collection, so the helper can read captions for the
                // child controls from the same ini file.
                m_oIniFile.LoadOemStringsFromTag(Controls);

                m_oOemEventConnectionLost = m_oIniFile.Read("LABELS", "LB_EVENT_CONNECTION_LOST", "Connection Lost");
                m_oOemEventPerson = m_oIniFile.Read("LABELS", "LB_EVENT_PERSON", "Person");
                m_oOemEventCar = m_oIniFile.Read("LABELS", "LB_EVENT_VEHICLE", "Vehicle");
                m_oOemEventOther = m_oIniFile.Read("LABELS", "LB_EVENT_OTHER", "Other");
                m_oOemEventObjectDetection = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_DETECTION", "Object Detection:");
                m_oOemEventDetectZone = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE", "Detection Zone:");
                m_oOemEventTransZone = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE", "Transition Zone:");

                // Remaining labels
                m_oOemEventTracking = m_oIniFile.Read("LABELS", "LB_EVENT_TRACKING", "Tracking");
                m_oOemEventSignalLost = m_oIniFile.Read("LABELS", "LB_EVENT_SIGNAL_LOST", "Signal Lost");
                m_oOemEventCommError = m_oIniFile.Read("LABELS", "LB_EVENT_COMM_ERROR", "Communication Error");
                m_oOemEventObjectPerson = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_PERSON", "Object Detection: Person");
                m_oOemEventObjectCar = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_VEHICLE", "Object Detection: Vehicle");
                m_oOemEventObjectOther = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_OTHER", "Object Detection: Other");
                m_oOemEventMotion = m_oIniFile.Read("LABELS", "LB_EVENT_MOTION", "Motion");
                m_oOemEventDetectZonePerson = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_PERSON", "Detection Zone: Person");
                m_oOemEventDetectZoneCar = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_VEHICLE", "Detection Zone: Vehicle");
                m_oOemEventDetectZoneOther = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_OTHER", "Detection Zone: Other");
                m_oOemEventTransZonePerson = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_PERSON", "Transition Zone: Person");
                m_oOemEventTransZoneCar = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_VEHICLE", "Transition Zone: Vehicle");
                m_oOemEventTransZoneOther = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_OTHER", "Transition Zone: Other");

                // The notification panel loads its own captions from the same skin path.
                notificationPanel1.LoadOemSkin(oPath);
            }
        }

        private void notificationPanel1_ButtonOptions(object sender, EventArgs e)
        {
            if (m_bLockedUI) return;

            OnButtonOptions(e);
        }

        private void videoSplitWnd1_SelectionRectBeginEvent(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            VstPublicDelegates.SimpleEventArgs eNew = new VstPublicDelegates.SimpleEventArgs(e.nParam1, e.nParam2);
            OnSelectionRectBegin(eNew);
        }

        private void videoSplitWnd1_SelectionRectDoneEvent(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            if (m_bLockedUI) return;

            VstPublicDelegates.PositionEventArgs eNew = new VstPublicDelegates.PositionEventArgs(e.nParam1, e.nParam2, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
            OnSelectionRectDone(eNew);
        }
        private void videoSplitWnd1_VideoWndRightClickEvent(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            if (m_bLockedUI) return;

            OnVideoWndRightClick(e);
        }
        private void videoSplitWnd1_MousePtzBeginEvent(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            if (m_bLockedUI) return;

            OnMousePtzBegin(e);
        }
        private void videoSplitWnd1_MousePtzMoveEvent(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            if (m_bLockedUI) return;

            OnMousePtzMove(e);
        }
        private void videoSplitWnd1_MousePtzDoneEvent(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            if (m_bLockedUI) return;

            OnMousePtzDone(e);
        }
        private void videoSplitWnd1_MousePtzWheelEvent(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            OnMousePtzWheel(e);
        }

        /// <summary>
        /// The close button starts hidden, so this fires only after other code shows it.
        /// </summary>
        private void btnClose_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            if (m_bLockedUI) return;

            OnButtonClose(e);
        }

        private void notificationPanel1_OpenWithClient(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;


            OnOpenWithClient(e);
        }

        /// <summary>
        /// Opens the ignore-events dialog for the server of the selected notification; with no
        /// selection nothing happens.
        /// </summary>
        private void notificationPanel1_IgnoreEvents(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            if (m_bLockedUI) return;

            Int64 nUtcTimeID;
            int nServerNo;
            int nCamNo1;
            int nCamNo2;
            if (false == ListGetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2))
                return;

            ShowIgnoreEventsForm(nServerNo);
        }

        /// <summary>
        /// Takes the server index from the event's first value and does not check the UI lock.
        /// </summary>
        private void notificationPanel1_ButtonIgnoreServer(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int nServerNo = (int)e.nParam1;
            ShowIgnoreEventsForm(nServerNo);
        }

        /// <summary>
        /// Shows a modal dialog loaded with the server's current ignore rule and writes the edited
        /// rule back only when the user accepted. Server indices outside the local name list return
        /// before the dialog is shown.
        /// </summary>
        private void ShowIgnoreEventsForm(int nServerNo)
        {
            NotificationIgnoreEventsForm oFormIgnoreEvents = new NotificationIgnoreEventsForm(false, 0, 1);
            int nCount = m_oServerList.Count();
            if (nCount <= 0 || nServerNo >= nCount)
                return;

            oFormIgnoreEvents.LoadOemSkin(m_sOemSkinPath);

            oFormIgnoreEvents.SetServerName(m_oServerList[nServerNo]);

            UInt64 nCamerasToIgnore;
            int nDelayOnStartup;
            int nDelayBetweenConsecutiveEvents;
            // The panel returns the camera mask and both delays, but only the mask and the startup
            // delay are put into the dialog.
            notificationPanel1.GetIgnoreRule(nServerNo, out nCamerasToIgnore, out nDelayOnStartup, out nDelayBetweenConsecutiveEvents);
            oFormIgnoreEvents.SetCameras(nCamerasToIgnore);
            oFormIgnoreEvents.SetDelay(nDelayOnStartup);

            // Blocks until the dialog closes; m_bAccepted then decides whether anything is saved.
            oFormIgnoreEvents.ShowDialog(this);
            if (oFormIgnoreEvents.m_bAccepted == true)
            {
                nCamerasToIgnore = oFormIgnoreEvents.GetCameras();
                nDelayOnStartup = oFormIgnoreEvents.GetDelay(out nDelayBetweenConsecutiveEvents);
                notificationPanel1.SetIgnoreRule(nServerNo, nCamerasToIgnore, nDelayOnStartup, nDelayBetweenConsecutiveEvents);
            }
        }

        public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
        {
            notificationPanel1.SetIgnoreDisplayMode(bHideIgnoredEvents);
        }

        /// <summary>
        /// Starts a grip drag: sets the split cursor on this control and its parent and tells
        /// listeners so they can prepare for repeated layout passes.
        /// </summary>
        private void panelGrip_MouseDown(object sender, MouseEventArgs e)
        {
            m_bPanelResizing = true;

            this.Cursor = Cursors.VSplit;
            this.Parent.Cursor = Cursors.VSplit;

            VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(0, 0);
            OnSplitterBegin(newArgs);
        }

        /// <summary>
        /// Ends the drag, puts back the default cursors and raises SplitterEnd to match
        /// SplitterBegin.
        /// </summary>
        private void panelGrip_MouseUp(object sender, MouseEventArgs e)
        {
            m_bPanelResizing = false;

            this.Cursor = Cursors.Default;
            this.Parent.Cursor = Cursors.Default;

            VstPublicDelegates.SimpleEventArgs newArgs = new VstPublicDelegates.SimpleEventArgs(0, 0);
            OnSplitterEnd(newArgs);
        }

        /// <summary>
        /// While dragging, moves the grip so its centre follows the mouse and rebuilds the layout.
        /// The grip stays at least 200 pixels from the left and leaves 350 pixels beyond its right
        /// edge.
        /// </summary>
        private void panelGrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bPanelResizing == true)
            {
                this.Parent.Cursor = Cursors.VSplit;

                // e.X is relative to the grip, so the new Left is the current Left plus the offset
                // minus half the width. Example: Left 523, e.X 4 and width 6 give 523 + 4 - 2 =
                // 525; with Width 923 the maximum is 923 - 6 - 350 = 567.
                int nPosX = (int)panelGrip.Left + e.X - (panelGrip.Width - 1) / 2;
                if (nPosX < 200)
                    nPosX = 200;
                else if (nPosX > Width - panelGrip.Width - 350)
                    nPosX = Width - panelGrip.Width - 350;

                panelGrip.Left = nPosX;
                ResizeInternal();
            }

        }
    }
}
