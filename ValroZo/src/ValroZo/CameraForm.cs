/*
 * Hosts a CameraDlg control and connects its buttons, mouse and slider events to a live viewer
 * through Module1 calls on m_pLiveViewer, while position feedback from the base class flows back
 * into the dialog. When the form opens, OnFormOpened first settles which cameras are locked and
 * which one is selected, then registers the dialog's video window, enters the camera and starts
 * updating. Switching cameras always leaves the current one before entering the next. Closing
 * takes two passes: the first FormClosing cancels and queues another Close, and the second does
 * the teardown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DialogInterface;
using VstPublicDelegates;

namespace ValroZo
{
    public partial class CameraForm : CDorrezoConfigCamForm
    {
        #region Members

        /// <summary>
        /// The only child control. Every user action arrives as one of its events, and all pan,
        /// tilt and zoom feedback is pushed into it.
        /// </summary>
        private DialogInterface.CameraDlg cameraDlg1;

        private System.ComponentModel.Container components;
        /// <summary>
        /// Set by the first FormClosing pass so that the queued second pass performs the teardown
        /// instead of cancelling again.
        /// </summary>
        private bool m_bClosing;

        #endregion Members

        #region Construction

        public CameraForm()
        {
            // If designer setup or the embedded-mode setup throws, the base form is disposed
            // before rethrowing so a half-built form does not keep its resources.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                ControlBox = !m_bEmbeddedMode;

                cameraDlg1.EmbeddedMode = m_bEmbeddedMode;

                m_bClosing = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        #endregion Construction

        #region Destruction

        /// <summary>
        /// Called from both Dispose branches and from the final FormClosing pass, so anything added
        /// here may run more than once during a close.
        /// </summary>
        private void Cleanup()
        {
        }

        #endregion Destruction

        #region Camera

        /// <summary>
        /// Hands the stored connection settings and m_nCamNo to Module1.bao, then calls bar on the
        /// same viewer and refreshes the dialog. m_nCamNo must already hold the target camera.
        /// </summary>
        unsafe private void EnterCamera()
        {
            Module1.bao(m_pLiveViewer, m_nNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword);

            Module1.bar(m_pLiveViewer);

            FillGUI();
        }

        /// <summary>
        /// Calls bat on the viewer, optionally copies dialog values back, and paints the display
        /// window black.
        /// </summary>
        unsafe private void LeaveCamera( bool bKeepData )
        {
            Module1.bat(m_pLiveViewer);

            if( bKeepData ) RefreshFromGUI();

            DisplayWindowPaintAllBlack();
        }

        /// <summary>
        /// Always queries all 32 slots from 0 to 31, whatever m_nCamCount is. This matches the
        /// clamp to 31 in cameraDlg1_ButtonCamera.
        /// </summary>
        unsafe private void SetCameraTypes()
        {
            int nCamNo = 0;
            do
            {
                cameraDlg1.SetCameraType(nCamNo, Module1.bbw(m_pSystemConnection, nCamNo));

                nCamNo++;
            } while (nCamNo < 32);
        }

        unsafe private void LockUnavailableCameras()
        {
            // The full count is set first so the type and lock calls below can address every
            // camera; it is narrowed at the end.
            cameraDlg1.CameraCount = m_nCamCount;

            SetCameraTypes();

            int nAllowedCount = 0;
            int nCamNo = 0;
            // The camera chosen by bpj replaces m_nCamNo, which EnterCamera uses later.
            int nSelectedCamNo = Module1.bpj(m_pUserPermissionManager, m_nCamNo);
            m_nCamNo = nSelectedCamNo;
            cameraDlg1.SelectCamera(nSelectedCamNo);
            while (nCamNo < m_nCamCount)
            {
                byte bLocked = (byte)(!Module1.HasCameraAccess(m_pUserPermissionManager, nCamNo) ? 1 : 0);
                cameraDlg1.LockCamera(nCamNo, bLocked != 0);
                int nLastAllowed;

                if (Module1.IsCameraEnabled(m_pUserPermissionManager, nCamNo))
                {
                    nLastAllowed = nCamNo;
                }
                else
                {
                    nLastAllowed = nAllowedCount;
                }
                // nAllowedCount ends as the highest enabled index, or 0 if none is enabled. With 8
                // cameras and only 0, 2 and 5 enabled it becomes 5, so the dialog shows 6 cameras.
                // Locking depends only on HasCameraAccess, not on enablement.
                nAllowedCount = nLastAllowed;
                nCamNo++;
            }
            cameraDlg1.CameraCount = nAllowedCount + 1;
        }

        unsafe private void LoadOemSkin()
        {
            // Reads the window title from Camera.ini in the Captions folder under the install
            // path, falling back to "Camera Configuration".
            string text = new string(m_pInstalledPath) + "\\Captions";
            string lpsReturn = null;
            Module1.ati(ref lpsReturn, "LABELS", "LB_WINDOW_TITLE", "Camera Configuration", text, "Camera.ini");

            Text = lpsReturn;

            cameraDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        #endregion Camera

        #region GUI

        private void RefreshFromGUI()
        {
        }

        #endregion GUI

        #region Events

        /// <summary>
        /// The lock and selection step runs first so that m_nCamNo is final before EnterCamera. The
        /// video window is registered before entering, and the dialog hidden in Load becomes
        /// visible only here. The connection result is returned unchanged.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            LockUnavailableCameras();

            IntPtr pWnd = cameraDlg1.GetVideoWnd();

            void* vptr0 = (void*)pWnd;

            DisplayWindowAdd((HWND__*)vptr0, true);

            EnterCamera();

            cameraDlg1.Visible = true;

            StartUpdating();

            return nConnectionResult;
        }

        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            int nPan, nTilt;

            // Rounds half away from zero, because the int cast truncates toward zero. For example,
            // 12.5 gives 13, -12.5 gives -13, and -12.4 gives (int)(-12.9) = -12.
            if (nPanPos < 0)
                nPan = (int)(nPanPos - 0.5);
            else
                nPan = (int)(nPanPos + 0.5);

            if (nTiltPos < 0)
                nTilt = (int)(nTiltPos - 0.5);
            else
                nTilt = (int)(nTiltPos + 0.5);

            cameraDlg1.SetAbsolutePanTilt(nPan, nTilt);
        }

        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int nZoom;

            // Same rounding as for pan and tilt.
            if (nZoomPos < 0)
                nZoom = (int)(nZoomPos - 0.5);
            else
                nZoom = (int)(nZoomPos + 0.5);

            cameraDlg1.SetZoomLevel(nZoom);
        }

        protected override void OnConfigAccessLost()
        {
            // After the message, closes the form through the same path as the Close button.
            cameraDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2);

            ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            cameraDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2);

            ButtonCancelInternal();
        }

        /// <summary>
        /// Leaves without keeping dialog data. Close then runs the two-pass FormClosing, whose
        /// second pass calls LeaveCamera again.
        /// </summary>
        private void ButtonCancelInternal()
        {
            ShowWaitCursor();

            LeaveCamera(false);

            Close();
        }

        #endregion Events

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        unsafe protected override void Dispose(bool A_0)
        {
            // In both branches base.Dispose runs in a finally block, so the base form is released
            // even if Cleanup or disposing components throws.
            if (A_0)
            {
                try
                {
                    Cleanup();

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                Cleanup();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cameraDlg1 = new DialogInterface.CameraDlg();
            this.SuspendLayout();
            // 
            // cameraDlg1
            // 
            this.cameraDlg1.CameraCount = 16;
            this.cameraDlg1.EmbeddedMode = true;
            this.cameraDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraDlg1.Location = new System.Drawing.Point(0, 0);
            this.cameraDlg1.Name = "cameraDlg1";
            this.cameraDlg1.Size = new System.Drawing.Size(930, 624);
            this.cameraDlg1.TabIndex = 0;
            this.cameraDlg1.ButtonFocusNear += new System.EventHandler(this.cameraDlg1_ButtonFocusNear);
            this.cameraDlg1.ButtonDown += new System.EventHandler(this.cameraDlg1_ButtonDown);
            this.cameraDlg1.ButtonShow += new System.EventHandler(this.cameraDlg1_ButtonShow);
            this.cameraDlg1.MousePtzMove += new DorrezoPublicDelegates.PositionEventHandler(this.cameraDlg1_MousePtzMove);
            this.cameraDlg1.WindowRectDrawn += new DorrezoPublicDelegates.PositionEventHandler(this.cameraDlg1_WindowRectDrawn);
            this.cameraDlg1.ButtonLeft += new System.EventHandler(this.cameraDlg1_ButtonLeft);
            this.cameraDlg1.WindowRightClick += new DorrezoPublicDelegates.PositionEventHandler(this.cameraDlg1_WindowRightClick);
            this.cameraDlg1.ButtonHide += new System.EventHandler(this.cameraDlg1_ButtonHide);
            this.cameraDlg1.ButtonReset += new System.EventHandler(this.cameraDlg1_ButtonReset);
            this.cameraDlg1.ButtonUp += new System.EventHandler(this.cameraDlg1_ButtonUp);
            this.cameraDlg1.ButtonIrisClose += new System.EventHandler(this.cameraDlg1_ButtonIrisClose);
            this.cameraDlg1.ButtonOk += new System.EventHandler(this.cameraDlg1_ButtonOk);
            this.cameraDlg1.WindowRectDrawBegin += new System.EventHandler(this.cameraDlg1_WindowRectDrawBegin);
            this.cameraDlg1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.cameraDlg1_PtzAbsolutePositionning);
            this.cameraDlg1.ButtonClose += new System.EventHandler(this.cameraDlg1_ButtonClose);
            this.cameraDlg1.PtzStop += new System.EventHandler(this.cameraDlg1_PtzStop);
            this.cameraDlg1.MousePtzMoveBegin += new DorrezoPublicDelegates.PositionEventHandler(this.cameraDlg1_MousePtzMoveBegin);
            this.cameraDlg1.ButtonFocusFar += new System.EventHandler(this.cameraDlg1_ButtonFocusFar);
            this.cameraDlg1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.cameraDlg1_ZoomSliderChanged);
            this.cameraDlg1.ButtonEsc += new System.EventHandler(this.cameraDlg1_ButtonEsc);
            this.cameraDlg1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.cameraDlg1_PtzStart);
            this.cameraDlg1.ButtonIrisOpen += new System.EventHandler(this.cameraDlg1_ButtonIrisOpen);
            this.cameraDlg1.ButtonMinus += new System.EventHandler(this.cameraDlg1_ButtonMinus);
            this.cameraDlg1.ButtonRight += new System.EventHandler(this.cameraDlg1_ButtonRight);
            this.cameraDlg1.ButtonEnter += new System.EventHandler(this.cameraDlg1_ButtonEnter);
            this.cameraDlg1.MousePtzMoveDone += new DorrezoPublicDelegates.PositionEventHandler(this.cameraDlg1_MousePtzMoveDone);
            this.cameraDlg1.ButtonCamera += new DorrezoPublicDelegates.SimpleEventHandler(this.cameraDlg1_ButtonCamera);
            this.cameraDlg1.ButtonPlus += new System.EventHandler(this.cameraDlg1_ButtonPlus);
            this.cameraDlg1.MousePtzWheel += new DorrezoPublicDelegates.SimpleEventHandler(this.cameraDlg1_MousePtzWheel);
            this.cameraDlg1.ButtonTestWatchdog += new System.EventHandler(this.cameraDlg1_ButtonTestWatchdog);
            // 
            // CameraForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(932, 622);
            this.Controls.Add(this.cameraDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CameraForm";
            this.Load += new System.EventHandler(this.CameraForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraForm_FormClosing);
            this.ResumeLayout(false);

		}
		#endregion

        private void CameraForm_Load(object sender, EventArgs e)
        {
            // Hidden until OnFormOpened has set up the camera.
            cameraDlg1.Visible = false;

            LoadOemSkin();
        }

        private void CameraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();

            // The first pass cancels and posts Close with BeginInvoke, so the real close happens
            // in a later message. The second pass stops updates before leaving the camera and then
            // removes the display windows.
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                StopUpdating();

                LeaveCamera(false);

                DisplayWindowRemoveAll();

                Cleanup();
            }
        }

        private void cameraDlg1_ButtonClose(object sender, EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void cameraDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            ShowWaitCursor();

            // Keeps the dialog data of the camera being left.
            LeaveCamera(true);

            int nCamNo = (int)e.nParam1;
            // Numbers of 32 or more are clamped, so 40 becomes 31 and the dialog is reselected to
            // match.
            if (nCamNo >= 32)
            {
                nCamNo = 31;

                cameraDlg1.SelectCamera(31);
            }

            m_nCamNo = nCamNo;

            EnterCamera();

            HideWaitCursor();
        }

        unsafe private void cameraDlg1_ButtonDown(object sender, EventArgs e)
        {
            // Each navigation button passes its own fixed code to bbj, and the twelve handlers use
            // distinct codes from 0 to 11.
            Module1.bbj(m_pLiveViewer, 4);
        }

        unsafe private void cameraDlg1_ButtonEnter(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 9);
        }

        unsafe private void cameraDlg1_ButtonEsc(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 10);
        }

        unsafe private void cameraDlg1_ButtonFocusFar(object sender, EventArgs e)
        {
            // The focus and iris buttons share bbk with distinct codes from 1 to 4.
            Module1.bbk(m_pLiveViewer, 2);
        }

        unsafe private void cameraDlg1_ButtonFocusNear(object sender, EventArgs e)
        {
            Module1.bbk(m_pLiveViewer, 1);
        }

        unsafe private void cameraDlg1_ButtonHide(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 0);
        }

        unsafe private void cameraDlg1_ButtonIrisClose(object sender, EventArgs e)
        {
            Module1.bbk(m_pLiveViewer, 3);
        }

        unsafe private void cameraDlg1_ButtonIrisOpen(object sender, EventArgs e)
        {
            Module1.bbk(m_pLiveViewer, 4);
        }

        unsafe private void cameraDlg1_ButtonLeft(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 5);
        }

        unsafe private void cameraDlg1_ButtonMinus(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 8);
        }

        unsafe private void cameraDlg1_ButtonOk(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 6);
        }

        unsafe private void cameraDlg1_ButtonPlus(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 7);
        }

        unsafe private void cameraDlg1_ButtonReset(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 11);
        }

        unsafe private void cameraDlg1_ButtonRight(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 3);
        }

        unsafe private void cameraDlg1_ButtonShow(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 1);
        }

        unsafe private void cameraDlg1_ButtonUp(object sender, EventArgs e)
        {
            Module1.bbj(m_pLiveViewer, 2);
        }

        private void cameraDlg1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            // The float coordinates are truncated to int and handled by base-class mouse PTZ
            // methods.
            MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
        }

        private void cameraDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            MousePtzMove((int)e.nX1, (int)e.nY1);
        }

        private void cameraDlg1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            MousePtzDone();
        }

        private void cameraDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            MousePtzWheel((int)e.nParam1);
        }

        unsafe private void cameraDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            // Sends pan and tilt with zoom 0. ZoomSliderChanged calls the same bbg with only the
            // zoom value and the three flags inverted.
            Module1.bbg(m_pLiveViewer, (int)e.nParam1, (int)e.nParam2, 0f, true, true, false);
        }

        unsafe private void cameraDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The parameter is truncated to int and then to byte, so 300 becomes 44 in an
            // unchecked context.
            Module1.bbd(m_pLiveViewer, (byte)(int)e.nParam1);
        }

        unsafe private void cameraDlg1_PtzStop(object sender, EventArgs e)
        {
            Module1.bbe(m_pLiveViewer);
        }

        private void cameraDlg1_WindowRectDrawBegin(object sender, EventArgs e)
        {
        }

        unsafe private void cameraDlg1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            Module1.bbg(m_pLiveViewer, 0f, 0f, (int)e.nParam1, false, false, true);
        }

        unsafe private void cameraDlg1_ButtonTestWatchdog(object sender, EventArgs e)
        {
            // Acts on the system connection rather than the live viewer.
            Module1.bdj(m_pSystemConnection);
        }
    }
}
