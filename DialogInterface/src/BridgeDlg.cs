/*
 * Implements a camera-association dialog as a user control: it pairs a fixed camera with a PTZ
 * camera, shows both in a dual video window, and keeps a list of named aim points. Almost every
 * child-control event is caught by a private handler and re-raised as a public event through a
 * protected On method, so the host does the real work from the indexes, flags and positions passed
 * along. The host calls the public methods back in to pick cameras, fill the point list, set zoom
 * or pan/tilt, grant PTZ access and report whether the points are valid. The enable flag, the
 * point-validity flag and the list's line count together decide which warning label shows and
 * whether test mode can be used. The constructor only builds the controls, and the Load handler
 * then applies the starting state.
 */
namespace DialogInterface
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalraRo;
    using VstPublicDelegates;
    using VstTools;

    /// <summary>
    /// Holds little logic of its own: the host subscribes to its events and drives it through its
    /// public methods, and the layout and handler wiring come from InitializeComponent.
    /// </summary>
    public class BridgeDlg : UserControl
    {
        /// <summary>
        /// Set from nParam1 of the fixed selector's ButtonCamera event just before that event is
        /// forwarded.
        /// </summary>
        private int m_nCurrentFixedCamera;
        /// <summary>
        /// Set from nParam1 of the PTZ selector's ButtonCamera event just before that event is
        /// forwarded.
        /// </summary>
        private int m_nCurrentPtzCamera;
        /// <summary>
        /// Mirrors the enable check box; UpdateLabel3PointsMinimum and the test-mode handlers read
        /// it to decide whether test mode and the point grid may be enabled.
        /// </summary>
        private bool m_bBridgeEnabled;
        private IContainer components;
        private BridgeWnd bridgeWnd1;
        private CameraSelector cameraSelectorFixed;
        private CameraSelector cameraSelectorPtz;
        private VstLabelV02 lbFixedCameras;
        private VstLabelV02 lbPtzCameras;
        private VstButtonV03 BtnPtz;
        private VstButtonV03 BtnBullseye;
        private PtzControl ptzControl1;
        private ConfigurableList List1;
        private ImageList imageList1;
        private VstCheckBoxV01 CheckEnableBridge;
        private VstLabelV02 lb3PointsMinimum;
        private VstLabelV02 lbStateInvalidPoints;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        private VstButtonV03 BtnTestMode;
        private Panel panelNoPtz;
        private Label lbPtzRefused;
        /// <summary>
        /// Raised when Accept is clicked; the button's ButtonEventArgs are passed through typed as
        /// plain EventArgs.
        /// </summary>
        public event EventHandler ButtonAccept;

        public event EventHandler ButtonCancel;

        /// <summary>
        /// Carries the new pushed state of the test-mode button as a bool in its SimpleEventArgs.
        /// </summary>
        public event SimpleEventHandler ButtonTestMode;

        /// <summary>
        /// Carries the new checked state of the enable box, raised after the fields and the bridge
        /// window have already been updated.
        /// </summary>
        public event SimpleEventHandler CheckBoxEnable;

        /// <summary>
        /// Carries the selected camera index in nParam1, exactly as the fixed camera selector
        /// reported it.
        /// </summary>
        public event SimpleEventHandler ButtonCameraFixed;

        public event SimpleEventHandler ButtonCameraPtz;

        /// <summary>
        /// Forwards the bridge window's CameraChanged args; before it is raised, the PTZ pad is
        /// enabled only when nParam1 is 1.
        /// </summary>
        public event SimpleEventHandler BigCameraChanged;

        public event SimpleEventHandler PointDeleted;

        /// <summary>
        /// Carries the new point's zero-based list index in the first number and its generated name
        /// in the string.
        /// </summary>
        public event StringEventHandler PointAdded;

        /// <summary>
        /// Carries a zero-based list index, either from the list's own LineSelected event or from
        /// the add and delete handlers.
        /// </summary>
        public event SimpleEventHandler PointSelected;

        public event SimpleEventHandler PointSet;

        public event SimpleEventHandler PointCall;

        public event SimpleEventHandler PtzStart;

        public event EventHandler PtzStop;

        public event SimpleEventHandler PtzAbsolutePositionning;

        public event SimpleEventHandler ZoomSliderChanged;

        /// <summary>
        /// This and the following position events pass the bridge window's PositionEventArgs along
        /// unchanged.
        /// </summary>
        public event PositionEventHandler FixedWndMouseDown;

        public event PositionEventHandler FixedWndMouseMove;

        public event PositionEventHandler FixedWndMouseUp;

        public event PositionEventHandler FixedWndRectDrawn;

        public event PositionEventHandler FixedWndRightClick;

        public event PositionEventHandler PtzWndRectDrawn;

        public event PositionEventHandler PtzWndRightClick;

        public event PositionEventHandler MousePtzMoveBegin;

        public event PositionEventHandler MousePtzMove;

        public event PositionEventHandler MousePtzMoveDone;

        public event SimpleEventHandler MousePtzWheel;

        /// <summary>
        /// Each On method copies the pattern here: when the event has no subscribers nothing
        /// happens, otherwise it is invoked with this control as sender; being virtual, a subclass
        /// can intercept any of them.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (this.ButtonAccept != null)
            {
                this.ButtonAccept(this, e);
            }
        }

        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (this.ButtonCancel != null)
            {
                this.ButtonCancel(this, e);
            }
        }

        protected virtual void OnButtonTestMode(SimpleEventArgs e)
        {
            if (this.ButtonTestMode != null)
            {
                this.ButtonTestMode(this, e);
            }
        }

        protected virtual void OnCheckBoxEnable(SimpleEventArgs e)
        {
            if (this.CheckBoxEnable != null)
            {
                this.CheckBoxEnable(this, e);
            }
        }

        protected virtual void OnButtonCameraFixed(SimpleEventArgs e)
        {
            if (this.ButtonCameraFixed != null)
            {
                this.ButtonCameraFixed(this, e);
            }
        }

        protected virtual void OnButtonCameraPtz(SimpleEventArgs e)
        {
            if (this.ButtonCameraPtz != null)
            {
                this.ButtonCameraPtz(this, e);
            }
        }

        protected virtual void OnBigCameraChanged(SimpleEventArgs e)
        {
            if (this.BigCameraChanged != null)
            {
                this.BigCameraChanged(this, e);
            }
        }

        protected virtual void OnPointDeleted(SimpleEventArgs e)
        {
            if (this.PointDeleted != null)
            {
                this.PointDeleted(this, e);
            }
        }

        protected virtual void OnPointAdded(StringEventArgs e)
        {
            if (this.PointAdded != null)
            {
                this.PointAdded(this, e);
            }
        }

        protected virtual void OnPointSelected(SimpleEventArgs e)
        {
            if (this.PointSelected != null)
            {
                this.PointSelected(this, e);
            }
        }

        protected virtual void OnPointSet(SimpleEventArgs e)
        {
            if (this.PointSet != null)
            {
                this.PointSet(this, e);
            }
        }

        protected virtual void OnPointCall(SimpleEventArgs e)
        {
            if (this.PointCall != null)
            {
                this.PointCall(this, e);
            }
        }

        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (this.PtzStart != null)
            {
                this.PtzStart(this, e);
            }
        }

        protected virtual void OnPtzStop(EventArgs e)
        {
            if (this.PtzStop != null)
            {
                this.PtzStop(this, e);
            }
        }

        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (this.PtzAbsolutePositionning != null)
            {
                this.PtzAbsolutePositionning(this, e);
            }
        }

        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (this.ZoomSliderChanged != null)
            {
                this.ZoomSliderChanged(this, e);
            }
        }

        protected virtual void OnFixedWndMouseDown(PositionEventArgs e)
        {
            if (this.FixedWndMouseDown != null)
            {
                this.FixedWndMouseDown(this, e);
            }
        }

        protected virtual void OnFixedWndMouseMove(PositionEventArgs e)
        {
            if (this.FixedWndMouseMove != null)
            {
                this.FixedWndMouseMove(this, e);
            }
        }

        protected virtual void OnFixedWndMouseUp(PositionEventArgs e)
        {
            if (this.FixedWndMouseUp != null)
            {
                this.FixedWndMouseUp(this, e);
            }
        }

        protected virtual void OnFixedWndRectDrawn(PositionEventArgs e)
        {
            if (this.FixedWndRectDrawn != null)
            {
                this.FixedWndRectDrawn(this, e);
            }
        }

        protected virtual void OnFixedWndRightClick(PositionEventArgs e)
        {
            if (this.FixedWndRightClick != null)
            {
                this.FixedWndRightClick(this, e);
            }
        }

        protected virtual void OnPtzWndRectDrawn(PositionEventArgs e)
        {
            if (this.PtzWndRectDrawn != null)
            {
                this.PtzWndRectDrawn(this, e);
            }
        }

        protected virtual void OnPtzWndRightClick(PositionEventArgs e)
        {
            if (this.PtzWndRightClick != null)
            {
                this.PtzWndRightClick(this, e);
            }
        }

        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (this.MousePtzMoveBegin != null)
            {
                this.MousePtzMoveBegin(this, e);
            }
        }

        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (this.MousePtzMove != null)
            {
                this.MousePtzMove(this, e);
            }
        }

        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (this.MousePtzMoveDone != null)
            {
                this.MousePtzMoveDone(this, e);
            }
        }

        protected virtual void OnMousePtzWheel(SimpleEventArgs e)
        {
            if (this.MousePtzWheel != null)
            {
                this.MousePtzWheel(this, e);
            }
        }

        /// <summary>
        /// Nom par défaut pour les coordonnées de pointage dans la liste * Default name for aiming coordinates in list
        /// </summary>
        private string m_sPoint = "Point";

        /// <summary>
        /// Etat de la liste des points en cours (faux pour point en double) * List of current points (false for double points)
        /// </summary>
        private bool m_bStateValidPoints = true;

        /// <summary>
        /// Fichier ini pour langue et skin * Language and skin file 
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Affichage en mode encastré, pas de titre, pas de bordure de fenêtre * Embedded mode display, no title or window border
        /// </summary>
        private bool m_bEmbeddedMode = true;

        /// <summary>
        /// Only builds the child controls; camera count, default selections and the disabled point
        /// fields are applied later, in the Load handler.
        /// </summary>
        public BridgeDlg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the starting state once the control loads, so the host can call the public
        /// methods afterwards to override these defaults.
        /// </summary>
        private void BridgeDlg_Load(object sender, EventArgs e)
        {
            // Both warning labels sit at the same spot; UpdateLabel3PointsMinimum keeps at most
            // one of them visible.
            this.lbStateInvalidPoints.Location = this.lb3PointsMinimum.Location;
            this.panelNoPtz.Visible = false;
            // Moves the hidden no-PTZ panel into the column of the point list, level with the top
            // of the video window, so EnablePtzAccess(false) can cover the controls there.
            this.panelNoPtz.Left = this.List1.Left;
            this.panelNoPtz.Top = this.bridgeWnd1.Top;

            // Starts with 8 cameras (indexes 0 to 7 enabled), PTZ selection on index 1 and fixed
            // selection on index 0.
            this.SelectCameraCount(8);
            this.SelectPtzCamera(1);
            this.SelectFixedCamera(0);

            // Bullseye starts as the pushed mode, matching the BullseyeMode given to the PTZ pad.
            this.BtnBullseye.Pushed = true;
            this.BtnPtz.Pushed = false;
            this.ptzControl1.BullseyeMode = true;

            // The PTZ pad stays disabled until the bridge window raises CameraChanged with nParam1
            // equal to 1.
            this.ptzControl1.EnablePtzControls(false, false);

            this.List1.Header = "Point Name";

            this.UpdateLabel3PointsMinimum();

            // The list and warning labels start disabled and are enabled only when the bridge
            // check box is checked.
            this.EnablePointDefinitionFields(false);
        }

        /// <summary>
        /// Passed to MsgBox.ShowModal by ShowMessageBox; defaults to true.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return this.m_bEmbeddedMode; }
            set { this.m_bEmbeddedMode = value; }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.OnButtonCancel(e);
        }

        /// <summary>
        /// Records the camera index before forwarding, so the field already holds the new value
        /// while subscribers run.
        /// </summary>
        private void cameraSelectorFixed_ButtonCamera(object sender, SimpleEventArgs e)
        {
            int iCamera = (int)e.nParam1;
            this.m_nCurrentFixedCamera = iCamera;
            this.OnButtonCameraFixed(e);
        }

        private void cameraSelectorPtz_ButtonCamera(object sender, SimpleEventArgs e)
        {
            int iCamera = (int)e.nParam1;
            this.m_nCurrentPtzCamera = iCamera;
            this.OnButtonCameraPtz(e);
        }

        /// <summary>
        /// Casts the long icon code to int and returns whatever the modal box reports, with this
        /// control as owner.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            bool functionReturnValue = false;
            functionReturnValue = GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, this.m_bEmbeddedMode);
            return functionReturnValue;
        }

        /// <summary>
        /// Does nothing unless the ini helper accepts Bridge.ini under the Captions subfolder of
        /// the given path; the third argument of each Read below is the same text the control shows
        /// without a skin.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (this.m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Bridge.ini"))
            {
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
                this.List1.Header = this.m_oIniFile.Read("LABELS", "LB_POINT_NAME", "Point Name");
                // Changes only the names generated for points added after this call; existing list
                // lines keep their text.
                this.m_sPoint = this.m_oIniFile.Read("LABELS", "LB_POINT", "Point");
                string sFixedCamera = this.m_oIniFile.Read("LABELS", "LB_FIXED_CAMERA", "Fixed Camera");
                string sPtzCamera = this.m_oIniFile.Read("LABELS", "LB_PTZ_CAMERA", "PTZ Camera");
                // Hands the skinned camera captions to the bridge window, which shows the two
                // video panes.
                this.bridgeWnd1.SetCameraNames(sFixedCamera, sPtzCamera);
            }
        }

        /// <summary>
        /// Generates a name from the line count, so with 2 lines the new line is "Point 3" at index
        /// 2; PointAdded is raised before the line is selected and PointSelected is raised, so the
        /// host already knows the point when the selection arrives.
        /// </summary>
        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            int nNumber = this.List1.GetLineCount() + 1;
            string sNewName = this.m_sPoint + " " + nNumber.ToString();
            this.List1.AddLine(sNewName, 0, 1);

            int nAddedPoint = this.List1.GetLineCount() - 1;
            StringEventArgs e1 = new StringEventArgs((long)nAddedPoint, 0L, sNewName);
            this.OnPointAdded(e1);

            this.UpdateLabel3PointsMinimum();
            this.List1.SelectLine(nAddedPoint);

            SimpleEventArgs e2 = new SimpleEventArgs((long)nAddedPoint, 0L);
            this.OnPointSelected(e2);
        }

        /// <summary>
        /// PointDeleted carries the old index; PointSelected then carries whatever index the list
        /// reports as selected after the removal.
        /// </summary>
        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int i = this.List1.GetSelectedIndex();
            this.List1.DeleteLine(i);

            // Both events and the label refresh happen only when a line was selected, that is,
            // when the index is not negative.
            if (i >= 0)
            {
                SimpleEventArgs e1 = new SimpleEventArgs((long)i, 0L);
                this.OnPointDeleted(e1);

                this.UpdateLabel3PointsMinimum();
                i = this.List1.GetSelectedIndex();

                SimpleEventArgs e2 = new SimpleEventArgs((long)i, 0L);
                this.OnPointSelected(e2);
            }
        }

        /// <summary>
        /// The Set button raises PointSet with the selected index; with no selection (a negative
        /// index) nothing is raised.
        /// </summary>
        private void List1_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            int i = this.List1.GetSelectedIndex();

            if (i >= 0)
            {
                SimpleEventArgs e1 = new SimpleEventArgs((long)i, 0L);
                this.OnPointSet(e1);
            }
        }

        /// <summary>
        /// The Call button raises PointCall with the selected index under the same rule: no
        /// selection, no event.
        /// </summary>
        private void List1_ButtonCustom2(object sender, SimpleEventArgs e)
        {
            int i = this.List1.GetSelectedIndex();

            if (i >= 0)
            {
                SimpleEventArgs e1 = new SimpleEventArgs((long)i, 0L);
                this.OnPointCall(e1);
            }
        }

        /// <summary>
        /// The flag is updated before EnablePointDefinitionFields runs, so the label refresh inside
        /// it enables or disables test mode from the new value.
        /// </summary>
        private void CheckEnableBridge_CheckedChanged(object sender, EventArgs e)
        {
            bool bChecked = this.CheckEnableBridge.Checked;

            if (bChecked)
            {
                this.m_bBridgeEnabled = true;
                this.EnablePointDefinitionFields(true);
            }
            else
            {
                this.m_bBridgeEnabled = false;
                this.EnablePointDefinitionFields(false);
            }
            // Tells the bridge window the new state before subscribers hear of it through
            // CheckBoxEnable.
            this.bridgeWnd1.SetEnabledMode(this.m_bBridgeEnabled);

            SimpleEventArgs e1 = new SimpleEventArgs(this.m_bBridgeEnabled, false);
            this.OnCheckBoxEnable(e1);
        }

        /// <summary>
        /// Passes the list's own selection args through unchanged, so the index is whatever the
        /// list put in them.
        /// </summary>
        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            this.OnPointSelected(e);
        }

        public void SelectPoint(int nIndex)
        {
            this.List1.SelectLine(nIndex);
        }

        public string GetPointName(int nIndex)
        {
            string functionReturnValue = null;
            functionReturnValue = this.List1.GetLine(nIndex);
            return functionReturnValue;
        }

        /// <summary>
        /// While test mode is pushed the grid is disabled and the enable box is locked; on release
        /// the grid comes back only if the bridge is enabled, so a disabled bridge stays read-only.
        /// </summary>
        private void BtnTestMode_ButtonClick(object sender, ButtonEventArgs e)
        {
            bool bPushed = e.bPushed;
            this.bridgeWnd1.SetTestMode(bPushed);

            SimpleEventArgs e1 = new SimpleEventArgs(bPushed, false);
            this.OnButtonTestMode(e1);

            this.EnableGridAndButtons(!bPushed && this.m_bBridgeEnabled);

            this.CheckEnableBridge.Enabled = !bPushed;
        }

        /// <summary>
        /// Lets the host set test mode from outside: it applies the same control changes as a click
        /// and refreshes the label, but raises no ButtonTestMode event.
        /// </summary>
        public void PushTestButton(bool bPushed)
        {
            this.BtnTestMode.Pushed = bPushed;
            this.EnableGridAndButtons(!bPushed && this.m_bBridgeEnabled);
            this.CheckEnableBridge.Enabled = !bPushed;
            this.bridgeWnd1.SetTestMode(bPushed);
            this.UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// Clamps the count to 1..32 and then enables the first nCount slots in both selectors,
        /// disabling the rest up to 32. For example 40 becomes 32 with every slot enabled, 0
        /// becomes 1, and 8 enables 0 to 7 while disabling 8 to 31.
        /// </summary>
        public void SelectCameraCount(int nCount)
        {
            if (nCount > 32)
            {
                nCount = 32;
            }
            if (nCount < 1)
            {
                nCount = 1;
            }

            this.cameraSelectorFixed.SelectCameraCount(nCount);
            this.cameraSelectorPtz.SelectCameraCount(nCount);
            for (int i = 0; i < nCount; i++)
            {
                this.cameraSelectorFixed.EnableCamera(i, true);
                this.cameraSelectorPtz.EnableCamera(i, true);
            }
            for (int i = nCount; i < 32; i++)
            {
                this.cameraSelectorFixed.EnableCamera(i, false);
                this.cameraSelectorPtz.EnableCamera(i, false);
            }
        }

        /// <summary>
        /// Passes the index straight to the selector with no range check here.
        /// </summary>
        public void SelectFixedCamera(int nIndex)
        {
            this.cameraSelectorFixed.SelectCamera(nIndex);
        }

        public void SelectPtzCamera(int nIndex)
        {
            this.cameraSelectorPtz.SelectCamera(nIndex);
        }

        /// <summary>
        /// Reads the selection back from the selector rather than from m_nCurrentFixedCamera.
        /// </summary>
        public int GetSelectedFixedCamera()
        {
            int functionReturnValue = 0;
            functionReturnValue = this.cameraSelectorFixed.GetSelectedCamera();
            return functionReturnValue;
        }

        /// <summary>
        /// Reads the selection back from the selector rather than from m_nCurrentPtzCamera.
        /// </summary>
        public int GetSelectedPtzCamera()
        {
            int functionReturnValue = 0;
            functionReturnValue = this.cameraSelectorPtz.GetSelectedCamera();
            return functionReturnValue;
        }

        public void EnableFixedCamera(int nIndex, bool bEnable)
        {
            this.cameraSelectorFixed.EnableCamera(nIndex, bEnable);
        }

        public void EnablePtzCamera(int nIndex, bool bEnable)
        {
            this.cameraSelectorPtz.EnableCamera(nIndex, bEnable);
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            this.OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            this.OnPtzStop(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);
        }

        /// <summary>
        /// Sets the PTZ pad's zoom slider position; the designer starts it at 50.
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            this.ptzControl1.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            int functionReturnValue = 0;
            functionReturnValue = this.ptzControl1.ZoomLevel;
            return functionReturnValue;
        }

        /// <summary>
        /// Passes the pan and tilt to the PTZ pad without any range checks here.
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            this.ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            this.ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        /// <summary>
        /// Empties the list without raising PointDeleted, then refreshes the warnings, which fall
        /// back to the three-point minimum.
        /// </summary>
        public void ClearPointList()
        {
            this.List1.Clear();
            this.UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// Lets the host fill the list from its own data; unlike the Add button, it raises neither
        /// PointAdded nor PointSelected.
        /// </summary>
        public void AddPoint(string sName)
        {
            this.List1.AddLine(sName, 0, 1);
            this.List1.GetSelectedIndex();
            this.UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// Picks one of three states in order. With fewer than 3 lines the minimum label shows and
        /// test mode is off. With 3 or more but invalid points the invalid label shows and test
        /// mode is off. Otherwise both labels hide and test mode follows m_bBridgeEnabled. For
        /// example, 3 valid points with the bridge disabled still leave test mode off.
        /// </summary>
        private void UpdateLabel3PointsMinimum()
        {
            int n = this.List1.GetLineCount();

            if (n < 3)
            {
                this.lbStateInvalidPoints.Visible = false;
                this.lb3PointsMinimum.Visible = true;
                this.BtnTestMode.Enabled = false;
            }
            else if (!this.m_bStateValidPoints)
            {
                this.lbStateInvalidPoints.Visible = true;
                this.lb3PointsMinimum.Visible = false;
                this.BtnTestMode.Enabled = false;
            }
            else
            {
                this.lb3PointsMinimum.Visible = false;
                this.lbStateInvalidPoints.Visible = false;
                this.BtnTestMode.Enabled = this.m_bBridgeEnabled;
            }
        }

        /// <summary>
        /// Enables the list and labels, then re-evaluates the warnings so the test-mode button
        /// matches the new state.
        /// </summary>
        private void EnablePointDefinitionFields(bool bEnable)
        {
            this.EnableGridAndButtons(bEnable);
            this.UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// Touches only the list and the two warning labels; the enable box and the test button are
        /// handled by the callers.
        /// </summary>
        private void EnableGridAndButtons(bool bEnable)
        {
            this.List1.Enabled = bEnable;
            this.lb3PointsMinimum.Enabled = bEnable;
            this.lbStateInvalidPoints.Enabled = bEnable;
        }

        public bool GetCheckEnableBridge()
        {
            bool functionReturnValue = false;
            functionReturnValue = this.CheckEnableBridge.Checked;
            return functionReturnValue;
        }

        /// <summary>
        /// Sets the box and the point fields, then stores the flag and pushes it to the bridge
        /// window directly, so the host can restore a saved state.
        /// </summary>
        public void SetCheckEnableBridge(bool bChecked)
        {
            this.CheckEnableBridge.Checked = bChecked;
            this.EnablePointDefinitionFields(bChecked);
            this.UpdateLabel3PointsMinimum();

            m_bBridgeEnabled = bChecked;
            this.bridgeWnd1.SetEnabledMode(m_bBridgeEnabled);
        }

        /// <summary>
        /// These four getters return the native window handles of the bridge window's large and
        /// small panes, for the fixed and PTZ cameras.
        /// </summary>
        public IntPtr GetBigFixedWnd()
        {
            IntPtr functionReturnValue = IntPtr.Zero;
            functionReturnValue = this.bridgeWnd1.GetBigFixedWnd();
            return functionReturnValue;
        }

        public IntPtr GetBigPtzWnd()
        {
            IntPtr functionReturnValue = IntPtr.Zero;
            functionReturnValue = this.bridgeWnd1.GetBigPtzWnd();
            return functionReturnValue;
        }

        public IntPtr GetSmallFixedWnd()
        {
            IntPtr functionReturnValue = IntPtr.Zero;
            functionReturnValue = this.bridgeWnd1.GetSmallFixedWnd();
            return functionReturnValue;
        }

        public IntPtr GetSmallPtzWnd()
        {
            IntPtr functionReturnValue = IntPtr.Zero;
            functionReturnValue = this.bridgeWnd1.GetSmallPtzWnd();
            return functionReturnValue;
        }

        /// <summary>
        /// The host reports whether the points are valid; the invalid label appears only when the
        /// list also has at least 3 lines.
        /// </summary>
        public void SetStateValidPoints(bool bValid)
        {
            this.m_bStateValidPoints = bValid;
            this.UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// When access is denied the overlay panel is shown over the PTZ area and the bridge window
        /// is told to block PTZ input; granting access hides the panel again.
        /// </summary>
        public void EnablePtzAccess(bool bEnable)
        {
            this.panelNoPtz.Visible = !bEnable;
            this.bridgeWnd1.EnablePtzAccess(bEnable);
        }

        /// <summary>
        /// Passes the mode number through to the bridge window unchanged.
        /// </summary>
        public void EnableMousePtz(int nEnableMode)
        {
            this.bridgeWnd1.EnableMousePtz(nEnableMode);
        }

        /// <summary>
        /// Only nParam1 equal to 1 enables both PTZ pad control groups; any other value disables
        /// them before the event is forwarded.
        /// </summary>
        private void bridgeWnd1_CameraChanged(object sender, SimpleEventArgs e)
        {
            bool bEnableBigPtzControls = (e.nParam1 == 1);
            this.ptzControl1.EnablePtzControls(bEnableBigPtzControls, bEnableBigPtzControls);

            this.OnBigCameraChanged(e);
        }

        private void bridgeWnd1_FixedWndMouseDown(object sender, PositionEventArgs e)
        {
            this.OnFixedWndMouseDown(e);
        }

        private void bridgeWnd1_FixedWndMouseMove(object sender, PositionEventArgs e)
        {
            this.OnFixedWndMouseMove(e);
        }

        private void bridgeWnd1_FixedWndMouseUp(object sender, PositionEventArgs e)
        {
            this.OnFixedWndMouseUp(e);
        }

        private void bridgeWnd1_FixedWndRectDrawn(object sender, PositionEventArgs e)
        {
            this.OnFixedWndRectDrawn(e);
        }

        private void bridgeWnd1_FixedWndRightClick(object sender, PositionEventArgs e)
        {
            this.OnFixedWndRightClick(e);
        }

        private void bridgeWnd1_PtzWndRectDrawn(object sender, PositionEventArgs e)
        {
            this.OnPtzWndRectDrawn(e);
        }

        private void bridgeWnd1_PtzWndRightClick(object sender, PositionEventArgs e)
        {
            this.OnPtzWndRightClick(e);
        }

        private void bridgeWnd1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            this.OnMousePtzMoveBegin(e);
        }

        private void bridgeWnd1_MousePtzMove(object sender, PositionEventArgs e)
        {
            this.OnMousePtzMove(e);
        }

        private void bridgeWnd1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            this.OnMousePtzMoveDone(e);
        }

        private void bridgeWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            this.OnMousePtzWheel(e);
        }

        /// <summary>
        /// Bullseye and PTZ act as a pair: clicking one unpushes the other, and the pad's
        /// BullseyeMode follows the one that was clicked.
        /// </summary>
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.BtnPtz.Pushed = false;
            this.ptzControl1.BullseyeMode = true;
        }

        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.BtnBullseye.Pushed = false;
            this.ptzControl1.BullseyeMode = false;
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list and the labels created with
        /// it, before the base control disposes the children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires every child control; the event hookups here are the only
        /// link from the child events to the forwarding handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridgeDlg));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelNoPtz = new System.Windows.Forms.Panel();
            this.lbPtzRefused = new System.Windows.Forms.Label();
            this.BtnTestMode = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.lbStateInvalidPoints = new GalraRo.VstLabelV02(this.components);
            this.lb3PointsMinimum = new GalraRo.VstLabelV02(this.components);
            this.CheckEnableBridge = new GalraRo.VstCheckBoxV01();
            this.List1 = new GalraRo.ConfigurableList();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.lbPtzCameras = new GalraRo.VstLabelV02(this.components);
            this.lbFixedCameras = new GalraRo.VstLabelV02(this.components);
            this.cameraSelectorPtz = new GalraRo.CameraSelector();
            this.cameraSelectorFixed = new GalraRo.CameraSelector();
            this.bridgeWnd1 = new DialogInterface.BridgeWnd();
            this.panelNoPtz.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridColor1.ico");
            this.imageList1.Images.SetKeyName(1, "GridColor2.ico");
            // 
            // panelNoPtz
            // 
            this.panelNoPtz.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelNoPtz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNoPtz.Controls.Add(this.lbPtzRefused);
            this.panelNoPtz.Location = new System.Drawing.Point(177, 81);
            this.panelNoPtz.Name = "panelNoPtz";
            this.panelNoPtz.Size = new System.Drawing.Size(245, 531);
            this.panelNoPtz.TabIndex = 60;
            this.panelNoPtz.Visible = false;
            // 
            // lbPtzRefused
            // 
            this.lbPtzRefused.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzRefused.ForeColor = System.Drawing.Color.White;
            this.lbPtzRefused.Location = new System.Drawing.Point(15, 5);
            this.lbPtzRefused.Name = "lbPtzRefused";
            this.lbPtzRefused.Size = new System.Drawing.Size(216, 122);
            this.lbPtzRefused.TabIndex = 1;
            this.lbPtzRefused.Tag = "MSG_PTZ_REFUSED";
            this.lbPtzRefused.Text = "You do not have the permission to access the PTZ controls for this camera.";
            this.lbPtzRefused.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnTestMode
            // 
            this.BtnTestMode.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnTestMode.CustomInt1 = 0;
            this.BtnTestMode.CustomInt2 = 0;
            this.BtnTestMode.CustomInt3 = 0;
            this.BtnTestMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTestMode.FontUseCustom = false;
            this.BtnTestMode.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnTestMode.Location = new System.Drawing.Point(653, 546);
            this.BtnTestMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTestMode.Name = "BtnTestMode";
            this.BtnTestMode.PushMode = true;
            this.BtnTestMode.Size = new System.Drawing.Size(90, 38);
            this.BtnTestMode.TabIndex = 2;
            this.BtnTestMode.Tag = "BTN_TEST_MODE";
            this.BtnTestMode.Text = "Test Mode";
            this.BtnTestMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnTestMode.Unpushable = true;
            this.BtnTestMode.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTestMode_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(608, 601);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(703, 601);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // lbStateInvalidPoints
            // 
            this.lbStateInvalidPoints.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbStateInvalidPoints.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbStateInvalidPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStateInvalidPoints.ForeColor = System.Drawing.Color.White;
            this.lbStateInvalidPoints.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbStateInvalidPoints.Highlighted = false;
            this.lbStateInvalidPoints.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbStateInvalidPoints.HotTracked = false;
            this.lbStateInvalidPoints.Location = new System.Drawing.Point(572, 520);
            this.lbStateInvalidPoints.Margin = new System.Windows.Forms.Padding(4);
            this.lbStateInvalidPoints.Name = "lbStateInvalidPoints";
            this.lbStateInvalidPoints.Size = new System.Drawing.Size(245, 40);
            this.lbStateInvalidPoints.TabIndex = 56;
            this.lbStateInvalidPoints.Tag = "LB_ANOTHER_REQUIRED";
            this.lbStateInvalidPoints.Text = "Another point is required for this bridge.";
            this.lbStateInvalidPoints.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStateInvalidPoints.WordWrap = true;
            // 
            // lb3PointsMinimum
            // 
            this.lb3PointsMinimum.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lb3PointsMinimum.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lb3PointsMinimum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb3PointsMinimum.ForeColor = System.Drawing.Color.White;
            this.lb3PointsMinimum.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lb3PointsMinimum.Highlighted = false;
            this.lb3PointsMinimum.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lb3PointsMinimum.HotTracked = false;
            this.lb3PointsMinimum.Location = new System.Drawing.Point(572, 500);
            this.lb3PointsMinimum.Margin = new System.Windows.Forms.Padding(4);
            this.lb3PointsMinimum.Name = "lb3PointsMinimum";
            this.lb3PointsMinimum.Size = new System.Drawing.Size(245, 40);
            this.lb3PointsMinimum.TabIndex = 55;
            this.lb3PointsMinimum.Tag = "LB_3_MINIMUM";
            this.lb3PointsMinimum.Text = "You must define at least 3 points.";
            this.lb3PointsMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb3PointsMinimum.WordWrap = true;
            // 
            // CheckEnableBridge
            // 
            this.CheckEnableBridge.Alignment = 0;
            this.CheckEnableBridge.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.CheckEnableBridge.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckEnableBridge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckEnableBridge.Highlighted = false;
            this.CheckEnableBridge.Location = new System.Drawing.Point(572, 312);
            this.CheckEnableBridge.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckEnableBridge.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckEnableBridge.Name = "CheckEnableBridge";
            this.CheckEnableBridge.RadioButtonMode = false;
            this.CheckEnableBridge.Size = new System.Drawing.Size(245, 22);
            this.CheckEnableBridge.TabIndex = 0;
            this.CheckEnableBridge.Tag = "BTN_CHECK_ENABLE";
            this.CheckEnableBridge.Text = "Enable this camera association";
            this.CheckEnableBridge.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckEnableBridge_CheckedChanged);
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.List1.BtnAddAsIcon = false;
            this.List1.BtnAddVisible = true;
            this.List1.BtnCustom1Visible = true;
            this.List1.BtnCustom2Visible = true;
            this.List1.BtnDeleteAsIcon = false;
            this.List1.BtnDeleteVisible = true;
            this.List1.BtnHorizontalPadding = 16;
            this.List1.BtnModifyVisible = false;
            this.List1.BtnUpDownVisible = true;
            this.List1.BtnVerticalPadding = 2;
            this.List1.ComboBoxMode = false;
            this.List1.DoubleClickEditable = true;
            this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 8F);
            this.List1.Header = "Header";
            this.List1.HeaderVisible = true;
            this.List1.ImageList = this.imageList1;
            this.List1.IndiceColAsIcon = true;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 25;
            this.List1.IndiceHeader = "#";
            this.List1.Location = new System.Drawing.Point(572, 340);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(245, 160);
            this.List1.TabIndex = 1;
            this.List1.TagBtnAdd = "BTN_ADD";
            this.List1.TagBtnCustom1 = "BTN_SET";
            this.List1.TagBtnCustom2 = "BTN_CALL";
            this.List1.TagBtnDelete = "BTN_DELETE";
            this.List1.TagBtnModify = "";
            this.List1.TextBtnAdd = "Add";
            this.List1.TextBtnCustom1 = "Set";
            this.List1.TextBtnCustom2 = "Call";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Modify...";
            this.List1.UseSmallButtons = false;
            this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonCustom1 += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonCustom1);
            this.List1.ButtonCustom2 += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonCustom2);
            this.List1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.List1_LineSelected);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPtz.CustomInt1 = 0;
            this.BtnPtz.CustomInt2 = 0;
            this.BtnPtz.CustomInt3 = 0;
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.FontUseCustom = false;
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
            this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
            this.BtnPtz.Location = new System.Drawing.Point(692, 81);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 8;
            this.BtnPtz.Text = "Log";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnBullseye.CustomInt1 = 0;
            this.BtnBullseye.CustomInt2 = 0;
            this.BtnBullseye.CustomInt3 = 0;
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.FontUseCustom = false;
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
            this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
            this.BtnBullseye.Location = new System.Drawing.Point(646, 81);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 7;
            this.BtnBullseye.Text = "Log";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(627, 123);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 177);
            this.ptzControl1.TabIndex = 50;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            // 
            // lbPtzCameras
            // 
            this.lbPtzCameras.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPtzCameras.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPtzCameras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzCameras.ForeColor = System.Drawing.Color.White;
            this.lbPtzCameras.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPtzCameras.Highlighted = false;
            this.lbPtzCameras.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPtzCameras.HotTracked = false;
            this.lbPtzCameras.Location = new System.Drawing.Point(7, 41);
            this.lbPtzCameras.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtzCameras.Name = "lbPtzCameras";
            this.lbPtzCameras.Size = new System.Drawing.Size(113, 22);
            this.lbPtzCameras.TabIndex = 4;
            this.lbPtzCameras.Tag = "LB_PTZ_CAMERAS";
            this.lbPtzCameras.Text = "PTZ Cameras:";
            // 
            // lbFixedCameras
            // 
            this.lbFixedCameras.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbFixedCameras.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbFixedCameras.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFixedCameras.ForeColor = System.Drawing.Color.White;
            this.lbFixedCameras.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbFixedCameras.Highlighted = false;
            this.lbFixedCameras.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbFixedCameras.HotTracked = false;
            this.lbFixedCameras.Location = new System.Drawing.Point(7, 4);
            this.lbFixedCameras.Margin = new System.Windows.Forms.Padding(4);
            this.lbFixedCameras.Name = "lbFixedCameras";
            this.lbFixedCameras.Size = new System.Drawing.Size(113, 22);
            this.lbFixedCameras.TabIndex = 3;
            this.lbFixedCameras.Tag = "LB_FIXED_CAMERAS";
            this.lbFixedCameras.Text = "Fixed Cameras:";
            // 
            // cameraSelectorPtz
            // 
            this.cameraSelectorPtz.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.cameraSelectorPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraSelectorPtz.Location = new System.Drawing.Point(121, 36);
            this.cameraSelectorPtz.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraSelectorPtz.Name = "cameraSelectorPtz";
            this.cameraSelectorPtz.Size = new System.Drawing.Size(703, 36);
            this.cameraSelectorPtz.TabIndex = 6;
            this.cameraSelectorPtz.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelectorPtz_ButtonCamera);
            // 
            // cameraSelectorFixed
            // 
            this.cameraSelectorFixed.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.cameraSelectorFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraSelectorFixed.Location = new System.Drawing.Point(121, 0);
            this.cameraSelectorFixed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraSelectorFixed.Name = "cameraSelectorFixed";
            this.cameraSelectorFixed.Size = new System.Drawing.Size(703, 36);
            this.cameraSelectorFixed.TabIndex = 5;
            this.cameraSelectorFixed.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelectorFixed_ButtonCamera);
            // 
            // bridgeWnd1
            // 
            this.bridgeWnd1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.bridgeWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bridgeWnd1.Location = new System.Drawing.Point(3, 67);
            this.bridgeWnd1.Name = "bridgeWnd1";
            this.bridgeWnd1.Size = new System.Drawing.Size(567, 584);
            this.bridgeWnd1.TabIndex = 0;
            this.bridgeWnd1.TabStop = false;
            this.bridgeWnd1.CameraChanged += new VstPublicDelegates.SimpleEventHandler(this.bridgeWnd1_CameraChanged);
            this.bridgeWnd1.FixedWndMouseDown += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_FixedWndMouseDown);
            this.bridgeWnd1.FixedWndMouseMove += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_FixedWndMouseMove);
            this.bridgeWnd1.FixedWndMouseUp += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_FixedWndMouseUp);
            this.bridgeWnd1.FixedWndRectDrawn += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_FixedWndRectDrawn);
            this.bridgeWnd1.FixedWndRightClick += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_FixedWndRightClick);
            this.bridgeWnd1.PtzWndRectDrawn += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_PtzWndRectDrawn);
            this.bridgeWnd1.PtzWndRightClick += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_PtzWndRightClick);
            this.bridgeWnd1.MousePtzMoveBegin += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_MousePtzMoveBegin);
            this.bridgeWnd1.MousePtzMove += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_MousePtzMove);
            this.bridgeWnd1.MousePtzMoveDone += new VstPublicDelegates.PositionEventHandler(this.bridgeWnd1_MousePtzMoveDone);
            this.bridgeWnd1.MousePtzWheel += new VstPublicDelegates.SimpleEventHandler(this.bridgeWnd1_MousePtzWheel);
            // 
            // BridgeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cameraSelectorPtz);
            this.Controls.Add(this.panelNoPtz);
            this.Controls.Add(this.BtnTestMode);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.lbStateInvalidPoints);
            this.Controls.Add(this.lb3PointsMinimum);
            this.Controls.Add(this.CheckEnableBridge);
            this.Controls.Add(this.List1);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.lbPtzCameras);
            this.Controls.Add(this.lbFixedCameras);
            this.Controls.Add(this.cameraSelectorFixed);
            this.Controls.Add(this.bridgeWnd1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BridgeDlg";
            this.Size = new System.Drawing.Size(829, 658);
            this.Load += new System.EventHandler(this.BridgeDlg_Load);
            this.panelNoPtz.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
