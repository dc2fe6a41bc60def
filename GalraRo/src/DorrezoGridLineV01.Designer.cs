namespace GalraRo
{
    partial class DorrezoGridLineV01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "DorrezoGridLineV01";
            this.Size = new System.Drawing.Size(419, 150);
            this.Load += new System.EventHandler(this.DorrezoGridLineV01_Load);
            this.MouseLeave += new System.EventHandler(this.DorrezoGridLineV01_MouseLeave);
            this.Resize += new System.EventHandler(this.DorrezoGridLineV01_Resize);
            this.ForeColorChanged += new System.EventHandler(this.DorrezoGridLineV01_ForeColorChanged);
            this.MouseEnter += new System.EventHandler(this.DorrezoGridLineV01_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
