/*
 * Runs the alarm configuration dialog on top of the camera form: it embeds an alarm dialog
 * control, shows the selected camera's live video in the control's header window, and moves
 * settings between the control and the stored configuration. Opening locks cameras the user may
 * not configure, connects the viewer and starts updating. Switching camera or pattern first copies
 * the current GUI values back (RefreshFromGUI) and then refills it (FillGUI). Closing runs in two
 * passes, and accepting saves to the server before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValroZo
{
	public partial class AlarmForm : CVstConfigCamForm
	{
		private DialogInterface.AlarmDlg alarmDlg1;
		private System.ComponentModel.Container components;
		private int m_nPatternNo;
		private bool m_bClosing;
		private Form m_pSubForm;
		public AlarmForm()
		{
			bool thisIsConstructed = false;

			// If anything before the flag assignment throws, the finally block disposes the
			// half-built form.
			try
			{
				InitializeComponent();
				ControlBox = !m_bEmbeddedMode;
				alarmDlg1.EmbeddedMode = m_bEmbeddedMode;
				m_bClosing = false;
				m_pSubForm = null;
				m_nPatternNo = 0;
				thisIsConstructed = true;
			}
			finally
			{
				if (!thisIsConstructed)
					base.Dispose(true);
			}
		}

		private void InitializeComponent()
		{
			this.alarmDlg1 = new DialogInterface.AlarmDlg();
			this.SuspendLayout();
			// 
			// alarmDlg1
			// 
			this.alarmDlg1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.alarmDlg1.CameraCount = 16;
			this.alarmDlg1.EmbeddedMode = true;
			this.alarmDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alarmDlg1.Location = new System.Drawing.Point(0, 0);
			this.alarmDlg1.Name = "alarmDlg1";
			this.alarmDlg1.Size = new System.Drawing.Size(1333, 622);
			this.alarmDlg1.TabIndex = 0;
			this.alarmDlg1.ButtonPattern += new System.EventHandler(this.alarmDlg1_ButtonPattern);
			this.alarmDlg1.ButtonAccept += new System.EventHandler(this.alarmDlg1_ButtonAccept);
			this.alarmDlg1.ButtonCancel += new System.EventHandler(this.alarmDlg1_ButtonCancel);
			this.alarmDlg1.PatternChanged += new VstPublicDelegates.SimpleEventHandler(this.alarmDlg1_PatternChanged);
			this.alarmDlg1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.alarmDlg1_ButtonCamera);
			// 
			// AlarmForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.ClientSize = new System.Drawing.Size(923, 621);
			this.Controls.Add(this.alarmDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlarmForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AlarmForm";
			this.Load += new System.EventHandler(this.AlarmForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlarmForm_FormClosing);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// LockUnavailableCameras runs first because it replaces m_nCamNo with a camera the user
		/// may use, and EnterCamera connects to that camera.
		/// </summary>
		protected override unsafe int OnFormOpened(int nConnectionResult)
		{
			m_nPatternNo = 0;
			LockUnavailableCameras();
			
			
			System.IntPtr hWnd;
			hWnd = alarmDlg1.GetHeaderVideoWnd();
			DisplayWindowAdd((HWND__*)hWnd.ToPointer(), true);
			
			EnterCamera();
			StartUpdating();
			alarmDlg1.Visible = true;
			return nConnectionResult;
		}
		
		protected override void OnConfigAccessLost()
		{
			alarmDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
			if (m_pSubForm != null)
			{
				m_pSubForm.Close();
			}
			ButtonCancelInternal();
		}
		
		protected override void OnConnectionLost()
		{
			alarmDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
			if (m_pSubForm != null)
			{
				m_pSubForm.Close();
			}
			ButtonCancelInternal();
		}
		
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();
			LeaveCamera(false);
			Close();
		}
		private void Cleanup()
		{
		}
		
		private unsafe void EnterCamera()
		{
			NativeMethods.LiveViewerConnect(m_pLiveViewer, m_nNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword);
			NativeMethods.LiveViewerStart(m_pLiveViewer);
			FillGUI();
		}
		
		/// <summary>
		/// With bKeepData true, GUI values are copied back before the windows are painted black;
		/// cancel paths pass false and discard them.
		/// </summary>
		private unsafe void LeaveCamera(bool bKeepData)
		{
			NativeMethods.LiveViewerStop(m_pLiveViewer);
			if (bKeepData)
			{
				RefreshFromGUI();
			}
			DisplayWindowPaintAllBlack();
		}
		
		/// <summary>
		/// All 32 camera slots are filled, whatever the configured camera count.
		/// </summary>
		private unsafe void SetCameraTypes()
		{
			int nCamNo;
			nCamNo = 0;
			do
			{
				alarmDlg1.SetCameraType(nCamNo, NativeMethods.SystemConnectionGetCameraType(m_pSystemConnection, nCamNo));
				nCamNo++;
			}
			while (nCamNo < 32);
		}
		
		/// <summary>
		/// nAvailableCameras ends as the highest available camera index, not a count. Example: with
		/// 8 cameras where only 3 and 5 are available, it ends at 5 and the dialog shows 6 cameras.
		/// If none is available, or the count is 0, the dialog shows 1.
		/// </summary>
		private unsafe void LockUnavailableCameras()
		{
			int nCamNo;
			int nAvailableCameras;

			alarmDlg1.CameraCount = m_nCamCount;
			SetCameraTypes();
			m_nCamNo = NativeMethods.UserPermissionGetValidCamera(m_pUserPermissionManager, m_nCamNo);
			alarmDlg1.SelectCamera(m_nCamNo);
			nAvailableCameras = 0;
			nCamNo = 0;
			if (0 < m_nCamCount)
			{
				do
				{
					alarmDlg1.LockCamera(nCamNo, !NativeMethods.UserPermissionCanConfigureCamera(m_pUserPermissionManager, nCamNo));
					int nLastAvailable;
					if (NativeMethods.UserPermissionIsCameraAvailable(m_pUserPermissionManager, nCamNo))
					{
						nLastAvailable = nCamNo;
					}
					else
					{
						nLastAvailable = nAvailableCameras;
					}
					nAvailableCameras = nLastAvailable;
					nCamNo = nCamNo + 1;
				}
				while (nCamNo < m_nCamCount);
			}
			alarmDlg1.CameraCount = nAvailableCameras + 1;
		}
		
		private unsafe void LoadOemSkin()
		{
			string sPath;
			string sCaption;
			sCaption = null;
			sPath = new string(m_pInstalledPath) + "\\Captions";
			// The window title comes from Alarm.ini in the Captions folder under the install path,
			// with a default when the key is absent.
			NativeMethods.ReadIniString(ref sCaption, "LABELS", "LB_WINDOW_TITLE", "Alarm Configuration", sPath, "Alarm.ini");
			this.Text = sCaption;
			alarmDlg1.LoadOemSkin(new string(m_pInstalledPath));
		}
		/// <summary>
		/// Maps a list index to seconds; negative indexes give 0 and any index above 12 gives
		/// 14400.
		/// </summary>
		private int MaxOccurrenceIndexToSeconds(int nIndex)
		{
			if (nIndex <= 0)
			{
				return 0;
			}
			if (nIndex <= 1)
			{
				return 5;
			}
			if (nIndex <= 2)
			{
				return 10;
			}
			if (nIndex <= 3)
			{
				return 15;
			}
			if (nIndex <= 4)
			{
				return 30;
			}
			if (nIndex <= 5)
			{
				return 60;
			}
			if (nIndex <= 6)
			{
				return 300;
			}
			if (nIndex <= 7)
			{
				return 600;
			}
			if (nIndex <= 8)
			{
				return 900;
			}
			if (nIndex <= 9)
			{
				return 1800;
			}
			if (nIndex <= 10)
			{
				return 3600;
			}
			if (nIndex <= 11)
			{
				return 7200;
			}
			int nSeconds;
			if (nIndex > 12)
			{
				nSeconds = 14400;
			}
			else
			{
				nSeconds = 10800;
			}
			return nSeconds;
		}
		
		/// <summary>
		/// Rounds up to the first index whose seconds are at least the input, so 45 gives 5 (60 s)
		/// and anything over 10800 gives 13.
		/// </summary>
		private int MaxOccurrenceSecondsToIndex(int nSeconds)
		{
			if (nSeconds <= 0)
			{
				return 0;
			}
			if (nSeconds <= 5)
			{
				return 1;
			}
			if (nSeconds <= 10)
			{
				return 2;
			}
			if (nSeconds <= 15)
			{
				return 3;
			}
			if (nSeconds <= 30)
			{
				return 4;
			}
			if (nSeconds <= 60)
			{
				return 5;
			}
			if (nSeconds <= 300)
			{
				return 6;
			}
			if (nSeconds <= 600)
			{
				return 7;
			}
			if (nSeconds <= 900)
			{
				return 8;
			}
			if (nSeconds <= 1800)
			{
				return 9;
			}
			if (nSeconds <= 3600)
			{
				return 10;
			}
			if (nSeconds <= 7200)
			{
				return 11;
			}
			int nIndex;
			if (nSeconds > 10800)
			{
				nIndex = 13;
			}
			else
			{
				nIndex = 12;
			}
			return nIndex;
		}
		
		private void AlarmForm_Load(object sender, System.EventArgs e)
		{
			alarmDlg1.Visible = false;
			LoadOemSkin();
		}
		
		/// <summary>
		/// The first closing request is cancelled and Close is posted again, so teardown runs on
		/// the second pass after the current event has returned. m_bClosing is never cleared, so
		/// every later close goes straight to teardown.
		/// </summary>
		private void AlarmForm_FormClosing(object sender, FormClosingEventArgs e)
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
				LeaveCamera(false);
				DisplayWindowRemoveAll();
				Cleanup();
			}
		}
		
		private void alarmDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(true);
			// A nonzero result shows the failure message, but the form still closes.
			if (SaveConfigToServer() != 0)
			{
				alarmDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2L);
			}
			Close();
		}
		
		private void alarmDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}
		
		private void alarmDlg1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(true);
			int nNewCamNo;
			nNewCamNo = (int)e.nParam1;
			// Camera numbers of 32 or more are clamped to 31, and the dialog's selection is
			// corrected to match.
			if (nNewCamNo >= 32)
			{
				nNewCamNo = 31;
				alarmDlg1.SelectCamera(31);
			}
			m_nCamNo = nNewCamNo;
			m_nPatternNo = 0;
			EnterCamera();
			HideWaitCursor();
		}
		
		private void alarmDlg1_PatternChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			int nPatternNo;
			nPatternNo = alarmDlg1.GetPattern();
			// RefreshFromGUI runs before m_nPatternNo changes, so the GUI values are stored under
			// the old pattern before the new one is loaded.
			if (m_nPatternNo != nPatternNo)
			{
				RefreshFromGUI();
				m_nPatternNo = nPatternNo;
				FillGUI();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			try
			{
				Cleanup();
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
