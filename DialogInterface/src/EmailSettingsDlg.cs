/*
 * Lets the user edit e-mail notification settings and hands them to the host through properties
 * and three events. The host sets the properties, then listens for ButtonAccept, ButtonCancel and
 * ButtonTest. Accept and Test both pass through ValidateData first; it checks the server, port,
 * sender and recipients and shows a message box on the first fault. UpdateInterface keeps the
 * enabled state of both groups and of the image settings in line with two check boxes, and every
 * check box's CheckedChanged reruns it. LoadOemSkin replaces captions by Tag and reloads the
 * message texts from an INI file, passing the built-in English texts as defaults.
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
    /// E-mail notification page: SMTP server, port, SSL and login, sender and recipients, and what
    /// a notification carries (screenshot, detection boxes, its resolution and compression). The
    /// host pushes the values in and reads them back on ButtonAccept; ButtonTest asks it to send a
    /// test mail with the values shown, and ShowTestResult tells the user what became of it.
    /// </summary>
    public class EmailSettingsDlg : UserControl
    {
        #region Events
        /// <summary>
        /// Raised once validation passes, or at once when notifications are off; the host then
        /// reads the properties.
        /// </summary>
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

        /// <summary>
        /// Raised after the same checks as Accept; the host sends the mail and reports the outcome
        /// through ShowTestResult.
        /// </summary>
        public event EventHandler ButtonTest;
        protected virtual void OnButtonTest(EventArgs e)
        {
            if (ButtonTest != null) ButtonTest(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Message box texts as title and body pairs; LoadOemSkin may replace each one and passes
        /// these same strings as its defaults.
        /// </summary>
        private string m_sOemMsgNoServer1 = "Invalid SMTP Server";
        private string m_sOemMsgNoServer2 = "The SMTP server cannot be empty.";
        private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";
        private string m_sOemMsgInvalidSender1 = "Invalid Sender";
        private string m_sOemMsgInvalidSender2 = "The sender must be a valid e-mail address.";
        private string m_sOemMsgInvalidRecipient1 = "Invalid Recipient";
        private string m_sOemMsgInvalidRecipient2 = "Each recipient must be a valid e-mail address, separated by a semicolon.";
        private string m_sOemMsgTestSucceed1 = "Test E-mail Sent";
        private string m_sOemMsgTestSucceed2 = "The test e-mail was sent successfully.";
        private string m_sOemMsgTestFailed1 = "Test E-mail Failed";
        private string m_sOemMsgTestFailed2 = "The test e-mail could not be sent. Error:";

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal with every message this control shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Field initializers run before the constructor body, so the container exists when
        /// InitializeComponent hands it to the labels.
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VstCheckBoxV01 checkEnable;
        private VstGroupBoxV01 groupServer;
        private VstLabelV02 lbSmtpServer;
        private VstTextBoxV01 tbSmtpServer;
        private VstLabelV02 lbSmtpPort;
        private VstTextBoxV01 tbSmtpPort;
        private VstCheckBoxV01 checkSSL;
        private VstLabelV02 lbUsername;
        private VstTextBoxV01 tbUsername;
        private VstLabelV02 lbPassword;
        private VstTextBoxV01 tbPassword;
        private VstGroupBoxV01 groupMessage;
        private VstLabelV02 lbSendFrom;
        private VstTextBoxV01 tbSendFrom;
        private VstLabelV02 lbSendTo;
        private VstTextBoxV01 tbSendTo;
        private VstLabelV02 lbSendToCC;
        private VstTextBoxV01 tbSendToCC;
        private VstCheckBoxV01 checkScreenshot;
        private VstCheckBoxV01 checkDetectionBoxes;
        private VstLabelV02 lbResolution;
        private DorrezoComboBoxV03 comboResolution;
        private VstLabelV02 lbCompression;
        private VstSliderV01 SliderCompression;
        private VstButtonV03 BtnTest;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        #endregion

        public EmailSettingsDlg()
        {
            InitializeComponent();
            // The position of each entry is the value that Resolution reads and writes, 0 to 2.
            comboResolution.AddString("Small");
            comboResolution.AddString("Medium");
            comboResolution.AddString("Large");
            comboResolution.SelectedIndex = 0;
            // Sets the enabled states to match the check boxes' starting values before the host
            // pushes anything in.
            UpdateInterface();
        }

        #region Properties
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public bool EnableEmailNotifications
        {
            get { return checkEnable.Checked; }
            set { checkEnable.Checked = value; UpdateInterface(); }
        }

        public string SmtpServer
        {
            // Trimmed, so a server made only of spaces reads as empty and fails the first check.
            get { return tbSmtpServer.Text.Trim(); }
            set { tbSmtpServer.Text = value; }
        }

        /// <summary>
        /// Text that is not a number reads as 0, which the checks refuse.
        /// </summary>
        public int SmtpPort
        {
            get
            {
                int nPort;
                // TryParse also fails on numbers beyond the int range, which then read as 0.
                // MaxLength 5 limits the text to at most 99999, and the 65535 check refuses
                // anything above that.
                return Int32.TryParse(tbSmtpPort.Text, out nPort) ? nPort : 0;
            }
            set { tbSmtpPort.Text = value.ToString(); }
        }

        public bool UseSSL
        {
            get { return checkSSL.Checked; }
            set { checkSSL.Checked = value; }
        }

        public string Username
        {
            get { return tbUsername.Text; }
            set { tbUsername.Text = value; }
        }

        public string Password
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        public string SendFrom
        {
            // Trimmed before the address check, so spaces around the sender are accepted.
            get { return tbSendFrom.Text.Trim(); }
            set { tbSendFrom.Text = value; }
        }

        public string SendTo
        {
            get { return tbSendTo.Text.Trim(); }
            set { tbSendTo.Text = value; }
        }

        public string SendToCC
        {
            get { return tbSendToCC.Text.Trim(); }
            set { tbSendToCC.Text = value; }
        }

        public bool IncludeScreenshot
        {
            get { return checkScreenshot.Checked; }
            // Reruns UpdateInterface because the image settings follow this box.
            set { checkScreenshot.Checked = value; UpdateInterface(); }
        }

        public bool IncludeDetectionBoxes
        {
            get { return checkDetectionBoxes.Checked; }
            // No refresh is needed, because UpdateInterface does not read this box.
            set { checkDetectionBoxes.Checked = value; }
        }

        public int Resolution
        {
            // SelectedIndex -1, meaning nothing is picked, reads as 0.
            get { return Math.Max(0, comboResolution.SelectedIndex); }
            // Clamped into the list: with three entries, 5 becomes 2 and -1 becomes 0.
            set { comboResolution.SelectedIndex = Math.Max(0, Math.Min(comboResolution.GetCount() - 1, value)); }
        }

        public int Compression
        {
            get { return SliderCompression.Value; }
            set { SliderCompression.Value = value; }
        }
        #endregion

        #region Methods
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int for MsgBox.ShowModal, and its result is returned unchanged.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// nResult is the server's answer to the test request (0 sent); nSmtpErrorCode is the
        /// mail server's reply code when it refused.
        /// </summary>
        public void ShowTestResult(int nResult, short nSmtpErrorCode)
        {
            if (nResult == 0)
            {
                ShowMessageBox(m_sOemMsgTestSucceed1, m_sOemMsgTestSucceed2, 3);
            }
            else
            {
                // Example: nResult 5 and SMTP code 535 append " 5 (SMTP 535)" to the failure text;
                // a code of 0 leaves out the bracket.
                string sError = " " + nResult.ToString() + (nSmtpErrorCode != 0 ? " (SMTP " + nSmtpErrorCode.ToString() + ")" : "");
                ShowMessageBox(m_sOemMsgTestFailed1, m_sOemMsgTestFailed2 + sError, (long)MessageBoxType.Device_Error);
            }
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "EmailSettings.ini"))
            {
                // Replaces captions by Tag first, then reads each message text, passing the
                // built-in text as the default for a missing key.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemMsgNoServer1 = m_oIniFile.Read("MESSAGES", "MSG_NO_SERVER1", "Invalid SMTP Server");
                m_sOemMsgNoServer2 = m_oIniFile.Read("MESSAGES", "MSG_NO_SERVER2", "The SMTP server cannot be empty.");
                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
                m_sOemMsgInvalidSender1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SENDER1", "Invalid Sender");
                m_sOemMsgInvalidSender2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SENDER2", "The sender must be a valid e-mail address.");
                m_sOemMsgInvalidRecipient1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_RECIPIENT1", "Invalid Recipient");
                m_sOemMsgInvalidRecipient2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_RECIPIENT2", "Each recipient must be a valid e-mail address, separated by a semicolon.");
                m_sOemMsgTestSucceed1 = m_oIniFile.Read("MESSAGES", "MSG_TEST_SUCCEED1", "Test E-mail Sent");
                m_sOemMsgTestSucceed2 = m_oIniFile.Read("MESSAGES", "MSG_TEST_SUCCEED2", "The test e-mail was sent successfully.");
                m_sOemMsgTestFailed1 = m_oIniFile.Read("MESSAGES", "MSG_TEST_FAILED1", "Test E-mail Failed");
                m_sOemMsgTestFailed2 = m_oIniFile.Read("MESSAGES", "MSG_TEST_FAILED2", "The test e-mail could not be sent. Error:");
            }
        }

        /// <summary>
        /// Without notifications nothing but the switch itself can be edited; the image settings
        /// follow the screenshot box.
        /// </summary>
        private void UpdateInterface()
        {
            bool bEnabled = checkEnable.Checked;
            groupServer.Enabled = bEnabled;
            groupMessage.Enabled = bEnabled;
            BtnTest.Enabled = bEnabled;
            // Example: with notifications on and no screenshot, the detection boxes, resolution
            // and compression are disabled. With notifications off they are all disabled, whatever
            // the screenshot box shows.
            bool bImage = bEnabled && checkScreenshot.Checked;
            checkDetectionBoxes.Enabled = bImage;
            lbResolution.Enabled = bImage;
            comboResolution.Enabled = bImage;
            lbCompression.Enabled = bImage;
            SliderCompression.Enabled = bImage;
        }

        private static bool IsValidAddress(string sAddress)
        {
            int nAt = sAddress.IndexOf('@');
            return nAt > 0 && nAt == sAddress.LastIndexOf('@') && sAddress.IndexOf('.', nAt) > nAt + 1 && !sAddress.EndsWith(".") && sAddress.IndexOf(' ') < 0;
        }

        /// <summary>
        /// Recipients are separated by semicolons (commas pass too); an empty list is allowed only
        /// when bAllowEmpty.
        /// </summary>
        private static bool IsValidAddressList(string sList, bool bAllowEmpty)
        {
            string[] sAddresses = sList.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            // An empty list is refused for To and allowed for CC.
            if (sAddresses.Length == 0) return bAllowEmpty;
            foreach (string sAddress in sAddresses)
            {
                if (!IsValidAddress(sAddress.Trim())) return false;
            }
            return true;
        }

        /// <summary>
        /// Stops at the first fault, so each click shows at most one message.
        /// </summary>
        private bool ValidateData()
        {
            // Checks run in this order: server, port, sender, then To and CC together.
            if (SmtpServer.Length == 0)
            {
                ShowMessageBox(m_sOemMsgNoServer1, m_sOemMsgNoServer2, (long)MessageBoxType.Device_Error);
                return false;
            }
            // Each read of SmtpPort parses the text again.
            if (SmtpPort <= 0 || SmtpPort > 65535)
            {
                ShowMessageBox(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, (long)MessageBoxType.Device_Error);
                return false;
            }
            if (!IsValidAddress(SendFrom))
            {
                ShowMessageBox(m_sOemMsgInvalidSender1, m_sOemMsgInvalidSender2, (long)MessageBoxType.Device_Error);
                return false;
            }
            // Both lists share one message, so the user is not told which field failed.
            if (!IsValidAddressList(SendTo, false) || !IsValidAddressList(SendToCC, true))
            {
                ShowMessageBox(m_sOemMsgInvalidRecipient1, m_sOemMsgInvalidRecipient2, (long)MessageBoxType.Device_Error);
                return false;
            }
            return true;
        }
        #endregion

        #region Event handlers
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        private void BtnTest_ButtonClick(object sender, ButtonEventArgs e)
        {
            // If a check fails, no event is raised and the user sees only the message box.
            if (ValidateData()) OnButtonTest(e);
        }

        /// <summary>
        /// With notifications off the settings are kept as they are, unchecked.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The || short-circuits, so with the switch off ValidateData is never called and no
            // message box appears.
            if (!checkEnable.Checked || ValidateData()) OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The labels were created with this container, so disposing it disposes them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Shared styling for the three buttons; the Tag is what LoadOemSkin uses to replace the
        /// caption.
        /// </summary>
        private static void SetupButton(VstButtonV03 oButton, string sName, string sTag, string sText, int nLeft, int nTop)
        {
            oButton.BackColor = Color.FromArgb(115, 115, 115);
            oButton.ForeColor = Color.FromArgb(224, 224, 224);
            oButton.Location = new Point(nLeft, nTop);
            oButton.Name = sName;
            oButton.Size = new Size(90, 38);
            oButton.Tag = sTag;
            oButton.Text = sText;
            oButton.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
        }

        private static void SetupLabel(VstLabelV02 oLabel, string sName, string sTag, string sText, int nLeft, int nTop)
        {
            oLabel.BackColor = Color.FromArgb(99, 99, 99);
            oLabel.ForeColor = Color.White;
            oLabel.Location = new Point(nLeft, nTop);
            oLabel.Name = sName;
            oLabel.Size = new Size(110, 22);
            oLabel.Tag = sTag;
            oLabel.Text = sText;
        }

        private static void SetupTextBox(VstTextBoxV01 oBox, string sName, int nLeft, int nTop, int nWidth)
        {
            oBox.BoxBackColor = Color.FromArgb(60, 60, 60);
            oBox.Location = new Point(nLeft, nTop);
            // Every box gets 255 here. The port box is narrowed to 5 after this call, so that
            // order must stay.
            oBox.MaxLength = 255;
            oBox.Name = sName;
            oBox.Size = new Size(nWidth, 23);
            oBox.TextBoxFont = new Font("Tahoma", 10F);
        }

        /// <summary>
        /// Not static because it wires each box to check_CheckedChanged, which reruns
        /// UpdateInterface. This includes checkSSL and checkDetectionBoxes, although
        /// UpdateInterface reads neither.
        /// </summary>
        private void SetupCheck(VstCheckBoxV01 oCheck, string sName, string sTag, string sText, int nLeft, int nTop, int nWidth)
        {
            oCheck.BackColor = Color.FromArgb(99, 99, 99);
            oCheck.ForeColor = Color.White;
            oCheck.Location = new Point(nLeft, nTop);
            oCheck.Name = sName;
            oCheck.Size = new Size(nWidth, 22);
            oCheck.Tag = sTag;
            oCheck.Text = sText;
            oCheck.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(this.check_CheckedChanged);
        }

        /// <summary>
        /// Builds two groups side by side under the enable switch, with the buttons below them;
        /// rows inside a group are 34 pixels apart. comboResolution is filled by the constructor
        /// after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEnable = new VstCheckBoxV01();
            this.groupServer = new VstGroupBoxV01();
            this.lbSmtpServer = new VstLabelV02(this.components);
            this.tbSmtpServer = new VstTextBoxV01();
            this.lbSmtpPort = new VstLabelV02(this.components);
            this.tbSmtpPort = new VstTextBoxV01();
            this.checkSSL = new VstCheckBoxV01();
            this.lbUsername = new VstLabelV02(this.components);
            this.tbUsername = new VstTextBoxV01();
            this.lbPassword = new VstLabelV02(this.components);
            this.tbPassword = new VstTextBoxV01();
            this.groupMessage = new VstGroupBoxV01();
            this.lbSendFrom = new VstLabelV02(this.components);
            this.tbSendFrom = new VstTextBoxV01();
            this.lbSendTo = new VstLabelV02(this.components);
            this.tbSendTo = new VstTextBoxV01();
            this.lbSendToCC = new VstLabelV02(this.components);
            this.tbSendToCC = new VstTextBoxV01();
            this.checkScreenshot = new VstCheckBoxV01();
            this.checkDetectionBoxes = new VstCheckBoxV01();
            this.lbResolution = new VstLabelV02(this.components);
            this.comboResolution = new DorrezoComboBoxV03();
            this.lbCompression = new VstLabelV02(this.components);
            this.SliderCompression = new VstSliderV01();
            this.BtnTest = new VstButtonV03();
            this.BtnAccept = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupServer.SuspendLayout();
            this.groupMessage.SuspendLayout();
            this.SuspendLayout();
            SetupCheck(this.checkEnable, "checkEnable", "LB_ENABLE_EMAIL", "Enable e-mail notifications", 4, 4, 400);
            // 
            // groupServer
            // 
            this.groupServer.BackColor = Color.FromArgb(99, 99, 99);
            this.groupServer.ForeColor = Color.White;
            this.groupServer.Location = new Point(0, 32);
            this.groupServer.Name = "groupServer";
            this.groupServer.Size = new Size(320, 270);
            this.groupServer.Tag = "LB_SMTP_SERVER_GROUP";
            this.groupServer.Text = "Outgoing Mail Server";
            this.groupServer.TextFont = new Font("Tahoma", 9.75F);
            SetupLabel(this.lbSmtpServer, "lbSmtpServer", "LB_SMTP_SERVER", "SMTP Server:", 10, 32);
            SetupTextBox(this.tbSmtpServer, "tbSmtpServer", 124, 30, 186);
            SetupLabel(this.lbSmtpPort, "lbSmtpPort", "LB_SMTP_PORT", "Port:", 10, 66);
            SetupTextBox(this.tbSmtpPort, "tbSmtpPort", 124, 64, 70);
            this.tbSmtpPort.MaxLength = 5;
            SetupCheck(this.checkSSL, "checkSSL", "LB_USE_SSL", "Use SSL", 10, 100, 300);
            SetupLabel(this.lbUsername, "lbUsername", "LB_USERNAME", "Username:", 10, 134);
            SetupTextBox(this.tbUsername, "tbUsername", 124, 132, 186);
            SetupLabel(this.lbPassword, "lbPassword", "LB_PASSWORD", "Password:", 10, 168);
            SetupTextBox(this.tbPassword, "tbPassword", 124, 166, 186);
            this.tbPassword.PasswordChar = '*';
            this.groupServer.Controls.Add(this.lbSmtpServer);
            this.groupServer.Controls.Add(this.tbSmtpServer);
            this.groupServer.Controls.Add(this.lbSmtpPort);
            this.groupServer.Controls.Add(this.tbSmtpPort);
            this.groupServer.Controls.Add(this.checkSSL);
            this.groupServer.Controls.Add(this.lbUsername);
            this.groupServer.Controls.Add(this.tbUsername);
            this.groupServer.Controls.Add(this.lbPassword);
            this.groupServer.Controls.Add(this.tbPassword);
            // 
            // groupMessage
            // 
            this.groupMessage.BackColor = Color.FromArgb(99, 99, 99);
            this.groupMessage.ForeColor = Color.White;
            this.groupMessage.Location = new Point(326, 32);
            this.groupMessage.Name = "groupMessage";
            this.groupMessage.Size = new Size(326, 270);
            this.groupMessage.Tag = "LB_MESSAGE_GROUP";
            this.groupMessage.Text = "Message";
            this.groupMessage.TextFont = new Font("Tahoma", 9.75F);
            SetupLabel(this.lbSendFrom, "lbSendFrom", "LB_SEND_FROM", "From:", 10, 32);
            SetupTextBox(this.tbSendFrom, "tbSendFrom", 124, 30, 192);
            SetupLabel(this.lbSendTo, "lbSendTo", "LB_SEND_TO", "To:", 10, 66);
            SetupTextBox(this.tbSendTo, "tbSendTo", 124, 64, 192);
            SetupLabel(this.lbSendToCC, "lbSendToCC", "LB_SEND_TO_CC", "CC:", 10, 100);
            SetupTextBox(this.tbSendToCC, "tbSendToCC", 124, 98, 192);
            SetupCheck(this.checkScreenshot, "checkScreenshot", "LB_INCLUDE_SCREENSHOT", "Include a screenshot", 10, 134, 306);
            SetupCheck(this.checkDetectionBoxes, "checkDetectionBoxes", "LB_INCLUDE_DETECTION_BOXES", "Show the detection boxes", 30, 160, 286);
            SetupLabel(this.lbResolution, "lbResolution", "LB_RESOLUTION", "Resolution:", 10, 194);
            this.comboResolution.Location = new Point(124, 192);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.Size = new Size(192, 24);
            SetupLabel(this.lbCompression, "lbCompression", "LB_COMPRESSION", "Compression:", 10, 232);
            this.SliderCompression.Location = new Point(124, 222);
            this.SliderCompression.Maximum = 100;
            this.SliderCompression.Name = "SliderCompression";
            this.SliderCompression.Size = new Size(192, 40);
            this.groupMessage.Controls.Add(this.lbSendFrom);
            this.groupMessage.Controls.Add(this.tbSendFrom);
            this.groupMessage.Controls.Add(this.lbSendTo);
            this.groupMessage.Controls.Add(this.tbSendTo);
            this.groupMessage.Controls.Add(this.lbSendToCC);
            this.groupMessage.Controls.Add(this.tbSendToCC);
            this.groupMessage.Controls.Add(this.checkScreenshot);
            this.groupMessage.Controls.Add(this.checkDetectionBoxes);
            this.groupMessage.Controls.Add(this.lbResolution);
            this.groupMessage.Controls.Add(this.comboResolution);
            this.groupMessage.Controls.Add(this.lbCompression);
            this.groupMessage.Controls.Add(this.SliderCompression);
            SetupButton(this.BtnTest, "BtnTest", "BTN_TEST", "Test", 0, 312);
            this.BtnTest.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnTest_ButtonClick);
            SetupButton(this.BtnAccept, "BtnAccept", "BTN_ACCEPT", "Accept", 466, 312);
            this.BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            SetupButton(this.BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 562, 312);
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // EmailSettingsDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.checkEnable);
            this.Controls.Add(this.groupServer);
            this.Controls.Add(this.groupMessage);
            this.Controls.Add(this.BtnTest);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "EmailSettingsDlg";
            this.Size = new Size(653, 354);
            this.groupServer.ResumeLayout(false);
            this.groupMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
