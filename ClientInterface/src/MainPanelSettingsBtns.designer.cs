namespace ClientInterface
{
    partial class MainPanelSettingsBtns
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
            this.BtnTemplate3 = new GalraRo.VstButtonV03();
            this.BtnTemplate2 = new GalraRo.VstButtonV03();
            this.BtnTemplate1 = new GalraRo.VstButtonV03();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // BtnTemplate3
            // 
            this.BtnTemplate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTemplate3.CustomInt1 = 0;
            this.BtnTemplate3.CustomInt2 = 0;
            this.BtnTemplate3.CustomInt3 = 0;
            this.BtnTemplate3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTemplate3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTemplate3.Location = new System.Drawing.Point(48, 44);
            this.BtnTemplate3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTemplate3.Name = "BtnTemplate3";
            this.BtnTemplate3.Size = new System.Drawing.Size(90, 38);
            this.BtnTemplate3.TabIndex = 18;
            this.BtnTemplate3.Tag = "BTN_CAMERA";
            this.BtnTemplate3.Text = "Cameras";
            this.BtnTemplate3.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // BtnTemplate2
            // 
            this.BtnTemplate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTemplate2.CustomInt1 = 0;
            this.BtnTemplate2.CustomInt2 = 0;
            this.BtnTemplate2.CustomInt3 = 0;
            this.BtnTemplate2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTemplate2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTemplate2.Location = new System.Drawing.Point(104, 0);
            this.BtnTemplate2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTemplate2.Name = "BtnTemplate2";
            this.BtnTemplate2.Size = new System.Drawing.Size(90, 38);
            this.BtnTemplate2.TabIndex = 17;
            this.BtnTemplate2.Tag = "BTN_RECORDING";
            this.BtnTemplate2.Text = "Recording";
            this.BtnTemplate2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // BtnTemplate1
            // 
            this.BtnTemplate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTemplate1.CustomInt1 = 0;
            this.BtnTemplate1.CustomInt2 = 0;
            this.BtnTemplate1.CustomInt3 = 0;
            this.BtnTemplate1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTemplate1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTemplate1.Location = new System.Drawing.Point(0, 0);
            this.BtnTemplate1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTemplate1.Name = "BtnTemplate1";
            this.BtnTemplate1.Size = new System.Drawing.Size(90, 38);
            this.BtnTemplate1.TabIndex = 16;
            this.BtnTemplate1.Tag = "BTN_SYSTEM";
            this.BtnTemplate1.Text = "System";
            this.BtnTemplate1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(218, 122);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(142, 320);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 20;
            this.panel2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 215);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(218, 99);
            this.panel3.TabIndex = 21;
            // 
            // MainPanelSettingsBtns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.BtnTemplate1);
            this.Controls.Add(this.BtnTemplate3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.BtnTemplate2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelSettingsBtns";
            this.Size = new System.Drawing.Size(369, 423);
            this.Load += new System.EventHandler(this.MainPanelSettingsBtns_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstButtonV03 BtnTemplate3;
        private GalraRo.VstButtonV03 BtnTemplate2;
        private GalraRo.VstButtonV03 BtnTemplate1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
