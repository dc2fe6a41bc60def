/*
 * Switches a camera side panel between three modes and re-raises its controls' input as events for
 * the host. The mode is held in m_bMenuMode together with ptzControl1.BullseyeMode. EnableControls
 * derives from them which button is pushed and which of ptzControl1 and panelMenu is visible.
 * Setters called before the Load event only store state; CameraPanel_Load sets m_bLoaded, aligns
 * the two areas and applies the state once, and later setter calls apply it at once. PTZ input
 * from ptzControl1 and every menu, lens and reset click are passed on with the panel as sender.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Side panel of the camera page. Its three mode buttons choose between absolute positioning
    /// (bullseye), relative PTZ (rosette) and the camera's on-screen menu, whose keys, lens
    /// controls and reset button are raised as events for the host to send to the camera.
    /// </summary>
    public class CameraPanel : UserControl
    {
        #region Events
        /// <summary>
        /// The four PTZ events are re-raised from ptzControl1's events with the same arguments and
        /// the panel as sender.
        /// </summary>
        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e) { if (PtzStart != null) PtzStart(this, e); }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) { if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e); }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e) { if (ZoomSliderChanged != null) ZoomSliderChanged(this, e); }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e) { if (PtzStop != null) PtzStop(this, e); }

        /// <summary>
        /// Raised by both the Abs and the Rel button, after the new mode is already set and shown.
        /// </summary>
        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e) { if (ButtonPositionning != null) ButtonPositionning(this, e); }

        /// <summary>
        /// Raised after the panel has switched to the menu keys.
        /// </summary>
        public event EventHandler ButtonMenu;
        protected virtual void OnButtonMenu(EventArgs e) { if (ButtonMenu != null) ButtonMenu(this, e); }

        /// <summary>
        /// ButtonShow through ButtonReset fire straight from the matching panelMenu button's click,
        /// passing that click's arguments on as EventArgs.
        /// </summary>
        public event EventHandler ButtonShow;
        protected virtual void OnButtonShow(EventArgs e) { if (ButtonShow != null) ButtonShow(this, e); }

        public event EventHandler ButtonHide;
        protected virtual void OnButtonHide(EventArgs e) { if (ButtonHide != null) ButtonHide(this, e); }

        public event EventHandler ButtonUp;
        protected virtual void OnButtonUp(EventArgs e) { if (ButtonUp != null) ButtonUp(this, e); }

        public event EventHandler ButtonLeft;
        protected virtual void OnButtonLeft(EventArgs e) { if (ButtonLeft != null) ButtonLeft(this, e); }

        public event EventHandler ButtonOk;
        protected virtual void OnButtonOk(EventArgs e) { if (ButtonOk != null) ButtonOk(this, e); }

        public event EventHandler ButtonRight;
        protected virtual void OnButtonRight(EventArgs e) { if (ButtonRight != null) ButtonRight(this, e); }

        public event EventHandler ButtonDown;
        protected virtual void OnButtonDown(EventArgs e) { if (ButtonDown != null) ButtonDown(this, e); }

        public event EventHandler ButtonEnter;
        protected virtual void OnButtonEnter(EventArgs e) { if (ButtonEnter != null) ButtonEnter(this, e); }

        public event EventHandler ButtonEsc;
        protected virtual void OnButtonEsc(EventArgs e) { if (ButtonEsc != null) ButtonEsc(this, e); }

        public event EventHandler ButtonPlus;
        protected virtual void OnButtonPlus(EventArgs e) { if (ButtonPlus != null) ButtonPlus(this, e); }

        public event EventHandler ButtonMinus;
        protected virtual void OnButtonMinus(EventArgs e) { if (ButtonMinus != null) ButtonMinus(this, e); }

        public event EventHandler ButtonIrisOpen;
        protected virtual void OnButtonIrisOpen(EventArgs e) { if (ButtonIrisOpen != null) ButtonIrisOpen(this, e); }

        public event EventHandler ButtonIrisClose;
        protected virtual void OnButtonIrisClose(EventArgs e) { if (ButtonIrisClose != null) ButtonIrisClose(this, e); }

        public event EventHandler ButtonFocusNear;
        protected virtual void OnButtonFocusNear(EventArgs e) { if (ButtonFocusNear != null) ButtonFocusNear(this, e); }

        public event EventHandler ButtonFocusFar;
        protected virtual void OnButtonFocusFar(EventArgs e) { if (ButtonFocusFar != null) ButtonFocusFar(this, e); }

        public event EventHandler ButtonReset;
        protected virtual void OnButtonReset(EventArgs e) { if (ButtonReset != null) ButtonReset(this, e); }

        #endregion

        /// <summary>
        /// The setters only store their state before Load; Load applies it.
        /// </summary>
        private bool m_bLoaded = false;
        private bool m_bMenuMode = false;     // true=on-screen menu keys / false=positioning
        /// <summary>
        /// When true, the three mode buttons are hidden; it is assigned only in SetAsFixedCamera.
        /// </summary>
        private bool m_bFixedCamera = false;
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public CameraPanel()
        {
            InitializeComponent();
        }

        private void CameraPanel_Load(object sender, EventArgs e)
        {
            // Set first, so that setters called from now on apply their state at once.
            m_bLoaded = true;
            // The menu keys take the place of the PTZ control; EnableControls shows one of them.
            panelMenu.Top = ptzControl1.Top;
            // EnableControls runs here for the first time, so settings made before Load, such as
            // SetAsFixedCamera, take effect now.
            EnableControls();
        }

        /// <summary>
        /// Derives every visible state from m_bMenuMode, m_bFixedCamera and
        /// ptzControl1.BullseyeMode; callers change those first and then call this.
        /// </summary>
        private void EnableControls()
        {
            // Exactly one mode button is pushed. For example, menu mode false with BullseyeMode
            // true pushes only Abs, and menu mode true pushes only Menu, whatever BullseyeMode
            // holds.
            BtnBullseye.Pushed = !m_bMenuMode && ptzControl1.BullseyeMode;
            BtnPtz.Pushed = !m_bMenuMode && !ptzControl1.BullseyeMode;
            BtnMenu.Pushed = m_bMenuMode;

            // A fixed camera has nothing to aim: the mode buttons are hidden and the menu stays.
            BtnBullseye.Visible = !m_bFixedCamera;
            BtnPtz.Visible = !m_bFixedCamera;
            BtnMenu.Visible = !m_bFixedCamera;
            // After Load, ptzControl1 and panelMenu share the same Top, and exactly one of them is
            // shown there.
            ptzControl1.Visible = !m_bMenuMode;
            panelMenu.Visible = m_bMenuMode;
        }

        #region Public methods

        /// <summary>
        /// Open "Camera.ini" from a specific path, and add strings to theirs tags.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // If the captions file cannot be set, the designer texts stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Camera.ini"))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }

        /// <summary>
        /// True while the on-screen menu keys are shown instead of the PTZ control.
        /// </summary>
        public bool GetMenuMode()
        {
            return m_bMenuMode;
        }

        /// <summary>
        /// A fixed camera switches the panel to the menu keys. Passing false later keeps the mode
        /// the panel is in.
        /// </summary>
        public void SetAsFixedCamera(bool bFixed)
        {
            // Fixing forces menu mode, because the mode buttons that could leave it are hidden.
            m_bFixedCamera = bFixed;
            if (m_bFixedCamera)
                m_bMenuMode = true;
            // Before Load the state is only stored; CameraPanel_Load applies it.
            if (m_bLoaded)
                EnableControls();
        }

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            // Passed straight to ptzControl1; the panel keeps no copy of the flags.
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
        }

        public void SetZoomLevel(int nPos)
        {
            // The zoom value is held only by ptzControl1, whose designer default is 50, and
            // GetZoomLevel reads it back from there.
            ptzControl1.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            return ptzControl1.ZoomLevel;
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            // Both absolute setters forward to ptzControl1, and neither one changes the panel's
            // mode.
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        #endregion

        #region Button events

        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BullseyeMode is set before EnableControls, because EnableControls reads it to choose
            // the pushed button.
            ptzControl1.BullseyeMode = true;
            m_bMenuMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Same steps as the Abs button but with BullseyeMode false, so Rel ends up pushed.
            ptzControl1.BullseyeMode = false;
            m_bMenuMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        private void BtnMenu_ButtonClick(object sender, ButtonEventArgs e)
        {
            // ptzControl1.BullseyeMode is left untouched here. Abs and Rel both set it when the
            // panel leaves menu mode.
            m_bMenuMode = true;
            EnableControls();
            OnButtonMenu(new EventArgs());
        }

        /// <summary>
        /// The menu, lens and reset handlers do not check the mode, though their buttons are
        /// visible only while panelMenu is shown.
        /// </summary>
        private void BtnShow_ButtonClick(object sender, ButtonEventArgs e) { OnButtonShow(e); }

        private void BtnHide_ButtonClick(object sender, ButtonEventArgs e) { OnButtonHide(e); }

        private void BtnUp_ButtonClick(object sender, ButtonEventArgs e) { OnButtonUp(e); }

        private void BtnLeft_ButtonClick(object sender, ButtonEventArgs e) { OnButtonLeft(e); }

        private void BtnOk_ButtonClick(object sender, ButtonEventArgs e) { OnButtonOk(e); }

        private void BtnRight_ButtonClick(object sender, ButtonEventArgs e) { OnButtonRight(e); }

        private void BtnDown_ButtonClick(object sender, ButtonEventArgs e) { OnButtonDown(e); }

        private void BtnEnter_ButtonClick(object sender, ButtonEventArgs e) { OnButtonEnter(e); }

        private void BtnEsc_ButtonClick(object sender, ButtonEventArgs e) { OnButtonEsc(e); }

        private void BtnPlus_ButtonClick(object sender, ButtonEventArgs e) { OnButtonPlus(e); }

        private void BtnMinus_ButtonClick(object sender, ButtonEventArgs e) { OnButtonMinus(e); }

        private void BtnIrisOpen_ButtonClick(object sender, ButtonEventArgs e) { OnButtonIrisOpen(e); }

        private void BtnIrisClose_ButtonClick(object sender, ButtonEventArgs e) { OnButtonIrisClose(e); }

        private void BtnFocusNear_ButtonClick(object sender, ButtonEventArgs e) { OnButtonFocusNear(e); }

        private void BtnFocusFar_ButtonClick(object sender, ButtonEventArgs e) { OnButtonFocusFar(e); }

        private void BtnReset_ButtonClick(object sender, ButtonEventArgs e) { OnButtonReset(e); }

        /// <summary>
        /// ptzControl1's arguments pass through unchanged.
        /// </summary>
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e) { OnPtzStart(e); }

        private void ptzControl1_PtzStop(object sender, EventArgs e) { OnPtzStop(e); }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e) { OnPtzAbsolutePositionning(e); }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e) { OnZoomSliderChanged(e); }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Left null, since nothing created in InitializeComponent is put into it; Dispose skips it
        /// while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Neither ptzControl1 nor panelMenu is hidden here, and they overlap: panelMenu spans 0 to
        /// 213 across and 50 to 414 down, ptzControl1 38 to 175 and 50 to 242. Both therefore show
        /// until Load calls EnableControls. The mode buttons are 44 wide at left 38, 84 and 130,
        /// two pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnMenu = new GalraRo.VstButtonV03();
            this.BtnShow = new GalraRo.VstButtonV03();
            this.BtnHide = new GalraRo.VstButtonV03();
            this.BtnUp = new GalraRo.VstButtonV03();
            this.BtnLeft = new GalraRo.VstButtonV03();
            this.BtnOk = new GalraRo.VstButtonV03();
            this.BtnRight = new GalraRo.VstButtonV03();
            this.BtnDown = new GalraRo.VstButtonV03();
            this.BtnEnter = new GalraRo.VstButtonV03();
            this.BtnEsc = new GalraRo.VstButtonV03();
            this.BtnPlus = new GalraRo.VstButtonV03();
            this.BtnMinus = new GalraRo.VstButtonV03();
            this.BtnIrisOpen = new GalraRo.VstButtonV03();
            this.BtnIrisClose = new GalraRo.VstButtonV03();
            this.BtnFocusNear = new GalraRo.VstButtonV03();
            this.BtnFocusFar = new GalraRo.VstButtonV03();
            this.BtnReset = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnBullseye.Location = new System.Drawing.Point(38, 4);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 0;
            this.BtnBullseye.Tag = "BTN_BULLSEYE";
            this.BtnBullseye.Text = "Abs";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPtz.Location = new System.Drawing.Point(84, 4);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 1;
            this.BtnPtz.Tag = "BTN_PTZ";
            this.BtnPtz.Text = "Rel";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnMenu
            // 
            this.BtnMenu.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMenu.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnMenu.Location = new System.Drawing.Point(130, 4);
            this.BtnMenu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnMenu.Name = "BtnMenu";
            this.BtnMenu.PushMode = true;
            this.BtnMenu.Size = new System.Drawing.Size(44, 38);
            this.BtnMenu.TabIndex = 2;
            this.BtnMenu.Tag = "BTN_MENU";
            this.BtnMenu.Text = "Menu";
            this.BtnMenu.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMenu.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnMenu_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(38, 50);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 192);
            this.ptzControl1.TabIndex = 3;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.BtnShow);
            this.panelMenu.Controls.Add(this.BtnHide);
            this.panelMenu.Controls.Add(this.BtnUp);
            this.panelMenu.Controls.Add(this.BtnLeft);
            this.panelMenu.Controls.Add(this.BtnOk);
            this.panelMenu.Controls.Add(this.BtnRight);
            this.panelMenu.Controls.Add(this.BtnDown);
            this.panelMenu.Controls.Add(this.BtnEnter);
            this.panelMenu.Controls.Add(this.BtnEsc);
            this.panelMenu.Controls.Add(this.BtnPlus);
            this.panelMenu.Controls.Add(this.BtnMinus);
            this.panelMenu.Controls.Add(this.BtnIrisOpen);
            this.panelMenu.Controls.Add(this.BtnIrisClose);
            this.panelMenu.Controls.Add(this.BtnFocusNear);
            this.panelMenu.Controls.Add(this.BtnFocusFar);
            this.panelMenu.Controls.Add(this.BtnReset);
            this.panelMenu.Location = new System.Drawing.Point(0, 50);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(213, 364);
            this.panelMenu.TabIndex = 4;
            // 
            // BtnShow
            // 
            this.BtnShow.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnShow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnShow.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnShow.Location = new System.Drawing.Point(8, 4);
            this.BtnShow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnShow.Name = "BtnShow";
            this.BtnShow.Size = new System.Drawing.Size(96, 34);
            this.BtnShow.TabIndex = 0;
            this.BtnShow.Tag = "BTN_MENU_SHOW";
            this.BtnShow.Text = "Show Menu";
            this.BtnShow.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnShow.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnShow_ButtonClick);
            // 
            // BtnHide
            // 
            this.BtnHide.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnHide.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnHide.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnHide.Location = new System.Drawing.Point(108, 4);
            this.BtnHide.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnHide.Name = "BtnHide";
            this.BtnHide.Size = new System.Drawing.Size(96, 34);
            this.BtnHide.TabIndex = 1;
            this.BtnHide.Tag = "BTN_MENU_HIDE";
            this.BtnHide.Text = "Hide Menu";
            this.BtnHide.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnHide.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnHide_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnUp.Location = new System.Drawing.Point(76, 44);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(60, 34);
            this.BtnUp.TabIndex = 2;
            this.BtnUp.Tag = "BTN_MENU_UP";
            this.BtnUp.Text = "Up";
            this.BtnUp.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLeft.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnLeft.Location = new System.Drawing.Point(8, 82);
            this.BtnLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Size = new System.Drawing.Size(60, 34);
            this.BtnLeft.TabIndex = 3;
            this.BtnLeft.Tag = "BTN_MENU_LEFT";
            this.BtnLeft.Text = "Left";
            this.BtnLeft.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnLeft.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnLeft_ButtonClick);
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOk.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnOk.Location = new System.Drawing.Point(76, 82);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(60, 34);
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Tag = "BTN_MENU_OK";
            this.BtnOk.Text = "OK";
            this.BtnOk.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnOk.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnOk_ButtonClick);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRight.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnRight.Location = new System.Drawing.Point(144, 82);
            this.BtnRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Size = new System.Drawing.Size(60, 34);
            this.BtnRight.TabIndex = 5;
            this.BtnRight.Tag = "BTN_MENU_RIGHT";
            this.BtnRight.Text = "Right";
            this.BtnRight.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnRight.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnRight_ButtonClick);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDown.Location = new System.Drawing.Point(76, 120);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(60, 34);
            this.BtnDown.TabIndex = 6;
            this.BtnDown.Tag = "BTN_MENU_DOWN";
            this.BtnDown.Text = "Down";
            this.BtnDown.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDown.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnEnter
            // 
            this.BtnEnter.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnEnter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEnter.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEnter.Location = new System.Drawing.Point(8, 162);
            this.BtnEnter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Size = new System.Drawing.Size(96, 34);
            this.BtnEnter.TabIndex = 7;
            this.BtnEnter.Tag = "BTN_MENU_ENTER";
            this.BtnEnter.Text = "Enter";
            this.BtnEnter.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEnter.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEnter_ButtonClick);
            // 
            // BtnEsc
            // 
            this.BtnEsc.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnEsc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEsc.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEsc.Location = new System.Drawing.Point(108, 162);
            this.BtnEsc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEsc.Name = "BtnEsc";
            this.BtnEsc.Size = new System.Drawing.Size(96, 34);
            this.BtnEsc.TabIndex = 8;
            this.BtnEsc.Tag = "BTN_MENU_ESC";
            this.BtnEsc.Text = "Esc";
            this.BtnEsc.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEsc.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEsc_ButtonClick);
            // 
            // BtnPlus
            // 
            this.BtnPlus.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPlus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPlus.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPlus.Location = new System.Drawing.Point(8, 200);
            this.BtnPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPlus.Name = "BtnPlus";
            this.BtnPlus.Size = new System.Drawing.Size(96, 34);
            this.BtnPlus.TabIndex = 9;
            this.BtnPlus.Tag = "BTN_MENU_PLUS";
            this.BtnPlus.Text = "+";
            this.BtnPlus.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPlus.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPlus_ButtonClick);
            // 
            // BtnMinus
            // 
            this.BtnMinus.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnMinus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMinus.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnMinus.Location = new System.Drawing.Point(108, 200);
            this.BtnMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnMinus.Name = "BtnMinus";
            this.BtnMinus.Size = new System.Drawing.Size(96, 34);
            this.BtnMinus.TabIndex = 10;
            this.BtnMinus.Tag = "BTN_MENU_MINUS";
            this.BtnMinus.Text = "-";
            this.BtnMinus.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMinus.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnMinus_ButtonClick);
            // 
            // BtnIrisOpen
            // 
            this.BtnIrisOpen.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnIrisOpen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnIrisOpen.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnIrisOpen.Location = new System.Drawing.Point(8, 242);
            this.BtnIrisOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnIrisOpen.Name = "BtnIrisOpen";
            this.BtnIrisOpen.Size = new System.Drawing.Size(96, 34);
            this.BtnIrisOpen.TabIndex = 11;
            this.BtnIrisOpen.Tag = "BTN_IRIS_OPEN";
            this.BtnIrisOpen.Text = "Iris Open";
            this.BtnIrisOpen.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnIrisOpen.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnIrisOpen_ButtonClick);
            // 
            // BtnIrisClose
            // 
            this.BtnIrisClose.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnIrisClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnIrisClose.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnIrisClose.Location = new System.Drawing.Point(108, 242);
            this.BtnIrisClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnIrisClose.Name = "BtnIrisClose";
            this.BtnIrisClose.Size = new System.Drawing.Size(96, 34);
            this.BtnIrisClose.TabIndex = 12;
            this.BtnIrisClose.Tag = "BTN_IRIS_CLOSE";
            this.BtnIrisClose.Text = "Iris Close";
            this.BtnIrisClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnIrisClose.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnIrisClose_ButtonClick);
            // 
            // BtnFocusNear
            // 
            this.BtnFocusNear.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnFocusNear.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFocusNear.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnFocusNear.Location = new System.Drawing.Point(8, 280);
            this.BtnFocusNear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFocusNear.Name = "BtnFocusNear";
            this.BtnFocusNear.Size = new System.Drawing.Size(96, 34);
            this.BtnFocusNear.TabIndex = 13;
            this.BtnFocusNear.Tag = "BTN_FOCUS_NEAR";
            this.BtnFocusNear.Text = "Focus Near";
            this.BtnFocusNear.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnFocusNear.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnFocusNear_ButtonClick);
            // 
            // BtnFocusFar
            // 
            this.BtnFocusFar.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnFocusFar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFocusFar.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnFocusFar.Location = new System.Drawing.Point(108, 280);
            this.BtnFocusFar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFocusFar.Name = "BtnFocusFar";
            this.BtnFocusFar.Size = new System.Drawing.Size(96, 34);
            this.BtnFocusFar.TabIndex = 14;
            this.BtnFocusFar.Tag = "BTN_FOCUS_FAR";
            this.BtnFocusFar.Text = "Focus Far";
            this.BtnFocusFar.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnFocusFar.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnFocusFar_ButtonClick);
            // 
            // BtnReset
            // 
            this.BtnReset.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnReset.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnReset.Location = new System.Drawing.Point(8, 322);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(196, 34);
            this.BtnReset.TabIndex = 15;
            this.BtnReset.Tag = "BTN_RESET_CAMERA";
            this.BtnReset.Text = "Reset Camera";
            this.BtnReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnReset.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnReset_ButtonClick);
            // 
            // CameraPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.BtnMenu);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CameraPanel";
            this.Size = new System.Drawing.Size(213, 473);
            this.Load += new System.EventHandler(this.CameraPanel_Load);
            this.panelMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Abs, Rel and Menu mode buttons in push mode; EnableControls decides which of them is
        /// pushed.
        /// </summary>
        private GalraRo.VstButtonV03 BtnBullseye;
        private GalraRo.VstButtonV03 BtnPtz;
        private GalraRo.VstButtonV03 BtnMenu;
        /// <summary>
        /// BtnShow through BtnReset sit inside panelMenu, so they show and hide with it.
        /// </summary>
        private GalraRo.VstButtonV03 BtnShow;
        private GalraRo.VstButtonV03 BtnHide;
        private GalraRo.VstButtonV03 BtnUp;
        private GalraRo.VstButtonV03 BtnLeft;
        private GalraRo.VstButtonV03 BtnOk;
        private GalraRo.VstButtonV03 BtnRight;
        private GalraRo.VstButtonV03 BtnDown;
        private GalraRo.VstButtonV03 BtnEnter;
        private GalraRo.VstButtonV03 BtnEsc;
        private GalraRo.VstButtonV03 BtnPlus;
        private GalraRo.VstButtonV03 BtnMinus;
        private GalraRo.VstButtonV03 BtnIrisOpen;
        private GalraRo.VstButtonV03 BtnIrisClose;
        private GalraRo.VstButtonV03 BtnFocusNear;
        private GalraRo.VstButtonV03 BtnFocusFar;
        private GalraRo.VstButtonV03 BtnReset;
        /// <summary>
        /// Starts in bullseye mode with zoom 50, as set in InitializeComponent.
        /// </summary>
        private GalraRo.PtzControl ptzControl1;
        private System.Windows.Forms.Panel panelMenu;
    }
}
