/*
 * Shows the network fields for a camera connection and hands their values to the host through
 * properties. Each setter that changes the protocol, wizard mode, PTZ or video-server state calls
 * EnableControls. EnableControls picks which label and box rows are visible, then stacks the
 * visible rows 30 pixels apart from the top. Until the Load event sets m_bLoaded, setters only
 * store their value and nothing is laid out. GetDynamicHeight runs the same layout before
 * measuring, so the host can size its container after any change. The Connect button only raises
 * ButtonConnectCamera; connecting is left to the listener.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Network part of the camera connection settings: address and ports of the camera or video
    /// server, or its RTSP URLs when the RTSP protocol is chosen, and the login. The rows that
    /// apply are stacked from the top; GetDynamicHeight gives the height they take.
    /// </summary>
    public class CommNetworkSelector : UserControl
    {
        /// <summary>
        /// Raised only from the Connect button's click, and that button is hidden while the RTSP
        /// protocol is chosen.
        /// </summary>
        public event EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(EventArgs e) { if (ButtonConnectCamera != null) ButtonConnectCamera(this, e); }

        /// <summary>
        /// Set on Load; until then EnableControls returns at once, so the controls keep the
        /// positions given in InitializeComponent.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// This, m_bUseVideoServer and m_nWizardMode decide together whether the data port row is
        /// shown.
        /// </summary>
        private bool m_bPtzCamera = true;
        private bool m_bUseVideoServer = false;
        /// <summary>
        /// Only the value 1 changes anything here: it hides the data port row.
        /// </summary>
        private int m_nWizardMode = 0;
        /// <summary>
        /// The RTSP id lies outside the 0..255 protocol tables until the host sets it, as in
        /// VideoSourceSelectorNetwork.
        /// </summary>
        private int m_nCurrentProtocolId = -1;
        /// <summary>
        /// A current id of -1 never equals this default, so the control starts in address and port
        /// mode until the host sets both ids to the same value.
        /// </summary>
        private int m_nRtspProtocolId = 999;
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public CommNetworkSelector()
        {
            InitializeComponent();
        }

        private void CommNetworkSelector_Load(object sender, EventArgs e)
        {
            // Must be set before EnableControls runs, because that method does nothing while the
            // flag is false.
            m_bLoaded = true;
            EnableControls();
        }

        private bool IsRtsp()
        {
            return m_nCurrentProtocolId == m_nRtspProtocolId;
        }

        /// <summary>
        /// RTSP shows the URL rows instead of the address and port. The data port serves the PTZ
        /// of a camera behind a video server, and the wizard's camera step (mode 1) leaves it out.
        /// Visible rows are stacked every 30 pixels from the top.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded) return;

            bool bRtsp = IsRtsp();
            // Example: not RTSP, a PTZ camera, a video server and wizard mode 0 give true; the
            // same settings in wizard mode 1 give false.
            bool bDataPort = !bRtsp && m_bPtzCamera && m_bUseVideoServer && (m_nWizardMode != 1);

            SetRowVisible(lbAddress, tbAddress, !bRtsp);
            SetRowVisible(lbPort, tbPort, !bRtsp);
            SetRowVisible(lbDataPort, tbDataPort, bDataPort);
            SetRowVisible(lbRtspUrl, tbRtspUrl, bRtsp);
            checkRtspUseSubStream.Visible = bRtsp;
            // The sub URL row needs both RTSP and the ticked box; the box's CheckedChanged handler
            // reruns this method so the row follows it.
            SetRowVisible(lbRtspSubUrl, tbRtspSubUrl, bRtsp && checkRtspUseSubStream.Checked);
            BtnConnectCamera.Visible = !bRtsp;

            // Rows are placed in a fixed order, and PlaceRow skips hidden ones. Example, RTSP with
            // a sub stream: URL at 0, check box at 30, sub URL at 60, username at 90, password at
            // 120.
            int nTop = 0;
            nTop = PlaceRow(lbRtspUrl, tbRtspUrl, nTop);
            if (checkRtspUseSubStream.Visible)
            {
                checkRtspUseSubStream.Top = nTop;
                nTop += 30;
            }
            nTop = PlaceRow(lbRtspSubUrl, tbRtspSubUrl, nTop);
            // Places the button 4 pixels above the top of the Address row. In RTSP mode the button
            // is hidden, so its position there has no effect.
            BtnConnectCamera.Top = nTop - 4;
            nTop = PlaceRow(lbAddress, tbAddress, nTop);
            nTop = PlaceRow(lbPort, tbPort, nTop);
            nTop = PlaceRow(lbDataPort, tbDataPort, nTop);
            nTop = PlaceRow(lbUsername, tbUsername, nTop);
            nTop = PlaceRow(lbPassword, tbPassword, nTop);
        }

        private void SetRowVisible(VstLabelV02 lb, VstTextBoxV01 tb, bool bVisible)
        {
            lb.Visible = bVisible;
            tb.Visible = bVisible;
        }

        private int PlaceRow(VstLabelV02 lb, VstTextBoxV01 tb, int nTop)
        {
            // A hidden row takes no space and keeps its old Top.
            if (!tb.Visible) return nTop;
            tb.Top = nTop;
            // The label sits 1 pixel lower than its box.
            lb.Top = nTop + 1;
            return nTop + 30;
        }

        /// <summary>
        /// Bottom of the last visible row.
        /// </summary>
        public int GetDynamicHeight()
        {
            // The password row is visible in every mode and placed last, so its bottom is the
            // total height. Example, not RTSP and no data port: password at 90 gives 90 + 23 =
            // 113; with the data port the result is 143. Before Load the position from
            // InitializeComponent gives 203.
            EnableControls();
            return tbPassword.Top + tbPassword.Height;
        }

        public void LoadOemSkin(string oPath)
        {
            // Captions are matched to controls by their Tag strings; if the path cannot be set,
            // nothing changes.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "General.ini"))
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
        }

        public void SetProtocolId(int nProtocolId)
        {
            // Moving to or from the RTSP id relays the rows at once.
            m_nCurrentProtocolId = nProtocolId;
            EnableControls();
        }

        public void SetRtspProtocolId(int nProtocolId)
        {
            m_nRtspProtocolId = nProtocolId;
            EnableControls();
        }

        public void SetWizardMode(int nMode)
        {
            m_nWizardMode = nMode;
            EnableControls();
        }

        public bool PtzCamera
        {
            get { return m_bPtzCamera; }
            set { m_bPtzCamera = value; EnableControls(); }
        }

        public bool UseVideoServer
        {
            get { return m_bUseVideoServer; }
            set { m_bUseVideoServer = value; EnableControls(); }
        }

        public string NetworkAddress
        {
            get { return tbAddress.Text; }
            set { tbAddress.Text = value; }
        }

        /// <summary>
        /// A port that is not a number reads as 0.
        /// </summary>
        public int NetworkPort
        {
            get { return GlobalTools.StringToInt(tbPort.Text); }
            set { tbPort.Text = value.ToString(); }
        }

        public int NetworkDataPort
        {
            get { return GlobalTools.StringToInt(tbDataPort.Text); }
            set { tbDataPort.Text = value.ToString(); }
        }

        public string NetworkUsername
        {
            get { return tbUsername.Text; }
            set { tbUsername.Text = value; }
        }

        public string NetworkPassword
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        public string RtspUrl
        {
            get { return tbRtspUrl.Text; }
            set { tbRtspUrl.Text = value; }
        }

        public string RtspSubUrl
        {
            get { return tbRtspSubUrl.Text; }
            set { tbRtspSubUrl.Text = value; }
        }

        public bool RtspUseSubStream
        {
            get { return checkRtspUseSubStream.Checked; }
            // Reruns the layout directly rather than relying only on the box's CheckedChanged
            // event.
            set { checkRtspUseSubStream.Checked = value; EnableControls(); }
        }

        private void checkRtspUseSubStream_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void BtnConnectCamera_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Passes the button's ButtonEventArgs on as the EventArgs of ButtonConnectCamera.
            OnButtonConnectCamera(e);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container owns every label, because each label was created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here stack all rows 30 pixels apart as if every row were visible;
        /// EnableControls replaces them after Load. Each Tag is the key that LoadOemSkin uses to
        /// replace a caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbAddress = new GalraRo.VstLabelV02(this.components);
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.lbDataPort = new GalraRo.VstLabelV02(this.components);
            this.tbDataPort = new GalraRo.VstTextBoxV01();
            this.lbRtspUrl = new GalraRo.VstLabelV02(this.components);
            this.tbRtspUrl = new GalraRo.VstTextBoxV01();
            this.lbRtspSubUrl = new GalraRo.VstLabelV02(this.components);
            this.tbRtspSubUrl = new GalraRo.VstTextBoxV01();
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.checkRtspUseSubStream = new GalraRo.VstCheckBoxV01();
            this.BtnConnectCamera = new GalraRo.VstButtonV03();
            this.SuspendLayout();
            // 
            // lbAddress
            // 
            this.lbAddress.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAddress.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress.ForeColor = System.Drawing.Color.White;
            this.lbAddress.Location = new System.Drawing.Point(0, 1);
            this.lbAddress.Margin = new System.Windows.Forms.Padding(4);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(110, 22);
            this.lbAddress.TabIndex = 0;
            this.lbAddress.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress.Text = "Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddress.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbAddress.Location = new System.Drawing.Point(112, 0);
            this.tbAddress.Margin = new System.Windows.Forms.Padding(6);
            this.tbAddress.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbAddress.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Padding = new System.Windows.Forms.Padding(6);
            this.tbAddress.Size = new System.Drawing.Size(150, 23);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.Text = "192.168.1.25";
            this.tbAddress.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbPort
            // 
            this.lbPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(0, 31);
            this.lbPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(110, 22);
            this.lbPort.TabIndex = 2;
            this.lbPort.Tag = "LB_NETWORK_PORT";
            this.lbPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPort.Location = new System.Drawing.Point(112, 30);
            this.tbPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPort.MaxLength = 5;
            this.tbPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbPort.Size = new System.Drawing.Size(150, 23);
            this.tbPort.TabIndex = 3;
            this.tbPort.Text = "80";
            this.tbPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbDataPort
            // 
            this.lbDataPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDataPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDataPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataPort.ForeColor = System.Drawing.Color.White;
            this.lbDataPort.Location = new System.Drawing.Point(0, 61);
            this.lbDataPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbDataPort.Name = "lbDataPort";
            this.lbDataPort.Size = new System.Drawing.Size(110, 22);
            this.lbDataPort.TabIndex = 4;
            this.lbDataPort.Tag = "LB_NETWORK_DATA_PORT";
            this.lbDataPort.Text = "Data Port:";
            // 
            // tbDataPort
            // 
            this.tbDataPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbDataPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDataPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbDataPort.Location = new System.Drawing.Point(112, 60);
            this.tbDataPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbDataPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbDataPort.MaxLength = 5;
            this.tbDataPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbDataPort.Name = "tbDataPort";
            this.tbDataPort.NumericOnly = true;
            this.tbDataPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbDataPort.Size = new System.Drawing.Size(150, 23);
            this.tbDataPort.TabIndex = 5;
            this.tbDataPort.Text = "4000";
            this.tbDataPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbRtspUrl
            // 
            this.lbRtspUrl.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbRtspUrl.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbRtspUrl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRtspUrl.ForeColor = System.Drawing.Color.White;
            this.lbRtspUrl.Location = new System.Drawing.Point(0, 91);
            this.lbRtspUrl.Margin = new System.Windows.Forms.Padding(4);
            this.lbRtspUrl.Name = "lbRtspUrl";
            this.lbRtspUrl.Size = new System.Drawing.Size(110, 22);
            this.lbRtspUrl.TabIndex = 6;
            this.lbRtspUrl.Tag = "LB_RTSP_URL";
            this.lbRtspUrl.Text = "RTSP URL:";
            // 
            // tbRtspUrl
            // 
            this.tbRtspUrl.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbRtspUrl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRtspUrl.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbRtspUrl.Location = new System.Drawing.Point(112, 90);
            this.tbRtspUrl.Margin = new System.Windows.Forms.Padding(6);
            this.tbRtspUrl.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbRtspUrl.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbRtspUrl.Name = "tbRtspUrl";
            this.tbRtspUrl.Padding = new System.Windows.Forms.Padding(6);
            this.tbRtspUrl.Size = new System.Drawing.Size(245, 23);
            this.tbRtspUrl.TabIndex = 7;
            this.tbRtspUrl.Text = "127.0.0.1";
            this.tbRtspUrl.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbRtspSubUrl
            // 
            this.lbRtspSubUrl.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbRtspSubUrl.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbRtspSubUrl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRtspSubUrl.ForeColor = System.Drawing.Color.White;
            this.lbRtspSubUrl.Location = new System.Drawing.Point(0, 121);
            this.lbRtspSubUrl.Margin = new System.Windows.Forms.Padding(4);
            this.lbRtspSubUrl.Name = "lbRtspSubUrl";
            this.lbRtspSubUrl.Size = new System.Drawing.Size(110, 22);
            this.lbRtspSubUrl.TabIndex = 8;
            this.lbRtspSubUrl.Tag = "LB_RTSP_SUB_URL";
            this.lbRtspSubUrl.Text = "Sub Stream URL:";
            // 
            // tbRtspSubUrl
            // 
            this.tbRtspSubUrl.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbRtspSubUrl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRtspSubUrl.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbRtspSubUrl.Location = new System.Drawing.Point(112, 120);
            this.tbRtspSubUrl.Margin = new System.Windows.Forms.Padding(6);
            this.tbRtspSubUrl.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbRtspSubUrl.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbRtspSubUrl.Name = "tbRtspSubUrl";
            this.tbRtspSubUrl.Padding = new System.Windows.Forms.Padding(6);
            this.tbRtspSubUrl.Size = new System.Drawing.Size(245, 23);
            this.tbRtspSubUrl.TabIndex = 9;
            this.tbRtspSubUrl.Text = "127.0.0.1";
            this.tbRtspSubUrl.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbUsername
            // 
            this.lbUsername.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUsername.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.Location = new System.Drawing.Point(0, 151);
            this.lbUsername.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(110, 22);
            this.lbUsername.TabIndex = 10;
            this.lbUsername.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername.Text = "Username:";
            // 
            // tbUsername
            // 
            this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbUsername.Location = new System.Drawing.Point(112, 150);
            this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbUsername.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername.Size = new System.Drawing.Size(150, 23);
            this.tbUsername.TabIndex = 11;
            this.tbUsername.Text = "root";
            this.tbUsername.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.Location = new System.Drawing.Point(0, 181);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(110, 22);
            this.lbPassword.TabIndex = 12;
            this.lbPassword.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPassword.Location = new System.Drawing.Point(112, 180);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(150, 23);
            this.tbPassword.TabIndex = 13;
            this.tbPassword.Text = "root";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // checkRtspUseSubStream
            // 
            this.checkRtspUseSubStream.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRtspUseSubStream.ForeColor = System.Drawing.Color.White;
            this.checkRtspUseSubStream.Location = new System.Drawing.Point(112, 210);
            this.checkRtspUseSubStream.Name = "checkRtspUseSubStream";
            this.checkRtspUseSubStream.Size = new System.Drawing.Size(245, 22);
            this.checkRtspUseSubStream.TabIndex = 14;
            this.checkRtspUseSubStream.Tag = "LB_RTSP_USE_SUB_STREAM";
            this.checkRtspUseSubStream.Text = "Use Sub Stream";
            this.checkRtspUseSubStream.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkRtspUseSubStream_CheckedChanged);
            // 
            // BtnConnectCamera
            // 
            this.BtnConnectCamera.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnConnectCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnConnectCamera.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnConnectCamera.Location = new System.Drawing.Point(268, 0);
            this.BtnConnectCamera.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnConnectCamera.Name = "BtnConnectCamera";
            this.BtnConnectCamera.Size = new System.Drawing.Size(90, 32);
            this.BtnConnectCamera.TabIndex = 15;
            this.BtnConnectCamera.Tag = "BTN_CONNECT_CAMERA";
            this.BtnConnectCamera.Text = "Connect";
            this.BtnConnectCamera.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnConnectCamera.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnConnectCamera_ButtonClick);
            // 
            // CommNetworkSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.lbDataPort);
            this.Controls.Add(this.tbDataPort);
            this.Controls.Add(this.lbRtspUrl);
            this.Controls.Add(this.tbRtspUrl);
            this.Controls.Add(this.lbRtspSubUrl);
            this.Controls.Add(this.tbRtspSubUrl);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.checkRtspUseSubStream);
            this.Controls.Add(this.BtnConnectCamera);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "CommNetworkSelector";
            this.Size = new System.Drawing.Size(366, 131);
            this.Load += new System.EventHandler(this.CommNetworkSelector_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstLabelV02 lbAddress;
        private GalraRo.VstTextBoxV01 tbAddress;
        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.VstTextBoxV01 tbPort;
        private GalraRo.VstLabelV02 lbDataPort;
        private GalraRo.VstTextBoxV01 tbDataPort;
        private GalraRo.VstLabelV02 lbRtspUrl;
        private GalraRo.VstTextBoxV01 tbRtspUrl;
        private GalraRo.VstLabelV02 lbRtspSubUrl;
        private GalraRo.VstTextBoxV01 tbRtspSubUrl;
        private GalraRo.VstLabelV02 lbUsername;
        private GalraRo.VstTextBoxV01 tbUsername;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstCheckBoxV01 checkRtspUseSubStream;
        private GalraRo.VstButtonV03 BtnConnectCamera;
    }
}
