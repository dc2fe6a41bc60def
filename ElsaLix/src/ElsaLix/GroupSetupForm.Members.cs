/*
 * Group setup runs on its own working copy of the client configuration, m_pConfigTemp.
 * SetOriginalConfig must come first: it copies the caller's configuration and chooses the group
 * m_nGroup. FillUserInterface then shows the group's name, every server name and the group's
 * cameras as server and camera number pairs. RefreshFromUserInterface writes the name and cameras
 * back into the copy, and Cleanup frees the copy.
 */
using System;

namespace ElsaLix
{
	/// <summary>
	/// The GroupSetupForm members its code calls: the group m_nGroup of a working copy of the
	/// configuration, shown and written back.
	/// </summary>
	public partial class GroupSetupForm
	{
		unsafe public void SetOriginalConfig(CConfigClientSystem* pConfigClientSystem, int nGroup)
		{
			// The source comes first and the destination second, so m_pConfigTemp must already
			// exist.
			Module1.CopyConfigTo(pConfigClientSystem, m_pConfigTemp);
			m_nGroup = nGroup;
		}

		protected unsafe void FillUserInterface()
		{
			stCCfgFileGroup oGroup;
			// For a new group the index is past the end, GetGroup fails, and the name box keeps
			// its current text.
			if (Module1.GetGroup(m_pConfigTemp, m_nGroup, &oGroup))
				UIGroupSetupDlg.SetGroupName(new string(oGroup.szName));

			// Every server name is listed, not only the servers used by the group, and entries
			// that cannot be read are left out.
			UIGroupSetupDlg.ClearServerList();
			stCCfgFileServer oServer;
			int nServerCount = Module1.GetServerCount(m_pConfigTemp);
			for (int i = 0; i < nServerCount; i++)
			{
				if (Module1.GetServer(m_pConfigTemp, i, &oServer))
					UIGroupSetupDlg.AddServer(new string(oServer.szName));
			}

			UIGroupSetupDlg.ClearCameraList();
			stCCfgFileGroupCamera oCamera;
			int nCameraCount = Module1.GetGroupCameraCount(m_pConfigTemp, m_nGroup);
			for (int i = 0; i < nCameraCount; i++)
			{
				if (Module1.GetGroupCameraAt(m_pConfigTemp, m_nGroup, i, &oCamera))
					UIGroupSetupDlg.AddCamera(oCamera.nServerNo, oCamera.nCamNo);
			}
		}

		/// <summary>
		/// Writes the name and the camera list back; a group index past the end adds the group.
		/// </summary>
		protected unsafe void RefreshFromUserInterface()
		{
			stCCfgFileGroup oGroup = new stCCfgFileGroup();
			// 256 is the byte size of szName.
			Module1.CopyAnsiString(oGroup.szName, 256u, UIGroupSetupDlg.GetGroupName());
			// With 3 groups, an m_nGroup of 3 adds a group and m_nGroup becomes 3, so later writes
			// go to the new group.
			if (m_nGroup >= Module1.GetGroupCount(m_pConfigTemp))
			{
				Module1.AddGroup(m_pConfigTemp, &oGroup);
				m_nGroup = Module1.GetGroupCount(m_pConfigTemp) - 1;
			}
			else
				Module1.SetGroup(m_pConfigTemp, m_nGroup, &oGroup);

			// The list is cleared before cameras are re-added in dialog order, so cameras removed
			// in the dialog disappear; pairs GetCamera cannot read are skipped.
			Module1.ClearGroupCameraList(m_pConfigTemp, m_nGroup);
			stCCfgFileGroupCamera oCamera = new stCCfgFileGroupCamera();
			for (int i = 0; i < UIGroupSetupDlg.GetCameraCount(); i++)
			{
				if (UIGroupSetupDlg.GetCamera(i, ref oCamera.nServerNo, ref oCamera.nCamNo))
					Module1.AddGroupCamera(m_pConfigTemp, m_nGroup, &oCamera);
			}
		}

		protected unsafe void Cleanup()
		{
			if (m_pConfigTemp != null)
			{
				Module1.ClearConfig(m_pConfigTemp);
				// nID is read before the struct is deleted, and m_pConfigTemp is set to null so a
				// second call does nothing.
				Module1.VCLSDelete(m_pConfigTemp->nID);
				Module1.delete(m_pConfigTemp);
				m_pConfigTemp = null;
			}
		}
	}
}
