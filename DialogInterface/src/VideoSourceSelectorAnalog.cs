/*
 * A user control for picking an analog capture input and a video standard (NTSC or PAL), with an
 * Adjust button beside them. The host fills the source list through ClearLocalVideoSourceList and
 * AddLocalVideoSource, and reads or writes both choices through the Get and Set methods. It
 * listens to VideoSourceChanged, which the SelectedIndexChanged handlers of both combos raise, and
 * to ButtonAdjust. EnableControls ties the format combo and the Adjust button to the source
 * choice, but it does nothing until the Load handler has set m_bLoaded. LoadOemSkin swaps in
 * captions from an ini file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VstPublicDelegates;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for VideoSourceSelectorAnalog.
	/// </summary>
	public class VideoSourceSelectorAnalog : System.Windows.Forms.UserControl
	{
		#region Event Handling		
		/// <summary>
		/// Handlers get empty arguments, whether the input or the video standard changed.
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
		/// Until the Load handler sets this, EnableControls returns at once, so the designer's
		/// enabled and visible state stays in place.
		/// </summary>
		private bool m_bLoaded;
		/// <summary>
		/// These are the default captions, used until LoadOemSkin reads translated ones.
		/// </summary>
		String m_sOemCaptureTypeNone = "None (No Video)";
		String m_sOemNtsc = "NTSC";
		String m_sOemPal = "PAL";
		/// <summary>
		/// Starts at 0, so Adjust is visible until SetWizardMode sets another value.
		/// </summary>
		private int m_nWizardMode;
		/// <summary>
		/// LoadOemSkin points this at the captions file before reading from it.
		/// </summary>
		private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
		private GalraRo.DorrezoComboBoxV03 comboVideoSource;
		private GalraRo.VstButtonV03 BtnAdjust;
		private GalraRo.VstLabelV02 lbVideoFormat;
		private GalraRo.VstLabelV02 lbCaptureSource;
		private GalraRo.DorrezoComboBoxV03 comboVideoFormat;
		#endregion
		#region Constructors
		public VideoSourceSelectorAnalog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Index 0 of the source list is always the "none" entry, so the two inputs sit at 1
			// and 2. The format list holds NTSC at 0 and PAL at 1.
			ClearLocalVideoSourceList();
			AddLocalVideoSource("Input #1");
			AddLocalVideoSource("Input #2");
			comboVideoFormat.AddString(m_sOemNtsc);
			comboVideoFormat.AddString(m_sOemPal);
			comboVideoFormat.SelectedIndex = 0;
		}
		#endregion

		#region Implementation
        private void VideoSourceSelectorAnalog_Load(object sender, System.EventArgs e)
        {
            // This is set before the call so the first EnableControls pass applies any selection
            // or wizard mode set before loading.
            m_bLoaded = true;

            EnableControls();
        }

        private void EnableControls()
        {
            if (m_bLoaded == false)
            {
                return;
            }

            // Format and Adjust need a real input. Index 0 ("none") or -1 (no selection) disables
            // them.
            bool bEnable = (comboVideoSource.SelectedIndex > 0);
            lbVideoFormat.Enabled = bEnable;
            comboVideoFormat.Enabled = bEnable;
            BtnAdjust.Enabled = bEnable;
            // Adjust is shown only in wizard mode 0, whatever the selection.
            BtnAdjust.Visible = (m_nWizardMode == 0 );
        }

		public int GetDynamicHeight()
		{
			// This is the bottom edge of the format combo; with the designer values it is 30 + 24
			// = 54.
			return comboVideoFormat.Top + comboVideoFormat.Height;
		}

		/// <summary>
		/// The "none" entry is re-added with the caption current at call time. LoadOemSkin does not
		/// rebuild this list, so clearing it after skinning shows the translated text.
		/// </summary>
		public void ClearLocalVideoSourceList()
		{
			comboVideoSource.Clear();
			comboVideoSource.AddString ( m_sOemCaptureTypeNone );
		}

		public void AddLocalVideoSource(string sName )
		{
			comboVideoSource.AddString(sName);
		}

		/// <summary>
		/// After the constructor, "Input #2" reads as 2, "none" as 0 and no selection as -1.
		/// </summary>
		public int GetLocalVideoSource()
		{
			return comboVideoSource.SelectedIndex;
		}

		/// <summary>
		/// An index at or past the end falls back to 0, the "none" entry.
		/// </summary>
		public int SetLocalVideoSource(int nIndex)
		{
			// With the constructor's three entries, a request for 3 selects 0. A negative index
			// passes through to the combo unchanged.
			if ( nIndex >= comboVideoSource.GetCount() )
			{
				nIndex = 0;
			}
			comboVideoSource.SelectedIndex = nIndex;

			EnableControls ();
			// This returns the index the combo now holds, which can differ from the one requested.
			return comboVideoSource.SelectedIndex;
		}

		private void comboVideoSource_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			EnableControls ();

			// The arguments carry no detail, so listeners must read the values back through the
			// getters.
			SimpleEventArgs oEventArg = new SimpleEventArgs(0, 0 );
			OnVideoSourceChanged(oEventArg);
		}


		public void LoadOemSkin(String oPath)
		{
			// Unless this returns true, no caption and neither list changes.
			if ( m_oIniFile.SetNewPathAndFileName ( oPath, "\\Captions\\", "General.ini" ) == true )
			{
				// This receives the child controls, each of which carries a Tag key such as
				// LB_VIDEO_FORMAT or BTN_ADJUST.
				m_oIniFile.LoadOemStringsFromTag( Controls );

				// These defaults match the fields' initial values.
				m_sOemCaptureTypeNone = m_oIniFile.Read ( "LABELS", "LB_CAPTURE_NONE", "None (No Video)" );
				m_sOemNtsc = m_oIniFile.Read ( "LABELS", "LB_FORMAT_NTSC", "NTSC" );
				m_sOemPal = m_oIniFile.Read ( "LABELS", "LB_FORMAT_PAL", "PAL" );

				// The format list is rebuilt with translated captions. The selected index is saved
				// and restored so NTSC or PAL stays chosen.
				int nVideoFormat = comboVideoFormat.SelectedIndex;
				comboVideoFormat.Clear ();
				comboVideoFormat.AddString ( m_sOemNtsc );
				comboVideoFormat.AddString ( m_sOemPal );
				comboVideoFormat.SelectedIndex = nVideoFormat;
			}

		}
		#endregion

		#region Property Ineterfaces

		#endregion

		#region Method Interfaces
		/// <summary>
		/// This returns 0 for NTSC, 1 for PAL and -1 when nothing is selected.
		/// </summary>
		public int GetVideoStandard()
		{
			return comboVideoFormat.SelectedIndex;
		}

		/// <summary>
		/// Unlike SetLocalVideoSource, this does not range-check the index.
		/// </summary>
		public void SetVideoStandard ( int nIndex )
		{
			comboVideoFormat.SelectedIndex = nIndex;
			EnableControls ();
		}

		/// <summary>
		/// A change of video standard is reported as a video source change too.
		/// </summary>
		private void comboVideoFormat_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			SimpleEventArgs oEventArg = new SimpleEventArgs(0, 0 );
			OnVideoSourceChanged(oEventArg);
		}

		/// <summary>
		/// The button's own arguments are dropped, so listeners get plain EventArgs.
		/// </summary>
		private void BtnAdjust_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
		    EventArgs oEventArg = new EventArgs();
			OnButtonAdjust (oEventArg);
		}


		/// <summary>
		/// Any nonzero mode hides Adjust. If the control has loaded, the change takes effect at
		/// once.
		/// </summary>
		public void SetWizardMode ( int nMode )
		{
			m_nWizardMode = nMode;
			EnableControls ();
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components!= null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboVideoSource = new GalraRo.DorrezoComboBoxV03();
			this.BtnAdjust = new GalraRo.VstButtonV03();
			this.lbVideoFormat = new GalraRo.VstLabelV02(this.components);
			this.lbCaptureSource = new GalraRo.VstLabelV02(this.components);
			this.comboVideoFormat = new GalraRo.DorrezoComboBoxV03();
			this.SuspendLayout();
			// 
			// comboVideoSource
			// 
			this.comboVideoSource.AutoAdjustDropWidth = false;
			this.comboVideoSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.comboVideoSource.CheckBoxMode = false;
			this.comboVideoSource.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboVideoSource.ForeColor = System.Drawing.Color.White;
			this.comboVideoSource.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.comboVideoSource.Highlighted = false;
			this.comboVideoSource.ImageList = null;
			this.comboVideoSource.Location = new System.Drawing.Point(112, 0);
			this.comboVideoSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboVideoSource.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboVideoSource.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboVideoSource.Name = "comboVideoSource";
			this.comboVideoSource.NoneString = "None";
			this.comboVideoSource.SelectedIndex = -1;
			this.comboVideoSource.Size = new System.Drawing.Size(245, 24);
			this.comboVideoSource.TabIndex = 18;
			this.comboVideoSource.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboVideoSource.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboVideoSource_SelectedIndexChanged);
			// 
			// BtnAdjust
			// 
			this.BtnAdjust.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(115)), ((System.Byte)(115)), ((System.Byte)(115)));
			this.BtnAdjust.CustomInt1 = 0;
			this.BtnAdjust.CustomInt2 = 0;
			this.BtnAdjust.CustomInt3 = 0;
			this.BtnAdjust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnAdjust.FontUseCustom = true;
			this.BtnAdjust.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnAdjust.Location = new System.Drawing.Point(271, 28);
			this.BtnAdjust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnAdjust.Name = "BtnAdjust";
			this.BtnAdjust.Size = new System.Drawing.Size(76, 32);
			this.BtnAdjust.TabIndex = 20;
			this.BtnAdjust.Tag = "BTN_ADJUST";
			this.BtnAdjust.Text = "Adjust...";
			this.BtnAdjust.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
			this.BtnAdjust.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAdjust_ButtonClick);
			// 
			// lbVideoFormat
			// 
			this.lbVideoFormat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbVideoFormat.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbVideoFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbVideoFormat.ForeColor = System.Drawing.Color.White;
			this.lbVideoFormat.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbVideoFormat.Highlighted = false;
			this.lbVideoFormat.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbVideoFormat.HotTracked = false;
			this.lbVideoFormat.Location = new System.Drawing.Point(0, 33);
			this.lbVideoFormat.Margin = new System.Windows.Forms.Padding(4);
			this.lbVideoFormat.Name = "lbVideoFormat";
			this.lbVideoFormat.Size = new System.Drawing.Size(109, 22);
			this.lbVideoFormat.TabIndex = 22;
			this.lbVideoFormat.Tag = "LB_VIDEO_FORMAT";
			this.lbVideoFormat.Text = "Video Format:";
			// 
			// lbCaptureSource
			// 
			this.lbCaptureSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.lbCaptureSource.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.lbCaptureSource.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbCaptureSource.ForeColor = System.Drawing.Color.White;
			this.lbCaptureSource.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.lbCaptureSource.Highlighted = false;
			this.lbCaptureSource.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.lbCaptureSource.HotTracked = false;
			this.lbCaptureSource.Location = new System.Drawing.Point(0, 3);
			this.lbCaptureSource.Margin = new System.Windows.Forms.Padding(4);
			this.lbCaptureSource.Name = "lbCaptureSource";
			this.lbCaptureSource.Size = new System.Drawing.Size(109, 22);
			this.lbCaptureSource.TabIndex = 21;
			this.lbCaptureSource.Tag = "LB_CAPTURE_SOURCE";
			this.lbCaptureSource.Text = "Capture Source:";
			// 
			// comboVideoFormat
			// 
			this.comboVideoFormat.AutoAdjustDropWidth = false;
			this.comboVideoFormat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.comboVideoFormat.CheckBoxMode = false;
			this.comboVideoFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboVideoFormat.ForeColor = System.Drawing.Color.White;
			this.comboVideoFormat.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.comboVideoFormat.Highlighted = false;
			this.comboVideoFormat.ImageList = null;
			this.comboVideoFormat.Location = new System.Drawing.Point(112, 30);
			this.comboVideoFormat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboVideoFormat.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboVideoFormat.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboVideoFormat.Name = "comboVideoFormat";
			this.comboVideoFormat.NoneString = "None";
			this.comboVideoFormat.SelectedIndex = -1;
			this.comboVideoFormat.Size = new System.Drawing.Size(154, 24);
			this.comboVideoFormat.TabIndex = 23;
			this.comboVideoFormat.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboVideoFormat.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboVideoFormat_SelectedIndexChanged);
			// 
			// VideoSourceSelectorAnalog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.comboVideoFormat);
			this.Controls.Add(this.comboVideoSource);
			this.Controls.Add(this.BtnAdjust);
			this.Controls.Add(this.lbVideoFormat);
			this.Controls.Add(this.lbCaptureSource);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "VideoSourceSelectorAnalog";
			this.Size = new System.Drawing.Size(373, 75);
			this.Load += new System.EventHandler(this.VideoSourceSelectorAnalog_Load);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
