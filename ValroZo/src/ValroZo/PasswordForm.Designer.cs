namespace ValroZo
{
    partial class PasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
                        ((System.IDisposable)(components)).Dispose();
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
            this.passwordDlg1 = new DialogInterface.PasswordDlg();
            this.SuspendLayout();
            // 
            // passwordDlg1
            // 
            this.passwordDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.passwordDlg1.Description = "Change the password";
            this.passwordDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordDlg1.Location = new System.Drawing.Point(12, 6);
            this.passwordDlg1.Name = "passwordDlg1";
            this.passwordDlg1.Size = new System.Drawing.Size(397, 222);
            this.passwordDlg1.TabIndex = 0;
            this.passwordDlg1.ButtonAccept += new System.EventHandler(this.passwordDlg1_ButtonAccept);
            this.passwordDlg1.ButtonCancel += new System.EventHandler(this.passwordDlg1_ButtonCancel);
            // 
            // PasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(418, 229);
            this.Controls.Add(this.passwordDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PasswordForm";
            this.Load += new System.EventHandler(this.PasswordForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PasswordForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private DialogInterface.PasswordDlg passwordDlg1;
    }
}
