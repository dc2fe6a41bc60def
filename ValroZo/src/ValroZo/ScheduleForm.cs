/*
 * Hosts a ScheduleDlg that edits recording schedules per camera next to a live image of the
 * selected camera. OnFormOpened locks cameras the user may not access, registers the dialog's
 * header video window for display, enters the current camera and shows the dialog. Entering a
 * camera points the live viewer at m_nCamNo and starts it; leaving stops it and optionally reads
 * the GUI edits back. Cancel, Accept, lost access and a lost connection all leave the camera
 * before closing. Closing runs in two passes, so the live image is shut down after the first close
 * request has been cancelled.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ValroZo
{
    /// <summary>
    /// Dialog for the recording schedule configuration of the cameras.
    /// </summary>
    public partial class ScheduleForm : CDorrezoConfigCamForm
    {
        private DialogInterface.ScheduleDlg scheduleDlg1;

        private bool m_bClosing;
        /// <summary>
        /// A grid of 24 by 7 integers, with every cell set to 0 by the constructor.
        /// </summary>
        private int [,] m_oSchedule;
        /// <summary>
        /// Unmanaged linked list created in the constructor with a buffer size of 32.
        /// </summary>
        private unsafe CLinkedList* m_pSpecialDayList;

        public unsafe ScheduleForm()
        {
            // Stays false unless construction completes, so an exception disposes the base form
            // before it propagates.
            bool bDontDispose_ = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                ControlBox = !m_bEmbeddedMode;
                scheduleDlg1.EmbeddedMode = m_bEmbeddedMode;

                m_bClosing = false;
                {
                    // A 28-byte raw block that Construct initialises in place. If Construct
                    // throws, the block is deleted and the exception rethrown, so the block is not
                    // left allocated.
                    CLinkedList* pNewList = (CLinkedList*)BRITETECMem.@new(28U);

                    try
                    {
                        m_pSpecialDayList = pNewList != null ? CLinkedList.Construct(pNewList) : null;
                    }
                    catch
                    {
                        if (pNewList != null)
                            BRITETECMem.delete(pNewList);
                        throw;
                    }
                }
                m_pSpecialDayList->SetBufferSize(32);

                m_oSchedule = new int[24, 7];

                for (int count = 0; count < 24; ++count)
                {
                    for (int count2 = 0; count2 < 7; ++count2)
                    {
                        m_oSchedule[count,count2] = 0;
                    }
                }

                bDontDispose_ = true;
            }
            finally
            {
                if (!bDontDispose_) base.Dispose(true);
            }
        }

        /// <summary>
        /// Order matters here. Cameras are locked and m_nCamNo is moved to a permitted camera
        /// before EnterCamera uses it, and the header window is registered before the live viewer
        /// starts. The connection result is returned unchanged.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            LockUnavailableCameras();

            HWND__* hWnd;

            {
                IntPtr hHeaderVideoWnd = scheduleDlg1.GetHeaderVideoWnd();
                hWnd = (HWND__*)hHeaderVideoWnd.ToPointer();
            }

            DisplayWindowAdd(hWnd, true);

            EnterCamera();

            StartUpdating();

            // Counterpart to the Load handler, which keeps the dialog hidden until the form is
            // open.
            scheduleDlg1.Visible = true;

            return(nConnectionResult);
        }

        /// <summary>
        /// called when the configuration access for this form's camera has been lost.
        /// </summary>
        protected override void OnConfigAccessLost()
        {      
            scheduleDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
            ButtonCancelInternal();
        }

        /// <summary>
        /// called when the server connection has been lost.
        /// </summary>
        protected override void OnConnectionLost()
        {
            scheduleDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
            ButtonCancelInternal();
        }

        /// <summary>
        /// Leaves the camera without keeping GUI edits, then closes.
        /// </summary>
        private void ButtonCancelInternal()
        {
            ShowWaitCursor();

            LeaveCamera(false);

            Close();
        }

        private unsafe void EnterCamera()
        {
            // SetCamera with the current m_nCamNo comes before Start, so the viewer restarts on
            // the selected camera.
            DorrezoLive.DorrezoLive_SetCamera(m_pLiveViewer, m_nNetworkType, m_pAddress, (int)m_nPort, m_nCamNo, m_pUsername, m_pPassword);

            DorrezoLive.DorrezoLive_Start(m_pLiveViewer);

            FillGUI();
        }

        private unsafe void LeaveCamera(bool bKeepData)
        {
            DorrezoLive.DorrezoLive_Stop(m_pLiveViewer);

            if (bKeepData)
            {
                RefreshFromGUI();
            }

            DisplayWindowPaintAllBlack();
        }

        private unsafe void SetCameraTypes()
        {
            // Queries all 32 camera slots, independent of the dialog's current camera count.
            int i = 0;
            do
            {
                scheduleDlg1.SetCameraType(i, DorrezoInterface.DorrezoGetCameraType(m_pSystemConnection, i));
                ++i;
            }
            while (i < 32);
        }

        private unsafe void LockUnavailableCameras()
        {
            // Set to the full count first so SelectCamera and LockCamera can address every camera;
            // the count is reduced again at the end.
            scheduleDlg1.CameraCount = m_nCamCount;

            SetCameraTypes();

            // Moves m_nCamNo to a camera the user is permitted to see, then selects it in the
            // dialog.
            m_nCamNo = UserPermissionInterface.GetNextPermittedCameraNo(m_pUserPermissionManager, m_nCamNo);
            scheduleDlg1.SelectCamera(m_nCamNo);

            int nNumActiveCameras = 0;

            {
                int i;

                i = 0;

                if (m_nCamCount > 0)
                {
                    do
                    {
                        scheduleDlg1.LockCamera(i, !UserPermissionInterface.IsCameraPermitted(m_pUserPermissionManager, i));

                        // Keeps the highest active camera index, not a count. Example: with
                        // m_nCamCount 16 and cameras 0, 1 and 5 active, the loop ends at 5, so the
                        // dialog shows 6 cameras; with none active it shows 1.
                        nNumActiveCameras = UserPermissionInterface.IsCameraActive(m_pUserPermissionManager, i) ? i : nNumActiveCameras;

                        ++i;
                    }
                    while (i < m_nCamCount);
                }
            }

            scheduleDlg1.CameraCount = nNumActiveCameras + 1;
        }

        private unsafe void LoadOemSkin()
        {
            string sSkinIni = new string(m_pInstalledPath, 0, m_pInstalledPath != null ? VCString.strlen(m_pInstalledPath) : 0);
            sSkinIni += "\\Captions";
          
            string sTitle = null;

            // The title is read from LABELS/LB_WINDOW_TITLE, with "Schedule Configuration" as the
            // fallback; a null m_pInstalledPath gives an empty base path.
            DorrezoTools.ReadPrivateProfileStringEx(ref sTitle, "LABELS", "LB_WINDOW_TITLE", "Schedule Configuration", sSkinIni, "Schedule.ini");
            Text = sTitle;

            scheduleDlg1.LoadOemSkin(new string(m_pInstalledPath, 0, m_pInstalledPath != null ? VCString.strlen(m_pInstalledPath) : 0));
        }

        private void ScheduleForm_Load(object sender, System.EventArgs e)
        {
            this.scheduleDlg1.Visible = false;

            LoadOemSkin();
        }

        private void ScheduleForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ShowWaitCursor();

            // two passes needed to close the form, first close the form, then clean up
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true; // we need to shutdown the live image which can only be done later
                // BeginInvoke posts Close, so the second FormClosing runs after this handler
                // returns and takes the teardown branch.
                this.BeginInvoke((MethodInvoker)Close);
            }
            else
            {
                // Teardown order: stop updates, stop the live viewer discarding edits, detach the
                // display windows, then clean up.
                StopUpdating();

                LeaveCamera(false);
                DisplayWindowRemoveAll();

                Cleanup();
            }
        }

        private void scheduleDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            ShowWaitCursor();

            // Edits are read from the GUI before saving. A failed save is only reported, and the
            // form closes either way.
            LeaveCamera(true);

            // save data to server
            if (SaveConfigToServer() != 0)
            {
                scheduleDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
            }

            Close();
        }

        private void scheduleDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void scheduleDlg1_ButtonCamera(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            ShowWaitCursor();

            LeaveCamera(true);

            // Camera numbers of 32 or more are clamped to 31, and the dialog selection is
            // corrected to match.
            int nCamNr = (int)e.nParam1;
            if (nCamNr >= 32)
            {
                // clamp to the last camera and select it
                nCamNr = 31;
                scheduleDlg1.SelectCamera(nCamNr);
            }

            // Assigned between LeaveCamera and EnterCamera, so the old camera's edits are stored
            // before the new camera loads.
            m_nCamNo = nCamNr;

            EnterCamera();

            HideWaitCursor();
        }
    }
}
