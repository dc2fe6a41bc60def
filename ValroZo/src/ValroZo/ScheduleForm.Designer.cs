#pragma warning disable 1591

namespace ValroZo
{
    partial class ScheduleForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            scheduleDlg1 = new DialogInterface.ScheduleDlg();
            this.SuspendLayout();
            // 
            // m_pTimer
            // 
            m_pTimer.Enabled = true;
            m_pTimer.Interval = 800;
            // 
            // scheduleDlg1
            // 
            scheduleDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            scheduleDlg1.CameraCount = 16;
            scheduleDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scheduleDlg1.Location = new System.Drawing.Point(0, 0);
            scheduleDlg1.Name = "scheduleDlg1";
            scheduleDlg1.Size = new System.Drawing.Size(938, 585);
            scheduleDlg1.TabIndex = 0;
            scheduleDlg1.ButtonAccept += new System.EventHandler(scheduleDlg1_ButtonAccept);
            scheduleDlg1.ButtonCancel += new System.EventHandler(scheduleDlg1_ButtonCancel);
            scheduleDlg1.ButtonCamera += new DorrezoPublicDelegates.SimpleEventHandler(scheduleDlg1_ButtonCamera);
            scheduleDlg1.ButtonDuplicate += new System.EventHandler(scheduleDlg1_ButtonDuplicate);
            // 
            // ScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(939, 585);
            this.Controls.Add(scheduleDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScheduleForm";
            this.Load += new System.EventHandler(this.ScheduleForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
