/*
 * Wraps a video split window, a side panel and a bottom toolbar in one user control, and re-raises
 * the child controls' events as its own public events through the protected On… invokers. Most
 * invokers pass the child's arguments through unchanged; a few build new ones. The control keeps
 * the camera count, selected camera, current and last split mode, and per-camera PTZ flags. Every
 * selection change goes through SelectCameraInternal, which brings the split window, the side
 * panel and its PTZ controls to the same camera and can report the change as ViewChanged.
 * ResizeInterface recomputes layout whenever the size, interface mode or full-screen flag changes.
 * WndProc applies the wait cursor kept in m_bShowHourglass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using VstTools;
using GalraRo;
using VstPublicDelegates;

namespace ClientInterface
{
    public partial class MainDlg2 : UserControl
    {
		#region ### private definitions ###
		private const int MINI_INTERFACE_HEIGHT = 574;
		/// <summary>
		/// Win32 WM_SETCURSOR message number (0x0020), caught in WndProc so this control picks the
		/// cursor itself.
		/// </summary>
		private const int WM_SETCURSOR = 32;

        // internal variables
        private long m_nCurrentSelectedCamera;
        /// <summary>
        /// Layout index handed to videoSplitWnd1 and splitButtons. SetViewMode turns any value
        /// other than 1 or 2 into 0, while splitButtons_SplitChanged stores the split buttons'
        /// value as received.
        /// </summary>
        private long m_nCurrentViewMode;
        /// <summary>
        /// Upper bound for the selected camera. It starts at 1 and is set by SetCameraCount. Click
        /// and combo selections outside [0, count) are ignored, while the arrow buttons and the
        /// joystick wrap around it.
        /// </summary>
        private long m_nCameraCount;
        /// <summary>
        /// Split mode last picked with splitButtons, starting at 1. A double click in single view
        /// goes back to mode 1 if this is 1, and to mode 2 for any other value.
        /// </summary>
        private long m_nLastSplitViewMode;
        /// <summary>
        /// Per-camera PTZ flags indexed by camera number, 256 entries each. EnablePtzControls
        /// writes them, and SelectCameraInternal reads the entry of the newly selected camera.
        /// </summary>
        private bool[] m_bEnableRelativeControls = new bool[256];
        private bool[] m_bEnableAbsoluteControls = new bool[256];
        /// <summary>
        /// Read by WndProc on every WM_SETCURSOR; only ShowHourglass and HideHourglass change it.
        /// </summary>
        private bool m_bShowHourglass;
        /// <summary>
        /// True gives the video, decoration, bottom bar and side panel layout; false leaves only
        /// the side panel at the origin.
        /// </summary>
        private bool m_bFullInterfaceMode;
        /// <summary>
        /// Checked first in ResizeInterface, so full screen wins over either interface mode.
        /// </summary>
        private bool m_bFullScreenMode;
        /// <summary>
        /// Helper that LoadOemSkin points at the caption file before it loads strings.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
		#endregion

        public MainDlg2()
        {
            // The two mode flags are set before InitializeComponent; the remaining state is set
            // after it.
            m_bFullScreenMode = false;
            m_bFullInterfaceMode = true;
            InitializeComponent();
            m_bShowHourglass = false;
            m_nCameraCount = 1;
            m_nCurrentSelectedCamera = 0;
            m_nCurrentViewMode = 0;
            m_nLastSplitViewMode = 1;
            // Writes false, which is also the default of a new bool array, so every camera starts
            // with both kinds of PTZ control disabled.
            for (long i = 0; i < 256; i++)
            {
                m_bEnableRelativeControls[i] = false;
                m_bEnableAbsoluteControls[i] = false;
            }
        }

        #region ### public events ###
        /// <summary>
        /// Public events for the host. Most mirror a child control's event; ViewChanged carries the
        /// view mode in nParam1 and the camera in nParam2.
        /// </summary>
        public event ButtonConfigEventHandler ButtonConfig;
        public event SimpleEventHandler ButtonConnectServer;
        public event EventHandler ButtonDisconnectServer;
        public event SimpleEventHandler ComboServerChanged;
        public event SimpleEventHandler ButtonCallPreset;
        public event EventHandler ButtonCamera;
        public event SimpleEventHandler AlarmOutputClicked;
        public event SimpleEventHandler ButtonManual;
        public event EventHandler ButtonSetup;
        public event EventHandler ButtonPlayback;
        public event EventHandler ButtonFullscreen;
        public event SimpleEventHandler CheckBoxRememberMe;
        public event SimpleEventHandler PtzStart;
        public event EventHandler PtzStop;
        public event PositionEventHandler WindowRightClick;
        public event EventHandler WindowRectDrawBegin;
        public event PositionEventHandler WindowRectDrawn;
        public event SimpleEventHandler ZoomSliderChanged;
        public event SimpleEventHandler PtzAbsolutePositionning;
        public event SimpleEventHandler ViewChanged;
        public event PositionEventHandler MousePtzMoveBegin;
        public event PositionEventHandler MousePtzMove;
        public event PositionEventHandler MousePtzMoveDone;
        #endregion

        #region ### public event invoker ###
        /// <summary>
        /// Each invoker raises its event with this control as sender only when a handler is
        /// attached. Being virtual, a derived class can intercept any single event.
        /// </summary>
        protected virtual void OnButtonConfig(ButtonConfigEventArgs e)
        {
            if (ButtonConfig != null)
            {
                ButtonConfig(this, e);
            }
        }

        protected virtual void OnButtonConnectServer(SimpleEventArgs e)
        {
            if (ButtonConnectServer != null)
            {
                ButtonConnectServer(this, e);
            }
        }
        protected virtual void OnButtonDisconnectServer(EventArgs e)
        {
            if (ButtonDisconnectServer != null)
            {
                ButtonDisconnectServer(this, e);
            }
        }

        protected virtual void OnComboServerChanged(SimpleEventArgs e)
        {
            if (ComboServerChanged != null)
            {
                ComboServerChanged(this, e);
            }
        }

        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (ButtonCallPreset != null)
            {
                ButtonCallPreset(this, e);
            }
        }

        protected virtual void OnButtonCamera(EventArgs e)
        {
            if (ButtonCamera != null)
            {
                ButtonCamera(this, e);
            }
        }

        protected virtual void OnAlarmOutputClicked(SimpleEventArgs e)
        {
            if (AlarmOutputClicked != null)
            {
                AlarmOutputClicked(this, e);
            }
        }

        protected virtual void OnButtonManual(SimpleEventArgs e)
        {
            if (ButtonManual != null)
            {
                ButtonManual(this, e);
            }
        }

        protected virtual void OnButtonSetup(EventArgs e)
        {
            if (ButtonSetup != null)
            {
                ButtonSetup(this, e);
            }
        }

        protected virtual void OnButtonPlayback(EventArgs e)
        {
            if (ButtonPlayback != null)
            {
                ButtonPlayback(this, e);
            }
        }

        protected virtual void OnButtonFullscreen(EventArgs e)
        {
            if (ButtonFullscreen != null)
            {
                ButtonFullscreen(this, e);
            }
        }

        protected virtual void OnCheckBoxRememberMe(SimpleEventArgs e)
        {
            if (CheckBoxRememberMe != null)
            {
                CheckBoxRememberMe(this, e);
            }
        }

        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        protected virtual void OnWindowRightClick(PositionEventArgs e)
        {
            if (WindowRightClick != null)
            {
                WindowRightClick(this, e);
            }
        }

        protected virtual void OnWindowRectDrawBegin(EventArgs e)
        {
            if (WindowRectDrawBegin != null)
            {
                WindowRectDrawBegin(this, e);
            }
        }

        protected virtual void OnWindowRectDrawn(PositionEventArgs e)
        {
            if (WindowRectDrawn != null)
            {
                WindowRectDrawn(this, e);
            }
        }

        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }

        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        /// <summary>
        /// Raised by the selection and split-mode paths after m_nCurrentViewMode and
        /// m_nCurrentSelectedCamera already hold the new values.
        /// </summary>
        protected virtual void OnViewChanged(SimpleEventArgs e)
        {
            if (ViewChanged != null)
            {
                ViewChanged(this, e);
            }
        }

        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null)
            {
                MousePtzMoveBegin(this, e);
            }
        }

        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null)
            {
                MousePtzMove(this, e);
            }
        }

        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (MousePtzMoveDone != null)
            {
                MousePtzMoveDone(this, e);
            }
        }
        #endregion

        #region ### event handler ###
        private void MainDlg2_Load(object sender, EventArgs e)
        {
            // Applies the stored count, single view and camera 0 to the split window and the
            // panel, then runs layout through SetInterfaceMode.
            this.videoSplitWnd1.SetCameraCount((int)m_nCameraCount);
            this.videoSplitWnd1.SetViewMode(0);
            this.videoSplitWnd1.SelectCamera(0);
            this.mainPanel.SelectedCamera = 0;
            SetInterfaceMode(m_bFullInterfaceMode);

            Bitmap bitmap = ClientInterface.Properties.Resources.LeaveFullscreen2;  // create new image
            // The color at pixel (0,0) is treated as background and made transparent before the
            // bitmap becomes the button's background image.
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            this.buttonLeaveFullscreen.BackgroundImage = bitmap;     // set transparent image as button background

			// set alarm i/o count
			mainPanel.AlarmInputCount = 8;
			// These counts replace the designer's 6 and 15 at load time, so any value set earlier
			// through AlarmInputCount or AlarmOutputCount is overwritten here.
			mainPanel.AlarmOutputCount = 16;
        }

        private void MainDlg2_Resize(object sender, EventArgs e)
        {
            // Every size change re-runs the layout for the current mode flags.
            ResizeInterface();
        }

        /// <summary>
        /// Pass-through so the host can bracket a resize with ResizeBegin and ResizeEnd on the
        /// video split window.
        /// </summary>
        public void ResizeBegin()
        {
            this.videoSplitWnd1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            this.videoSplitWnd1.ResizeEnd();
        }

        private void mainPanel_ButtonConfig(object sender, SimpleEventArgs e)
        {
            // Only nParam1 of the panel's arguments is carried into ButtonConfigEventArgs.
            ButtonConfigEventArgs evt = new ButtonConfigEventArgs(e.nParam1);
            OnButtonConfig(evt);
        }

        private void mainPanel_ButtonLogin(object sender, SimpleEventArgs e)
        {
            // The panel's login button is exposed as ButtonConnectServer, with the same arguments.
            OnButtonConnectServer(e);
        }

        private void mainPanel_ButtonLogoff(object sender, EventArgs e)
        {
            // The panel's logoff button is exposed as ButtonDisconnectServer.
            OnButtonDisconnectServer(e);
        }

        private void mainPanel_ButtonClientSetup(object sender, EventArgs e)
        {
            OnButtonSetup(e);
        }

        private void mainPanel_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void mainPanel_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }
		#endregion

		#region ### public methods ###
		/// <summary>
		/// Returns the native handle that videoSplitWnd1 reports for the given camera slot.
		/// </summary>
		public IntPtr GetSmallVideoWnd(int nCamera)
        {
            return this.videoSplitWnd1.GetVideoWnd(nCamera);
        }

        public IntPtr GetDuplicateVideoWnd()
        {
            return this.videoSplitWnd1.GetDuplicateVideoWnd();
        }

        /// <summary>
        /// The split window gets the new count first. The loop then hides the playback icon, speed,
        /// time label and live label for each slot from 0 to count-1. m_nCurrentSelectedCamera is
        /// not changed here.
        /// </summary>
        public void SetCameraCount(int nCount)
        {
            this.videoSplitWnd1.SetCameraCount(nCount);
            m_nCameraCount = nCount;
            for (int i = 0; i < m_nCameraCount; i++)
            {
                videoSplitWnd1.ShowPlaybackIcon(i, false);
                videoSplitWnd1.ShowSpeed(i, false);
                videoSplitWnd1.ShowLabelTime(i, false);
                videoSplitWnd1.ShowLabelLive(i, false);
            }
        }

        public void EnableSetAlarmPinStates(bool bEnable)
        {
            this.mainPanel.EnableManualAlarmOutput(bEnable);
        }

        /// <summary>
        /// Reads and writes go straight to mainPanel; MainDlg2_Load sets this to 16.
        /// </summary>
        public int AlarmOutputCount
        {
            get { return mainPanel.AlarmOutputCount; }
            set { mainPanel.AlarmOutputCount = value; }
        }

        public int AlarmInputCount
        {
            get { return mainPanel.AlarmInputCount; }
            set { mainPanel.AlarmInputCount = value; }
        }

        public void SetAlarmOutputType(int nIndex, bool bReliability)
        {
            mainPanel.SetAlarmOutputType(nIndex, bReliability);
        }

        public void SetAlarmOutputName(Int16 nIndex, string sName)
        {
            mainPanel.SetAlarmOutputName(nIndex, sName);
        }

        public void SetAlarmInputName(Int16 nIndex, string sName)
        {
            mainPanel.SetAlarmInputName(nIndex, sName);
        }

        public string Status
        {
            get { return this.mainPanel.Status; }
            set { this.mainPanel.Status = value; }
        }

        public string Action
        {
            get { return this.mainPanel.Action; }
            set { this.mainPanel.Action = value; }
        }

        public string Username
        {
            get { return this.mainPanel.Username; }
            set { this.mainPanel.Username = value; }
        }

        public string Password
        {
            get { return this.mainPanel.Password; }
            set { this.mainPanel.Password = value; }
        }

        public void RemoveAllCfgButtons()
        {
            mainPanel.RemoveAllCfgButtons();
        }

        public void AddCfgButton(string sKeyName, string sDefaultName, int nSection)
        {
            mainPanel.AddCfgButton(sKeyName, sDefaultName, nSection);
        }

        public void AddCfgButtonClientSetup()
        {
            mainPanel.AddCfgButtonClientSetup();
        }

        public void ShowSecretSection(bool bShow)
        {
            mainPanel.ShowSecretSection(bShow);
        }

        public void ClearPresetList()
        {
            mainPanel.PresetListClear();
        }

        public void AddPreset(string name)
        {
            mainPanel.PresetListAdd(name);
        }

        public void ClearServerList()
        {
            mainPanel.ServerListClear();
        }

        /// <summary>
        /// Servers are added with the group flag false; AddGroup uses the same list with the group
        /// flag true and never hidden.
        /// </summary>
        public void AddServer(string name, bool bHidden)
        {
            mainPanel.ServerListAdd(name, false, bHidden);
        }

        public void AddGroup(string name)
        {
            mainPanel.ServerListAdd(name, true, false);
        }

        public void ClearCameraList()
        {
            mainPanel.CameraListClear();
        }

        public void AddCamera(string name)
        {
            mainPanel.CameraListAdd(name);
        }

        /// <summary>
        /// The split window gets nMode as given, while the stored mode and the split buttons get
        /// the normalized value, e.g. 5 becomes 0. ViewChanged is not raised and
        /// m_nLastSplitViewMode is left as it was.
        /// </summary>
        public void SetViewMode(int nMode) // 0 = single, 1 = triple, 2 = quad
        {
            this.videoSplitWnd1.SetViewMode(nMode);
            if (nMode == 1)
                m_nCurrentViewMode = 1;
            else if (nMode == 2)
                m_nCurrentViewMode = 2;
            else
                m_nCurrentViewMode = 0;
            splitButtons.SetSplitMode((int)m_nCurrentViewMode);
        }

        /// <summary>
        /// No range check is made here, unlike the click and combo paths. The selection is applied
        /// without raising ViewChanged, so the host is not told about a selection it made itself.
        /// </summary>
        public void SelectCamera(int nCamera)
        {
            m_nCurrentSelectedCamera = nCamera;
            SelectCameraInternal(false);
        }

        /// <summary>
        /// Pushes the stored selection to the split window and the side panel, then sets the
        /// panel's PTZ controls from that camera's entries in the flag arrays. The index comes from
        /// m_nCurrentSelectedCamera, so callers must store the camera there first.
        /// </summary>
        void SelectCameraInternal(bool bRaiseEvent)
        {
            int nCamera = (int)m_nCurrentSelectedCamera;
            this.videoSplitWnd1.SelectCamera(nCamera);
            this.mainPanel.SelectedCamera = nCamera;
            this.mainPanel.EnablePtzControls(m_bEnableRelativeControls[nCamera], m_bEnableAbsoluteControls[nCamera]);

            if (bRaiseEvent)
            {
                // Packs the current view mode and camera into ViewChanged's arguments.
                SimpleEventArgs evtViewChanged = new SimpleEventArgs();
                evtViewChanged.nParam1 = m_nCurrentViewMode;
                evtViewChanged.nParam2 = m_nCurrentSelectedCamera;
                OnViewChanged(evtViewChanged);
            }
        }

        public int GetSelectedCamera()
        {
            return (int)m_nCurrentSelectedCamera;
        }

        /// <summary>
        /// May be called off the UI thread. In that case it re-enters itself on the UI thread
        /// through Invoke, which waits until the selection is done.
        /// </summary>
        public void JoystickSwitchCam(long nDirection)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker m = delegate
                {
                    JoystickSwitchCam(nDirection);
                };
                this.Invoke(m);
            }
            else
            {
                // A positive direction steps forward and a negative one steps back. Zero keeps the
                // camera but still raises ViewChanged.
                if (nDirection > 0)
                {
                    m_nCurrentSelectedCamera++;
                }
                else if (nDirection < 0)
                {
                    m_nCurrentSelectedCamera--;
                }
                // Wraps at both ends: with 4 cameras, 3 + 1 gives 4, which becomes 0, and 0 - 1
                // gives -1, which becomes 3.
                if (m_nCurrentSelectedCamera >= m_nCameraCount)
                {
                    m_nCurrentSelectedCamera = 0;
                }
                if (m_nCurrentSelectedCamera < 0)
                {
                    m_nCurrentSelectedCamera = m_nCameraCount - 1;
                }
                SelectCameraInternal(true);
            }
        }

        public int GetSelectedPreset()
        {
            return mainPanel.SelectedPreset;
        }

        public void SelectPreset(int PresetNo)
        {
            mainPanel.SelectedPreset = PresetNo;
        }

        public int GetSelectedServer()
        {
            return mainPanel.SelectedServer;
        }

        public void SelectServer(int ServerNo)
        {
            mainPanel.SelectedServer = ServerNo;
        }

        public void SetConnectionState(bool bConnected)
        {
            mainPanel.Connected = bConnected;
        }

        public void ShowRememberMe(bool bShow)
        {
            mainPanel.RememberMeVisible = bShow;
        }

        public void SetRemoteMode(bool bRemote)
        {
            mainPanel.RemoteMode = bRemote;
        }

        public void SetCmdLineMode(bool bCmdLineMode)
        {
            mainPanel.CmdLineMode = bCmdLineMode;
        }

        public void SetCmdLineServerName(string sServerName)
        {
            mainPanel.CmdLineServerName = sServerName;
        }

        public void SetInterfaceMode(bool bFullMode)
        {
            // The flag is stored before the panel switches mode, so the ResizeInterface call that
            // follows lays out the new mode.
            m_bFullInterfaceMode = bFullMode;
            mainPanel.SetInterfaceMode(bFullMode);
            ResizeInterface();
        }

        public Size GetMiniInterfaceSize()
        {
            // Panel size plus 20 pixels of height; with the designer's 209×571 panel this returns
            // 209×591.
            Size size = new Size(mainPanel.Width, mainPanel.Height + 20);
            return size;
        }

        public void SetCameraName(int nCamera, string oName)
        {
            this.videoSplitWnd1.SetCameraName(nCamera, oName);
        }

        public void SetZoomLevel(int nPos)
        {
            mainPanel.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            return mainPanel.ZoomLevel;
        }

        /// <summary>
        /// Stores the flags for nCamera, then refreshes the panel with the flags of the currently
        /// selected camera. A change for a camera that is not selected shows only once that camera
        /// is selected.
        /// </summary>
        public void EnablePtzControls(int nCamera, bool bEnableRelative, bool bEnableAbsolute)
        {
            m_bEnableRelativeControls[nCamera] = bEnableRelative;
            m_bEnableAbsoluteControls[nCamera] = bEnableAbsolute;
            mainPanel.EnablePtzControls(m_bEnableRelativeControls[m_nCurrentSelectedCamera], m_bEnableAbsoluteControls[m_nCurrentSelectedCamera]);
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            mainPanel.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            mainPanel.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        /// <summary>
        /// Section buttons are addressed by number: 1 here, 2 for PTZ, 3 for alarm state and 4 for
        /// settings. The EnableButton* wrappers below fix config-button numbers 1 to 11 in the same
        /// way.
        /// </summary>
        public void EnableButtonBullseye(bool bEnable)
        {
            mainPanel.EnableSectionButton(1, bEnable);
        }

        public void EnableButtonPtz(bool bEnable)
        {
            mainPanel.EnableSectionButton(2, bEnable);
        }

        public void EnableCfgButton(int nButtonIdx, bool bEnable)
        {
            mainPanel.EnableConfigButton(nButtonIdx, bEnable);
        }

        public void EnableButtonAlarmState(bool bEnable)
        {
            mainPanel.EnableSectionButton(3, bEnable);
        }

        public void EnableButtonSettings(bool bEnable)
        {
            mainPanel.EnableSectionButton(4, bEnable);
        }

        public void EnableButtonGeneral(bool bEnable)
        {
            mainPanel.EnableConfigButton(1, bEnable);
        }

        public void EnableButtonSystem(bool bEnable)
        {
            mainPanel.EnableConfigButton(9, bEnable);
        }

        public void EnableButtonRecording(bool bEnable)
        {
            mainPanel.EnableConfigButton(10, bEnable);
        }

        public void EnableButtonBridge(bool bEnable)
        {
            mainPanel.EnableConfigButton(7, bEnable);
        }

        public void EnableButtonZone(bool bEnable)
        {
            mainPanel.EnableConfigButton(2, bEnable);
        }

        public void EnableButtonPreset(bool bEnable)
        {
            mainPanel.EnableConfigButton(3, bEnable);
        }

        public void EnableButtonTour(bool bEnable)
        {
            mainPanel.EnableConfigButton(4, bEnable);
        }

        public void EnableButtonSchedule(bool bEnable)
        {
            mainPanel.EnableConfigButton(8, bEnable);
        }

        public void EnableButtonCamera(bool bEnable)
        {
            mainPanel.EnableConfigButton(11, bEnable);
        }

        public void EnableButtonAlarm(bool bEnable)
        {
            mainPanel.EnableConfigButton(5, bEnable);
        }

        public void EnableButtonProfile(bool bEnable)
        {
            mainPanel.EnableConfigButton(6, bEnable);
        }

        /// <summary>
        /// The bool becomes a priority: 0 when disabled, 2 when enabled. Callers cannot choose any
        /// other priority through this method.
        /// </summary>
        public void EnableDrawingRect(int nCamera, bool bEnable)
        {
            int nPriority = 0;
            if (bEnable)
            {
                nPriority = 2; // normal
            }
            this.videoSplitWnd1.EnableSelectionRect(nCamera, nPriority);
        }

        /// <summary>
        /// Same mapping as EnableDrawingRect: 0 when disabled, 2 when enabled.
        /// </summary>
        public void EnableMousePtz(int nCamera, bool bEnable)
        {
            int nPriority = 0;
            if (bEnable)
            {
                nPriority = 2; // normal
            }
            this.videoSplitWnd1.EnableMousePtz(nCamera, nPriority);
        }

        public void SetFullScreen(bool bFullScreen)
        {
            // The full-screen layout and the leave-fullscreen button both follow from this flag
            // once ResizeInterface runs.
            m_bFullScreenMode = bFullScreen;
            ResizeInterface();
        }

        public void LoadOemSkin(string oPath)
        {
            // The caption file is located from oPath, the "\\Captions\\" folder and Main.ini. If
            // that fails, neither this control's strings nor the panel's skin are loaded.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // pass it down to the toolbar
                mainPanel.LoadOemSkin(oPath);
            }
        }

        public void SetCameraType(int nCamera, int nType)
        {
            this.videoSplitWnd1.SetCameraType(nCamera, nType);
        }

        public void ShowActionIcon(int nCamera, bool bShow)
        {
            this.videoSplitWnd1.ShowActionIcon(nCamera, bShow);
        }

        public void ShowWarningIcon(int nCamera, bool bShow)
        {
            this.videoSplitWnd1.ShowWarningIcon(nCamera, bShow);
        }

        public void SetIconToolTip(int nCamera, string sToolTip)
        {
            this.videoSplitWnd1.SetIconToolTip(nCamera, sToolTip);
        }

        public void PushManualButton(bool bPushed)
        {
            mainPanel.ManualButtonPushed = bPushed;
        }

        public void EnableButtonManual(bool bEnable)
        {
            mainPanel.ManualButtonEnabled = bEnable;
        }

        public void EnableManualPresetCall(bool bEnable)
        {
            mainPanel.PresetListEnabled = bEnable;
        }

        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string oClientVersion, string oServerVersion)
        {
            mainPanel.SetVersionMismatchInfo(bNewerServer, bConfiguratorFound, oClientVersion, oServerVersion);
        }

        public void SetAlarmStates(UInt32 nOutputLow, UInt32 nOutputHi, UInt32 nInputLow, UInt32 nInputHi)
        {
            mainPanel.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        /// <summary>
        /// The bottom toolbar button and the panel's button both raise ButtonPlayback, so both are
        /// enabled or disabled together.
        /// </summary>
        public void EnableButtonPlayback(bool bEnable)
        {
            BtnPlayback.Enabled = bEnable;
            mainPanel.EnableButtonPlayback(bEnable);
        }

        public void SetCheckRemember(bool bChecked)
        {
            mainPanel.RememberMeChecked = bChecked;
        }

        public bool GetCheckRemember()
        {
            return mainPanel.RememberMeChecked;
        }

        /// <summary>
        /// The flag makes WndProc answer WM_SETCURSOR with the wait cursor; UseWaitCursor and
        /// Cursor are set as well.
        /// </summary>
        public void ShowHourglass()
        {
            m_bShowHourglass = true;
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reverses ShowHourglass: the flag, UseWaitCursor and Cursor all go back to defaults.
        /// </summary>
        public void HideHourglass()
        {
            m_bShowHourglass = false;
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region ### private methods ###
        private void sidePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
        {
            PerformCameraClick(e.nParam1);
        }

        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, SimpleEventArgs e)
        {
            PerformCameraDoubleClick(e.nParam1);
        }

        /// <summary>
        /// Toggles between single view and the last split mode. For example, after the split
        /// buttons chose mode 2, double-clicking camera 3 shows it alone (mode 0), and a second
        /// double click returns to mode 2. Any split mode goes to 0. Indices outside the camera
        /// range are ignored.
        /// </summary>
        private void PerformCameraDoubleClick(long nCamera)
        {
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                m_nCurrentSelectedCamera = nCamera;
                if (m_nCurrentViewMode == 0)
                {
                    if (m_nLastSplitViewMode == 1)
                    {
                        m_nCurrentViewMode = 1;
                    }
                    else
                    {
                        m_nCurrentViewMode = 2;
                    }
                }
                else
                {
                    m_nCurrentViewMode = 0;
                }
                // The split window and the split buttons are both updated before the selection is
                // applied and ViewChanged reports the new mode.
                this.videoSplitWnd1.SetViewMode((int)m_nCurrentViewMode);
                splitButtons.SetSplitMode((int)m_nCurrentViewMode);
                SelectCameraInternal(true);
            }
        }

        private void PerformCameraClick(long nCamera)
        {
            // An in-range click only changes the selection and raises ViewChanged; the view mode
            // stays as it is.
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                m_nCurrentSelectedCamera = nCamera;
                SelectCameraInternal(true);
            }
        }

        private void mainPanel_ButtonManual(object sender, SimpleEventArgs e)
        {
            OnButtonManual(e);
        }

        private void mainPanel_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
            OnButtonCallPreset(e);
        }

        private void mainPanel_AlarmOutputButtonClick(object sender, SimpleEventArgs e)
        {
            OnAlarmOutputClicked(e);
        }

        private void mainPanel_CheckRememberMe(object sender, SimpleEventArgs e)
        {
            OnCheckBoxRememberMe(e);
        }

        private void mainPanel_ComboCameraChanged(object sender, SimpleEventArgs e)
        {
            long nCamera = e.nParam1;
            // The panel's camera combo follows the same range check as a click. The host hears
            // about it through ViewChanged, not through a separate event.
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                m_nCurrentSelectedCamera = nCamera;
                SelectCameraInternal(true);
            }
        }

        private void mainPanel_ComboServerChanged(object sender, SimpleEventArgs e)
        {
            OnComboServerChanged(e);
        }

        private void mainPanel_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void mainPanel_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void buttonLeaveFullscreen_Click(object sender, EventArgs e)
        {
            // Both this button and BtnFullscreen raise ButtonFullscreen. m_bFullScreenMode changes
            // only through SetFullScreen.
            OnButtonFullscreen(e);
        }

        protected override void WndProc(ref Message m)
        {
            int nMessage = m.Msg;
            // WM_SETCURSOR is handled here and not passed to the base class, so the cursor comes
            // only from m_bShowHourglass. Every other message goes to base.WndProc.
            if (nMessage == WM_SETCURSOR)
            {
                if (m_bShowHourglass)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void BtnPlayback_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The toolbar's ButtonEventArgs are dropped and an empty EventArgs is raised.
            EventArgs evt = new EventArgs();
            OnButtonPlayback(evt);
        }

        private void BtnFullscreen_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs evt = new EventArgs();
            OnButtonFullscreen(evt);
        }

        private void BtnViewModeRight_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Next camera, wrapping from the last back to 0, e.g. 3 of 4 goes to 0.
            m_nCurrentSelectedCamera++;
            if (m_nCurrentSelectedCamera >= m_nCameraCount)
            {
                m_nCurrentSelectedCamera = 0;
            }
            SelectCameraInternal(true);
        }

        private void BtnViewModeLeft_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Previous camera, wrapping from 0 to m_nCameraCount - 1.
            m_nCurrentSelectedCamera--;
            if (m_nCurrentSelectedCamera < 0)
            {
                m_nCurrentSelectedCamera = m_nCameraCount-1;
            }
            SelectCameraInternal(true);
        }

        private void splitButtons_SplitChanged(object sender, SimpleEventArgs e)
        {
            long nSplitMode = e.nParam1;
            // Storing the mode in both fields lets a later double click return to this split.
            m_nCurrentViewMode = nSplitMode;
            m_nLastSplitViewMode = nSplitMode;
            this.videoSplitWnd1.SetViewMode((int)nSplitMode);
            // The two-value constructor fills the same mode and camera as SelectCameraInternal
            // does. Panel and PTZ state are not refreshed, since the camera has not changed.
            SimpleEventArgs evtViewChanged = new SimpleEventArgs(m_nCurrentViewMode, m_nCurrentSelectedCamera);
            OnViewChanged(evtViewChanged);
        }

        private void videoSplitWnd1_VideoWndRightClickEvent(object sender, PositionEventArgs e)
        {
            OnWindowRightClick(e);
        }

        private void videoSplitWnd1_SelectionRectBeginEvent(object sender, SimpleEventArgs e)
        {
            // The split window's arguments are not forwarded; subscribers get an empty EventArgs.
            EventArgs evt = new EventArgs();
            OnWindowRectDrawBegin(evt);
        }

        private void videoSplitWnd1_SelectionRectDoneEvent(object sender, PositionEventArgs e)
        {
            OnWindowRectDrawn(e);
        }

        private void videoSplitWnd1_MousePtzBeginEvent(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveBegin(e);
        }

        private void videoSplitWnd1_MousePtzMoveEvent(object sender, PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoSplitWnd1_MousePtzDoneEvent(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        private void videoSplitWnd1_MousePtzWheelEvent(object sender, SimpleEventArgs e)
        {

        }

        private void mainPanel_ButtonPlayback(object sender, EventArgs e)
        {
            // Raises the same ButtonPlayback event as the bottom toolbar button, with a new empty
            // EventArgs.
            EventArgs evt = new EventArgs();
            OnButtonPlayback(evt);
        }

        public void SetMeters(bool bConnected, int nMemoryUsagePercent, int nCpuUsagePercent, int nNetworkUsagePercent, int nHddUsagePercent)
        {
            // Pass-through of the usage meters to the side panel.
            mainPanel.SetMeters(bConnected, nMemoryUsagePercent, nCpuUsagePercent, nNetworkUsagePercent, nHddUsagePercent);
        }

        private void ResizeInterface()
        {
            // Full screen: the video window covers the whole control, and the decoration and side
            // panel are hidden. The bottom panel is shown but not moved. The leave button sits 3
            // pixels from the right edge, e.g. width 790 with a 21-pixel button gives Left 766.
            if (m_bFullScreenMode)
            {
                this.videoSplitWnd1.Visible = true;
                this.videoWndDecoration1.Visible = false;
                this.bottomPanel.Visible = true;
                this.mainPanel.Visible = false;

                this.videoSplitWnd1.Location = new Point(0, 0);
                this.videoSplitWnd1.Size = new Size(this.Width, this.Height);

                this.buttonLeaveFullscreen.Left = this.Width - this.buttonLeaveFullscreen.Width - 3;
                this.buttonLeaveFullscreen.Top = 2;
            }
            else
            {
                if (m_bFullInterfaceMode)
                {
                    Point loc = new Point(0, 0);
                    this.videoWndDecoration1.Location = loc;
                    this.videoWndDecoration1.Visible = true;
                    this.videoSplitWnd1.Visible = true;
                    this.bottomPanel.Visible = true;
                    this.mainPanel.Visible = true;
                    // The side panel is right-aligned at y = 3, e.g. width 790 minus panel width
                    // 209 gives x = 581.
                    loc = new Point(this.Width - this.mainPanel.Width, 3);

                    // Y is always 3, so this only rejects a control narrower than the side panel.
                    // In that case visibility is updated but every position keeps its previous
                    // value.
                    if (loc.X >= 0 && loc.Y >= 0)
                    {
                        // the side panel must be at the right ...
                        this.mainPanel.Location = loc;

                        // the bottom panel must be at the bottom ...
                        loc = new Point(0, (this.Height - this.bottomPanel.Height));
                        this.bottomPanel.Location = loc;

                        // video wnd must be inside wnd decoration ....
                        Size size = new Size(this.mainPanel.Left, this.bottomPanel.Top);
                        // The decoration fills the area left of the side panel and above the
                        // bottom bar, e.g. 581×545 for a 790×601 control with a 56-pixel bar.
                        this.videoWndDecoration1.Size = size;

                        // and the video split wnd must be inside the wnd decoration area ...
                        Rectangle rVideoWnd = this.videoWndDecoration1.GetVideoWndRectangle();
                        // The video rectangle comes from the decoration, shifted into this
                        // control's coordinates less one pixel and grown by 2 in each dimension,
                        // so it reaches one pixel past each edge of that rectangle.
                        rVideoWnd.X = rVideoWnd.X + (videoWndDecoration1.Location.X - 1);
                        rVideoWnd.Y = rVideoWnd.Y + (videoWndDecoration1.Location.Y - 1);
                        rVideoWnd.Width += 2;
                        rVideoWnd.Height += 2;
                        this.videoSplitWnd1.Location = rVideoWnd.Location;
                        this.videoSplitWnd1.Size = rVideoWnd.Size;
                    }
                }
                else // show video wnd only
                {
                    // Mini mode shows only the side panel at the origin; the decoration's
                    // visibility is not changed in this branch.
                    this.mainPanel.Visible = true;
                    this.mainPanel.Location = new Point(0, 0);
                    this.videoSplitWnd1.Visible = false;
                    this.bottomPanel.Visible = false;
                }
            }
            // Runs after every branch, so the leave button is visible exactly when full screen is
            // on.
            buttonLeaveFullscreen.Visible = m_bFullScreenMode;
        }
        #endregion
    }
}
