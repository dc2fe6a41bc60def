/*
 * Keeps one camera's video adjust patterns in m_pConfigTemp in step with the videoAdjustDlg1 page,
 * where m_nPatternNo selects the pattern whose brightness, contrast and saturation the page edits.
 * FillGUI shows the pattern names and the current values. RefreshFromGUI adds any missing patterns
 * up to the current one and stores the page's values into it. The pattern editor handler saves
 * first, rebuilds the list from the editor's result and refills the page. Cleanup releases the
 * installed path and the configuration.
 */
using System;
using System.Windows.Forms;

namespace ValroZo
{
	/// <summary>
	/// The VideoAdjustForm members its other files call. A pattern is one of the camera's video
	/// adjust records (stCfgFileVideoAdjustPattern, 268 bytes: name, then brightness, contrast and
	/// saturation at 256, 260 and 264).
	/// </summary>
	public partial class VideoAdjustForm
	{
		/// <summary>
		/// A 256-byte name followed by three ints at 256, 260 and 264.
		/// </summary>
		private const int VIDEO_ADJUST_SIZE = 268;

		/// <summary>
		/// Index 0 gives Video Adjust 1.
		/// </summary>
		private static string DefaultPatternName(int nPatternNo)
		{
			return "Video Adjust " + (nPatternNo + 1).ToString();
		}

		private unsafe void FillGUI()
		{
			byte* pRecord = stackalloc byte[VIDEO_ADJUST_SIZE];
			videoAdjustDlg1.ClearPatternList();
			int nCount = Module1.CfgServerGetVideoAdjustPatternCount(ref *m_pConfigTemp, m_nCamNo);
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				if (Module1.CfgServerGetVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, nIndex, ref *(stCfgFileVideoAdjustPattern*)pRecord))
				{
					videoAdjustDlg1.AddPattern(new string((sbyte*)pRecord));
				}
			}
			// With no stored patterns the page still lists Video Adjust 1, which RefreshFromGUI
			// stores later.
			if (nCount == 0)
			{
				videoAdjustDlg1.AddPattern(DefaultPatternName(0));
			}
			videoAdjustDlg1.SetPattern(m_nPatternNo);
			// A pattern not stored yet keeps the page's values until RefreshFromGUI.
			if (Module1.CfgServerGetVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileVideoAdjustPattern*)pRecord))
			{
				videoAdjustDlg1.Brightness = *(int*)(pRecord + 256);
				videoAdjustDlg1.Contrast = *(int*)(pRecord + 260);
				videoAdjustDlg1.Saturation = *(int*)(pRecord + 264);
			}
		}

		private unsafe void RefreshFromGUI()
		{
			byte* pRecord = stackalloc byte[VIDEO_ADJUST_SIZE];
			// Patterns are added from the current count up to m_nPatternNo, each named by its
			// index and with zero values; with 1 stored and m_nPatternNo 2, this adds Video Adjust
			// 2 and Video Adjust 3.
			for (int nCount = Module1.CfgServerGetVideoAdjustPatternCount(ref *m_pConfigTemp, m_nCamNo); nCount <= m_nPatternNo; nCount++)
			{
				Module1.RecordClear(pRecord, VIDEO_ADJUST_SIZE);
				Module1.CopyAnsiString((sbyte*)pRecord, 256u, DefaultPatternName(nCount));
				Module1.CfgServerAddVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileVideoAdjustPattern*)pRecord);
			}
			// Only the three ints are replaced, so the stored name stays.
			if (Module1.CfgServerGetVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileVideoAdjustPattern*)pRecord))
			{
				*(int*)(pRecord + 256) = videoAdjustDlg1.Brightness;
				*(int*)(pRecord + 260) = videoAdjustDlg1.Contrast;
				*(int*)(pRecord + 264) = videoAdjustDlg1.Saturation;
				Module1.CfgServerReplaceVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, m_nPatternNo, ref *(stCfgFileVideoAdjustPattern*)pRecord);
			}
		}

		protected unsafe void Cleanup()
		{
			if (m_pInstalledPath != null)
			{
				// The path goes back to the pool that GetMemoryPool returns, and each pointer is
				// set to null so a second call does nothing.
				ZipLib.PoolFree(ZipLib.GetMemoryPool(20000000u, false), m_pInstalledPath);
				m_pInstalledPath = null;
			}
			if (m_pConfigTemp != null)
			{
				// The configuration is destructed before its memory is released.
				Module1.ConfigServerSystemDestruct(m_pConfigTemp);
				ZipLib.OperatorDelete(m_pConfigTemp);
				m_pConfigTemp = null;
			}
		}

		/// <summary>
		/// The video adjust patterns are renamed, added, removed or reordered in the pattern
		/// editor; each keeps its values.
		/// </summary>
		private unsafe void videoAdjustDlg1_ButtonPattern(object sender, EventArgs e)
		{
			RefreshFromGUI();
			byte* pRecord = stackalloc byte[VIDEO_ADJUST_SIZE];
			int nCount = Module1.CfgServerGetVideoAdjustPatternCount(ref *m_pConfigTemp, m_nCamNo);
			byte[][] oPatterns = new byte[nCount][];
			string[] sNames = new string[nCount];
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				Module1.CfgServerGetVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, nIndex, ref *(stCfgFileVideoAdjustPattern*)pRecord);
				// The snapshot is taken before the clear below removes the stored patterns.
				oPatterns[nIndex] = Module1.RecordToArray(pRecord, VIDEO_ADJUST_SIZE);
				sNames[nIndex] = new string((sbyte*)pRecord);
			}
			PatternForm oForm = new PatternForm(sNames, new string(m_pInstalledPath), m_bEmbeddedMode);
			m_pSubForm = oForm;
			DialogResult nResult = oForm.ShowDialog(this);
			m_pSubForm = null;
			if (nResult == DialogResult.OK)
			{
				Module1.CfgServerClearVideoAdjustPatterns(ref *m_pConfigTemp, m_nCamNo);
				for (int nIndex = 0; nIndex < oForm.m_sNames.Length; nIndex++)
				{
					int nOrigin = oForm.m_nOrigins[nIndex];
					// A new pattern (negative origin) starts as a copy of the current pattern's
					// values; RefreshFromGUI above made sure that pattern exists, so the index is
					// in range.
					Module1.RecordFromArray(oPatterns[nOrigin >= 0 ? nOrigin : m_nPatternNo], pRecord);
					Module1.CopyAnsiString((sbyte*)pRecord, 256u, oForm.m_sNames[nIndex]);
					Module1.CfgServerAddVideoAdjustPattern(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileVideoAdjustPattern*)pRecord);
				}
				// Clamped into the new list: with 2 patterns left and m_nPatternNo 4 it becomes 1,
				// and with none left it becomes 0.
				m_nPatternNo = Math.Max(0, Math.Min(m_nPatternNo, oForm.m_sNames.Length - 1));
			}
			oForm.Dispose();
			FillGUI();
		}
	}
}
