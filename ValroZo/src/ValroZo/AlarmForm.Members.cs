/*
 * Moves one camera's alarm patterns between the temporary configuration m_pConfigTemp and
 * alarmDlg1. FillGUI lists presets, profiles, patterns and zones, then shows the fixed rows,
 * inputs and custom outputs of pattern m_nPatternNo. RefreshFromGUI writes that pattern back,
 * first adding default-named records until m_nPatternNo exists. The pattern editor handler
 * snapshots every record with its outputs, rebuilds them in the editor's order and refills the
 * dialog. Every read shares one 992-byte stack buffer, and maximum occurrence is seconds in the
 * record but an index in the dialog.
 */
using System;
using System.Windows.Forms;

namespace ValroZo
{
	/// <summary>
	/// The AlarmForm members its other file calls. A pattern is one of the camera's alarm records
	/// (stCfgFileAlarm, 992 bytes): its name, the seven fixed output rows at 256 (32 bytes each:
	/// input condition, relays at 8, actions at 16, minimum presence at 20 and maximum occurrence
	/// at 24, both in seconds) and the 32 alarm inputs at 480 (16 bytes each: record and e-mail
	/// bytes, action at 4, parameter at 8). The variable outputs are the pattern's custom alarm
	/// outputs (stCfgFileAlarmOutput, 48 bytes: zone type, zone pattern, zone, object type, input
	/// condition, relays at 24, actions at 32, minimum presence at 36, maximum occurrence at 40).
	/// </summary>
	public partial class AlarmForm
	{
		/// <summary>
		/// Every stack buffer here has this size, and every record type is read into it, presets,
		/// profiles, zone patterns and zones included.
		/// </summary>
		private const int ALARM_SIZE = 992;
		private const int ALARM_OUTPUT_SIZE = 48;
		private const int FIXED_ROWS = 7;
		private const int ALARM_PINS = 32;

