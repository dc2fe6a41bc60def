/*
 * Edits a device's network settings: DHCP or static IP addresses, four server ports (control,
 * stream, RTSP, HTTP) and the first port of an ONVIF UDP range. A caller fills the form through
 * the public properties, shows it, and after it closes reads m_bAccepted and the same properties
 * back. Accept runs ValidateData, which checks ports and addresses in a fixed order and stops at
 * the first failure with a modal message. The private flag m_bDHCP holds the address mode, and
 * m_bLoaded holds back UpdateInterface until the Load event, so a mode set before the form is
 * shown takes effect when it loads. LoadOemSkin can replace the message texts and captions from an
 * ini file before the dialog is used.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;

namespace DialogInterface
{
    public partial class NetworkSettingsForm : Form
    {
        /// <summary>
        /// Set true only by Accept after every check in ValidateData passes; Cancel sets it false.
        /// A caller reads it after the form closes to decide whether to apply the values.
        /// </summary>
        public bool m_bAccepted = false;

        /// <summary>
        /// Ini reader used only by LoadOemSkin to replace captions and message strings.
        /// </summary>
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// Built-in message texts. LoadOemSkin overwrites them only when the ini file can be
        /// opened; otherwise these stay in use.
        /// </summary>
        string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";

        string m_sOemMsgPortsAreSame1 = "Invalid Port Numbers";
        string m_sOemMsgPortsAreSame2 = "The port numbers must be different.";

        string m_sOemMsgInvalidIpAddress1 = "Invalid IP Address";
        string m_sOemMsgInvalidIpAddress2 = "Your entered an invalid IP address.";
        string m_sOemMsgInvalidSubnet1 = "Invalid Subnet Mask";
        string m_sOemMsgInvalidSubnet2 = "Your entered an invalid subnet mask.";

        string m_sOemMsgConfirmModifyNetwork1 = "Modifying Network Settings";
        string m_sOemMsgConfirmModifyNetwork2 = "Are you sure you want to modify the network settings of the device?";

        /// <summary>
        /// Word placed before the computed end of the UDP range in lbUdpPortsTo, e.g. "to 9600".
        /// </summary>
        string m_sOemUdpPortTo = "to";

        /// <summary>
        /// Stays false until the Load event; UpdateInterface does nothing while it is false.
        /// </summary>
        bool m_bLoaded = false;

        /// <summary>
        /// Passed to every message box and used to hide the control box when the form is hosted in
        /// embedded mode.
        /// </summary>
        bool m_bEmbeddedMode = true;

        //**************************************************************************************
        public NetworkSettingsForm(bool bEmbeddedMode)
        {
            // Controls must exist before ControlBox is set or any property setter writes to a text
            // box.
            InitializeComponent();

            m_bEmbeddedMode = bEmbeddedMode;

            ControlBox = !bEmbeddedMode;
        }
        //**************************************************************************************
        private void NetworkSettingsForm_Load(object sender, EventArgs e)
        {
            // The flag must be set before UpdateInterface, or the early return would skip the
            // first sync of radios and fields with m_bDHCP.
            m_bLoaded = true;

            UpdateInterface();
        }
        //**************************************************************************************
        public void LoadOemSkin(string oPath)
        {
            // Captions come from the Captions folder under the given path. If
            // SetNewPathAndFileName returns false, the built-in texts are kept and only the range
            // label is refreshed below.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "System.ini"))
            {
                // Controls in the designer carry caption keys in Tag, such as LB_IP_ADDRESS; the
                // form's Controls collection is handed over for them.
                m_oIniFile.LoadOemStringsFromTag(Controls);

                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");

                m_sOemMsgPortsAreSame1 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME1", "Invalid Port Numbers");
                m_sOemMsgPortsAreSame2 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME2", "The port numbers must be different.");

                m_sOemMsgInvalidIpAddress1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_IP_ADDRESS_1", "Invalid IP Address");
                m_sOemMsgInvalidIpAddress2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_IP_ADDRESS_2", "Your entered an invalid IP address.");
                m_sOemMsgInvalidSubnet1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SUBNET_1", "Invalid Subnet mask");
                m_sOemMsgInvalidSubnet2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SUBNET_2", "Your entered an invalid subnet mask.");

                m_sOemMsgConfirmModifyNetwork1 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_MODIFY_NETWORK_1", "Modifying Network Settings");
                m_sOemMsgConfirmModifyNetwork2 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_MODIFY_NETWORK_2", "Are you sure you want to modify the network settings of the device?");

                m_sOemUdpPortTo = m_oIniFile.Read("LABELS", "LB_UDP_PORT_TO", "to");
            }

            // Runs on both paths so the label picks up a new "to" word, computed from the current
            // field value or 9400 when it does not parse.
            UpdateUdpToPortLabel(FirstOnvifUdpPort);
        }
        //**************************************************************************************
        private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // ValidateData shows its own message on failure, so the form stays open with no
            // further action here.
            if (ValidateData())
            {
                m_bAccepted = true;
                Close();
            }
        }
        //**************************************************************************************
        private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }
        //**************************************************************************************
        private void BtnDefault_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Only the five port fields go back to built-in values; the IP fields and the DHCP
            // choice are left as they are.
            tbControlPort.Text = "9393";
            tbStreamPort.Text = "9394";
            tbRtspPort.Text = "9395";
            tbHttpPort.Text = "80";

            tbOnvifUdpPort.Text = "9400";

            // UpdateInterface only syncs the DHCP controls; lbUdpPortsTo keeps its text until the
            // UDP field is validated again or FirstOnvifUdpPort is set.
            UpdateInterface();
        }
        //**************************************************************************************
        public int ControlPort
        {
            get
            {
                // Returns the parsed text, or 9393 when it does not parse as an int (empty, too
                // long). A parsed value may still be out of range such as 0; ValidatePortString
                // checks the range.
                int nValue = 0;

                if (Int32.TryParse(tbControlPort.Text, out nValue))
                {
                    return nValue;
                }

                // The same fallback pattern is used by StreamPort (9394), RtspPort (9395) and
                // HttpPort (80).
                return 9393;
            }

            set
            {
                tbControlPort.Text = value.ToString();
            }
        }
        //**************************************************************************************
        public int StreamPort
        {
            get
            {
                int nValue = 0;

                if (Int32.TryParse(tbStreamPort.Text, out nValue))
                {
                    return nValue;
                }

                return 9394;
            }

            set
            {
                tbStreamPort.Text = value.ToString();
            }
        }
        //**************************************************************************************
        public int RtspPort
        {
            get
            {
                int nValue = 0;

                if (Int32.TryParse(tbRtspPort.Text, out nValue))
                {
                    return nValue;
                }

                return 9395;
            }

            set
            {
                tbRtspPort.Text = value.ToString();
            }
        }
        //**************************************************************************************
        public int HttpPort
        {
            get
            {
                int nValue = 0;

                if (Int32.TryParse(tbHttpPort.Text, out nValue))
                {
                    return nValue;
                }

                return 80;
            }

            set
            {
                tbHttpPort.Text = value.ToString();
            }
        }
        //**************************************************************************************
        private void UpdateInterface()
        {
            // Before Load, the value is held in m_bDHCP only and applied when
            // NetworkSettingsForm_Load calls this method.
            if (m_bLoaded == false)
            {
                return;
            }

            radioDHCP.Checked = m_bDHCP;
            radioStaticIp.Checked = !m_bDHCP;

            // All four static address labels and boxes are disabled while DHCP is chosen and
            // enabled for static IP.
            bool bEnabled = !m_bDHCP;

            lbIpAddress.Enabled = bEnabled;
            tbIpAddress.Enabled = bEnabled;
            lbSubnetMask.Enabled = bEnabled;
            tbSubnetMask.Enabled = bEnabled;
            lbDefaultGateway.Enabled = bEnabled;
            tbDefaultGateway.Enabled = bEnabled;
            lbDnsServer.Enabled = bEnabled;
            tbDnsServer.Enabled = bEnabled;
        }
        //**************************************************************************************
        private bool ValidateData()
        {
            // The getters replace unparsable text with defaults, so an empty control port reads as
            // 9393; if the stream field holds "9393", the duplicate message appears rather than
            // the invalid-port one.
            int nControlPort = ControlPort;
            int nStreamPort = StreamPort;
            int nRtspPort = RtspPort;
            int nHttpPort = HttpPort;

            // Covers the four server ports only; the ONVIF UDP port is checked for range alone.
            if ((nControlPort == nStreamPort) ||
                (nControlPort == nRtspPort) ||
                (nStreamPort == nRtspPort) ||
                (nHttpPort == nControlPort) ||
                (nHttpPort == nStreamPort) ||
                (nHttpPort == nRtspPort))
            {
                ShowMessageBox(m_sOemMsgPortsAreSame1, m_sOemMsgPortsAreSame2, 2);
                
                return false;
            }

            // Range checks run after the duplicate check, each showing its own message and
            // stopping at the first bad field.
            if (ValidatePortString(tbControlPort.Text, true) == false)
            {
                return false;
            }

            if (ValidatePortString(tbStreamPort.Text, true) == false)
            {
                return false;
            }

            if (ValidatePortString(tbRtspPort.Text, true) == false)
            {
                return false;
            }

            if (ValidatePortString(tbHttpPort.Text, true) == false)
            {
                return false;
            }

            // Run with the message enabled; this also rewrites the "to" label for the entered
            // value.
            if (ValidateOnvifUdpPortString(tbOnvifUdpPort.Text, true) == false)
            {
                return false;
            }

            // With DHCP chosen, the address fields are not checked at all, even if they hold
            // invalid text.
            bool bValidateStaticIp = radioStaticIp.Checked;

            if (bValidateStaticIp == true)
            {
                // The DNS server may be left empty.
                if (ValidateIpAddress(tbIpAddress.Text, false, false) == false)
                {
                    return false;
                }

                if (ValidateIpAddress(tbSubnetMask.Text, false, true) == false)
                {
                    return false;
                }

                if (ValidateIpAddress(tbDefaultGateway.Text, false, false) == false)
                {
                    return false;
                }

                // bAllowEmpty true lets an empty string pass; any other text must still be a valid
                // address.
                if (ValidateIpAddress(tbDnsServer.Text, true, false) == false)
                {
                    return false;
                }
            }

            return true;
        }
        //**************************************************************************************
        private void tbControlPort_Validating(object sender, CancelEventArgs e)
        {
            // The result is discarded and e.Cancel is never set, so focus can leave the field; the
            // user only sees the message box.
            ValidatePortString(tbControlPort.Text, true);
        }
        //**************************************************************************************
        private void tbStreamPort_Validating(object sender, CancelEventArgs e)
        {
            ValidatePortString(tbStreamPort.Text, true);
        }
        //**************************************************************************************
        private void tbRtspPort_Validating(object sender, CancelEventArgs e)
        {
            ValidatePortString(tbRtspPort.Text, true);
        }
        //**************************************************************************************
        private void tbHttpPort_Validating(object sender, CancelEventArgs e)
        {
            ValidatePortString(tbHttpPort.Text, true);
        }
        //**************************************************************************************
        private void tbIpAddress_Validating(object sender, CancelEventArgs e)
        {
            ValidateIpAddress(tbIpAddress.Text, false, false);
        }
        //**************************************************************************************
        private void tbSubnetMask_Validating(object sender, CancelEventArgs e)
        {
            ValidateIpAddress(tbSubnetMask.Text, false, true);
        }
        //**************************************************************************************
        private void tbDefaultGateway_Validating(object sender, CancelEventArgs e)
        {
            ValidateIpAddress(tbDefaultGateway.Text, false, false);
        }
        //**************************************************************************************
        private void tbDnsServer_Validating(object sender, CancelEventArgs e)
        {
            ValidateIpAddress(tbDnsServer.Text, true, false);
        }
        //**************************************************************************************
        private bool ValidatePortString(string sPort, bool bShowErrMsg)
        {
            // Accepts 1 to 65535. Text that fails TryParse, such as "" or "abc", is rejected like
            // an out-of-range number.
            bool bRet = true;

            int nPort = 0;
            if (Int32.TryParse(sPort, out nPort))
            {
                if ((nPort <= 0) || (nPort > 65535))
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            if (bRet == false)
            {
                if (bShowErrMsg)
                {
                    ShowMessageBox(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, 2);
                }
            }

            return bRet;
        }
        //**************************************************************************************
        private bool ValidateOnvifUdpPortString(string sPort, bool bShowErrMsg)
        {
            bool bRet = true;

            int nPort = 0;
            if (Int32.TryParse(sPort, out nPort))
            {
                // The upper bound is 65135, below 65535, so the shown range end (first + 200) is
                // at most 65335; 65136 is rejected with the same generic port message.
                if ((nPort <= 0) || (nPort > 65135))
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            if (bRet == false)
            {
                // On failure the label shows the "to" word followed by "?" instead of a number.
                lbUdpPortsTo.Text = m_sOemUdpPortTo + " ?";

                if (bShowErrMsg)
                {
                    ShowMessageBox(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, 2);
                }
            }
            else
            {
                // E.g. 9400 gives "to 9600".
                UpdateUdpToPortLabel(nPort);
            }

            return bRet;
        }
        //**************************************************************************************
        private bool ValidateIpAddress(string sAddress, bool bAllowEmpty, bool bSubnet)
        {
            // Validity and the subnet result are tracked apart so the two failures show different
            // messages.
            bool bIpValid = false;
            bool bSubnetOk = true;

            if (bSubnet == true)
            {
                // Starts false for subnet checks so the value is rejected unless IsValidSubnet
                // approves it.
                bSubnetOk = false;
            }

            try
            {
                // Only an exactly empty string counts as empty; a string of spaces goes on to
                // parsing.
                if ((bAllowEmpty == true) && (sAddress == ""))
                {
                    bIpValid = true;
                }
                else
                {
                    // IF ADDRESS VALID, GO ON AND CHECK IF IT'S A SUBNET MASK
                    IPAddress address;
                    if (IPAddress.TryParse(sAddress, out address) && address.ToString() == sAddress)
                    {
                        bIpValid = true;

                        if (bSubnet == true)
                        {
                            bSubnetOk = IsValidSubnet(address);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bIpValid = false;
                string s = ex.Message;
            }

            if (bIpValid == false)
            {
                // This method always shows its message on failure; it has no flag to stay silent,
                // unlike ValidatePortString.
                ShowMessageBox(m_sOemMsgInvalidIpAddress1, m_sOemMsgInvalidIpAddress2, 2);
            }
            else if (bSubnetOk == false)
            {
                ShowMessageBox(m_sOemMsgInvalidSubnet1, m_sOemMsgInvalidSubnet2, 2);
            }

            // Subnet error or not, validate the subnet function will raise an emssage box in case of error.
            if(bIpValid == true)
               return bSubnetOk;

            // Invalid address text gives false even for non-subnet calls, where bSubnetOk stays
            // true.
            return false;
        }
        //**************************************************************************************
        private bool IsValidSubnet(IPAddress ip)
        { 
            // need to allow -> 255.255.255.0 or 255.255.0.0 or 255.0.0.0 or 255.255.255.240
            byte[] allowedValues = { 255, 254, 252, 248, 240, 224, 192, 128, 0 };
            byte[] octets = ip.GetAddressBytes();

            // Set on the first octet below 255; from then on only 0 may follow, so the ones stay
            // contiguous from the left.
            bool zeroDetected = false;
            for (int i = 0; i < 4; i++)
            {
                // each octet must be from allowed values
                if (!allowedValues.Contains(octets[i]))
                {
                    // custom non-standard mask
                    return false;
                }

                // After a partial octet, all following octets must be 0
                if (zeroDetected && octets[i] != 0)
                    return false;

                // If an octet below 255 is found, mark it
                if (octets[i] < 255) 
                    zeroDetected = true;
            }

            return true;
        }
        //*********************************************************************************************
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int before use, and the embedded flag lets the box match the
            // hosting mode.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }
        //*********************************************************************************************
        private bool m_bDHCP = true;
        /// <summary>
        /// The setter writes the flag and syncs the radios and static fields, which takes effect
        /// only once the form has loaded.
        /// </summary>
        public bool DHCP
        {
            get
            {
                return m_bDHCP;
            }

            set
            {
                m_bDHCP = value;
                UpdateInterface();
            }
        }
        //*********************************************************************************************
        public string IpAddress
        {
            get
            {
                // Reading this property runs the validator, so invalid text shows a message box
                // and yields "". This happens even when DHCP is chosen; SubnetMask, DefaultGateway
                // and DnsServer behave the same way.
                if (ValidateIpAddress(tbIpAddress.Text, false, false) == true)
                {
                    return tbIpAddress.Text;
                }

                return "";
            }

            set
            {
                tbIpAddress.Text = value;
            }
        }
        //*********************************************************************************************
        public string SubnetMask
        {
            get
            {
                if (ValidateIpAddress(tbSubnetMask.Text, false, true) == true)
                {
                    return tbSubnetMask.Text;
                }

                return "";
            }

            set
            {
                tbSubnetMask.Text = value;
            }
        }
        //*********************************************************************************************
        public string DefaultGateway
        {
            get
            {
                if (ValidateIpAddress(tbDefaultGateway.Text, false, false) == true)
                {
                    return tbDefaultGateway.Text;
                }

                return "";
            }

            set
            {
                tbDefaultGateway.Text = value;
            }
        }
        //*********************************************************************************************
        public string DnsServer
        {
            get
            {
                // Uses bAllowEmpty, so an empty DNS field is returned as "" without a message.
                if (ValidateIpAddress(tbDnsServer.Text, true, false) == true)
                {
                    return tbDnsServer.Text;
                }

                return "";
            }

            set
            {
                tbDnsServer.Text = value;
            }
        }
        //*********************************************************************************************
        //*********************************************************************************************
        //*********************************************************************************************
        private void tbOnvifUdpPort_Validating(object sender, CancelEventArgs e)
        {
            ValidateOnvifUdpPortString(tbOnvifUdpPort.Text, true);
        }
        //**************************************************************************************
        public int FirstOnvifUdpPort
        {
            get
            {
                // Returns 9400 when the text does not parse; range is not checked here.
                int nValue = 0;

                if (Int32.TryParse(tbOnvifUdpPort.Text, out nValue))
                {
                    return nValue;
                }

                return 9400;
            }

            set
            {
                // The label is refreshed from the given value directly; the value is not
                // range-checked, unlike typing into the box.
                tbOnvifUdpPort.Text = value.ToString();

                UpdateUdpToPortLabel(value);
            }
        }
        //**************************************************************************************
        private void UpdateUdpToPortLabel(int nFirstPort)
        {
            // The range end is always first port + 200, e.g. 9400 shows as "to 9600".
            lbUdpPortsTo.Text = m_sOemUdpPortTo + " " + (nFirstPort + 200).ToString();
        }
        //**************************************************************************************
        private void radioDHCP_Load(object sender, EventArgs e)
        {

        }
        //**************************************************************************************
        private void radioDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set without reading the button's Checked state; UpdateInterface then
            // makes both radios and the static fields match it.
            m_bDHCP = true;
            UpdateInterface();
        }
        //**************************************************************************************
        private void radioStaticIp_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the DHCP handler: selecting static IP enables the address fields through
            // UpdateInterface.
            m_bDHCP = false;
            UpdateInterface();
        }
        //**************************************************************************************
    }
}
