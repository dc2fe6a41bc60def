/*
 * Provides an alarm configuration panel with three grids: gridIn holds alarm inputs, gridOut holds
 * fixed output rows and gridOut2 holds a variable list of zone-based output lines. A header camera
 * selector and a pattern combo box sit above them. The host fills the panel through the public
 * setters and reads it back through the getters, most of which forward to one grid or to both
 * output grids. Button clicks, camera clicks and pattern changes are re-raised as this control's
 * own events. The Input and Output push buttons switch which view is shown, and EnableControls
 * recomputes visibility and enabled state from those buttons, the gridOut2 selection and
 * m_bGridVariableEnabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using GalraRo;

namespace DialogInterface
{
	public partial class AlarmDlg : UserControl
	{
		/// <summary>
		/// Raised with empty EventArgs when Accept is clicked; nothing is read from the grids here,
		/// so the handler must pull values through the getters.
		/// </summary>
		public event EventHandler ButtonAccept;

		protected virtual void OnButtonAccept(EventArgs e)
		{
			if (ButtonAccept != null)
			{
				ButtonAccept(this, e);
			}
		}

		public event EventHandler ButtonCancel;

		protected virtual void OnButtonCancel(EventArgs e)
		{
			if (ButtonCancel != null)
			{
				ButtonCancel(this, e);
			}
		}

		/// <summary>
		/// Re-raises the camera selector's click, passing its SimpleEventArgs through unchanged.
		/// </summary>
		public event VstPublicDelegates.SimpleEventHandler ButtonCamera;

		protected virtual void OnButtonCamera(VstPublicDelegates.SimpleEventArgs e)
		{
			if (ButtonCamera != null)
			{
				ButtonCamera(this, e);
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

		/// <summary>
		/// Re-raises comboPattern's SelectedIndexChanged with the combo's own arguments; GetPattern
		/// returns the new index.
		/// </summary>
		public event VstPublicDelegates.SimpleEventHandler PatternChanged;

		protected virtual void OnPatternChanged(VstPublicDelegates.SimpleEventArgs e)
		{
			if (PatternChanged != null)
			{
				PatternChanged(this, e);
			}
		}

		public AlarmDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Used only by LoadOemSkin to locate and apply the caption strings file.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Passed to MsgBox.ShowModal on every ShowMessageBox call; stays true unless the host
		/// changes EmbeddedMode.
		/// </summary>
		private bool m_bEmbeddedMode = true;
		/// <summary>
		/// Set by SetAvailableAlarmInputCount and read by EndFillGUI, so finishing a fill does not
		/// show gridIn when there are no inputs.
		/// </summary>
		private bool m_bInputAvailable = true;

		private void AlarmDlg_Load(object sender, EventArgs e)
		{
			// The designer places the input group far to the right at x=934. Moving it to the
			// output panel's left edge puts both views in the same spot, so the toggle swaps them
			// in place.
			groupAlarmInput.Left = panelAlarmOutput.Left;
			lbNoInputDevice.Top = lbInRec.Top;

			// Applies the initial toggle state; BtnInput starts pushed in the designer, so the
			// input view is shown first.
			EnableControls();
		}

		public bool EmbeddedMode
		{
			get
			{
				return m_bEmbeddedMode;
			}

			set
			{
				m_bEmbeddedMode = value;
			}
		}

		private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			System.EventArgs evTmp = new System.EventArgs();
			OnButtonAccept(evTmp);
		}

		private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			System.EventArgs evTmp = new System.EventArgs();
			OnButtonCancel(evTmp);
		}

		public IntPtr GetHeaderVideoWnd()
		{
			return configCameraSelector1.GetVideoWnd();
		}

		private void configCameraSelector1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnButtonCamera(e);
		}

		private void EnableControls()
		{
			int nSel = gridOut2.GetSelectedLine();
			int nCount = gridOut2.GetLineCount();
			if (nSel < 0 && nCount > 0)
			{
				gridOut2.SelectLine(0);
			}
			// Re-read because SelectLine above may have changed the selection.
			nSel = gridOut2.GetSelectedLine();
			gridOut2.Enabled = m_bGridVariableEnabled;
			BtnAdd.Enabled = m_bGridVariableEnabled;
			// If the grid is empty, nSel stays -1 and Delete is disabled even when the variable
			// grid is enabled.
			BtnDelete.Enabled = (nSel >= 0) && m_bGridVariableEnabled;

			lbZoneType.Enabled = m_bGridVariableEnabled;
			lbPattern.Enabled = m_bGridVariableEnabled;
			lbZone.Enabled = m_bGridVariableEnabled;
			lbOutObjectType2.Enabled = m_bGridVariableEnabled;
			lbOutRelay2.Enabled = m_bGridVariableEnabled;
			lbOutRec2.Enabled = m_bGridVariableEnabled;
			lbOutEmail2.Enabled = m_bGridVariableEnabled;
			lbOutFtp2.Enabled = m_bGridVariableEnabled;
			lbOutNotify2.Enabled = m_bGridVariableEnabled;
			lbOutMinPresence2.Enabled = m_bGridVariableEnabled;
			lbOutMaxOccurrence2.Enabled = m_bGridVariableEnabled;

			// The Input and Output click handlers each clear the other button before calling here,
			// so the two views are not shown together.
			groupAlarmInput.Visible = BtnInput.Pushed;
			panelAlarmOutput.Visible = BtnOutput.Pushed;
		}

		/// <summary>
		/// Changed only through EnableAlarmOutputVariable; it gates gridOut2, Add, Delete and the
		/// variable-grid column labels.
		/// </summary>
		private bool m_bGridVariableEnabled = true;

		/// <summary>
		/// Pair each call with EndFillGUI. It hides all three grids and starts batch mode on gridIn
		/// only, and EndFillGUI ends batch mode and shows the grids, gridIn only while inputs exist.
		/// </summary>
		public void BeginFillGUI()
		{
			gridIn.Visible = false;
			gridOut.Visible = false;
			gridOut2.Visible = false;
			gridIn.BatchModeBegin();
		}

		public void EndFillGUI()
		{
			gridIn.BatchModeEnd();
			gridIn.Visible = m_bInputAvailable;
			gridOut.Visible = true;
			gridOut2.Visible = true;
		}

		public int CameraCount
		{
			get
			{
				return configCameraSelector1.CameraCount;
			}
			set
			{
				configCameraSelector1.CameraCount = value;
			}
		}

		public void SelectCamera(int nIndex)
		{
			configCameraSelector1.SelectCamera(nIndex);
		}

		public int GetSelectedCamera()
		{
			return configCameraSelector1.GetSelectedCamera();
		}

		public void LockCamera(int nIndex, bool bLocked)
		{
			configCameraSelector1.LockCamera(nIndex, bLocked);
		}

		public void SetCameraType(int nIndex, int nType)
		{
			configCameraSelector1.SetCameraType(nIndex, nType);
		}

		public void SetAsFixedCamera(bool bFixed)
		{
			gridIn.SetAsFixedCamera(bFixed);
		}

		public void LoadOemSkin(string oPath)
		{
			// Caption strings are applied only when the captions file is found. If it is not
			// found, the grids' skins are not reloaded either.
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", @"Alarm.ini") == true)
			{
				// Captions are looked up by each control's Tag key, such as "BTN_ACCEPT", within
				// this control's Controls collection.
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				gridIn.LoadOemSkin(oPath);
				gridOut.LoadOemSkin(oPath);
				gridOut2.LoadOemSkin(oPath);
			}
		}

		public bool ShowMessageBox(string Title, string Description, Int64 Icon)
		{
			// Icon is narrowed to int for MsgBox; the return value is passed straight back to the
			// caller.
			return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
		}

		private void BtnPattern_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			System.EventArgs evTmp = new System.EventArgs();
			OnButtonPattern(evTmp);
		}

		private void comboPattern_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		public void SetAvailableAlarmInputCount(int nInputCount)
		{
			// The input count goes to all three grids, because the output grids also refer to
			// alarm inputs.
			gridOut.SetAvailableAlarmInputCount(nInputCount);
			gridOut2.SetAvailableAlarmInputCount(nInputCount);
			gridIn.SetAvailableAlarmInputCount(nInputCount);

			// With a count of 0 or less, the input column labels and gridIn are hidden and the
			// no-device message is shown instead. For example, a count of 0 shows lbNoInputDevice.
			bool bEnabled = (nInputCount > 0);
			m_bInputAvailable = bEnabled;
			lbNoInputDevice.Visible = !bEnabled;
			lbInRec.Visible = bEnabled;
			lbInEmail.Visible = bEnabled;
			lbInAction.Visible = bEnabled;
			lbInParameter.Visible = bEnabled;
			gridIn.Visible = bEnabled;
		}

		public void SetAvailableAlarmOutputCount(int nOutputCount)
		{
			// Only the two output grids receive the output count; gridIn is not affected.
			gridOut.SetAvailableAlarmOutputCount(nOutputCount);
			gridOut2.SetAvailableAlarmOutputCount(nOutputCount);
		}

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
			// An index of -1 clears the selection, matching the designer's initial value.
			comboPattern.SelectedIndex = nIndex;
		}

		public int GetPattern()
		{
			return comboPattern.SelectedIndex;
		}

		public void SetAlarmOutputFixed(int nIndex, int nInputCondition, UInt64 nRelays, UInt32 nActions, int nMinPresence, int nMaxOccurrence)
		{
			// "Fixed" methods target gridOut and "Variable" methods target gridOut2.
			gridOut.SetAlarmOutput(nIndex, nInputCondition, nRelays, nActions, nMinPresence, nMaxOccurrence);
		}

		public void GetAlarmOutputFixed(int nIndex, ref int nInputCondition, ref UInt64 nRelays, ref UInt32 nActions, ref int nMinPresence, ref int nMaxOccurrence)
		{
			gridOut.GetAlarmOutput(nIndex, ref nInputCondition, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
		}

		public void ClearAllAlarmOutputVariable()
		{
			gridOut2.ClearAll();
		}

		public int GetAlarmOutputVariableCount()
		{
			return gridOut2.GetLineCount();
		}

		public void AddZonePattern(int nZoneType, string sName)
		{
			gridOut2.AddZonePattern(nZoneType, sName);
		}

		public void AddZone(int nZoneType, int nPatternNo, string sName)
		{
			gridOut2.AddZone(nZoneType, nPatternNo, sName);
		}

		public void GetAlarmOutputVariable(int nIndex, ref int nZoneType, ref int nZonePatternNo, ref int nZoneNo, ref int nObjectType, ref int nInputCondition, ref UInt64 nRelays, ref UInt32 nActions, ref int nMinPresence, ref int nMaxOccurrence)
		{
			gridOut2.GetLine(nIndex, ref nZoneType, ref nZonePatternNo, ref nZoneNo, ref nObjectType, ref nInputCondition, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
		}

		public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
		{
			// The pin state is applied to both output grids so their relay columns stay
			// consistent.
			gridOut.EnableAlarmOutputPin(nOutputNo, bEnable);
			gridOut2.EnableAlarmOutputPin(nOutputNo, bEnable);
		}

		public void SetAlarmOutputPinName(int nOutputNo, string sName)
		{
			gridOut.SetAlarmOutputPinName(nOutputNo, sName);
			gridOut2.SetAlarmOutputPinName(nOutputNo, sName);
		}

		public void SetAlarmInputPinName(int nInputNo, string sName)
		{
			gridIn.SetAlarmInputPinName(nInputNo, sName);
		}

		public void EnableRowOutputFixed(int nRow, bool bEnable)
		{
			gridOut.EnableRow(nRow, bEnable);
		}

		public void EnableColOutputFixed(int nCol, bool bEnable)
		{
			gridOut.EnableCol(nCol, bEnable);
		}

		public void EnableColOutputVariable(int nCol, bool bEnable)
		{
			gridOut2.EnableCol(nCol, bEnable);
		}

		public void EnableRowInput(int nRow, bool bEnable)
		{
			gridIn.EnableRow(nRow, bEnable);
		}

		public void EnableColInput(int nCol, bool bEnable)
		{
			gridIn.EnableCol(nCol, bEnable);
		}

		public void EnableAlarmOutputVariable(bool bEnable)
		{
			// The flag is stored first so that EnableControls, called next, refreshes the buttons
			// and labels right away.
			m_bGridVariableEnabled = bEnable;
			EnableControls();
		}

		public void SetAlarmInput(int nInputNo, bool bRecord, bool bEmail, int nAction, int nParameter)
		{
			gridIn.SetAlarmInput(nInputNo, bRecord, bEmail, nAction, nParameter);
		}

		public bool GetAlarmInput(int nInputNo, ref bool bRecord, ref bool bEmail, ref int nAction, ref int nParameter)
		{
			return gridIn.GetAlarmInput(nInputNo, ref bRecord, ref bEmail, ref nAction, ref nParameter);
		}

		private void BtnAdd_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// The count read before adding is the index of the appended line. For example, with 2
			// lines the new line is index 2 and is selected.
			int nIndex = gridOut2.GetLineCount();
			// The new line starts with all nine fields set to zero.
			gridOut2.AddLine(
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0);
			gridOut2.SelectLine(nIndex);
			EnableControls();
		}

		private void BtnDelete_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			int nIndex = gridOut2.GetSelectedLine();
			// With no selection (-1) nothing is deleted, but the controls are still refreshed.
			if (nIndex >= 0)
			{
				gridOut2.DeleteLine(nIndex);
			}
			EnableControls();
		}

		private void gridOut2_LineSelected(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// A change of selection in gridOut2 updates whether Delete is enabled.
			EnableControls();
		}

		private void BtnInput_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// Unpushing the other button keeps the Input and Output views mutually exclusive.
			BtnOutput.Pushed = false;
			EnableControls();
		}

		private void BtnOutput_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			BtnInput.Pushed = false;
			EnableControls();
		}

		public void ClearPresetList()
		{
			gridIn.ClearPresetList();
		}

		public void AddPreset(string sName)
		{
			gridIn.AddPreset(sName);
		}

		public void ClearProfileList()
		{
			gridIn.ClearProfileList();
		}

		public void AddProfile(string sName)
		{
			gridIn.AddProfile(sName);
		}

		public void AddAlarmOutputVariable(int nZoneType, int nZonePatternNo, int nZoneNo, int nObjectType, int nInputCondition, UInt64 nRelays, UInt32 nActions, int nMinPresence, int nMaxOccurrence)
		{
			// Unlike BtnAdd, this neither selects the new line nor refreshes the button state.
			gridOut2.AddLine(nZoneType, nZonePatternNo, nZoneNo, nObjectType, nInputCondition, nRelays, nActions, nMinPresence, nMaxOccurrence);
		}

		public void BatchModeBegin()
		{
			// Only gridIn takes part in batch mode; the output grids are updated directly.
			gridIn.BatchModeBegin();
		}

		public void BatchModeEnd()
		{
			gridIn.BatchModeEnd();
		}
	}
}
