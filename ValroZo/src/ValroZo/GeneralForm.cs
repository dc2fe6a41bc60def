/*
 * Edits one camera at a time in the temporary configuration, with that camera's live video in the
 * dialog's header window. OnFormOpened limits the camera list to those the user may see, fills the
 * catalog and enters the selected camera. LeaveCamera stops the viewer and, when asked, writes the
 * dialog back before another camera is entered or the form closes. Accept saves to the server, the
 * adjust button edits a copy in VideoAdjustForm, and the connect button applies the shown settings
 * and restarts the video.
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

    /// <summary>
    /// The General dialog (1): per camera its type, name, brand, model and protocol, the COM or
    /// network settings, the video source and stream profiles and the PTZ mode; the video
    /// adjustments open in VideoAdjustForm, which paints through this form's displays.
    /// </summary>
    public partial class GeneralForm : CDorrezoConfigCamForm
    {
        private DialogInterface.GeneralDlg generalDlg1;
        private System.ComponentModel.Container components = null;
        private bool m_bClosing;

        public GeneralForm()
        {
            // If construction throws, flag stays false and the finally disposes the form.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !this.m_bEmbeddedMode;
                this.generalDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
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

        private void DisposeManaged()
        {
            this.Cleanup();
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Both paths run Cleanup before base.Dispose; only the disposing path also disposes
            // components.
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
                    this.Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void InitializeComponent()
        {
            this.generalDlg1 = new DialogInterface.GeneralDlg();
            base.SuspendLayout();
            this.generalDlg1.CameraCount = 0x10;
            this.generalDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.generalDlg1.Location = new Point(0, 0);
            this.generalDlg1.Name = "generalDlg1";
            this.generalDlg1.Size = new Size(0x332, 0x230);
            this.generalDlg1.TabIndex = 0;
            this.generalDlg1.ButtonAccept += new EventHandler(this.generalDlg1_ButtonAccept);
            this.generalDlg1.ButtonCancel += new EventHandler(this.generalDlg1_ButtonCancel);
            this.generalDlg1.ButtonCamera += new SimpleEventHandler(this.generalDlg1_ButtonCamera);
            this.generalDlg1.ButtonAdjust += new EventHandler(this.generalDlg1_ButtonAdjust);
            this.generalDlg1.ButtonConnectCamera += new EventHandler(this.generalDlg1_ButtonConnectCamera);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x332, 0x230);
            base.Controls.Add(this.generalDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "GeneralForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "GeneralForm";
            base.Load += new EventHandler(this.GeneralForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.GeneralForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The page is shown before it is filled: its Load puts its own defaults in the lists,
        /// which the configuration's values then replace.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            this.generalDlg1.Visible = true;
            // Runs first because it can reset m_nCamNo, which EnterCamera then uses.
            this.LockUnavailableCameras();
            this.FillCatalog();
            IntPtr headerVideoWnd = this.generalDlg1.GetHeaderVideoWnd();
            this.DisplayWindowAdd((HWND__*) headerVideoWnd.ToPointer(), true);
            this.EnterCamera();
            this.StartUpdating();
            return nConnectionResult;
        }

        protected override void OnConfigAccessLost()
        {
            this.generalDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2L);
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.generalDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2L);
            this.ButtonCancelInternal();
        }

        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.LeaveCamera(false);
            base.Close();
        }

        private unsafe void EnterCamera()
        {
            Native.LiveViewerConnect(this.m_pLiveViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nCamNo, this.m_pUsername, this.m_pPassword);
            Native.LiveViewerStart(this.m_pLiveViewer);
            this.FillGUI();
        }

        /// <summary>
        /// With bKeepData false the edits of this camera are dropped.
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

        private unsafe void LockUnavailableCameras()
        {
            this.generalDlg1.CameraCount = this.m_nCamCount;
            // Types are set for all 32 slots, including those beyond m_nCamCount.
            for (int index = 0; index < 0x20; index++)
            {
                this.generalDlg1.SetCameraType(index, Native.SystemConnectionGetCameraType(this.m_pSystemConnection, index));
            }
            // lastIndex ends as the highest available camera, or 0 when none is available.
            int lastIndex = 0;
            for (int index = 0; index < this.m_nCamCount; index++)
            {
                bool bAvailable = Native.PermissionIsCameraAvailable(this.m_pUserPermissionManager, index);
                this.generalDlg1.LockCamera(index, !bAvailable);
                if (bAvailable)
                {
                    lastIndex = index;
                }
            }
            // Example: 8 cameras with 0, 1 and 4 available give lastIndex 4 and a list of 5, and a
            // selected camera 6 falls back to 0.
            if (this.m_nCamNo < 0 || this.m_nCamNo > lastIndex)
            {
                this.m_nCamNo = 0;
            }
            // Unavailable cameras below lastIndex stay listed but locked; cameras above it are cut
            // from the list.
            this.generalDlg1.CameraCount = lastIndex + 1;
            this.generalDlg1.SelectCamera(this.m_nCamNo);
        }

        private unsafe void LoadOemSkin()
        {
            string str2 = null;
            string iniDir = new string(this.m_pInstalledPath) + @"\Captions";
            Native.ReadCaption(ref str2, "LABELS", "LB_WINDOW_TITLE", "General Configuration", iniDir, "General.ini");
            base.Text = str2;
            this.generalDlg1.LoadOemSkin(new string(this.m_pInstalledPath));
        }

        private void GeneralForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            // As the other camera forms: the close is posted again, and the second pass tears down.
            if (this.m_bClosing)
            {
                this.StopUpdating();
                // Edits are dropped on close; only Accept writes them back before closing.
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

        private void GeneralForm_Load(object sender, EventArgs e)
        {
            this.generalDlg1.Visible = false;
            this.LoadOemSkin();
        }

        private void generalDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            // The form closes even if saving fails, after showing the message.
            if (this.SaveConfigToServer() != 0)
            {
                this.generalDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void generalDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        private void generalDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            // The current camera's edits are kept before switching.
            this.LeaveCamera(true);
            int index = (int) e.nParam1;
            // Indexes past 31 are capped, and the dialog's selection is moved to match.
            if (index >= 0x20)
            {
                index = 0x1f;
                this.generalDlg1.SelectCamera(0x1f);
            }
            this.m_nCamNo = index;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        /// <summary>
        /// The adjustments are made on a copy of the configuration, taken back when accepted.
        /// </summary>
        private unsafe void generalDlg1_ButtonAdjust(object sender, EventArgs e)
        {
            // The dialog's edits go into m_pConfigTemp first, so the adjust form starts from them.
            this.RefreshFromGUI();
            VideoAdjustForm oForm = new VideoAdjustForm(this.m_bEmbeddedMode);
            oForm.SetInstalledPath(this.m_pInstalledPath);
            oForm.SetGeneralForm(this);
            oForm.SetSystemConnection(this.m_pSystemConnection);
            oForm.SetInitialCamera(this.m_nCamNo);
            oForm.SetOriginalConfig(this.m_pConfigTemp);
            oForm.ShowDialog(this);
            if (oForm.bSelectedAccept())
            {
                CConfigServerSystem* pModified;
                oForm.GetModifiedConfig(&pModified);
                // Only on accept is the modified configuration copied over m_pConfigTemp; on
                // cancel, the adjust form leaves it untouched.
                ZipLib.ConfigServerSystemCopy(pModified, this.m_pConfigTemp, false);
            }
            oForm.Dispose();
        }

        /// <summary>
        /// The camera's settings as shown are tried on the server, and the live video reconnects to
        /// show the result.
        /// </summary>
        private unsafe void generalDlg1_ButtonConnectCamera(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            // LeaveCamera(true) has stopped the viewer and stored the edits, so ApplyToServer
            // sends the dialog's current values; FillGUI does not run again, so the dialog keeps
            // what it shows.
            this.ApplyToServer();
            Native.LiveViewerConnect(this.m_pLiveViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nCamNo, this.m_pUsername, this.m_pPassword);
            Native.LiveViewerStart(this.m_pLiveViewer);
            this.HideWaitCursor();
        }
    }
}
