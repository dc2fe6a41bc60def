namespace GalraRo
{
    /// <summary>
    /// Captions of the password box, set once from the caption files (VstTools).
    /// </summary>
    public class PasswordBox
    {
        static string s_sOk = "OK";
        static string s_sCancel = "Cancel";
        static string s_sFormCaption = "Password Required";
        static string s_sLabelCaption = "Password";
        static string s_sInvalidText = "The specified password is invalid.";

        public static void Init(string sOk, string sCancel, string sFormCaption, string sLabelCaption, string sInvalidText)
        {
            s_sOk = sOk;
            s_sCancel = sCancel;
            s_sFormCaption = sFormCaption;
            s_sLabelCaption = sLabelCaption;
            s_sInvalidText = sInvalidText;
        }
    }
}
