/*
 * Lets the user pick a serial port and baud rate in two combo boxes and edit the other line
 * settings in a modal dialog. All six settings are kept as integer indices in fields. The combo
 * handlers, the dialog result and the public setters all write those fields. The combo handlers
 * and an accepted dialog raise CommSettingsChanged. Only Port and BaudRate are mirrored into a
 * combo box; the other four are just stored and passed to the dialog.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    public partial class CommAnalogSelector : UserControl
    {
        /// <summary>
        /// Holds the settings dialog only while it is shown, so CloseSubForms can close it from
        /// outside.
        /// </summary>
        private System.Windows.Forms.Form m_oSubForm = null;

        private int m_nPort;

        /// <summary>
        /// Index into the baud list, matching the constructor's initial selection of index 4.
        /// </summary>
        private int m_nBaudRate = 4; //9600

        /// <summary>
        /// These settings have no control here; their values are handed unchanged to the settings
        /// dialog and read back from it.
        /// </summary>
        private int m_nDataBits = 3;

        private int m_nParity = 2;

        private int m_nStopBits;

        private int m_nFlowControl = 2;

        private string m_sOemPath = "";

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// Set by the Load handler; EnableControls does nothing until then.
        /// </summary>
        private bool m_bLoaded;

        private bool m_bEmbeddedMode = true;

        public event EventHandler CommSettingsChanged;

        protected virtual void OnCommSettingsChanged(EventArgs e)
        {
            // If there are no subscribers, CommSettingsChanged is null
            if (CommSettingsChanged != null)
            {
                // Call any subscribing methods
                CommSettingsChanged(this, e);
            }
        }

        public CommAnalogSelector()
        {
            InitializeComponent();

            // Item i-1 is "COM" + i, so port index 0 means COM1 and index 2 means COM3.
            for (int i = 1;i<=255;i++)
            {
                comboPort.AddString("COM" + i.ToString());
            }
            comboPort.SelectedIndex = 0;

            // The order of these items fixes what a baud index means: index 4 is 9600, index 8 is
            // 115200.
            comboBaudRate.Clear();
            comboBaudRate.AddString("300");
            comboBaudRate.AddString("1200");
            comboBaudRate.AddString("2400");
            comboBaudRate.AddString("4800");
            comboBaudRate.AddString("9600");
            comboBaudRate.AddString("19200");
            comboBaudRate.AddString("38400");
            comboBaudRate.AddString("57600");
            comboBaudRate.AddString("115200");
            comboBaudRate.AddString("230400");
            comboBaudRate.AddString("460800");
            comboBaudRate.AddString("921600");
            comboBaudRate.SelectedIndex = 4;
        }

        private void CommAnalogSelector_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            EnableControls();
        }

        public bool EmbeddedMode
        {        
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value;}
        }

        private void EnableControls()
        {
            if (m_bLoaded == false)
            {
                return;
            }

        }

        /// <summary>
        /// With the designer layout, nTopSpacing becomes 4 (baud combo top) and the result is 4 +
        /// 24 = 28 (port combo bottom).
        /// </summary>
        public int GetDynamicHeight(ref int nTopSpacing)
        {
            nTopSpacing = comboBaudRate.Top;
            return comboPort.Top + comboPort.Height; 
        }

        public void CloseSubForms()
        {
            if (m_oSubForm != null)
            {
                m_oSubForm.Close();
            }

        }

        public void LoadOemSkin(string oPath)
        {
            m_sOemPath = oPath;

            // The path is stored even when this call returns false, so the dialog still gets it;
            // captions under Captions\General.ini are applied to child controls by their Tag only
            // on success.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        private void BtnAdvanced_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // The dialog starts from the current six fields; m_oSubForm is cleared once the modal
            // ShowDialog returns.
            ComPortSettingsForm oForm = new ComPortSettingsForm(m_bEmbeddedMode);
            m_oSubForm = oForm;

            oForm.Port = m_nPort;
            oForm.BaudRate = m_nBaudRate;
            oForm.DataBits = m_nDataBits;
            oForm.Parity = m_nParity;
            oForm.StopBits = m_nStopBits;
            oForm.FlowControl = m_nFlowControl;
            oForm.LoadOemSkin(m_sOemPath);
            oForm.ShowDialog(this);
            m_oSubForm = null;

            // Only an accepted dialog copies values back, resyncs both combos and raises the
            // event; otherwise all settings stay as they were.
            if (oForm.m_bAccepted == true)
            {
                m_nPort = oForm.Port;
                m_nBaudRate = oForm.BaudRate;
                m_nDataBits = oForm.DataBits;
                m_nParity = oForm.Parity;
                m_nStopBits = oForm.StopBits;
                m_nFlowControl = oForm.FlowControl;

                comboPort.SelectedIndex = m_nPort;
                comboBaudRate.SelectedIndex = m_nBaudRate;

                EventArgs e2 = new EventArgs();
                this.OnCommSettingsChanged(e2);
            }
        }

        private void comboPort_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Stores the raw combo index and notifies subscribers on every index change.
            m_nPort = comboPort.SelectedIndex;
            EventArgs e2 = new EventArgs();
            this.OnCommSettingsChanged(e2);
        }

        private void comboBaudRate_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            m_nBaudRate = comboBaudRate.SelectedIndex;
            EventArgs e2 = new EventArgs();
            this.OnCommSettingsChanged(e2);
        }

        /// <summary>
        /// The value is the combo index, not the COM number.
        /// </summary>
        public int Port
        {
            get {
                return m_nPort;
            }
            set {
                m_nPort = value;
                comboPort.SelectedIndex = m_nPort;
            }
        }

        public int BaudRate
        {
            get
            {
                return m_nBaudRate;
            }
            set
            {
                m_nBaudRate = value;
                comboBaudRate.SelectedIndex = m_nBaudRate;
            }
        }

        public int DataBits
        {
            get
            {
                return m_nDataBits;
            }
            set
            {
                m_nDataBits = value;
            }
        }

        public int Parity
        {
            get
            {
                return m_nParity;
            }
            set
            {
                m_nParity = value;
            }
        }

        public int StopBits
        {
            get
            {
                return m_nStopBits;
            }
            set
            {
                m_nStopBits = value;
            }
        }

        public int FlowControl
        {
            get
            {
                return m_nFlowControl;
            }
            set
            {
                m_nFlowControl = value;
            }
        }
    }
}
