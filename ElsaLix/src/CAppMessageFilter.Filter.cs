using System.Windows.Forms;

internal partial class CAppMessageFilter
{
	/// <summary>The word that, typed in the main window, shows or hides the secret diagnostics.</summary>
	public const string SecretWord = "SESAME";

	/// <summary>
	/// Sees every message of the application before it is dispatched: any key or mouse input
	/// restarts the idle count, Esc and the wheel are forwarded to the main form, the other keys
	/// are kept (the last seven) against the secret word. Nothing is eaten.
	/// </summary>
	public unsafe bool PreFilterMessage(ref Message m)
	{
		int nMsg = m.Msg;
		// WM_KEYDOWN..WM_SYSKEYUP, WM_MOUSEMOVE..WM_MOUSEHWHEEL
		if ((nMsg >= 0x100 && nMsg <= 0x105) || (nMsg >= 0x200 && nMsg <= 0x20E))
		{
			m_nLastUserInputTime = Module1.GetTickCount();
		}
		if (m_pMainForm == null || m_bInConfigDialog)
		{
			return false;
		}
		if (nMsg == 0x100 && (int)(long)m.WParam == 0x1B) // WM_KEYDOWN, VK_ESCAPE
		{
			EscKeyTyped();
		}
		else if (nMsg == 0x20A) // WM_MOUSEWHEEL: the delta is the high word of wParam
		{
			MouseWheelScrolled((short)((long)m.WParam >> 16));
		}
		else if (nMsg == 0x100) // WM_KEYDOWN: the key code (a letter's is its capital) joins the last ones
		{
			for (int i = 0; i < 6; i++)
				m_oSecretString[i] = m_oSecretString[i + 1];
			m_oSecretString[6] = (sbyte)(long)m.WParam;
			m_oSecretString[7] = 0;
			if (new string(m_oSecretString + 7 - SecretWord.Length) == SecretWord)
				SecretStringTyped();
		}
		return false;
	}
}
