/*
 * Edits one notification-server entry in a modal dialog. Load clears the accept flag, applies
 * caption and message overrides from CMS.ini under the install path, then copies the element's
 * fields into the text boxes. Accept validates name, address and port, writes all five fields back
 * and closes with m_bAccepted true. Cancel closes with the flag false and leaves the element
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstDefines;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// Adds or modifies one watched server of the notification console. The caller sets the
    /// title, m_oNotifServerElement (kept as it is for a new server) and m_sInstalledPath before
    /// ShowDialog, and reads m_oNotifServerElement back when m_bAccepted is true.
    /// </summary>
    public class NotificationServerForm : Form
    {
        public stNotifServerElement m_oNotifServerElement;
        public string m_sInstalledPath = "";
        /// <summary>
        /// Reset on every Load, so a form shown again reports only how its latest showing ended.
        /// </summary>
        public bool m_bAccepted = false;

        private System.ComponentModel.IContainer components;
        private VstLabelV02 lbName;
        private VstLabelV02 lbAddress;
        private VstLabelV02 lbPort;
        private VstLabelV02 lbUsername;
        private VstLabelV02 lbPassword;
        private VstTextBoxV01 tbName;
        private VstTextBoxV01 tbAddress;
        private VstTextBoxV01 tbPort;
        private VstTextBoxV01 tbUsername;
        private VstTextBoxV01 tbPassword;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;

        /// <summary>
        /// When true, the title-bar close box is hidden and the flag is passed on to the warning
        /// box.
        /// </summary>
        private bool m_bEmbeddedMode;
        /// <summary>
        /// Built-in texts used when no ini file is found; LoadOemSkin passes them to Read as
        /// fallbacks.
        /// </summary>
        private string m_sMsgInvalidEntry1 = "Invalid Entry";
        private string m_sMsgInvalidEntry2 = "Please enter a server name, an address and a port from 1 to 65535.";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public NotificationServerForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            // A new server starts on the recorder's default port.
            m_oNotifServerElement.nPort = 9393;
        }

        private void NotificationServerForm_Load(object sender, EventArgs e)
        {
            m_bAccepted = false;
            LoadOemSkin(m_sInstalledPath);

            tbName.Text = m_oNotifServerElement.sName;
            tbAddress.Text = m_oNotifServerElement.sAddress;
            tbPort.Text = m_oNotifServerElement.nPort.ToString();
            tbUsername.Text = m_oNotifServerElement.sUsername;
            tbPassword.Text = m_oNotifServerElement.sPassword;
        }

        private void LoadOemSkin(string oPath)
        {
            // If the ini file is not found, every caption and both messages keep their built-in
            // text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sMsgInvalidEntry1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SERVER1", m_sMsgInvalidEntry1);
                m_sMsgInvalidEntry2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SERVER2", m_sMsgInvalidEntry2);
            }
        }

        /// <summary>
        /// The element changes only on a valid accept; a missing name, address or port keeps the
        /// form open with a warning.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nPort;
            string sName = tbName.Text.Trim();
            string sAddress = tbAddress.Text.Trim();
            // The checks short-circuit in order, so the port is parsed only once name and address
            // are non-blank. For example, "0", "65536" or "abc" fail. Username and password are
            // not checked and may be empty.
            if (sName == "" || sAddress == "" || !int.TryParse(tbPort.Text.Trim(), out nPort) || nPort < 1 || nPort > 65535)
            {
                MsgBox.ShowModal(m_sMsgInvalidEntry1, m_sMsgInvalidEntry2, (int)MSGBOX_ICON_ID.ICON_WARNING, this, m_bEmbeddedMode);
                return;
            }

            // Name and address are stored trimmed; username and password are stored exactly as
            // typed.
            m_oNotifServerElement.sName = sName;
            m_oNotifServerElement.sAddress = sAddress;
            m_oNotifServerElement.nPort = nPort;
            m_oNotifServerElement.sUsername = tbUsername.Text;
            m_oNotifServerElement.sPassword = tbPassword.Text;
            // Set before Close so the caller can read it once ShowDialog returns.
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The element keeps whatever the caller put in it.
            m_bAccepted = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Tab order runs name, address, port, username, password, Accept, Cancel. The port box
        /// takes digits only, and the password box shows '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbName = SkinControls.CreateLabel(this.components, "lbName", "LB_SERVER_NAME", "Server Name:", 12, 17, 110);
            this.lbAddress = SkinControls.CreateLabel(this.components, "lbAddress", "LB_ADDRESS", "Address:", 12, 52, 110);
            this.lbPort = SkinControls.CreateLabel(this.components, "lbPort", "LB_PORT", "Port:", 12, 87, 110);
            this.lbUsername = SkinControls.CreateLabel(this.components, "lbUsername", "LB_USERNAME", "Username:", 12, 122, 110);
            this.lbPassword = SkinControls.CreateLabel(this.components, "lbPassword", "LB_PASSWORD", "Password:", 12, 157, 110);
            this.tbName = SkinControls.CreateTextBox("tbName", 126, 14, 180, 254);
            this.tbAddress = SkinControls.CreateTextBox("tbAddress", 126, 49, 180, 254);
            this.tbPort = SkinControls.CreateTextBox("tbPort", 126, 84, 70, 5);
            this.tbUsername = SkinControls.CreateTextBox("tbUsername", 126, 119, 180, 254);
            this.tbPassword = SkinControls.CreateTextBox("tbPassword", 126, 154, 180, 254);
            this.BtnAccept = SkinControls.CreateButton("BtnAccept", "BTN_ACCEPT", "Accept", 90, 200, 104, 38);
            this.BtnCancel = SkinControls.CreateButton("BtnCancel", "BTN_CANCEL", "Cancel", 202, 200, 104, 38);
            this.SuspendLayout();
            this.tbName.TabIndex = 0;
            this.tbAddress.TabIndex = 1;
            this.tbPort.NumericOnly = true;
            this.tbPort.TabIndex = 2;
            this.tbUsername.TabIndex = 3;
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.TabIndex = 4;
            this.BtnAccept.TabIndex = 5;
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // NotificationServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.ClientSize = new System.Drawing.Size(318, 250);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationServerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server";
            this.Load += new System.EventHandler(this.NotificationServerForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
