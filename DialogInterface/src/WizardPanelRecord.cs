/*
 * Builds the recording page of a setup wizard, where the recording mode and the drives to record
 * on are chosen. The mode is held in m_nMode and changed by SetEnableMode or the radio-button
 * handlers. Each change calls EnableControls, which matches the buttons and the drive list to the
 * mode. Load fills the drive list with C: through Z: in order, and SetRecordingDrives and
 * GetRecordingDrives convert between that list's check marks and an int bitmask in which bit 2
 * stands for C: and each later drive takes the next bit. Both methods depend on Load having filled
 * the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VstPublicDelegates;
using VstTools;



namespace DialogInterface
{
    /// <summary>
    /// Summary description for WizardPanelRecord.
    /// </summary>
    public class WizardPanelRecord : System.Windows.Forms.UserControl
	{
		public WizardPanelRecord()
		{
			InitializeComponent();
		}


		//Private Fields
		private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
		/// <summary>
		/// Load's EnableControls call uses this starting value, so the page opens on continuous
		/// recording.
		/// </summary>
		private int m_nMode = 1;	//0 = disabled, 1 = continuous, 2 = on event
		private GalraRo.VstRadioButtonV01 rbOptionDisable;
        private GalraRo.VstRadioButtonV01 rbOptionOnEvent;
        private GalraRo.VstRadioButtonV01 rbOptionContinuous;
        /// <summary>
        /// Entries are addressed by index, with 0 as C: and 23 as Z:, and the bit mapping relies on
        /// this order.
        /// </summary>
        private GalraRo.DorrezoListBoxV01 ListDrives;
        private GalraRo.VstLabelV02 lbRecordingDrives;
		private VstTools.CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Starts true and is handed to every message box this panel shows.
		/// </summary>
		private bool m_bEmbeddedMode = true;
        private IContainer components;


		//*************************************************************************
		//*************************************************************************
		//				Public Controls
		//*************************************************************************
		//*************************************************************************

		//*************************************************************************
		//*************************************************************************
		private void WizardPanelRecord_Load(object sender, System.EventArgs e)
		{
			//Update the content
			ListDrives.Add( (object) "C:", -1, false );
			// D: is the only drive checked at first, so GetRecordingDrives called right after Load
			// returns 8.
			ListDrives.Add( (object) "D:", -1, true );
			ListDrives.Add( (object) "E:", -1, false );
			ListDrives.Add( (object) "F:", -1, false );
			ListDrives.Add( (object) "G:", -1, false );
			ListDrives.Add( (object) "H:", -1, false );
			ListDrives.Add( (object) "I:", -1, false );
			ListDrives.Add( (object) "J:", -1, false );
			ListDrives.Add( (object) "K:", -1, false );
			ListDrives.Add( (object) "L:", -1, false );
			ListDrives.Add( (object) "M:", -1, false );
			ListDrives.Add( (object) "N:", -1, false );
			ListDrives.Add( (object) "O:", -1, false );
			ListDrives.Add( (object) "P:", -1, false );
			ListDrives.Add( (object) "Q:", -1, false );
			ListDrives.Add( (object) "R:", -1, false );
			ListDrives.Add( (object) "S:", -1, false );
			ListDrives.Add( (object) "T:", -1, false );
			ListDrives.Add( (object) "U:", -1, false );
			ListDrives.Add( (object) "V:", -1, false );
			ListDrives.Add( (object) "W:", -1, false );
			ListDrives.Add( (object) "X:", -1, false );
			ListDrives.Add( (object) "Y:", -1, false );
			// This gives 24 entries, which matches the 0 to 23 loops in the drive-mask methods.
			ListDrives.Add( (object) "Z:", -1, false );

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
			// Leaves only the button matching the mode checked, which overrides the designer
			// setting Checked on all three. Any value other than 0, 1 or 2 leaves all three
			// unchecked.
			rbOptionDisable.Checked = (m_nMode == 0);
			rbOptionContinuous.Checked = (m_nMode == 1);
			rbOptionOnEvent.Checked = (m_nMode == 2);
			// The drive list matters only when recording is on, so mode 0 greys it out and every
			// other value enables it.
			lbRecordingDrives.Enabled = !(m_nMode == 0);
            ListDrives.Enabled = !(m_nMode == 0);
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
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", @"Wizard.ini"))
                m_oIniFile.LoadOemStringsFromTag(Controls);
        }


        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is cast from long to int before the call.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, EmbeddedMode);
        }


		//*************************************************************************
		//*************************************************************************
		public void SetEnableMode( int nMode )
		{
			// The value is stored without a range check, so 5 unchecks every button and leaves the
			// drive list enabled.
			m_nMode = nMode;
			EnableControls();
		}


		//*************************************************************************
		//*************************************************************************
		public int GetEnableMode( )
		{
			// Returns the last mode set, whether it came from SetEnableMode or from a radio
			// handler.
			return m_nMode;
		}


		//*************************************************************************
		//*************************************************************************
		public void SetRecordingDrives( int nDrives )
		{
			//Check drives that are active
			int nTestBit = 4;	//Drive C mask
			// nTestBit is 4 shifted left by i, ending at 0x2000000 for Z:. For example, nDrives
			// 0x0C checks C: and D: and clears the rest. Bits 0 and 1, and any bit above 25, are
			// never tested.
			for (int i=0; i<=23; i++)
			{
				//Check drive mask
				int nNot0 = (nDrives & nTestBit );
				// Every entry is set either way, so marks from an earlier call or from Load's
				// defaults do not survive.
				if ( nNot0 != 0 )
					ListDrives.SetCheck( i, true );
				else
					ListDrives.SetCheck( i, false );

				//Left shift the test
				nTestBit *= 2;	//Left shift		
			}
		}
		

		//*************************************************************************
		//*************************************************************************
		public int GetRecordingDrives( )
		{
			//Get drives that are active
			int nReturnDriveArray = 0x00000000;

			// Uses the same index-to-bit mapping as SetRecordingDrives, so with only C: and E:
			// checked the result is 4 | 16 = 20.
			int nTestBit = 4;	//Drive C mask
			for (int i=0; i<=23; i++)
			{
				//Check drive mask
				bool bEnable = ListDrives.GetCheck( i );
				if ( bEnable )
					nReturnDriveArray |= nTestBit;

				//Left shift the test
				nTestBit *= 2;	//Left shift		
			}

			// Bits 0 and 1 and all bits above 25 are always zero in the result.
			return nReturnDriveArray;
		}



		//**************************************************************************************
		//**************************************************************************************
		//				Form Private Code
		//**************************************************************************************
		//**************************************************************************************

		//**************************************************************************************
		private void rbOptionDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each radio handler stores its fixed mode and then matches the buttons and drive list
			// to it.
			m_nMode = 0;
			EnableControls();
		}


		//**************************************************************************************
		private void rbOptionContinuous_CheckedChanged(object sender, System.EventArgs e)
		{
			m_nMode = 1;
			EnableControls();
		}


		//**************************************************************************************
		private void rbOptionOnEvent_CheckedChanged(object sender, System.EventArgs e)
		{
			m_nMode = 2;
			EnableControls();
		}


		#region Dispose
		//*************************************************************************
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.lbTitle = new System.Windows.Forms.Label();
			this.lbIntro = new System.Windows.Forms.Label();
			this.rbOptionDisable = new GalraRo.VstRadioButtonV01();
			this.rbOptionOnEvent = new GalraRo.VstRadioButtonV01();
			this.rbOptionContinuous = new GalraRo.VstRadioButtonV01();
			this.ListDrives = new GalraRo.DorrezoListBoxV01();
			this.lbRecordingDrives = new GalraRo.VstLabelV02(this.components);
			this.SuspendLayout();
			// 
			// lbTitle
			// 
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle.ForeColor = System.Drawing.Color.White;
			this.lbTitle.Location = new System.Drawing.Point(9, 14);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(213, 20);
			this.lbTitle.TabIndex = 79;
			this.lbTitle.Text = "Recording";
			this.lbTitle.Tag = "LB_RECORDING_TITLE";
			// 
			// lbIntro
			// 
			this.lbIntro.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbIntro.ForeColor = System.Drawing.Color.White;
			this.lbIntro.Location = new System.Drawing.Point(34, 55);
			this.lbIntro.Name = "lbIntro";
			this.lbIntro.Size = new System.Drawing.Size(428, 20);
			this.lbIntro.TabIndex = 78;
			this.lbIntro.Text = "Specify how the video recording will be done.";
			this.lbIntro.Tag = "LB_RECORDING_DESC";
			// 
			// rbOptionDisable
			// 
			this.rbOptionDisable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.rbOptionDisable.Checked = true;
			this.rbOptionDisable.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbOptionDisable.Location = new System.Drawing.Point(37, 89);
			this.rbOptionDisable.MaximumSize = new System.Drawing.Size(9999, 22);
			this.rbOptionDisable.MinimumSize = new System.Drawing.Size(14, 22);
			this.rbOptionDisable.Name = "rbOptionDisable";
			this.rbOptionDisable.Size = new System.Drawing.Size(312, 22);
			this.rbOptionDisable.TabIndex = 84;
			this.rbOptionDisable.Text = "Disable Recording";
			this.rbOptionDisable.Tag = "BTN_DISABLE_RECORDING";
			this.rbOptionDisable.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionDisable_CheckedChanged);
			// 
			// rbOptionOnEvent
			// 
			this.rbOptionOnEvent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.rbOptionOnEvent.Checked = true;
			this.rbOptionOnEvent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbOptionOnEvent.Location = new System.Drawing.Point(37, 145);
			this.rbOptionOnEvent.MaximumSize = new System.Drawing.Size(9999, 22);
			this.rbOptionOnEvent.MinimumSize = new System.Drawing.Size(14, 22);
			this.rbOptionOnEvent.Name = "rbOptionOnEvent";
			this.rbOptionOnEvent.Size = new System.Drawing.Size(312, 22);
			this.rbOptionOnEvent.TabIndex = 86;
			this.rbOptionOnEvent.Text = "On Event Recording";
			this.rbOptionOnEvent.Tag = "BTN_EVENT_RECORDING";
			this.rbOptionOnEvent.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionOnEvent_CheckedChanged);
			// 
			// rbOptionContinuous
			// 
			this.rbOptionContinuous.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.rbOptionContinuous.Checked = true;
			this.rbOptionContinuous.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbOptionContinuous.Location = new System.Drawing.Point(37, 117);
			this.rbOptionContinuous.MaximumSize = new System.Drawing.Size(9999, 22);
			this.rbOptionContinuous.MinimumSize = new System.Drawing.Size(14, 22);
			this.rbOptionContinuous.Name = "rbOptionContinuous";
			this.rbOptionContinuous.Size = new System.Drawing.Size(312, 22);
			this.rbOptionContinuous.TabIndex = 85;
			this.rbOptionContinuous.Text = "Continuous Recording";
			this.rbOptionContinuous.Tag = "BTN_CONTINUOUS_RECORDING";
			this.rbOptionContinuous.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.rbOptionContinuous_CheckedChanged);
			// 
			// ListDrives
			// 
			this.ListDrives.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ListDrives.CheckBoxMode = true;
			this.ListDrives.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ListDrives.HotItem = -1;
			this.ListDrives.HotTrack = true;
			this.ListDrives.HotTrackKeepFocus = true;
			this.ListDrives.ListBackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.ListDrives.Location = new System.Drawing.Point(178, 207);
			this.ListDrives.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ListDrives.Name = "ListDrives";
			this.ListDrives.PopupMode = false;
			this.ListDrives.RightClickSelectable = false;
			this.ListDrives.SelectedIndex = -1;
			this.ListDrives.Size = new System.Drawing.Size(126, 110);
			this.ListDrives.TabIndex = 88;
			this.ListDrives.TabStop = false;
			// 
			// lbRecordingDrives
			// 
			this.lbRecordingDrives.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbRecordingDrives.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbRecordingDrives.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbRecordingDrives.ForeColor = System.Drawing.Color.White;
			this.lbRecordingDrives.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbRecordingDrives.Highlighted = false;
			this.lbRecordingDrives.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbRecordingDrives.HotTracked = false;
			this.lbRecordingDrives.Location = new System.Drawing.Point(34, 207);
			this.lbRecordingDrives.Margin = new System.Windows.Forms.Padding(4);
			this.lbRecordingDrives.Name = "lbRecordingDrives";
			this.lbRecordingDrives.Size = new System.Drawing.Size(139, 22);
			this.lbRecordingDrives.TabIndex = 87;
			this.lbRecordingDrives.Text = "Recording Drives:";
			this.lbRecordingDrives.Tag = "LB_RECORDING_DRIVES";
			// 
			// WizardPanelRecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.ListDrives);
			this.Controls.Add(this.lbRecordingDrives);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.lbIntro);
			this.Controls.Add(this.rbOptionDisable);
			this.Controls.Add(this.rbOptionContinuous);
			this.Controls.Add(this.rbOptionOnEvent);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WizardPanelRecord";
			this.Size = new System.Drawing.Size(647, 438);
			this.Load += new System.EventHandler(this.WizardPanelRecord_Load);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
