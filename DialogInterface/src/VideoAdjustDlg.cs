/*
 * Shows a video window beside a group of pattern, brightness, contrast and saturation controls,
 * and turns every user action into an event for the host. The host fills the pattern list with
 * ClearPatternList, AddPattern and SetPattern. It reads or writes the sliders through the
 * Brightness, Contrast and Saturation properties, and takes a window handle from GetVideoWnd.
 * Slider and list handlers forward the control's current value, while the Default button writes
 * fixed values and raises the change events itself. Captions can be replaced from an ini file
 * through LoadOemSkin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstPublicDelegates;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Video adjustment page: a live window and the brightness, contrast and saturation sliders
    /// (0-100) of the selected pattern. Each move of a slider is reported at once so the host can
    /// send it to the camera; the values are read back on ButtonAccept.
    /// </summary>
    public class VideoAdjustDlg : UserControl
    {
        #region Events
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null) ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }

        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null) ButtonPattern(this, e);
        }

        /// <summary>
        /// The first argument of the SimpleEventArgs is the slider's new position and the second is
        /// always 0; ContrastChanged and SaturationChanged have the same shape.
        /// </summary>
        public event SimpleEventHandler BrightnessChanged;
        protected virtual void OnBrightnessChanged(SimpleEventArgs e)
        {
            if (BrightnessChanged != null) BrightnessChanged(this, e);
        }

        public event SimpleEventHandler ContrastChanged;
        protected virtual void OnContrastChanged(SimpleEventArgs e)
        {
            if (ContrastChanged != null) ContrastChanged(this, e);
        }

        public event SimpleEventHandler SaturationChanged;
        protected virtual void OnSaturationChanged(SimpleEventArgs e)
        {
            if (SaturationChanged != null) SaturationChanged(this, e);
        }

        /// <summary>
        /// Carries the list's SelectedIndex as the first argument and 0 as the second.
        /// </summary>
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null) PatternChanged(this, e);
        }
        #endregion

        #region Local Variables
        private const int DEFAULT_BRIGHTNESS = 50;
        private const int DEFAULT_CONTRAST = 50;
        private const int DEFAULT_SATURATION = 75;

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Forwarded to MsgBox.ShowModal by ShowMessageBox; it stays true until the host sets
        /// EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Created in the field initializer, which runs before the constructor body, so it already
        /// exists when InitializeComponent hands it to the four labels; Dispose releases it.
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VideoTitleWnd videoWnd;
        private VstGroupBoxV01 groupAdjust;
        private VstLabelV02 lbPattern;
        private DorrezoComboBoxV03 comboPattern;
        private VstButtonV03 BtnPattern;
        private VstLabelV02 lbBrightness;
        private VstSliderV01 SliderBrightness;
        private VstLabelV02 lbContrast;
        private VstSliderV01 SliderContrast;
        private VstLabelV02 lbSaturation;
        private VstSliderV01 SliderSaturation;
        private VstButtonV03 BtnDefault;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        #endregion

        public VideoAdjustDlg()
        {
            InitializeComponent();
        }

        #region Properties and host calls
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Set by the host the values raise no event; only the user's moves do.
        /// </summary>
        public int Brightness
        {
            get { return SliderBrightness.Value; }
            set { SliderBrightness.Value = value; }
        }

        public int Contrast
        {
            get { return SliderContrast.Value; }
            set { SliderContrast.Value = value; }
        }

        public int Saturation
        {
            get { return SliderSaturation.Value; }
            set { SliderSaturation.Value = value; }
        }

        /// <summary>
        /// Passes through the handle that the embedded videoWnd reports; this class does nothing
        /// else with that window.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return videoWnd.GetVideoWnd();
        }

        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        public void SetPattern(int nIndex)
        {
            // Indexes outside 0 to GetCount()-1 are ignored, so with three patterns SetPattern(3)
            // or SetPattern(-1) leaves the current selection as it was.
            if (nIndex >= 0 && nIndex < comboPattern.GetCount()) comboPattern.SelectedIndex = nIndex;
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The cast narrows Icon to int, which keeps only its low 32 bits in the default
            // unchecked context; the result of MsgBox.ShowModal is returned unchanged.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath)
        {
            // If SetNewPathAndFileName returns false, nothing is loaded and every control keeps
            // the text set in InitializeComponent.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "VideoAdjust.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }
        #endregion

        #region Event handlers
        private void SliderBrightness_ValueChanged(object sender, SimpleEventArgs e)
        {
            // Reads the slider's Value instead of the incoming arguments, so the event always
            // carries the position the slider now holds.
            OnBrightnessChanged(new SimpleEventArgs(SliderBrightness.Value, 0));
        }

        private void SliderContrast_ValueChanged(object sender, SimpleEventArgs e)
        {
            OnContrastChanged(new SimpleEventArgs(SliderContrast.Value, 0));
        }

        private void SliderSaturation_ValueChanged(object sender, SimpleEventArgs e)
        {
            OnSaturationChanged(new SimpleEventArgs(SliderSaturation.Value, 0));
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(new SimpleEventArgs(comboPattern.SelectedIndex, 0));
        }

        /// <summary>
        /// Back to the factory values, each sent to the camera as a user's move would be.
        /// </summary>
        private void BtnDefault_ButtonClick(object sender, ButtonEventArgs e)
        {
            // All three sliders are set before any event is raised, so a handler of the first
            // event that reads Contrast or Saturation already sees the defaults: BrightnessChanged
            // arrives with 50 while Saturation already reads 75.
            SliderBrightness.Value = DEFAULT_BRIGHTNESS;
            SliderContrast.Value = DEFAULT_CONTRAST;
            SliderSaturation.Value = DEFAULT_SATURATION;
            OnBrightnessChanged(new SimpleEventArgs(DEFAULT_BRIGHTNESS, 0));
            OnContrastChanged(new SimpleEventArgs(DEFAULT_CONTRAST, 0));
            OnSaturationChanged(new SimpleEventArgs(DEFAULT_SATURATION, 0));
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonPattern(e);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the four labels built with it; the other child controls are
            // released by base.Dispose, which disposes the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Gives every button the same look: a fixed height of 38, a grey face and a bold Tahoma
        /// caption, with only position, width and captions varying per call.
        /// </summary>
        private static void SetupButton(VstButtonV03 oButton, string sName, string sTag, string sText, int nLeft, int nTop, int nWidth)
        {
            oButton.BackColor = Color.FromArgb(115, 115, 115);
            oButton.ForeColor = Color.FromArgb(224, 224, 224);
            oButton.Location = new Point(nLeft, nTop);
            oButton.Name = sName;
            oButton.Size = new Size(nWidth, 38);
            oButton.Tag = sTag;
            oButton.Text = sText;
            oButton.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
        }

        private static void SetupLabel(VstLabelV02 oLabel, string sName, string sTag, string sText, int nLeft, int nTop, int nWidth)
        {
            oLabel.BackColor = Color.FromArgb(99, 99, 99);
            oLabel.ForeColor = Color.White;
            oLabel.Location = new Point(nLeft, nTop);
            oLabel.Name = sName;
            oLabel.Size = new Size(nWidth, 22);
            oLabel.Tag = sTag;
            oLabel.Text = sText;
        }

        /// <summary>
        /// Only Maximum is set here, so the lower end of each slider is whatever VstSliderV01
        /// starts with.
        /// </summary>
        private static void SetupSlider(VstSliderV01 oSlider, string sName, int nLeft, int nTop)
        {
            oSlider.Location = new Point(nLeft, nTop);
            oSlider.Maximum = 100;
            oSlider.Name = sName;
            oSlider.Size = new Size(220, 40);
        }

        /// <summary>
        /// Places videoWnd at 4,4 (352 by 290) and groupAdjust from x=362 with width 344, so the
        /// group ends at 706, inside the 710-wide control. Accept and Cancel sit below the group at
        /// y=262, outside it, with Cancel at 616+90 also ending at 706. Each handler is attached
        /// after its control's properties are set, and layout stays suspended for the whole build.
        /// </summary>
        private void InitializeComponent()
        {
            this.videoWnd = new VideoTitleWnd();
            this.groupAdjust = new VstGroupBoxV01();
            this.lbPattern = new VstLabelV02(this.components);
            this.comboPattern = new DorrezoComboBoxV03();
            this.BtnPattern = new VstButtonV03();
            this.lbBrightness = new VstLabelV02(this.components);
            this.SliderBrightness = new VstSliderV01();
            this.lbContrast = new VstLabelV02(this.components);
            this.SliderContrast = new VstSliderV01();
            this.lbSaturation = new VstLabelV02(this.components);
            this.SliderSaturation = new VstSliderV01();
            this.BtnDefault = new VstButtonV03();
            this.BtnAccept = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupAdjust.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoWnd
            // 
            this.videoWnd.Location = new Point(4, 4);
            this.videoWnd.Name = "videoWnd";
            this.videoWnd.Size = new Size(352, 290);
            // 
            // groupAdjust
            // 
            this.groupAdjust.BackColor = Color.FromArgb(99, 99, 99);
            this.groupAdjust.ForeColor = Color.White;
            this.groupAdjust.Controls.Add(this.lbPattern);
            this.groupAdjust.Controls.Add(this.comboPattern);
            this.groupAdjust.Controls.Add(this.BtnPattern);
            this.groupAdjust.Controls.Add(this.lbBrightness);
            this.groupAdjust.Controls.Add(this.SliderBrightness);
            this.groupAdjust.Controls.Add(this.lbContrast);
            this.groupAdjust.Controls.Add(this.SliderContrast);
            this.groupAdjust.Controls.Add(this.lbSaturation);
            this.groupAdjust.Controls.Add(this.SliderSaturation);
            this.groupAdjust.Controls.Add(this.BtnDefault);
            this.groupAdjust.Location = new Point(362, 0);
            this.groupAdjust.Name = "groupAdjust";
            this.groupAdjust.Size = new Size(344, 250);
            this.groupAdjust.Tag = "LB_VIDEO_ADJUSTMENT";
            this.groupAdjust.Text = "Video Adjustment";
            this.groupAdjust.TextFont = new Font("Tahoma", 9.75F);
            SetupLabel(this.lbPattern, "lbPattern", "LB_PATTERN", "Pattern:", 10, 30, 100);
            this.comboPattern.Location = new Point(112, 28);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.Size = new Size(150, 24);
            this.comboPattern.SelectedIndexChanged += new SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            SetupButton(this.BtnPattern, "BtnPattern", "BTN_PATTERNS", "...", 268, 22, 66);
            SetupLabel(this.lbBrightness, "lbBrightness", "LB_BRIGHTNESS", "Brightness:", 10, 78, 100);
            SetupSlider(this.SliderBrightness, "SliderBrightness", 112, 66);
            this.SliderBrightness.ValueChanged += new SimpleEventHandler(this.SliderBrightness_ValueChanged);
            SetupLabel(this.lbContrast, "lbContrast", "LB_CONTRAST", "Contrast:", 10, 124, 100);
            SetupSlider(this.SliderContrast, "SliderContrast", 112, 112);
            this.SliderContrast.ValueChanged += new SimpleEventHandler(this.SliderContrast_ValueChanged);
            SetupLabel(this.lbSaturation, "lbSaturation", "LB_SATURATION", "Saturation:", 10, 170, 100);
            SetupSlider(this.SliderSaturation, "SliderSaturation", 112, 158);
            this.SliderSaturation.ValueChanged += new SimpleEventHandler(this.SliderSaturation_ValueChanged);
            SetupButton(this.BtnDefault, "BtnDefault", "BTN_DEFAULT", "Default", 244, 204, 90);
            this.BtnDefault.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDefault_ButtonClick);
            this.BtnPattern.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnPattern_ButtonClick);
            SetupButton(this.BtnAccept, "BtnAccept", "BTN_ACCEPT", "Accept", 520, 262, 90);
            this.BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            SetupButton(this.BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 616, 262, 90);
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // VideoAdjustDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.videoWnd);
            this.Controls.Add(this.groupAdjust);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "VideoAdjustDlg";
            this.Size = new Size(710, 307);
            this.groupAdjust.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
