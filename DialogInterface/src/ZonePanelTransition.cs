/*
 * Provides a WinForms panel for editing a camera's zones, alongside PTZ positioning and pattern
 * controls. Each zone has four tracking priorities and an optional PTZ preset call with a
 * duration. Per-zone settings live in a fixed array of 256 structs that stays index-aligned with
 * the rows of List1, and the list's add, delete and move handlers update both. FillPriorities
 * copies the selected slot into the combos, RefreshPriorities copies combo edits back, and
 * EnableControls then recomputes visibility, pushed state and enabling from the editing mode, the
 * PTZ flag, the draw mode and the selection. Most user actions are also raised as events, so the
 * host does the drawing, PTZ moves and pattern handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// A user control that holds no zone geometry itself. It keeps only names, in List1, and
    /// per-zone settings, in m_oPriorities, and reports draw, erase and close actions to the host
    /// through events.
    /// </summary>
    public class ZonePanelTransition : UserControl
    {
        /// <summary>
        /// This is the capacity of both m_oPriorities and List1. Both add paths refuse a new zone
        /// once the line count reaches it, and every getter treats indexes at or beyond it as out
        /// of range.
        /// </summary>
        private const int MAX_ZONE_COUNT = 256;
        /// <summary>
        /// This is the number of entries in each priority combo and the size of m_sOemPriority.
        /// Index PRIORITY_COUNT - 1, here 5, is the one EnableControls treats as "Disabled".
        /// </summary>
        private const int PRIORITY_COUNT = 6;
        /// <summary>
        /// Each priority field holds a combo index from 0 to PRIORITY_COUNT - 1, not a rank number.
        /// Index 5 is the last entry, "Disabled". nPresetNo is an index into comboPreset. nDuring
        /// is an index into comboDuring, so 3 means "4 sec".
        /// </summary>
        private struct stPriority
        {
            public int nZone;
            public int nPerson;
            public int nVehicule;
            public int nOther;
            /// <summary>
            /// Mirrors the Checked state of the CheckCallPtzPreset group box for this zone.
            /// </summary>
            public bool bCallPreset;
            public int nPresetNo;
            public int nDuring;
        };
        /// <summary>
        /// Row i of List1 and slot i of this array describe the same zone. Every path that adds,
        /// deletes or reorders lines changes both, so a new field added to stPriority must also be
        /// handled in the constructor, every AddZone path, SwitchPriorities, DeletePriorities and a
        /// getter.
        /// </summary>
        private stPriority[] m_oPriorities = new stPriority[MAX_ZONE_COUNT];

        /// <summary>
        /// Defaults to a PTZ camera until EnablePtzControls is called, so the three mode buttons
        /// and ptzControl1 start out visible.
        /// </summary>
        private bool m_bPtzCam = true;

        /// <summary>
        /// False means one of the positioning modes (Bullseye or PTZ) is active. True means
        /// panelEdit replaces ptzControl1.
        /// </summary>
        private bool m_bEditingMode;

        /// <summary>
        /// Prefix of generated zone names such as "Zone 3". LoadOemSkin may replace it, but only
        /// names generated afterwards use the new text.
        /// </summary>
        private string m_sOemZone = "Zone";
        /// <summary>
        /// Suffix appended after each number in the duration list built by LoadOemSkin.
        /// </summary>
        private string m_sOemSecond = "sec";
        /// <summary>
        /// Priority captions indexed like the combos. The constructor and LoadOemSkin fill it, and
        /// FillComboBoxes reads it.
        /// </summary>
        private string[] m_sOemPriority = new string[PRIORITY_COUNT];

        /// <summary>
        /// Draw mode shared with the host through DrawButton: 0 none, 1 draw, 2 erase. It drives
        /// the pushed state of BtnDraw and BtnErase and the enabling of BtnCloseZone.
        /// </summary>
        private int m_nDrawButton;

        /// <summary>
        /// ForeColor of groupPriorities while a zone is selected.
        /// </summary>
        private Color m_oEnabledColor = Color.White;
        /// <summary>
        /// ForeColor of groupPriorities when no zone is selected.
        /// </summary>
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        /// <summary>
        /// Stays false until the Load event. The DrawButton setter, EnablePtzControls and
        /// SetEditingMode check it before calling EnableControls.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// Reader for the captions file. LoadOemSkin points it at a file and reads all localized
        /// strings through it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        public ZonePanelTransition()
        {
            // This must run first, because every line below touches designer-created controls.
            InitializeComponent();

            m_sOemPriority[0] = "High";
            m_sOemPriority[1] = "Hi/Med";
            m_sOemPriority[2] = "Medium";
            m_sOemPriority[3] = "Med/Lo";
            m_sOemPriority[4] = "Low";
            m_sOemPriority[5] = "Disabled";

            // The designer leaves List1.ImageList null, so the image list is attached here after
            // the controls exist.
            List1.ImageList = imageList1;

            for (int i = 0; i < MAX_ZONE_COUNT; ++i)
            {
                // These defaults are index 2 ("Medium") for zone, person and vehicle, and index 3
                // ("Med/Lo") for other. They are the same values used by AddZone(string),
                // List1_ButtonAdd, DeletePriorities and the out-of-range getters.
                m_oPriorities[i].nZone = 2;
                m_oPriorities[i].nPerson = 2;
                m_oPriorities[i].nVehicule = 2;
                m_oPriorities[i].nOther = 3;

                m_oPriorities[i].bCallPreset = false;
                m_oPriorities[i].nPresetNo = 0;
                m_oPriorities[i].nDuring = 3;
            }

            // This gives the four priority combos their entries before Load. Each previous
            // selection is -1 here, so each combo is clamped to index 0 until a zone is selected.
            FillComboBoxes();
        }

        /// <summary>
        /// Runs once when the control is first shown. It turns on live refreshing and applies all
        /// state stored by earlier setter calls.
        /// </summary>
        private void ZonePanelTransition_Load(object sender, EventArgs e)
        {
            // This is set first so that setters called from now on refresh the controls. Before
            // Load they only store state, and Load applies it once through EnableControls.
            m_bLoaded = true;

            // This overlays panelEdit on the PTZ control's spot before the first EnableControls
            // call, which sets the final position for the current camera type.
            panelEdit.Top = ptzControl1.Top;

            // This does nothing unless the list already has a selection, for instance from a
            // SelectZone call made before Load.
            FillPriorities();
            EnableControls();
        }

        /// <summary>
        /// Rebuilds the four priority combos from m_sOemPriority. The constructor calls it once,
        /// and LoadOemSkin calls it again after reading new captions.
        /// </summary>
        private void FillComboBoxes()
        {
            // The selections are saved before the clear and put back afterwards, so that
            // re-captioning does not change any choice. A previous -1, as on first fill from the
            // constructor, is clamped to 0, the first entry.
            int nIndexZone = comboPriorityZone.SelectedIndex;
            int nIndexPerson = comboPriorityPerson.SelectedIndex;
            int nIndexVehicule = comboPriorityVehicule.SelectedIndex;
            int nIndexOther = comboPriorityOther.SelectedIndex;

            comboPriorityZone.Clear();
            comboPriorityPerson.Clear();
            comboPriorityVehicule.Clear();
            comboPriorityOther.Clear();

            for (int i = 0; i < PRIORITY_COUNT; ++i)
            {
                // Entries read "1 - High" through "6 - Disabled". The number shown is the index
                // plus one.
                string sLine = (i + 1).ToString() + " - " + m_sOemPriority[i];

                comboPriorityZone.AddString(sLine);
                comboPriorityPerson.AddString(sLine);
                comboPriorityVehicule.AddString(sLine);
                comboPriorityOther.AddString(sLine);
            }

            // Example: a combo that had no selection returns -1, which becomes 0. A saved 4 stays
            // 4.
            nIndexZone = GlobalTools.Clamp(nIndexZone, 0, PRIORITY_COUNT - 1);
            nIndexPerson = GlobalTools.Clamp(nIndexPerson, 0, PRIORITY_COUNT - 1);
            nIndexVehicule = GlobalTools.Clamp(nIndexVehicule, 0, PRIORITY_COUNT - 1);
            nIndexOther = GlobalTools.Clamp(nIndexOther, 0, PRIORITY_COUNT - 1);

            comboPriorityZone.SelectedIndex = nIndexZone;
            comboPriorityPerson.SelectedIndex = nIndexPerson;
            comboPriorityVehicule.SelectedIndex = nIndexVehicule;
            comboPriorityOther.SelectedIndex = nIndexOther;
        }

        /// <summary>
        /// The stored-to-screen half of the pair with RefreshPriorities. It is called after
        /// selection changes, adds and deletes, so the combos always show the selected row's slot.
        /// </summary>
        private void FillPriorities()
        {
            int nZoneNo = List1.GetSelectedIndex();
            if (nZoneNo < 0 || nZoneNo >= MAX_ZONE_COUNT)
                return;

            // This copies the selected zone's stored indexes into the combos. With no selection,
            // or a selection beyond the array, the combos keep their current values.
            comboPriorityZone.SelectedIndex = m_oPriorities[nZoneNo].nZone;
            comboPriorityPerson.SelectedIndex = m_oPriorities[nZoneNo].nPerson;
            comboPriorityVehicule.SelectedIndex = m_oPriorities[nZoneNo].nVehicule;
            comboPriorityOther.SelectedIndex = m_oPriorities[nZoneNo].nOther;

            CheckCallPtzPreset.Checked = m_oPriorities[nZoneNo].bCallPreset;
            comboPreset.SelectedIndex = m_oPriorities[nZoneNo].nPresetNo;
            comboDuring.SelectedIndex = m_oPriorities[nZoneNo].nDuring;
        }

        /// <summary>
        /// The screen-to-stored half of the pair with FillPriorities. Every priority, preset and
        /// duration change handler calls it before EnableControls.
        /// </summary>
        private void RefreshPriorities()
        {
            int nZoneNo = List1.GetSelectedIndex();
            if (nZoneNo < 0 || nZoneNo >= MAX_ZONE_COUNT)
                return;

            // This writes the combos back into the selected zone. With no selection, nothing is
            // stored.
            m_oPriorities[nZoneNo].nZone = comboPriorityZone.SelectedIndex;
            m_oPriorities[nZoneNo].nPerson = comboPriorityPerson.SelectedIndex;
            m_oPriorities[nZoneNo].nVehicule = comboPriorityVehicule.SelectedIndex;
            m_oPriorities[nZoneNo].nOther = comboPriorityOther.SelectedIndex;

            m_oPriorities[nZoneNo].bCallPreset = CheckCallPtzPreset.Checked;
            m_oPriorities[nZoneNo].nPresetNo = comboPreset.SelectedIndex;
            m_oPriorities[nZoneNo].nDuring = comboDuring.SelectedIndex;
        }

        /// <summary>
        /// Recomputes visibility, pushed state and enabling only from m_bEditingMode, m_bPtzCam,
        /// m_nDrawButton, the list selection and the combo values, so calling it repeatedly is
        /// harmless. Any new state that affects the display must be read here too.
        /// </summary>
        private void EnableControls()
        {
            // Bullseye and Ptz are pushed only outside editing mode. At most one of the three mode
            // buttons appears pushed.
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode ? true : false;
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode ? true : false;
            BtnEdit.Pushed = m_bEditingMode;

            // All three mode buttons share one visibility flag, so a camera without PTZ hides them
            // as a group.
            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;

            // The PTZ control and panelEdit take turns in the same place. panelEdit is visible
            // while editing, and always for a camera without PTZ.
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;

            // Without PTZ the mode buttons are hidden, so panelEdit moves up to their row to fill
            // the gap.
            if (m_bPtzCam)
                panelEdit.Top = ptzControl1.Top;
            else
                panelEdit.Top = BtnBullseye.Top;

            // Exactly one of Draw or Erase is pushed for values 1 and 2, and neither is pushed for
            // 0.
            BtnDraw.Pushed = m_nDrawButton == 1 ? true : false;
            BtnErase.Pushed = m_nDrawButton == 2 ? true : false;

            // Close only makes sense while a draw or erase mode is active.
            BtnCloseZone.Enabled = m_nDrawButton != 0 ? true : false;

            // With no selected row, the whole priority and preset area is disabled, whatever the
            // stored values are.
            bool bEnable = List1.GetSelectedIndex() >= 0 ? true : false;
            // Choosing the last zone priority ("Disabled") greys out the person, vehicle and other
            // priorities and the whole preset group. Their stored values stay untouched.
            bool bDisablePriority = comboPriorityZone.SelectedIndex == (PRIORITY_COUNT - 1) ? true : false;

            lbPriorityZone.Enabled = bEnable;
            lbPriorityPerson.Enabled = bEnable && !bDisablePriority;
            lbPriorityVehicule.Enabled = bEnable && !bDisablePriority;
            lbPriorityOther.Enabled = bEnable && !bDisablePriority;

            comboPriorityZone.Enabled = bEnable;
            comboPriorityPerson.Enabled = bEnable && !bDisablePriority;
            comboPriorityVehicule.Enabled = bEnable && !bDisablePriority;
            comboPriorityOther.Enabled = bEnable && !bDisablePriority;

            // The grey matches the DisabledForeColor of the labels inside the group.
            if (bEnable)
                groupPriorities.ForeColor = m_oEnabledColor;
            else
                groupPriorities.ForeColor = m_oDisabledColor;

            // The preset option is offered only when the preset list has at least one entry.
            bool bPresetEnable = comboPreset.GetCount() > 0 ? true : false;
            CheckCallPtzPreset.Enabled = bEnable && bPresetEnable && !bDisablePriority;

            // All four conditions must hold. For example, a checked box still leaves the preset
            // and duration combos disabled when the zone priority is index 5 or the preset list is
            // empty.
            bool bPresetCheck = bEnable && bPresetEnable && !bDisablePriority && CheckCallPtzPreset.Checked ? true : false;

            lbPreset.Enabled = bPresetCheck;
            comboPreset.Enabled = bPresetCheck;

            lbDuring.Enabled = bPresetCheck;
            comboDuring.Enabled = bPresetCheck;
        }

        /// <summary>
        /// oPath is the base folder passed to SetNewPathAndFileName along with the Captions
        /// subfolder and Zone.ini. Each Read call takes a section, a key and a fallback string.
        /// </summary>
        public void LoadOemSkin(string oPath)
        {
            // Captions are applied only when the captions file path can be set. Otherwise the
            // built-in English captions stay in place.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                // Designer controls carry caption keys in their Tag properties, such as LB_PRESET
                // or BTN_CLEAR, and this call is given the control collection that holds them.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // The fallback here is the same header text the designer sets.
                List1.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME ", "Zone Name");

                // Names already in the list keep their old prefix. Only zones added later by
                // AddZone() or the Add button use this value.
                m_sOemZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone");

                // The six keys map one-to-one onto combo indexes 0 to 5, so LB_PRIORITY6 captions
                // the "Disabled" entry that EnableControls checks by index.
                m_sOemPriority[0] = m_oIniFile.Read("LABELS", "LB_PRIORITY1", "High");
                m_sOemPriority[1] = m_oIniFile.Read("LABELS", "LB_PRIORITY2", "Hi/Med");
                m_sOemPriority[2] = m_oIniFile.Read("LABELS", "LB_PRIORITY3", "Medium");
                m_sOemPriority[3] = m_oIniFile.Read("LABELS", "LB_PRIORITY4", "Med/Lo");
                m_sOemPriority[4] = m_oIniFile.Read("LABELS", "LB_PRIORITY5", "Low");
                m_sOemPriority[5] = m_oIniFile.Read("LABELS", "LB_PRIORITY6", "Disabled");

                // The duration list is built only here, with entries 1 to 20 seconds, so index n
                // shows n + 1 seconds. With no earlier choice (-1), it falls back to index 3, "4
                // sec", which matches the per-zone default nDuring.
                int nIndex = comboDuring.SelectedIndex;

                comboDuring.Clear();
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
                
                if (nIndex < 0)
                    nIndex = 3;
                // A previous selection is kept as it was, since the new list has the same 20
                // entries in the same order.
                comboDuring.SelectedIndex = nIndex;

                // This rebuilds the priority lists so that they show the captions just read.
                // FillComboBoxes keeps each current selection.
                FillComboBoxes();
            }
        }

        /// <summary>
        /// Exposes the draw mode to the host, which can read it after ButtonDraw or ButtonErase, or
        /// set it, for instance to 0 after finishing a shape.
        /// </summary>
        public int DrawButton
        {
            get
            {
                // Returns the value last set by a button handler, a list handler or the setter,
                // always 0, 1 or 2.
                return m_nDrawButton;
            }
            set
            {
                // 0 means neither draw nor erase, 1 means draw, 2 means erase. Values outside this
                // range are clamped, e.g. 5 becomes 2.
                m_nDrawButton = GlobalTools.Clamp(value, 0, 2);
                if (m_bLoaded)
                    EnableControls();
            }
        }

        /// <summary>
        /// Passes the position straight to ptzControl1 without checking its range.
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        /// <summary>
        /// Forwards the absolute position to ptzControl1 so that its display follows the camera.
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        /// <summary>
        /// The pattern combo is independent of the zones and is not stored per zone.
        /// </summary>
        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);   
        }

        /// <summary>
        /// The index is passed to the combo unchecked.
        /// </summary>
        public void SetPattern(int nIndex)
        {
            comboPattern.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Returns the combo's index, which the designer initialises to -1 before any selection.
        /// </summary>
        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        /// <summary>
        /// bPtzCam decides whether the positioning modes exist. The two other flags are only passed
        /// to ptzControl1.
        /// </summary>
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            m_bPtzCam = bPtzCam;
            // A camera without PTZ has no positioning mode, so editing mode is forced.
            // SetEditingMode keeps the same rule.
            if (!m_bPtzCam)
                m_bEditingMode = true;

            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded)
                EnableControls();
        }

        /// <summary>
        /// The value lives in ptzControl1, which the designer starts in bullseye mode.
        /// </summary>
        public bool GetBullseyeMode()
        {
            return ptzControl1.BullseyeMode;
        }

        /// <summary>
        /// This does not call EnableControls, so BtnBullseye and BtnPtz show the new mode only
        /// after the next refresh.
        /// </summary>
        public void SetBullseyeMode(bool bBullseye)
        {
            ptzControl1.BullseyeMode = bBullseye;
        }

        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        /// <summary>
        /// Lets the host switch between positioning and zone editing. Unlike the button handlers,
        /// it raises no event.
        /// </summary>
        public void SetEditingMode(bool bEditMode)
        {
            m_bEditingMode = bEditMode;

            // Editing cannot be turned off for a camera without PTZ, whatever bEditMode was.
            if (!m_bPtzCam)
                m_bEditingMode = true;

            if (m_bLoaded)
                EnableControls();
        }

        public void SelectZone(int nIndex)
        {
            // Indexes outside the current lines are ignored. This path does not raise
            // ZoneSelected. Only a selection made in the list does.
            if (nIndex < 0 || nIndex >= List1.GetLineCount())
                return;

            // Selecting the line programmatically is followed by FillPriorities here, because the
            // ZoneSelected path is not taken.
            List1.SelectLine(nIndex);

            FillPriorities();
            EnableControls();
        }

        /// <summary>
        /// Returns false and leaves sName unchanged for an index outside the current lines.
        /// </summary>
        public bool GetZoneName(int nIndex, ref string sName)
        {
            if (nIndex < 0 || nIndex >= List1.GetLineCount())
                return false;

            sName = List1.GetLine(nIndex);
            return true;
        }

        /// <summary>
        /// The list empties, so FillPriorities then returns early and EnableControls greys out the
        /// priority area. m_nDrawButton is left as it was.
        /// </summary>
        public void ClearZoneList()
        {
            // The stored priorities are not reset here. Every add path overwrites all fields of
            // its slot, so old values never reach a new row.
            List1.Clear();

            FillPriorities();
            EnableControls();
        }

        /// <summary>
        /// Returns false when the list already holds 256 zones.
        /// </summary>
        public bool AddZone()
        {
            int nLineCount = List1.GetLineCount();
            // The name is numbered from the current line count, the same way as the list's Add
            // button.
            string sName = m_sOemZone + " " + (nLineCount + 1).ToString();

            return AddZone(sName);
        }

        /// <summary>
        /// Name-only overload for hosts that rebuild the list without saved settings.
        /// </summary>
        public bool AddZone(string sName)
        {
            // These defaults match those of a zone added from the list's Add button.
            return AddZone(sName, 2, 2, 2, 3, false, 0, 3);
        }

        /// <summary>
        /// This is the path for a host that restores saved zones. Unlike the list's Add button, it
        /// does not select the new row, change DrawButton or raise ZoneAdded.
        /// </summary>
        public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther, 
            bool bCallPreset, int nPresetNo, int nDuring)
        {
            // Once the array is full, at 256 zones, the zone is refused and false is returned. The
            // given values are stored as they are and then shown through FillPriorities if this
            // row is selected.
            int nLineCount = List1.GetLineCount();

            if (nLineCount >= MAX_ZONE_COUNT)
                return false;

            // AddLine appends, so the new row's index equals the old line count used for the slot
            // below.
            List1.AddLine(sName, 0, 1);

            m_oPriorities[nLineCount].nZone = nPriorityZone;
            m_oPriorities[nLineCount].nPerson = nPriorityPerson;
            m_oPriorities[nLineCount].nVehicule = nPriorityVehicule;
            m_oPriorities[nLineCount].nOther = nPriorityOther;
            
            m_oPriorities[nLineCount].bCallPreset = bCallPreset;
            m_oPriorities[nLineCount].nPresetNo = nPresetNo;
            m_oPriorities[nLineCount].nDuring = nDuring;

            FillPriorities();
            EnableControls();

            return true;
        }

        /// <summary>
        /// This swaps all seven fields of the two slots. Leaving any field out would leave that
        /// setting with the old position after a move.
        /// </summary>
        private void SwitchPriorities(int nIndex1, int nIndex2)
        {
            int nTemp = m_oPriorities[nIndex1].nZone;
            m_oPriorities[nIndex1].nZone = m_oPriorities[nIndex2].nZone;
            m_oPriorities[nIndex2].nZone = nTemp;

            nTemp = m_oPriorities[nIndex1].nPerson;
            m_oPriorities[nIndex1].nPerson = m_oPriorities[nIndex2].nPerson;
            m_oPriorities[nIndex2].nPerson = nTemp;

            nTemp = m_oPriorities[nIndex1].nVehicule;
            m_oPriorities[nIndex1].nVehicule = m_oPriorities[nIndex2].nVehicule;
            m_oPriorities[nIndex2].nVehicule = nTemp;

            nTemp = m_oPriorities[nIndex1].nOther;
            m_oPriorities[nIndex1].nOther = m_oPriorities[nIndex2].nOther;
            m_oPriorities[nIndex2].nOther = nTemp;

            bool bTemp = m_oPriorities[nIndex1].bCallPreset;
            m_oPriorities[nIndex1].bCallPreset = m_oPriorities[nIndex2].bCallPreset;
            m_oPriorities[nIndex2].bCallPreset = bTemp;

            nTemp = m_oPriorities[nIndex1].nPresetNo;
            m_oPriorities[nIndex1].nPresetNo = m_oPriorities[nIndex2].nPresetNo;
            m_oPriorities[nIndex2].nPresetNo = nTemp;

            nTemp = m_oPriorities[nIndex1].nDuring;
            m_oPriorities[nIndex1].nDuring = m_oPriorities[nIndex2].nDuring;
            m_oPriorities[nIndex2].nDuring = nTemp;
        }

        /// <summary>
        /// Keeps the array aligned with List1 after a row is removed. It must run after the list
        /// deletion and before FillPriorities so that the combos show the row that moved into
        /// place.
        /// </summary>
        private void DeletePriorities(int nIndex)
        {
            // Indexes at or past 256 leave the array unchanged.
            if (nIndex < 0 || nIndex >= MAX_ZONE_COUNT)
                return;

            // Every slot after nIndex moves down by one, up to the end of the array, whatever the
            // line count. For example, deleting index 1 from [A, B, C] leaves [A, C, default,
            // ...].
            for (int i = nIndex; i < MAX_ZONE_COUNT - 1; ++i)
            {
                m_oPriorities[i].nZone = m_oPriorities[i + 1].nZone;
                m_oPriorities[i].nPerson = m_oPriorities[i + 1].nPerson;
                m_oPriorities[i].nVehicule = m_oPriorities[i + 1].nVehicule;
                m_oPriorities[i].nOther = m_oPriorities[i + 1].nOther;

                m_oPriorities[i].bCallPreset = m_oPriorities[i + 1].bCallPreset;
                m_oPriorities[i].nPresetNo = m_oPriorities[i + 1].nPresetNo;
                m_oPriorities[i].nDuring = m_oPriorities[i + 1].nDuring;
            }

            // The freed last slot gets the same defaults as the constructor, so a later add never
            // starts from a shifted copy.
            m_oPriorities[MAX_ZONE_COUNT - 1].nZone = 2;
            m_oPriorities[MAX_ZONE_COUNT - 1].nPerson = 2;
            m_oPriorities[MAX_ZONE_COUNT - 1].nVehicule = 2;
            m_oPriorities[MAX_ZONE_COUNT - 1].nOther = 3;

            m_oPriorities[MAX_ZONE_COUNT - 1].bCallPreset = false;
            m_oPriorities[MAX_ZONE_COUNT - 1].nPresetNo = 0;
            m_oPriorities[MAX_ZONE_COUNT - 1].nDuring = 3;
        }

        public int GetPriorityZone(int nZone)
        {
            // Out-of-range indexes return the default for a new zone rather than failing. Indexes
            // past the last line but inside the array return whatever that slot holds.
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 2;

            return m_oPriorities[nZone].nZone;
        }

        /// <summary>
        /// Like GetPriorityZone, an out-of-range index returns index 2, "Medium".
        /// </summary>
        public int GetPriorityPerson(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 2;

            return m_oPriorities[nZone].nPerson;
        }

        public int GetPriorityVehicule(int nZone)
        {
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 2;

            return m_oPriorities[nZone].nVehicule;
        }

        public int GetPriorityOther(int nZone)
        {
            // The out-of-range default is 3 here, unlike the other priorities, to match the
            // default of a new zone.
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 3;

            return m_oPriorities[nZone].nOther;
        }

        public bool GetCallPreset(int nZone)
        {
            // An out-of-range index reports no preset call.
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return false;

            return m_oPriorities[nZone].bCallPreset;
        }

        public int GetPresetNo(int nZone)
        {
            // An out-of-range index returns preset index 0.
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 0;

            return m_oPriorities[nZone].nPresetNo;
        }

        public int GetDuring(int nZone)
        {
            // An out-of-range index returns 3, the duration index shown as "4 sec".
            if (nZone < 0 || nZone >= MAX_ZONE_COUNT)
                return 3;

            return m_oPriorities[nZone].nDuring;
        }

        // Events

        public event EventHandler ButtonDraw;
        /// <summary>
        /// Each On method below raises its event only if a handler is attached, and does nothing
        /// otherwise.
        /// </summary>
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if (ButtonDraw != null)
            {
                ButtonDraw(this, e);
            }
        }

        public event EventHandler ButtonErase;
        protected virtual void OnButtonErase(EventArgs e)
        {
            if (ButtonErase != null)
            {
                ButtonErase(this, e);
            }
        }

        public event EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if (ButtonCloseZone != null)
            {
                ButtonCloseZone(this, e);
            }
        }

        public event EventHandler ButtonClear;
        protected virtual void OnButtonClear(EventArgs e)
        {
            if (ButtonClear != null)
            {
                ButtonClear(this, e);
            }
        }

        public event EventHandler ButtonToggleArrow;
        protected virtual void OnButtonToggleArrow(EventArgs e)
        {
            if (ButtonToggleArrow != null)
            {
                ButtonToggleArrow(this, e);
            }
        }

        /// <summary>
        /// Raised by both the Bullseye and PTZ buttons after editing mode has been turned off.
        /// </summary>
        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if (ButtonPositionning != null)
            {
                ButtonPositionning(this, e);
            }
        }

        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
            {
                ButtonEdit(this, e);
            }
        }

        /// <summary>
        /// Raised only by the list's Add button, never by the public AddZone overloads.
        /// </summary>
        public event VstPublicDelegates.StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(VstPublicDelegates.StringEventArgs e)
        {
            if (ZoneAdded != null)
            {
                ZoneAdded(this, e);
            }
        }

        /// <summary>
        /// Raised after the line and its stored settings have already been removed.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ZoneDeleted != null)
            {
                ZoneDeleted(this, e);
            }
        }

        /// <summary>
        /// Raised after both the list rows and the stored settings have been swapped.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null)
            {
                ZoneSwitchOrder(this, e);
            }
        }

        /// <summary>
        /// Raised only when the user selects a line in the list.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ZoneSelected != null)
            {
                ZoneSelected(this, e);
            }
        }

        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
            {
                ButtonPattern(this, e);
            }
        }

        public event VstPublicDelegates.SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (PatternChanged != null)
            {
                PatternChanged(this, e);
            }
        }

        /// <summary>
        /// PtzStart, PtzStop, PtzAbsolutePositionning and ZoomSliderChanged pass on ptzControl1's
        /// events with their arguments unchanged.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(VstPublicDelegates.SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        public event VstPublicDelegates.SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(VstPublicDelegates.SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        public event VstPublicDelegates.SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }

        private void BtnBullseye_ButtonClick(object sender,VstPublicDelegates.ButtonEventArgs e)
        {
            // Bullseye and Ptz both raise ButtonPositionning. Handlers can tell them apart with
            // GetBullseyeMode.
            ptzControl1.BullseyeMode = true;
            // Leaving editing mode here lets EnableControls show ptzControl1 again in place of
            // panelEdit.
            m_bEditingMode = false;

            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonPositionning(ea);
        }

        private void BtnPtz_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // This mirrors the Bullseye handler with bullseye mode off, so BtnPtz becomes the
            // pushed button.
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;

            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonPositionning(ea);
        }

        private void BtnEdit_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // This hides ptzControl1 and shows panelEdit before the host is notified.
            m_bEditingMode = true;
            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonEdit(ea);
        }

        private void BtnDraw_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Draw and Erase update the pushed state before notifying, so listeners that read
            // DrawButton see the new mode.
            m_nDrawButton = 1;
            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonDraw(ea);
        }

        private void BtnErase_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            m_nDrawButton = 2;
            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonErase(ea);
        }

        private void BtnCloseZone_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Resetting to 0 unpushes Draw and Erase and disables this button until one of them is
            // pressed again.
            m_nDrawButton = 0;
            EnableControls();

            EventArgs ea = new EventArgs();
            OnButtonCloseZone(ea);
        }

        /// <summary>
        /// This only notifies the host. It changes neither the list nor the stored priorities.
        /// </summary>
        private void BtnClear_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            EventArgs ea = new EventArgs();
            OnButtonClear(ea);
        }

        private void List1_ButtonAdd(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            int nLineCount = List1.GetLineCount();

            // The upper check refuses a 257th zone without raising ZoneAdded.
            if (nLineCount < 0 || nLineCount >= MAX_ZONE_COUNT)
                return;

            // The name comes from the current line count, e.g. two lines give "Zone 3". After a
            // deletion this can repeat an existing name: with Zone 1 to 3, deleting Zone 2 and
            // adding again gives a second "Zone 3".
            string sName = m_sOemZone + " " + (nLineCount + 1).ToString();
            List1.AddLine(sName, 0, 1);
            // The new line is selected before FillPriorities so that the combos show the new
            // zone's defaults. Draw mode (1) is set at once so that the outline can be drawn
            // straight away.
            List1.SelectLine(nLineCount);

            m_oPriorities[nLineCount].nZone = 2;
            m_oPriorities[nLineCount].nPerson = 2;
            m_oPriorities[nLineCount].nVehicule = 2;
            m_oPriorities[nLineCount].nOther = 3;

            m_oPriorities[nLineCount].bCallPreset = false;
            m_oPriorities[nLineCount].nPresetNo = 0;
            m_oPriorities[nLineCount].nDuring = 3;
            
            FillPriorities();

            m_nDrawButton = 1;
            EnableControls();

            // The argument carries the new line's index and its generated name.
            VstPublicDelegates.StringEventArgs StringEventArgs = new VstPublicDelegates.StringEventArgs(nLineCount, 0, sName);
            OnZoneAdded(StringEventArgs);
        }

        private void List1_ButtonDelete(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // nParam1 carries the index of the row to delete.
            int nIndex = (int)e.nParam1;

            // Only the lower bound is checked here. DeletePriorities ignores an index beyond the
            // array.
            if (nIndex < 0)
                return;

            List1.DeleteLine(nIndex);
            // The stored priorities shift down to follow the list, so the slot indexes still match
            // the rows after one is removed.
            DeletePriorities(nIndex);
            FillPriorities();

            // Deleting a zone always ends any draw or erase in progress.
            m_nDrawButton = 0;
            EnableControls();

            // Listeners get the index the line had before deletion. Later lines have already moved
            // down by one.
            VstPublicDelegates.SimpleEventArgs SimpleEventArgs = new VstPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnZoneDeleted(SimpleEventArgs);
        }

        private void List1_ButtonUp(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // nParam1 and nParam2 are the two line indexes to swap. The same arguments are passed
            // on to ZoneSwitchOrder.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            // The lines and their priorities swap together. Otherwise the settings would stay with
            // the old position instead of following the zone.
            SwitchPriorities((int)e.nParam1, (int)e.nParam2);

            OnZoneSwitchOrder(e);
        }

        private void List1_ButtonDown(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Identical to the ButtonUp handler, since the list supplies both indexes for either
            // direction.
            List1.SwapLines((int)e.nParam1, (int)e.nParam2);
            SwitchPriorities((int)e.nParam1, (int)e.nParam2);

            OnZoneSwitchOrder(e);
        }

        private void List1_LineSelected(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // FillPriorities runs first so that EnableControls checks the new zone's priority for
            // "Disabled", not the previous one.
            FillPriorities();
            EnableControls();
            OnZoneSelected(e);
        }

        private void BtnPattern_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            EventArgs ea = new EventArgs();
            OnButtonPattern(ea);
        }

        /// <summary>
        /// The combo's arguments are forwarded unchanged, and the selection is not stored per zone.
        /// </summary>
        private void comboPattern_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }

        private void ptzControl1_PtzStart(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void comboPriorityZone_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // A change can switch the zone priority to or from "Disabled", so the enabling is
            // recomputed after the store.
            RefreshPriorities();
            EnableControls();
        }

        private void comboPriorityPerson_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Person, vehicle and other changes cannot toggle "Disabled", but EnableControls is
            // still called to keep one refresh path.
            RefreshPriorities();
            EnableControls();
        }

        private void comboPriorityVehicule_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        private void comboPriorityOther_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        private void BtnToggleArrow_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            EventArgs ea = new EventArgs();
            OnButtonToggleArrow(ea);
        }

        private void CheckCallPtzPreset_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the preset and duration combos, so EnableControls must
            // follow the store.
            RefreshPriorities();
            EnableControls();
        }

        private void comboPreset_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // The stored nPresetNo is an index into the current preset list, so it refers to a
            // different preset if the host reorders that list.
            RefreshPriorities();
            EnableControls();
        }

        private void comboDuring_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            RefreshPriorities();
            EnableControls();
        }

        /// <summary>
        /// This does not refresh the enabling. CheckCallPtzPreset follows the new preset count only
        /// on the next EnableControls call, and stored nPresetNo values are left as they are.
        /// </summary>
        public void ClearPresetList()
        {
            comboPreset.Clear();
        }

        /// <summary>
        /// Each added name extends the index range that nPresetNo values refer to.
        /// </summary>
        public void AddPreset(string sName)
        {
            comboPreset.AddString(sName);
        }

        /// <summary>
        /// components holds the image list and labels created with it, so they are released with
        /// this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, sets the colors, fonts and caption Tag keys,
        /// and attaches every handler used above, so renaming a handler here must match its method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZonePanelTransition));
            this.BtnToggleArrow = new GalraRo.VstButtonV03();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.groupPriorities = new GalraRo.VstGroupBoxV01();
            this.lbPriorityOther = new GalraRo.VstLabelV02(this.components);
            this.comboPriorityOther = new GalraRo.DorrezoComboBoxV03();
            this.lbPriorityVehicule = new GalraRo.VstLabelV02(this.components);
            this.lbPriorityPerson = new GalraRo.VstLabelV02(this.components);
            this.comboPriorityVehicule = new GalraRo.DorrezoComboBoxV03();
            this.comboPriorityPerson = new GalraRo.DorrezoComboBoxV03();
            this.comboPriorityZone = new GalraRo.DorrezoComboBoxV03();
            this.lbPriorityZone = new GalraRo.VstLabelV02(this.components);
            this.BtnClear = new GalraRo.VstButtonV03();
            this.BtnCloseZone = new GalraRo.VstButtonV03();
            this.BtnErase = new GalraRo.VstButtonV03();
            this.BtnDraw = new GalraRo.VstButtonV03();
            this.List1 = new GalraRo.ConfigurableList();
            this.BtnEdit = new GalraRo.VstButtonV03();
            this.BtnPtz = new GalraRo.VstButtonV03();
            this.BtnBullseye = new GalraRo.VstButtonV03();
            this.comboPattern = new GalraRo.DorrezoComboBoxV03();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnPattern = new GalraRo.VstButtonV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.CheckCallPtzPreset = new GalraRo.VstGroupBoxV01();
            this.lbDuring = new GalraRo.VstLabelV02(this.components);
            this.comboDuring = new GalraRo.DorrezoComboBoxV03();
            this.comboPreset = new GalraRo.DorrezoComboBoxV03();
            this.lbPreset = new GalraRo.VstLabelV02(this.components);
            this.panelEdit.SuspendLayout();
            this.groupPriorities.SuspendLayout();
            this.CheckCallPtzPreset.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnToggleArrow
            // 
            this.BtnToggleArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnToggleArrow.CustomInt1 = 0;
            this.BtnToggleArrow.CustomInt2 = 0;
            this.BtnToggleArrow.CustomInt3 = 0;
            this.BtnToggleArrow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnToggleArrow.FontUseCustom = false;
            this.BtnToggleArrow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnToggleArrow.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnToggleArrow.Icon")));
            this.BtnToggleArrow.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnToggleArrow.IconDisabled")));
            this.BtnToggleArrow.Location = new System.Drawing.Point(21, 45);
            this.BtnToggleArrow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnToggleArrow.Name = "BtnToggleArrow";
            this.BtnToggleArrow.Size = new System.Drawing.Size(44, 38);
            this.BtnToggleArrow.TabIndex = 3;
            this.BtnToggleArrow.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnToggleArrow.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnToggleArrow_ButtonClick);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.CheckCallPtzPreset);
            this.panelEdit.Controls.Add(this.groupPriorities);
            this.panelEdit.Controls.Add(this.BtnToggleArrow);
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
            this.groupPriorities.Size = new System.Drawing.Size(209, 143);
            this.groupPriorities.TabIndex = 6;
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
            this.BtnClear.TabIndex = 4;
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
            this.List1.LockedRows = 0;
            this.List1.Name = "List1";
            this.List1.Size = new System.Drawing.Size(213, 137);
            this.List1.TabIndex = 5;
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridColor3.ico");
            this.imageList1.Images.SetKeyName(1, "GridColor4.ico");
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
            this.CheckCallPtzPreset.TabIndex = 7;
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
            // ZonePanelTransition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnPtz);
            this.Controls.Add(this.BtnBullseye);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.ptzControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelTransition";
            this.Size = new System.Drawing.Size(225, 733);
            this.Load += new System.EventHandler(this.ZonePanelTransition_Load);
            this.panelEdit.ResumeLayout(false);
            this.groupPriorities.ResumeLayout(false);
            this.groupPriorities.PerformLayout();
            this.CheckCallPtzPreset.ResumeLayout(false);
            this.CheckCallPtzPreset.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container passed to the labels and the image list so that Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstButtonV03 BtnToggleArrow;
        /// <summary>
        /// Hosts the zone list, draw buttons and priority groups. EnableControls moves it between
        /// ptzControl1's position and the mode-button row.
        /// </summary>
        private System.Windows.Forms.Panel panelEdit;
        private GalraRo.VstButtonV03 BtnClear;
        private GalraRo.VstButtonV03 BtnCloseZone;
        private GalraRo.VstButtonV03 BtnErase;
        private GalraRo.VstButtonV03 BtnDraw;
        /// <summary>
        /// Holds the zone names. Its row indexes are the slot indexes into m_oPriorities.
        /// </summary>
        private GalraRo.ConfigurableList List1;
        private GalraRo.VstButtonV03 BtnEdit;
        private GalraRo.VstButtonV03 BtnPtz;
        private GalraRo.VstButtonV03 BtnBullseye;
        private GalraRo.DorrezoComboBoxV03 comboPattern;
        private System.Windows.Forms.ImageList imageList1;
        private GalraRo.VstButtonV03 BtnPattern;
        /// <summary>
        /// The PTZ and bullseye widget. It holds BullseyeMode and raises the PTZ events forwarded
        /// above.
        /// </summary>
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstGroupBoxV01 groupPriorities;
        private GalraRo.VstLabelV02 lbPriorityVehicule;
        private GalraRo.VstLabelV02 lbPriorityPerson;
        private GalraRo.DorrezoComboBoxV03 comboPriorityVehicule;
        private GalraRo.DorrezoComboBoxV03 comboPriorityPerson;
        private GalraRo.DorrezoComboBoxV03 comboPriorityZone;
        private GalraRo.VstLabelV02 lbPriorityZone;
        private GalraRo.VstLabelV02 lbPriorityOther;
        private GalraRo.DorrezoComboBoxV03 comboPriorityOther;
        /// <summary>
        /// A group box in check-box mode. Its Checked value is the per-zone preset flag, and it
        /// contains the preset and duration controls.
        /// </summary>
        private GalraRo.VstGroupBoxV01 CheckCallPtzPreset;
        private GalraRo.VstLabelV02 lbDuring;
        private GalraRo.DorrezoComboBoxV03 comboDuring;
        private GalraRo.DorrezoComboBoxV03 comboPreset;
        private GalraRo.VstLabelV02 lbPreset;
    }
}
