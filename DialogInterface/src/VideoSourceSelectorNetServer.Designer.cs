namespace DialogInterface
{
	partial class VideoSourceSelectorNetServer
	{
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lbVideoServer = new GalraRo.VstLabelV02(this.components);
            this.comboNetServerProtocol = new GalraRo.DorrezoComboBoxV03();
            this.videoSourceSelectorNetwork1 = new DialogInterface.VideoSourceSelectorNetwork();
            this.SuspendLayout();
            // 
            // lbVideoServer
            // 
            this.lbVideoServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbVideoServer.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVideoServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVideoServer.ForeColor = System.Drawing.Color.White;
            this.lbVideoServer.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVideoServer.Highlighted = false;
            this.lbVideoServer.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVideoServer.HotTracked = false;
            this.lbVideoServer.Location = new System.Drawing.Point(0, 3);
            this.lbVideoServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbVideoServer.Name = "lbVideoServer";
            this.lbVideoServer.Size = new System.Drawing.Size(109, 22);
            this.lbVideoServer.TabIndex = 25;
            this.lbVideoServer.Tag = "LB_VIDEO_SERVER";
            this.lbVideoServer.Text = "Video Server:";
            // 
            // comboNetServerProtocol
            // 
            this.comboNetServerProtocol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboNetServerProtocol.CheckBoxMode = false;
            this.comboNetServerProtocol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboNetServerProtocol.ForeColor = System.Drawing.Color.White;
            this.comboNetServerProtocol.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboNetServerProtocol.Highlighted = false;
            this.comboNetServerProtocol.ImageList = null;
            this.comboNetServerProtocol.Location = new System.Drawing.Point(112, 0);
            this.comboNetServerProtocol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboNetServerProtocol.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboNetServerProtocol.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboNetServerProtocol.Name = "comboNetServerProtocol";
            this.comboNetServerProtocol.NoneString = "None";
            this.comboNetServerProtocol.SelectedIndex = -1;
            this.comboNetServerProtocol.Size = new System.Drawing.Size(245, 24);
            this.comboNetServerProtocol.TabIndex = 24;
            this.comboNetServerProtocol.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboNetServerProtocol.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboNetServerProtocol_SelectedIndexChanged);
            // 
            // videoSourceSelectorNetwork1
            // 
            this.videoSourceSelectorNetwork1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoSourceSelectorNetwork1.Location = new System.Drawing.Point(0, 30);
            this.videoSourceSelectorNetwork1.Name = "videoSourceSelectorNetwork1";
            this.videoSourceSelectorNetwork1.Size = new System.Drawing.Size(361, 64);
            this.videoSourceSelectorNetwork1.TabIndex = 30;
            this.videoSourceSelectorNetwork1.VideoSourceChanged += new VstPublicDelegates.SimpleEventHandler(this.videoSourceSelectorNetwork1_VideoSourceChanged);
            // 
            // VideoSourceSelectorNetServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.videoSourceSelectorNetwork1);
            this.Controls.Add(this.lbVideoServer);
            this.Controls.Add(this.comboNetServerProtocol);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "VideoSourceSelectorNetServer";
            this.Size = new System.Drawing.Size(364, 119);
            this.Load += new System.EventHandler(this.VideoSourceSelectorNetServer_Load);
            this.ResumeLayout(false);

        }

		#endregion
		private GalraRo.VstLabelV02 lbVideoServer;
		private GalraRo.DorrezoComboBoxV03 comboNetServerProtocol;
		private VideoSourceSelectorNetwork videoSourceSelectorNetwork1;
	}
}