		private unsafe void FillGUI()
		{
			byte* pRecord = stackalloc byte[ALARM_SIZE];
			// Every dialog change below runs between BeginFillGUI and EndFillGUI.
			alarmDlg1.BeginFillGUI();
			// The camera counts as fixed for any type other than 1.
			alarmDlg1.SetAsFixedCamera(NativeMethods.SystemConnectionGetCameraType(m_pSystemConnection, m_nCamNo) != 1);
			// A negative input count from the connection is shown as zero; the output count on the
			// next line is treated the same way.
			alarmDlg1.SetAvailableAlarmInputCount(Math.Max(0, Module1.bbz(m_pSystemConnection)));
			alarmDlg1.SetAvailableAlarmOutputCount(Math.Max(0, Module1.bca(m_pSystemConnection)));
			alarmDlg1.ClearPresetList();
			int nPresetCount = Module1.ServerSystemGetPresetCount(m_pConfigTemp, m_nCamNo);
			for (int nIndex = 0; nIndex < nPresetCount; nIndex++)
			{
				if (Module1.ServerSystemGetPreset(m_pConfigTemp, m_nCamNo, nIndex, (stCfgFilePreset*)pRecord))
				{
					// new string on an sbyte pointer reads up to the first zero byte, so only the
					// name at the start of the record is used.
					alarmDlg1.AddPreset(new string((sbyte*)pRecord));
				}
			}
			alarmDlg1.ClearProfileList();
			int nProfileCount = Module1.CfgServerGetProfileCount(ref *m_pConfigTemp, m_nCamNo);
			for (int nIndex = 0; nIndex < nProfileCount; nIndex++)
			{
				if (Module1.CfgServerGetProfile(ref *m_pConfigTemp, m_nCamNo, nIndex, ref *(stCfgFileProfile*)pRecord))
				{
					alarmDlg1.AddProfile(new string((sbyte*)pRecord));
				}
			}
			alarmDlg1.ClearPatternList();
			int nAlarmCount = Module1.CfgServerGetAlarmCount(ref *m_pConfigTemp, m_nCamNo);
			for (int nIndex = 0; nIndex < nAlarmCount; nIndex++)
			{
				if (Module1.CfgServerGetAlarm(ref *m_pConfigTemp, m_nCamNo, nIndex, ref *(stCfgFileAlarm*)pRecord))
				{
					alarmDlg1.AddPattern(new string((sbyte*)pRecord));
				}
			}
			// With no stored alarm, a placeholder "Alarm 1" is listed so the dialog has a pattern
			// to select; RefreshFromGUI creates the record when the form writes back.
			if (nAlarmCount == 0)
			{
				alarmDlg1.AddPattern(DefaultAlarmName(0));
			}
			alarmDlg1.SetPattern(m_nPatternNo);
			// The buffer is cleared first so that a failed read, as when no alarm exists yet,
			// shows every row and input as zero instead of the last list record left in the
			// buffer.
			Module1.RecordClear(pRecord, ALARM_SIZE);
			Module1.CfgServerGetAlarm(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileAlarm*)pRecord);
			for (int nRow = 0; nRow < FIXED_ROWS; nRow++)
			{
				// Row n starts at 256 + 32n, so row 6 covers bytes 448 to 479 and ends where the
				// inputs begin at 480.
				byte* pRow = pRecord + 256 + nRow * 32;
				alarmDlg1.SetAlarmOutputFixed(nRow, *(int*)pRow, *(ulong*)(pRow + 8), *(uint*)(pRow + 16), *(int*)(pRow + 20), MaxOccurrenceSecondsToIndex(*(int*)(pRow + 24)));
			}
			for (int nInputNo = 0; nInputNo < ALARM_PINS; nInputNo++)
			{
				// Input n starts at 480 + 16n, so input 31 covers bytes 976 to 991, the end of the
				// 992-byte record.
				byte* pInput = pRecord + 480 + nInputNo * 16;
				alarmDlg1.SetAlarmInput(nInputNo, pInput[0] != 0, pInput[1] != 0, *(int*)(pInput + 4), *(int*)(pInput + 8));
			}
			alarmDlg1.ClearAllAlarmOutputVariable();
			// The zone rules choose among the camera's detection (1) and transition (2) zones,
			// the zone types 0 and 1 of the rules' grid.
			for (int nZoneType = 1; nZoneType <= 2; nZoneType++)
			{
				int nPatterns = Module1.CfgServerGetPatternCount(ref *m_pConfigTemp, nZoneType, m_nCamNo);
				for (int nPattern = 0; nPattern < nPatterns; nPattern++)
				{
					// The pattern is read as two record types over the same bytes; clearing first
					// leaves any byte the call does not write at zero instead of holding the
					// previous zone's data.
					Module1.RecordClear(pRecord, ALARM_SIZE);
					Module1.CfgServerGetPattern(ref *m_pConfigTemp, nZoneType, m_nCamNo, nPattern, ref *(stCfgFileZonePattern*)pRecord, ref *(stCfgFileMotionZonePattern*)pRecord);
					// Zone type 1 goes to grid index 0 and type 2 to index 1; the zones of pattern
					// nPattern are then added under that same pattern index.
					alarmDlg1.AddZonePattern(nZoneType - 1, new string((sbyte*)pRecord));
					int nZones = Module1.CfgServerGetZoneCount(ref *m_pConfigTemp, nZoneType, m_nCamNo, 0, 0, nPattern, 0);
					for (int nZone = 0; nZone < nZones; nZone++)
					{
						if (Module1.CfgServerGetZone(ref *m_pConfigTemp, nZoneType, m_nCamNo, nPattern, 0, 0, nZone, ref *(stCfgFileZone*)pRecord, 0))
						{
							alarmDlg1.AddZone(nZoneType - 1, nPattern, new string((sbyte*)pRecord));
						}
					}
				}
			}
			int nOutputCount = Module1.CfgServerGetCustomAlarmOutputCount(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo);
			for (int nPos = 0; nPos < nOutputCount; nPos++)
			{
				if (Module1.CfgServerGetCustomAlarmOutputAt(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, nPos, ref *(stCfgFileAlarmOutput*)pRecord))
				{
					int* pOutput = (int*)pRecord;
					// The int view covers the five leading ints (bytes 0 to 19), minimum presence
					// at pOutput[9] (byte 36) and maximum occurrence at pOutput[10] (byte 40);
					// relays and actions are read at their own widths from bytes 24 and 32.
					alarmDlg1.AddAlarmOutputVariable(pOutput[0], pOutput[1], pOutput[2], pOutput[3], pOutput[4], *(ulong*)(pRecord + 24), *(uint*)(pRecord + 32), pOutput[9], MaxOccurrenceSecondsToIndex(pOutput[10]));
				}
			}
			alarmDlg1.EndFillGUI();
		}

