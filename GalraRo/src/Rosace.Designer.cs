namespace GalraRo
{
    partial class Rosace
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rosace));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ptznone.bmp");
            this.imageList1.Images.SetKeyName(1, "ptzdisabled.bmp");
            this.imageList1.Images.SetKeyName(2, "ptzup.bmp");
            this.imageList1.Images.SetKeyName(3, "ptzupright.bmp");
            this.imageList1.Images.SetKeyName(4, "ptzright.bmp");
            this.imageList1.Images.SetKeyName(5, "ptzdownright.bmp");
            this.imageList1.Images.SetKeyName(6, "ptzdown.bmp");
            this.imageList1.Images.SetKeyName(7, "ptzdownleft.bmp");
            this.imageList1.Images.SetKeyName(8, "ptzleft.bmp");
            this.imageList1.Images.SetKeyName(9, "ptzupleft.bmp");
            this.imageList1.Images.SetKeyName(10, "ptzzoomin.bmp");
            this.imageList1.Images.SetKeyName(11, "ptzzoomout.bmp");
            // 
            // Rosace
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(128, 176);
            this.MinimumSize = new System.Drawing.Size(128, 176);
            this.Name = "Rosace";
            this.Size = new System.Drawing.Size(128, 176);
            this.Load += new System.EventHandler(this.Rosace_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Rosace_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Rosace_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.Rosace_EnabledChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
    }
}
