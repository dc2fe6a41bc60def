/*
 * A modal system-configuration form that hosts a SystemDlg control and turns its button events
 * into one of three exits: accept and save, cancel, or wizard. When opened, it refreshes license
 * and server details and returns the first nonzero status. Only when both succeed does it read its
 * settings into native pointer fields, fill the GUI, start updating and show the dialog.
 * m_bSelectedWizard is set only by the Wizard button and cleared on every other path; while it is
 * set, both ShowDialog overloads return 10103 instead of the base result. Closing takes two
 * FormClosing passes, and only the second one stops updating and releases resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
	public partial class SystemForm : CVstConfigForm
	{
		private DialogInterface.SystemDlg systemDlg1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Set on the first FormClosing pass so the re-posted Close takes the cleanup branch
		/// instead of cancelling again.
		/// </summary>
		private bool m_bClosing;
		private Form m_pSubForm;
		private ActivationForm m_pActivationForm;
		private bool m_bSelectedWizard;
		/// <summary>
		/// Native buffers handed to the Module1 calls in OnFormOpened and to SaveConfigToServer.
		/// </summary>
		private unsafe stLicenseInfo* m_pLicenseInfo;
		private unsafe stRegInfo* m_pRegInfo;
		private unsafe stCfgFileEmailSettings* m_pEmailSettingsTemp;
		private unsafe stCfgFileFtpSettings* m_pFtpSettingsTemp;
		private unsafe CLinkedList* m_pUserAccountList;
		private unsafe stCfgFileUserAccount* m_pUserAccountTemp;
		private unsafe sbyte* m_pCamPackVersion;
		private bool m_bSaveNetworkSettings;
		private unsafe stNetworkSettings* m_pNetworkSettings;
		/// <summary>
		/// Caption pairs (title, body) filled by LoadOemSkin from System.ini.
		/// </summary>
		private string m_sMsgRemoveRefused1;
		private string m_sMsgRemoveRefused2;
		private string m_sMsgRemoveLicenseConfirm1;
		private string m_sMsgRemoveLicenseConfirm2;
		private string m_sMsgRemoveLicenseFailed1;
		private string m_sMsgRemoveLicenseFailed2;
		private string m_sMsgOldActivation1;
		private string m_sMsgOldActivation2;

		/// <summary>
		/// The wizard flag overrides whatever the base dialog returned, so callers see 10103 only
		/// after the Wizard button closed the form.
		/// </summary>
		public override int ShowDialog(IWin32Window owner)
		{
			int result = base.ShowDialog(owner);
			if (m_bSelectedWizard)
			{
				result = 10103;
			}
			return result;
		}

		public override int ShowDialog()
		{
			int result = base.ShowDialog();
			if (m_bSelectedWizard)
			{
				result = 10103;
			}
			return result;
		}

		/// <summary>
		/// The two refresh calls run in order, and the first nonzero status is returned in place of
		/// nConnectionResult. For example, 0 from RefreshLicenseInfo and 5 from
		/// RefreshServerDetails gives 5, and the dialog stays hidden.
		/// </summary>
		protected override unsafe int OnFormOpened(int nConnectionResult)
		{
			int num = RefreshLicenseInfo();
			int result;
			if (num != 0)
			{
				result = num;
			}
			else
			{
				num = RefreshServerDetails();
				if (num != 0)
				{
					result = num;
				}
				else
				{
					// Reset before anything else so a stale wizard choice cannot leak into the
					// ShowDialog result.
					m_bSelectedWizard = false;
					Module1.bdd(m_pSystemConnection, m_pLicenseInfo);
					Module1.bdc(m_pSystemConnection, m_pNetworkSettings);
					Module1.ServerSystemGetEmailSettings(m_pConfigTemp, m_pEmailSettingsTemp);
					Module1.ServerSystemGetFtpSettings(m_pConfigTemp, m_pFtpSettingsTemp);
					FillGUI();
					StartUpdating();
					systemDlg1.Visible = true;
					result = nConnectionResult;
				}
			}
			return result;
		}

		/// <summary>
		/// The message is shown first; then the activation form and any open sub forms are closed
		/// before the form cancels itself.
		/// </summary>
		protected override void OnConfigAccessLost()
		{
			systemDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
			ActivationForm activationForm = m_pActivationForm;
			if (activationForm != null)
			{
				activationForm.OnConfigAccessLost();
			}
			// Reading the field into a local makes the null check and Close act on the same
			// reference.
			Form subForm = m_pSubForm;
			if (subForm != null)
			{
				subForm.Close();
			}
			systemDlg1.CloseSubForms();
			ButtonCancelInternal();
		}

		protected override void OnConnectionLost()
		{
			systemDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
			ActivationForm activationForm = m_pActivationForm;
			if (activationForm != null)
			{
				activationForm.OnConnectionLost();
			}
			Form subForm = m_pSubForm;
			if (subForm != null)
			{
				subForm.Close();
			}
			systemDlg1.CloseSubForms();
			ButtonCancelInternal();
		}

		/// <summary>
		/// Clearing the wizard flag here makes every cancel path, including access or connection
		/// loss, return the plain base result.
		/// </summary>
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();
			m_bSelectedWizard = false;
			Close();
		}

		/// <summary>
		/// Each caption is looked up by section and key in Captions\System.ini under the installed
		/// path, with an English text supplied beside each key.
		/// </summary>
		private unsafe void LoadOemSkin()
		{
			string title = null;
			string installedPath = new string(m_pInstalledPath);
			string captionsPath = installedPath + "\\Captions";
			Module1.ati(ref title, "LABELS", "LB_WINDOW_TITLE", "System Configuration", captionsPath, "System.ini");
			Text = title;
			Module1.ati(ref m_sMsgRemoveRefused1, "MESSAGES", "MSG_DELETE_REFUSED_1", "Delete Refused", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgRemoveRefused2, "MESSAGES", "MSG_DELETE_REFUSED_2", "You cannot delete the administrator and autologon accounts.", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgRemoveLicenseConfirm1, "MESSAGES", "MSG_REMOVE_LICENSE_CONFIRM1", "Remove License", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgRemoveLicenseConfirm2, "MESSAGES", "MSG_REMOVE_LICENSE_CONFIRM2", "Are you sure you want to completely remove the license from this system?", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgRemoveLicenseFailed1, "MESSAGES", "MSG_REMOVE_LICENSE_FAILED1", "License Removal Failed", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgRemoveLicenseFailed2, "MESSAGES", "MSG_REMOVE_LICENSE_FAILED2", "The system failed to remove the license.", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgOldActivation1, "MESSAGES", "MSG_OLD_ACTIVATION1", "Old Activation Code In Use", captionsPath, "System.ini");
			Module1.ati(ref m_sMsgOldActivation2, "MESSAGES", "MSG_OLD_ACTIVATION2", "You will need a new license certificate code to use the new activation system. Do you want to continue?", captionsPath, "System.ini");
			systemDlg1.LoadOemSkin(installedPath);
			// The geolocation CSV files sit in the same Captions folder.
			string fileName = captionsPath + "\\Countries.csv";
			string fileName2 = captionsPath + "\\Cities.csv";
			systemDlg1.SetGeolocationFiles(fileName, fileName2);
		}

		/// <summary>
		/// Both refresh methods pass Module1's status through unchanged; OnFormOpened treats any
		/// nonzero value as failure.
		/// </summary>
		private unsafe int RefreshLicenseInfo()
		{
			return Module1.bcf(m_pSystemConnection, m_pLicenseInfo, m_pRegInfo);
		}

		private unsafe int RefreshServerDetails()
		{
			return Module1.bcd(m_pSystemConnection, m_pCamPackVersion, 256);
		}

		/// <summary>
		/// The dialog stays hidden until OnFormOpened has filled it successfully.
		/// </summary>
		private void SystemForm_Load(object sender, EventArgs e)
		{
			systemDlg1.Visible = false;
			LoadOemSkin();
		}

		/// <summary>
		/// The first pass cancels and posts Close through BeginInvoke, so closing resumes after the
		/// current message. The second pass, with m_bClosing already true, stops updating and calls
		/// Cleanup.
		/// </summary>
		private void SystemForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ShowWaitCursor();
			if (!m_bClosing)
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new MethodInvoker(Close));
			}
			else
			{
				StopUpdating();
				Cleanup();
			}
		}

		/// <summary>
		/// GUI values are read back before saving. A nonzero save status only shows a message; the
		/// form closes either way.
		/// </summary>
		private unsafe void systemDlg1_ButtonAccept(object sender, EventArgs e)
		{
			ShowWaitCursor();
			RefreshFromGUI();
			m_bSelectedWizard = false;
			if (SaveConfigToServer(m_bSaveNetworkSettings, m_pNetworkSettings) != 0)
			{
				systemDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2L);
			}
			Close();
		}

		private void systemDlg1_ButtonCancel(object sender, EventArgs e)
		{
			ButtonCancelInternal();
		}

		private void systemDlg1_ButtonWizard(object sender, EventArgs e)
		{
			ShowWaitCursor();
			m_bSelectedWizard = true;
			Close();
		}

		/// <summary>
		/// Cleanup runs on both the disposing and the finalizer path, and each finally block makes
		/// base.Dispose run even if Cleanup throws.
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
		/// Designer layout: it hooks each SystemDlg button event to its handler, and the form's
		/// Load and FormClosing events.
		/// </summary>
		private void InitializeComponent()
		{
			this.systemDlg1 = new DialogInterface.SystemDlg();
			base.SuspendLayout();
			this.systemDlg1.AlarmComPort1 = 0;
			this.systemDlg1.AlarmComPort2 = 0;
			this.systemDlg1.AlarmDevice1 = 0;
			this.systemDlg1.AlarmDevice2 = 0;
			this.systemDlg1.AlarmDeviceId1 = 0;
			this.systemDlg1.AlarmDeviceId2 = 1;
			this.systemDlg1.AlarmDeviceModel1 = 0;
			this.systemDlg1.AlarmDeviceModel2 = 0;
			this.systemDlg1.BackColor = Color.FromArgb(99, 99, 99);
			this.systemDlg1.BandwidthUnlimited = false;
			this.systemDlg1.BandwidthValue = 600;
			this.systemDlg1.ControlPort = 9393;
			this.systemDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.systemDlg1.IgnoreHikvision = false;
			this.systemDlg1.Location = new Point(0, 0);
			this.systemDlg1.Name = "systemDlg1";
			this.systemDlg1.Size = new Size(821, 570);
			this.systemDlg1.StreamPort = 9394;
			this.systemDlg1.TabIndex = 0;
			this.systemDlg1.VideoCodec = 0;
			this.systemDlg1.ButtonCancel += new EventHandler(this.systemDlg1_ButtonCancel);
			this.systemDlg1.ButtonAddUser += new SimpleEventHandler(this.systemDlg1_ButtonAddUser);
			this.systemDlg1.ButtonModifyUser += new SimpleEventHandler(this.systemDlg1_ButtonModifyUser);
			this.systemDlg1.ButtonLicenseSettings += new EventHandler(this.systemDlg1_ButtonLicenseSettings);
			this.systemDlg1.ButtonEmailSettings += new EventHandler(this.systemDlg1_ButtonEmailSettings);
			this.systemDlg1.ButtonWizard += new EventHandler(this.systemDlg1_ButtonWizard);
			this.systemDlg1.ButtonAccept += new EventHandler(this.systemDlg1_ButtonAccept);
			this.systemDlg1.ButtonFtpSettings += new EventHandler(this.systemDlg1_ButtonFtpSettings);
			this.systemDlg1.ButtonDeleteUser += new SimpleEventHandler(this.systemDlg1_ButtonDeleteUser);
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(99, 99, 99);
			base.ClientSize = new Size(823, 572);
			base.Controls.Add(this.systemDlg1);
			this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SystemForm";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "SystemForm";
			base.Load += new EventHandler(this.SystemForm_Load);
			base.FormClosing += new FormClosingEventHandler(this.SystemForm_FormClosing);
			base.ResumeLayout(false);
		}
	}
}
