/*
 * Gathers licence data on a single UserControl and reports the user's choice through events. The
 * host first sets RemovalMode, ActivationNumber and the read-only site, state and machine codes
 * through properties, and may call LoadOemSkin to replace captions. A click runs the checks for
 * that path and then raises one event; the host then reads the entered values back through the
 * trimming properties. UpdateInterface is the one place that works out visibility, enabling and
 * button captions, so every setting that changes them calls it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstPublicDelegates;
using GalraRo;
using VstTools;

namespace CommonInterface
{
    /// <summary>
    /// Licence activation or removal page. Online, it sends the certificate code (and, if the user
    /// registers, the registration details); by phone, the user reads the site code and machine id
    /// to the reseller and types the two activation codes and the check code given back. The page
    /// only checks that what a path needs is filled in and raises its event: whether a code
    /// activates or removes anything is decided by the server, through the host.
    /// </summary>
    public class ActivationAddDlg : UserControl
    {
        #region Events
        /// <summary>
        /// Each On method raises its event only when a handler is attached, so a click with no
        /// subscriber does nothing after validation. A subclass can override these methods to act
        /// first.
        /// </summary>
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }

        public event EventHandler ButtonActivateOnline;
        protected virtual void OnButtonActivateOnline(EventArgs e)
        {
            if (ButtonActivateOnline != null) ButtonActivateOnline(this, e);
        }

        public event EventHandler ButtonActivateByPhone;
        protected virtual void OnButtonActivateByPhone(EventArgs e)
        {
            if (ButtonActivateByPhone != null) ButtonActivateByPhone(this, e);
        }

        public event EventHandler ButtonRemoveOnline;
        protected virtual void OnButtonRemoveOnline(EventArgs e)
        {
            if (ButtonRemoveOnline != null) ButtonRemoveOnline(this, e);
        }

        public event EventHandler ButtonRemoveByPhone;
        protected virtual void OnButtonRemoveByPhone(EventArgs e)
        {
            if (ButtonRemoveByPhone != null) ButtonRemoveByPhone(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Both values start at their defaults, so the page opens in activation mode showing
        /// activation number 0 until the host sets them.
        /// </summary>
        private bool m_bRemovalMode = false;
        private uint m_nActivationNumber = 0;

        /// <summary>
        /// These English defaults are used until LoadOemSkin reads the caption file. They match the
        /// fallbacks passed to Read there, so a missing key keeps the same text.
        /// </summary>
        private string m_sOemMsgNoCertificate1 = "Missing Certificate Code";
        private string m_sOemMsgNoCertificate2 = "Please enter the certificate code.";
        private string m_sOemMsgNoRegistration1 = "Missing Registration Information";
        private string m_sOemMsgNoRegistration2 = "To register, please enter your first name, last name and a valid e-mail address.";
        private string m_sOemMsgNoActivationCodes1 = "Missing Activation Codes";
        private string m_sOemMsgNoActivationCodes2 = "Please enter both activation codes and the 4-character check code given by your reseller.";
        /// <summary>
        /// Prefix for lbActivationNumber; UpdateInterface adds a space and the number.
        /// </summary>
        private string m_sOemActivationNumber = "Activation Number:";
        private string m_sOemActivate = "Activate";
        private string m_sOemRemove = "Remove";

        /// <summary>
        /// Has no file until LoadOemSkin points it at one.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed on to MsgBox.ShowModal on every message; it starts as true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Every label on the page is built with this container, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VstGroupBoxV01 groupCertificate;
        private VstLabelV02 lbCertificateCode;
        private VstTextBoxV01 tbCertificateCode;
        private VstLabelV02 lbSiteCode;
        private VstTextBoxV01 tbSiteCode;
        private VstLabelV02 lbMachineID;
        private VstTextBoxV01 tbMachineID;
        private VstLabelV02 lbStateCode;
        private VstTextBoxV01 tbStateCode;
        private VstGroupBoxV01 groupOnline;
        private VstCheckBoxV01 checkRegister;
        private VstLabelV02 lbFirstName;
        private VstTextBoxV01 tbFirstName;
        private VstLabelV02 lbLastName;
        private VstTextBoxV01 tbLastName;
        private VstLabelV02 lbEmail;
        private VstTextBoxV01 tbEmail;
        private VstLabelV02 lbCompany;
        private VstTextBoxV01 tbCompany;
        private VstLabelV02 lbPhoneNumber;
        private VstTextBoxV01 tbPhoneNumber;
        private VstLabelV02 lbAddress;
        private VstTextBoxV01 tbAddress;
        private VstLabelV02 lbCity;
        private VstTextBoxV01 tbCity;
        private VstLabelV02 lbState;
        private VstTextBoxV01 tbState;
        private VstLabelV02 lbCountry;
        private VstTextBoxV01 tbCountry;
        private VstLabelV02 lbZipCode;
        private VstTextBoxV01 tbZipCode;
        private VstLabelV02 lbPurchasedFrom;
        private VstTextBoxV01 tbPurchasedFrom;
        private VstButtonV03 BtnOnline;
        private VstGroupBoxV01 groupPhone;
        private VstLabelV02 lbActivationNumber;
        private VstLabelV02 lbActivationCode1;
        private VstTextBoxV01 tbActivationCode1;
        private VstLabelV02 lbActivationCode2;
        private VstTextBoxV01 tbActivationCode2;
        private VstLabelV02 lbCheckCode;
        private VstTextBoxV01 tbCheckCode;
        private VstButtonV03 BtnByPhone;
        private VstButtonV03 BtnCancel;
        #endregion

        /// <summary>
        /// UpdateInterface must run after InitializeComponent because it touches the controls
        /// created there. It is also the only code that sets lbActivationNumber's text.
        /// </summary>
        public ActivationAddDlg()
        {
            InitializeComponent();
            UpdateInterface();
        }

        #region Properties
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// In removal mode only the certificate code (online) or the codes given by phone are
        /// asked for, and the buttons remove instead of activating.
        /// </summary>
        public bool RemovalMode
        {
            get { return m_bRemovalMode; }
            set { m_bRemovalMode = value; UpdateInterface(); }
        }

        /// <summary>
        /// Only shown in the By Phone group's caption; setting it refreshes that caption at once.
        /// </summary>
        public uint ActivationNumber
        {
            get { return m_nActivationNumber; }
            set { m_nActivationNumber = value; UpdateInterface(); }
        }

        /// <summary>
        /// The entry getters trim, so text made only of spaces reads as empty to the checks.
        /// SiteCode, MachineID and StateCode return their raw text; their boxes are read-only and
        /// filled through the setters.
        /// </summary>
        public string CertificateCode { get { return tbCertificateCode.Text.Trim(); } set { tbCertificateCode.Text = value; } }
        public string SiteCode { get { return tbSiteCode.Text; } set { tbSiteCode.Text = value; } }
        public string MachineID { get { return tbMachineID.Text; } set { tbMachineID.Text = value; } }
        public string StateCode { get { return tbStateCode.Text; } set { tbStateCode.Text = value; } }
        /// <summary>
        /// Setting this also reruns UpdateInterface, so the registration fields are enabled or
        /// disabled to match.
        /// </summary>
        public bool RegisterCheck { get { return checkRegister.Checked; } set { checkRegister.Checked = value; UpdateInterface(); } }
        public string FirstName { get { return tbFirstName.Text.Trim(); } set { tbFirstName.Text = value; } }
        public string LastName { get { return tbLastName.Text.Trim(); } set { tbLastName.Text = value; } }
        public string Email { get { return tbEmail.Text.Trim(); } set { tbEmail.Text = value; } }
        public string Company { get { return tbCompany.Text.Trim(); } set { tbCompany.Text = value; } }
        public string PhoneNumber { get { return tbPhoneNumber.Text.Trim(); } set { tbPhoneNumber.Text = value; } }
        public string Address { get { return tbAddress.Text.Trim(); } set { tbAddress.Text = value; } }
        public string City { get { return tbCity.Text.Trim(); } set { tbCity.Text = value; } }
        public string State { get { return tbState.Text.Trim(); } set { tbState.Text = value; } }
        public string Country { get { return tbCountry.Text.Trim(); } set { tbCountry.Text = value; } }
        public string ZipCode { get { return tbZipCode.Text.Trim(); } set { tbZipCode.Text = value; } }
        public string PurchasedFrom { get { return tbPurchasedFrom.Text.Trim(); } set { tbPurchasedFrom.Text = value; } }
        public string ActivationCode1 { get { return tbActivationCode1.Text.Trim(); } set { tbActivationCode1.Text = value; } }
        public string ActivationCode2 { get { return tbActivationCode2.Text.Trim(); } set { tbActivationCode2.Text = value; } }
        public string CheckCode { get { return tbCheckCode.Text.Trim(); } set { tbCheckCode.Text = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// The icon is narrowed to int and this page is passed as the owner. The validation callers
        /// ignore the returned value.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Captions change only if the reader accepts oPath plus \Captions\Activation.ini;
        /// otherwise the built-in texts stay. UpdateInterface runs last because lbActivationNumber
        /// and both action buttons take their text from the OEM strings according to the mode,
        /// which overrides any caption given to them through Controls.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Activation.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemMsgNoCertificate1 = m_oIniFile.Read("MESSAGES", "MSG_NO_CERTIFICATE1", "Missing Certificate Code");
                m_sOemMsgNoCertificate2 = m_oIniFile.Read("MESSAGES", "MSG_NO_CERTIFICATE2", "Please enter the certificate code.");
                m_sOemMsgNoRegistration1 = m_oIniFile.Read("MESSAGES", "MSG_NO_REGISTRATION1", "Missing Registration Information");
                m_sOemMsgNoRegistration2 = m_oIniFile.Read("MESSAGES", "MSG_NO_REGISTRATION2", "To register, please enter your first name, last name and a valid e-mail address.");
                m_sOemMsgNoActivationCodes1 = m_oIniFile.Read("MESSAGES", "MSG_NO_ACTIVATION_CODES1", "Missing Activation Codes");
                m_sOemMsgNoActivationCodes2 = m_oIniFile.Read("MESSAGES", "MSG_NO_ACTIVATION_CODES2", "Please enter both activation codes and the 4-character check code given by your reseller.");
                m_sOemActivationNumber = m_oIniFile.Read("LABELS", "LB_ACTIVATION_NUMBER", "Activation Number:");
                m_sOemActivate = m_oIniFile.Read("BUTTONS", "BTN_ACTIVATE", "Activate");
                m_sOemRemove = m_oIniFile.Read("BUTTONS", "BTN_REMOVE", "Remove");
                UpdateInterface();
            }
        }

        /// <summary>
        /// The registration fields serve only an online activation with registration; the check
        /// code only an activation by phone.
        /// </summary>
        private void UpdateInterface()
        {
            // Removal mode forces registration off but leaves the check box's state alone, so
            // switching back to activation restores the earlier choice.
            bool bRegister = !m_bRemovalMode && checkRegister.Checked;
            checkRegister.Visible = !m_bRemovalMode;
            // Labels and text boxes in the Online group are enabled only when registering. So in
            // activation mode with the box unchecked, the fields are shown but greyed out. In
            // removal mode everything in the group except the button is hidden; the check box is
            // hidden by the line above.
            foreach (Control c in groupOnline.Controls)
            {
                if (c != checkRegister && c != BtnOnline) c.Visible = !m_bRemovalMode;
                if (c is VstTextBoxV01 || c is VstLabelV02) c.Enabled = bRegister;
            }
            // The check code is hidden in removal mode, matching BtnByPhone_ButtonClick, which
            // only checks its length when activating.
            lbCheckCode.Visible = !m_bRemovalMode;
            tbCheckCode.Visible = !m_bRemovalMode;
            // For example, an activation number of 12 shows as Activation Number: 12.
            lbActivationNumber.Text = m_sOemActivationNumber + " " + m_nActivationNumber.ToString();
            BtnOnline.Text = m_bRemovalMode ? m_sOemRemove : m_sOemActivate;
            BtnByPhone.Text = m_bRemovalMode ? m_sOemRemove : m_sOemActivate;
        }

        /// <summary>
        /// Uses the trimmed code, so a code of only spaces fails. It shows the message before
        /// returning false.
        /// </summary>
        private bool CheckCertificate()
        {
            if (CertificateCode.Length == 0)
            {
                ShowMessageBox(m_sOemMsgNoCertificate1, m_sOemMsgNoCertificate2, (long)MessageBoxType.Device_Error);
                return false;
            }
            return true;
        }
        #endregion

        #region Event handlers
        private void checkRegister_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        private void BtnOnline_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (!CheckCertificate()) return;
            if (m_bRemovalMode)
            {
                OnButtonRemoveOnline(e);
                return;
            }
            if (RegisterCheck && (FirstName.Length == 0 || LastName.Length == 0 || Email.IndexOf('@') <= 0))
            {
                ShowMessageBox(m_sOemMsgNoRegistration1, m_sOemMsgNoRegistration2, (long)MessageBoxType.Device_Error);
                return;
            }
            OnButtonActivateOnline(e);
        }

        /// <summary>
        /// Both activation codes are required in either mode. The trimmed check code must be
        /// exactly 4 characters only when activating, so abc fails and abcd passes. A certificate
        /// code is required on this path as well.
        /// </summary>
        private void BtnByPhone_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (!CheckCertificate()) return;
            if (ActivationCode1.Length == 0 || ActivationCode2.Length == 0 || (!m_bRemovalMode && CheckCode.Length != 4))
            {
                ShowMessageBox(m_sOemMsgNoActivationCodes1, m_sOemMsgNoActivationCodes2, (long)MessageBoxType.Device_Error);
                return;
            }
            if (m_bRemovalMode)
                OnButtonRemoveByPhone(e);
            else
                OnButtonActivateByPhone(e);
        }

        /// <summary>
        /// Cancel runs no checks and only raises its event.
        /// </summary>
        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        /// <summary>
        /// The components container, which holds the labels, is disposed before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Every button made here is 100 by 38. Each call creates a new Font for TextFont.
        /// </summary>
        private static void SetupButton(VstButtonV03 oButton, string sName, string sTag, string sText, int nLeft, int nTop)
        {
            oButton.BackColor = Color.FromArgb(115, 115, 115);
            oButton.ForeColor = Color.FromArgb(224, 224, 224);
            oButton.Location = new Point(nLeft, nTop);
            oButton.Name = sName;
            oButton.Size = new Size(100, 38);
            oButton.Tag = sTag;
            oButton.Text = sText;
            oButton.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
        }

        /// <summary>
        /// The group background repeats the page's 99, 99, 99 grey so groups blend into the page.
        /// </summary>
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
        /// A caption and its box on one line of a group.
        /// </summary>
        private static void SetupField(Control oParent, VstLabelV02 oLabel, VstTextBoxV01 oBox, string sName, string sText, int nLeft, int nTop, int nLabelWidth, int nBoxWidth, int nMaxLength, bool bReadOnly)
        {
            oLabel.BackColor = Color.FromArgb(99, 99, 99);
            oLabel.ForeColor = Color.White;
            // The label sits 2 px below the box's top, and the box starts 4 px after the label.
            // For example, CertificateCode at (10, 26) with a label width of 130 puts the label at
            // (10, 28) and the box at (144, 26).
            oLabel.Location = new Point(nLeft, nTop + 2);
            oLabel.Name = "lb" + sName;
            oLabel.Size = new Size(nLabelWidth, 22);
            // Only the label gets a tag, LB_ plus the upper-cased name, as in LB_CERTIFICATECODE;
            // the box has none.
            oLabel.Tag = "LB_" + sName.ToUpperInvariant();
            oLabel.Text = sText;
            oBox.BoxBackColor = Color.FromArgb(60, 60, 60);
            oBox.LabelModeBackColor = Color.FromArgb(99, 99, 99);
            oBox.Location = new Point(nLeft + nLabelWidth + 4, nTop);
            oBox.MaxLength = nMaxLength;
            oBox.Name = "tb" + sName;
            oBox.ReadOnly = bReadOnly;
            oBox.Size = new Size(nBoxWidth, 23);
            oBox.TextBoxFont = new Font("Tahoma", 10F);
            oParent.Controls.Add(oLabel);
            oParent.Controls.Add(oBox);
        }

        /// <summary>
        /// Builds all controls first, then lays them out with layout suspended on the three groups
        /// and the page, and resumes it at the end. The check box and the three buttons get their
        /// handlers here. Box limits include 17 characters for the certificate code and 4 for the
        /// check code, and the site, state and machine boxes are made read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupCertificate = new VstGroupBoxV01();
            this.lbCertificateCode = new VstLabelV02(this.components);
            this.tbCertificateCode = new VstTextBoxV01();
            this.lbSiteCode = new VstLabelV02(this.components);
            this.tbSiteCode = new VstTextBoxV01();
            this.lbMachineID = new VstLabelV02(this.components);
            this.tbMachineID = new VstTextBoxV01();
            this.lbStateCode = new VstLabelV02(this.components);
            this.tbStateCode = new VstTextBoxV01();
            this.groupOnline = new VstGroupBoxV01();
            this.checkRegister = new VstCheckBoxV01();
            this.lbFirstName = new VstLabelV02(this.components);
            this.tbFirstName = new VstTextBoxV01();
            this.lbLastName = new VstLabelV02(this.components);
            this.tbLastName = new VstTextBoxV01();
            this.lbEmail = new VstLabelV02(this.components);
            this.tbEmail = new VstTextBoxV01();
            this.lbCompany = new VstLabelV02(this.components);
            this.tbCompany = new VstTextBoxV01();
            this.lbPhoneNumber = new VstLabelV02(this.components);
            this.tbPhoneNumber = new VstTextBoxV01();
            this.lbAddress = new VstLabelV02(this.components);
            this.tbAddress = new VstTextBoxV01();
            this.lbCity = new VstLabelV02(this.components);
            this.tbCity = new VstTextBoxV01();
            this.lbState = new VstLabelV02(this.components);
            this.tbState = new VstTextBoxV01();
            this.lbCountry = new VstLabelV02(this.components);
            this.tbCountry = new VstTextBoxV01();
            this.lbZipCode = new VstLabelV02(this.components);
            this.tbZipCode = new VstTextBoxV01();
            this.lbPurchasedFrom = new VstLabelV02(this.components);
            this.tbPurchasedFrom = new VstTextBoxV01();
            this.BtnOnline = new VstButtonV03();
            this.groupPhone = new VstGroupBoxV01();
            this.lbActivationNumber = new VstLabelV02(this.components);
            this.lbActivationCode1 = new VstLabelV02(this.components);
            this.tbActivationCode1 = new VstTextBoxV01();
            this.lbActivationCode2 = new VstLabelV02(this.components);
            this.tbActivationCode2 = new VstTextBoxV01();
            this.lbCheckCode = new VstLabelV02(this.components);
            this.tbCheckCode = new VstTextBoxV01();
            this.BtnByPhone = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupCertificate.SuspendLayout();
            this.groupOnline.SuspendLayout();
            this.groupPhone.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCertificate
            // 
            SetupGroup(this.groupCertificate, "groupCertificate", "LB_CERTIFICATE", "Certificate", 0, 0, 689, 92);
            SetupField(this.groupCertificate, this.lbCertificateCode, this.tbCertificateCode, "CertificateCode", "Certificate Code:", 10, 26, 130, 200, 17, false);
            SetupField(this.groupCertificate, this.lbSiteCode, this.tbSiteCode, "SiteCode", "Site Code:", 356, 26, 100, 220, 511, true);
            SetupField(this.groupCertificate, this.lbStateCode, this.tbStateCode, "StateCode", "State Code:", 10, 58, 130, 200, 511, true);
            SetupField(this.groupCertificate, this.lbMachineID, this.tbMachineID, "MachineID", "Machine ID:", 356, 58, 100, 220, 511, true);
            // 
            // groupOnline
            // 
            SetupGroup(this.groupOnline, "groupOnline", "LB_ONLINE", "Online", 0, 98, 440, 300);
            this.checkRegister.BackColor = Color.FromArgb(99, 99, 99);
            this.checkRegister.ForeColor = Color.White;
            this.checkRegister.Location = new Point(10, 24);
            this.checkRegister.Name = "checkRegister";
            this.checkRegister.Size = new Size(420, 22);
            this.checkRegister.Tag = "LB_REGISTER";
            this.checkRegister.Text = "Register this product";
            this.checkRegister.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(this.checkRegister_CheckedChanged);
            this.groupOnline.Controls.Add(this.checkRegister);
            SetupField(this.groupOnline, this.lbFirstName, this.tbFirstName, "FirstName", "First Name:", 10, 52, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbLastName, this.tbLastName, "LastName", "Last Name:", 222, 52, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbEmail, this.tbEmail, "Email", "E-mail:", 10, 84, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbCompany, this.tbCompany, "Company", "Company:", 222, 84, 80, 120, 100, false);
            SetupField(this.groupOnline, this.lbPhoneNumber, this.tbPhoneNumber, "PhoneNumber", "Phone:", 10, 116, 80, 120, 20, false);
            SetupField(this.groupOnline, this.lbAddress, this.tbAddress, "Address", "Address:", 222, 116, 80, 120, 254, false);
            SetupField(this.groupOnline, this.lbCity, this.tbCity, "City", "City:", 10, 148, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbState, this.tbState, "State", "State:", 222, 148, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbCountry, this.tbCountry, "Country", "Country:", 10, 180, 80, 120, 50, false);
            SetupField(this.groupOnline, this.lbZipCode, this.tbZipCode, "ZipCode", "Zip Code:", 222, 180, 80, 120, 20, false);
            SetupField(this.groupOnline, this.lbPurchasedFrom, this.tbPurchasedFrom, "PurchasedFrom", "Purchased From:", 10, 212, 120, 292, 50, false);
            SetupButton(this.BtnOnline, "BtnOnline", "BTN_ONLINE", "Activate", 330, 252);
            this.BtnOnline.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnOnline_ButtonClick);
            this.groupOnline.Controls.Add(this.BtnOnline);
            // 
            // groupPhone
            // 
            SetupGroup(this.groupPhone, "groupPhone", "LB_BY_PHONE", "By Phone", 446, 98, 243, 300);
            this.lbActivationNumber.BackColor = Color.FromArgb(99, 99, 99);
            this.lbActivationNumber.ForeColor = Color.White;
            this.lbActivationNumber.Location = new Point(10, 26);
            this.lbActivationNumber.Name = "lbActivationNumber";
            this.lbActivationNumber.Size = new Size(224, 22);
            this.groupPhone.Controls.Add(this.lbActivationNumber);
            SetupField(this.groupPhone, this.lbActivationCode1, this.tbActivationCode1, "ActivationCode1", "Code 1:", 10, 60, 70, 150, 35, false);
            SetupField(this.groupPhone, this.lbActivationCode2, this.tbActivationCode2, "ActivationCode2", "Code 2:", 10, 92, 70, 150, 35, false);
            SetupField(this.groupPhone, this.lbCheckCode, this.tbCheckCode, "CheckCode", "Check:", 10, 124, 70, 60, 4, false);
            SetupButton(this.BtnByPhone, "BtnByPhone", "BTN_BY_PHONE", "Activate", 134, 252);
            this.BtnByPhone.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnByPhone_ButtonClick);
            this.groupPhone.Controls.Add(this.BtnByPhone);
            SetupButton(this.BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 589, 406);
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ActivationAddDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.groupCertificate);
            this.Controls.Add(this.groupOnline);
            this.Controls.Add(this.groupPhone);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "ActivationAddDlg";
            this.Size = new Size(689, 447);
            this.groupCertificate.ResumeLayout(false);
            this.groupOnline.ResumeLayout(false);
            this.groupPhone.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
