/*
 * Shows a seven-row grid in which each row is a fixed trigger: tracking, three object classes,
 * motion, video signal loss and communication error. Its columns hold that trigger's settings: an
 * alarm input condition, a minimum presence, a maximum occurrence, four action check boxes and a
 * check list of relay outputs. Column types, widths and alignments come from arrays set in the
 * constructor and read by CreateGrid. The Load handler fills the four list columns, and
 * SetAlarmOutput and GetAlarmOutput convert between cells and packed bit masks, list positions and
 * seconds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using VstPublicDelegates;

namespace DialogInterface
{
	public partial class AlarmOutputGridFixed : UserControl
	{
		private const bool TEST_MODE = false;
		/// <summary>
		/// Rows are fixed triggers, captioned 0 to 6 in this order by FillGridLabels.
		/// </summary>
		private const int LINE_COUNT = 7;
		private const int MAX_ALARM_PIN = 32;

		private bool m_bLoaded = false;
		/// <summary>
		/// Layout per column index 0 to 9, read by CreateGrid for each row; column 9 is the relay
		/// check list, 2 and 6 to 8 are action check boxes, and 3 to 5 are lists.
		/// </summary>
		private int[] m_nColWidths = new int[10];
		private int[] m_nColControlType = new int[10];
		private int[] m_nColAlignment = new int[10];

		//Totals
		private int m_nAvailableInputCount = 4; //Feedback from Camera
		/// <summary>
		/// The input count sets the length of the condition list, and the output count sets how
		/// many relay names the check list shows.
		/// </summary>
		private int m_nAvailableOutputCount = 4; //Feedback from Camera

		//Lines status
		private bool[] m_bRowEnabled = new bool[LINE_COUNT];
		//Columns status
		private bool[] m_bColEnabled = new bool[10];
		//Individual relays status
		private bool[] m_bPinEnabled = new bool[MAX_ALARM_PIN];
		/// <summary>
		/// Relay names listed in column 9, defaulting to "1" to "32".
		/// </summary>
		private string[] m_sPinName = new string[MAX_ALARM_PIN];

		/// <summary>
		/// Captions used until LoadOemSkin replaces them from the INI file.
		/// </summary>
		private string m_sOemSecond = "sec";
		private string m_sOemMinute = "min";
		private string m_sOemHour = "hr";
		private string m_sOemOncePer = "once /";
		private string m_sOemNone = "None";
		private string m_sOemOnMotion = "On Motion Detection";
		private string m_sOemOnTracking = "On Tracking";
		private string m_sOemOnObject = "On Object Detection";
        private string m_sOemOnSignalLost = "On Video Signal Lost";
        private string m_sOemOnCommError = "On Communication Error";
		private string m_sOemPerson = "Person";
		private string m_sOemVehicule = "Vehicule";
		private string m_sOemUnknown = "Unknown";
		private string m_sOemInputNo = "Input #";
		
		CIniFileTools m_oIniFile = new CIniFileTools();

		public AlarmOutputGridFixed()
		{
			InitializeComponent();

			//all rows enabled
			for(int i=0; i< LINE_COUNT; i++)
				m_bRowEnabled[i] = true;

			//all cols enabled
			for(int i=0; i<10; i++)
				m_bColEnabled[i] = true;

			//all pins enabled
			for(int i=0; i< MAX_ALARM_PIN; i++)
			{
				m_bPinEnabled[i] = true;
				m_sPinName[i] = (i + 1).ToString();
			}

			m_nColWidths[0] = 170;
			m_nColWidths[1] = 80;
			m_nColWidths[9] = 75;
			m_nColWidths[2] = 40;
			m_nColWidths[3] = 80;
			m_nColWidths[6] = 40;
			m_nColWidths[7] = 40;
			m_nColWidths[8] = 40;
			m_nColWidths[4] = 80;
			m_nColWidths[5] = 105;

			m_nColControlType[0] = GlobalTools.CONTROL_LABEL;
			m_nColControlType[1] = GlobalTools.CONTROL_LABEL;
			m_nColControlType[9] = GlobalTools.CONTROL_CHECKLIST;
			m_nColControlType[2] = GlobalTools.CONTROL_CHECKBOX;
			m_nColControlType[3] = GlobalTools.CONTROL_COMBOBOX;
			m_nColControlType[6] = GlobalTools.CONTROL_CHECKBOX;
			m_nColControlType[7] = GlobalTools.CONTROL_CHECKBOX;
			m_nColControlType[8] = GlobalTools.CONTROL_CHECKBOX;
			m_nColControlType[4] = GlobalTools.CONTROL_COMBOBOX;
			m_nColControlType[5] = GlobalTools.CONTROL_COMBOBOX;

			m_nColAlignment[0] = GlobalTools.GRID_ALIGNMENT_LEFT;
			m_nColAlignment[1] = GlobalTools.GRID_ALIGNMENT_LEFT;
			m_nColAlignment[9] = GlobalTools.GRID_ALIGNMENT_LEFT;
			m_nColAlignment[2] = GlobalTools.GRID_ALIGNMENT_CENTER;
			m_nColAlignment[3] = GlobalTools.GRID_ALIGNMENT_LEFT;
			m_nColAlignment[6] = GlobalTools.GRID_ALIGNMENT_CENTER;
			m_nColAlignment[7] = GlobalTools.GRID_ALIGNMENT_CENTER;
			m_nColAlignment[8] = GlobalTools.GRID_ALIGNMENT_CENTER;
			m_nColAlignment[4] = GlobalTools.GRID_ALIGNMENT_LEFT;
			m_nColAlignment[5] = GlobalTools.GRID_ALIGNMENT_LEFT;

			CreateGrid();
		}

		/// <summary>
		/// Fills the list columns the constructor left empty, then applies enable states; m_bLoaded
		/// comes first because EnableControls returns while it is false.
		/// </summary>
		private void AlarmOutputGridFixed_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
			
			FillCheckComboBoxes();
			FillAlarmInputConditionComboBoxes();
			FillMinPresenceComboBoxes();
			FillMaxOccurrenceComboBoxes();

			EnableControls();
		}

		/// <summary>
		/// A cell is enabled when its row and column flags are both set; column 1, the object class
		/// label, is also disabled outside rows 1 to 3, the object detection rows.
		/// </summary>
		private void EnableControls()
		{
			if(!m_bLoaded)
				return;

			for(int i=0; i< LINE_COUNT; i++)
			{
				for(int j=0; j< 10; j++)
				{
					bool bDisabled = false;
					//column 1 only enabled for object detection lines
					if(j == 1)
					{
						if(i <= 0)
							bDisabled = true;
						if(i >= 4)
							bDisabled = true;
					}

					grid1.EnableCell(i, j, m_bRowEnabled[i] && m_bColEnabled[j] && (!bDisabled));
				}
			}
		}

		public void SetAvailableAlarmInputCount(int nInputCount)
		{
			// Clamped to 32 at most; once loaded, the condition lists are rebuilt with the new
			// length.
			if(nInputCount > MAX_ALARM_PIN)
				nInputCount = MAX_ALARM_PIN;

			m_nAvailableInputCount = nInputCount;

			if(m_bLoaded)
				FillAlarmInputConditionComboBoxes();
		}

		public void SetAvailableAlarmOutputCount(int nOutputCount)
		{
			if(nOutputCount > MAX_ALARM_PIN)
				nOutputCount = MAX_ALARM_PIN;

			m_nAvailableOutputCount = nOutputCount;

			if(m_bLoaded)
				FillCheckComboBoxes();
		}

		/// <summary>
		/// Pin flags leave the list length unchanged; they become bits of the check list's enable
		/// mask in FillCheckComboBoxes.
		/// </summary>
		public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
		{
			if(nOutputNo < 0 || nOutputNo >= MAX_ALARM_PIN)
				return;

			m_bPinEnabled[nOutputNo] = bEnable;

			if(m_bLoaded)
				FillCheckComboBoxes();
		}

		public void SetAlarmOutputPinName(int nOutputNo, string sName)
		{
			if(nOutputNo < 0 || nOutputNo >= MAX_ALARM_PIN)
				return;

			m_sPinName[nOutputNo] = sName;
			
			if(m_bLoaded)
				FillCheckComboBoxes();
		}

		/// <summary>
		/// Builds seven lines of ten cells, makes the two label columns read-only, writes the
		/// trigger captions and shows every line; the lists stay empty until the Load handler fills
		/// them.
		/// </summary>
		private void CreateGrid()
		{
			grid1.SetRowSpacing(4);
			grid1.SetColSpacing(4);

			int nHeight = 20;
			int i = 0;

            // Hidden while cells are added and shown again at the end.
            grid1.Visible = false;
			for(i=0; i< LINE_COUNT; i++)
			{
				grid1.AddLine(nHeight, false);

				for(int j=0; j< 10; j++)
					grid1.AddCell(i, m_nColControlType[j], m_nColWidths[j], m_nColAlignment[j], false);
				
				grid1.SetReadOnly(i, 0, true);
				grid1.SetReadOnly(i, 1, true);
			}
			
			FillGridLabels();

			for(i=0; i< LINE_COUNT; i++)
				grid1.ShowLine(i, true);

            grid1.Visible = true;
		}       


		/// <summary>
		/// Rows 1 to 3 share the object detection caption and differ only in column 1's class
		/// label.
		/// </summary>
		private void FillGridLabels()
		{
		    grid1.SetText(0, 0, m_sOemOnTracking);
			grid1.SetText(0, 1, "");

			grid1.SetText(1, 0, m_sOemOnObject);
			grid1.SetText(1, 1, m_sOemPerson);
			grid1.SetText(2, 0, m_sOemOnObject);
			grid1.SetText(2, 1, m_sOemVehicule);
			grid1.SetText(3, 0, m_sOemOnObject);
			grid1.SetText(3, 1, m_sOemUnknown);

			grid1.SetText(4, 0, m_sOemOnMotion);
			grid1.SetText(4, 1, "");

            grid1.SetText(5, 0, m_sOemOnSignalLost);
			grid1.SetText(5, 1, "");

            grid1.SetText(6, 0, m_sOemOnCommError);
			grid1.SetText(6, 1, "");
		}

		/// <summary>
		/// Position 0 is None and position k is input k, so with default captions and four inputs
		/// position 2 reads "Input #2". The previous selection position is kept, and a negative one
		/// becomes None.
		/// </summary>
		private void FillAlarmInputConditionComboBoxes()
		{
			int nColIdx = 3;

			for(int i=0; i< LINE_COUNT; i++)
			{
				//save selection
				int nSel = grid1.GetSelectedIndex(i, nColIdx);

				grid1.ListClear(i, nColIdx);

				grid1.ListAdd(i, nColIdx, m_sOemNone);

				for(int j= 1; j<= m_nAvailableInputCount; j++)
					grid1.ListAdd(i, nColIdx, m_sOemInputNo + j.ToString());

				//restore selection
				if(nSel < 0)
					nSel = 0;
				grid1.SetSelectedIndex(i, nColIdx, nSel);
			}
		}

		/// <summary>
		/// Rebuilds each row's relay check list with one name per available output and restores the
		/// previous check mask afterwards.
		/// </summary>
		private void FillCheckComboBoxes()
		{
			for(int i=0; i< LINE_COUNT; i++)
			{
				//save selections
				ulong ulSelection = grid1.GetChecks(i, 9);
				grid1.ListClear(i, 9);
				grid1.SetNoneString(i, 9, m_sOemNone);

				int j;
				for(j= 0; j < m_nAvailableOutputCount; j++)
				{
					//pin name override output number string
					grid1.ListAdd(i, 9, m_sPinName[j]);
				}

				grid1.SetChecks(i, 9, ulSelection);

				//CheckList selections are enabled/disables depending on PIN configurations
				ulong ulEnables = 0;
				// Bit j of the enable mask is set for each enabled pin among all 32, not just the
				// listed ones; with pins 0 and 2 disabled the mask is 0xFFFFFFFA.
				ulong ulVal = 1;
				for(j=0; j< MAX_ALARM_PIN; j++)
				{
					if(m_bPinEnabled[j])
						ulEnables |= ulVal;

					ulVal <<= 1;
				}

				grid1.SetEnableds(i, 9, ulEnables);
			}
		}

		/// <summary>
		/// Position 0 is None, and positions 1 to 20 show the seconds
		/// GlobalTools.MinPresenceIdxToSec returns for that position, the same conversion
		/// GetAlarmOutput applies.
		/// </summary>
		private void FillMinPresenceComboBoxes()
		{
			int nColIdx = 4;

			for(int i=0; i< LINE_COUNT; i++)
			{
				//save selection
				int nSel = grid1.GetSelectedIndex(i, nColIdx);

				grid1.ListClear(i, nColIdx);

				grid1.ListAdd(i, nColIdx, m_sOemNone);

				for(int j=1; j <= 20; j++)
				{
					int nSec = GlobalTools.MinPresenceIdxToSec(j);
					grid1.ListAdd(i, nColIdx, nSec.ToString() + " " + m_sOemSecond);
				}

				//restore selection
				if(nSel < 0)
					nSel = 0;
				grid1.SetSelectedIndex(i, nColIdx, nSel);
			}
		}

		/// <summary>
		/// Fourteen positions: None, then intervals from 5 seconds to 4 hours. Labels join number
		/// and unit with no space, so position 5 reads "once / 1min" with default captions. The
		/// position itself is the value SetAlarmOutput and GetAlarmOutput exchange.
		/// </summary>
		private void FillMaxOccurrenceComboBoxes()
		{
			int nColIdx = 5;

			for(int i=0; i< LINE_COUNT; i++)
			{
				//save selection
				int nSel = grid1.GetSelectedIndex(i, nColIdx);

				grid1.ListClear(i, nColIdx);

				grid1.ListAdd(i, nColIdx, m_sOemNone);
				
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 5" + m_sOemSecond);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 10" + m_sOemSecond);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 15" + m_sOemSecond);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 30" + m_sOemSecond);

				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 1" + m_sOemMinute);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 5" + m_sOemMinute);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 10" + m_sOemMinute);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 15" + m_sOemMinute);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 30" + m_sOemMinute);

				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 1" + m_sOemHour);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 2" + m_sOemHour);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 3" + m_sOemHour);
				grid1.ListAdd(i, nColIdx, m_sOemOncePer + " 4" + m_sOemHour);

				//restore selection
				if(nSel < 0)
					nSel = 0;
				grid1.SetSelectedIndex(i, nColIdx, nSel);
			}
		}

        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
        }


		/// <summary>
		/// Does nothing for a row outside 0 to 6. Each action bit drives one check box: bit 1
		/// column 7, bit 2 column 2, bit 4 column 6 and bit 8 column 8, so nActions 5 checks
		/// columns 7 and 6. Minimum presence arrives in seconds and becomes a list position; the
		/// other two lists take positions directly.
		/// </summary>
		public void SetAlarmOutput(int nIndex, int nAlarmInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence)
		{
			if(nIndex < 0 || nIndex >= LINE_COUNT)
				return;

			grid1.SetChecks(nIndex, 9, nRelays);

			grid1.SetCheck(nIndex, 2, ((nActions & 2u) != 0));
			grid1.SetCheck(nIndex, 6, ((nActions & 4u) != 0));
			grid1.SetCheck(nIndex, 7, ((nActions & 1u) != 0));
			grid1.SetCheck(nIndex, 8, ((nActions & 8u) != 0));

			grid1.SetSelectedIndex(nIndex, 4, GlobalTools.MinPresenceSecToIdx(nMinPresence));
			grid1.SetSelectedIndex(nIndex, 5, nMaxOccurrence);
			grid1.SetSelectedIndex(nIndex, 3, nAlarmInputCondition);
		}

		/// <summary>
		/// Returns without touching any ref value for a row outside 0 to 6; otherwise it reads the
		/// same four check boxes as SetAlarmOutput, so columns 2 and 8 checked give 10, and turns
		/// the presence position back into seconds.
		/// </summary>
		public void GetAlarmOutput(int nIndex, ref int nAlarmInputCondition, ref ulong nRelays, ref uint nActions, ref int nMinPresence, ref int nMaxOccurrence)
		{
			if(nIndex < 0 || nIndex >= LINE_COUNT)
				return;

			// Cleared first because the bits below are only ORed in.
			nActions = 0;

			nRelays = grid1.GetChecks(nIndex, 9);
		    
			if(grid1.GetCheck(nIndex, 2))
				nActions |= 2u;
			if(grid1.GetCheck(nIndex, 6))
				nActions |= 4u;
			if(grid1.GetCheck(nIndex, 7))
				nActions |= 1u;
			if(grid1.GetCheck(nIndex, 8))
				nActions |= 8u;

			nMinPresence = GlobalTools.MinPresenceIdxToSec(grid1.GetSelectedIndex(nIndex, 4));
			nMaxOccurrence = grid1.GetSelectedIndex(nIndex, 5);

			nAlarmInputCondition = grid1.GetSelectedIndex(nIndex, 3);
		}

		public void EnableRow(int nRow, bool bEnable)
		{
			if(nRow < 0 || nRow >= LINE_COUNT)
				return;

			m_bRowEnabled[nRow] = bEnable;

			// Before load the flag is only stored; the Load handler's EnableControls applies it.
			if(m_bLoaded)
				EnableControls();
		}

		public void EnableCol(int nCol, bool bEnable)
		{
			if(nCol < 0 || nCol >= 10)
				return;

			m_bColEnabled[nCol] = bEnable;

			if(m_bLoaded)
				EnableControls();
		}

		/// <summary>
		/// Reads Captions\\Alarm.ini under the given path and does nothing when
		/// SetNewPathAndFileName returns false.
		/// </summary>
		public void LoadOemSkin(string oPath)
		{
			if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Alarm.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
                m_sOemMinute = m_oIniFile.Read("LABELS", "LB_MINUTE", "min");
                m_sOemHour = m_oIniFile.Read("LABELS", "LB_HOUR", "hr");
                m_sOemOncePer = m_oIniFile.Read("LABELS", "LB_ONCE_PER", "once /");
                m_sOemNone = m_oIniFile.Read("LABELS", "LB_NONE", "None");
                m_sOemOnMotion = m_oIniFile.Read("LABELS", "LB_ON_MOTION", "On Motion");
                m_sOemOnTracking = m_oIniFile.Read("LABELS", "LB_ON_TRACKING", "On Tracking");
                m_sOemOnObject = m_oIniFile.Read("LABELS", "LB_ON_OBJECT", "On Object Detection");
                m_sOemOnSignalLost = m_oIniFile.Read("LABELS", "LB_ON_SIGNAL_LOST", "On Video Signal Lost");
                m_sOemOnCommError = m_oIniFile.Read("LABELS", "LB_ON_COMM_ERROR", "On Communication Error");
                m_sOemPerson = m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
                m_sOemVehicule = m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
                m_sOemUnknown = m_oIniFile.Read("LABELS", "LB_UNKNOWN", "Unknown");
                m_sOemInputNo = m_oIniFile.Read("LABELS", "LB_INPUT_NO", "Input #");
				
				// Row captions exist from the constructor on, so they are rewritten whatever the
				// load state; lists are refilled only once loaded, since the Load handler fills
				// them otherwise.
				FillGridLabels();

				if(m_bLoaded)
				{
					FillCheckComboBoxes();
					FillAlarmInputConditionComboBoxes();
					FillMinPresenceComboBoxes();
					FillMaxOccurrenceComboBoxes();
				}
			}
		}
		//-------------------------------------------------------------------------------
	}
}
