using System;

namespace ValroZo
{
    /// <summary>
    /// The EmailSettingsForm members its other file calls: the blocks it edits, the settings it is
    /// given, and a test mail through the server.
    /// </summary>
    public partial class EmailSettingsForm
    {
        private const int EMAIL_SETTINGS_SIZE = 2316;

        public unsafe EmailSettingsForm()
        {
            InitializeComponent();
            m_bClosing = false;
            m_bSelectedAccept = false;
            m_pSystemConnection = null;
            m_pInstalledPath = (sbyte*)Module1.cgx(Module1.cgw(0x01312d00, false), 260);
            m_pEmailSettingsOriginal = (stCfgFileEmailSettings*)Module1.cgx(Module1.cgw(0x01312d00, false), EMAIL_SETTINGS_SIZE);
            m_pEmailSettingsTemp = (stCfgFileEmailSettings*)Module1.cgx(Module1.cgw(0x01312d00, false), EMAIL_SETTINGS_SIZE);
        }

        /// <summary>
        /// The settings are copied twice: Original fills the page, Temp receives the edits and keeps
        /// what the page does not show.
        /// </summary>
        public unsafe void SetOriginalConfig(stCfgFileEmailSettings* pEmailSettings)
        {
            Buffer.MemoryCopy(pEmailSettings, m_pEmailSettingsOriginal, EMAIL_SETTINGS_SIZE, EMAIL_SETTINGS_SIZE);
            Buffer.MemoryCopy(pEmailSettings, m_pEmailSettingsTemp, EMAIL_SETTINGS_SIZE, EMAIL_SETTINGS_SIZE);
        }

        /// <summary>
        /// Sends a test mail with the page's values through the server (stSmtpSettings: server,
        /// port at 256, SSL at 260, user and password at 268 and 396, sender at 652, notifications
        /// flag at 908, recipient at 909) and shows what became of it.
        /// </summary>
        private unsafe void emailSettingsDlg1_ButtonTest(object sender, EventArgs e)
        {
            if (m_pSystemConnection == null)
            {
                return;
            }
            byte* pSmtp = stackalloc byte[1280];
            Module1.RecordClear(pSmtp, 1280);
            Module1.CopyAnsiString((sbyte*)pSmtp, 256u, emailSettingsDlg1.SmtpServer);
            *(int*)(pSmtp + 256) = emailSettingsDlg1.SmtpPort;
            pSmtp[260] = (byte)(emailSettingsDlg1.UseSSL ? 1 : 0);
            Module1.CopyAnsiString((sbyte*)(pSmtp + 268), 128u, emailSettingsDlg1.Username);
            Module1.CopyAnsiString((sbyte*)(pSmtp + 396), 128u, emailSettingsDlg1.Password);
            Module1.CopyAnsiString((sbyte*)(pSmtp + 652), 256u, emailSettingsDlg1.SendFrom);
            pSmtp[908] = 1;
            Module1.CopyAnsiString((sbyte*)(pSmtp + 909), 256u, emailSettingsDlg1.SendTo);
            sbyte* pSubject = stackalloc sbyte[256];
            sbyte* pBody = stackalloc sbyte[256];
            Module1.CopyAnsiString(pSubject, 256u, Text);
            Module1.CopyAnsiString(pBody, 256u, Text);
            short nSmtpErrorCode = 0;
            int nResult = Module1.bce(m_pSystemConnection, (stSmtpSettings*)pSmtp, pSubject, pBody, &nSmtpErrorCode);
            emailSettingsDlg1.ShowTestResult(nResult, nSmtpErrorCode);
        }
    }
}
