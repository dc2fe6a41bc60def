/*
 * Runs the zone configuration dialog for one camera at a time: it connects a live viewer to the
 * chosen camera, shows its video and PTZ controls, and turns the embedded ZoneDlg's button and
 * mouse events into calls on a native zone set. Handlers record the editing mode, zone type,
 * pattern and dimension-zone mode in fields. They then lock m_pZonesMutex and let
 * SwitchEditingMode pick the native call that matches those fields. Load hides the dialog.
 * OnFormOpened clears the frame buffer under m_hSemaphore, locks out cameras the user may not
 * view, builds the video display system once, enters the camera, shows the dialog and starts the
 * video thread. Accept leaves the camera with true and saves to the server, while Cancel and the
 * loss callbacks leave it with false and close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
    /// <summary>
    /// Zone Configuration Form
    /// </summary>
    public partial class ZoneForm : CDorrezoConfigCamForm
    {
        #region Visual Components

        /// <summary>
        /// All user interaction arrives through this control's events, wired in
        /// InitializeComponent; its video and header windows are handed to native code in
        /// OnFormOpened.
        /// </summary>
        private DialogInterface.ZoneDlg zoneDlg1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region HELPERS
        private bool m_bClosing; // True when closing this window
        private Form m_pSubForm = null; // PTZ Form or Message box...
        /// <summary>
        /// Created on the first OnFormOpened and kept afterwards, since creation is skipped while
        /// it is non-null.
        /// </summary>
        private unsafe CVideoDisplaySystem* m_pVideoDisplaySystem;
        /// <summary>
        /// Reset at every EnterCamera, camera switches included, so it reads false for the whole
        /// connect and FillGUI step.
        /// </summary>
        private bool m_bOpened = false; // True after camera and UI are connected.
        /// <summary>
        /// Values 3 and 4 make SwitchEditingMode ignore the editing mode (4 only while
        /// m_nDimensionZoneMode is 0); it is set from FormZoneType, not straight from the dialog's
        /// number.
        /// </summary>
        private int m_nZoneType = 0;
        /// <summary>
        /// Only consulted by SwitchEditingMode, and only when m_nZoneType is 4.
        /// </summary>
        private int m_nDimensionZoneMode = 0;
        /// <summary>
        /// Reset to 0 on form open, camera switch and zone type change; only PatternChanged stores
        /// another value.
        /// </summary>
        private int m_nPatternNo = 0;

        /// <summary>
        /// OnFormOpened frees this buffer and nulls it while holding m_hSemaphore, and zeroes the
        /// size and dimension fields below with it.
        /// </summary>
        private unsafe byte* m_pCurrentFrame; // Current frame
        private int m_nCurrentFrameBufSize;
        private int m_nCurrentWidth;
        private int m_nCurrentHeight;

        /// <summary>
        /// Points to a 4-byte native block whose first int is the Win32 mutex handle; handlers read
        /// it as *(int*)m_pZonesMutex and hold it around every use of m_pZones.
        /// </summary>
        private unsafe CDorrezoMutex* m_pZonesMutex; // Critical section      

        /// <summary>
        /// Every handler checks this for null after taking the mutex and skips the native call when
        /// it is null.
        /// </summary>
        private unsafe CZones* m_pZones; // Local copy of the zones.
        /// <summary>
        /// The four names match the values 0 to 3 stored by ButtonPositionning, ButtonDraw,
        /// ButtonErase and ButtonCloseZone; the video-window mouse handlers do nothing at 0.
        /// </summary>
        private int m_nEditingMode = 0;       // POSITIONING, DRAWING, ERASING, CLOSING
        #endregion

        #region DEFINES
        /// <summary>
        /// Held around every change to the current-frame buffer and its size and dimension fields.
        /// </summary>
        private unsafe void* m_hSemaphore;     // Semaphore to control access to Current Frame
        #endregion

        private bool m_bThreadStop;
        /// <summary>
        /// Started at the end of OnFormOpened, with this form passed as the thread argument to
        /// VideoThread.
        /// </summary>
        private System.Threading.Thread m_pVideoThread;

        #region Windows Form Designer generated code

        /// <summary>
        /// Default constructor
        /// </summary>
        public unsafe ZoneForm()
        {
            // flag turns true only as the last step; if anything before it throws, the finally
            // block disposes the base form so a half-built form does not keep its resources.
            bool flag = false;

            try
            {
                InitializeComponent();

                // In embedded mode the window has no control box, and the dialog is told the same
                // mode.
                ControlBox = !m_bEmbeddedMode;

                zoneDlg1.EmbeddedMode = m_bEmbeddedMode;

                // Allocates 4 bytes to hold just the mutex handle; CreateMutexW with all-zero
                // arguments makes an unnamed mutex that no thread owns yet.
                CDorrezoMutex* ptr = ((CDorrezoMutex*)Module1.@new(4u));
                CDorrezoMutex* ptr2;
                // flag2 stays false only if CreateMutexW throws, and then the finally block frees
                // the 4-byte block instead of leaking it.
                bool flag2 = false;
                try
                {
                    if (ptr != null)
                    {
                        *(int*)ptr = Module1.CreateMutexW(0, 0, 0);
                        ptr2 = ptr;
                        flag2 = true;
                    }
                    else
                    {
                        ptr2 = null;
                        flag2 = true;
                    }
                }
                finally
                {
                    if (!flag2)
                    {
                        Module1.delete(ptr);
                    }
                }
                m_pZonesMutex = ptr2;
                m_pZones = null;
                m_nEditingMode = 0;

                m_bOpened = false;

                m_bClosing = false;

                m_pSubForm = null;

                m_pVideoDisplaySystem = null;

                m_nPatternNo = 0;
                m_nZoneType = 0;
                m_nDimensionZoneMode = 0;

                m_pCurrentFrame = null;
                m_nCurrentFrameBufSize = 0;
                m_nCurrentWidth = 0;
                m_nCurrentHeight = 0;
                m_hSemaphore = null;

                // Initial and maximum count are both 1, so the first WaitForSingleObject succeeds
                // at once and later ones block until ReleaseSemaphore returns the single slot.
                m_hSemaphore = (void*)Module1.CreateSemaphoreW(0, 1, 1, 0);

                m_bThreadStop = false;
                m_pVideoThread = null;

                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zoneDlg1 = new DialogInterface.ZoneDlg();
            this.SuspendLayout();
            //
            // m_pTimer
            //
            this.m_pTimer.Enabled = true;
            this.m_pTimer.Interval = 800;
            //
            // zoneDlg1
            //
            this.zoneDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.zoneDlg1.CameraCount = 16;
            this.zoneDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoneDlg1.Location = new System.Drawing.Point(0, 0);
            this.zoneDlg1.Name = "zoneDlg1";
            this.zoneDlg1.Size = new System.Drawing.Size(952, 693);
            this.zoneDlg1.TabIndex = 0;
            this.zoneDlg1.ButtonAccept += new System.EventHandler(this.zoneDlg1_ButtonAccept);
            this.zoneDlg1.ButtonEdit += new System.EventHandler(this.zoneDlg1_ButtonEdit);
            this.zoneDlg1.MousePtzMove += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_MousePtzMove);
            this.zoneDlg1.ButtonClear += new System.EventHandler(this.zoneDlg1_ButtonClear);
            this.zoneDlg1.ButtonDraw += new System.EventHandler(this.zoneDlg1_ButtonDraw);
            this.zoneDlg1.ZoneAdded += new DorrezoPublicDelegates.StringEventHandler(this.zoneDlg1_ZoneAdded);
            this.zoneDlg1.VideoWndMouseMove += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_VideoWndMouseMove);
            this.zoneDlg1.DimensionZoneModeChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_DimensionZoneModeChanged);
            this.zoneDlg1.ButtonCloseZone += new System.EventHandler(this.zoneDlg1_ButtonCloseZone);
            this.zoneDlg1.MotionLevelsChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_MotionLevelsChanged);
            this.zoneDlg1.ButtonPositionning += new System.EventHandler(this.zoneDlg1_ButtonPositionning);
            this.zoneDlg1.MousePtzWheel += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_MousePtzWheel);
            this.zoneDlg1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_PtzAbsolutePositionning);
            this.zoneDlg1.PtzStop += new System.EventHandler(this.zoneDlg1_PtzStop);
            this.zoneDlg1.ButtonObjectMove += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ButtonObjectMove);
            this.zoneDlg1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_PatternChanged);
            this.zoneDlg1.ButtonPattern += new System.EventHandler(this.zoneDlg1_ButtonPattern);
            this.zoneDlg1.VideoWndMouseUp += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_VideoWndMouseUp);
            this.zoneDlg1.ButtonCancel += new System.EventHandler(this.zoneDlg1_ButtonCancel);
            this.zoneDlg1.VideoWndRightClick += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_VideoWndRightClick);
            this.zoneDlg1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ZoomSliderChanged);
            this.zoneDlg1.ButtonErase += new System.EventHandler(this.zoneDlg1_ButtonErase);
            this.zoneDlg1.SelectionRectBegin += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_SelectionRectBegin);
            this.zoneDlg1.ZoneSwitchOrder += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ZoneSwitchOrder);
            this.zoneDlg1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_PtzStart);
            this.zoneDlg1.ZoneDeleted += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ZoneDeleted);
            this.zoneDlg1.ButtonZoneType += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ButtonZoneType);
            this.zoneDlg1.ButtonCamera += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ButtonCamera);
            this.zoneDlg1.SelectionRectDone += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_SelectionRectDone);
            this.zoneDlg1.ZoneSelected += new DorrezoPublicDelegates.SimpleEventHandler(this.zoneDlg1_ZoneSelected);
            this.zoneDlg1.MousePtzDone += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_MousePtzDone);
            this.zoneDlg1.ButtonToggleArrow += new System.EventHandler(this.zoneDlg1_ButtonToggleArrow);
            this.zoneDlg1.VideoWndMouseDown += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_VideoWndMouseDown);
            this.zoneDlg1.MousePtzBegin += new DorrezoPublicDelegates.PositionEventHandler(this.zoneDlg1_MousePtzBegin);
            //
            // ZoneForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(947, 660);
            this.Controls.Add(this.zoneDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoneForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZoneForm";
            this.Load += new System.EventHandler(this.ZoneForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoneForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Returns the connection result unchanged; in between it resets per-session state, binds
        /// the dialog's windows to native video output, connects to the camera and starts the video
        /// thread, in that order.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            // 4294967295 is INFINITE, so this blocks until the semaphore is free; a result of 0
            // means it was acquired, and only then is the buffer freed and the semaphore released.
            if (Module1.WaitForSingleObject(m_hSemaphore, 4294967295u) == 0)
            {
                m_nCurrentWidth = 0;
                m_nCurrentHeight = 0;
                byte* ptr = m_pCurrentFrame;
                if (ptr != null)
                {
                    // The buffer is handed back through cgy with the value from cgw; nulling the
                    // pointer afterwards stops a later open from freeing it a second time.
                    Module1.cgy(Module1.cgw(20000000u, false), ptr);
                    m_pCurrentFrame = null;
                }
                m_nCurrentFrameBufSize = 0;
                Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
            }

            // Each opening starts with pattern 0, zone type 0 and dimension mode 0.
            m_nPatternNo = 0;
            m_nZoneType = 0;
            m_nDimensionZoneMode = 0;

            // Runs before EnterCamera because it may replace m_nCamNo with a camera the user is
            // allowed to view.
            LockUnavailableCameras();

            IntPtr value = zoneDlg1.GetHeaderVideoWnd();

            HWND__* hWnd = (HWND__*)value.ToPointer();
            // The header window is registered with the base form through DisplayWindowAdd, apart
            // from the main video window handled below.
            this.DisplayWindowAdd(hWnd, true);

            // Video display system
            if (this.m_pVideoDisplaySystem == null)
            {
                // A 12-byte native object built by azq; the try/finally frees the block only if
                // azq throws.
                CVideoDisplaySystem* ptr = (CVideoDisplaySystem*)Module1.@new(12u);
                CVideoDisplaySystem* ptr2;
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        ptr2 = Module1.azq(ptr);
                        flag = true;
                    }
                    else
                    {
                        ptr2 = null;
                        flag = true;
                    }
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete(ptr);
                    }
                }
                this.m_pVideoDisplaySystem = ptr2;
                value = zoneDlg1.GetVideoWnd();
                HWND__* hWnd2 = (HWND__*)value.ToPointer();
                // Attaches the dialog's main video window with a 640 by 480 area at 0,0.
                Module1.azt(this.m_pVideoDisplaySystem, hWnd2, 0, 0, 640, 480);
                Module1.azw(this.m_pVideoDisplaySystem, false, true);
                // azu simply receives the same true or false that azv returned.
                if (Module1.azv(this.m_pVideoDisplaySystem))
                {
                    Module1.azu(this.m_pVideoDisplaySystem, true);
                }
                else
                {
                    Module1.azu(this.m_pVideoDisplaySystem, false);
                }
            }

            // EnterCamera comes before StartUpdating and the video thread, so both begin with the
            // camera connected and the dialog filled.
            this.EnterCamera();
            this.StartUpdating();
            this.zoneDlg1.Visible = true;

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(VideoThread));
            m_pVideoThread = thread;
            m_pVideoThread.Start(this);

            return nConnectionResult;
        }

        #region Update UI
        /// <summary>
        /// Rounds half away from zero because the int cast truncates toward zero: 2.5 gives
        /// (int)3.0 = 3, -2.5 gives (int)-3.0 = -3, and -2.4 gives (int)-2.9 = -2.
        /// </summary>
        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            // Convert from float to integer
            int nPan;
            if (nPanPos < 0) nPan = (int)(nPanPos - 0.5);
            else nPan = (int)(nPanPos + 0.5);
            int nTilt;
            if (nTiltPos < 0) nTilt = (int)(nTiltPos - 0.5);
            else nTilt = (int)(nTiltPos + 0.5);

            this.zoneDlg1.SetAbsolutePanTilt(nPan, nTilt);
        }

        /// <summary>
        /// Same rounding as pan and tilt: 7.6 gives (int)8.1 = 8 and -7.6 gives (int)-8.1 = -8.
        /// </summary>
        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            // Convert from float to integer
            int nPosition;
            if (nZoomPos < 0) nPosition = (int)(nZoomPos - 0.5);
            else nPosition = (int)(nZoomPos + 0.5);

            this.zoneDlg1.SetZoomLevel(nPosition);
        }

        /// <summary>
        /// Both loss callbacks show a message box of type 2, close any open sub-form so it does not
        /// outlive this form, then take the cancel path.
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            zoneDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2);

            if (m_pSubForm != null) m_pSubForm.Close();
            ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            zoneDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2);

            if (m_pSubForm != null) m_pSubForm.Close();
            ButtonCancelInternal();
        }

        /// <summary>
        /// Shared by Cancel and the loss callbacks: LeaveCamera gets false where Accept passes
        /// true, and the form closes without SaveConfigToServer.
        /// </summary>
        private void ButtonCancelInternal()
        {
            ShowWaitCursor();
            LeaveCamera(false);
            Close();
        }
        #endregion

        /// <summary>
        /// Connects the live viewer with the stored network type, address, port, camera number,
        /// user name and password, runs bar, then fills the dialog; m_bOpened turns true only once
        /// FillGUI returns.
        /// </summary>
        private unsafe void EnterCamera()
        {
            m_bOpened = false;

            Module1.bao(m_pLiveViewer, m_nNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword);
            Module1.bar(this.m_pLiveViewer);

            FillGUI();

            m_bOpened = true;
        }

        #region Lock unavailable cameras
        /// <summary>
        /// Walks all 32 slots regardless of m_nCamCount and gives the dialog bbw's result for each
        /// as its camera type.
        /// </summary>
        private unsafe void SetCameraTypes()
        {
            for (int i = 0; i < 32; ++i)
            {
                var bIsIP = Module1.bbw(m_pSystemConnection, i);
                this.zoneDlg1.SetCameraType(i, bIsIP);
            }
        }

        private unsafe void LockUnavailableCameras()
        {
            // The full count is applied first and is trimmed only after every camera has been
            // checked below.
            this.zoneDlg1.CameraCount = m_nCamCount;

            SetCameraTypes();

            int nCamNo = Module1.FindLiveViewCamera(m_pUserPermissionManager, m_nCamNo);
            m_nCamNo = nCamNo;
            this.zoneDlg1.SelectCamera(nCamNo);

            int nLastCamNo = 0;
            for (int i = 0; i < m_nCamCount; ++i)
            {
                // A camera is locked when CanLiveView is false for it; being enabled is a separate
                // check that only affects the final count.
                byte bAvailable = (byte)(!Module1.CanLiveView(m_pUserPermissionManager, i) ? 1 : 0);
                this.zoneDlg1.LockCamera(i, bAvailable != 0);
                if (Module1.IsCameraEnabled(m_pUserPermissionManager, i))
                {
                    nLastCamNo = i;
                }
            }

            // The count becomes the highest enabled index plus one, so disabled cameras in the
            // middle stay listed: with 16 cameras and 0, 3 and 9 enabled it is 10, and with none
            // enabled it is 1.
            zoneDlg1.CameraCount = nLastCamNo + 1;
        }
        #endregion

        #region OEM support
        // Load the strings from the OEM skin file
        private unsafe void LoadOemSkin()
        {
            // m_pInstalledPath is read as a null-terminated character string.
            string exe_path = new string(m_pInstalledPath);

            string sWindowTitle = null;

            string sDir = exe_path + "\\Captions";
            // sWindowTitle goes by ref to ati together with the LABELS and LB_WINDOW_TITLE pair,
            // the text "Zones Configuration", the Captions folder and Zone.ini; whatever ati
            // leaves in it becomes the form title.
            Module1.ati(ref sWindowTitle, "LABELS", "LB_WINDOW_TITLE", "Zones Configuration", sDir, "Zone.ini");

            this.Text = sWindowTitle;

            // The dialog loads its own skin from the same install path.
            this.zoneDlg1.LoadOemSkin(exe_path);
        }
        #endregion

        #region Switch Editing mode
        /// <summary>
        /// Picks one native call from zone type, dimension mode and editing mode; every caller in
        /// this form holds m_pZonesMutex. Type 3 gives cat(3), and type 4 with dimension mode 0
        /// gives cat(4). Otherwise editing modes 1, 2 and 3 choose cau, cav and caw, and any other
        /// mode goes to cat. For example, type 4 with dimension mode 1 and editing mode 2 calls
        /// cav(pZones, 4).
        /// </summary>
        private unsafe void SwitchEditingMode()
        {
            CZones* pZones = m_pZones;
            if (pZones == null) return;

            if (m_nZoneType == 3) // Closing zone : ONLY Closing Zone
            {
                Module1.cat(pZones, 3);
            }
            else if ((m_nZoneType == 4) && (m_nDimensionZoneMode == 0))
            {
                Module1.cat(pZones, 4);
            }
            else
            {
                if (m_nEditingMode == 1) Module1.cau(pZones, m_nZoneType);
                else if (m_nEditingMode == 2) Module1.cav(pZones, m_nZoneType);
                else if (m_nEditingMode == 3) Module1.caw(pZones, m_nZoneType);
                else Module1.cat(pZones, m_nZoneType);
            }
        }

        #endregion

        /// <summary>
        /// Only the camera type matters: 1 gives 3, any other value gives 0, and the license and
        /// reserved arguments are ignored.
        /// </summary>
        private int GetDimensionType(int nCamType, int nLicenseType, int nReserved)
        {
            int nDimensionType = 0;

            if (nCamType == 1)
            {
                nDimensionType = 3; // Terrain dimension for Moving Camera
            }

            return nDimensionType;
        }

        #region Events

        /// <summary>
        /// The dialog stays hidden until OnFormOpened has entered the camera and makes it visible;
        /// captions load here and the joystick is enabled.
        /// </summary>
        private void ZoneForm_Load(object sender, System.EventArgs e)
        {
            zoneDlg1.Visible = false;
            LoadOemSkin();

            EnableJoystick(true);
        }

        /// <summary>
        /// LeaveCamera(true) runs before SaveConfigToServer; a nonzero result only shows the
        /// failure message, and the form closes either way.
        /// </summary>
        private void zoneDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            ShowWaitCursor();

            LeaveCamera(true);

            // Update the configuration to the server
            int nResult = SaveConfigToServer();

            if (nResult != 0)
            {
                zoneDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2);
            }

            Close();
        }

        private void zoneDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void zoneDlg1_ButtonCamera(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            ShowWaitCursor();

            // The current camera is left before m_nCamNo is replaced, and EnterCamera then
            // connects to the new one.
            LeaveCamera(true);

            int nCamNo = (int)e.nParam1;
            // Indexes of 32 and up are clamped to 31, the last of the 32 slots SetCameraTypes
            // fills, and the dialog's selection is moved to match.
            if (nCamNo >= 32)
            {
                nCamNo = 31;
                this.zoneDlg1.SelectCamera(31);
            }

            m_nCamNo = nCamNo;
            // Each camera switch starts again from pattern 0.
            m_nPatternNo = 0;

            EnterCamera();

            HideWaitCursor();
        }

        private unsafe void zoneDlg1_ButtonClear(object sender, System.EventArgs e)
        {
            // As in every zone handler, the wait is INFINITE and a return of 0 means the mutex is
            // owned; only then are the zones touched and the mutex released.
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                if (m_pZones != null) Module1.cbj(m_pZones);
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }

            // The dialog's zone list is cleared after the lock is released, and also when there
            // are no native zones.
            this.zoneDlg1.ClearZoneList();
        }

        private unsafe void zoneDlg1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            // Closing mode first drops the unclosed zone with cbe, then SwitchEditingMode applies
            // it.
            m_nEditingMode = 3;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                if (m_pZones != null) Module1.cbe(m_pZones); // Remove unclosed zone
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_ButtonDraw(object sender, System.EventArgs e)
        {
            // Drawing and erasing both clear the selection with cbf before switching, while
            // closing drops the unclosed zone instead.
            m_nEditingMode = 1;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                if (m_pZones != null) Module1.cbf(m_pZones); // Clear selection
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_ButtonEdit(object sender, System.EventArgs e)
        {
            // The button is already toggled by the dialog.
            int nButton = zoneDlg1.GetDrawButton();
            // Draw button 1 maps to drawing and 2 to erasing; any other value, 0 included, maps to
            // closing mode 3.
            if (nButton == 1)
            {
                m_nEditingMode = 1;
            }
            else if (nButton == 2)
            {
                m_nEditingMode = 2;
            }
            else
            {
                m_nEditingMode = 3;
            }

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_ButtonErase(object sender, System.EventArgs e)
        {
            m_nEditingMode = 2;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                if (m_pZones != null) Module1.cbf(m_pZones); // Clear selection
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_ButtonPositionning(object sender, System.EventArgs e)
        {
            // Mode 0 also makes the video-window mouse handlers skip the mutex and do nothing.
            m_nEditingMode = 0;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private void zoneDlg1_SelectionRectBegin(object sender, SimpleEventArgs e)
        {

        }

        private unsafe void zoneDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            int nPanPos = (int)e.nParam1;
            int nTiltPos = (int)e.nParam2;

            // Pan and tilt go through as floats with zoom 0; the three flags are the reverse of
            // those the zoom slider passes to the same bbg call.
            Module1.bbg(m_pLiveViewer, (float)nPanPos, (float)nTiltPos, 0f, true, true, false);
        }

        private unsafe void zoneDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            // Only the low 8 bits of nParam1 survive the byte cast.
            byte nDirection = (byte)e.nParam1;

            Module1.bbd(m_pLiveViewer, nDirection);
        }

        private unsafe void zoneDlg1_PtzStop(object sender, EventArgs e)
        {
            Module1.bbe(m_pLiveViewer);
        }

        private void zoneDlg1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            // For closing zones every zone reloads its selected pattern, and m_nPatternNo is left
            // unchanged.
            if (m_nZoneType == 3) // Closing zone
            {
                AllZonesLoadSelectedPatterns();
            }
            else
            {
                // RefreshFromGUI runs while m_nPatternNo still holds the old number, then FillGUI
                // shows the new one.
                RefreshFromGUI();

                int nPatternNo = (int)e.nParam1;
                m_nPatternNo = nPatternNo;

                FillGUI();
            }
        }



        //Public Event ZoneAdded(ByVal nZoneNo As Integer, ByVal sZoneName As String)
        private unsafe void zoneDlg1_ZoneAdded(object sender, StringEventArgs e)
        {
            int nIndex = (int)e.nParam1;

            // Adding a zone always switches to drawing mode; cbe drops any unclosed zone before
            // cax creates the new one with the current zone type at the dialog's index.
            m_nEditingMode = 1;
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    Module1.cbe(pZones);
                    Module1.cax(this.m_pZones, this.m_nZoneType, nIndex);
                    SwitchEditingMode();
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event ZoneDeleted(ByVal nZoneNo As Integer)
        private unsafe void zoneDlg1_ZoneDeleted(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;

            // After cbc deletes zone nIndex, the form is in closing mode 3.
            m_nEditingMode = 3;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    Module1.cbc(pZones, nIndex);
                    SwitchEditingMode();
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event ZoneSelected(ByVal nZoneNo As Integer)
        private unsafe void zoneDlg1_ZoneSelected(object sender, SimpleEventArgs e)
        {
            // Selecting changes neither the editing mode nor the zone type; cbe runs before cay
            // selects the index.
            int nIndex = (int)e.nParam1;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    Module1.cbe(pZones);
                    Module1.cay(m_pZones, nIndex);
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        // Public Event ZoneSwitchOrder(ByVal nIndex1 As Integer, ByVal nIndex2 As Integer)
        private unsafe void zoneDlg1_ZoneSwitchOrder(object sender, SimpleEventArgs e)
        {
            // Both indexes are passed to cbb exactly as they arrive.
            int nIndex1 = (int)e.nParam1;
            int nIndex2 = (int)e.nParam2;

            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null) Module1.cbb(pZones, nIndex1, nIndex2);
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event ZoomSliderChanged(ByVal nZoomPos As Integer)
        private unsafe void zoneDlg1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            // The zoom level comes from nParam1 with pan and tilt 0, the first two flags false and
            // the third true.
            Module1.bbg(m_pLiveViewer, 0.0f, 0.0f, (int)e.nParam1, false, false, true);
        }

        private void zoneDlg1_MousePtzBegin(object sender, PositionEventArgs e)
        {
            // The base form's mouse PTZ helpers get integer coordinates plus the window size at
            // the start of the drag.
            MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
        }

        private void zoneDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            MousePtzMove((int)e.nX1, (int)e.nY1);
        }

        private void zoneDlg1_MousePtzDone(object sender, PositionEventArgs e)
        {
            MousePtzDone();
        }

        private void zoneDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            MousePtzWheel((int)e.nParam1);
        }

        private unsafe void zoneDlg1_VideoWndMouseDown(object sender, PositionEventArgs e)
        {
            // The mode test comes first, so in positioning mode the mutex is never requested.
            if ((m_nEditingMode != 0) && (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0))
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    // Adding 0.5 before the int cast rounds non-negative coordinates to nearest:
                    // 12.5 gives 13 and 12.4 gives 12.
                    int nX = (int)(((float)(e.nX1)) + 0.5);
                    int nY = (int)(((float)(e.nY1)) + 0.5);

                    // Add an initial zone automatically
                    if ((m_nEditingMode == 1) && (*((int*)((byte*)pZones + 0x3c)) == 0)) // This is the first zone and yet to close.
                    {
                        // The int at byte offset 0x3C of the zone set decides this; the dialog
                        // gets a zone added and zone 0 selected before cap receives the point.
                        zoneDlg1.AddZone();
                        zoneDlg1.SelectZone(0);
                    }

                    Module1.cap(m_pZones, nX, nY);
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_VideoWndMouseMove(object sender, PositionEventArgs e)
        {
            // Move and up use the same mode test, lock and rounding as mouse down, then pass the
            // point to caq and car.
            if ((m_nEditingMode != 0) && (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0))
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    int nX = (int)(((float)(e.nX1)) + 0.5);
                    int nY = (int)(((float)(e.nY1)) + 0.5);
                    Module1.caq(pZones, nX, nY);
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        private unsafe void zoneDlg1_VideoWndMouseUp(object sender, PositionEventArgs e)
        {
            if ((m_nEditingMode != 0) && (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0))
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    int nX = (int)(((float)(e.nX1)) + 0.5);
                    int nY = (int)(((float)(e.nY1)) + 0.5);
                    Module1.car(pZones, nX, nY);
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event ZoneTypeButton(ByVal nType As Integer)
        private void zoneDlg1_ButtonZoneType(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();

            // The dialog state is read back before m_nZoneType changes, and the pattern restarts
            // at 0.
            RefreshFromGUI();

            m_nPatternNo = 0;

            int nType = (int)e.nParam1;
            // The field stores FormZoneType's mapped value, while SetZoneType below receives the
            // unmapped nType.
            m_nZoneType = FormZoneType(nType);

            this.zoneDlg1.SetZoneType(nType);

            FillGUI();

            this.HideWaitCursor();
        }

        //Public Event ToggleArrow()
        private unsafe void zoneDlg1_ButtonToggleArrow(object sender, System.EventArgs e)
        {
            // Only cbg runs; editing mode and zone type stay as they are.
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null) Module1.cbg(pZones);
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event DimensionZoneModeChanged(ByVal nMode As Integer)
        private unsafe void zoneDlg1_DimensionZoneModeChanged(object sender, SimpleEventArgs e)
        {
            // Unlike the button handlers, both fields change only after the mutex is acquired;
            // with zone type 4, mode 0 leads SwitchEditingMode to cat(4), and any other mode leads
            // to cau(4), since drawing is forced.
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                m_nDimensionZoneMode = (int)e.nParam1;
                m_nEditingMode = 1; // DRAWING
                SwitchEditingMode();
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }

        //Public Event ButtonObjectMove(ByVal nMoveType As Integer, ByVal bLarge As Integer)
        private unsafe void zoneDlg1_ButtonObjectMove(object sender, SimpleEventArgs e)
        {
            if (Module1.WaitForSingleObject(*(int*)m_pZonesMutex, 4294967295u) == 0)
            {
                CZones* pZones = m_pZones;
                if (pZones != null)
                {
                    byte bLarge;
                    // Only nParam1 equal to 1 selects cbi; any other value goes to cbh, with
                    // nParam2 passed as the type either way.
                    if (e.nParam1 == 1) bLarge = 1; else bLarge = 0;

                    int nType = (int)e.nParam2;

                    if (bLarge != 0)
                        Module1.cbi(pZones, nType); // Large
                    else
                        Module1.cbh(pZones, nType); // Medium or Small  
                }
                Module1.ReleaseMutex(*(int*)m_pZonesMutex);
            }
        }
        #endregion

        /// <summary>
        /// The attribute lets this method see corrupted-state exceptions, such as access violations
        /// raised during native cleanup; the bool parameter is marshalled as one byte.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The return inside try still runs the finally, so base.Dispose(true) follows
                    // DisposeManaged and the native branch below is skipped.
                    this.DisposeManaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Finalizer path: only Cleanup runs, then base.Dispose(false).
            try
            {
                this.DisposeNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void DisposeNative()
        {
            Cleanup();
        }

        private void DisposeManaged()
        {
            // Both disposal paths end in Cleanup; only this one also disposes the designer
            // container, which may be null.
            Cleanup();
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }
    }
}
