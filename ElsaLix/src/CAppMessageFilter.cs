/*
 * Tracks user inactivity and a secret-string state for the main form and passes both on as form
 * delegates. Initialize must run first: it stores the form, registers the filter and starts a
 * one-second timer whose ticks raise auto-logoff and later hide the secret items again. Dispose
 * undoes the registration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO.Ports;
using System.Media;

internal partial class CAppMessageFilter : IMessageFilter, IDisposable
{
	protected uint m_nLastUserInputTime;
	protected uint m_nSecretStringTime;

	protected Timer Clock;
	protected ElsaLix.MainForm m_pMainForm;

	protected unsafe sbyte* m_oSecretString;
	protected bool m_bSecretStringTyped;
	protected bool m_bInConfigDialog;

	public unsafe CAppMessageFilter()
	{
		m_nLastUserInputTime = Module1.GetTickCount();
		m_oSecretString = (sbyte*)Module1.cvj(8);
		m_bSecretStringTyped = false;
		m_nSecretStringTime = 0;
		m_bInConfigDialog = false;
	}
	public void Initialize(ElsaLix.MainForm pMainForm)
	{
		m_pMainForm = pMainForm;
		m_nLastUserInputTime = Module1.GetTickCount();
		Application.AddMessageFilter(this);

		Clock = new Timer();
		Clock.Interval = 1000; // once per second
		Clock.Start();
		Clock.Tick += new System.EventHandler(this.Timer_Tick);;
	}
	public void SetInConfigDialog(bool bInConfig)
	{
		m_bInConfigDialog = bInConfig;
	}
	private unsafe void Cleanup()
	{
		// Initialize must have run before this, because Clock is dereferenced here.
		Clock.Tick -= new System.EventHandler(this.Timer_Tick);
		Application.RemoveMessageFilter(this);
		Module1.cvk((void*)m_oSecretString);
	}
	protected void Timer_Tick(object sender, EventArgs e)
	{
		uint tick;

		if (sender == Clock)
		{
			tick = Module1.GetTickCount();
			// Unsigned subtraction stays correct when the tick count wraps: a last input of
			// 4294967000 and a tick of 500 give 796.
			if (tick-m_nLastUserInputTime >= 60000) // 60 seconds since last input
			{
				// Control.Invoke runs the delegate on the form's thread and waits for it to
				// return.
				m_pMainForm.Invoke(m_pMainForm.AutoLogoffDelegate);
				m_nLastUserInputTime = tick; // will take at least 60 seconds to hit again
			}

			if (m_bSecretStringTyped && tick-m_nSecretStringTime >= 300000) // five minutes since secret string
			{
				// The flag is cleared first, so the hide delegate runs once per secret-string
				// period.
				m_bSecretStringTyped = false;
				m_pMainForm.Invoke(m_pMainForm.HideSecretStuffDelegate);
			}
		}
	}
	protected void SecretStringTyped()
	{
		m_pMainForm.Invoke(m_pMainForm.SecretStringTypedDelegate);
		m_nSecretStringTime = Module1.GetTickCount();
		// The flag toggles rather than being set, so typing the string a second time within the
		// period clears it, and the timer then hides nothing for that period.
		m_bSecretStringTyped = !m_bSecretStringTyped;
	}
	protected void EscKeyTyped()
	{
		m_pMainForm.Invoke(m_pMainForm.EscKeyTypedDelegate);
	}
	protected void MouseWheelScrolled(int nDelta)
	{
		// The delegate is called directly on the current thread, unlike the other handlers, which
		// go through the form's Invoke.
		m_pMainForm.MouseWheelScrolledDelegate.Invoke(nDelta);
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool A_0)
	{
		if (A_0)
		{
			Cleanup();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
