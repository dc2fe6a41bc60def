/*
 * Runs a preset configuration dialog for cameras on top of a shared configuration form. It keeps a
 * native linked list of fixed-size preset records and keeps it in step with the dialog: deletions
 * and reorders in the dialog are applied to the list as they happen. When the user accepts or
 * switches camera, the names are written back and the temporary configuration is rebuilt from the
 * list. A live viewer runs for the selected camera between EnterCamera and LeaveCamera, and PTZ
 * and mouse events from the dialog are forwarded to it. Closing takes two passes so that native
 * teardown happens on a later call to Close.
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

    public partial class PresetForm : CDorrezoConfigCamForm
    {
        private DialogInterface.PresetDlg presetDlg1;
        private System.ComponentModel.Container components = null;
        private bool m_bClosing;
        /// <summary>
        /// Owned by this form: built in the constructor, and each entry is a 0x120-byte record, the
        /// same size used for the scratch buffers in RefreshFromGUI and presetDlg1_PresetTest.
        /// </summary>
        private unsafe CLinkedList* m_pPresetList;

        public unsafe PresetForm()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !this.m_bEmbeddedMode;
                this.presetDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                CLinkedList* pList;
                // The list is built in place on 28 bytes of native memory. If construction throws,
                // the inner finally frees that memory. If anything else in the constructor fails,
                // the outer finally disposes the base form.
                CLinkedList* pMemory = (CLinkedList*) Native.OperatorNew(28u);
                bool bConstructed = false;
                try
                {
                    pList = (pMemory != null) ? Native.LinkedListConstruct(pMemory) : null;
                    bConstructed = true;
                }
                finally
                {
                    if (!bConstructed)
                    {
                        Native.OperatorDelete((void*) pMemory);
                    }
                }
                this.m_pPresetList = pList;
                // 0x120 is the record size, matching the per-preset buffers allocated elsewhere in
                // this class.
                Native.LinkedListInit(pList, 0x120);
                Native.LinkedListReset(this.m_pPresetList);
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

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Native calls in cleanup can raise corrupted-state exceptions; this attribute lets the
        /// finally blocks still run base.Dispose. Both paths call Cleanup, but only the disposing
        /// path also disposes the component container.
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

        private void InitializeComponent()
        {
            this.presetDlg1 = new DialogInterface.PresetDlg();
            base.SuspendLayout();
            this.presetDlg1.CameraCount = 0x10;
            this.presetDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.presetDlg1.Location = new Point(0, 0);
            this.presetDlg1.Name = "presetDlg1";
            this.presetDlg1.Size = new Size(0x3be, 0x1bf);
            this.presetDlg1.TabIndex = 0;
            this.presetDlg1.SwitchOrder += new SimpleEventHandler(this.presetDlg1_SwitchOrder);
            this.presetDlg1.ButtonCancel += new EventHandler(this.presetDlg1_ButtonCancel);
            this.presetDlg1.MousePtzWheel += new SimpleEventHandler(this.presetDlg1_MousePtzWheel);
            this.presetDlg1.WindowRectDrawn += new PositionEventHandler(this.presetDlg1_WindowRectDrawn);
            this.presetDlg1.ButtonCamera += new SimpleEventHandler(this.presetDlg1_ButtonCamera);
            this.presetDlg1.PtzAbsolutePositionning += new SimpleEventHandler(this.presetDlg1_PtzAbsolutePositionning);
            this.presetDlg1.PtzStop += new EventHandler(this.presetDlg1_PtzStop);
            this.presetDlg1.WindowRectDrawBegin += new EventHandler(this.presetDlg1_WindowRectDrawBegin);
            this.presetDlg1.WindowRightClick += new PositionEventHandler(this.presetDlg1_WindowRightClick);
            this.presetDlg1.ButtonSystem += new EventHandler(this.presetDlg1_ButtonSystem);
            this.presetDlg1.ButtonAccept += new EventHandler(this.presetDlg1_ButtonAccept);
            this.presetDlg1.PresetDeleted += new SimpleEventHandler(this.presetDlg1_PresetDeleted);
            this.presetDlg1.MousePtzMove += new PositionEventHandler(this.presetDlg1_MousePtzMove);
            this.presetDlg1.PresetAdded += new StringEventHandler(this.presetDlg1_PresetAdded);
            this.presetDlg1.PresetTest += new SimpleEventHandler(this.presetDlg1_PresetTest);
            this.presetDlg1.MousePtzMoveBegin += new PositionEventHandler(this.presetDlg1_MousePtzMoveBegin);
            this.presetDlg1.MousePtzMoveDone += new PositionEventHandler(this.presetDlg1_MousePtzMoveDone);
            this.presetDlg1.ZoomSliderChanged += new SimpleEventHandler(this.presetDlg1_ZoomSliderChanged);
            this.presetDlg1.PtzStart += new SimpleEventHandler(this.presetDlg1_PtzStart);
            this.presetDlg1.PresetSet += new SimpleEventHandler(this.presetDlg1_PresetSet);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x3bb, 0x1c0);
            base.Controls.Add(this.presetDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "PresetForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "PresetForm";
            base.Load += new EventHandler(this.PresetForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.PresetForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters. Locking cameras can change m_nCamNo through the permission check, so it
        /// runs before EnterCamera connects to that camera. The video windows are registered before
        /// the viewer starts. The dialog, hidden at Load, is shown only at the end. The connection
        /// result is returned unchanged.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            this.LockUnavailableCameras();
            void* toPointer = this.presetDlg1.GetVideoWnd().ToPointer();
            this.DisplayWindowAdd((HWND__*) toPointer, true);
            IntPtr headerVideoWnd = this.presetDlg1.GetHeaderVideoWnd();
            this.DisplayWindowAdd((HWND__*) headerVideoWnd.ToPointer(), true);
            this.EnterCamera();
            this.StartUpdating();
            this.presetDlg1.Visible = true;
            return nConnectionResult;
        }

        /// <summary>
        /// Shows the message, then closes without keeping the edits (LeaveCamera(false)).
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            this.presetDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2L);
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.presetDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2L);
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Rounds half away from zero, so 12.5 becomes 13, -12.5 becomes -13 and 2.4 becomes 2.
        /// </summary>
        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            int nPan = (nPanPos >= 0f) ? ((int) (nPanPos + 0.5)) : ((int) (nPanPos - 0.5));
            int nTilt = (nTiltPos >= 0f) ? ((int) (nTiltPos + 0.5)) : ((int) (nTiltPos - 0.5));
            this.presetDlg1.SetAbsolutePanTilt(nPan, nTilt);
        }

        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int nZoomLevel = (nZoomPos >= 0f) ? ((int) (nZoomPos + 0.5)) : ((int) (nZoomPos - 0.5));
            this.presetDlg1.SetZoomLevel(nZoomLevel);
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
        /// Passing true writes the dialog's preset names back into the temporary configuration
        /// before the windows are blanked. Passing false throws those edits away.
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

        /// <summary>
        /// Queries all indices 0 through 0x1f, whatever m_nCamCount is.
        /// </summary>
        private unsafe void SetCameraTypes()
        {
            int index = 0;
            do
            {
                this.presetDlg1.SetCameraType(index, Native.SystemConnectionGetCameraType(this.m_pSystemConnection, index));
                index++;
            }
            while (index < 0x20);
        }

        /// <summary>
        /// First shows m_nCamCount cameras, locking those the user cannot configure presets for. It
        /// then trims the count to just past the highest available index. For example, with 8
        /// cameras of which 0, 2 and 5 are available, CameraCount ends at 6. If none are available,
        /// it ends at 1.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            this.presetDlg1.CameraCount = this.m_nCamCount;
            this.SetCameraTypes();
            int nCamNo = Native.PermissionGetValidPresetCamera(this.m_pUserPermissionManager, this.m_nCamNo);
            this.m_nCamNo = nCamNo;
            this.presetDlg1.SelectCamera(nCamNo);
            int lastIndex = 0;
            int index = 0;
            if (index < this.m_nCamCount)
            {
                do
                {
                    this.presetDlg1.LockCamera(index, !Native.PermissionCanConfigurePresets(this.m_pUserPermissionManager, index));
                    if (Native.PermissionIsCameraAvailable(this.m_pUserPermissionManager, index))
                    {
                        lastIndex = index;
                    }
                    index++;
                }
                while (index < this.m_nCamCount);
            }
            this.presetDlg1.CameraCount = lastIndex + 1;
        }

        private unsafe void LoadOemSkin()
        {
            string str2 = null;
            // The window caption is read by ReadCaption from Preset.ini in the Captions folder
            // under the install path.
            string iniDir = new string(this.m_pInstalledPath) + @"\Captions";
            Native.ReadCaption(ref str2, "LABELS", "LB_WINDOW_TITLE", "Preset Configuration", iniDir, "Preset.ini");
            base.Text = str2;
            this.presetDlg1.LoadOemSkin(new string(this.m_pInstalledPath));
        }

        /// <summary>
        /// Does nothing when the dialog's preset count differs from the list's count, so a mismatch
        /// leaves the configuration untouched. The first pass copies each dialog name into the
        /// first 0x100 bytes of its record. The second pass clears this camera's presets in
        /// m_pConfigTemp and re-adds every record that can be read.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            if (this.presetDlg1.GetPresetCount() == Native.LinkedListGetCount(this.m_pPresetList))
            {
                string str = "";
                stCfgFilePreset* presetPtr = (stCfgFilePreset*) Native.PoolAlloc(Native.GetMemoryPool(20000000u, false), 0x120);
                int nCount = Native.LinkedListGetCount(this.m_pPresetList);
                int nIndex = 0;
                if (nIndex < nCount)
                {
                    do
                    {
                        Native.LinkedListGetAt(this.m_pPresetList, nIndex, (void*) presetPtr);
                        this.presetDlg1.GetPresetName(nIndex, ref str);
                        Native.CopyString((sbyte*) presetPtr, 0x100u, str);
                        Native.LinkedListSetAt(this.m_pPresetList, nIndex, (void*) presetPtr);
                        nIndex++;
                    }
                    while (nIndex < nCount);
                }
                Native.ConfigClearPresets(this.m_pConfigTemp, this.m_nCamNo);
                int num3 = Native.LinkedListGetCount(this.m_pPresetList);
                int num4 = 0;
                if (num4 < num3)
                {
                    do
                    {
                        if (Native.LinkedListGetAt(this.m_pPresetList, num4, (void*) presetPtr))
                        {
                            Native.ConfigAddPreset(this.m_pConfigTemp, this.m_nCamNo, presetPtr);
                        }
                        num4++;
                    }
                    while (num4 < num3);
                }
                Native.PoolFree(Native.GetMemoryPool(20000000u, false), (void*) presetPtr);
            }
        }

        /// <summary>
        /// On the first call, the close is cancelled, m_bClosing is set and Close is posted with
        /// BeginInvoke, so it runs after the current handler returns. That second call then stops
        /// updates, the viewer and the display windows before Cleanup.
        /// </summary>
        private void PresetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            if (this.m_bClosing)
            {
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

        private void PresetForm_Load(object sender, EventArgs e)
        {
            this.presetDlg1.Visible = false;
            this.LoadOemSkin();
        }

        /// <summary>
        /// Keeps the edits in m_pConfigTemp, then saves them. A nonzero result shows the failure
        /// message, but the form closes either way.
        /// </summary>
        private void presetDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            if (this.SaveConfigToServer() != 0)
            {
                this.presetDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void presetDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Saves the current camera's names before switching. An index of 0x20 or more is clamped
        /// to 0x1f, and the dialog's selection is updated to match, so 40 becomes 31.
        /// </summary>
        private void presetDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            int index = (int) e.nParam1;
            if (index >= 0x20)
            {
                index = 0x1f;
                this.presetDlg1.SelectCamera(0x1f);
            }
            this.m_nCamNo = index;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        private void presetDlg1_ButtonSystem(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the dialog's reorder to the native list so that indices stay aligned with the
        /// dialog.
        /// </summary>
        private unsafe void presetDlg1_SwitchOrder(object sender, SimpleEventArgs e)
        {
            Native.LinkedListSwap(this.m_pPresetList, (int) e.nParam1, (int) e.nParam2);
        }

        /// <summary>
        /// Removes the same index from the native list, keeping the counts equal as RefreshFromGUI
        /// requires.
        /// </summary>
        private unsafe void presetDlg1_PresetDeleted(object sender, SimpleEventArgs e)
        {
            Native.LinkedListRemoveAt(this.m_pPresetList, (int) e.nParam1);
        }

        /// <summary>
        /// Copies the record into a pooled scratch buffer. The floats at offsets 0x100, 0x104 and
        /// 0x108 of the record are passed with the camera and index to SystemConnectionTestPreset.
        /// The buffer is returned to the pool whether or not the entry was found.
        /// </summary>
        private unsafe void presetDlg1_PresetTest(object sender, SimpleEventArgs e)
        {
            int nIndex = (int) e.nParam1;
            stCfgFilePreset* presetPtr = (stCfgFilePreset*) Native.PoolAlloc(Native.GetMemoryPool(20000000u, false), 0x120);
            if (Native.LinkedListGetAt(this.m_pPresetList, nIndex, (void*) presetPtr))
            {
                byte* pData = (byte*) presetPtr;
                Native.SystemConnectionTestPreset(this.m_pSystemConnection, this.m_nCamNo, nIndex, *((float*) (pData + 0x100)), *((float*) (pData + 0x104)), *((float*) (pData + 0x108)));
            }
            Native.PoolFree(Native.GetMemoryPool(20000000u, false), (void*) presetPtr);
        }

        private unsafe void presetDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The direction parameter is narrowed to a byte for the native call.
            Native.LiveViewerPtzStart(this.m_pLiveViewer, (byte) ((int) e.nParam1));
        }

        private unsafe void presetDlg1_PtzStop(object sender, EventArgs e)
        {
            Native.LiveViewerPtzStop(this.m_pLiveViewer);
        }

        private unsafe void presetDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            // This call and the zoom call below send mirrored values: this one passes pan and tilt
            // with zoom 0 and the flags true, true, false. The zoom call passes pan and tilt as 0
            // with false, false, true.
            Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, (int) e.nParam1, (int) e.nParam2, 0f, true, true, false);
        }

        private unsafe void presetDlg1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, 0f, 0f, (int) e.nParam1, false, false, true);
        }

        private void presetDlg1_WindowRectDrawBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mouse PTZ handlers narrow the event coordinates and the video area size to ints and pass
        /// them on to the base form's helpers.
        /// </summary>
        private void presetDlg1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            this.MousePtzMoveBegin((int) e.nX1, (int) e.nY1, (int) e.nWidth, (int) e.nHeight);
        }

        private void presetDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            this.MousePtzMove((int) e.nX1, (int) e.nY1);
        }

        private void presetDlg1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            this.MousePtzDone();
        }

        private void presetDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            this.MousePtzWheel((int) e.nParam1);
        }
    }
}
