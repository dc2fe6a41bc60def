/*
 * Provides the settings panel for a camera tour. It holds a camera selector strip, a decorated
 * video window, an editable preset list, a pattern combo and Run, Stop, Accept and Cancel buttons.
 * Private handlers catch child-control events, sometimes change the list first, and then re-raise
 * them as public events through the protected On... methods. The host answers through public
 * setters and passthroughs. Three flags (camera fixed, PTZ allowed, tour running) control which
 * tour controls are shown, and each setter that changes a flag calls EnableControls. Load places
 * the video window and the notice panel before it applies those flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using VstPublicEnums;
using VstPublicDelegates;

namespace DialogInterface
{
    /// <summary>
    /// Settings panel for a camera tour. It raises events for every user action and leaves storage
    /// and camera movement to the host. The host fills the lists and reports camera type, PTZ
    /// rights and tour state back through the public setters.
    /// </summary>
    public class TourDlg : UserControl
    {
        public TourDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizing is done at load time because the inner video area is only known once the
        /// decoration control exists.
        /// </summary>
        private void TourDlg_Load(object sender, EventArgs e)
        {
            // The video window sits 1 pixel outside the decoration's inner rectangle on the left
            // and top, and is 2 pixels wider and 1 pixel taller. For example, with the decoration
            // at (9,151) and an inner rectangle at (10,20) sized 300x200, the window lands at
            // (18,170) sized 302x201.
            Rectangle rect = videoWndDecoration1.GetVideoWndRectangle();
            videoWnd.Left = videoWndDecoration1.Left + rect.Left - 1;
            videoWnd.Top = videoWndDecoration1.Top + rect.Top - 1;
            videoWnd.Width = rect.Width + 2;
            videoWnd.Height = rect.Height + 1;

            // This overrides the designer value of 1 set in InitializeComponent.
            videoWnd.SelectionRectMode = 0;

            // Both notices share one spot inside the panel, so whichever one applies shows in the
            // same place.
            lbPtzRefused.Location = lbNoPtz.Location;
            lbPtzRefused.Size = lbNoPtz.Size;

            // The notice panel covers the preset list and must sit above it in z-order to hide it.
            panelNoPtz.Left = List1.Left;
            panelNoPtz.Top = List1.Top;
            panelNoPtz.BringToFront();

            // Applies the default flags: PTZ allowed, camera not fixed, no tour running.
            EnableControls();
        }

        /// <summary>
        /// These flags are read by EnableControls. With the defaults (PTZ allowed, camera not
        /// fixed, no tour running), the list and pattern controls are shown, Run is visible and
        /// Stop is hidden, which matches the designer state.
        /// </summary>
        private bool m_bPtzEnabled = true;
        private bool m_bTourRunning = false;
        private bool m_bCameraFixed = false;
        /// <summary>
        /// LoadOemSkin points this reader at the caption file, and the reads only happen when that
        /// path was set successfully.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();


        #region Public Properties

        /// <summary>
        /// Defaults to true and is passed as the last argument of the message box call in
        /// ShowMessageBox.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }
        #endregion Public Properties

        #region Private Functions
        
        /// <summary>
        /// Must be called after every change to the three flags. The tour controls are hidden when
        /// the camera is fixed or PTZ access is refused. Run and Stop share one location and are
        /// never both shown.
        /// </summary>
        private void EnableControls()
        {
            // Example: with the camera not fixed, PTZ allowed and a tour running, noPtz is false,
            // so the list and pattern controls show, Run is hidden and Stop is shown.
            bool noPtz = (m_bCameraFixed || !m_bPtzEnabled);
            lbNoPtz.Visible = m_bCameraFixed;
            lbPtzRefused.Visible = !m_bPtzEnabled;

            // The panel is visible exactly when the list is hidden, so the notice and the preset
            // list swap in the same spot.
            panelNoPtz.Visible = noPtz;

            List1.Visible = !noPtz;
            CheckIntermediateSteps.Visible = !noPtz;
            comboPattern.Visible = !noPtz;
            BtnPattern.Visible = !noPtz;
            lbPresetOrdering.Visible = !noPtz;
            BtnTourTest.Visible = (!m_bTourRunning && !noPtz);
            BtnTourStop.Visible = (m_bTourRunning && !noPtz);
        }
        #endregion Private Functions

        #region Public Delegates and Event Handlers

        /// <summary>
        /// Each On... method raises its event only when at least one handler is attached, so with
        /// no subscriber the action is dropped. Derived classes can override these methods to
        /// intercept an action.
        /// </summary>
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if ( ButtonAccept != null )
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if ( ButtonCancel != null )
                ButtonCancel(this, e);
        }

        /// <summary>
        /// Carries the camera selector's event args on unchanged.
        /// </summary>
        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if ( ButtonCamera != null )
                ButtonCamera(this, e);
        }

        /// <summary>
        /// The up and down buttons both raise this event, passing on the list's two line indices
        /// unchanged.
        /// </summary>
        public event SimpleEventHandler SwitchOrder;
        protected virtual void OnSwitchOrder(SimpleEventArgs e)
        {
            if ( SwitchOrder != null )
                SwitchOrder(this, e);
        }

        public event SimpleEventHandler PresetDeleted;
        protected virtual void OnPresetDeleted(SimpleEventArgs e)
        {
            if ( PresetDeleted != null )
                PresetDeleted(this, e);
        }

        /// <summary>
        /// The args hold the new row index, a second value of 0 and the default name.
        /// </summary>
        public event StringEventHandler PresetAdded;
        protected virtual void OnPresetAdded(StringEventArgs e)
        {
            if ( PresetAdded != null )
                PresetAdded(this, e);
        }

        /// <summary>
        /// The first parameter is the preset number read from the row, or 0 when the row index is
        /// out of range.
        /// </summary>
        public event SimpleEventHandler PresetTest;
        protected virtual void OnPresetTest(SimpleEventArgs e)
        {
            if ( PresetTest != null )
                PresetTest(this, e);
        }

        /// <summary>
        /// By the time this event is raised, the Run button is already hidden and Stop is shown.
        /// </summary>
        public event EventHandler TourTest;
        protected virtual void OnTourTest(EventArgs e)
        {
            if ( TourTest != null )
                TourTest(this, e);
        }

        /// <summary>
        /// By the time this event is raised, Stop is already hidden and Run is shown.
        /// </summary>
        public event EventHandler TourStop;
        protected virtual void OnTourStop(EventArgs e)
        {
            if ( TourStop != null )
                TourStop(this, e);
        }

        /// <summary>
        /// Raised with a new, empty EventArgs rather than the button's args.
        /// </summary>
        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null )
                ButtonPattern(this, e);
        }

        /// <summary>
        /// Passes on the combo's args; GetPattern reads the current index.
        /// </summary>
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
                PatternChanged(this, e);
        }
        #endregion Public Delegates and Event Handlers

        #region Public Functions

        /// <summary>
        /// Returns the handle of the large video window; GetHeaderVideoWnd returns the one inside
        /// the camera selector strip.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return videoWnd.GetVideoWnd();
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// Counts tour rows, not the combo entries that AddPreset fills.
        /// </summary>
        public int GetTourPresetCount()
        {
            return List1.GetLineCount();
        }

        /// <summary>
        /// An out-of-range index returns 0. That is also the value a newly added row holds, so 0
        /// does not by itself mean the index was invalid.
        /// </summary>
        public int GetTourPresetNumber( int nIndex )
        {
            if ( ( nIndex < 0 ) || ( nIndex >= List1.GetLineCount() ) )
                return 0;

            int iPresetNo =  List1.GetLineValue( nIndex );

            return iPresetNo;
        }

        /// <summary>
        /// Clears the tour rows. ClearPresetList clears the list's combo entries instead.
        /// </summary>
        public void ClearTourPresetList()
        {
            List1.Clear();
        }

        /// <summary>
        /// Appends a row holding the preset number without raising PresetAdded, so the host can
        /// fill the list without being notified of its own rows.
        /// </summary>
        public void AddTourPreset( int nPresetNo )
        {
            List1.AddLineValue( nPresetNo );
        }

        public void ClearPresetList()
        {
            List1.ComboListClear();
        }

        /// <summary>
        /// Adds a name to the list's combo entries, which are separate from the rows added by
        /// AddTourPreset.
        /// </summary>
        public void AddPreset( string sName )
        {
            List1.ComboListAdd( sName );
        }

        /// <summary>
        /// The icon is narrowed to int. EmbeddedMode decides how the box is shown.
        /// </summary>
        public bool ShowMessageBox( string Title, string Description, long Icon )
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void SetCameraName( string sName )
        {
            videoWnd.CameraName = sName;
        }

        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        /// <summary>
        /// No range check is done here. The designer starts the combo at -1.
        /// </summary>
        public void SetPattern(int nIndex)
        {
            comboPattern.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Returns -1 until a pattern has been selected, because the designer sets the combo to -1.
        /// </summary>
        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        /// <summary>
        /// Any nonzero state counts as running.
        /// </summary>
        public void SetTestTourButtonState(int nState)
        {
            m_bTourRunning = (nState != 0);
            EnableControls();
        }

        public bool GetIntermediateStepsCheck()
        {
            return CheckIntermediateSteps.Checked;
        }

        public void SetIntermediateStepsCheck(bool bValue)
        {
            CheckIntermediateSteps.Checked = bValue;
        }

        /// <summary>
        /// Captions come from Captions\Tour.ini under the given path and are only applied when that
        /// file is found. Controls are matched by their Tag keys. The list header has no Tag, so it
        /// is read separately and falls back to "Preset".
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Tour.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                List1.Header = m_oIniFile.Read("LABELS", "LB_PRESET", "Preset");
            }
        }

        /// <summary>
        /// Because this calls EnableControls, it also resets Run and Stop from m_bTourRunning,
        /// which undoes a button swap that a click made but the host never confirmed.
        /// </summary>
        public void SetAsFixedCamera(bool bFixed)
        {
            m_bCameraFixed = bFixed;
            EnableControls();
        }

        /// <summary>
        /// Like SetAsFixedCamera, this refreshes every tour control, not only the refusal notice.
        /// </summary>
        public void EnablePtzAccess(bool bEnable)
        {
            m_bPtzEnabled = bEnable;
            EnableControls();
        }

        public void SetPresetMode(bool bUseHardwarePresets, int nMaxPresetCount)
        {
            // Intermediate steps are only selectable when hardware presets are not used.
            CheckIntermediateSteps.Enabled = ! bUseHardwarePresets;
        }
        #endregion Public Functions


        #region Passthrough on ConfigCameraSelector UserControl members

        /// <summary>
        /// The members in this region forward straight to the camera selector strip and keep no
        /// state here.
        /// </summary>
        public void SelectCamera( int nIndex )
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        /// <summary>
        /// The designer sets this to 16.
        /// </summary>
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

        #endregion Passthrough on ConfigCameraSelector UserControl members

        #region Event Handlers

        /// <summary>
        /// Forwards the selector's args unchanged to ButtonCamera.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        /// <summary>
        /// The button's args are passed on as the event's EventArgs, so handlers can cast them
        /// back.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }

        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // A new row starts with preset value 0 and the name "0".
            String sDefaultPresetName = Convert.ToString(0);
            
            List1.AddLineValue(0);
            // The new row is the last one, so with 3 rows before the add its index is 3.
            int nAddedLine = List1.GetLineCount() - 1;
            StringEventArgs ev = new StringEventArgs(nAddedLine, 0, sDefaultPresetName);
            // The host is told about the row before it becomes editable.
            OnPresetAdded(ev);
            
            List1.EnterEditable(nAddedLine);
        }

        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
	        int iDeleted = (int)e.nParam1;
            // The row is removed before PresetDeleted is raised, so handlers see the list without
            // it. nParam1 still carries the removed index.
            List1.DeleteLine(iDeleted);

            OnPresetDeleted(e);
        }

        private void List1_ButtonCustom1(object sender, SimpleEventArgs e)
        {
	        int iTested = (int)e.nParam1;
	        // The host receives the preset number, not the row index.
	        int iPresetNo = GetTourPresetNumber(iTested);
            SimpleEventArgs ev = new SimpleEventArgs(iPresetNo, 0);
            OnPresetTest(ev);
        }

        private void List1_ButtonUp(object sender, SimpleEventArgs e)
        {
            // Lines are swapped before SwitchOrder is raised, so handlers already see the new
            // order.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);

            OnSwitchOrder(e);
        }

        /// <summary>
        /// Follows the same flow as ButtonUp: the two given lines are swapped, then SwitchOrder is
        /// raised.
        /// </summary>
        private void List1_ButtonDown(object sender, SimpleEventArgs e)
        {
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);

            OnSwitchOrder(e);
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs ev = new EventArgs();
            OnButtonPattern(ev);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }

        private void BtnTourTest_ButtonClick(object sender, ButtonEventArgs e)
        {
            // This only swaps the buttons and leaves m_bTourRunning unchanged. The next
            // EnableControls call resets them from the flag unless the host calls
            // SetTestTourButtonState.
            BtnTourTest.Visible = false;
            BtnTourStop.Visible = true;
            EventArgs ev = new EventArgs();
            OnTourTest(ev);
        }

        private void BtnTourStop_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Mirrors the Run click: the buttons swap back at once, and m_bTourRunning stays set
            // until the host clears it through SetTestTourButtonState.
            BtnTourTest.Visible = true;
            BtnTourStop.Visible = false;
            EventArgs ev = new EventArgs();
            OnTourStop(ev);
        }

        #endregion Event Handlers

        #region Component Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. When disposing is false, managed
            // children are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelNoPtz = new System.Windows.Forms.Panel();
            this.lbPtzRefused = new System.Windows.Forms.Label();
            this.lbNoPtz = new System.Windows.Forms.Label();
            this.lbPresetOrdering = new GalraRo.VstLabelV02(this.components);
            this.CheckIntermediateSteps = new GalraRo.VstCheckBoxV01();
            this.BtnTourTest = new GalraRo.VstButtonV03();
            this.BtnPattern = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.comboPattern = new GalraRo.DorrezoComboBoxV03();
            this.List1 = new GalraRo.ConfigurableList();
            this.videoWnd = new GalraRo.VideoTitleWnd();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.configCameraSelector1 = new global::DialogInterface.ConfigCameraSelector();
            this.BtnTourStop = new GalraRo.VstButtonV03();
            this.panelNoPtz.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNoPtz
            // 
            this.panelNoPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelNoPtz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNoPtz.Controls.Add(this.lbPtzRefused);
            this.panelNoPtz.Controls.Add(this.lbNoPtz);
            this.panelNoPtz.Location = new System.Drawing.Point(24, 351);
            this.panelNoPtz.Name = "panelNoPtz";
            this.panelNoPtz.Size = new System.Drawing.Size(402, 308);
            this.panelNoPtz.TabIndex = 60;
            this.panelNoPtz.Visible = false;
            // 
            // lbPtzRefused
            // 
            this.lbPtzRefused.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzRefused.ForeColor = System.Drawing.Color.White;
            this.lbPtzRefused.Location = new System.Drawing.Point(15, 102);
            this.lbPtzRefused.Name = "lbPtzRefused";
            this.lbPtzRefused.Size = new System.Drawing.Size(369, 83);
            this.lbPtzRefused.TabIndex = 1;
            this.lbPtzRefused.Tag = "MSG_PTZ_REFUSED";
            this.lbPtzRefused.Text = "You do not have the permission to access the PTZ controls for this camera.";
            this.lbPtzRefused.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbNoPtz
            // 
            this.lbNoPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoPtz.ForeColor = System.Drawing.Color.White;
            this.lbNoPtz.Location = new System.Drawing.Point(15, 18);
            this.lbNoPtz.Name = "lbNoPtz";
            this.lbNoPtz.Size = new System.Drawing.Size(369, 83);
            this.lbNoPtz.TabIndex = 0;
            this.lbNoPtz.Tag = "MSG_NOT_PTZ";
            this.lbNoPtz.Text = "This camera is not a PTZ camera. You cannot define tours on this camera.";
            this.lbNoPtz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPresetOrdering
            // 
            this.lbPresetOrdering.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPresetOrdering.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPresetOrdering.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPresetOrdering.ForeColor = System.Drawing.Color.White;
            this.lbPresetOrdering.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPresetOrdering.Highlighted = false;
            this.lbPresetOrdering.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPresetOrdering.HotTracked = false;
            this.lbPresetOrdering.Location = new System.Drawing.Point(434, 128);
            this.lbPresetOrdering.Margin = new System.Windows.Forms.Padding(4);
            this.lbPresetOrdering.Name = "lbPresetOrdering";
            this.lbPresetOrdering.Size = new System.Drawing.Size(405, 21);
            this.lbPresetOrdering.TabIndex = 59;
            this.lbPresetOrdering.Tag = "LB_PRESET_ORDERING";
            this.lbPresetOrdering.Text = "Preset Ordering:";
            // 
            // CheckIntermediateSteps
            // 
            this.CheckIntermediateSteps.Alignment = 0;
            this.CheckIntermediateSteps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.CheckIntermediateSteps.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.CheckIntermediateSteps.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckIntermediateSteps.Highlighted = false;
            this.CheckIntermediateSteps.Location = new System.Drawing.Point(437, 442);
            this.CheckIntermediateSteps.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckIntermediateSteps.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckIntermediateSteps.Name = "CheckIntermediateSteps";
            this.CheckIntermediateSteps.RadioButtonMode = false;
            this.CheckIntermediateSteps.Size = new System.Drawing.Size(402, 22);
            this.CheckIntermediateSteps.TabIndex = 4;
            this.CheckIntermediateSteps.Tag = "BTN_CHECK_INTERMEDIATE";
            this.CheckIntermediateSteps.Text = "Use intermediate steps between presets";
            // 
            // BtnTourTest
            // 
            this.BtnTourTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTourTest.CustomInt1 = 0;
            this.BtnTourTest.CustomInt2 = 0;
            this.BtnTourTest.CustomInt3 = 0;
            this.BtnTourTest.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTourTest.FontUseCustom = false;
            this.BtnTourTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTourTest.Location = new System.Drawing.Point(437, 476);
            this.BtnTourTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTourTest.Name = "BtnTourTest";
            this.BtnTourTest.Size = new System.Drawing.Size(90, 38);
            this.BtnTourTest.TabIndex = 2;
            this.BtnTourTest.Tag = "BTN_RUN_TOUR";
            this.BtnTourTest.Text = "Run Tour";
            this.BtnTourTest.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnTourTest.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTourTest_ButtonClick);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPattern.CustomInt1 = 0;
            this.BtnPattern.CustomInt2 = 0;
            this.BtnPattern.CustomInt3 = 0;
            this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPattern.FontUseCustom = true;
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPattern.Location = new System.Drawing.Point(204, 110);
            this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(76, 32);
            this.BtnPattern.TabIndex = 1;
            this.BtnPattern.Tag = "BTN_EDIT_PATTERN";
            this.BtnPattern.Text = "Edit...";
            this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(654, 476);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 5;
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
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(749, 476);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // comboPattern
            // 
            this.comboPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboPattern.CheckBoxMode = false;
            this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.ForeColor = System.Drawing.Color.White;
            this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboPattern.Highlighted = false;
            this.comboPattern.ImageList = null;
            this.comboPattern.Location = new System.Drawing.Point(15, 112);
            this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.NoneString = "None";
            this.comboPattern.SelectedIndex = -1;
            this.comboPattern.Size = new System.Drawing.Size(185, 24);
            this.comboPattern.TabIndex = 0;
            this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // List1
            // 
            this.List1.AutoAdjustLastColWidth = true;
            this.List1.AutoHideScrollbar = false;
            this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.List1.BtnAddAsIcon = false;
            this.List1.BtnAddVisible = true;
            this.List1.BtnCustom1Visible = true;
            this.List1.BtnCustom2Visible = false;
            this.List1.BtnDeleteAsIcon = false;
            this.List1.BtnDeleteVisible = true;
            this.List1.BtnHorizontalPadding = 16;
            this.List1.BtnModifyVisible = false;
            this.List1.BtnUpDownVisible = true;
            this.List1.BtnVerticalPadding = 2;
            this.List1.ComboBoxMode = true;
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
            this.List1.Location = new System.Drawing.Point(437, 156);
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(402, 280);
            this.List1.TabIndex = 3;
            this.List1.TagBtnAdd = "BTN_ADD";
            this.List1.TagBtnCustom1 = "BTN_TEST_PRESET";
            this.List1.TagBtnCustom2 = "";
            this.List1.TagBtnDelete = "BTN_DELETE";
            this.List1.TagBtnModify = "";
            this.List1.TextBtnAdd = "Add";
            this.List1.TextBtnCustom1 = "Test";
            this.List1.TextBtnCustom2 = "Custom2";
            this.List1.TextBtnDelete = "Delete";
            this.List1.TextBtnModify = "Modify...";
            this.List1.ButtonDown += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDown);
            this.List1.ButtonCustom1 += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonCustom1);
            this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
            this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
            this.List1.ButtonUp += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonUp);
            // 
            // videoWnd
            // 
            this.videoWnd.ActionIconVisible = false;
            this.videoWnd.BackColor = System.Drawing.Color.Silver;
            this.videoWnd.CameraName = "Camera";
            this.videoWnd.CameraType = 1;
            this.videoWnd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd.IconToolTip = "";
            this.videoWnd.LabelLiveVisible = false;
            this.videoWnd.LabelTime = "";
            this.videoWnd.LabelTimeVisible = false;
            this.videoWnd.Location = new System.Drawing.Point(62, 204);
            this.videoWnd.MousePtzMode = 0;
            this.videoWnd.Name = "videoWnd";
            this.videoWnd.PlaybackIconNo = 0;
            this.videoWnd.PlaybackIconVisible = false;
            this.videoWnd.SelectionRectMode = 1;
            this.videoWnd.ServerName = "";
            this.videoWnd.Size = new System.Drawing.Size(316, 259);
            this.videoWnd.Speed = "25X";
            this.videoWnd.SpeedVisible = false;
            this.videoWnd.TabIndex = 5;
            this.videoWnd.TabStop = false;
            this.videoWnd.WarningIconVisible = false;
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(9, 151);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(386, 305);
            this.videoWndDecoration1.TabIndex = 4;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 1;
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(858, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 7;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Tour";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // BtnTourStop
            // 
            this.BtnTourStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTourStop.CustomInt1 = 0;
            this.BtnTourStop.CustomInt2 = 0;
            this.BtnTourStop.CustomInt3 = 0;
            this.BtnTourStop.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTourStop.FontUseCustom = false;
            this.BtnTourStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTourStop.Location = new System.Drawing.Point(437, 476);
            this.BtnTourStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTourStop.Name = "BtnTourStop";
            this.BtnTourStop.Size = new System.Drawing.Size(90, 38);
            this.BtnTourStop.TabIndex = 2;
            this.BtnTourStop.Tag = "BTN_STOP_TOUR";
            this.BtnTourStop.Text = "Stop Tour";
            this.BtnTourStop.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnTourStop.Visible = false;
            this.BtnTourStop.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTourStop_ButtonClick);
            // 
            // TourDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelNoPtz);
            this.Controls.Add(this.lbPresetOrdering);
            this.Controls.Add(this.BtnTourStop);
            this.Controls.Add(this.BtnTourTest);
            this.Controls.Add(this.CheckIntermediateSteps);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.List1);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.videoWnd);
            this.Controls.Add(this.videoWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TourDlg";
            this.Size = new System.Drawing.Size(870, 632);
            this.Load += new System.EventHandler(this.TourDlg_Load);
            this.panelNoPtz.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Load moves and resizes this window to sit over the inner area of videoWndDecoration1.
        /// </summary>
        private GalraRo.VideoTitleWnd videoWnd;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.ConfigurableList List1;
        private GalraRo.DorrezoComboBoxV03 comboPattern;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstButtonV03 BtnPattern;
        private GalraRo.VstButtonV03 BtnTourTest;
        /// <summary>
        /// Has the same location and TabIndex as BtnTourTest and starts hidden, so only one of the
        /// two shows at a time.
        /// </summary>
        private GalraRo.VstButtonV03 BtnTourStop;
        private GalraRo.VstCheckBoxV01 CheckIntermediateSteps;
        private GalraRo.VstLabelV02 lbPresetOrdering;
        /// <summary>
        /// Load moves this panel onto List1 and raises it above the list. It holds both notice
        /// labels.
        /// </summary>
        private Panel panelNoPtz;
        private Label lbNoPtz;
        /// <summary>
        /// Load gives this label the same location and size as lbNoPtz.
        /// </summary>
        private Label lbPtzRefused;

        #endregion Component Designer generated code
    }
}
