using System;

namespace ValroZo
{
    /// <summary>
    /// The ActivationAddForm members its other file calls. Every activation and removal is the
    /// server's decision: these only hand the codes over and report its answer.
    /// </summary>
    public partial class ActivationAddForm
    {
        private unsafe void FillGUI()
        {
            activationAddDlg1.SiteCode = new string(m_pSiteCode);
            activationAddDlg1.MachineID = new string(m_pMachineID);
            activationAddDlg1.StateCode = new string(m_pStateCode);
        }

        /// <summary>
        /// The codes as typed: a certificate code, two activation codes and a four-character
        /// check code, letters and digits only (dashes allowed in the codes). Whether they
        /// activate anything is for the server to say.
        /// </summary>
        private static bool ValidateCheckCode(string sCertificateCode, string sActivationCode1, string sActivationCode2, string sCheckCode)
        {
            if (sCertificateCode.Length == 0 || sActivationCode1.Length == 0 || sActivationCode2.Length == 0 || sCheckCode.Length != 4)
            {
                return false;
            }
            foreach (char c in sCertificateCode + sActivationCode1 + sActivationCode2 + sCheckCode)
            {
                if (!char.IsLetterOrDigit(c) && c != '-')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs a server request with the strings as ANSI buffers of 512 bytes.
        /// </summary>
        private unsafe delegate int CodesRequest(sbyte** pCodes);

        private unsafe int WithAnsiStrings(string[] sValues, CodesRequest oRequest)
        {
            if (m_pSystemConnection == null)
            {
                return 11;
            }
            sbyte** pCodes = stackalloc sbyte*[sValues.Length];
            for (int i = 0; i < sValues.Length; i++)
            {
                pCodes[i] = (sbyte*)Module1.@new(512u);
                Module1.CopyAnsiString(pCodes[i], 512u, sValues[i] ?? "");
            }
            int nRetVal = oRequest(pCodes);
            for (int i = 0; i < sValues.Length; i++)
            {
                Module1.delete(pCodes[i]);
            }
            return nRetVal;
        }

        private unsafe int ActivateByPhone(string sCertificateCode, string sActivationCode1, string sActivationCode2)
        {
            return WithAnsiStrings(new string[] { sCertificateCode, sActivationCode1, sActivationCode2 }, p => Module1.bcg(m_pSystemConnection, p[0], p[1], p[2]));
        }

        private unsafe int ActivateOnline(string sCertificateCode, bool bRegisterCheck, string sFirstName, string sLastName, string sEmail, string sCompany, string sPhoneNumber, string sAddress, string sCity, string sCountry, string sState, string sZipCode, string sPurchasedFrom)
        {
            return WithAnsiStrings(new string[] { sCertificateCode, sFirstName, sLastName, sEmail, sCompany, sPhoneNumber, sAddress, sCity, sCountry, sState, sZipCode, sPurchasedFrom },
                p => Module1.bch(m_pSystemConnection, p[0], bRegisterCheck, p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], p[9], p[10], p[11]));
        }

        private unsafe int RemoveOnline(string sCertificateCode)
        {
            return WithAnsiStrings(new string[] { sCertificateCode }, p => Module1.bcj(m_pSystemConnection, p[0]));
        }

        /// <summary>
        /// The server's refusal, with its code.
        /// </summary>
        private void DisplayErrorMessage(int nRetVal)
        {
            activationAddDlg1.ShowMessageBox(m_sMsgActivateFailed1, m_sMsgActivateFailed2 + " (" + nRetVal.ToString() + ")", 2);
        }

        /// <summary>
        /// Removal by phone: the server's confirmation code is shown to be read out.
        /// </summary>
        private unsafe void activationAddDlg1_ButtonRemoveByPhone(object sender, EventArgs e)
        {
            string sCertificateCode = activationAddDlg1.CertificateCode;
            string sActivationCode1 = activationAddDlg1.ActivationCode1;
            string sActivationCode2 = activationAddDlg1.ActivationCode2;
            if (sCertificateCode.Length >= 17)
                sCertificateCode = sCertificateCode.Substring(0, 17);
            if (sActivationCode1.Length >= 35)
                sActivationCode1 = sActivationCode1.Substring(0, 35);
            if (sActivationCode2.Length >= 35)
                sActivationCode2 = sActivationCode2.Substring(0, 35);
            string sConfirmationCode = "";
            int nRetVal = WithAnsiStrings(new string[] { sCertificateCode, sActivationCode1, sActivationCode2, "" }, p =>
            {
                int nResult = Module1.bci(m_pSystemConnection, p[0], p[1], p[2], p[3], 512);
                sConfirmationCode = new string(p[3]);
                return nResult;
            });
            if (nRetVal == 0)
            {
                activationAddDlg1.ShowMessageBox(m_sMsgRemoveByPhoneSucceed1, m_sMsgRemoveByPhoneSucceed2 + sConfirmationCode, 3);
                ButtonAcceptInternal();
            }
            else
            {
                DisplayErrorMessage(nRetVal);
            }
        }
    }
}
