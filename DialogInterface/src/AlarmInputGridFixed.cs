/*
 * Shows 32 alarm input rows, each with a name label, two check boxes (read back as record and
 * e-mail), an action list and two parameter lists for presets and profiles. The constructor builds
 * every cell, and the Load handler fills names and action lists and applies enable states. Until
 * then, public setters only store their values. The action list has five entries, or three when
 * the camera is marked fixed, so ListIndexToAction and ActionToListIndex convert between list
 * positions and action codes. EnableControls runs again after each change to the action column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using VstPublicDelegates;

namespace DialogInterface
{
	public partial class AlarmInputGridFixed : UserControl
	{
		const int COL_COUNT = 6;
		const int MAX_ALARM_PIN = 32;

		//Action
		private const int ACTION_NONE = 0;
		private const int ACTION_CALL_PRESET = 1;
		private const int ACTION_INTERRUPT_PTZ = 2;
		private const int ACTION_INTERRUPT_DETECTION = 3;
		private const int ACTION_APPLY_PROFILE = 4;
		/// <summary>
		/// One past the last action code; for a non-fixed camera, both conversion methods treat any
		/// value at or above it as ACTION_NONE.
		/// </summary>
		private const int ACTION_COUNT = 5;

		//Columns
		const int COL_ACTION = 3;
		const int COL_PARAM_PRESET = 4;
		const int COL_PARAM_PROFILE = 5;

		/// <summary>
		/// Rows with an index below this count are shown, the others hidden by EnableControls.
		/// </summary>
		int m_nAvailableInputCount = 4;
		/// <summary>
		/// Selects the action list layout; FillListActions needs the old value while switching, so
		/// SetAsFixedCamera assigns it only after refilling.
		/// </summary>
		bool m_bCameraFixed = false;

		/// <summary>
		/// A cell is enabled only when both its row flag and its column flag are set and its action
		/// rule allows it.
		/// </summary>
		bool[] m_bRowEnabled = new bool[MAX_ALARM_PIN];
		bool[] m_bColEnabled = new bool[COL_COUNT];

		/// <summary>
		/// Defaults to "1" to "32"; FillInputNames prefixes each with m_sOemInput and appends a
		/// colon, so pin 3 shows "Input 3:" with default captions.
		/// </summary>
		string[] m_sPinName = new string[MAX_ALARM_PIN];

		string m_sOemInput = "Input";
		string m_sOemAction0 = "None";
		string m_sOemAction1 = "Call Preset";
		string m_sOemAction2 = "Interrupt PTZ";
		string m_sOemAction3 = "Interrupt Detection";
        string m_sOemAction4 = "Apply Profile";
        string m_sOemParameterNone = "None";

        CIniFileTools m_oIniFile = new CIniFileTools();
        //-------------------------------------------------------------------------------
        private const bool TEST_MODE = false;

		public AlarmInputGridFixed()
		{
			InitializeComponent();

			for(int i=0; i< MAX_ALARM_PIN; i++)
			{
				m_bRowEnabled[i] = true;
				m_sPinName[i] = (i + 1).ToString();
			}

			for(int i=0; i< COL_COUNT; i++)
				m_bColEnabled[i] = true;

			// Builds cells only; lists, names and enable states wait for the Load handler.
			CreateGrid();
		}

        bool m_bLoaded = false;
        private void AlarmInputGridFixed_Load(object sender, EventArgs e)
        {
            // Must be set before EnableControls, which returns at once while this is false.
            m_bLoaded = true;
            FillGrid();

            // CreateGrid hid the grid; it appears only once names and action lists are in place.
            grid1.Visible = true;
            EnableControls();
        }

        public void SetAlarmInputPinName(int nInputNo, string sName)
        {
            if(nInputNo < 0 || nInputNo >= MAX_ALARM_PIN)
                return;

            m_sPinName[nInputNo] = sName;
            
            // Before load the name is only stored; FillGrid in the Load handler writes it.
            if(m_bLoaded)
                FillInputNames();
        }

		/// <summary>
		/// Recomputes each cell's enabled state and both parameter column widths from the row's
		/// current action, then shows rows below the available count. It does nothing before load
		/// or during batch mode.
		/// </summary>
		private void EnableControls()
		{
            if(!m_bLoaded || m_bBatchMode)
                return;
                
			for(int i=0; i< MAX_ALARM_PIN; i++)
			{
				for(int j=0; j< COL_COUNT; j++)
				{
					bool bEnabled = true;

					//disable param columns if action column not apply
					bool bActionParam = false;
					int nWidthExpanded = 130;
					// Preset list is usable only for Call Preset; it stays 130 wide except under
					// Apply Profile, where it collapses to 0 so the profile list takes its place.
					if(j == COL_PARAM_PRESET)
					{
						int nSel = grid1.GetSelectedIndex(i, COL_ACTION);
						if(ListIndexToAction(m_bCameraFixed, nSel) != ACTION_CALL_PRESET)
							bEnabled = false;

						bActionParam = true;
						if(ListIndexToAction(m_bCameraFixed, nSel) == ACTION_APPLY_PROFILE)
							nWidthExpanded = 0;
					}
					else if(j == COL_PARAM_PROFILE)
					{
						int nSel = grid1.GetSelectedIndex(i, COL_ACTION);
						if(ListIndexToAction(m_bCameraFixed, nSel) != ACTION_APPLY_PROFILE)
							bEnabled = false;

						// Profile list is hidden at width 0 and disabled unless the action is
						// Apply Profile; a row set to Interrupt PTZ therefore shows a disabled
						// preset list and no profile list.
						nWidthExpanded = 0;
						bActionParam = true;
						if(ListIndexToAction(m_bCameraFixed, nSel) == ACTION_APPLY_PROFILE)
							nWidthExpanded = 130;
					}

					grid1.EnableCell(i, j, m_bRowEnabled[i] && m_bColEnabled[j] && bEnabled);

					// Only the two parameter columns are resized; other widths stay as CreateGrid
					// set them.
					if(bActionParam)
						grid1.SetWidth(i, j, nWidthExpanded);
				}
			}

			//show input line only for available inputs
			for(int i=0; i< MAX_ALARM_PIN; i++)
				grid1.ShowLine(i, (i < m_nAvailableInputCount));
		}

        private void AlarmInputGridFixed_Resize(object sender, EventArgs e)
        {
            grid1.Size = this.Size;
        }

		public void SetAvailableAlarmInputCount(int nInputCount)
		{
			// Only the upper bound is clamped; zero or a negative count hides every row.
			if(nInputCount > MAX_ALARM_PIN)
				nInputCount = MAX_ALARM_PIN;

			m_nAvailableInputCount = nInputCount;
            if(m_bLoaded)
    			EnableControls();
		}

		/// <summary>
		/// Adds 32 lines of six cells in column order; the preset list starts only 10 wide until
		/// EnableControls first sets its width.
		/// </summary>
		private void CreateGrid()
		{
			grid1.SetRowSpacing(4);
			grid1.SetColSpacing(4);

			int nHeight = 20;
			int i = 0;

            grid1.Visible = false;
			for(i=0; i< MAX_ALARM_PIN; i++)
			{
				grid1.AddLine(nHeight, false);
				grid1.AddCell(i, 0, 70, GlobalTools.GRID_ALIGNMENT_LEFT, false);
				grid1.AddCell(i, GlobalTools.CONTROL_CHECKBOX, 45, GlobalTools.GRID_ALIGNMENT_CENTER, false);
				grid1.AddCell(i, GlobalTools.CONTROL_CHECKBOX, 45, GlobalTools.GRID_ALIGNMENT_CENTER, false);
				grid1.AddCell(i, GlobalTools.CONTROL_COMBOBOX, 130, GlobalTools.GRID_ALIGNMENT_LEFT, false);
				grid1.AddCell(i, GlobalTools.CONTROL_COMBOBOX, 10, GlobalTools.GRID_ALIGNMENT_LEFT, false);
				grid1.AddCell(i, GlobalTools.CONTROL_COMBOBOX, 130, GlobalTools.GRID_ALIGNMENT_LEFT, false);
			}
		}

		/// <summary>
		/// Once loaded, lists are rebuilt, reading selections under the old layout and restoring
		/// them under the new one; before load only the flag is stored, and FillGrid uses it for
		/// both.
		/// </summary>
		public void SetAsFixedCamera(bool bFixed)
		{
			if(m_bLoaded)
				FillListActions(m_bCameraFixed, bFixed);

			m_bCameraFixed = bFixed;
		}


		private void FillGrid()
		{
			FillInputNames();
			FillListActions(m_bCameraFixed, m_bCameraFixed);
		}

		/// <summary>
		/// Turns each row's selection into an action code under the previous layout, rebuilds the
		/// list and selects that code in the new one. Switching to fixed turns Call Preset or
		/// Interrupt PTZ into Interrupt Detection, because ActionToListIndex maps both to position
		/// 1.
		/// </summary>
		private void FillListActions(bool bPreviousFixed, bool bNewFixed)
		{
			for(int i=0; i< MAX_ALARM_PIN; i++)
			{
				int nSel = grid1.GetSelectedIndex(i, COL_ACTION);
				int nAction = ListIndexToAction(bPreviousFixed, nSel);

				grid1.ListClear(i, COL_ACTION);

				grid1.ListAdd(i, COL_ACTION, m_sOemAction0);

				if(!bNewFixed)
				{
					grid1.ListAdd(i, COL_ACTION, m_sOemAction1);
					grid1.ListAdd(i, COL_ACTION, m_sOemAction2);
				}

				grid1.ListAdd(i, COL_ACTION, m_sOemAction3);
				grid1.ListAdd(i, COL_ACTION, m_sOemAction4);

				nSel = ActionToListIndex(bNewFixed, nAction);
				grid1.SetSelectedIndex(i, COL_ACTION, nSel);
			}
		}

		/// <summary>
		/// Non-fixed positions equal action codes; the fixed list is None, Interrupt Detection,
		/// Apply Profile, so fixed position 2 gives code 4. Positions of 0 or below give
		/// ACTION_NONE.
		/// </summary>
		private int ListIndexToAction(bool bFixed, int nIdx)
		{
			if(nIdx <= 0)
				return ACTION_NONE;

			if(bFixed)
			{
				if(nIdx == 1)
					return ACTION_INTERRUPT_DETECTION;
				if(nIdx == 2)
					return ACTION_APPLY_PROFILE;

				//should not occurs
				return ACTION_INTERRUPT_DETECTION;
			}
			else
			{
				if(nIdx >= ACTION_COUNT)
					return ACTION_NONE;

				return nIdx;
			}
		}

		/// <summary>
		/// Inverse of ListIndexToAction; on a fixed camera, codes with no fixed entry fall back to
		/// position 1.
		/// </summary>
		private int ActionToListIndex(bool bFixed, int nAction)
		{
			if(nAction <= 0)
				return ACTION_NONE;

			if(bFixed)
			{
				if(nAction == ACTION_INTERRUPT_DETECTION)
					return 1;
				if(nAction == ACTION_APPLY_PROFILE)
					return 2;

				//should not occurs
				return 1;
			}
			else
			{
				if(nAction >= ACTION_COUNT)
					return ACTION_NONE;

				return nAction;
			}
		}

		private void FillInputNames()
		{
			for(int i=0; i< MAX_ALARM_PIN; i++)
                grid1.SetText(i, 0, m_sOemInput + " " + m_sPinName[i] + ":");
		}

		public void EnableRow(int nRow, bool bEnable)
		{
			if(nRow < 0 || nRow >= MAX_ALARM_PIN)
				return;

			m_bRowEnabled[nRow] = bEnable;
            if(m_bLoaded)
    			EnableControls();
		}

		public void EnableCol(int nCol, bool bEnable)
		{
			if(nCol < 0 || nCol >= COL_COUNT)
				return;

			m_bColEnabled[nCol] = bEnable;
            if(m_bLoaded)
    			EnableControls();
		}

		/// <summary>
		/// Reads Captions\\Alarm.ini under the given path and changes nothing when
		/// SetNewPathAndFileName returns false; captions reach the grid now only if already loaded,
		/// otherwise through the Load handler.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				m_sOemInput = m_oIniFile.Read("LABELS", "LB_INPUT", "Input Pin");
				m_sOemAction0 = m_oIniFile.Read("LABELS", "LB_ACTION0", "None");
				m_sOemAction1 = m_oIniFile.Read("LABELS", "LB_ACTION1", "Call Preset");
				m_sOemAction2 = m_oIniFile.Read("LABELS", "LB_ACTION2", "Interrupt PTZ");
				m_sOemAction3 = m_oIniFile.Read("LABELS", "LB_ACTION3", "Interrupt Detection");
				m_sOemAction4 = m_oIniFile.Read("LABELS", "LB_ACTION4", "Apply Profile");
				m_sOemParameterNone = m_oIniFile.Read("LABELS", "LB_PARAMETER_NONE", "None");	

                if(m_bLoaded)
    				FillGrid();
			}
		}

		/// <summary>
		/// Every row holds its own copy of the same list, so a preset's position in AddPreset order
		/// since the last clear is the parameter GetAlarmInput returns.
		/// </summary>
		public void ClearPresetList()
		{
			for(int i=0; i< MAX_ALARM_PIN; i++)
				grid1.ListClear(i, COL_PARAM_PRESET);
		}

		public void AddPreset(string sName)
		{
			for(int i=0; i< MAX_ALARM_PIN; i++)
				grid1.ListAdd(i, COL_PARAM_PRESET, sName);
		}

        public void ClearProfileList()
        {
            for(int i=0; i< MAX_ALARM_PIN; i++)
                grid1.ListClear(i, COL_PARAM_PROFILE);
        }

        public void AddProfile(string sName)
        {
            for(int i=0; i< MAX_ALARM_PIN; i++)
                grid1.ListAdd(i, COL_PARAM_PROFILE, sName);
        }

		/// <summary>
		/// The action code is mapped for the current layout, and the same parameter index goes into
		/// both parameter lists, because only the action decides which list GetAlarmInput reads
		/// back. Negative parameters become 0.
		/// </summary>
		public void SetAlarmInput(int nInputNo, bool bRecord, bool bEmail, int nAction, int nParameter)
		{
			if(nInputNo < 0 || nInputNo >= MAX_ALARM_PIN)
				return;

			grid1.SetCheck(nInputNo, 1, bRecord);
			grid1.SetCheck(nInputNo, 2, bEmail);
			int nIdx = ActionToListIndex(m_bCameraFixed, nAction);
			grid1.SetSelectedIndex(nInputNo, COL_ACTION, nIdx);

            if(nParameter < 0)
                nParameter = 0;
            
			grid1.SetSelectedIndex(nInputNo, COL_PARAM_PRESET, nParameter);
			grid1.SetSelectedIndex(nInputNo, COL_PARAM_PROFILE, nParameter);

			// Applies enables and widths for the new action, unless batch mode defers this to
			// BatchModeEnd.
			EnableControls();
		}

		/// <summary>
		/// Returns false, leaving the ref values unchanged, for a row outside 0 to 31.
		/// </summary>
		public bool GetAlarmInput(int nInputNo, ref bool bRecord, ref bool bEmail, ref int nAction, ref int nParameter)
		{
			if(nInputNo < 0 || nInputNo >= MAX_ALARM_PIN)
				return false;

			bRecord = grid1.GetCheck(nInputNo, 1);
			bEmail = grid1.GetCheck(nInputNo, 2);

			int nIdx = grid1.GetSelectedIndex(nInputNo, COL_ACTION);
			nAction = ListIndexToAction(m_bCameraFixed, nIdx);

			// Preset position is returned for every action except Apply Profile, so action None
			// still reports the preset selection.
			nParameter = grid1.GetSelectedIndex(nInputNo, COL_PARAM_PRESET);
			if(nAction == ACTION_APPLY_PROFILE)
				nParameter = grid1.GetSelectedIndex(nInputNo, COL_PARAM_PROFILE);

			return true;
		}

        //------------------------------------
        private bool m_bBatchMode = false;
        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
			// Cell 3 is the action column, the only one whose change alters parameter column
			// enables and widths.
			if(e.nCellNo == 3)
				EnableControls();
        }
        /// <summary>
        /// While set, EnableControls returns immediately, so a run of SetAlarmInput or Enable calls
        /// avoids a full 32-by-6 rescan each; BatchModeEnd runs it once.
        /// </summary>
        public void BatchModeBegin()
        {
            m_bBatchMode = true;
        }
        public void BatchModeEnd()
        {
            m_bBatchMode = false;
            EnableControls();
        }
	}
}
