namespace GalraRo {

    partial class VstGridV01 {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.TextBoxMeasure = new GalraRo.VstTextBoxV01();
            this.VScroll1 = new GalraRo.VstScrollbarV01();
            this.SuspendLayout();
            // 
            // TextBoxMeasure
            // 
            this.TextBoxMeasure.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.TextBoxMeasure.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextBoxMeasure.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.TextBoxMeasure.Location = new System.Drawing.Point(6, 6);
            this.TextBoxMeasure.Margin = new System.Windows.Forms.Padding(6);
            this.TextBoxMeasure.MaximumSize = new System.Drawing.Size(1000, 22);
            this.TextBoxMeasure.MaxLength = 254;
            this.TextBoxMeasure.MinimumSize = new System.Drawing.Size(10, 22);
            this.TextBoxMeasure.Name = "TextBoxMeasure";
            this.TextBoxMeasure.Padding = new System.Windows.Forms.Padding(6);
            this.TextBoxMeasure.PasswordChar = '\0';
            this.TextBoxMeasure.ReadOnly = false;
            this.TextBoxMeasure.Size = new System.Drawing.Size(175, 22);
            this.TextBoxMeasure.TabIndex = 27;
            this.TextBoxMeasure.TabStop = false;
            this.TextBoxMeasure.Text = "TextBoxMeasure";
            this.TextBoxMeasure.TextBoxFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // VScroll1
            // 
            this.VScroll1.BackColor = System.Drawing.Color.Red;
            this.VScroll1.Location = new System.Drawing.Point(300, 0);
            this.VScroll1.Maximum = 100;
            this.VScroll1.MaximumSize = new System.Drawing.Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new System.Drawing.Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = GalraRo.ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new System.Drawing.Size(19, 164);
            this.VScroll1.TabIndex = 2;
            this.VScroll1.TabStop = false;
            this.VScroll1.Value = 0;
            this.VScroll1.Scroll += new VstPublicDelegates.SimpleEventHandler(this.VScroll1_Scroll);
            // 
            // VstGridV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.TextBoxMeasure);
            this.Controls.Add(this.VScroll1);
            this.Name = "VstGridV01";
            this.Size = new System.Drawing.Size(489, 259);
            this.VisibleChanged += new System.EventHandler(this.VstGridV01_VisibleChanged);
            this.Load += new System.EventHandler(this.VstGridV01_Load);
            this.Resize += new System.EventHandler(this.VstGridV01_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private VstGridV01.NoFlickerPanel panel1;
        private VstScrollbarV01 VScroll1;
        private VstTextBoxV01 TextBoxMeasure;
    }
}
