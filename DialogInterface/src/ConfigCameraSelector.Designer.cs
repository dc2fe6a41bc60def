namespace DialogInterface
{
    partial class ConfigCameraSelector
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
            this.btnAdvanced = new GalraRo.VstButtonV03();
            this.btnSystem = new GalraRo.VstButtonV03();
            this.cameraSelector1 = new GalraRo.CameraSelector();
            this.headerBeam1 = new DialogInterface.HeaderBeam();
            this.SuspendLayout();
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnAdvanced.CustomInt1 = 0;
            this.btnAdvanced.CustomInt2 = 0;
            this.btnAdvanced.CustomInt3 = 0;
            this.btnAdvanced.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvanced.FontUseCustom = false;
            this.btnAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAdvanced.Location = new System.Drawing.Point(444, 52);
            this.btnAdvanced.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(37, 34);
            this.btnAdvanced.TabIndex = 2;
            this.btnAdvanced.Tag = "";
            this.btnAdvanced.Text = "...";
            this.btnAdvanced.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAdvanced.Visible = false;
            this.btnAdvanced.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.btnAdvanced_ButtonClick);
            // 
            // btnSystem
            // 
            this.btnSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnSystem.CustomInt1 = 0;
            this.btnSystem.CustomInt2 = 0;
            this.btnSystem.CustomInt3 = 0;
            this.btnSystem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSystem.FontUseCustom = false;
            this.btnSystem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSystem.Location = new System.Drawing.Point(15, 52);
            this.btnSystem.Margin = new System.Windows.Forms.Padding(2);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.PushMode = true;
            this.btnSystem.Size = new System.Drawing.Size(87, 34);
            this.btnSystem.TabIndex = 0;
            this.btnSystem.Tag = "BTN_SYSTEM";
            this.btnSystem.Text = "System";
            this.btnSystem.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSystem.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.btnSystem_ButtonClick);
            // 
            // cameraSelector1
            // 
            this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.cameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraSelector1.Location = new System.Drawing.Point(15, 52);
            this.cameraSelector1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraSelector1.Name = "cameraSelector1";
            this.cameraSelector1.Size = new System.Drawing.Size(466, 39);
            this.cameraSelector1.TabIndex = 1;
            this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
            // 
            // headerBeam1
            // 
            this.headerBeam1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerBeam1.Location = new System.Drawing.Point(0, 0);
            this.headerBeam1.Name = "headerBeam1";
            this.headerBeam1.Size = new System.Drawing.Size(621, 104);
            this.headerBeam1.TabIndex = 1;
            this.headerBeam1.TabStop = false;
            this.headerBeam1.Text = "headerBeam1";
            this.headerBeam1.TitleVisible = true;
            this.headerBeam1.VideoVisible = true;
            // 
            // ConfigCameraSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.btnSystem);
            this.Controls.Add(this.cameraSelector1);
            this.Controls.Add(this.headerBeam1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigCameraSelector";
            this.Size = new System.Drawing.Size(624, 201);
            this.Load += new System.EventHandler(this.ConfigCameraSelector_Load);
            this.VisibleChanged += new System.EventHandler(this.ConfigCameraSelector_VisibleChanged);
            this.Resize += new System.EventHandler(this.ConfigCameraSelector_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.CameraSelector cameraSelector1;
        private HeaderBeam headerBeam1;
        private GalraRo.VstButtonV03 btnSystem;
        private GalraRo.VstButtonV03 btnAdvanced;

    }
}
