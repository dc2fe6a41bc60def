/*
 * Shows the license overview dialog around a hosted ActivationDlg control and opens
 * ActivationAddForm as a child when Add is pressed. The caller fills unmanaged buffers through the
 * Set methods before showing the form. The Add handler passes the connection, configuration and
 * path to the child, shows it modally and calls FillGUI again only if the child reports accept.
 * m_pSubForm tracks the open child, so the lost-access and lost-connection notifications can close
 * it before this form. Closing is deferred once through BeginInvoke, and Dispose frees the
 * buffers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DialogInterface;
using CommonInterface;

namespace ValroZo
{
    public partial class ActivationForm : Form
    {
        private DialogInterface.ActivationDlg activationDlg1;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Stored as given by SetSystemConnection and handed to each child form; Cleanup never
        /// frees it, and the Add button does nothing while it is null.
        /// </summary>
        protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;

        protected unsafe sbyte* m_pInstalledPath;

        protected bool m_bClosing;
        /// <summary>
        /// Non-null only while the Add handler is showing an ActivationAddForm.
        /// </summary>
        protected System.Windows.Forms.Form m_pSubForm;
        protected bool m_bSelectedAccept;

        protected unsafe sbyte* m_pSiteCode;
        protected unsafe sbyte* m_pMachineID;
        protected unsafe sbyte* m_pRemovalCode;

        /// <summary>
        /// Holds the mode value given to SetOriginalConfig; it is zero until that call.
        /// </summary>
        protected int m_nMode;

        /// <summary>
        /// Kept so that each child form opens in the same embedded mode.
        /// </summary>
        protected bool m_bEmbeddedMode;

        protected string m_sMsgValidateOnlineSucceed1;
        protected string m_sMsgValidateOnlineSucceed2;
        protected string m_sMsgValidateOnlineInaccessible1;
        protected string m_sMsgValidateOnlineInaccessible2;
        protected string m_sMsgValidateOnlineFailed1;
        protected string m_sMsgValidateOnlineFailed2;



        public unsafe ActivationForm(bool bEmbeddedMode)
        {
            bool bCompleted = false;

            try
            {
                InitializeComponent();
            

                m_bEmbeddedMode = bEmbeddedMode;

                ControlBox = !bEmbeddedMode;
                // Replaces the EmbeddedMode of true set in InitializeComponent with the caller's
                // value.
                activationDlg1.EmbeddedMode = m_bEmbeddedMode;

                m_bClosing = false;
                m_pSubForm = null;
                m_bSelectedAccept = false;


                m_pSystemConnection = null;


                // Buffers start as empty C strings, and their sizes must match the nSize that the
                // setters pass to strcpy_s; an overlong source leaves a buffer empty.
                m_pInstalledPath = (sbyte*)Marshal.AllocCoTaskMem(260);
                *m_pInstalledPath = 0;

                m_pSiteCode = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pSiteCode = 0;

                m_pMachineID = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pMachineID = 0;

                m_pRemovalCode = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pRemovalCode = 0;

                m_nMode = 0;
                
                
                bCompleted = true;
            }
            finally
            {
                if (!bCompleted)
                    base.Dispose(true);
            }
        }

        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            std.strcpy_s(m_pInstalledPath, 260, pPath);
        }

        public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
        {
            m_pSystemConnection = pSystemConnection;
        }

        public unsafe void SetOriginalConfig(sbyte* pSiteCode, sbyte* pMachineID, sbyte* pRemovalCode, int nMode)
        {
            std.strcpy_s(m_pSiteCode, 512, pSiteCode);
            std.strcpy_s(m_pMachineID, 512, pMachineID);
            std.strcpy_s(m_pRemovalCode, 512, pRemovalCode);
            m_nMode = nMode;
        }

        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }

        public void OnConfigAccessLost()
        {
            // The open child is closed first, and then this form closes without accept.
            if (m_pSubForm != null)
                m_pSubForm.Close();

            ButtonCancelInternal();
        }
        
        public void OnConnectionLost()
        {
            if (m_pSubForm != null)
                m_pSubForm.Close();

            ButtonCancelInternal();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // Cleanup runs on both paths for the unmanaged buffers; components are disposed only
            // when the argument is true.
            if (bDisposing)
            {
                try
                {
                    this.Cleanup();

                    if (this.components != null)
                    {
                         ((IDisposable)this.components).Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.activationDlg1 = new DialogInterface.ActivationDlg();
            this.SuspendLayout();
            // 
            // activationDlg1
            // 
            this.activationDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.activationDlg1.EmbeddedMode = true;
            this.activationDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activationDlg1.Location = new System.Drawing.Point(12, 12);
            this.activationDlg1.Name = "activationDlg1";
            this.activationDlg1.Size = new System.Drawing.Size(489, 341);
            this.activationDlg1.TabIndex = 0;
            this.activationDlg1.ButtonClose += new System.EventHandler(this.activationDlg1_ButtonClose);
            this.activationDlg1.ButtonAdd += new System.EventHandler(this.activationDlg1_ButtonAdd);
            this.activationDlg1.ButtonRemove += new DorrezoPublicDelegates.SimpleEventHandler(this.activationDlg1_ButtonRemove);
            this.activationDlg1.ButtonRemoveAll += new System.EventHandler(this.activationDlg1_ButtonRemoveAll);
            this.activationDlg1.ButtonValidate += new DorrezoPublicDelegates.SimpleEventHandler(this.activationDlg1_ButtonValidate);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(506, 358);
            this.Controls.Add(this.activationDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ActivationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationForm_FormClosing);
            this.Load += new System.EventHandler(this.ActivationForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each pointer is set to null after it is freed, so a repeated call skips memory that was
        /// already released.
        /// </summary>
        protected unsafe void Cleanup()
        {
            if ( m_pInstalledPath != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pInstalledPath) );
            }
            m_pInstalledPath = null;
            
            if (m_pSiteCode != null)
            {
                Marshal.FreeCoTaskMem((IntPtr)((void*)m_pSiteCode));
            }
            m_pSiteCode = null;

            if (m_pMachineID != null)
            {
                Marshal.FreeCoTaskMem((IntPtr)((void*)m_pMachineID));
            }
            m_pMachineID = null;

            if (m_pRemovalCode != null)
            {
                Marshal.FreeCoTaskMem((IntPtr)((void*)m_pRemovalCode));
            }
            m_pRemovalCode = null;
        }

        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;
            Close();
        }

        protected unsafe void LoadOemSkin()
        {   
            // Reads the title and validation messages from Activation.ini in the Captions folder
            // under the installed path, each with an English fallback; SetInstalledPath must run
            // before Load.
            string sharedPath = new string(m_pInstalledPath) + "\\Captions";
            string sLBTitle = null;
            CommonInterface.Helper.LoadIniString(ref sLBTitle, "LABELS", "LB_WINDOW_TITLE", "License Activation", sharedPath, "Activation.ini");
            Text = sLBTitle;
            
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineSucceed1, "MESSAGES", "MSG_VALIDATE_ONLINE_SUCCEED1", "Validation Succeed", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineSucceed2, "MESSAGES", "MSG_VALIDATE_ONLINE_SUCCEED2", "The license validation was successfull. You are using a genuine certificate.", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineInaccessible1, "MESSAGES", "MSG_VALIDATE_ONLINE_INACCESSIBLE1", "Server Inaccessible", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineInaccessible2, "MESSAGES", "MSG_VALIDATE_ONLINE_INACCESSIBLE2", "The online activation server could not be reached.", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineFailed1, "MESSAGES", "MSG_VALIDATE_ONLINE_FAILED1", "Validation Failed!", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgValidateOnlineFailed2, "MESSAGES", "MSG_VALIDATE_ONLINE_FAILED2", "This certificate is invalid for this machine. Please contact your reseller to get a genuine certificate.", sharedPath, "Activation.ini");

            activationDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        protected void RefreshFromGUI()
        {
        }

        

        private void ActivationForm_Load( object sender, EventArgs e )
        {
            LoadOemSkin();

            // Captions load before FillGUI, and the accept flag is reset on every Load.
            m_bSelectedAccept = false;

            FillGUI();
        }
        
        private void ActivationForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The first pass cancels and posts Close with BeginInvoke; the second pass finds
            // m_bClosing set and lets the form close.
            if ( !m_bClosing )
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke( new MethodInvoker(Close) );
            }
        }

        private void activationDlg1_ButtonClose( object sender, EventArgs e )
        {
            ButtonCancelInternal();
        }

        private unsafe void activationDlg1_ButtonAdd( object sender, EventArgs e )
        {
            // Without a connection the Add button does nothing.
            if (m_pSystemConnection != null)
            {
                ActivationAddForm subForm = new ActivationAddForm(m_bEmbeddedMode);

                m_pSubForm = subForm;

                subForm.SetSystemConnection(m_pSystemConnection);
                // The child copies these strings into its own buffers, so no buffer is shared.
                // SetMode(false) selects activation, and no initial certificate code is set, so
                // the child's certificate field starts empty.
                subForm.SetOriginalConfig(m_pSiteCode, m_pMachineID, m_pRemovalCode);
                subForm.SetInstalledPath(m_pInstalledPath);
                subForm.SetMode(false);

                // ShowDialog blocks until the child closes. m_pSubForm is cleared right after, and
                // FillGUI runs only when the child accepted.
                subForm.ShowDialog(this);
                
                m_pSubForm = null;

                if (subForm.bSelectedAccept())
                {
                    FillGUI();
                }

                // Disposing the child frees its unmanaged buffers through its Cleanup.
                subForm.Dispose();
            }
        }

        private void activationDlg1_ButtonRemoveAll( object sender, EventArgs e )
        {
        }
    }
}
