namespace DialogInterface {
	partial class WizardPanelCamera {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.comboCameraType = new GalraRo.DorrezoComboBoxV03();
			this.lbCameraType = new GalraRo.VstLabelV02(this.components);
			this.lbCameraName = new GalraRo.VstLabelV02(this.components);
			this.lbTitleVideo = new System.Windows.Forms.Label();
			this.lbIntro = new System.Windows.Forms.Label();
			this.cameraSelector1 = new GalraRo.CameraSelector();
            this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
            this.tbCameraName = new GalraRo.VstTextBoxV01();
            this.panelCamera = new System.Windows.Forms.Panel();
            this.lbTitlePtz = new System.Windows.Forms.Label();
            this.panelNoPtz = new System.Windows.Forms.Panel();
            this.lbNoPtz = new System.Windows.Forms.Label();
            this.comboSpacing2 = new GalraRo.DorrezoComboBoxV03();
            this.comboSpacing1 = new GalraRo.DorrezoComboBoxV03();
            this.panelAlignTop = new System.Windows.Forms.Panel();
            this.commSettingsSelector1 = new CommSettingsSelector();
            this.camSettingsSelector1 = new CamSettingsSelector();
            this.DualComboTrackingType = new VstDualComboBox();
            this.panelCamera.SuspendLayout();
            this.panelNoPtz.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboCameraType
            // 
            this.comboCameraType.AllString = "All";
            this.comboCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboCameraType.CheckBoxMode = false;
            this.comboCameraType.CheckBoxModeRaiseEvent = false;
            this.comboCameraType.CheckBoxShowAll = false;
            this.comboCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboCameraType.ForeColor = System.Drawing.Color.White;
            this.comboCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboCameraType.Highlighted = false;
            this.comboCameraType.ImageList = null;
            this.comboCameraType.Location = new System.Drawing.Point(109, 0);
            this.comboCameraType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboCameraType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboCameraType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboCameraType.Name = "comboCameraType";
            this.comboCameraType.NoneString = "None";
            this.comboCameraType.SelectedIndex = -1;
            this.comboCameraType.Size = new System.Drawing.Size(245, 24);
            this.comboCameraType.TabIndex = 1;
            this.comboCameraType.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboCameraType.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboCameraType_SelectedIndexChanged);
            // 
            // lbCameraType
            // 
            this.lbCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCameraType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCameraType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraType.ForeColor = System.Drawing.Color.White;
            this.lbCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCameraType.Highlighted = false;
            this.lbCameraType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCameraType.HotTracked = false;
            this.lbCameraType.Location = new System.Drawing.Point(-3, 3);
            this.lbCameraType.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraType.Name = "lbCameraType";
            this.lbCameraType.Size = new System.Drawing.Size(112, 22);
            this.lbCameraType.TabIndex = 82;
            this.lbCameraType.Tag = "LB_CAMERA_TYPE";
            this.lbCameraType.Text = "Camera Type:";
            // 
            // lbCameraName
            // 
            this.lbCameraName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbCameraName.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraName.ForeColor = System.Drawing.Color.White;
            this.lbCameraName.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCameraName.Highlighted = false;
            this.lbCameraName.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCameraName.HotTracked = false;
            this.lbCameraName.Location = new System.Drawing.Point(-3, 63);
            this.lbCameraName.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraName.Name = "lbCameraName";
            this.lbCameraName.Size = new System.Drawing.Size(112, 22);
            this.lbCameraName.TabIndex = 80;
            this.lbCameraName.Tag = "LB_CAMERA_NAME";
            this.lbCameraName.Text = "Camera Name:";
            // 
            // lbTitleVideo
            // 
            this.lbTitleVideo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitleVideo.ForeColor = System.Drawing.Color.White;
            this.lbTitleVideo.Location = new System.Drawing.Point(9, 12);
            this.lbTitleVideo.Name = "lbTitleVideo";
            this.lbTitleVideo.Size = new System.Drawing.Size(299, 20);
            this.lbTitleVideo.TabIndex = 79;
            this.lbTitleVideo.Tag = "LB_VIDEO_CONFIG_TITLE";
            this.lbTitleVideo.Text = "Video Configuration";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntro.ForeColor = System.Drawing.Color.White;
            this.lbIntro.Location = new System.Drawing.Point(34, 46);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(428, 20);
            this.lbIntro.TabIndex = 78;
            this.lbIntro.Tag = "LB_CAMERA_CONFIG_INTRO";
            this.lbIntro.Text = "Please configure every camera below:";
            // 
            // cameraSelector1
            // 
            this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraSelector1.Location = new System.Drawing.Point(37, 71);
            this.cameraSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraSelector1.Name = "cameraSelector1";
            this.cameraSelector1.Size = new System.Drawing.Size(882, 39);
            this.cameraSelector1.TabIndex = 0;
            this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
            // 
            // lbLicenseType
            // 
            this.lbLicenseType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbLicenseType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLicenseType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLicenseType.ForeColor = System.Drawing.Color.White;
            this.lbLicenseType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLicenseType.Highlighted = false;
            this.lbLicenseType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLicenseType.HotTracked = false;
            this.lbLicenseType.Location = new System.Drawing.Point(-3, 33);
            this.lbLicenseType.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicenseType.Name = "lbLicenseType";
            this.lbLicenseType.Size = new System.Drawing.Size(112, 22);
            this.lbLicenseType.TabIndex = 85;
            this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
            this.lbLicenseType.Text = "License Type:";
            // 
            // tbCameraName
            // 
            this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbCameraName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbCameraName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCameraName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.tbCameraName.Location = new System.Drawing.Point(109, 60);
            this.tbCameraName.Margin = new System.Windows.Forms.Padding(6);
            this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbCameraName.MaxLength = 254;
            this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbCameraName.Name = "tbCameraName";
            this.tbCameraName.Padding = new System.Windows.Forms.Padding(6);
            this.tbCameraName.PasswordChar = '\0';
            this.tbCameraName.ReadOnly = false;
            this.tbCameraName.Size = new System.Drawing.Size(244, 23);
            this.tbCameraName.TabIndex = 0;
            this.tbCameraName.Text = "Camera";
            this.tbCameraName.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // panelCamera
            // 
            this.panelCamera.Controls.Add(this.tbCameraName);
            this.panelCamera.Controls.Add(this.lbCameraName);
            this.panelCamera.Controls.Add(this.lbCameraType);
            this.panelCamera.Controls.Add(this.comboCameraType);
            this.panelCamera.Controls.Add(this.DualComboTrackingType);
            this.panelCamera.Controls.Add(this.lbLicenseType);
            this.panelCamera.Location = new System.Drawing.Point(37, 110);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(359, 89);
            this.panelCamera.TabIndex = 1;
            // 
            // lbTitlePtz
            // 
            this.lbTitlePtz.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitlePtz.ForeColor = System.Drawing.Color.White;
            this.lbTitlePtz.Location = new System.Drawing.Point(457, 12);
            this.lbTitlePtz.Name = "lbTitlePtz";
            this.lbTitlePtz.Size = new System.Drawing.Size(299, 20);
            this.lbTitlePtz.TabIndex = 95;
            this.lbTitlePtz.Tag = "LB_PTZ_CONFIG_TITLE";
            this.lbTitlePtz.Text = "PTZ Configuration";
            // 
            // panelNoPtz
            // 
            this.panelNoPtz.Controls.Add(this.lbNoPtz);
            this.panelNoPtz.Location = new System.Drawing.Point(461, 271);
            this.panelNoPtz.Name = "panelNoPtz";
            this.panelNoPtz.Size = new System.Drawing.Size(316, 100);
            this.panelNoPtz.TabIndex = 96;
            // 
            // lbNoPtz
            // 
            this.lbNoPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoPtz.ForeColor = System.Drawing.Color.White;
            this.lbNoPtz.Location = new System.Drawing.Point(0, 3);
            this.lbNoPtz.Name = "lbNoPtz";
            this.lbNoPtz.Size = new System.Drawing.Size(305, 60);
            this.lbNoPtz.TabIndex = 79;
            this.lbNoPtz.Tag = "LB_NOT_PTZ";
            this.lbNoPtz.Text = "This is not a PTZ camera. Please select a PTZ camera to configure.";
            // 
            // comboSpacing2
            // 
            this.comboSpacing2.AllString = "All";
            this.comboSpacing2.AutoAdjustDropWidth = false;
            this.comboSpacing2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboSpacing2.CheckBoxMode = false;
            this.comboSpacing2.CheckBoxModeRaiseEvent = false;
            this.comboSpacing2.CheckBoxShowAll = false;
            this.comboSpacing2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing2.ForeColor = System.Drawing.Color.White;
            this.comboSpacing2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboSpacing2.Highlighted = false;
            this.comboSpacing2.ImageList = null;
            this.comboSpacing2.Location = new System.Drawing.Point(1119, 158);
            this.comboSpacing2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing2.Name = "comboSpacing2";
            this.comboSpacing2.NoneString = "None";
            this.comboSpacing2.SelectedIndex = -1;
            this.comboSpacing2.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing2.TabIndex = 100;
            this.comboSpacing2.TabStop = false;
            this.comboSpacing2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboSpacing1
            // 
            this.comboSpacing1.AllString = "All";
            this.comboSpacing1.AutoAdjustDropWidth = false;
            this.comboSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboSpacing1.CheckBoxMode = false;
            this.comboSpacing1.CheckBoxModeRaiseEvent = false;
            this.comboSpacing1.CheckBoxShowAll = false;
            this.comboSpacing1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing1.ForeColor = System.Drawing.Color.White;
            this.comboSpacing1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboSpacing1.Highlighted = false;
            this.comboSpacing1.ImageList = null;
            this.comboSpacing1.Location = new System.Drawing.Point(1119, 128);
            this.comboSpacing1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing1.Name = "comboSpacing1";
            this.comboSpacing1.NoneString = "None";
            this.comboSpacing1.SelectedIndex = -1;
            this.comboSpacing1.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing1.TabIndex = 99;
            this.comboSpacing1.TabStop = false;
            this.comboSpacing1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // panelAlignTop
            // 
            this.panelAlignTop.Location = new System.Drawing.Point(447, 110);
            this.panelAlignTop.Name = "panelAlignTop";
            this.panelAlignTop.Size = new System.Drawing.Size(97, 25);
            this.panelAlignTop.TabIndex = 101;
            // 
            // commSettingsSelector1
            // 
            this.commSettingsSelector1.BaudRate = 4;
            this.commSettingsSelector1.CameraID = 1;
            this.commSettingsSelector1.ConnectionType = 2;
            this.commSettingsSelector1.DataBits = 3;
            this.commSettingsSelector1.EmbeddedMode = true;
            this.commSettingsSelector1.FlowControl = 2;
            this.commSettingsSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.commSettingsSelector1.Location = new System.Drawing.Point(34, 401);
            this.commSettingsSelector1.Name = "commSettingsSelector1";
            this.commSettingsSelector1.NetworkAddress = "192.168.1.25";
            this.commSettingsSelector1.NetworkDataPort = 4000;
            this.commSettingsSelector1.NetworkPassword = "root";
            this.commSettingsSelector1.NetworkPort = 80;
            this.commSettingsSelector1.NetworkUsername = "root";
            this.commSettingsSelector1.Parity = 2;
            this.commSettingsSelector1.Port = 0;
            this.commSettingsSelector1.PtzCamera = true;
            this.commSettingsSelector1.RtspSubUrl = "127.0.0.1";
            this.commSettingsSelector1.RtspUrl = "127.0.0.1";
            this.commSettingsSelector1.RtspUseSubStream = false;
            this.commSettingsSelector1.Size = new System.Drawing.Size(366, 244);
            this.commSettingsSelector1.StopBits = 0;
            this.commSettingsSelector1.TabIndex = 98;
            this.commSettingsSelector1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.commSettingsSelector1_VideoSourceChanged);
            this.commSettingsSelector1.CommSettingsChanged += new System.EventHandler(this.commSettingsSelector1_CommSettingsChanged);
            this.commSettingsSelector1.ButtonConnectCamera += new System.EventHandler(this.commSettingsSelector1_ButtonConnectCamera);
            // 
            // camSettingsSelector1
            // 
            this.camSettingsSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.camSettingsSelector1.Location = new System.Drawing.Point(34, 238);
            this.camSettingsSelector1.Name = "camSettingsSelector1";
            this.camSettingsSelector1.PtzCamera = true;
            this.camSettingsSelector1.Size = new System.Drawing.Size(362, 152);
            this.camSettingsSelector1.TabIndex = 97;
            this.camSettingsSelector1.SelectionChanged += new System.EventHandler(this.camSettingsSelector1_SelectionChanged);
            // 
            // DualComboTrackingType
            // 
            this.DualComboTrackingType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DualComboTrackingType.Location = new System.Drawing.Point(109, 30);
            this.DualComboTrackingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DualComboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DualComboTrackingType.Name = "DualComboTrackingType";
            this.DualComboTrackingType.SelectedIndexCur = -1;
            this.DualComboTrackingType.Size = new System.Drawing.Size(245, 24);
            this.DualComboTrackingType.TabIndex = 2;
            this.DualComboTrackingType.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.DualComboTrackingType_SelectedIndexChanged);
            // 
            // WizardPanelCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelNoPtz);
            this.Controls.Add(this.panelAlignTop);
            this.Controls.Add(this.comboSpacing2);
            this.Controls.Add(this.comboSpacing1);
            this.Controls.Add(this.commSettingsSelector1);
            this.Controls.Add(this.camSettingsSelector1);
            this.Controls.Add(this.lbTitlePtz);
            this.Controls.Add(this.panelCamera);
            this.Controls.Add(this.cameraSelector1);
            this.Controls.Add(this.lbTitleVideo);
            this.Controls.Add(this.lbIntro);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WizardPanelCamera";
            this.Size = new System.Drawing.Size(1169, 619);
            this.Load += new System.EventHandler(this.WizardPanelCamera_Load);
            this.VisibleChanged += new System.EventHandler(this.WizardPanelCamera_VisibleChanged);
            this.panelCamera.ResumeLayout(false);
            this.panelNoPtz.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion

        private GalraRo.DorrezoComboBoxV03 comboCameraType;
		private GalraRo.VstLabelV02 lbCameraType;
		private GalraRo.VstLabelV02 lbCameraName;
		private System.Windows.Forms.Label lbTitleVideo;
		private System.Windows.Forms.Label lbIntro;
		private GalraRo.CameraSelector cameraSelector1;
        private GalraRo.VstLabelV02 lbLicenseType;
        private GalraRo.VstTextBoxV01 tbCameraName;
        private VstDualComboBox DualComboTrackingType;
        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.Label lbTitlePtz;
        private System.Windows.Forms.Panel panelNoPtz;
        private System.Windows.Forms.Label lbNoPtz;
        private CamSettingsSelector camSettingsSelector1;
        private CommSettingsSelector commSettingsSelector1;
        private GalraRo.DorrezoComboBoxV03 comboSpacing2;
        private GalraRo.DorrezoComboBoxV03 comboSpacing1;
        private System.Windows.Forms.Panel panelAlignTop;
	}
}
