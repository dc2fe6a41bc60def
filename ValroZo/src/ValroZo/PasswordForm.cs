/*
 * Hosts a password dialog in a form and exchanges data with callers through native,
 * zero-terminated byte buffers. The constructor takes four buffers from the shared memory pool:
 * 260 bytes each for the installed path and ini file name, and 256 bytes for each password.
 * Callers fill them with the Set methods before showing the form. On Load the window title and
 * dialog skin come from the caption files and FillGUI runs. Accept runs RefreshFromGUI and sets
 * the flag that callers read with bSelectedAccept before copying out the new password, and Dispose
 * calls Cleanup to return the buffers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VstPublicDelegates;


namespace ValroZo
{
    public partial class PasswordForm : System.Windows.Forms.Form
    {
        protected unsafe sbyte* m_pInstalledPath;
        protected unsafe sbyte* m_pIniFile;
        protected bool			m_bClosing;
        protected bool			m_bSelectedAccept;
        protected unsafe sbyte* m_pOldPassword;
        protected unsafe sbyte* m_pNewPassword;

        public unsafe PasswordForm(bool bEmbeddedMode)
        {

            bool bInitCompleted = false;

            try
            {
                InitializeComponent();
                this.ControlBox = !(bEmbeddedMode == true);
                passwordDlg1.EmbeddedMode = bEmbeddedMode;
                m_bClosing = false;
                m_bSelectedAccept = false;
                // Each buffer gets a terminating zero at once, so reading it before the matching
                // Set call yields an empty string.
                m_pInstalledPath = (sbyte*)ZipLib.PoolAlloc(ZipLib.GetMemoryPool(20000000u, false), 260);
                m_pInstalledPath[0] = 0;
                m_pIniFile = (sbyte*)ZipLib.PoolAlloc(ZipLib.GetMemoryPool(20000000u, false), 260);
                m_pIniFile[0] = 0;
                m_pOldPassword = (sbyte*)ZipLib.PoolAlloc(ZipLib.GetMemoryPool(20000000u, false), 256);
                m_pOldPassword[0] = 0;
                m_pNewPassword = (sbyte*)ZipLib.PoolAlloc(ZipLib.GetMemoryPool(20000000u, false), 256);
                m_pNewPassword[0] = 0;

                bInitCompleted = true;

            }
            finally
            {
                if (!bInitCompleted)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            // strcpy_s is bounded by the 260-byte size used when the buffer was allocated; the
            // source must be zero-terminated.
            ZipLib.strcpy_s(m_pInstalledPath, ((uint)(260)), pPath);
        }

        public unsafe void SetIniFile(sbyte* pFilename)
        {
            ZipLib.strcpy_s(m_pIniFile, ((uint)(260)), pFilename);
        }

        public void SetDescription(string sDesc)
        {
            passwordDlg1.Description = sDesc;
        }

        public unsafe void SetOriginalConfig(sbyte* pOldPassword)
        {
            ZipLib.strcpy_s(m_pOldPassword, ((uint)(256)), pOldPassword);
        }

        /// <summary>
        /// nDim is the caller's buffer size in bytes; the copy is bounded by it, not by the
        /// 256-byte source buffer.
        /// </summary>
        public unsafe void GetModifiedConfig(sbyte* pNewPassword, int nDim)
        {

            ZipLib.strcpy_s(pNewPassword, ((uint)(nDim)), m_pNewPassword);
        }
        public bool bSelectedAccept()
        {
            return (m_bSelectedAccept);
        }

        /// <summary>
        /// Each pointer is nulled after release, so a second call frees nothing; Dispose calls this
        /// on both its disposing and non-disposing paths.
        /// </summary>
        protected unsafe void Cleanup()
        {
            if (m_pInstalledPath != null)
                ZipLib.PoolFree(ZipLib.GetMemoryPool(20000000u, false), m_pInstalledPath);
            m_pInstalledPath = null;
            if (m_pIniFile != null)
                ZipLib.PoolFree(ZipLib.GetMemoryPool(20000000u, false), m_pIniFile);
            m_pIniFile = null;
            if (m_pOldPassword != null)
                ZipLib.PoolFree(ZipLib.GetMemoryPool(20000000u, false), m_pOldPassword);
            m_pOldPassword = null;
            if (m_pNewPassword != null)
                ZipLib.PoolFree(ZipLib.GetMemoryPool(20000000u, false), m_pNewPassword);
            m_pNewPassword = null;

        }

        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;
            Close();
        }

        protected unsafe void LoadOemSkin()
        {
            string sConfigDir;
            string sCaptions = null;
            sConfigDir = new string(m_pInstalledPath) + @"\Captions";

            // Reads key LB_WINDOW_TITLE of section LABELS from the configured ini file in the
            // Captions folder under the installed path, falling back to "User Account
            // Configuration".
            ValroZo.CaptionReader.GetPrivateProfileString("LABELS", "LB_WINDOW_TITLE", "User Account Configuration", sConfigDir, new string(m_pIniFile), ref sCaptions);

            Text = sCaptions;

            passwordDlg1.LoadOemSkin(new string(m_pInstalledPath), new string(m_pIniFile));
        }

        protected bool bValidate()
        {
            // Returns true, so Accept always proceeds to RefreshFromGUI and Close.
            return true;
        }

        /// <summary>
        /// The message parameters are ignored; losing access is handled exactly like Cancel,
        /// leaving bSelectedAccept false.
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

        private void PasswordForm_Load(object sender, System.EventArgs e)
        {
            LoadOemSkin();
            // Cleared on every Load, so bSelectedAccept reports only a choice made during this
            // showing.
            m_bSelectedAccept = false;
            FillGUI();
        }

        private void passwordDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            if (bValidate())
            {
                RefreshFromGUI();
                m_bSelectedAccept = true;
                Close();
            }
        }

        private void passwordDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            ButtonCancelInternal();
        }

        /// <summary>
        /// The first close request is cancelled and Close is re-posted with BeginInvoke, so the
        /// form closes only after the current message is handled; m_bClosing lets the second
        /// request through.
        /// </summary>
        private void PasswordForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(Close));
            }
        }

    }
}
