internal partial class Module1
{
	/// <summary>
	/// Byte offsets into the native config object: a one-byte initialised flag at 4 and, at 8, the
	/// 32-bit client handle that every VCLS call below receives.
	/// </summary>
	private const int ConfigInitedOffset = 4;
	private const int ConfigClientHandleOffset = 8;

	/// <summary>
	/// Byte offsets into the native connection manager. The status manager and server instance
	/// pointers are stored as 32-bit ints at 4 and 8, so reading and writing them this way only
	/// matches a 32-bit layout.
	/// </summary>
	private const int ManagerStatusManagerOffset = 4;
	private const int ManagerServerInstanceOffset = 8;
	/// <summary>
	/// The primary and stored connection-info blocks each span 776 bytes: 12 to 788 and 788 to
	/// 1564. ConnectToServer receives a pointer into the block itself.
	/// </summary>
	private const int ManagerPrimaryConnectionInfoOffset = 12;
	private const int ManagerStoredConnectionInfoOffset = 788;
	/// <summary>
	/// The flags from 1564 to 1570 are single bytes. Offset 1571 is skipped, so the mode int at
	/// 1572 starts on a 4-byte boundary.
	/// </summary>
	private const int ManagerHasStoredConnectionOffset = 1564;
	private const int ManagerConnectedOffset = 1565;
	private const int ManagerReconnectEnabledOffset = 1566;
	private const int ManagerPendingStoredConnectOffset = 1567;
	private const int ManagerPendingPrimaryConnectOffset = 1568;
	private const int ManagerPendingReconnectOffset = 1569;
	private const int ManagerLinkUpOffset = 1570;
	/// <summary>
	/// A value of 0 lets RetryIfIdle act. A value of 1 makes ConnectPrimary set the prelogon flag
	/// whether or not it connects. Any nonzero value sets that flag on a successful primary
	/// connect.
	/// </summary>
	private const int ManagerAutoReconnectModeOffset = 1572;
	private const int ManagerPrelogonOffset = 1576;
	/// <summary>
	/// These hold GetTickCount values in milliseconds. The check time paces the 1000 ms link probe
	/// and the retry time paces the 5000 ms reconnect attempts in ConnectionTick; the two are kept
	/// apart so each interval counts from its own last run.
	/// </summary>
	private const int ManagerLastCheckTimeOffset = 1580;
	private const int ManagerLastRetryTimeOffset = 1584;

	/// <summary>
	/// Every config wrapper below tests this byte first. When it is zero the wrapper returns false,
	/// 0 or nothing, and the native layer is never called with the handle.
	/// </summary>
	private static unsafe bool IsConfigInited(CConfigClientSystem* config)
	{
		return *((byte*)config + ConfigInitedOffset) != 0;
	}

	/// <summary>
	/// The handle is only meaningful once IsConfigInited is true; the wrappers read it after that
	/// test.
	/// </summary>
	private static unsafe int ConfigHandle(CConfigClientSystem* config)
	{
		return *(int*)((byte*)config + ConfigClientHandleOffset);
	}

	/// <summary>
	/// Any nonzero byte counts as set, while SetManagerFlag always writes exactly 1 or 0.
	/// </summary>
	private static unsafe bool GetManagerFlag(CConnectionManager* manager, int offset)
	{
		return *((byte*)manager + offset) != 0;
	}

	private static unsafe void SetManagerFlag(CConnectionManager* manager, int offset, bool value)
	{
		*((byte*)manager + offset) = value ? (byte)1 : (byte)0;
	}

	/// <summary>
	/// Rebuilds the pointer from the 32-bit value that SetStatusManager wrote at offset 4.
	/// </summary>
	private static unsafe CStatusManager* StatusManagerOf(CConnectionManager* manager)
	{
		return (CStatusManager*)*(int*)((byte*)manager + ManagerStatusManagerOffset);
	}

	private static unsafe CServerInstance* ServerInstanceOf(CConnectionManager* manager)
	{
		return (CServerInstance*)*(int*)((byte*)manager + ManagerServerInstanceOffset);
	}

	/// <summary>
	/// Setters with no return value give no sign when the config is not initialised; the call is
	/// simply dropped.
	/// </summary>
	internal static unsafe void SetInstalledPath(CConfigClientSystem* config, sbyte* pInstalledPath)
	{
		if (IsConfigInited(config))
		{
			VCLSSetFilenameFromInstalledPath(ConfigHandle(config), pInstalledPath);
		}
	}

	internal static unsafe void SetCurrentUser(CConfigClientSystem* config, sbyte* pUsername)
	{
		if (IsConfigInited(config))
		{
			VCLSSetCurrentUser(ConfigHandle(config), pUsername);
		}
	}

