/*
 * Runs the dialog that activates a license by phone or online, or removes one online, around a
 * hosted ActivationAddDlg control. The caller passes settings through the Set methods into
 * unmanaged buffers that the form owns. Load then pushes them into the control and fills it. Each
 * button handler reads the control's fields, caps their lengths and calls the matching activation
 * routine. A zero result shows the success message and closes with accept set, while any other
 * result goes to DisplayErrorMessage and leaves the form open. Closing is deferred once through
 * BeginInvoke, and Dispose frees the buffers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonInterface;

namespace ValroZo
{
    public partial class ActivationAddForm : Form
    {
        /// <summary>
        /// Hosted control that holds every input field and raises the button events wired in
        /// InitializeComponent; the form reads its properties only when a button is pressed.
        /// </summary>
        private CommonInterface.ActivationAddDlg activationAddDlg1;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Stored as given by SetSystemConnection and never freed by Cleanup, so it stays owned by
        /// the caller.
        /// </summary>
        protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;

        /// <summary>
        /// Unmanaged C-string buffers are allocated in the constructor; each size must match the
        /// nSize that the setters pass to strcpy_s, and each buffer is released in Cleanup.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;

        protected unsafe sbyte* m_pInitialCertificateCode;

        /// <summary>
        /// Set by the first FormClosing pass so that the second, posted Close is let through.
        /// </summary>
        protected bool m_bClosing;
        /// <summary>
        /// Read by the owner after ShowDialog; it becomes true only through ButtonAcceptInternal,
        /// after a successful activation or removal.
        /// </summary>
        protected bool m_bSelectedAccept;

        protected string m_sMsgActivateSucceed1;
        protected string m_sMsgActivateSucceed2;
        protected string m_sMsgRemovalSucceed1;
        protected string m_sMsgRemovalSucceed2;

        protected string m_sMsgActivateFailed1;
        protected string m_sMsgActivateFailed2;

        protected string m_sMsgRemoveByPhoneSucceed1;
        protected string m_sMsgRemoveByPhoneSucceed2;


        protected unsafe sbyte* m_pSiteCode;
        protected unsafe sbyte* m_pMachineID;
        protected unsafe sbyte* m_pStateCode;
        protected unsafe sbyte* m_pRemovalCode;

        /// <summary>
        /// Selects the removal or activation window title in LoadOemSkin and is copied to the
        /// control's RemovalMode on Load; it stays false unless SetMode changes it before the form
        /// is shown.
        /// </summary>
        protected bool m_bRemovalMode;

        public unsafe ActivationAddForm(bool bEmbeddedMode)
        {
             bool bCompleted = false;

            // If InitializeComponent or an allocation throws, bCompleted stays false and the
            // finally block disposes the base form before the exception propagates.
            try
            {
                InitializeComponent();
                
    
                ControlBox = !bEmbeddedMode;

                activationAddDlg1.EmbeddedMode = bEmbeddedMode;
    
                m_bClosing = false;

                m_bSelectedAccept = false;

                m_pSystemConnection = null;


                // Each buffer gets a zero in its first byte, so it reads as an empty string until
                // a setter fills it; Marshal.AllocCoTaskMem throws rather than returning null when
                // memory runs out.
                m_pInstalledPath = (sbyte*)Marshal.AllocCoTaskMem(260);
                *m_pInstalledPath = 0;

                m_pInitialCertificateCode = (sbyte*)Marshal.AllocCoTaskMem(256);
                *m_pInitialCertificateCode = 0;

                m_pSiteCode = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pSiteCode = 0;

                m_pMachineID = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pMachineID = 0;

                m_pStateCode = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pStateCode = 0;

                m_pRemovalCode = (sbyte*)Marshal.AllocCoTaskMem(512);
                *m_pRemovalCode = 0;

                m_bRemovalMode = false;

                
                bCompleted = true;
            }
            finally
            {
                if (!bCompleted)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Copies the path into the form's own buffer, so the caller's memory need not outlive the
        /// call. A path of 260 or more bytes has no terminator within the limit, so strcpy_s leaves
        /// the buffer empty; the return value is not checked.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            std.strcpy_s(m_pInstalledPath, 260, pPath);
        }

        public void SetMode(bool bRemovalMode)
        {
            m_bRemovalMode = bRemovalMode;
        }

        /// <summary>
        /// Must run before the form is shown, because Load copies this buffer into the control's
        /// CertificateCode; if it is never called, the field starts empty.
        /// </summary>
        public unsafe void SetInitialCertificateCode(sbyte* pCertificateCode)
        {
            std.strcpy_s(m_pInitialCertificateCode, 256, pCertificateCode);
        }

        public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
        {
            m_pSystemConnection = pSystemConnection;
        }

        /// <summary>
        /// All three strings share the same 512-byte limit, and an overlong one empties only its
        /// own buffer.
        /// </summary>
        public unsafe void SetOriginalConfig(sbyte* pSiteCode, sbyte* pMachineID, sbyte* pRemovalCode)
        {
            std.strcpy_s(m_pSiteCode, 512, pSiteCode);
            std.strcpy_s(m_pMachineID, 512, pMachineID);
            std.strcpy_s(m_pRemovalCode, 512, pRemovalCode);
        }

        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool bDisposing )
        {
            // Cleanup runs on both paths because the buffers are unmanaged. The designer
            // components are disposed only when the argument is true, and base.Dispose runs in
            // finally even if Cleanup throws.
            if (bDisposing)
            {
                try
                {
                    this.Cleanup();
                    if ( this.components != null )
                    {
                        ((IDisposable)this.components).Dispose();
                    }
                }
                finally
                {
                    base.Dispose( true );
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
                    base.Dispose( false );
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
            this.activationAddDlg1 = new CommonInterface.ActivationAddDlg();
            this.SuspendLayout();
            // 
            // activationAddDlg1
            // 
            this.activationAddDlg1.ActivationCode1 = "";
            this.activationAddDlg1.ActivationCode2 = "";
            this.activationAddDlg1.ActivationNumber = ((uint)(0u));
            this.activationAddDlg1.Address = "";
            this.activationAddDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.activationAddDlg1.CertificateCode = "";
            this.activationAddDlg1.CheckCode = "";
            this.activationAddDlg1.City = "";
            this.activationAddDlg1.Company = "";
            this.activationAddDlg1.Country = "";
            this.activationAddDlg1.Email = "";
            this.activationAddDlg1.FirstName = "";
            this.activationAddDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activationAddDlg1.LastName = "";
            this.activationAddDlg1.Location = new System.Drawing.Point(12, 12);
            this.activationAddDlg1.MachineID = "";
            this.activationAddDlg1.Name = "activationAddDlg1";
            this.activationAddDlg1.PhoneNumber = "";
            this.activationAddDlg1.PurchasedFrom = "";
            this.activationAddDlg1.RegisterCheck = false;
            this.activationAddDlg1.RemovalMode = false;
            this.activationAddDlg1.SiteCode = "";
            this.activationAddDlg1.Size = new System.Drawing.Size(689, 447);
            this.activationAddDlg1.State = "";
            this.activationAddDlg1.StateCode = "";
            this.activationAddDlg1.TabIndex = ((int)(((byte)(0))));
            this.activationAddDlg1.ZipCode = "";
            this.activationAddDlg1.ButtonCancel += new System.EventHandler(this.activationAddDlg1_ButtonCancel);
            this.activationAddDlg1.ButtonRemoveOnline += new System.EventHandler(this.activationAddDlg1_ButtonRemoveOnline);
            this.activationAddDlg1.ButtonRemoveByPhone += new System.EventHandler(this.activationAddDlg1_ButtonRemoveByPhone);
            this.activationAddDlg1.ButtonActivateOnline += new System.EventHandler(this.activationAddDlg1_ButtonActivateOnline);
            this.activationAddDlg1.ButtonActivateByPhone += new System.EventHandler(this.activationAddDlg1_ButtonActivateByPhone);
            // 
            // ActivationAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(707, 461);
            this.Controls.Add(this.activationAddDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ActivationAddForm";
            this.Load += new System.EventHandler(this.ActivationAddForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationAddForm_FormClosing);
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

            if ( m_pInitialCertificateCode != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pInitialCertificateCode) );
            }
            m_pInitialCertificateCode = null;

            if ( m_pSiteCode != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pSiteCode) );
            }
            m_pSiteCode = null;

            if ( m_pMachineID != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pMachineID) );
            }
            m_pMachineID = null;

            if ( m_pStateCode != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pStateCode) );
            }
            m_pStateCode = null;

            if ( m_pRemovalCode != null )
            {
                Marshal.FreeCoTaskMem( (IntPtr)((void*)m_pRemovalCode) );
            }
            m_pRemovalCode = null;
        }

        /// <summary>
        /// Both outcomes go through Close, which passes through the deferred close in the
        /// FormClosing handler.
        /// </summary>
        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;
            Close();
        }

        protected void ButtonAcceptInternal()
        {
            // Set before Close so that the owner sees true as soon as ShowDialog returns.
            m_bSelectedAccept = true;
            Close();
        }

        protected unsafe void LoadOemSkin()
        {
            // Captions come from Activation.ini in the Captions folder under the installed path:
            // an installed path X gives X\Captions, and an empty path gives just \Captions, so
            // SetInstalledPath must run before Load.
            string sharedPath = new string(m_pInstalledPath) + "\\Captions";
            string sLBTitle = null;
            // The title key depends on the mode, so SetMode must also be called before the form
            // loads.
            if (m_bRemovalMode == true)
            {
                CommonInterface.Helper.LoadIniString(ref sLBTitle, "LABELS", "LB_WINDOW_TITLE_REMOVAL", "License Removal", sharedPath, "Activation.ini");
            }
            else
            {
                CommonInterface.Helper.LoadIniString(ref sLBTitle, "LABELS", "LB_WINDOW_TITLE_ACTIVATE", "License Activation", sharedPath, "Activation.ini");
            }
            Text = sLBTitle;

            // Each message is read with its section, its key and an English fallback text; these
            // fields feed the message boxes shown by the button handlers.
            CommonInterface.Helper.LoadIniString(ref m_sMsgActivateSucceed1, "MESSAGES", "MSG_ACTIVATE_SUCCEED1", "Activation Succeed", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgActivateSucceed2, "MESSAGES", "MSG_ACTIVATE_SUCCEED2", "The license activation was successfull.", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgRemovalSucceed1, "MESSAGES", "MSG_REMOVAL_SUCCEED1", "Removal Succeed", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgRemovalSucceed2, "MESSAGES", "MSG_REMOVAL_SUCCEED2", "The license removal was successfull.", sharedPath, "Activation.ini");

            CommonInterface.Helper.LoadIniString(ref m_sMsgActivateFailed1, "MESSAGES", "MSG_ACTIVATE_FAILED1", "Activation Failed", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgActivateFailed2, "MESSAGES", "MSG_ACTIVATE_FAILED2", "The activation codes specified are not valid.", sharedPath, "Activation.ini");

            CommonInterface.Helper.LoadIniString(ref m_sMsgRemoveByPhoneSucceed1, "MESSAGES", "MSG_REMOVE_BYPHONE_SUCCEED1", "Removal Succeed", sharedPath, "Activation.ini");
            CommonInterface.Helper.LoadIniString(ref m_sMsgRemoveByPhoneSucceed2, "MESSAGES", "MSG_REMOVE_BYPHONE_SUCCEED2", "The license removal was successfull. Please note the following Confirmation Code: ", sharedPath, "Activation.ini");

            // The control loads its own captions from the bare installed path, without the
            // Captions suffix.
            activationAddDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        protected void RefreshFromGUI()
        {
            
        }

        /// <summary>
        /// Both notifications ignore their arguments, close the form without accept and return 0.
        /// </summary>
        protected int OnAccessLost(uint WParam, int LParam)
        {
            ButtonCancelInternal();

            return 0;
        }

        protected int OnConnectionLost(uint WParam, int LParam)
        {
            ButtonCancelInternal();

            return 0;
        }

        private unsafe void ActivationAddForm_Load( object sender, EventArgs e )
        {
            // LoadOemSkin runs first so that the title and messages exist before anything is
            // shown. The mode and certificate code reach the control before FillGUI runs.
            LoadOemSkin();

            m_bSelectedAccept = false;

            activationAddDlg1.RemovalMode = m_bRemovalMode;

            activationAddDlg1.CertificateCode = new string(m_pInitialCertificateCode);

            FillGUI();
        }

        private void ActivationAddForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The first close attempt is cancelled and Close is posted with BeginInvoke, so the
            // real close runs after the current event handler returns. On that second pass
            // m_bClosing is already set and the close goes through; nothing resets the flag.
            if ( !m_bClosing )
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke( new MethodInvoker(Close) );
            }
        }

        private void activationAddDlg1_ButtonCancel( object sender, EventArgs e )
        {
            ButtonCancelInternal();
        }

        private void activationAddDlg1_ButtonActivateByPhone( object sender, EventArgs e )
        {
            string sActivationCode1;
            string sActivationCode2;

            string sCertificateCode = activationAddDlg1.CertificateCode;

            sActivationCode1 = activationAddDlg1.ActivationCode1;
            sActivationCode2 = activationAddDlg1.ActivationCode2;

            string sCheckCode = activationAddDlg1.CheckCode;

            // Each code is cut to a fixed length: a 20-character certificate code keeps its first
            // 17 characters, and shorter input passes unchanged. The same rule applies with 35 for
            // both activation codes and 4 for the check code.
            if ( sCertificateCode.Length >= 17 )
                sCertificateCode = sCertificateCode.Substring(0, 17);

            if ( sActivationCode1.Length >= 35 )
                sActivationCode1 = sActivationCode1.Substring(0, 35);

            if ( sActivationCode2.Length >= 35 )
                sActivationCode2 = sActivationCode2.Substring(0, 35);

            if ( sCheckCode.Length >= 4 )
                sCheckCode = sCheckCode.Substring(0, 4);

            // The check code is tested before ActivateByPhone is called, so codes that fail it
            // never reach the activation call; they only show the failed message, and the form
            // stays open.
            if ( !ValidateCheckCode(sCertificateCode, sActivationCode1, sActivationCode2, sCheckCode) )
            {
                activationAddDlg1.ShowMessageBox(m_sMsgActivateFailed1, m_sMsgActivateFailed2, 2);
            }
            else
            {
                int nRetVal = ActivateByPhone(sCertificateCode, sActivationCode1, sActivationCode2);

                // Zero means success: the message box is shown before ButtonAcceptInternal closes
                // the form. Any other value goes to DisplayErrorMessage, and the form stays open
                // for another try.
                if ( nRetVal == 0 )
                {
                    activationAddDlg1.ShowMessageBox(m_sMsgActivateSucceed1, m_sMsgActivateSucceed2, 3);
                    ButtonAcceptInternal();
                }
                else
                {
                    DisplayErrorMessage(nRetVal);
                }
            }
        }

        private void activationAddDlg1_ButtonActivateOnline( object sender, EventArgs e )
        {
            string sCertificateCode = activationAddDlg1.CertificateCode;

            string sFirstName = activationAddDlg1.FirstName;
            string sLastName = activationAddDlg1.LastName;
            string sEmail = activationAddDlg1.Email;
            string sCompany = activationAddDlg1.Company;
            string sPhoneNumber = activationAddDlg1.PhoneNumber;
            string sAddress = activationAddDlg1.Address;
            string sCity = activationAddDlg1.City;
            string sCountry = activationAddDlg1.Country;
            string sState = activationAddDlg1.State;
            string sZipCode = activationAddDlg1.ZipCode;
            string sPurchasedFrom = activationAddDlg1.PurchasedFrom;
            bool bRegisterCheck = activationAddDlg1.RegisterCheck;

            // Fields are capped before sending. For example, a 300-character address becomes its
            // first 254 characters and a 60-character email its first 50; the register checkbox
            // passes through as read.
            if ( sCertificateCode.Length >= 17 )
                sCertificateCode = sCertificateCode.Substring(0, 17);

            if ( sFirstName.Length >= 50 )
                sFirstName = sFirstName.Substring(0, 50);

            if ( sLastName.Length >= 50 )
                sLastName = sLastName.Substring(0, 50);

            if ( sEmail.Length >= 50 )
                sEmail = sEmail.Substring(0, 50);

            if ( sCompany.Length >= 100 )
                sCompany = sCompany.Substring(0, 100);

            if ( sPhoneNumber.Length >= 20 )
                sPhoneNumber = sPhoneNumber.Substring(0, 20);

            if ( sAddress.Length >= 254 )
                sAddress = sAddress.Substring(0, 254);

            if ( sCity.Length >= 50 )
                sCity = sCity.Substring(0, 50);

            if ( sCountry.Length >= 50 )
                sCountry = sCountry.Substring(0, 50);

            if ( sState.Length >= 50 )
                sState = sState.Substring(0, 50);

            if ( sZipCode.Length >= 20 )
                sZipCode = sZipCode.Substring(0, 20);

            if ( sPurchasedFrom.Length >= 50 )
                sPurchasedFrom = sPurchasedFrom.Substring(0, 50);


            int nRetVal = ActivateOnline(sCertificateCode, bRegisterCheck, sFirstName, sLastName, sEmail, sCompany,
                sPhoneNumber, sAddress, sCity, sCountry, sState, sZipCode, sPurchasedFrom);

            // Results are handled as on the phone path: zero shows success and accepts, and other
            // values go to DisplayErrorMessage.
            if ( nRetVal == 0 )
            {
                activationAddDlg1.ShowMessageBox(m_sMsgActivateSucceed1, m_sMsgActivateSucceed2, 3);
                ButtonAcceptInternal();
            }
            else
            {
                DisplayErrorMessage(nRetVal);
            }
        }

        private void activationAddDlg1_ButtonRemoveOnline( object sender, EventArgs e )
        {
            string sCertificateCode = activationAddDlg1.CertificateCode;

            // Online removal needs only the certificate code, capped at 17 characters; on success
            // it shows the removal messages rather than the activation ones.
            if ( sCertificateCode.Length >= 17 )
                sCertificateCode = sCertificateCode.Substring(0, 17);

            int nRetVal = RemoveOnline(sCertificateCode);

            if ( nRetVal == 0 )
            {
                activationAddDlg1.ShowMessageBox(m_sMsgRemovalSucceed1, m_sMsgRemovalSucceed2, 3);
                ButtonAcceptInternal();
            }
            else
            {
                DisplayErrorMessage(nRetVal);
            }
        }
    }
}
