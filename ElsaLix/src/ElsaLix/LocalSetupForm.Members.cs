/*
 * Local setup keeps lists of servers and groups in step with the working configuration
 * m_pConfigTemp. FillUserInterface rebuilds both lists from the copy after every accepted change,
 * so list positions follow positions in the copy. OpenServerDialog and OpenGroupDialog edit one
 * entry; an index equal to the current count means a new entry. Swap handlers change the copy
 * first and then the list. Cleanup releases the copy and the installed path.
 */
using System;

namespace ElsaLix
{
	/// <summary>
	/// The LocalSetupForm members its code calls: the lists filled from the working copy of the
	/// client configuration, the server and group dialogs, the release of the copy.
	/// </summary>
	unsafe public partial class LocalSetupForm
	{
		protected unsafe void FillUserInterface()
		{
			// Each list is rebuilt from scratch, and entries that cannot be read are left out.
			UILocalSetupDlg.ClearServerList();
			stCCfgFileServer oServer;
			int nServerCount = Module1.GetServerCount( m_pConfigTemp );
			for( int i = 0; i < nServerCount; i++ )
			{
				if( Module1.GetServer( m_pConfigTemp, i, &oServer ) )
					UILocalSetupDlg.AddServer( new string( oServer.szName ) );
			}

			UILocalSetupDlg.ClearGroupList();
			stCCfgFileGroup oGroup;
			int nGroupCount = Module1.GetGroupCount( m_pConfigTemp );
			for( int i = 0; i < nGroupCount; i++ )
			{
				if( Module1.GetGroup( m_pConfigTemp, i, &oGroup ) )
					UILocalSetupDlg.AddGroup( new string( oGroup.szName ) );
			}
		} // FillUserInterface

		/// <summary>
		/// Opens the group dialog on group nId; nId equal to the count adds a group.
		/// </summary>
		protected unsafe void OpenGroupDialog( int nId )
		{
			// The group form makes its own copy, so a cancel discards everything it changed.
			GroupSetupForm oForm = new GroupSetupForm( m_bEmbeddedMode );
			oForm.SetInstalledPath( m_pInstalledPath );
			oForm.SetOriginalConfig( m_pConfigTemp, nId );
			oForm.ShowDialog( this );
			if( oForm.bSelectedAccept() )
			{
				CConfigClientSystem* pModified;
				// The copy back happens before oForm.Dispose(), while the form behind pModified
				// still exists.
				oForm.GetModifiedConfig( &pModified );
				Module1.CopyConfigTo( pModified, m_pConfigTemp );
				FillUserInterface();
			}
			oForm.Dispose();
		} // OpenGroupDialog

		protected unsafe void OpenServerDialog( int nId )
		{
			stCCfgFileServer oServer = new stCCfgFileServer();
			// With 2 servers, an nId of 2 is new: oServer stays zeroed and the dialog opens on an
			// empty name and port 0.
			bool bNew = nId >= Module1.GetServerCount( m_pConfigTemp );
			if( !bNew )
				Module1.GetServer( m_pConfigTemp, nId, &oServer );
			ServerSetupForm oForm = new ServerSetupForm( m_bEmbeddedMode );
			oForm.SetInstalledPath( m_pInstalledPath );
			// The stored byte becomes a bool: any nonzero value means hidden.
			oForm.SetOriginalConfig( oServer.szName, oServer.szAddress, oServer.nNetworkType, oServer.nPort, oServer.bHidden != 0 );
			oForm.ShowDialog( this );
			if( oForm.bSelectedAccept() )
			{
				bool bHidden;
				// Both buffers are 256 bytes; the bool is received in a local and then stored as
				// the byte 1 or 0.
				oForm.GetModifiedConfig( oServer.szName, 256, oServer.szAddress, 256, &oServer.nNetworkType, &oServer.nPort, &bHidden );
				oServer.bHidden = (byte)( bHidden ? 1 : 0 );
				if( bNew )
					Module1.AddServer( m_pConfigTemp, &oServer );
				else
					Module1.SetServer( m_pConfigTemp, nId, &oServer );
				FillUserInterface();
			}
			oForm.Dispose();
		} // OpenServerDialog

