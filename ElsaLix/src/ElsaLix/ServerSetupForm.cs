/*
 * Edits one server entry (name, address, network type, port and a hidden flag) that is kept in
 * managed fields between the caller's ANSI buffers and the embedded dialog. The caller sets the
 * installed path and the original values, shows the form, then reads bSelectedAccept and
 * GetModifiedConfig. Load sets the title, resets the accept flag and copies the fields into the
 * dialog. Accept copies the dialog back into the fields before it closes the form, but Cancel
 * closes without touching them. So GetModifiedConfig after a cancel returns the original values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using GalraRo;

namespace ElsaLix
{
	unsafe public class ServerSetupForm : System.Windows.Forms.Form
	{

		#region DataMembers

		#region MemberControls
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private ClientInterface.ServerSetupDlg UIServerSetupDlg;
		
		#endregion

		#region DataMembers

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only by the Accept button; it is cleared by Cancel and on every Load.
		/// </summary>
		protected bool m_bSelectedAccept;
		protected string m_sInstalledPath;
		protected string m_sServerName;
		protected string m_sAddress;
		protected int m_nNetworkType;
		/// <summary>
		/// Port 9393 and network type 0 stay in effect until SetOriginalConfig or Accept replaces
		/// them.
		/// </summary>
		protected int m_nPort;
		protected bool m_bHidden;

		protected bool m_bEmbeddedMode;
			


		#endregion

		#endregion


		public ServerSetupForm( [MarshalAs(UnmanagedType.U1)] bool bEmbeddedMode )
		{
			//
			// Required for Win Form Designer support
			//
			bool bReturn = false;

			// If construction fails, bReturn stays false, and the finally disposes the base form
			// before the exception propagates.
			try
			{
				InitializeComponent();

				m_bEmbeddedMode = bEmbeddedMode;
				ControlBox = !bEmbeddedMode;
				// Overrides the EmbeddedMode = true set in InitializeComponent, because this line
				// runs after it.
				UIServerSetupDlg.EmbeddedMode = bEmbeddedMode;

				m_bSelectedAccept = false;
				m_sInstalledPath = "";
				m_sServerName = "";
				m_sAddress = "";
				m_nNetworkType = 0;
				m_nPort = 9393;
				m_bHidden = false;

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

		#region VStudio


		//
		// The principal form's dispose method overridden to clean up 
		// the system resources.
		//
		#region Designer generated code

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool A_0 )
		{
			// Only the designer components are released here, and the finally still calls
			// base.Dispose(true) if that throws.
			if( A_0 != false )
			{
				try
				{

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupForm));
			this.UIServerSetupDlg = new ClientInterface.ServerSetupDlg();
			this.SuspendLayout();
			// 
			// UIServerSetupDlg
			// 
			this.UIServerSetupDlg.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
			this.UIServerSetupDlg.EmbeddedMode = true;
			this.UIServerSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UIServerSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UIServerSetupDlg.Name = "UIServerSetupDlg";
			this.UIServerSetupDlg.Size = new System.Drawing.Size(304, 277);
			this.UIServerSetupDlg.TabIndex = 0;
			this.UIServerSetupDlg.ButtonAccept += new System.EventHandler(this.UIServerSetupDlg_ButtonAccept);
			this.UIServerSetupDlg.ButtonCancel += new System.EventHandler(this.UIServerSetupDlg_ButtonCancel);
			// 
			// ServerSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
			this.ClientSize = new System.Drawing.Size(309, 279);
			this.Controls.Add(this.UIServerSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ServerSetupForm";
			this.Load += new System.EventHandler(this.ServerSetupForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion


		#region Helpers

		[return: MarshalAs(UnmanagedType.U1)]
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}


		public unsafe void SetInstalledPath( sbyte *pPath )
		{
			// The pointer must be a zero-terminated ANSI string; an empty path makes LoadOemSkin
			// look in \Captions.
			m_sInstalledPath = new string( pPath );
		}


		public unsafe void SetOriginalConfig( 
			sbyte *pServerName, sbyte *pAddress, 
			int nNetworkType, int nPort,
			[MarshalAs(UnmanagedType.U1)] bool bHidden )
		{
			// Both strings are copied into managed memory, so later changes to the caller's
			// buffers do not reach this form.
			m_sServerName = new string( pServerName );
			m_sAddress = new string( pAddress );
			m_nNetworkType = nNetworkType;
			m_nPort = nPort;
			m_bHidden = bHidden;
		}


		public unsafe void GetModifiedConfig( 
			sbyte *pServerName, int nServerNameDim, 
			sbyte *pAddress, int nAddressDim, 
			int *nNetworkType, int *nPort, bool *bHidden )
		{
			// Each string is written into the caller's buffer with that buffer's given size as the
			// limit; the other three values go out through their pointers.
			Module1.CopyAnsiString( pServerName, (uint)nServerNameDim, m_sServerName );
			Module1.CopyAnsiString( pAddress, (uint)nAddressDim, m_sAddress );
			*nNetworkType = m_nNetworkType;
			*nPort = m_nPort;
			*bHidden = m_bHidden;
		}




		

		protected void LoadOemSkin()
		{
			string pPath = m_sInstalledPath + "\\Captions";
			string pStr1 = null;

			Module1.bbd( ref pStr1, "LABELS", "LB_SERVER_WINDOW_TITLE", "Server Setup", pPath, "ClientSetup.ini" );
			Text = pStr1;
			UIServerSetupDlg.LoadOemSkin( m_sInstalledPath );


		} // LoadOemSkin


		protected void RefreshFromUserInterface()
		{
			m_sServerName = UIServerSetupDlg.GetServerName();
			m_sAddress = UIServerSetupDlg.GetAddress();
			// The dialog returns the network type and the port as other types, and both are cast
			// to int here.
			m_nNetworkType = (int) UIServerSetupDlg.GetNetworkType();
			m_nPort = (int)UIServerSetupDlg.GetServerPort();
			m_bHidden = UIServerSetupDlg.GetHiddenServer();
			
		} // RefreshFromUserInterface

		protected void FillUserInterface()
		{
			UIServerSetupDlg.SetServerName( m_sServerName );		
			UIServerSetupDlg.SetAddress( m_sAddress );
			UIServerSetupDlg.SetNetworkType( m_nNetworkType );
			UIServerSetupDlg.SetServerPort( m_nPort );
			UIServerSetupDlg.SetHiddenServer( m_bHidden );

		} // FillUserInterface



		protected void ShowHourglass()
		{
			UseWaitCursor = true;
			Cursor = Cursors.WaitCursor;
		}



		#endregion




		#endregion




		#region EventHandling

		private void ServerSetupForm_Load(object sender, System.EventArgs e)
		{
			UIServerSetupDlg.Location = new Point( 0, 0 );
			UIServerSetupDlg.Size = new System.Drawing.Size( Width, Height );
		    LoadOemSkin();
			// Cleared on every load, so a form that is shown again starts as not accepted.
			m_bSelectedAccept = false;
			// Puts the values from SetOriginalConfig, or the constructor defaults, into the
			// dialog.
			FillUserInterface();
		}

		private void UIServerSetupDlg_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowHourglass();

			// This is the only place where the dialog's values are copied back into the fields.
			RefreshFromUserInterface();

			m_bSelectedAccept = true;

			Close();  
		}


		private void UIServerSetupDlg_ButtonCancel(object sender, System.EventArgs e)
		{
			ShowHourglass();
			m_bSelectedAccept = false;
			Close();
		}






		#endregion


	}
}
