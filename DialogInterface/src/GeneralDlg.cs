/*
 * Edits one camera's general settings in a Windows Forms panel: camera type, license type, name,
 * brand/model/protocol choice, communication settings and an auto-reset schedule. Most public
 * members forward straight to three child controls: the camera selector strip at the top,
 * camSettingsSelector1 for the brand, model and protocol lists, and commSettingsSelector1 for
 * serial, network and video settings. The Load handler fills every list in a fixed order, sets
 * defaults and marks the panel loaded. After that, EnableControls and
 * ApplyProtocolSelectionChanged run after each change to camera type, protocol selection,
 * connection type or video source, pushing the connection type, protocol id, PTZ flag and embedded
 * mode into the comm settings. EnableAutoResetFields separately gates the reset controls on the
 * camera type and the selected protocol's reset flag. Button presses and selection changes reach
 * the host as events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace DialogInterface
{
  /// <summary>
  /// Summary description for GeneralDlg.
  /// </summary>
	public class GeneralDlg : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// Unit words for the interval list. LoadOemSkin replaces them with translations before
    /// refilling the list.
    /// </summary>
    private string m_sLabelHours  = "Hours";
    private string m_sLabelDays   = "Days";

    /// <summary>
    /// Loads the caption file chosen in LoadOemSkin; each Read call afterwards passes a section
    /// name, a key and the built-in English text for that entry.
    /// </summary>
    private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

    /// <summary>
    /// Caption colour for the communication and reset groups while their area is active; white is
    /// also the ForeColor the designer gives those groups.
    /// </summary>
    private Color m_oEnabledColor    = Color.White;
    /// <summary>
    /// Matches the DisabledForeColor of the designer labels, so disabled group captions and labels
    /// look alike.
    /// </summary>
    private Color m_oDisabledColor   = Color.FromArgb(172, 168, 153);

    /// <summary>
    /// Starts true, like the EmbeddedMode the designer sets on the comm settings; it is passed to
    /// MsgBox and copied into the comm settings by EnableControls.
    /// </summary>
    private bool  m_bEmbeddedMode     = true;

    /// <summary>
    /// Designer container that the labels are created with; Dispose releases it together with them.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Strip at the top of the panel with the camera buttons and the header video area; its
    /// selected camera receives the type chosen in comboCameraType.
    /// </summary>
    private DialogInterface.ConfigCameraSelector configCameraSelector1;

    /// <summary>
    /// Each On* method raises its event only when a handler is attached. Button and selector events
    /// are passed straight through to the host.
    /// </summary>
    public event System.EventHandler ButtonAccept;
    protected virtual void OnButtonAccept(System.EventArgs e)
    {
      if (ButtonAccept != null) ButtonAccept(this, e);
    }

    public event System.EventHandler ButtonCancel;
    protected virtual void OnButtonCancel(System.EventArgs e)
    {
      if (ButtonCancel != null) ButtonCancel(this, e);
    }

    /// <summary>
    /// SimpleEventArgs from the strip are handed to the host unchanged, so whatever the strip puts
    /// in them arrives as is.
    /// </summary>
    public event VstPublicDelegates.SimpleEventHandler ButtonCamera;
    protected virtual void OnButtonCamera(VstPublicDelegates.SimpleEventArgs e)
    {
      if (ButtonCamera != null) ButtonCamera(this, e);
    }

    public event System.EventHandler CaptureTypeChanged;
    protected virtual void OnCaptureTypeChanged(System.EventArgs e)
    {
      if (CaptureTypeChanged != null) CaptureTypeChanged(this, e);
    }

    public event System.EventHandler ButtonAdjust;
    protected virtual void OnButtonAdjust(System.EventArgs e)
    {
      if (ButtonAdjust != null) ButtonAdjust(this, e);
    }

    public event System.EventHandler ButtonConnectCamera;
    protected virtual void OnButtonConnectCamera(System.EventArgs e)
    {
      if (ButtonConnectCamera != null) ButtonConnectCamera(this, e);
    }

    public event VstPublicDelegates.SimpleEventHandler VideoSourceChanged;
    protected virtual void OnVideoSourceChanged(VstPublicDelegates.SimpleEventArgs e)
    {
      if (VideoSourceChanged != null) VideoSourceChanged(this, e);
    }

    public event System.EventHandler ButtonCameraAdvanced;
    protected virtual void OnButtonCameraAdvanced(System.EventArgs e)
    {
      if (ButtonCameraAdvanced != null) ButtonCameraAdvanced(this, e);
    }

    /// <summary>
    /// Created in InitializeComponent. For comboCameraType, comboDailyAutoReset, comboTimeAutoReset
    /// and DualComboTrackingType the code reads selections back by index, so their item order in
    /// Load and LoadOemSkin carries meaning.
    /// </summary>
    private GalraRo.VstGroupBoxV01 groupCamera;
    private GalraRo.VstLabelV02 lbLicenseType;
    private GalraRo.DorrezoComboBoxV03 comboCameraType;
    private GalraRo.VstLabelV02 lbCameraType;
    private GalraRo.VstTextBoxV01 tbCameraName;
    private GalraRo.VstLabelV02 lbCameraName;
    private GalraRo.VstGroupBoxV01 groupCameraCommunication;
    private GalraRo.VstGroupBoxV01 groupCameraReset;
    private GalraRo.DorrezoComboBoxV03 comboDailyAutoReset;
    private GalraRo.VstRadioButtonV01 radioEveryday;
    private GalraRo.VstCheckBoxV01 CheckBoxAutoReset;
    private GalraRo.DorrezoComboBoxV03 comboTimeAutoReset;
    private GalraRo.VstRadioButtonV01 radioAtEvery;
    private GalraRo.VstButtonV03 BtnAccept;
    private GalraRo.VstButtonV03 BtnCancel;
    /// <summary>
    /// Two license lists shown one at a time: list 0 ends with the PTZ tracking item and list 1
    /// with the fixed recognition item. EnableControls chooses which list is shown, and both lists
    /// are kept on the same index.
    /// </summary>
    private DialogInterface.VstDualComboBox DualComboTrackingType;
    /// <summary>
    /// Holds the brand, model and protocol lists for each camera kind and reports the current
    /// selection, including the protocol flags, through GetSelectionCurrent.
    /// </summary>
    private DialogInterface.CamSettingsSelector camSettingsSelector1;
    /// <summary>
    /// Serial, network, stream and video source settings; this panel gives it the connection type,
    /// protocol id, PTZ flag and embedded mode.
    /// </summary>
    private CommSettingsSelector commSettingsSelector1;
    /// <summary>
    /// Stays false until Load runs; EnableControls checks it.
    /// </summary>
    private bool m_bLoaded = false;
		/// <summary>
		/// Builds the controls only; the lists stay empty and m_bLoaded stays false until the Load
		/// event fires.
		/// </summary>
		public GeneralDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    /// <summary>
    /// m_bLoaded is set first so that EnableControls, reached through SetCameraType below, already
    /// acts. The order in which items are added to each list defines the indexes the getters and
    /// setters use, e.g. camera type 0 None, 1 PTZ, 2 Fixed.
    /// </summary>
    private void GeneralDlg_Load(object sender, System.EventArgs e)
    {
      m_bLoaded = true;

      // camera type
      comboCameraType.Clear();
      comboCameraType.AddString("None");  // 0
      comboCameraType.AddString("PTZ");   // 1
      comboCameraType.AddString("Fixed"); // 2

      // Stream profile
      ClearStreamProfileList();

      // tracking type
      DualComboTrackingType.AddString(0, "None");         // 0
      DualComboTrackingType.AddString(0, "Recording Camera");  // 1
      DualComboTrackingType.AddString(0, "PTZ tracking"); // 2
      // The second list repeats items 0 and 1 of the first, so
      // DualComboTrackingType_SelectedIndexChanged can copy an index between the lists without
      // translating it.
      DualComboTrackingType.AddString(1, "None");         // 0
      DualComboTrackingType.AddString(1, "Recording Camera");  // 1
      DualComboTrackingType.AddString(1, "Fixed Camera Object Recognition");  // 2

      // Runs before the brand lists are filled. EnableControls at the end repeats the work once
      // the lists are complete.
      SetCameraType(1);

      // local video source
      ClearLocalVideoSourceList();
      AddLocalVideoSource("Provideo 1");
      AddLocalVideoSource("Provideo 2");
      // Indexes count in the order the sources were added, so 1 picks the second of the two
      // entries just added.
      SetLocalVideoSource(1);

      // network servers
			ClearNetServerList();
			// The second argument is a protocol id: 5 matches "Axis proto" and 2 matches "Panaprot
			// A" in FillTestProtocolInfos.
			AddNetServer("Axis", 5);
			AddNetServer("Panasonic", 2);

      // test protocol lists
      FillTestProtocolInfos();

      // daily auto reset
      comboDailyAutoReset.Clear();
      // Twenty-four entries, one per hour. SetAutoResetDailyHour clamps its input to 0..23, so it
      // can never select past the last entry.
      comboDailyAutoReset.AddString("12:00 AM");   //0
      comboDailyAutoReset.AddString("01:00 AM");   //1
      comboDailyAutoReset.AddString("02:00 AM");   //2
      comboDailyAutoReset.AddString("03:00 AM");   //3
      comboDailyAutoReset.AddString("04:00 AM");   //4
      comboDailyAutoReset.AddString("05:00 AM");   //5
      comboDailyAutoReset.AddString("06:00 AM");   //6
      comboDailyAutoReset.AddString("07:00 AM");   //7
      comboDailyAutoReset.AddString("08:00 AM");   //8
      comboDailyAutoReset.AddString("09:00 AM");   //9
      comboDailyAutoReset.AddString("10:00 AM");   //10
      comboDailyAutoReset.AddString("11:00 AM");   //11
      comboDailyAutoReset.AddString("12:00 PM");   //12
      comboDailyAutoReset.AddString("01:00 PM");   //13
      comboDailyAutoReset.AddString("02:00 PM");   //14
      comboDailyAutoReset.AddString("03:00 PM");   //15
      comboDailyAutoReset.AddString("04:00 PM");   //16
      comboDailyAutoReset.AddString("05:00 PM");   //17
      comboDailyAutoReset.AddString("06:00 PM");   //18
      comboDailyAutoReset.AddString("07:00 PM");   //19
      comboDailyAutoReset.AddString("08:00 PM");   //20
      comboDailyAutoReset.AddString("09:00 PM");   //21
      comboDailyAutoReset.AddString("10:00 PM");   //22
      comboDailyAutoReset.AddString("11:00 PM");   //23
      // Index equals hour, so 2 is 02:00 AM.
      comboDailyAutoReset.SelectedIndex = 2;   //Default 02:00 AM

      // timer auto reset
      FillComboTimeAutoReset();
      // Relies on FillComboTimeAutoReset having just added its ten items; index 2 is the "24
      // Hours" entry.
      comboTimeAutoReset.SelectedIndex = 2;    //Default 24hrs


      // The designer leaves the check box checked and both radios checked. These calls settle the
      // panel on unchecked, every-day mode, 02:00 AM and 24 hours.
      SetAutoResetCheck(false);     // default not checked
      SetAutoResetMode(0);          // 0: everyday, 1: at every
      SetAutoResetDailyHour(2);     // 2:00 AM
      // Lands on the same index 2 selected above, so the earlier assignment is overwritten with
      // the same value.
      SetAutoResetEveryHour(24);    // 24hrs

      // Second pass, now that the brand, model and protocol lists exist, so camSettingsSelector1
      // visibility, the PTZ flags and the protocol id sent to the comm settings reflect the PTZ
      // type chosen earlier.
      EnableControls();
    }

    /// <summary>
    /// Setting this also passes the mode on to the comm settings through EnableControls, once Load
    /// has run. ShowMessageBox uses it as well.
    /// </summary>
    public bool EmbeddedMode
    {
      set
      {
        m_bEmbeddedMode = value;
        // Beyond the mode itself, this recomputes every enable state and pushes the protocol id
        // again.
        EnableControls();
      }
      get
      {
        return m_bEmbeddedMode;
      }
    }
    /// <summary>
    /// The item order is fixed. Set/GetAutoResetEveryHour map indexes 0..9 to 6, 12, 24, 48, 72,
    /// 96, 120, 144, 168 and 336 hours, so "03 Days" at index 4 stands for 72. Callers that need
    /// the selection kept save it and restore it, as LoadOemSkin does.
    /// </summary>
    private void FillComboTimeAutoReset()
    {
      // Emptied first, so repeated calls from LoadOemSkin do not add duplicate items.
      comboTimeAutoReset.Clear();
      // Each caption joins a zero-padded count to the current unit word; before any skin is loaded
      // "24 " + m_sLabelHours gives "24 Hours".
      comboTimeAutoReset.AddString("06 " + m_sLabelHours); // 0
      comboTimeAutoReset.AddString("12 " + m_sLabelHours); // 1
      comboTimeAutoReset.AddString("24 " + m_sLabelHours); // 2
      comboTimeAutoReset.AddString("02 " + m_sLabelDays);  // 3
      comboTimeAutoReset.AddString("03 " + m_sLabelDays);  // 4
      comboTimeAutoReset.AddString("04 " + m_sLabelDays);  // 5
      comboTimeAutoReset.AddString("05 " + m_sLabelDays);  // 6
      comboTimeAutoReset.AddString("06 " + m_sLabelDays);  // 7
      comboTimeAutoReset.AddString("07 " + m_sLabelDays);  // 8
      comboTimeAutoReset.AddString("14 " + m_sLabelDays);  // 9
    }

		private void configCameraSelector1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonCamera(e);
		}

		/// <summary>
		/// ButtonEventArgs is handed on as EventArgs, so a ButtonAccept handler that needs the
		/// button detail has to cast it back; the same holds for Cancel and Advanced.
		/// </summary>
		private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonAccept(e);
		}

		private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			OnButtonCancel(e);
		}

    public IntPtr GetHeaderVideoWnd()
    {
      // Returns the handle the selector strip reports for its video area; this panel does not
      // create or keep that window itself.
      return configCameraSelector1.GetVideoWnd();
    }

    /// <summary>
    /// Icon is narrowed to int for MsgBox, and the embedded flag is passed along with it.
    /// </summary>
    public bool ShowMessageBox(string Title, string Description, long Icon)
    {
      return MsgBox.ShowModal(Title, Description, (int) Icon, this, m_bEmbeddedMode);
    }

    /// <summary>
    /// Replaces the built-in captions with those from General.ini in the Captions folder under
    /// oPath, and passes oPath on to both sub-selectors. List items are refilled in the same order,
    /// so their indexes keep their meaning.
    /// </summary>
    public void LoadOemSkin(string oPath)
    {
      int nLastIndex;

      // When this returns false, nothing on the panel changes and the built-in English texts stay.
      if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
      {
        // dialog strings
        m_oIniFile.LoadOemStringsFromTag(this.Controls);

        // cam settings
        camSettingsSelector1.LoadOemSkin(oPath);

        // comm settings
        commSettingsSelector1.LoadOemSkin(oPath);

        // camera type
        comboCameraType.Clear();
        // Items go in the same order as in Load, so index 0 None, 1 PTZ and 2 Fixed stay valid for
        // GetCameraType and SetCameraType.
        comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_NONE",  "None"));  // 0
        comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_PTZ",   "PTZ"));   // 1
        comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_FIXED", "Fixed")); // 2

        // Reloading captions resets the camera type to PTZ, whatever was selected before.
        comboCameraType.SelectedIndex = 1;

        // tracking type
        DualComboTrackingType.Clear(0);
        // Each list is cleared and refilled with three items, which keeps the cap at 2 in
        // DualComboTrackingType_SelectedIndexChanged correct.
        DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE",    "None"));         // 0
        DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD",  "Recording License"));  // 1
        DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ",     "PTZ Tracking")); // 2
        DualComboTrackingType.Clear(1);
        DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE",    "None"));         // 0
        DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD",  "Recording License"));  // 1
        // Items 0 and 1 use the same keys in both lists, so only the last entry differs between
        // the PTZ and fixed lists.
        DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED",   "Fixed Object Recognition")); // 2

        m_sLabelHours = m_oIniFile.Read("LABELS", "LB_HOURS",  "Hours");
        m_sLabelDays = m_oIniFile.Read("LABELS", "LB_DAYS",  "Days");
        // The unit labels are read first because the refill builds its captions from them. The
        // selection is saved before the refill, and if nothing was selected the 24-hour item
        // (index 2) is chosen.
        nLastIndex = this.comboTimeAutoReset.SelectedIndex;
        FillComboTimeAutoReset();
        if(nLastIndex < 0)
          nLastIndex = 2;
        // A saved index keeps its meaning across the refill: index 5 was "04 Days" before and is
        // the translated "04" days entry afterwards.
        comboTimeAutoReset.SelectedIndex = nLastIndex;
      }
    }

    public void SelectCamera(int nIndex)
    {
      // Selects camera nIndex in the strip. The next EnableControls copies this panel's camera
      // type onto whichever camera the strip then has selected.
      configCameraSelector1.SelectCamera(nIndex);
    }

    public int CameraCount
    {
      set
      {
        // The designer starts the strip at 16 cameras; the value is kept only by
        // configCameraSelector1.
        configCameraSelector1.CameraCount = value;
      }
      get
      {
        return configCameraSelector1.CameraCount;
      }
    }

    public void LockCamera(int nIndex, bool bLocked)
    {
      configCameraSelector1.LockCamera(nIndex, bLocked);
    }

    /// <summary>
    /// Sets the type shown in the selector strip for camera nIndex. The one-argument overload sets
    /// this panel's own combo instead.
    /// </summary>
    public void SetCameraType(int nIndex, int nType)
    {
      configCameraSelector1.SetCameraType(nIndex, nType);
    }

    /// <summary>
    /// EnableControls and EnableAutoResetFields both depend on the camera type, so they run before
    /// the host is told of the change.
    /// </summary>
    private void comboCameraType_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      EnableControls();
      EnableAutoResetFields();
      // Runs after both refreshes, so a CaptureTypeChanged handler sees the enable states and
      // protocol id that match the new type.
      OnCaptureTypeChanged(e);
    }

    /// <summary>
    /// nParam1 names the combo that changed (0 first, 1 second) and nParam2 gives its new index.
    /// The other combo is set to the same item, so a user pick in either one leaves both matching.
    /// </summary>
    private void DualComboTrackingType_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      int nNotfy, nSel;
      nNotfy = (int) e.nParam1;
      nSel = (int) e.nParam2;
      if(nNotfy == 0)
      {
        // index changed on the first combo box
        DualComboTrackingType.SetSelectedItem(1, nSel);
      }
      else
      {
        // The first combo holds three items (0..2), so the index copied into it is capped at 2.
        if(nSel > 2)
          nSel = 2;
        // index changed on the second combo box
        DualComboTrackingType.SetSelectedItem(0, nSel);
      }
    }

		/// <summary>
		/// Any change of this radio's state clears the other radio.
		/// </summary>
		private void radioEveryday_CheckedChanged(object sender, System.EventArgs e)
		{
			radioAtEvery.Checked = false;
		}

		private void radioAtEvery_CheckedChanged(object sender, System.EventArgs e)
		{
			radioEveryday.Checked = false;
		}

    // from CommSettingsSelector
    public int CameraID
    {
      // These properties keep no state of their own; every get and set goes straight to
      // commSettingsSelector1, and the values last only as long as that control keeps them.
      set
      {
        commSettingsSelector1.CameraID = value;
      }
      get
      {
        return commSettingsSelector1.CameraID;
      }
    }

    public int Port
    {
      set
      {
        commSettingsSelector1.Port = value;
      }
      get
      {
        return commSettingsSelector1.Port;
      }
    }

    /// <summary>
    /// Passed through as a plain int with no conversion; what the number denotes is decided by
    /// commSettingsSelector1.
    /// </summary>
    public int BaudRate
    {
      set
      {
        commSettingsSelector1.BaudRate = value;
      }

      get
      {
        return commSettingsSelector1.BaudRate;
      }
    }

    public int DataBits
    {
      set
      {
        commSettingsSelector1.DataBits = value;
      }
      get
      {
        return commSettingsSelector1.DataBits;
      }
    }

    public int Parity
    {
      set
      {
        commSettingsSelector1.Parity = value;
      }
      get
      {
        return commSettingsSelector1.Parity;
      }
    }

    public int StopBits
    {
      set
      {
        commSettingsSelector1.StopBits = value;
      }
      get
      {
        return commSettingsSelector1.StopBits;
      }
    }

    public int FlowControl
    {
      set
      {
        commSettingsSelector1.FlowControl = value;
      }
      get
      {
        return commSettingsSelector1.FlowControl;
      }
    }

    public void ClearLocalVideoSourceList()
    {
      commSettingsSelector1.ClearLocalVideoSourceList();
    }

    public void AddLocalVideoSource(string sName)
    {
      // Sources are indexed in the order they are added; after Load the valid indexes are 0 and 1.
      commSettingsSelector1.AddLocalVideoSource(sName);
    }

    public int GetLocalVideoSource()
    {
      return commSettingsSelector1.GetLocalVideoSource();
    }

    public int SetLocalVideoSource(int nIndex)
    {
      // Returns whatever commSettingsSelector1 reports for the request; this panel does not check
      // the result.
      return commSettingsSelector1.SetLocalVideoSource(nIndex);
    }

    public int GetLocalVideoStandard()
    {
      return commSettingsSelector1.GetLocalVideoStandard();
    }

    public void SetLocalVideoStandard(int nIndex)
    {
      commSettingsSelector1.SetLocalVideoStandard(nIndex);
    }

    public void ClearStreamProfileList()
    {
      commSettingsSelector1.ClearStreamProfileList();
    }

    public void AddStreamProfile(int nProtocolId, string sName)
    {
      // nProtocolId ties a profile to the protocol ids given to AddProtocol and AddNetServer, as
      // FillTestProtocolInfos does with ids 2 and 5.
      commSettingsSelector1.AddStreamProfile(nProtocolId, sName);
    }

    public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
    {
      commSettingsSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
    }

    public void ClearAllStreamProfileDesc()
    {
      commSettingsSelector1.ClearAllStreamProfileDesc();
    }

    public int GetNetCamStreamProfile()
    {
      return commSettingsSelector1.GetNetCamStreamProfile();
    }

    public void SetNetCamStreamProfile(int nIndex)
    {
      commSettingsSelector1.SetNetCamStreamProfile(nIndex);
    }

    public int GetNetCamSubStreamProfile()
    {
      return commSettingsSelector1.GetNetCamSubStreamProfile();
    }

    public void SetNetCamSubStreamProfile(int nIndex)
    {
      commSettingsSelector1.SetNetCamSubStreamProfile(nIndex);
    }

    public int GetNetCamStreamID()
    {
      return commSettingsSelector1.GetNetCamStreamID();
    }

    public void SetNetCamStreamID(int nIndex)
    {
      commSettingsSelector1.SetNetCamStreamID(nIndex);
    }

    public void SetPtzMode(int nMode)
    {
      camSettingsSelector1.SetPtzMode(nMode);
    }

    public int GetPtzModeEx()
    {
      // Reads back the mode that SetPtzMode stores; both methods go to the same
      // camSettingsSelector1 despite the different names.
      return camSettingsSelector1.GetPtzMode();
    }

    /// <summary>
    /// Returns the combo index: 0 None, 1 PTZ, 2 Fixed, or -1 when nothing is selected.
    /// </summary>
    public int GetCameraType()
    {
      return comboCameraType.SelectedIndex;
    }

    public void SetCameraType(int nIndex)
    {
      // EnableControls and EnableAutoResetFields are called directly, so the panel follows the new
      // type even if the combo raises no event when set from code. Before Load EnableControls
      // returns at once, but EnableAutoResetFields still runs. CaptureTypeChanged is not raised
      // from here.
      comboCameraType.SelectedIndex = nIndex;
      EnableControls();
      EnableAutoResetFields();
    }

    public int GetTrackingType()
    {
      // from dual combo box
      int nTrackingType;
      int nCameraType;

      // Only the second combo is read. The first one is kept equal to it by
      // DualComboTrackingType_SelectedIndexChanged and by SetTrackingType.
      nTrackingType = DualComboTrackingType.GetSelectedItem(1);	// from second combo box
      nCameraType = comboCameraType.SelectedIndex;

      // Camera type 1 (PTZ) with license item 2 is reported as 3, so 2 comes back only for item 2
      // on a non-PTZ camera type. SetTrackingType maps both 2 and 3 back to item 2, so in a round
      // trip the camera type decides which of the two is returned.
      if((nCameraType == 1) && (nTrackingType == 2))
      {
        nTrackingType = 3;
      }

      return nTrackingType;
    }

    /// <summary>
    /// Writes the same item to both combos so either one shows the stored license. Values below 0
    /// or above 3 select None.
    /// </summary>
    public void SetTrackingType(int nIndex)
    {
      // to dual combo box
      if(nIndex <= 0)
      {
        DualComboTrackingType.SetSelectedItem(0, 0);
        DualComboTrackingType.SetSelectedItem(1, 0);
      }
      else if(nIndex == 1)
      {
        DualComboTrackingType.SetSelectedItem(0, 1);
        DualComboTrackingType.SetSelectedItem(1, 1);
      }
      else if(nIndex == 2)
      {
        DualComboTrackingType.SetSelectedItem(0, 2);
        DualComboTrackingType.SetSelectedItem(1, 2);
      }
      else if(nIndex == 3)
      {
        // An input of 3 selects the same item as 2; GetTrackingType returns 3 again only while the
        // camera type is PTZ.
        DualComboTrackingType.SetSelectedItem(0, 2);
        DualComboTrackingType.SetSelectedItem(1, 2);
      }
      else
      { 
        DualComboTrackingType.SetSelectedItem(0, 0);
        DualComboTrackingType.SetSelectedItem(1, 0); // set none
      }
    }

    public string CameraName
    {
      set
      {
        // The designer gives tbCameraName a MaxLength of 254; the getter returns the box text as
        // it stands.
        tbCameraName.Text = value;
      }
      get
      {
        return tbCameraName.Text;
      }
    }

		private void CheckBoxAutoReset_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-evaluates the radios and combos, which need the box checked in addition to a PTZ
			// type whose protocol supports reset.
			EnableAutoResetFields();
		}

    public bool GetAutoResetCheck()
    {
      return CheckBoxAutoReset.Checked;
    }

    public void SetAutoResetCheck(bool bChecked)
    {
      // EnableAutoResetFields is called directly, so the dependent fields follow even if the check
      // box raises no event when set from code.
      CheckBoxAutoReset.Checked = bChecked;
      EnableAutoResetFields();
    }
  
		public void GetAutoResetCheck(bool bEnable)
		{
			CheckBoxAutoReset.Checked = bEnable;
			EnableAutoResetFields();
		}

    /// <summary>
    /// Any non-zero mode selects the interval radio.
    /// </summary>
    public void SetAutoResetMode(int nMode)
    {
      radioEveryday.Checked = (nMode == 0) ? true : false;
      // radioAtEvery is assigned last. With the two CheckedChanged handlers clearing the partner
      // on every change, its value is the one left standing: mode 1 ends with every-day unchecked
      // and at-every checked.
      radioAtEvery.Checked = (nMode == 0) ? false : true;
    }

    /// <summary>
    /// Returns 1 whenever the every-day radio is unchecked.
    /// </summary>
    public int GetAutoResetMode()
    {
      if(radioEveryday.Checked)
        return 0;
      else
        return 1;
    }

    // input : 0 - 23 hrs. From 12:00 A.M. ~ 11:00 P.M.
    public void SetAutoResetDailyHour(int nEveryDayHour)
    {
      // Clamps to a valid index, and the index equals the hour of day: -5 gives 0 (12:00 AM) and
      // 30 gives 23 (11:00 PM).
      if(nEveryDayHour <= 0)
        nEveryDayHour = 0;
      else if(nEveryDayHour >= 23)
        nEveryDayHour = 23;

      comboDailyAutoReset.SelectedIndex = nEveryDayHour;
    }

    // input : 0 - 23 hrs. From 12:00 A.M. ~ 11:00 P.M.
    // return : 0 - 23 hrs integer
    public int GetAutoResetDailyHour()
    {
      // remember, 12:00 AM = 0 to 11:00 PM = 23
      return comboDailyAutoReset.SelectedIndex;
    }

    // input : 6, 12, 24, 48, 72, 96, 120, 144, 168, 336
    public void SetAutoResetEveryHour(int nAtEveryHours)
    {
      // Rounds up to the next listed interval. For example, 30 hours selects index 3 (48 hours), 0
      // or a negative value selects 6 hours, and anything over 168 selects index 9 (336 hours).
      if(nAtEveryHours <= 6)
        comboTimeAutoReset.SelectedIndex = 0;
      else if(nAtEveryHours <= 12)
        comboTimeAutoReset.SelectedIndex = 1;
      else if(nAtEveryHours <= 24)
        comboTimeAutoReset.SelectedIndex = 2;
      else if(nAtEveryHours <= 48)
        comboTimeAutoReset.SelectedIndex = 3;
      else if(nAtEveryHours <= 72)
        comboTimeAutoReset.SelectedIndex = 4;
      else if(nAtEveryHours <= 96)
        comboTimeAutoReset.SelectedIndex = 5;
      else if(nAtEveryHours <= 120)
        comboTimeAutoReset.SelectedIndex = 6;
      else if(nAtEveryHours <= 144)
        comboTimeAutoReset.SelectedIndex = 7;
      else if(nAtEveryHours <= 168)
        comboTimeAutoReset.SelectedIndex = 8;
      else
        comboTimeAutoReset.SelectedIndex = 9;
    }

    // return value: 6, 12, 24, 48, 72, 96, 120, 144, 168, 336
    public int GetAutoResetEveryHour()
    {
      // 24 is returned when nothing is selected (index -1) or when the index falls outside 0..9.
      int nHours = 24;
      // A value set through SetAutoResetEveryHour that is not in the list reads back rounded up:
      // setting 30 hours returns 48.
      int nSel = comboTimeAutoReset.SelectedIndex;

      switch(nSel)
      {
        case 0:
          nHours = 6;
          break;
        case 1:
          nHours = 12;
          break;
        case 2:
          nHours = 24;
          break;
        case 3:
          nHours = 48;
          break;
        case 4:
          nHours = 72;
          break;
        case 5:
          nHours = 96;
          break;
        case 6:
          nHours = 120;
          break;
        case 7:
          nHours = 144;
          break;
        case 8:
          nHours = 168;
          break;
        case 9:
          nHours = 336;
          break;
      }

      return nHours;
    }

    public string NetworkAddress 
    {
      set
      {
        // Forwarded like the serial settings; the starting values from the designer are what the
        // host reads until it sets its own.
        commSettingsSelector1.NetworkAddress = value;
      }
      get
      {
        return commSettingsSelector1.NetworkAddress;
      }
    }

    public int NetworkPort
    {
      set
      {
        commSettingsSelector1.NetworkPort = value;
      }
      get
      {
        return commSettingsSelector1.NetworkPort;
      }
    }

    public int NetworkDataPort
    {
      set
      {
        commSettingsSelector1.NetworkDataPort = value;
      }
      get
      {
        return commSettingsSelector1.NetworkDataPort;
      }
    }

    public string NetworkUsername
    {
      set
      {
        commSettingsSelector1.NetworkUsername = value;
      }
      get
      {
        return commSettingsSelector1.NetworkUsername;
      }
    }

    public string NetworkPassword
    {
      set
      {
        commSettingsSelector1.NetworkPassword = value;
      }
      get
      {
        return commSettingsSelector1.NetworkPassword;
      }
    }

		public string RtspUrl
		{
			set
			{
				commSettingsSelector1.RtspUrl = value;
			}
			get
			{
				return commSettingsSelector1.RtspUrl;
			}
		}

		public string RtspSubUrl
		{
			set
			{
				commSettingsSelector1.RtspSubUrl = value;
			}
			get
			{
				return commSettingsSelector1.RtspSubUrl;
			}
		}

		public bool RtspUseSubStream
		{
			set
			{
				commSettingsSelector1.RtspUseSubStream = value;
			}
			get
			{
				return commSettingsSelector1.RtspUseSubStream;
			}
		}

    public void BeginAddBrand()
    {
      // Brands, models and protocols are each built inside a Begin, Add and Done sequence on
      // camSettingsSelector1; FillTestProtocolInfos builds brands first, then models, then
      // protocols.
      camSettingsSelector1.BeginAddBrand();
    }

    public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
    {
      camSettingsSelector1.AddBrand(nBrandId, sName, bNetworkCam, bPtzCam, bFixedCam);
    }

    public void DoneAddBrand(bool bSort)
    {
      // bSort is passed on unchanged; Load passes true.
      camSettingsSelector1.DoneAddBrand(bSort);
    }

    public void BeginAddModel()
    {
      camSettingsSelector1.BeginAddModel();
    }

    public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
    {
      // nBrandId links the model to a brand id given to AddBrand; the PTZ and fixed flags choose
      // which camera kind lists the model appears in.
      camSettingsSelector1.AddModel(nBrandId, nModelId, sName, bPtzCam, bFixedCam);
    }

    public void DoneAddModel()
    {
      camSettingsSelector1.DoneAddModel();
    }

    public void BeginAddProtocol()
    {
      camSettingsSelector1.BeginAddProtocol();
    }        

    public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous, bool bPtzCam, bool bFixedCam)
    {
      // The flags are stored with the protocol. bSupportCameraReset later comes back through
      // GetSelectionCurrent and decides whether the auto-reset fields can be enabled.
      camSettingsSelector1.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous, bPtzCam, bFixedCam);
    }

    public void DoneAddProtocol()
    {
      camSettingsSelector1.DoneAddProtocol();
    }

    /// <summary>
    /// Sample brand, model and protocol data. A brand or model id appears once per camera kind,
    /// e.g. Axis (5) once with the PTZ flag and once with the fixed flag, so each kind gets its own
    /// entry. Models are keyed by brand id, protocols by model id, and stream profiles by protocol
    /// id (2 and 5 here).
    /// </summary>
    private void FillTestProtocolInfos()
    {
      BeginAddBrand();
      // The three flags are network, PTZ and fixed in AddBrand's order, so brand 0 is an analog
      // PTZ entry and brand 2 a network PTZ entry.
      AddBrand(0, "Generic (Analog)", false,  true,  false);
      AddBrand(1, "Pelco",            false,  true,  false);
      AddBrand(2, "Panasonic",        true,   true,  false);
      AddBrand(3, "Elmo",             false,  true,  false);
      AddBrand(4, "Sony",             false,  true,  false);
      AddBrand(5, "Axis",             true,   true,  false);
      AddBrand(5, "Axis",             true,   false, true);
      AddBrand(4, "Sony",             false,  false, true);
      DoneAddBrand(true);

      BeginAddModel();
      // First argument is the brand id, second the model id that AddProtocol uses as its first
      // argument; brand 2 gets models 3, 5, 4 and 6 in that call order.
      AddModel(2, 3, "Panamodel A",    true, false);
      AddModel(2, 5, "Panamodel C",    true, false);
      AddModel(2, 4, "Panamodel B",    true, false);
      AddModel(2, 6, "Panamodel D",    true, false);
      AddModel(1, 0, "Spectra III v1.13", true, false);
      AddModel(1, 1, "Spectra III v1.1",  true, false);
      AddModel(1, 2, "Spectra III v1.2",  true, false);
      AddModel(4, 7, "Sony Comm Z",       true, false);
      AddModel(4, 8, "Sony Comm Y",       true, false);
      AddModel(4, 9, "Sony Comm X",       true, false);
      AddModel(4, 7, "Sony Comm Z",       false, true);
      AddModel(4, 8, "Sony Comm Y",       false, true);
      AddModel(5, 10, "AXa",              true, false);
      AddModel(5, 11, "AXb",              true, false);
      AddModel(5, 10, "AXa",              false, true);
      AddModel(5, 11, "AXb",              false, true);
      DoneAddModel();

      BeginAddProtocol();
      // Arguments are model id, protocol id, name, absolute, relative, unidirectional absolute,
      // camera reset, asynchronous, PTZ, fixed. Model 0 thus gets protocols 0 and 1, both PTZ, and
      // both support reset.
      AddProtocol(0, 0, "Pelco D",            true,  true,  true,  true, false, true,   false);
      AddProtocol(0, 1, "Pelco P",            true,  true,  true,  false, false,  true,  false);

      //Pelco models
      AddProtocol(1, 0, "Pelco D",            true,  true,  false, false, false, true,  false);

      // A protocol id may be listed under several models: protocol 0 appears for models 0, 1 and
      // 2, each with its own flags.
      AddProtocol(2, 0, "Pelco D",            true,  false,  false, false, false, true,  false);
      AddProtocol(2, 1, "Pelco P",            false,  true,  false, false, false, true,  false);
      AddProtocol(3, 2, "Panaprot A",         true,  true,  false, false, false, true,  false);
      AddProtocol(4, 3, "Panaprot B",         true,  true,  false, false, false, true,  false);

      //Panasonic models
      AddProtocol(5, 2, "Panaprot A",         true,  true,  false, false, false, true, false);
      AddProtocol(6, 3, "Panaprot B",         true,  true,  false, false, false, true, false);

      //Sony models
      AddProtocol(9, 4, "Ipela",              false, true, false, true, false, true, false);

      // Model 9 and protocol 4 again, with the fixed flag instead of PTZ, so the protocol is
      // listed for the fixed kind as well.
      AddProtocol(9, 4, "Ipela",              false, true, false, true, false, false, true);

			AddProtocol(10, 5, "Axis proto",              false, true, false, true, false, true, false);
			AddProtocol(11, 5, "Axis proto",              false, true, false, true, false, true, false);

      AddProtocol(10, 5, "Axis proto",              false, true, false, true, false, false, true);
			AddProtocol(11, 5, "Axis proto",              false, true, false, true, false, false, true);
			DoneAddProtocol();

			//Stream profiles
			AddStreamProfile(2, "MJPEG");
			// Protocol 5 gets three profiles and protocol 2 gets one; no other protocol receives
			// profiles here.
			AddStreamProfile(5, "MJPEG");
			AddStreamProfile(5, "MP4 A");
			AddStreamProfile(5, "MP4 B");
    }    

    /// <summary>
    /// The comm settings are updated before the reset fields and before the host event, so a
    /// CaptureTypeChanged handler sees the new protocol id.
    /// </summary>
    private void camSettingsSelector1_SelectionChanged(object sender, System.EventArgs e)
    {
      ApplyProtocolSelectionChanged();
      EnableAutoResetFields();
      OnCaptureTypeChanged(e);
    }
    /// <summary>
    /// Does nothing until Load has run, because callers such as the EmbeddedMode setter may run
    /// before the lists it reads are filled. Camera type 0 (None) hides the brand selector and
    /// disables the name, license and communication areas. Types 1 and 2 enable them.
    /// </summary>
    private void EnableControls()
    {
      // if not loaded, return.
      if(m_bLoaded == false)
        return;

      int nCameraType;

      // Pushed on every call, which is how the EmbeddedMode setter reaches the comm settings.
      commSettingsSelector1.EmbeddedMode = this.m_bEmbeddedMode;
      // SelectedIndex is -1 when nothing is selected, which takes the else branch just like None.
      nCameraType = comboCameraType.SelectedIndex;      
      // Copies the chosen type into the selector strip for the currently selected camera, so the
      // strip follows this combo.
      configCameraSelector1.SetCameraType(configCameraSelector1.GetSelectedCamera(), nCameraType);
      if(nCameraType > 0)
      {
        // enable controls
        bool bPtzCam;
        bool bFixedCam;

			  camSettingsSelector1.Visible = true;
        bPtzCam = (nCameraType == 1) ? true : false;
        bFixedCam = (nCameraType == 2) ? true : false;
			  // Both selectors get the same PTZ flag below, so a fixed camera sets it false on
			  // each of them.
			  camSettingsSelector1.PtzCamera = bPtzCam;

        tbCameraName.Enabled = true;
        DualComboTrackingType.Enable(0, true);
        DualComboTrackingType.Enable(1, true);

        // A fixed camera shows the second license combo, which has the fixed-recognition item. Any
        // other type shows the first combo, which has PTZ tracking.
        if(bFixedCam)
          DualComboTrackingType.SelectCombo(1);
        else
         DualComboTrackingType.SelectCombo(0);
        
        lbLicenseType.Enabled = true;
        lbCameraName.Enabled = true;		  
        groupCameraCommunication.ForeColor = m_oEnabledColor;

			commSettingsSelector1.PtzCamera = bPtzCam;
        commSettingsSelector1.Enabled = true;

        // areas are dependant on more than one selection
        ApplyProtocolSelectionChanged();
      }
      else
      {
        // disable controls
        camSettingsSelector1.Visible = false;
        camSettingsSelector1.PtzCamera = false;

        tbCameraName.Enabled = false;
        DualComboTrackingType.Enable(0, false);
        DualComboTrackingType.Enable(1, false);
        // With no camera the first list is shown, the same one a PTZ type uses.
        DualComboTrackingType.SelectCombo(0);

        commSettingsSelector1.PtzCamera = false;
        commSettingsSelector1.Enabled = false;

        lbLicenseType.Enabled = false;
        lbCameraName.Enabled = false;
        // Only the group caption is recoloured; the group stays enabled while
        // commSettingsSelector1 inside it is disabled.
        groupCameraCommunication.ForeColor = m_oDisabledColor;

        // Runs even with no camera so the comm settings still receive the connection type and
        // protocol id.
        ApplyProtocolSelectionChanged();
      }
    }

		/// <summary>
		/// Pushes the current connection type and protocol id from the camera selector into the
		/// comm settings. It is called after every change that can alter either value: camera type,
		/// brand/model/protocol selection, connection type and video source.
		/// </summary>
		private void ApplyProtocolSelectionChanged()
		{
			// Only nCamType and nPrIndex are used here; the others exist because
			// GetSelectionCurrent fills all ten values by ref.
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			// In this call bAsynchronous comes before bSupportCameraReset, the reverse of the
			// order in AddProtocol's parameter list. Keep that order when editing the call here
			// and in the copies below.
			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

      // With connection type 2 and net server index 1 selected, protocol id 21 replaces the
      // protocol from the camera selection before it reaches the comm settings. The result depends
      // on GetNetServer, so any change there has to be followed by a call to this method.
      if((nCamType == 2) && (commSettingsSelector1.GetNetServer() == 1))
        nPrIndex = 21;

			// Both values are pushed on every call, even when neither has changed.
			commSettingsSelector1.ConnectionType = nCamType;
			commSettingsSelector1.SetProtocolId(nPrIndex);
		}

    private void EnableAutoResetFields()
    {
			// The whole selection is read only to obtain the reset flag of the current protocol.
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

      // bSupportCameraReset belongs to the protocol currently selected in the camera selector.
      EnableAutoResetFields2(bSupportCameraReset);
    }

    private void EnableAutoResetFields2(bool bSupportReset)
    {
			bool bPtzCamSelected = false;

      // SelectedIndex 1 is PTZ; None, Fixed and -1 all leave the reset area disabled whatever the
      // protocol supports.
      if(comboCameraType.SelectedIndex == 1)
        bPtzCamSelected = true;

      // The check box is usable only for a PTZ camera type whose protocol supports camera reset.
      // The mode radios and both combos also need the box checked. The group caption colour
      // ignores the check, so it shows whether reset is available at all.
      CheckBoxAutoReset.Enabled = (bPtzCamSelected) ? bSupportReset : false;
      // Worked case: PTZ type, a protocol with reset support, box unchecked. The box is enabled,
      // the radios and both combos are disabled, and the caption is white. Checking the box then
      // enables all four.
      bool bEnable2 = (bPtzCamSelected && CheckBoxAutoReset.Checked) ? bSupportReset : false;
      radioEveryday.Enabled = bEnable2;
      radioAtEvery.Enabled = bEnable2;
      comboDailyAutoReset.Enabled = bEnable2;
      comboTimeAutoReset.Enabled = bEnable2;

      if(bPtzCamSelected && bSupportReset)
        groupCameraReset.ForeColor = m_oEnabledColor;
      else
        groupCameraReset.ForeColor = m_oDisabledColor;
    }

		public int GetBrandCurrent()
		{
			// Reads all ten values from GetSelectionCurrent and returns only the brand index;
			// GetModelCurrent and GetProtocolCurrent follow the same pattern.
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

			return nBrIndex;
		}

		public int GetBrandPtzNetwork()
		{
			// Each kind-specific getter forwards to the matching getter on camSettingsSelector1;
			// SetCamera writes the same twelve values.
			return camSettingsSelector1.GetBrandPtzNetwork();
		}

		public int GetBrandPtzAnalog()
		{
			return camSettingsSelector1.GetBrandPtzAnalog();
		}

		public int GetBrandFixedNetwork()
		{
			return camSettingsSelector1.GetBrandFixedNetwork();
		}

		public int GetBrandFixedAnalog()
		{
			return camSettingsSelector1.GetBrandFixedAnalog();
		}

		public int GetModelPtzNetwork()
		{
			return camSettingsSelector1.GetModelPtzNetwork();
		}

		public int GetModelPtzAnalog()
		{
			return camSettingsSelector1.GetModelPtzAnalog();
		}

		public int GetModelFixedNetwork()
		{
			return camSettingsSelector1.GetModelFixedNetwork();
		}

		public int GetModelFixedAnalog()
		{
			return camSettingsSelector1.GetModelFixedAnalog();
		}

		public int GetProtocolPtzNetwork()
		{
			return camSettingsSelector1.GetProtocolPtzNetwork();
		}

		public int GetProtocolPtzAnalog()
		{
			return camSettingsSelector1.GetProtocolPtzAnalog();
		}

		public int GetProtocolFixedNetwork()
		{
			return camSettingsSelector1.GetProtocolFixedNetwork();
		}

		public int GetProtocolFixedAnalog()
		{
			return camSettingsSelector1.GetProtocolFixedAnalog();
		}

		/// <summary>
		/// Each camera kind (PTZ or fixed, network or analog) keeps its own brand, model and
		/// protocol choice. Brands are selected before models and models before protocols, matching
		/// how models are added per brand id and protocols per model id. Afterwards the comm
		/// settings and reset fields are refreshed from the new selection.
		/// </summary>
		public void SetCamera(int nBrandIdPtzNetwork,
								int nModelIdPtzNetwork,
								int nProtocolIdPtzNetwork,
                int nBrandIdPtzAnalog,
								int nModelIdPtzAnalog,
								int nProtocolIdPtzAnalog,
								int nBrandIdFixedNetwork,
								int nModelIdFixedNetwork,
								int nProtocolIdFixedNetwork,
								int nBrandIdFixedAnalog,
								int nModelIdFixedAnalog,
								int nProtocolIdFixedAnalog)
		{
      camSettingsSelector1.SelectBrandByIdPtzNetwork(nBrandIdPtzNetwork);
      camSettingsSelector1.SelectBrandByIdPtzAnalog(nBrandIdPtzAnalog);
			
      camSettingsSelector1.SelectModelByIdPtzNetwork(nModelIdPtzNetwork);
			camSettingsSelector1.SelectModelByIdPtzAnalog(nModelIdPtzAnalog);

			camSettingsSelector1.SelectProtocolByIdPtzNetwork(nProtocolIdPtzNetwork);
			camSettingsSelector1.SelectProtocolByIdPtzAnalog(nProtocolIdPtzAnalog);

			camSettingsSelector1.SelectBrandByIdFixedNetwork(nBrandIdFixedNetwork);
      camSettingsSelector1.SelectBrandByIdFixedAnalog(nBrandIdFixedAnalog);
      
			camSettingsSelector1.SelectModelByIdFixedNetwork(nModelIdFixedNetwork);
			camSettingsSelector1.SelectModelByIdFixedAnalog(nModelIdFixedAnalog);
      
			camSettingsSelector1.SelectProtocolByIdFixedNetwork(nProtocolIdFixedNetwork);
			camSettingsSelector1.SelectProtocolByIdFixedAnalog(nProtocolIdFixedAnalog);
			
      // Runs once after all twelve selections, so the comm settings and reset fields see the final
      // combination of brand, model and protocol.
      ApplyProtocolSelectionChanged();
      EnableAutoResetFields();
		}

		public void SetRtspProtocolId(int nProtocolId)
		{
			commSettingsSelector1.SetRtspProtocolId(nProtocolId);
		}

		public void SetOnvifProtocolId(int nProtocolId)
		{
			commSettingsSelector1.SetOnvifProtocolId(nProtocolId);
		}

    public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
    {
      commSettingsSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
    }

		public int GetModelCurrent()
		{
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

			return nMdIndex;
		}

		public int GetProtocolCurrent()
		{
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

			return nPrIndex;
		}

		public void ClearNetServerList()
		{
			commSettingsSelector1.ClearNetServerList();
		}

		public void AddNetServer(string sName, int nProtocolId)
		{
			// Servers are indexed in the order added. ApplyProtocolSelectionChanged treats index 1
			// specially under connection type 2, which with Load's list is the second server
			// added.
			commSettingsSelector1.AddNetServer(sName, nProtocolId);
		}

		public int GetNetServer()
		{
			return commSettingsSelector1.GetNetServer();
		}

		public void SetNetServer(int nIndex)
		{
			// Only forwards the index. The protocol id derived from it is refreshed by the next
			// ApplyProtocolSelectionChanged, for example through SetCameraType, SetCamera or the
			// video source event.
			commSettingsSelector1.SetNetServer(nIndex);
		}

		/// <summary>
		/// A new connection type can change the current protocol, so the result is pushed to the
		/// comm settings right away.
		/// </summary>
		public void SetCamConnectionTypePtz(int nConnectionType)
		{
			camSettingsSelector1.SetConnectionTypePtz(nConnectionType);
			ApplyProtocolSelectionChanged();
		}

		public void SetCamConnectionTypeFixed(int nConnectionType)
		{
			camSettingsSelector1.SetConnectionTypeFixed(nConnectionType);
			ApplyProtocolSelectionChanged();
		}

		/// <summary>
		/// Returns the connection type that ApplyProtocolSelectionChanged compares to 2. Each
		/// Get...Current method reads the whole selection and returns one part of it.
		/// </summary>
		public int GetConnectionTypeCurrent()
		{
			int nCamType = 0;
			int nBrIndex = 0;
			int nMdIndex = 0;
			int nPrIndex = 0;
			bool bAllowAbsolute = false;
			bool bAllowRelative = false;
			bool bAllowUnidirAbsolute = false;
			bool bSupportCameraReset = false;
			bool bAsynchronous = false;
      bool bSupportStreamID = false;

			camSettingsSelector1.GetSelectionCurrent(ref nCamType,
													 ref nBrIndex,
													 ref nMdIndex,
													 ref nPrIndex,
													 ref bAllowAbsolute,
													 ref bAllowRelative,
													 ref bAllowUnidirAbsolute,
													 ref bAsynchronous,
													 ref bSupportCameraReset,
                           ref bSupportStreamID);

			// This is the value that ApplyProtocolSelectionChanged passes to commSettingsSelector1
			// as ConnectionType.
			return nCamType;
		}

		public int GetConnectionTypePtz()
		{
			return camSettingsSelector1.GetConnectionTypePtz();
		}

		public int GetConnectionTypeFixed()
		{
			return camSettingsSelector1.GetConnectionTypeFixed();
		}

		public int GetNetServerStreamProfile()
		{
			return commSettingsSelector1.GetNetServerStreamProfile();
		}

		public void SetNetServerStreamProfile(int nIndex)
		{
			commSettingsSelector1.SetNetServerStreamProfile(nIndex);
		}

		public int GetNetServerSubStreamProfile()
		{
			return commSettingsSelector1.GetNetServerSubStreamProfile();
		}

		public void SetNetServerSubStreamProfile(int nIndex)
		{
			commSettingsSelector1.SetNetServerSubStreamProfile(nIndex);
		}

		public int GetNetServerStreamID()
		{
			return commSettingsSelector1.GetNetServerStreamID();
		}

		public void SetNetServerStreamID(int nIndex)
		{
			commSettingsSelector1.SetNetServerStreamID(nIndex);
		}

    private void commSettingsSelector1_ButtonAdjust(object sender, System.EventArgs e)
    {
      OnButtonAdjust(e);
    }

    private void commSettingsSelector1_ButtonConnectCamera(object sender, System.EventArgs e)
    {
      OnButtonConnectCamera(e);
    }

    /// <summary>
    /// ApplyProtocolSelectionChanged reads GetNetServer, so it runs again before the host is
    /// notified.
    /// </summary>
    private void commSettingsSelector1_VideoSourceChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
      ApplyProtocolSelectionChanged();
      OnVideoSourceChanged(e);
    }

		private void camSettingsSelector1_Load(object sender, System.EventArgs e)
		{
		
		}

    /// <summary>
    /// Reapplies the enable state and embedded mode each time the panel is shown or hidden. It does
    /// nothing before Load.
    /// </summary>
    private void GeneralDlg_VisibleChanged(object sender, System.EventArgs e)
    {
      EnableControls();
    }

    private void configCameraSelector1_ButtonAdvanced(object sender, VstPublicDelegates.ButtonEventArgs e)
    {
      OnButtonCameraAdvanced(e);
    }

    /// <summary>
    /// Disposes the designer container only when called with disposing true.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // base.Dispose runs whether disposing is true or false, so the control's own handle is
      // released in both cases.
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer layout: creates every child control, sets positions, colours, fonts and default
    /// captions, and wires the event handlers above. Each caption control carries a Tag key written
    /// in the same style as the keys LoadOemSkin reads. Load and LoadOemSkin later replace the list
    /// contents and override the designer's check box, radio and selection defaults.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.comboCameraType = new GalraRo.DorrezoComboBoxV03();
      this.lbCameraType = new GalraRo.VstLabelV02(this.components);
      this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
      this.lbCameraName = new GalraRo.VstLabelV02(this.components);
      this.BtnAccept = new GalraRo.VstButtonV03();
      this.BtnCancel = new GalraRo.VstButtonV03();
      this.groupCameraCommunication = new GalraRo.VstGroupBoxV01();
      this.commSettingsSelector1 = new DialogInterface.CommSettingsSelector();
      this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
      this.groupCameraReset = new GalraRo.VstGroupBoxV01();
      this.radioAtEvery = new GalraRo.VstRadioButtonV01();
      this.comboDailyAutoReset = new GalraRo.DorrezoComboBoxV03();
      this.radioEveryday = new GalraRo.VstRadioButtonV01();
      this.CheckBoxAutoReset = new GalraRo.VstCheckBoxV01();
      this.comboTimeAutoReset = new GalraRo.DorrezoComboBoxV03();
      this.groupCamera = new GalraRo.VstGroupBoxV01();
      this.camSettingsSelector1 = new DialogInterface.CamSettingsSelector();
      this.DualComboTrackingType = new VstDualComboBox();
      this.tbCameraName = new GalraRo.VstTextBoxV01();
      this.groupCamera.SuspendLayout();
      this.groupCameraCommunication.SuspendLayout();
      this.groupCameraReset.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboCameraType
      // 
      this.comboCameraType.AllString = "All";
      this.comboCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.comboCameraType.CheckBoxMode = false;
      this.comboCameraType.CheckBoxModeRaiseEvent = false;
      this.comboCameraType.CheckBoxShowAll = false;
      this.comboCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboCameraType.ForeColor = System.Drawing.Color.White;
      this.comboCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.comboCameraType.Highlighted = false;
      this.comboCameraType.ImageList = null;
      this.comboCameraType.Location = new System.Drawing.Point(131, 35);
      this.comboCameraType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.comboCameraType.MaximumSize = new System.Drawing.Size(9999, 24);
      this.comboCameraType.MinimumSize = new System.Drawing.Size(40, 24);
      this.comboCameraType.Name = "comboCameraType";
      this.comboCameraType.NoneString = "None";
      this.comboCameraType.SelectedIndex = -1;
      this.comboCameraType.Size = new System.Drawing.Size(245, 24);
      this.comboCameraType.TabIndex = 0;
      this.comboCameraType.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
      this.comboCameraType.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboCameraType_SelectedIndexChanged);
      // 
      // lbCameraType
      // 
      this.lbCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.lbCameraType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
      this.lbCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbCameraType.ForeColor = System.Drawing.Color.White;
      this.lbCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.lbCameraType.Highlighted = false;
      this.lbCameraType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
      this.lbCameraType.HotTracked = false;
      this.lbCameraType.Location = new System.Drawing.Point(19, 38);
      this.lbCameraType.Margin = new System.Windows.Forms.Padding(4);
      this.lbCameraType.Name = "lbCameraType";
      this.lbCameraType.Size = new System.Drawing.Size(110, 22);
      this.lbCameraType.TabIndex = 2;
      this.lbCameraType.Tag = "LB_CAMERA_TYPE";
      this.lbCameraType.Text = "Camera Type:";
      // 
      // lbLicenseType
      // 
      this.lbLicenseType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.lbLicenseType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
      this.lbLicenseType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbLicenseType.ForeColor = System.Drawing.Color.White;
      this.lbLicenseType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.lbLicenseType.Highlighted = false;
      this.lbLicenseType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
      this.lbLicenseType.HotTracked = false;
      this.lbLicenseType.Location = new System.Drawing.Point(19, 68);
      this.lbLicenseType.Margin = new System.Windows.Forms.Padding(4);
      this.lbLicenseType.Name = "lbLicenseType";
      this.lbLicenseType.Size = new System.Drawing.Size(110, 22);
      this.lbLicenseType.TabIndex = 4;
      this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
      this.lbLicenseType.Text = "License Type:";
      // 
      // lbCameraName
      // 
      this.lbCameraName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.lbCameraName.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
      this.lbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbCameraName.ForeColor = System.Drawing.Color.White;
      this.lbCameraName.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.lbCameraName.Highlighted = false;
      this.lbCameraName.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
      this.lbCameraName.HotTracked = false;
      this.lbCameraName.Location = new System.Drawing.Point(19, 98);
      this.lbCameraName.Margin = new System.Windows.Forms.Padding(4);
      this.lbCameraName.Name = "lbCameraName";
      this.lbCameraName.Size = new System.Drawing.Size(110, 22);
      this.lbCameraName.TabIndex = 7;
      this.lbCameraName.Tag = "LB_CAMERA_NAME";
      this.lbCameraName.Text = "Camera Name:";
      // 
      // BtnAccept
      // 
      this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
      this.BtnAccept.CustomInt1 = 0;
      this.BtnAccept.CustomInt2 = 0;
      this.BtnAccept.CustomInt3 = 0;
      this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BtnAccept.FontUseCustom = false;
      this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.BtnAccept.Location = new System.Drawing.Point(612, 499);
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
      this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BtnCancel.FontUseCustom = false;
      this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.BtnCancel.Location = new System.Drawing.Point(707, 499);
      this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(90, 38);
      this.BtnCancel.TabIndex = 4;
      this.BtnCancel.Tag = "BTN_CANCEL";
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
      // 
      // groupCameraCommunication
      // 
      this.groupCameraCommunication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.groupCameraCommunication.CheckBoxMode = false;
      this.groupCameraCommunication.Checked = false;
      this.groupCameraCommunication.Controls.Add(this.commSettingsSelector1);
      this.groupCameraCommunication.ForeColor = System.Drawing.Color.White;
      this.groupCameraCommunication.Location = new System.Drawing.Point(407, 103);
      this.groupCameraCommunication.Name = "groupCameraCommunication";
      this.groupCameraCommunication.RadioButtonMode = false;
      this.groupCameraCommunication.Size = new System.Drawing.Size(390, 290);
      this.groupCameraCommunication.TabIndex = 1;
      this.groupCameraCommunication.TabStop = false;
      this.groupCameraCommunication.Tag = "LB_CAMERA_COMMUNICATION";
      this.groupCameraCommunication.Text = "Camera Communication";
      this.groupCameraCommunication.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // 
      // commSettingsSelector1
      // 
      this.commSettingsSelector1.BaudRate = 4;
      this.commSettingsSelector1.CameraID = 1;
      this.commSettingsSelector1.ConnectionType = 2;
      this.commSettingsSelector1.DataBits = 3;
      this.commSettingsSelector1.EmbeddedMode = true;
      this.commSettingsSelector1.FlowControl = 2;
      this.commSettingsSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.commSettingsSelector1.Location = new System.Drawing.Point(19, 35);
      this.commSettingsSelector1.Name = "commSettingsSelector1";
      this.commSettingsSelector1.NetworkAddress = "192.168.1.25";
      this.commSettingsSelector1.NetworkDataPort = 4000;
      this.commSettingsSelector1.NetworkPassword = "root";
      this.commSettingsSelector1.NetworkPort = 80;
      this.commSettingsSelector1.NetworkUsername = "root";
      this.commSettingsSelector1.Parity = 2;
      this.commSettingsSelector1.Port = 0;
      this.commSettingsSelector1.PtzCamera = true;
      this.commSettingsSelector1.RtspSubUrl = "127.0.0.1";
      this.commSettingsSelector1.RtspUrl = "127.0.0.1";
      this.commSettingsSelector1.RtspUseSubStream = false;
      this.commSettingsSelector1.Size = new System.Drawing.Size(366, 244);
      this.commSettingsSelector1.StopBits = 0;
      this.commSettingsSelector1.TabIndex = 1;
      this.commSettingsSelector1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.commSettingsSelector1_VideoSourceChanged);
      this.commSettingsSelector1.ButtonAdjust += new System.EventHandler(this.commSettingsSelector1_ButtonAdjust);
      this.commSettingsSelector1.ButtonConnectCamera += new System.EventHandler(this.commSettingsSelector1_ButtonConnectCamera);
      // 
      // configCameraSelector1
      // 
      this.configCameraSelector1.AdvancedButtonVisible = true;
      this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.configCameraSelector1.CameraCount = 16;
      this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
      this.configCameraSelector1.Name = "configCameraSelector1";
      this.configCameraSelector1.Size = new System.Drawing.Size(797, 106);
      this.configCameraSelector1.SystemButtonVisible = false;
      this.configCameraSelector1.SystemLabel = "System";
      this.configCameraSelector1.TabIndex = 5;
      this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
      this.configCameraSelector1.Text = "General";
      this.configCameraSelector1.TitleVisible = true;
      this.configCameraSelector1.VideoVisible = true;
      this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
      this.configCameraSelector1.ButtonAdvanced += new VstPublicDelegates.ButtonEventHandler(this.configCameraSelector1_ButtonAdvanced);
      // 
      // groupCameraReset
      // 
      this.groupCameraReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.groupCameraReset.CheckBoxMode = false;
      this.groupCameraReset.Checked = false;
      this.groupCameraReset.Controls.Add(this.radioAtEvery);
      this.groupCameraReset.Controls.Add(this.comboDailyAutoReset);
      this.groupCameraReset.Controls.Add(this.radioEveryday);
      this.groupCameraReset.Controls.Add(this.CheckBoxAutoReset);
      this.groupCameraReset.Controls.Add(this.comboTimeAutoReset);
      this.groupCameraReset.ForeColor = System.Drawing.Color.White;
      this.groupCameraReset.Location = new System.Drawing.Point(13, 402);
      this.groupCameraReset.Name = "groupCameraReset";
      this.groupCameraReset.RadioButtonMode = false;
      this.groupCameraReset.Size = new System.Drawing.Size(387, 134);
      this.groupCameraReset.TabIndex = 2;
      this.groupCameraReset.TabStop = false;
      this.groupCameraReset.Tag = "LB_CAMERA_RESET";
      this.groupCameraReset.Text = "Camera Reset";
      this.groupCameraReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // 
      // radioAtEvery
      // 
      this.radioAtEvery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.radioAtEvery.Checked = true;
      this.radioAtEvery.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioAtEvery.Location = new System.Drawing.Point(48, 97);
      this.radioAtEvery.MaximumSize = new System.Drawing.Size(9999, 22);
      this.radioAtEvery.MinimumSize = new System.Drawing.Size(14, 22);
      this.radioAtEvery.Name = "radioAtEvery";
      this.radioAtEvery.Size = new System.Drawing.Size(117, 22);
      this.radioAtEvery.TabIndex = 7;
      this.radioAtEvery.Tag = "BTN_RADIO_AT_EVERY";
      this.radioAtEvery.Text = "At Every";
      this.radioAtEvery.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAtEvery_CheckedChanged);
      // 
      // comboDailyAutoReset
      // 
      this.comboDailyAutoReset.AllString = "All";
      this.comboDailyAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.comboDailyAutoReset.CheckBoxMode = false;
      this.comboDailyAutoReset.CheckBoxModeRaiseEvent = false;
      this.comboDailyAutoReset.CheckBoxShowAll = false;
      this.comboDailyAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboDailyAutoReset.ForeColor = System.Drawing.Color.White;
      this.comboDailyAutoReset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.comboDailyAutoReset.Highlighted = false;
      this.comboDailyAutoReset.ImageList = null;
      this.comboDailyAutoReset.Location = new System.Drawing.Point(171, 66);
      this.comboDailyAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.comboDailyAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
      this.comboDailyAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
      this.comboDailyAutoReset.Name = "comboDailyAutoReset";
      this.comboDailyAutoReset.NoneString = "None";
      this.comboDailyAutoReset.SelectedIndex = -1;
      this.comboDailyAutoReset.Size = new System.Drawing.Size(134, 24);
      this.comboDailyAutoReset.TabIndex = 6;
      this.comboDailyAutoReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
      // 
      // radioEveryday
      // 
      this.radioEveryday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.radioEveryday.Checked = true;
      this.radioEveryday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioEveryday.Location = new System.Drawing.Point(48, 67);
      this.radioEveryday.MaximumSize = new System.Drawing.Size(9999, 22);
      this.radioEveryday.MinimumSize = new System.Drawing.Size(14, 22);
      this.radioEveryday.Name = "radioEveryday";
      this.radioEveryday.Size = new System.Drawing.Size(117, 22);
      this.radioEveryday.TabIndex = 1;
      this.radioEveryday.Tag = "BTN_RADIO_EVERY_DAY";
      this.radioEveryday.Text = "Every Day At";
      this.radioEveryday.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioEveryday_CheckedChanged);
      // 
      // CheckBoxAutoReset
      // 
      this.CheckBoxAutoReset.Alignment = GalraRo.VstCheckBoxV01.CheckBoxAlignment.SquareBoxAtLeft;
      this.CheckBoxAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.CheckBoxAutoReset.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
      this.CheckBoxAutoReset.Checked = true;
      this.CheckBoxAutoReset.CheckState = System.Windows.Forms.CheckState.Checked;
      this.CheckBoxAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.CheckBoxAutoReset.Highlighted = false;
      this.CheckBoxAutoReset.Location = new System.Drawing.Point(22, 38);
      this.CheckBoxAutoReset.MaximumSize = new System.Drawing.Size(9999, 22);
      this.CheckBoxAutoReset.MinimumSize = new System.Drawing.Size(11, 22);
      this.CheckBoxAutoReset.Name = "CheckBoxAutoReset";
      this.CheckBoxAutoReset.RadioButtonMode = false;
      this.CheckBoxAutoReset.Size = new System.Drawing.Size(255, 22);
      this.CheckBoxAutoReset.TabIndex = 0;
      this.CheckBoxAutoReset.Tag = "BTN_CHECK_AUTO_RESET";
      this.CheckBoxAutoReset.Text = "Auto Reset Camera";
      this.CheckBoxAutoReset.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckBoxAutoReset_CheckedChanged);
      // 
      // comboTimeAutoReset
      // 
      this.comboTimeAutoReset.AllString = "All";
      this.comboTimeAutoReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.comboTimeAutoReset.CheckBoxMode = false;
      this.comboTimeAutoReset.CheckBoxModeRaiseEvent = false;
      this.comboTimeAutoReset.CheckBoxShowAll = false;
      this.comboTimeAutoReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboTimeAutoReset.ForeColor = System.Drawing.Color.White;
      this.comboTimeAutoReset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
      this.comboTimeAutoReset.Highlighted = false;
      this.comboTimeAutoReset.ImageList = null;
      this.comboTimeAutoReset.Location = new System.Drawing.Point(171, 96);
      this.comboTimeAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.comboTimeAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
      this.comboTimeAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
      this.comboTimeAutoReset.Name = "comboTimeAutoReset";
      this.comboTimeAutoReset.NoneString = "None";
      this.comboTimeAutoReset.SelectedIndex = -1;
      this.comboTimeAutoReset.Size = new System.Drawing.Size(134, 24);
      this.comboTimeAutoReset.TabIndex = 8;
      this.comboTimeAutoReset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
      // 
      // groupCamera
      // 
      this.groupCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.groupCamera.CheckBoxMode = false;
      this.groupCamera.Checked = false;
      this.groupCamera.Controls.Add(this.camSettingsSelector1);
      this.groupCamera.Controls.Add(this.DualComboTrackingType);
      this.groupCamera.Controls.Add(this.tbCameraName);
      this.groupCamera.Controls.Add(this.comboCameraType);
      this.groupCamera.Controls.Add(this.lbCameraType);
      this.groupCamera.Controls.Add(this.lbLicenseType);
      this.groupCamera.Controls.Add(this.lbCameraName);
      this.groupCamera.ForeColor = System.Drawing.Color.White;
      this.groupCamera.Location = new System.Drawing.Point(13, 103);
      this.groupCamera.Name = "groupCamera";
      this.groupCamera.RadioButtonMode = false;
      this.groupCamera.Size = new System.Drawing.Size(387, 290);
      this.groupCamera.TabIndex = 0;
      this.groupCamera.TabStop = false;
      this.groupCamera.Tag = "LB_CAMERA";
      this.groupCamera.Text = "Camera";
      this.groupCamera.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // 
      // camSettingsSelector1
      // 
      this.camSettingsSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.camSettingsSelector1.Location = new System.Drawing.Point(19, 125);
      this.camSettingsSelector1.Name = "camSettingsSelector1";
      this.camSettingsSelector1.PtzCamera = true;
      this.camSettingsSelector1.Size = new System.Drawing.Size(362, 152);
      this.camSettingsSelector1.TabIndex = 8;
      this.camSettingsSelector1.SelectionChanged += new System.EventHandler(this.camSettingsSelector1_SelectionChanged);
      this.camSettingsSelector1.Load += new System.EventHandler(this.camSettingsSelector1_Load);
      // 
      // DualComboTrackingType
      // 
      this.DualComboTrackingType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DualComboTrackingType.Location = new System.Drawing.Point(131, 65);
      this.DualComboTrackingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.DualComboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
      this.DualComboTrackingType.Name = "DualComboTrackingType";
      this.DualComboTrackingType.SelectedIndexCur = -1;
      this.DualComboTrackingType.Size = new System.Drawing.Size(245, 24);
      this.DualComboTrackingType.TabIndex = 1;
      this.DualComboTrackingType.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.DualComboTrackingType_SelectedIndexChanged);
      // 
      // tbCameraName
      // 
      this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.tbCameraName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.tbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbCameraName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
      this.tbCameraName.Location = new System.Drawing.Point(131, 95);
      this.tbCameraName.Margin = new System.Windows.Forms.Padding(6);
      this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 23);
      this.tbCameraName.MaxLength = 254;
      this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 23);
      this.tbCameraName.Name = "tbCameraName";
      this.tbCameraName.Padding = new System.Windows.Forms.Padding(6);
      this.tbCameraName.PasswordChar = '\0';
      this.tbCameraName.ReadOnly = false;
      this.tbCameraName.Size = new System.Drawing.Size(244, 23);
      this.tbCameraName.TabIndex = 2;
      this.tbCameraName.Text = "Camera";
      this.tbCameraName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
      // 
      // GeneralDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.groupCamera);
      this.Controls.Add(this.configCameraSelector1);
      this.Controls.Add(this.BtnAccept);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.groupCameraReset);
      this.Controls.Add(this.groupCameraCommunication);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GeneralDlg";
      this.Size = new System.Drawing.Size(818, 560);
      this.Load += new System.EventHandler(this.GeneralDlg_Load);
      this.VisibleChanged += new System.EventHandler(this.GeneralDlg_VisibleChanged);
      this.groupCamera.ResumeLayout(false);
      this.groupCamera.PerformLayout();
      this.groupCameraCommunication.ResumeLayout(false);
      this.groupCameraCommunication.PerformLayout();
      this.groupCameraReset.ResumeLayout(false);
      this.groupCameraReset.PerformLayout();
      this.ResumeLayout(false);

    }

	}
}
