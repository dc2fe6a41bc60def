/*
 * Builds the skinnable main user control: five section buttons choose which of four stacked
 * sub-panels (login, PTZ used for both bullseye and PTZ, alarm, settings) is visible, and a status
 * area, a clock and a four-meter window sit above them. The sub-panels' events are caught by
 * private handlers and raised again from this control's own public events. Most public properties
 * and methods pass straight through to one sub-panel and keep no state here. LoadOemSkin reads
 * captions from Main.ini and Global.ini, passes the skin path to each sub-panel and reloads the
 * logo, and the Global.ini reader then feeds month names to the clock timer. MainPanel_Load stacks
 * the panels, selects the login section, creates the meters in a fixed order and starts the timer;
 * SetMeters and LoadOemSkin address the meters by that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
	/// <summary>
	/// Main panel of skinable user interface
	/// </summary>
	public class MainPanel : System.Windows.Forms.UserControl
	{
		#region Private declaration

		/// <summary>
		/// Reader for the skin's Main.ini. It is pointed at a new file on each LoadOemSkin call and
		/// supplies the panel captions and the four meter labels.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Reader for the skin's Global.ini. Besides LoadOemSkin, timer1_Tick uses it on every tick
		/// for the month-name order and the short month names.
		/// </summary>
		private CIniFileTools m_oIniFileGlobal = new CIniFileTools();

		/// <summary>
		/// Meter labels. They start with built-in text, may be replaced by LoadOemSkin, and are
		/// read when MainPanel_Load creates the meters.
		/// </summary>
		private string m_sOemLbMemory = "Memory";
		private string m_sOemLbCpu = "Cpu";
        private string m_sOemLbNetwork = "Network";
        private string m_sOemLbHdd = "Hard Disk";
		#endregion

        #region Event declaration

		/// <summary>
		/// Every forwarded event below passes this MainPanel as sender, not the sub-panel that
		/// raised it.
		/// </summary>
		public event System.EventHandler ButtonClientSetup; protected virtual void OnButtonClientSetup(System.EventArgs e) { if (ButtonClientSetup != null) ButtonClientSetup(this, e); }
		/// <summary>
		/// Each On method checks for subscribers first, so a sub-panel event with no handler
		/// attached here is dropped without error.
		/// </summary>
		public event SimpleEventHandler ButtonLogin;		protected virtual void OnButtonLogin(SimpleEventArgs e) { if (ButtonLogin != null) ButtonLogin(this, e); }
		public event System.EventHandler ButtonLogoff;		protected virtual void OnButtonLogoff(System.EventArgs e) { if (ButtonLogoff != null) ButtonLogoff(this, e); }
		public event SimpleEventHandler CheckRememberMe;	protected virtual void OnCheckRememberMe(SimpleEventArgs e) { if (CheckRememberMe != null) CheckRememberMe(this, e); }
		public event SimpleEventHandler ComboServerChanged; protected virtual void OnComboServerChanged(SimpleEventArgs e) { if (ComboServerChanged != null) ComboServerChanged(this, e); }

		/// <summary>
		/// Raised only from the settings panel.
		/// </summary>
		public event SimpleEventHandler ButtonConfig;  protected virtual void OnButtonConfig(SimpleEventArgs e) { if (ButtonConfig != null) ButtonConfig(this, e); }

		/// <summary>
		/// The PTZ events below come from the one PTZ panel in both bullseye and PTZ mode.
		/// </summary>
		public event SimpleEventHandler PtzAbsolutePositionning; 	protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) { if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e); }
		public event SimpleEventHandler ZoomSliderChanged;			protected virtual void OnZoomSliderChanged(SimpleEventArgs e) { if (ZoomSliderChanged != null) ZoomSliderChanged(this, e); }
		public event SimpleEventHandler ButtonManual;				protected virtual void OnButtonManual(SimpleEventArgs e) { if (ButtonManual != null) ButtonManual(this, e); }
		public event SimpleEventHandler ButtonCallPreset;			protected virtual void OnButtonCallPreset(SimpleEventArgs e) { if (ButtonCallPreset != null) ButtonCallPreset(this, e); }
		public event SimpleEventHandler PtzStart;					protected virtual void OnPtzStart(SimpleEventArgs e) { if (PtzStart != null) PtzStart(this, e); }
		public event System.EventHandler PtzStop;					protected virtual void OnPtzStop(System.EventArgs e) { if (PtzStop != null) PtzStop(this, e); }
		public event SimpleEventHandler ComboCameraChanged;			protected virtual void OnComboCameraChanged(SimpleEventArgs e) { if (ComboCameraChanged != null) ComboCameraChanged(this, e); }

		/// <summary>
		/// Raised only from the alarm panel.
		/// </summary>
		public event SimpleEventHandler AlarmOutputButtonClick;	protected virtual void OnAlarmOutputButtonClick(SimpleEventArgs e) { if (AlarmOutputButtonClick != null) AlarmOutputButtonClick(this, e); }

		/// <summary>
		/// Raised only from the login panel's playback button.
		/// </summary>
		public event System.EventHandler ButtonPlayback;     protected virtual void OnButtonPlayback(System.EventArgs e) { if (ButtonPlayback != null) ButtonPlayback(this, e); }

		#endregion

		#region Windows Form Designer generated code

        /// <summary>
        /// Owns timer1, which is why Dispose reaches the timer through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GalraRo.StatusWndDecorationV02 statusWndDecoration1;
		/// <summary>
		/// The five section buttons map to the indices 0 to 4 used by PushSectionButton and
		/// EnableSectionButton, in the order declared here.
		/// </summary>
		private GalraRo.VstButtonV03 BtnSectionLogin;
		private GalraRo.VstButtonV03 BtnSectionBullseye;
		private GalraRo.VstButtonV03 BtnSectionPtz;
		private GalraRo.VstButtonV03 BtnSectionAlarm;
		private GalraRo.VstButtonV03 BtnSectionSettings;
		/// <summary>
		/// Its location is the anchor that MainPanel_Load copies to the other three section panels.
		/// </summary>
		private MainPanelConnect PanelConnect;
		private MainPanelSettings PanelSettings;
		private MainPanelPtz PanelPtz;
		private MainPanelAlarm PanelAlarm;
		private System.Windows.Forms.Label lbStatus2;
		private System.Windows.Forms.Label lbAction2;
		private GalraRo.StatusWndDecorationV02 statusWndDecorationV021;
		private System.Windows.Forms.Label lbTime;
		private System.Windows.Forms.Label lbDate;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		/// <summary>
		/// Holds four meters whose indices are fixed by the AddMeter order in MainPanel_Load.
		/// </summary>
		private MeterWnd meterWnd1;
		/// <summary>
		/// Ticks every 995 ms once MainPanel_Load enables it, and each tick redraws the time and
		/// date labels.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Main panel of skinable user interface
		/// </summary>
		public MainPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Public property

		/// <summary>
		/// Reads and writes the upper status label directly, with no copy kept here.
		/// </summary>
		public string Status
		{
			get { return lbStatus2.Text;  }
			set { lbStatus2.Text = value; }
		}

		/// <summary>
		/// Reads and writes the lower status label directly.
		/// </summary>
		public string Action
		{
			get { return lbAction2.Text;  }
			set { lbAction2.Text = value; }
		}

		/// <summary>
		/// Wired to the Load event in InitializeComponent. It must run before SetMeters or
		/// LoadOemSkin can reach a meter, because the meters exist only after the AddMeter calls
		/// below.
		/// </summary>
		private void MainPanel_Load(object sender, System.EventArgs e)
		{
			// The four section panels are stacked at the login panel's position, so only the
			// Visible flags set in PushSectionButton decide which one shows. The designer
			// locations of the other three are not used at run time.
			this.PanelSettings.Location = this.PanelConnect.Location;
			this.PanelPtz.Location      = this.PanelConnect.Location;
			this.PanelAlarm.Location    = this.PanelConnect.Location;

			// Starts on the login section. Index 0 also releases any button the designer left
			// pushed and hides the other panels.
			this.PushSectionButton(0);


			// The order of AddMeter calls fixes the meter indices 0 to 3 (memory, CPU, network,
			// disk). SetMeterName in LoadOemSkin and SetMeterPercentage in SetMeters rely on that
			// order.
			MeterWnd.stMeter oMeter = new MeterWnd.stMeter();

			// The name comes from the field, so a skin loaded before this handler runs still
			// labels the meter.
			oMeter.sName             = m_sOemLbMemory;
			// Every field is set again before each AddMeter call, so each meter's settings are
			// written out in full and none rely on the previous meter's values.
			oMeter.sValue            = "";
			oMeter.nValue            = 0;
			oMeter.nPercentage       = 0;
			oMeter.bPrintPercentage  = true;
			oMeter.bShowUsageMeter   = true;
			oMeter.nYellowThreshold  = 60;
			oMeter.nRedThreshold     = 80;
			meterWnd1.AddMeter(oMeter);

			oMeter.sName             = m_sOemLbCpu;
			oMeter.sValue            = "";
			oMeter.nValue            = 0;
			oMeter.nPercentage       = 0;
			oMeter.bPrintPercentage  = true;
			oMeter.bShowUsageMeter   = true;
			oMeter.nYellowThreshold  = 60;
			oMeter.nRedThreshold     = 80;
			meterWnd1.AddMeter(oMeter);

			// The network meter uses its own threshold pair, unlike memory and CPU which share 60
			// and 80.
			oMeter.sName             = m_sOemLbNetwork;
			oMeter.sValue            = "";
			oMeter.nValue            = 0;
			oMeter.nPercentage       = 0;
			oMeter.bPrintPercentage  = true;
			oMeter.bShowUsageMeter   = true;
			oMeter.nYellowThreshold  = 75;
			oMeter.nRedThreshold     = 50;
			meterWnd1.AddMeter(oMeter);

			oMeter.sName             = m_sOemLbHdd;
			oMeter.sValue            = "";
			oMeter.nValue            = 0;
			oMeter.nPercentage       = 0;
			oMeter.bPrintPercentage  = true;
			oMeter.bShowUsageMeter   = true;
			// The disk meter gets -1 for both thresholds, not the values used by the other three
			// meters.
			oMeter.nYellowThreshold  = -1;
			oMeter.nRedThreshold     = -1;
			meterWnd1.AddMeter(oMeter);

			// The clock starts only once the panel has loaded, so lbTime and lbDate keep their
			// designer text until the first tick.
			timer1.Enabled = true;
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Index 0 is login, 1 is bullseye, 2 is PTZ, 3 is alarm and 4 is settings. Exactly one
		/// button is pushed and one panel shown for these values. Any other index pushes no button
		/// and hides every panel.
		/// </summary>
		private void PushSectionButton( int nButtonIdx )
		{
			// All five flags are written on every call, so the previously pushed button is
			// released without having to know which one it was. For example, index 2 sets only
			// BtnSectionPtz.Pushed to true and clears the other four.
			this.BtnSectionLogin.Pushed = (nButtonIdx == 0);
			this.BtnSectionBullseye.Pushed = (nButtonIdx == 1);
			this.BtnSectionPtz.Pushed   = (nButtonIdx == 2);
			this.BtnSectionAlarm.Pushed = (nButtonIdx == 3);
			this.BtnSectionSettings.Pushed = (nButtonIdx == 4);

			// Panel visibility follows the same index, so the pushed button and the visible panel
			// always change together.
			this.PanelConnect.Visible    = (nButtonIdx == 0);
			// Bullseye and PTZ share one panel. PtzBullseyeMode is what tells the two sections
			// apart.
			this.PanelPtz.Visible        = ((nButtonIdx == 1) || (nButtonIdx == 2));
			this.PanelPtz.PtzBullseyeMode= (nButtonIdx == 1);
			this.PanelAlarm.Visible      = (nButtonIdx == 3);
			this.PanelSettings.Visible   = (nButtonIdx == 4);
		}

		/// <summary>
		/// Returns the first pushed button in section order, or null when none is pushed.
		/// </summary>
		private VstButtonV03 GetPushedSectionButton()
		{
			// The checks run in section order, so if several buttons were pushed the lowest index
			// wins.
			if (this.BtnSectionLogin.Pushed)      return this.BtnSectionLogin;
			if (this.BtnSectionBullseye.Pushed)   return this.BtnSectionBullseye;
			if (this.BtnSectionPtz.Pushed)        return this.BtnSectionPtz;
			if (this.BtnSectionAlarm.Pushed)      return this.BtnSectionAlarm;
			if (this.BtnSectionSettings.Pushed)   return this.BtnSectionSettings;

			return null;
		}

		/// <summary>
		/// Indices outside 0 to 4 change no button, but the fallback check below still runs.
		/// </summary>
		public void EnableSectionButton( int nButtonIdx, bool bEnable )
		{
			// Only the button whose index matches is changed. The others keep their Enabled state.
			if (nButtonIdx == 0) this.BtnSectionLogin.Enabled  = bEnable;
			if (nButtonIdx == 1) this.BtnSectionBullseye.Enabled  = bEnable;
			if (nButtonIdx == 2) this.BtnSectionPtz.Enabled    = bEnable;
			if (nButtonIdx == 3) this.BtnSectionAlarm.Enabled  = bEnable;
			if (nButtonIdx == 4) this.BtnSectionSettings.Enabled = bEnable;

			// If the section now shown has lost its button, or no section is shown, the panel
			// falls back to the login section. Disabling button 0 while it is pushed still leaves
			// the login section shown.
			VstButtonV03 oBtnSelected = GetPushedSectionButton();

			// Example: with the PTZ section shown, EnableSectionButton(2, false) disables the
			// pushed button, so PushSectionButton(0) runs and the login panel appears.
			// EnableSectionButton(3, false) in the same state leaves the PTZ section shown,
			// because its own button is still enabled.
			bool bPushLogin = true;

			if (oBtnSelected == null)             bPushLogin = false;
			else if (oBtnSelected.Enabled == false) bPushLogin = false;

			if (bPushLogin == false) PushSectionButton(0);
		}
		#endregion

		#region Event handler

		/// <summary>
		/// Each section click goes through PushSectionButton with a fixed index, so clicking the
		/// section already shown just sets the same flags again.
		/// </summary>
		private void BtnSectionLogin_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			PushSectionButton(0);
		}

		private void BtnSectionBullseye_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			PushSectionButton(1);
		}

		private void BtnSectionPtz_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			PushSectionButton(2);
		}
	
		private void BtnSectionAlarm_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			PushSectionButton(3);
		}

		private void BtnSectionSettings_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			PushSectionButton(4);
		}

		/// <summary>
		/// The event argument object is passed on unchanged. Only the sender is replaced by this
		/// MainPanel.
		/// </summary>
		private void PanelConnect_ButtonClientSetup(object sender, System.EventArgs e)
		{
			OnButtonClientSetup(e);
		}

		private void PanelConnect_ButtonLogin(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonLogin(e);
		}

		private void PanelConnect_ButtonLogoff(object sender, System.EventArgs e)
		{
			OnButtonLogoff(e);
		}

		private void PanelConnect_CheckRememberMe(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnCheckRememberMe(e);
		}

		/// <summary>
		/// These login properties read and write PanelConnect on each access, so a get returns
		/// whatever the login panel holds at that moment.
		/// </summary>
		public bool RememberMeVisible
		{
			get { return this.PanelConnect.RememberMeVisible;  }
			set { this.PanelConnect.RememberMeVisible = value; }
		}

		public bool RememberMeChecked
		{
			get { return this.PanelConnect.RememberMeChecked;  }
			set { this.PanelConnect.RememberMeChecked = value; }
		}

		public bool RemoteMode
		{
			get { return this.PanelConnect.RemoteMode;  }
			set { this.PanelConnect.RemoteMode = value; }
		}

		public bool CmdLineMode
		{
			get { return this.PanelConnect.CmdLineMode;  }
			set { this.PanelConnect.CmdLineMode = value; }
		}

		public string CmdLineServerName
		{
			get { return this.PanelConnect.CmdLineServerName;  }
			set { this.PanelConnect.CmdLineServerName = value; }
		}

		public bool Connected
		{
			get { return this.PanelConnect.Connected;  }
			set { this.PanelConnect.Connected = value; }
		}

		/// <summary>
		/// oPath is the skin folder. The captions come from its Captions subfolder and the logo
		/// from its Images\Logos subfolder.
		/// </summary>
		public void LoadOemSkin( string oPath )
		{
			// The global captions are read on their own. A missing Global.ini does not stop
			// Main.ini from loading, and the reverse also holds.
			if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\", "Global.ini"))
			{
				// Loads the calendar strings that timer1_Tick later reads through FrenchMonthNames
				// and GetShortMonthName.
				m_oIniFileGlobal.ReadCalendarStrings();
			}

			// When Main.ini cannot be set, nothing below runs. The sub-panels, meter labels and
			// logo then keep their current values.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
			{
				// Given only this panel's own Controls collection. Each sub-panel loads its own
				// captions in the calls below.
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				// Each sub-panel receives the unchanged skin folder, not the Captions path, in the
				// order login, PTZ, alarm, settings.
				PanelConnect.   LoadOemSkin(oPath);
				PanelPtz.       LoadOemSkin(oPath);
				PanelAlarm.     LoadOemSkin(oPath);
				PanelSettings.  LoadOemSkin(oPath);

				// The fields are stored as well as applied. MainPanel_Load then adds the meters
				// under the skin names if it runs after this call.
				m_sOemLbMemory = m_oIniFile.Read("LABELS", "LB_MEMORY", "Memory");
				m_sOemLbCpu    = m_oIniFile.Read("LABELS", "LB_CPU", "Cpu");
                m_sOemLbNetwork = m_oIniFile.Read("LABELS", "LB_NETWORK", "Network");
                m_sOemLbHdd = m_oIniFile.Read("LABELS", "LB_HDD", "Hard Disk");

                // The indices follow the AddMeter order in MainPanel_Load.
                meterWnd1.SetMeterName(0, m_sOemLbMemory);
                meterWnd1.SetMeterName(1, m_sOemLbCpu);
                meterWnd1.SetMeterName(2, m_sOemLbNetwork);
                meterWnd1.SetMeterName(3, m_sOemLbHdd);

				string sOemImagePath = oPath;
				// The trailing separator is added only when missing. Both "Skin" and "Skin\"
				// become "Skin\Images\", and the logo is then read from
				// "Skin\Images\Logos\MainLogo.bmp".
				if (sOemImagePath.EndsWith("\\") == false) sOemImagePath += "\\";
				sOemImagePath += "Images\\";

				// Reached only when Main.ini was found, so a skin without Main.ini also keeps the
				// current logo.
				LoadOemImages(sOemImagePath);
			}
		}

		private void LoadOemImages( string oImagePath )
		{
			// Relies on oImagePath ending in a separator, which LoadOemSkin guarantees by
			// appending "Images\".
			string oMainLogoFile = oImagePath + "Logos\\MainLogo.bmp";

			// A missing or unreadable logo file is caught here, so no exception reaches
			// LoadOemSkin or its caller.
			try
			{
				pictureBox1.Load(oMainLogoFile);
			}
			catch (Exception oExc)
			{
				oExc.ToString();
			}
		}

		/// <summary>
		/// Server list calls act on the login panel only. MainPanel keeps no list of its own.
		/// </summary>
		public void ServerListClear()
		{
			PanelConnect.ServerListClear();
		}

		public void ServerListAdd(string sServerName, bool bGroup, bool bHidden)
		{
			PanelConnect.ServerListAdd(sServerName, bGroup, bHidden);
		}

		public string Username
		{
			get { return this.PanelConnect.Username;  }
			set { this.PanelConnect.Username = value; }
		}

		public string Password
		{
			get { return this.PanelConnect.Password; }
			set { this.PanelConnect.Password = value; }
		}

		/// <summary>
		/// Hides SelectedServer from the designer's property grid. Code can still get and set it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int SelectedServer
		{
			get { return this.PanelConnect.SelectedServer; }
			set { this.PanelConnect.SelectedServer = value; }
		}

		private void PanelSettings_ButtonConfig(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonConfig(e);
		}

		/// <summary>
		/// Client setup from the settings panel raises the same ButtonClientSetup event as the
		/// login panel. The sender is this MainPanel in both cases, so handlers cannot tell the
		/// source apart.
		/// </summary>
		private void PanelSettings_ButtonClientSetup(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonClientSetup(e);
		}

		/// <summary>
		/// The four values go unchanged to the settings panel.
		/// </summary>
		public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion)
		{
			this.PanelSettings.SetVersionMismatchInfo(bNewerServer, bConfiguratorFound, sClientVersion, sServerVersion);
		}

		/// <summary>
		/// nBtnIndex counts the settings panel's config buttons. It is not one of the section
		/// indices 0 to 4 that EnableSectionButton uses.
		/// </summary>
		public void EnableConfigButton(int nBtnIndex, bool bEnable)
		{
			PanelSettings.EnableConfigButton(nBtnIndex, bEnable);
		}

		public void ShowSecretSection(bool bShow)
		{
			PanelSettings.ShowSecretSection(bShow);
		}

		private void PanelConnect_ComboServerChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnComboServerChanged(e);
		}

		/// <summary>
		/// Handlers cannot tell bullseye from PTZ by the sender, but they can read PtzBullseyeMode,
		/// which PushSectionButton keeps in step with the pushed section.
		/// </summary>
		private void PanelPtz_PtzAbsolutePositionning(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void PanelPtz_PtzStart(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// Start carries SimpleEventArgs while stop below carries plain EventArgs, matching the
			// PTZ panel's own event types.
			OnPtzStart(e);
		}

		private void PanelPtz_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void PanelPtz_ZoomSliderChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		private void PanelPtz_ButtonCallPreset(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonCallPreset(e);
		}

		private void PanelPtz_ButtonManual(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonManual(e);
		}

		private void PanelPtz_ComboCameraChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnComboCameraChanged(e);
		}

		private void PanelAlarm_AlarmOutputButtonClick(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnAlarmOutputButtonClick(e);
		}

		/// <summary>
		/// The designer starts the alarm panel with 16 outputs and 6 inputs until this or
		/// AlarmInputCount is set.
		/// </summary>
		public int AlarmOutputCount
		{
			get { return PanelAlarm.OutputCount;  }
			set { PanelAlarm.OutputCount = value; }
		}

		public int AlarmInputCount
		{
			get { return PanelAlarm.InputCount;  }
			set { PanelAlarm.InputCount = value; }
		}

		/// <summary>
		/// The index-based alarm calls pass nIndex on as given. MainPanel does no range check of
		/// its own.
		/// </summary>
		public void SetAlarmOutputType(int nIndex, bool bReliability)
		{
			PanelAlarm.SetOutputType(nIndex, bReliability);
		}

		public bool GetAlarmOutputType(int nIndex)
		{
			return PanelAlarm.GetOutputType(nIndex);
		}

		public void SetAlarmOutputState(int nIndex, bool bState)
		{
			PanelAlarm.SetOutputState(nIndex, bState);
		}

		public bool GetAlarmOutputState(int nIndex)
		{
			return PanelAlarm.GetOutputState(nIndex);
		}

		public void SetAlarmInputState(int nIndex, bool bState)
		{
			PanelAlarm.SetInputState(nIndex, bState);
		}

		public bool GetAlarmInputState(int nIndex)
		{
			return PanelAlarm.GetInputState(nIndex);
		}

		/// <summary>
		/// The four words are handed to the alarm panel unchanged and in the same order.
		/// </summary>
		public void SetAlarmStates(uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi)
		{
			PanelAlarm.SetStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
		}

		public void SetAlarmOutputName(int nIndex, string sName)
		{
			PanelAlarm.SetOutputName(nIndex, sName);
		}

		public string GetAlarmOutputName(int nIndex)
		{
			return PanelAlarm.GetOutputName(nIndex);
		}

		public void SetAlarmInputName(int nIndex, string sName)
		{
			PanelAlarm.SetInputName(nIndex, sName);
		}

		public string GetAlarmInputName(int nIndex)
		{
			return PanelAlarm.GetInputName(nIndex);
		}

		public void EnableManualAlarmOutput(bool bEnable)
		{
			PanelAlarm.EnableManualAlarmOutput(bEnable);
		}

		/// <summary>
		/// Preset and camera lists live only in the PTZ panel, so they are shared by the bullseye
		/// and PTZ sections.
		/// </summary>
		public void PresetListClear()
		{
			PanelPtz.PresetListClear();
		}

		public void PresetListAdd(string sPresetName)
		{
			PanelPtz.PresetListAdd(sPresetName);
		}
	
		/// <summary>
		/// The designer starts both SelectedPreset and SelectedCamera at -1.
		/// </summary>
		public int SelectedPreset
		{
			get { return this.PanelPtz.SelectedPreset; }
			set { this.PanelPtz.SelectedPreset = value; }
		}

		public void CameraListClear()
		{
			PanelPtz.CameraListClear();
		}

		public void CameraListAdd(string sCameraName)
		{
			PanelPtz.CameraListAdd(sCameraName);
		}
	
		public int SelectedCamera
		{
			get { return this.PanelPtz.SelectedCamera; }
			set { this.PanelPtz.SelectedCamera = value; }
		}

		/// <summary>
		/// The designer starts the zoom level at 50.
		/// </summary>
		public int ZoomLevel
		{
			get { return this.PanelPtz.ZoomLevel; }
			set { this.PanelPtz.ZoomLevel = value; }
		}

		public void SetAbsolutePanTilt(int  nPan, int nTilt)
		{
			this.PanelPtz.SetAbsolutePanTilt(nPan, nTilt);
		}

		public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
		{
			this.PanelPtz.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
		}

		/// <summary>
		/// Both flags go to the PTZ panel together, so each call sets relative and absolute control
		/// at once.
		/// </summary>
		public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
		{
			this.PanelPtz.EnablePtzControls(bEnableRelative, bEnableAbsolute);
		}

		public bool PresetListEnabled
		{
			get { return this.PanelPtz.PresetListEnabled;  }
			set { this.PanelPtz.PresetListEnabled = value; }
		}

		public bool ManualButtonPushed
		{
			get { return this.PanelPtz.ManualButtonPushed;  }
			set { this.PanelPtz.ManualButtonPushed = value; }
		}

		public bool ManualButtonEnabled
		{
			get { return this.PanelPtz.ManualButtonEnabled;  }
			set { this.PanelPtz.ManualButtonEnabled = value; }
		}

		/// <summary>
		/// Setting this changes the PTZ panel's mode without moving the section buttons, and the
		/// next PushSectionButton call overwrites it.
		/// </summary>
		public bool PtzBullseyeMode
		{
			get { return this.PanelPtz.PtzBullseyeMode; }
			set { this.PanelPtz.PtzBullseyeMode = value; }
		}

		/// <summary>
		/// Changes only whether the playback button is enabled. Its visibility is set separately by
		/// SetInterfaceMode.
		/// </summary>
		public void EnableButtonPlayback( bool bEnable )
		{
			PanelConnect.EnableButtonPlayback(bEnable);
		}

		/// <summary>
		/// In full mode the playback button and the camera list are hidden. Otherwise both are
		/// shown.
		/// </summary>
		public void SetInterfaceMode( bool bFullMode )
		{
			PanelConnect.ShowButtonPlayback(!bFullMode);

			// The designer starts with the camera list hidden, so it stays hidden until
			// SetInterfaceMode(false) is called.
			PanelPtz.CameraListVisible = !bFullMode;
		}

		private void PanelConnect_ButtonPlayback(object sender, System.EventArgs e)
		{
			OnButtonPlayback(e);
		}

		/// <summary>
		/// Clears the settings panel's config buttons so that AddCfgButton and
		/// AddCfgButtonClientSetup can rebuild them.
		/// </summary>
		public void RemoveAllCfgButtons()
		{
			this.PanelSettings.RemoveAllButtons();
		}

		public void AddCfgButton(string sKeyName, string sDefaultName, int nSection)
		{
			this.PanelSettings.AddButton(sKeyName, sDefaultName, nSection);
		}

		public void AddCfgButtonClientSetup()
		{
			this.PanelSettings.AddButtonClientSetup();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The time is read once per tick, so the time and date labels always agree.
			DateTime oDateTime = DateTime.Now;

			// ToLongTimeString follows the current culture's long time pattern.
			lbTime.Text = oDateTime.ToLongTimeString();

			// The date order depends on the skin: day, month, year when French month names are
			// set, otherwise month, day, comma, year.
			if (m_oIniFileGlobal.FrenchMonthNames())
			{
				// DateTime.Month runs from 1 to 12, and the month name lookup is passed Month - 1.
				// For example, March (3) is passed index 2.
				lbDate.Text = oDateTime.Day.ToString() + " " + m_oIniFileGlobal.GetShortMonthName(oDateTime.Month - 1) + " " + oDateTime.Year.ToString();
			}
			else
			{
				// Example: on day 7 of month 3 this gives the short name at index 2, a space, "7",
				// a comma, a space and the four-digit year.
				lbDate.Text = m_oIniFileGlobal.GetShortMonthName(oDateTime.Month - 1) + " " + oDateTime.Day.ToString() + ", " + oDateTime.Year.ToString();
			}
		}
		/// <summary>
		/// Each percentage goes to the meter index fixed by the AddMeter order in MainPanel_Load.
		/// </summary>
		public void SetMeters(bool bConnected, int nMemoryUsagePercent, int nCpuUsagePercent, int nNetworkUsagePercent, int nHddUsagePercent)
		{
			// The connection flag is written on every call, together with the four percentages.
			meterWnd1.Connected = bConnected;

			// Index 0 is memory, 1 CPU, 2 network and 3 disk, matching the meter names set in
			// MainPanel_Load and LoadOemSkin.
			meterWnd1.SetMeterPercentage(0, nMemoryUsagePercent);
			meterWnd1.SetMeterPercentage(1, nCpuUsagePercent);
			meterWnd1.SetMeterPercentage(2, nNetworkUsagePercent);
			meterWnd1.SetMeterPercentage(3, nHddUsagePercent);
		}
		#endregion

        #region Dispose and InitializeComponent methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// timer1 was created inside components, so disposing components also disposes the
				// clock timer.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true. The base Control disposal also releases the
			// child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.statusWndDecoration1 = new GalraRo.StatusWndDecorationV02();
            this.BtnSectionLogin = new GalraRo.VstButtonV03();
            this.BtnSectionBullseye = new GalraRo.VstButtonV03();
            this.BtnSectionPtz = new GalraRo.VstButtonV03();
            this.BtnSectionAlarm = new GalraRo.VstButtonV03();
            this.BtnSectionSettings = new GalraRo.VstButtonV03();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PanelAlarm = new ClientInterface.MainPanelAlarm();
            this.PanelPtz = new ClientInterface.MainPanelPtz();
            this.PanelSettings = new ClientInterface.MainPanelSettings();
            this.PanelConnect = new ClientInterface.MainPanelConnect();
            this.lbStatus2 = new System.Windows.Forms.Label();
            this.lbAction2 = new System.Windows.Forms.Label();
            this.statusWndDecorationV021 = new GalraRo.StatusWndDecorationV02();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.meterWnd1 = new ClientInterface.MeterWnd();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // statusWndDecoration1
            // 
            this.statusWndDecoration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecoration1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecoration1.Location = new System.Drawing.Point(1, 129);
            this.statusWndDecoration1.Name = "statusWndDecoration1";
            this.statusWndDecoration1.Size = new System.Drawing.Size(200, 58);
            this.statusWndDecoration1.TabIndex = 38;
            this.statusWndDecoration1.TabStop = false;
            // 
            // BtnSectionLogin
            // 
            this.BtnSectionLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSectionLogin.CustomInt1 = 0;
            this.BtnSectionLogin.CustomInt2 = 0;
            this.BtnSectionLogin.CustomInt3 = 0;
            this.BtnSectionLogin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionLogin.FontUseCustom = false;
            this.BtnSectionLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionLogin.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionLogin.Icon")));
            this.BtnSectionLogin.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionLogin.IconDisabled")));
            this.BtnSectionLogin.Location = new System.Drawing.Point(0, 194);
            this.BtnSectionLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionLogin.Name = "BtnSectionLogin";
            this.BtnSectionLogin.PushMode = true;
            this.BtnSectionLogin.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionLogin.TabIndex = 0;
            this.BtnSectionLogin.Text = "Log";
            this.BtnSectionLogin.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSectionLogin.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSectionLogin_ButtonClick);
            // 
            // BtnSectionBullseye
            // 
            this.BtnSectionBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSectionBullseye.CustomInt1 = 0;
            this.BtnSectionBullseye.CustomInt2 = 0;
            this.BtnSectionBullseye.CustomInt3 = 0;
            this.BtnSectionBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionBullseye.FontUseCustom = false;
            this.BtnSectionBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionBullseye.Icon")));
            this.BtnSectionBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionBullseye.IconDisabled")));
            this.BtnSectionBullseye.Location = new System.Drawing.Point(41, 194);
            this.BtnSectionBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionBullseye.Name = "BtnSectionBullseye";
            this.BtnSectionBullseye.PushMode = true;
            this.BtnSectionBullseye.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionBullseye.TabIndex = 1;
            this.BtnSectionBullseye.Text = "Log";
            this.BtnSectionBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSectionBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSectionBullseye_ButtonClick);
            // 
            // BtnSectionPtz
            // 
            this.BtnSectionPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSectionPtz.CustomInt1 = 0;
            this.BtnSectionPtz.CustomInt2 = 0;
            this.BtnSectionPtz.CustomInt3 = 0;
            this.BtnSectionPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionPtz.FontUseCustom = false;
            this.BtnSectionPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionPtz.Icon")));
            this.BtnSectionPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionPtz.IconDisabled")));
            this.BtnSectionPtz.Location = new System.Drawing.Point(82, 194);
            this.BtnSectionPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionPtz.Name = "BtnSectionPtz";
            this.BtnSectionPtz.PushMode = true;
            this.BtnSectionPtz.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionPtz.TabIndex = 2;
            this.BtnSectionPtz.Text = "Log";
            this.BtnSectionPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSectionPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSectionPtz_ButtonClick);
            // 
            // BtnSectionAlarm
            // 
            this.BtnSectionAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSectionAlarm.CustomInt1 = 0;
            this.BtnSectionAlarm.CustomInt2 = 0;
            this.BtnSectionAlarm.CustomInt3 = 0;
            this.BtnSectionAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionAlarm.FontUseCustom = false;
            this.BtnSectionAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionAlarm.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionAlarm.Icon")));
            this.BtnSectionAlarm.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionAlarm.IconDisabled")));
            this.BtnSectionAlarm.Location = new System.Drawing.Point(123, 194);
            this.BtnSectionAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionAlarm.Name = "BtnSectionAlarm";
            this.BtnSectionAlarm.PushMode = true;
            this.BtnSectionAlarm.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionAlarm.TabIndex = 3;
            this.BtnSectionAlarm.Text = "Log";
            this.BtnSectionAlarm.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSectionAlarm.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSectionAlarm_ButtonClick);
            // 
            // BtnSectionSettings
            // 
            this.BtnSectionSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSectionSettings.CustomInt1 = 0;
            this.BtnSectionSettings.CustomInt2 = 0;
            this.BtnSectionSettings.CustomInt3 = 0;
            this.BtnSectionSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionSettings.FontUseCustom = false;
            this.BtnSectionSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSectionSettings.Icon")));
            this.BtnSectionSettings.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSectionSettings.IconDisabled")));
            this.BtnSectionSettings.Location = new System.Drawing.Point(164, 194);
            this.BtnSectionSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionSettings.Name = "BtnSectionSettings";
            this.BtnSectionSettings.PushMode = true;
            this.BtnSectionSettings.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionSettings.TabIndex = 4;
            this.BtnSectionSettings.Text = "Log";
            this.BtnSectionSettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnSectionSettings.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnSectionSettings_ButtonClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClientInterface.Properties.Resources.MainLogo2;
            this.pictureBox1.Location = new System.Drawing.Point(1, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 71);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // PanelAlarm
            // 
            this.PanelAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.PanelAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelAlarm.InputCount = 6;
            this.PanelAlarm.Location = new System.Drawing.Point(671, 210);
            this.PanelAlarm.Name = "PanelAlarm";
            this.PanelAlarm.OutputCount = 16;
            this.PanelAlarm.Size = new System.Drawing.Size(212, 324);
            this.PanelAlarm.TabIndex = 53;
            this.PanelAlarm.TabStop = false;
            this.PanelAlarm.Visible = false;
            this.PanelAlarm.AlarmOutputButtonClick += new VstPublicDelegates.SimpleEventHandler(this.PanelAlarm_AlarmOutputButtonClick);
            // 
            // PanelPtz
            // 
            this.PanelPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.PanelPtz.CameraListVisible = false;
            this.PanelPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelPtz.Location = new System.Drawing.Point(463, 210);
            this.PanelPtz.ManualButtonEnabled = true;
            this.PanelPtz.ManualButtonPushed = false;
            this.PanelPtz.Name = "PanelPtz";
            this.PanelPtz.PresetListEnabled = true;
            this.PanelPtz.PtzBullseyeMode = false;
            this.PanelPtz.SelectedCamera = -1;
            this.PanelPtz.SelectedPreset = -1;
            this.PanelPtz.Size = new System.Drawing.Size(212, 304);
            this.PanelPtz.TabIndex = 6;
            this.PanelPtz.Visible = false;
            this.PanelPtz.ZoomLevel = 50;
            this.PanelPtz.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_PtzAbsolutePositionning);
            this.PanelPtz.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_ZoomSliderChanged);
            this.PanelPtz.ButtonManual += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_ButtonManual);
            this.PanelPtz.ButtonCallPreset += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_ButtonCallPreset);
            this.PanelPtz.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_PtzStart);
            this.PanelPtz.PtzStop += new System.EventHandler(this.PanelPtz_PtzStop);
            this.PanelPtz.ComboCameraChanged += new VstPublicDelegates.SimpleEventHandler(this.PanelPtz_ComboCameraChanged);
            // 
            // PanelSettings
            // 
            this.PanelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.PanelSettings.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelSettings.Location = new System.Drawing.Point(242, 210);
            this.PanelSettings.Name = "PanelSettings";
            this.PanelSettings.Size = new System.Drawing.Size(215, 346);
            this.PanelSettings.TabIndex = 7;
            this.PanelSettings.Visible = false;
            this.PanelSettings.ButtonConfig += new VstPublicDelegates.SimpleEventHandler(this.PanelSettings_ButtonConfig);
            this.PanelSettings.ButtonClientSetup += new VstPublicDelegates.SimpleEventHandler(this.PanelSettings_ButtonClientSetup);
            // 
            // PanelConnect
            // 
            this.PanelConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.PanelConnect.CmdLineMode = false;
            this.PanelConnect.CmdLineServerName = "Server1";
            this.PanelConnect.Connected = false;
            this.PanelConnect.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelConnect.Location = new System.Drawing.Point(0, 236);
            this.PanelConnect.Name = "PanelConnect";
            this.PanelConnect.Password = "";
            this.PanelConnect.RememberMeChecked = false;
            this.PanelConnect.RememberMeVisible = true;
            this.PanelConnect.RemoteMode = true;
            this.PanelConnect.SelectedServer = 0;
            this.PanelConnect.Size = new System.Drawing.Size(217, 235);
            this.PanelConnect.TabIndex = 5;
            this.PanelConnect.Username = "";
            this.PanelConnect.ButtonClientSetup += new System.EventHandler(this.PanelConnect_ButtonClientSetup);
            this.PanelConnect.ButtonLogin += new VstPublicDelegates.SimpleEventHandler(this.PanelConnect_ButtonLogin);
            this.PanelConnect.ButtonLogoff += new System.EventHandler(this.PanelConnect_ButtonLogoff);
            this.PanelConnect.CheckRememberMe += new VstPublicDelegates.SimpleEventHandler(this.PanelConnect_CheckRememberMe);
            this.PanelConnect.ComboServerChanged += new VstPublicDelegates.SimpleEventHandler(this.PanelConnect_ComboServerChanged);
            this.PanelConnect.ButtonPlayback += new System.EventHandler(this.PanelConnect_ButtonPlayback);
            // 
            // lbStatus2
            // 
            this.lbStatus2.BackColor = System.Drawing.Color.Black;
            this.lbStatus2.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.lbStatus2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbStatus2.Location = new System.Drawing.Point(37, 141);
            this.lbStatus2.Name = "lbStatus2";
            this.lbStatus2.Size = new System.Drawing.Size(160, 17);
            this.lbStatus2.TabIndex = 54;
            this.lbStatus2.Text = "...";
            // 
            // lbAction2
            // 
            this.lbAction2.BackColor = System.Drawing.Color.Black;
            this.lbAction2.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.lbAction2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbAction2.Location = new System.Drawing.Point(37, 161);
            this.lbAction2.Name = "lbAction2";
            this.lbAction2.Size = new System.Drawing.Size(160, 18);
            this.lbAction2.TabIndex = 55;
            this.lbAction2.Text = "...";
            // 
            // statusWndDecorationV021
            // 
            this.statusWndDecorationV021.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusWndDecorationV021.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecorationV021.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecorationV021.Location = new System.Drawing.Point(1, 78);
            this.statusWndDecorationV021.Name = "statusWndDecorationV021";
            this.statusWndDecorationV021.Size = new System.Drawing.Size(104, 48);
            this.statusWndDecorationV021.TabIndex = 56;
            this.statusWndDecorationV021.TabStop = false;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Black;
            this.lbTime.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.lbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbTime.Location = new System.Drawing.Point(9, 86);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(91, 19);
            this.lbTime.TabIndex = 58;
            this.lbTime.Tag = "";
            this.lbTime.Text = "00:00:00 PM";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Black;
            this.lbDate.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.lbDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbDate.Location = new System.Drawing.Point(6, 104);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(94, 16);
            this.lbDate.TabIndex = 59;
            this.lbDate.Tag = "";
            this.lbDate.Text = "...";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Image = global::ClientInterface.Properties.Resources.ConnectionStatus;
            this.pictureBox2.Location = new System.Drawing.Point(13, 142);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 14);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Black;
            this.pictureBox3.Image = global::ClientInterface.Properties.Resources.CameraStatus;
            this.pictureBox3.Location = new System.Drawing.Point(13, 164);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 14);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // meterWnd1
            // 
            this.meterWnd1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.meterWnd1.Connected = false;
            this.meterWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.meterWnd1.Location = new System.Drawing.Point(109, 78);
            this.meterWnd1.Name = "meterWnd1";
            this.meterWnd1.Size = new System.Drawing.Size(93, 49);
            this.meterWnd1.TabIndex = 65;
            // 
            // timer1
            // 
            this.timer1.Interval = 995;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.meterWnd1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.statusWndDecorationV021);
            this.Controls.Add(this.lbAction2);
            this.Controls.Add(this.lbStatus2);
            this.Controls.Add(this.PanelAlarm);
            this.Controls.Add(this.PanelPtz);
            this.Controls.Add(this.PanelSettings);
            this.Controls.Add(this.PanelConnect);
            this.Controls.Add(this.BtnSectionSettings);
            this.Controls.Add(this.BtnSectionAlarm);
            this.Controls.Add(this.BtnSectionPtz);
            this.Controls.Add(this.BtnSectionBullseye);
            this.Controls.Add(this.BtnSectionLogin);
            this.Controls.Add(this.statusWndDecoration1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(883, 571);
            this.Load += new System.EventHandler(this.MainPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
