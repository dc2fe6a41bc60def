/*
 * Holds the settings of a system page, some in private fields and some in control values. The host
 * fills them through the properties and Set methods and reads them back through the getters once
 * the page raises ButtonAccept. The network, alarm and advanced buttons each seed a settings form
 * from the fields and open it modally through ShowSubForm. Values are copied back only when that
 * form reports acceptance, after which UpdateInterface redraws the summary labels. The FTP form
 * opens only when the host calls EditFtpSettings, and the remaining buttons just raise events for
 * the host. LoadOemSkin swaps captions and messages from ini files and remembers the install path
 * so each sub-form can load its own captions.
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
    /// System page: server and camera pack versions, network (through NetworkSettingsForm),
    /// streaming bandwidth and codec, alarm devices (AlarmSettingsForm), advanced settings and
    /// location (AdvancedForm with the Geolocation lists), FTP settings and the user accounts. The
    /// licence, e-mail, wizard and account buttons are the host's: the page raises their events.
    /// The host pushes the values in and reads them back on ButtonAccept.
    /// </summary>
    public class SystemDlg : UserControl
    {
        #region Events
        /// <summary>
        /// Raised only after BtnAccept_ButtonClick has checked the bandwidth, so the host's handler
        /// can read the values back without checking that range again.
        /// </summary>
        public event EventHandler ButtonAccept;
        /// <summary>
        /// Every OnButton method here raises its event only when a handler is attached, always with
        /// the page as sender.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null) ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }

        public event EventHandler ButtonWizard;
        protected virtual void OnButtonWizard(EventArgs e)
        {
            if (ButtonWizard != null) ButtonWizard(this, e);
        }

        public event EventHandler ButtonLicenseSettings;
        protected virtual void OnButtonLicenseSettings(EventArgs e)
        {
            if (ButtonLicenseSettings != null) ButtonLicenseSettings(this, e);
        }

        public event EventHandler ButtonEmailSettings;
        protected virtual void OnButtonEmailSettings(EventArgs e)
        {
            if (ButtonEmailSettings != null) ButtonEmailSettings(this, e);
        }

        public event EventHandler ButtonFtpSettings;
        protected virtual void OnButtonFtpSettings(EventArgs e)
        {
            if (ButtonFtpSettings != null) ButtonFtpSettings(this, e);
        }

        /// <summary>
        /// The add handler passes -1 as the first SimpleEventArgs argument, while modify and delete
        /// pass the selected row index of listUsers.
        /// </summary>
        public event SimpleEventHandler ButtonAddUser;
        protected virtual void OnButtonAddUser(SimpleEventArgs e)
        {
            if (ButtonAddUser != null) ButtonAddUser(this, e);
        }

        public event SimpleEventHandler ButtonModifyUser;
        protected virtual void OnButtonModifyUser(SimpleEventArgs e)
        {
            if (ButtonModifyUser != null) ButtonModifyUser(this, e);
        }

        public event SimpleEventHandler ButtonDeleteUser;
        protected virtual void OnButtonDeleteUser(SimpleEventArgs e)
        {
            if (ButtonDeleteUser != null) ButtonDeleteUser(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Upper bound for the bandwidth box, checked in BtnAccept_ButtonClick with a lower bound
        /// of 1. The box's MaxLength of 7 still lets 9999999 through to that check.
        /// </summary>
        private const int MAX_BANDWIDTH = 1000000;

        /// <summary>
        /// Set by LoadOemSkin. While it is null, no sub-form loads its caption file.
        /// </summary>
        private string m_sInstalledPath = null;
        /// <summary>
        /// The geolocation list paths from SetGeolocationFiles. AdvancedForm loads the lists only
        /// when both paths are set.
        /// </summary>
        private string m_sFileCountries = null;
        private string m_sFileCities = null;
        /// <summary>
        /// The settings form open over the page, closed by CloseSubForms when the host loses the
        /// server.
        /// </summary>
        private Form m_oSubForm = null;

        /// <summary>
        /// These are the port defaults until the host sets them. Only the control and stream ports
        /// appear on the page, in lbPortsValue.
        /// </summary>
        private int m_nControlPort = 9393;
        private int m_nStreamPort = 9394;
        private int m_nRtspPort = 9395;
        private int m_nHttpPort = 80;
        /// <summary>
        /// No property exposes this value: it is seeded into NetworkSettingsForm and copied back
        /// from it, surviving between openings.
        /// </summary>
        private int m_nFirstOnvifUdpPort = 9400;
        private string m_sIpAddress = "";
        private string m_sSubnetMask = "";
        private string m_sDefaultGateway = "";
        private string m_sDnsServer = "";
        private string m_sDomain = "";
        /// <summary>
        /// While true, the network label shows the DHCP caption instead of the address and mask.
        /// </summary>
        private bool m_bDhcp = true;
        /// <summary>
        /// Set by the network handler when the mode or the fixed addressing changed, and cleared by
        /// SetNetworkSettings. GetNetworkSettings returns it.
        /// </summary>
        private bool m_bNetworkModified = false;

        /// <summary>
        /// A device value above 0 counts as configured in the summary label. The model, port and id
        /// values only travel to and from AlarmSettingsForm. The second id starts at 1 while the
        /// first starts at 0.
        /// </summary>
        private int m_nAlarmDevice1 = 0;
        private int m_nAlarmDeviceModel1 = 0;
        private int m_nAlarmComPort1 = 0;
        private int m_nAlarmDeviceId1 = 0;
        private int m_nAlarmDevice2 = 0;
        private int m_nAlarmDeviceModel2 = 0;
        private int m_nAlarmComPort2 = 0;
        private int m_nAlarmDeviceId2 = 1;

        private bool m_bIgnoreHikvision = false;
        private string m_sLatitude = "";
        private string m_sLongitude = "";
        private bool m_bManualCoordinates = false;

        /// <summary>
        /// Caption and message defaults, replaced by LoadOemSkin from the LABELS and MESSAGES
        /// sections. The nested FTP form reads its server and port messages from here through its
        /// owner.
        /// </summary>
        private string m_sOemDhcp = "Automatic (DHCP)";
        private string m_sOemPorts = "Ports:";
        private string m_sOemAlarmDeviceNone = "None";
        private string m_sOemMsgInvalidBandwidth1 = "Invalid Bandwidth";
        private string m_sOemMsgInvalidBandwidth2 = "The bandwidth must be a number between 1 and 1000000 kbps.";
        private string m_sOemMsgNoUserSelected1 = "No User Selected";
        private string m_sOemMsgNoUserSelected2 = "Select a user account in the list first.";
        private string m_sOemMsgNoFtpServer1 = "Invalid FTP Server";
        private string m_sOemMsgNoFtpServer2 = "The FTP server cannot be empty.";
        private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to every message box and sub-form. The FTP form also hides its control box while
        /// this is true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Owns the labels created with it, so Dispose releases them along with the page.
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VstGroupBoxV01 groupServer;
        private VstLabelV02 lbServerVersion;
        private VstLabelV02 lbServerVersionValue;
        private VstLabelV02 lbCamPackVersion;
        private VstLabelV02 lbCamPackVersionValue;
        private VstButtonV03 BtnLicense;
        private VstButtonV03 BtnWizard;
        private VstGroupBoxV01 groupNetwork;
        private VstLabelV02 lbNetworkValue;
        private VstLabelV02 lbPortsValue;
        private VstButtonV03 BtnNetwork;
        private VstGroupBoxV01 groupStreaming;
        private VstCheckBoxV01 checkBandwidthUnlimited;
        private VstLabelV02 lbBandwidth;
        private VstTextBoxV01 tbBandwidth;
        private VstLabelV02 lbVideoCodec;
        private DorrezoComboBoxV03 comboVideoCodec;
        private VstGroupBoxV01 groupOther;
        private VstLabelV02 lbAlarmDevicesValue;
        private VstButtonV03 BtnAlarmDevices;
        private VstButtonV03 BtnAdvanced;
        private VstButtonV03 BtnEmail;
        private VstButtonV03 BtnFtp;
        private VstGroupBoxV01 groupUsers;
        private DorrezoListBoxV01 listUsers;
        private VstButtonV03 BtnAddUser;
        private VstButtonV03 BtnModifyUser;
        private VstButtonV03 BtnDeleteUser;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        #endregion

        public SystemDlg()
        {
            InitializeComponent();
            // The codec entries are added after InitializeComponent, so indices 0 and 1 exist
            // before a host sets VideoCodec.
            comboVideoCodec.AddString("MJPEG");
            comboVideoCodec.AddString("H.264");
            comboVideoCodec.SelectedIndex = 0;
            // Draws the labels from the field defaults, for example "Ports: 9393, 9394" and the
            // DHCP caption.
            UpdateInterface();
        }

        #region Properties
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string ServerVersion
        {
            get { return lbServerVersionValue.Text; }
            set { lbServerVersionValue.Text = value; }
        }

        public string CamPackVersion
        {
            get { return lbCamPackVersionValue.Text; }
            set { lbCamPackVersionValue.Text = value; }
        }

        public int ControlPort
        {
            get { return m_nControlPort; }
            // The control and stream setters refresh the ports label. The RTSP and HTTP setters do
            // not, because the page never shows those ports.
            set { m_nControlPort = value; UpdateInterface(); }
        }

        public int StreamPort
        {
            get { return m_nStreamPort; }
            set { m_nStreamPort = value; UpdateInterface(); }
        }

        public int RtspPort
        {
            get { return m_nRtspPort; }
            set { m_nRtspPort = value; }
        }

        public int HttpPort
        {
            get { return m_nHttpPort; }
            set { m_nHttpPort = value; }
        }

        public bool BandwidthUnlimited
        {
            get { return checkBandwidthUnlimited.Checked; }
            // Refreshes the enabled state of the bandwidth label and box. Setting the value in
            // code therefore greys them out the same way a click does.
            set { checkBandwidthUnlimited.Checked = value; UpdateInterface(); }
        }

        /// <summary>
        /// Text that is not a number reads as 0, which Accept refuses unless the bandwidth is
        /// unlimited.
        /// </summary>
        public int BandwidthValue
        {
            get
            {
                int nValue;
                // "512" gives 512, while "" or "12a" gives 0.
                return Int32.TryParse(tbBandwidth.Text, out nValue) ? nValue : 0;
            }
            set { tbBandwidth.Text = value.ToString(); }
        }

        public int VideoCodec
        {
            // A negative SelectedIndex, when nothing is selected, reads as 0, the first codec.
            get { return Math.Max(0, comboVideoCodec.SelectedIndex); }
            // Clamped to the filled range: with two entries, 5 becomes 1 and -3 becomes 0.
            set { comboVideoCodec.SelectedIndex = Math.Max(0, Math.Min(comboVideoCodec.GetCount() - 1, value)); }
        }

        public bool IgnoreHikvision
        {
            get { return m_bIgnoreHikvision; }
            set { m_bIgnoreHikvision = value; }
        }

        /// <summary>
        /// Only the two device setters redraw, because the summary label counts devices and ignores
        /// models, ports and ids.
        /// </summary>
        public int AlarmDevice1 { get { return m_nAlarmDevice1; } set { m_nAlarmDevice1 = value; UpdateInterface(); } }
        public int AlarmDeviceModel1 { get { return m_nAlarmDeviceModel1; } set { m_nAlarmDeviceModel1 = value; } }
        public int AlarmComPort1 { get { return m_nAlarmComPort1; } set { m_nAlarmComPort1 = value; } }
        public int AlarmDeviceId1 { get { return m_nAlarmDeviceId1; } set { m_nAlarmDeviceId1 = value; } }
        public int AlarmDevice2 { get { return m_nAlarmDevice2; } set { m_nAlarmDevice2 = value; UpdateInterface(); } }
        public int AlarmDeviceModel2 { get { return m_nAlarmDeviceModel2; } set { m_nAlarmDeviceModel2 = value; } }
        public int AlarmComPort2 { get { return m_nAlarmComPort2; } set { m_nAlarmComPort2 = value; } }
        public int AlarmDeviceId2 { get { return m_nAlarmDeviceId2; } set { m_nAlarmDeviceId2 = value; } }
        #endregion

        #region Host calls
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int before the call. The result is whatever MsgBox.ShowModal
            // returns, and the callers in this class do not use it.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void CloseSubForms()
        {
            // Closing the open form ends its ShowDialog. The handler waiting in ShowSubForm then
            // resumes, and it copies nothing back unless the form had already set m_bAccepted.
            if (m_oSubForm != null) m_oSubForm.Close();
        }

        public void SetGeolocationFiles(string sFileCountries, string sFileCities)
        {
            // The paths are only stored here and take effect the next time the advanced form
            // opens.
            m_sFileCountries = sFileCountries;
            m_sFileCities = sFileCities;
        }

        /// <summary>
        /// The server's location: latitude and longitude as typed in the advanced settings (for
        /// example 45N30), and whether they were typed or taken from the chosen city.
        /// </summary>
        public void SetLocation(string sLatitude, string sLongitude, bool bManual)
        {
            m_sLatitude = sLatitude;
            m_sLongitude = sLongitude;
            m_bManualCoordinates = bManual;
        }

        public void GetLocation(ref string sLatitude, ref string sLongitude, ref bool bManual)
        {
            // These are the values from SetLocation, unless an accepted advanced form has
            // overwritten them since.
            sLatitude = m_sLatitude;
            sLongitude = m_sLongitude;
            bManual = m_bManualCoordinates;
        }

        public void SetNetworkSettings(string sIpAddress, string sSubnetMask, string sDefaultGateway, string sDnsServer, string sDomain, bool bDhcp)
        {
            m_sIpAddress = sIpAddress;
            m_sSubnetMask = sSubnetMask;
            m_sDefaultGateway = sDefaultGateway;
            m_sDnsServer = sDnsServer;
            m_sDomain = sDomain;
            m_bDhcp = bDhcp;
            // Clearing the flag makes later comparisons in the network handler start from the
            // values the host just pushed.
            m_bNetworkModified = false;
            UpdateInterface();
        }

        /// <summary>
        /// Returns true when the user changed the addressing in the network form, so the host knows
        /// whether the device's network settings must be written.
        /// </summary>
        public bool GetNetworkSettings(ref string sIpAddress, ref string sSubnetMask, ref string sDefaultGateway, ref string sDnsServer, ref string sDomain, ref bool bDhcp)
        {
            sIpAddress = m_sIpAddress;
            sSubnetMask = m_sSubnetMask;
            sDefaultGateway = m_sDefaultGateway;
            sDnsServer = m_sDnsServer;
            sDomain = m_sDomain;
            bDhcp = m_bDhcp;
            return m_bNetworkModified;
        }

        public void ClearUserList()
        {
            // The modify and delete events report the selected row's index in this list, so the
            // host matches it against the names it added.
            listUsers.Clear();
        }

        public void AddUser(string sName)
        {
            listUsers.Add(sName);
        }

        /// <summary>
        /// Shows the FTP settings over the page; the values come back changed only when the user
        /// accepted them.
        /// </summary>
        public bool EditFtpSettings(ref bool bEnabled, ref string sServer, ref int nPort, ref string sUsername, ref string sPassword, ref string sFolder)
        {
            FtpSettingsForm oForm = new FtpSettingsForm(this);
            oForm.Checked = bEnabled;
            oForm.tbServer.Text = sServer;
            // A port of 0 or less opens the form showing 21.
            oForm.tbPort.Text = (nPort > 0 ? nPort : 21).ToString();
            oForm.tbUsername.Text = sUsername;
            oForm.tbPassword.Text = sPassword;
            oForm.tbFolder.Text = sFolder;
            // Loading the skin only replaces captions by tag, so the field values set above stay.
            if (m_sInstalledPath != null) oForm.LoadOemSkin(m_sInstalledPath);
            // The page must still exist before m_bAccepted is read. A form closed through
            // CloseSubForms or Cancel leaves the ref arguments untouched.
            bool bAccepted = ShowSubForm(oForm) && oForm.m_bAccepted;
            if (bAccepted)
            {
                bEnabled = oForm.Checked;
                // The server and folder are trimmed, but the username and password are kept
                // exactly as typed.
                sServer = oForm.tbServer.Text.Trim();
                // The form's Accept sets m_bAccepted only after TryParse of this same text gave 1
                // to 65535, so this parse sees a valid number.
                nPort = Int32.Parse(oForm.tbPort.Text);
                sUsername = oForm.tbUsername.Text;
                sPassword = oForm.tbPassword.Text;
                sFolder = oForm.tbFolder.Text.Trim();
            }
            // The form is disposed on every path, after its values have been copied out.
            oForm.Dispose();
            return bAccepted;
        }

        public void LoadOemSkin(string oPath)
        {
            // The path is kept even when System.ini cannot be opened, so the sub-forms still try
            // their own caption files.
            m_sInstalledPath = oPath;
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "System.ini"))
            {
                // Replaces the text of every control whose Tag names a key. The named strings
                // below fall back to the same defaults as the field initialisers.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemDhcp = m_oIniFile.Read("LABELS", "LB_DHCP_VALUE", "Automatic (DHCP)");
                m_sOemPorts = m_oIniFile.Read("LABELS", "LB_PORTS_VALUE", "Ports:");
                m_sOemAlarmDeviceNone = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE_NONE", "None");
                m_sOemMsgInvalidBandwidth1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_BANDWIDTH1", "Invalid Bandwidth");
                m_sOemMsgInvalidBandwidth2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_BANDWIDTH2", "The bandwidth must be a number between 1 and 1000000 kbps.");
                m_sOemMsgNoUserSelected1 = m_oIniFile.Read("MESSAGES", "MSG_NO_USER_SELECTED1", "No User Selected");
                m_sOemMsgNoUserSelected2 = m_oIniFile.Read("MESSAGES", "MSG_NO_USER_SELECTED2", "Select a user account in the list first.");
                m_sOemMsgNoFtpServer1 = m_oIniFile.Read("MESSAGES", "MSG_NO_FTP_SERVER1", "Invalid FTP Server");
                m_sOemMsgNoFtpServer2 = m_oIniFile.Read("MESSAGES", "MSG_NO_FTP_SERVER2", "The FTP server cannot be empty.");
                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
                // Redraws so the summary labels pick up the new captions at once.
                UpdateInterface();
            }
        }
        #endregion

        #region Private methods
        private void UpdateInterface()
        {
            // Under DHCP only the caption shows. With a fixed address the label reads the address,
            // " / ", then the mask.
            lbNetworkValue.Text = m_bDhcp ? m_sOemDhcp : m_sIpAddress + " / " + m_sSubnetMask;
            // With the defaults this gives "Ports: 9393, 9394".
            lbPortsValue.Text = m_sOemPorts + " " + m_nControlPort.ToString() + ", " + m_nStreamPort.ToString();
            lbBandwidth.Enabled = !checkBandwidthUnlimited.Checked;
            tbBandwidth.Enabled = !checkBandwidthUnlimited.Checked;
            // Counts the slots with a value above 0. Both set shows "2", one shows "1", and none
            // shows the OEM none caption.
            int nDevices = (m_nAlarmDevice1 > 0 ? 1 : 0) + (m_nAlarmDevice2 > 0 ? 1 : 0);
            lbAlarmDevicesValue.Text = nDevices == 0 ? m_sOemAlarmDeviceNone : nDevices.ToString();
        }

        /// <summary>
        /// Modal over the page's form; false when the host closed it (CloseSubForms) or the page
        /// has no form.
        /// </summary>
        private bool ShowSubForm(Form oForm)
        {
            // Stored so CloseSubForms can reach the form while ShowDialog blocks this call.
            m_oSubForm = oForm;
            oForm.ShowDialog(FindForm());
            // Cleared after the dialog returns, so a later CloseSubForms does nothing.
            m_oSubForm = null;
            // IsDisposed means the page was torn down while the dialog ran. The caller must then
            // leave its fields alone.
            return !IsDisposed;
        }

        private int GetSelectedUser()
        {
            int nIndex = listUsers.SelectedIndex;
            // Both bounds are checked. On failure the user sees the no-selection message and -1
            // tells the callers to raise nothing.
            if (nIndex < 0 || nIndex >= listUsers.GetCount())
            {
                ShowMessageBox(m_sOemMsgNoUserSelected1, m_sOemMsgNoUserSelected2, (long)MessageBoxType.Device_Error);
                return -1;
            }
            return nIndex;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// The addresses are read back only for a fixed address: under DHCP the form ignores them,
        /// and their getters would complain about what it ignored.
        /// </summary>
        private void BtnNetwork_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The ports are copied back on every accept. The modified flag tracks only the
            // addressing mode and the fixed addresses.
            NetworkSettingsForm oForm = new NetworkSettingsForm(m_bEmbeddedMode);
            if (m_sInstalledPath != null) oForm.LoadOemSkin(m_sInstalledPath);
            oForm.ControlPort = m_nControlPort;
            oForm.StreamPort = m_nStreamPort;
            oForm.RtspPort = m_nRtspPort;
            oForm.HttpPort = m_nHttpPort;
            oForm.FirstOnvifUdpPort = m_nFirstOnvifUdpPort;
            oForm.DHCP = m_bDhcp;
            oForm.IpAddress = m_sIpAddress;
            oForm.SubnetMask = m_sSubnetMask;
            oForm.DefaultGateway = m_sDefaultGateway;
            oForm.DnsServer = m_sDnsServer;
            if (ShowSubForm(oForm) && oForm.m_bAccepted)
            {
                m_nControlPort = oForm.ControlPort;
                m_nStreamPort = oForm.StreamPort;
                m_nRtspPort = oForm.RtspPort;
                m_nHttpPort = oForm.HttpPort;
                m_nFirstOnvifUdpPort = oForm.FirstOnvifUdpPort;
                bool bDhcp = oForm.DHCP;
                // Switching between DHCP and a fixed address, in either direction, marks the
                // settings modified.
                if (bDhcp != m_bDhcp) m_bNetworkModified = true;
                m_bDhcp = bDhcp;
                if (!bDhcp)
                {
                    string sIpAddress = oForm.IpAddress, sSubnetMask = oForm.SubnetMask, sDefaultGateway = oForm.DefaultGateway, sDnsServer = oForm.DnsServer;
                    // A change to any of the four addresses marks the settings modified, but a
                    // port change does not. The domain is never sent to the form, so m_sDomain
                    // keeps the host's value.
                    if (sIpAddress != m_sIpAddress || sSubnetMask != m_sSubnetMask || sDefaultGateway != m_sDefaultGateway || sDnsServer != m_sDnsServer) m_bNetworkModified = true;
                    m_sIpAddress = sIpAddress;
                    m_sSubnetMask = sSubnetMask;
                    m_sDefaultGateway = sDefaultGateway;
                    m_sDnsServer = sDnsServer;
                }
                // Redraws the network and ports labels from the copied values.
                UpdateInterface();
            }
            oForm.Dispose();
        }

        private void BtnAlarmDevices_ButtonClick(object sender, ButtonEventArgs e)
        {
            AlarmSettingsForm oForm = new AlarmSettingsForm(m_bEmbeddedMode);
            if (m_sInstalledPath != null)
            {
                // The install path is handed over before LoadOemSkin is called.
                oForm.m_sInstalledPath = m_sInstalledPath;
                oForm.LoadOemSkin(m_sInstalledPath);
            }
            oForm.AlarmDevice1 = m_nAlarmDevice1;
            oForm.DeviceModel1 = m_nAlarmDeviceModel1;
            oForm.ComPort1 = m_nAlarmComPort1;
            oForm.DeviceId1 = m_nAlarmDeviceId1;
            oForm.AlarmDevice2 = m_nAlarmDevice2;
            oForm.DeviceModel2 = m_nAlarmDeviceModel2;
            oForm.ComPort2 = m_nAlarmComPort2;
            oForm.DeviceId2 = m_nAlarmDeviceId2;
            if (ShowSubForm(oForm) && oForm.m_bAccepted)
            {
                m_nAlarmDevice1 = oForm.AlarmDevice1;
                m_nAlarmDeviceModel1 = oForm.DeviceModel1;
                m_nAlarmComPort1 = oForm.ComPort1;
                m_nAlarmDeviceId1 = oForm.DeviceId1;
                m_nAlarmDevice2 = oForm.AlarmDevice2;
                m_nAlarmDeviceModel2 = oForm.DeviceModel2;
                m_nAlarmComPort2 = oForm.ComPort2;
                m_nAlarmDeviceId2 = oForm.DeviceId2;
                // Redraws the device count, which may have changed.
                UpdateInterface();
            }
            oForm.Dispose();
        }

        private void BtnAdvanced_ButtonClick(object sender, ButtonEventArgs e)
        {
            AdvancedForm oForm = new AdvancedForm(m_bEmbeddedMode);
            if (m_sInstalledPath != null) oForm.LoadOemSkin(m_sInstalledPath);
            // Both list files are needed. Otherwise the form opens without loaded lists.
            if (m_sFileCountries != null && m_sFileCities != null) oForm.LoadGeolocationFiles(m_sFileCountries, m_sFileCities);
            oForm.IgnoreHikvision = m_bIgnoreHikvision;
            // The mode is set first, because it decides whether the stored strings are shown as
            // typed coordinates or used to pick the matching city.
            oForm.SetCoordinatesMode(m_bManualCoordinates);
            if (m_bManualCoordinates)
                oForm.SetManualCoordinates(m_sLatitude, m_sLongitude);
            else
                oForm.SelectCityByCoordinates(m_sLatitude, m_sLongitude);
            if (ShowSubForm(oForm) && oForm.m_bAccepted)
            {
                m_bIgnoreHikvision = oForm.IgnoreHikvision;
                // The mode is read first, because it decides which getter fills the latitude and
                // longitude. The ref arguments write straight into the page's fields.
                oForm.GetCoordinatesMode(ref m_bManualCoordinates);
                if (m_bManualCoordinates)
                    oForm.GetManualCoordinates(ref m_sLatitude, ref m_sLongitude);
                else
                    oForm.GetCityCoordinates(ref m_sLatitude, ref m_sLongitude);
            }
            oForm.Dispose();
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        private void BtnLicense_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonLicenseSettings(e);
        }

        private void BtnWizard_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonWizard(e);
        }

        private void BtnEmail_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonEmailSettings(e);
        }

        private void BtnFtp_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonFtpSettings(e);
        }

        private void BtnAddUser_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Add carries -1, since no row applies to it.
            OnButtonAddUser(new SimpleEventArgs(-1, 0));
        }

        private void BtnModifyUser_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = GetSelectedUser();
            if (nIndex >= 0) OnButtonModifyUser(new SimpleEventArgs(nIndex, 0));
        }

        private void listUsers_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space gives -1 and does nothing, without showing the
            // no-selection message.
            int nIndex = listUsers.SelectedIndex;
            if (nIndex >= 0) OnButtonModifyUser(new SimpleEventArgs(nIndex, 0));
        }

        private void BtnDeleteUser_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = GetSelectedUser();
            if (nIndex >= 0) OnButtonDeleteUser(new SimpleEventArgs(nIndex, 0));
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Unlimited bandwidth skips the check. Otherwise 0, any non-numeric text, or a value
            // above 1000000 shows the bandwidth message and ButtonAccept is not raised. For
            // example, "1000001" is refused and "1000000" passes.
            if (!checkBandwidthUnlimited.Checked && (BandwidthValue <= 0 || BandwidthValue > MAX_BANDWIDTH))
            {
                ShowMessageBox(m_sOemMsgInvalidBandwidth1, m_sOemMsgInvalidBandwidth2, (long)MessageBoxType.Device_Error);
                return;
            }
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        #region FTP settings form
        /// <summary>
        /// The FTP upload settings: switch, server, port, login and folder; Accept checks the
        /// server and port when uploads are on.
        /// </summary>
        private class FtpSettingsForm : Form
        {
            /// <summary>
            /// Set only by Accept after both checks pass. EditFtpSettings reads it after ShowDialog
            /// returns.
            /// </summary>
            public bool m_bAccepted = false;
            /// <summary>
            /// The owner supplies the embedded flag and the OEM message strings.
            /// </summary>
            private SystemDlg m_oOwner;
            private CIniFileTools m_oIniFile = new CIniFileTools();
            private System.ComponentModel.Container components = new System.ComponentModel.Container();
            private VstCheckBoxV01 checkEnable = new VstCheckBoxV01();
            /// <summary>
            /// The text boxes are public because EditFtpSettings fills and reads them directly.
            /// </summary>
            public VstTextBoxV01 tbServer = new VstTextBoxV01();
            public VstTextBoxV01 tbPort = new VstTextBoxV01();
            public VstTextBoxV01 tbUsername = new VstTextBoxV01();
            public VstTextBoxV01 tbPassword = new VstTextBoxV01();
            public VstTextBoxV01 tbFolder = new VstTextBoxV01();
            private VstButtonV03 BtnAccept = new VstButtonV03();
            private VstButtonV03 BtnCancel = new VstButtonV03();

            public FtpSettingsForm(SystemDlg oOwner)
            {
                m_oOwner = oOwner;
                Name = "FtpSettingsForm";
                Text = "FTP Settings";
                BackColor = Color.FromArgb(99, 99, 99);
                ForeColor = Color.White;
                Font = new Font("Tahoma", 9.75F);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                // In embedded mode the control box is hidden, so only Accept, Cancel or
                // CloseSubForms end the dialog.
                ControlBox = !oOwner.m_bEmbeddedMode;
                ClientSize = new Size(400, 254);
                checkEnable.BackColor = BackColor;
                checkEnable.ForeColor = Color.White;
                checkEnable.Location = new Point(10, 10);
                checkEnable.Name = "checkEnable";
                checkEnable.Size = new Size(380, 22);
                checkEnable.Tag = "LB_ENABLE_FTP";
                checkEnable.Text = "Enable FTP upload";
                // Toggling the checkbox enables or disables all the field rows.
                checkEnable.CheckedChanged += (s, e) => UpdateInterface();
                Controls.Add(checkEnable);
                // Rows are spaced 32 pixels apart from 42. The max lengths cap the port at 5
                // characters and the folder at 251.
                AddField(tbServer, "Server", "LB_FTP_SERVER", "Server:", 42, 255);
                AddField(tbPort, "Port", "LB_FTP_PORT", "Port:", 74, 5);
                AddField(tbUsername, "Username", "LB_FTP_USERNAME", "Username:", 106, 255);
                AddField(tbPassword, "Password", "LB_FTP_PASSWORD", "Password:", 138, 255);
                tbPassword.PasswordChar = '*';
                AddField(tbFolder, "Folder", "LB_FTP_FOLDER", "Folder:", 170, 251);
                SystemDlg.SetupButton(BtnAccept, "BtnAccept", "BTN_ACCEPT", "Accept", 204, 208, 90);
                BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(BtnAccept_ButtonClick);
                SystemDlg.SetupButton(BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 300, 208, 90);
                BtnCancel.ButtonClick += (s, e) => Close();
                Controls.Add(BtnAccept);
                Controls.Add(BtnCancel);
            }

            public bool Checked
            {
                get { return checkEnable.Checked; }
                // The setter refreshes the fields itself rather than relying on the checkbox
                // event.
                set { checkEnable.Checked = value; UpdateInterface(); }
            }

            private void AddField(VstTextBoxV01 oBox, string sName, string sTag, string sText, int nTop, int nMaxLength)
            {
                // Registered with components, so disposing the form also releases the label.
                VstLabelV02 oLabel = new VstLabelV02(components);
                // The label sits 2 pixels below its box's top to line up with the box text.
                SystemDlg.SetupLabel(oLabel, "lb" + sName, sTag, sText, 10, nTop + 2, 120);
                oBox.BoxBackColor = Color.FromArgb(60, 60, 60);
                oBox.Location = new Point(134, nTop);
                oBox.MaxLength = nMaxLength;
                oBox.Name = "tb" + sName;
                oBox.Size = new Size(256, 23);
                oBox.TextBoxFont = new Font("Tahoma", 10F);
                Controls.Add(oLabel);
                Controls.Add(oBox);
            }

            public void LoadOemSkin(string oPath)
            {
                if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "FtpSettings.ini"))
                {
                    m_oIniFile.LoadOemStringsFromTag(Controls);
                }
            }

            private void UpdateInterface()
            {
                // Every control except the checkbox and the two buttons follows the checkbox,
                // labels included.
                foreach (Control c in Controls)
                {
                    if (c != checkEnable && c != BtnAccept && c != BtnCancel) c.Enabled = checkEnable.Checked;
                }
            }

            private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
            {
                int nPort;
                // An empty or blank server is refused only when uploads are on.
                if (checkEnable.Checked && tbServer.Text.Trim().Length == 0)
                {
                    m_oOwner.ShowMessageBox(m_oOwner.m_sOemMsgNoFtpServer1, m_oOwner.m_sOemMsgNoFtpServer2, (long)MessageBoxType.Device_Error);
                    return;
                }
                // The port is checked whether uploads are on or not. "", "0" and "70000" are all
                // refused.
                if (!Int32.TryParse(tbPort.Text, out nPort) || nPort <= 0 || nPort > 65535)
                {
                    m_oOwner.ShowMessageBox(m_oOwner.m_sOemMsgInvalidPort1, m_oOwner.m_sOemMsgInvalidPort2, (long)MessageBoxType.Device_Error);
                    return;
                }
                m_bAccepted = true;
                Close();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the labels created through components before the base form disposes its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Shared by InitializeComponent and FtpSettingsForm. Each control's Tag is the key
        /// LoadOemStringsFromTag uses to replace its Text.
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

        /// <summary>
        /// A null Tag, as the value labels use, leaves the text for code to set.
        /// </summary>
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

        private static void SetupGroup(VstGroupBoxV01 oGroup, string sName, string sTag, string sText, int nLeft, int nTop, int nWidth, int nHeight)
        {
            oGroup.BackColor = Color.FromArgb(99, 99, 99);
            oGroup.ForeColor = Color.White;
            oGroup.Location = new Point(nLeft, nTop);
            oGroup.Name = sName;
            oGroup.Size = new Size(nWidth, nHeight);
            oGroup.Tag = sTag;
            oGroup.Text = sText;
            oGroup.TextFont = new Font("Tahoma", 9.75F);
        }

        /// <summary>
        /// Each group's layout is suspended while its children are added and resumed at the end.
        /// The value labels get no Tag, so caption loading leaves their text to UpdateInterface and
        /// the version properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupServer = new VstGroupBoxV01();
            this.lbServerVersion = new VstLabelV02(this.components);
            this.lbServerVersionValue = new VstLabelV02(this.components);
            this.lbCamPackVersion = new VstLabelV02(this.components);
            this.lbCamPackVersionValue = new VstLabelV02(this.components);
            this.BtnLicense = new VstButtonV03();
            this.BtnWizard = new VstButtonV03();
            this.groupNetwork = new VstGroupBoxV01();
            this.lbNetworkValue = new VstLabelV02(this.components);
            this.lbPortsValue = new VstLabelV02(this.components);
            this.BtnNetwork = new VstButtonV03();
            this.groupStreaming = new VstGroupBoxV01();
            this.checkBandwidthUnlimited = new VstCheckBoxV01();
            this.lbBandwidth = new VstLabelV02(this.components);
            this.tbBandwidth = new VstTextBoxV01();
            this.lbVideoCodec = new VstLabelV02(this.components);
            this.comboVideoCodec = new DorrezoComboBoxV03();
            this.groupOther = new VstGroupBoxV01();
            this.lbAlarmDevicesValue = new VstLabelV02(this.components);
            this.BtnAlarmDevices = new VstButtonV03();
            this.BtnAdvanced = new VstButtonV03();
            this.BtnEmail = new VstButtonV03();
            this.BtnFtp = new VstButtonV03();
            this.groupUsers = new VstGroupBoxV01();
            this.listUsers = new DorrezoListBoxV01();
            this.BtnAddUser = new VstButtonV03();
            this.BtnModifyUser = new VstButtonV03();
            this.BtnDeleteUser = new VstButtonV03();
            this.BtnAccept = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupServer.SuspendLayout();
            this.groupNetwork.SuspendLayout();
            this.groupStreaming.SuspendLayout();
            this.groupOther.SuspendLayout();
            this.groupUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupServer
            // 
            SetupGroup(this.groupServer, "groupServer", "LB_SERVER", "Server", 0, 0, 400, 124);
            SetupLabel(this.lbServerVersion, "lbServerVersion", "LB_SERVER_VERSION", "Server Version:", 10, 28, 140);
            SetupLabel(this.lbServerVersionValue, "lbServerVersionValue", null, "", 154, 28, 236);
            SetupLabel(this.lbCamPackVersion, "lbCamPackVersion", "LB_CAMPACK_VERSION", "Camera Pack:", 10, 54, 140);
            SetupLabel(this.lbCamPackVersionValue, "lbCamPackVersionValue", null, "", 154, 54, 236);
            SetupButton(this.BtnLicense, "BtnLicense", "BTN_LICENSES", "Licenses", 10, 80, 185);
            this.BtnLicense.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnLicense_ButtonClick);
            SetupButton(this.BtnWizard, "BtnWizard", "BTN_WIZARD", "Setup Wizard", 205, 80, 185);
            this.BtnWizard.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnWizard_ButtonClick);
            this.groupServer.Controls.Add(this.lbServerVersion);
            this.groupServer.Controls.Add(this.lbServerVersionValue);
            this.groupServer.Controls.Add(this.lbCamPackVersion);
            this.groupServer.Controls.Add(this.lbCamPackVersionValue);
            this.groupServer.Controls.Add(this.BtnLicense);
            this.groupServer.Controls.Add(this.BtnWizard);
            // 
            // groupNetwork
            // 
            SetupGroup(this.groupNetwork, "groupNetwork", "LB_NETWORK", "Network", 0, 130, 400, 100);
            SetupLabel(this.lbNetworkValue, "lbNetworkValue", null, "", 10, 28, 380);
            SetupLabel(this.lbPortsValue, "lbPortsValue", null, "", 10, 54, 220);
            SetupButton(this.BtnNetwork, "BtnNetwork", "BTN_NETWORK_SETTINGS", "Settings", 260, 52, 130);
            this.BtnNetwork.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnNetwork_ButtonClick);
            this.groupNetwork.Controls.Add(this.lbNetworkValue);
            this.groupNetwork.Controls.Add(this.lbPortsValue);
            this.groupNetwork.Controls.Add(this.BtnNetwork);
            // 
            // groupStreaming
            // 
            SetupGroup(this.groupStreaming, "groupStreaming", "LB_STREAMING", "Streaming", 0, 236, 400, 124);
            this.checkBandwidthUnlimited.BackColor = Color.FromArgb(99, 99, 99);
            this.checkBandwidthUnlimited.ForeColor = Color.White;
            this.checkBandwidthUnlimited.Location = new Point(10, 26);
            this.checkBandwidthUnlimited.Name = "checkBandwidthUnlimited";
            this.checkBandwidthUnlimited.Size = new Size(380, 22);
            this.checkBandwidthUnlimited.Tag = "LB_BANDWIDTH_UNLIMITED";
            this.checkBandwidthUnlimited.Text = "Unlimited bandwidth";
            this.checkBandwidthUnlimited.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
            SetupLabel(this.lbBandwidth, "lbBandwidth", "LB_BANDWIDTH", "Bandwidth (kbps):", 10, 58, 150);
            this.tbBandwidth.BoxBackColor = Color.FromArgb(60, 60, 60);
            this.tbBandwidth.Location = new Point(164, 56);
            this.tbBandwidth.MaxLength = 7;
            this.tbBandwidth.Name = "tbBandwidth";
            this.tbBandwidth.Size = new Size(100, 23);
            this.tbBandwidth.TextBoxFont = new Font("Tahoma", 10F);
            SetupLabel(this.lbVideoCodec, "lbVideoCodec", "LB_VIDEO_CODEC", "Video Codec:", 10, 90, 150);
            this.comboVideoCodec.Location = new Point(164, 88);
            this.comboVideoCodec.Name = "comboVideoCodec";
            this.comboVideoCodec.Size = new Size(150, 24);
            this.groupStreaming.Controls.Add(this.checkBandwidthUnlimited);
            this.groupStreaming.Controls.Add(this.lbBandwidth);
            this.groupStreaming.Controls.Add(this.tbBandwidth);
            this.groupStreaming.Controls.Add(this.lbVideoCodec);
            this.groupStreaming.Controls.Add(this.comboVideoCodec);
            // 
            // groupOther
            // 
            SetupGroup(this.groupOther, "groupOther", "LB_OTHER_SETTINGS", "Other Settings", 0, 366, 400, 150);
            SetupLabel(this.lbAlarmDevicesValue, "lbAlarmDevicesValue", null, "", 205, 34, 185);
            SetupButton(this.BtnAlarmDevices, "BtnAlarmDevices", "BTN_ALARM_DEVICES", "Alarm Devices", 10, 26, 185);
            this.BtnAlarmDevices.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAlarmDevices_ButtonClick);
            SetupButton(this.BtnAdvanced, "BtnAdvanced", "BTN_ADVANCED", "Advanced", 10, 66, 185);
            this.BtnAdvanced.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAdvanced_ButtonClick);
            SetupButton(this.BtnEmail, "BtnEmail", "BTN_EMAIL_SETTINGS", "E-mail Settings", 205, 66, 185);
            this.BtnEmail.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnEmail_ButtonClick);
            SetupButton(this.BtnFtp, "BtnFtp", "BTN_FTP_SETTINGS", "FTP Settings", 10, 106, 185);
            this.BtnFtp.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnFtp_ButtonClick);
            this.groupOther.Controls.Add(this.lbAlarmDevicesValue);
            this.groupOther.Controls.Add(this.BtnAlarmDevices);
            this.groupOther.Controls.Add(this.BtnAdvanced);
            this.groupOther.Controls.Add(this.BtnEmail);
            this.groupOther.Controls.Add(this.BtnFtp);
            // 
            // groupUsers
            // 
            SetupGroup(this.groupUsers, "groupUsers", "LB_USER_ACCOUNTS", "User Accounts", 406, 0, 415, 516);
            this.listUsers.Location = new Point(10, 28);
            this.listUsers.Name = "listUsers";
            this.listUsers.Size = new Size(395, 430);
            this.listUsers.DoubleClick += new EventHandler(this.listUsers_DoubleClick);
            SetupButton(this.BtnAddUser, "BtnAddUser", "BTN_ADD", "Add", 10, 466, 125);
            this.BtnAddUser.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAddUser_ButtonClick);
            SetupButton(this.BtnModifyUser, "BtnModifyUser", "BTN_MODIFY", "Modify", 145, 466, 125);
            this.BtnModifyUser.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnModifyUser_ButtonClick);
            SetupButton(this.BtnDeleteUser, "BtnDeleteUser", "BTN_DELETE", "Delete", 280, 466, 125);
            this.BtnDeleteUser.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDeleteUser_ButtonClick);
            this.groupUsers.Controls.Add(this.listUsers);
            this.groupUsers.Controls.Add(this.BtnAddUser);
            this.groupUsers.Controls.Add(this.BtnModifyUser);
            this.groupUsers.Controls.Add(this.BtnDeleteUser);
            SetupButton(this.BtnAccept, "BtnAccept", "BTN_ACCEPT", "Accept", 636, 526, 90);
            this.BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            SetupButton(this.BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 731, 526, 90);
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // SystemDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.groupServer);
            this.Controls.Add(this.groupNetwork);
            this.Controls.Add(this.groupStreaming);
            this.Controls.Add(this.groupOther);
            this.Controls.Add(this.groupUsers);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "SystemDlg";
            this.Size = new Size(821, 570);
            this.groupServer.ResumeLayout(false);
            this.groupNetwork.ResumeLayout(false);
            this.groupStreaming.ResumeLayout(false);
            this.groupOther.ResumeLayout(false);
            this.groupUsers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
