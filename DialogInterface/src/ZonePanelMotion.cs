/*
 * Panel for one motion-detection zone: the user picks a pattern from a combo box and, while
 * editing, sets two sliders from 0 to 100. User actions go out through three events, and the host
 * reads and writes values through the Get and Set methods. SetMotionDetectionLevels raises
 * m_bSettingLevels around its own slider writes, so the host never receives its own values back as
 * MotionLevelsChanged. On Load, the edit panel is lined up with the PTZ control, and then the base
 * EnableControls is called. LoadOemSkin can replace control captions from an ini file, matching
 * them by each control's Tag.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Zone panel of the motion detection type: a pattern, the camera position, and in editing
    /// mode the two levels of the motion detector (sensitivity and motion threshold, 0 to 100).
    /// </summary>
    public class ZonePanelMotion : ZonePanelPtz
    {
        #region Events

        public event SimpleEventHandler PatternChanged;
        /// <summary>
        /// The combo's own args are passed through unchanged, so the receiver gets whatever values
        /// the combo put in them.
        /// </summary>
        protected virtual void OnPatternChanged(SimpleEventArgs e) { if (PatternChanged != null) PatternChanged(this, e); }

        /// <summary>
        /// Both sliders report through this one event, and the args always carry both current
        /// values: sensitivity first, threshold second.
        /// </summary>
        public event SimpleEventHandler MotionLevelsChanged;
        protected virtual void OnMotionLevelsChanged(SimpleEventArgs e) { if (MotionLevelsChanged != null) MotionLevelsChanged(this, e); }

        /// <summary>
        /// Carries no data: the panel only tells the host that the pattern button was clicked.
        /// </summary>
        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e) { if (ButtonPattern != null) ButtonPattern(this, e); }

        #endregion

        /// <summary>
        /// Set while the host pushes levels, so that no MotionLevelsChanged goes back to it.
        /// </summary>
        private bool m_bSettingLevels = false;

        /// <summary>
        /// InitializeComponent also wires Load to ZonePanelMotion_Load, so the alignment done there
        /// happens when the control is first loaded.
        /// </summary>
        public ZonePanelMotion()
        {
            this.InitializeComponent();
        }

        private void ZonePanelMotion_Load(object sender, EventArgs e)
        {
            // Set before EnableControls is called, so that call runs with the panel already marked
            // as loaded.
            m_bLoaded = true;
            // The edit panel takes the place of the PTZ control.
            panelEdit.Top = ptzControl1.Top;
            EnableControls();
        }

        /// <summary>
        /// Open "Zone.ini" from a specific path, and add strings to theirs tags.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Captions are replaced only when m_oIniFile accepts the path, folder and file name,
            // so a failed open leaves the designer texts such as "Sensitivity:". Matching is by
            // Tag, for example LB_SENSIBILITY.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }

        #region Patterns

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            // A new empty EventArgs is created for every click.
            OnButtonPattern(new EventArgs());
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // No guard applies here, so an index set through SetPattern also reaches
            // PatternChanged if the combo raises SelectedIndexChanged for it.
            OnPatternChanged(e);
        }

        public void ClearPatternList()
        {
            // Empties the combo; entries added afterwards are numbered from the start again.
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            // Patterns are addressed by the combo's own indexes, so SetPattern and GetPattern only
            // make sense in the order the names were added.
            comboPattern.AddString(sName);
        }

        public void SetPattern(int nIndex)
        {
            // Unlike SetMotionDetectionLevels, nothing suppresses the event that this assignment
            // may trigger.
            comboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            // The designer starts the combo at -1, so -1 is returned while nothing is selected.
            return comboPattern.SelectedIndex;
        }

        #endregion

        #region Motion levels

        private void sliderSensibility_ValueChanged(object sender, SimpleEventArgs e)
        {
            // The args passed in are ignored; both current values are sent, so the host never
            // needs to know which slider moved.
            if (!m_bSettingLevels)
                OnMotionLevelsChanged(new SimpleEventArgs(sliderSensibility.Value, sliderMotionLevel.Value));
        }

        private void sliderMotionLevel_ValueChanged(object sender, SimpleEventArgs e)
        {
            // Same as for sensitivity: while the host is writing the levels, the guard keeps this
            // change from being reported back.
            if (!m_bSettingLevels)
                OnMotionLevelsChanged(new SimpleEventArgs(sliderSensibility.Value, sliderMotionLevel.Value));
        }

        /// <summary>
        /// Gets the sensitivity and the motion threshold.
        /// </summary>
        public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
        {
            // The parameters are ref rather than out, so the caller must assign both variables
            // before the call.
            nSensibility = sliderSensibility.Value;
            nMotionLevel = sliderMotionLevel.Value;
        }

        /// <summary>
        /// Sets the sensitivity and the motion threshold, each clamped to 0..100.
        /// </summary>
        public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
        {
            // Raised before both writes, so neither slider's ValueChanged reports the host's own
            // values back to it.
            m_bSettingLevels = true;
            // Clamped to match the sliders' Maximum of 100: 150 becomes 100 and -5 becomes 0.
            sliderSensibility.Value = GlobalTools.Clamp(nSensibility, 0, 100);
            sliderMotionLevel.Value = GlobalTools.Clamp(nMotionLevel, 0, 100);
            // Cleared after both writes, so later moves made by the user are reported again.
            m_bSettingLevels = false;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds only the two labels, which are built with this container; the other controls are
        /// disposed as children of the panel.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container exists only after InitializeComponent, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose disposes the child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Controls.Add sets the z-order: panelEdit is added before ptzControl1 and so
        /// lies in front of it wherever the two overlap. Layout is suspended while the controls are
        /// placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnPattern = new GalraRo.VstButtonV03();
            this.comboPattern = new GalraRo.DorrezoComboBoxV03();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnEdit = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.lbSensibility = new GalraRo.VstLabelV02(this.components);
            this.sliderSensibility = new GalraRo.VstSliderV01();
            this.lbMotionLevel = new GalraRo.VstLabelV02(this.components);
            this.sliderMotionLevel = new GalraRo.VstSliderV01();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPattern.Location = new System.Drawing.Point(178, 4);
            this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(36, 32);
            this.BtnPattern.TabIndex = 1;
            this.BtnPattern.Tag = "";
            this.BtnPattern.Text = "...";
            this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // comboPattern
            // 
            this.comboPattern.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.ForeColor = System.Drawing.Color.White;
            this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboPattern.Location = new System.Drawing.Point(9, 6);
            this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.NoneString = "None";
            this.comboPattern.SelectedIndex = -1;
            this.comboPattern.Size = new System.Drawing.Size(166, 24);
            this.comboPattern.TabIndex = 0;
            this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnBullseye.Location = new System.Drawing.Point(38, 42);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 2;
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
            this.BtnPtz.Location = new System.Drawing.Point(84, 42);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 3;
            this.BtnPtz.Tag = "BTN_PTZ";
            this.BtnPtz.Text = "Rel";
            this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEdit.Location = new System.Drawing.Point(130, 42);
            this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(44, 38);
            this.BtnEdit.TabIndex = 4;
            this.BtnEdit.Tag = "BTN_EDIT";
            this.BtnEdit.Text = "Edit";
            this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnEdit.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEdit_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(43, 91);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 192);
            this.ptzControl1.TabIndex = 5;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.lbSensibility);
            this.panelEdit.Controls.Add(this.sliderSensibility);
            this.panelEdit.Controls.Add(this.lbMotionLevel);
            this.panelEdit.Controls.Add(this.sliderMotionLevel);
            this.panelEdit.Location = new System.Drawing.Point(0, 91);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(227, 160);
            this.panelEdit.TabIndex = 6;
            // 
            // lbSensibility
            // 
            this.lbSensibility.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbSensibility.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSensibility.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSensibility.ForeColor = System.Drawing.Color.White;
            this.lbSensibility.Location = new System.Drawing.Point(9, 8);
            this.lbSensibility.Margin = new System.Windows.Forms.Padding(4);
            this.lbSensibility.Name = "lbSensibility";
            this.lbSensibility.Size = new System.Drawing.Size(205, 22);
            this.lbSensibility.TabIndex = 0;
            this.lbSensibility.Tag = "LB_SENSIBILITY";
            this.lbSensibility.Text = "Sensitivity:";
            // 
            // sliderSensibility
            // 
            this.sliderSensibility.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.sliderSensibility.Location = new System.Drawing.Point(9, 32);
            this.sliderSensibility.Maximum = 100;
            this.sliderSensibility.Name = "sliderSensibility";
            this.sliderSensibility.ShowCaption = true;
            this.sliderSensibility.Size = new System.Drawing.Size(205, 40);
            this.sliderSensibility.TabIndex = 1;
            this.sliderSensibility.Value = 50;
            this.sliderSensibility.ValueChanged += new VstPublicDelegates.SimpleEventHandler(this.sliderSensibility_ValueChanged);
            // 
            // lbMotionLevel
            // 
            this.lbMotionLevel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMotionLevel.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMotionLevel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMotionLevel.ForeColor = System.Drawing.Color.White;
            this.lbMotionLevel.Location = new System.Drawing.Point(9, 80);
            this.lbMotionLevel.Margin = new System.Windows.Forms.Padding(4);
            this.lbMotionLevel.Name = "lbMotionLevel";
            this.lbMotionLevel.Size = new System.Drawing.Size(205, 22);
            this.lbMotionLevel.TabIndex = 2;
            this.lbMotionLevel.Tag = "LB_MOTION_LEVEL";
            this.lbMotionLevel.Text = "Motion Threshold:";
            // 
            // sliderMotionLevel
            // 
            this.sliderMotionLevel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.sliderMotionLevel.Location = new System.Drawing.Point(9, 104);
            this.sliderMotionLevel.Maximum = 100;
            this.sliderMotionLevel.Name = "sliderMotionLevel";
            this.sliderMotionLevel.ShowCaption = true;
            this.sliderMotionLevel.Size = new System.Drawing.Size(205, 40);
            this.sliderMotionLevel.TabIndex = 3;
            this.sliderMotionLevel.Value = 50;
            this.sliderMotionLevel.ValueChanged += new VstPublicDelegates.SimpleEventHandler(this.sliderMotionLevel_ValueChanged);
            // 
            // ZonePanelMotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.BtnPattern);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelMotion";
            this.Size = new System.Drawing.Size(227, 587);
            this.Load += new System.EventHandler(this.ZonePanelMotion_Load);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstButtonV03 BtnPattern;
        private GalraRo.DorrezoComboBoxV03 comboPattern;
        private GalraRo.VstLabelV02 lbSensibility;
        /// <summary>
        /// Both sliders start at 50 with a Maximum of 100, the same range SetMotionDetectionLevels
        /// clamps to.
        /// </summary>
        private GalraRo.VstSliderV01 sliderSensibility;
        private GalraRo.VstLabelV02 lbMotionLevel;
        private GalraRo.VstSliderV01 sliderMotionLevel;
    }
}