	/// <summary>
	/// Returns false both when the config is uninitialised and when the native save reports false,
	/// so the result alone does not tell the two apart. U1 marshals the bool as one byte.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool SaveConfig(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSSave(ConfigHandle(config));
		}
		return result;
	}

	/// <summary>
	/// Same contract as SaveConfig: false covers both the uninitialised case and a failed native
	/// load.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool LoadConfig(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSLoad(ConfigHandle(config));
		}
		return result;
	}

	/// <summary>
	/// Follows the same uninitialised-returns-false pattern as every bool wrapper here.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ClearServers(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSClearServers(ConfigHandle(config));
		}
		return result;
	}

	internal static unsafe void AddServer(CConfigClientSystem* config, stCCfgFileServer* pServer)
	{
		if (IsConfigInited(config))
		{
			VCLSAddServer(ConfigHandle(config), pServer);
		}
	}

	/// <summary>
	/// Returns 0 when uninitialised, which a caller cannot tell from an empty server list.
	/// </summary>
	internal static unsafe int GetServerCount(CConfigClientSystem* config)
	{
		int result;
		if (!IsConfigInited(config))
		{
			result = 0;
		}
		else
		{
			result = VCLSGetServerCount(ConfigHandle(config));
		}
		return result;
	}

	/// <summary>
	/// nServerNo goes to the native call unchanged; no range check happens on this side.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetServer(CConfigClientSystem* config, int nServerNo, stCCfgFileServer* pServer)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetServer(ConfigHandle(config), nServerNo, pServer);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool DeleteServer(CConfigClientSystem* config, int nServerNo)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSDeleteServer(ConfigHandle(config), nServerNo);
		}
		return result;
	}

	/// <summary>
	/// SetServer, DeleteServer and GetServer all take the same server number, so a count from
	/// GetServerCount is what bounds a caller's loop.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool SetServer(CConfigClientSystem* config, int nServerNo, stCCfgFileServer* pServer)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSSetServer(ConfigHandle(config), nServerNo, pServer);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ClearGroups(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSClearGroups(ConfigHandle(config));
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool AddGroup(CConfigClientSystem* config, stCCfgFileGroup* pGroup)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSAddGroup(ConfigHandle(config), pGroup);
		}
		return result;
	}

	/// <summary>
	/// As with servers, 0 is returned for an uninitialised config as well as for no groups.
	/// </summary>
	internal static unsafe int GetGroupCount(CConfigClientSystem* config)
	{
		int result;
		if (!IsConfigInited(config))
		{
			result = 0;
		}
		else
		{
			result = VCLSGetGroupCount(ConfigHandle(config));
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetGroup(CConfigClientSystem* config, int nIndex, stCCfgFileGroup* pGroup)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetGroup(ConfigHandle(config), nIndex, pGroup);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool DeleteGroup(CConfigClientSystem* config, int nIndex)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSDeleteGroup(ConfigHandle(config), nIndex);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool SetGroup(CConfigClientSystem* config, int nIndex, stCCfgFileGroup* pGroup)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSSetGroup(ConfigHandle(config), nIndex, pGroup);
		}
		return result;
	}

	/// <summary>
	/// Group server lists are addressed by group index and, for the positional calls, a position
	/// within that group; both are passed through unchecked.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool AddGroupServer(CConfigClientSystem* config, int nGroup, stCCfgFileGroupServer* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSAddGroupServer(ConfigHandle(config), nGroup, pElement);
		}
		return result;
	}

	internal static unsafe int GetGroupServerCount(CConfigClientSystem* config, int nGroup)
	{
		int result;
		if (!IsConfigInited(config))
		{
			result = 0;
		}
		else
		{
			result = VCLSGetGroupServerCount(ConfigHandle(config), nGroup);
		}
		return result;
	}

	/// <summary>
	/// Clearing is silent: no result is returned, so callers cannot confirm the list was emptied.
	/// </summary>
	internal static unsafe void ClearGroupServerList(CConfigClientSystem* config, int nGroup)
	{
		if (IsConfigInited(config))
		{
			VCLSClearGroupServerList(ConfigHandle(config), nGroup);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetGroupServerAt(CConfigClientSystem* config, int nGroup, int nPos, stCCfgFileGroupServer* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetGroupServerAt(ConfigHandle(config), nGroup, nPos, pElement);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReplaceGroupServerAt(CConfigClientSystem* config, int nGroup, int nPos, stCCfgFileGroupServer* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReplaceGroupServerAt(ConfigHandle(config), nGroup, nPos, pElement);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool RemoveGroupServerAt(CConfigClientSystem* config, int nGroup, int nPos)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSRemoveGroupServerAt(ConfigHandle(config), nGroup, nPos);
		}
		return result;
	}

	/// <summary>
	/// Both positions go straight to the native swap, and the wrapper does not compare them or
	/// check their order.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool SwapGroupServer(CConfigClientSystem* config, int nGroup, int nPos1, int nPos2)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSSwapGroupServer(ConfigHandle(config), nGroup, nPos1, nPos2);
		}
		return result;
	}

	/// <summary>
	/// The camera-list wrappers mirror the group-server ones with the same group-plus-position
	/// addressing.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool AddGroupCamera(CConfigClientSystem* config, int nGroup, stCCfgFileGroupCamera* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSAddGroupCamera(ConfigHandle(config), nGroup, pElement);
		}
		return result;
	}

	internal static unsafe int GetGroupCameraCount(CConfigClientSystem* config, int nGroup)
	{
		int result;
		if (!IsConfigInited(config))
		{
			result = 0;
		}
		else
		{
			result = VCLSGetGroupCameraCount(ConfigHandle(config), nGroup);
		}
		return result;
	}

	internal static unsafe void ClearGroupCameraList(CConfigClientSystem* config, int nGroup)
	{
		if (IsConfigInited(config))
		{
			VCLSClearGroupCameraList(ConfigHandle(config), nGroup);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetGroupCameraAt(CConfigClientSystem* config, int nGroup, int nPos, stCCfgFileGroupCamera* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetGroupCameraAt(ConfigHandle(config), nGroup, nPos, pElement);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReplaceGroupCameraAt(CConfigClientSystem* config, int nGroup, int nPos, stCCfgFileGroupCamera* pElement)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReplaceGroupCameraAt(ConfigHandle(config), nGroup, nPos, pElement);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool RemoveGroupCameraAt(CConfigClientSystem* config, int nGroup, int nPos)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSRemoveGroupCameraAt(ConfigHandle(config), nGroup, nPos);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool SwapGroupCamera(CConfigClientSystem* config, int nGroup, int nPos1, int nPos2)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSSwapGroupCamera(ConfigHandle(config), nGroup, nPos1, nPos2);
		}
		return result;
	}

	/// <summary>
	/// The buffer and its size are handed over together. The wrapper writes nothing to pBuffer
	/// itself, so when the config is uninitialised the buffer keeps whatever it already held.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadCurrentVersion(CConfigClientSystem* config, sbyte* pBuffer, int nBufferSize)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadCurrentVersion(ConfigHandle(config), pBuffer, nBufferSize);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadInstalledPath(CConfigClientSystem* config, sbyte* pBuffer, int nBufferSize)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadInstalledPath(ConfigHandle(config), pBuffer, nBufferSize);
		}
		return result;
	}

	/// <summary>
	/// nTcpPort is an out pointer filled by the native call; it is left untouched when the config
	/// is uninitialised.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadServerPort(CConfigClientSystem* config, int* nTcpPort)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadServerPort(ConfigHandle(config), nTcpPort);
		}
		return result;
	}

	/// <summary>
	/// All four outputs are filled on the native side. On an uninitialised config none of them is
	/// written, so callers should give them starting values.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadAutoLogon(CConfigClientSystem* config, bool* bAutoLogonEnabled, int* nAutoLogonServer, sbyte* pAutoLogonName, sbyte* pAutoLogonPassword)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadAutoLogon(ConfigHandle(config), bAutoLogonEnabled, nAutoLogonServer, pAutoLogonName, pAutoLogonPassword);
		}
		return result;
	}

	/// <summary>
	/// The single bool out pointer follows the same rule: it is untouched when false comes from the
	/// uninitialised check.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadLocalMode(CConfigClientSystem* config, bool* bLocalOrRemoteMode)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadLocalMode(ConfigHandle(config), bLocalOrRemoteMode);
		}
		return result;
	}

	/// <summary>
	/// The window state, restore rectangle, split mode and selected camera are stored under
	/// pSubFormName. ReadLastWindowPosition reads them back through matching out pointers for the
	/// same name.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool WriteLastWindowPosition(CConfigClientSystem* config, sbyte* pSubFormName, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, int nSelectedCam)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSWriteLastWindowPosition(ConfigHandle(config), pSubFormName, nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadLastWindowPosition(CConfigClientSystem* config, sbyte* pSubFormName, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, int* nSelectedCam)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadLastWindowPosition(ConfigHandle(config), pSubFormName, nWindowState, pRestoreRect, nSplitMode, nSelectedCam);
		}
		return result;
	}

	/// <summary>
	/// The read/write pairs for video and image paths share one shape: reads take a sized buffer,
	/// writes take only the source string.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadSaveVideoPath(CConfigClientSystem* config, sbyte* pBuffer, int nBufferSize)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadSaveVideoPath(ConfigHandle(config), pBuffer, nBufferSize);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool WriteSaveVideoPath(CConfigClientSystem* config, sbyte* pBuffer)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSWriteSaveVideoPath(ConfigHandle(config), pBuffer);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ReadSaveImagePath(CConfigClientSystem* config, sbyte* pBuffer, int nBufferSize)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSReadSaveImagePath(ConfigHandle(config), pBuffer, nBufferSize);
		}
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool WriteSaveImagePath(CConfigClientSystem* config, sbyte* pBuffer)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSWriteSaveImagePath(ConfigHandle(config), pBuffer);
		}
		return result;
	}

	/// <summary>
	/// Only the source config's initialised byte is checked. The destination's handle is read from
	/// offset 8 of pDest as it stands.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool CopyConfigTo(CConfigClientSystem* config, CConfigClientSystem* pDest)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSCopyConfigTo(ConfigHandle(config), ConfigHandle(pDest));
		}
		return result;
	}

	/// <summary>
	/// Returns false when uninitialised, which is the same value as the option being off.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetAlwaysOnTop(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetAlwaysOnTop(ConfigHandle(config));
		}
		return result;
	}

	internal static unsafe void SetAlwaysOnTop(CConfigClientSystem* config, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAlwaysOnTop)
	{
		if (IsConfigInited(config))
		{
			VCLSSetAlwaysOnTop(ConfigHandle(config), bAlwaysOnTop);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool GetHideMotionBoxes(CConfigClientSystem* config)
	{
		bool result;
		if (!IsConfigInited(config))
		{
			result = false;
		}
		else
		{
			result = VCLSGetHideMotionBoxes(ConfigHandle(config));
		}
		return result;
	}

	internal static unsafe void SetHideMotionBoxes(CConfigClientSystem* config, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bHideMotionBoxes)
	{
		if (IsConfigInited(config))
		{
			VCLSSetHideMotionBoxes(ConfigHandle(config), bHideMotionBoxes);
		}
	}

	/// <summary>
	/// Returns 0 when uninitialised, so mode 0 also stands for an unavailable config.
	/// </summary>
	internal static unsafe int GetInterfaceMode(CConfigClientSystem* config)
	{
		int result;
		if (!IsConfigInited(config))
		{
			result = 0;
		}
		else
		{
			result = VCLSGetInterfaceMode(ConfigHandle(config));
		}
		return result;
	}

	internal static unsafe void SetInterfaceMode(CConfigClientSystem* config, int nMode)
	{
		if (IsConfigInited(config))
		{
			VCLSSetInterfaceMode(ConfigHandle(config), nMode);
		}
	}

	/// <summary>
	/// Sets the pending-stored request as well as the enable flag. The next ConnectionTick
	/// therefore skips the disabled branch and runs ConnectStored, unless a pending primary connect
	/// takes precedence.
	/// </summary>
	internal static unsafe void EnableReconnect(CConnectionManager* manager)
	{
		SetManagerFlag(manager, ManagerPendingStoredConnectOffset, true);
		SetManagerFlag(manager, ManagerReconnectEnabledOffset, true);
	}

	/// <summary>
	/// Only the enable flag is cleared. While it stays cleared, every ConnectionTick takes its
	/// first branch, and whenever the server instance reports a connection that tick calls bka and
	/// returns 11.
	/// </summary>
	internal static unsafe void DisableReconnect(CConnectionManager* manager)
	{
		SetManagerFlag(manager, ManagerReconnectEnabledOffset, false);
	}

	/// <summary>
	/// Stores the pointer truncated to 32 bits; ServerInstanceOf reads it back the same way.
	/// </summary>
	internal static unsafe void SetServerInstance(CConnectionManager* manager, CServerInstance* pServerInstance)
	{
		*(int*)((byte*)manager + ManagerServerInstanceOffset) = (int)pServerInstance;
	}

	internal static unsafe void SetStatusManager(CConnectionManager* manager, CStatusManager* pStatusManager)
	{
		*(int*)((byte*)manager + ManagerStatusManagerOffset) = (int)pStatusManager;
	}

	/// <summary>
	/// Sends status code 1, stores the mode and leaves only the pending-primary request set. With
	/// reconnect enabled, the next tick tries ConnectPrimary and falls back to ConnectStored.
	/// </summary>
	internal static unsafe void BeginAutoReconnect(CConnectionManager* manager, int nAutoReconnectMode)
	{
		cba(StatusManagerOf(manager), 1, false);
		SetManagerFlag(manager, ManagerPendingReconnectOffset, false);
		SetManagerFlag(manager, ManagerPendingStoredConnectOffset, false);
		*(int*)((byte*)manager + ManagerAutoReconnectModeOffset) = nAutoReconnectMode;
		SetManagerFlag(manager, ManagerPrelogonOffset, false);
		SetManagerFlag(manager, ManagerPendingPrimaryConnectOffset, true);
	}

	/// <summary>
	/// Resets the mode to 0, sends status code 3 and leaves only the pending-stored request set, so
	/// the next enabled tick runs ConnectStored alone.
	/// </summary>
	internal static unsafe void ScheduleRetry(CConnectionManager* manager)
	{
		cba(StatusManagerOf(manager), 3, false);
		*(int*)((byte*)manager + ManagerAutoReconnectModeOffset) = 0;
		SetManagerFlag(manager, ManagerPrelogonOffset, false);
		SetManagerFlag(manager, ManagerPendingReconnectOffset, false);
		SetManagerFlag(manager, ManagerPendingPrimaryConnectOffset, false);
		SetManagerFlag(manager, ManagerPendingStoredConnectOffset, true);
	}

	/// <summary>
	/// Runs the same steps as ScheduleRetry, but only when the mode is already 0, a stored
	/// connection exists and the connected flag is set. For example, with mode 1 nothing changes.
	/// </summary>
	internal static unsafe void RetryIfIdle(CConnectionManager* manager)
	{
		if (*(int*)((byte*)manager + ManagerAutoReconnectModeOffset) == 0 && GetManagerFlag(manager, ManagerHasStoredConnectionOffset) && GetManagerFlag(manager, ManagerConnectedOffset))
		{
			cba(StatusManagerOf(manager), 3, false);
			SetManagerFlag(manager, ManagerPrelogonOffset, false);
			SetManagerFlag(manager, ManagerPendingReconnectOffset, false);
			SetManagerFlag(manager, ManagerPendingPrimaryConnectOffset, false);
			SetManagerFlag(manager, ManagerPendingStoredConnectOffset, true);
		}
	}

	/// <summary>
	/// Sends status code 8 and queues a reconnect. The tick decides between primary-then-stored and
	/// stored-only from the connected flag at the time it runs.
	/// </summary>
	internal static unsafe void RequestReconnect(CConnectionManager* manager)
	{
		cba(StatusManagerOf(manager), 8, false);
		SetManagerFlag(manager, ManagerPendingReconnectOffset, true);
	}

	/// <summary>
	/// Only ConnectPrimary and ConnectOnce ever set this flag true. The stored-connection paths
	/// clear it and leave it false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool IsConnected(CConnectionManager* manager)
	{
		return GetManagerFlag(manager, ManagerConnectedOffset);
	}

	/// <summary>
	/// Called repeatedly. Each call acts on at most one queued request, checking them in this
	/// order: disabled, pending primary, pending stored, pending reconnect, then periodic upkeep.
	/// It returns 10 when the link came up, 11 when it went down or an attempt failed, and 0 when
	/// nothing changed. Only 10 and 11 update the link-up flag at the end.
	/// </summary>
	internal static unsafe int ConnectionTick(CConnectionManager* manager)
	{
		// The tick is captured once for the interval tests, while the stored timestamps later take
		// a fresh GetTickCount, so each wait counts from the end of the previous attempt.
		uint currentTickCount = GetTickCount();
		uint num = 0;
		if (!GetManagerFlag(manager, ManagerReconnectEnabledOffset))
		{
			if (IsSystemConnected(ServerInstanceOf(manager)))
			{
				bka(ServerInstanceOf(manager));
				num = 11u;
			}
		}
		else if (GetManagerFlag(manager, ManagerPendingPrimaryConnectOffset))
		{
			// The request is cleared before the attempt, so a failure is not retried by this
			// branch. Later retries come from the periodic branches or from a new request.
			SetManagerFlag(manager, ManagerPendingPrimaryConnectOffset, false);
			if (ConnectPrimary(manager))
			{
				num = 10u;
			}
			else if (ConnectStored(manager))
			{
				num = 10u;
			}
			else
			{
				num = 11u;
			}
		}
		else if (GetManagerFlag(manager, ManagerPendingStoredConnectOffset))
		{
			SetManagerFlag(manager, ManagerPendingStoredConnectOffset, false);
			if (ConnectStored(manager))
			{
				num = 10u;
			}
			else
			{
				num = 11u;
			}
		}
		else if (GetManagerFlag(manager, ManagerPendingReconnectOffset))
		{
			SetManagerFlag(manager, ManagerPendingReconnectOffset, false);
			bool connected;
			if (GetManagerFlag(manager, ManagerConnectedOffset))
			{
				// When the connected flag is set, primary is tried first and stored is tried only
				// if primary fails. When it is not set, only the stored connection is tried.
				connected = ConnectPrimary(manager) || ConnectStored(manager);
			}
			else
			{
				connected = ConnectStored(manager);
			}
			if (connected)
			{
				num = 10u;
			}
			else
			{
				num = 11u;
			}
		}
		else
		{
			// No request is queued. If the link is down, the code retries the primary connection
			// when prelogon is set, or else the stored connection when one exists. Otherwise it
			// probes the server instance.
			bool linkUp = GetManagerFlag(manager, ManagerLinkUpOffset);
			if (!linkUp && GetManagerFlag(manager, ManagerPrelogonOffset))
			{
				// The subtraction is unsigned, so it survives GetTickCount wrapping. For example,
				// last = 4294967000 and current = 200 give 496, which is under 5000, so the tick
				// returns 0. With last = 10000 and current = 15000 the difference is exactly 5000
				// and the attempt runs.
				if (currentTickCount - *(uint*)((byte*)manager + ManagerLastRetryTimeOffset) < 5000u)
				{
					return (int)num;
				}
				// A failed attempt leaves num at 0, so the link-up flag stays false and the next
				// try waits another 5000 ms.
				if (ConnectOnce(manager))
				{
					num = 10u;
				}
				*(uint*)((byte*)manager + ManagerLastRetryTimeOffset) = GetTickCount();
			}
			else if (!linkUp && GetManagerFlag(manager, ManagerHasStoredConnectionOffset))
			{
				if (currentTickCount - *(uint*)((byte*)manager + ManagerLastRetryTimeOffset) < 5000u)
				{
					return (int)num;
				}
				if (ConnectStoredOnce(manager))
				{
					num = 10u;
				}
				*(uint*)((byte*)manager + ManagerLastRetryTimeOffset) = GetTickCount();
			}
			else
			{
				// The probe runs at most once per 1000 ms. For example, with a check at 20000,
				// ticks up to 20999 return 0.
				if (currentTickCount - *(uint*)((byte*)manager + ManagerLastCheckTimeOffset) < 1000u)
				{
					return (int)num;
				}
				if (!IsSystemConnected(ServerInstanceOf(manager)))
				{
					// 11 is returned only if the link was up, so a drop is reported once. After
					// that the link-up flag is false, and later ticks move to the retry branches
					// if prelogon or a stored connection is set; otherwise they keep returning 0.
					if (GetManagerFlag(manager, ManagerLinkUpOffset))
					{
						num = 11u;
					}
				}
				*(uint*)((byte*)manager + ManagerLastCheckTimeOffset) = GetTickCount();
			}
		}
		// Every early return above leaves num at 0, so skipping this update on those paths loses
		// nothing.
		if (num == 10u)
		{
			SetManagerFlag(manager, ManagerLinkUpOffset, true);
		}
		else if (num == 11u)
		{
			SetManagerFlag(manager, ManagerLinkUpOffset, false);
		}
		return (int)num;
	}

	/// <summary>
	/// Attempts the primary connection-info block with true as the third argument. Result 0 is
	/// success; 101, 102, 103 and 111 each map to their own status code; any other result maps to
	/// status code 7. Only success returns true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ConnectPrimary(CConnectionManager* manager)
	{
		bool result = false;
		// Clearing first means every failed attempt leaves the connected flag false, even if it
		// was true before.
		SetManagerFlag(manager, ManagerConnectedOffset, false);
		int num = ConnectToServer(ServerInstanceOf(manager), (stConnectionInfo*)((byte*)manager + ManagerPrimaryConnectionInfoOffset), true);
		if (num == 0)
		{
			result = true;
			SetManagerFlag(manager, ManagerConnectedOffset, true);
			// On success any nonzero mode arms prelogon, and with it the 5000 ms ConnectOnce
			// retries in ConnectionTick once the link is later lost.
			if (*(int*)((byte*)manager + ManagerAutoReconnectModeOffset) != 0)
			{
				SetManagerFlag(manager, ManagerPrelogonOffset, true);
			}
			cba(StatusManagerOf(manager), 2, false);
		}
		else if (num == 101)
		{
			cba(StatusManagerOf(manager), 4, true);
		}
		else if (num == 102)
		{
			cba(StatusManagerOf(manager), 5, true);
		}
		else if (num == 103)
		{
			cba(StatusManagerOf(manager), 6, true);
		}
		else if (num == 111)
		{
			cba(StatusManagerOf(manager), 10, true);
		}
		else
		{
			cba(StatusManagerOf(manager), 7, true);
		}
		// Mode 1 also arms prelogon after a failure. For example, mode 1 with result 102 sends
		// status code 5 and still sets prelogon, while mode 2 with the same result leaves it
		// unset.
		if (*(int*)((byte*)manager + ManagerAutoReconnectModeOffset) == 1)
		{
			SetManagerFlag(manager, ManagerPrelogonOffset, true);
		}
		return result;
	}

	/// <summary>
	/// Calls bka on the server instance in both branches. It then attempts the stored block with
	/// false as the third argument, but only when the has-stored flag is set, so without a stored
	/// connection it always returns false. The connected flag is cleared and never set here.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ConnectStored(CConnectionManager* manager)
	{
		bool result = false;
		SetManagerFlag(manager, ManagerConnectedOffset, false);
		if (GetManagerFlag(manager, ManagerHasStoredConnectionOffset))
		{
			bka(ServerInstanceOf(manager));
			if (ConnectToServer(ServerInstanceOf(manager), (stConnectionInfo*)((byte*)manager + ManagerStoredConnectionInfoOffset), false) == 0)
			{
				result = true;
			}
		}
		else
		{
			bka(ServerInstanceOf(manager));
		}
		// This is the only path that checks the status manager for null before sending status code
		// 0; the other status calls use it directly.
		CStatusManager* pStatusManager = StatusManagerOf(manager);
		if (pStatusManager != null)
		{
			cba(pStatusManager, 0, false);
		}
		return result;
	}

	/// <summary>
	/// Sends status code 8 first, then maps results exactly as ConnectPrimary does, except that
	/// unknown results give status code 9. It never touches prelogon, so the retry loop that called
	/// it stays armed after a failure.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ConnectOnce(CConnectionManager* manager)
	{
		cba(StatusManagerOf(manager), 8, true);
		bool result = false;
		SetManagerFlag(manager, ManagerConnectedOffset, false);
		int num = ConnectToServer(ServerInstanceOf(manager), (stConnectionInfo*)((byte*)manager + ManagerPrimaryConnectionInfoOffset), true);
		if (num == 0)
		{
			result = true;
			SetManagerFlag(manager, ManagerConnectedOffset, true);
			cba(StatusManagerOf(manager), 2, false);
		}
		else if (num == 101)
		{
			cba(StatusManagerOf(manager), 4, true);
		}
		else if (num == 102)
		{
			cba(StatusManagerOf(manager), 5, true);
		}
		else if (num == 103)
		{
			cba(StatusManagerOf(manager), 6, true);
		}
		else if (num == 111)
		{
			cba(StatusManagerOf(manager), 10, true);
		}
		else
		{
			cba(StatusManagerOf(manager), 9, true);
		}
		return result;
	}

	/// <summary>
	/// There is no has-stored check here, because ConnectionTick calls this only when that flag is
	/// set. Success sends status code 0 and failure sends 9, and in both cases the connected flag
	/// is left false.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool ConnectStoredOnce(CConnectionManager* manager)
	{
		cba(StatusManagerOf(manager), 8, true);
		bool result = false;
		SetManagerFlag(manager, ManagerConnectedOffset, false);
		bka(ServerInstanceOf(manager));
		if (ConnectToServer(ServerInstanceOf(manager), (stConnectionInfo*)((byte*)manager + ManagerStoredConnectionInfoOffset), false) == 0)
		{
			result = true;
			cba(StatusManagerOf(manager), 0, false);
		}
		else
		{
			cba(StatusManagerOf(manager), 9, false);
		}
		return result;
	}

	/// <summary>
	/// Writes the terminator first, so the destination reads as an empty string if no copy happens.
	/// This requires nSize to be at least 1, and nSize is a byte count checked by strcpy_s.
	/// </summary>
	internal static unsafe void CopyAnsiString(sbyte* pStr, uint nSize, string oString)
	{
		*pStr = 0;
		// StringToHGlobalAnsi returns a zero pointer for a null string, which the null test below
		// turns into an empty result.
		System.IntPtr ptrToStringAnsi = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oString);
		sbyte* source = (sbyte*)ptrToStringAnsi.ToPointer();
		if (source != null)
		{
			strcpy_s(pStr, nSize, source);
		}
		// The temporary copy is freed on both paths, and freeing a zero pointer does nothing.
		System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrToStringAnsi);
	}

	/// <summary>
	/// Same pattern as CopyAnsiString, but nSize counts 16-bit characters and the terminator is a
	/// 16-bit zero.
	/// </summary>
	internal static unsafe void CopyWideString(char* pStr, uint nSize, string oString)
	{
		*(short*)pStr = 0;
		System.IntPtr ptrToStringUni = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(oString);
		char* source = (char*)ptrToStringUni.ToPointer();
		if (source != null)
		{
			wcscpy_s(pStr, nSize, source);
		}
		System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrToStringUni);
	}

	/// <summary>
	/// The capacity is fixed at 260 elements, matching the path buffer type. The return value is
	/// the errno-style code from strcat_s, where 0 means success.
	/// </summary>
	internal static unsafe int AppendAnsiString(Native.AnsiPathBuffer* _Dest, sbyte* _Source)
	{
		return strcat_s((sbyte*)_Dest, 260u, _Source);
	}

	internal static unsafe int CopyWideBuffer(Native.WidePathBuffer* _Dest, char* _Source)
	{
		return wcscpy_s((char*)_Dest, 260u, _Source);
	}

	internal static unsafe int AppendWideString(Native.WidePathBuffer* _Dest, char* _Source)
	{
		return wcscat_s((char*)_Dest, 260u, _Source);
	}

	/// <summary>
	/// Allocates a 4-byte slot holding a GC handle and stores it at offset 0 of the callback, then
	/// allocates a 12-byte wrapper built by cms and stores it at offset 4. The handle starts with
	/// no target, so SetGcHandleTarget must attach the form before ForwardJoystickEvent can deliver
	/// anything.
	/// </summary>
	internal static unsafe CJoystickCallback* InitJoystickCallback(CJoystickCallback* callback)
	{
		GcHandleSlot* slotMemory = (GcHandleSlot*)@new(4u);
		GcHandleSlot* slot;
		try
		{
			if (slotMemory != null)
			{
				slot = AllocGcHandle(slotMemory);
			}
			else
			{
				slot = null;
			}
		}
		catch
		{
			// If initialising the slot throws, its raw memory is released before the exception
			// propagates, so only the failed allocation is undone.
			@delete((void*)slotMemory);
			throw;
		}
		*(int*)callback = (int)slot;
		// If either allocation returned null, the matching field is stored as null and no
		// exception is raised.
		CDorrezoJoystickWrapper* wrapperMemory = (CDorrezoJoystickWrapper*)@new(12u);
		CDorrezoJoystickWrapper* wrapper;
		try
		{
			if (wrapperMemory != null)
			{
				wrapper = cms(wrapperMemory);
			}
			else
			{
				wrapper = null;
			}
		}
		catch
		{
			@delete((void*)wrapperMemory);
			throw;
		}
		*(int*)((byte*)callback + 4) = (int)wrapper;
		return callback;
	}

	/// <summary>
	/// Frees the GC handle, then frees the slot's own memory only when bit 0 of flags is set. The
	/// same pointer is returned either way.
	/// </summary>
	internal static unsafe void* DisposeGcHandleSlot(GcHandleSlot* slot, uint flags)
	{
		FreeGcHandle(slot);
		if ((flags & 1u) != 0u)
		{
			@delete((void*)slot);
		}
		return (void*)slot;
	}

	/// <summary>
	/// pContext must point at a callback whose first 32 bits hold the slot, as InitJoystickCallback
	/// lays it out. The event and its three parameters go unchanged to the form held by the handle.
	/// </summary>
	internal static unsafe void ForwardJoystickEvent(void* pContext, int nEvent, int nParam1, int nParam2, int nParam3)
	{
		GetGcHandleTarget((GcHandleSlot*)*(int*)pContext).OnJoystickCallback(nEvent, nParam1, nParam2, nParam3);
	}

	/// <summary>
	/// Allocates a normal handle with a null target and stores its value in the slot's first 32
	/// bits.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough, System.Security.SecuritySafeCritical] internal static unsafe GcHandleSlot* AllocGcHandle(GcHandleSlot* slot)
	{
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)slot = (int)((void*)value);
		return slot;
	}

	/// <summary>
	/// Zeroing the slot after Free keeps it from holding the value of a handle that no longer
	/// exists.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical] internal static unsafe void FreeGcHandle(GcHandleSlot* slot)
	{
		System.IntPtr baseIntPtr = new System.IntPtr((void*)(*(int*)slot));
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)baseIntPtr;
		gchandle.Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Retargets the existing handle in place, so the slot keeps the same value and only the
	/// referenced form changes.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough, System.Security.SecurityCritical] internal static unsafe GcHandleSlot* SetGcHandleTarget(GcHandleSlot* slot, ElsaLix.MainForm t)
	{
		System.IntPtr baseIntPtr = new System.IntPtr((void*)(*(int*)slot));
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)baseIntPtr;
		gchandle.Target = t;
		return slot;
	}

	/// <summary>
	/// The cast requires the target to be a MainForm or null. A null target makes
	/// ForwardJoystickEvent fail when it calls OnJoystickCallback.
	/// </summary>
	[System.Security.SecuritySafeCritical] internal static unsafe ElsaLix.MainForm GetGcHandleTarget(GcHandleSlot* slot)
	{
		System.IntPtr baseIntPtr = new System.IntPtr((void*)(*(int*)slot));
		System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)baseIntPtr;
		return (ElsaLix.MainForm)gchandle.Target;
	}

	/// <summary>
	/// Rounds half away from zero in double arithmetic and then truncates toward zero. For example,
	/// 2.5 becomes 3.0 and gives 3, -2.5 becomes -3.0 and gives -3, and -2.4 becomes -2.9 and gives
	/// -2.
	/// </summary>
	internal static int RoundToInt(float f)
	{
		int result;
		if (f < 0f)
		{
			result = (int)(f - 0.5);
		}
		else
		{
			result = (int)(f + 0.5);
		}
		return result;
	}

	/// <summary>
	/// Uses the same flags convention as the other Dispose methods: clean up first, free storage
	/// only when bit 0 is set, and return the pointer.
	/// </summary>
	internal static unsafe void* DisposeMultiServerInstance(CMultiServerInstance* instance, uint flags)
	{
		bdn(instance);
		if ((flags & 1u) != 0u)
		{
			@delete((void*)instance);
		}
		return (void*)instance;
	}

	internal static unsafe void* DisposeNotifyCallback(CNotifyCallback* callback, uint flags)
	{
		DestroyNotifyCallback(callback);
		if ((flags & 1u) != 0u)
		{
			@delete((void*)callback);
		}
		return (void*)callback;
	}

	internal static unsafe void* DisposeJoystickCallback(CJoystickCallback* callback, uint flags)
	{
		bbk(callback);
		if ((flags & 1u) != 0u)
		{
			@delete((void*)callback);
		}
		return (void*)callback;
	}

	internal static unsafe void* DisposeDorrezoEventLogger(CDorrezoEventLogger2* logger, uint flags)
	{
		DisposeEventLogger(logger);
		if ((flags & 1u) != 0u)
		{
			@delete((void*)logger);
		}
		return (void*)logger;
	}

	/// <summary>
	/// The unsigned cast admits positions 0 through 3 and rejects negatives in the same comparison.
	/// For example, -1 becomes 4294967295, which is greater than 3.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] internal static unsafe bool IsValidPlaybackIndex(CMultiPlaybackViewer* viewer, int nPos)
	{
		return (uint)nPos <= 3u;
	}
}
