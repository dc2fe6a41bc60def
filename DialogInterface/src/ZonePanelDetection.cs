/*
 * Provides a WinForms panel for editing detection zones on a camera view. It holds a zone list
 * whose fixed first line is the Background, with per-zone tracking priorities and an optional PTZ
 * preset call, plus draw, erase and close buttons, a pattern picker and a PTZ control. Slot i of
 * m_oPriorities belongs to list line i+1. FillPriorities copies the selected line's values into
 * the combos, and every combo change runs RefreshPriorities to copy them back. EnableControls then
 * recomputes visibility and enabled states from the mode fields and the current selection. The
 * host fills the lists and reads values through public methods, and most user actions are raised
 * again as events with zone indexes counted from 0 without the Background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using VstPublicDelegates;

namespace DialogInterface
{
	/// <summary>
	/// Every event below is raised through a protected virtual On method that first checks for
	/// subscribers, so a subclass can override that method to intercept or suppress the event.
	/// </summary>
	public class ZonePanelDetection : UserControl
	{
		public event EventHandler ButtonDraw;
		protected virtual void OnButtonDraw(EventArgs e)
		{
			if (ButtonDraw != null) ButtonDraw(this, e);
		}
		public event EventHandler ButtonErase;
		protected virtual void OnButtonErase(EventArgs e)
		{
			if (ButtonErase != null) ButtonErase(this, e);
		}
		public event EventHandler ButtonCloseZone;
		protected virtual void OnButtonCloseZone(EventArgs e)
		{
			if (ButtonCloseZone != null) ButtonCloseZone(this, e);
		}
		public event EventHandler ButtonClear;
		protected virtual void OnButtonClear(EventArgs e)
		{
			if (ButtonClear != null) ButtonClear(this, e);
		}
		public event EventHandler ButtonPositionning;
		protected virtual void OnButtonPositionning(EventArgs e)
		{
			if (ButtonPositionning != null) ButtonPositionning(this, e);
		}
		public event EventHandler ButtonEdit;
		protected virtual void OnButtonEdit(EventArgs e)
		{
			if (ButtonEdit != null) ButtonEdit(this, e);
		}
		/// <summary>
		/// Raised only by the list's Add button, with the new zone's 0-based index and its
		/// generated name. AddZone does not raise it.
		/// </summary>
		public event StringEventHandler ZoneAdded;
		protected virtual void OnZoneAdded(StringEventArgs e)
		{
			if (ZoneAdded != null) ZoneAdded(this, e);
		}
		/// <summary>
		/// Carries the 0-based index of the removed zone, which is the list line minus 1.
		/// </summary>
		public event SimpleEventHandler ZoneDeleted;
		protected virtual void OnZoneDeleted(SimpleEventArgs e)
		{
			if (ZoneDeleted != null) ZoneDeleted(this, e);
		}
		/// <summary>
		/// Carries the two swapped zones as 0-based indexes.
		/// </summary>
		public event SimpleEventHandler ZoneSwitchOrder;
		protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
		{
			if (ZoneSwitchOrder != null) ZoneSwitchOrder(this, e);
		}
		/// <summary>
		/// The index is the list line minus 1, so selecting the Background line reports -1.
		/// </summary>
		public event SimpleEventHandler ZoneSelected;
		protected virtual void OnZoneSelected(SimpleEventArgs e)
		{
			if (ZoneSelected != null) ZoneSelected(this, e);
		}
		public event EventHandler ButtonPattern;
		protected virtual void OnButtonPattern(EventArgs e)
		{
			if (ButtonPattern != null) ButtonPattern(this, e);
		}
		/// <summary>
		/// The combo's own event arguments are passed on unchanged.
		/// </summary>
		public event SimpleEventHandler PatternChanged;
		protected virtual void OnPatternChanged(SimpleEventArgs e)
		{
			if (PatternChanged != null) PatternChanged(this, e);
		}
		/// <summary>
		/// The four PTZ events below forward ptzControl1's events without changing their arguments.
		/// </summary>
		public event SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(SimpleEventArgs e)
		{
			if (PtzStart != null) PtzStart(this, e);
		}
		public event EventHandler PtzStop;
		protected virtual void OnPtzStop(EventArgs e)
		{
			if (PtzStop != null) PtzStop(this, e);
		}
		public event SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
		{
			if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e);
		}
		public event SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
		{
			if (ZoomSliderChanged != null) ZoomSliderChanged(this, e);
		}
		private GalraRo.VstButtonV03 BtnEdit;
		private GalraRo.VstButtonV03 BtnPtz;
		private GalraRo.VstButtonV03 BtnBullseye;
		private GalraRo.VstLabelV02 lbPriorityZone;
		private GalraRo.DorrezoComboBoxV03 comboPattern;
		private System.Windows.Forms.ImageList imageList1;
		private GalraRo.VstButtonV03 BtnPattern;
		private GalraRo.VstGroupBoxV01 groupPriorities;
		private GalraRo.VstLabelV02 lbPriorityOther;
		private GalraRo.DorrezoComboBoxV03 comboPriorityOther;
		private GalraRo.VstLabelV02 lbPriorityVehicule;
		private GalraRo.VstLabelV02 lbPriorityPerson;
		private GalraRo.DorrezoComboBoxV03 comboPriorityVehicule;
		private GalraRo.DorrezoComboBoxV03 comboPriorityPerson;
		private GalraRo.DorrezoComboBoxV03 comboPriorityZone;
		private GalraRo.PtzControl ptzControl1;
		private System.Windows.Forms.Panel panelEdit;
		private GalraRo.VstButtonV03 BtnClear;
		private GalraRo.VstButtonV03 BtnCloseZone;
		private GalraRo.VstButtonV03 BtnErase;
		private GalraRo.VstButtonV03 BtnDraw;
		private GalraRo.ConfigurableList List1;
		private GalraRo.VstGroupBoxV01 CheckCallPtzPreset;
		private GalraRo.VstLabelV02 lbDuring;
		private GalraRo.DorrezoComboBoxV03 comboDuring;
		private GalraRo.DorrezoComboBoxV03 comboPreset;
		private GalraRo.VstLabelV02 lbPreset;

		/// <summary>
		/// This is the size of m_oPriorities. AddZone accepts up to this many zones, while the
		/// list's Add button stops one earlier.
		/// </summary>
		private const int MAX_ZONE_COUNT = 256;
		/// <summary>
		/// This is the number of priority levels and of entries in each priority combo.
		/// </summary>
		private const int PRIORITY_COUNT = 6;
		/// <summary>
		/// The int fields are combo indexes, not raw values. Priorities run 0 to 5, where 0 is
		/// "High" and 5 is "Disabled". nPresetNo indexes comboPreset. nDuring indexes comboDuring,
		/// where index n shows n+1 seconds.
		/// </summary>
		private struct stPriority // Used for a zone priority
		{
			public int nZone;
			public int nPerson;
			public int nVehicule;
			public int nOther;
			public bool bCallPreset;
			public int nPresetNo;
			public int nDuring;
		};
		/// <summary>
		/// All slots exist from the start. Slots past the last zone keep the new-zone defaults, so
		/// the getters return those values for them.
		/// </summary>
		private stPriority[] m_oPriorities = new stPriority[MAX_ZONE_COUNT];
		/// <summary>
		/// Background priorities are kept apart from m_oPriorities and have no zone priority or
		/// preset. The defaults are Medium, Med/Lo and Low.
		/// </summary>
		private int m_nBkgPriorityPerson = 2;
		private int m_nBkgPriorityVehicule = 3;
		private int m_nBkgPriorityOther = 4;
		/// <summary>
		/// When false, the three mode buttons and ptzControl1 are hidden and editing mode is forced
		/// on.
		/// </summary>
		private bool m_bPtzCam = true;
		/// <summary>
		/// Chooses whether ptzControl1 or panelEdit is shown while a PTZ camera is in use.
		/// </summary>
		private bool m_bEditingMode = false;
		/// <summary>
		/// 0 means neither button is pushed, 1 means Draw and 2 means Erase. Close is enabled only
		/// in states 1 and 2.
		/// </summary>
		private int m_nDrawButton = 0;
		/// <summary>
		/// This keeps setters from refreshing the UI until Load has run.
		/// </summary>
		private bool m_bLoaded = false;

		/// <summary>
		/// LoadOemSkin replaces these captions. m_sOemZone is the prefix of generated zone names
		/// such as "Zone 3".
		/// </summary>
		private string m_sOemZone = "Zone";
		private string m_sOemBackground = "Background";
		private string m_sOemSecond = "sec";
		/// <summary>
		/// Entries are index-matched to the priority combos, so entry 5 is the caption of the
		/// Disabled level.
		/// </summary>
		private string[] m_sOemPriority = new string[PRIORITY_COUNT];
		private Color m_oEnabledColor = Color.White;
		/// <summary>
		/// This matches the DisabledForeColor of the labels. It colours the priorities group
		/// caption when no line is selected.
		/// </summary>
		private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

		/// <summary>
		/// Reads the captions file in LoadOemSkin and applies tagged captions to the child
		/// controls.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public ZonePanelDetection()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Priority names
			m_sOemPriority[0] = "High";
			m_sOemPriority[1] = "Hi/Med";
			m_sOemPriority[2] = "Medium";
			m_sOemPriority[3] = "Med/Lo";
			m_sOemPriority[4] = "Low";
			m_sOemPriority[5] = "Disabled";
			// Attach image list
			List1.ImageList = imageList1;
			// Add background line
			List1.AddLine(m_sOemBackground);
			// Init priorities
			for (int i=0; i<MAX_ZONE_COUNT; i++)
			{
				// These match the defaults in AddZone(string), DeletePriorities and the
				// out-of-range getters. nDuring 3 shows "4 sec".
				m_oPriorities[i].nZone = 2;
				m_oPriorities[i].nPerson = 2;
				m_oPriorities[i].nVehicule = 2;
				m_oPriorities[i].nOther = 3;
				m_oPriorities[i].bCallPreset = false;
				m_oPriorities[i].nPresetNo = 0;
				m_oPriorities[i].nDuring = 3;
			}
			// Comboboxes and lists
			FillComboBoxes();
		}

		/// <summary>
		/// Runs once the control is loaded. From this point the public setters refresh the UI at
		/// once instead of only storing their values.
		/// </summary>
		private void ZonePanelDetection_Load(object sender, EventArgs e)
		{
			// Setters called before Load only store their values, and this pass applies them to
			// the controls.
			m_bLoaded = true;
			panelEdit.Top = ptzControl1.Top;	// Dirty hack because it seems the designer doesn't want to allign the panelEdit correctly
			// Priorities must be in the combos before EnableControls reads comboPriorityZone to
			// decide what is enabled.
			FillPriorities();
			EnableControls();
		}

		/// <summary>
		/// Rebuilds the four priority combos from m_sOemPriority so new captions appear, and puts
		/// each selection back by index.
		/// </summary>
		private void FillComboBoxes()
		{
			// Save current selection
			int nZone = comboPriorityZone.SelectedIndex;
			int nPerson = comboPriorityPerson.SelectedIndex;
			int nVehicule = comboPriorityVehicule.SelectedIndex;
			int nOther = comboPriorityOther.SelectedIndex;
			// Clear and fill again
			comboPriorityZone.Clear();
			comboPriorityPerson.Clear();
			comboPriorityVehicule.Clear();
			comboPriorityOther.Clear();
			for (int nLoop=0; nLoop<PRIORITY_COUNT; nLoop++)
			{
				// Captions are numbered from 1: index 0 shows "1 - High" and index 5 shows "6 -
				// Disabled".
				string sText = (nLoop+1).ToString() + " - " + m_sOemPriority[nLoop];
				comboPriorityZone.AddString(sText);
				comboPriorityPerson.AddString(sText);
				comboPriorityVehicule.AddString(sText);
				comboPriorityOther.AddString(sText);
			}
			// Restore selection
			nZone = GlobalTools.Clamp<int>(nZone,0,PRIORITY_COUNT-1);
			nPerson = GlobalTools.Clamp<int>(nPerson, 0, PRIORITY_COUNT - 1);
			nVehicule = GlobalTools.Clamp<int>(nVehicule, 0, PRIORITY_COUNT - 1);
			nOther = GlobalTools.Clamp<int>(nOther, 0, PRIORITY_COUNT - 1);
			comboPriorityZone.SelectedIndex = nZone;
			comboPriorityPerson.SelectedIndex = nPerson;
			comboPriorityVehicule.SelectedIndex = nVehicule;
			comboPriorityOther.SelectedIndex = nOther;
		}

		/// <summary>
		/// Copies the stored values of the selected line into the combos. A selection of -1 (none)
		/// or a line past the last slot changes nothing.
		/// </summary>
		private void FillPriorities()
		{
			// If no selection exit
			int nIndex = List1.GetSelectedIndex();
			if ( (nIndex < 0) || (nIndex >= MAX_ZONE_COUNT) ) return;
			// Background ?
			if (nIndex == 0)
			{
				// For the Background the zone priority is fixed at index 0.
				comboPriorityZone.SelectedIndex = 0;
				comboPriorityPerson.SelectedIndex = m_nBkgPriorityPerson;
				comboPriorityVehicule.SelectedIndex = m_nBkgPriorityVehicule;
				comboPriorityOther.SelectedIndex = m_nBkgPriorityOther;
			}
			// Not background
			else
			{
				comboPriorityZone.SelectedIndex = m_oPriorities[nIndex-1].nZone;
				comboPriorityPerson.SelectedIndex = m_oPriorities[nIndex-1].nPerson;
				comboPriorityVehicule.SelectedIndex = m_oPriorities[nIndex-1].nVehicule;
				comboPriorityOther.SelectedIndex = m_oPriorities[nIndex-1].nOther;
				CheckCallPtzPreset.Checked = m_oPriorities[nIndex-1].bCallPreset;
				comboPreset.SelectedIndex = m_oPriorities[nIndex-1].nPresetNo;
				comboDuring.SelectedIndex = m_oPriorities[nIndex-1].nDuring;
			}
		}

		/// <summary>
		/// This is the reverse of FillPriorities and is called from every combo and checkbox
		/// handler. A combo with no selection stores its -1 as it is.
		/// </summary>
		private void RefreshPriorities()
		{
			// If no selection exit
			int nIndex = List1.GetSelectedIndex();
			if ( (nIndex < 0) || (nIndex >= MAX_ZONE_COUNT) ) return;
			// Background ?
			if (nIndex == 0)
			{
				m_nBkgPriorityPerson = comboPriorityPerson.SelectedIndex;
				m_nBkgPriorityVehicule = comboPriorityVehicule.SelectedIndex;
				m_nBkgPriorityOther = comboPriorityOther.SelectedIndex;
			}
			// Not background
			else
			{
				// Slot nIndex-1 matches the mapping used in FillPriorities, so values round-trip
				// to the same zone.
				m_oPriorities[nIndex-1].nZone = comboPriorityZone.SelectedIndex;
				m_oPriorities[nIndex-1].nPerson = comboPriorityPerson.SelectedIndex;
				m_oPriorities[nIndex-1].nVehicule = comboPriorityVehicule.SelectedIndex;
				m_oPriorities[nIndex-1].nOther = comboPriorityOther.SelectedIndex;
				m_oPriorities[nIndex-1].bCallPreset = CheckCallPtzPreset.Checked;
				m_oPriorities[nIndex-1].nPresetNo = comboPreset.SelectedIndex;
				m_oPriorities[nIndex-1].nDuring = comboDuring.SelectedIndex;
			}
		}

		/// <summary>
		/// Derives all visibility and enabled states from m_bEditingMode, m_bPtzCam, m_nDrawButton,
		/// the list selection and the zone and preset combos. It reads comboPriorityZone, so the
		/// combos must already hold the selected line's values.
		/// </summary>
		private void EnableControls()
		{
			// Modify buttons head if ptz is visible or not, as well as PTZ control itself
			BtnBullseye.Pushed = (!m_bEditingMode) && ptzControl1.BullseyeMode;
			BtnPtz.Pushed = (!m_bEditingMode) && (!ptzControl1.BullseyeMode);
			BtnEdit.Pushed = m_bEditingMode;
			BtnBullseye.Visible = m_bPtzCam;
			BtnPtz.Visible = m_bPtzCam;
			BtnEdit.Visible = m_bPtzCam;
			// Without PTZ, panelEdit is shown and ptzControl1 hidden whatever m_bEditingMode
			// holds.
			ptzControl1.Visible = (!m_bEditingMode) && m_bPtzCam;
			panelEdit.Visible = m_bEditingMode || (!m_bPtzCam);
			// Without PTZ the mode buttons are hidden, so the edit panel moves up to where they
			// sit.
			if (m_bPtzCam) panelEdit.Top = ptzControl1.Top;	// Dirty hack because it seems the designer doesn't want to allign the panelEdit correctly
			else panelEdit.Top = BtnBullseye.Top;
			// Buttons
			BtnDraw.Pushed = (m_nDrawButton == 1);
			BtnErase.Pushed = (m_nDrawButton == 2);
			BtnCloseZone.Enabled = (m_nDrawButton != 0);
			// Priorities
			bool bZoneSelected = (List1.GetSelectedIndex() >= 0);
			// Index 5 is "Disabled". A disabled zone keeps its other priorities stored, but their
			// controls and the preset controls are greyed out.
			bool bZoneDisabled = (comboPriorityZone.SelectedIndex == 5);
			bool bBackSelected = (List1.GetSelectedIndex() == 0);
			// The Background has no zone priority. Its zone combo stays locked at index 0, and
			// RefreshPriorities never stores it.
			lbPriorityZone.Enabled = bZoneSelected && (!bBackSelected);
			comboPriorityZone.Enabled = bZoneSelected && (!bBackSelected);
			lbPriorityPerson.Enabled = bZoneSelected && (!bZoneDisabled);
			lbPriorityVehicule.Enabled = bZoneSelected && (!bZoneDisabled);
			lbPriorityOther.Enabled = bZoneSelected && (!bZoneDisabled);
			comboPriorityPerson.Enabled = bZoneSelected && (!bZoneDisabled);
			comboPriorityVehicule.Enabled = bZoneSelected && (!bZoneDisabled);
			comboPriorityOther.Enabled = bZoneSelected && (!bZoneDisabled);
			if (bZoneSelected) groupPriorities.ForeColor = m_oEnabledColor;
			else groupPriorities.ForeColor = m_oDisabledColor;
			// Preset
			bool bPresetsExist = comboPreset.GetCount() > 0;
			CheckCallPtzPreset.Enabled = bZoneSelected && bPresetsExist && !bBackSelected && !bZoneDisabled;
			bool bPresetActive = bZoneSelected && bPresetsExist && !bBackSelected && !bZoneDisabled && CheckCallPtzPreset.Checked;
			lbPreset.Enabled = bPresetActive;
			comboPreset.Enabled = bPresetActive;
			lbDuring.Enabled = bPresetActive;
			comboDuring.Enabled = bPresetActive;
		}

		/// <summary>
		/// Reads captions from Captions\Zone.ini under oPath. When SetNewPathAndFileName returns
		/// false, no caption or list changes.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini") == true)
			{
				// Set form captions
				m_oIniFile.LoadOemStringsFromTag(Controls);
				// Load ConfigurableList strings
				List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");
				// Load special strings
				m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");
				m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
				m_sOemPriority[0] = m_oIniFile.Read("LABELS", "LB_PRIORITY1", "High");
				m_sOemPriority[1] = m_oIniFile.Read("LABELS", "LB_PRIORITY2", "Hi/Med");
				m_sOemPriority[2] = m_oIniFile.Read("LABELS", "LB_PRIORITY3", "Medium");
				m_sOemPriority[3] = m_oIniFile.Read("LABELS", "LB_PRIORITY4", "Med/Lo");
				m_sOemPriority[4] = m_oIniFile.Read("LABELS", "LB_PRIORITY5", "Low");
				m_sOemPriority[5] = m_oIniFile.Read("LABELS", "LB_PRIORITY6", "Disabled");
				m_sOemBackground = m_oIniFile.Read("LABELS", "LB_BACKGROUND", "Background");
				List1.ModifyLine(0, m_sOemBackground);
				// The selection is kept across the rebuild. -1, meaning no earlier list, becomes
				// 3, which shows "4 sec".
				int nDuring = comboDuring.SelectedIndex;
				// comboDuring is filled only here, because each entry embeds m_sOemSecond. Until a
				// skin loads it stays empty.
				comboDuring.Clear();
				// We assume that max is 20
				comboDuring.AddString("1 " + m_sOemSecond);
				comboDuring.AddString("2 " + m_sOemSecond);
				comboDuring.AddString("3 " + m_sOemSecond);
				comboDuring.AddString("4 " + m_sOemSecond);
				comboDuring.AddString("5 " + m_sOemSecond);
				comboDuring.AddString("6 " + m_sOemSecond);
				comboDuring.AddString("7 " + m_sOemSecond);
				comboDuring.AddString("8 " + m_sOemSecond);
				comboDuring.AddString("9 " + m_sOemSecond);
				comboDuring.AddString("10 " + m_sOemSecond);
				comboDuring.AddString("11 " + m_sOemSecond);
				comboDuring.AddString("12 " + m_sOemSecond);
				comboDuring.AddString("13 " + m_sOemSecond);
				comboDuring.AddString("14 " + m_sOemSecond);
				comboDuring.AddString("15 " + m_sOemSecond);
				comboDuring.AddString("16 " + m_sOemSecond);
				comboDuring.AddString("17 " + m_sOemSecond);
				comboDuring.AddString("18 " + m_sOemSecond);
				comboDuring.AddString("19 " + m_sOemSecond);
				comboDuring.AddString("20 " + m_sOemSecond);
				if (nDuring < 0) nDuring = 3;
				comboDuring.SelectedIndex = nDuring;
				// Then it will call again EnableControls
				FillComboBoxes();
			}
		}

		/// <summary>
		/// Lets the host set the draw state without raising ButtonDraw, ButtonErase or
		/// ButtonCloseZone, which only the buttons raise.
		/// </summary>
		public int DrawButton
		{
			get { return m_nDrawButton; }
			set
			{
				// Out-of-range values are clamped; for example, 5 becomes 2 (Erase).
				m_nDrawButton = GlobalTools.Clamp<int>(value, 0, 2);
				if (m_bLoaded) EnableControls();
			}
		}

		/// <summary>
		/// The level goes to ptzControl1 as it is, with no range check here.
		/// </summary>
		public void SetZoomLevel(int nPos)
		{
			ptzControl1.ZoomLevel = nPos;
		}

		public void SetAbsolutePanTilt(int nPan, int nTilt)
		{
			ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
		}

		/// <summary>
		/// The host owns the pattern list. This panel only shows it and reports the selected index.
		/// </summary>
		public void ClearPatternList()
		{
			comboPattern.Clear();
		}

		public void AddPattern(string sName)
		{
			comboPattern.AddString(sName);
		}

		public void SetPattern(int nIndex)
		{
			comboPattern.SelectedIndex = nIndex;
		}

		/// <summary>
		/// The combo starts at -1, which is what this returns until a pattern is selected.
		/// </summary>
		public int GetPattern()
		{
			return comboPattern.SelectedIndex;
		}

		/// <summary>
		/// The relative and absolute flags go straight to ptzControl1. Only bPtzCam affects this
		/// panel's layout.
		/// </summary>
		public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
		{
			m_bPtzCam = bPtzCam;
			// A camera without PTZ has only the edit panel, so editing mode is forced on. Turning
			// PTZ back on leaves editing mode as it is.
			if (m_bPtzCam == false) m_bEditingMode = true;
			ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
			if (m_bLoaded) EnableControls();
		}

		public bool GetBullseyeMode()
		{
			return ptzControl1.BullseyeMode;
		}

		/// <summary>
		/// This does not call EnableControls, so the Bullseye and PTZ buttons show the new mode
		/// only after the next state change that refreshes them.
		/// </summary>
		public void SetBullseyeMode(bool bBullseye)
		{
			ptzControl1.BullseyeMode = bBullseye;
		}

		public bool GetEditingMode()
		{
			return m_bEditingMode;
		}

		public void SetEditingMode(bool bEditMode)
		{
			m_bEditingMode = bEditMode;
			// This follows the same rule as EnablePtzControls: editing mode cannot be switched off
			// on a camera without PTZ.
			if (m_bPtzCam == false) m_bEditingMode = true;
			if (m_bLoaded) EnableControls();
		}

		public void SelectZone(int nIndex)
		{
			// Callers count zones from 0 without the Background. An input of -1 therefore passes
			// the check and selects the Background line.
			nIndex ++;	// We drop the Background
			if ( (nIndex < 0) || (nIndex >= List1.GetLineCount()) ) return;
			List1.SelectLine(nIndex);
			FillPriorities();
			EnableControls();
		}

		/// <summary>
		/// When it returns false, sName keeps whatever the caller passed in.
		/// </summary>
		public bool GetZoneName(int nIndex, ref string sName)
		{
			// As in SelectZone, an input of -1 returns the Background caption.
			nIndex ++;	// We drop the Background
			if ( (nIndex < 0) || (nIndex >= List1.GetLineCount()) ) return false;
			sName = List1.GetLine(nIndex);
			return true;
		}

		/// <summary>
		/// No ZoneDeleted event is raised for the removed zones.
		/// </summary>
		public void ClearZoneList()
		{
			// Clear removes the Background too, so it is added back straight away. Slots are not
			// reset here; AddZone and the Add button set every field of a slot before it is shown.
			List1.Clear();
			List1.AddLine(m_sOemBackground);
			FillPriorities();
			EnableControls();
		}

		public bool AddZone()
		{
			// The line count includes the Background, so it equals the number the new zone will
			// get. With the Background and two zones the count is 3 and the name is "Zone 3".
			int nIndex = List1.GetLineCount();	// Ok this is right...
			string sText = m_sOemZone + " " + nIndex.ToString();
			return AddZone(sText);
		}

		/// <summary>
		/// These defaults match the constructor, DeletePriorities and the Add button: Medium,
		/// Medium, Medium, Med/Lo, no preset, preset 0 and 4 sec.
		/// </summary>
		public bool AddZone(string sName)
		{
			return AddZone(sName, 2, 2, 2, 3, false, 0, 3);
		}

		/// <summary>
		/// The values are stored without a range check and no ZoneAdded event is raised. The new
		/// line is not selected, so FillPriorities refreshes whichever line is selected.
		/// </summary>
		public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther,
			bool bCallPreset, int nPresetNo, int nDuring)
		{
			// This is the number of existing zones, which is also the slot for the new one. With
			// 256 zones already present the call returns false and adds nothing.
			int nIndex = List1.GetLineCount() - 1;	// -1 because we don't count Background
			if (nIndex >= MAX_ZONE_COUNT) return false;
			List1.AddLine(sName, 0, 1);					// 0=String, 1=Image
			m_oPriorities[nIndex].nZone = nPriorityZone;
			m_oPriorities[nIndex].nPerson = nPriorityPerson;
			m_oPriorities[nIndex].nVehicule = nPriorityVehicule;
			m_oPriorities[nIndex].nOther = nPriorityOther;
			m_oPriorities[nIndex].bCallPreset = bCallPreset;
			m_oPriorities[nIndex].nPresetNo = nPresetNo;
			m_oPriorities[nIndex].nDuring = nDuring;
			FillPriorities();
			EnableControls();
			return true;
		}

		/// <summary>
		/// Every stPriority field is swapped one by one. A new field needs a line here, and also in
		/// DeletePriorities, AddZone, List1_ButtonAdd and the constructor.
		/// </summary>
		private void SwitchPriorities(int nIndex1, int nIndex2)
		{
			// There is no bounds check here. Both callers pass list lines minus 1 after rejecting
			// lines at or below 0.
			int nSave = m_oPriorities[nIndex1].nZone;
			m_oPriorities[nIndex1].nZone = m_oPriorities[nIndex2].nZone;
			m_oPriorities[nIndex2].nZone = nSave;
			nSave = m_oPriorities[nIndex1].nPerson;
			m_oPriorities[nIndex1].nPerson = m_oPriorities[nIndex2].nPerson;
			m_oPriorities[nIndex2].nPerson = nSave;
			nSave = m_oPriorities[nIndex1].nVehicule;
			m_oPriorities[nIndex1].nVehicule = m_oPriorities[nIndex2].nVehicule;
			m_oPriorities[nIndex2].nVehicule = nSave;
			nSave = m_oPriorities[nIndex1].nOther;
			m_oPriorities[nIndex1].nOther = m_oPriorities[nIndex2].nOther;
			m_oPriorities[nIndex2].nOther = nSave;
			bool bSave = m_oPriorities[nIndex1].bCallPreset;
			m_oPriorities[nIndex1].bCallPreset = m_oPriorities[nIndex2].bCallPreset;
			m_oPriorities[nIndex2].bCallPreset = bSave;
			nSave = m_oPriorities[nIndex1].nPresetNo;
			m_oPriorities[nIndex1].nPresetNo = m_oPriorities[nIndex2].nPresetNo;
			m_oPriorities[nIndex2].nPresetNo = nSave;
			nSave = m_oPriorities[nIndex1].nDuring;
			m_oPriorities[nIndex1].nDuring = m_oPriorities[nIndex2].nDuring;
			m_oPriorities[nIndex2].nDuring = nSave;
		}

		private void DeletePriorities(int nIndex)
		{
			// Every slot after nIndex moves down one. For example, deleting slot 1 copies slot 2
			// to 1 and slot 3 to 2, up to slot 255 into 254. The loop stops one short so that
			// nLoop+1 stays inside the array.
			if ((nIndex < 0) || (nIndex >= MAX_ZONE_COUNT)) return;
			for (int nLoop = nIndex; nLoop < MAX_ZONE_COUNT - 1; nLoop++)
			{
				m_oPriorities[nLoop].nZone = m_oPriorities[nLoop + 1].nZone;
				m_oPriorities[nLoop].nPerson = m_oPriorities[nLoop + 1].nPerson;
				m_oPriorities[nLoop].nVehicule = m_oPriorities[nLoop + 1].nVehicule;
				m_oPriorities[nLoop].nOther = m_oPriorities[nLoop + 1].nOther;
				m_oPriorities[nLoop].bCallPreset = m_oPriorities[nLoop + 1].bCallPreset;
				m_oPriorities[nLoop].nPresetNo = m_oPriorities[nLoop + 1].nPresetNo;
				m_oPriorities[nLoop].nDuring = m_oPriorities[nLoop + 1].nDuring;
			}
			// The freed last slot gets the new-zone defaults.
			m_oPriorities[MAX_ZONE_COUNT - 1].nZone = 2;
			m_oPriorities[MAX_ZONE_COUNT - 1].nPerson = 2;
			m_oPriorities[MAX_ZONE_COUNT - 1].nVehicule = 2;
			m_oPriorities[MAX_ZONE_COUNT - 1].nOther = 3;
			m_oPriorities[MAX_ZONE_COUNT - 1].bCallPreset = false;
			m_oPriorities[MAX_ZONE_COUNT - 1].nPresetNo = 0;
			m_oPriorities[MAX_ZONE_COUNT - 1].nDuring = 3;
		}

		/// <summary>
		/// The index is 0-based without the Background. An out-of-range index returns the new-zone
		/// default instead of failing.
		/// </summary>
		public int GetPriorityZone(int nZone)
		{
			// The slot is read whether or not a zone exists there, so for indexes past the last
			// zone this returns whatever the slot holds.
			if ( (nZone < 0) || (nZone >= MAX_ZONE_COUNT) ) return 2;
			return m_oPriorities[nZone].nZone;
		}

		public int GetPriorityPerson(int nZone)
		{
			if ( (nZone < 0) || (nZone >= MAX_ZONE_COUNT) ) return 2;
			return m_oPriorities[nZone].nPerson;
		}

		public int GetPriorityVehicule(int nZone)
		{
			if ( (nZone < 0) || (nZone >= MAX_ZONE_COUNT) ) return 2;
			return m_oPriorities[nZone].nVehicule;
		}

		public int GetPriorityOther(int nZone)
		{
			if ((nZone < 0) || (nZone >= MAX_ZONE_COUNT)) return 3;
			return m_oPriorities[nZone].nOther;
		}

		public bool GetCallPreset(int nZone)
		{
			if ((nZone < 0) || (nZone >= MAX_ZONE_COUNT)) return false;
			return m_oPriorities[nZone].bCallPreset;
		}

		public int GetPresetNo(int nZone)
		{
			if ((nZone < 0) || (nZone >= MAX_ZONE_COUNT)) return 0;
			return m_oPriorities[nZone].nPresetNo;
		}

		public int GetDuring(int nZone)
		{
			if ((nZone < 0) || (nZone >= MAX_ZONE_COUNT)) return 3;
			return m_oPriorities[nZone].nDuring;
		}

		/// <summary>
		/// Background values are read separately, since slot indexes do not cover it.
		/// </summary>
		public int GetBkgPriorityPerson()
		{
			return m_nBkgPriorityPerson;
		}

		public int GetBkgPriorityVehicule()
		{
			return m_nBkgPriorityVehicule;
		}

		public int GetBkgPriorityOther()
		{
			return m_nBkgPriorityOther;
		}

		/// <summary>
		/// This takes a combo index from 0 to 5. The combos only update once the panel is loaded.
		/// </summary>
		public void SetBkgPriorityPerson(int nPriority)
		{
			// There is no range check. FillPriorities shows the new value only if the Background
			// line is selected; otherwise it refreshes the selected zone's values.
			m_nBkgPriorityPerson = nPriority;
			if (m_bLoaded) FillPriorities();
		}

		public void SetBkgPriorityVehicule(int nPriority)
		{
			m_nBkgPriorityVehicule = nPriority;
			if (m_bLoaded) FillPriorities();
		}

		public void SetBkgPriorityOther(int nPriority)
		{
			m_nBkgPriorityOther = nPriority;
			if (m_bLoaded) FillPriorities();
		}

		/// <summary>
		/// Bullseye and PTZ are the two modes of ptzControl1. Either button leaves editing mode,
		/// and both raise ButtonPositionning.
		/// </summary>
		private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
		{
			// The state is updated before the event is raised, so a handler that calls
			// GetBullseyeMode or GetEditingMode already sees the new mode.
			ptzControl1.BullseyeMode = true;
			m_bEditingMode = false;
			EnableControls();
			EventArgs eva = new EventArgs();
			OnButtonPositionning(eva);
		}

		private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
		{
			ptzControl1.BullseyeMode = false;
			m_bEditingMode = false;
			EnableControls();
			EventArgs eva = new EventArgs();
			OnButtonPositionning(eva);
		}

		/// <summary>
		/// Editing mode hides ptzControl1 and shows the zone panel.
		/// </summary>
		private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
		{
			// ButtonEdit is raised even when editing mode was already on.
			m_bEditingMode = true;
			EnableControls();
			// Raise event
			EventArgs eva = new EventArgs();
			OnButtonEdit(eva);
		}

		private void BtnDraw_ButtonClick(object sender, ButtonEventArgs e)
		{
			// The state is set before EnableControls so that Close is enabled as Draw shows
			// pushed. Clicking Draw again raises ButtonDraw again.
			m_nDrawButton = 1;
			EnableControls();
			// Raise button click event
			EventArgs eva = new EventArgs();
			OnButtonDraw(eva);
		}

		private void BtnErase_ButtonClick(object sender, ButtonEventArgs e)
		{
			m_nDrawButton = 2;
			EnableControls();
			// Raise button click event
			EventArgs eva = new EventArgs();
			OnButtonErase(eva);
		}

		private void BtnCloseZone_ButtonClick(object sender, ButtonEventArgs e)
		{
			// Setting the state to 0 releases Draw and Erase and disables Close itself.
			m_nDrawButton = 0;
			EnableControls();
			// Raise button click event
			EventArgs eva = new EventArgs();
			OnButtonCloseZone(eva);
		}

		/// <summary>
		/// No list or priority state changes here; the click is only passed on.
		/// </summary>
		private void BtnClear_ButtonClick(object sender, ButtonEventArgs e)
		{
			// Raise button click event
			EventArgs eva = new EventArgs();
			OnButtonClear(eva);
		}

		private void List1_ButtonAdd(object sender, SimpleEventArgs e)
		{
			int nCount = List1.GetLineCount();
			// The count includes the Background, so this button adds at most 255 zones. A count of
			// 0 means the Background line is missing, and nothing is added.
			if ( (nCount <= 0) || (nCount >= MAX_ZONE_COUNT) ) return;
			string sText = m_sOemZone + " " + nCount.ToString();
			List1.AddLine(sText, 0, 1);		// 0=String, 1=Image
			// The new line is selected before FillPriorities so that the combos show the freshly
			// reset slot.
			List1.SelectLine(nCount);
			// Init priorities
			m_oPriorities[nCount-1].nZone = 2;
			m_oPriorities[nCount-1].nPerson = 2;
			m_oPriorities[nCount-1].nVehicule = 2;
			m_oPriorities[nCount-1].nOther = 3;
			m_oPriorities[nCount-1].bCallPreset = false;
			m_oPriorities[nCount-1].nPresetNo = 0;
			m_oPriorities[nCount-1].nDuring = 3;
			FillPriorities();
			// Go in DRAW mode
			m_nDrawButton = 1;
			EnableControls();
			// Raise event
			StringEventArgs eva = new StringEventArgs(nCount-1, 0, sText);
			OnZoneAdded(eva);			
		}

		private void List1_ButtonDelete(object sender, SimpleEventArgs e)
		{
			// nParam1 is a List1 line, so it still counts the Background.
			int nIndex = (int) e.nParam1;
			if (nIndex <= 0) return;
			List1.DeleteLine(nIndex);
			// Later slots shift down by one so each slot still matches its list line after the
			// removal.
			DeletePriorities(nIndex - 1);
			// Refreshes the combos for whatever line is selected after the removal.
			FillPriorities();
			// Go in ZERO mode
			m_nDrawButton = 0;
			EnableControls();
			// Raise event
			SimpleEventArgs eva = new SimpleEventArgs(nIndex - 1, 0);
			OnZoneDeleted(eva);			
		}

		private void List1_ButtonUp(object sender, SimpleEventArgs e)
		{
			int nIndex1 = (int) e.nParam1;
			int nIndex2 = (int) e.nParam2;
			// Either line being 0 stops the swap, so no zone can move above the Background.
			if ( (nIndex1 <= 0) || (nIndex2 <= 0) ) return;
			List1.SwapLines(nIndex1, nIndex2);
			// The slots are swapped along with the lines so each slot still matches its line.
			SwitchPriorities(nIndex1-1, nIndex2-1);
			// Raise event
			SimpleEventArgs eva = new SimpleEventArgs(nIndex1-1, nIndex2-1);
			OnZoneSwitchOrder(eva);
		}

		private void List1_ButtonDown(object sender, SimpleEventArgs e)
		{
			int nIndex1 = (int) e.nParam1;
			int nIndex2 = (int) e.nParam2;
			// This is the same as the Up handler. The list supplies the two lines in the other
			// order.
			if ( (nIndex1 <= 0) || (nIndex2 <= 0) ) return;
			List1.SwapLines(nIndex1, nIndex2);
			SwitchPriorities(nIndex1-1, nIndex2-1);
			// Raise event
			SimpleEventArgs eva = new SimpleEventArgs(nIndex1-1, nIndex2-1);
			OnZoneSwitchOrder(eva);
		}

		/// <summary>
		/// The combos are loaded before EnableControls because EnableControls reads the zone combo
		/// to decide the Disabled greying.
		/// </summary>
		private void List1_LineSelected(object sender, SimpleEventArgs e)
		{
			FillPriorities();
			EnableControls();
			// Raise event
			int nLine = (int) e.nParam1 - 1;
			SimpleEventArgs eva = new SimpleEventArgs(nLine, 0);
			OnZoneSelected(eva);
		}

		private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
		{
			// Raise event
			System.EventArgs eva = new EventArgs();
			OnButtonPattern(eva);
		}

		private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void ptzControl1_PtzStop(object sender, EventArgs e)
		{
			OnPtzStop(e);
		}

		private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		/// <summary>
		/// EnableControls runs after the value is stored, so choosing index 5 (Disabled) greys out
		/// the other priorities and the preset controls at once.
		/// </summary>
		private void comboPriorityZone_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		private void comboPriorityPerson_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		private void comboPriorityVehicule_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		private void comboPriorityOther_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		/// <summary>
		/// Toggling the box stores bCallPreset for the selected zone and enables or disables the
		/// preset and duration combos.
		/// </summary>
		private void CheckCallPtzPreset_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		private void comboPreset_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		private void comboDuring_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			RefreshPriorities();
			EnableControls();
		}

		/// <summary>
		/// Emptying the list disables the preset checkbox only at the next EnableControls call,
		/// which this method does not make.
		/// </summary>
		public void ClearPresetList()
		{
			comboPreset.Clear();
		}

		public void AddPreset(string sName)
		{
			comboPreset.AddString(sName);
		}

		/// <summary>
		/// components holds imageList1 and the labels created with it, so disposing it releases
		/// them along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if(components != null)	components.Dispose();
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Creates and lays out every child control and wires each handler above to its control's
		/// event. The constructor must call it before touching any control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelDetection));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupPriorities = new GalraRo.VstGroupBoxV01();
			this.lbPriorityOther = new GalraRo.VstLabelV02(this.components);
			this.comboPriorityOther = new GalraRo.DorrezoComboBoxV03();
			this.lbPriorityVehicule = new GalraRo.VstLabelV02(this.components);
			this.lbPriorityPerson = new GalraRo.VstLabelV02(this.components);
			this.comboPriorityVehicule = new GalraRo.DorrezoComboBoxV03();
			this.comboPriorityPerson = new GalraRo.DorrezoComboBoxV03();
			this.comboPriorityZone = new GalraRo.DorrezoComboBoxV03();
			this.lbPriorityZone = new GalraRo.VstLabelV02(this.components);
			this.panelEdit = new System.Windows.Forms.Panel();
			this.CheckCallPtzPreset = new GalraRo.VstGroupBoxV01();
			this.lbDuring = new GalraRo.VstLabelV02(this.components);
			this.comboDuring = new GalraRo.DorrezoComboBoxV03();
			this.comboPreset = new GalraRo.DorrezoComboBoxV03();
			this.lbPreset = new GalraRo.VstLabelV02(this.components);
			this.BtnClear = new GalraRo.VstButtonV03();
			this.BtnCloseZone = new GalraRo.VstButtonV03();
			this.BtnErase = new GalraRo.VstButtonV03();
			this.BtnDraw = new GalraRo.VstButtonV03();
			this.List1 = new GalraRo.ConfigurableList();
			this.BtnEdit = new GalraRo.VstButtonV03();
			this.BtnPtz = new GalraRo.VstButtonV03();
			this.BtnBullseye = new GalraRo.VstButtonV03();
			this.comboPattern = new GalraRo.DorrezoComboBoxV03();
			this.BtnPattern = new GalraRo.VstButtonV03();
			this.ptzControl1 = new GalraRo.PtzControl();
			this.groupPriorities.SuspendLayout();
			this.panelEdit.SuspendLayout();
			this.CheckCallPtzPreset.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "GridColor5.ico");
			this.imageList1.Images.SetKeyName(1, "GridColor6.ico");
			// 
			// groupPriorities
			// 
			this.groupPriorities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.groupPriorities.CheckBoxMode = false;
			this.groupPriorities.Checked = false;
			this.groupPriorities.Controls.Add(this.lbPriorityOther);
			this.groupPriorities.Controls.Add(this.comboPriorityOther);
			this.groupPriorities.Controls.Add(this.lbPriorityVehicule);
			this.groupPriorities.Controls.Add(this.lbPriorityPerson);
			this.groupPriorities.Controls.Add(this.comboPriorityVehicule);
			this.groupPriorities.Controls.Add(this.comboPriorityPerson);
			this.groupPriorities.Controls.Add(this.comboPriorityZone);
			this.groupPriorities.Controls.Add(this.lbPriorityZone);
			this.groupPriorities.ForeColor = System.Drawing.Color.White;
			this.groupPriorities.Location = new System.Drawing.Point(9, 228);
			this.groupPriorities.Name = "groupPriorities";
			this.groupPriorities.RadioButtonMode = false;
			this.groupPriorities.Size = new System.Drawing.Size(209, 136);
			this.groupPriorities.TabIndex = 5;
			this.groupPriorities.TabStop = false;
			this.groupPriorities.Tag = "LB_TRACKING_PRIORITIES";
			this.groupPriorities.Text = "Tracking Priorities";
			this.groupPriorities.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// lbPriorityOther
			// 
			this.lbPriorityOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbPriorityOther.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbPriorityOther.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbPriorityOther.ForeColor = System.Drawing.Color.White;
			this.lbPriorityOther.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbPriorityOther.Highlighted = false;
			this.lbPriorityOther.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbPriorityOther.HotTracked = false;
			this.lbPriorityOther.Location = new System.Drawing.Point(19, 109);
			this.lbPriorityOther.Margin = new System.Windows.Forms.Padding(4);
			this.lbPriorityOther.Name = "lbPriorityOther";
			this.lbPriorityOther.Size = new System.Drawing.Size(71, 22);
			this.lbPriorityOther.TabIndex = 9;
			this.lbPriorityOther.Tag = "LB_TRACKING_OTHER";
			this.lbPriorityOther.Text = "Other:";
			// 
			// comboPriorityOther
			// 
			this.comboPriorityOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPriorityOther.CheckBoxMode = false;
			this.comboPriorityOther.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboPriorityOther.ForeColor = System.Drawing.Color.White;
			this.comboPriorityOther.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPriorityOther.Highlighted = false;
			this.comboPriorityOther.ImageList = null;
			this.comboPriorityOther.Location = new System.Drawing.Point(93, 106);
			this.comboPriorityOther.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPriorityOther.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboPriorityOther.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboPriorityOther.Name = "comboPriorityOther";
			this.comboPriorityOther.NoneString = "None";
			this.comboPriorityOther.SelectedIndex = -1;
			this.comboPriorityOther.Size = new System.Drawing.Size(104, 20);
			this.comboPriorityOther.TabIndex = 3;
			this.comboPriorityOther.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPriorityOther.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPriorityOther_SelectedIndexChanged);
			// 
			// lbPriorityVehicule
			// 
			this.lbPriorityVehicule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbPriorityVehicule.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbPriorityVehicule.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbPriorityVehicule.ForeColor = System.Drawing.Color.White;
			this.lbPriorityVehicule.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbPriorityVehicule.Highlighted = false;
			this.lbPriorityVehicule.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbPriorityVehicule.HotTracked = false;
			this.lbPriorityVehicule.Location = new System.Drawing.Point(19, 83);
			this.lbPriorityVehicule.Margin = new System.Windows.Forms.Padding(4);
			this.lbPriorityVehicule.Name = "lbPriorityVehicule";
			this.lbPriorityVehicule.Size = new System.Drawing.Size(71, 22);
			this.lbPriorityVehicule.TabIndex = 7;
			this.lbPriorityVehicule.Tag = "LB_TRACKING_VEHICLE";
			this.lbPriorityVehicule.Text = "Vehicle:";
			// 
			// lbPriorityPerson
			// 
			this.lbPriorityPerson.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbPriorityPerson.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbPriorityPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbPriorityPerson.ForeColor = System.Drawing.Color.White;
			this.lbPriorityPerson.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbPriorityPerson.Highlighted = false;
			this.lbPriorityPerson.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbPriorityPerson.HotTracked = false;
			this.lbPriorityPerson.Location = new System.Drawing.Point(19, 57);
			this.lbPriorityPerson.Margin = new System.Windows.Forms.Padding(4);
			this.lbPriorityPerson.Name = "lbPriorityPerson";
			this.lbPriorityPerson.Size = new System.Drawing.Size(71, 22);
			this.lbPriorityPerson.TabIndex = 6;
			this.lbPriorityPerson.Tag = "LB_TRACKING_PERSON";
			this.lbPriorityPerson.Text = "Person:";
			// 
			// comboPriorityVehicule
			// 
			this.comboPriorityVehicule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPriorityVehicule.CheckBoxMode = false;
			this.comboPriorityVehicule.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboPriorityVehicule.ForeColor = System.Drawing.Color.White;
			this.comboPriorityVehicule.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPriorityVehicule.Highlighted = false;
			this.comboPriorityVehicule.ImageList = null;
			this.comboPriorityVehicule.Location = new System.Drawing.Point(93, 80);
			this.comboPriorityVehicule.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPriorityVehicule.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboPriorityVehicule.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboPriorityVehicule.Name = "comboPriorityVehicule";
			this.comboPriorityVehicule.NoneString = "None";
			this.comboPriorityVehicule.SelectedIndex = -1;
			this.comboPriorityVehicule.Size = new System.Drawing.Size(104, 20);
			this.comboPriorityVehicule.TabIndex = 2;
			this.comboPriorityVehicule.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPriorityVehicule.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPriorityVehicule_SelectedIndexChanged);
			// 
			// comboPriorityPerson
			// 
			this.comboPriorityPerson.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPriorityPerson.CheckBoxMode = false;
			this.comboPriorityPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboPriorityPerson.ForeColor = System.Drawing.Color.White;
			this.comboPriorityPerson.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPriorityPerson.Highlighted = false;
			this.comboPriorityPerson.ImageList = null;
			this.comboPriorityPerson.Location = new System.Drawing.Point(93, 54);
			this.comboPriorityPerson.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPriorityPerson.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboPriorityPerson.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboPriorityPerson.Name = "comboPriorityPerson";
			this.comboPriorityPerson.NoneString = "None";
			this.comboPriorityPerson.SelectedIndex = -1;
			this.comboPriorityPerson.Size = new System.Drawing.Size(104, 20);
			this.comboPriorityPerson.TabIndex = 1;
			this.comboPriorityPerson.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPriorityPerson.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPriorityPerson_SelectedIndexChanged);
			// 
			// comboPriorityZone
			// 
			this.comboPriorityZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPriorityZone.CheckBoxMode = false;
			this.comboPriorityZone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboPriorityZone.ForeColor = System.Drawing.Color.White;
			this.comboPriorityZone.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPriorityZone.Highlighted = false;
			this.comboPriorityZone.ImageList = null;
			this.comboPriorityZone.Location = new System.Drawing.Point(93, 28);
			this.comboPriorityZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPriorityZone.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboPriorityZone.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboPriorityZone.Name = "comboPriorityZone";
			this.comboPriorityZone.NoneString = "None";
			this.comboPriorityZone.SelectedIndex = -1;
			this.comboPriorityZone.Size = new System.Drawing.Size(104, 20);
			this.comboPriorityZone.TabIndex = 0;
			this.comboPriorityZone.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPriorityZone.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPriorityZone_SelectedIndexChanged);
			// 
			// lbPriorityZone
			// 
			this.lbPriorityZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbPriorityZone.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbPriorityZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbPriorityZone.ForeColor = System.Drawing.Color.White;
			this.lbPriorityZone.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbPriorityZone.Highlighted = false;
			this.lbPriorityZone.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbPriorityZone.HotTracked = false;
			this.lbPriorityZone.Location = new System.Drawing.Point(19, 31);
			this.lbPriorityZone.Margin = new System.Windows.Forms.Padding(4);
			this.lbPriorityZone.Name = "lbPriorityZone";
			this.lbPriorityZone.Size = new System.Drawing.Size(71, 22);
			this.lbPriorityZone.TabIndex = 2;
			this.lbPriorityZone.Tag = "LB_TRACKING_ZONE";
			this.lbPriorityZone.Text = "Zone:";
			// 
			// panelEdit
			// 
			this.panelEdit.Controls.Add(this.CheckCallPtzPreset);
			this.panelEdit.Controls.Add(this.groupPriorities);
			this.panelEdit.Controls.Add(this.BtnClear);
			this.panelEdit.Controls.Add(this.BtnCloseZone);
			this.panelEdit.Controls.Add(this.BtnErase);
			this.panelEdit.Controls.Add(this.BtnDraw);
			this.panelEdit.Controls.Add(this.List1);
			this.panelEdit.Location = new System.Drawing.Point(0, 268);
			this.panelEdit.Name = "panelEdit";
			this.panelEdit.Size = new System.Drawing.Size(225, 462);
			this.panelEdit.TabIndex = 6;
			// 
			// CheckCallPtzPreset
			// 
			this.CheckCallPtzPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.CheckCallPtzPreset.CheckBoxMode = true;
			this.CheckCallPtzPreset.Checked = false;
			this.CheckCallPtzPreset.Controls.Add(this.lbDuring);
			this.CheckCallPtzPreset.Controls.Add(this.comboDuring);
			this.CheckCallPtzPreset.Controls.Add(this.comboPreset);
			this.CheckCallPtzPreset.Controls.Add(this.lbPreset);
			this.CheckCallPtzPreset.ForeColor = System.Drawing.Color.White;
			this.CheckCallPtzPreset.Location = new System.Drawing.Point(9, 375);
			this.CheckCallPtzPreset.Name = "CheckCallPtzPreset";
			this.CheckCallPtzPreset.RadioButtonMode = false;
			this.CheckCallPtzPreset.Size = new System.Drawing.Size(209, 84);
			this.CheckCallPtzPreset.TabIndex = 6;
			this.CheckCallPtzPreset.TabStop = false;
			this.CheckCallPtzPreset.Tag = "LB_CALL_PTZ_PRESET";
			this.CheckCallPtzPreset.Text = "Call PTZ Preset";
			this.CheckCallPtzPreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CheckCallPtzPreset.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.CheckCallPtzPreset_CheckedChanged);
			// 
			// lbDuring
			// 
			this.lbDuring.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbDuring.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbDuring.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbDuring.ForeColor = System.Drawing.Color.White;
			this.lbDuring.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbDuring.Highlighted = false;
			this.lbDuring.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbDuring.HotTracked = false;
			this.lbDuring.Location = new System.Drawing.Point(19, 57);
			this.lbDuring.Margin = new System.Windows.Forms.Padding(4);
			this.lbDuring.Name = "lbDuring";
			this.lbDuring.Size = new System.Drawing.Size(71, 22);
			this.lbDuring.TabIndex = 6;
			this.lbDuring.Tag = "LB_DURING";
			this.lbDuring.Text = "During:";
			// 
			// comboDuring
			// 
			this.comboDuring.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboDuring.CheckBoxMode = false;
			this.comboDuring.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.comboDuring.ForeColor = System.Drawing.Color.White;
			this.comboDuring.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboDuring.Highlighted = false;
			this.comboDuring.ImageList = null;
			this.comboDuring.Location = new System.Drawing.Point(93, 54);
			this.comboDuring.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboDuring.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboDuring.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboDuring.Name = "comboDuring";
			this.comboDuring.NoneString = "None";
			this.comboDuring.SelectedIndex = -1;
			this.comboDuring.Size = new System.Drawing.Size(104, 20);
			this.comboDuring.TabIndex = 1;
			this.comboDuring.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboDuring.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboDuring_SelectedIndexChanged);
			// 
			// comboPreset
			// 
			this.comboPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPreset.CheckBoxMode = false;
			this.comboPreset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboPreset.ForeColor = System.Drawing.Color.White;
			this.comboPreset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPreset.Highlighted = false;
			this.comboPreset.ImageList = null;
			this.comboPreset.Location = new System.Drawing.Point(93, 28);
			this.comboPreset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPreset.MaximumSize = new System.Drawing.Size(9999, 20);
			this.comboPreset.MinimumSize = new System.Drawing.Size(40, 20);
			this.comboPreset.Name = "comboPreset";
			this.comboPreset.NoneString = "None";
			this.comboPreset.SelectedIndex = -1;
			this.comboPreset.Size = new System.Drawing.Size(104, 20);
			this.comboPreset.TabIndex = 0;
			this.comboPreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPreset.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPreset_SelectedIndexChanged);
			// 
			// lbPreset
			// 
			this.lbPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.lbPreset.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.lbPreset.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lbPreset.ForeColor = System.Drawing.Color.White;
			this.lbPreset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.lbPreset.Highlighted = false;
			this.lbPreset.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
			this.lbPreset.HotTracked = false;
			this.lbPreset.Location = new System.Drawing.Point(19, 31);
			this.lbPreset.Margin = new System.Windows.Forms.Padding(4);
			this.lbPreset.Name = "lbPreset";
			this.lbPreset.Size = new System.Drawing.Size(71, 22);
			this.lbPreset.TabIndex = 2;
			this.lbPreset.Tag = "LB_PRESET";
			this.lbPreset.Text = "Preset:";
			// 
			// BtnClear
			// 
			this.BtnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnClear.CustomInt1 = 0;
			this.BtnClear.CustomInt2 = 0;
			this.BtnClear.CustomInt3 = 0;
			this.BtnClear.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnClear.FontUseCustom = false;
			this.BtnClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnClear.Location = new System.Drawing.Point(113, 45);
			this.BtnClear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnClear.Name = "BtnClear";
			this.BtnClear.Size = new System.Drawing.Size(93, 38);
			this.BtnClear.TabIndex = 3;
			this.BtnClear.Tag = "BTN_CLEAR";
			this.BtnClear.Text = "Clear All";
			this.BtnClear.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnClear.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnClear_ButtonClick);
			// 
			// BtnCloseZone
			// 
			this.BtnCloseZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnCloseZone.CustomInt1 = 0;
			this.BtnCloseZone.CustomInt2 = 0;
			this.BtnCloseZone.CustomInt3 = 0;
			this.BtnCloseZone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnCloseZone.FontUseCustom = false;
			this.BtnCloseZone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnCloseZone.Location = new System.Drawing.Point(113, 3);
			this.BtnCloseZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCloseZone.Name = "BtnCloseZone";
			this.BtnCloseZone.Size = new System.Drawing.Size(93, 38);
			this.BtnCloseZone.TabIndex = 2;
			this.BtnCloseZone.Tag = "BTN_CLOSE_ZONE";
			this.BtnCloseZone.Text = "Close";
			this.BtnCloseZone.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCloseZone.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCloseZone_ButtonClick);
			// 
			// BtnErase
			// 
			this.BtnErase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnErase.CustomInt1 = 0;
			this.BtnErase.CustomInt2 = 0;
			this.BtnErase.CustomInt3 = 0;
			this.BtnErase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnErase.FontUseCustom = false;
			this.BtnErase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnErase.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnErase.Icon")));
			this.BtnErase.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnErase.IconDisabled")));
			this.BtnErase.Location = new System.Drawing.Point(67, 3);
			this.BtnErase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnErase.Name = "BtnErase";
			this.BtnErase.PushMode = true;
			this.BtnErase.Size = new System.Drawing.Size(44, 38);
			this.BtnErase.TabIndex = 1;
			this.BtnErase.Text = "Log";
			this.BtnErase.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnErase.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnErase_ButtonClick);
			// 
			// BtnDraw
			// 
			this.BtnDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnDraw.CustomInt1 = 0;
			this.BtnDraw.CustomInt2 = 0;
			this.BtnDraw.CustomInt3 = 0;
			this.BtnDraw.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnDraw.FontUseCustom = false;
			this.BtnDraw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnDraw.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnDraw.Icon")));
			this.BtnDraw.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnDraw.IconDisabled")));
			this.BtnDraw.Location = new System.Drawing.Point(21, 3);
			this.BtnDraw.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnDraw.Name = "BtnDraw";
			this.BtnDraw.PushMode = true;
			this.BtnDraw.Size = new System.Drawing.Size(44, 38);
			this.BtnDraw.TabIndex = 0;
			this.BtnDraw.Text = "Log";
			this.BtnDraw.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnDraw.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDraw_ButtonClick);
			// 
			// List1
			// 
			this.List1.AutoAdjustLastColWidth = true;
			this.List1.AutoHideScrollbar = false;
			this.List1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.List1.BtnAddAsIcon = true;
			this.List1.BtnAddVisible = true;
			this.List1.BtnCustom1Visible = false;
			this.List1.BtnCustom2Visible = false;
			this.List1.BtnDeleteAsIcon = true;
			this.List1.BtnDeleteVisible = true;
			this.List1.BtnHorizontalPadding = 6;
			this.List1.BtnModifyVisible = false;
			this.List1.BtnUpDownVisible = true;
			this.List1.BtnVerticalPadding = 0;
			this.List1.ComboBoxMode = false;
			this.List1.DoubleClickEditable = true;
			this.List1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.List1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.List1.Header = "Zone Name";
			this.List1.HeaderVisible = true;
			this.List1.ImageList = null;
			this.List1.IndiceColAsIcon = true;
			this.List1.IndiceColVisible = true;
			this.List1.IndiceColWidth = 25;
			this.List1.IndiceHeader = " ";
			this.List1.Location = new System.Drawing.Point(9, 87);
			this.List1.LockedRows = 1;
			this.List1.Name = "List1";
			this.List1.Size = new System.Drawing.Size(213, 137);
			this.List1.TabIndex = 4;
			this.List1.TagBtnAdd = "";
			this.List1.TagBtnCustom1 = "";
			this.List1.TagBtnCustom2 = "";
			this.List1.TagBtnDelete = "";
			this.List1.TagBtnModify = "";
			this.List1.TextBtnAdd = "Add...";
			this.List1.TextBtnCustom1 = "Set";
			this.List1.TextBtnCustom2 = "Test";
			this.List1.TextBtnDelete = "Delete";
			this.List1.TextBtnModify = "Modify...";
			this.List1.UseSmallButtons = true;
			this.List1.ButtonDown += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDown);
			this.List1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.List1_LineSelected);
			this.List1.ButtonAdd += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonAdd);
			this.List1.ButtonDelete += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonDelete);
			this.List1.ButtonUp += new VstPublicDelegates.SimpleEventHandler(this.List1_ButtonUp);
			// 
			// BtnEdit
			// 
			this.BtnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnEdit.CustomInt1 = 0;
			this.BtnEdit.CustomInt2 = 0;
			this.BtnEdit.CustomInt3 = 0;
			this.BtnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnEdit.FontUseCustom = false;
			this.BtnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.Icon")));
			this.BtnEdit.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnEdit.IconDisabled")));
			this.BtnEdit.Location = new System.Drawing.Point(130, 42);
			this.BtnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnEdit.Name = "BtnEdit";
			this.BtnEdit.PushMode = true;
			this.BtnEdit.Size = new System.Drawing.Size(44, 38);
			this.BtnEdit.TabIndex = 4;
			this.BtnEdit.Text = "Log";
			this.BtnEdit.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnEdit.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnEdit_ButtonClick);
			// 
			// BtnPtz
			// 
			this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnPtz.CustomInt1 = 0;
			this.BtnPtz.CustomInt2 = 0;
			this.BtnPtz.CustomInt3 = 0;
			this.BtnPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPtz.FontUseCustom = false;
			this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
			this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
			this.BtnPtz.Location = new System.Drawing.Point(84, 42);
			this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPtz.Name = "BtnPtz";
			this.BtnPtz.PushMode = true;
			this.BtnPtz.Size = new System.Drawing.Size(44, 38);
			this.BtnPtz.TabIndex = 3;
			this.BtnPtz.Text = "Log";
			this.BtnPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnPtz.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPtz_ButtonClick);
			// 
			// BtnBullseye
			// 
			this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnBullseye.CustomInt1 = 0;
			this.BtnBullseye.CustomInt2 = 0;
			this.BtnBullseye.CustomInt3 = 0;
			this.BtnBullseye.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnBullseye.FontUseCustom = false;
			this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
			this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
			this.BtnBullseye.Location = new System.Drawing.Point(38, 42);
			this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnBullseye.Name = "BtnBullseye";
			this.BtnBullseye.PushMode = true;
			this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
			this.BtnBullseye.TabIndex = 2;
			this.BtnBullseye.Text = "Log";
			this.BtnBullseye.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnBullseye_ButtonClick);
			// 
			// comboPattern
			// 
			this.comboPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.comboPattern.CheckBoxMode = false;
			this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.ForeColor = System.Drawing.Color.White;
			this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
			this.comboPattern.Highlighted = false;
			this.comboPattern.ImageList = null;
			this.comboPattern.Location = new System.Drawing.Point(9, 6);
			this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboPattern.Name = "comboPattern";
			this.comboPattern.NoneString = "None";
			this.comboPattern.SelectedIndex = -1;
			this.comboPattern.Size = new System.Drawing.Size(166, 24);
			this.comboPattern.TabIndex = 0;
			this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboPattern.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
			// 
			// BtnPattern
			// 
			this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
			this.BtnPattern.CustomInt1 = 0;
			this.BtnPattern.CustomInt2 = 0;
			this.BtnPattern.CustomInt3 = 0;
			this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPattern.FontUseCustom = true;
			this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.BtnPattern.Location = new System.Drawing.Point(178, 4);
			this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnPattern.Name = "BtnPattern";
			this.BtnPattern.Size = new System.Drawing.Size(36, 32);
			this.BtnPattern.TabIndex = 1;
			this.BtnPattern.Tag = "";
			this.BtnPattern.Text = "...";
			this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
			this.BtnPattern.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPattern_ButtonClick);
			// 
			// ptzControl1
			// 
			this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.ptzControl1.BullseyeMode = true;
			this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ptzControl1.Location = new System.Drawing.Point(43, 91);
			this.ptzControl1.Name = "ptzControl1";
			this.ptzControl1.Size = new System.Drawing.Size(137, 192);
			this.ptzControl1.TabIndex = 5;
			this.ptzControl1.ZoomLevel = 50;
			this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
			this.ptzControl1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
			this.ptzControl1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
			this.ptzControl1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.ptzControl1_PtzStart);
			// 
			// ZonePanelDetection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.BtnEdit);
			this.Controls.Add(this.BtnPtz);
			this.Controls.Add(this.BtnBullseye);
			this.Controls.Add(this.comboPattern);
			this.Controls.Add(this.BtnPattern);
			this.Controls.Add(this.ptzControl1);
			this.Controls.Add(this.panelEdit);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ZonePanelDetection";
			this.Size = new System.Drawing.Size(378, 736);
			this.Load += new System.EventHandler(this.ZonePanelDetection_Load);
			this.groupPriorities.ResumeLayout(false);
			this.groupPriorities.PerformLayout();
			this.panelEdit.ResumeLayout(false);
			this.CheckCallPtzPreset.ResumeLayout(false);
			this.CheckCallPtzPreset.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
