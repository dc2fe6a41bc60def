using System;

namespace ValroZo
{
	/// <summary>
	/// The UserAccountForm members its other file calls. An account is a stCfgFileUserAccount of
	/// 644 bytes: user name, password at 256, global permissions at 512 and the 32 cameras'
	/// permissions from 516.
	/// </summary>
	public partial class UserAccountForm
	{
		internal const int USER_ACCOUNT_SIZE = 644;
		private int m_nUserNo;

		public unsafe UserAccountForm(bool bEmbeddedMode)
		{
			InitializeComponent();
			ControlBox = !bEmbeddedMode;
			m_bClosing = false;
			m_bSelectedAccept = false;
			m_pUserList = null;
			m_nUserNo = -1;
			m_pInstalledPath = (sbyte*)Module1.cgx(Module1.cgw(20000000u, false), 260);
			m_pUserAccountOriginal = (stCfgFileUserAccount*)Module1.cgx(Module1.cgw(20000000u, false), USER_ACCOUNT_SIZE);
			m_pUserAccountTemp = (stCfgFileUserAccount*)Module1.cgx(Module1.cgw(20000000u, false), USER_ACCOUNT_SIZE);
		}

		/// <summary>
		/// The account to edit (nUserNo in pUserList, -1 for a new one) and the other accounts,
		/// whose names it may not take.
		/// </summary>
		public unsafe void SetOriginalConfig(stCfgFileUserAccount* pUserAccount, CLinkedList* pUserList, int nUserNo)
		{
			Buffer.MemoryCopy(pUserAccount, m_pUserAccountOriginal, USER_ACCOUNT_SIZE, USER_ACCOUNT_SIZE);
			Buffer.MemoryCopy(pUserAccount, m_pUserAccountTemp, USER_ACCOUNT_SIZE, USER_ACCOUNT_SIZE);
			m_pUserList = pUserList;
			m_nUserNo = nUserNo;
		}

		private unsafe void FillGUI()
		{
			byte* pAccount = (byte*)m_pUserAccountOriginal;
			userAccountDlg1.Username = new string((sbyte*)pAccount);
			userAccountDlg1.Password = new string((sbyte*)(pAccount + 256));
			userAccountDlg1.GlobalPermissions = *(uint*)(pAccount + 512);
			for (int nCamNo = 0; nCamNo < 32; nCamNo++)
			{
				userAccountDlg1.SetCameraPermissions(nCamNo, *(uint*)(pAccount + 516 + nCamNo * 4));
			}
		}

		private unsafe void RefreshFromGUI()
		{
			byte* pAccount = (byte*)m_pUserAccountTemp;
			Module1.CopyAnsiString((sbyte*)pAccount, 256u, userAccountDlg1.Username);
			Module1.CopyAnsiString((sbyte*)(pAccount + 256), 256u, userAccountDlg1.Password);
			*(uint*)(pAccount + 512) = userAccountDlg1.GlobalPermissions;
			for (int nCamNo = 0; nCamNo < 32; nCamNo++)
			{
				*(uint*)(pAccount + 516 + nCamNo * 4) = userAccountDlg1.GetCameraPermissions(nCamNo);
			}
		}

		/// <summary>
		/// A name another account has is refused, and so is the reserved autologon name for any
		/// account that does not already hold it.
		/// </summary>
		private unsafe bool bValidate()
		{
			string sName = userAccountDlg1.Username ?? "";
			string sOriginal = new string((sbyte*)m_pUserAccountOriginal);
			if (string.Equals(sName, "autologon", StringComparison.OrdinalIgnoreCase) && !string.Equals(sOriginal, "autologon", StringComparison.OrdinalIgnoreCase))
			{
				userAccountDlg1.ShowMessageBox(m_sMsgUsernameReserved1, m_sMsgUsernameReserved2, 2L);
				return false;
			}
			byte* pOther = stackalloc byte[USER_ACCOUNT_SIZE];
			int nCount = m_pUserList != null ? Module1.GetCount(m_pUserList) : 0;
			for (int nUserNo = 0; nUserNo < nCount; nUserNo++)
			{
				if (nUserNo != m_nUserNo && Module1.bnz(m_pUserList, nUserNo, pOther) && string.Equals(new string((sbyte*)pOther), sName, StringComparison.OrdinalIgnoreCase))
				{
					userAccountDlg1.ShowMessageBox(m_sMsgUsernameExist1, m_sMsgUsernameExist2, 2L);
					return false;
				}
			}
			return true;
		}
	}
}
