/*
 * Edits one server entry. The host fills the fields through the Set methods and reads them back,
 * trimmed, through the Get methods. ButtonAccept is raised only after ValidateData passes;
 * otherwise a warning box appears. Cancel raises ButtonCancel with no checks. LoadOemSkin can
 * replace the captions, the network type names and the warning texts from ClientSetup.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// One server entry of the client setup: name, address, port, network type (0 LAN, 1
    /// Internet) and whether it is hidden from the server list. Accept is reported only for an
    /// entry with a name, an address and a port in 1..65535.
    /// </summary>
    public class ServerSetupDlg : UserControl
    {
        private System.ComponentModel.IContainer components;
        private VstLabelV02 lbServerName;
        private VstLabelV02 lbAddress;
        private VstLabelV02 lbPort;
        private VstLabelV02 lbNetworkType;
        private VstTextBoxV01 tbServerName;
        private VstTextBoxV01 tbAddress;
        private VstTextBoxV01 tbPort;
        private DorrezoComboBoxV03 cbNetworkType;
        private VstCheckBoxV01 checkHidden;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;

        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Title and body of the warning shown when Accept fails; LoadOemSkin may replace them,
        /// keeping these as the defaults.
        /// </summary>
        private string m_sMsgInvalidEntry1 = "Invalid Entry";
        private string m_sMsgInvalidEntry2 = "Please enter a server name, an address and a port from 1 to 65535.";
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public ServerSetupDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public void SetServerName(string sName) { tbServerName.Text = sName; }
        /// <summary>
        /// Name and address are trimmed, so text made only of spaces reads as empty and fails
        /// validation.
        /// </summary>
        public string GetServerName() { return tbServerName.Text.Trim(); }
        public void SetAddress(string sAddress) { tbAddress.Text = sAddress; }
        public string GetAddress() { return tbAddress.Text.Trim(); }
        public void SetServerPort(int nPort) { tbPort.Text = nPort.ToString(); }
        public void SetHiddenServer(bool bHidden) { checkHidden.Checked = bHidden; }
        public bool GetHiddenServer() { return checkHidden.Checked; }

        /// <summary>
        /// 0 when the port box holds no number.
        /// </summary>
        public long GetServerPort()
        {
            long nPort;
            // Parsing as long lets a large entry such as 70000 come back as a number; ValidateData
            // then rejects it by range.
            if (!long.TryParse(tbPort.Text.Trim(), out nPort))
                return 0;
            return nPort;
        }

        /// <summary>
        /// An unknown type shows as LAN.
        /// </summary>
        public void SetNetworkType(int nType)
        {
            cbNetworkType.SelectedIndex = (nType == 1) ? 1 : 0;
        }
        public long GetNetworkType()
        {
            // Any selection other than 1, including none (-1), reads as LAN.
            return (cbNetworkType.SelectedIndex == 1) ? 1 : 0;
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int for MsgBox.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "ClientSetup.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                // The current choice is kept while the items are replaced with their captions,
                // then restored.
                int nType = cbNetworkType.SelectedIndex;
                cbNetworkType.Clear();
                cbNetworkType.AddString(m_oIniFile.Read("LABELS", "LB_NETWORK_LAN", "LAN"));
                cbNetworkType.AddString(m_oIniFile.Read("LABELS", "LB_NETWORK_INTERNET", "Internet"));
                cbNetworkType.SelectedIndex = nType;
                m_sMsgInvalidEntry1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SERVER1", m_sMsgInvalidEntry1);
                m_sMsgInvalidEntry2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SERVER2", m_sMsgInvalidEntry2);
            }
        }

        private bool ValidateData()
        {
            long nPort = GetServerPort();
            // Example: a non-empty name and address with port 0 fail, and with port 554 they pass.
            return (GetServerName() != "") && (GetAddress() != "") && (nPort >= 1) && (nPort <= 65535);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Invalid input keeps the dialog open and raises no event.
            if (ValidateData() == false)
            {
                ShowMessageBox(m_sMsgInvalidEntry1, m_sMsgInvalidEntry2, (int)MSGBOX_ICON_ID.ICON_WARNING);
                return;
            }
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel is reported without any validation.
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// tbPort accepts only digits, and the tab order runs name, address, port, network, hidden,
        /// Accept, Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbServerName = SkinControls.CreateLabel(this.components, "lbServerName", "LB_SERVER_NAME", "Server Name:", 12, 17, 110);
            this.lbAddress = SkinControls.CreateLabel(this.components, "lbAddress", "LB_ADDRESS", "Address:", 12, 52, 110);
            this.lbPort = SkinControls.CreateLabel(this.components, "lbPort", "LB_PORT", "Port:", 12, 87, 110);
            this.lbNetworkType = SkinControls.CreateLabel(this.components, "lbNetworkType", "LB_NETWORK_TYPE", "Network:", 12, 122, 110);
            this.tbServerName = SkinControls.CreateTextBox("tbServerName", 126, 14, 166, 254);
            this.tbAddress = SkinControls.CreateTextBox("tbAddress", 126, 49, 166, 254);
            this.tbPort = SkinControls.CreateTextBox("tbPort", 126, 84, 70, 5);
            this.cbNetworkType = SkinControls.CreateCombo("cbNetworkType", 126, 119, 166);
            this.checkHidden = SkinControls.CreateCheckBox("checkHidden", "LB_HIDDEN_SERVER", "Hidden server", 126, 156, 166);
            this.BtnAccept = SkinControls.CreateButton("BtnAccept", "BTN_ACCEPT", "Accept", 76, 220, 104, 38);
            this.BtnCancel = SkinControls.CreateButton("BtnCancel", "BTN_CANCEL", "Cancel", 188, 220, 104, 38);
            this.SuspendLayout();
            this.tbServerName.TabIndex = 0;
            this.tbAddress.TabIndex = 1;
            this.tbPort.NumericOnly = true;
            this.tbPort.TabIndex = 2;
            this.cbNetworkType.AddString("LAN");
            this.cbNetworkType.AddString("Internet");
            this.cbNetworkType.SelectedIndex = 0;
            this.cbNetworkType.TabIndex = 3;
            this.checkHidden.TabIndex = 4;
            this.BtnAccept.TabIndex = 5;
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ServerSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.Controls.Add(this.lbServerName);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.lbNetworkType);
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.cbNetworkType);
            this.Controls.Add(this.checkHidden);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ServerSetupDlg";
            this.Size = new System.Drawing.Size(304, 277);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
