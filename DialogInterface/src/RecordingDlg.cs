/*
 * A Windows Forms user control for editing recording settings. Its system panel holds a checklist
 * of recording drives, and its camera panel holds the recording mode, frame rates, pre-alarm and
 * post-alarm times, resolution and quality. The host fills the resolution list with
 * ClearResolutionList and AddResolution, sets values with the Set methods, reads them back with
 * the Get methods and handles the button events. Per-resolution tables run parallel to the
 * resolution combo by index and decide which rate controls are enabled and visible, and how long
 * their lists are. A tab flag, set from the camera selector or from SelectCamera and SelectSystem,
 * and a per-camera license table let EnableControls choose which panel and buttons are shown.
 */
using VstComboBoxV03 = GalraRo.DorrezoComboBoxV03;
using System;

using GalraRo;

namespace DialogInterface
{
	public class RecordingDlg : System.Windows.Forms.UserControl
	{
		#region Declarations
		private System.ComponentModel.IContainer components;
		#endregion Declarations

		#region Events and Delegates
        /// <summary>
        /// Each event is raised through its protected On method, which does nothing when no handler
        /// is attached; a derived class can override these to step in before the host sees the
        /// click.
        /// </summary>
        public event EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(EventArgs e) { if (ButtonAccept != null) ButtonAccept(this, e); }
        public event EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(EventArgs e) { if (ButtonCancel != null) ButtonCancel(this, e); }
        /// <summary>
        /// Unlike the other events, this one passes on the camera selector's own SimpleEventArgs
        /// unchanged.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ButtonCamera;
		protected virtual void OnButtonCamera(VstPublicDelegates.SimpleEventArgs e) { if (ButtonCamera != null) ButtonCamera(this, e); }
        public event EventHandler ButtonSystem;
		protected virtual void OnButtonSystem(EventArgs e) { if (ButtonSystem != null) ButtonSystem(this, e); }
        public event EventHandler ButtonDuplicate;
		protected virtual void OnButtonDuplicate(EventArgs e) { if (ButtonDuplicate != null) ButtonDuplicate(this, e); }
		#endregion Events and Delegates

		#region Members
		/// <summary>
		/// Built-in captions for the duplicate confirmation box. LoadOemSkin may replace them from
		/// the caption file, and BtnDuplicate_ButtonClick shows them.
		/// </summary>
		private string m_sOemMsgConfirmDuplicate1 = "Duplicate Settings";
		private string m_sOemMsgConfirmDuplicate2 = "The current settings will be applied to all the cameras. Do you wish to proceed?";
		/// <summary>
		/// Last value given to EnableImageSettingsControls. EnableSliderCompression and
		/// EnableAndShowCodec combine it with the selected resolution's capability.
		/// </summary>
		private bool m_bImageSettingsControlsEnabled = true;

		/// <summary>
		/// Per-resolution tables, indexed by position in ComboResolution.
		/// </summary>
		private bool[] m_bCanSetQuality = new bool[256];
		private int[] m_nResLevel = new int[256]; // 0=same as source, 1=low, 2=med, 3=high
		/// <summary>
		/// Top of the rate lists for each resolution. The constructor fills every position with
		/// MAX_FPS, so a position AddResolution never filled leaves the lists at full length.
		/// </summary>
		private int[] m_nMaxFps = new int[256];
		private int[] m_nCodec = new int[256];
		/// <summary>
		/// When false for the selected resolution, both event-rate combos stay disabled whatever
		/// the recording mode.
		/// </summary>
		private bool[] m_bCanSetFps = new bool[256];

		// MP00897
		private bool[] m_bCanSetIdleFps = new bool[256];

		/// <summary>
		/// Indexed by camera index; SetCameraLicense ignores indexes outside 0..255.
		/// </summary>
		private bool[] m_bLicenseValid = new bool[256];

		/// <summary>
		/// SelectEnableMode gives the two group boxes this ForeColor in continuous and on-event
		/// modes, and m_oDisabledColor in disabled mode.
		/// </summary>
		private System.Drawing.Color m_oEnabledColor = System.Drawing.Color.White;
		/// <summary>
		/// Same grey as the labels' DisabledForeColor in the designer.
		/// </summary>
		private System.Drawing.Color m_oDisabledColor = System.Drawing.Color.FromArgb(172, 168, 153);
		/// <summary>
		/// True while the system tab is active. It starts true, which matches the selector being
		/// switched to system at load, so the first EnableControls shows the system panel.
		/// </summary>
		private bool m_bSystemTab = true;
		/// <summary>
		/// Sets the length of the idle and event rate lists (1..20) and of the post-alarm seconds
		/// list (0..20) built at load. The 20 in SetDurationPostAlarm is a separate literal.
		/// </summary>
		private int MAX_FPS = 20;
		private ConfigCameraSelector configCameraSelector1;
		private GalraRo.VstRadioButtonV01 rbOptionDisable;
		private GalraRo.VstRadioButtonV01 rbOptionContinuous;
		private GalraRo.VstRadioButtonV01 rbOptionOnEvent;
		private System.Windows.Forms.Panel panelCamera;
		private GalraRo.VstGroupBoxV01 groupRecordSettings;
		private System.Windows.Forms.Panel panelOnEvent;
		private GalraRo.VstLabelV02 lbPreAlarm;
		private GalraRo.DorrezoComboBoxV03 ComboPreAlarmFps;
		private GalraRo.VstLabelV02 lbEvent2ImgSec;
		private GalraRo.DorrezoComboBoxV03 ComboEventFps2;
		private GalraRo.VstLabelV02 lbOnEvent2;
		private GalraRo.VstLabelV02 lbPreAlarmSeconds;
		private GalraRo.DorrezoComboBoxV03 ComboPreAlarmSeconds;
		private GalraRo.VstLabelV02 lbPreAlarmFps;
		private GalraRo.VstLabelV02 lbPostAlarmSeconds;
		private GalraRo.VstLabelV02 lbPostAlarm;
		private GalraRo.DorrezoComboBoxV03 ComboPostAlarmSeconds;
		private GalraRo.VstGroupBoxV01 groupJpegSettings;
		private GalraRo.VstLabelV02 lbCompression;
		private GalraRo.DorrezoComboBoxV03 ComboResolution;
		private GalraRo.VstLabelV02 lbResolution;
		private System.Windows.Forms.Panel panelContinuous;
		private GalraRo.VstLabelV02 lbEventImgSec;
		private GalraRo.VstLabelV02 lbOnEvent;
		private GalraRo.DorrezoComboBoxV03 ComboEventFps;
		private GalraRo.VstLabelV02 lbIdleImgSec;
		private GalraRo.DorrezoComboBoxV03 ComboIdleFps;
		private GalraRo.VstLabelV02 lbOnIdle;
		private GalraRo.VstButtonV03 BtnAccept;
		private GalraRo.VstButtonV03 BtnCancel;
		private GalraRo.VstButtonV03 BtnDuplicate;
		private System.Windows.Forms.Panel panelNoLicense;
		private GalraRo.VstLabelV02 lbNoLicense;
		private System.Windows.Forms.Panel panelSystem;
		private GalraRo.VstLabelV02 lbRecordingDrives;
		private GalraRo.DorrezoListBoxV01 ListDrives;
		private GalraRo.VstSliderV01 SliderCompression;
		private GalraRo.VstButtonV03 BtnDefault;
		private GalraRo.VstLabelV02 lbCodec;
		private GalraRo.VstLabelV02 lbCodecValue;
		private System.Windows.Forms.Panel panelAlign3;
		private System.Windows.Forms.Panel panelAlign2;
		private System.Windows.Forms.Panel panelAlign1;
		private System.Windows.Forms.Panel panelAlign4;
		private GalraRo.VstLabelV02 lbRecord;

		/// <summary>
		/// Caption reader used only by LoadOemSkin, which sets its path before any read.
		/// </summary>
		VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
		#endregion Members

		#region Properties
		/// <summary>
		/// Passed to MsgBox.ShowModal by ShowMessageBox and starts as true.
		/// </summary>
		private bool m_bEmbeddedMode = true;
		public bool EmbeddedMode
		{
			get { return m_bEmbeddedMode; }
			set { m_bEmbeddedMode = value; }
		}
		#endregion Properties

		#region Methods

