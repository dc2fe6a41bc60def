using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GalraRo;

/// <summary>
/// The members of CVstConfigForm that its other file calls: the native blocks it owns, the
/// received configuration, saving it back and the updating thread.
/// </summary>
public abstract unsafe partial class CVstConfigForm
{
	private static Module1.NotifyCallback s_pNotifyCallback = OnSystemNotify;

	protected unsafe CVstConfigForm()
	{
		// Every block lives in the native heap, whose addresses the helpers keep in ints.
		m_pAddress = (sbyte*)AllocZeroed(256);
		m_pUsername = (sbyte*)AllocZeroed(256);
		m_pPassword = (sbyte*)AllocZeroed(256);
		m_pConfigFileName = (sbyte*)AllocZeroed(256);
		m_pInstalledPath = (sbyte*)AllocZeroed(256);
		Module1.CopyAnsiString(m_pInstalledPath, 256u, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
		m_pServerInfo = (stServerInfo*)AllocZeroed(460);
		m_pUserPermissionManager = (CUserPermissionManager*)AllocZeroed(168);
		m_pSystemConnection = Module1.SystemConnectionConstruct((CVstSystemConnectionWrapper*)AllocZeroed(12));
		m_pConfigTemp = Module1.ConfigServerSystemConstruct((CConfigServerSystem*)AllocZeroed(12));
		m_pCallbackHelper = (CCallbackHelper*)Module1.ConfigHandleAssign(Module1.ConfigHandleCreate((af*)AllocZeroed(4)), this);
		if (m_pSystemConnection->IsValid)
		{
			Module1.VSCSetNotifyCallback(m_pSystemConnection->nSystem, Marshal.GetFunctionPointerForDelegate(s_pNotifyCallback), m_pCallbackHelper);
		}
		m_nControlPort = 9393;
		m_nStreamPort = 9394;
		m_nRtspPort = 9395;
		m_nHttpPort = 80;
		m_nCamCount = 1;
		LoadGlobalOemSkin();
		ValroZo.LoadingForm pLoadingForm = new ValroZo.LoadingForm();
		pLoadingForm.SetDesc(m_sMsgLoadingConfig2);
		m_pLoadingForm = pLoadingForm;
		Load += CVstConfigForm_Load;
		Shown += CVstConfigForm_Shown;
		FormClosed += CVstConfigForm_FormClosed;
		Disposed += CVstConfigForm_Disposed;
	}

	private static unsafe void* AllocZeroed(int nSize)
	{
		byte* p = (byte*)Module1.@new((uint)nSize);
		for (int i = 0; i < nSize; i++)
		{
			p[i] = 0;
		}
		return p;
	}

	private static unsafe void OnSystemNotify(void* pContext, uint nNotifyType, uint nNotifySubType)
	{
		Module1.OnConfigSystemNotify(pContext, nNotifyType, nNotifySubType);
	}

	private void CVstConfigForm_Load(object sender, EventArgs e)
	{
		if (!DesignMode)
		{
			// The loading form stays up while OpenConnection runs in the Shown handler.
			m_pLoadingForm?.Show(this);
			m_pLoadingForm?.Refresh();
		}
	}

	/// <summary>
	/// Releases the SDK objects and the form's handle; the forms call it when closing and again on
	/// dispose, and CloseConnection may still run after it, so the memory blocks stay until the
	/// form is disposed.
	/// </summary>
	protected unsafe void Cleanup()
	{
		CloseConnection();
		if (m_pSystemConnection->IsValid)
		{
			Module1.VSCSetNotifyCallback(m_pSystemConnection->nSystem, IntPtr.Zero, null);
			Module1.SystemConnectionDestruct(m_pSystemConnection);
		}
		Module1.ConfigServerSystemDestruct(m_pConfigTemp);
		if (*(int*)m_pCallbackHelper != 0)
		{
			Module1.ConfigHandleFree((af*)m_pCallbackHelper);
		}
		if (m_pLoadingForm != null)
		{
			m_pLoadingForm.Dispose();
			m_pLoadingForm = null;
		}
	}

	private unsafe void CVstConfigForm_Disposed(object sender, EventArgs e)
	{
		void*[] pBlocks = { m_pAddress, m_pUsername, m_pPassword, m_pConfigFileName, m_pInstalledPath, m_pServerInfo, m_pUserPermissionManager, m_pSystemConnection, m_pConfigTemp, m_pCallbackHelper };
		foreach (void* p in pBlocks)
		{
			Module1.delete(p);
		}
	}

	/// <summary>
	/// Loads the file the server handed over into m_pConfigTemp, with the ports, the camera count
	/// and the user's permissions that go with it.
	/// </summary>
	private unsafe int ExtractReceivedConfig()
	{
		if (!Module1.bcs(m_pSystemConnection, m_pConfigFileName, 256))
		{
			CloseConnection();
			return 202;
		}
		Module1.ServerSystemSetCompressedFilename(m_pConfigTemp, m_pConfigFileName);
		if (!Module1.ServerSystemLoadFromCompressedFile(m_pConfigTemp))
		{
			CloseConnection();
			return 202;
		}
		int nControlPort = m_nControlPort, nStreamPort = m_nStreamPort, nRtspPort = m_nRtspPort, nHttpPort = m_nHttpPort;
		if (Module1.bdb(m_pSystemConnection, &nControlPort, &nStreamPort, &nRtspPort, &nHttpPort))
		{
			m_nControlPort = nControlPort;
			m_nStreamPort = nStreamPort;
			m_nRtspPort = nRtspPort;
			m_nHttpPort = nHttpPort;
		}
		// The cameras are those of the configuration, or those the server has while the
		// configuration holds none yet.
		int nCamCount = Module1.ServerSystemGetCameraCount(m_pConfigTemp);
		Module1.SetGlobalPermission(m_pUserPermissionManager, Module1.bbx(m_pSystemConnection));
		sbyte* pName = stackalloc sbyte[256];
		int nServerCamCount = 0;
		for (int nCamNo = 0; nCamNo < 32; nCamNo++)
		{
			bool bEnabled = false, bAbsolute = false, bUseCameraPresets = false;
			int nType = 0;
			Module1.SetCameraPermission(m_pUserPermissionManager, nCamNo, Module1.bby(m_pSystemConnection, nCamNo));
			bool bKnown = Module1.bbv(m_pSystemConnection, nCamNo, pName, 256, &bEnabled, &bAbsolute, &nType, &bUseCameraPresets);
			Module1.SetCameraEnabled(m_pUserPermissionManager, nCamNo, bKnown && bEnabled);
			nServerCamCount = bKnown ? nCamNo + 1 : nServerCamCount;
		}
		nCamCount = nCamCount > 0 ? nCamCount : nServerCamCount;
		m_nCamCount = nCamCount < 1 ? 1 : nCamCount > 32 ? 32 : nCamCount;
		return 0;
	}

	/// <summary>
	/// Writes m_pConfigTemp to the transfer file and hands it to the server; 0 when it was stored.
	/// bUpdatingCheck asks the server to apply pNetworkSettings as well.
	/// </summary>
	protected unsafe int SaveConfigToServer(bool bUpdatingCheck, stNetworkSettings* pNetworkSettings)
	{
		if (!m_bConnectionOpened || *m_pConfigFileName == 0)
		{
			return 11;
		}
		Module1.ServerSystemSetCompressedFilename(m_pConfigTemp, m_pConfigFileName);
		if (!Module1.ServerSystemSave(m_pConfigTemp, false))
		{
			return 202;
		}
		int num = Module1.bde(m_pSystemConnection, m_pConfigFileName, bUpdatingCheck && pNetworkSettings != null, m_nControlPort, m_nStreamPort, m_nRtspPort, m_nHttpPort, pNetworkSettings);
		if (num == 0)
		{
			m_bConfigSaved = true;
		}
		return num;
	}

	/// <summary>
	/// Runs while the form is updating: the form's periodic work, then an access taken by another
	/// user (flagged by the notify callback) and a lost connection, each handed to the UI thread.
	/// </summary>
	private unsafe void UpdatingThread(object oForm)
	{
		while (!m_bThreadStop)
		{
			UpdatingExecute();
			if (m_bAccessLost)
			{
				m_bAccessLost = false;
				ExecuteConfigAccessLost(new VstPublicDelegates.SimpleEventArgs(false, false), true);
			}
			if (m_bConnectionOpened && m_pSystemConnection != null && !Module1.bbu(m_pSystemConnection))
			{
				m_bThreadStop = true;
				ExecuteConnectionLost(new VstPublicDelegates.SimpleEventArgs(false, false), true);
				break;
			}
			Thread.Sleep(100);
		}
	}
}
