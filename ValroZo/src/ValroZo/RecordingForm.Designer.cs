#pragma warning disable 1591

namespace ValroZo
{
    partial class RecordingForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing) Dispose_0(disposing);
            else { try { Dispose_excep(disposing); } finally { base.Dispose(false); } }
        }

        void Dispose_0(bool disposing)
        {
            try { Dispose_0_try(disposing); }
            finally { base.Dispose(true); }
        }

        void Dispose_0_try(bool disposing)
        {
            #region Vorlagecode für die Unterstützung des Designers. Hier keine Änderungen vornehmen.
            if (disposing)
            {
                Cleanup();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            #endregion
        }

        void Dispose_excep(bool disposing)
        {
            Cleanup();
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designerunterstützung - Keine Änderung des Inhalts der Methode mit dem Code-Editor.
        /// </summary>
        private void InitializeComponent()
        {
            recordingDlg1 = new DialogInterface.RecordingDlg();
            this.SuspendLayout();
            // 
            // recordingDlg1
            // 
            recordingDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            recordingDlg1.CameraCount = 16;
            recordingDlg1.EmbeddedMode = true;
            recordingDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            recordingDlg1.Location = new System.Drawing.Point(0, 0);
            recordingDlg1.Name = "recordingDlg1";
            recordingDlg1.Size = new System.Drawing.Size(848, 420);
            recordingDlg1.TabIndex = 0;
            recordingDlg1.ButtonAccept += new System.EventHandler(recordingDlg1_ButtonAccept);
            recordingDlg1.ButtonCancel += new System.EventHandler(recordingDlg1_ButtonCancel);
            recordingDlg1.ButtonSystem += new System.EventHandler(recordingDlg1_ButtonSystem);
            recordingDlg1.ButtonCamera += new DorrezoPublicDelegates.SimpleEventHandler(recordingDlg1_ButtonCamera);
            recordingDlg1.ButtonDuplicate += new System.EventHandler(recordingDlg1_ButtonDuplicate);
            // 
            // RecordingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(849, 421);
            this.Controls.Add(this.recordingDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RecordingForm";
            this.Load += new System.EventHandler(this.RecordingForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordingForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
