/*
 * Reads the certificates through the system connection into activationDlg1 and into
 * m_oCertificates, kept in the same order so a button's index picks out the matching string.
 * Remove opens ActivationAddForm in removal mode with that certificate. Validate passes it to
 * Module1.bck and shows one of three messages. Both handlers do nothing without a connection or
 * with an out-of-range index.
 */
using System.Collections.Generic;
using VstPublicDelegates;

namespace ValroZo
{
    /// <summary>
    /// The ActivationForm members its other file calls: the server's licence certificates listed,
    /// one removed through the removal form or validated online.
    /// </summary>
    public partial class ActivationForm
    {
        /// <summary>
        /// Parallel to the dialog's list, so nParam1 indexes both. FillGUI clears the two together
        /// so they never drift apart.
        /// </summary>
        private List<string> m_oCertificates = new List<string>();

        private unsafe void FillGUI()
        {
            // The code fields are refreshed even when there is no connection; only the certificate
            // list is left empty then.
            activationDlg1.SiteCode = new string(m_pSiteCode);
            activationDlg1.MachineID = new string(m_pMachineID);
            activationDlg1.ClearCertificateList();
            m_oCertificates.Clear();
            if (m_pSystemConnection == null)
            {
                return;
            }
            sbyte* pCertificate = stackalloc sbyte[256];
            // Only the first three counters are read, and they are shown beside each certificate.
            int* pCounters = stackalloc int[16];
            // Module1.bcm fills the first entry and bcn each next one into the same buffers. The
            // loop ends on a non-zero result, an empty string, or 256 entries.
            for (int nResult = Module1.bcm(m_pSystemConnection, pCertificate, 256, pCounters); nResult == 0 && *pCertificate != 0 && m_oCertificates.Count < 256; nResult = Module1.bcn(m_pSystemConnection, pCertificate, 256, pCounters))
            {
                string sCertificate = new string(pCertificate);
                m_oCertificates.Add(sCertificate);
                activationDlg1.AddCertificate(sCertificate, pCounters[0], pCounters[1], pCounters[2]);
            }
        }

        private unsafe void activationDlg1_ButtonRemove(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            if (m_pSystemConnection == null || nIndex < 0 || nIndex >= m_oCertificates.Count)
            {
                return;
            }
            ActivationAddForm subForm = new ActivationAddForm(m_bEmbeddedMode);
            // m_pSubForm refers to the form only while ShowDialog blocks, and is cleared right
            // after.
            m_pSubForm = subForm;
            subForm.SetSystemConnection(m_pSystemConnection);
            subForm.SetOriginalConfig(m_pSiteCode, m_pMachineID, m_pRemovalCode);
            subForm.SetInstalledPath(m_pInstalledPath);
            sbyte* pCertificate = stackalloc sbyte[256];
            // The stored string is copied back into a 256-byte ANSI buffer, the size given.
            Module1.CopyAnsiString(pCertificate, 256u, m_oCertificates[nIndex]);
            subForm.SetInitialCertificateCode(pCertificate);
            subForm.SetMode(true);
            subForm.ShowDialog(this);
            m_pSubForm = null;
            // The list is rebuilt only when the form reports acceptance, and the form is disposed
            // only afterwards.
            if (subForm.bSelectedAccept())
            {
                FillGUI();
            }
            subForm.Dispose();
        }

        /// <summary>
        /// 0 is a genuine certificate, 11 an unreachable server, anything else a refusal.
        /// </summary>
        private unsafe void activationDlg1_ButtonValidate(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            if (m_pSystemConnection == null || nIndex < 0 || nIndex >= m_oCertificates.Count)
            {
                return;
            }
            sbyte* pCertificate = stackalloc sbyte[256];
            Module1.CopyAnsiString(pCertificate, 256u, m_oCertificates[nIndex]);
            int nResult = Module1.bck(m_pSystemConnection, pCertificate);
            if (nResult == 0)
            {
                activationDlg1.ShowMessageBox(m_sMsgValidateOnlineSucceed1, m_sMsgValidateOnlineSucceed2, 3);
            }
            else if (nResult == 11)
            {
                activationDlg1.ShowMessageBox(m_sMsgValidateOnlineInaccessible1, m_sMsgValidateOnlineInaccessible2, 2);
            }
            else
            {
                activationDlg1.ShowMessageBox(m_sMsgValidateOnlineFailed1, m_sMsgValidateOnlineFailed2, 2);
            }
        }
    }
}
