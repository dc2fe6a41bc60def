/*
 * A WinForms user control that gathers a name, password and server choice and raises events for
 * login, logoff, setup, playback, Remember Me and server changes instead of acting on them itself.
 * Mode and state properties only store their values until the Load handler sets m_bLoaded; after
 * that, PositionControls, ApplyConnectionState and ApplyCheckRememberMe rebuild the layout,
 * captions and field states. ServerListAdd keeps a row-to-server-number map, so SelectedServer and
 * the login and combo events deal in server numbers that also count hidden entries. LoadOemSkin
 * swaps in button captions read from an ini file.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
	public class MainPanelConnect : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label LbServer;
		private VstTextBoxV01 tbUsername;
		private VstTextBoxV01 tbPassword;
		private VstButtonV03 BtnLogin;
		private VstButtonV03 BtnSetup;
		private VstCheckBoxV01 checkRememberMe;
		private VstButtonV03 BtnLogoff;
		private System.Windows.Forms.Panel panelNamePass;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.ImageList imageList1;
		private VstLabelV02 lbPassword;
		private VstLabelV02 lbUsername;
		private VstTextBoxV01 tbFakePassword;
		private DorrezoComboBoxV03 cbServer;
		private System.Windows.Forms.Label lbCmdLineServerName;
		private VstButtonV03 BtnPlayback;

		public event EventHandler ButtonClientSetup;
		/// <summary>
		/// With no subscribers the click is simply dropped; the same null check guards each On
		/// method below.
		/// </summary>
		protected virtual void OnButtonClientSetup(EventArgs e)
		{
			if (ButtonClientSetup != null)
			{
				ButtonClientSetup(this, e);
			}
		}

		/// <summary>
		/// Raised both by the Login button and by Enter in the password box.
		/// </summary>
		public event SimpleEventHandler ButtonLogin;
		protected virtual void OnButtonLogin(SimpleEventArgs e)
		{
			if (ButtonLogin != null)
			{
				ButtonLogin(this, e);
			}
		}

		public event EventHandler ButtonLogoff;
		protected virtual void OnButtonLogoff(EventArgs e)
		{
			if (ButtonLogoff != null)
			{
				ButtonLogoff(this, e);
			}
		}

		public event SimpleEventHandler CheckRememberMe;
		protected virtual void OnCheckRememberMe(SimpleEventArgs e)
		{
			if (CheckRememberMe != null)
			{
				CheckRememberMe(this, e);
			}
		}

		/// <summary>
		/// Carries the server number mapped from the combo row, not the row itself.
		/// </summary>
		public event SimpleEventHandler ComboServerChanged;
		protected virtual void OnComboServerChanged(SimpleEventArgs e)
		{
			if (ComboServerChanged != null)
			{
				ComboServerChanged(this, e);
			}
		}

		public event EventHandler ButtonPlayback;
		protected virtual void OnButtonPlayback(EventArgs e)
		{
			if (ButtonPlayback != null)
			{
				ButtonPlayback(this, e);
			}
		}

		private bool m_bRememberMeVisible = true;
		/// <summary>
		/// Set once in Load and never cleared; each Apply and Position method returns at once while
		/// it is false.
		/// </summary>
		private bool m_bLoaded;
		private bool m_bRemoteMode;
		private bool m_bCmdLineMode;
		/// <summary>
		/// Read by both ApplyConnectionState and the Remember Me enable rule.
		/// </summary>
		private bool m_bConnected;
		/// <summary>
		/// One entry per visible combo row, in the order rows were added, holding that row's server
		/// number.
		/// </summary>
		private List<Int32> m_oServerListIndexes = new List<int>();
		/// <summary>
		/// Next server number to hand out; it advances for hidden entries too.
		/// </summary>
		private Int32 m_nServerCount;

		/// <summary>
		/// Default captions, used until LoadOemSkin replaces them.
		/// </summary>
		private String m_sOemButtonConnect = "Connect";
		private String m_sOemButtonDisconnect = "Disconnect";
		private String m_sOemButtonLogin = "Login";
		private String m_sOemButtonLogoff = "Logoff";

		private CIniFileTools m_oIniFile = new CIniFileTools();

		public MainPanelConnect()
		{
			InitializeComponent();

			m_oServerListIndexes.Clear();
		}

		/// <summary>
		/// Properties set before Load only store their value; the calls here apply them once the
		/// child controls can be touched.
		/// </summary>
		private void MainPanelConnect_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;

			// Puts the masked placeholder box exactly over the real password box so the two can be
			// swapped by visibility.
			tbFakePassword.Location = tbPassword.Location;

			// ServerListAdd picks image index 0 for a server and 1 for a group, matching the two
			// keys in imageList1.
			cbServer.ImageList = imageList1;

			// Gives the combo sample rows in the designer; this also advances m_nServerCount to 2.
			if (DesignMode)
			{
				ServerListAdd("Server 1", false, false);
				ServerListAdd("Group 1", true, false);
			}

			BtnLogoff.Visible = false;

			// RemoteMode and RememberMeVisible values set before Load are applied here.
			RemoteMode = m_bRemoteMode;

			RememberMeVisible = m_bRememberMeVisible;

			// ApplyCheckRememberMe runs last because it reads the same m_bConnected that
			// ApplyConnectionState has just applied.
			PositionControls();
			ApplyConnectionState();
			ApplyCheckRememberMe();
		}

		private void BtnSetup_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonClientSetup(e);
		}

		private Int32 CbServerIndexToServerNo(Int32 nIndex)
		{
			Int32 nServerNo = -1;

			// Any row outside the list, including -1 for no selection, yields server number -1.
			if ((nIndex >= 0) && (nIndex < m_oServerListIndexes.Count))
			{
				nServerNo = m_oServerListIndexes[nIndex];
			}

			return nServerNo;
		}

		private Int32 CbServerNoToIndex(Int32 nServerNo)
		{
			// Linear search that returns the first matching row. With rows mapped to [0, 2],
			// server 2 gives row 1, while server 1 (hidden) gives -1.
			for (int i = 0; i < m_oServerListIndexes.Count; i++)
			{
				if (m_oServerListIndexes[i] == nServerNo)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Raises ButtonLogin with the server number, not the combo row; -1 when nothing is
		/// selected.
		/// </summary>
		private void BtnLogin_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// Widened to Int64 for the SimpleEventArgs constructor.
			Int64 nServerNo = CbServerIndexToServerNo(cbServer.SelectedIndex);

			VstPublicDelegates.SimpleEventArgs oArgs = new VstPublicDelegates.SimpleEventArgs(nServerNo);
			OnButtonLogin(oArgs);
		}
		private void BtnLogoff_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonLogoff(e);
		}

		public bool RememberMeVisible
		{
			get { return m_bRememberMeVisible; }
			set
			{
				// Stored even before Load, which re-applies it.
				m_bRememberMeVisible = value;
				if (m_bLoaded)
				{
					checkRememberMe.Visible = value;
					PositionControls();
				}
			}
		}

		public bool RememberMeChecked
		{
			// Reads the control directly, so it works before Load too.
			get { return checkRememberMe.Checked; }
			set
			{
				checkRememberMe.Checked = value;
				if (m_bLoaded)
				{
					ApplyCheckRememberMe();
				}
			}
		}

		private void checkRememberMe_CheckedChanged(object sender, System.EventArgs e)
		{
			Boolean bChecked = checkRememberMe.Checked;

			ApplyCheckRememberMe();

			SimpleEventArgs oArgs = new SimpleEventArgs(bChecked, false);
			OnCheckRememberMe(oArgs);
		}

		/// <summary>
		/// With Remember Me checked the name and password fields are disabled, but only while
		/// disconnected.
		/// </summary>
		private void ApplyCheckRememberMe()
		{
			if (!m_bLoaded)
			{
				return;
			}

			Boolean bChecked = checkRememberMe.Checked;

			// Checked and disconnected gives !true || false = false, so the fields are disabled.
			// Once connected, they are enabled again but shown in LabelMode.
			tbUsername.Enabled = !bChecked || m_bConnected;
			tbPassword.Enabled = !bChecked || m_bConnected;
			lbUsername.Enabled = !bChecked || m_bConnected;
			lbPassword.Enabled = !bChecked || m_bConnected;
		}

		public bool RemoteMode
		{
			get { return m_bRemoteMode; }
			set
			{
				m_bRemoteMode = value;
				if (m_bLoaded)
				{
					PositionControls();
				}
			}
		}

		public bool CmdLineMode
		{
			get { return m_bCmdLineMode; }
			set
			{
				m_bCmdLineMode = value;
				if (m_bLoaded)
				{
					PositionControls();
				}
			}
		}

		public string CmdLineServerName
		{
			// Writes the label directly, so it can be set before Load; the label is only shown in
			// CmdLineMode.
			get
			{
				return lbCmdLineServerName.Text;
			}
			set
			{
				lbCmdLineServerName.Text = value;
			}
		}

		public bool Connected
		{
			get { return m_bConnected; }
			set
			{
				// Connection state is applied before the Remember Me rule, since the latter reads
				// m_bConnected.
				m_bConnected = value;
				if (m_bLoaded)
				{
					ApplyConnectionState();
					ApplyCheckRememberMe();
				}
			}
		}

		private void ApplyConnectionState()
		{
			if (!m_bLoaded)
			{
				return;
			}

			BtnLogin.Visible = !m_bConnected;
			BtnLogoff.Visible = m_bConnected;

			// The checkbox stays hidden while connected even when RememberMeVisible is true.
			checkRememberMe.Visible = m_bRememberMeVisible && !m_bConnected;

			// LabelMode is on while connected; the typed values stay in the boxes.
			tbUsername.LabelMode = m_bConnected;
			tbPassword.LabelMode = m_bConnected;
			cbServer.LabelMode = m_bConnected;

			tbUsername.TabStop = !m_bConnected;
			tbPassword.TabStop = !m_bConnected;
			cbServer.TabStop = !m_bConnected;

			//Adjust tbFakePassword text box appearance
			tbFakePassword.LabelMode = true;
			// While connected the real password box is hidden and the placeholder is shown
			// instead, so the typed text is not displayed.
			tbPassword.Visible = !m_bConnected;
			tbFakePassword.Visible = m_bConnected;

			// Focus goes to whichever of the two buttons was just made visible.
			if (m_bConnected)
			{
				BtnLogoff.Focus();
			}
			else
			{
				BtnLogin.Focus();
			}
		}

		private void PositionControls()
		{
			if (!m_bLoaded)
			{
				return;
			}

			// CmdLineMode wins over RemoteMode. It shows the name label and hides the combo and
			// Setup. RemoteMode alone shows the combo and Setup. With neither mode set, the whole
			// server row is hidden.
			LbServer.Visible = m_bRemoteMode || m_bCmdLineMode;
			lbCmdLineServerName.Visible = m_bCmdLineMode;
			cbServer.Visible = m_bRemoteMode && !m_bCmdLineMode;
			BtnSetup.Visible = m_bRemoteMode && !m_bCmdLineMode;

			if (m_bRemoteMode || m_bCmdLineMode)
			{
				// Connect and Disconnect captions are used in either server mode, Login and Logoff
				// otherwise.
				BtnLogin.Text = m_sOemButtonConnect;
				BtnLogoff.Text = m_sOemButtonDisconnect;
				// Leaves room above the name and password panel for the server row.
				panelNamePass.Top = 36;
			}
			else
			{
				BtnLogin.Text = m_sOemButtonLogin;
				BtnLogoff.Text = m_sOemButtonLogoff;
				panelNamePass.Top = 0;
			}

			// The button panel always sits directly under the name and password panel.
			panelButtons.Top = panelNamePass.Top + panelNamePass.Height;

			// Example: in RemoteMode the buttons sit at 36 + 96 = 132; with Remember Me hidden
			// they move up to 132 - 22 = 110.
			if (!RememberMeVisible)
			{
				// Moves the buttons up by the checkbox height when Remember Me is hidden.
				panelButtons.Top = panelButtons.Top - checkRememberMe.Height;
			}
		}

		#region Oem Stuff
		/// <summary>
		/// Button captions read here only reach the buttons the next time PositionControls runs. If
		/// the file path cannot be set, all captions stay unchanged.
		/// </summary>
		public void LoadOemSkin(String oPath)
		{
			// Looks for Main.ini under a Captions folder of oPath.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
			{
				// Hands the top-level controls over to be filled from the file by their Tag
				// values, such as LB_SERVER.
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				// The fallback passed to each Read equals the field's starting caption.
				m_sOemButtonConnect = m_oIniFile.Read("BUTTONS", "BTN_CONNECT", "Connect");
				m_sOemButtonDisconnect = m_oIniFile.Read("BUTTONS", "BTN_DISCONNECT", "Disconnect");
				m_sOemButtonLogin = m_oIniFile.Read("BUTTONS", "BTN_LOGIN", "Login");
				m_sOemButtonLogoff = m_oIniFile.Read("BUTTONS", "BTN_LOGOFF", "Logoff");
			}
		}
		#endregion Oem Stuff

		public void ServerListClear()
		{
			// Rows and the index map are cleared together so that row i always maps to
			// m_oServerListIndexes[i].
			cbServer.Clear();
			m_oServerListIndexes.Clear();
			// Restarts numbering so the next added entry is server number 0 again.
			m_nServerCount = 0;
		}

		public void ServerListAdd(String sServerName, bool bGroup, bool bHidden)
		{
			Int32 nImageIndex = 0;
			if (bGroup)
			{
				nImageIndex = 1;
			}

			if (!bHidden)
			{
				// Server numbers count every added entry, hidden ones too, while only visible
				// entries get a combo row. Adding A, hidden B, then C gives rows 0 and 1 mapped to
				// server numbers 0 and 2.
				m_oServerListIndexes.Add(m_nServerCount);
				cbServer.AddString(sServerName, nImageIndex);
			}

			// Increments even for hidden entries, keeping server numbers in step with the caller's
			// full list.
			m_nServerCount++;
		}

		public string Username
		{
			// Both properties read and write the real boxes; tbFakePassword keeps its own text.
			get { return tbUsername.Text; }
			set { tbUsername.Text = value; }
		}

		public string Password
		{
			get { return tbPassword.Text; }
			set { tbPassword.Text = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public Int32 SelectedServer
		{
			get {
				// -1 when no row is selected.
				Int32 nServerNo = CbServerIndexToServerNo(cbServer.SelectedIndex);
				return nServerNo;
			}
			set
			{
				// A server number not in the combo (hidden or unknown) falls back to the first
				// row.
				Int32 nIndex = CbServerNoToIndex(value);
				if (nIndex < 0)
				{
					nIndex = 0;
				}
				// Example: with rows mapped to [0, 2], setting 2 selects row 1, while setting 1
				// selects row 0.
				cbServer.SelectedIndex = nIndex;
			}
		}

		private void cbServer_SelectedIndexChanged_1(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// The combo reports its row in nParam1, which is converted to a server number before
			// being passed on.
			Int32 nIndex = (Int32)e.nParam1;
			Int32 nServerNo = CbServerIndexToServerNo(nIndex);

			SimpleEventArgs oArgs = new SimpleEventArgs(nServerNo);
			OnComboServerChanged(oArgs);
		}

		private void tbUsername_EnterKey(object sender, System.EventArgs e)
		{
			// Enter in the name box moves on to the password box.
			tbPassword.Focus();
		}

		/// <summary>
		/// Enter in the password box logs in with the same argument as the Login button, so both
		/// paths must stay in step.
		/// </summary>
		private void tbPassword_EnterKey(object sender, System.EventArgs e)
		{
			// The password box is hidden while connected, so this login path is only reachable
			// when disconnected.
			BtnLogin.Focus();
			Int64 nServerNo = CbServerIndexToServerNo(cbServer.SelectedIndex);

			SimpleEventArgs oArgs = new SimpleEventArgs(nServerNo);
			OnButtonLogin(oArgs);
		}

		public void EnableButtonPlayback(Boolean bEnable)
		{
			// The Playback button starts hidden in the designer; ShowButtonPlayback is what makes
			// it appear.
			BtnPlayback.Enabled = bEnable;
		}

		public void ShowButtonPlayback(Boolean bShow)
		{
			BtnPlayback.Visible = bShow;
		}

		private void BtnPlayback_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonPlayback(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The container holds the two name and password labels and imageList1, which were
				// created with it.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanelConnect));
			this.LbServer = new System.Windows.Forms.Label();
			this.panelNamePass = new System.Windows.Forms.Panel();
			this.tbFakePassword = new GalraRo.VstTextBoxV01();
			this.tbUsername = new GalraRo.VstTextBoxV01();
			this.checkRememberMe = new GalraRo.VstCheckBoxV01();
			this.tbPassword = new GalraRo.VstTextBoxV01();
			this.lbPassword = new GalraRo.VstLabelV02(this.components);
			this.lbUsername = new GalraRo.VstLabelV02(this.components);
			this.panelButtons = new System.Windows.Forms.Panel();
			this.BtnPlayback = new GalraRo.VstButtonV03();
			this.BtnSetup = new GalraRo.VstButtonV03();
			this.BtnLogin = new GalraRo.VstButtonV03();
			this.BtnLogoff = new GalraRo.VstButtonV03();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.cbServer = new GalraRo.DorrezoComboBoxV03();
			this.lbCmdLineServerName = new System.Windows.Forms.Label();
			this.panelNamePass.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// LbServer
			// 
			this.LbServer.AutoSize = true;
			this.LbServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LbServer.ForeColor = System.Drawing.Color.White;
			this.LbServer.Location = new System.Drawing.Point(3, 6);
			this.LbServer.Name = "LbServer";
			this.LbServer.Size = new System.Drawing.Size(51, 16);
			this.LbServer.TabIndex = 1;
			this.LbServer.Tag = "LB_SERVER";
			this.LbServer.Text = "Server:";
			// 
			// panelNamePass
			// 
			this.panelNamePass.Controls.Add(this.tbFakePassword);
			this.panelNamePass.Controls.Add(this.tbUsername);
			this.panelNamePass.Controls.Add(this.checkRememberMe);
			this.panelNamePass.Controls.Add(this.tbPassword);
			this.panelNamePass.Controls.Add(this.lbPassword);
			this.panelNamePass.Controls.Add(this.lbUsername);
			this.panelNamePass.Location = new System.Drawing.Point(0, 36);
			this.panelNamePass.Name = "panelNamePass";
			this.panelNamePass.Size = new System.Drawing.Size(202, 96);
			this.panelNamePass.TabIndex = 25;
			// 
			// tbFakePassword
			// 
			this.tbFakePassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbFakePassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbFakePassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbFakePassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbFakePassword.Location = new System.Drawing.Point(80, 48);
			this.tbFakePassword.Margin = new System.Windows.Forms.Padding(6);
			this.tbFakePassword.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbFakePassword.MaxLength = 254;
			this.tbFakePassword.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbFakePassword.Name = "tbFakePassword";
			this.tbFakePassword.Padding = new System.Windows.Forms.Padding(6);
			this.tbFakePassword.PasswordChar = '*';
			this.tbFakePassword.ReadOnly = false;
			this.tbFakePassword.Size = new System.Drawing.Size(119, 23);
			this.tbFakePassword.TabIndex = 3;
			this.tbFakePassword.TabStop = false;
			this.tbFakePassword.Text = "abcde";
			this.tbFakePassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			this.tbFakePassword.Visible = false;
			// 
			// tbUsername
			// 
			this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbUsername.Location = new System.Drawing.Point(80, 0);
			this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
			this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbUsername.MaxLength = 254;
			this.tbUsername.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
			this.tbUsername.PasswordChar = '\0';
			this.tbUsername.PreventDing = true;
			this.tbUsername.ReadOnly = false;
			this.tbUsername.Size = new System.Drawing.Size(119, 23);
			this.tbUsername.TabIndex = 1;
			this.tbUsername.Text = "";
			this.tbUsername.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			this.tbUsername.EnterKey += new System.EventHandler(this.tbUsername_EnterKey);
			// 
			// checkRememberMe
			// 
			this.checkRememberMe.Alignment = (int)System.Windows.Forms.HorizontalAlignment.Left;
			this.checkRememberMe.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.checkRememberMe.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.checkRememberMe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkRememberMe.Highlighted = false;
			this.checkRememberMe.Location = new System.Drawing.Point(80, 67);
			this.checkRememberMe.MaximumSize = new System.Drawing.Size(9999, 22);
			this.checkRememberMe.MinimumSize = new System.Drawing.Size(11, 22);
			this.checkRememberMe.Name = "checkRememberMe";
			this.checkRememberMe.RadioButtonMode = false;
			this.checkRememberMe.Size = new System.Drawing.Size(119, 22);
			this.checkRememberMe.TabIndex = 4;
			this.checkRememberMe.Tag = "LB_REMEMBER";
			this.checkRememberMe.Text = "Remember Me";
			this.checkRememberMe.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkRememberMe_CheckedChanged);
			// 
			// tbPassword
			// 
			this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbPassword.Location = new System.Drawing.Point(80, 35);
			this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
			this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbPassword.MaxLength = 254;
			this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.PreventDing = true;
			this.tbPassword.ReadOnly = false;
			this.tbPassword.Size = new System.Drawing.Size(119, 23);
			this.tbPassword.TabIndex = 2;
			this.tbPassword.Text = "";
			this.tbPassword.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			this.tbPassword.EnterKey += new System.EventHandler(this.tbPassword_EnterKey);
			// 
			// lbPassword
			// 
			this.lbPassword.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPassword.ForeColor = System.Drawing.Color.White;
			this.lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbPassword.Highlighted = false;
			this.lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbPassword.HotTracked = false;
			this.lbPassword.Location = new System.Drawing.Point(3, 38);
			this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(74, 19);
			this.lbPassword.TabIndex = 5;
			this.lbPassword.Tag = "LB_PASSWORD";
			this.lbPassword.Text = "Password:";
			// 
			// lbUsername
			// 
			this.lbUsername.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbUsername.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbUsername.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbUsername.ForeColor = System.Drawing.Color.White;
			this.lbUsername.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbUsername.Highlighted = false;
			this.lbUsername.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbUsername.HotTracked = false;
			this.lbUsername.Location = new System.Drawing.Point(3, 3);
			this.lbUsername.Margin = new System.Windows.Forms.Padding(4);
			this.lbUsername.Name = "lbUsername";
			this.lbUsername.Size = new System.Drawing.Size(74, 19);
			this.lbUsername.TabIndex = 6;
			this.lbUsername.Tag = "LB_USERNAME";
			this.lbUsername.Text = "Name:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.BtnPlayback);
			this.panelButtons.Controls.Add(this.BtnSetup);
			this.panelButtons.Controls.Add(this.BtnLogin);
			this.panelButtons.Controls.Add(this.BtnLogoff);
			this.panelButtons.Location = new System.Drawing.Point(0, 131);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(202, 86);
			this.panelButtons.TabIndex = 26;
			// 
			// BtnPlayback
			// 
			this.BtnPlayback.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnPlayback.CustomInt1 = 0;
			this.BtnPlayback.CustomInt2 = 0;
			this.BtnPlayback.CustomInt3 = 0;
			this.BtnPlayback.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPlayback.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnPlayback.Location = new System.Drawing.Point(9, 45);
			this.BtnPlayback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPlayback.Name = "BtnPlayback";
			this.BtnPlayback.Size = new System.Drawing.Size(90, 38);
			this.BtnPlayback.TabIndex = 8;
			this.BtnPlayback.Tag = "BTN_PLAYBACK";
			this.BtnPlayback.Text = "Playback";
			this.BtnPlayback.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPlayback.Visible = false;
			this.BtnPlayback.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPlayback_ButtonClick);
			// 
			// BtnSetup
			// 
			this.BtnSetup.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnSetup.CustomInt1 = 0;
			this.BtnSetup.CustomInt2 = 0;
			this.BtnSetup.CustomInt3 = 0;
			this.BtnSetup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnSetup.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnSetup.Location = new System.Drawing.Point(9, 0);
			this.BtnSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnSetup.Name = "BtnSetup";
			this.BtnSetup.Size = new System.Drawing.Size(90, 38);
			this.BtnSetup.TabIndex = 5;
			this.BtnSetup.Tag = "BTN_SETUP";
			this.BtnSetup.Text = "Setup...";
			this.BtnSetup.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnSetup.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSetup_ButtonClick);
			// 
			// BtnLogin
			// 
			this.BtnLogin.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnLogin.CustomInt1 = 0;
			this.BtnLogin.CustomInt2 = 0;
			this.BtnLogin.CustomInt3 = 0;
			this.BtnLogin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnLogin.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnLogin.Location = new System.Drawing.Point(111, 0);
			this.BtnLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnLogin.Name = "BtnLogin";
			this.BtnLogin.Size = new System.Drawing.Size(91, 38);
			this.BtnLogin.TabIndex = 6;
			this.BtnLogin.Tag = "";
			this.BtnLogin.Text = "Login";
			this.BtnLogin.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnLogin.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnLogin_ButtonClick);
			// 
			// BtnLogoff
			// 
			this.BtnLogoff.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnLogoff.CustomInt1 = 0;
			this.BtnLogoff.CustomInt2 = 0;
			this.BtnLogoff.CustomInt3 = 0;
			this.BtnLogoff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnLogoff.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnLogoff.Location = new System.Drawing.Point(111, 0);
			this.BtnLogoff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnLogoff.Name = "BtnLogoff";
			this.BtnLogoff.Size = new System.Drawing.Size(91, 38);
			this.BtnLogoff.TabIndex = 7;
			this.BtnLogoff.Tag = "";
			this.BtnLogoff.Text = "Logoff";
			this.BtnLogoff.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnLogoff.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnLogoff_ButtonClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ServerSmall.ico");
			this.imageList1.Images.SetKeyName(1, "GroupSmall.ico");
			// 
			// cbServer
			// 
			this.cbServer.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.cbServer.CheckBoxMode = false;
			this.cbServer.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cbServer.ForeColor = System.Drawing.Color.White;
			this.cbServer.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.cbServer.Highlighted = false;
			this.cbServer.ImageList = null;
			this.cbServer.Location = new System.Drawing.Point(80, 3);
			this.cbServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.cbServer.Name = "cbServer";
			this.cbServer.NoneString = "None";
			this.cbServer.SelectedIndex = -1;
			this.cbServer.Size = new System.Drawing.Size(120, 24);
			this.cbServer.TabIndex = 0;
			this.cbServer.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.cbServer.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.cbServer_SelectedIndexChanged_1);
			// 
			// lbCmdLineServerName
			// 
			this.lbCmdLineServerName.AutoSize = true;
			this.lbCmdLineServerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCmdLineServerName.ForeColor = System.Drawing.Color.White;
			this.lbCmdLineServerName.Location = new System.Drawing.Point(80, 6);
			this.lbCmdLineServerName.Name = "lbCmdLineServerName";
			this.lbCmdLineServerName.Size = new System.Drawing.Size(119, 16);
			this.lbCmdLineServerName.TabIndex = 27;
			this.lbCmdLineServerName.Tag = "";
			this.lbCmdLineServerName.Text = "Server1";
			this.lbCmdLineServerName.Visible = false;
			// 
			// MainPanelConnect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.lbCmdLineServerName);
			this.Controls.Add(this.cbServer);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.LbServer);
			this.Controls.Add(this.panelNamePass);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MainPanelConnect";
			this.Size = new System.Drawing.Size(202, 371);
			this.Load += new System.EventHandler(this.MainPanelConnect_Load);
			this.panelNamePass.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
