/*
 * Shows a group setup dialog control inside a fixed form and records whether the user accepted. On
 * load the dialog fills the form, captions come from Group.ini under the installed path, and
 * FillUserInterface populates the dialog. Accept runs RefreshFromUserInterface before closing;
 * Cancel does not. Results go through a native config object that is created in the constructor
 * and handed out by GetModifiedConfig.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Drawing;

namespace ElsaLix
{
	public partial class GroupSetupForm : Form
	{
		private ClientInterface.GroupSetupDlg UIGroupSetupDlg;
		private System.ComponentModel.Container components = null;

		/* members */
		protected string m_sInstalledPath;
		protected bool m_bSelectedAccept;
		protected Int32 m_nGroup;
		protected string m_sOemCamera;
		protected bool m_bEmbeddedMode;

		/* temps */
		unsafe protected CConfigClientSystem* m_pConfigTemp;

		unsafe public GroupSetupForm(bool bEmbeddedMode)
		{
			bool temp = false;
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				m_bEmbeddedMode = bEmbeddedMode;
				ControlBox = !bEmbeddedMode;
				this.UIGroupSetupDlg.EmbeddedMode = bEmbeddedMode;
			
				/* members */

				unsafe
				{
					// If the call on temp1 throws, temp2 stays false and the finally deletes
					// temp1; a null allocation just leaves m_pConfigTemp null.
					CConfigClientSystem* temp1 = (CConfigClientSystem*)Module1.@new(12);
	
					bool temp2 = false;
					try 
					{
						if (temp1 != null)
						{
							m_pConfigTemp = Module1.ayb(temp1);
							temp2 = true;
						}
						else
						{
							m_pConfigTemp = null;
							temp2 = true;
						}
					}
					finally
					{
						if (!temp2)
							Module1.delete(temp1);
					}
				}

				m_bSelectedAccept = false;
				m_sInstalledPath = "";
				m_nGroup = 0;
				m_sOemCamera = "Camera";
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSetupForm));
			this.UIGroupSetupDlg = new ClientInterface.GroupSetupDlg();
			this.SuspendLayout();
			// 
			// UIGroupSetupDlg
			// 
			this.UIGroupSetupDlg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.UIGroupSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UIGroupSetupDlg.Location = new System.Drawing.Point(0, 0);
			this.UIGroupSetupDlg.Name = "UIGroupSetupDlg";
			this.UIGroupSetupDlg.Size = new System.Drawing.Size(620, 536);
			this.UIGroupSetupDlg.TabIndex = 0;
			this.UIGroupSetupDlg.ButtonAccept += new System.EventHandler(this.UIGroupSetupDlg_ButtonAccept);
			this.UIGroupSetupDlg.ButtonCancel += new System.EventHandler(this.UIGroupSetupDlg_ButtonCancel);
			// 
			// GroupSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.ClientSize = new System.Drawing.Size(579, 522);
			this.Controls.Add(this.UIGroupSetupDlg);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GroupSetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GroupSetupForm";
			this.Load += new System.EventHandler(this.GroupSetupForm_Load);
			this.ResumeLayout(false);
		}

		unsafe public void SetInstalledPath(sbyte* pPath)
		{
			m_sInstalledPath = new string(pPath);
		}
		/// <summary>
		/// This hands out the form's own pointer, so the caller and the form refer to the same
		/// object.
		/// </summary>
		unsafe public void GetModifiedConfig(CConfigClientSystem** pConfigClientSystem)
		{
			*pConfigClientSystem = m_pConfigTemp;
		}
		public bool bSelectedAccept()
		{
			return m_bSelectedAccept;
		}
		private void GroupSetupForm_Load(object sender, EventArgs e)
		{
			Point buffer1 = new Point(0, 0);

			UIGroupSetupDlg.Location = buffer1;

			// This uses the form's outer Width and Height, not its client size.
			Size buffer2 = new Size(Width, Height);

			UIGroupSetupDlg.Size = buffer2;
			// The camera label in m_sOemCamera is read from Group.ini before the interface is
			// filled.
			LoadOemSkin();
			m_bSelectedAccept = false;
			FillUserInterface();
		}
		protected void LoadOemSkin()
		{
			string sPath;
			string sValue = null;
			
			sPath = m_sInstalledPath + "\\Captions";

			Module1.bbd(ref sValue, "LABELS", "LB_WINDOW_TITLE", "Group Setup", sPath, "Group.ini");
			Text = sValue;

			Module1.bbd(ref m_sOemCamera, "LABELS", "LB_CAMERA", "Camera", sPath, "Group.ini");
			UIGroupSetupDlg.LoadOemSkin(m_sInstalledPath);
		}
		protected void ShowHourglass()
		{
			UseWaitCursor = true;
			Cursor = Cursors.WaitCursor;
		}
		private void UIGroupSetupDlg_ButtonAccept(object sender, EventArgs e)
		{
			ShowHourglass();
			// Edits are copied back before closing; Cancel skips this step.
			RefreshFromUserInterface();
			m_bSelectedAccept = true;
			Close();
		}
		private void UIGroupSetupDlg_ButtonCancel(object sender, EventArgs e)
		{
			ShowHourglass();
			m_bSelectedAccept = false;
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
