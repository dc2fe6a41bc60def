/*
 * A modal editor for a single user account that hosts a UserAccountDlg. On load it reads captions,
 * clears the accept flag and fills the GUI. Accept validates the input, copies it back and sets
 * m_bSelectedAccept before closing; callers then query bSelectedAccept and take the edited record
 * through GetModifiedConfig. The installed path and both account records are native buffers
 * released in Cleanup, which Dispose calls. Closing is deferred to a second Close call, and that
 * second pass does no further work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValroZo
{
	public partial class UserAccountForm : Form
	{
		private DialogInterface.UserAccountDlg userAccountDlg1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Destination for SetInstalledPath, copied with a 260-byte limit, so it must already point
		/// to at least that much storage.
		/// </summary>
		protected unsafe sbyte* m_pInstalledPath;
		protected bool m_bClosing;
		protected bool m_bSelectedAccept;
		protected unsafe CLinkedList* m_pUserList;
		protected unsafe stCfgFileUserAccount* m_pUserAccountOriginal;
		protected unsafe stCfgFileUserAccount* m_pUserAccountTemp;
		protected string m_sMsgUsernameExist1;
		protected string m_sMsgUsernameExist2;
		protected string m_sMsgUsernameReserved1;
		protected string m_sMsgUsernameReserved2;

		public unsafe void SetInstalledPath(sbyte* pPath)
		{
			Module1.strcpy_s(m_pInstalledPath, 260u, pPath);
		}

		/// <summary>
		/// The pointer handed out stays owned by this form; Cleanup releases it, so it is valid
		/// only until the form is disposed.
		/// </summary>
		public unsafe void GetModifiedConfig(stCfgFileUserAccount** pUserAccount)
		{
			*pUserAccount = m_pUserAccountTemp;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}

		/// <summary>
		/// Each non-null buffer is passed to Module1.cgy and its field set to null, so calling
		/// Cleanup again skips it.
		/// </summary>
		protected unsafe void Cleanup()
		{
			sbyte* installedPath = m_pInstalledPath;
			if (installedPath != null)
			{
				Module1.cgy(Module1.cgw(20000000u, false), (void*)installedPath);
			}
			m_pInstalledPath = null;
			stCfgFileUserAccount* userAccountOriginal = m_pUserAccountOriginal;
			if (userAccountOriginal != null)
			{
				Module1.cgy(Module1.cgw(20000000u, false), (void*)userAccountOriginal);
				m_pUserAccountOriginal = null;
			}
			stCfgFileUserAccount* userAccountTemp = m_pUserAccountTemp;
			if (userAccountTemp != null)
			{
				Module1.cgy(Module1.cgw(20000000u, false), (void*)userAccountTemp);
				m_pUserAccountTemp = null;
			}
		}

		protected void ButtonCancelInternal()
		{
			m_bSelectedAccept = false;
			Close();
		}

		protected unsafe void LoadOemSkin()
		{
			string title = null;
			string installedPath = new string(m_pInstalledPath);
			string captionsPath = installedPath + "\\Captions";
			Module1.ati(ref title, "LABELS", "LB_WINDOW_TITLE", "User Account Configuration", captionsPath, "UserAccount.ini");
			Text = title;
			Module1.ati(ref m_sMsgUsernameExist1, "MESSAGES", "MSG_USERNAME_EXIST1", "Invalid Username", captionsPath, "UserAccount.ini");
			Module1.ati(ref m_sMsgUsernameExist2, "MESSAGES", "MSG_USERNAME_EXIST2", "The username specified already exist. Please use a different name.", captionsPath, "UserAccount.ini");
			Module1.ati(ref m_sMsgUsernameReserved1, "MESSAGES", "MSG_USERNAME_RESERVED1", "Invalid Username", captionsPath, "UserAccount.ini");
			Module1.ati(ref m_sMsgUsernameReserved2, "MESSAGES", "MSG_USERNAME_RESERVED2", "The username specified is reserved. Please use a different name.", captionsPath, "UserAccount.ini");
			userAccountDlg1.LoadOemSkin(installedPath);
		}

		/// <summary>
		/// Both loss handlers ignore their arguments, cancel without accepting, and return 0.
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

		private void UserAccountForm_Load(object sender, EventArgs e)
		{
			LoadOemSkin();
			m_bSelectedAccept = false;
			FillGUI();
		}

		/// <summary>
		/// Only the first pass does anything: it cancels and re-posts Close. The second pass lets
		/// the form close, and buffers are freed later in Dispose.
		/// </summary>
		private void UserAccountForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!m_bClosing)
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new MethodInvoker(Close));
			}
		}

		/// <summary>
		/// If bValidate fails, the form stays open and nothing is copied from the GUI.
		/// </summary>
		private void userAccountDlg1_ButtonAccept(object sender, EventArgs e)
		{
			if (bValidate())
			{
				RefreshFromGUI();
				m_bSelectedAccept = true;
				Close();
			}
		}

		private void userAccountDlg1_ButtonCancel(object sender, EventArgs e)
		{
			ButtonCancelInternal();
		}

		/// <summary>
		/// The finally blocks make base.Dispose run even if Cleanup throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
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
			}
			else
			{
				try
				{
					Cleanup();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Designer layout: it wires the dialog's Accept and Cancel events and the form's Load and
		/// FormClosing handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.userAccountDlg1 = new DialogInterface.UserAccountDlg();
			base.SuspendLayout();
			this.userAccountDlg1.BackColor = Color.FromArgb(99, 99, 99);
			this.userAccountDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.userAccountDlg1.Location = new Point(12, 12);
			this.userAccountDlg1.Name = "userAccountDlg1";
			this.userAccountDlg1.Password = "1234";
			this.userAccountDlg1.Size = new Size(886, 496);
			this.userAccountDlg1.TabIndex = 0;
			this.userAccountDlg1.Username = "username";
			this.userAccountDlg1.ButtonAccept += new EventHandler(this.userAccountDlg1_ButtonAccept);
			this.userAccountDlg1.ButtonCancel += new EventHandler(this.userAccountDlg1_ButtonCancel);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(99, 99, 99);
			base.ClientSize = new Size(900, 511);
			base.Controls.Add(this.userAccountDlg1);
			this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UserAccountForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "UserAccountForm";
			base.Load += new EventHandler(this.UserAccountForm_Load);
			base.FormClosing += new FormClosingEventHandler(this.UserAccountForm_FormClosing);
			base.ResumeLayout(false);
		}
	}
}
