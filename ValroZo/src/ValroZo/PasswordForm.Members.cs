namespace ValroZo
{
    /// <summary>
    /// The PasswordForm members its other file calls: the old password goes to the page, the new
    /// one comes back.
    /// </summary>
    public partial class PasswordForm
    {
        private unsafe void FillGUI()
        {
            passwordDlg1.Clear();
            passwordDlg1.SetOldPassword(new string(m_pOldPassword));
        }

        private unsafe void RefreshFromGUI()
        {
            Module1.CopyAnsiString(m_pNewPassword, 256u, passwordDlg1.GetNewPassword() ?? "");
        }
    }
}