		private static string DefaultAlarmName(int nAlarmNo)
		{
			// Numbering is one-based: index 0 gives "Alarm 1" and index 2 gives "Alarm 3".
			return "Alarm " + (nAlarmNo + 1).ToString();
		}

		private unsafe void RefreshFromGUI()
		{
			byte* pRecord = stackalloc byte[ALARM_SIZE];
			// Pads the list until m_nPatternNo exists: with no alarms and m_nPatternNo 2, it adds
			// "Alarm 1", "Alarm 2" and "Alarm 3".
			for (int nCount = Module1.CfgServerGetAlarmCount(ref *m_pConfigTemp, m_nCamNo); nCount <= m_nPatternNo; nCount++)
			{
				Module1.RecordClear(pRecord, ALARM_SIZE);
				// The name may use at most the 256 bytes that come before the fixed rows.
				Module1.CopyAnsiString((sbyte*)pRecord, 256u, DefaultAlarmName(nCount));
				Module1.CfgServerAddAlarm(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileAlarm*)pRecord);
			}
			// The stored record is read first and only the dialog's fields are overwritten, so the
			// name and any bytes the dialog does not own keep their stored values; if the read
			// fails, nothing is written.
			if (!Module1.CfgServerGetAlarm(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileAlarm*)pRecord))
			{
				return;
			}
			for (int nRow = 0; nRow < FIXED_ROWS; nRow++)
			{
				byte* pRow = pRecord + 256 + nRow * 32;
				int nInputCondition = 0, nMinPresence = 0, nMaxOccurrence = 0;
				ulong nRelays = 0;
				uint nActions = 0;
				alarmDlg1.GetAlarmOutputFixed(nRow, ref nInputCondition, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
				*(int*)pRow = nInputCondition;
				*(ulong*)(pRow + 8) = nRelays;
				*(uint*)(pRow + 16) = nActions;
				*(int*)(pRow + 20) = nMinPresence;
				*(int*)(pRow + 24) = MaxOccurrenceIndexToSeconds(nMaxOccurrence);
			}
			for (int nInputNo = 0; nInputNo < ALARM_PINS; nInputNo++)
			{
				byte* pInput = pRecord + 480 + nInputNo * 16;
				bool bRecord = false, bEmail = false;
				int nAction = 0, nParameter = 0;
				// An input the dialog does not report keeps its stored bytes.
				if (alarmDlg1.GetAlarmInput(nInputNo, ref bRecord, ref bEmail, ref nAction, ref nParameter))
				{
					pInput[0] = (byte)(bRecord ? 1 : 0);
					pInput[1] = (byte)(bEmail ? 1 : 0);
					*(int*)(pInput + 4) = nAction;
					*(int*)(pInput + 8) = nParameter;
				}
			}
			Module1.CfgServerReplaceAlarm(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileAlarm*)pRecord);
			// The custom outputs are replaced as a whole: the list is emptied, then rebuilt in the
			// dialog's order.
			Module1.CfgServerClearCustomAlarmOutputList(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo);
			int nOutputCount = alarmDlg1.GetAlarmOutputVariableCount();
			for (int nPos = 0; nPos < nOutputCount; nPos++)
			{
				// Only the 48 output bytes are cleared; the rest of the buffer still holds the
				// alarm record and is not read.
				Module1.RecordClear(pRecord, ALARM_OUTPUT_SIZE);
				int* pOutput = (int*)pRecord;
				ulong nRelays = 0;
				uint nActions = 0;
				// The int fields are written by ref straight into the buffer; relays and actions
				// are not ints, so they pass through locals.
				alarmDlg1.GetAlarmOutputVariable(nPos, ref pOutput[0], ref pOutput[1], ref pOutput[2], ref pOutput[3], ref pOutput[4], ref nRelays, ref nActions, ref pOutput[9], ref pOutput[10]);
				*(ulong*)(pRecord + 24) = nRelays;
				*(uint*)(pRecord + 32) = nActions;
				// Converted in place, so the dialog's index is stored as seconds.
				pOutput[10] = MaxOccurrenceIndexToSeconds(pOutput[10]);
				Module1.CfgServerAddCustomAlarmOutput(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileAlarmOutput*)pRecord);
			}
		}

		/// <summary>
		/// The alarm records are renamed, added, removed or reordered in the pattern editor; each
		/// keeps its settings and custom outputs.
		/// </summary>
		private unsafe void alarmDlg1_ButtonPattern(object sender, EventArgs e)
		{
			// The open pattern's edits go into the configuration first, so the snapshot below
			// includes them.
			RefreshFromGUI();
			byte* pRecord = stackalloc byte[ALARM_SIZE];
			int nAlarmCount = Module1.CfgServerGetAlarmCount(ref *m_pConfigTemp, m_nCamNo);
			// These copies of every record and its outputs are indexed by old position, and they
			// outlive the clearing below.
			byte[][] oAlarms = new byte[nAlarmCount][];
			byte[][][] oOutputs = new byte[nAlarmCount][][];
			string[] sNames = new string[nAlarmCount];
			for (int nAlarm = 0; nAlarm < nAlarmCount; nAlarm++)
			{
				Module1.CfgServerGetAlarm(ref *m_pConfigTemp, m_nCamNo, nAlarm, ref *(stCfgFileAlarm*)pRecord);
				oAlarms[nAlarm] = Module1.RecordToArray(pRecord, ALARM_SIZE);
				sNames[nAlarm] = new string((sbyte*)pRecord);
				int nOutputCount = Module1.CfgServerGetCustomAlarmOutputCount(ref *m_pConfigTemp, m_nCamNo, nAlarm);
				oOutputs[nAlarm] = new byte[nOutputCount][];
				for (int nPos = 0; nPos < nOutputCount; nPos++)
				{
					Module1.CfgServerGetCustomAlarmOutputAt(ref *m_pConfigTemp, m_nCamNo, nAlarm, nPos, ref *(stCfgFileAlarmOutput*)pRecord);
					oOutputs[nAlarm][nPos] = Module1.RecordToArray(pRecord, ALARM_OUTPUT_SIZE);
				}
			}
			PatternForm oForm = new PatternForm(sNames, new string(m_pInstalledPath), m_bEmbeddedMode);
			// m_pSubForm holds the editor only while it is shown.
			m_pSubForm = oForm;
			DialogResult nResult = oForm.ShowDialog(this);
			m_pSubForm = null;
			if (nResult == DialogResult.OK)
			{
				for (int nAlarm = 0; nAlarm < nAlarmCount; nAlarm++)
				{
					// Outputs are cleared by their old alarm index while those indexes still
					// exist, before the alarms themselves are removed.
					Module1.CfgServerClearCustomAlarmOutputList(ref *m_pConfigTemp, m_nCamNo, nAlarm);
				}
				Module1.CfgServerClearAlarms(ref *m_pConfigTemp, m_nCamNo);
				for (int nAlarm = 0; nAlarm < oForm.m_sNames.Length; nAlarm++)
				{
					// A negative origin marks a record that is new in the editor, and it starts
					// zeroed; otherwise the snapshot at the old position is restored, and its
					// outputs move with it to position nAlarm.
					int nOrigin = oForm.m_nOrigins[nAlarm];
					Module1.RecordClear(pRecord, ALARM_SIZE);
					if (nOrigin >= 0)
					{
						Module1.RecordFromArray(oAlarms[nOrigin], pRecord);
					}
					// The editor's name overwrites the stored one, so renames apply to copied and
					// new records alike.
					Module1.CopyAnsiString((sbyte*)pRecord, 256u, oForm.m_sNames[nAlarm]);
					Module1.CfgServerAddAlarm(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileAlarm*)pRecord);
					for (int nPos = 0; nOrigin >= 0 && nPos < oOutputs[nOrigin].Length; nPos++)
					{
						Module1.RecordFromArray(oOutputs[nOrigin][nPos], pRecord);
						Module1.CfgServerAddCustomAlarmOutput(ref *m_pConfigTemp, m_nCamNo, nAlarm, ref *(stCfgFileAlarmOutput*)pRecord);
					}
				}
				// Keeps the selected position, not the record that was there, inside the new list:
				// going from 5 to 3 patterns turns 4 into 2, and an empty list gives -1, then 0.
				m_nPatternNo = Math.Max(0, Math.Min(m_nPatternNo, oForm.m_sNames.Length - 1));
			}
			oForm.Dispose();
			// Runs after both OK and Cancel, so the dialog shows the configuration as it now
			// stands.
			FillGUI();
		}
	}
}