		#region Construction and Destruction
		public RecordingDlg()
		{
			// Lookups for a position that AddResolution has not filled yet get these values:
			// everything settable, no fps limit below MAX_FPS, codec 1.
			for (int i = 0; i < 256; ++i)
			{
				m_bCanSetQuality[i] = true;
				m_nResLevel[i] = 0;
				m_nMaxFps[i] = MAX_FPS;
				// Every camera index starts as licensed, so a camera the host never reports
				// through SetCameraLicense shows its settings.
				m_bLicenseValid[i] = true;
				m_nCodec[i] = 1;
				m_bCanSetFps[i] = true;
				m_bCanSetIdleFps[i] = true;
			}

			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs in three steps: it builds the lists, lays out the panels that share a place, and
		/// then applies the initial values. The Set calls depend on the lists already existing.
		/// </summary>
		private void RecordingDlg_Load(object sender, EventArgs e)
		{
            // Replaces the designer's SystemColors.Control with the same grey the child controls
            // use.
            BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            // The camera panel shares the system panel's place, and EnableControls shows only one
            // of them. The no-license panel then covers the whole camera panel.
            panelCamera.Location = panelSystem.Location;
            panelNoLicense.Location = new System.Drawing.Point(0, 0);
            panelNoLicense.Size = panelCamera.Size;
            // The two mode panels sit in the same spot, and SelectEnableMode shows one of them.
            panelContinuous.Location = panelOnEvent.Location;
            // Gives the frame-rate group the image-settings group's height, which is 161 in the
            // designer, in place of its own 245.
            groupRecordSettings.Height = groupJpegSettings.Height;
            // Only the selector is switched here. m_bSystemTab is already true, so the
            // EnableControls call at the end of Load shows the system panel.
            configCameraSelector1.SelectSystem();

            // The lists must be filled before the Set calls below, which select by index.
            for (int i = 1; i <= MAX_FPS; i++)
            {
                ComboIdleFps.AddString(i.ToString());
                ComboEventFps.AddString(i.ToString());
                ComboEventFps2.AddString(i.ToString());
            }

            // The pre-alarm rate and pre-alarm seconds lists both hold 1..5. SetDurationPreAlarm
            // and the pre-alarm cap in ApplyResolutionLimit use the same upper end of 5.
            for (int i = 1; i <= 5; i++)
            {
                ComboPreAlarmFps.AddString(i.ToString());
                ComboPreAlarmSeconds.AddString(i.ToString());
            }

            // Post-alarm starts at 0, so its index equals the seconds. The other lists start at 1,
            // so index = value - 1.
            for (int i = 0; i <= MAX_FPS; i++)
            {
                ComboPostAlarmSeconds.AddString(i.ToString());
            }

            // Clearing first makes AddResolution start at position 0, so table entry i describes
            // combo item i.
            ClearResolutionList();
            // These four calls fill positions 0..3 with levels 0..3. Only the 'same as source'
            // entry cannot set quality, and each limit is MAX_FPS, so no rate list gets shorter.
            AddResolution("Same As Source", 0, false, MAX_FPS, 1, true, true);
            AddResolution("Low  (320x240)", 1, true, MAX_FPS, 1, true, true);
            AddResolution("Med  (640x240)", 2, true, MAX_FPS, 1, true, true);
            AddResolution("High (640x480)", 3, true, MAX_FPS, 1, true, true);

            rbOptionDisable.Checked = true;

            // Items are added in letter order, C: to Z:, 24 in all. That order fixes the bit each
            // letter has in SetRecordingDrives and GetRecordingDrives. E: is added checked, but
            // SetRecordingDrives(8) below rewrites every check, so only D: stays checked.
            ListDrives.Add("C:", -1, false);
            ListDrives.Add("D:", -1, false);
            ListDrives.Add("E:", -1, true);
            ListDrives.Add("F:", -1, false);
            ListDrives.Add("G:", -1, false);
            ListDrives.Add("H:", -1, false);
            ListDrives.Add("I:", -1, false);
            ListDrives.Add("J:", -1, false);
            ListDrives.Add("K:", -1, false);
            ListDrives.Add("L:", -1, false);
            ListDrives.Add("M:", -1, false);
            ListDrives.Add("N:", -1, false);
            ListDrives.Add("O:", -1, false);
            ListDrives.Add("P:", -1, false);
            ListDrives.Add("Q:", -1, false);
            ListDrives.Add("R:", -1, false);
            ListDrives.Add("S:", -1, false);
            ListDrives.Add("T:", -1, false);
            ListDrives.Add("U:", -1, false);
            ListDrives.Add("V:", -1, false);
            ListDrives.Add("W:", -1, false);
            ListDrives.Add("X:", -1, false);
            ListDrives.Add("Y:", -1, false);
            ListDrives.Add("Z:", -1, false);

            // SetResolution runs before the fps setters so that the rate lists are already cut to
            // the resolution's limit when values are picked.
            SetRecordingDrives(8);
            // Disabled mode runs before SetResolution, so m_bImageSettingsControlsEnabled is false
            // and the slider and codec labels stay disabled during the resolution refresh.
            SelectEnableMode(0);
            // Index 1 is the low entry. Its limit is 20, so ApplyResolutionLimit finds 20 items in
            // each rate list and 5 in the pre-alarm list and rebuilds none of them.
            SetResolution(1);
            // Each value becomes index value - 1 within the current list: 5 gives index 4, 10
            // gives index 9, and the pre-alarm 3 gives index 2.
            SetFpsOnIdle(5);
            SetFpsOnEvent(10);
            SetFpsPreAlarm(3);
            SetDurationPreAlarm(3);
            // The post-alarm list starts at 0, so 3 seconds selects index 3.
            SetDurationPostAlarm(3);
            SetCompression(50);
            // The tab flag is still true, so this shows the system panel and hides the camera
            // panel, Duplicate and Default.
            EnableControls();
        }
        #endregion Construction and Destruction

        #region Overrides
        /// <summary>
        /// A camera counts as licensed on the system tab or when no camera is selected. Otherwise
        /// Duplicate and Default are hidden and the no-license panel covers the settings.
        /// </summary>
        private void EnableControls()
        {
            int nSelectedCamIndex;
            bool bRecordingValid;

            nSelectedCamIndex = configCameraSelector1.GetSelectedCamera();
            if (!m_bSystemTab && nSelectedCamIndex >= 0)
                bRecordingValid = m_bLicenseValid[nSelectedCamIndex];
            else
                bRecordingValid = true;

            // The two panels share one location (set at load), so exactly one of them is visible.
            panelSystem.Visible = m_bSystemTab;
            panelCamera.Visible = !m_bSystemTab;
            BtnDuplicate.Visible = !m_bSystemTab && bRecordingValid;
            BtnDefault.Visible = !m_bSystemTab && bRecordingValid;
            // The no-license panel was added first to panelCamera.Controls, so it sits on top of
            // the settings and hides them when visible.
            panelNoLicense.Visible = !m_bSystemTab && !bRecordingValid;
        }

		#region Buttons
		/// <summary>
		/// Only forwards the click. No value is saved here; the host reads the values through the
		/// Get methods.
		/// </summary>
		private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonAccept(new EventArgs());
		}

		/// <summary>
		/// Only forwards the click. No value is reverted here.
		/// </summary>
		private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonCancel(new EventArgs());
		}

