using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
	/// <summary>
	/// The PTZ and bullseye sections of the side panel: camera list (playback-less mini mode
	/// only), GalraRo's PtzControl (rosace, or bullseye with zoom slider), preset list with its
	/// call button and the manual-mode button.
	/// </summary>
	public class MainPanelPtz : UserControl
	{
		private System.ComponentModel.IContainer components;
		private DorrezoComboBoxV03 cbCamera;
		private PtzControl ptzControl1;
		private VstLabelV02 lbPreset;
		private DorrezoComboBoxV03 cbPreset;
		private VstButtonV03 BtnCallPreset;
		private VstButtonV03 BtnManual;

		public event SimpleEventHandler PtzAbsolutePositionning;	protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) { if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e); }
		public event SimpleEventHandler ZoomSliderChanged;			protected virtual void OnZoomSliderChanged(SimpleEventArgs e) { if (ZoomSliderChanged != null) ZoomSliderChanged(this, e); }
		public event SimpleEventHandler ButtonManual;				protected virtual void OnButtonManual(SimpleEventArgs e) { if (ButtonManual != null) ButtonManual(this, e); }
		public event SimpleEventHandler ButtonCallPreset;			protected virtual void OnButtonCallPreset(SimpleEventArgs e) { if (ButtonCallPreset != null) ButtonCallPreset(this, e); }
		public event SimpleEventHandler PtzStart;					protected virtual void OnPtzStart(SimpleEventArgs e) { if (PtzStart != null) PtzStart(this, e); }
		public event EventHandler PtzStop;							protected virtual void OnPtzStop(EventArgs e) { if (PtzStop != null) PtzStop(this, e); }
		public event SimpleEventHandler ComboCameraChanged;			protected virtual void OnComboCameraChanged(SimpleEventArgs e) { if (ComboCameraChanged != null) ComboCameraChanged(this, e); }

		private bool m_bCameraListVisible = true;
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public MainPanelPtz()
		{
			InitializeComponent();
		}

		private void MainPanelPtz_Load(object sender, EventArgs e)
		{
			PositionControls();
		}

		/// <summary>
		/// Without the camera list the PTZ control moves up to its place.
		/// </summary>
		private void PositionControls()
		{
			cbCamera.Visible = m_bCameraListVisible;
			ptzControl1.Top = m_bCameraListVisible ? (cbCamera.Bottom + 6) : 0;
		}

		public bool CameraListVisible
		{
			get { return m_bCameraListVisible; }
			set { m_bCameraListVisible = value; PositionControls(); }
		}

		public bool PtzBullseyeMode
		{
			get { return ptzControl1.BullseyeMode; }
			set { ptzControl1.BullseyeMode = value; }
		}

		public int ZoomLevel
		{
			get { return ptzControl1.ZoomLevel; }
			set { ptzControl1.ZoomLevel = value; }
		}

		public void SetAbsolutePanTilt(int nPan, int nTilt)
		{
			ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
		}

		public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
		{
			ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
		}

		public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
		{
			ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
		}

		public void PresetListClear()
		{
			cbPreset.Clear();
		}

		public void PresetListAdd(string sPresetName)
		{
			cbPreset.AddString(sPresetName);
		}

		public int SelectedPreset
		{
			get { return cbPreset.SelectedIndex; }
			set { cbPreset.SelectedIndex = value; }
		}

		public bool PresetListEnabled
		{
			get { return cbPreset.Enabled; }
			set { cbPreset.Enabled = value; BtnCallPreset.Enabled = value; lbPreset.Enabled = value; }
		}

		public void CameraListClear()
		{
			cbCamera.Clear();
		}

		public void CameraListAdd(string sCameraName)
		{
			cbCamera.AddString(sCameraName);
		}

		public int SelectedCamera
		{
			get { return cbCamera.SelectedIndex; }
			set { cbCamera.SelectedIndex = value; }
		}

		public bool ManualButtonPushed
		{
			get { return BtnManual.Pushed; }
			set { BtnManual.Pushed = value; }
		}

		public bool ManualButtonEnabled
		{
			get { return BtnManual.Enabled; }
			set { BtnManual.Enabled = value; }
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void ptzControl1_PtzStop(object sender, EventArgs e)
		{
			OnPtzStop(e);
		}

		/// <summary>
		/// The camera combo reports its row, which is the camera index.
		/// </summary>
		private void cbCamera_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			OnComboCameraChanged(new SimpleEventArgs(e.nParam1));
		}

		/// <summary>
		/// Nothing is called while no preset is selected.
		/// </summary>
		private void BtnCallPreset_ButtonClick(object sender, ButtonEventArgs e)
		{
			int nPreset = cbPreset.SelectedIndex;
			if (nPreset < 0)
				return;
			OnButtonCallPreset(new SimpleEventArgs(nPreset));
		}

		/// <summary>
		/// nParam1 is 1 when the button is now pushed (manual mode on), 0 otherwise.
		/// </summary>
		private void BtnManual_ButtonClick(object sender, ButtonEventArgs e)
		{
			OnButtonManual(new SimpleEventArgs(BtnManual.Pushed ? 1 : 0));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cbCamera = new GalraRo.DorrezoComboBoxV03();
			this.ptzControl1 = new GalraRo.PtzControl();
			this.lbPreset = new GalraRo.VstLabelV02(this.components);
			this.cbPreset = new GalraRo.DorrezoComboBoxV03();
			this.BtnCallPreset = new GalraRo.VstButtonV03();
			this.BtnManual = new GalraRo.VstButtonV03();
			this.SuspendLayout();
			// 
			// cbCamera
			// 
			this.cbCamera.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.cbCamera.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cbCamera.ForeColor = System.Drawing.Color.White;
			this.cbCamera.Location = new System.Drawing.Point(4, 4);
			this.cbCamera.Name = "cbCamera";
			this.cbCamera.Size = new System.Drawing.Size(204, 24);
			this.cbCamera.TabIndex = 0;
			this.cbCamera.SelectedIndexChanged += new SimpleEventHandler(this.cbCamera_SelectedIndexChanged);
			// 
			// ptzControl1
			// 
			this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.ptzControl1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.ptzControl1.Location = new System.Drawing.Point(0, 34);
			this.ptzControl1.Name = "ptzControl1";
			this.ptzControl1.Size = new System.Drawing.Size(212, 196);
			this.ptzControl1.TabIndex = 1;
			this.ptzControl1.PtzAbsolutePositionning += new SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
			this.ptzControl1.ZoomSliderChanged += new SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
			this.ptzControl1.PtzStart += new SimpleEventHandler(this.ptzControl1_PtzStart);
			this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
			// 
			// lbPreset
			// 
			this.lbPreset.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbPreset.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbPreset.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.lbPreset.ForeColor = System.Drawing.Color.White;
			this.lbPreset.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbPreset.Highlighted = false;
			this.lbPreset.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbPreset.HotTracked = false;
			this.lbPreset.Location = new System.Drawing.Point(4, 236);
			this.lbPreset.Name = "lbPreset";
			this.lbPreset.Size = new System.Drawing.Size(58, 19);
			this.lbPreset.TabIndex = 2;
			this.lbPreset.Tag = "LB_PRESET";
			this.lbPreset.Text = "Preset:";
			// 
			// cbPreset
			// 
			this.cbPreset.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.cbPreset.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.cbPreset.ForeColor = System.Drawing.Color.White;
			this.cbPreset.Location = new System.Drawing.Point(64, 234);
			this.cbPreset.Name = "cbPreset";
			this.cbPreset.Size = new System.Drawing.Size(96, 24);
			this.cbPreset.TabIndex = 3;
			// 
			// BtnCallPreset
			// 
			this.BtnCallPreset.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnCallPreset.CustomInt1 = 0;
			this.BtnCallPreset.CustomInt2 = 0;
			this.BtnCallPreset.CustomInt3 = 0;
			this.BtnCallPreset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCallPreset.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnCallPreset.Location = new System.Drawing.Point(164, 232);
			this.BtnCallPreset.Name = "BtnCallPreset";
			this.BtnCallPreset.Size = new System.Drawing.Size(44, 28);
			this.BtnCallPreset.TabIndex = 4;
			this.BtnCallPreset.Tag = "BTN_CALL_PRESET";
			this.BtnCallPreset.Text = "Go";
			this.BtnCallPreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnCallPreset.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCallPreset_ButtonClick);
			// 
			// BtnManual
			// 
			this.BtnManual.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
			this.BtnManual.CustomInt1 = 0;
			this.BtnManual.CustomInt2 = 0;
			this.BtnManual.CustomInt3 = 0;
			this.BtnManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnManual.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnManual.Location = new System.Drawing.Point(4, 266);
			this.BtnManual.Name = "BtnManual";
			this.BtnManual.PushMode = true;
			this.BtnManual.Unpushable = true;
			this.BtnManual.Size = new System.Drawing.Size(204, 32);
			this.BtnManual.TabIndex = 5;
			this.BtnManual.Tag = "BTN_MANUAL";
			this.BtnManual.Text = "Manual";
			this.BtnManual.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.BtnManual.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnManual_ButtonClick);
			// 
			// MainPanelPtz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.BtnManual);
			this.Controls.Add(this.BtnCallPreset);
			this.Controls.Add(this.cbPreset);
			this.Controls.Add(this.lbPreset);
			this.Controls.Add(this.ptzControl1);
			this.Controls.Add(this.cbCamera);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MainPanelPtz";
			this.Size = new System.Drawing.Size(212, 304);
			this.Load += new System.EventHandler(this.MainPanelPtz_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
