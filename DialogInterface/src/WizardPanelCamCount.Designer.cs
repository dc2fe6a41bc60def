namespace DialogInterface
{
    partial class WizardPanelCamCount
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.lbFixed = new GalraRo.VstLabelV02(this.components);
            this.comboPtz = new GalraRo.DorrezoComboBoxV03();
            this.lbPtz = new GalraRo.VstLabelV02(this.components);
            this.comboFixed = new GalraRo.DorrezoComboBoxV03();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(9, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(213, 20);
            this.lbTitle.TabIndex = 73;
            this.lbTitle.Tag = "LB_CAMERA_COUNT_TITLE";
            this.lbTitle.Text = "Camera Count";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntro.ForeColor = System.Drawing.Color.White;
            this.lbIntro.Location = new System.Drawing.Point(34, 55);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(428, 20);
            this.lbIntro.TabIndex = 71;
            this.lbIntro.Tag = "LB_CAMERA_COUNT_INTRO";
            this.lbIntro.Text = "Enter the number of cameras that will be configured.";
            // 
            // lbFixed
            // 
            this.lbFixed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbFixed.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFixed.ForeColor = System.Drawing.Color.White;
            this.lbFixed.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbFixed.Highlighted = false;
            this.lbFixed.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbFixed.HotTracked = false;
            this.lbFixed.Location = new System.Drawing.Point(34, 121);
            this.lbFixed.Margin = new System.Windows.Forms.Padding(4);
            this.lbFixed.Name = "lbFixed";
            this.lbFixed.Size = new System.Drawing.Size(178, 22);
            this.lbFixed.TabIndex = 76;
            this.lbFixed.Tag = "LB_NB_FIXED_CAM";
            this.lbFixed.Text = "Number of Fixed Cameras";
            // 
            // comboPtz
            // 
            this.comboPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboPtz.CheckBoxMode = false;
            this.comboPtz.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPtz.ForeColor = System.Drawing.Color.White;
            this.comboPtz.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboPtz.Highlighted = false;
            this.comboPtz.ImageList = null;
            this.comboPtz.Location = new System.Drawing.Point(223, 88);
            this.comboPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPtz.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtz.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPtz.Name = "comboPtz";
            this.comboPtz.NoneString = "None";
            this.comboPtz.SelectedIndex = -1;
            this.comboPtz.Size = new System.Drawing.Size(78, 24);
            this.comboPtz.TabIndex = 75;
            this.comboPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPtz.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPtz_SelectedIndexChanged);
            // 
            // lbPtz
            // 
            this.lbPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPtz.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtz.ForeColor = System.Drawing.Color.White;
            this.lbPtz.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPtz.Highlighted = false;
            this.lbPtz.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPtz.HotTracked = false;
            this.lbPtz.Location = new System.Drawing.Point(34, 91);
            this.lbPtz.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtz.Name = "lbPtz";
            this.lbPtz.Size = new System.Drawing.Size(178, 22);
            this.lbPtz.TabIndex = 74;
            this.lbPtz.Tag = "LB_NB_PTZ_CAM";
            this.lbPtz.Text = "Number of PTZ Cameras";
            // 
            // comboFixed
            // 
            this.comboFixed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboFixed.CheckBoxMode = false;
            this.comboFixed.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboFixed.ForeColor = System.Drawing.Color.White;
            this.comboFixed.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboFixed.Highlighted = false;
            this.comboFixed.ImageList = null;
            this.comboFixed.Location = new System.Drawing.Point(223, 118);
            this.comboFixed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboFixed.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboFixed.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboFixed.Name = "comboFixed";
            this.comboFixed.NoneString = "None";
            this.comboFixed.SelectedIndex = -1;
            this.comboFixed.Size = new System.Drawing.Size(78, 24);
            this.comboFixed.TabIndex = 77;
            this.comboFixed.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboFixed.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboFixed_SelectedIndexChanged);
            // 
            // WizardPanelCamCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.comboFixed);
            this.Controls.Add(this.lbFixed);
            this.Controls.Add(this.comboPtz);
            this.Controls.Add(this.lbPtz);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbIntro);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WizardPanelCamCount";
            this.Size = new System.Drawing.Size(595, 187);
            this.Load += new System.EventHandler(this.WizardPanelCamCount_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
        private GalraRo.VstLabelV02 lbFixed;
        private GalraRo.DorrezoComboBoxV03 comboPtz;
        private GalraRo.VstLabelV02 lbPtz;
        private GalraRo.DorrezoComboBoxV03 comboFixed;
    }
}