		/// <summary>
		/// The event is raised only if the user confirms.
		/// </summary>
		private void BtnDuplicate_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// The return value of ShowModal decides whether the event fires. The title and text
			// are the built-in captions or those from LoadOemSkin.
			if (ShowMessageBox(m_sOemMsgConfirmDuplicate1, m_sOemMsgConfirmDuplicate2, 1L))
				OnButtonDuplicate(new EventArgs());
		}

		/// <summary>
		/// The flag is set before the host is told, and EnableControls runs after it, so a license
		/// the host sets in its handler is already shown.
		/// </summary>
		private void configCameraSelector1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			m_bSystemTab = false;
			OnButtonCamera(e);
			EnableControls();
			Refresh();
		}

        private void configCameraSelector1_ButtonSystem(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // The flag is set before the host is notified, in the same order as the camera
            // handler. No Refresh follows here.
            m_bSystemTab = true;
            OnButtonSystem(new EventArgs());
            EnableControls();
        }
		#endregion Buttons

		#region Dropdown Lists
		/// <summary>
		/// The two event-rate combos show one value, one in each mode panel. GetFpsOnEvent reads
		/// only ComboEventFps.
		/// </summary>
		private void ComboEventFps_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// Copies the index across, so whichever combo the user changes, both mode panels show
			// the same rate.
			ComboEventFps2.SelectedIndex = ComboEventFps.SelectedIndex;
		}

		private void ComboEventFps2_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			ComboEventFps.SelectedIndex = ComboEventFps2.SelectedIndex;
		}
		#endregion Dropdown Lists

		#region Check and Radio Buttons
		/// <summary>
		/// Any mode other than 0 or 1 is treated as on-event. Mode 0 only disables controls and
		/// leaves the panel visibility as it was.
		/// </summary>
		private void SelectEnableMode(int nMode)
		{
			// Disable
			if (nMode == 0)
			{
				groupRecordSettings.ForeColor = m_oDisabledColor;
				groupJpegSettings.ForeColor = m_oDisabledColor;
				rbOptionDisable.Checked = true;
				rbOptionContinuous.Checked = false;
				rbOptionOnEvent.Checked = false;
				// These helpers read the selected resolution's capabilities, so their result
				// depends on ComboResolution's selection at the time of the call.
				EnableEventFpsControl(false);
				EnablePrePostControls(false);
				EnableImageSettingsControls(false);
			}

			// Continuous Recording - On Idle and On Event
			else if (nMode == 1)
			{
				groupRecordSettings.ForeColor = m_oEnabledColor;
				groupJpegSettings.ForeColor = m_oEnabledColor;
				rbOptionDisable.Checked = false;
				rbOptionContinuous.Checked = true;
				rbOptionOnEvent.Checked = false;
				// Pre-alarm and post-alarm controls are disabled in continuous mode even though
				// their panel is hidden anyway.
				EnableEventFpsControl(true);
				EnablePrePostControls(false);
				EnableImageSettingsControls(true);
				panelContinuous.Visible = true;
				panelOnEvent.Visible = false;
			}
			else
			{
				groupRecordSettings.ForeColor = m_oEnabledColor;
				groupJpegSettings.ForeColor = m_oEnabledColor;
				rbOptionDisable.Checked = false;
				rbOptionContinuous.Checked = false;
				rbOptionOnEvent.Checked = true;
				EnableEventFpsControl(true);
				EnablePrePostControls(true);
				EnableImageSettingsControls(true);
				panelContinuous.Visible = false;
				panelOnEvent.Visible = true;
			}
		}
		#endregion Check and Radio Buttons

		/// <summary>
		/// Runs the same three refreshes as SetResolution, so a user's pick and a host call leave
		/// the controls alike. Rate-combo enabling and idle-row visibility are recomputed only by
		/// SelectEnableMode, not here.
		/// </summary>
		private void ComboResolution_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			EnableSliderCompression();
			EnableAndShowCodec();
			ApplyResolutionLimit();
		}

		private void rbOptionDisable_CheckedChanged(object sender, EventArgs e)
		{
			SelectEnableMode(0);
		}

		private void rbOptionContinuous_CheckedChanged(object sender, EventArgs e)
		{
			SelectEnableMode(1);
		}

		private void rbOptionOnEvent_CheckedChanged(object sender, EventArgs e)
		{
			SelectEnableMode(2);
		}

		/// <summary>
		/// Visibility follows only the resolution's capability, not bEnable. Without idle fps the
		/// idle row is hidden, and lbRecord takes lbOnEvent's place.
		/// </summary>
		private void EnableEventFpsControl(bool bEnable)
		{
			bool bCanSetFps = true;
			bool bCanSetIdleFps = true;

			// With no selection (-1), the table lookup is skipped and every rate counts as
			// settable.
			int nResIndex = ComboResolution.SelectedIndex;
			if (nResIndex >= 0)
			{
				bCanSetFps = m_bCanSetFps[nResIndex];
				bCanSetIdleFps = m_bCanSetIdleFps[nResIndex];
			}

			// MP00897
			ComboIdleFps.Enabled = bEnable && bCanSetIdleFps;
			ComboEventFps.Enabled = bEnable && bCanSetFps;
			ComboEventFps2.Enabled = bEnable && bCanSetFps;
			lbOnIdle.Enabled = ComboIdleFps.Enabled;
			lbOnEvent.Enabled = ComboEventFps.Enabled;
			lbRecord.Enabled = ComboEventFps.Enabled;
			lbOnEvent2.Enabled = ComboEventFps2.Enabled;
			lbIdleImgSec.Enabled = ComboIdleFps.Enabled;
			lbEventImgSec.Enabled = ComboEventFps.Enabled;
			lbEvent2ImgSec.Enabled = ComboEventFps2.Enabled;

			// MP00897
			ComboIdleFps.Visible = bCanSetIdleFps;
			lbOnIdle.Visible = bCanSetIdleFps;
			lbIdleImgSec.Visible = bCanSetIdleFps;

			// MP00897
			lbRecord.Left = lbOnEvent.Left;
			lbRecord.Visible = !bCanSetIdleFps;
			lbOnEvent.Visible = bCanSetIdleFps;
		}

		/// <summary>
		/// Without idle fps the pre-alarm rate is hidden, and the seconds combo and label move left
		/// into its slot. The align panels mark their home positions.
		/// </summary>
		private void EnablePrePostControls(bool bEnable)
		{
			bool bCanSetIdleFps = true;

			int nResIndex = ComboResolution.SelectedIndex;
			if (nResIndex >= 0)
			{
				bool bCanSetFps = m_bCanSetFps[nResIndex];
				bCanSetIdleFps = m_bCanSetIdleFps[nResIndex];
			}

			// MP00897
			ComboPreAlarmFps.Enabled = !bEnable ? false : bCanSetIdleFps;
			ComboPreAlarmSeconds.Enabled = bEnable;
			ComboPostAlarmSeconds.Enabled = bEnable;
			// The row label stays enabled if either combo is, so without idle fps it follows the
			// seconds combo alone.
			lbPreAlarm.Enabled = ComboPreAlarmFps.Enabled || ComboPreAlarmSeconds.Enabled;
			lbPreAlarmFps.Enabled = ComboPreAlarmFps.Enabled;
			lbPreAlarmSeconds.Enabled = ComboPreAlarmSeconds.Enabled;
			lbPostAlarm.Enabled = ComboPostAlarmSeconds.Enabled;
			lbPostAlarmSeconds.Enabled = ComboPostAlarmSeconds.Enabled;

			// MP00897
			if (bCanSetIdleFps == false)
			{
				// The seconds combo moves to 122 and its label to 189, the slots the rate combo
				// and its label leave empty.
				ComboPreAlarmSeconds.Left = ComboPreAlarmFps.Left;
				lbPreAlarmSeconds.Left = lbPreAlarmFps.Left;
			}
			else
			{
				// The invisible align panels give the home columns, 320 for the combo and 389 for
				// the label.
				ComboPreAlarmSeconds.Left = panelAlign1.Left;
				lbPreAlarmSeconds.Left = panelAlign2.Left;
			}

			ComboPreAlarmFps.Visible = bCanSetIdleFps;
			lbPreAlarmFps.Visible = bCanSetIdleFps;
		}

		private void EnableImageSettingsControls(bool bEnable)
		{
			// Stored so that a later resolution change keeps the slider and codec disabled while
			// recording is off.
			m_bImageSettingsControlsEnabled = bEnable;
			// The resolution combo and its label follow bEnable directly. The slider and codec
			// labels also depend on the selected resolution.
			ComboResolution.Enabled = bEnable;
			lbResolution.Enabled = bEnable;
			EnableSliderCompression();
			EnableAndShowCodec();
		}

		private void EnableSliderCompression()
		{
			bool bEnable = m_bImageSettingsControlsEnabled;
			int nResIndex = ComboResolution.SelectedIndex;
			if (nResIndex >= 0)
				bEnable = bEnable && m_bCanSetQuality[nResIndex];
			SliderCompression.Enabled = bEnable;
			lbCompression.Enabled = bEnable;
		}

		private void EnableAndShowCodec()
		{
			bool bEnable = m_bImageSettingsControlsEnabled;
			int nCodec = 1;
			int nResIndex = ComboResolution.SelectedIndex;
			if (nResIndex >= 0)
				nCodec = m_nCodec[nResIndex];
			// The codec labels follow only the stored flag, not any per-resolution table.
			lbCodec.Enabled = bEnable;
			lbCodecValue.Enabled = bEnable;
			// Only codec 6 is shown as H.264. Every other code, including the default 1 used when
			// nothing is selected, shows MJPEG.
			if (nCodec == 6)
				lbCodecValue.Text = "H.264";
			else
				lbCodecValue.Text = "MJPEG";
		}

		/// <summary>
		/// A per-resolution max of 0 means no limit and becomes MAX_FPS. The result is kept in
		/// 1..MAX_FPS and sizes the three rate lists.
		/// </summary>
		private void ApplyResolutionLimit()
		{
			int nSize;
			int nResIndex = ComboResolution.GetCount();

			nResIndex = ComboResolution.SelectedIndex;
			// With no selection, position 0's limit is used.
			if (nResIndex < 0)
				nResIndex = 0;

			// Clamp examples: a stored 30 gives 20, 8 stays 8, 0 gives 20 and -3 gives 1.
			nSize = m_nMaxFps[nResIndex];
			if (nSize == 0)
				nSize = MAX_FPS;
			else if (nSize > MAX_FPS)
				nSize = MAX_FPS;
			else if (nSize < 1)
				nSize = 1;

			ApplyResolutionLimitToComboBox(ref ComboEventFps, nSize);
			ApplyResolutionLimitToComboBox(ref ComboEventFps2, nSize);
			ApplyResolutionLimitToComboBox(ref ComboIdleFps, nSize);
			// The pre-alarm list never grows beyond the 1..5 range built at load. For example, a
			// limit of 12 gives 5 and a limit of 3 gives 3.
			if (nSize > 4)
				nSize = 5;
			ApplyResolutionLimitToComboBox(ref ComboPreAlarmFps, nSize);
		}

		/// <summary>
		/// Rebuilds the list as 1..nMaxFps only when its length differs, keeping the chosen value
		/// and clamping it to the new top. For example, value 15 with nMaxFps 10 becomes index 9.
		/// With no selection, nSelected is 0, so the index stays -1.
		/// </summary>
		private void ApplyResolutionLimitToComboBox(ref VstComboBoxV03 oCombo, int nMaxFps)
		{
			// A list that already has the right length keeps its items and selection untouched.
			if (oCombo.GetCount() != nMaxFps)
			{
				// Saves the chosen value (index + 1) before Clear wipes the selection.
				int nSelected = oCombo.SelectedIndex + 1;

				oCombo.Clear();

				// Rebuilt lists always start at 1, so this helper fits only the 1-based rate
				// lists, not the 0-based post-alarm list.
				for (int i = 1; i <= nMaxFps; i++)
				{
					oCombo.AddString(i.ToString());
				}

				if (nSelected > nMaxFps)
					nSelected = nMaxFps;

				oCombo.SelectedIndex = nSelected - 1;
			}
		}
		#endregion Overrides

		#region Added Functions
		/// <summary>
		/// Bit i+2 of nDrives maps to list item i (C: through Z:), and bits 0 and 1 are never read.
		/// For example, 8 has only bit 3 set, so only item 1 (D:) is checked and every other item
		/// is cleared.
		/// </summary>
		public void SetRecordingDrives(int nDrives)
		{
			int nMask = 4;
			for (int i = 0; i <= 23; i++)
			{
				int nResult = nDrives & nMask;
				if (nResult != 0)
					ListDrives.SetCheck(i, true);
				else
					ListDrives.SetCheck(i, false);
				nMask *= 2;
			}
		}

		/// <summary>
		/// Inverse of SetRecordingDrives: item i sets bit i+2, so bits 0 and 1 are always zero. For
		/// example, C: and E: checked gives 4 | 16 = 20. After 24 doublings the mask reaches 2^25,
		/// so it stays within int.
		/// </summary>
		public int GetRecordingDrives()
		{
			int nMask = 4;
			int nDrives = 0;

			for (int i = 0; i <= 23; i++)
			{
				bool bCheck = ListDrives.GetCheck(i);
				if (bCheck)
					nDrives = nDrives | nMask;
				nMask *= 2;
			}

			return nDrives;

		}

		/// <summary>
		/// Takes the same path as a radio click, so a host call updates colours, radio states and
		/// panels exactly as the user would.
		/// </summary>
		public void SetEnableMode(int nMode)
		{
			SelectEnableMode(nMode);
		}

		/// <summary>
		/// 2 is returned whenever neither of the first two options is checked.
		/// </summary>
		public int GetEnableMode()
		{
			if (rbOptionDisable.Checked)
				return 0;
			else if (rbOptionContinuous.Checked)
				return 1;

			return 2;
		}

		/// <summary>
		/// Clamped twice: first to 1..MAX_FPS, then to the current list length, which the
		/// resolution limit may have shortened. For example, with a limit of 10, 15 becomes index
		/// 9. An empty list gives index -1.
		/// </summary>
		public void SetFpsOnIdle(int nFps)
		{
			if (nFps < 1)
				nFps = 1;
			else if (nFps > MAX_FPS)
				nFps = MAX_FPS;
			if (nFps > ComboIdleFps.GetCount())
				nFps = ComboIdleFps.GetCount();
			ComboIdleFps.SelectedIndex = nFps - 1;
		}

		/// <summary>
		/// Returns 0 when nothing is selected.
		/// </summary>
		public int GetFpsOnIdle()
		{
			// The lists are 1-based, so value = index + 1.
			return ComboIdleFps.SelectedIndex + 1;
		}

		public void SetFpsOnEvent(int nFps)
		{
			if (nFps < 1)
				nFps = 1;
			else if (nFps > MAX_FPS)
				nFps = MAX_FPS;
			if (nFps > ComboEventFps.GetCount())
				nFps = ComboEventFps.GetCount();
			// Both event combos take the same index, which keeps the two mode panels in step.
			ComboEventFps.SelectedIndex = nFps - 1;
			ComboEventFps2.SelectedIndex = nFps - 1;
		}

		public int GetFpsOnEvent()
		{
			return ComboEventFps.SelectedIndex + 1;
		}

		/// <summary>
		/// The list holds at most 5 entries, so the count check is the bound that decides.
		/// </summary>
		public void SetFpsPreAlarm(int nFps)
		{
			if (nFps < 1)
				nFps = 1;
			else if (nFps > MAX_FPS)
				nFps = MAX_FPS;
			if (nFps > ComboPreAlarmFps.GetCount())
				nFps = ComboPreAlarmFps.GetCount();
			ComboPreAlarmFps.SelectedIndex = nFps - 1;
		}

		public int GetFpsPreAlarm()
		{
			return ComboPreAlarmFps.SelectedIndex + 1;
		}

		public void SetDurationPreAlarm(int nSeconds)
		{
			if (nSeconds < 1)
				nSeconds = 1;
			else if (nSeconds > 5)
				nSeconds = 5;
			// No length check is needed here: the list always holds 1..5 from load, so 1..5 maps
			// to indexes 0..4.
			ComboPreAlarmSeconds.SelectedIndex = nSeconds - 1;
		}

		public int GetDurationPreAlarm()
		{
			// Returns 0 when nothing is selected.
			return ComboPreAlarmSeconds.SelectedIndex + 1;
		}

		/// <summary>
		/// The 20 matches the 0..MAX_FPS list built at load.
		/// </summary>
		public void SetDurationPostAlarm(int nSeconds)
		{
			if (nSeconds < 0)
				nSeconds = 0;
			else if (nSeconds > 20)
				nSeconds = 20;
			ComboPostAlarmSeconds.SelectedIndex = nSeconds;
		}

		public int GetDurationPostAlarm()
		{
			// The index is the number of seconds, so -1 comes back when nothing is selected.
			return ComboPostAlarmSeconds.SelectedIndex;
		}

		public void ClearResolutionList()
		{
			// Clears only the combo. The tables keep their old entries until AddResolution
			// overwrites each position.
			ComboResolution.Clear();
		}

		/// <summary>
		/// Each entry's limits are stored at the combo position it is about to take, so the tables
		/// and the list must be cleared and filled together. The tables hold 256 entries.
		/// </summary>
		public void AddResolution(string sResName, int nResLevel, bool bCanSetQuality, int nMaxFps, int nCodec, bool bCanSetFps, bool bCanSetIdleFps)
		{
			// The current count is the index the new item will take. For example, the fourth call
			// at load writes position 3.
			int nResIndex = ComboResolution.GetCount();
			m_bCanSetQuality[nResIndex] = bCanSetQuality;
			m_nResLevel[nResIndex] = nResLevel;
			m_nMaxFps[nResIndex] = nMaxFps;
			m_nCodec[nResIndex] = nCodec;
			m_bCanSetFps[nResIndex] = bCanSetFps;
			m_bCanSetIdleFps[nResIndex] = bCanSetIdleFps;
			// The name is added last, after its tables are filled, so the count grows only once
			// the entry's limits are stored.
			ComboResolution.AddString(sResName);
		}

		/// <summary>
		/// An index past the end picks the last entry. A negative index, or an empty list, leaves
		/// the selection unchanged. Dependent controls are refreshed in every case.
		/// </summary>
		public void SetResolution(int nResolution)
		{
			int nItems = ComboResolution.GetCount();
			if (nResolution >= nItems)
				nResolution = nItems - 1;
			if (nResolution >= 0)
				ComboResolution.SelectedIndex = nResolution;
			EnableSliderCompression();
			EnableAndShowCodec();
			ApplyResolutionLimit();
		}

		/// <summary>
		/// Returns 0 for an empty list, but -1 if entries exist and none is selected.
		/// </summary>
		public int GetResolution()
		{
			if (ComboResolution.GetCount() <= 0)
				return 0;
			return ComboResolution.SelectedIndex;
		}

		public void SetCompression(int nCompression)
		{
			if (nCompression < 1)
				nCompression = 1;
			else if (nCompression > 100)
				nCompression = 100;

			// Clamped to 1..100: 0 gives 1 and 150 gives 100.
			SliderCompression.Value = nCompression;
		}

		public int GetCompression()
		{
			return SliderCompression.Value;
		}

		public System.IntPtr GetHeaderVideoWnd()
		{
			return configCameraSelector1.GetVideoWnd();
		}
		
		/// <summary>
		/// Forwards to the camera selector, which the designer sets to 16.
		/// </summary>
		public int CameraCount
		{
			get { return configCameraSelector1.CameraCount; }
			set { configCameraSelector1.CameraCount = value; }
		}

		/// <summary>
		/// Call SetCameraLicense before this, because EnableControls reads the license here. A
		/// license that changes later shows only at the next EnableControls call.
		/// </summary>
		public void SelectCamera(int nIndex)
		{
			m_bSystemTab = false;
			configCameraSelector1.SelectCamera(nIndex);
			EnableControls();
		}

		public void SelectSystem()
		{
			m_bSystemTab = true;
			configCameraSelector1.SelectSystem();
			EnableControls();
		}

		public int GetSelectedCamera()
		{
			return configCameraSelector1.GetSelectedCamera();
		}

		public bool IsSystemButtonSelected()
		{
			return configCameraSelector1.IsSystemButtonSelected();
		}

		public void LockCamera(int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex, bLocked);
		}

		public void SetCameraType(int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}

		public void SetCameraLicense(int nIndex, bool bCanRecord)
		{
			if (nIndex < 0 || nIndex > 255)
				return;
			// Only stores the flag. Nothing is redrawn until EnableControls next runs.
			m_bLicenseValid[nIndex] = bCanRecord;
		}

		/// <summary>
		/// Captions change only when the caption file path can be set. Each Read falls back to the
		/// built-in text.
		/// </summary>
		public void LoadOemSkin(String oPath)
		{

			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Recording.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
				configCameraSelector1.SystemLabel = m_oIniFile.Read("BUTTONS", "BTN_SYSTEM", "System");
				m_sOemMsgConfirmDuplicate1 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_DUPLICATE1", "Duplicate Settings");
				m_sOemMsgConfirmDuplicate2 = m_oIniFile.Read("MESSAGES", "MSG_CONFIRM_DUPLICATE2", "The current settings will be applied to all the cameras. Do you wish to proceed?");
			}
		}

		public bool ShowMessageBox(String Title, String Description, long Icon)
		{
			// The long icon code is narrowed to int, and ShowModal's boolean result is returned
			// unchanged.
			return MsgBox.ShowModal(Title, Description, (int)Icon, this, EmbeddedMode);
		}
		#endregion Added Functions

        private void SliderCompression_ValueChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {

        }

        private void panelCamera_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Prefers the last level-0 (same as source) entry, then the last level-2 entry. Levels 1
        /// and 3 are never picked. The resolution is set before the rates so they fit its limit.
        /// Defaults end in continuous mode.
        /// </summary>
        private void BtnDefault_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Determine best resolution and set defaults.
            int nBestResolutionFullSize = -1;
            int nBestResolutionThumbSize = -1;
            int nCount = ComboResolution.GetCount();

            // Later entries overwrite earlier ones, so the last matching position wins. With the
            // list built at load, level 0 is at position 0 and gets chosen.
            for (int i = 0; i < nCount; i++)
            {
                if (m_nResLevel[i] == 0)
                    nBestResolutionFullSize = i;
                if (m_nResLevel[i] == 2)
                    nBestResolutionThumbSize = i;
            }

            // If neither level exists, the current resolution is kept and the rates are clamped to
            // its limit.
            if (nBestResolutionFullSize != -1)
                SetResolution(nBestResolutionFullSize);
            else if (nBestResolutionThumbSize != -1)
                SetResolution(nBestResolutionThumbSize);

            SetFpsOnIdle(5);
            SetFpsOnEvent(10);
            SetFpsPreAlarm(3);
            SetDurationPreAlarm(3);
            SetDurationPostAlarm(3);
            SetCompression(50);

            // The mode is set after the resolution, so the rate and image controls are enabled
            // against the new resolution's capabilities.
            SelectEnableMode(1);
            // Recomputes panel and button visibility. The tab itself does not change here.
            EnableControls();
        }
		#endregion Methods

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only the labels created with it. Child controls in the Controls
            // collection are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.panelNoLicense = new System.Windows.Forms.Panel();
            this.lbNoLicense = new GalraRo.VstLabelV02(this.components);
            this.groupJpegSettings = new GalraRo.VstGroupBoxV01();
            this.lbCodecValue = new GalraRo.VstLabelV02(this.components);
            this.lbCodec = new GalraRo.VstLabelV02(this.components);
            this.SliderCompression = new GalraRo.VstSliderV01();
            this.lbCompression = new GalraRo.VstLabelV02(this.components);
            this.ComboResolution = new GalraRo.DorrezoComboBoxV03();
            this.lbResolution = new GalraRo.VstLabelV02(this.components);
            this.groupRecordSettings = new GalraRo.VstGroupBoxV01();
            this.panelContinuous = new System.Windows.Forms.Panel();
            this.panelAlign4 = new System.Windows.Forms.Panel();
            this.panelAlign3 = new System.Windows.Forms.Panel();
            this.lbEventImgSec = new GalraRo.VstLabelV02(this.components);
            this.lbOnEvent = new GalraRo.VstLabelV02(this.components);
            this.ComboEventFps = new GalraRo.DorrezoComboBoxV03();
            this.lbIdleImgSec = new GalraRo.VstLabelV02(this.components);
            this.ComboIdleFps = new GalraRo.DorrezoComboBoxV03();
            this.lbOnIdle = new GalraRo.VstLabelV02(this.components);
            this.panelOnEvent = new System.Windows.Forms.Panel();
            this.panelAlign2 = new System.Windows.Forms.Panel();
            this.panelAlign1 = new System.Windows.Forms.Panel();
            this.lbPostAlarmSeconds = new GalraRo.VstLabelV02(this.components);
            this.lbPostAlarm = new GalraRo.VstLabelV02(this.components);
            this.ComboPostAlarmSeconds = new GalraRo.DorrezoComboBoxV03();
            this.lbPreAlarmSeconds = new GalraRo.VstLabelV02(this.components);
            this.ComboPreAlarmSeconds = new GalraRo.DorrezoComboBoxV03();
            this.lbPreAlarmFps = new GalraRo.VstLabelV02(this.components);
            this.lbPreAlarm = new GalraRo.VstLabelV02(this.components);
            this.ComboPreAlarmFps = new GalraRo.DorrezoComboBoxV03();
            this.lbEvent2ImgSec = new GalraRo.VstLabelV02(this.components);
            this.ComboEventFps2 = new GalraRo.DorrezoComboBoxV03();
            this.lbOnEvent2 = new GalraRo.VstLabelV02(this.components);
            this.rbOptionDisable = new GalraRo.VstRadioButtonV01();
            this.rbOptionOnEvent = new GalraRo.VstRadioButtonV01();
            this.rbOptionContinuous = new GalraRo.VstRadioButtonV01();
            this.panelSystem = new System.Windows.Forms.Panel();
            this.ListDrives = new GalraRo.DorrezoListBoxV01();
            this.lbRecordingDrives = new GalraRo.VstLabelV02(this.components);
            this.BtnDuplicate = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.BtnDefault = new GalraRo.VstButtonV03();
            this.lbRecord = new GalraRo.VstLabelV02(this.components);
            this.panelCamera.SuspendLayout();
            this.panelNoLicense.SuspendLayout();
            this.groupJpegSettings.SuspendLayout();
            this.groupRecordSettings.SuspendLayout();
            this.panelContinuous.SuspendLayout();
            this.panelOnEvent.SuspendLayout();
            this.panelSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCamera
            // 
            this.panelCamera.Controls.Add(this.panelNoLicense);
            this.panelCamera.Controls.Add(this.groupJpegSettings);
            this.panelCamera.Controls.Add(this.groupRecordSettings);
            this.panelCamera.Controls.Add(this.rbOptionDisable);
            this.panelCamera.Controls.Add(this.rbOptionOnEvent);
            this.panelCamera.Controls.Add(this.rbOptionContinuous);
            this.panelCamera.Location = new System.Drawing.Point(0, 417);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(845, 370);
            this.panelCamera.TabIndex = 1;
            this.panelCamera.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCamera_Paint);
            // 
            // panelNoLicense
            // 
            this.panelNoLicense.Controls.Add(this.lbNoLicense);
            this.panelNoLicense.Location = new System.Drawing.Point(362, 8);
            this.panelNoLicense.Name = "panelNoLicense";
            this.panelNoLicense.Size = new System.Drawing.Size(570, 70);
            this.panelNoLicense.TabIndex = 8;
            // 
            // lbNoLicense
            // 
            this.lbNoLicense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbNoLicense.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbNoLicense.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbNoLicense.ForeColor = System.Drawing.Color.White;
            this.lbNoLicense.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbNoLicense.Highlighted = false;
            this.lbNoLicense.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbNoLicense.HotTracked = false;
            this.lbNoLicense.Location = new System.Drawing.Point(35, 8);
            this.lbNoLicense.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoLicense.Name = "lbNoLicense";
            this.lbNoLicense.Size = new System.Drawing.Size(544, 59);
            this.lbNoLicense.TabIndex = 1;
            this.lbNoLicense.Tag = "MSG_NO_LICENSE";
            this.lbNoLicense.Text = "This camera doesn\'t have the required license to perform recording.";
            // 
            // groupJpegSettings
            // 
            this.groupJpegSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupJpegSettings.CheckBoxMode = false;
            this.groupJpegSettings.Checked = false;
            this.groupJpegSettings.Controls.Add(this.lbCodecValue);
            this.groupJpegSettings.Controls.Add(this.lbCodec);
            this.groupJpegSettings.Controls.Add(this.SliderCompression);
            this.groupJpegSettings.Controls.Add(this.lbCompression);
            this.groupJpegSettings.Controls.Add(this.ComboResolution);
            this.groupJpegSettings.Controls.Add(this.lbResolution);
            this.groupJpegSettings.ForeColor = System.Drawing.Color.White;
            this.groupJpegSettings.Location = new System.Drawing.Point(509, 103);
            this.groupJpegSettings.Name = "groupJpegSettings";
            this.groupJpegSettings.RadioButtonMode = false;
            this.groupJpegSettings.Size = new System.Drawing.Size(330, 161);
            this.groupJpegSettings.TabIndex = 4;
            this.groupJpegSettings.TabStop = false;
            this.groupJpegSettings.Tag = "LB_IMAGE_SETTINGS";
            this.groupJpegSettings.Text = "Image Settings";
            this.groupJpegSettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbCodecValue
            // 
            this.lbCodecValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCodecValue.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCodecValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbCodecValue.ForeColor = System.Drawing.Color.White;
            this.lbCodecValue.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCodecValue.Highlighted = false;
            this.lbCodecValue.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCodecValue.HotTracked = false;
            this.lbCodecValue.Location = new System.Drawing.Point(125, 38);
            this.lbCodecValue.Margin = new System.Windows.Forms.Padding(4);
            this.lbCodecValue.Name = "lbCodecValue";
            this.lbCodecValue.Size = new System.Drawing.Size(173, 22);
            this.lbCodecValue.TabIndex = 9;
            this.lbCodecValue.Tag = "";
            this.lbCodecValue.Text = "H.264";
            // 
            // lbCodec
            // 
            this.lbCodec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCodec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCodec.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbCodec.ForeColor = System.Drawing.Color.White;
            this.lbCodec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCodec.Highlighted = false;
            this.lbCodec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCodec.HotTracked = false;
            this.lbCodec.Location = new System.Drawing.Point(19, 38);
            this.lbCodec.Margin = new System.Windows.Forms.Padding(4);
            this.lbCodec.Name = "lbCodec";
            this.lbCodec.Size = new System.Drawing.Size(104, 22);
            this.lbCodec.TabIndex = 8;
            this.lbCodec.Tag = "LB_CODEC";
            this.lbCodec.Text = "Codec:";
            // 
            // SliderCompression
            // 
            this.SliderCompression.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.SliderCompression.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.SliderCompression.Location = new System.Drawing.Point(128, 101);
            this.SliderCompression.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderCompression.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderCompression.Name = "SliderCompression";
            this.SliderCompression.ShowCaption = true;
            this.SliderCompression.ShowCaptionPercentSign = true;
            this.SliderCompression.Size = new System.Drawing.Size(170, 56);
            this.SliderCompression.TabIndex = 7;
            this.SliderCompression.Value = 50;
            this.SliderCompression.ValueChanged += new VstPublicDelegates.SimpleEventHandler(this.SliderCompression_ValueChanged);
            // 
            // lbCompression
            // 
            this.lbCompression.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCompression.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCompression.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbCompression.ForeColor = System.Drawing.Color.White;
            this.lbCompression.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCompression.Highlighted = false;
            this.lbCompression.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCompression.HotTracked = false;
            this.lbCompression.Location = new System.Drawing.Point(19, 105);
            this.lbCompression.Margin = new System.Windows.Forms.Padding(4);
            this.lbCompression.Name = "lbCompression";
            this.lbCompression.Size = new System.Drawing.Size(104, 22);
            this.lbCompression.TabIndex = 4;
            this.lbCompression.Tag = "LB_COMPRESSION";
            this.lbCompression.Text = "Quality:";
            // 
            // ComboResolution
            // 
            this.ComboResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboResolution.CheckBoxMode = false;
            this.ComboResolution.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboResolution.ForeColor = System.Drawing.Color.White;
            this.ComboResolution.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboResolution.Highlighted = false;
            this.ComboResolution.ImageList = null;
            this.ComboResolution.Location = new System.Drawing.Point(128, 65);
            this.ComboResolution.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboResolution.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboResolution.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboResolution.Name = "ComboResolution";
            this.ComboResolution.NoneString = "None";
            this.ComboResolution.SelectedIndex = -1;
            this.ComboResolution.Size = new System.Drawing.Size(170, 24);
            this.ComboResolution.TabIndex = 3;
            this.ComboResolution.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboResolution.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.ComboResolution_SelectedIndexChanged);
            // 
            // lbResolution
            // 
            this.lbResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbResolution.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbResolution.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbResolution.ForeColor = System.Drawing.Color.White;
            this.lbResolution.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbResolution.Highlighted = false;
            this.lbResolution.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbResolution.HotTracked = false;
            this.lbResolution.Location = new System.Drawing.Point(19, 68);
            this.lbResolution.Margin = new System.Windows.Forms.Padding(4);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(104, 22);
            this.lbResolution.TabIndex = 2;
            this.lbResolution.Tag = "LB_RESOLUTION";
            this.lbResolution.Text = "Resolution:";
            // 
            // groupRecordSettings
            // 
            this.groupRecordSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupRecordSettings.CheckBoxMode = false;
            this.groupRecordSettings.Checked = false;
            this.groupRecordSettings.Controls.Add(this.panelContinuous);
            this.groupRecordSettings.Controls.Add(this.panelOnEvent);
            this.groupRecordSettings.ForeColor = System.Drawing.Color.White;
            this.groupRecordSettings.Location = new System.Drawing.Point(31, 103);
            this.groupRecordSettings.Name = "groupRecordSettings";
            this.groupRecordSettings.RadioButtonMode = false;
            this.groupRecordSettings.Size = new System.Drawing.Size(468, 245);
            this.groupRecordSettings.TabIndex = 3;
            this.groupRecordSettings.TabStop = false;
            this.groupRecordSettings.Tag = "LB_FRAME_RATE_SETTINGS";
            this.groupRecordSettings.Text = "Frame Rate Settings";
            this.groupRecordSettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // panelContinuous
            // 
            this.panelContinuous.Controls.Add(this.lbRecord);
            this.panelContinuous.Controls.Add(this.panelAlign4);
            this.panelContinuous.Controls.Add(this.panelAlign3);
            this.panelContinuous.Controls.Add(this.lbEventImgSec);
            this.panelContinuous.Controls.Add(this.lbOnEvent);
            this.panelContinuous.Controls.Add(this.ComboEventFps);
            this.panelContinuous.Controls.Add(this.lbIdleImgSec);
            this.panelContinuous.Controls.Add(this.ComboIdleFps);
            this.panelContinuous.Controls.Add(this.lbOnIdle);
            this.panelContinuous.Location = new System.Drawing.Point(6, 133);
            this.panelContinuous.Name = "panelContinuous";
            this.panelContinuous.Size = new System.Drawing.Size(456, 105);
            this.panelContinuous.TabIndex = 1;
            // 
            // panelAlign4
            // 
            this.panelAlign4.Location = new System.Drawing.Point(389, 46);
            this.panelAlign4.Name = "panelAlign4";
            this.panelAlign4.Size = new System.Drawing.Size(58, 21);
            this.panelAlign4.TabIndex = 13;
            // 
            // panelAlign3
            // 
            this.panelAlign3.Location = new System.Drawing.Point(320, 43);
            this.panelAlign3.Name = "panelAlign3";
            this.panelAlign3.Size = new System.Drawing.Size(58, 24);
            this.panelAlign3.TabIndex = 12;
            // 
            // lbEventImgSec
            // 
            this.lbEventImgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbEventImgSec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbEventImgSec.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbEventImgSec.ForeColor = System.Drawing.Color.White;
            this.lbEventImgSec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbEventImgSec.Highlighted = false;
            this.lbEventImgSec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbEventImgSec.HotTracked = false;
            this.lbEventImgSec.Location = new System.Drawing.Point(189, 16);
            this.lbEventImgSec.Margin = new System.Windows.Forms.Padding(4);
            this.lbEventImgSec.Name = "lbEventImgSec";
            this.lbEventImgSec.Size = new System.Drawing.Size(126, 22);
            this.lbEventImgSec.TabIndex = 5;
            this.lbEventImgSec.Tag = "LB_IMAGES_SEC";
            this.lbEventImgSec.Text = "Images/sec";
            // 
            // lbOnEvent
            // 
            this.lbOnEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbOnEvent.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOnEvent.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbOnEvent.ForeColor = System.Drawing.Color.White;
            this.lbOnEvent.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOnEvent.Highlighted = false;
            this.lbOnEvent.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOnEvent.HotTracked = false;
            this.lbOnEvent.Location = new System.Drawing.Point(13, 16);
            this.lbOnEvent.Margin = new System.Windows.Forms.Padding(4);
            this.lbOnEvent.Name = "lbOnEvent";
            this.lbOnEvent.Size = new System.Drawing.Size(103, 22);
            this.lbOnEvent.TabIndex = 4;
            this.lbOnEvent.Tag = "LB_ON_EVENT";
            this.lbOnEvent.Text = "On Event:";
            // 
            // ComboEventFps
            // 
            this.ComboEventFps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboEventFps.CheckBoxMode = false;
            this.ComboEventFps.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboEventFps.ForeColor = System.Drawing.Color.White;
            this.ComboEventFps.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboEventFps.Highlighted = false;
            this.ComboEventFps.ImageList = null;
            this.ComboEventFps.Location = new System.Drawing.Point(122, 13);
            this.ComboEventFps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboEventFps.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboEventFps.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboEventFps.Name = "ComboEventFps";
            this.ComboEventFps.NoneString = "None";
            this.ComboEventFps.SelectedIndex = -1;
            this.ComboEventFps.Size = new System.Drawing.Size(58, 24);
            this.ComboEventFps.TabIndex = 3;
            this.ComboEventFps.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboEventFps.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.ComboEventFps_SelectedIndexChanged);
            // 
            // lbIdleImgSec
            // 
            this.lbIdleImgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbIdleImgSec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbIdleImgSec.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbIdleImgSec.ForeColor = System.Drawing.Color.White;
            this.lbIdleImgSec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbIdleImgSec.Highlighted = false;
            this.lbIdleImgSec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbIdleImgSec.HotTracked = false;
            this.lbIdleImgSec.Location = new System.Drawing.Point(189, 46);
            this.lbIdleImgSec.Margin = new System.Windows.Forms.Padding(4);
            this.lbIdleImgSec.Name = "lbIdleImgSec";
            this.lbIdleImgSec.Size = new System.Drawing.Size(114, 22);
            this.lbIdleImgSec.TabIndex = 2;
            this.lbIdleImgSec.Tag = "LB_IMAGES_SEC";
            this.lbIdleImgSec.Text = "Images/sec";
            // 
            // ComboIdleFps
            // 
            this.ComboIdleFps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboIdleFps.CheckBoxMode = false;
            this.ComboIdleFps.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboIdleFps.ForeColor = System.Drawing.Color.White;
            this.ComboIdleFps.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboIdleFps.Highlighted = false;
            this.ComboIdleFps.ImageList = null;
            this.ComboIdleFps.Location = new System.Drawing.Point(122, 43);
            this.ComboIdleFps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboIdleFps.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboIdleFps.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboIdleFps.Name = "ComboIdleFps";
            this.ComboIdleFps.NoneString = "None";
            this.ComboIdleFps.SelectedIndex = -1;
            this.ComboIdleFps.Size = new System.Drawing.Size(58, 24);
            this.ComboIdleFps.TabIndex = 1;
            this.ComboIdleFps.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbOnIdle
            // 
            this.lbOnIdle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbOnIdle.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOnIdle.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbOnIdle.ForeColor = System.Drawing.Color.White;
            this.lbOnIdle.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOnIdle.Highlighted = false;
            this.lbOnIdle.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOnIdle.HotTracked = false;
            this.lbOnIdle.Location = new System.Drawing.Point(13, 46);
            this.lbOnIdle.Margin = new System.Windows.Forms.Padding(4);
            this.lbOnIdle.Name = "lbOnIdle";
            this.lbOnIdle.Size = new System.Drawing.Size(104, 22);
            this.lbOnIdle.TabIndex = 0;
            this.lbOnIdle.Tag = "LB_ON_IDLE";
            this.lbOnIdle.Text = "On Idle:";
            // 
            // panelOnEvent
            // 
            this.panelOnEvent.Controls.Add(this.panelAlign2);
            this.panelOnEvent.Controls.Add(this.panelAlign1);
            this.panelOnEvent.Controls.Add(this.lbPostAlarmSeconds);
            this.panelOnEvent.Controls.Add(this.lbPostAlarm);
            this.panelOnEvent.Controls.Add(this.ComboPostAlarmSeconds);
            this.panelOnEvent.Controls.Add(this.lbPreAlarmSeconds);
            this.panelOnEvent.Controls.Add(this.ComboPreAlarmSeconds);
            this.panelOnEvent.Controls.Add(this.lbPreAlarmFps);
            this.panelOnEvent.Controls.Add(this.lbPreAlarm);
            this.panelOnEvent.Controls.Add(this.ComboPreAlarmFps);
            this.panelOnEvent.Controls.Add(this.lbEvent2ImgSec);
            this.panelOnEvent.Controls.Add(this.ComboEventFps2);
            this.panelOnEvent.Controls.Add(this.lbOnEvent2);
            this.panelOnEvent.Location = new System.Drawing.Point(6, 22);
            this.panelOnEvent.Name = "panelOnEvent";
            this.panelOnEvent.Size = new System.Drawing.Size(456, 105);
            this.panelOnEvent.TabIndex = 0;
            // 
            // panelAlign2
            // 
            this.panelAlign2.Location = new System.Drawing.Point(389, 16);
            this.panelAlign2.Name = "panelAlign2";
            this.panelAlign2.Size = new System.Drawing.Size(62, 21);
            this.panelAlign2.TabIndex = 12;
            // 
            // panelAlign1
            // 
            this.panelAlign1.Location = new System.Drawing.Point(320, 13);
            this.panelAlign1.Name = "panelAlign1";
            this.panelAlign1.Size = new System.Drawing.Size(58, 24);
            this.panelAlign1.TabIndex = 11;
            // 
            // lbPostAlarmSeconds
            // 
            this.lbPostAlarmSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPostAlarmSeconds.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPostAlarmSeconds.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbPostAlarmSeconds.ForeColor = System.Drawing.Color.White;
            this.lbPostAlarmSeconds.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPostAlarmSeconds.Highlighted = false;
            this.lbPostAlarmSeconds.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPostAlarmSeconds.HotTracked = false;
            this.lbPostAlarmSeconds.Location = new System.Drawing.Point(189, 76);
            this.lbPostAlarmSeconds.Margin = new System.Windows.Forms.Padding(4);
            this.lbPostAlarmSeconds.Name = "lbPostAlarmSeconds";
            this.lbPostAlarmSeconds.Size = new System.Drawing.Size(114, 22);
            this.lbPostAlarmSeconds.TabIndex = 10;
            this.lbPostAlarmSeconds.Tag = "LB_SECONDS";
            this.lbPostAlarmSeconds.Text = "Seconds";
            // 
            // lbPostAlarm
            // 
            this.lbPostAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPostAlarm.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPostAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbPostAlarm.ForeColor = System.Drawing.Color.White;
            this.lbPostAlarm.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPostAlarm.Highlighted = false;
            this.lbPostAlarm.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPostAlarm.HotTracked = false;
            this.lbPostAlarm.Location = new System.Drawing.Point(13, 76);
            this.lbPostAlarm.Margin = new System.Windows.Forms.Padding(4);
            this.lbPostAlarm.Name = "lbPostAlarm";
            this.lbPostAlarm.Size = new System.Drawing.Size(103, 22);
            this.lbPostAlarm.TabIndex = 9;
            this.lbPostAlarm.Tag = "LB_POST_ALARM";
            this.lbPostAlarm.Text = "Post-Alarm:";
            // 
            // ComboPostAlarmSeconds
            // 
            this.ComboPostAlarmSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboPostAlarmSeconds.CheckBoxMode = false;
            this.ComboPostAlarmSeconds.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboPostAlarmSeconds.ForeColor = System.Drawing.Color.White;
            this.ComboPostAlarmSeconds.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboPostAlarmSeconds.Highlighted = false;
            this.ComboPostAlarmSeconds.ImageList = null;
            this.ComboPostAlarmSeconds.Location = new System.Drawing.Point(122, 73);
            this.ComboPostAlarmSeconds.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboPostAlarmSeconds.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboPostAlarmSeconds.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboPostAlarmSeconds.Name = "ComboPostAlarmSeconds";
            this.ComboPostAlarmSeconds.NoneString = "None";
            this.ComboPostAlarmSeconds.SelectedIndex = -1;
            this.ComboPostAlarmSeconds.Size = new System.Drawing.Size(58, 24);
            this.ComboPostAlarmSeconds.TabIndex = 8;
            this.ComboPostAlarmSeconds.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbPreAlarmSeconds
            // 
            this.lbPreAlarmSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPreAlarmSeconds.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPreAlarmSeconds.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbPreAlarmSeconds.ForeColor = System.Drawing.Color.White;
            this.lbPreAlarmSeconds.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPreAlarmSeconds.Highlighted = false;
            this.lbPreAlarmSeconds.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPreAlarmSeconds.HotTracked = false;
            this.lbPreAlarmSeconds.Location = new System.Drawing.Point(386, 46);
            this.lbPreAlarmSeconds.Margin = new System.Windows.Forms.Padding(4);
            this.lbPreAlarmSeconds.Name = "lbPreAlarmSeconds";
            this.lbPreAlarmSeconds.Size = new System.Drawing.Size(65, 22);
            this.lbPreAlarmSeconds.TabIndex = 7;
            this.lbPreAlarmSeconds.Tag = "LB_SECONDS";
            this.lbPreAlarmSeconds.Text = "Seconds";
            // 
            // ComboPreAlarmSeconds
            // 
            this.ComboPreAlarmSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboPreAlarmSeconds.CheckBoxMode = false;
            this.ComboPreAlarmSeconds.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboPreAlarmSeconds.ForeColor = System.Drawing.Color.White;
            this.ComboPreAlarmSeconds.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboPreAlarmSeconds.Highlighted = false;
            this.ComboPreAlarmSeconds.ImageList = null;
            this.ComboPreAlarmSeconds.Location = new System.Drawing.Point(320, 43);
            this.ComboPreAlarmSeconds.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboPreAlarmSeconds.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboPreAlarmSeconds.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboPreAlarmSeconds.Name = "ComboPreAlarmSeconds";
            this.ComboPreAlarmSeconds.NoneString = "None";
            this.ComboPreAlarmSeconds.SelectedIndex = -1;
            this.ComboPreAlarmSeconds.Size = new System.Drawing.Size(58, 24);
            this.ComboPreAlarmSeconds.TabIndex = 6;
            this.ComboPreAlarmSeconds.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbPreAlarmFps
            // 
            this.lbPreAlarmFps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPreAlarmFps.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPreAlarmFps.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbPreAlarmFps.ForeColor = System.Drawing.Color.White;
            this.lbPreAlarmFps.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPreAlarmFps.Highlighted = false;
            this.lbPreAlarmFps.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPreAlarmFps.HotTracked = false;
            this.lbPreAlarmFps.Location = new System.Drawing.Point(189, 46);
            this.lbPreAlarmFps.Margin = new System.Windows.Forms.Padding(4);
            this.lbPreAlarmFps.Name = "lbPreAlarmFps";
            this.lbPreAlarmFps.Size = new System.Drawing.Size(126, 22);
            this.lbPreAlarmFps.TabIndex = 5;
            this.lbPreAlarmFps.Tag = "LB_IMAGES_SEC_DURING";
            this.lbPreAlarmFps.Text = "Images/sec During";
            // 
            // lbPreAlarm
            // 
            this.lbPreAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPreAlarm.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPreAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbPreAlarm.ForeColor = System.Drawing.Color.White;
            this.lbPreAlarm.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPreAlarm.Highlighted = false;
            this.lbPreAlarm.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPreAlarm.HotTracked = false;
            this.lbPreAlarm.Location = new System.Drawing.Point(13, 46);
            this.lbPreAlarm.Margin = new System.Windows.Forms.Padding(4);
            this.lbPreAlarm.Name = "lbPreAlarm";
            this.lbPreAlarm.Size = new System.Drawing.Size(103, 22);
            this.lbPreAlarm.TabIndex = 4;
            this.lbPreAlarm.Tag = "LB_PRE_ALARM";
            this.lbPreAlarm.Text = "Pre-Alarm:";
            // 
            // ComboPreAlarmFps
            // 
            this.ComboPreAlarmFps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboPreAlarmFps.CheckBoxMode = false;
            this.ComboPreAlarmFps.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboPreAlarmFps.ForeColor = System.Drawing.Color.White;
            this.ComboPreAlarmFps.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboPreAlarmFps.Highlighted = false;
            this.ComboPreAlarmFps.ImageList = null;
            this.ComboPreAlarmFps.Location = new System.Drawing.Point(122, 43);
            this.ComboPreAlarmFps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboPreAlarmFps.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboPreAlarmFps.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboPreAlarmFps.Name = "ComboPreAlarmFps";
            this.ComboPreAlarmFps.NoneString = "None";
            this.ComboPreAlarmFps.SelectedIndex = -1;
            this.ComboPreAlarmFps.Size = new System.Drawing.Size(58, 24);
            this.ComboPreAlarmFps.TabIndex = 3;
            this.ComboPreAlarmFps.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbEvent2ImgSec
            // 
            this.lbEvent2ImgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbEvent2ImgSec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbEvent2ImgSec.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbEvent2ImgSec.ForeColor = System.Drawing.Color.White;
            this.lbEvent2ImgSec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbEvent2ImgSec.Highlighted = false;
            this.lbEvent2ImgSec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbEvent2ImgSec.HotTracked = false;
            this.lbEvent2ImgSec.Location = new System.Drawing.Point(189, 16);
            this.lbEvent2ImgSec.Margin = new System.Windows.Forms.Padding(4);
            this.lbEvent2ImgSec.Name = "lbEvent2ImgSec";
            this.lbEvent2ImgSec.Size = new System.Drawing.Size(114, 22);
            this.lbEvent2ImgSec.TabIndex = 2;
            this.lbEvent2ImgSec.Tag = "LB_IMAGES_SEC";
            this.lbEvent2ImgSec.Text = "Images/sec";
            // 
            // ComboEventFps2
            // 
            this.ComboEventFps2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ComboEventFps2.CheckBoxMode = false;
            this.ComboEventFps2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboEventFps2.ForeColor = System.Drawing.Color.White;
            this.ComboEventFps2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.ComboEventFps2.Highlighted = false;
            this.ComboEventFps2.ImageList = null;
            this.ComboEventFps2.Location = new System.Drawing.Point(122, 13);
            this.ComboEventFps2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComboEventFps2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.ComboEventFps2.MinimumSize = new System.Drawing.Size(40, 24);
            this.ComboEventFps2.Name = "ComboEventFps2";
            this.ComboEventFps2.NoneString = "None";
            this.ComboEventFps2.SelectedIndex = -1;
            this.ComboEventFps2.Size = new System.Drawing.Size(58, 24);
            this.ComboEventFps2.TabIndex = 1;
            this.ComboEventFps2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.ComboEventFps2.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.ComboEventFps2_SelectedIndexChanged);
            // 
            // lbOnEvent2
            // 
            this.lbOnEvent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbOnEvent2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOnEvent2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbOnEvent2.ForeColor = System.Drawing.Color.White;
            this.lbOnEvent2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOnEvent2.Highlighted = false;
            this.lbOnEvent2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOnEvent2.HotTracked = false;
            this.lbOnEvent2.Location = new System.Drawing.Point(13, 16);
            this.lbOnEvent2.Margin = new System.Windows.Forms.Padding(4);
            this.lbOnEvent2.Name = "lbOnEvent2";
            this.lbOnEvent2.Size = new System.Drawing.Size(104, 22);
            this.lbOnEvent2.TabIndex = 0;
            this.lbOnEvent2.Tag = "LB_ON_EVENT";
            this.lbOnEvent2.Text = "On Event:";
            // 
            // rbOptionDisable
            // 
            this.rbOptionDisable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.rbOptionDisable.Checked = true;
            this.rbOptionDisable.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.rbOptionDisable.Location = new System.Drawing.Point(38, 8);
            this.rbOptionDisable.MaximumSize = new System.Drawing.Size(9999, 22);
            this.rbOptionDisable.MinimumSize = new System.Drawing.Size(14, 22);
            this.rbOptionDisable.Name = "rbOptionDisable";
            this.rbOptionDisable.Size = new System.Drawing.Size(312, 22);
            this.rbOptionDisable.TabIndex = 0;
            this.rbOptionDisable.Tag = "BTN_DISABLE_REC";
            this.rbOptionDisable.Text = "Disable Recording";
            this.rbOptionDisable.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionDisable_CheckedChanged);
            // 
            // rbOptionOnEvent
            // 
            this.rbOptionOnEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.rbOptionOnEvent.Checked = true;
            this.rbOptionOnEvent.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.rbOptionOnEvent.Location = new System.Drawing.Point(38, 64);
            this.rbOptionOnEvent.MaximumSize = new System.Drawing.Size(9999, 22);
            this.rbOptionOnEvent.MinimumSize = new System.Drawing.Size(14, 22);
            this.rbOptionOnEvent.Name = "rbOptionOnEvent";
            this.rbOptionOnEvent.Size = new System.Drawing.Size(312, 22);
            this.rbOptionOnEvent.TabIndex = 2;
            this.rbOptionOnEvent.Tag = "BTN_EVENT_REC";
            this.rbOptionOnEvent.Text = "On Event Recording";
            this.rbOptionOnEvent.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionOnEvent_CheckedChanged);
            // 
            // rbOptionContinuous
            // 
            this.rbOptionContinuous.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.rbOptionContinuous.Checked = true;
            this.rbOptionContinuous.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.rbOptionContinuous.Location = new System.Drawing.Point(38, 36);
            this.rbOptionContinuous.MaximumSize = new System.Drawing.Size(9999, 22);
            this.rbOptionContinuous.MinimumSize = new System.Drawing.Size(14, 22);
            this.rbOptionContinuous.Name = "rbOptionContinuous";
            this.rbOptionContinuous.Size = new System.Drawing.Size(312, 22);
            this.rbOptionContinuous.TabIndex = 1;
            this.rbOptionContinuous.Tag = "BTN_CONTINUOUS_REC";
            this.rbOptionContinuous.Text = "Continuous Recording";
            this.rbOptionContinuous.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionContinuous_CheckedChanged);
            // 
            // panelSystem
            // 
            this.panelSystem.Controls.Add(this.ListDrives);
            this.panelSystem.Controls.Add(this.lbRecordingDrives);
            this.panelSystem.Location = new System.Drawing.Point(0, 104);
            this.panelSystem.Name = "panelSystem";
            this.panelSystem.Size = new System.Drawing.Size(845, 250);
            this.panelSystem.TabIndex = 0;
            // 
            // ListDrives
            // 
            this.ListDrives.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ListDrives.CheckBoxMode = true;
            this.ListDrives.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ListDrives.HotItem = -1;
            this.ListDrives.HotTrack = true;
            this.ListDrives.HotTrackKeepFocus = true;
            this.ListDrives.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ListDrives.Location = new System.Drawing.Point(199, 24);
            this.ListDrives.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListDrives.Name = "ListDrives";
            this.ListDrives.PopupMode = false;
            this.ListDrives.RightClickSelectable = false;
            this.ListDrives.SelectedIndex = -1;
            this.ListDrives.Size = new System.Drawing.Size(126, 110);
            this.ListDrives.TabIndex = 0;
            this.ListDrives.TabStop = false;
            // 
            // lbRecordingDrives
            // 
            this.lbRecordingDrives.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbRecordingDrives.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRecordingDrives.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbRecordingDrives.ForeColor = System.Drawing.Color.White;
            this.lbRecordingDrives.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRecordingDrives.Highlighted = false;
            this.lbRecordingDrives.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRecordingDrives.HotTracked = false;
            this.lbRecordingDrives.Location = new System.Drawing.Point(28, 24);
            this.lbRecordingDrives.Margin = new System.Windows.Forms.Padding(4);
            this.lbRecordingDrives.Name = "lbRecordingDrives";
            this.lbRecordingDrives.Size = new System.Drawing.Size(165, 22);
            this.lbRecordingDrives.TabIndex = 1;
            this.lbRecordingDrives.Tag = "LB_RECORDING_DRIVES";
            this.lbRecordingDrives.Text = "Recording Drives:";
            // 
            // BtnDuplicate
            // 
            this.BtnDuplicate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDuplicate.CustomInt1 = 0;
            this.BtnDuplicate.CustomInt2 = 0;
            this.BtnDuplicate.CustomInt3 = 0;
            this.BtnDuplicate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDuplicate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDuplicate.Location = new System.Drawing.Point(125, 378);
            this.BtnDuplicate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDuplicate.Name = "BtnDuplicate";
            this.BtnDuplicate.Size = new System.Drawing.Size(90, 38);
            this.BtnDuplicate.TabIndex = 2;
            this.BtnDuplicate.Tag = "BTN_DUPLICATE";
            this.BtnDuplicate.Text = "Duplicate";
            this.BtnDuplicate.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDuplicate.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDuplicate_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(658, 378);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(753, 378);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(845, 106);
            this.configCameraSelector1.SystemButtonVisible = true;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 5;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Recording";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonSystem += new VstPublicDelegates.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // BtnDefault
            // 
            this.BtnDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDefault.CustomInt1 = 0;
            this.BtnDefault.CustomInt2 = 0;
            this.BtnDefault.CustomInt3 = 0;
            this.BtnDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDefault.Location = new System.Drawing.Point(29, 378);
            this.BtnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(90, 38);
            this.BtnDefault.TabIndex = 6;
            this.BtnDefault.Tag = "BTN_DEFAULT";
            this.BtnDefault.Text = "Default";
            this.BtnDefault.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDefault.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDefault_ButtonClick);
            // 
            // lbRecord
            // 
            this.lbRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbRecord.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRecord.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbRecord.ForeColor = System.Drawing.Color.White;
            this.lbRecord.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRecord.Highlighted = false;
            this.lbRecord.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRecord.HotTracked = false;
            this.lbRecord.Location = new System.Drawing.Point(317, 16);
            this.lbRecord.Margin = new System.Windows.Forms.Padding(4);
            this.lbRecord.Name = "lbRecord";
            this.lbRecord.Size = new System.Drawing.Size(103, 22);
            this.lbRecord.TabIndex = 14;
            this.lbRecord.Tag = "LB_RECORD";
            this.lbRecord.Text = "Record:";
            this.lbRecord.Visible = false;
            // 
            // RecordingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.panelSystem);
            this.Controls.Add(this.BtnDuplicate);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.panelCamera);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "RecordingDlg";
            this.Size = new System.Drawing.Size(932, 815);
            this.Load += new System.EventHandler(this.RecordingDlg_Load);
            this.panelCamera.ResumeLayout(false);
            this.panelNoLicense.ResumeLayout(false);
            this.groupJpegSettings.ResumeLayout(false);
            this.groupJpegSettings.PerformLayout();
            this.groupRecordSettings.ResumeLayout(false);
            this.groupRecordSettings.PerformLayout();
            this.panelContinuous.ResumeLayout(false);
            this.panelOnEvent.ResumeLayout(false);
            this.panelSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