		private unsafe void UILocalSetupDlg_ButtonAddServer(object sender, System.EventArgs e)
		{
			// The current count is the first index past the end, which OpenServerDialog treats as
			// a new server.
			OpenServerDialog( Module1.GetServerCount( m_pConfigTemp ) );
		}

		private void UILocalSetupDlg_ButtonModifyServer(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// The server index arrives in nParam1 and is cast to int.
			OpenServerDialog( (int)e.nParam1 );
		}

		/// <summary>Swaps servers nParam1 and nParam2 in the copy and in the list.</summary>
		private unsafe void UILocalSetupDlg_SwitchOrderServer(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			// The list is swapped only if both servers were read, so the list and the copy never
			// disagree.
			int n1 = (int)e.nParam1, n2 = (int)e.nParam2;
			stCCfgFileServer oServer1, oServer2;
			if( Module1.GetServer( m_pConfigTemp, n1, &oServer1 ) && Module1.GetServer( m_pConfigTemp, n2, &oServer2 ) )
			{
				Module1.SetServer( m_pConfigTemp, n1, &oServer2 );
				Module1.SetServer( m_pConfigTemp, n2, &oServer1 );
				UILocalSetupDlg.SwapServers( n1, n2 );
			}
		}

		private unsafe void UILocalSetupDlg_SwitchOrderGroup(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			int n1 = (int)e.nParam1, n2 = (int)e.nParam2;
			stCCfgFileGroup oGroup1, oGroup2;
			if( Module1.GetGroup( m_pConfigTemp, n1, &oGroup1 ) && Module1.GetGroup( m_pConfigTemp, n2, &oGroup2 ) )
			{
				Module1.SetGroup( m_pConfigTemp, n1, &oGroup2 );
				Module1.SetGroup( m_pConfigTemp, n2, &oGroup1 );
				// The cameras are kept by group position: they change places with their groups.
				int nCount1 = Module1.GetGroupCameraCount( m_pConfigTemp, n1 ), nCount2 = Module1.GetGroupCameraCount( m_pConfigTemp, n2 );
				// Example: group n1 has 2 cameras and group n2 has 3, so 5 slots are used; slots 0
				// and 1 come from n1 and slots 2 to 4 from n2.
				stCCfgFileGroupCamera* pCameras = stackalloc stCCfgFileGroupCamera[nCount1 + nCount2];
				for( int i = 0; i < nCount1 + nCount2; i++ )
					Module1.GetGroupCameraAt( m_pConfigTemp, i < nCount1 ? n1 : n2, i < nCount1 ? i : i - nCount1, pCameras + i );
				// Both lists are emptied before re-adding; adding first would mix old and moved
				// cameras.
				Module1.ClearGroupCameraList( m_pConfigTemp, n1 );
				Module1.ClearGroupCameraList( m_pConfigTemp, n2 );
				for( int i = 0; i < nCount1 + nCount2; i++ )
					Module1.AddGroupCamera( m_pConfigTemp, i < nCount1 ? n2 : n1, pCameras + i );
				UILocalSetupDlg.SwapGroups( n1, n2 );
			}
		}

		protected unsafe void Cleanup()
		{
			if( m_pConfigTemp != null )
			{
				Module1.ClearConfig( m_pConfigTemp );
				// nID is read before the struct is deleted, and the pointer is then set to null so
				// a repeated Cleanup does nothing.
				Module1.VCLSDelete( m_pConfigTemp->nID );
				Module1.delete( m_pConfigTemp );
				m_pConfigTemp = null;
			}
			if( m_pInstalledPath != null )
			{
				// m_pInstalledPath is set to null afterwards, so a second Cleanup skips this
				// block.
				Module1.cvo( Module1.cvm( 20000000, false ), m_pInstalledPath );
				m_pInstalledPath = null;
			}
		} // Cleanup
	}
}
