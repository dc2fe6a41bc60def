namespace GalraRo
{
    partial class VstRadioButtonV01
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.check1 = new GalraRo.VstCheckBoxV01();
            this.SuspendLayout();
            // 
            // check1
            // 
            this.check1.Alignment = (int)System.Windows.Forms.HorizontalAlignment.Left;
            this.check1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.check1.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.check1.Checked = true;
            this.check1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check1.Highlighted = false;
            this.check1.Location = new System.Drawing.Point(0, 0);
            this.check1.MaximumSize = new System.Drawing.Size(9999, 22);
            this.check1.MinimumSize = new System.Drawing.Size(11, 22);
            this.check1.Name = "check1";
            this.check1.RadioButtonMode = true;
            this.check1.Size = new System.Drawing.Size(124, 22);
            this.check1.TabIndex = 22;
            this.check1.Text = "Radio";
            this.check1.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.check1_CheckedChanged);
            // 
            // VstRadioButtonV01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.check1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VstRadioButtonV01";
            this.Size = new System.Drawing.Size(312, 22);
            this.Load += new System.EventHandler(this.VstRadioButtonV01_Load);
            this.Resize += new System.EventHandler(this.VstRadioButtonV01_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private VstCheckBoxV01 check1;
    }
}
