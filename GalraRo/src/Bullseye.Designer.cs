namespace GalraRo
{
    partial class Bullseye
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.HerePos = new System.Windows.Forms.PictureBox();
            this.pictureDisabled = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.HerePos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDisabled)).BeginInit();
            this.SuspendLayout();
            // 
            // HerePos
            // 
            this.HerePos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.HerePos.Location = new System.Drawing.Point(109, 12);
            this.HerePos.Name = "HerePos";
            this.HerePos.Size = new System.Drawing.Size(6, 6);
            this.HerePos.TabIndex = 0;
            this.HerePos.TabStop = false;
            // 
            // pictureDisabled
            // 
            this.pictureDisabled.Image = global::GalraRo.Properties.Resources.BullseyeDisabled;
            this.pictureDisabled.Location = new System.Drawing.Point(31, 42);
            this.pictureDisabled.Name = "pictureDisabled";
            this.pictureDisabled.Size = new System.Drawing.Size(137, 133);
            this.pictureDisabled.TabIndex = 1;
            this.pictureDisabled.TabStop = false;
            // 
            // Bullseye
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.BackgroundImage = global::GalraRo.Properties.Resources.Bullseye;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pictureDisabled);
            this.Controls.Add(this.HerePos);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(128, 126);
            this.MinimumSize = new System.Drawing.Size(128, 126);
            this.Name = "Bullseye";
            this.Size = new System.Drawing.Size(128, 126);
            this.Load += new System.EventHandler(this.Bullseye_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bullseye_MouseDown);
            this.EnabledChanged += new System.EventHandler(this.Bullseye_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.HerePos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDisabled)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox HerePos;
        private System.Windows.Forms.PictureBox pictureDisabled;
    }
}
