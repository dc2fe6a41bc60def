namespace GalraRo
{
    partial class CameraIcon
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraIcon));
            this.imageListAction = new System.Windows.Forms.ImageList(this.components);
            this.imageListWarning = new System.Windows.Forms.ImageList(this.components);
            this.imageListCamera = new System.Windows.Forms.ImageList(this.components);
            this.pbImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListAction
            // 
            this.imageListAction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAction.ImageStream")));
            this.imageListAction.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAction.Images.SetKeyName(0, "Motion1.ico");
            this.imageListAction.Images.SetKeyName(1, "Motion2.ico");
            // 
            // imageListWarning
            // 
            this.imageListWarning.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWarning.ImageStream")));
            this.imageListWarning.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWarning.Images.SetKeyName(0, "WarningIcon1.ico");
            this.imageListWarning.Images.SetKeyName(1, "WarningIcon2.ico");
            // 
            // imageListCamera
            // 
            this.imageListCamera.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCamera.ImageStream")));
            this.imageListCamera.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCamera.Images.SetKeyName(0, "IconPtz1.ico");
            this.imageListCamera.Images.SetKeyName(1, "IconPtz2.ico");
            this.imageListCamera.Images.SetKeyName(2, "IconFixed1.ico");
            this.imageListCamera.Images.SetKeyName(3, "IconFixed2.ico");
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(3, 16);
            this.pbImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(16, 16);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 14;
            this.pbImage.TabStop = false;
            this.pbImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDoubleClick);
            this.pbImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseClick);
            this.pbImage.MouseHover += new System.EventHandler(this.pbImage_MouseHover);
            // 
            // CameraIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbImage);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CameraIcon";
            this.Size = new System.Drawing.Size(355, 185);
            this.Load += new System.EventHandler(this.CameraIcon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList imageListAction;
        private System.Windows.Forms.ImageList imageListWarning;
        private System.Windows.Forms.ImageList imageListCamera;
        private System.Windows.Forms.PictureBox pbImage;
    }
}
