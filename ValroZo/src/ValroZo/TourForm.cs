/*
 * Runs a tour configuration window for one camera at a time, hosting a TourDlg control and
 * answering its events. Three native lists are built in the constructor, and each list's node size
 * is set before the lists are used: tour entries of 32 bytes, preset records of 288 bytes and
 * preset numbers of 4 bytes. OnFormOpened picks a camera, registers the two video windows, calls
 * EnterCamera and starts updating. Camera and pattern switches first copy the GUI back into the
 * data and then refill it. Every exit goes through the two-pass FormClosing handler.
 */
namespace ValroZo
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DialogInterface;
    using System.Runtime;
    using System.Runtime.Versioning;

    public partial class TourForm : CVstConfigCamForm
    {
        /// <summary>
        /// The hosted dialog that raises every button, preset and tour event this form handles; it
        /// stays hidden from Load until OnFormOpened shows it.
        /// </summary>
        private TourDlg tourDlg1;
        private IContainer components;
        /// <summary>
        /// The pattern being edited; it goes back to 0 when the form opens or the camera changes,
        /// and changes only through PatternChanged.
        /// </summary>
        private int m_nPatternNo;
        private unsafe CLinkedList* m_pTourPresetList;
        /// <summary>
        /// Holds 288-byte preset records, and the first 288 bytes are read through temporary
        /// buffers of that size; a record begins with a null-terminated name and holds floats at
        /// offsets 256, 260 and 264.
        /// </summary>
        private unsafe CLinkedList* m_pPresetList;
        private unsafe CLinkedList* m_pPresetNumberList;
        /// <summary>
        /// Set on the first FormClosing pass, so the second pass, posted with BeginInvoke, runs the
        /// real teardown instead of cancelling again.
        /// </summary>
        private bool m_bClosing;
        private Form m_pSubForm;

        public unsafe TourForm()
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !this.m_bEmbeddedMode;
                this.tourDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                this.m_pSubForm = null;
                this.m_nPatternNo = 0;
                // Each of the three lists is set up the same way: take 28 bytes, pass them to
                // Module1.bns and store the pointer it returns. If bns throws, the flag is still
                // false and the finally block frees the raw memory. If the allocation returned
                // null, the field is set to null.
                CLinkedList* listPtr1 = (CLinkedList*)Module1.@new(28u);
                bool flag1 = false;
                try
                {
                    if (listPtr1 != null)
                    {
                        CLinkedList* listPtr4 = Module1.bns(listPtr1);
                        flag1 = true;
                        this.m_pTourPresetList = listPtr4;
                    }
                    else
                    {
                        this.m_pTourPresetList = null;
                        flag1 = true;
                    }
                }
                finally
                {
                    if (!flag1)
                    {
                        Module1.delete((void*)listPtr1);
                    }
                }
                CLinkedList* listPtr2 = (CLinkedList*)Module1.@new(28u);
                bool flag2 = false;
                try
                {
                    if (listPtr2 != null)
                    {
                        CLinkedList* listPtr5 = Module1.bns(listPtr2);
                        flag2 = true;
                        this.m_pPresetList = listPtr5;
                    }
                    else
                    {
                        this.m_pPresetList = null;
                        flag2 = true;
                    }
                }
                finally
                {
                    if (!flag2)
                    {
                        Module1.delete((void*)listPtr2);
                    }
                }
                CLinkedList* listPtr3 = (CLinkedList*)Module1.@new(28u);
                bool flag3 = false;
                try
                {
                    if (listPtr3 != null)
                    {
                        CLinkedList* listPtr6 = Module1.bns(listPtr3);
                        flag3 = true;
                        this.m_pPresetNumberList = listPtr6;
                    }
                    else
                    {
                        this.m_pPresetNumberList = null;
                        flag3 = true;
                    }
                }
                finally
                {
                    if (!flag3)
                    {
                        Module1.delete((void*)listPtr3);
                    }
                }
                // Node sizes are set after all three lists exist: 0x20 is 32 bytes, 0x120 is 288
                // bytes to match the preset buffers, and 4 is one int. Each list is passed to bny
                // only after its size is set.
                Module1.SetNodeSize(this.m_pTourPresetList, 0x20);
                Module1.bny(this.m_pTourPresetList);
                Module1.SetNodeSize(this.m_pPresetList, 0x120);
                Module1.bny(this.m_pPresetList);
                Module1.SetNodeSize(this.m_pPresetNumberList, 4);
                Module1.bny(this.m_pPresetNumberList);
                constructed = true;
            }
            finally
            {
                // If any step above throws, the base form is disposed here before the exception
                // leaves the constructor.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs Cleanup before disposing the designer container. FormClosing also calls Cleanup, so
        /// it can run again on the dispose path.
        /// </summary>
        private void DisposeManaged()
        {
            this.Cleanup();
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Enables the inherited timer with an 800 ms interval and wires every TourDlg event to its
        /// handler in this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tourDlg1 = new DialogInterface.TourDlg();
            base.SuspendLayout();
            base.m_pTimer.Enabled = true;
            base.m_pTimer.Interval = 800;
            this.tourDlg1.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            this.tourDlg1.CameraCount = 0x10;
            this.tourDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tourDlg1.Location = new Point(0, 0);
            this.tourDlg1.Name = "tourDlg1";
            this.tourDlg1.Size = new Size(0x360, 0x207);
            this.tourDlg1.TabIndex = 0;
            this.tourDlg1.SwitchOrder += new VstPublicDelegates.SimpleEventHandler(this.tourDlg1_SwitchOrder);
            this.tourDlg1.ButtonCancel += new EventHandler(this.tourDlg1_ButtonCancel);
            this.tourDlg1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.tourDlg1_ButtonCamera);
            this.tourDlg1.TourStop += new EventHandler(this.tourDlg1_TourStop);
            this.tourDlg1.ButtonPattern += new EventHandler(this.tourDlg1_ButtonPattern);
            this.tourDlg1.PatternChanged += new VstPublicDelegates.SimpleEventHandler(this.tourDlg1_PatternChanged);
            this.tourDlg1.ButtonAccept += new EventHandler(this.tourDlg1_ButtonAccept);
            this.tourDlg1.PresetDeleted += new VstPublicDelegates.SimpleEventHandler(this.tourDlg1_PresetDeleted);
            this.tourDlg1.PresetAdded += new VstPublicDelegates.StringEventHandler(this.tourDlg1_PresetAdded);
            this.tourDlg1.PresetTest += new VstPublicDelegates.SimpleEventHandler(this.tourDlg1_PresetTest);
            this.tourDlg1.TourTest += new EventHandler(this.tourDlg1_TourTest);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x35e, 0x207);
            base.Controls.Add(this.tourDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TourForm";
            base.Load += new EventHandler(this.TourForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.TourForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the connection result unchanged. LockUnavailableCameras sets m_nCamNo, and
        /// EnterCamera relies on that value.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            this.m_nPatternNo = 0;
            this.LockUnavailableCameras();
            HWND__* hwnd_Ptr2 = (HWND__*)this.tourDlg1.GetVideoWnd().ToPointer();
            this.DisplayWindowAdd(hwnd_Ptr2, true);
            HWND__* hwnd_Ptr1 = (HWND__*)this.tourDlg1.GetHeaderVideoWnd().ToPointer();
            this.DisplayWindowAdd(hwnd_Ptr1, true);
            this.EnterCamera();
            this.StartUpdating();
            this.tourDlg1.Visible = true;
            return nConnectionResult;
        }

        /// <summary>
        /// Tells the user that access was lost, closes any sub form, then leaves through the cancel
        /// path, so GUI edits are dropped and not saved.
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            this.tourDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2L);
            Form form1 = this.m_pSubForm;
            if (form1 != null)
            {
                form1.Close();
            }
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.tourDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2L);
            Form form1 = this.m_pSubForm;
            if (form1 != null)
            {
                form1.Close();
            }
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Passing false to LeaveCamera drops unsaved GUI edits. base.Close then goes through the
        /// two-pass FormClosing handler.
        /// </summary>
        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.TourStopInternal();
            this.LeaveCamera(false);
            base.Close();
        }

        private unsafe void TourStopInternal()
        {
            CVstSystemConnectionWrapper* wrapperPtr1 = this.m_pSystemConnection;
            // Does nothing when there is no system connection, so any handler can call it safely.
            if (wrapperPtr1 != null)
            {
                Module1.bdn(wrapperPtr1, this.m_nCamNo);
            }
        }

        private unsafe void EnterCamera()
        {
            // Hands the stored address, port, network type, credentials and m_nCamNo to the live
            // viewer, then fills the GUI for the current camera and pattern.
            Module1.bao(this.m_pLiveViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nCamNo, this.m_pUsername, this.m_pPassword);
            Module1.bar(this.m_pLiveViewer);
            this.FillGUI();
        }

        private unsafe void LeaveCamera(bool bKeepData)
        {
            Module1.bat(this.m_pLiveViewer);
            // When true, GUI edits are copied back into the data before the video windows are
            // painted black.
            if (bKeepData)
            {
                this.RefreshFromGUI();
            }
            this.DisplayWindowPaintAllBlack();
        }

        private unsafe void SetCameraTypes()
        {
            // Covers all 32 camera slots (0x20), whatever the value of m_nCamCount.
            for (int num1 = 0; num1 < 0x20; num1++)
            {
                this.tourDlg1.SetCameraType(num1, Module1.bbw(this.m_pSystemConnection, num1));
            }
        }

        private unsafe void LockUnavailableCameras()
        {
            int num2 = 0;
            // CameraCount is first set to the full count so every camera can be locked. It is
            // trimmed at the end.
            this.tourDlg1.CameraCount = this.m_nCamCount;
            this.SetCameraTypes();
            int num1 = Module1.FindControlActionCamera(this.m_pUserPermissionManager, this.m_nCamNo);
            this.m_nCamNo = num1;
            this.tourDlg1.SelectCamera(num1);
            for (int num3 = 0; num3 < this.m_nCamCount; num3++)
            {
                this.tourDlg1.LockCamera(num3, !Module1.CanControlAction(this.m_pUserPermissionManager, num3));
                // num2 ends as the highest enabled index, and the dialog then shows cameras up to
                // that index. Example: with m_nCamCount 8 and cameras 0, 2 and 5 enabled, num2 is
                // 5 and CameraCount is 6. If no camera is enabled, num2 stays 0 and CameraCount is
                // 1.
                num2 = Module1.IsCameraEnabled(this.m_pUserPermissionManager, num3) ? num3 : num2;
            }
            this.tourDlg1.CameraCount = num2 + 1;
        }

        private unsafe void LoadOemSkin()
        {
            string text4 = null;
            // Builds the Captions folder under the installed path. Module1.ati fills text4 using
            // that folder, "Tour.ini", the LABELS and LB_WINDOW_TITLE names and the "Tour
            // Configuration" text, and text4 becomes the window title.
            string names1 = new string(this.m_pInstalledPath) + @"\Captions";
            Module1.ati(ref text4, "LABELS", "LB_WINDOW_TITLE", "Tour Configuration", names1, "Tour.ini");
            this.Text = text4;
            this.tourDlg1.LoadOemSkin(new string(this.m_pInstalledPath));
        }

        private unsafe bool GetPresetName(int nIndex, sbyte* pName, int nDim)
        {
            stCfgFilePreset* presetPtr1;
            bool flag1 = false;
            // Uses a temporary 288-byte buffer. When bnz succeeds for nIndex, the leading name is
            // copied with a limit of nDim, and the buffer is released on both paths.
            presetPtr1 = (stCfgFilePreset*)Module1.cgx(Module1.cgw(0x1312d00, false), 0x120);
            if (Module1.bnz(this.m_pPresetList, nIndex, presetPtr1))
            {
                Module1.strcpy_s(pName, (uint)nDim, (sbyte*)presetPtr1);
                flag1 = true;
            }
            Module1.cgy(Module1.cgw(0x1312d00, false), presetPtr1);
            return flag1;
        }

        private unsafe int GetNextTourPos(int nCurrentTourPos)
        {
            int num1 = nCurrentTourPos + 1;
            // Moves to the next tour entry and wraps to the start. Example: with 5 entries,
            // position 2 gives 3 and position 4 gives 0. An empty list gives 0.
            return ((num1 >= Module1.GetCount(this.m_pTourPresetList)) ? 0 : num1);
        }

        private void TourForm_Load(object sender, EventArgs e)
        {
            this.tourDlg1.Visible = false;
            this.LoadOemSkin();
        }

        /// <summary>
        /// The first pass cancels the close and queues Close again, so the teardown runs later from
        /// the message loop. On that second pass the tour is stopped, updating ends, the camera is
        /// left without keeping data, the display windows are removed and Cleanup runs.
        /// </summary>
        private void TourForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                this.TourStopInternal();
                this.StopUpdating();
                this.LeaveCamera(false);
                this.DisplayWindowRemoveAll();
                this.Cleanup();
            }
        }

        private void tourDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.TourStopInternal();
            // Passing true saves the GUI edits into the data before SaveConfigToServer. If saving
            // fails, a message is shown, but the form still closes.
            this.LeaveCamera(true);
            if (this.SaveConfigToServer() != 0)
            {
                this.tourDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void tourDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        private void tourDlg1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.TourStopInternal();
            this.tourDlg1.SetTestTourButtonState(0);
            this.LeaveCamera(true);
            int num1 = (int)e.nParam1;
            // Indexes above the last slot are limited to 31 (0x1f), and the dialog selection moves
            // to match. For example, 40 becomes 31.
            if (num1 >= 0x20)
            {
                num1 = 0x1f;
                this.tourDlg1.SelectCamera(0x1f);
            }
            this.m_nCamNo = num1;
            this.m_nPatternNo = 0;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        private void tourDlg1_PatternChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int num1 = (int)e.nParam1;
            // Nothing happens when the same pattern is chosen again. RefreshFromGUI runs while
            // m_nPatternNo still holds the old pattern, and FillGUI runs after the new pattern is
            // stored.
            if (this.m_nPatternNo != num1)
            {
                this.TourStopInternal();
                this.tourDlg1.SetTestTourButtonState(0);
                this.RefreshFromGUI();
                this.m_nPatternNo = num1;
                this.FillGUI();
            }
        }

        private unsafe void tourDlg1_PresetDeleted(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            Module1.bob(this.m_pTourPresetList, (int)e.nParam1);
        }

        private unsafe void tourDlg1_PresetTest(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            stCfgFilePreset* presetPtr1 = (stCfgFilePreset*)Module1.cgx(Module1.cgw(0x1312d00, false), 0x120);
            int num1 = (int)e.nParam1;
            if (Module1.bnz(this.m_pPresetList, num1, presetPtr1))
            {
                byte* presetBytes = (byte*)presetPtr1;
                // The three floats at offsets 256, 260 and 264 of the record are passed along with
                // the camera and preset index. Nothing is sent if bnz fails, and the buffer is
                // released in both cases.
                Module1.bdl(this.m_pSystemConnection, this.m_nCamNo, num1, *(float*)(presetBytes + 256), *(float*)(presetBytes + 260), *(float*)(presetBytes + 264));
            }
            Module1.cgy(Module1.cgw(0x1312d00, false), presetPtr1);
        }

        private unsafe void tourDlg1_SwitchOrder(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Passes both indices from the event to Module1.boc for the tour list. The dialog
            // supplies the indices, and they are not checked here.
            Module1.boc(this.m_pTourPresetList, (int)e.nParam1, (int)e.nParam2);
        }

        private void tourDlg1_TourStop(object sender, EventArgs e)
        {
            this.TourStopInternal();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Each branch calls the base Dispose in a finally block, so it still runs if the
            // cleanup in this class throws.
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
    }
}
