namespace GalraRo
{
    partial class DorrezoGridCellV01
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
            // 
            // DorrezoGridCellV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Yellow;
            this.Name = "DorrezoGridCellV01";
            this.Size = new System.Drawing.Size(286, 173);
            this.Load += new System.EventHandler(this.DorrezoGridCellV01_Load);
            this.VisibleChanged += new System.EventHandler(this.DorrezoGridCellV01_VisibleChanged);
            this.Resize += new System.EventHandler(this.DorrezoGridCellV01_Resize);
            this.ForeColorChanged += new System.EventHandler(this.DorrezoGridCellV01_ForeColorChanged);
            this.ResumeLayout(false);

        }
    }
}
