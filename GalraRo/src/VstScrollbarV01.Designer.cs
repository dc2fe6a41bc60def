namespace GalraRo
{
    partial class VstScrollbarV01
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
            this.SuspendLayout();
            // 
            // VstScrollbarV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Red;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VstScrollbarV01";
            this.Size = new System.Drawing.Size(311, 250);
            this.Load += new System.EventHandler(this.VstScrollbarV01_Load);
            this.MouseEnter += new System.EventHandler(this.VstScrollbarV01_MouseEnter);
            this.Resize += new System.EventHandler(this.VstScrollbarV01_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
