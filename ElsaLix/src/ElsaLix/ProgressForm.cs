/*
 * Wraps a progress dialog in a fixed-size form that callers update through SetProgress, SetDesc,
 * SetTitle and SetButtonLabel and then query with bWasCancelled. The inner dialog stays hidden
 * from construction until Load, which also clears the cancel flag. Both the dialog's cancel button
 * and any closing of the form raise the flag. So once the form has closed, bWasCancelled reports
 * true no matter what closed it.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ElsaLix
{
    public class ProgressForm : System.Windows.Forms.Form
    {
        #region DataMembers

        #region MemberControls
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private ClientInterface.ProgressDlg progressDlg1;

        #endregion

        #region DataMembers
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read through bWasCancelled; it is set when the form closes and cleared on Load.
        /// </summary>
        protected bool m_bCancelled;
        #endregion

        #endregion


        public ProgressForm([MarshalAs(UnmanagedType.U1)] bool bEmbeddedMode)
        {
            bool bReturn = false;
            // If InitializeComponent or the setup below throws, the finally disposes the base form
            // before the exception propagates.
            try
            {
                InitializeComponent();
                // Hidden here and shown again in ProgressForm_Load, so the dialog is not drawn
                // before the form loads.
                progressDlg1.Visible = false;

                // Embedded mode removes the window's control box.
                ControlBox = !bEmbeddedMode;

                bReturn = true;
            }
            finally
            {
                if (bReturn == false)
                {
                    // Problems ...
                    base.Dispose(true);
                }
            }
        }


        #region DataAccessors


        #endregion

        #region MemberControls


        #endregion


        #region Methods



        #region Helpers


        [return: MarshalAs(UnmanagedType.U1)]
        public bool bWasCancelled()
        {
            return m_bCancelled;
        }

        public void SetProgress(int nPercent)
        {
            progressDlg1.SetProgress(nPercent);
        }

        public void SetTitle(string sTitle)
        {
            Text = sTitle;
        }

        public void SetDesc(string sDesc)
        {
            progressDlg1.SetDesc(sDesc);
        }

        public void SetButtonLabel(string sText)
        {
            progressDlg1.SetButtonLabel(sText);
        }




        #endregion






        #endregion

        #region EventHandling

        private void ProgressForm_Load(object sender, System.EventArgs e)
        {
            m_bCancelled = false;
            progressDlg1.Visible = true;
        }

        private void ProgressForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Raised for every close, including a Close called in code, so a closed form always
            // reads as cancelled.
            m_bCancelled = true;
        }


        private void progressDlg1_ButtonProgressCancel(object sender, System.EventArgs e)
        {
            // Close also raises FormClosing, which sets the same flag.
            m_bCancelled = true;
            Close();
        }


        #endregion




        #region VStudio

        //
        // The principal form's dispose method overridden to clean up 
        // the system resources.
        //
        #region Designer generated code

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the components container needs explicit disposal, and the finally calls
            // base.Dispose(true) even if that throws.
            if (A_0 != false)
            {
                try
                {
                    if (components != null)
                        components.Dispose();

                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressDlg1 = new ClientInterface.ProgressDlg();
            this.SuspendLayout();
            // 
            // progressDlg1
            // 
            this.progressDlg1.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
            this.progressDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.progressDlg1.Location = new System.Drawing.Point(0, 0);
            this.progressDlg1.Name = "progressDlg1";
            this.progressDlg1.Size = new System.Drawing.Size(398, 93);
            this.progressDlg1.TabIndex = 4;
            this.progressDlg1.ButtonProgressCancel += new System.EventHandler(this.progressDlg1_ButtonProgressCancel);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
            this.ClientSize = new System.Drawing.Size(400, 84);
            this.Controls.Add(this.progressDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Status";
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
