/*
 * ProfileForm is a dialog for editing camera profile settings in a temporary config while it shows
 * live video from the camera being edited. On open, cameras the user may not configure are locked,
 * both video windows are registered, the live viewer connects to the chosen camera, and the dialog
 * is shown. Switching camera or profile first stores the current edits through RefreshFromGUI,
 * then changes m_nCamNo or m_nPatternNo and refills the dialog. Accept stores the edits and saves
 * the config to the server. Cancel, lost access and lost connection close the form without copying
 * edits back. Closing takes two passes guarded by m_bClosing, and only the second pass stops
 * updates, the viewer and the display windows.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using VstPublicDelegates;

    public partial class ProfileForm : CDorrezoConfigCamForm
    {
        private DialogInterface.ProfileDlg profileDlg1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// False until the first close request; FormClosing sets it so that the reposted close does
        /// the real teardown.
        /// </summary>
        private bool m_bClosing;
        /// <summary>
        /// Closed, if set, when config access or the connection is lost.
        /// </summary>
        private Form m_pSubForm;
        /// <summary>
        /// Index of the profile being edited; it is set back to 0 on every open, camera switch and
        /// profile reset.
        /// </summary>
        private int m_nPatternNo;
        private string m_sLabelNoHome;
        private string m_sLabelNoTour;
        private string m_sLabelNoMask;
        private string m_sLabelNoAlarm;
        private string m_sLabelNoDetection;
        private string m_sLabelNoTransition;
        private string m_sLabelNoMotion;
        private string m_sLabelNoVideoAdjust;
        private string m_sLabelSelectProfile;
        private string m_sLabelCurrentProfile;
        private string m_sLabelCurrentProfileSpecialDay;
        private string m_sMsgResetProfiles1;
        private string m_sMsgResetProfiles2;

        public ProfileForm()
        {
            // Set only after every construction step has finished; otherwise the finally block
            // disposes the base form so a half-built form does not keep its resources.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !this.m_bEmbeddedMode;
                this.profileDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                this.m_pSubForm = null;
                this.m_nPatternNo = 0;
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
        /// Cleanup runs first, and the designer container is disposed only if one was created.
        /// </summary>
        private void DisposeManaged()
        {
            this.Cleanup();
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
            }
        }

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Cleanup runs on both the disposing and the finalizer path, and the base Dispose always
        /// runs in finally even if cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The 800 ms timer is enabled at construction; what it drives is set up in the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.profileDlg1 = new DialogInterface.ProfileDlg();
            base.SuspendLayout();
            this.m_pTimer.Enabled = true;
            this.m_pTimer.Interval = 800;
            this.profileDlg1.CameraCount = 0x10;
            this.profileDlg1.ExternalPtzTime = -1;
            this.profileDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.profileDlg1.HighMotionMaskLevel = 3;
            this.profileDlg1.Location = new Point(0, 0);
            this.profileDlg1.LowPassFilterLevel = 3;
            this.profileDlg1.LuminosityFilterLevel = 0;
            this.profileDlg1.ManualPtzTime = -1;
            this.profileDlg1.Name = "profileDlg1";
            this.profileDlg1.RestartTourTime = -1;
            this.profileDlg1.ReturnHomeTime = -1;
            this.profileDlg1.SensitivityOther = 3;
            this.profileDlg1.SensitivityPerson = 3;
            this.profileDlg1.SensitivityVehicule = 3;
            this.profileDlg1.Size = new Size(0x371, 0x254);
            this.profileDlg1.TabIndex = 0;
            this.profileDlg1.TrackingLimit = -1;
            this.profileDlg1.TrackingMode = PtzTrackMode.TRACK_SPEED_ONLY;
            this.profileDlg1.UnzoomTime = -1;
            this.profileDlg1.ButtonCancel += new EventHandler(this.profileDlg1_ButtonCancel);
            this.profileDlg1.HomePresetChanged += new SimpleEventHandler(this.profileDlg1_HomePresetChanged);
            this.profileDlg1.ButtonCamera += new SimpleEventHandler(this.profileDlg1_ButtonCamera);
            this.profileDlg1.ButtonResetPattern += new EventHandler(this.profileDlg1_ButtonResetPattern);
            this.profileDlg1.ButtonAccept += new EventHandler(this.profileDlg1_ButtonAccept);
            this.profileDlg1.PatternChanged += new SimpleEventHandler(this.profileDlg1_PatternChanged);
            this.profileDlg1.ButtonPattern += new EventHandler(this.profileDlg1_ButtonPattern);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x371, 600);
            base.Controls.Add(this.profileDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "ProfileForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "ProfileForm";
            base.Load += new EventHandler(this.ProfileForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.ProfileForm_FormClosing);
            base.ResumeLayout(false);
        }

        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            // Each open starts on profile 0 rather than the last one viewed.
            this.m_nPatternNo = 0;
            // Locking runs first so that m_nCamNo is already a camera the user may configure
            // profiles for when EnterCamera connects to it.
            this.LockUnavailableCameras();
            void* toPointer = this.profileDlg1.GetVideoWnd().ToPointer();
            this.DisplayWindowAdd((HWND__*) toPointer, true);
            IntPtr headerVideoWnd = this.profileDlg1.GetHeaderVideoWnd();
            this.DisplayWindowAdd((HWND__*) headerVideoWnd.ToPointer(), true);
            this.EnterCamera();
            this.StartUpdating();
            // The dialog stays hidden from Load until the connection exists and the first camera
            // has been filled in.
            this.profileDlg1.Visible = true;
            return nConnectionResult;
        }

        protected override void OnConfigAccessLost()
        {
            this.profileDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2L);
            // Sub-forms are closed before this form cancels, so none of them outlives the
            // connection.
            this.profileDlg1.CloseSubForms();
            Form mpSubForm = this.m_pSubForm;
            if (mpSubForm != null)
            {
                mpSubForm.Close();
            }
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.profileDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2L);
            // Same order as for lost access: message first, then sub-forms, then a cancel that
            // keeps no edits.
            this.profileDlg1.CloseSubForms();
            Form mpSubForm = this.m_pSubForm;
            if (mpSubForm != null)
            {
                mpSubForm.Close();
            }
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Shared by the Cancel button and both loss handlers; LeaveCamera(false) stops the viewer
        /// without copying edits back, and Close then starts the two-pass closing.
        /// </summary>
        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.LeaveCamera(false);
            base.Close();
        }

        /// <summary>
        /// Its body is empty, so the calls from both dispose paths and from the second closing pass
        /// do nothing in this class.
        /// </summary>
        private void Cleanup()
        {
        }

        /// <summary>
        /// Connects the live viewer to m_nCamNo with the stored network type, address, port and
        /// credentials, starts it, then fills the dialog, so callers set m_nCamNo and m_nPatternNo
        /// before calling it.
        /// </summary>
        private unsafe void EnterCamera()
        {
            Native.LiveViewerConnect(this.m_pLiveViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nCamNo, this.m_pUsername, this.m_pPassword);
            Native.LiveViewerStart(this.m_pLiveViewer);
            this.FillGUI();
        }

        /// <summary>
        /// The viewer is stopped before the edits are read back; with bKeepData true RefreshFromGUI
        /// stores them, and the windows are painted black in both cases.
        /// </summary>
        private unsafe void LeaveCamera(bool bKeepData)
        {
            Native.LiveViewerStop(this.m_pLiveViewer);
            if (bKeepData)
            {
                this.RefreshFromGUI();
            }
            this.DisplayWindowPaintAllBlack();
        }

        private unsafe void SetCameraTypes()
        {
            int index = 0;
            do
            {
                // Types are set for all 32 slots (0..0x1f), whatever m_nCamCount is.
                this.profileDlg1.SetCameraType(index, Native.SystemConnectionGetCameraType(this.m_pSystemConnection, index));
                index++;
            }
            while (index < 0x20);
        }

        /// <summary>
        /// Same rule as the preset dialog, but based on profile permission: CameraCount becomes the
        /// last available camera plus one.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            this.profileDlg1.CameraCount = this.m_nCamCount;
            this.SetCameraTypes();
            // The saved camera number may be one the user cannot configure, so it is replaced by
            // the one the permission manager returns.
            int nCamNo = Native.PermissionGetValidProfileCamera(this.m_pUserPermissionManager, this.m_nCamNo);
            this.m_nCamNo = nCamNo;
            this.profileDlg1.SelectCamera(nCamNo);
            // lastIndex starts at 0, so with no available camera CameraCount becomes 1; with
            // cameras 0..15 and 12 as the last available one, it becomes 13.
            int lastIndex = 0;
            int index = 0;
            if (index < this.m_nCamCount)
            {
                do
                {
                    // Cameras without profile permission stay listed but locked.
                    this.profileDlg1.LockCamera(index, !Native.PermissionCanConfigureProfiles(this.m_pUserPermissionManager, index));
                    if (Native.PermissionIsCameraAvailable(this.m_pUserPermissionManager, index))
                    {
                        lastIndex = index;
                    }
                    index++;
                }
                while (index < this.m_nCamCount);
            }
            this.profileDlg1.CameraCount = lastIndex + 1;
        }

        /// <summary>
        /// Home preset numbers count from 1 while the viewer counts from 0; a value of 0 or less
        /// means no home preset, and nothing moves.
        /// </summary>
        private unsafe void CallHomePreset(int nPresetNo)
        {
            if (nPresetNo > 0)
            {
                Native.LiveViewerGotoPreset(this.m_pLiveViewer, nPresetNo - 1);
            }
        }

        private void ProfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            // Two-pass close: the first request is cancelled and posted again, and the second does
            // the teardown.
            if (this.m_bClosing)
            {
                // Updates stop first, then the viewer stops without keeping edits, and the display
                // windows are removed last.
                this.StopUpdating();
                this.LeaveCamera(false);
                this.DisplayWindowRemoveAll();
                this.Cleanup();
            }
            else
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void ProfileForm_Load(object sender, EventArgs e)
        {
            // Hidden until OnFormOpened has connected and filled the first camera.
            this.profileDlg1.Visible = false;
            this.LoadOemSkin();
        }

        private void profileDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            // The edits for the current camera and profile go into the temporary config before it
            // is saved.
            this.LeaveCamera(true);
            // Saving failure is only reported; the form still closes.
            if (this.SaveConfigToServer() != 0)
            {
                this.profileDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void profileDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        private void profileDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            // The edits for the camera being left are kept in the temporary config before m_nCamNo
            // changes.
            this.LeaveCamera(true);
            int index = (int) e.nParam1;
            // Indices above 0x1f are limited to camera 31.
            if (index >= 0x20)
            {
                index = 0x1f;
                this.profileDlg1.SelectCamera(0x1f);
            }
            this.m_nCamNo = index;
            // Switching camera always goes back to profile 0.
            this.m_nPatternNo = 0;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        /// <summary>
        /// The new home preset number from the dialog is passed on at once, so the live camera
        /// moves to it whenever it is above 0.
        /// </summary>
        private void profileDlg1_HomePresetChanged(object sender, SimpleEventArgs e)
        {
            this.CallHomePreset((int) e.nParam1);
        }

        private void profileDlg1_PatternChanged(object sender, SimpleEventArgs e)
        {
            int nParam1 = (int) e.nParam1;
            // The current profile's edits are stored before m_nPatternNo changes, so FillGUI loads
            // the new profile. Negative or unchanged values are ignored.
            if ((nParam1 >= 0) && (this.m_nPatternNo != nParam1))
            {
                this.RefreshFromGUI();
                this.m_nPatternNo = nParam1;
                this.FillGUI();
            }
        }

        private unsafe void profileDlg1_ButtonResetPattern(object sender, EventArgs e)
        {
            // Profiles are reset only after the user confirms. The reset touches the temporary
            // config, and the server is updated only on Accept.
            if (true == this.profileDlg1.ShowMessageBox(this.m_sMsgResetProfiles1, this.m_sMsgResetProfiles2, 1L))
            {
                // Only the current camera's profiles are reset, and the dialog is then refilled
                // starting from profile 0.
                Native.ConfigResetProfiles(this.m_pConfigTemp, this.m_nCamNo);
                this.m_nPatternNo = 0;
                this.FillGUI();
            }
        }
    }
}
