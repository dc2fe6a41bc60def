/*
 * Implements a WinForms user control for editing camera presets. It combines a camera selector
 * header, a video window framed by a decoration control, a PTZ pad with two mode buttons, a preset
 * list, and accept/cancel buttons. Events from the child controls are re-raised as this control's
 * own events, usually with the same argument object. The host fills the list with
 * ClearPresetList/AddPreset and reads it back with GetPresetCount/GetPresetName. Three flags
 * (fixed camera, PTZ enabled, hardware presets) are stored by their setters, each of which then
 * calls UpdateControlsVisibility to show either the PTZ area or a covering panel of messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VstPublicDelegates;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    public class PresetDlg : UserControl
    {
        #region Events

        public event System.EventHandler ButtonAccept;
        /// <summary>
        /// Each On* raiser follows the same pattern: it checks for subscribers first, so raising
        /// with none attached does nothing, and it always passes this control as sender.
        /// </summary>
        protected virtual void OnButtonAccept(System.EventArgs e)
        {
            if (ButtonAccept != null) { ButtonAccept(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event System.EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(System.EventArgs e)
        {
            if (ButtonCancel != null) { ButtonCancel(/*e_Sender:*/this,/*e:*/ e); }
        }
        
        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null) { ButtonCamera(/*e_Sender:*/this,/*e:*/ e); }
        }
        
        public event System.EventHandler ButtonSystem;
        protected virtual void OnButtonSystem(System.EventArgs e)
        {
            if (ButtonSystem != null) { ButtonSystem(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event SimpleEventHandler SwitchOrder;
        protected virtual void OnSwitchOrder(SimpleEventArgs e)
        {
            if (SwitchOrder != null) { SwitchOrder(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event SimpleEventHandler PresetDeleted;
        protected virtual void OnPresetDeleted(SimpleEventArgs e)
        {
            if (PresetDeleted != null) { PresetDeleted(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event StringEventHandler PresetAdded;
        protected virtual void OnPresetAdded(StringEventArgs e)
        {
            if (PresetAdded != null) { PresetAdded(/*e_Sender:*/this,/*e:*/ e); }
        }
         
        public event SimpleEventHandler PresetTest;
        protected virtual void OnPresetTest(SimpleEventArgs e)
        {
            if (PresetTest != null) { PresetTest(/*e_Sender:*/this,/*e:*/ e); }
        }
         
        public event SimpleEventHandler PresetSet;
        protected virtual void OnPresetSet(SimpleEventArgs e)
        {
            if (PresetSet != null) { PresetSet(/*e_Sender:*/this,/*e:*/ e); }
        }
         
        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null) { PtzStart(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (PtzStop != null) { PtzStop(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null) { PtzAbsolutePositionning(/*e_Sender:*/this,/*e:*/ e); }
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null) { ZoomSliderChanged(/*e_Sender:*/this,/*e:*/ e); }
        }

        /// <summary>
        /// Raised with the position arguments from the video window's right click, unchanged.
        /// </summary>
        public event PositionEventHandler WindowRightClick;

        protected virtual void OnWindowRightClick(PositionEventArgs e)
        {
            if (WindowRightClick != null)
            {
                WindowRightClick(/*e_Sender:*/this,/*e:*/ e);
            }
        }

        public event System.EventHandler WindowRectDrawBegin;
        protected virtual void OnWindowRectDrawBegin(System.EventArgs e)
        {
            if (WindowRectDrawBegin != null) { WindowRectDrawBegin(/*e_Sender:*/this,/*e:*/ e); }
        }
        
        public event PositionEventHandler WindowRectDrawn;
        protected virtual void OnWindowRectDrawn(PositionEventArgs e)
        {
            if (WindowRectDrawn != null) { WindowRectDrawn(/*e_Sender:*/this,/*e:*/ e); }
        }
        
        public event PositionEventHandler MousePtzMoveBegin;

        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null)
            {
                MousePtzMoveBegin(/*e_Sender:*/this,/*e:*/ e);
            }
        }

        public event PositionEventHandler MousePtzMove;

        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null)
            {
                MousePtzMove(/*e_Sender:*/this,/*e:*/ e);
            }
        }

        public event PositionEventHandler MousePtzMoveDone;

        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (MousePtzMoveDone != null)
            {
                MousePtzMoveDone(/*e_Sender:*/this,/*e:*/ e);
            }
        }

        public event SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(SimpleEventArgs e)
        {
            if (MousePtzWheel != null) { MousePtzWheel(/*e_Sender:*/this,/*e:*/ e); }
        }
        
        #endregion

        /// <summary>
        /// False only after EnablePtzControls received false for both relative and absolute
        /// control; read by UpdateControlsVisibility.
        /// </summary>
        private bool m_bPtzEnabled = true;
        private bool m_bCameraFixed = false;
        /// <summary>
        /// When true and the PTZ area is shown, UpdateControlsVisibility hides the list's up/down
        /// reorder buttons.
        /// </summary>
        private bool m_bUseHardwarePresets = false;
        private int m_nMaxPresetCount = 64;
        /// <summary>
        /// Prefix for names generated by the Add button; LoadOemSkin may replace it from the
        /// caption file.
        /// </summary>
        private string m_sOemNewPreset = "New Preset";
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal on every ShowMessageBox call.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public PresetDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load rather than in the constructor, so the decoration control already has its
        /// designer size when its inner rectangle is queried.
        /// </summary>
        private void PresetDlg_Load(object sender, EventArgs e)
        {
            // calculate video window area
            Rectangle videoWndRect = videoWndDecoration1.GetVideoWndRectangle();

            // videoWnd is inside videoWndDecoration1
            videoWnd.Left = videoWndDecoration1.Left + videoWndRect.Left - 1;
            // The window is widened one pixel past the rectangle on both sides and raised one
            // pixel, while the +1 height keeps its bottom on the rectangle's bottom; e.g.
            // decoration Top 106, rect Top 4, Height 280 gives Top 109 and bottom 109 + 281 = 390
            // = 106 + 4 + 280.
            videoWnd.Top = videoWndDecoration1.Top + videoWndRect.Top - 1;
            videoWnd.Width = videoWndRect.Width + 2;
            videoWnd.Height = videoWndRect.Height + 1;

            // initial state
            BtnBullseye.Pushed = true;
            // Matches the designer default, so the pushed button and the pad's mode agree from the
            // start.
            this.ptzControl1.BullseyeMode = true;
            BtnPtz.Pushed = false;

            // label to show that the camera can't pan/tilt/zoom is infront of the ptz controls (but obeys to some constraints)
            lbPtzRefused.Location = lbNoPtz.Location;
            lbPtzRefused.Size = lbNoPtz.Size;
            panelNoPtz.Left = ptzControl1.Left;
            panelNoPtz.Top = BtnBullseye.Top;
            panelNoPtz.BringToFront();

        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }

            set
            {
                m_bEmbeddedMode = value;
            }
        }

        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        /// <summary>
        /// The selector's button arguments are dropped and subscribers receive a new empty
        /// EventArgs.
        /// </summary>
        private void configCameraSelector1_ButtonSystem(object sender, ButtonEventArgs e)
        {
            System.EventArgs evt = new System.EventArgs();
            OnButtonSystem(evt);
        }

        public IntPtr GetVideoWnd()
        {
            return videoWnd.GetVideoWnd();
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        public int GetPresetCount()
        {
            return List1.GetLineCount();
        }

        /// <summary>
        /// Returns false and leaves name untouched for an out-of-range index; e.g. with 3 lines,
        /// index 3 or -1 returns false.
        /// </summary>
        public bool GetPresetName(int Index, ref string name)
        {
            if (Index < 0 || Index >= List1.GetLineCount())
            {
                return false;
            }

            name = List1.GetLine(Index);

            return true;
        }

        public void ClearPresetList()
        {
            List1.Clear();
        }

        public void AddPreset(string name)
        {
            List1.AddLine(name);
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long icon code is narrowed to int before it is passed on.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            return ptzControl1.ZoomLevel;
        }

        public void SetCameraName(string oName)
        {
            videoWnd.CameraName = oName;
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        public void LoadOemSkin(string oPath)
        {
            // Captions are applied only when the caption file can be set up under the given path;
            // otherwise the list header and new-preset prefix keep their current values.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Preset.ini"))
            {
                // Goes through the child controls; the Tag strings set in InitializeComponent
                // (BTN_ACCEPT, MSG_NOT_PTZ, …) are the keys this pass can use.
                m_oIniFile.LoadOemStringsFromTag(Controls);

                List1.Header = m_oIniFile.Read("LABELS", "LB_PRESET_NAME ", "Preset Name");
                m_sOemNewPreset = m_oIniFile.Read("LABELS", "LB_NEW_PRESET", "New Preset");
            }
        }

        /// <summary>
        /// Each of these setters stores its state before calling UpdateControlsVisibility, which
        /// reads only the fields, so the order matters.
        /// </summary>
        public void SetAsFixedCamera(bool bFixed)
        {
            m_bCameraFixed = bFixed;
            UpdateControlsVisibility();
        }

        public void SetPresetMode(bool bUseHardwarePresets, int nMaxPresetCount)
        {
            m_bUseHardwarePresets = bUseHardwarePresets;
            m_nMaxPresetCount = nMaxPresetCount;
            UpdateControlsVisibility();
        }

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            // Either kind of control counts as PTZ enabled; only false/false hides the PTZ area.
            m_bPtzEnabled = bEnableRelative || bEnableAbsolute;
            UpdateControlsVisibility();
        }

        /// <summary>
        /// Both labels can be visible at once when the camera is fixed and PTZ is refused. The area
        /// is hidden if either condition holds; e.g. fixed=false, enabled=true, hardware
        /// presets=true leaves the pad, mode buttons and list visible with the up/down buttons
        /// hidden.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            bool bDoHide = (m_bCameraFixed || !m_bPtzEnabled);

            lbNoPtz.Visible = m_bCameraFixed;
            lbPtzRefused.Visible = !m_bPtzEnabled;

            // The video window receives 0 while the PTZ area is hidden and 1 otherwise.
            videoWnd.SelectionRectMode = bDoHide ? 0 : 1;

            // no ptz area
            this.panelNoPtz.Visible = bDoHide;

            // by default, they are set to visible==true
            this.ptzControl1.Visible = !bDoHide;
            this.BtnBullseye.Visible = !bDoHide;
            this.BtnPtz.Visible = !bDoHide;
            this.List1.Visible = !bDoHide;
            
            // always take in account BtnUpDownVisible, m_bUseHardwarePresets should have priority!
            if (!bDoHide)
            {
                this.List1.BtnUpDownVisible = !m_bUseHardwarePresets;
            }
        }

        public void EnableMousePtz(int nEnable)
        {
            // The int is passed straight through without range checks.
            videoWnd.MousePtzMode = nEnable;
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The number comes from the line count, not from the existing names; e.g. with 2 lines
            // the new line is "New Preset 3" at index 2, even if that name already exists after
            // deletions.
            string item = m_sOemNewPreset + " " + (List1.GetLineCount() + 1).ToString();
            List1.AddLine(item);
            int nIndex = List1.GetLineCount() - 1;

            StringEventArgs evt = new StringEventArgs(nIndex, 0, item);
            // PresetAdded is raised before editing starts, so subscribers see the generated name
            // and the new index in the first parameter.
            OnPresetAdded(evt);

            // Puts the new line into edit mode so the user can rename it right away.
            List1.EnterEditable(nIndex);
        }

        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // The line is deleted before PresetDeleted fires, so handlers see the list already
            // shortened; the original arguments are forwarded.
            int nIndex = (int)e.nParam1;
            List1.DeleteLine(nIndex);

            OnPresetDeleted(e);
        }

        /// <summary>
        /// The list's first custom button (captioned "Set") maps to PresetSet and the second
        /// ("Test") to PresetTest.
        /// </summary>
        private void List1_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            OnPresetSet(e);
        }

        private void List1_ButtonCustom2(object sender, SimpleEventArgs e)
        {
            OnPresetTest(e);
        }

        private void List1_ButtonUp(object sender, SimpleEventArgs e)
        {
            // Up and Down share this logic: the list swaps the two indices it reports and the host
            // is then told with the same arguments, so both orders stay in step.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            OnSwitchOrder(e);
        }

        /// <summary>
        /// The two mode buttons act as a pair: clicking one releases the other and sets the pad
        /// mode; the clicked button's own pushed state is left to its push mode.
        /// </summary>
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = true;
            BtnPtz.Pushed = false;
        }

        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            BtnBullseye.Pushed = false;
        }

        private void videoWnd_MousePtzBegin(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveBegin(e);
        }

        private void videoWnd_MousePtzMove(object sender, PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoWnd_MousePtzDone(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        private void videoWnd_SelectionRectBeginEvent(object sender, SimpleEventArgs e)
        {
            // The selection-rectangle start arguments are not forwarded; subscribers receive an
            // empty EventArgs.
            System.EventArgs evt = new System.EventArgs();
            OnWindowRectDrawBegin(evt);
        }

        private void videoWnd_SelectionRectDoneEvent(object sender, PositionEventArgs e)
        {
            OnWindowRectDrawn(e);
        }

        private void videoWnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            OnWindowRightClick(e);
        }

        /// <summary>
        /// The PTZ pad events below are passed through with their original arguments.
        /// </summary>
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Accept and Cancel both raise with a new empty EventArgs, dropping the button's
            // arguments.
            System.EventArgs EndEvent = new System.EventArgs();
            OnButtonAccept(EndEvent);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            System.EventArgs EndEvent = new System.EventArgs();
            OnButtonCancel(EndEvent);
        }
        
        private void videoWnd_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            OnMousePtzWheel(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose; the base class then
            // disposes child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetDlg));
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.List1 = new GalraRo.ConfigurableList();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.videoWnd = new GalraRo.VideoTitleWnd();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.panelNoPtz = new System.Windows.Forms.Panel();
            this.lbNoPtz = new System.Windows.Forms.Label();
            this.lbPtzRefused = new System.Windows.Forms.Label();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.panelNoPtz.SuspendLayout();
            this.SuspendLayout();

            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(761, 406);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(856, 406);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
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
            this.List1.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.List1.Header = "Header";
            this.List1.HeaderVisible = true;
            this.List1.ImageList = null;
            this.List1.IndiceColAsIcon = false;
            this.List1.IndiceColVisible = true;
            this.List1.IndiceColWidth = 50;
            this.List1.IndiceHeader = "#";
            this.List1.Location = new System.Drawing.Point(544, 111);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(402, 280);
            this.List1.TabIndex = 0;
            this.List1.TagBtnAdd = "BTN_ADD";
            this.List1.TagBtnCustom1 = "BTN_SET";
            this.List1.TagBtnCustom2 = "BTN_TEST";
            this.List1.TagBtnDelete = "BTN_DELETE";
            this.List1.TagBtnModify = "";
            this.List1.TextBtnAdd = "Add";
            this.List1.TextBtnCustom1 = "Set";
            this.List1.TextBtnCustom2 = "Test";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Modify...";
            this.List1.ButtonDown += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDown);
            this.List1.ButtonCustom2 += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonCustom2);
            this.List1.ButtonCustom1 += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonCustom1);
            this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonUp += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonUp);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPtz.CustomInt1 = 0;
            this.BtnPtz.CustomInt2 = 0;
            this.BtnPtz.CustomInt3 = 0;
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
            this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
            this.BtnPtz.Location = new System.Drawing.Point(464, 111);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 5;
            this.BtnPtz.Text = "Log";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnBullseye.CustomInt1 = 0;
            this.BtnBullseye.CustomInt2 = 0;
            this.BtnBullseye.CustomInt3 = 0;
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
            this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
            this.BtnBullseye.Location = new System.Drawing.Point(418, 111);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 4;
            this.BtnBullseye.Text = "Log";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(399, 153);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 232);
            this.ptzControl1.TabIndex = 6;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);

            // 
            // videoWnd
            // 
            this.videoWnd.ActionIconVisible = false;
            this.videoWnd.BackColor = System.Drawing.Color.Silver;
            this.videoWnd.CameraName = "Camera";
            this.videoWnd.CameraType = GalraRo.VideoTitleWnd.VideoWndDisplayType.FishEye;
            this.videoWnd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd.IconToolTip = "";
            this.videoWnd.LabelLiveVisible = false;
            this.videoWnd.LabelTime = "";
            this.videoWnd.LabelTimeVisible = false;
            this.videoWnd.Location = new System.Drawing.Point(62, 159);
            this.videoWnd.MousePtzMode = GalraRo.VideoTitleWnd.MousePtzModeType.MousePtzOff;
            this.videoWnd.Name = "videoWnd";
            this.videoWnd.PlaybackIconNo = 0;
            this.videoWnd.PlaybackIconVisible = false;
            this.videoWnd.SelectionRectMode = GalraRo.VideoTitleWnd.SelectionRectModeType.SelectionRectOn;
            this.videoWnd.ServerName = "";
            this.videoWnd.Size = new System.Drawing.Size(316, 259);
            this.videoWnd.Speed = "25X";
            this.videoWnd.SpeedVisible = false;
            this.videoWnd.TabIndex = 3;
            this.videoWnd.TabStop = false;
            this.videoWnd.WarningIconVisible = false;
            this.videoWnd.MousePtzWheel += new VstPublicDelegates.SimpleEventHandler(this.videoWnd_MousePtzWheel);
            this.videoWnd.MousePtzMove += new VstPublicDelegates.PositionEventHandler(this.videoWnd_MousePtzMove);
            this.videoWnd.SelectionRectDoneEvent += new GalraRo.VideoTitleWnd.SelectionRectDoneHandler(this.videoWnd_SelectionRectDoneEvent);
            this.videoWnd.MousePtzBegin += new VstPublicDelegates.PositionEventHandler(this.videoWnd_MousePtzBegin);
            this.videoWnd.MousePtzDone += new VstPublicDelegates.PositionEventHandler(this.videoWnd_MousePtzDone);
            this.videoWnd.SelectionRectBeginEvent += new GalraRo.VideoTitleWnd.SelectionRectBeginHandler(this.videoWnd_SelectionRectBeginEvent);
            this.videoWnd.VideoWndRightClick += new VstPublicDelegates.PositionEventHandler(this.videoWnd_VideoWndRightClick);

            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(9, 106);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(386, 305);
            this.videoWndDecoration1.TabIndex = 2;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = GalraRo.VideoWndDecoration.VideoWndDecorationStyleType.VideoWndSelectionThickness;
            // 
            // panelNoPtz
            // 
            this.panelNoPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelNoPtz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNoPtz.Controls.Add(this.lbNoPtz);
            this.panelNoPtz.Controls.Add(this.lbPtzRefused);
            this.panelNoPtz.Location = new System.Drawing.Point(62, 257);
            this.panelNoPtz.Name = "panelNoPtz";
            this.panelNoPtz.Size = new System.Drawing.Size(545, 289);
            this.panelNoPtz.TabIndex = 53;
            this.panelNoPtz.Visible = false;
            // 
            // lbNoPtz
            // 
            this.lbNoPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoPtz.ForeColor = System.Drawing.Color.White;
            this.lbNoPtz.Location = new System.Drawing.Point(15, 18);
            this.lbNoPtz.Name = "lbNoPtz";
            this.lbNoPtz.Size = new System.Drawing.Size(512, 83);
            this.lbNoPtz.TabIndex = 0;
            this.lbNoPtz.Tag = "MSG_NOT_PTZ";
            this.lbNoPtz.Text = "This camera is not a PTZ camera. You cannot define presets on this camera.";
            this.lbNoPtz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPtzRefused
            // 
            this.lbPtzRefused.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzRefused.ForeColor = System.Drawing.Color.White;
            this.lbPtzRefused.Location = new System.Drawing.Point(15, 102);
            this.lbPtzRefused.Name = "lbPtzRefused";
            this.lbPtzRefused.Size = new System.Drawing.Size(512, 83);
            this.lbPtzRefused.TabIndex = 1;
            this.lbPtzRefused.Tag = "MSG_PTZ_REFUSED";
            this.lbPtzRefused.Text = "You do not have the permission to access the PTZ controls for this camera.";
            this.lbPtzRefused.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(952, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 3;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Presets";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonSystem += new VstPublicDelegates.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);

            // 
            // PresetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelNoPtz);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.List1);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.videoWnd);
            this.Controls.Add(this.videoWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PresetDlg";
            this.Size = new System.Drawing.Size(975, 555);
            this.Load += new System.EventHandler(this.PresetDlg_Load);
            this.panelNoPtz.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
        /// <summary>
        /// Repositioned on Load to sit over the decoration's inner rectangle.
        /// </summary>
        private GalraRo.VideoTitleWnd videoWnd;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstButtonV03 BtnPtz;
        private GalraRo.VstButtonV03 BtnBullseye;
        private GalraRo.ConfigurableList List1;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        /// <summary>
        /// Holds lbNoPtz and lbPtzRefused; UpdateControlsVisibility shows it instead of the PTZ
        /// area.
        /// </summary>
        private System.Windows.Forms.Panel panelNoPtz;
        private System.Windows.Forms.Label lbNoPtz;
        private System.Windows.Forms.Label lbPtzRefused;
    }
}
