namespace GalraRo
{
    partial class PtzControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PtzControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Slider1 = new GalraRo.VstSliderV01();
            this.bullseye1 = new GalraRo.Bullseye();
            this.rosace1 = new GalraRo.Rosace();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Slider1);
            this.panel1.Controls.Add(this.bullseye1);
            this.panel1.Controls.Add(this.rosace1);
            this.panel1.Location = new System.Drawing.Point(65, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 221);
            this.panel1.TabIndex = 4;
            // 
            // Slider1
            // 
            this.Slider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Slider1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Slider1.Location = new System.Drawing.Point(145, 128);
            this.Slider1.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.Slider1.MinimumSize = new System.Drawing.Size(18, 28);
            this.Slider1.Name = "Slider1";
            this.Slider1.ShowCaption = true;
            this.Slider1.ShowCaptionPercentSign = true;
            this.Slider1.Size = new System.Drawing.Size(124, 62);
            this.Slider1.TabIndex = 2;
            this.Slider1.Value = 50;
            this.Slider1.ValueChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.Slider1_ValueChanged);
            // 
            // bullseye1
            // 
            this.bullseye1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.bullseye1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bullseye1.BackgroundImage")));
            this.bullseye1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bullseye1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bullseye1.Location = new System.Drawing.Point(145, 0);
            this.bullseye1.MaximumSize = new System.Drawing.Size(128, 126);
            this.bullseye1.MinimumSize = new System.Drawing.Size(128, 126);
            this.bullseye1.Name = "bullseye1";
            this.bullseye1.Size = new System.Drawing.Size(128, 126);
            this.bullseye1.TabIndex = 1;
            this.bullseye1.TabStop = false;
            this.bullseye1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.bullseye1_PtzAbsolutePositionning);
            // 
            // rosace1
            // 
            this.rosace1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rosace1.BackgroundImage")));
            this.rosace1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rosace1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rosace1.Location = new System.Drawing.Point(0, 0);
            this.rosace1.Margin = new System.Windows.Forms.Padding(4);
            this.rosace1.MaximumSize = new System.Drawing.Size(128, 176);
            this.rosace1.MinimumSize = new System.Drawing.Size(128, 176);
            this.rosace1.Name = "rosace1";
            this.rosace1.Size = new System.Drawing.Size(128, 176);
            this.rosace1.TabIndex = 0;
            this.rosace1.TabStop = false;
            this.rosace1.PtzStop += new System.EventHandler(this.rosace1_PtzStop);
            this.rosace1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.rosace1_PtzStart);
            // 
            // PtzControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PtzControl";
            this.Size = new System.Drawing.Size(412, 438);
            this.Load += new System.EventHandler(this.PtzControl_Load);
            this.Resize += new System.EventHandler(this.PtzControl_Resize);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Rosace rosace1;
        private Bullseye bullseye1;
        private VstSliderV01 Slider1;
        private System.Windows.Forms.Panel panel1;
    }
}
