using System;
using System.IO;

/// <summary>
/// The launcher members its code calls: the configurator (RalmeLin.exe, the loader mode) is found
/// next to the client, started with the dialog's arguments, and its exit code kept. The VDLG entry
/// points of a directly loaded dialog library are not used on this platform (held as 0).
/// </summary>
public partial class CConfiguratorLauncher
{
	protected int m_pVDLGGetDialogCount;
	protected int m_pVDLGGetDialogInfo;
	protected int m_pVDLGGetDllVersion;
	protected int m_pVDLGShowDialog;

	/// <summary>Looks for the configurator in the installed path.</summary>
	public bool InitLibrary()
	{
		m_sShortFileName = "RalmeLin.exe";
		m_sFullPath = (m_sInstalledPath.Length > 0) ? m_sInstalledPath : AppDomain.CurrentDomain.BaseDirectory;
		m_sFullFileName = Path.Combine(m_sFullPath, m_sShortFileName);
		m_sLoaderFullFileName = m_sFullFileName;
		m_bInitialized = File.Exists(m_sFullFileName);
		return m_bInitialized;
	}

	public void SetArguments(string sArguments)
	{
		m_sArguments = sArguments;
	}

	public int GetReturnValue()
	{
		return m_nReturnValue;
	}

	protected bool ProcessLaunch()
	{
		if (!m_bInitialized && !InitLibrary())
		{
			return false;
		}
		try
		{
			m_pProcess.StartInfo.FileName = m_sLoaderFullFileName;
			m_pProcess.StartInfo.Arguments = m_sArguments;
			m_pProcess.StartInfo.WorkingDirectory = m_sFullPath;
			m_pProcess.StartInfo.UseShellExecute = false;
			m_bStarted = m_pProcess.Start();
		}
		catch (System.ComponentModel.Win32Exception)
		{
			m_bStarted = false;
		}
		if (m_bStarted)
		{
			m_pTimer.Start();
		}
		return m_bStarted;
	}

	/// <summary>Brings the configurator's window to the front while it runs.</summary>
	protected unsafe void ForceFocusInternal()
	{
		if (m_bStarted && !m_pProcess.HasExited)
		{
			m_pProcess.Refresh();
			IntPtr hWnd = m_pProcess.MainWindowHandle;
			if (hWnd != IntPtr.Zero)
			{
				Module1.SetForegroundWindow((HWND__*)hWnd.ToPointer());
			}
		}
	}
}
