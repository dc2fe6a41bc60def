/*
 * A Windows Forms control for editing one user account: its name, its password entered twice, one
 * global permission word and one permission word for each of 32 cameras. The host writes these
 * through the properties and SetCameraPermissions, and reads them back through the same members
 * once ButtonAccept fires. Only the low eight bits of each word are shown as check boxes. The
 * getters merge the current checks with the stored high bits. The camera list shows one camera at
 * a time, so the shown camera's checks are copied into m_nCameraPermissions before it changes and
 * before any read. LoadOemSkin swaps in label and message text and rebuilds the lists without
 * losing checks.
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
    /// User account page: name, password typed twice, the account's global rights and the rights
    /// on each of the 32 cameras, each a check list over the low 8 bits of the permission word
    /// (higher bits are kept as the host gave them). The host pushes the account in and reads it
    /// back on ButtonAccept, which is raised only when the name is filled and both passwords match.
    /// </summary>
    public class UserAccountDlg : UserControl
    {
        #region Events
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            // Handlers run synchronously on the UI thread. If none is attached, nothing happens.
            if (ButtonAccept != null) ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Sets the size of m_nCameraPermissions, the number of combo entries and the index bounds
        /// checked by every camera accessor.
        /// </summary>
        private const int MAX_CAMERA = 32;
        /// <summary>
        /// Bits outside this mask never reach a list. They pass through each read unchanged.
        /// </summary>
        private const uint RIGHTS_MASK = 0xFF;

        /// <summary>
        /// Keeps the full word last set by the host. Only its bits above RIGHTS_MASK count when
        /// read, because the low bits come from the list checks.
        /// </summary>
        private uint m_nGlobalPermissions = 0;
        /// <summary>
        /// Index 0 appears in the combo as camera 1.
        /// </summary>
        private uint[] m_nCameraPermissions = new uint[MAX_CAMERA];
        /// <summary>
        /// The camera whose rights the list shows; its checks are kept in m_nCameraPermissions
        /// when another camera is picked and whenever the host reads them.
        /// </summary>
        private int m_nCurrentCamera = 0;

        /// <summary>
        /// Eight labels per array, one per bit of RIGHTS_MASK. LoadOemSkin and FillLists both index
        /// 0 to 7 without a length check.
        /// </summary>
        private string[] m_sOemGlobalRights = { "Configure the server", "Connect to the server", "PTZ control", "Playback",
            "Export video", "Export the event log", "Remote recording", "Backup" };
        private string[] m_sOemCameraRights = { "Access", "Configure", "Live video", "Playback", "PTZ control", "Actions", "Events", "Audio" };
        private string m_sOemCamera = "Camera";
        private string m_sOemMsgUsernameEmpty1 = "Invalid Username";
        private string m_sOemMsgUsernameEmpty2 = "The username cannot be empty.";
        private string m_sOemMsgPasswordMismatch1 = "Invalid Password";
        private string m_sOemMsgPasswordMismatch2 = "The 2 passwords are not the same.";

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal for every message box this control shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private VstGroupBoxV01 groupAccount;
        private VstLabelV02 lbUsername;
        private VstTextBoxV01 tbUsername;
        private VstLabelV02 lbPassword;
        private VstTextBoxV01 tbPassword;
        private VstLabelV02 lbConfirmPassword;
        private VstTextBoxV01 tbConfirmPassword;
        private VstGroupBoxV01 groupGlobal;
        private DorrezoListBoxV01 listGlobalRights;
        private VstGroupBoxV01 groupCamera;
        private DorrezoComboBoxV03 comboCamera;
        private DorrezoListBoxV01 listCameraRights;
        private VstButtonV03 BtnApplyAll;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        #endregion

        public UserAccountDlg()
        {
            // FillLists relies on the list and combo controls, which InitializeComponent creates,
            // so these two calls cannot swap.
            InitializeComponent();
            FillLists();
        }

        #region Properties and host calls
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string Username
        {
            // Leading and trailing spaces are dropped, so a name of only spaces reads as empty and
            // fails ValidateData.
            get { return tbUsername.Text.Trim(); }
            set { tbUsername.Text = value; }
        }

        /// <summary>
        /// Setting it fills the confirmation too, so an untouched password passes the check.
        /// </summary>
        public string Password
        {
            get { return tbPassword.Text; }
            set
            {
                tbPassword.Text = value;
                tbConfirmPassword.Text = value;
            }
        }

        public uint GlobalPermissions
        {
            // Example: stored 0x103 with checks 0x05 gives (0x103 & ~0xFF) | 0x05 = 0x105.
            get { return (m_nGlobalPermissions & ~RIGHTS_MASK) | ((uint)listGlobalRights.GetChecks() & RIGHTS_MASK); }
            set
            {
                m_nGlobalPermissions = value;
                listGlobalRights.SetChecks(value & RIGHTS_MASK);
            }
        }

        public void SetCameraPermissions(int nCamNo, uint nPermissions)
        {
            // Out-of-range numbers are ignored silently. A camera other than the shown one is only
            // stored, and its checks are applied when it is picked in the combo.
            if (nCamNo < 0 || nCamNo >= MAX_CAMERA) return;
            m_nCameraPermissions[nCamNo] = nPermissions;
            if (nCamNo == m_nCurrentCamera) listCameraRights.SetChecks(nPermissions & RIGHTS_MASK);
        }

        public uint GetCameraPermissions(int nCamNo)
        {
            if (nCamNo < 0 || nCamNo >= MAX_CAMERA) return 0;
            // Without this, changes ticked on the shown camera since it was picked would not
            // appear in the value returned.
            KeepCurrentCamera();
            return m_nCameraPermissions[nCamNo];
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The icon value is narrowed to int.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath)
        {
            // All reads are skipped when the path cannot be set, so the current texts stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "UserAccount.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                for (int i = 0; i < 8; i++)
                {
                    // The current text is passed as the fallback, so a missing key keeps the
                    // present label.
                    m_sOemGlobalRights[i] = m_oIniFile.Read("LABELS", "LB_GLOBAL_RIGHT" + i.ToString(), m_sOemGlobalRights[i]);
                    m_sOemCameraRights[i] = m_oIniFile.Read("LABELS", "LB_CAMERA_RIGHT" + i.ToString(), m_sOemCameraRights[i]);
                }
                m_sOemCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
                m_sOemMsgUsernameEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_USERNAME_EMPTY1", "Invalid Username");
                m_sOemMsgUsernameEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_USERNAME_EMPTY2", "The username cannot be empty.");
                m_sOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
                m_sOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");
                // The rights and the camera names are refilled in the new words, checks kept.
                uint nGlobal = GlobalPermissions;
                // The order matters. FillLists resets the checks from the stored words, so the
                // live global checks are read first and the shown camera's checks are stored.
                // Setting GlobalPermissions afterwards writes the merged word back to the field.
                KeepCurrentCamera();
                FillLists();
                GlobalPermissions = nGlobal;
            }
        }
        #endregion

        #region Private methods
        private void FillLists()
        {
            // Saved because the combo is cleared and refilled below, then its selection is
            // restored to this camera.
            int nCamera = m_nCurrentCamera;
            listGlobalRights.Clear();
            listCameraRights.Clear();
            for (int i = 0; i < 8; i++)
            {
                listGlobalRights.Add(m_sOemGlobalRights[i]);
                listCameraRights.Add(m_sOemCameraRights[i]);
            }
            listGlobalRights.SetChecks(m_nGlobalPermissions & RIGHTS_MASK);
            comboCamera.Clear();
            for (int nCamNo = 0; nCamNo < MAX_CAMERA; nCamNo++)
            {
                // Example: index 0 becomes the caption, a space and "1".
                comboCamera.AddString(m_sOemCamera + " " + (nCamNo + 1).ToString());
            }
            // If this raises SelectedIndexChanged, the handler returns at once because the index
            // already equals m_nCurrentCamera.
            comboCamera.SelectedIndex = nCamera;
            listCameraRights.SetChecks(m_nCameraPermissions[nCamera] & RIGHTS_MASK);
        }

        private void KeepCurrentCamera()
        {
            // Replaces only the low eight bits of the shown camera's word and leaves the host's
            // high bits in place.
            m_nCameraPermissions[m_nCurrentCamera] = (m_nCameraPermissions[m_nCurrentCamera] & ~RIGHTS_MASK) | ((uint)listCameraRights.GetChecks() & RIGHTS_MASK);
        }

        private bool ValidateData()
        {
            if (Username.Length == 0)
            {
                ShowMessageBox(m_sOemMsgUsernameEmpty1, m_sOemMsgUsernameEmpty2, (long)MessageBoxType.Device_Error);
                return false;
            }
            // Compared exactly with no trimming, so a trailing space in one box alone fails the
            // check.
            if (tbPassword.Text != tbConfirmPassword.Text)
            {
                ShowMessageBox(m_sOemMsgPasswordMismatch1, m_sOemMsgPasswordMismatch2, (long)MessageBoxType.Device_Error);
                return false;
            }
            return true;
        }
        #endregion

        #region Event handlers
        private void comboCamera_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            int nCamNo = comboCamera.SelectedIndex;
            // A negative index or a reselection of the same camera changes nothing, and the shown
            // checks are not stored then.
            if (nCamNo < 0 || nCamNo >= MAX_CAMERA || nCamNo == m_nCurrentCamera) return;
            // Stores the outgoing camera's checks before m_nCurrentCamera moves on. Otherwise
            // those edits would be lost.
            KeepCurrentCamera();
            m_nCurrentCamera = nCamNo;
            listCameraRights.SetChecks(m_nCameraPermissions[nCamNo] & RIGHTS_MASK);
        }

        /// <summary>
        /// The rights shown for the current camera are given to every camera.
        /// </summary>
        private void BtnApplyAll_ButtonClick(object sender, ButtonEventArgs e)
        {
            uint nRights = (uint)listCameraRights.GetChecks() & RIGHTS_MASK;
            for (int nCamNo = 0; nCamNo < MAX_CAMERA; nCamNo++)
            {
                // Each camera keeps its own high bits. The shown camera gets the same rights, so
                // its stored word matches the list.
                m_nCameraPermissions[nCamNo] = (m_nCameraPermissions[nCamNo] & ~RIGHTS_MASK) | nRights;
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // On failure ValidateData has already shown the message, and the host receives
            // nothing.
            if (ValidateData()) OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the labels, which were built with this container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Shared styling and placement for the buttons. The tag passed here is the key that
        /// LoadOemStringsFromTag looks up.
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

        private static void SetupLabel(VstLabelV02 oLabel, string sName, string sTag, string sText, int nLeft, int nTop)
        {
            oLabel.BackColor = Color.FromArgb(99, 99, 99);
            oLabel.ForeColor = Color.White;
            oLabel.Location = new Point(nLeft, nTop);
            oLabel.Name = sName;
            oLabel.Size = new Size(150, 22);
            oLabel.Tag = sTag;
            oLabel.Text = sText;
        }

        /// <summary>
        /// Text is limited to 254 characters. Password boxes show '*' for each character.
        /// </summary>
        private static void SetupTextBox(VstTextBoxV01 oBox, string sName, int nLeft, int nTop, bool bPassword)
        {
            oBox.BoxBackColor = Color.FromArgb(60, 60, 60);
            oBox.Location = new Point(nLeft, nTop);
            oBox.MaxLength = 254;
            oBox.Name = sName;
            oBox.Size = new Size(220, 23);
            oBox.TextBoxFont = new Font("Tahoma", 10F);
            if (bPassword) oBox.PasswordChar = '*';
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
        /// Builds every child control and nests it in its group box, with layout suspended until
        /// the end. The lists stay empty here and are filled by FillLists.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupAccount = new VstGroupBoxV01();
            this.lbUsername = new VstLabelV02(this.components);
            this.tbUsername = new VstTextBoxV01();
            this.lbPassword = new VstLabelV02(this.components);
            this.tbPassword = new VstTextBoxV01();
            this.lbConfirmPassword = new VstLabelV02(this.components);
            this.tbConfirmPassword = new VstTextBoxV01();
            this.groupGlobal = new VstGroupBoxV01();
            this.listGlobalRights = new DorrezoListBoxV01();
            this.groupCamera = new VstGroupBoxV01();
            this.comboCamera = new DorrezoComboBoxV03();
            this.listCameraRights = new DorrezoListBoxV01();
            this.BtnApplyAll = new VstButtonV03();
            this.BtnAccept = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupAccount.SuspendLayout();
            this.groupGlobal.SuspendLayout();
            this.groupCamera.SuspendLayout();
            this.SuspendLayout();
            SetupGroup(this.groupAccount, "groupAccount", "LB_ACCOUNT", "Account", 0, 0, 400, 140);
            SetupLabel(this.lbUsername, "lbUsername", "LB_USERNAME", "Username:", 10, 32);
            SetupTextBox(this.tbUsername, "tbUsername", 166, 30, false);
            SetupLabel(this.lbPassword, "lbPassword", "LB_PASSWORD", "Password:", 10, 66);
            SetupTextBox(this.tbPassword, "tbPassword", 166, 64, true);
            SetupLabel(this.lbConfirmPassword, "lbConfirmPassword", "LB_CONFIRM_PASSWORD", "Confirm Password:", 10, 100);
            SetupTextBox(this.tbConfirmPassword, "tbConfirmPassword", 166, 98, true);
            this.groupAccount.Controls.Add(this.lbUsername);
            this.groupAccount.Controls.Add(this.tbUsername);
            this.groupAccount.Controls.Add(this.lbPassword);
            this.groupAccount.Controls.Add(this.tbPassword);
            this.groupAccount.Controls.Add(this.lbConfirmPassword);
            this.groupAccount.Controls.Add(this.tbConfirmPassword);
            SetupGroup(this.groupGlobal, "groupGlobal", "LB_GLOBAL_RIGHTS", "Global Rights", 0, 146, 400, 290);
            this.listGlobalRights.CheckBoxMode = true;
            this.listGlobalRights.Location = new Point(10, 28);
            this.listGlobalRights.Name = "listGlobalRights";
            this.listGlobalRights.Size = new Size(380, 250);
            this.groupGlobal.Controls.Add(this.listGlobalRights);
            SetupGroup(this.groupCamera, "groupCamera", "LB_CAMERA_RIGHTS", "Camera Rights", 406, 0, 480, 436);
            this.comboCamera.Location = new Point(10, 28);
            this.comboCamera.Name = "comboCamera";
            this.comboCamera.Size = new Size(220, 24);
            this.comboCamera.SelectedIndexChanged += new SimpleEventHandler(this.comboCamera_SelectedIndexChanged);
            this.listCameraRights.CheckBoxMode = true;
            this.listCameraRights.Location = new Point(10, 62);
            this.listCameraRights.Name = "listCameraRights";
            this.listCameraRights.Size = new Size(460, 316);
            SetupButton(this.BtnApplyAll, "BtnApplyAll", "BTN_APPLY_ALL", "Apply to All Cameras", 10, 388, 220);
            this.BtnApplyAll.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnApplyAll_ButtonClick);
            this.groupCamera.Controls.Add(this.comboCamera);
            this.groupCamera.Controls.Add(this.listCameraRights);
            this.groupCamera.Controls.Add(this.BtnApplyAll);
            SetupButton(this.BtnAccept, "BtnAccept", "BTN_ACCEPT", "Accept", 700, 450, 90);
            this.BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            SetupButton(this.BtnCancel, "BtnCancel", "BTN_CANCEL", "Cancel", 796, 450, 90);
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // UserAccountDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Controls.Add(this.groupAccount);
            this.Controls.Add(this.groupGlobal);
            this.Controls.Add(this.groupCamera);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "UserAccountDlg";
            this.Size = new Size(886, 496);
            this.groupAccount.ResumeLayout(false);
            this.groupGlobal.ResumeLayout(false);
            this.groupCamera.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
