/*
 * A password-change panel that checks an old password and a new one typed twice, then tells its
 * host the result through the ButtonAccept or ButtonCancel event. Before the user clicks Accept,
 * the host gives the expected old password through SetOldPassword. It then reads the result with
 * GetNewPassword from its ButtonAccept handler. On Accept, ValidateData checks the entries and
 * shows at most one modal message through MsgBox, using the EmbeddedMode flag. LoadOemSkin can
 * pass the controls to an ini-file object and replace the six message strings. The description
 * text is kept in a field and reaches the label on Load, or at once when it is set after Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using VstDialogDLL = GalraRo;
using VstPublicDelegates;
using GalraRo;

namespace DialogInterface
{
    public class PasswordDlg : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer-created controls: tbOldPassword, tbNewPassword and tbConfirmPassword hold the
        /// three inputs that ValidateData reads and Clear empties.
        /// </summary>
        private GalraRo.VstGroupBoxV01 group1;
        private GalraRo.VstTextBoxV01 tbConfirmPassword;
        private GalraRo.VstTextBoxV01 tbNewPassword;
        private GalraRo.VstLabelV02 lbConfirmPassword;
        private GalraRo.VstLabelV02 lbNewPassword;
        private GalraRo.VstLabelV02 lbOldPassword;
        private System.Windows.Forms.Label lbDescription;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstTextBoxV01 tbOldPassword;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Events
        /// <summary>
        /// Raised only after ValidateData returns true. The sender is this dialog, and the
        /// arguments are the ButtonEventArgs from the button click, passed on as EventArgs.
        /// </summary>
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            // Raises the event only when at least one handler is attached.
            if (this.ButtonAccept != null) ButtonAccept(this, e);
        }

        /// <summary>
        /// Raised on every Cancel click with no checks. The boxes keep their text, so a host
        /// reusing the dialog would call Clear.
        /// </summary>
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (this.ButtonCancel != null) ButtonCancel(this, e);
        }
        #endregion

        #region Local Variables
        // OEM Customizeable Strings
        private string m_sOemMsgPasswordEmpty1 = "Invalid Password";
        /// <summary>
        /// Each message is a pair: the string ending in 1 is the title and the string ending in 2
        /// is the description given to ShowMessageBox.
        /// </summary>
        private string m_sOemMsgPasswordEmpty2 = "The password cannot be empty.";
        private string m_sOemMsgPasswordMismatch1 = "Invalid Password";
        private string m_sOemMsgPasswordMismatch2 = "The 2 passwords are not the same.";
        private string m_sOemMsgOldPasswordFalse1 = "Invalid Password";
        private string m_sOemMsgOldPasswordFalse2 = "The old password is not exact.";
        /// <summary>
        /// Expected old password, compared exactly with tbOldPassword by ValidateData. Only
        /// SetOldPassword changes it.
        /// </summary>
        private string m_sOldPassword = "";
        /// <summary>
        /// Starts equal to the designer text of lbDescription. LoadOemSkin and the Description
        /// setter replace it.
        /// </summary>
        private string m_sDescription = "Only the password can be modified for the administrator account.";

        /// <summary>
        /// Ini file object used for OEM customization
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Default value for embedded mode = true
        /// </summary>
        private bool m_bEmbeddedMode = true;

        /// <summary>
        /// Set on Load; tells the Description setter whether the label can be updated right away.
        /// </summary>
        private bool m_bLoaded;
        #endregion

        #region Constructor and destructor

        public PasswordDlg()
        {
            InitializeComponent();
            // Empties the password boxes after the designer has filled them with preset text.
            this.Clear();
        }

        private void PasswordDlg_Load(object sender, System.EventArgs e)
        {
            // Set before the label is written, so any later Description assignment goes straight
            // to the label.
            m_bLoaded = true;
            lbDescription.Text = m_sDescription;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Passed unchanged as the last argument of MsgBox.ShowModal for each validation message.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Check if intput data is valid. If valid, fire ButtonAccept event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The host's ButtonAccept handler runs only when all three checks pass; after a failed
            // check the dialog stays open with the typed text kept.
            if (this.ValidateData()) OnButtonAccept(e);
        }

        /// <summary>
        /// No validation here; the host decides what Cancel means.
        /// </summary>
        void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }

        /// <summary>
        /// Clean the fields
        /// </summary>
        public void Clear()
        {
            // Only the three boxes are emptied; the stored old password and the message strings
            // stay as they are.
            this.tbOldPassword.Text = "";
            this.tbNewPassword.Text = "";
            this.tbConfirmPassword.Text = "";
        }

        private bool ValidateData()
        {
            bool bRet = true;
            string sNewPassword = this.tbNewPassword.Text;
            string sConfirmPassword = this.tbConfirmPassword.Text;
            string sOldPassword = this.tbOldPassword.Text;

            // Checks run in this order and stop at the first failure, so only one message appears
            // per click. When both new fields are empty they still match, and the empty-password
            // message is shown.
            if (sNewPassword != sConfirmPassword)
            {
                // Example: new "abc" and confirm "abd" differ, so the mismatch message shows and
                // the old password is not checked on this click.
                ShowMessageBox(m_sOemMsgPasswordMismatch1, m_sOemMsgPasswordMismatch2, (Int64)MessageBoxType.Device_Error);
                bRet = false;
            }
            else if (sNewPassword == "")
            {
                // Reached only when both new boxes are equal, so an empty new box here means both
                // are empty.
                ShowMessageBox(m_sOemMsgPasswordEmpty1, m_sOemMsgPasswordEmpty2, (Int64)MessageBoxType.Device_Error);
                bRet = false;
            }
            else if (sOldPassword != m_sOldPassword)
            {
                // String inequality is ordinal and case-sensitive. For example, a stored "Secret"
                // and a typed "secret" fail this check.
                ShowMessageBox(m_sOemMsgOldPasswordFalse1, m_sOemMsgOldPasswordFalse2, (Int64)MessageBoxType.Device_Error);
                bRet = false;
            }

            // True only when none of the three branches ran.
            return bRet;
        }

        /// <summary>
        /// Show message box
        /// </summary>
        /// <param name="Title">Title</param>
        /// <param name="Description">Description</param>
        /// <param name="Icon">Icon</param>
        /// <returns>Boolean (True/False)</returns>
        public bool ShowMessageBox(string Title, string Description, Int64 Icon)
        {
            // Icon is narrowed to int; m_bEmbeddedMode is read on each call, so changing
            // EmbeddedMode affects the next message.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Set the old password
        /// </summary>
        /// <param name="sPassword">String</param>
        public void SetOldPassword(string sPassword)
        {
            // Call this before the user can click Accept; the value stays until the next call.
            m_sOldPassword = sPassword;
        }

        /// <summary>
        /// Get data from the text box new password
        /// </summary>
        /// <returns>The new password</returns>
        public string GetNewPassword()
        {
            // Returns the raw box text, which has been checked only if ValidateData passed; read
            // it from a ButtonAccept handler.
            return this.tbNewPassword.Text;
        }
        
        /// <summary>
        /// The path and file name go to SetNewPathAndFileName together with the Captions subfolder;
        /// when that call returns false, the method does nothing.
        /// </summary>
        public void LoadOemSkin(string oPath, string oIniFile)
        {
            // If the path or file cannot be set, nothing is read and the messages keep their
            // current values.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", oIniFile))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Read back from the label after the tag strings are applied, so the field and the
                // label agree whether this runs before or after Load.
                m_sDescription = lbDescription.Text;

                // Each fallback matches the field's initial text, so a missing key leaves the
                // default message.
                m_sOemMsgPasswordEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password");
                m_sOemMsgPasswordEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty.");
                m_sOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
                m_sOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");
                m_sOemMsgOldPasswordFalse1 = m_oIniFile.Read("MESSAGES", "MSG_OLD_PASSWORD_FALSE1", "Invalid Password");
                m_sOemMsgOldPasswordFalse2 = m_oIniFile.Read("MESSAGES", "MSG_OLD_PASSWORD_FALSE2", "The old password is not exact.");
            }
        }

        /// <summary>
        /// The getter returns the stored text, which LoadOemSkin may have changed from the label.
        /// </summary>
        public string Description
        {
            get { return m_sDescription; }
            set
            {
                m_sDescription = value;
                // Before Load the label is not written; PasswordDlg_Load applies the stored text,
                // so setting Description early is not lost.
                if (m_bLoaded)
                {
                    lbDescription.Text = m_sDescription;
                }
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.group1 = new GalraRo.VstGroupBoxV01();
            this.tbOldPassword = new GalraRo.VstTextBoxV01();
            this.tbConfirmPassword = new GalraRo.VstTextBoxV01();
            this.tbNewPassword = new GalraRo.VstTextBoxV01();
            this.lbConfirmPassword = new GalraRo.VstLabelV02(this.components);
            this.lbNewPassword = new GalraRo.VstLabelV02(this.components);
            this.lbOldPassword = new GalraRo.VstLabelV02(this.components);
            this.lbDescription = new System.Windows.Forms.Label();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // group1
            // 
            this.group1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.group1.CheckBoxMode = false;
            this.group1.Checked = false;
            this.group1.Controls.Add(this.tbOldPassword);
            this.group1.Controls.Add(this.tbConfirmPassword);
            this.group1.Controls.Add(this.tbNewPassword);
            this.group1.Controls.Add(this.lbConfirmPassword);
            this.group1.Controls.Add(this.lbNewPassword);
            this.group1.Controls.Add(this.lbOldPassword);
            this.group1.ForeColor = System.Drawing.Color.White;
            this.group1.Location = new System.Drawing.Point(1, 38);
            this.group1.Name = "group1";
            this.group1.RadioButtonMode = false;
            this.group1.Size = new System.Drawing.Size(390, 132);
            this.group1.TabIndex = 0;
            this.group1.TabStop = false;
            this.group1.Tag = "LB_CHANGE_PASSWORD";
            this.group1.Text = "Change Password";
            this.group1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // tbOldPassword
            // 
            this.tbOldPassword.BoxBackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            this.tbOldPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbOldPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tbOldPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.tbOldPassword.Location = new System.Drawing.Point(169, 30);
            this.tbOldPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbOldPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbOldPassword.MaxLength = 254;
            this.tbOldPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbOldPassword.Name = "tbOldPassword";
            this.tbOldPassword.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbOldPassword.PasswordChar = '*';
            this.tbOldPassword.ReadOnly = false;
            this.tbOldPassword.Size = new System.Drawing.Size(202, 23);
            this.tbOldPassword.TabIndex = 0;
            this.tbOldPassword.Text = "1234";
            this.tbOldPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.BoxBackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            this.tbConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tbConfirmPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.tbConfirmPassword.Location = new System.Drawing.Point(169, 90);
            this.tbConfirmPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbConfirmPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbConfirmPassword.MaxLength = 254;
            this.tbConfirmPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ReadOnly = false;
            this.tbConfirmPassword.Size = new System.Drawing.Size(202, 23);
            this.tbConfirmPassword.TabIndex = 2;
            this.tbConfirmPassword.Text = "1234";
            this.tbConfirmPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // tbNewPassword
            // 
            this.tbNewPassword.BoxBackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            this.tbNewPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbNewPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tbNewPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.tbNewPassword.Location = new System.Drawing.Point(169, 60);
            this.tbNewPassword.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbNewPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbNewPassword.MaxLength = 254;
            this.tbNewPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbNewPassword.PasswordChar = '*';
            this.tbNewPassword.ReadOnly = false;
            this.tbNewPassword.Size = new System.Drawing.Size(202, 23);
            this.tbNewPassword.TabIndex = 1;
            this.tbNewPassword.Text = "1234";
            this.tbNewPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbConfirmPassword
            // 
            this.lbConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.lbConfirmPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.lbConfirmPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbConfirmPassword.ForeColor = System.Drawing.Color.White;
            this.lbConfirmPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.lbConfirmPassword.Highlighted = false;
            this.lbConfirmPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
            this.lbConfirmPassword.HotTracked = false;
            this.lbConfirmPassword.Location = new System.Drawing.Point(19, 93);
            this.lbConfirmPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbConfirmPassword.Name = "lbConfirmPassword";
            this.lbConfirmPassword.Size = new System.Drawing.Size(146, 22);
            this.lbConfirmPassword.TabIndex = 14;
            this.lbConfirmPassword.Tag = "LB_CONFIRM_PASSWORD";
            this.lbConfirmPassword.Text = "Confirm Password:";
            // 
            // lbNewPassword
            // 
            this.lbNewPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.lbNewPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.lbNewPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbNewPassword.ForeColor = System.Drawing.Color.White;
            this.lbNewPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.lbNewPassword.Highlighted = false;
            this.lbNewPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
            this.lbNewPassword.HotTracked = false;
            this.lbNewPassword.Location = new System.Drawing.Point(19, 63);
            this.lbNewPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbNewPassword.Name = "lbNewPassword";
            this.lbNewPassword.Size = new System.Drawing.Size(146, 22);
            this.lbNewPassword.TabIndex = 12;
            this.lbNewPassword.Tag = "LB_NEW_PASSWORD";
            this.lbNewPassword.Text = "New Password:";
            // 
            // lbOldPassword
            // 
            this.lbOldPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.lbOldPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.lbOldPassword.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbOldPassword.ForeColor = System.Drawing.Color.White;
            this.lbOldPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
            this.lbOldPassword.Highlighted = false;
            this.lbOldPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
            this.lbOldPassword.HotTracked = false;
            this.lbOldPassword.Location = new System.Drawing.Point(19, 33);
            this.lbOldPassword.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOldPassword.Name = "lbOldPassword";
            this.lbOldPassword.Size = new System.Drawing.Size(146, 22);
            this.lbOldPassword.TabIndex = 10;
            this.lbOldPassword.Tag = "LB_OLD_PASSWORD";
            this.lbOldPassword.Text = "Old Password:";
            // 
            // lbDescription
            // 
            this.lbDescription.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbDescription.ForeColor = System.Drawing.Color.White;
            this.lbDescription.Location = new System.Drawing.Point(0, 0);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(397, 37);
            this.lbDescription.TabIndex = 20;
            this.lbDescription.Tag = "LB_ADMIN_DESCRIPTION";
            this.lbDescription.Text = "Only the password can be modified for the administrator account.";
            this.lbDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.BtnAccept.Location = new System.Drawing.Point(206, 179);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick +=new GalraRo.VstButtonV03.ButtonClickHandler(BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.BtnCancel.Location = new System.Drawing.Point(301, 179);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick +=new GalraRo.VstButtonV03.ButtonClickHandler(BtnCancel_ButtonClick);
            // 
            // PasswordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.group1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "PasswordDlg";
            this.Size = new System.Drawing.Size(397, 222);
            this.Load += new System.EventHandler(this.PasswordDlg_Load);
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
