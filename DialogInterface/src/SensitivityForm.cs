/*
 * A modal dialog for detection sensitivity settings. Callers set its properties and call its
 * Enable* methods, then show it. On Load it swaps in translated captions, marks itself loaded and
 * applies the stored auto-contrast level and enablement flags to the controls. Accept and Cancel
 * record the outcome in m_bAccepted before closing, and the caller then reads the values back
 * through the same properties. The m_bLoaded flag and the mirrored m_bUseNewVideoAnalysis field
 * decide when and how EnableControls changes the control groups.
 */
using VstComboBoxV03 = GalraRo.DorrezoComboBoxV03;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Most public properties pass straight through to slider values, so their ranges come from the
    /// designer. Person, vehicle and other have a maximum of 6, noise reduction 3, high motion mask
    /// and luminosity 4, and signal loss 8.
    /// </summary>
    public class SensitivityForm : System.Windows.Forms.Form
    {
        #region "Constructor"

        /// <summary>
        /// The bEmbeddedMode argument affects only the title-bar close button. Every other setting
        /// has to be supplied through the properties and Enable* methods.
        /// </summary>
        public SensitivityForm(bool bEmbeddedMode)
        {
            // This must run first, because it creates comboAnalysisResolution, which the next
            // statements fill.
            InitializeComponent();

            // In embedded mode the title-bar close button is hidden, leaving Accept and Cancel as
            // the way out.
            ControlBox = !bEmbeddedMode;

            // Index 0 is low and index 1 is high. LoadOemSkin replaces these items with translated
            // captions in the same order.
            comboAnalysisResolution.AddString("Low Resolution");
            comboAnalysisResolution.AddString("High Resolution");
        }

        /// <summary>
        /// The steps run in a set order: first the captions, then the loaded flag, then the state
        /// that the flag unlocks.
        /// </summary>
        private void SensitivityForm_Load(System.Object sender, System.EventArgs e)
        {
            // A resolution index set before the form is shown survives this call, because
            // LoadOemSkin restores the selected index after it rebuilds the items.
            LoadOemSkin(m_sInstalledPath);

            // Set the flag first so that the next two calls reach the controls. Before Load, the
            // property setters and the Enable* methods only store their values.
            m_bLoaded = true;

            // The designer checks all three contrast radios. Reassigning the stored level (2
            // unless a caller set one) leaves exactly one checked.
            AutoContrastLevel = m_nAutoContrastLevel;
            // This one call applies every Enable* flag and the analysis mode that callers recorded
            // before Load.
            EnableControls();
        }
        /// <summary>
        /// Nothing happens on closing. m_bAccepted is already set by the Accept and Cancel handlers
        /// before they call Close.
        /// </summary>
        private void SensitivityForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        #endregion 'Constructor

        //---------------------
        #region "Methods"

        public void LoadOemSkin(string oPath)
        {
            // This runs only when the captions file is found. Otherwise the English items added in
            // the constructor stay in place.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Profile.ini"))
            {
                // Each control carries its caption key in its Tag, set in InitializeComponent.
                // lbCaption has an empty Tag.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                const string SECTION_NAME = "LABELS";
                const string RESOLUTION_CAPTION_1_TAG = "LB_LOW_RES";
                const string RESOLUTION_CAPTION_2_TAG = "LB_HIGH_RES";
                // If a key is missing, Read returns the English default, so the combo still gets
                // two items in the same order.
                string sCaption1 = m_oIniFile.Read(SECTION_NAME, RESOLUTION_CAPTION_1_TAG, "Low Resolution");
                string sCaption2 = m_oIniFile.Read(SECTION_NAME, RESOLUTION_CAPTION_2_TAG, "High Resolution");
                // The item index is the value that NewAnalysisResolution exposes, so restore it
                // after Clear. The items must stay in the order low (0), then high (1).
                var selectedIndex = comboAnalysisResolution.SelectedIndex;
                comboAnalysisResolution.Clear();
                comboAnalysisResolution.AddString(sCaption1);
                comboAnalysisResolution.AddString(sCaption2);
                // When nothing was selected, the saved index is -1, and restoring it keeps the
                // combo empty. For example, 1 (high) stays 1 with the translated caption.
                comboAnalysisResolution.SelectedIndex = selectedIndex;
            }
        }

        #endregion

        //---------------------
        #region "Events"

        public bool m_bAccepted = false;

        /// <summary>
        /// Callers read m_bAccepted after the dialog closes to decide whether to take the values.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // The flag is set before Close so that it already holds true when the form finishes
            // closing and the caller reads it.
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Reset explicitly so that a form reused after an earlier Accept reports false.
            m_bAccepted = false;
            Close();
        }

        private void BtnDefault_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Each default lies within the maximum of its slider. The noise reduction default of 3
            // equals its maximum, and luminosity 0 means the lowest setting.
            const int DEFAULT_SENSITIVITY_PERSON = 3;
            const int DEFAULT_SENSITIVITY_VEHICULE = 3;
            const int DEFAULT_SENSITIVITY_OTHER = 3;
            //
            const int DEFAULT_LOW_PASS = 3;
            const int DEFAULT_HIGH_MOTION_MASK = 3;
            const int DEFAULT_LUMINOSITY_FILTER = 0;
            //
            const int DEFAULT_AUTO_CONTRAST = 1;
            //
            const int DEFAULT_SIGNAL_LOSS_SENSITIVITY = 4;

            // The analysis mode and resolution are not reset. Only the legacy sliders, auto
            // contrast and signal loss are.
            SliderPerson.Value = DEFAULT_SENSITIVITY_PERSON;
            SliderVehicule.Value = DEFAULT_SENSITIVITY_VEHICULE;
            SliderOther.Value = DEFAULT_SENSITIVITY_OTHER;
            SliderLowPass.Value = DEFAULT_LOW_PASS;
            SliderHighMotionMask.Value = DEFAULT_HIGH_MOTION_MASK;
            SliderLuminosity.Value = DEFAULT_LUMINOSITY_FILTER;
            // Go through the property rather than the field, so the clamp runs and the radios
            // follow. The default level 1 differs from the field's initial 2.
            AutoContrastLevel = DEFAULT_AUTO_CONTRAST;
            // The value 4 matches the designer's initial value for this slider.
            SliderSignalLoss.Value = DEFAULT_SIGNAL_LOSS_SENSITIVITY;
        }

        /// <summary>
        /// None of these slider properties clamp here. Any range check is left to the slider's own
        /// Value setter.
        /// </summary>
        public int SensitivitySignalLoss
        {
            get
            {
                // The range comes from the designer: the maximum is 8 and the initial value is 4.
                return SliderSignalLoss.Value;
            }
            set
            {
                SliderSignalLoss.Value = value;
            }
        }

        public int SensitivityPerson
        {
            get
            {
                return SliderPerson.Value;
            }
            set
            {
                SliderPerson.Value = value;
            }
        }

        public int SensitivityVehicule
        {
            get
            {
                return SliderVehicule.Value;
            }
            set
            {
                SliderVehicule.Value = value;
            }
        }

        public int SensitivityOther
        {
            get
            {
                return SliderOther.Value;
            }
            set
            {
                SliderOther.Value = value;
            }
        }

        public int LowPassFilterLevel
        {
            get
            {
                return SliderLowPass.Value;
            }
            set
            {
                SliderLowPass.Value = value;
            }
        }

        public int HighMotionMaskLevel
        {
            get
            {
                return SliderHighMotionMask.Value;
            }
            set
            {
                SliderHighMotionMask.Value = value;
            }
        }

        public int LuminosityFilterLevel
        {
            get
            {
                return SliderLuminosity.Value;
            }
            set
            {
                SliderLuminosity.Value = value;
            }
        }

        /// <summary>
        /// The getter returns the stored field and does not read the radios. Before Load the field
        /// holds what callers set, and Load pushes it to the radios.
        /// </summary>
        public int AutoContrastLevel
        {
            get
            {
                return m_nAutoContrastLevel;
            }
            set
            {
                m_nAutoContrastLevel = value;
                // Clamp to the three radio levels. For example, 5 becomes 2 and -1 becomes 0.
                if (m_nAutoContrastLevel < 0)
                {
                    m_nAutoContrastLevel = 0;
                }
                if (m_nAutoContrastLevel > 2)
                {
                    m_nAutoContrastLevel = 2;
                }
                // Each radio's state is derived from the single clamped field, so exactly one
                // radio ends checked.
                radioAutoContrast0.Checked = (m_nAutoContrastLevel == 0);
                radioAutoContrast1.Checked = (m_nAutoContrastLevel == 1);
                radioAutoContrast2.Checked = (m_nAutoContrastLevel == 2);
            }
        }

        /// <summary>
        /// The getter reads the checkbox, while EnableControls reads the mirrored field. The setter
        /// updates both so the two agree.
        /// </summary>
        public bool UseNewVideoAnalysis
        {
            get
            {
                return CheckUseNewVideoAnalysis.Checked;
            }
            set
            {
                bool bChecked = value;
                // Store the field directly as well as setting the checkbox, so EnableControls sees
                // the value even if the checkbox raises no CheckedChanged.
                m_bUseNewVideoAnalysis = bChecked;
                CheckUseNewVideoAnalysis.Checked = bChecked;
                EnableControls();
            }
        }

        /// <summary>
        /// Index 0 is low resolution and 1 is high, in the order the constructor and LoadOemSkin
        /// add them.
        /// </summary>
        public int NewAnalysisResolution
        {
            get
            {
                // This returns -1 while nothing is selected, which is the designer's initial
                // state.
                return this.comboAnalysisResolution.SelectedIndex;
            }
            set
            {
                // The value goes to the combo unchanged. Passing -1 clears the selection.
                comboAnalysisResolution.SelectedIndex = value;
                EnableControls();
            }
        }

        /// <summary>
        /// The flag takes effect only once the form has loaded. Before that it is stored until
        /// Load.
        /// </summary>
        public void EnableObjectSensitivity(bool bEnable)
        {
            // The flag is stored first so that EnableControls reads the new value. The group stays
            // disabled whatever the flag while new analysis mode is on.
            m_bEnableObjectSensitivity = bEnable;
            EnableControls();
        }

        public void EnableVideoFilter(bool bEnable)
        {
            // This follows the same pattern as EnableObjectSensitivity, for the noise reduction
            // group.
            m_bEnableVideoFilter = bEnable;
            EnableControls();
        }

        public void EnableHighMotionMask(bool bEnable)
        {
            // This follows the same pattern, for the intense motion group.
            m_bEnableHighMotionMask = bEnable;
            EnableControls();
        }

        public void EnableLuminosityFilter(bool bEnable)
        {
            // This follows the same pattern, for the luminosity group.
            m_bEnableLuminosityFilter = bEnable;
            EnableControls();
        }

        public void EnableAutoContrastFilter(bool bEnable)
        {
            // This follows the same pattern, for the auto-contrast radios.
            m_bEnableAutoContrastFilter = bEnable;
            EnableControls();
        }

        /// <summary>
        /// Each legacy group is enabled only when its flag is true and new analysis is off. For
        /// example, if m_bEnableVideoFilter is true and new analysis is off, groupVideoFilter is
        /// enabled. Turning new analysis on disables it and enables the combo.
        /// </summary>
        private void EnableControls()
        {
            // Before Load, the Enable* flags and the analysis mode are only recorded. Load then
            // applies them all in one pass.
            if (!m_bLoaded)
            {
                return;
            }
            // The new analysis mode disables every legacy group and enables only the resolution
            // combo. The signal-loss group is never toggled here.
            groupObjectSensitivity.Enabled = m_bEnableObjectSensitivity && !m_bUseNewVideoAnalysis;
            groupVideoFilter.Enabled = m_bEnableVideoFilter && !m_bUseNewVideoAnalysis;
            groupIntenseMotion.Enabled = m_bEnableHighMotionMask && !m_bUseNewVideoAnalysis;
            groupLuminosity.Enabled = m_bEnableLuminosityFilter && !m_bUseNewVideoAnalysis;
            groupAutoContrast.Enabled = m_bEnableAutoContrastFilter && !m_bUseNewVideoAnalysis;
            comboAnalysisResolution.Enabled = m_bUseNewVideoAnalysis;
        }

        /// <summary>
        /// A user click routes through the AutoContrastLevel setter, so the field the caller reads
        /// follows the radios.
        /// </summary>
        private void radioAutoContrast0_CheckedChanged(object sender, System.EventArgs e)
        {
            AutoContrastLevel = 0;
        }

        private void radioAutoContrast1_CheckedChanged(object sender, System.EventArgs e)
        {
            AutoContrastLevel = 1;
        }

        private void radioAutoContrast2_CheckedChanged(object sender, System.EventArgs e)
        {
            AutoContrastLevel = 2;
        }

        /// <summary>
        /// Keep the field in step with user clicks, since EnableControls reads the field and not
        /// the checkbox.
        /// </summary>
        private void CheckUseNewVideoAnalysis_CheckedChanged(object sender, System.EventArgs e)
        {
            m_bUseNewVideoAnalysis = CheckUseNewVideoAnalysis.Checked;
            EnableControls();
        }

        #endregion 'Events

        //---------------------
        #region "Private Vars"
        private bool m_bUseNewVideoAnalysis;
        /// <summary>
        /// This stays false until Load. While it is false, EnableControls returns at once, so
        /// Enable* calls and mode changes made earlier are only stored.
        /// </summary>
        private bool m_bLoaded;

        private Color m_oEnabledColor = Color.White;
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        /// <summary>
        /// This is the level applied at Load when no caller has set AutoContrastLevel.
        /// </summary>
        private int m_nAutoContrastLevel = 2;

        /// <summary>
        /// Every legacy group starts allowed. Callers turn groups off through the Enable* methods.
        /// </summary>
        private bool m_bEnableObjectSensitivity = true;
        private bool m_bEnableVideoFilter = true;
        private bool m_bEnableHighMotionMask = true;
        private bool m_bEnableLuminosityFilter = true;
        private bool m_bEnableAutoContrastFilter = true;
        /// <summary>
        /// This must be set before the form loads, because Load passes it to LoadOemSkin.
        /// </summary>
        public string m_sInstalledPath = "";

        /// <summary>
        /// LoadOemSkin points this at the captions file under the installed path and then reads
        /// from it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        #endregion 'Private Vars


        #region " Code produit par le Concepteur Windows Form "

        /// <summary>
        /// This disposes the designer's component container before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the labels created with this.components, so it exists once
            // InitializeComponent has run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " InitializeComponent "

        private VstGroupBoxV01 groupObjectSensitivity;
        private VstLabelV02 lbMore;
        private VstLabelV02 lbLess;
        private VstSliderV01 SliderOther;
        private VstLabelV02 lbOthers;
        private VstSliderV01 SliderPerson;
        private VstSliderV01 SliderVehicule;
        private VstLabelV02 lbVehicules;
        private VstLabelV02 lbPersons;
        private VstGroupBoxV01 groupVideoFilter;
        private VstLabelV02 lbMax;
        private VstLabelV02 lbMin;
        private VstSliderV01 SliderLowPass;
        private VstLabelV02 lbLowPass;
        private VstGroupBoxV01 groupIntenseMotion;
        private VstLabelV02 lbMaskMax;
        private VstLabelV02 lbMaskOff;
        private VstSliderV01 SliderHighMotionMask;
        private VstLabelV02 lbAutomaticMask;
        private VstGroupBoxV01 groupLuminosity;
        private VstLabelV02 lbLuminosityMax;
        private VstLabelV02 lbLuminosityOff;
        private VstSliderV01 SliderLuminosity;
        private VstLabelV02 lbLuminosity;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        private VstButtonV03 BtnDefault;
        private VstGroupBoxV01 groupAutoContrast;
        private VstRadioButtonV01 radioAutoContrast0;
        private VstRadioButtonV01 radioAutoContrast1;
        private VstRadioButtonV01 radioAutoContrast2;
        //NOTE: the following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        private System.ComponentModel.IContainer components;
        private VstGroupBoxV01 groupSignalLoss;
        private VstLabelV02 lbHigh;
        private VstLabelV02 lbLow;
        private VstSliderV01 SliderSignalLoss;
        private VstLabelV02 lbCaption;
        private VstLabelV02 lbSensitivity;
        private VstCheckBoxV01 CheckUseNewVideoAnalysis;
        private VstComboBoxV03 comboAnalysisResolution;

        /// <summary>
        /// Besides layout, this wires the button, radio and checkbox events and the Load and
        /// FormClosing handlers. It also sets every Tag that LoadOemSkin uses as a caption key. All
        /// three contrast radios start checked and the combo starts with no selection, and Load
        /// corrects both.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupObjectSensitivity = new GalraRo.VstGroupBoxV01();
            this.lbMore = new GalraRo.VstLabelV02(this.components);
            this.lbLess = new GalraRo.VstLabelV02(this.components);
            this.SliderOther = new GalraRo.VstSliderV01();
            this.lbOthers = new GalraRo.VstLabelV02(this.components);
            this.SliderPerson = new GalraRo.VstSliderV01();
            this.SliderVehicule = new GalraRo.VstSliderV01();
            this.lbVehicules = new GalraRo.VstLabelV02(this.components);
            this.lbPersons = new GalraRo.VstLabelV02(this.components);
            this.groupVideoFilter = new GalraRo.VstGroupBoxV01();
            this.lbMax = new GalraRo.VstLabelV02(this.components);
            this.lbMin = new GalraRo.VstLabelV02(this.components);
            this.SliderLowPass = new GalraRo.VstSliderV01();
            this.lbLowPass = new GalraRo.VstLabelV02(this.components);
            this.groupIntenseMotion = new GalraRo.VstGroupBoxV01();
            this.lbMaskMax = new GalraRo.VstLabelV02(this.components);
            this.lbMaskOff = new GalraRo.VstLabelV02(this.components);
            this.SliderHighMotionMask = new GalraRo.VstSliderV01();
            this.lbAutomaticMask = new GalraRo.VstLabelV02(this.components);
            this.groupLuminosity = new GalraRo.VstGroupBoxV01();
            this.lbLuminosityMax = new GalraRo.VstLabelV02(this.components);
            this.lbLuminosityOff = new GalraRo.VstLabelV02(this.components);
            this.SliderLuminosity = new GalraRo.VstSliderV01();
            this.lbLuminosity = new GalraRo.VstLabelV02(this.components);
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.BtnDefault = new GalraRo.VstButtonV03();
            this.groupAutoContrast = new GalraRo.VstGroupBoxV01();
            this.radioAutoContrast0 = new GalraRo.VstRadioButtonV01();
            this.radioAutoContrast1 = new GalraRo.VstRadioButtonV01();
            this.radioAutoContrast2 = new GalraRo.VstRadioButtonV01();
            this.groupSignalLoss = new GalraRo.VstGroupBoxV01();
            this.lbHigh = new GalraRo.VstLabelV02(this.components);
            this.lbLow = new GalraRo.VstLabelV02(this.components);
            this.SliderSignalLoss = new GalraRo.VstSliderV01();
            this.lbCaption = new GalraRo.VstLabelV02(this.components);
            this.lbSensitivity = new GalraRo.VstLabelV02(this.components);
            this.CheckUseNewVideoAnalysis = new GalraRo.VstCheckBoxV01();
            this.comboAnalysisResolution = new GalraRo.DorrezoComboBoxV03();
            this.groupObjectSensitivity.SuspendLayout();
            this.groupVideoFilter.SuspendLayout();
            this.groupIntenseMotion.SuspendLayout();
            this.groupLuminosity.SuspendLayout();
            this.groupAutoContrast.SuspendLayout();
            this.groupSignalLoss.SuspendLayout();
            this.SliderSignalLoss.SuspendLayout();
            this.SuspendLayout();
            //
            //groupObjectSensitivity
            //
            this.groupObjectSensitivity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupObjectSensitivity.CheckBoxMode = false;
            this.groupObjectSensitivity.Checked = false;
            this.groupObjectSensitivity.Controls.Add(this.lbMore);
            this.groupObjectSensitivity.Controls.Add(this.lbLess);
            this.groupObjectSensitivity.Controls.Add(this.SliderOther);
            this.groupObjectSensitivity.Controls.Add(this.lbOthers);
            this.groupObjectSensitivity.Controls.Add(this.SliderPerson);
            this.groupObjectSensitivity.Controls.Add(this.SliderVehicule);
            this.groupObjectSensitivity.Controls.Add(this.lbVehicules);
            this.groupObjectSensitivity.Controls.Add(this.lbPersons);
            this.groupObjectSensitivity.ForeColor = System.Drawing.Color.White;
            this.groupObjectSensitivity.Location = new System.Drawing.Point(12, 243);
            this.groupObjectSensitivity.Name = "groupObjectSensitivity";
            this.groupObjectSensitivity.RadioButtonMode = false;
            this.groupObjectSensitivity.Size = new System.Drawing.Size(314, 159);
            this.groupObjectSensitivity.TabIndex = 0x8;
            this.groupObjectSensitivity.TabStop = false;
            this.groupObjectSensitivity.Tag = "LB_OBJECT_SENSITIVITY";
            this.groupObjectSensitivity.Text = "Object Sensitivity";
            this.groupObjectSensitivity.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //lbMore
            //
            this.lbMore.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMore.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMore.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMore.ForeColor = System.Drawing.Color.White;
            this.lbMore.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMore.Highlighted = false;
            this.lbMore.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMore.HotTracked = false;
            this.lbMore.Location = new System.Drawing.Point(221, 26);
            this.lbMore.Margin = new System.Windows.Forms.Padding(4);
            this.lbMore.Name = "lbMore";
            this.lbMore.Size = new System.Drawing.Size(80, 22);
            this.lbMore.TabIndex = 0xc;
            this.lbMore.Tag = "LB_SENSITIVITY_AGGRESSIVE";
            this.lbMore.Text = "More";
            this.lbMore.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lbLess
            //
            this.lbLess.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLess.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLess.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLess.ForeColor = System.Drawing.Color.White;
            this.lbLess.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLess.Highlighted = false;
            this.lbLess.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLess.HotTracked = false;
            this.lbLess.Location = new System.Drawing.Point(45, 26);
            this.lbLess.Margin = new System.Windows.Forms.Padding(4);
            this.lbLess.Name = "lbLess";
            this.lbLess.Size = new System.Drawing.Size(165, 22);
            this.lbLess.TabIndex = 0xb;
            this.lbLess.Tag = "LB_SENSITIVITY_SAFE";
            this.lbLess.Text = "Less";
            this.lbLess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SliderOther
            //
            this.SliderOther.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderOther.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderOther.Location = new System.Drawing.Point(128, 120);
            this.SliderOther.Maximum = 6;
            this.SliderOther.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderOther.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderOther.Name = "SliderOther";
            this.SliderOther.ShowCaption = false;
            this.SliderOther.ShowCaptionPercentSign = false;
            this.SliderOther.Size = new System.Drawing.Size(137, 32);
            this.SliderOther.TabIndex = 2;
            this.SliderOther.TickMode = true;
            this.SliderOther.Value = 3;
            //
            //lbOthers
            //
            this.lbOthers.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbOthers.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbOthers.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOthers.ForeColor = System.Drawing.Color.White;
            this.lbOthers.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbOthers.Highlighted = false;
            this.lbOthers.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbOthers.HotTracked = false;
            this.lbOthers.Location = new System.Drawing.Point(19, 124);
            this.lbOthers.Margin = new System.Windows.Forms.Padding(4);
            this.lbOthers.Name = "lbOthers";
            this.lbOthers.Size = new System.Drawing.Size(104, 22);
            this.lbOthers.TabIndex = 9;
            this.lbOthers.Tag = "LB_SENSITIVITY_OTHERS";
            this.lbOthers.Text = "Others:";
            //
            //SliderPerson
            //
            this.SliderPerson.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderPerson.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderPerson.Location = new System.Drawing.Point(128, 52);
            this.SliderPerson.Maximum = 6;
            this.SliderPerson.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderPerson.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderPerson.Name = "SliderPerson";
            this.SliderPerson.ShowCaption = false;
            this.SliderPerson.ShowCaptionPercentSign = false;
            this.SliderPerson.Size = new System.Drawing.Size(137, 32);
            this.SliderPerson.TabIndex = 0;
            this.SliderPerson.TickMode = true;
            this.SliderPerson.Value = 3;
            //
            //SliderVehicule
            //
            this.SliderVehicule.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderVehicule.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderVehicule.Location = new System.Drawing.Point(128, 86);
            this.SliderVehicule.Maximum = 6;
            this.SliderVehicule.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderVehicule.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderVehicule.Name = "SliderVehicule";
            this.SliderVehicule.ShowCaption = false;
            this.SliderVehicule.ShowCaptionPercentSign = false;
            this.SliderVehicule.Size = new System.Drawing.Size(137, 32);
            this.SliderVehicule.TabIndex = 1;
            this.SliderVehicule.TickMode = true;
            this.SliderVehicule.Value = 3;
            //
            //lbVehicules
            //
            this.lbVehicules.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbVehicules.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbVehicules.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVehicules.ForeColor = System.Drawing.Color.White;
            this.lbVehicules.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbVehicules.Highlighted = false;
            this.lbVehicules.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbVehicules.HotTracked = false;
            this.lbVehicules.Location = new System.Drawing.Point(19, 90);
            this.lbVehicules.Margin = new System.Windows.Forms.Padding(4);
            this.lbVehicules.Name = "lbVehicules";
            this.lbVehicules.Size = new System.Drawing.Size(104, 22);
            this.lbVehicules.TabIndex = 4;
            this.lbVehicules.Tag = "LB_SENSITIVITY_VEHICLES";
            this.lbVehicules.Text = "Vehicles:";
            //
            //lbPersons
            //
            this.lbPersons.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPersons.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPersons.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPersons.ForeColor = System.Drawing.Color.White;
            this.lbPersons.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPersons.Highlighted = false;
            this.lbPersons.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPersons.HotTracked = false;
            this.lbPersons.Location = new System.Drawing.Point(19, 57);
            this.lbPersons.Margin = new System.Windows.Forms.Padding(4);
            this.lbPersons.Name = "lbPersons";
            this.lbPersons.Size = new System.Drawing.Size(104, 22);
            this.lbPersons.TabIndex = 2;
            this.lbPersons.Tag = "LB_SENSITIVITY_PERSONS";
            this.lbPersons.Text = "Persons:";
            //
            //groupVideoFilter
            //
            this.groupVideoFilter.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupVideoFilter.CheckBoxMode = false;
            this.groupVideoFilter.Checked = false;
            this.groupVideoFilter.Controls.Add(this.lbMax);
            this.groupVideoFilter.Controls.Add(this.lbMin);
            this.groupVideoFilter.Controls.Add(this.SliderLowPass);
            this.groupVideoFilter.Controls.Add(this.lbLowPass);
            this.groupVideoFilter.ForeColor = System.Drawing.Color.White;
            this.groupVideoFilter.Location = new System.Drawing.Point(332, 39);
            this.groupVideoFilter.Name = "groupVideoFilter";
            this.groupVideoFilter.RadioButtonMode = false;
            this.groupVideoFilter.Size = new System.Drawing.Size(334, 96);
            this.groupVideoFilter.TabIndex = 0x9;
            this.groupVideoFilter.TabStop = false;
            this.groupVideoFilter.Tag = "LB_VIDEO_FILTER";
            this.groupVideoFilter.Text = "Video Filter";
            this.groupVideoFilter.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //lbMax
            //
            this.lbMax.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMax.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMax.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMax.ForeColor = System.Drawing.Color.White;
            this.lbMax.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMax.Highlighted = false;
            this.lbMax.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMax.HotTracked = false;
            this.lbMax.Location = new System.Drawing.Point(246, 26);
            this.lbMax.Margin = new System.Windows.Forms.Padding(4);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(80, 22);
            this.lbMax.TabIndex = 0xc;
            this.lbMax.Tag = "LB_FILTER_MAX";
            this.lbMax.Text = "Max";
            this.lbMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lbMin
            //
            this.lbMin.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMin.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMin.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMin.ForeColor = System.Drawing.Color.White;
            this.lbMin.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMin.Highlighted = false;
            this.lbMin.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMin.HotTracked = false;
            this.lbMin.Location = new System.Drawing.Point(70, 26);
            this.lbMin.Margin = new System.Windows.Forms.Padding(4);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(165, 22);
            this.lbMin.TabIndex = 0xb;
            this.lbMin.Tag = "LB_FILTER_MIN";
            this.lbMin.Text = "Min";
            this.lbMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SliderLowPass
            //
            this.SliderLowPass.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderLowPass.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderLowPass.Location = new System.Drawing.Point(153, 52);
            this.SliderLowPass.Maximum = 3;
            this.SliderLowPass.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderLowPass.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderLowPass.Name = "SliderLowPass";
            this.SliderLowPass.ShowCaption = false;
            this.SliderLowPass.ShowCaptionPercentSign = false;
            this.SliderLowPass.Size = new System.Drawing.Size(137, 32);
            this.SliderLowPass.TabIndex = 3;
            this.SliderLowPass.TickMode = true;
            this.SliderLowPass.Value = 3;
            //
            //lbLowPass
            //
            this.lbLowPass.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLowPass.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLowPass.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLowPass.ForeColor = System.Drawing.Color.White;
            this.lbLowPass.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLowPass.Highlighted = false;
            this.lbLowPass.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLowPass.HotTracked = false;
            this.lbLowPass.Location = new System.Drawing.Point(19, 57);
            this.lbLowPass.Margin = new System.Windows.Forms.Padding(4);
            this.lbLowPass.Name = "lbLowPass";
            this.lbLowPass.Size = new System.Drawing.Size(129, 22);
            this.lbLowPass.TabIndex = 2;
            this.lbLowPass.Tag = "LB_LOW_PASS";
            this.lbLowPass.Text = "Noise Reduction:";
            //
            //groupIntenseMotion
            //
            this.groupIntenseMotion.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupIntenseMotion.CheckBoxMode = false;
            this.groupIntenseMotion.Checked = false;
            this.groupIntenseMotion.Controls.Add(this.lbMaskMax);
            this.groupIntenseMotion.Controls.Add(this.lbMaskOff);
            this.groupIntenseMotion.Controls.Add(this.SliderHighMotionMask);
            this.groupIntenseMotion.Controls.Add(this.lbAutomaticMask);
            this.groupIntenseMotion.ForeColor = System.Drawing.Color.White;
            this.groupIntenseMotion.Location = new System.Drawing.Point(332, 141);
            this.groupIntenseMotion.Name = "groupIntenseMotion";
            this.groupIntenseMotion.RadioButtonMode = false;
            this.groupIntenseMotion.Size = new System.Drawing.Size(334, 96);
            this.groupIntenseMotion.TabIndex = 0xa;
            this.groupIntenseMotion.TabStop = false;
            this.groupIntenseMotion.Tag = "LB_INTENSE_MOTION";
            this.groupIntenseMotion.Text = "Intense Motion Areas";
            this.groupIntenseMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //lbMaskMax
            //
            this.lbMaskMax.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMaskMax.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaskMax.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaskMax.ForeColor = System.Drawing.Color.White;
            this.lbMaskMax.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaskMax.Highlighted = false;
            this.lbMaskMax.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaskMax.HotTracked = false;
            this.lbMaskMax.Location = new System.Drawing.Point(246, 26);
            this.lbMaskMax.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaskMax.Name = "lbMaskMax";
            this.lbMaskMax.Size = new System.Drawing.Size(80, 22);
            this.lbMaskMax.TabIndex = 0xc;
            this.lbMaskMax.Tag = "LB_FILTER_MAX";
            this.lbMaskMax.Text = "Max";
            this.lbMaskMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lbMaskOff
            //
            this.lbMaskOff.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbMaskOff.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaskOff.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaskOff.ForeColor = System.Drawing.Color.White;
            this.lbMaskOff.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaskOff.Highlighted = false;
            this.lbMaskOff.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaskOff.HotTracked = false;
            this.lbMaskOff.Location = new System.Drawing.Point(70, 26);
            this.lbMaskOff.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaskOff.Name = "lbMaskOff";
            this.lbMaskOff.Size = new System.Drawing.Size(165, 22);
            this.lbMaskOff.TabIndex = 0xb;
            this.lbMaskOff.Tag = "LB_FILTER_OFF";
            this.lbMaskOff.Text = "Off";
            this.lbMaskOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SliderHighMotionMask
            //
            this.SliderHighMotionMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderHighMotionMask.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderHighMotionMask.Location = new System.Drawing.Point(153, 52);
            this.SliderHighMotionMask.Maximum = 4;
            this.SliderHighMotionMask.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderHighMotionMask.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderHighMotionMask.Name = "SliderHighMotionMask";
            this.SliderHighMotionMask.ShowCaption = false;
            this.SliderHighMotionMask.ShowCaptionPercentSign = false;
            this.SliderHighMotionMask.Size = new System.Drawing.Size(137, 32);
            this.SliderHighMotionMask.TabIndex = 4;
            this.SliderHighMotionMask.TickMode = true;
            this.SliderHighMotionMask.Value = 3;
            //
            //lbAutomaticMask
            //
            this.lbAutomaticMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAutomaticMask.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAutomaticMask.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutomaticMask.ForeColor = System.Drawing.Color.White;
            this.lbAutomaticMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAutomaticMask.Highlighted = false;
            this.lbAutomaticMask.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAutomaticMask.HotTracked = false;
            this.lbAutomaticMask.Location = new System.Drawing.Point(19, 57);
            this.lbAutomaticMask.Margin = new System.Windows.Forms.Padding(4);
            this.lbAutomaticMask.Name = "lbAutomaticMask";
            this.lbAutomaticMask.Size = new System.Drawing.Size(129, 22);
            this.lbAutomaticMask.TabIndex = 2;
            this.lbAutomaticMask.Tag = "LB_AUTOMATIC_MASK";
            this.lbAutomaticMask.Text = "Automatic Mask:";
            //
            //groupLuminosity
            //
            this.groupLuminosity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupLuminosity.CheckBoxMode = false;
            this.groupLuminosity.Checked = false;
            this.groupLuminosity.Controls.Add(this.lbLuminosityMax);
            this.groupLuminosity.Controls.Add(this.lbLuminosityOff);
            this.groupLuminosity.Controls.Add(this.SliderLuminosity);
            this.groupLuminosity.Controls.Add(this.lbLuminosity);
            this.groupLuminosity.ForeColor = System.Drawing.Color.White;
            this.groupLuminosity.Location = new System.Drawing.Point(332, 243);
            this.groupLuminosity.Name = "groupLuminosity";
            this.groupLuminosity.RadioButtonMode = false;
            this.groupLuminosity.Size = new System.Drawing.Size(334, 92);
            this.groupLuminosity.TabIndex = 0xb;
            this.groupLuminosity.TabStop = false;
            this.groupLuminosity.Tag = "LB_LUMINOSITY_FILTER";
            this.groupLuminosity.Text = "Luminosity Filter";
            this.groupLuminosity.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //lbLuminosityMax
            //
            this.lbLuminosityMax.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLuminosityMax.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLuminosityMax.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLuminosityMax.ForeColor = System.Drawing.Color.White;
            this.lbLuminosityMax.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLuminosityMax.Highlighted = false;
            this.lbLuminosityMax.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLuminosityMax.HotTracked = false;
            this.lbLuminosityMax.Location = new System.Drawing.Point(246, 26);
            this.lbLuminosityMax.Margin = new System.Windows.Forms.Padding(4);
            this.lbLuminosityMax.Name = "lbLuminosityMax";
            this.lbLuminosityMax.Size = new System.Drawing.Size(80, 22);
            this.lbLuminosityMax.TabIndex = 0xc;
            this.lbLuminosityMax.Tag = "LB_FILTER_MAX";
            this.lbLuminosityMax.Text = "Max";
            this.lbLuminosityMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lbLuminosityOff
            //
            this.lbLuminosityOff.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLuminosityOff.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLuminosityOff.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLuminosityOff.ForeColor = System.Drawing.Color.White;
            this.lbLuminosityOff.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLuminosityOff.Highlighted = false;
            this.lbLuminosityOff.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLuminosityOff.HotTracked = false;
            this.lbLuminosityOff.Location = new System.Drawing.Point(70, 26);
            this.lbLuminosityOff.Margin = new System.Windows.Forms.Padding(4);
            this.lbLuminosityOff.Name = "lbLuminosityOff";
            this.lbLuminosityOff.Size = new System.Drawing.Size(165, 22);
            this.lbLuminosityOff.TabIndex = 0xb;
            this.lbLuminosityOff.Tag = "LB_FILTER_OFF";
            this.lbLuminosityOff.Text = "Off";
            this.lbLuminosityOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SliderLuminosity
            //
            this.SliderLuminosity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderLuminosity.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderLuminosity.Location = new System.Drawing.Point(153, 52);
            this.SliderLuminosity.Maximum = 4;
            this.SliderLuminosity.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderLuminosity.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderLuminosity.Name = "SliderLuminosity";
            this.SliderLuminosity.ShowCaption = false;
            this.SliderLuminosity.ShowCaptionPercentSign = false;
            this.SliderLuminosity.Size = new System.Drawing.Size(137, 32);
            this.SliderLuminosity.TabIndex = 5;
            this.SliderLuminosity.TickMode = true;
            this.SliderLuminosity.Value = 0;
            //
            //lbLuminosity
            //
            this.lbLuminosity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLuminosity.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLuminosity.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLuminosity.ForeColor = System.Drawing.Color.White;
            this.lbLuminosity.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLuminosity.Highlighted = false;
            this.lbLuminosity.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLuminosity.HotTracked = false;
            this.lbLuminosity.Location = new System.Drawing.Point(19, 57);
            this.lbLuminosity.Margin = new System.Windows.Forms.Padding(4);
            this.lbLuminosity.Name = "lbLuminosity";
            this.lbLuminosity.Size = new System.Drawing.Size(129, 22);
            this.lbLuminosity.TabIndex = 2;
            this.lbLuminosity.Tag = "LB_REDUCTION_LEVEL";
            this.lbLuminosity.Text = "Reduction Level:";
            //
            //BtnAccept
            //
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(481, 370);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 7;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            //
            //BtnCancel
            //
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(576, 370);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            //
            //BtnDefault
            //
            this.BtnDefault.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnDefault.CustomInt1 = 0;
            this.BtnDefault.CustomInt2 = 0;
            this.BtnDefault.CustomInt3 = 0;
            this.BtnDefault.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDefault.FontUseCustom = false;
            this.BtnDefault.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDefault.Location = new System.Drawing.Point(336, 370);
            this.BtnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(90, 38);
            this.BtnDefault.TabIndex = 6;
            this.BtnDefault.Tag = "BTN_DEFAULT";
            this.BtnDefault.Text = "Default";
            this.BtnDefault.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold);
            this.BtnDefault.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDefault_ButtonClick);
            //
            //groupAutoContrast
            //
            this.groupAutoContrast.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupAutoContrast.CheckBoxMode = false;
            this.groupAutoContrast.Checked = false;
            this.groupAutoContrast.Controls.Add(this.radioAutoContrast0);
            this.groupAutoContrast.Controls.Add(this.radioAutoContrast1);
            this.groupAutoContrast.Controls.Add(this.radioAutoContrast2);
            this.groupAutoContrast.ForeColor = System.Drawing.Color.White;
            this.groupAutoContrast.Location = new System.Drawing.Point(12, 141);
            this.groupAutoContrast.Name = "groupAutoContrast";
            this.groupAutoContrast.RadioButtonMode = false;
            this.groupAutoContrast.Size = new System.Drawing.Size(314, 96);
            this.groupAutoContrast.TabIndex = 0xc;
            this.groupAutoContrast.TabStop = false;
            this.groupAutoContrast.Tag = "LB_AUTO_CONTRAST";
            this.groupAutoContrast.Text = "Auto Contrast";
            this.groupAutoContrast.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //radioAutoContrast0
            //
            this.radioAutoContrast0.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.radioAutoContrast0.Checked = true;
            this.radioAutoContrast0.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAutoContrast0.Location = new System.Drawing.Point(22, 26);
            this.radioAutoContrast0.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAutoContrast0.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAutoContrast0.Name = "radioAutoContrast0";
            this.radioAutoContrast0.Size = new System.Drawing.Size(167, 22);
            this.radioAutoContrast0.TabIndex = 5;
            this.radioAutoContrast0.Tag = "BTN_AUTO_CONTRAST_OFF";
            this.radioAutoContrast0.Text = "Off";
            this.radioAutoContrast0.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAutoContrast0_CheckedChanged);
            //
            //radioAutoContrast1
            //
            this.radioAutoContrast1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.radioAutoContrast1.Checked = true;
            this.radioAutoContrast1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAutoContrast1.Location = new System.Drawing.Point(22, 46);
            this.radioAutoContrast1.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAutoContrast1.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAutoContrast1.Name = "radioAutoContrast1";
            this.radioAutoContrast1.Size = new System.Drawing.Size(167, 22);
            this.radioAutoContrast1.TabIndex = 4;
            this.radioAutoContrast1.Tag = "BTN_DAY_ONLY";
            this.radioAutoContrast1.Text = "Day Only";
            this.radioAutoContrast1.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAutoContrast1_CheckedChanged);
            //
            //radioAutoContrast2
            //
            this.radioAutoContrast2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.radioAutoContrast2.Checked = true;
            this.radioAutoContrast2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAutoContrast2.Location = new System.Drawing.Point(22, 66);
            this.radioAutoContrast2.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAutoContrast2.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAutoContrast2.Name = "radioAutoContrast2";
            this.radioAutoContrast2.Size = new System.Drawing.Size(188, 22);
            this.radioAutoContrast2.TabIndex = 3;
            this.radioAutoContrast2.Tag = "BTN_DAY_AND_NIGHT";
            this.radioAutoContrast2.Text = "Day and Night";
            this.radioAutoContrast2.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAutoContrast2_CheckedChanged);
            //
            //groupSignalLoss
            //
            this.groupSignalLoss.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupSignalLoss.CheckBoxMode = false;
            this.groupSignalLoss.Checked = false;
            this.groupSignalLoss.Controls.Add(this.lbHigh);
            this.groupSignalLoss.Controls.Add(this.lbLow);
            this.groupSignalLoss.Controls.Add(this.SliderSignalLoss);
            this.groupSignalLoss.Controls.Add(this.lbSensitivity);
            this.groupSignalLoss.ForeColor = System.Drawing.Color.White;
            this.groupSignalLoss.Location = new System.Drawing.Point(12, 39);
            this.groupSignalLoss.Name = "groupSignalLoss";
            this.groupSignalLoss.RadioButtonMode = false;
            this.groupSignalLoss.Size = new System.Drawing.Size(314, 96);
            this.groupSignalLoss.TabIndex = 0xd;
            this.groupSignalLoss.TabStop = false;
            this.groupSignalLoss.Tag = "LB_SIGNAL_LOSS";
            this.groupSignalLoss.Text = "Signal Loss";
            this.groupSignalLoss.TextFont = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            //
            //lbHigh
            //
            this.lbHigh.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbHigh.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbHigh.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHigh.ForeColor = System.Drawing.Color.White;
            this.lbHigh.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbHigh.Highlighted = false;
            this.lbHigh.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbHigh.HotTracked = false;
            this.lbHigh.Location = new System.Drawing.Point(224, 26);
            this.lbHigh.Margin = new System.Windows.Forms.Padding(4);
            this.lbHigh.Name = "lbHigh";
            this.lbHigh.Size = new System.Drawing.Size(77, 22);
            this.lbHigh.TabIndex = 0xc;
            this.lbHigh.Tag = "LB_HIGH";
            this.lbHigh.Text = "High";
            this.lbHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lbLow
            //
            this.lbLow.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbLow.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLow.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLow.ForeColor = System.Drawing.Color.White;
            this.lbLow.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLow.Highlighted = false;
            this.lbLow.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLow.HotTracked = false;
            this.lbLow.Location = new System.Drawing.Point(48, 26);
            this.lbLow.Margin = new System.Windows.Forms.Padding(4);
            this.lbLow.Name = "lbLow";
            this.lbLow.Size = new System.Drawing.Size(162, 22);
            this.lbLow.TabIndex = 0xb;
            this.lbLow.Tag = "LB_LOW";
            this.lbLow.Text = "Low";
            this.lbLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //SliderSignalLoss
            //
            this.SliderSignalLoss.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.SliderSignalLoss.Controls.Add(this.lbCaption);
            this.SliderSignalLoss.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderSignalLoss.Location = new System.Drawing.Point(128, 52);
            this.SliderSignalLoss.Maximum = 8;
            this.SliderSignalLoss.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderSignalLoss.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderSignalLoss.Name = "SliderSignalLoss";
            this.SliderSignalLoss.ShowCaption = false;
            this.SliderSignalLoss.ShowCaptionPercentSign = false;
            this.SliderSignalLoss.Size = new System.Drawing.Size(137, 32);
            this.SliderSignalLoss.TabIndex = 5;
            this.SliderSignalLoss.TickMode = true;
            this.SliderSignalLoss.Value = 4;
            //
            //lbCaption
            //
            this.lbCaption.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbCaption.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCaption.Highlighted = false;
            this.lbCaption.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCaption.HotTracked = false;
            this.lbCaption.Location = new System.Drawing.Point(1, 30);
            this.lbCaption.Margin = new System.Windows.Forms.Padding(4);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(135, 22);
            this.lbCaption.TabIndex = 7;
            this.lbCaption.Tag = "";
            this.lbCaption.Text = "0";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbCaption.Visible = false;
            //
            //lbSensitivity
            //
            this.lbSensitivity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbSensitivity.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSensitivity.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSensitivity.ForeColor = System.Drawing.Color.White;
            this.lbSensitivity.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSensitivity.Highlighted = false;
            this.lbSensitivity.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSensitivity.HotTracked = false;
            this.lbSensitivity.Location = new System.Drawing.Point(19, 57);
            this.lbSensitivity.Margin = new System.Windows.Forms.Padding(4);
            this.lbSensitivity.Name = "lbSensitivity";
            this.lbSensitivity.Size = new System.Drawing.Size(129, 22);
            this.lbSensitivity.TabIndex = 2;
            this.lbSensitivity.Tag = "LB_SENSITIVITY";
            this.lbSensitivity.Text = "Sensitivity:";
            //
            //CheckUseNewVideoAnalysis
            //
            this.CheckUseNewVideoAnalysis.Alignment = 0;
            this.CheckUseNewVideoAnalysis.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.CheckUseNewVideoAnalysis.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75f);
            this.CheckUseNewVideoAnalysis.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckUseNewVideoAnalysis.Highlighted = false;
            this.CheckUseNewVideoAnalysis.Location = new System.Drawing.Point(12, 12);
            this.CheckUseNewVideoAnalysis.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckUseNewVideoAnalysis.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckUseNewVideoAnalysis.Name = "CheckUseNewVideoAnalysis";
            this.CheckUseNewVideoAnalysis.RadioButtonMode = false;
            this.CheckUseNewVideoAnalysis.Size = new System.Drawing.Size(335, 22);
            this.CheckUseNewVideoAnalysis.TabIndex = 81;
            this.CheckUseNewVideoAnalysis.Tag = "LB_USE_NEW_VIDEO_ANALYSIS";
            this.CheckUseNewVideoAnalysis.Text = "Utiliser la nouvelle analyse vidéo (Expérimental)";
            this.CheckUseNewVideoAnalysis.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckUseNewVideoAnalysis_CheckedChanged);
            //
            //comboAnalysisResolution
            //
            this.comboAnalysisResolution.AllString = "All";
            this.comboAnalysisResolution.CheckBoxMode = false;
            this.comboAnalysisResolution.CheckBoxModeRaiseEvent = false;
            this.comboAnalysisResolution.CheckBoxShowAll = false;
            this.comboAnalysisResolution.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAnalysisResolution.ForeColor = System.Drawing.Color.White;
            this.comboAnalysisResolution.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboAnalysisResolution.Highlighted = false;
            this.comboAnalysisResolution.ImageList = null;
            this.comboAnalysisResolution.Location = new System.Drawing.Point(305, 10);
            this.comboAnalysisResolution.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAnalysisResolution.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAnalysisResolution.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAnalysisResolution.Name = "comboAnalysisResolution";
            this.comboAnalysisResolution.NoneString = "None";
            this.comboAnalysisResolution.SelectedIndex = -1;
            this.comboAnalysisResolution.Size = new System.Drawing.Size(174, 24);
            this.comboAnalysisResolution.TabIndex = 82;
            this.comboAnalysisResolution.TextFont = new System.Drawing.Font("Tahoma", 9.75f);
            //
            //SensitivityForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ClientSize = new System.Drawing.Size(679, 417);
            this.Controls.Add(this.comboAnalysisResolution);
            this.Controls.Add(this.CheckUseNewVideoAnalysis);
            this.Controls.Add(this.groupSignalLoss);
            this.Controls.Add(this.groupAutoContrast);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupLuminosity);
            this.Controls.Add(this.groupIntenseMotion);
            this.Controls.Add(this.groupVideoFilter);
            this.Controls.Add(this.groupObjectSensitivity);
            this.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensitivityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_SENSITIVITY_TITLE";
            this.Text = "Detection Sensitivity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SensitivityForm_FormClosing);
            this.Load += new System.EventHandler(this.SensitivityForm_Load);
            this.groupObjectSensitivity.ResumeLayout(false);
            this.groupObjectSensitivity.PerformLayout();
            this.groupVideoFilter.ResumeLayout(false);
            this.groupVideoFilter.PerformLayout();
            this.groupIntenseMotion.ResumeLayout(false);
            this.groupIntenseMotion.PerformLayout();
            this.groupLuminosity.ResumeLayout(false);
            this.groupLuminosity.PerformLayout();
            this.groupAutoContrast.ResumeLayout(false);
            this.groupAutoContrast.PerformLayout();
            this.groupSignalLoss.ResumeLayout(false);
            this.groupSignalLoss.PerformLayout();
            this.SliderSignalLoss.ResumeLayout(false);
            this.SliderSignalLoss.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion



        #endregion //Code produit par le Concepteur Windows Form
    }
}
