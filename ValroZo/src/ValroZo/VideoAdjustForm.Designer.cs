namespace ValroZo
{
    partial class VideoAdjustForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    Cleanup();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                else
                {
                    Cleanup();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoAdjustDlg1 = new DialogInterface.VideoAdjustDlg();
            this.SuspendLayout();
            // 
            // videoAdjustDlg1
            // 
            this.videoAdjustDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.videoAdjustDlg1.Brightness = 50;
            this.videoAdjustDlg1.Contrast = 50;
            this.videoAdjustDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoAdjustDlg1.Location = new System.Drawing.Point(3, 3);
            this.videoAdjustDlg1.Name = "videoAdjustDlg1";
            this.videoAdjustDlg1.Saturation = 75;
            this.videoAdjustDlg1.Size = new System.Drawing.Size(710, 307);
            this.videoAdjustDlg1.TabIndex = 0;
            this.videoAdjustDlg1.ButtonCancel += new System.EventHandler(this.videoAdjustDlg1_ButtonCancel);
            this.videoAdjustDlg1.SaturationChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.videoAdjustDlg1_SaturationChanged);
            this.videoAdjustDlg1.ContrastChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.videoAdjustDlg1_ContrastChanged);
            this.videoAdjustDlg1.ButtonAccept += new System.EventHandler(this.videoAdjustDlg1_ButtonAccept);
            this.videoAdjustDlg1.BrightnessChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.videoAdjustDlg1_BrightnessChanged);
            this.videoAdjustDlg1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.videoAdjustDlg1_PatternChanged);
            this.videoAdjustDlg1.ButtonPattern += new System.EventHandler(this.videoAdjustDlg1_ButtonPattern);
            // 
            // VideoAdjustForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(715, 314);
            this.Controls.Add(this.videoAdjustDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoAdjustForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VideoAdjustForm";
            this.Load += new System.EventHandler(this.VideoAdjustForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoAdjustForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private DialogInterface.VideoAdjustDlg videoAdjustDlg1;
    }
}
