/*
 * Hosts a modal configuration dialog that connects to a server through native connection wrappers,
 * locks the server's configuration for editing, and reports the outcome as an integer code. When
 * the form is shown it calls OpenConnection, which connects, checks the server version, requests
 * or forces config access and receives the config; a "config in use" result (106) lets the user
 * retry with forced access. Derived forms hook in through OnFormOpened and the other virtual
 * handlers. Closing the form runs CloseConnection, which releases access and resets the shared
 * native buffers and port defaults. Notifications from the server arrive as flags, and the Execute
 * methods move handling onto the UI thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Threading;
using VstTools;
using GalraRo;

public abstract partial class CVstConfigForm: System.Windows.Forms.Form
{
	/// <summary>
	/// Native buffers and wrappers shared with the connection; CloseConnection clears the config
	/// and permissions these point to.
	/// </summary>
	protected unsafe CConfigServerSystem* m_pConfigTemp;
	protected unsafe CUserPermissionManager* m_pUserPermissionManager;
	protected unsafe CVstSystemConnectionWrapper* m_pSystemConnection;
	protected Form m_pLoadingForm;
	protected string m_sMsgAccessLost1;
	protected string m_sMsgAccessLost2;
	protected string m_sMsgConnectionLost1;
	protected string m_sMsgConnectionLost2;
	protected string m_sMsgConnectionFailed1;
	protected string m_sMsgConnectionFailed2;
	protected string m_sMsgLoadingConfig1;
	protected string m_sMsgLoadingConfig2;
	protected string m_sMsgSavingFailed1;
	protected string m_sMsgSavingFailed2;
	protected string m_sMsgConfigInUse1;
	protected string m_sMsgConfigInUse2;
	protected string m_sMsgInvalidBridgeCam1;
	protected string m_sMsgInvalidBridgeCam2;
	protected string m_sMsgInvalidUsername;
	protected string m_sMsgInvalidPassword;
	protected string m_sMsgInvalidDialog;
	protected string m_sMsgWrongVersion;
	protected string m_sMsgUnknownError;
	protected string m_sMsgConnecting;
	protected string m_sMsgUnsupportedFormat;
	protected IWin32Window m_oOwner;
	protected int m_nNetworkType;
	/// <summary>
	/// Each string buffer here receives up to 256 bytes through strcpy_s in SetConnectionInfo, so
	/// it must hold at least that much.
	/// </summary>
	protected unsafe sbyte* m_pAddress;
	protected int m_nPort;
	protected unsafe sbyte* m_pUsername;
	protected unsafe sbyte* m_pPassword;
	protected int m_nCamCount;
	protected unsafe sbyte* m_pInstalledPath;
	protected bool m_bEmbeddedMode;
	protected bool m_bUpdating;
	protected int m_nControlPort;
	protected int m_nStreamPort;
	protected int m_nRtspPort;
	protected int m_nHttpPort;
	/// <summary>
	/// Native server-info block read at fixed offsets: a string at 0, the version string compared
	/// in OpenConnection at 256, and time zone data at 272.
	/// </summary>
	protected unsafe stServerInfo* m_pServerInfo;
	private bool m_bForceAccess;
	private bool m_bWizardMode;
	private bool m_bAccessLost;
	private bool m_bStreamProfilesReceived;
	/// <summary>
	/// True only between successful config access and CloseConnection; it decides whether access is
	/// released and the socket disconnected.
	/// </summary>
	private bool m_bConnectionOpened;
	/// <summary>
	/// When its first byte is non-zero, CloseConnection deletes that file and then empties the
	/// name.
	/// </summary>
	private unsafe sbyte* m_pConfigFileName;
	/// <summary>
	/// Result code returned by ShowDialog unless the config was saved.
	/// </summary>
	private int m_nConnectionResult;
	private bool m_bConfigSaved;
	private unsafe CCallbackHelper* m_pCallbackHelper;
	private bool m_bThreadStop;
	private Thread m_pUpdatingThread;

	public delegate void ExecuteConfigAccessLostDelegate(VstPublicDelegates.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);

	public delegate void ExecuteConnectionLostDelegate(VstPublicDelegates.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);

	public delegate void ExecuteStreamProfilesReceivedDelegate(VstPublicDelegates.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);

	private void DisposeCleanup()
	{
		Cleanup();
	}

	private unsafe void FinalizeCleanup()
	{
		Cleanup();
	}

	/// <summary>
	/// Copies the address, username and password into the form's own buffers, but passes the
	/// caller's pointers to SetConnectionParameters with both trailing flags false. The force and
	/// wizard flags are only stored here; they take effect when the form is shown.
	/// </summary>
	public unsafe void SetConnectionInfo(int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, [MarshalAs(UnmanagedType.U1)] bool bForceAccess, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
	{
		m_nNetworkType = nNetworkType;
		sVstDialogSystem.strcpy_s(m_pAddress, 256u, pAddress);
		m_nPort = nPort;
		sVstDialogSystem.strcpy_s(m_pUsername, 256u, pUsername);
		sVstDialogSystem.strcpy_s(m_pPassword, 256u, pPassword);
		m_bForceAccess = bForceAccess;
		m_bWizardMode = bWizardMode;
		sVstDialogSystem.SetConnectionParameters(m_pSystemConnection, nNetworkType, pAddress, nPort, pUsername, pPassword, false, false);
	}

	/// <summary>
	/// Returns 10102 when the config was saved during the dialog, otherwise the last connection or
	/// OnFormOpened result. A user who declines to take over a config in use gets 0.
	/// </summary>
	public new virtual int ShowDialog(IWin32Window owner)
	{
		m_bConfigSaved = false;
		m_oOwner = owner;
		TopMost = true;
		base.ShowDialog(owner);
		if (m_bConfigSaved)
		{
			return 10102;
		}
		return m_nConnectionResult;
	}

	/// <summary>
	/// Unlike the owner overload, this one leaves the stored owner and TopMost unchanged.
	/// </summary>
	public new virtual int ShowDialog()
	{
		m_bConfigSaved = false;
		base.ShowDialog();
		if (m_bConfigSaved)
		{
			return 10102;
		}
		return m_nConnectionResult;
	}

	/// <summary>
	/// Runs after a successful connection; returning non-zero makes the Shown handler show that
	/// error and close the form.
	/// </summary>
	protected virtual int OnFormOpened(int nConnectionResult)
	{
		return nConnectionResult;
	}

	protected virtual void UpdatingExecute()
	{
	}

	protected virtual void OnConfigAccessLost()
	{
	}

	protected virtual void OnConnectionLost()
	{
	}

	protected virtual void OnStreamProfilesReceived(int nCount, string[] sDescArray)
	{
	}

	/// <summary>
	/// Each step that fails after Connect disconnects before returning its code. CloseConnection
	/// runs first, so every attempt starts from reset defaults.
	/// </summary>
	protected unsafe int OpenConnection([MarshalAs(UnmanagedType.U1)] bool bForceAccess, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
	{
		CloseConnection();
		int num = sVstDialogSystem.Connect(m_pSystemConnection);
		if (num != 0)
		{
			return num;
		}
		num = sVstDialogSystem.GetServerInfo(m_pSystemConnection, m_pServerInfo);
		if (num != 0)
		{
			sVstDialogSystem.Disconnect(m_pSystemConnection);
			return num;
		}
		// The version string sits 256 bytes into the server-info block; any value other than
		// "2.9.2" yields 108, which ShowMessageError shows as the wrong-version text.
		string @string = new string((sbyte*)m_pServerInfo + 256);
		string num2 = "2.9.2";
		if (string.Compare(@string, num2) != 0)
		{
			sVstDialogSystem.Disconnect(m_pSystemConnection);
			return 108;
		}
		num = ((!bForceAccess) ? sVstDialogSystem.RequestConfigAccess(m_pSystemConnection, bWizardMode) : sVstDialogSystem.ForceConfigAccess(m_pSystemConnection, bWizardMode));
		if (num != 0)
		{
			sVstDialogSystem.Disconnect(m_pSystemConnection);
			return num;
		}
		// Set before ReceiveConfig so that a failed receive goes through CloseConnection and
		// releases the access just gained.
		m_bConnectionOpened = true;
		if (sVstDialogSystem.ReceiveConfig(m_pSystemConnection) != 0)
		{
			CloseConnection();
			return 202;
		}
		return ExtractReceivedConfig();
	}

	/// <summary>
	/// Safe to call when nothing is open. Apart from releasing the connection, it always resets
	/// ports to 9393/9394/9395/80, the camera count to 1, empties both server-info strings and
	/// refills the time zone data.
	/// </summary>
	protected unsafe void CloseConnection()
	{
		if (m_bConnectionOpened)
		{
			sVstDialogSystem.ReleaseConfigAccess(m_pSystemConnection);
			sVstDialogSystem.Disconnect(m_pSystemConnection);
			m_bConnectionOpened = false;
		}
		sbyte* pConfigFileName = m_pConfigFileName;
		if (*pConfigFileName != 0)
		{
			sVstDialogSystem.DeleteFileA(pConfigFileName);
			*m_pConfigFileName = 0;
		}
		sVstDialogSystem.ClearUserPermissions(m_pUserPermissionManager);
		sVstDialogSystem.ClearConfig(m_pConfigTemp);
		m_nControlPort = 9393;
		m_nStreamPort = 9394;
		m_nRtspPort = 9395;
		m_nHttpPort = 80;
		m_nCamCount = 1;
		*(sbyte*)m_pServerInfo = 0;
		*((sbyte*)m_pServerInfo + 256) = 0;
		sVstDialogSystem.GetTimeZoneInformation((_TIME_ZONE_INFORMATION*)((sbyte*)m_pServerInfo + 272));
	}

	/// <summary>
	/// The thread gets this form as its start argument. m_bUpdating marks it as running so
	/// StopUpdating knows to wait for it.
	/// </summary>
	protected void StartUpdating()
	{
		m_bUpdating = true;
		Thread thread = new Thread(UpdatingThread);
		m_pUpdatingThread = thread;
		thread.Start(this);
	}

	/// <summary>
	/// Joins only if updating was on, so a call without StartUpdating returns at once. The join
	/// blocks the caller until the thread ends, which it can only do after reading the stop flag.
	/// </summary>
	protected void StopUpdating()
	{
		bool flag = m_bUpdating;
		m_bUpdating = false;
		m_bThreadStop = true;
		if (flag)
		{
			m_pUpdatingThread.Join();
		}
	}

	protected unsafe int SaveConfigToServer()
	{
		// Saves without the updating check and with a null second argument.
		return SaveConfigToServer(bUpdatingCheck: false, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected bool ShowMessageBox(string sTitle, string sDescription, int nIcon)
	{
		return MsgBox.ShowModal(sTitle, sDescription, nIcon, m_bEmbeddedMode);
	}

	protected void ShowWaitCursor()
	{
		Cursor = Cursors.WaitCursor;
		UseWaitCursor = true;
	}

	protected void HideWaitCursor()
	{
		UseWaitCursor = false;
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// The Refresh and Activate calls paint the form and bring it forward before the blocking
	/// connection attempt.
	/// </summary>
	private void CVstConfigForm_Shown(object sender, EventArgs e)
	{
		if (DesignMode)
		{
			return;
		}
		Refresh();
		Activate();
		int nConnectionResult = OpenConnection(m_bForceAccess, m_bWizardMode);
		m_nConnectionResult = nConnectionResult;
		// 106 asks the user whether to take over the configuration. Yes reopens the loading form
		// and retries with forced access. No stores 0 and closes without an error box.
		if (nConnectionResult == 106)
		{
			HideLoadingForm();
			Activate();
			TopMost = false;
			if (ShowMessageBox(m_sMsgConfigInUse1, m_sMsgConfigInUse2, 1))
			{
				Form pLoadingForm = m_pLoadingForm;
				if (pLoadingForm != null)
				{
					pLoadingForm.Show();
					m_pLoadingForm.Refresh();
				}
				nConnectionResult = (m_nConnectionResult = OpenConnection(bForceAccess: true, m_bWizardMode));
			}
			else
			{
				m_nConnectionResult = 0;
				Close();
				return;
			}
		}
		// This also covers a failed forced retry, so each non-zero result ends with an error box
		// and Close.
		if (m_nConnectionResult != 0)
		{
			HideLoadingForm();
			Activate();
			TopMost = false;
			ShowMessageError(m_nConnectionResult);
			Close();
			return;
		}
		int num = OnFormOpened(0);
		m_nConnectionResult = num;
		if (num != 0)
		{
			HideLoadingForm();
			Activate();
			TopMost = false;
			ShowMessageError(m_nConnectionResult);
			Close();
		}
		else
		{
			// Deferred with BeginInvoke so the loading form is hidden after the Shown handler has
			// returned.
			BeginInvoke(new MethodInvoker(HideLoadingForm));
			Activate();
			TopMost = false;
		}
	}

	private void CVstConfigForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		CloseConnection();
		Cleanup();
	}

	[DllImport("user32.dll")]
	[return: MarshalAs(UnmanagedType.Bool)]
	private static extern bool SetForegroundWindow(IntPtr hWnd);

	private unsafe void HideLoadingForm()
	{
		// The loading form is optional. The form is then pushed to the foreground so it keeps
		// focus after the loading form disappears.
		m_pLoadingForm?.Hide();
		IntPtr handle = base.Handle;
		SetForegroundWindow(handle);
	}

	private unsafe void LoadGlobalOemSkin()
	{
		// Each message is looked up by key in the MESSAGES section of Global.ini in the install
		// path's Captions folder, with an English text passed alongside each key.
		string text = new string(m_pInstalledPath) + "\\Captions";
		sVstDialogSystem.LoadCaption(ref m_sMsgAccessLost1, "MESSAGES", "MSG_ACCESS_LOST_1", "Access Lost", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgAccessLost2, "MESSAGES", "MSG_ACCESS_LOST_2", "You were disconnected from the configuration of the server by another user.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConnectionLost1, "MESSAGES", "MSG_CONNECTION_LOST_1", "Connection Lost", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConnectionLost2, "MESSAGES", "MSG_CONNECTION_LOST_2", "The connection with the server has been lost.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConnectionFailed1, "MESSAGES", "MSG_CONNECTION_FAILED_1", "Connection Failed", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConnectionFailed2, "MESSAGES", "MSG_CONNECTION_FAILED_2", "The connection with the server failed.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgLoadingConfig1, "MESSAGES", "MSG_LOADING_CONFIG_1", "Loading", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgLoadingConfig2, "MESSAGES", "MSG_LOADING_CONFIG_2", "Connecting, Please Wait...", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgSavingFailed1, "MESSAGES", "MSG_SAVING_FAILED_1", "Saving Failed", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgSavingFailed2, "MESSAGES", "MSG_SAVING_FAILED_2", "The system failed to save the configuration.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConfigInUse1, "MESSAGES", "MSG_CONFIG_IN_USE_1", "Configuration in use", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConfigInUse2, "MESSAGES", "MSG_CONFIG_IN_USE_2", "Another user is currently configuring the system. Do you want to disconnect him?", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgInvalidBridgeCam1, "MESSAGES", "MSG_INVALID_BRIDGE_CAM_1", "Cannot Configure Bridges", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgInvalidBridgeCam2, "MESSAGES", "MSG_INVALID_BRIDGE_CAM_2", "You need at least one fixed and one PTZ camera to define bridges.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgInvalidUsername, "MESSAGES", "MSG_INVALID_USERNAME", "The specified username is invalid.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgInvalidPassword, "MESSAGES", "MSG_INVALID_PASSWORD", "The specified password is invalid.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgInvalidDialog, "MESSAGES", "MSG_INVALID_DIALOG", "The requested configuration dialog is invalid.", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgWrongVersion, "MESSAGES", "MSG_WRONG_VERSION", "Wrong Version", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgUnknownError, "MESSAGES", "MSG_UNKNOWN_ERROR", "Unknown Error", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgConnecting, "MESSAGES", "MSG_CONNECTING", "Connecting...", text, "Global.ini");
		sVstDialogSystem.LoadCaption(ref m_sMsgUnsupportedFormat, "MESSAGES", "MSG_UNSUPPORTED_FORMAT", "Unsupported Video Format", text, "Global.ini");
		VstTools.COemGlobal.Load(new string(m_pInstalledPath));
	}

	/// <summary>
	/// The title is the connection-failed text except for 10104, which uses the bridge-camera title
	/// and text. For example, 108 gives the wrong-version description, and an unlisted code such as
	/// 5 gives the unknown-error text.
	/// </summary>
	private void ShowMessageError(int nConnectionResult)
	{
		string sDescription;
		string sTitle = m_sMsgConnectionFailed1;
		switch (nConnectionResult)
		{
		case 11:
			sDescription = m_sMsgConnectionFailed2;
			break;
		case 101:
			sDescription = m_sMsgInvalidUsername;
			break;
		case 102:
			sDescription = m_sMsgInvalidPassword;
			break;
		case 106:
			sDescription = m_sMsgConfigInUse1;
			break;
		case 107:
			sDescription = m_sMsgInvalidDialog;
			break;
		default:
			if (nConnectionResult != 108)
			{
				if (nConnectionResult != 10104)
				{
					sDescription = m_sMsgUnknownError;
					break;
				}
				sTitle = m_sMsgInvalidBridgeCam1;
				sDescription = m_sMsgInvalidBridgeCam2;
			}
			else
			{
				sDescription = m_sMsgWrongVersion;
			}
			break;
		}
		ShowMessageBox(sTitle, sDescription, 2);
	}

	/// <summary>
	/// Notification type 13 records lost access and 27 records received stream profiles, as flags
	/// only; other types are ignored.
	/// </summary>
	public void SystemNotifyCallback(uint nNotifyType, uint nNotifySubType)
	{
		switch (nNotifyType)
		{
		case 13u:
			m_bAccessLost = true;
			break;
		case 27u:
			m_bStreamProfilesReceived = true;
			break;
		}
	}

	/// <summary>
	/// When called off the UI thread with bMustInvoke true, it posts itself back through
	/// BeginInvoke with false, so OnConfigAccessLost runs on the form's thread.
	/// </summary>
	public void ExecuteConfigAccessLost(VstPublicDelegates.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
	{
		if (bMustInvoke)
		{
			object[] args = new object[2] { e, false };
			BeginInvoke(new ExecuteConfigAccessLostDelegate(ExecuteConfigAccessLost), args);
		}
		else
		{
			OnConfigAccessLost();
		}
	}

	/// <summary>
	/// Same marshaling pattern as ExecuteConfigAccessLost, ending in OnConnectionLost on the UI
	/// thread.
	/// </summary>
	public void ExecuteConnectionLost(VstPublicDelegates.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
	{
		if (bMustInvoke)
		{
			object[] args = new object[2] { e, false };
			BeginInvoke(new ExecuteConnectionLostDelegate(ExecuteConnectionLost), args);
		}
		else
		{
			OnConnectionLost();
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches run cleanup first and put base.Dispose in finally, so the base form is
		// disposed even if cleanup throws.
		if (disposing)
		{
			try
			{
				DisposeCleanup();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				FinalizeCleanup();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
