/*
 * Lets the user pick how many PTZ and fixed cameras to configure through two combo boxes whose
 * selected index is the count itself. The constructor fills each combo with the numbers in order,
 * so the getters return SelectedIndex directly and the setters only clamp. A change in either
 * combo raises CameraCountChanged. ValidateData then checks that there is at least one camera and
 * that the combined total stays within the overall limit, showing a warning box whose texts
 * LoadOemSkin may replace from an ini file.
 */
using System;
using VstTools;
using GalraRo;

namespace DialogInterface
{
    /// <summary>
    /// Camera count configuration of the wizard
    /// </summary>
    public partial class WizardPanelCamCount : System.Windows.Forms.UserControl
    {
        #region Constructor and Private Fields
        /// <summary>
        /// Each combo holds MAX + 1 entries, from 0 up to the maximum, so a selected index of 5
        /// means five cameras.
        /// </summary>
        private const int MAX_PTZ_COUNT = 32;
        private const int MAX_FIXED_COUNT = 32;
        /// <summary>
        /// This combined limit is checked only in ValidateData, so 20 PTZ plus 15 fixed (35) fails
        /// there even though each combo accepted its own value.
        /// </summary>
        private const int MAX_CAM_COUNT = 32;  

        /// <summary>
        /// Both combos raise this event and pass on their own event args; listeners read PtzCount
        /// and FixedCount to get the new values.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler CameraCountChanged;
        protected virtual void OnCameraCountChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            // With no subscriber the event is null, so nothing is raised.
            if (CameraCountChanged != null)
                CameraCountChanged(this, e);
        }

        #region OEM String variables
        private string m_sOemInvalidNoCamera1 = "Invalid Configuration";
        /// <summary>
        /// You must configure at least one camera. Please add a camera.
        /// </summary>
        private string m_sOemInvalidNoCamera2 = "You must configure at least 1 camera. Please add a camera.";
        private string m_sOemInvalidTooMany1 = "Invalid Configuration";
        /// <summary>
        /// You cannot configure more than 16 cameras. Please remove cameras.
        /// </summary>
        private string m_sOemInvalidTooMany2 = "You cannot configure more than 16 cameras. Please remove cameras.";
        /// <summary>
        /// The ini helper is pointed at a file only in LoadOemSkin.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new CIniFileTools();
        #endregion

        /// <summary>
        /// This value is passed to MsgBox.ShowModal for every warning the panel shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        public WizardPanelCamCount()
        {
            InitializeComponent();
            this.comboPtz.Clear();
            comboFixed.Clear();
            // The loop is inclusive, so 33 entries "0" to "32" are added and entry i has the text
            // i.
            for (int i = 0; i <= MAX_PTZ_COUNT; i++)
            {
                comboPtz.AddString( ((int) i).ToString());
            }

            for (int i = 0; i <= MAX_FIXED_COUNT; i++)
            {
                comboFixed.AddString(((int)i).ToString());
            }

            // Both counts start at zero, so ValidateData fails until the user picks at least one
            // camera.
            comboPtz.SelectedIndex = 0;
            comboFixed.SelectedIndex = 0;
        }

        private void WizardPanelCamCount_Load(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Program runs embedded
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set
            {
                m_bEmbeddedMode = value;
            }
        }

        private void EnableControls()
        {
        }

        public void LoadOemSkin(string oPath)
        {
            // The strings are replaced only when the path is accepted; otherwise the built-in
            // defaults stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Wizard.ini"))
            {
                // load the form specific text
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Each fallback text matches the field's initial value, so a missing key leaves
                // the message unchanged.
                m_sOemInvalidNoCamera1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_NO_CAMERA1", "Invalid Configuration");
                m_sOemInvalidNoCamera2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_NO_CAMERA2", "You must configure at least 1 camera. Please add a camera.");
                m_sOemInvalidTooMany1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_TOO_MANY1", "Invalid Configuration");
                m_sOemInvalidTooMany2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_TOO_MANY2", "You cannot configure more than 16 cameras. Please remove cameras.");
            }
        }

        /// <summary>
        /// show message box coming from Dialog
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int, and the result of the modal box is returned.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        //------------------------------------------------------------------------------------------------------------
        // Public properties of the class
        //------------------------------------------------------------------------------------------------------------
        public int PtzCount
        {
            get
            {
                return comboPtz.SelectedIndex;
            }
            set
            {
                // Out-of-range values are pulled to the nearest end, e.g. 40 becomes 32 and -3
                // becomes 0.
                int nMyValue = GlobalTools.Clamp(value, 0, MAX_PTZ_COUNT);
                comboPtz.SelectedIndex = nMyValue;
            }
        }

        public int FixedCount
        {
            get
            {
                return comboFixed.SelectedIndex;
            }
            set
            {
                int nMyValue = GlobalTools.Clamp(value, 0, MAX_FIXED_COUNT);
                comboFixed.SelectedIndex = nMyValue;
            }
        }

        private void comboPtz_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnCameraCountChanged(e);
        }

        private void comboFixed_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnCameraCountChanged(e);
        }
        //------------------------------------------------------------------------------------------------------------
        // Public functions of the class
        //------------------------------------------------------------------------------------------------------------

        public bool ValidateData()
        {
            bool bCamAvail = false;
            // Either combo above zero is enough to count as having a camera.
            if (comboPtz.SelectedIndex > 0)
                bCamAvail = true;
            if (comboFixed.SelectedIndex > 0)
                bCamAvail = true;

            if (!bCamAvail)
            {
                ShowMessageBox(m_sOemInvalidNoCamera1, m_sOemInvalidNoCamera2, (long)MsgBox.MsgIcons.MSGICON_WARNING);
            }
            else
            {
                // For example, 10 PTZ and 30 fixed gives 40, which exceeds 32 and turns the result
                // false with the too-many warning.
                int CamCount = comboPtz.SelectedIndex + comboFixed.SelectedIndex;
                if (CamCount > MAX_CAM_COUNT)
                {
                    bCamAvail = false;
                    ShowMessageBox(m_sOemInvalidTooMany1, m_sOemInvalidTooMany2, (long)MsgBox.MsgIcons.MSGICON_WARNING);
                }
            }
            
            // True only when there is at least one camera and the total is at most MAX_CAM_COUNT.
            return bCamAvail;
        }
        #endregion
    }
}
