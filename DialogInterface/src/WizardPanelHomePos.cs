/*
 * Builds the home-position page of a setup wizard, showing either a panel for naming a home preset
 * or a panel saying the selected camera is not PTZ. Which panel shows depends on the camera type
 * that cameraSelector1 reports for its selected camera. Type 1 counts as PTZ. SelectCamera and
 * SetCameraType recheck the type after they change the selector. Clicks on the selector are passed
 * to the parent through the ButtonCamera event, and the preset name is read and written through
 * HomePosition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using VstTools;
using VstPublicDelegates;



namespace DialogInterface
{
	public class WizardPanelHomePos : System.Windows.Forms.UserControl
	{
		//*******************************************************************************
		#region Button Callback functions
		//*******************************************************************************

		public event SimpleEventHandler ButtonCamera;
		/// <summary>
		/// Raises ButtonCamera with the selector's own args, and skips the call when nothing is
		/// subscribed.
		/// </summary>
		protected virtual void OnButtonCamera(SimpleEventArgs e)
		{
			if( ButtonCamera != null )
				ButtonCamera( this, e );
		}

		#endregion
		//*******************************************************************************

		//Member vars
		private System.Windows.Forms.Panel panelNoPtz;
		private System.Windows.Forms.Label lbNoPtz;
		private GalraRo.CameraSelector cameraSelector1;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbIntro;
		/// <summary>
		/// Holds the caption file that LoadOemSkin points at.
		/// </summary>
		private VstTools.CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Starts true and is handed to every message box this panel shows.
		/// </summary>
		private bool m_bEmbeddedMode = true;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private GalraRo.VstTextBoxV01 tbHomeName;
		private GalraRo.VstLabelV02 lbHomePreset;
		private System.ComponentModel.IContainer components = null;


		public WizardPanelHomePos()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//Only allow 32 cameras
			cameraSelector1.SelectCameraCount(32);
		}


		//**************************************************************************************
		//**************************************************************************************
		//		Public Functions
		//**************************************************************************************
		//**************************************************************************************

		//**************************************************************************************
		private void WizardPanelHomePos_Load(object sender, System.EventArgs e)
		{
			//Move controls
			this.panelNoPtz.Location = this.panel1.Location;

			//Enable/Disable controls
			EnableControls();
		}


		//**************************************************************************************
		public bool EmbeddedMode
		{
			set{ m_bEmbeddedMode = value; }
			get{ return m_bEmbeddedMode; }
		}


		//*************************************************************************
		//*************************************************************************
		private void EnableControls()
		{
			int nCam = cameraSelector1.GetSelectedCamera();
			int nType = cameraSelector1.GetCameraType(nCam);
			// Only type 1 counts as PTZ, so any other value returned for the selected camera shows
			// the no-PTZ panel.
			bool bPtz = ( nType == 1 );//PTZ Supported

			// The panels are shown one at a time, and Load moves panelNoPtz onto panel1's
			// location, so the same area switches between them.
			this.panel1.Visible = bPtz;
			this.panelNoPtz.Visible = !bPtz;
		}


        /// <summary>
        /// Load the skin ini file so up can update the labels
        /// with OEM versions.
        /// </summary>
        /// <param name="oPath">the OEM product skin path</param>
        public void LoadOemSkin(string oPath)
		{
			// Captions are loaded only when SetNewPathAndFileName reports success; otherwise the
			// designer texts stay in place.
			if ( m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", @"Wizard.ini") )
				m_oIniFile.LoadOemStringsFromTag(Controls);
		}


        public bool ShowMessageBox( string Title, string Description, long Icon )
		{
			// Icon is cast from long to int before the call.
			return GalraRo.MsgBox.ShowModal( Title, Description, (int)Icon, this, EmbeddedMode );
		}


		//*************************************************************************
		//*************************************************************************
		public void SelectCamera( int nIndex )
		{
			cameraSelector1.SelectCamera( nIndex );
			// The newly selected camera may be of a different type, so the visible panel is
			// rechecked.
			EnableControls();
		}


		//*************************************************************************
		//*************************************************************************
		public void SelectCameraCount( int nFixedCount, int nPtzCount )
		{
			// The selector keeps one combined count, so 4 fixed and 2 PTZ cameras give 6. Unlike
			// SelectCamera, this does not recheck the panels.
			cameraSelector1.SelectCameraCount( nFixedCount + nPtzCount );
		}


		//*************************************************************************
		//*************************************************************************
		public void SetCameraType( int nIndex, int nType )
		{
			cameraSelector1.SetCameraType( nIndex, nType );    
			// A new type for the selected camera can switch the panel shown, so the panels are
			// rechecked.
			EnableControls();
		}



		//*************************************************************************
		//*************************************************************************
		public string HomePosition
		{
			// The text box is the only store for the name, and until it is set it reads "Home
			// Position" from the designer.
			set{ tbHomeName.Text = value; }
			get{ return tbHomeName.Text; }
		}


		//*************************************************************************
		//*************************************************************************
		//				Private Functions
		//*************************************************************************
		//*************************************************************************


		//**************************************************************************************
		private void cameraSelector1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			//Pass event up
			OnButtonCamera(e);
		}


		#region Dispose
		//*************************************************************************
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelNoPtz = new System.Windows.Forms.Panel();
			this.lbNoPtz = new System.Windows.Forms.Label();
			this.cameraSelector1 = new GalraRo.CameraSelector();
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbIntro = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbHomeName = new GalraRo.VstTextBoxV01();
			this.lbHomePreset = new GalraRo.VstLabelV02(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.panelNoPtz.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelNoPtz
			// 
			this.panelNoPtz.Controls.Add(this.lbNoPtz);
			this.panelNoPtz.Location = new System.Drawing.Point(37, 349);
			this.panelNoPtz.Name = "panelNoPtz";
			this.panelNoPtz.Size = new System.Drawing.Size(316, 100);
			this.panelNoPtz.TabIndex = 100;
			// 
			// lbNoPtz
			// 
			this.lbNoPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbNoPtz.ForeColor = System.Drawing.Color.White;
			this.lbNoPtz.Location = new System.Drawing.Point(0, 3);
			this.lbNoPtz.Name = "lbNoPtz";
			this.lbNoPtz.Size = new System.Drawing.Size(305, 60);
			this.lbNoPtz.TabIndex = 79;
			this.lbNoPtz.Text = "This is not a PTZ camera. Please select a PTZ camera to configure.";
			this.lbNoPtz.Tag = "LB_NOT_PTZ";
			// 
			// cameraSelector1
			// 
			this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cameraSelector1.Location = new System.Drawing.Point(37, 71);
			this.cameraSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cameraSelector1.Name = "cameraSelector1";
			this.cameraSelector1.Size = new System.Drawing.Size(882, 39);
			this.cameraSelector1.TabIndex = 99;
			this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
			// 
			// lbTitle
			// 
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle.ForeColor = System.Drawing.Color.White;
			this.lbTitle.Location = new System.Drawing.Point(9, 12);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(299, 20);
			this.lbTitle.TabIndex = 98;
			this.lbTitle.Text = "Home Position";
			this.lbTitle.Tag = "LB_HOME_POSITION_TITLE";
			// 
			// lbIntro
			// 
			this.lbIntro.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbIntro.ForeColor = System.Drawing.Color.White;
			this.lbIntro.Location = new System.Drawing.Point(34, 46);
			this.lbIntro.Name = "lbIntro";
			this.lbIntro.Size = new System.Drawing.Size(428, 20);
			this.lbIntro.TabIndex = 97;
			this.lbIntro.Text = "Configure a home position for each PTZ camera below.";
			this.lbIntro.Tag = "LB_HOME_POSITION_INTRO";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tbHomeName);
			this.panel1.Controls.Add(this.lbHomePreset);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(40, 125);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(316, 189);
			this.panel1.TabIndex = 101;
			// 
			// tbHomeName
			// 
			this.tbHomeName.BoxBackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
			this.tbHomeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbHomeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbHomeName.LabelModeBackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.tbHomeName.Location = new System.Drawing.Point(145, 95);
			this.tbHomeName.Margin = new System.Windows.Forms.Padding(6);
			this.tbHomeName.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbHomeName.MaxLength = 254;
			this.tbHomeName.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbHomeName.Name = "tbHomeName";
			this.tbHomeName.Padding = new System.Windows.Forms.Padding(6);
			this.tbHomeName.PasswordChar = '\0';
			this.tbHomeName.ReadOnly = false;
			this.tbHomeName.Size = new System.Drawing.Size(160, 23);
			this.tbHomeName.TabIndex = 89;
			this.tbHomeName.Text = "Home Position";
			this.tbHomeName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbHomePreset
			// 
			this.lbHomePreset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbHomePreset.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbHomePreset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbHomePreset.ForeColor = System.Drawing.Color.White;
			this.lbHomePreset.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbHomePreset.Highlighted = false;
			this.lbHomePreset.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbHomePreset.HotTracked = false;
			this.lbHomePreset.Location = new System.Drawing.Point(-3, 98);
			this.lbHomePreset.Margin = new System.Windows.Forms.Padding(4);
			this.lbHomePreset.Name = "lbHomePreset";
			this.lbHomePreset.Size = new System.Drawing.Size(142, 22);
			this.lbHomePreset.TabIndex = 88;
			this.lbHomePreset.Tag = "LB_HOME_PRESET";
			this.lbHomePreset.Text = "Home Preset Name:";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(305, 89);
			this.label1.TabIndex = 79;
			this.label1.Text = "To configure the home position, just move and zoom the camera to the appropriate position. It is recommended to select a position where you have a global view of the area to observe.";
			this.label1.Tag = "LB_HOME_POSITION_DESC";
			// 
			// WizardPanelHomePos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelNoPtz);
			this.Controls.Add(this.cameraSelector1);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.lbIntro);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WizardPanelHomePos";
			this.Size = new System.Drawing.Size(958, 472);
			this.Load += new System.EventHandler(this.WizardPanelHomePos_Load);
			this.panelNoPtz.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
