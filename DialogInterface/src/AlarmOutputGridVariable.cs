/*
 * Turns a grid into a table of alarm-output rules, with one line per rule and twelve cells per
 * line. Callers first build a three-level list of zone types, patterns and zones with
 * AddZonePattern and AddZone, then call AddLine for each rule; AddLine fills the drop-down lists
 * of every cell and selects values from the numbers passed in, and GetLine reads the selections
 * back as the same kind of numbers. Settings changed before the control's Load event are only
 * stored; once Load has run, the same setters also rebuild the lists of lines already in the grid.
 * Editing the zone type or pattern cell of a line rebuilds the dependent lists in that line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DialogInterface {
    public partial class AlarmOutputGridVariable : UserControl {
        /// <summary>
        /// Raised again for outside subscribers whenever the inner grid reports a line selection.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler LineSelected;

        /// <summary>
        /// Raises LineSelected only when a handler is attached, passing on the grid's own event
        /// arguments.
        /// </summary>
        protected virtual void OnLineSelected(VstPublicDelegates.SimpleEventArgs e)
        {
            if (this.LineSelected != null)
            {
                this.LineSelected(this, e);
            }
        }

        private const bool TEST_MODE = false;
        private const int MAX_ALARM_PIN = 32;
        /// <summary>
        /// Holds the zone type, pattern and zone tree that feeds cells 0, 1 and 2 of each line. The
        /// constructor adds exactly two zone types, which LoadOemSkin then renames by index 0 and
        /// 1.
        /// </summary>
        private List<CZoneType> m_oZoneTypeList = new List<CZoneType>();
        /// <summary>
        /// Width, control type and alignment for each of the 12 cells, indexed by cell number and
        /// given to the grid as each line is built.
        /// </summary>
        private int[] m_nColWidths = new int[0xc];
        private int[] m_nColControlType = new int[0xc];
        private int[] m_nColAlignment = new int[0xc];
        /// <summary>
        /// Number of "Input #n" entries listed in cell 5 after the "None" entry; capped at 32 by
        /// its setter.
        /// </summary>
        private int m_nAvailableInputCount = 32;
        /// <summary>
        /// Number of pin names listed in the cell-11 check list; capped at 32 by its setter so it
        /// never runs past m_sPinName.
        /// </summary>
        private int m_nAvailableOutputCount = 4;
        /// <summary>
        /// Per-cell enabled flag applied to every line by EnableControls.
        /// </summary>
        private bool[] m_bColEnabled = new bool[0xc];
        /// <summary>
        /// False until the Load event; guards every method that rebuilds lists of lines already in
        /// the grid.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Per-pin enabled flag, turned into a 32-bit mask for the cell-11 list, and per-pin
        /// caption shown in that list.
        /// </summary>
        private bool[] m_bPinEnabled = new bool[0x20];
        private string[] m_sPinName = new string[0x20];
        /// <summary>
        /// Caption texts used when lines are built; LoadOemSkin can replace them from an ini file.
        /// </summary>
        private string m_sOemSecond = "sec";
        private string m_sOemMinute = "min";
        private string m_sOemHour = "hr";
        private string m_sOemOncePer = "une fois /";
        private string m_sOemNone = "None";
        private string m_sOemPerson = "Person";
        private string m_sOemVehicule = "Vehicule";
        private string m_sOemUnknown = "Unknown";
        private string m_sOemDetection = "Detection";
        private string m_sOemTransition = "Transition";
        private int m_nLineHeight = 20;
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Sets all 12 cells enabled, all 32 pins enabled and named "1" to "32" (pin index i gets
        /// the text i + 1), adds the two zone types, fills the per-cell layout tables and prepares
        /// the grid.
        /// </summary>
        public AlarmOutputGridVariable() {
            this.InitializeComponent();
            for (int i = 0; i < 0xc; i++) {
                this.m_bColEnabled[i] = true;
            }
            for (int i = 0; i < 0x20; i++) {
                this.m_bPinEnabled[i] = true;
                this.m_sPinName[i] = (i + 1).ToString();
            }
            CZoneType cZoneType = new CZoneType();
            cZoneType.m_sName = this.m_sOemDetection;
            this.m_oZoneTypeList.Add(cZoneType);
            CZoneType cZoneType2 = new CZoneType();
            cZoneType2.m_sName = this.m_sOemTransition;
            this.m_oZoneTypeList.Add(cZoneType2);
            this.m_nColWidths[0] = 61;
            this.m_nColWidths[1] = 51;
            this.m_nColWidths[2] = 50;
            this.m_nColWidths[3] = 80;
            this.m_nColWidths[11] = 50;
            this.m_nColWidths[4] = 40;
            this.m_nColWidths[5] = 80;
            this.m_nColWidths[8] = 40;
            this.m_nColWidths[9] = 40;
            this.m_nColWidths[10] = 40;
            this.m_nColWidths[6] = 80;
            this.m_nColWidths[7] = 105;
            this.m_nColControlType[0] = 2;
            this.m_nColControlType[1] = 2;
            this.m_nColControlType[2] = 2;
            this.m_nColControlType[3] = 2;
            this.m_nColControlType[11] = 5;
            this.m_nColControlType[4] = 3;
            this.m_nColControlType[5] = 2;
            this.m_nColControlType[8] = 3;
            this.m_nColControlType[9] = 3;
            this.m_nColControlType[10] = 3;
            this.m_nColControlType[6] = 2;
            this.m_nColControlType[7] = 2;
            this.m_nColAlignment[0] = 0;
            this.m_nColAlignment[1] = 0;
            this.m_nColAlignment[2] = 0;
            this.m_nColAlignment[3] = 0;
            this.m_nColAlignment[11] = 0;
            this.m_nColAlignment[5] = 0;
            this.m_nColAlignment[4] = 1;
            this.m_nColAlignment[8] = 1;
            this.m_nColAlignment[9] = 1;
            this.m_nColAlignment[10] = 1;
            this.m_nColAlignment[6] = 0;
            this.m_nColAlignment[7] = 0;
            this.CreateGrid();
        }

        /// <summary>
        /// Marks the control as loaded and then brings the lists and enabled states of any lines
        /// added earlier up to date with settings stored before Load.
        /// </summary>
        private void AlarmOutputGridVariable_Load(object sender, EventArgs e) {
            this.m_bLoaded = true;
            this.FillCheckComboBoxes();
            this.FillAlarmInputConditionComboBoxes();
            this.EnableControls();
        }

        /// <summary>
        /// Applies m_bColEnabled to every cell of every line; before Load it does nothing, and the
        /// Load handler calls it again later.
        /// </summary>
        private void EnableControls() {
            if (!this.m_bLoaded) {
                return;
            }
            int lineCount = this.grid1.GetLineCount();
            for (int i = 0; i < lineCount; i++) {
                for (int j = 0; j < 0xc; j++) {
                    this.grid1.EnableCell(i, j, this.m_bColEnabled[j]);
                }
            }
        }

        /// <summary>
        /// Caps the count at 32, then, after Load, rebuilds the cell-11 list of each existing line.
        /// </summary>
        public void SetAvailableAlarmOutputCount(int nOutputCount) {
            if (nOutputCount > 0x20) {
                nOutputCount = 0x20;
            }
            this.m_nAvailableOutputCount = nOutputCount;
            if (this.m_bLoaded) {
                this.FillCheckComboBoxes();
            }
        }

        /// <summary>
        /// Caps the count at 32, then, after Load, rebuilds the cell-5 list of each existing line.
        /// </summary>
        public void SetAvailableAlarmInputCount(int nInputCount) {
            if (nInputCount > 0x20) {
                nInputCount = 0x20;
            }
            this.m_nAvailableInputCount = nInputCount;
            if (this.m_bLoaded) {
                this.FillAlarmInputConditionComboBoxes();
            }
        }

        private void CreateGrid() {
            this.grid1.SetRowSpacing(4);
            this.grid1.SetColSpacing(4);
            this.m_nLineHeight = 20;
            this.grid1.EnableLineClickSelection(true);
            this.grid1.Visible = true;
        }

        /// <summary>
        /// Rebuilds the cell-11 check list of every line while keeping its checks: the check mask
        /// is read before ListClear and written back after the new names are added. The enabled
        /// mask sets bit k for each enabled pin k, so with only pins 0 and 2 enabled it is binary
        /// 101, that is 5.
        /// </summary>
        private void FillCheckComboBoxes() {
            int lineCount = this.grid1.GetLineCount();
            for (int i = 0; i < lineCount; i++) {
                // Read before clearing, since ListClear drops the list the checks belong to.
                ulong checks = this.grid1.GetChecks(i, 0xb);
                this.grid1.ListClear(i, 0xb);
                this.grid1.SetNoneString(i, 0xb, this.m_sOemNone);
                for (int j = 0; j < this.m_nAvailableOutputCount; j++) {
                    this.grid1.ListAdd(i, 0xb, this.m_sPinName[j]);
                }
                this.grid1.SetChecks(i, 0xb, checks);
                ulong num = 0uL;
                ulong num2 = 1uL;
                for (int k = 0; k < 0x20; k++) {
                    if (this.m_bPinEnabled[k]) {
                        num |= num2;
                    }
                    num2 <<= 1;
                }
                this.grid1.SetEnableds(i, 0xb, num);
            }
        }

        /// <summary>
        /// Rebuilds the cell-5 list of every line as "None" followed by "Input #1" up to the
        /// current input count, then restores the index that was selected before the list was
        /// cleared.
        /// </summary>
        private void FillAlarmInputConditionComboBoxes() {
            int lineCount = this.grid1.GetLineCount();
            for (int i = 0; i < lineCount; i++) {
                int num = 5;
                int selectedIndex = this.grid1.GetSelectedIndex(i, num);
                this.grid1.ListClear(i, num);
                this.grid1.ListAdd(i, num, this.m_sOemNone);
                for (int j = 1; j <= this.m_nAvailableInputCount; j++) {
                    this.grid1.ListAdd(i, num, "Input #" + j.ToString());
                }
                this.grid1.SetSelectedIndex(i, num, selectedIndex);
            }
        }

        /// <summary>
        /// Adds a pattern under a zone type; an out-of-range zone type is ignored without error.
        /// Lines added afterwards list the new pattern, but lines already in the grid do not.
        /// </summary>
        public void AddZonePattern(int nZoneType, string sName) {
            if (!this.ValidZoneType(nZoneType)) {
                return;
            }
            CZonePattern cZonePattern = new CZonePattern();
            cZonePattern.m_sName = sName;
            this.m_oZoneTypeList[nZoneType].m_oPatternList.Add(cZonePattern);
        }

        /// <summary>
        /// True only for indexes of existing zone types.
        /// </summary>
        private bool ValidZoneType(int nZoneType) {
            return nZoneType >= 0 && nZoneType < this.m_oZoneTypeList.Count;
        }

        /// <summary>
        /// True only when both the zone type and the pattern index exist, so AddZone can index the
        /// pattern list directly.
        /// </summary>
        private bool ValidZonePattern(int nZoneType, int nPatternNo) {
            return this.ValidZoneType(nZoneType) && nPatternNo >= 0 && nPatternNo < this.m_oZoneTypeList[nZoneType].m_oPatternList.Count;
        }

        /// <summary>
        /// Adds a zone under an existing pattern; the pattern must have been added first or the
        /// call is ignored.
        /// </summary>
        public void AddZone(int nZoneType, int nPatternNo, string sName) {
            if (!this.ValidZonePattern(nZoneType, nPatternNo)) {
                return;
            }
            CZone cZone = new CZone();
            cZone.m_sName = sName;
            this.m_oZoneTypeList[nZoneType].m_oPatternList[nPatternNo].m_oZoneList.Add(cZone);
        }

        /// <summary>
        /// Empties the grid and removes every pattern, and the zones under them, while keeping the
        /// two zone types and their names.
        /// </summary>
        public void ClearAll() {
            this.grid1.Clear();
            int num = Enumerable.Count<CZoneType>(this.m_oZoneTypeList);
            for (int i = 0; i < num; i++) {
                this.m_oZoneTypeList[i].m_oPatternList.Clear();
            }
        }

        /// <summary>
        /// Appends a line and fills its cells in cell order 0, 1, 2, 3, 11, 4, 5, 8, 9, 10, 6, 7.
        /// List selections are clamped to the lists just built, except the input condition in cell
        /// 5. nActions is a bit mask shared with GetLine: value 2 checks cell 4, 4 checks cell 8, 1
        /// checks cell 9 and 8 checks cell 10, so nActions = 6 checks cells 4 and 8.
        /// </summary>
        public void AddLine(int nZoneType, int nZonePatternNo, int nZoneNo, int nObjectType, int nAlarmInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence) {
            // The count before AddLine is the index of the new line.
            int lineCount = this.grid1.GetLineCount();
            this.grid1.AddLine(this.m_nLineHeight);
            bool flag = false;
            for (int i = 0; i < 0xc; i++) {
                this.grid1.AddCell(lineCount, this.m_nColControlType[i], this.m_nColWidths[i], this.m_nColAlignment[i], flag);
            }
            int num = 0;
            int count = this.m_oZoneTypeList.Count;
            for (int j = 0; j < count; j++) {
                this.grid1.ListAdd(lineCount, num, this.m_oZoneTypeList[j].m_sName);
            }
            // The zone type picks which pattern list is shown in cell 1, so it is clamped before
            // that list is built.
            nZoneType = VstTools.GlobalTools.Clamp<int>(nZoneType, 0, count - 1);
            this.grid1.SetSelectedIndex(lineCount, num, nZoneType);
            num = 1;
            count = this.m_oZoneTypeList[nZoneType].m_oPatternList.Count;
            for (int k = 0; k < count; k++) {
                this.grid1.ListAdd(lineCount, num, this.m_oZoneTypeList[nZoneType].m_oPatternList[k].m_sName);
            }
            nZonePatternNo = VstTools.GlobalTools.Clamp<int>(nZonePatternNo, 0, count - 1);
            this.grid1.SetSelectedIndex(lineCount, num, nZonePatternNo);
            num = 2;
            // With no patterns for the chosen zone type, cell 2 is left empty instead of indexing
            // into an empty list.
            if (count > 0) {
                count = this.m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList.Count;
                for (int l = 0; l < count; l++) {
                    this.grid1.ListAdd(lineCount, num, this.m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList[l].m_sName);
                }
                nZoneNo = VstTools.GlobalTools.Clamp<int>(nZoneNo, 0, count - 1);
                this.grid1.SetSelectedIndex(lineCount, num, nZoneNo);
            }
            num = 3;
            this.grid1.ListAdd(lineCount, num, this.m_sOemPerson);
            this.grid1.ListAdd(lineCount, num, this.m_sOemVehicule);
            this.grid1.ListAdd(lineCount, num, this.m_sOemUnknown);
            // Three object types are listed, so indexes 0 to 2 are valid.
            nObjectType = VstTools.GlobalTools.Clamp<int>(nObjectType, 0, 2);
            this.grid1.SetSelectedIndex(lineCount, num, nObjectType);
            num = 11;
            this.grid1.SetNoneString(lineCount, num, this.m_sOemNone);
            for (int m = 0; m < this.m_nAvailableOutputCount; m++) {
                this.grid1.ListAdd(lineCount, num, this.m_sPinName[m]);
            }
            // nRelays is a bit mask where bit k checks the pin listed at position k.
            this.grid1.SetChecks(lineCount, num, nRelays);
            ulong num2 = 0uL;
            ulong num3 = 1uL;
            for (int n = 0; n < 0x20; n++) {
                if (this.m_bPinEnabled[n]) {
                    num2 |= num3;
                }
                num3 <<= 1;
            }
            this.grid1.SetEnableds(lineCount, num, num2);
            num = 4;
            this.grid1.SetCheck(lineCount, num, ((nActions & 2u) != 0u));
            num = 5;
            this.grid1.ListAdd(lineCount, num, this.m_sOemNone);
            for (int num4 = 1; num4 <= this.m_nAvailableInputCount; num4++) {
                this.grid1.ListAdd(lineCount, num, "Input #" + num4.ToString());
            }
            // Index 0 is "None" and index n is "Input #n", matching
            // FillAlarmInputConditionComboBoxes.
            this.grid1.SetSelectedIndex(lineCount, num, nAlarmInputCondition);
            num = 8;
            this.grid1.SetCheck(lineCount, num, ((nActions & 4u) != 0u));
            num = 9;
            this.grid1.SetCheck(lineCount, num, ((nActions & 1u) != 0u));
            num = 10;
            this.grid1.SetCheck(lineCount, num, ((nActions & 8u) != 0u));
            // Index 0 is "None" and indexes 1 to 20 show the seconds that MinPresenceIdxToSec
            // gives for that index; the stored seconds are turned back into an index with
            // MinPresenceSecToIdx.
            num = 6;
            this.grid1.ListAdd(lineCount, num, this.m_sOemNone);
            for (int num5 = 1; num5 <= 20; num5++) {
                int num6 = VstTools.GlobalTools.MinPresenceIdxToSec(num5);
                this.grid1.ListAdd(lineCount, num, num6.ToString() + " " + this.m_sOemSecond);
            }
            int num7 = VstTools.GlobalTools.MinPresenceSecToIdx(nMinPresence);
            this.grid1.SetSelectedIndex(lineCount, num, num7);
            // Fourteen entries, "None" plus thirteen intervals, so the stored value is the list
            // index itself, clamped to 0 to 13.
            num = 7;
            this.grid1.ListAdd(lineCount, num, this.m_sOemNone);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 5" + this.m_sOemSecond);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 10" + this.m_sOemSecond);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 15" + this.m_sOemSecond);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 30" + this.m_sOemSecond);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 1" + this.m_sOemMinute);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 5" + this.m_sOemMinute);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 10" + this.m_sOemMinute);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 15" + this.m_sOemMinute);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 30" + this.m_sOemMinute);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 1" + this.m_sOemHour);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 2" + this.m_sOemHour);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 3" + this.m_sOemHour);
            this.grid1.ListAdd(lineCount, num, this.m_sOemOncePer + " 4" + this.m_sOemHour);
            nMaxOccurrence = VstTools.GlobalTools.Clamp<int>(nMaxOccurrence, 0, 13);
            this.grid1.SetSelectedIndex(lineCount, num, nMaxOccurrence);
            // Applies the current cell-enabled flags to the new line as well, once the control has
            // loaded.
            this.EnableControls();
        }

        /// <summary>
        /// Reads one line back into the same shape AddLine takes. An out-of-range index returns
        /// with every ref argument left as it was. Zone type, pattern, zone, object type, input
        /// condition and max occurrence come back as list indexes; min presence comes back as
        /// seconds through MinPresenceIdxToSec.
        /// </summary>
        public void GetLine(int nIndex, ref int nZoneType, ref int nZonePatternNo, ref int nZoneNo, ref int nObjectType, ref int nAlarmInputCondition, ref ulong nRelays, ref uint nActions, ref int nMinPresence, ref int nMaxOccurrence) {
            if (nIndex < 0 || nIndex >= this.grid1.GetLineCount()) {
                return;
            }
            // Reset before the checkboxes are ORed in, so bits from the caller's earlier value do
            // not survive.
            nActions = 0u;
            int num = 0;
            nZoneType = this.grid1.GetSelectedIndex(nIndex, num);
            num = 1;
            nZonePatternNo = this.grid1.GetSelectedIndex(nIndex, num);
            num = 2;
            nZoneNo = this.grid1.GetSelectedIndex(nIndex, num);
            num = 3;
            nObjectType = this.grid1.GetSelectedIndex(nIndex, num);
            num = 11;
            // Same relay bit mask AddLine wrote with SetChecks.
            nRelays = this.grid1.GetChecks(nIndex, num);
            num = 4;
            // Each checkbox sets the same action bit that AddLine tested for that cell.
            if (this.grid1.GetCheck(nIndex, num)) {
                nActions |= 2u;
            }
            num = 8;
            if (this.grid1.GetCheck(nIndex, num)) {
                nActions |= 4u;
            }
            num = 9;
            if (this.grid1.GetCheck(nIndex, num)) {
                nActions |= 1u;
            }
            num = 10;
            if (this.grid1.GetCheck(nIndex, num)) {
                nActions |= 8u;
            }
            num = 6;
            nMinPresence = VstTools.GlobalTools.MinPresenceIdxToSec(this.grid1.GetSelectedIndex(nIndex, num));
            num = 7;
            nMaxOccurrence = this.grid1.GetSelectedIndex(nIndex, num);
            num = 5;
            nAlarmInputCondition = this.grid1.GetSelectedIndex(nIndex, num);
        }

        public int GetCount() {
            return this.grid1.GetLineCount();
        }

        /// <summary>
        /// Stores the enabled flag for one of the 12 cells; out-of-range cells are ignored, and
        /// after Load all lines are updated at once.
        /// </summary>
        public void EnableCol(int nCol, bool bEnable) {
            if (nCol >= 0 && nCol < 0xc) {
                this.m_bColEnabled[nCol] = bEnable;
                if (this.m_bLoaded) {
                    this.EnableControls();
                }
            }
        }

        /// <summary>
        /// Points the ini reader at the "Alarm.ini" file under a "Captions" folder of the given
        /// path and stops if that fails. Captions are read from the "LABELS" section, with the
        /// default text used for any key that is missing. After Load only cells 11 and 5 of
        /// existing lines are rebuilt, so other cells keep the captions they were built with; lines
        /// added later use the new ones.
        /// </summary>
        public void LoadOemSkin(string oPath) {
            if (!this.m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini")) {
                return;
            }
            this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
            this.m_sOemSecond = this.m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
            this.m_sOemMinute = this.m_oIniFile.Read("LABELS", "LB_MINUTE", "min");
            this.m_sOemHour = this.m_oIniFile.Read("LABELS", "LB_HOUR", "hr");
            this.m_sOemOncePer = this.m_oIniFile.Read("LABELS", "LB_ONCE_PER", "une fois /");
            this.m_sOemNone = this.m_oIniFile.Read("LABELS", "LB_NONE", "None");
            this.m_sOemPerson = this.m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
            this.m_sOemVehicule = this.m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
            this.m_sOemUnknown = this.m_oIniFile.Read("LABELS", "LB_UNKNOWN", "Unknown");
            this.m_sOemDetection = this.m_oIniFile.Read("LABELS", "LB_DETECTION", "Detection");
            this.m_sOemTransition = this.m_oIniFile.Read("LABELS", "LB_TRANSITION", "Transition");
            // Copies the new zone type captions into the two entries the constructor created.
            this.m_oZoneTypeList[0].m_sName = this.m_sOemDetection;
            this.m_oZoneTypeList[1].m_sName = this.m_sOemTransition;
            if (this.m_bLoaded) {
                this.FillCheckComboBoxes();
                this.FillAlarmInputConditionComboBoxes();
            }
        }

        /// <summary>
        /// Keeps the three zone lists of a line consistent: only a change in cell 0 or 1 does
        /// anything. A change in cell 0 rebuilds the pattern list for the new zone type and selects
        /// its first entry, then, because nCellNo is set to 1, the second block also runs and
        /// rebuilds the zone list. A change in cell 1 only rebuilds the zone list for the selected
        /// pattern and selects its first zone.
        /// </summary>
        private void grid1_CellChanged(object sender, VstPublicDelegates.GridEventArgs e) {
            int nCellNo = e.nCellNo;
            if (nCellNo != 0 && nCellNo != 1) {
                return;
            }
            int nLineNo = e.nLineNo;
            int selectedIndex = this.grid1.GetSelectedIndex(nLineNo, 0);
            int num = this.grid1.GetSelectedIndex(nLineNo, 1);
            if (nCellNo == 0) {
                nCellNo = 1;
                this.grid1.ListClear(nLineNo, nCellNo);
                int count = this.m_oZoneTypeList[selectedIndex].m_oPatternList.Count;
                for (int i = 0; i < count; i++) {
                    this.grid1.ListAdd(nLineNo, nCellNo, this.m_oZoneTypeList[selectedIndex].m_oPatternList[i].m_sName);
                }
                // The pattern selection was reset to the first entry, so the zone list below must
                // be taken from pattern 0.
                num = 0;
                this.grid1.SetSelectedIndex(nLineNo, nCellNo, num);
            }
            if (nCellNo == 1) {
                nCellNo = 2;
                this.grid1.ListClear(nLineNo, nCellNo);
                int num2 = 0;
                // A zone type with no patterns leaves the zone list empty.
                if (this.m_oZoneTypeList[selectedIndex].m_oPatternList.Count > 0) {
                    num2 = this.m_oZoneTypeList[selectedIndex].m_oPatternList[num].m_oZoneList.Count;
                }
                for (int j = 0; j < num2; j++) {
                    this.grid1.ListAdd(nLineNo, nCellNo, this.m_oZoneTypeList[selectedIndex].m_oPatternList[num].m_oZoneList[j].m_sName);
                }
                int selectedIndex2 = 0;
                this.grid1.SetSelectedIndex(nLineNo, nCellNo, selectedIndex2);
            }
        }

        /// <summary>
        /// Keeps the grid filling the whole control.
        /// </summary>
        private void AlarmOutputGridVariable_Resize(object sender, EventArgs e) {
            this.grid1.Size = base.Size;
        }

        public void SelectLine(int nLine) {
            this.grid1.SelectLine(nLine);
        }

        public int GetSelectedLine() {
            return this.grid1.GetSelectedLine();
        }

        /// <summary>
        /// Removes one line from the grid; the second argument is passed as given.
        /// </summary>
        public void DeleteLine(int nLine) {
            this.grid1.DeleteLine(nLine, true);
        }

        private void grid1_LineSelected(object sender, VstPublicDelegates.SimpleEventArgs e) {
            this.OnLineSelected(e);
        }

        public int GetLineCount() {
            return this.grid1.GetLineCount();
        }

        /// <summary>
        /// Stores a pin's enabled flag only; the enabled mask is rebuilt the next time
        /// FillCheckComboBoxes or AddLine runs.
        /// </summary>
        public void EnableAlarmOutputPin(int nOutputNo, bool bEnable) {
            if (nOutputNo >= 0 && nOutputNo < 0x20) {
                this.m_bPinEnabled[nOutputNo] = bEnable;
            }
        }

        /// <summary>
        /// Renames one pin and, after Load, rebuilds the cell-11 list of every line so the new name
        /// shows while the checks are kept.
        /// </summary>
        public void SetAlarmOutputPinName(int nOutputNo, string sName) {
            if (nOutputNo >= 0 && nOutputNo < 0x20) {
                this.m_sPinName[nOutputNo] = sName;
                if (this.m_bLoaded) {
                    this.FillCheckComboBoxes();
                }
            }
        }

        /// <summary>
        /// Top level of the zone tree: a captioned zone type holding its patterns, shown in cell 0.
        /// </summary>
        private class CZoneType {
            public string m_sName = "Zone Type";
            public List<CZonePattern> m_oPatternList = new List<CZonePattern>();
            public CZoneType() {
            }
        }

        /// <summary>
        /// Middle level: a captioned pattern holding its zones, shown in cell 1.
        /// </summary>
        private class CZonePattern {
            public string m_sName = "Pattern";
            public List<CZone> m_oZoneList = new List<CZone>();
            public CZonePattern() {
            }
        }

        /// <summary>
        /// Leaf level: a captioned zone, shown in cell 2.
        /// </summary>
        private class CZone {
            public string m_sName = "Zone";
            public CZone() {
            }
        }
    }
}
