using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// The saved window position: the state, the normal bounds, the split mode and the selected
/// camera, kept in the client configuration under the form's name (0 for the main window).
/// </summary>
internal partial class CFormPositionManager
{
	public unsafe void SaveWindowPositionning(Form oForm, int pSubFormName, CConfigSystemBase* pConfigSystemBase, int nSplitMode, int nSelectedCam)
	{
		if (pConfigSystemBase == null)
			return;
		Update(oForm);
		Rectangle rcNormal = (m_nWidthNormal > 0) ? new Rectangle(m_nLeftNormal, m_nTopNormal, m_nWidthNormal, m_nHeightNormal) : oForm.Bounds;
		tagRECT rcRestore;
		rcRestore.left = rcNormal.Left;
		rcRestore.top = rcNormal.Top;
		rcRestore.right = rcNormal.Right;
		rcRestore.bottom = rcNormal.Bottom;
		int nWindowState = m_bFullscreen ? (int)m_nWinStateBefore : (int)oForm.WindowState;
		Module1.WriteLastWindowPosition((CConfigClientSystem*)pConfigSystemBase, (sbyte*)pSubFormName, nWindowState, &rcRestore, nSplitMode, nSelectedCam);
	}

	/// <summary>
	/// Puts the form back where it was saved; a position off every screen is not applied.
	/// </summary>
	public unsafe void RestoreWindowPositionning(Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase, ref int nCurrentSplitMode, ref int nSelectedCam, bool bIgnoreState)
	{
		if (pConfigSystemBase == null)
			return;
		int nWindowState = 0, nSplitMode = 0, nCam = 0;
		tagRECT rcRestore;
		if (!Module1.ReadLastWindowPosition((CConfigClientSystem*)pConfigSystemBase, pSubFormName, &nWindowState, &rcRestore, &nSplitMode, &nCam))
			return;
		Rectangle rc = Rectangle.FromLTRB(rcRestore.left, rcRestore.top, rcRestore.right, rcRestore.bottom);
		if (rc.Width > 0 && rc.Height > 0 && Screen.FromRectangle(rc).WorkingArea.IntersectsWith(rc))
		{
			oForm.StartPosition = FormStartPosition.Manual;
			oForm.Bounds = rc;
		}
		if (!bIgnoreState && nWindowState == (int)FormWindowState.Maximized)
			oForm.WindowState = FormWindowState.Maximized;
		Update(oForm);
		nCurrentSplitMode = nSplitMode;
		nSelectedCam = nCam;
	}
}
