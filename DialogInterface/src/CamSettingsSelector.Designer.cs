namespace DialogInterface
{
    partial class CamSettingsSelector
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
            this.components = new System.ComponentModel.Container();
            this.camSettingsProtocolSelectorFixed = new DialogInterface.CamSettingsProtocolSelector();
            this.camSettingsProtocolSelectorPtz = new DialogInterface.CamSettingsProtocolSelector();
            this.SuspendLayout();
            // 
            // camSettingsProtocolSelectorFixed
            // 
            this.camSettingsProtocolSelectorFixed.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.camSettingsProtocolSelectorFixed.Location = new System.Drawing.Point(425, 0);
            this.camSettingsProtocolSelectorFixed.Name = "camSettingsProtocolSelectorFixed";
            this.camSettingsProtocolSelectorFixed.PtzCamera = false;
            this.camSettingsProtocolSelectorFixed.Size = new System.Drawing.Size(364, 155);
            this.camSettingsProtocolSelectorFixed.TabIndex = 1;
            this.camSettingsProtocolSelectorFixed.SelectionChanged += new System.EventHandler(this.camSettingsProtocolSelectorFixed_SelectionChanged);
            // 
            // camSettingsProtocolSelectorPtz
            // 
            this.camSettingsProtocolSelectorPtz.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.camSettingsProtocolSelectorPtz.Location = new System.Drawing.Point(0, 0);
            this.camSettingsProtocolSelectorPtz.Name = "camSettingsProtocolSelectorPtz";
            this.camSettingsProtocolSelectorPtz.PtzCamera = true;
            this.camSettingsProtocolSelectorPtz.Size = new System.Drawing.Size(364, 155);
            this.camSettingsProtocolSelectorPtz.TabIndex = 0;
            this.camSettingsProtocolSelectorPtz.SelectionChanged += new System.EventHandler(this.camSettingsProtocolSelectorPtz_SelectionChanged);
            // 
            // CamSettingsSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.camSettingsProtocolSelectorFixed);
            this.Controls.Add(this.camSettingsProtocolSelectorPtz);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "CamSettingsSelector";
            this.Size = new System.Drawing.Size(842, 351);
            this.Load += new System.EventHandler(this.CamSettingsSelector_Load);
            this.VisibleChanged += new System.EventHandler(this.CamSettingsSelector_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private CamSettingsProtocolSelector camSettingsProtocolSelectorPtz;
        private CamSettingsProtocolSelector camSettingsProtocolSelectorFixed;
    }
}
