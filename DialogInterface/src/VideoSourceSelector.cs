/*
 * A Windows Forms user control that stacks three child selectors and shows only the one matching
 * ConnectionType: 0 for the network camera child, 1 for the analog child and 2 for the net server
 * child. Most public methods forward straight to one or both children. Protocol and stream-profile
 * setup goes to both network children, and local video calls go to the analog child. The
 * children's VideoSourceChanged events and the analog child's ButtonAdjust are raised again from
 * this control, so callers subscribe here only. Visibility is applied only after Load has run, so
 * a ConnectionType set earlier is stored and applied by the Load handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VstPublicDelegates;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for VideoSourceSelector.
	/// </summary>
	public class VideoSourceSelector : System.Windows.Forms.UserControl
	{
		#region Event Handling		
		/// <summary>
		/// Raised when any of the three children reports a source change; the sender passed on is
		/// this control, not the child.
		/// </summary>
		public event SimpleEventHandler VideoSourceChanged = null; 
		protected virtual void OnVideoSourceChanged(SimpleEventArgs e)
		{ 
			// Invokes the delegates. 
			if ( VideoSourceChanged != null ) 
			{ 
				VideoSourceChanged(this, e);
			} 
		}
		/// <summary>
		/// Raised only when the analog child raises its own ButtonAdjust.
		/// </summary>
		public event EventHandler ButtonAdjust = null; 
		protected virtual void OnButtonAdjust(EventArgs e)
		{ 
			// Invokes the delegates. 
			if ( ButtonAdjust != null ) 
			{ 
				ButtonAdjust(this, e);
			} 
		}  
		#endregion
		
		#region Member Variables
		/// <summary>
		/// Set by the Load handler. Until then EnableControls returns at once, so visibility
		/// changes wait for Load.
		/// </summary>
		private bool m_bLoaded;
		/// <summary>
		/// The value 0 means network camera, 1 analog and 2 net server. Any other value hides all
		/// three children in EnableControls, yet GetDynamicHeight treats it as net server.
		/// </summary>
		private int m_nConnectionType;
		private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
		private VideoSourceSelectorNetServer videoSourceSelectorNetServer1;
		private VideoSourceSelectorAnalog videoSourceSelectorAnalog1;
		private VideoSourceSelectorNetwork videoSourceSelectorNetCam1;
		#endregion
		#region Constructors
		public VideoSourceSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Moves every child to (0,0), replacing the designer positions so the children overlay one
		/// another. It then applies visibility for any ConnectionType set before Load.
		/// </summary>
		private void VideoSourceSelector_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;

			//This sets the selector to the right location
			videoSourceSelectorNetCam1.Location = new Point (0, 0);
			videoSourceSelectorAnalog1.Location = new Point (0, 0);
			videoSourceSelectorNetServer1.Location = new Point (0, 0);
			EnableControls ();
		}

		private void EnableControls ()
		{
			if ( m_bLoaded == false )
			{
				return;
			}
			// For 0, 1 or 2 exactly one child is visible; for example, ConnectionType 1 shows the
			// analog child and hides the other two.
			videoSourceSelectorNetCam1.Visible = ( m_nConnectionType == 0 ) ;
			videoSourceSelectorAnalog1.Visible = ( m_nConnectionType == 1 ) ;
			videoSourceSelectorNetServer1.Visible = ( m_nConnectionType == 2 );
	
		}

		/// <summary>
		/// Takes the height from the selected child, so a container can size itself to the visible
		/// part. Values other than 0 or 1 fall through to the net server child.
		/// </summary>
		public int GetDynamicHeight()
		{
			if ( m_nConnectionType == 0 )
				return videoSourceSelectorNetCam1.GetDynamicHeight ();
			if ( m_nConnectionType == 1 )
				return videoSourceSelectorAnalog1.GetDynamicHeight ();
			return videoSourceSelectorNetServer1.GetDynamicHeight ();
		}

		public void LoadOemSkin(String oPath)
		{
			// Captions are read from General.ini in a Captions folder under oPath. If
			// SetNewPathAndFileName returns false, neither this control's captions nor the
			// children's are loaded.
			if ( m_oIniFile.SetNewPathAndFileName ( oPath, "\\Captions\\", "General.ini" ) == true )
			{
				// Applies captions to this control's own Controls collection from their tags; each
				// child then loads its own from the same path.
				m_oIniFile.LoadOemStringsFromTag( Controls );

				// OEM Texts
				videoSourceSelectorNetCam1.LoadOemSkin ( oPath );
				videoSourceSelectorAnalog1.LoadOemSkin( oPath );
				videoSourceSelectorNetServer1.LoadOemSkin ( oPath );
			}


		}
		#endregion

		#region Property Ineterfaces
		public int ConnectionType
		{
			get
			{
				return m_nConnectionType;
			}
			set
			{
				m_nConnectionType = value;
				// Before Load the value is only stored; the Load handler applies it later.
				if ( m_bLoaded == true )
				{
					EnableControls ();
				}
			}
		}
		
		#endregion

		#region Method Interfaces
		//VIDEO DEVICE

		//Net Server
		public void ClearNetServerList ()
		{
			videoSourceSelectorNetServer1.ClearNetServerList ();
		}

		public void AddNetServer ( string sName, int nBrandId )
		{
			videoSourceSelectorNetServer1.AddNetServer(sName, nBrandId);
		}

		/// <summary>
		/// The same id goes to both network children; the analog child takes no protocol.
		/// </summary>
		public void SetProtocolId(int nProtocolId)
		{
			videoSourceSelectorNetCam1.SetProtocolId ( nProtocolId );
			videoSourceSelectorNetServer1.SetProtocolId ( nProtocolId );
		}
		public void SetRtspProtocolId(int nProtocolId)
		{
			videoSourceSelectorNetCam1.SetRtspProtocolId ( nProtocolId );
			videoSourceSelectorNetServer1.SetRtspProtocolId(nProtocolId);
		}
		public void SetOnvifProtocolId(int nProtocolId)
		{
			videoSourceSelectorNetCam1.SetOnvifProtocolId(nProtocolId);
			videoSourceSelectorNetServer1.SetOnvifProtocolId(nProtocolId);
		}

		/// <summary>
		/// Only the network camera child is told which protocols support a stream ID.
		/// </summary>
		public void SetProtocolSupportStreamID ( int nProtocolId, bool bSupportStreamID )
		{
			videoSourceSelectorNetCam1.SetProtocolSupportStreamID ( nProtocolId, bSupportStreamID );
		}

		public int GetNetServer ()
		{
			return videoSourceSelectorNetServer1.GetNetServer();
		}

		public void SetNetServer ( int nIndex )
		{
			videoSourceSelectorNetServer1.SetNetServer(nIndex);
		}

		/// <summary>
		/// The profile lists of both network children are cleared and filled together, so they stay
		/// matched.
		/// </summary>
		public void ClearStreamProfileList ()
		{
			videoSourceSelectorNetCam1.ClearStreamProfileList ();
			videoSourceSelectorNetServer1.ClearStreamProfileList ();
		}

		public void AddStreamProfile ( int nProtocolId, String sName )
		{
			videoSourceSelectorNetCam1.AddStreamProfile ( nProtocolId, sName );
			videoSourceSelectorNetServer1.AddStreamProfile ( nProtocolId, sName );
		}

		public void SetStreamProfileDesc ( int nProtocolId, int nIndex, String sDesc )
		{
			videoSourceSelectorNetCam1.SetStreamProfileDesc ( nProtocolId, nIndex, sDesc );
			videoSourceSelectorNetServer1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
		}

		public void ClearAllStreamProfileDesc()
		{
			videoSourceSelectorNetCam1.ClearAllStreamProfileDesc();
			videoSourceSelectorNetServer1.ClearAllStreamProfileDesc();
		}

		private void videoSourceSelectorNetServer1_VideoSourceChanged(object sender, SimpleEventArgs e)
		{
			OnVideoSourceChanged(e);
		}

		public int GetNetServerStreamProfile()
		{
			return videoSourceSelectorNetServer1.GetStreamProfile();
		}
		public void SetNetServerStreamProfile(int nIndex)
		{
			videoSourceSelectorNetServer1.SetStreamProfile(nIndex);
		}
		public int GetNetServerSubStreamProfile()
		{
			return videoSourceSelectorNetServer1.GetSubStreamProfile();
		}
		
		public void SetNetServerSubStreamProfile ( int nIndex )
		{
			videoSourceSelectorNetServer1.SetSubStreamProfile(nIndex);
		}

		public int GetNetServerStreamID ()
		{
			return videoSourceSelectorNetServer1.GetStreamID ();
		}

		public void SetNetServerStreamID ( int nIndex )
		{
			videoSourceSelectorNetServer1.SetStreamID ( nIndex );
		}

		//Local Video
		public void ClearLocalVideoSourceList ()
		{
			videoSourceSelectorAnalog1.ClearLocalVideoSourceList();
		}

		public void AddLocalVideoSource ( string sName )
		{
			videoSourceSelectorAnalog1.AddLocalVideoSource ( sName );
		}

		public int GetLocalVideoSource ()
		{
			return videoSourceSelectorAnalog1.GetLocalVideoSource();
		}

		/// <summary>
		/// Passes back whatever the analog child's SetLocalVideoSource returns.
		/// </summary>
		public int SetLocalVideoSource ( int nIndex )
		{
			return videoSourceSelectorAnalog1.SetLocalVideoSource ( nIndex );
		}

		public int GetLocalVideoStandard ()
		{
			return videoSourceSelectorAnalog1.GetVideoStandard();
		}

		public void SetLocalVideoStandard ( int nIndex )
		{
			videoSourceSelectorAnalog1.SetVideoStandard ( nIndex );
		}

		//VIDEO INPUT

		//Local
		private void videoSourceSelectorAnalog1_VideoSourceChanged(object sender, SimpleEventArgs e)
		{
			OnVideoSourceChanged( e );
		}

		private void videoSourceSelectorAnalog1_ButtonAdjust(object sender, System.EventArgs e)
		{
			OnButtonAdjust ( e );
		}

		//IP
		private void videoSourceSelectorNetCam1_VideoSourceChanged(object sender, SimpleEventArgs e)
		{
			OnVideoSourceChanged( e );
		}

		public int GetNetCamStreamProfile ()
		{
			return videoSourceSelectorNetCam1.GetStreamProfile ();
		}
		public void SetNetCamStreamProfile ( int nIndex )
		{
			videoSourceSelectorNetCam1.SetStreamProfile ( nIndex );
		}

		public int GetNetCamSubStreamProfile ()
		{
			return videoSourceSelectorNetCam1.GetSubStreamProfile ();
		}

		public void SetNetCamSubStreamProfile ( int nIndex )
		{
			videoSourceSelectorNetCam1.SetSubStreamProfile ( nIndex );
		}

		public int GetNetCamStreamID ()
		{
			return videoSourceSelectorNetCam1.GetStreamID ();
		}

		public void SetNetCamStreamID ( int nIndex )
		{
			videoSourceSelectorNetCam1.SetStreamID ( nIndex );
		}

		/// <summary>
		/// Wizard mode reaches only the analog child. EnableControls then reapplies visibility,
		/// which does nothing before Load.
		/// </summary>
		public void SetWizardMode( int nMode)
		{
			videoSourceSelectorAnalog1.SetWizardMode(nMode);
			EnableControls ();
		}

		#endregion

		#region Windows Forms Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's components container is disposed only on an explicit Dispose, not
			// from a finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.videoSourceSelectorNetCam1 = new VideoSourceSelectorNetwork();
			this.videoSourceSelectorAnalog1 = new VideoSourceSelectorAnalog();
			this.videoSourceSelectorNetServer1 = new VideoSourceSelectorNetServer();
			this.SuspendLayout();
			// 
			// videoSourceSelectorNetCam1
			// 
			this.videoSourceSelectorNetCam1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoSourceSelectorNetCam1.Location = new System.Drawing.Point(102, 237);
			this.videoSourceSelectorNetCam1.Name = "videoSourceSelectorNetCam1";
			this.videoSourceSelectorNetCam1.Size = new System.Drawing.Size(367, 65);
			this.videoSourceSelectorNetCam1.TabIndex = 28;
			this.videoSourceSelectorNetCam1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.videoSourceSelectorNetCam1_VideoSourceChanged);
			// 
			// videoSourceSelectorAnalog1
			// 
			this.videoSourceSelectorAnalog1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.videoSourceSelectorAnalog1.Location = new System.Drawing.Point(0, 25);
			this.videoSourceSelectorAnalog1.Name = "videoSourceSelectorAnalog1";
			this.videoSourceSelectorAnalog1.Size = new System.Drawing.Size(371, 76);
			this.videoSourceSelectorAnalog1.TabIndex = 27;
			this.videoSourceSelectorAnalog1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.videoSourceSelectorAnalog1_VideoSourceChanged);
			this.videoSourceSelectorAnalog1.ButtonAdjust += new System.EventHandler(this.videoSourceSelectorAnalog1_ButtonAdjust);
			// 
			// videoSourceSelectorNetServer1
			// 
			this.videoSourceSelectorNetServer1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.videoSourceSelectorNetServer1.Location = new System.Drawing.Point(3, 126);
			this.videoSourceSelectorNetServer1.Name = "videoSourceSelectorNetServer1";
			this.videoSourceSelectorNetServer1.Size = new System.Drawing.Size(368, 59);
			this.videoSourceSelectorNetServer1.TabIndex = 26;
			this.videoSourceSelectorNetServer1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.videoSourceSelectorNetServer1_VideoSourceChanged);
			// 
			// VideoSourceSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.videoSourceSelectorNetCam1);
			this.Controls.Add(this.videoSourceSelectorAnalog1);
			this.Controls.Add(this.videoSourceSelectorNetServer1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "VideoSourceSelector";
			this.Size = new System.Drawing.Size(728, 443);
			this.Load += new System.EventHandler(this.VideoSourceSelector_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
