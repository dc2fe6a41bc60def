/*
 * Remembers a form's normal and maximized geometry and switches the form into and out of a
 * borderless full-screen mode. Update records the current state only while not in full screen.
 * EnterFullScreen calls Update first, so LeaveFullScreen can restore whatever state held before
 * entering. The RestoreWindowPositionning overloads forward to a fuller overload with fixed extra
 * arguments.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

internal partial class CFormPositionManager
{
	protected bool m_bFullscreen;
	protected FormWindowState m_nWinStateBefore;

	protected FormBorderStyle m_nBrdStyleNormal;
	protected Rectangle m_nBoundsNormal;
	protected int m_nLeftNormal, m_nTopNormal, m_nWidthNormal, m_nHeightNormal;

	protected FormBorderStyle m_nBrdStyleMaximized;
	protected Rectangle m_nBoundsMaximized;

	public CFormPositionManager()
	{
		m_bFullscreen = false;
		m_nWinStateBefore = FormWindowState.Normal;
	}
	public unsafe void EnterFullScreen(Form oForm)
	{
		if (!m_bFullscreen)
		{
			// Geometry is captured here, before the border and state changes below overwrite it.
			Update(oForm);

			m_bFullscreen = true;
			m_nWinStateBefore = oForm.WindowState;

			oForm.FormBorderStyle = FormBorderStyle.None;
			if (oForm.WindowState != FormWindowState.Maximized)
				oForm.WindowState = FormWindowState.Maximized;
			oForm.Bounds = Screen.PrimaryScreen.Bounds;

			IntPtr hWnd = oForm.Handle;
			// This sizes the window to the same width and height that ScreenX and ScreenY return.
			Module1.SetWindowPos((HWND__*)hWnd.ToPointer(), 0, 0, 0, Module1.GetSystemMetrics(0), Module1.GetSystemMetrics(1), 64);
		}
	}
	public void LeaveFullScreen(Form oForm)
	{
		if (m_bFullscreen)
		{
			// Only Normal and Maximized are restored. For any other earlier state the form is left
			// as it is, though the flag is still cleared.
			switch (m_nWinStateBefore)
			{
			case FormWindowState.Normal:
				oForm.Bounds = m_nBoundsNormal;
				oForm.FormBorderStyle = m_nBrdStyleNormal;
				oForm.Left = m_nLeftNormal;
				oForm.Top = m_nTopNormal;
				oForm.Width = m_nWidthNormal;
				oForm.Height = m_nHeightNormal;
				oForm.WindowState = m_nWinStateBefore;
				break;

			case FormWindowState.Maximized:
				oForm.Bounds = m_nBoundsMaximized;
				oForm.FormBorderStyle = m_nBrdStyleMaximized;
				oForm.Left = m_nLeftNormal;
				oForm.Top = m_nTopNormal;
				oForm.Width = m_nWidthNormal;
				oForm.Height = m_nHeightNormal;
				oForm.WindowState = m_nWinStateBefore;
				oForm.WindowState = FormWindowState.Maximized;
				break;
			}
			m_bFullscreen = false;
		}
	}
	public void Update(Form oForm)
	{
		// While in full screen nothing is recorded, so the values saved before entering are kept.
		if (!m_bFullscreen)
		{
			switch (oForm.WindowState)
			{
			case FormWindowState.Normal:
				m_nBrdStyleNormal = oForm.FormBorderStyle;
				m_nBoundsNormal = oForm.Bounds;
				m_nLeftNormal = oForm.Left;
				m_nTopNormal = oForm.Top;
				m_nWidthNormal = oForm.Width;
				m_nHeightNormal = oForm.Height;
				break;

			case FormWindowState.Maximized:
				m_nBrdStyleMaximized = oForm.FormBorderStyle;
				m_nBoundsMaximized = oForm.Bounds;
				break;
			}
		}
	}
	public unsafe void RestoreWindowPositionning(Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase, ref int nCurrentSplitMode)
	{
		int temp2 = 0;

		// This overload resets the caller's split mode to 0 before forwarding; the other overload
		// discards both outputs.
		nCurrentSplitMode = 0;

		RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref nCurrentSplitMode, ref temp2, false);
	}
	public unsafe void RestoreWindowPositionning(Form oForm, sbyte* pSubFormName, CConfigSystemBase* pConfigSystemBase)
	{
		int temp1 = 0;
		int temp2 = 0;

		RestoreWindowPositionning(oForm, pSubFormName, pConfigSystemBase, ref temp1, ref temp2, false);
	}
	protected static int ScreenX()
	{
		return Module1.GetSystemMetrics(0);
	}
	protected static int ScreenY()
	{
		return Module1.GetSystemMetrics(1);
	}
	protected static unsafe void SetWinFullScreen(HWND__* hwnd)
	{
		int sy = Module1.GetSystemMetrics(1);
		// This applies the same positioning as the end of EnterFullScreen, without touching the
		// border or window state.
		Module1.SetWindowPos(hwnd, 0, 0, 0, Module1.GetSystemMetrics(0), sy, 64);
	}
}
