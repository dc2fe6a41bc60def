namespace GalraRo
{
    partial class VstComboBoxDropV03
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.HScroll1 = new VstScrollbarV01();
            this.VScroll1 = new VstScrollbarV01();
            this.SuspendLayout();
            // 
            // HScroll1
            // 
            this.HScroll1.AutoLargeChange = true;
            this.HScroll1.AutoViewPort = true;
            this.HScroll1.BackColor = System.Drawing.Color.Red;
            this.HScroll1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HScroll1.LargeChange = 10;
            this.HScroll1.Location = new System.Drawing.Point(45, 58);
            this.HScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HScroll1.Maximum = 4;
            this.HScroll1.MaximumSize = new System.Drawing.Size(9999, 19);
            this.HScroll1.Minimum = 0;
            this.HScroll1.MinimumSize = new System.Drawing.Size(40, 19);
            this.HScroll1.Name = "HScroll1";
            this.HScroll1.Orientation = ScrollBarOrientation.Horizontal;
            this.HScroll1.Size = new System.Drawing.Size(147, 19);
            this.HScroll1.TabIndex = 4;
            this.HScroll1.Value = 0;
            this.HScroll1.ViewPortMax = 5;
            this.HScroll1.Scroll += new VstPublicDelegates.SimpleEventHandler(this.HScroll1_Scroll);
            this.HScroll1.ScrollMouseLeave += new System.EventHandler(this.HScroll1_ScrollMouseLeave);
            // 
            // VScroll1
            // 
            this.VScroll1.AutoLargeChange = true;
            this.VScroll1.AutoViewPort = true;
            this.VScroll1.BackColor = System.Drawing.Color.Red;
            this.VScroll1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VScroll1.LargeChange = 10;
            this.VScroll1.Location = new System.Drawing.Point(220, 72);
            this.VScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VScroll1.Maximum = 4;
            this.VScroll1.MaximumSize = new System.Drawing.Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new System.Drawing.Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new System.Drawing.Size(19, 133);
            this.VScroll1.TabIndex = 3;
            this.VScroll1.Value = 0;
            this.VScroll1.ViewPortMax = 5;
            this.VScroll1.Scroll += new VstPublicDelegates.SimpleEventHandler(this.VScroll1_Scroll);
            this.VScroll1.ScrollMouseLeave += new System.EventHandler(this.VScroll1_ScrollMouseLeave);

            // 
            // VstComboBoxDropV03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.HScroll1);
            this.Controls.Add(this.VScroll1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VstComboBoxDropV03";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "VstComboBoxDropV03";
            this.Deactivate += new System.EventHandler(this.VstComboBoxDropV03_Deactivate);
            this.Load += new System.EventHandler(this.VstComboBoxDropV03_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VstComboBoxDropV03_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VstComboBoxDropV03_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VstComboBoxDropV03_MouseDown);
            this.MouseEnter += new System.EventHandler(this.VstComboBoxDropV03_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.VstComboBoxDropV03_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VstComboBoxDropV03_MouseMove);
            this.Resize += new System.EventHandler(this.VstComboBoxDropV03_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private VstScrollbarV01 HScroll1;
        private VstScrollbarV01 VScroll1;
    }
}
