/*
 * Runs two live viewers at once: the PTZ camera through the base form's viewer and display
 * windows, and the fixed camera through a native viewer, display list and callback helper that the
 * constructor allocates. Fixed frames arrive at the static OnFixedLiveVideo, which finds the form
 * through the helper and paints them into the fixed windows only. EnterCameras and LeaveCameras
 * start and stop both viewers around every camera change, saving edits when asked. Closing runs in
 * two passes, and BridgeCleanup followed by Dispose releases the native objects in order.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using VstPublicDelegates;

    /// <summary>
    /// The Bridges dialog (7): calibration points joining a place in a fixed camera's picture to
    /// the position a PTZ camera takes to look at it. The fixed camera has a live viewer of its
    /// own whose frames reach FixedVideoCallback through the bridge handle; the PTZ camera is the
    /// base form's viewer.
    /// </summary>
    public unsafe partial class BridgeForm : CDorrezoConfigCamForm
    {
        private DialogInterface.BridgeDlg bridgeDlg1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by the first FormClosing pass so that the posted second pass does the teardown.
        /// </summary>
        private bool m_bClosing;
        /// <summary>
        /// Cleared, together with the dialog's test button, whenever the cameras are left.
        /// </summary>
        private bool m_bTestMode;
        /// <summary>
        /// Stays -1 until OnFormOpened finds a camera of the matching kind.
        /// </summary>
        private int m_nFixedCamNo;
        private int m_nPtzCamNo;
        /// <summary>
        /// Native memory owned by this form and freed only in Dispose with disposing true.
        /// </summary>
        private unsafe CVstLiveViewer* m_pFixedViewer;
        private unsafe CDisplayWindowList* m_pFixedDisplayWindowList;
        private unsafe ax* m_pFixedCallbackHelper;
        private unsafe CBridgeFixedToPtz* m_pBridge;
        /// <summary>
        /// The points of the camera pair: x and y in the fixed picture (640x480), then pan, tilt
        /// and zoom of the PTZ camera.
        /// </summary>
        private List<float[]> m_oPoints = new List<float[]>();
        /// <summary>
        /// Held in a static field so that the delegate, whose function pointer the native viewer
        /// keeps, is never collected.
        /// </summary>
        private static Module1.VideoCallback s_pFixedVideoCallback = OnFixedLiveVideo;

        public unsafe BridgeForm()
        {
            // flag stays false if any step throws, and the finally then disposes the half-built
            // form.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !this.m_bEmbeddedMode;
                this.bridgeDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                // The viewer's first field holds the VLVCreate handle, and its second is a byte
                // that is 1 only when that handle is nonzero; every later use of the viewer checks
                // that byte.
                this.m_pFixedViewer = (CVstLiveViewer*) Native.OperatorNew(12u);
                this.m_pFixedViewer->__fieldvar1__ = Module1.VLVCreate();
                this.m_pFixedViewer->__fieldvar2__ = (byte) (this.m_pFixedViewer->__fieldvar1__ != 0 ? 1 : 0);
                this.m_pFixedDisplayWindowList = Module1.DisplayWindowListConstruct((CDisplayWindowList*) Native.OperatorNew(84u));
                // The helper is bound to this form and handed to the viewer as callback context,
                // which is how OnFixedLiveVideo finds the form.
                this.m_pFixedCallbackHelper = Module1.BridgeHandleAssign(Module1.BridgeHandleCreate((ax*) Native.OperatorNew(4u)), this);
                if (this.m_pFixedViewer->__fieldvar2__ != 0)
                {
                    Module1.VLVSetVideoCallback(this.m_pFixedViewer->__fieldvar1__, System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(s_pFixedVideoCallback), this.m_pFixedCallbackHelper, 0);
                }
                this.m_pBridge = (CBridgeFixedToPtz*) Native.OperatorNew(156u);
                // The bridge record starts all zero.
                Module1.RecordClear(this.m_pBridge, 156);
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

        private static unsafe void OnFixedLiveVideo(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
        {
            // Static, so native code holds no form reference; when BridgeHandleTarget gives null,
            // the frame is dropped.
            Module1.BridgeHandleTarget((ax*) pContext)?.FixedVideoCallback(pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
        }

        /// <summary>
        /// The fixed camera's frames go to its own windows only.
        /// </summary>
        public unsafe void FixedVideoCallback(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
        {
            // A frame is painted only while m_bUpdating is set, with no frame error and a buffer
            // present; any other frame is skipped.
            if (this.m_bUpdating && nFrameErrorNo == 0 && pBuffer != null)
            {
                Module1.DisplayFrame(this.m_pFixedDisplayWindowList, pBuffer, nWidth, nHeight, bYv12 ? 6 : 2, false, null, (uint) nWidth, (uint) nHeight, 100u);
            }
        }

        /// <summary>
        /// Stops the fixed camera's viewer and releases what the form added to the base form's;
        /// it runs from closing and again from dispose.
        /// </summary>
        private unsafe void BridgeCleanup()
        {
            if (this.m_pFixedViewer != null && this.m_pFixedViewer->__fieldvar2__ != 0)
            {
                // The callback is cleared before VLVDelete so that no frame reaches the form
                // afterwards; resetting the byte makes a second call skip this block.
                Module1.bat(this.m_pFixedViewer);
                Module1.VLVSetVideoCallback(this.m_pFixedViewer->__fieldvar1__, IntPtr.Zero, null, 0);
                Module1.VLVDelete(this.m_pFixedViewer->__fieldvar1__);
                this.m_pFixedViewer->__fieldvar2__ = 0;
            }
            if (this.m_pFixedDisplayWindowList != null)
            {
                Module1.DisplayWindowListRemoveAll(this.m_pFixedDisplayWindowList);
            }
            // The helper is freed only when its first int is nonzero.
            if (this.m_pFixedCallbackHelper != null && *(int*) this.m_pFixedCallbackHelper != 0)
            {
                Module1.BridgeHandleFree(this.m_pFixedCallbackHelper);
            }
            // Cleanup then releases what the base form holds.
            this.Cleanup();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                // Cleanup runs before base.Dispose and the native frees come after it, so the
                // fixed viewer is stopped before its memory goes.
                this.BridgeCleanup();
                if (disposing && this.components != null)
                {
                    ((IDisposable) this.components).Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
                if (disposing && this.m_pBridge != null)
                {
                    // The members at offsets 72 and 92 inside the bridge record go to bhx and bhz
                    // before the record is deleted; the display list is destructed before its
                    // memory is deleted.
                    Module1.bhx((global::std.bl*) ((byte*) this.m_pBridge + 68 + 4));
                    Module1.bhz((global::std.bm*) ((byte*) this.m_pBridge + 68 + 24));
                    Native.OperatorDelete(this.m_pBridge);
                    Module1.DisplayWindowListDestruct(this.m_pFixedDisplayWindowList);
                    Native.OperatorDelete(this.m_pFixedDisplayWindowList);
                    Native.OperatorDelete(this.m_pFixedViewer);
                    Native.OperatorDelete(this.m_pFixedCallbackHelper);
                    // Nulled pointers make any later Dispose or BridgeCleanup skip these objects.
                    this.m_pBridge = null;
                    this.m_pFixedDisplayWindowList = null;
                    this.m_pFixedViewer = null;
                    this.m_pFixedCallbackHelper = null;
                }
            }
        }

        private void InitializeComponent()
        {
            this.bridgeDlg1 = new DialogInterface.BridgeDlg();
            base.SuspendLayout();
            this.bridgeDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bridgeDlg1.Location = new Point(0, 0);
            this.bridgeDlg1.Name = "bridgeDlg1";
            this.bridgeDlg1.Size = new Size(0x33d, 0x292);
            this.bridgeDlg1.TabIndex = 0;
            this.bridgeDlg1.ButtonAccept += new EventHandler(this.bridgeDlg1_ButtonAccept);
            this.bridgeDlg1.ButtonCancel += new EventHandler(this.bridgeDlg1_ButtonCancel);
            this.bridgeDlg1.ButtonCameraFixed += new SimpleEventHandler(this.bridgeDlg1_ButtonCameraFixed);
            this.bridgeDlg1.ButtonCameraPtz += new SimpleEventHandler(this.bridgeDlg1_ButtonCameraPtz);
            this.bridgeDlg1.ButtonTestMode += new SimpleEventHandler(this.bridgeDlg1_ButtonTestMode);
            this.bridgeDlg1.PointAdded += new StringEventHandler(this.bridgeDlg1_PointAdded);
            this.bridgeDlg1.PointDeleted += new SimpleEventHandler(this.bridgeDlg1_PointDeleted);
            this.bridgeDlg1.PointSelected += new SimpleEventHandler(this.bridgeDlg1_PointSelected);
            this.bridgeDlg1.PointSet += new SimpleEventHandler(this.bridgeDlg1_PointSet);
            this.bridgeDlg1.PointCall += new SimpleEventHandler(this.bridgeDlg1_PointCall);
            this.bridgeDlg1.FixedWndMouseDown += new PositionEventHandler(this.bridgeDlg1_FixedWndMouseDown);
            this.bridgeDlg1.FixedWndRectDrawn += new PositionEventHandler(this.bridgeDlg1_FixedWndRectDrawn);
            this.bridgeDlg1.PtzStart += new SimpleEventHandler(this.bridgeDlg1_PtzStart);
            this.bridgeDlg1.PtzStop += new EventHandler(this.bridgeDlg1_PtzStop);
            this.bridgeDlg1.PtzAbsolutePositionning += new SimpleEventHandler(this.bridgeDlg1_PtzAbsolutePositionning);
            this.bridgeDlg1.ZoomSliderChanged += new SimpleEventHandler(this.bridgeDlg1_ZoomSliderChanged);
            this.bridgeDlg1.MousePtzMoveBegin += new PositionEventHandler(this.bridgeDlg1_MousePtzMoveBegin);
            this.bridgeDlg1.MousePtzMove += new PositionEventHandler(this.bridgeDlg1_MousePtzMove);
            this.bridgeDlg1.MousePtzMoveDone += new PositionEventHandler(this.bridgeDlg1_MousePtzMoveDone);
            this.bridgeDlg1.MousePtzWheel += new SimpleEventHandler(this.bridgeDlg1_MousePtzWheel);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = Color.FromArgb(0x63, 0x63, 0x63);
            base.ClientSize = new Size(0x33d, 0x292);
            base.Controls.Add(this.bridgeDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "BridgeForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "BridgeForm";
            base.Load += new EventHandler(this.BridgeForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.BridgeForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Bridges need a fixed and a PTZ camera: without both the dialog gives 10104.
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            this.bridgeDlg1.Visible = true;
            // Both cameras are chosen afresh each time the form opens.
            this.m_nFixedCamNo = -1;
            this.m_nPtzCamNo = -1;
            this.bridgeDlg1.SelectCameraCount(this.m_nCamCount);
            for (int index = 0; index < this.m_nCamCount; index++)
            {
                int nType = this.GetCameraType(index);
                bool bAvailable = Native.PermissionIsCameraAvailable(this.m_pUserPermissionManager, index);
                this.bridgeDlg1.EnableFixedCamera(index, bAvailable && nType == 2);
                this.bridgeDlg1.EnablePtzCamera(index, bAvailable && nType == 1);
                // The fixed camera is the first available type-2 camera.
                if (bAvailable && nType == 2 && this.m_nFixedCamNo < 0)
                {
                    this.m_nFixedCamNo = index;
                }
                // The PTZ camera is the first available type-1 camera, replaced by m_nCamNo when
                // that camera is one: with types 1, 2, 1 and m_nCamNo 2, the fixed camera is 1 and
                // the PTZ camera is 2.
                if (bAvailable && nType == 1 && (this.m_nPtzCamNo < 0 || index == this.m_nCamNo))
                {
                    this.m_nPtzCamNo = index;
                }
            }
            // Returns before any window is added or any viewer connected.
            if (this.m_nFixedCamNo < 0 || this.m_nPtzCamNo < 0)
            {
                return 10104;
            }
            this.bridgeDlg1.SelectFixedCamera(this.m_nFixedCamNo);
            this.bridgeDlg1.SelectPtzCamera(this.m_nPtzCamNo);
            // PTZ windows join the base form's display list and fixed windows join the form's own
            // list, so each viewer paints only its own pair.
            this.DisplayWindowAdd((HWND__*) this.bridgeDlg1.GetBigPtzWnd().ToPointer(), true);
            this.DisplayWindowAdd((HWND__*) this.bridgeDlg1.GetSmallPtzWnd().ToPointer(), true);
            Module1.DisplayWindowListAdd(this.m_pFixedDisplayWindowList, (HWND__*) this.bridgeDlg1.GetBigFixedWnd().ToPointer(), true);
            Module1.DisplayWindowListAdd(this.m_pFixedDisplayWindowList, (HWND__*) this.bridgeDlg1.GetSmallFixedWnd().ToPointer(), true);
            this.EnterCameras();
            this.StartUpdating();
            return nConnectionResult;
        }

        protected override void OnConfigAccessLost()
        {
            this.bridgeDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2L);
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.bridgeDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2L);
            this.ButtonCancelInternal();
        }

        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            // Rounds half away from zero: 12.5 gives 13, -12.5 gives -13 and -0.4 gives 0.
            int nPan = (nPanPos >= 0f) ? ((int) (nPanPos + 0.5)) : ((int) (nPanPos - 0.5));
            int nTilt = (nTiltPos >= 0f) ? ((int) (nTiltPos + 0.5)) : ((int) (nTiltPos - 0.5));
            this.bridgeDlg1.SetAbsolutePanTilt(nPan, nTilt);
        }

        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int nZoomLevel = (nZoomPos >= 0f) ? ((int) (nZoomPos + 0.5)) : ((int) (nZoomPos - 0.5));
            this.bridgeDlg1.SetZoomLevel(nZoomLevel);
        }

        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.LeaveCameras(false);
            base.Close();
        }

        private unsafe void EnterCameras()
        {
            // m_nCamNo follows the PTZ camera, so base-form members that use m_nCamNo act on it.
            this.m_nCamNo = this.m_nPtzCamNo;
            // PTZ controls are enabled only with preset permission on the PTZ camera.
            this.bridgeDlg1.EnablePtzAccess(Native.PermissionCanConfigurePresets(this.m_pUserPermissionManager, this.m_nPtzCamNo));
            Native.LiveViewerConnect(this.m_pLiveViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nPtzCamNo, this.m_pUsername, this.m_pPassword);
            Native.LiveViewerStart(this.m_pLiveViewer);
            Native.LiveViewerConnect(this.m_pFixedViewer, this.m_nNetworkType, this.m_pAddress, this.m_nPort, this.m_nFixedCamNo, this.m_pUsername, this.m_pPassword);
            Native.LiveViewerStart(this.m_pFixedViewer);
            this.FillGUI();
        }

        /// <summary>
        /// With bKeepData false the edits of this camera pair are dropped.
        /// </summary>
        private unsafe void LeaveCameras(bool bKeepData)
        {
            // Test mode ends with every camera change and every close, and the dialog's button is
            // released to match.
            if (this.m_bTestMode)
            {
                this.m_bTestMode = false;
                this.bridgeDlg1.PushTestButton(false);
            }
            Native.LiveViewerStop(this.m_pLiveViewer);
            // The fixed viewer is stopped only if it was created.
            if (this.m_pFixedViewer != null && this.m_pFixedViewer->__fieldvar2__ != 0)
            {
                Native.LiveViewerStop(this.m_pFixedViewer);
            }
            // Edits are kept only when both cameras of the pair are valid.
            if (bKeepData && this.m_nFixedCamNo >= 0 && this.m_nPtzCamNo >= 0)
            {
                this.RefreshFromGUI();
            }
            this.DisplayWindowPaintAllBlack();
        }

        private unsafe void LoadOemSkin()
        {
            string str2 = null;
            string iniDir = new string(this.m_pInstalledPath) + @"\Captions";
            Native.ReadCaption(ref str2, "LABELS", "LB_WINDOW_TITLE", "Bridge Configuration", iniDir, "Bridge.ini");
            base.Text = str2;
            this.bridgeDlg1.LoadOemSkin(new string(this.m_pInstalledPath));
        }

        private void BridgeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            // The first pass cancels and posts Close again, so this handler returns before any
            // teardown; the second pass stops updates, drops edits, removes the windows and
            // releases the fixed viewer.
            if (this.m_bClosing)
            {
                this.StopUpdating();
                this.LeaveCameras(false);
                this.DisplayWindowRemoveAll();
                this.BridgeCleanup();
            }
            else
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void BridgeForm_Load(object sender, EventArgs e)
        {
            this.bridgeDlg1.Visible = false;
            this.LoadOemSkin();
        }

        private void bridgeDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCameras(true);
            // Edits are stored before the server write, and the form closes even when saving
            // fails, after showing the message.
            if (this.SaveConfigToServer() != 0)
            {
                this.bridgeDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void bridgeDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        private void bridgeDlg1_ButtonCameraFixed(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCameras(true);
            // The old pair's edits are saved before switching, and the new index is capped at 31.
            this.m_nFixedCamNo = Math.Min((int) e.nParam1, 0x1f);
            this.EnterCameras();
            this.HideWaitCursor();
        }

        private void bridgeDlg1_ButtonCameraPtz(object sender, SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCameras(true);
            this.m_nPtzCamNo = Math.Min((int) e.nParam1, 0x1f);
            this.EnterCameras();
            this.HideWaitCursor();
        }

        private unsafe void bridgeDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The dialog's parameter is narrowed to a byte.
            Native.LiveViewerPtzStart(this.m_pLiveViewer, (byte) ((int) e.nParam1));
        }

        private unsafe void bridgeDlg1_PtzStop(object sender, EventArgs e)
        {
            Native.LiveViewerPtzStop(this.m_pLiveViewer);
        }

        private unsafe void bridgeDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            // Each absolute call marks true only the values it carries, here pan and tilt and zoom
            // in the next handler, and passes the others as zero.
            Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, (int) e.nParam1, (int) e.nParam2, 0f, true, true, false);
        }

        private unsafe void bridgeDlg1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            Native.LiveViewerPtzAbsolute(this.m_pLiveViewer, 0f, 0f, (int) e.nParam1, false, false, true);
        }

        private void bridgeDlg1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            this.MousePtzMoveBegin((int) e.nX1, (int) e.nY1, (int) e.nWidth, (int) e.nHeight);
        }

        private void bridgeDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            this.MousePtzMove((int) e.nX1, (int) e.nY1);
        }

        private void bridgeDlg1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            this.MousePtzDone();
        }

        private void bridgeDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            this.MousePtzWheel((int) e.nParam1);
        }
    }
}
