namespace DialogInterface
{
    partial class ComboPtzMode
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
            this.combo1 = new GalraRo.DorrezoComboBoxV03();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // combo1
            // 
            this.combo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.combo1.CheckBoxMode = false;
            this.combo1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combo1.ForeColor = System.Drawing.Color.White;
            this.combo1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.combo1.Highlighted = false;
            this.combo1.ImageList = null;
            this.combo1.Location = new System.Drawing.Point(0, 0);
            this.combo1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.combo1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.combo1.MinimumSize = new System.Drawing.Size(40, 24);
            this.combo1.Name = "combo1";
            this.combo1.NoneString = "None";
            this.combo1.SelectedIndex = -1;
            this.combo1.Size = new System.Drawing.Size(280, 24);
            this.combo1.TabIndex = 0;
            this.combo1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.combo1.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.combo1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.LightCoral;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 16);
            this.label1.TabIndex = 1;
            this.label1.Tag = "LB_UNSUPPORTED";
            this.label1.Text = "Unsupported";
            // 
            // ComboPtzMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ComboPtzMode";
            this.Size = new System.Drawing.Size(337, 134);
            this.Load += new System.EventHandler(this.ComboPtzMode_Load);
            this.Resize += new System.EventHandler(this.ComboPtzMode_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.DorrezoComboBoxV03 combo1;
        private System.Windows.Forms.Label label1;
    }
}
