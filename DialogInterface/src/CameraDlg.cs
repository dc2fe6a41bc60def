/*
 * Camera-control panel that hosts a video window, a PTZ button panel, a camera selector and a
 * watchdog-test panel, and mostly re-raises their events as its own public events for the host to
 * handle. EnableControls is the one place that turns the shared flags (fixed camera, PTZ enabled,
 * panel menu mode, system button selected) into mouse-PTZ state and panel visibility. It runs on
 * Load and again after each call or event that can change one of those flags. The watchdog test
 * asks for confirmation, raises its event, then starts a timer that shows elapsed time.
 * LoadOemSkin replaces captions from an ini file when one is found.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using VstTools;
using VstPublicDelegates;

namespace DialogInterface
{
    public partial class CameraDlg : UserControl
    {
        /// <summary>
        /// True by default; EnablePtzControls sets it true when at least one of relative or
        /// absolute PTZ is enabled. It is one input to the mouse-PTZ decision in EnableControls.
        /// </summary>
        bool m_bPtzEnabled = true;
        /// <summary>
        /// Holds the last mouse-PTZ result computed by EnableControls; right clicks on the video
        /// are forwarded only while it is true.
        /// </summary>
        bool m_bMousePtzEnabled = true;
        /// <summary>
        /// Start time of the watchdog countdown display; reset when a test is confirmed and read by
        /// each timer tick.
        /// </summary>
        DateTime m_oWatchdogTime = DateTime.Now;
        /// <summary>
        /// Its path is set only by LoadOemSkin; reads happen only after that set succeeds.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Confirmation caption and text for the watchdog test, used as they are until LoadOemSkin
        /// replaces them with ini values or its own fallbacks.
        /// </summary>
        String m_sConfirmWDTest1 = "Test Watchdog";
        String m_sConfirmWDTest2 = "WARNING: This will perform a drastic reset of the machine. Are you sure you want to continue?";

        /// <summary>
        /// Passed through to MsgBox.ShowModal for every message box this control shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        #region Event Handlers

        /// <summary>
        /// Each On method raises its event only when it has subscribers, and the handlers below
        /// pass the child control's event args on unchanged.
        /// </summary>
        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e) { if (ButtonClose != null) ButtonClose(this, e);}

        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e) { if (ButtonCamera != null) ButtonCamera(this, e); }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e) { if (PtzStart != null) PtzStart(this, e); }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e) { if (PtzStop != null) PtzStop(this, e); }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) { if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e); }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e) { if (ZoomSliderChanged != null) ZoomSliderChanged(this, e); }

        /// <summary>
        /// Raised only while mouse PTZ is enabled; see videoWnd1_VideoWndRightClick.
        /// </summary>
        public event PositionEventHandler WindowRightClick;
        protected virtual void OnWindowRightClick(PositionEventArgs e) { if (WindowRightClick != null) WindowRightClick(this, e); }

        public event EventHandler WindowRectDrawBegin;
        protected virtual void OnWindowRectDrawBegin(EventArgs e) { if (WindowRectDrawBegin != null) WindowRectDrawBegin(this, e); }

        public event PositionEventHandler WindowRectDrawn;
        protected virtual void OnWindowRectDrawn(PositionEventArgs e) { if (WindowRectDrawn != null) WindowRectDrawn(this, e); }

        public event PositionEventHandler MousePtzMoveBegin;
        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e) { if (MousePtzMoveBegin != null) MousePtzMoveBegin(this, e); }

        public event PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(PositionEventArgs e) { if (MousePtzMove != null) MousePtzMove(this, e); }

        public event PositionEventHandler MousePtzMoveDone;
        protected virtual void OnMousePtzMoveDone(PositionEventArgs e) { if (MousePtzMoveDone != null) MousePtzMoveDone(this, e); }

        public event SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(SimpleEventArgs e) { if (MousePtzWheel != null) MousePtzWheel(this, e); }

        public event EventHandler ButtonShow;
        protected virtual void OnButtonShow(EventArgs e) { if (ButtonShow != null) ButtonShow(this, e); }

        public event EventHandler ButtonHide;
        protected virtual void OnButtonHide(EventArgs e) { if (ButtonHide != null) ButtonHide(this, e); }

        public event EventHandler ButtonEnter;
        protected virtual void OnButtonEnter(EventArgs e) { if (ButtonEnter != null) ButtonEnter(this, e); }

        public event EventHandler ButtonEsc;
        protected virtual void OnButtonEsc(EventArgs e) { if (ButtonEsc != null) ButtonEsc(this, e); }

        public event EventHandler ButtonUp;
        protected virtual void OnButtonUp(EventArgs e) { if (ButtonUp != null) ButtonUp(this, e); }

        public event EventHandler ButtonLeft;
        protected virtual void OnButtonLeft(EventArgs e) { if (ButtonLeft != null) ButtonLeft(this, e); }

        public event EventHandler ButtonDown;
        protected virtual void OnButtonDown(EventArgs e) { if (ButtonDown != null) ButtonDown(this, e); }

        public event EventHandler ButtonRight;
        protected virtual void OnButtonRight(EventArgs e) { if (ButtonRight != null) ButtonRight(this, e); }

        public event EventHandler ButtonOk;
        protected virtual void OnButtonOk(EventArgs e) { if (ButtonOk != null) ButtonOk(this, e); }

        public event EventHandler ButtonPlus;
        protected virtual void OnButtonPlus(EventArgs e) { if (ButtonPlus != null) ButtonPlus(this, e); }

        public event EventHandler ButtonMinus;
        protected virtual void OnButtonMinus(EventArgs e) { if (ButtonMinus != null) ButtonMinus(this, e); }

        public event EventHandler ButtonIrisClose;
        protected virtual void OnButtonIrisClose(EventArgs e) { if (ButtonIrisClose != null) ButtonIrisClose(this, e); }

        public event EventHandler ButtonIrisOpen;
        protected virtual void OnButtonIrisOpen(EventArgs e) { if (ButtonIrisOpen != null) ButtonIrisOpen(this, e); }

        public event EventHandler ButtonFocusNear;
        protected virtual void OnButtonFocusNear(EventArgs e) { if (ButtonFocusNear != null) ButtonFocusNear(this, e); }

        public event EventHandler ButtonFocusFar;
        protected virtual void OnButtonFocusFar(EventArgs e) { if (ButtonFocusFar != null) ButtonFocusFar(this, e); }

        public event EventHandler ButtonReset;
        protected virtual void OnButtonReset(EventArgs e) { if (ButtonReset != null) ButtonReset(this, e); }

        /// <summary>
        /// Raised only after the user confirms the watchdog message box.
        /// </summary>
        public event EventHandler ButtonTestWatchdog;
        protected virtual void OnButtonTestWatchdog(EventArgs e) { if (ButtonTestWatchdog != null) ButtonTestWatchdog(this, e); }
        #endregion

        public CameraDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GetVideoWndRectangle is taken relative to the decoration, so its Left and Top are offset
        /// by the decoration's position. For example, with the decoration at (9, 92) and an inner
        /// rectangle at (10, 20), videoWnd1 lands at (19, 112).
        /// </summary>
        private void CameraDlg_Load(object sender, EventArgs e)
        {
            Rectangle oVideoRect = videoWndDecoration1.GetVideoWndRectangle();
            
            videoWnd1.Left = videoWndDecoration1.Left + oVideoRect.Left;
            videoWnd1.Top = videoWndDecoration1.Top + oVideoRect.Top;
            videoWnd1.Width = oVideoRect.Width;
            videoWnd1.Height = oVideoRect.Height;

            // Puts the system panel at the same spot as the PTZ panel, so EnableControls can swap
            // one for the other.
            panelSystem.Location = panel1.Location;

            // Applies the initial flags; before this, visibility is whatever the designer set.
            EnableControls();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Mouse PTZ needs all three conditions: the camera is not fixed, PTZ is enabled, and the
        /// panel is not in menu mode. For example, a movable camera with PTZ on but menu mode
        /// active gets the normal cursor, no selection rectangle and no mouse PTZ. When the system
        /// button is selected, the video and PTZ panels are hidden, the system panel is shown, and
        /// the decoration paints its own background.
        /// </summary>
        private void EnableControls()
        {
            bool bSystem = configCameraSelector1.IsSystemButtonSelected();
            bool bMenuMode = panel1.GetMenuMode();
            bool bMousePtz = !m_bCameraFixed && m_bPtzEnabled && !bMenuMode;

            // Cached so the right-click handler can gate on it without querying child controls.
            m_bMousePtzEnabled = bMousePtz;
            videoWnd1.SelectMouseCursor(bMousePtz ? (int)EMouseCursor.MC_MOUSE_PTZ : (int)EMouseCursor.MC_NORMAL);
            videoWnd1.EnableSelectionRect(bMousePtz);
            videoWnd1.EnableMousePtz(bMousePtz);

            videoWndDecoration1.EnablePaintBackground(bSystem);
            videoWnd1.Visible = !bSystem;
            panel1.Visible = !bSystem;
            panelSystem.Visible = bSystem;
        }

      
        #region Public methods
        /// <summary>
        /// The event is raised before EnableControls, so subscribers see the new selection before
        /// visibility and mouse PTZ are recomputed.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            OnButtonCamera(e);
            EnableControls();
        }

        /// <summary>
        /// Not forwarded to the host; it only switches between the camera and system layouts.
        /// </summary>
        private void configCameraSelector1_ButtonSystem(object sender, ButtonEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so this can be called
        /// before the control is shown.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return videoWnd1.Handle;
        }

        /// <summary>
        /// Icon is narrowed to int for MsgBox; the bool result decides whether the caller goes on,
        /// as the watchdog test does with OKCancel.
        /// </summary>
        public bool ShowMessageBox(String Title, String Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Zoom and pan/tilt setters and getters pass straight through to the PTZ panel.
        /// </summary>
        public void SetZoomLevel(int nPos) { panel1.SetZoomLevel(nPos); }

        public int GetZoomLevel() { return panel1.GetZoomLevel(); }

        public void SetAbsolutePanTilt(int nPan, int nTilt) { panel1.SetAbsolutePanTilt(nPan, nTilt); }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom) { panel1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom); }


        /// <summary>
        /// Nothing changes if the ini path cannot be set. On success, captions are matched to
        /// controls by their Tag keys (such as BTN_CLOSE), the PTZ panel loads its own skin from
        /// the same path, and the system label and watchdog messages are read, with fallbacks for
        /// missing keys.
        /// </summary>
        public void LoadOemSkin(String oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Camera.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                panel1.LoadOemSkin(oPath);

                configCameraSelector1.SystemLabel = m_oIniFile.Read("BUTTONS", "BTN_SYSTEM", "System");

                m_sConfirmWDTest1 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_WATCHDOG1", "Watchdog Test");
                m_sConfirmWDTest2 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_WATCHDOG2", "WARNING: This will perform a drastic reset of the machine. Are you sure you want to continue?");
            }
        }

        /// <summary>
        /// Defaults to false, so mouse PTZ is allowed until SetAsFixedCamera(true) is called.
        /// </summary>
        bool m_bCameraFixed;
        /// <summary>
        /// Updates the local flag and the panel before EnableControls, because EnableControls reads
        /// the flag.
        /// </summary>
        public void SetAsFixedCamera(bool bFixed)
        {
            m_bCameraFixed = bFixed;
            panel1.SetAsFixedCamera(bFixed);
            EnableControls();
        }

        /// <summary>
        /// The panel receives both flags separately, but mouse PTZ only needs one of them to be
        /// true.
        /// </summary>
        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            panel1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            m_bPtzEnabled = bEnableRelative || bEnableAbsolute;
            EnableControls();
        }

        /// <summary>
        /// Camera selection, count, lock and type pass straight through to the selector.
        /// </summary>
        public void SelectCamera(int nIndex) { configCameraSelector1.SelectCamera(nIndex); }

        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void LockCamera(int nIndex, bool bLocked) { configCameraSelector1.LockCamera(nIndex, bLocked); }

        public void SetCameraType(int nIndex, int nType) { configCameraSelector1.SetCameraType(nIndex, nType); }

        #endregion

        #region Mouse PTZ control

        /// <summary>
        /// Forwarded without checks; videoWnd1 only raises these while EnableMousePtz and
        /// EnableSelectionRect are on.
        /// </summary>
        private void videoWnd1_MousePtzBegin(object sender, PositionEventArgs e) { OnMousePtzMoveBegin(e); }

        private void videoWnd1_MousePtzMove(object sender, PositionEventArgs e) { OnMousePtzMove(e); }

        private void videoWnd1_MousePtzDone(object sender, PositionEventArgs e) { OnMousePtzMoveDone(e); }

        private void videoWnd1_MousePtzWheel(object sender, SimpleEventArgs e) { OnMousePtzWheel(e); }

        private void videoWnd1_SelectionRectBegin(object sender, SimpleEventArgs e) { OnWindowRectDrawBegin(e); }

        private void videoWnd1_SelectionRectDone(object sender, PositionEventArgs e) { OnWindowRectDrawn(e); }

        /// <summary>
        /// Dropped when mouse PTZ is off, for example in menu mode or with a fixed camera.
        /// </summary>
        private void videoWnd1_VideoWndRightClick(object sender, PositionEventArgs e) { if (m_bMousePtzEnabled) OnWindowRightClick(e); }
        #endregion

        #region Button Events
        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e) { OnButtonClose(e); }

        private void panel1_PtzStart(object sender, SimpleEventArgs e) { OnPtzStart(e); }

        private void panel1_PtzStop(object sender, EventArgs e) { OnPtzStop(e); }

        private void panel1_PtzAbsolutePositionning(object sender, SimpleEventArgs e) { OnPtzAbsolutePositionning(e); }

        private void panel1_ZoomSliderChanged(object sender, SimpleEventArgs e) { OnZoomSliderChanged(e); }

        /// <summary>
        /// Positioning and menu buttons are not forwarded; they can change the panel's menu mode,
        /// so only EnableControls runs.
        /// </summary>
        private void panel1_ButtonPositionning(object sender, EventArgs e) { EnableControls(); }

        private void panel1_ButtonMenu(object sender, EventArgs e) { EnableControls(); }

        private void panel1_ButtonShow(object sender, EventArgs e) { OnButtonShow(e); }

        private void panel1_ButtonHide(object sender, EventArgs e) { OnButtonHide(e); }

        private void panel1_ButtonEnter(object sender, EventArgs e) { OnButtonEnter(e); }

        private void panel1_ButtonEsc(object sender, EventArgs e) { OnButtonEsc(e); }

        private void panel1_ButtonUp(object sender, EventArgs e) { OnButtonUp(e); }
        
        private void panel1_ButtonDown(object sender, EventArgs e) { OnButtonDown(e); }

        private void panel1_ButtonLeft(object sender, EventArgs e) { OnButtonLeft(e); }

        private void panel1_ButtonRight(object sender, EventArgs e) { OnButtonRight(e); }

        private void panel1_ButtonOk(object sender, EventArgs e) { OnButtonOk(e); }

        private void panel1_ButtonPlus(object sender, EventArgs e) { OnButtonPlus(e); }

        private void panel1_ButtonMinus(object sender, EventArgs e) { OnButtonMinus(e); }

        private void panel1_ButtonIrisClose(object sender, EventArgs e) { OnButtonIrisClose(e); }

        private void panel1_ButtonIrisOpen(object sender, EventArgs e) { OnButtonIrisOpen(e); }

        private void panel1_ButtonFocusFar(object sender, EventArgs e) { OnButtonFocusFar(e); }

        private void panel1_ButtonFocusNear(object sender, EventArgs e) { OnButtonFocusNear(e); }

        private void panel1_ButtonReset(object sender, EventArgs e) { OnButtonReset(e); }

        /// <summary>
        /// After confirmation the event is raised first, then the UI switches to countdown mode.
        /// Nothing in this class turns the button back on once it is disabled.
        /// </summary>
        private void BtnTestWatchdog_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ShowMessageBox(m_sConfirmWDTest1, m_sConfirmWDTest2, (long)EMsgBoxButtons.OKCancel))
            {
                EventArgs oEvent = new EventArgs();
                OnButtonTestWatchdog(oEvent);
                
                BtnTestWatchdog.Enabled = false;

                lbWatchdogTime.Text = "00:00";
                lbWatchdogTime.Visible = true;
                m_oWatchdogTime = DateTime.Now;
                // Starting the timer last means the first tick measures from the timestamp set
                // just above.
                timer1.Enabled = true;
            }        
        }

        /// <summary>
        /// Uses the Minutes and Seconds parts of the elapsed time, zero-padded. 75 seconds shows
        /// 01:15, and because hours are dropped, 61 minutes shows 01:00. The designer sets no
        /// Interval, so the WinForms default of 100 ms applies.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan delta = DateTime.Now - m_oWatchdogTime;
            lbWatchdogTime.Text = delta.Minutes.ToString("D2") + ":" + delta.Seconds.ToString("D2");
        }

        #endregion





    }
}
