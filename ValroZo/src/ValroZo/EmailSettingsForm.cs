/*
 * Edits email notification settings held in two native blocks laid out at fixed byte offsets:
 * FillGUI shows the Original block in the dialog on load, and Accept writes the dialog's values
 * into the Temp block through RefreshFromGUI. A caller supplies the install path and connection
 * through the setters, shows the form, then reads bSelectedAccept and GetModifiedConfig. Cancel
 * and the lost-access and lost-connection handlers clear the accept flag and close without writing
 * anything. Closing is put off once through BeginInvoke, and on dispose Cleanup hands the path and
 * both blocks to cgy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DialogInterface;
using VstPublicDelegates;

namespace ValroZo
{
    public partial class EmailSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set on the first FormClosing so that the re-posted Close is let through.
        /// </summary>
        protected bool m_bClosing;
        /// <summary>
        /// Stays false unless Accept passed validation and filled the Temp block; Load and
        /// ButtonCancelInternal set it back to false.
        /// </summary>
        protected bool m_bSelectedAccept;

        /// <summary>
        /// Cleanup frees the install path and both settings blocks through cgy and sets each
        /// pointer to null, so a second call frees nothing twice.
        /// </summary>
        protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;

        /// <summary>
        /// Holds the install path copied in by SetInstalledPath; LoadOemSkin builds both the
        /// Captions folder path and the dialog skin path from it.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;

        /// <summary>
        /// Only read here, by FillGUI, to fill the dialog on load.
        /// </summary>
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsOriginal;
        /// <summary>
        /// Only written here, by RefreshFromGUI, and handed out as is by GetModifiedConfig.
        /// </summary>
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsTemp;

        /// <summary>
        /// Copies at most 260 bytes, so m_pInstalledPath must already point to a buffer of at least
        /// that size.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            Module1.strcpy_s(m_pInstalledPath, 260, pPath);
        }

        /// <summary>
        /// The pointer is only stored; Cleanup does not release it.
        /// </summary>
        public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
        {
            m_pSystemConnection = pSystemConnection;
        }

        /// <summary>
        /// The caller gets the Temp block itself, which Cleanup frees when the form is disposed, so
        /// it must be read before that.
        /// </summary>
        public unsafe void GetModifiedConfig(stCfgFileEmailSettings** pEmailSettings)
        {
            *pEmailSettings = m_pEmailSettingsTemp;
        }

        /// <summary>
        /// Read this after the form has closed; it is true only if Accept ran RefreshFromGUI and no
        /// cancel path has cleared it since.
        /// </summary>
        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }

        private DialogInterface.EmailSettingsDlg emailSettingsDlg1;

        private System.ComponentModel.Container components;

        protected unsafe void Cleanup()
        {
            if (m_pInstalledPath != null)
                Module1.cgy(Module1.cgw(0x01312d00, false), m_pInstalledPath);

            m_pInstalledPath = null;

            // Each block is checked and nulled on its own, so a form where some pointers are still
            // null is cleaned up without passing those to cgy.
            if (m_pEmailSettingsOriginal != null)
            {
                Module1.cgy(Module1.cgw(0x01312d00, false), m_pEmailSettingsOriginal);
                m_pEmailSettingsOriginal = null;
            }

            if (m_pEmailSettingsTemp != null)
            {
                Module1.cgy(Module1.cgw(0x01312d00, false), m_pEmailSettingsTemp);
                m_pEmailSettingsTemp = null;
            }
        }

        /// <summary>
        /// Clearing the flag before Close means a caller sees false after cancel, lost access or
        /// lost connection, even if an earlier Accept had set it.
        /// </summary>
        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;

            Close();
        }

        protected unsafe void LoadOemSkin()
        {
            // The title is read from EmailSettings.ini in the Captions folder, with "Email
            // Settings" as the default.
            string text = new string(m_pInstalledPath) + "\\Captions";
            string lpsReturn = null;
            Module1.ati(ref lpsReturn, "LABELS", "LB_WINDOW_TITLE", "Email Settings", text, "EmailSettings.ini");

            Text = lpsReturn;

            emailSettingsDlg1.LoadOemSkin(new string(m_pInstalledPath));
        }

        /// <summary>
        /// This writes to the Temp block while FillGUI reads the Original block, and both must use
        /// the same offsets. Byte 0 is the enable flag, then server 2, port 258, sender 516,
        /// recipients 1028, CC 1540, SSL 1796, user 1797, password 2053, screenshot 2309, boxes
        /// 2310, resolution 2312 and compression 2314.
        /// </summary>
        protected unsafe void RefreshFromGUI()
        {
            // The flag is written as exactly 1 or 0, which matches the test for 1 in FillGUI.
            // Bytes not written anywhere in this method, such as 1 and 2311, keep whatever the
            // Temp block already held.
            if (emailSettingsDlg1.EnableEmailNotifications)
            {
                *((sbyte*)m_pEmailSettingsTemp) = 1;
            }
            else
            {
                *((sbyte*)m_pEmailSettingsTemp) = 0;
            }

            // Each text field gets at most 256 bytes.
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 2, 256, emailSettingsDlg1.SmtpServer);
            *((short*)((sbyte*)m_pEmailSettingsTemp + 258)) = (short)emailSettingsDlg1.SmtpPort;
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 1028, 256, emailSettingsDlg1.SendTo);
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 1540, 256, emailSettingsDlg1.SendToCC);
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 516, 256, emailSettingsDlg1.SendFrom);
            *((short*)((sbyte*)m_pEmailSettingsTemp + 2312)) = (short)emailSettingsDlg1.Resolution;
            *((short*)((sbyte*)m_pEmailSettingsTemp + 2314)) = (short)emailSettingsDlg1.Compression;
            *((sbyte*)((sbyte*)m_pEmailSettingsTemp + 2309)) = emailSettingsDlg1.IncludeScreenshot ? (sbyte)(1) : (sbyte)(0);
            *((sbyte*)((sbyte*)m_pEmailSettingsTemp + 2310)) = emailSettingsDlg1.IncludeDetectionBoxes ? (sbyte)(1) : (sbyte)(0);
            *((sbyte*)((sbyte*)m_pEmailSettingsTemp + 1796)) = emailSettingsDlg1.UseSSL ? (sbyte)(1) : (sbyte)(0);
            // With the 256-byte cap no text field runs into the next one: the password at 2053
            // plus 256 ends at 2309, exactly where the screenshot flag begins.
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 1797, 256, emailSettingsDlg1.Username);
            Module1.CopyAnsiString((sbyte*)m_pEmailSettingsTemp + 2053, 256, emailSettingsDlg1.Password);
        }

        protected unsafe void FillGUI()
        {
            // Only a stored value of exactly 1 enables notifications, while the other flags count
            // any nonzero byte as true.
            emailSettingsDlg1.EnableEmailNotifications = (*((sbyte*)m_pEmailSettingsOriginal) == (sbyte)(1)) ? true : false;
            emailSettingsDlg1.SmtpServer = new string((sbyte*)m_pEmailSettingsOriginal + 2);
            // The port is stored as a signed 16-bit value and cast back to ushort, so 65000 is
            // written as -536 and reads back as 65000.
            emailSettingsDlg1.SmtpPort = (ushort)*((short*)((sbyte*)m_pEmailSettingsOriginal + 258));
            emailSettingsDlg1.SendFrom = new string((sbyte*)m_pEmailSettingsOriginal + 516);
            emailSettingsDlg1.SendTo = new string((sbyte*)m_pEmailSettingsOriginal + 1028);
            emailSettingsDlg1.SendToCC = new string((sbyte*)m_pEmailSettingsOriginal + 1540);
            // Resolution and compression use the same signed store and unsigned read as the port.
            emailSettingsDlg1.Resolution = (ushort)*((short*)((sbyte*)m_pEmailSettingsOriginal + 2312));
            emailSettingsDlg1.Compression = (ushort)*((short*)((sbyte*)m_pEmailSettingsOriginal + 2314));
            emailSettingsDlg1.IncludeScreenshot = (*((sbyte*)((sbyte*)m_pEmailSettingsOriginal + 2309)) != 0) ? true : false;
            emailSettingsDlg1.IncludeDetectionBoxes = (*((sbyte*)((sbyte*)m_pEmailSettingsOriginal + 2310)) != 0) ? true : false;
            emailSettingsDlg1.UseSSL = (*((sbyte*)((sbyte*)m_pEmailSettingsOriginal + 1796)) != 0) ? true : false;
            emailSettingsDlg1.Username = new string((sbyte*)m_pEmailSettingsOriginal + 1797);
            emailSettingsDlg1.Password = new string((sbyte*)m_pEmailSettingsOriginal + 2053);
        }

        /// <summary>
        /// Returns true for every input, so Accept always saves and closes.
        /// </summary>
        protected bool bValidate()
        {
            return true;
        }

        /// <summary>
        /// Both parameters are ignored; the form closes as if cancelled and 0 is returned.
        /// </summary>
        protected int OnAccessLost(uint WParam, int LParam)
        {
            ButtonCancelInternal();

            return 0;
        }

        /// <summary>
        /// Behaves like OnAccessLost, with the same ignored parameters and 0 result.
        /// </summary>
        protected int OnConnectionLost(uint	WParam, int LParam)
        {
            ButtonCancelInternal();

            return 0;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            // On the finalizer path only Cleanup runs, since the managed components must not be
            // touched there; on both paths base.Dispose sits in finally.
            if (A_0)
            {
                try
                {
                    Cleanup();

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                Cleanup();
            }
            finally
            {
                base.Dispose(false);
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.emailSettingsDlg1 = new DialogInterface.EmailSettingsDlg();
            this.SuspendLayout();
            // 
            // emailSettingsDlg1
            // 
            this.emailSettingsDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.emailSettingsDlg1.Compression = ((ushort)(((ushort)(22))));
            this.emailSettingsDlg1.EnableEmailNotifications = false;
            this.emailSettingsDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailSettingsDlg1.IncludeDetectionBoxes = true;
            this.emailSettingsDlg1.IncludeScreenshot = false;
            this.emailSettingsDlg1.Location = new System.Drawing.Point(9, 8);
            this.emailSettingsDlg1.Name = "emailSettingsDlg1";
            this.emailSettingsDlg1.Password = "1111";
            this.emailSettingsDlg1.Resolution = ((ushort)(((ushort)(0))));
            this.emailSettingsDlg1.SendFrom = "sender@mail.example";
            this.emailSettingsDlg1.SendTo = "recipient@mail.com";
            this.emailSettingsDlg1.Size = new System.Drawing.Size(653, 354);
            this.emailSettingsDlg1.SmtpPort = ((ushort)(((ushort)(25))));
            this.emailSettingsDlg1.SmtpServer = "smtp.server.com";
            this.emailSettingsDlg1.TabIndex = 0;
            this.emailSettingsDlg1.Username = "username";
            this.emailSettingsDlg1.UseSSL = false;
            this.emailSettingsDlg1.ButtonTest += new System.EventHandler(this.emailSettingsDlg1_ButtonTest);
            this.emailSettingsDlg1.ButtonAccept += new System.EventHandler(this.emailSettingsDlg1_ButtonAccept);
            this.emailSettingsDlg1.ButtonCancel += new System.EventHandler(this.emailSettingsDlg1_ButtonCancel);
            // 
            // EmailSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.ClientSize = new System.Drawing.Size(664, 365);
            this.Controls.Add(this.emailSettingsDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EmailSettingsForm";
            this.Load += new System.EventHandler(this.EmailSettingsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailSettingsForm_FormClosing);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The flag is reset on load so that only Accept can set it.
        /// </summary>
        private void EmailSettingsForm_Load(object sender, EventArgs e)
        {
            // The title and skin are set first, then the flag is cleared, then the fields are
            // filled from the Original block.
            LoadOemSkin();

            m_bSelectedAccept = false;

            FillGUI();
        }

        /// <summary>
        /// The first close is re-posted with BeginInvoke. Unlike CameraForm, the second pass does
        /// no extra work, and m_bClosing is never reset.
        /// </summary>
        private void EmailSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void emailSettingsDlg1_ButtonAccept(object sender, EventArgs e)
        {
            // RefreshFromGUI runs before the flag is set, so a caller that sees Accept finds the
            // Temp block already filled.
            if (bValidate())
            {
                RefreshFromGUI();

                m_bSelectedAccept = true;
                Close();
            }
        }

        private void emailSettingsDlg1_ButtonCancel(object sender, EventArgs e)
        {
            // Cancel skips RefreshFromGUI, so this path writes nothing to the Temp block.
            ButtonCancelInternal();
        }
    }
}
