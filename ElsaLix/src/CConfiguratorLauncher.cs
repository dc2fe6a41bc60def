/*
 * Runs a taskbar-less form that watches a launched external process and closes itself when that
 * process ends. When the form is shown it calls ProcessLaunch and closes again if that fails. Once
 * the 100 ms timer is running, it re-applies focus whenever activation messages ask for it. When
 * the process has exited, the timer keeps its exit code as the return value and closes the form.
 * Disposal disposes the timer and unloads the library handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

public partial class CConfiguratorLauncher : Form
{
	protected bool m_bInitialized;
	protected bool m_bDynamicLink;
	protected bool m_bAppActivated;
	protected bool m_bStarted;

	protected string m_sServerVersion;
	protected int m_nVersionHigh;
	protected int m_nVersionMed;
	protected int m_nVersionLow;
	protected string m_sFullFileName;
	protected string m_sShortFileName;
	protected string m_sLoaderFullFileName;
	protected string m_sFullPath;
	protected string m_sInstalledPath;
	protected string m_sArguments;
	protected string[] m_sArgumentsArray;
	protected int m_nReturnValue;
	protected unsafe HINSTANCE__* m_hModule;
	protected bool m_bDelayForceFocus;
	protected System.Diagnostics.Process m_pProcess;
	protected System.Windows.Forms.Timer m_pTimer;

	unsafe public CConfiguratorLauncher()
	{
		bool temp = false;
		try
		{
			Shown += new System.EventHandler(this.Form_Shown);
			m_pTimer = new System.Windows.Forms.Timer();
			m_pTimer.Interval = 100; // 10x per second
			m_pTimer.Tick += new System.EventHandler(this.TimerHandler);
			m_bStarted = false;
			// This stays 1 unless the process is seen to exit, at which point its exit code
			// replaces it.
			m_nReturnValue = 1;
			m_pProcess = new System.Diagnostics.Process();
			m_bAppActivated = false;
			m_hModule = (HINSTANCE__*)0;
			m_bInitialized = false;
			m_bDynamicLink = false;
			m_sServerVersion = "0.0.0";
			m_nVersionHigh = 0;
			m_nVersionMed = 0;
			m_nVersionLow = 0;
			m_sFullFileName = "";
			m_sShortFileName = "";
			m_sLoaderFullFileName = "";
			m_sInstalledPath = "";
			m_sArguments = "";
			m_sArgumentsArray = null;
			m_pVDLGGetDialogCount = 0;
			m_pVDLGGetDialogInfo = 0;
			m_pVDLGGetDllVersion = 0;
			m_pVDLGShowDialog = 0;
			// It starts true so that the first timer tick calls ForceFocusInternal.
			m_bDelayForceFocus = true;
			this.ShowInTaskbar = false;
			temp = true;
		}
		finally
		{
			// If any step above throws, the half-built form is disposed before the exception
			// leaves the constructor.
			if (!temp)
			{
				base.Dispose(true);
			}
		}
	}
	private void Cleanup()
	{
		System.Windows.Forms.Timer pTimer = m_pTimer;

		if (pTimer != null)
		{
			((IDisposable)(object)pTimer).Dispose();
		}
		m_pTimer = null;
		UnInitLibrary();
	}
	public void SetInstalledPath(string sInstalledPath)
	{
		m_sInstalledPath = sInstalledPath;
	}
	public bool IsConfiguratorFound()
	{
		return m_bInitialized;
	}
	public void ForceFocus()
	{
		m_bDelayForceFocus = true;
	}
	protected unsafe void UnInitLibrary()
	{
		HINSTANCE__* hModule = m_hModule;

		if (hModule != null)
		{
			// The function pointers are zeroed before FreeLibrary so that none is left pointing
			// into the unloaded module; nulling m_hModule makes a repeat call do nothing.
			m_pVDLGGetDialogCount = 0;
			m_pVDLGGetDialogInfo = 0;
			m_pVDLGGetDllVersion = 0;
			m_pVDLGShowDialog = 0;
			Module1.FreeLibrary(hModule);
			m_hModule = null;
		}
	}
	protected void TimerHandler(object sender, EventArgs e)
	{
		if (m_bDelayForceFocus)
		{
			m_bDelayForceFocus = false;
			ForceFocusInternal();
		}

		// HasExited requires m_pProcess to be tied to a started process; otherwise it throws.
		if (m_pProcess.HasExited)
		{
			m_nReturnValue = m_pProcess.ExitCode;
			m_pTimer.Stop();
			m_bStarted = false;
			Activate();
			// BeginInvoke defers Close until this tick handler has returned.
			BeginInvoke(new MethodInvoker(Close));
		}
	}
	protected void Form_Shown(object sender, EventArgs e)
	{
		if (!ProcessLaunch())
		{
			BeginInvoke(new MethodInvoker(Close));
		}
	}
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool A_0)
	{
		if (A_0)
		{
			try
			{
				Cleanup();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
	protected override void WndProc(ref Message m)
	{
		int msg = m.Msg;

		if (msg != 6) // WM_ACTIVATE
		{
			// Either activation message with a nonzero wParam sets the flag. A zero wParam leaves
			// the flag as it is, and only the timer clears it.
			if (msg == 134) // WM_NCACTIVATE
				m_bDelayForceFocus = m_bDelayForceFocus || m.WParam.ToInt64() != 0;
		}
		else
		{
			m_bDelayForceFocus = m_bDelayForceFocus || m.WParam.ToInt64() != 0;
		}
		base.WndProc(ref m);
	}
}
