/*
 * Wraps an export progress dialog control in a fixed dialog form. Callers set the installed path,
 * then push progress, status and times through pass-through setters. On load, the form reads its
 * title and skin from the installed path and leaves only Abort enabled. Afterwards, bWasAborted
 * tells whether Abort was what closed the form. The path lives in a 260-byte unmanaged buffer that
 * is released on disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Drawing;

namespace ElsaLix
{
	public class ExportForm : Form
	{
		protected ClientInterface.ExportDlg exportDlg1;

		protected bool m_bAborted;

		protected unsafe sbyte* m_pInstalledPath; /*[260]*/

		private System.ComponentModel.Container components;

		public unsafe ExportForm(bool bEmbeddedMode)
		{
			bool temp = false;
			try
			{
				InitializeComponent();
				// In embedded mode the title bar has no control box.
				ControlBox = !bEmbeddedMode;

				unsafe
				{
					sbyte* buffer = (sbyte*)Module1.cvn(Module1.cvm(20000000u, false), 260);
					m_pInstalledPath = buffer;
					*buffer = 0;
				}
				temp = true;
			}
			finally
			{
				if (!temp)
				{
					base.Dispose(true);
				}
			}
		}
		private unsafe void Cleanup()
		{
			IntPtr buffer = new IntPtr(m_pInstalledPath);

			if (buffer.ToInt64() != 0)
			{
				// The buffer is freed with the same Module1.cvm arguments used to allocate it;
				// nulling the pointer lets a second Cleanup skip the free.
				Module1.cvo(Module1.cvm(20000000u, false), buffer.ToPointer());
				m_pInstalledPath = null;
			}

			if (components != null)
			{
				components.Dispose();
			}
		}
		public unsafe void SetInstalledPath(sbyte* pPath)
		{
			// The source and its terminator must fit in the 260 bytes allocated in the
			// constructor.
			Module1.strcpy_s(m_pInstalledPath, 260, pPath);
		}
		public bool bWasAborted()
		{
			return m_bAborted;
		}
		public void SetProgress(Int32 nPercent, Int32 nKbCount, Int32 nYear, Int32 nMonth, Int32 nDay, Int32 nHour, Int32 nMinute, Int32 nSecond, Int32 nMilliseconds)
		{
			exportDlg1.SetProgress(nPercent, nKbCount, nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
		}
		public void SetProgressPercent(Int32 nPercent)
		{
			exportDlg1.SetProgressPercent(nPercent);
		}
		public void SetStatus(Int32 nStatus)
		{
			exportDlg1.SetStatus(nStatus);
		}
		public void SetStartTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			exportDlg1.SetStartTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
		}
		public void SetStopTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
		{
			exportDlg1.SetStopTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
		}
		public void EnableAbortButton(bool bEnable)
		{
			exportDlg1.EnableAbortButton(bEnable);
		}
		public void EnableCloseButton(bool bEnable)
		{
			exportDlg1.EnableCloseButton(bEnable);
		}
		protected unsafe void LoadOemSkin()
		{
			string sPath;
			string sValue = null;
			
			// The title comes back through sValue from Module1.bbd, which is given the Captions
			// folder under the installed path.
			sPath = new string(m_pInstalledPath) + "\\Captions";
			Module1.bbd(ref sValue, "LABELS", "LB_EXPORT_TITLE", "Exporting Video", sPath, "Playback.ini");
			Text = sValue;

			exportDlg1.LoadOemSkin(new string(m_pInstalledPath));
		}
		private void InitializeComponent()
		{
			exportDlg1 = new ClientInterface.ExportDlg();
			this.SuspendLayout();
			//
			// exportDlg1
			//
			exportDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			exportDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			exportDlg1.Location = new System.Drawing.Point(7, 6);
			exportDlg1.Name = "exportDlg1";
			exportDlg1.Size = new System.Drawing.Size(320, 291);
			exportDlg1.TabIndex = 0;
			exportDlg1.Load += new System.EventHandler(this.exportDlg1_Load);
			exportDlg1.ButtonAbort += new System.EventHandler(this.exportDlg1_ButtonAbort);
			exportDlg1.ButtonClose += new System.EventHandler(this.exportDlg1_ButtonClose);
			//
			// ExportForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.ClientSize = new System.Drawing.Size(334, 293);
			this.Controls.Add(this.exportDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExportForm";
			this.Load += new System.EventHandler(this.ExportForm_Load);
			this.ResumeLayout(false);
		}
		private void ExportForm_Load(object sender, EventArgs e)
		{
			// The result is reset here, so closing by any route other than Abort reports not
			// aborted.
			m_bAborted = false;
			LoadOemSkin();
			EnableCloseButton(false);
			EnableAbortButton(true);
		}
		private void exportDlg1_Load(object sender, EventArgs e)
		{
		}
		private void exportDlg1_ButtonClose(object sender, EventArgs e)
		{
			m_bAborted = false;
			Close();
		}
		private void exportDlg1_ButtonAbort(object sender, EventArgs e)
		{
			m_bAborted = true;
			Close();
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					Cleanup();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
