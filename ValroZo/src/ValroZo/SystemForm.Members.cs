/*
 * Keeps working copies of the system settings in native blocks, moves them between the server
 * configuration in m_pConfigTemp and the systemDlg1 page, and opens sub-forms for accounts,
 * licences and e-mail. The constructor allocates the blocks and the Disposed handler frees them.
 * FillGUI reads the configuration into the page and into the native account list. RefreshFromGUI
 * writes the page, the e-mail and FTP records and that list back, so edits reach the configuration
 * only through that call. The account handlers change only the native list and redraw the names
 * with FillUserList. m_pSubForm and m_pActivationForm point at a dialog only while it is shown.
 */
using System;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
	/// <summary>
	/// The SystemForm members its other file calls. Records: stCfgFileAlarmSettings (32 bytes:
	/// device, model, COM port and id of the two alarm devices), stCfgFileStreamingSettings (12:
	/// unlimited bandwidth flag, bandwidth, video codec), stCfgFileAdvancedSettings (4: ignore
	/// Hikvision flag), stCfgFileFtpSettings (1028: enable flag, server, port at 260, user at 264,
	/// password at 520, folder at 776 — 256 bytes each), stNetworkSettings (100: address, mask,
	/// gateway and DNS of 16 bytes, domain of 31 at 64, DHCP flag at 96); accounts as in
	/// UserAccountForm, kept in m_pUserAccountList; stCfgFileGeolocationSettings (68: latitude
	/// and longitude as typed, 32 bytes each, manual flag at 64).
	/// </summary>
	public partial class SystemForm
	{
		/// <summary>
		/// Byte size of the FTP record; every offset used in systemDlg1_ButtonFtpSettings falls
		/// inside it, the folder field ending at 776 + 252 = 1028.
		/// </summary>
		private const int FTP_SETTINGS_SIZE = 1028;
		/// <summary>
		/// Byte size of a geolocation record: two 32-byte texts at 0 and 32 plus an int flag at 64,
		/// so 64 + 4 = 68.
		/// </summary>
		private const int GEOLOCATION_SIZE = 68;

		public unsafe SystemForm()
		{
			InitializeComponent();
			// In embedded mode the window shows no control box, and the page is given the same
			// mode.
			ControlBox = !m_bEmbeddedMode;
			systemDlg1.EmbeddedMode = m_bEmbeddedMode;
			m_bClosing = false;
			m_pSubForm = null;
			m_pActivationForm = null;
			m_bSelectedWizard = false;
			m_bSaveNetworkSettings = false;
			// Every block comes from AllocBlock and so starts zero-filled; each size must cover
			// the record read or written through it, for example 128 bytes for the 100-byte
			// network record.
			m_pLicenseInfo = (stLicenseInfo*)AllocBlock(512);
			m_pRegInfo = (stRegInfo*)AllocBlock(2048);
			m_pEmailSettingsTemp = (stCfgFileEmailSettings*)AllocBlock(2316);
			*(short*)((byte*)m_pEmailSettingsTemp + 258) = 25;	// the e-mail form's port until the server has settings
			m_pFtpSettingsTemp = (stCfgFileFtpSettings*)AllocBlock(FTP_SETTINGS_SIZE);
			m_pUserAccountTemp = (stCfgFileUserAccount*)AllocBlock(UserAccountForm.USER_ACCOUNT_SIZE);
			m_pCamPackVersion = (sbyte*)AllocBlock(256);
			m_pNetworkSettings = (stNetworkSettings*)AllocBlock(128);
			// A 28-byte block is handed to bns and the pointer it returns is kept as the account
			// list; SetNodeSize then gives it one account record per node, the same size as the
			// buffers this file passes to bnz.
			m_pUserAccountList = Module1.bns((CLinkedList*)AllocBlock(28));
			Module1.SetNodeSize(m_pUserAccountList, UserAccountForm.USER_ACCOUNT_SIZE);
			// All blocks are released in SystemForm_Disposed, so none of these pointers may be
			// used after the form is disposed.
			Disposed += SystemForm_Disposed;
		}

		private static unsafe void* AllocBlock(int nSize)
		{
			// Memory from Module1.@new is zero-filled with RecordClear, so a record that was never
			// written yields zero values and zero-ended texts rather than leftover bytes.
			void* p = Module1.@new((uint)nSize);
			Module1.RecordClear(p, nSize);
			return p;
		}

		private unsafe void SystemForm_Disposed(object sender, EventArgs e)
		{
			// bny runs on the list first. Then the block whose address sits at offset 8 of the
			// list header is freed if that word is non-zero. Only after that is the header freed
			// with the other blocks, because freeing it first would lose that address.
			Module1.bny(m_pUserAccountList);
			if (*(int*)((byte*)m_pUserAccountList + 8) != 0)
			{
				Module1.delete(*(int*)((byte*)m_pUserAccountList + 8));
			}
			void*[] pBlocks = { m_pLicenseInfo, m_pRegInfo, m_pEmailSettingsTemp, m_pFtpSettingsTemp, m_pUserAccountTemp, m_pCamPackVersion, m_pNetworkSettings, m_pUserAccountList };
			foreach (void* p in pBlocks)
			{
				Module1.delete(p);
			}
		}

		private unsafe void FillGUI()
		{
			// The server version text starts 256 bytes into m_pServerInfo.
			systemDlg1.ServerVersion = new string((sbyte*)m_pServerInfo + 256);
			systemDlg1.CamPackVersion = new string(m_pCamPackVersion);
			systemDlg1.ControlPort = m_nControlPort;
			systemDlg1.StreamPort = m_nStreamPort;
			systemDlg1.RtspPort = m_nRtspPort;
			systemDlg1.HttpPort = m_nHttpPort;
			// One 32-byte scratch buffer serves the alarm record (eight ints), then the streaming
			// record (three ints) and the advanced record (one int); a page field changes only
			// when its read returns true, so a failed read leaves the page as it was.
			int* pValues = stackalloc int[8];
			Module1.RecordClear(pValues, 32);
			if (Module1.ServerSystemGetAlarmSettings(m_pConfigTemp, (stCfgFileAlarmSettings*)pValues))
			{
				systemDlg1.AlarmDevice1 = pValues[0];
				systemDlg1.AlarmDeviceModel1 = pValues[1];
				systemDlg1.AlarmComPort1 = pValues[2];
				systemDlg1.AlarmDeviceId1 = pValues[3];
				systemDlg1.AlarmDevice2 = pValues[4];
				systemDlg1.AlarmDeviceModel2 = pValues[5];
				systemDlg1.AlarmComPort2 = pValues[6];
				systemDlg1.AlarmDeviceId2 = pValues[7];
			}
			if (Module1.ServerSystemGetStreamingSettings(m_pConfigTemp, (stCfgFileStreamingSettings*)pValues))
			{
				systemDlg1.BandwidthUnlimited = pValues[0] != 0;
				systemDlg1.BandwidthValue = pValues[1];
				systemDlg1.VideoCodec = pValues[2];
			}
			if (Module1.ServerSystemGetAdvancedSettings(m_pConfigTemp, (stCfgFileAdvancedSettings*)pValues))
			{
				systemDlg1.IgnoreHikvision = pValues[0] != 0;
			}
			byte* pGeo = stackalloc byte[GEOLOCATION_SIZE];
			Module1.RecordClear(pGeo, GEOLOCATION_SIZE);
			if (Module1.ServerSystemGetGeolocationSettings(m_pConfigTemp, (stCfgFileGeolocationSettings*)pGeo))
			{
				// Latitude is read from byte 0 and longitude from byte 32, and any non-zero int at
				// 64 reaches SetLocation as a manual flag of true.
				systemDlg1.SetLocation(new string((sbyte*)pGeo), new string((sbyte*)(pGeo + 32)), *(int*)(pGeo + 64) != 0);
			}
			// The network record is not read from the configuration here; the page shows whatever
			// m_pNetworkSettings holds, zeros at first and the page's own last values after a
			// RefreshFromGUI.
			byte* pNet = (byte*)m_pNetworkSettings;
			systemDlg1.SetNetworkSettings(new string((sbyte*)pNet), new string((sbyte*)(pNet + 16)), new string((sbyte*)(pNet + 32)), new string((sbyte*)(pNet + 48)), new string((sbyte*)(pNet + 64)), *(int*)(pNet + 96) != 0);
			// The account list is rebuilt from the configuration. bny runs on the list, then each
			// account the server returns passes through m_pUserAccountTemp to bnw; an account
			// whose read fails is skipped, so list numbers can then differ from configuration
			// numbers.
			Module1.bny(m_pUserAccountList);
			int nCount = Module1.ServerSystemGetUserAccountCount(m_pConfigTemp);
			for (int nUserNo = 0; nUserNo < nCount; nUserNo++)
			{
				if (Module1.ServerSystemGetUserAccount(m_pConfigTemp, nUserNo, m_pUserAccountTemp))
				{
					Module1.bnw(m_pUserAccountList, m_pUserAccountTemp);
				}
			}
			FillUserList();
		}

		private unsafe void FillUserList()
		{
			// Rows are redrawn from the native list, each showing the name text at the start of an
			// account record; while every read succeeds, a row number equals the list number that
			// the Modify and Delete handlers receive.
			systemDlg1.ClearUserList();
			byte* pAccount = stackalloc byte[UserAccountForm.USER_ACCOUNT_SIZE];
			int nCount = Module1.GetCount(m_pUserAccountList);
			for (int nUserNo = 0; nUserNo < nCount; nUserNo++)
			{
				if (Module1.bnz(m_pUserAccountList, nUserNo, pAccount))
				{
					systemDlg1.AddUser(new string((sbyte*)pAccount));
				}
			}
		}

		private unsafe void RefreshFromGUI()
		{
			// The ports only go into this form's fields; nothing here writes them to
			// m_pConfigTemp.
			m_nControlPort = systemDlg1.ControlPort;
			m_nStreamPort = systemDlg1.StreamPort;
			m_nRtspPort = systemDlg1.RtspPort;
			m_nHttpPort = systemDlg1.HttpPort;
			int* pValues = stackalloc int[8];
			pValues[0] = systemDlg1.AlarmDevice1;
			pValues[1] = systemDlg1.AlarmDeviceModel1;
			pValues[2] = systemDlg1.AlarmComPort1;
			pValues[3] = systemDlg1.AlarmDeviceId1;
			pValues[4] = systemDlg1.AlarmDevice2;
			pValues[5] = systemDlg1.AlarmDeviceModel2;
			pValues[6] = systemDlg1.AlarmComPort2;
			pValues[7] = systemDlg1.AlarmDeviceId2;
			Module1.ServerSystemSetAlarmSettings(m_pConfigTemp, (stCfgFileAlarmSettings*)pValues);
			// The stored streaming record is read into the cleared buffer, its three ints are
			// replaced from the page, and the whole record is written back.
			Module1.RecordClear(pValues, 32);
			Module1.ServerSystemGetStreamingSettings(m_pConfigTemp, (stCfgFileStreamingSettings*)pValues);
			pValues[0] = systemDlg1.BandwidthUnlimited ? 1 : 0;
			pValues[1] = systemDlg1.BandwidthValue;
			pValues[2] = systemDlg1.VideoCodec;
			Module1.ServerSystemSetStreamingSettings(m_pConfigTemp, (stCfgFileStreamingSettings*)pValues);
			// Only the first int is set for the advanced record; the other ints of the buffer
			// still hold the streaming values.
			pValues[0] = systemDlg1.IgnoreHikvision ? 1 : 0;
			Module1.ServerSystemSetAdvancedSettings(m_pConfigTemp, (stCfgFileAdvancedSettings*)pValues);
			string sLatitude = "", sLongitude = "";
			bool bManual = false;
			systemDlg1.GetLocation(ref sLatitude, ref sLongitude, ref bManual);
			byte* pGeo = stackalloc byte[GEOLOCATION_SIZE];
			Module1.RecordClear(pGeo, GEOLOCATION_SIZE);
			// A null text from the page is stored as empty; each text gets 32 bytes at its offset
			// in the cleared record.
			Module1.CopyAnsiString((sbyte*)pGeo, 32u, sLatitude ?? "");
			Module1.CopyAnsiString((sbyte*)(pGeo + 32), 32u, sLongitude ?? "");
			*(int*)(pGeo + 64) = bManual ? 1 : 0;
			Module1.ServerSystemSetGeolocationSettings(m_pConfigTemp, (stCfgFileGeolocationSettings*)pGeo);
			// The e-mail and FTP records are written as their buttons last left them, whether or
			// not those dialogs were opened in this session.
			Module1.ServerSystemSetEmailSettings(m_pConfigTemp, m_pEmailSettingsTemp);
			Module1.ServerSystemSetFtpSettings(m_pConfigTemp, m_pFtpSettingsTemp);
			string sAddress = "", sNetmask = "", sGateway = "", sDns = "", sDomain = "";
			bool bDhcp = false;
			// The return value of GetNetworkSettings goes to m_bSaveNetworkSettings, but the texts
			// are copied in either case: 16 bytes for each address at 0, 16, 32 and 48, 31 bytes
			// for the domain at 64, and the DHCP flag as an int at 96.
			m_bSaveNetworkSettings = systemDlg1.GetNetworkSettings(ref sAddress, ref sNetmask, ref sGateway, ref sDns, ref sDomain, ref bDhcp);
			byte* pNet = (byte*)m_pNetworkSettings;
			Module1.CopyAnsiString((sbyte*)pNet, 16u, sAddress);
			Module1.CopyAnsiString((sbyte*)(pNet + 16), 16u, sNetmask);
			Module1.CopyAnsiString((sbyte*)(pNet + 32), 16u, sGateway);
			Module1.CopyAnsiString((sbyte*)(pNet + 48), 16u, sDns);
			Module1.CopyAnsiString((sbyte*)(pNet + 64), 31u, sDomain);
			*(int*)(pNet + 96) = bDhcp ? 1 : 0;
			// All accounts are removed from the configuration and re-added in list order, so
			// deletions, edits and new accounts all take effect; an entry the list cannot read is
			// left out.
			Module1.ServerSystemClearUserAccounts(m_pConfigTemp);
			int nCount = Module1.GetCount(m_pUserAccountList);
			for (int nUserNo = 0; nUserNo < nCount; nUserNo++)
			{
				if (Module1.bnz(m_pUserAccountList, nUserNo, m_pUserAccountTemp))
				{
					Module1.ServerSystemAddUserAccount(m_pConfigTemp, m_pUserAccountTemp);
				}
			}
		}

		/// <summary>
		/// Edits account nUserNo (-1 for a new one) in the account form; true when it was accepted.
		/// </summary>
		private unsafe bool EditUserAccount(int nUserNo)
		{
			// The shared record is cleared so that a new account (-1) starts from zeros; for an
			// existing number, a failed read returns false before any form opens.
			Module1.RecordClear(m_pUserAccountTemp, UserAccountForm.USER_ACCOUNT_SIZE);
			if (nUserNo >= 0 && !Module1.bnz(m_pUserAccountList, nUserNo, m_pUserAccountTemp))
			{
				return false;
			}
			UserAccountForm oForm = new UserAccountForm(m_bEmbeddedMode);
			m_pSubForm = oForm;
			oForm.SetInstalledPath(m_pInstalledPath);
			oForm.SetOriginalConfig(m_pUserAccountTemp, m_pUserAccountList, nUserNo);
			oForm.ShowDialog(this);
			m_pSubForm = null;
			// The result is read after the dialog closes. On accept, the form's modified record
			// goes to boa with the number for an existing account, or to bnw for a new one, before
			// the form is disposed.
			bool bAccepted = oForm.bSelectedAccept();
			if (bAccepted)
			{
				stCfgFileUserAccount* pModified;
				oForm.GetModifiedConfig(&pModified);
				if (nUserNo >= 0)
				{
					Module1.boa(m_pUserAccountList, nUserNo, pModified);
				}
				else
				{
					Module1.bnw(m_pUserAccountList, pModified);
				}
				FillUserList();
			}
			oForm.Dispose();
			return bAccepted;
		}

		private void systemDlg1_ButtonAddUser(object sender, SimpleEventArgs e)
		{
			EditUserAccount(-1);
		}

		private void systemDlg1_ButtonModifyUser(object sender, SimpleEventArgs e)
		{
			// nParam1 carries the row number, which FillUserList makes equal to the list number.
			EditUserAccount((int)e.nParam1);
		}

		/// <summary>
		/// The first account (the administrator) and the autologon account cannot be deleted.
		/// </summary>
		private unsafe void systemDlg1_ButtonDeleteUser(object sender, SimpleEventArgs e)
		{
			// A negative or unreadable number is ignored without a message.
			int nUserNo = (int)e.nParam1;
			byte* pAccount = stackalloc byte[UserAccountForm.USER_ACCOUNT_SIZE];
			if (nUserNo < 0 || !Module1.bnz(m_pUserAccountList, nUserNo, pAccount))
			{
				return;
			}
			// Number 0 and any name equal to autologon in any letter case, such as AutoLogon, get
			// the refusal message and stay in the list.
			if (nUserNo == 0 || string.Equals(new string((sbyte*)pAccount), "autologon", StringComparison.OrdinalIgnoreCase))
			{
				systemDlg1.ShowMessageBox(m_sMsgRemoveRefused1, m_sMsgRemoveRefused2, 2L);
				return;
			}
			// Only the native list changes here; the configuration sees the deletion at the next
			// RefreshFromGUI.
			Module1.bob(m_pUserAccountList, nUserNo);
			FillUserList();
		}

		/// <summary>
		/// The licences: the activation form lists the server's certificates; the site code and
		/// machine id come from the registration information (stRegInfo: 64 bytes each at 0 and 64).
		/// </summary>
		private unsafe void systemDlg1_ButtonLicenseSettings(object sender, EventArgs e)
		{
			ActivationForm oForm = new ActivationForm(m_bEmbeddedMode);
			m_pActivationForm = oForm;
			oForm.SetSystemConnection(m_pSystemConnection);
			oForm.SetInstalledPath(m_pInstalledPath);
			sbyte* pRemovalCode = stackalloc sbyte[1];
			*pRemovalCode = 0;
			// The site code is taken from byte 0 and the machine id from byte 64 of the
			// registration block; the removal code passed is a one-byte buffer set to zero.
			oForm.SetOriginalConfig((sbyte*)m_pRegInfo, (sbyte*)m_pRegInfo + 64, pRemovalCode, 0);
			oForm.ShowDialog(this);
			m_pActivationForm = null;
			oForm.Dispose();
			// After the form closes, the licence information is refreshed first and then passed to
			// bdd with the connection.
			RefreshLicenseInfo();
			Module1.bdd(m_pSystemConnection, m_pLicenseInfo);
		}

		private unsafe void systemDlg1_ButtonEmailSettings(object sender, EventArgs e)
		{
			EmailSettingsForm oForm = new EmailSettingsForm();
			m_pSubForm = oForm;
			oForm.SetInstalledPath(m_pInstalledPath);
			oForm.SetSystemConnection(m_pSystemConnection);
			oForm.SetOriginalConfig(m_pEmailSettingsTemp);
			oForm.ShowDialog(this);
			m_pSubForm = null;
			if (oForm.bSelectedAccept())
			{
				stCfgFileEmailSettings* pModified;
				oForm.GetModifiedConfig(&pModified);
				// On accept, the full 2316-byte record is copied from the form's buffer into
				// m_pEmailSettingsTemp, so the copy outlives the form; on cancel the temp keeps
				// its old values.
				Buffer.MemoryCopy(pModified, m_pEmailSettingsTemp, 2316, 2316);
			}
			oForm.Dispose();
		}

		/// <summary>
		/// The FTP settings are edited on the system page's own FTP panel.
		/// </summary>
		private unsafe void systemDlg1_ButtonFtpSettings(object sender, EventArgs e)
		{
			// The record is unpacked into locals: the enable flag is the single byte at 0, the
			// server text starts at 4 and the port is an int at 260.
			byte* pFtp = (byte*)m_pFtpSettingsTemp;
			bool bEnabled = pFtp[0] != 0;
			string sServer = new string((sbyte*)(pFtp + 4));
			int nPort = *(int*)(pFtp + 260);
			string sUsername = new string((sbyte*)(pFtp + 264));
			string sPassword = new string((sbyte*)(pFtp + 520));
			string sFolder = new string((sbyte*)(pFtp + 776));
			if (systemDlg1.EditFtpSettings(ref bEnabled, ref sServer, ref nPort, ref sUsername, ref sPassword, ref sFolder))
			{
				// Written back only when EditFtpSettings returns true; the flag becomes byte 1 or
				// 0, and each text is copied with its capacity, the folder with 252 bytes so it
				// ends at the record's 1028-byte limit.
				pFtp[0] = (byte)(bEnabled ? 1 : 0);
				Module1.CopyAnsiString((sbyte*)(pFtp + 4), 256u, sServer);
				*(int*)(pFtp + 260) = nPort;
				Module1.CopyAnsiString((sbyte*)(pFtp + 264), 256u, sUsername);
				Module1.CopyAnsiString((sbyte*)(pFtp + 520), 256u, sPassword);
				Module1.CopyAnsiString((sbyte*)(pFtp + 776), 252u, sFolder);
			}
		}
	}
}
