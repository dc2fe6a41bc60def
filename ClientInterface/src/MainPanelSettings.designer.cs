using VstPublicDelegates;
namespace ClientInterface
{
    partial class MainPanelSettings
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
            this.panelVersionMismatch = new System.Windows.Forms.Panel();
            this.LbConfiguratorNotFound = new System.Windows.Forms.Label();
            this.LbServerVersionNum = new System.Windows.Forms.Label();
            this.LbClientVersionNum = new System.Windows.Forms.Label();
            this.LbServerVersion = new System.Windows.Forms.Label();
            this.LbClientVersion = new System.Windows.Forms.Label();
            this.LbVersionSvrNewer = new System.Windows.Forms.Label();
            this.mainPanelSettingsBtns1 = new ClientInterface.MainPanelSettingsBtns();
            this.panelVersionMismatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVersionMismatch
            // 
            this.panelVersionMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVersionMismatch.Controls.Add(this.LbConfiguratorNotFound);
            this.panelVersionMismatch.Controls.Add(this.LbServerVersionNum);
            this.panelVersionMismatch.Controls.Add(this.LbClientVersionNum);
            this.panelVersionMismatch.Controls.Add(this.LbServerVersion);
            this.panelVersionMismatch.Controls.Add(this.LbClientVersion);
            this.panelVersionMismatch.Controls.Add(this.LbVersionSvrNewer);
            this.panelVersionMismatch.Location = new System.Drawing.Point(4, 267);
            this.panelVersionMismatch.Name = "panelVersionMismatch";
            this.panelVersionMismatch.Size = new System.Drawing.Size(195, 250);
            this.panelVersionMismatch.TabIndex = 16;
            // 
            // LbConfiguratorNotFound
            // 
            this.LbConfiguratorNotFound.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbConfiguratorNotFound.ForeColor = System.Drawing.Color.White;
            this.LbConfiguratorNotFound.Location = new System.Drawing.Point(15, 157);
            this.LbConfiguratorNotFound.Name = "LbConfiguratorNotFound";
            this.LbConfiguratorNotFound.Size = new System.Drawing.Size(166, 89);
            this.LbConfiguratorNotFound.TabIndex = 49;
            this.LbConfiguratorNotFound.Tag = "MSG_NO_CONFIGURATOR";
            this.LbConfiguratorNotFound.Text = "The configurator for this server version is not found on the system.";
            // 
            // LbServerVersionNum
            // 
            this.LbServerVersionNum.AutoSize = true;
            this.LbServerVersionNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServerVersionNum.ForeColor = System.Drawing.Color.White;
            this.LbServerVersionNum.Location = new System.Drawing.Point(131, 133);
            this.LbServerVersionNum.Name = "LbServerVersionNum";
            this.LbServerVersionNum.Size = new System.Drawing.Size(37, 16);
            this.LbServerVersionNum.TabIndex = 48;
            this.LbServerVersionNum.Tag = "";
            this.LbServerVersionNum.Text = "2.7.0";
            // 
            // LbClientVersionNum
            // 
            this.LbClientVersionNum.AutoSize = true;
            this.LbClientVersionNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbClientVersionNum.ForeColor = System.Drawing.Color.White;
            this.LbClientVersionNum.Location = new System.Drawing.Point(131, 107);
            this.LbClientVersionNum.Name = "LbClientVersionNum";
            this.LbClientVersionNum.Size = new System.Drawing.Size(37, 16);
            this.LbClientVersionNum.TabIndex = 47;
            this.LbClientVersionNum.Tag = "";
            this.LbClientVersionNum.Text = "2.7.0";
            // 
            // LbServerVersion
            // 
            this.LbServerVersion.AutoSize = true;
            this.LbServerVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServerVersion.ForeColor = System.Drawing.Color.White;
            this.LbServerVersion.Location = new System.Drawing.Point(15, 133);
            this.LbServerVersion.Name = "LbServerVersion";
            this.LbServerVersion.Size = new System.Drawing.Size(98, 16);
            this.LbServerVersion.TabIndex = 46;
            this.LbServerVersion.Tag = "LB_SERVER_VERSION";
            this.LbServerVersion.Text = "Server Version:";
            // 
            // LbClientVersion
            // 
            this.LbClientVersion.AutoSize = true;
            this.LbClientVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbClientVersion.ForeColor = System.Drawing.Color.White;
            this.LbClientVersion.Location = new System.Drawing.Point(15, 107);
            this.LbClientVersion.Name = "LbClientVersion";
            this.LbClientVersion.Size = new System.Drawing.Size(92, 16);
            this.LbClientVersion.TabIndex = 45;
            this.LbClientVersion.Tag = "LB_CLIENT_VERSION";
            this.LbClientVersion.Text = "Client Version:";
            // 
            // LbVersionSvrNewer
            // 
            this.LbVersionSvrNewer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbVersionSvrNewer.ForeColor = System.Drawing.Color.White;
            this.LbVersionSvrNewer.Location = new System.Drawing.Point(15, 15);
            this.LbVersionSvrNewer.Name = "LbVersionSvrNewer";
            this.LbVersionSvrNewer.Size = new System.Drawing.Size(166, 89);
            this.LbVersionSvrNewer.TabIndex = 44;
            this.LbVersionSvrNewer.Tag = "MSG_VERSION_SVR_NEWER";
            this.LbVersionSvrNewer.Text = "You cannot access the configuration because the server version is newer than the" +
                " client.";
            // 
            // mainPanelSettingsBtns1
            // 
            this.mainPanelSettingsBtns1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.mainPanelSettingsBtns1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPanelSettingsBtns1.Location = new System.Drawing.Point(6, 3);
            this.mainPanelSettingsBtns1.Name = "mainPanelSettingsBtns1";
            this.mainPanelSettingsBtns1.Size = new System.Drawing.Size(196, 244);
            this.mainPanelSettingsBtns1.TabIndex = 17;
            this.mainPanelSettingsBtns1.ButtonConfig += new SimpleEventHandler(this.mainPanelSettingsBtns1_ButtonConfig);
            this.mainPanelSettingsBtns1.ButtonClientSetup += new SimpleEventHandler(this.mainPanelSettingsBtns1_ButtonClientSetup);
            // 
            // MainPanelSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.mainPanelSettingsBtns1);
            this.Controls.Add(this.panelVersionMismatch);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelSettings";
            this.Size = new System.Drawing.Size(202, 517);
            this.Load += new System.EventHandler(this.MainPanelSettings_Load);
            this.panelVersionMismatch.ResumeLayout(false);
            this.panelVersionMismatch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelVersionMismatch;
        private System.Windows.Forms.Label LbVersionSvrNewer;
        private System.Windows.Forms.Label LbClientVersionNum;
        private System.Windows.Forms.Label LbServerVersion;
        private System.Windows.Forms.Label LbClientVersion;
        private System.Windows.Forms.Label LbServerVersionNum;
        private MainPanelSettingsBtns mainPanelSettingsBtns1;
        private System.Windows.Forms.Label LbConfiguratorNotFound;
    }
}
