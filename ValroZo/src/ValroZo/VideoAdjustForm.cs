/*
 * Hosts a video adjustment dialog that edits a private working copy of the server configuration
 * and sends slider changes live to the connected system. Before showing the form, callers set the
 * installed path, GeneralForm, system connection, camera and original configuration.
 * SetOriginalConfig copies the original into the working copy the constructor allocated. On Load
 * the dialog's video window is registered with GeneralForm, captions and skin are loaded and
 * FillGUI runs. On the final close the window is unregistered. After Accept, bSelectedAccept is
 * true and GetModifiedConfig exposes the working copy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
	public partial class VideoAdjustForm : System.Windows.Forms.Form
	{
		protected unsafe sbyte* m_pInstalledPath;
		protected bool				m_bEmbeddedMode;
		protected bool				m_bClosing;
		protected Form				m_pSubForm;
		protected bool				m_bSelectedAccept;
		protected GeneralForm		m_pGeneralForm;
		protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;
		protected int				m_nCamNo;
		protected int				m_nPatternNo;
		protected unsafe HWND__*	m_hInterfaceWnd;
		protected unsafe CConfigServerSystem* m_pConfigTemp;

		public unsafe VideoAdjustForm(bool bEmbeddedMode)
		{
			
			bool bInitCompleted = false;

			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				m_bEmbeddedMode = bEmbeddedMode;
				this.ControlBox = !(bEmbeddedMode == true);
				videoAdjustDlg1.EmbeddedMode = m_bEmbeddedMode;
				m_bClosing = false;
				m_pSubForm = null;
				m_bSelectedAccept = false;
				m_pSystemConnection = null;
				m_pGeneralForm	= null;
				m_nCamNo = 0;
				m_nPatternNo = 0;
				m_hInterfaceWnd = null;
				// Local working copy of the config
				CConfigServerSystem* p = (CConfigServerSystem*)ZipLib.OperatorNew(12u);
				// If ConfigServerSystemConstruct throws, bConstructed stays false and the raw
				// 12-byte block is freed; if the allocation returned null, m_pConfigTemp is left
				// null.
				bool bConstructed = false;
				try
				{
				if(p != null)
				{
					m_pConfigTemp = ZipLib.ConfigServerSystemConstruct(p);
				}
				else
				{
					m_pConfigTemp = null;
				}
				bConstructed = true;
				}
				finally
				{
					if(!bConstructed) ZipLib.OperatorDelete((void*)p);
				}
				ZipLib.ConfigServerSystemInitialize(m_pConfigTemp);
				// A 260-byte pool buffer, zero-terminated at once so the path reads as an empty
				// string until SetInstalledPath is called.
				m_pInstalledPath = (sbyte*)ZipLib.PoolAlloc(ZipLib.GetMemoryPool(20000000u, false), 260);
				m_pInstalledPath[0] = 0;
				bInitCompleted = true;

			}
			finally
			{
				if ( !bInitCompleted )
				{
					base.Dispose( true );
				}
			}
		}

        public unsafe void SetInstalledPath(sbyte* pPath)
		{
			
			ZipLib.strcpy_s(m_pInstalledPath, ((uint)(260)), pPath);
		}

		public void SetGeneralForm(GeneralForm pGeneralForm)
		{
			
			m_pGeneralForm = pGeneralForm;
		}

		public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
		{
			
			m_pSystemConnection = pSystemConnection;
		}

		public void SetInitialCamera(int nCamNo)
		{
			
			m_nCamNo = nCamNo;
		}

		public unsafe void SetOriginalConfig(CConfigServerSystem* pConfigServerSystem)
		{
			
			ZipLib.ConfigServerSystemCopy(pConfigServerSystem, m_pConfigTemp, false);
		}

		/// <summary>
		/// Hands out the form's own working copy, not a duplicate, so the caller's pointer refers
		/// to memory this form allocated.
		/// </summary>
		public unsafe void GetModifiedConfig(CConfigServerSystem** pConfigServerSystem)
		{
			
			*pConfigServerSystem = m_pConfigTemp;
		}

		public bool bSelectedAccept()
		{
			
			return (m_bSelectedAccept);
		}

		/// <summary>
		/// Closes any open sub form first, then closes this form as a cancel, so bSelectedAccept
		/// ends up false.
		/// </summary>
		public void OnConfigAccessLost()
		{
			
			if(m_pSubForm != null) 
			{
				m_pSubForm.Close();
			}
			ButtonCancelInternal();
		}

		
		public void OnConnectionLost()
		{
			
			if(m_pSubForm != null) 
			{
				m_pSubForm.Close();
			}
			ButtonCancelInternal();
		}

		protected void ButtonCancelInternal()
		{
			
			m_bSelectedAccept = false;
			this.Close();
		}

		protected unsafe void LoadOemSkin()
		{
			
			string sConfigDir;

			string sCaptions = null;
			sConfigDir = new string(m_pInstalledPath) + @"\Captions";

			// The title comes from the fixed file VideoAdjust.ini in the Captions folder,
			// defaulting to "Video Adjustment".
			ValroZo.CaptionReader.GetPrivateProfileString("LABELS","LB_WINDOW_TITLE","Video Adjustment",  sConfigDir, "VideoAdjust.ini" , ref sCaptions );

			Text = sCaptions;

			videoAdjustDlg1.LoadOemSkin(new string(m_pInstalledPath));
		}

		protected unsafe void CreateVideoWindows()
		{
			
			System.IntPtr hInterfaceWnd;
			void * pVoid;

			// The dialog's video window handle is reinterpreted as a native HWND and registered
			// with GeneralForm for display; without a GeneralForm nothing is registered.
			hInterfaceWnd = videoAdjustDlg1.GetVideoWnd();
			pVoid = (void*)hInterfaceWnd;

			m_hInterfaceWnd = ((HWND__*)pVoid);

			if(m_pGeneralForm!=null)
			{
				m_pGeneralForm.DisplayWindowAdd(m_hInterfaceWnd, true);
			}
		}

		protected unsafe void DeleteVideoWindows()
		{
			
			// The stored handle is cleared only when a GeneralForm exists to remove it from.
			if(m_pGeneralForm!=null)
			{
				m_pGeneralForm.DisplayWindowRemove(m_hInterfaceWnd);
				m_hInterfaceWnd = null;
			}
		}

		private void VideoAdjustForm_Load(object sender, System.EventArgs e)
		{
			
			CreateVideoWindows();
			LoadOemSkin();
			m_bSelectedAccept = false;
			FillGUI();
		}

		private void VideoAdjustForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			
			if ( !m_bClosing )
			{
				m_bClosing = true;
				e.Cancel = true;
				BeginInvoke(new MethodInvoker(Close));
			}
			else
			{
				// Second pass of the cancel-and-repost close: the video window is unregistered
				// from GeneralForm before the form actually closes.
				DeleteVideoWindows();
			}
		}

		private void videoAdjustDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			
			// Unlike Cancel, copies the dialog back through RefreshFromGUI before marking the
			// choice accepted.
			RefreshFromGUI();
			m_bSelectedAccept = true;
			Close();
		}

		private void videoAdjustDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			
			ButtonCancelInternal();
		}

		private unsafe void videoAdjustDlg1_BrightnessChanged(object sender, SimpleEventArgs e)
		{
			
			if(m_pSystemConnection!=null)
			{
				// Only the brightness flag is true here, pairing with e.nParam1; the contrast and
				// saturation slots carry 50 and 75 with false flags. For example, brightness 30
				// sends (connection, 0, true, 30, false, 50, false, 75).
				ZipLib.AdjustVideoValues(m_pSystemConnection, 0, true, ((int)(e.nParam1)), false, 50, false, 75);
			}
		}

		private unsafe void videoAdjustDlg1_ContrastChanged(object sender, SimpleEventArgs e)
		{
			
			if(m_pSystemConnection!=null)
			{
				ZipLib.AdjustVideoValues(m_pSystemConnection, 0, false, 50, true,((int)(e.nParam1)), false, 75);
			}

		}

		private unsafe void videoAdjustDlg1_SaturationChanged(object sender, SimpleEventArgs e)
		{
			
			if(m_pSystemConnection!=null)
			{
				ZipLib.AdjustVideoValues(m_pSystemConnection, 0, false, 50, false, 50, true, ((int)(e.nParam1)));
			}
		}

		private void videoAdjustDlg1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
		{

			// RefreshFromGUI runs while m_nPatternNo still holds the old number and FillGUI after
			// it holds the new one; reselecting the current pattern does nothing.
			int nPatternNo = ((int)(e.nParam1));
			if(m_nPatternNo!=nPatternNo)
			{
				RefreshFromGUI();
				m_nPatternNo = nPatternNo;
				FillGUI();
			}
		}
	}
}
