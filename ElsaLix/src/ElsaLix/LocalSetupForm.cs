/*
 * Edits a working copy of the client configuration that is kept in unmanaged memory. The caller
 * passes in the installed path, the local mode and the original configuration. On Load the form
 * reads its captions from the installed path, sets the checkboxes from the copy and fills the
 * embedded dialog. Accept writes the checkbox states back into the copy and sets the accept flag,
 * Cancel clears that flag, and both close the form. The caller then checks bSelectedAccept and
 * takes the copy through GetModifiedConfig. Deleting a group or a server, once confirmed, changes
 * the copy at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using GalraRo;

namespace ElsaLix
{
	unsafe public partial class LocalSetupForm : System.Windows.Forms.Form
	{
			
		#region DataMembers

		#region MemberControls
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private ClientInterface.LocalSetupDlg UILocalSetupDlg;
		
		#endregion

		#region DataMembers

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A 260-byte ANSI buffer for the installation folder, filled by SetInstalledPath and read
		/// by LoadOemSkin.
		/// </summary>
		protected sbyte *m_pInstalledPath;

		protected bool m_bSelectedAccept;
		protected bool m_bLocalMode;

		/// <summary>
		/// Working copy that every edit on this form changes; SetOriginalConfig copies into it, and
		/// GetModifiedConfig hands out this same pointer rather than a new copy.
		/// </summary>
		protected CConfigClientSystem *m_pConfigTemp;

		/// <summary>
		/// Title and text of the delete confirmations, filled in by LoadOemSkin.
		/// </summary>
		protected string m_sMsgDeleteServer1;
		protected string m_sMsgDeleteServer2;

		protected string m_sMsgDeleteGroup1;
		protected string m_sMsgDeleteGroup2;

		protected bool m_bEmbeddedMode;

		#endregion

		#endregion


		public LocalSetupForm( [MarshalAs(UnmanagedType.U1)] bool bEmbeddedMode )
		{
			bool bReturn = false;
		
			// If anything below throws, bReturn stays false, and the finally block disposes the
			// base form before the exception leaves the constructor.
			try
			{
				//
				// Required for Win Form Designer support
				//
				InitializeComponent();

				m_bEmbeddedMode = bEmbeddedMode;
				// Embedded mode hides the window's control box and is also passed to the inner
				// dialog.
				ControlBox = !bEmbeddedMode;
				UILocalSetupDlg.EmbeddedMode = bEmbeddedMode;
		
				// Twelve bytes are allocated, and only if that succeeded are they passed to
				// Module1.ayb, whose result becomes the working copy.
				m_pConfigTemp = (CConfigClientSystem *)Module1.@new( 12 );

				if ( m_pConfigTemp != null )
					m_pConfigTemp = Module1.ayb( m_pConfigTemp );

				// Zeroing the first byte leaves the path empty until SetInstalledPath runs.
				m_pInstalledPath = (sbyte *)Module1.cvn( Module1.cvm( 20000000, false ), 260 );
				*m_pInstalledPath = 0;

				m_bSelectedAccept = false;
				m_bLocalMode = false;

				bReturn = true;

			}
			finally
			{
				if( bReturn == false )
				{
					// Problems ...
					base.Dispose( true );
				}
			}
		}

		#region DataAccessors


		#endregion

		#region MemberControls


		#endregion


		#region Methods



		#region Helpers

		public unsafe void SetInstalledPath( sbyte* pPath )
		{
			// The copy is limited to 260 bytes, the size of the buffer allocated in the
			// constructor.
			Module1.strcpy_s( m_pInstalledPath, (uint)260, pPath );
		}

		public void SetLocalMode( [MarshalAs(UnmanagedType.U1)] bool bLocalMode )
		{
			m_bLocalMode = bLocalMode;
		}


		public unsafe void SetOriginalConfig( CConfigClientSystem *pConfigClientSystem )
		{
			Module1.CopyConfigTo( pConfigClientSystem, m_pConfigTemp );
		}

		public unsafe void GetModifiedConfig( CConfigClientSystem **pConfigClientSystem )
		{
			*pConfigClientSystem = m_pConfigTemp;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}


		protected unsafe void LoadOemSkin()
		{
			// Captions come from ClientSetup.ini in the Captions folder under the installed path,
			// and each bbd call also gets the English default shown. With an empty path the folder
			// becomes \Captions.
			string pPath = new string( m_pInstalledPath ) + "\\Captions";
			string pStr1 = null;

			Module1.bbd( ref pStr1, "LABELS", "LB_WINDOW_TITLE", "Client Setup", pPath, "ClientSetup.ini" );
			Text = pStr1;
			Module1.bbd( ref m_sMsgDeleteServer1, "MESSAGES", "MSG_DELETE_SERVER1", "Delete Server", pPath, "ClientSetup.ini" );
			Module1.bbd( ref m_sMsgDeleteServer2, "MESSAGES", "MSG_DELETE_SERVER2", "Are you sure you want to delete the selected server?", pPath, "ClientSetup.ini" );
			Module1.bbd( ref m_sMsgDeleteGroup1, "MESSAGES", "MSG_DELETE_GROUP1", "Delete Group", pPath, "ClientSetup.ini" );
			Module1.bbd( ref m_sMsgDeleteGroup2, "MESSAGES", "MSG_DELETE_GROUP2", "Are you sure you want to delete the selected group?", pPath, "ClientSetup.ini" );
			UILocalSetupDlg.LoadOemSkin( new string( m_pInstalledPath ) );

		} // LoadOemSkin


		protected unsafe void RefreshFromUserInterface()
		{
			bool bTrue = true;

			bool bAlwaysOnTopCheck = UILocalSetupDlg.GetAlwaysOnTopCheck();
			Module1.SetAlwaysOnTop( m_pConfigTemp, bAlwaysOnTopCheck );

			// A checked Show Video box maps to interface mode 0 and an unchecked box to 1, which
			// reverses the test in LocalSetupForm_Load.
			if( UILocalSetupDlg.GetShowVideoCheck() == bTrue )
				Module1.SetInterfaceMode( m_pConfigTemp, 0 );
			else
				Module1.SetInterfaceMode( m_pConfigTemp, 1 );

			bool bHideMotionBoxesCheck = UILocalSetupDlg.GetHideMotionBoxesCheck();
			Module1.SetHideMotionBoxes( m_pConfigTemp, bHideMotionBoxesCheck );
			
		} // RefreshFromUserInterface


		/// <summary>
		/// Sets both the wait cursor for the whole form and the form's own cursor; HideHourglass
		/// undoes them in reverse order.
		/// </summary>
		protected void ShowHourglass()
		{
			UseWaitCursor = true;
			Cursor = Cursors.WaitCursor;
		}

		protected void HideHourglass()
		{
			Cursor = Cursors.Default;
			UseWaitCursor = false;
		}


		#endregion






		#endregion

		#region EventHandling

		private void LocalSetupForm_Load(object sender, System.EventArgs e)
		{
			UILocalSetupDlg.Location = new Point( 0, 0 );
			// The inner dialog is stretched to the form's outer Width and Height, borders
			// included.
			UILocalSetupDlg.Size = new System.Drawing.Size( Width, Height );
			LoadOemSkin();
			// Cleared on every load, so an earlier Accept does not carry over when the form is
			// shown again.
			m_bSelectedAccept = false;
			UILocalSetupDlg.EnableGroupsButton( true );
			UILocalSetupDlg.SetLocalMode( m_bLocalMode );
			UILocalSetupDlg.SetAlwaysOnTopCheck( Module1.GetAlwaysOnTop( m_pConfigTemp ) );
			UILocalSetupDlg.SetShowVideoCheck( Module1.GetInterfaceMode( m_pConfigTemp ) == 0 );
			UILocalSetupDlg.SetHideMotionBoxesCheck( Module1.GetHideMotionBoxes( m_pConfigTemp ) );
			FillUserInterface();
		}

		private void UILocalSetupDlg_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowHourglass();

			// Only Accept copies the checkboxes into the working copy; Cancel leaves them as they
			// were loaded.
			RefreshFromUserInterface();

			m_bSelectedAccept = true;

			Close(); 

		}

		private unsafe void UILocalSetupDlg_ButtonAddGroup(object sender, System.EventArgs e)
		{
			
			// The current group count is passed as the id; with three groups it passes 3, whereas
			// ModifyGroup passes the id of a group that already exists.
			int nCount = Module1.GetGroupCount(m_pConfigTemp);
			OpenGroupDialog( nCount );

		} // UILocalSetupDlg_ButtonAddGroup


		private void UILocalSetupDlg_ButtonCancel(object sender, System.EventArgs e)
		{
			ShowHourglass();
			m_bSelectedAccept = false;
			Close();

		} // UILocalSetupDlg_ButtonCancel


		private unsafe void UILocalSetupDlg_ButtonDeleteGroup(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			int nId = (int)e.nParam1;

			// Nothing changes unless the user confirms; the configuration is changed first, then
			// the inner dialog's list.
			if( UILocalSetupDlg.ShowMessageBox( m_sMsgDeleteGroup1, m_sMsgDeleteGroup2, 1L ) == true )
			{
				Module1.DeleteGroup( m_pConfigTemp, nId );
				UILocalSetupDlg.DeleteGroup(nId);
			}

		} // UILocalSetupDlg_ButtonDeleteGroup


		private unsafe void UILocalSetupDlg_ButtonDeleteServer(object sender, VstPublicDelegates.SimpleEventArgs e)
		{

			int nId = (int)e.nParam1;

			// Same order as for groups: confirm first, then change the configuration, then the
			// dialog's list.
			if( UILocalSetupDlg.ShowMessageBox( m_sMsgDeleteServer1, m_sMsgDeleteServer2, 1L ) == true )
			{
				Module1.DeleteServer( m_pConfigTemp, nId );
				UILocalSetupDlg.DeleteServer( nId );
			}

		} // UILocalSetupDlg_ButtonDeleteServer


		private void UILocalSetupDlg_ButtonModifyGroup(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			int nId = (int)e.nParam1;

			OpenGroupDialog( nId );

		} // UILocalSetupDlg_ButtonModifyGroup


		#endregion




		#region VStudio

		//
		// The principal form's dispose method overridden to clean up 
		// the system resources.
		//
		#region Designer generated code

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
		{
			// Cleanup runs before the designer components are disposed, and the finally still
			// calls base.Dispose(true) if either of them throws.
			if( A_0 != false )
			{
				try
				{
					
					Cleanup();


					if( components != null )
						components.Dispose();


				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	
	
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalSetupForm));
			this.UILocalSetupDlg = new ClientInterface.LocalSetupDlg();
			this.SuspendLayout();
			// 
			// UILocalSetupDlg
			// 
			this.UILocalSetupDlg.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
			this.UILocalSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UILocalSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UILocalSetupDlg.Name = "UILocalSetupDlg";
			this.UILocalSetupDlg.Size = new System.Drawing.Size(430, 379);
			this.UILocalSetupDlg.TabIndex = 0;
			this.UILocalSetupDlg.ButtonDeleteGroup += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_ButtonDeleteGroup);
			this.UILocalSetupDlg.ButtonCancel += new System.EventHandler(this.UILocalSetupDlg_ButtonCancel);
			this.UILocalSetupDlg.ButtonAddServer += new System.EventHandler(this.UILocalSetupDlg_ButtonAddServer);
			this.UILocalSetupDlg.ButtonAddGroup += new System.EventHandler(this.UILocalSetupDlg_ButtonAddGroup);
			this.UILocalSetupDlg.ButtonModifyGroup += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_ButtonModifyGroup);
			this.UILocalSetupDlg.ButtonAccept += new System.EventHandler(this.UILocalSetupDlg_ButtonAccept);
			this.UILocalSetupDlg.ButtonDeleteServer += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_ButtonDeleteServer);
			this.UILocalSetupDlg.ButtonModifyServer += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_ButtonModifyServer);
			this.UILocalSetupDlg.SwitchOrderServer += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_SwitchOrderServer);
			this.UILocalSetupDlg.SwitchOrderGroup += new VstPublicDelegates.SimpleEventHandler(this.UILocalSetupDlg_SwitchOrderGroup);
			// 
			// LocalSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
			this.ClientSize = new System.Drawing.Size(442, 391);
			this.Controls.Add(this.UILocalSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocalSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LocalSetupForm";
			this.Load += new System.EventHandler(this.LocalSetupForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
