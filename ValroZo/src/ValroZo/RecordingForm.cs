/*
 * Hosts a RecordingDlg that edits per-camera recording settings while a live image of the selected
 * camera runs. EnterCamera and LeaveCamera bracket each camera. Entering points the live viewer at
 * m_nCamNo and starts it, loads that camera's supported resolution levels into an unmanaged
 * buffer, and fills the GUI. Leaving stops the viewer, optionally reads edits back from the GUI,
 * and blanks the display windows. Camera switches, Accept and Cancel all leave the current camera
 * first, so edits are kept or dropped before another camera loads or data is saved. Closing runs
 * in two passes, and the unmanaged buffer is released by Cleanup.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValroZo
{
    /// <summary>
    /// Dialog for the recording configuration of the cameras.
    /// </summary>
    public partial class RecordingForm : CDorrezoConfigCamForm
    {
        private DialogInterface.RecordingDlg recordingDlg1;

        /// <summary>
        /// Set by the first FormClosing pass so that the re-posted Close performs the actual
        /// teardown instead of cancelling again.
        /// </summary>
        private bool m_bClosing;
        /// <summary>
        /// Captions for resolution levels 0, 2, 3, 4 and 5, read from the skin by LoadOemSkin and
        /// used as prefixes by GetResolutionString.
        /// </summary>
        private string m_sOemResSameAsSource;
        private string m_sOemResLow;
        private string m_sOemResMedium;
        private string m_sOemResHigh;
        private string m_sOemResHidef;
        /// <summary>
        /// Unmanaged 354-byte buffer read as one count byte followed by that many resolution level
        /// bytes; owned by this form and released in Cleanup.
        /// </summary>
        private unsafe stSupportedRecordRes* m_pSupportedRecordRes;


        public unsafe RecordingForm()
        {
            // Stays false unless the whole setup completes, so any exception disposes the base
            // form in the finally block before it propagates.
            bool bDontDispose_ = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Embedded forms get no control box, and the dialog is switched to the same mode.
                ControlBox = !m_bEmbeddedMode;
                recordingDlg1.EmbeddedMode = m_bEmbeddedMode;

                m_bClosing = false;

                // Allocated before the first EnterCamera writes into it, and given default content
                // so the index conversions have data even if the server query never succeeds.
                m_pSupportedRecordRes = (stSupportedRecordRes*)BRITETECMem.Alloc(BRITETECMem.GetHeap(20000000U, false), 354);
                SetDefaultSupportedRecordRes();

                bDontDispose_ = true;
            }
            finally
            {
                if (!bDontDispose_) base.Dispose(true);
            }
        }

        /// <summary>
        /// called when the configuration access for this form's camera has been lost.
        /// </summary>
        protected override void OnConfigAccessLost()
        {      
            // After the user acknowledges the message, the form closes without keeping GUI edits.
            recordingDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
            ButtonCancelInternal();
        }

        /// <summary>
        /// called when the server connection has been lost.
        /// </summary>
        protected override void OnConnectionLost()
        {
            recordingDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
            ButtonCancelInternal();
        }

        private unsafe void Cleanup()
        {
            // The null check plus the reset to null make repeated calls harmless, which matters
            // because both the second closing pass and Dispose call Cleanup.
            if (m_pSupportedRecordRes != null)
            {
                BRITETECMem.Free(BRITETECMem.GetHeap(20000000U, false), m_pSupportedRecordRes);
                m_pSupportedRecordRes = null;
            }
        }

        private void ButtonCancelInternal()
        {
            // Cancel passes false, so RefreshFromGUI is skipped and unsaved edits are dropped
            // before closing.
            ShowWaitCursor();

            LeaveCamera(false);

            Close();
        }

        private unsafe void EnterCamera()
        {
            // The viewer is pointed at the current m_nCamNo before Start, so it restarts on the
            // newly selected camera.
            DorrezoLive.DorrezoLive_SetCamera(m_pLiveViewer, m_nNetworkType, m_pAddress, (int)m_nPort, m_nCamNo, m_pUsername, m_pPassword);

            DorrezoLive.DorrezoLive_Start(m_pLiveViewer);

            // A nonzero result is treated as failure and the buffer is reset to defaults, so
            // levels from the previously entered camera are not shown.
            if (DorrezoInterface.DorrezoGetSupportedRecordRes(m_pSystemConnection, m_nCamNo, m_pSupportedRecordRes) != 0)
            {
                SetDefaultSupportedRecordRes();
            }

            // Runs last so the GUI is filled from the resolution list of the camera just entered.
            FillGUI();
        }

        private unsafe void LeaveCamera(bool bKeepData)
        {
            // The live viewer is stopped first, whether edits are kept or discarded.
            DorrezoLive.DorrezoLive_Stop(m_pLiveViewer);

            // True reads the edits from the GUI into the form's data; false leaves that data as it
            // was.
            if (bKeepData)
            {
                RefreshFromGUI();
            }
            
            DisplayWindowPaintAllBlack();
        }

        private unsafe void SetCameraTypes()
        {
            // Queries all 32 camera slots, regardless of how many cameras the dialog currently
            // shows.
            int i = 0;
            do
            {
                recordingDlg1.SetCameraType(i, DorrezoInterface.DorrezoGetCameraType(m_pSystemConnection, i));
                ++i;
            }
            while (i < 32);
        }

        private unsafe void LoadOemSkin()
        {
            // m_pInstalledPath is a null-terminated character buffer; a null pointer yields an
            // empty string, so the captions path becomes just \Captions.
            string sSkinIni = new string(m_pInstalledPath, 0, m_pInstalledPath != null ? VCString.strlen(m_pInstalledPath) : 0);
            sSkinIni += "\\Captions";
          
            string sTitle = null;

            DorrezoTools.ReadPrivateProfileStringEx(ref sTitle, "LABELS", "LB_WINDOW_TITLE", "Recording Configuration", sSkinIni, "Recording.ini");
            Text = sTitle;

            // The fallback texts are padded to equal width, such as "Low " and "HD  ", so labels
            // line up when dimensions are appended.
            DorrezoTools.ReadPrivateProfileStringEx(ref m_sOemResSameAsSource, "LABELS", "LB_RES_SAME_AS_SOURCE", "Same As Source", sSkinIni, "Recording.ini");
            DorrezoTools.ReadPrivateProfileStringEx(ref m_sOemResLow, "LABELS", "LB_RES_LOW", "Low ", sSkinIni, "Recording.ini");
            DorrezoTools.ReadPrivateProfileStringEx(ref m_sOemResMedium, "LABELS", "LB_RES_MEDIUM", "Med ", sSkinIni, "Recording.ini");
            DorrezoTools.ReadPrivateProfileStringEx(ref m_sOemResHigh, "LABELS", "LB_RES_HIGH", "High", sSkinIni, "Recording.ini");
            DorrezoTools.ReadPrivateProfileStringEx(ref m_sOemResHidef, "LABELS", "LB_RES_HIDEF", "HD  ", sSkinIni, "Recording.ini");

            recordingDlg1.LoadOemSkin(new string(m_pInstalledPath, 0, m_pInstalledPath != null ? VCString.strlen(m_pInstalledPath) : 0));
        }

        /// <summary>
        /// Maps a level byte to its caption; level 1 and any value above 5 give an empty caption.
        /// The size is appended only if both dimensions are nonzero. Example: level 4, 1280x720,
        /// bAvgSize true gives m_sOemResHigh + " (~1280x720)", which is "High (~1280x720)" with the
        /// fallback caption.
        /// </summary>
        private void GetResolutionString(ref string sResName, byte nLevel, [MarshalAs(UnmanagedType.U1)]bool bAvgSize, ushort nWidth, ushort nHeight)
        {
            switch (nLevel)
            {
                case 0:
                    sResName = m_sOemResSameAsSource;
                    break;
                case 2:
                    sResName = m_sOemResLow;
                    break;
                case 3:
                    sResName = m_sOemResMedium;
                    break;
                case 4:
                    sResName = m_sOemResHigh;
                    break;     
                case 5:
                    sResName = m_sOemResHidef;
                    break;
                default:
                    sResName = "";
                    break;
            }

            // A zero width or height leaves only the caption.
            if (nWidth > 0 && nHeight > 0)
            {
                string sDimensions = sResName + " (";

                if (bAvgSize)
                {
                    sDimensions += "~";
                }

                sResName = sDimensions + nWidth.ToString() + "x" + nHeight.ToString() + ")";
            }
        }

        /// <summary>
        /// Returns the list position of nLevel in the supported-resolution buffer. If nLevel is
        /// absent it falls back to the position of level 0, then of level 3, then to 0. Example:
        /// with count 3 and levels 0, 3, 5, level 5 returns 2; level 4 is absent, so the level-0
        /// entry at position 0 is returned.
        /// </summary>
        private unsafe int ResolutionLevelToIndex(byte nLevel)
        {
            int i;

            stSupportedRecordRes* pSupportedRes = m_pSupportedRecordRes;

            // The first byte holds the number of level entries that follow it.
            int nLength = *(byte*)pSupportedRes;

            i = 0;

            if (nLength > 0)
            {
                byte* pData = (byte*)pSupportedRes + 1;

                do
                {
                    if (*pData == nLevel)
                    {
                        return(i);
                    }

                    ++i;
                    pData++;
                }
                while (i < nLength);
            }

            // The second pass starts over from the first entry.
            i = 0;

            if (nLength > 0)
            {
                byte* pData = (byte*)pSupportedRes + 1;

                do
                {
                    // 1. fall back to same as source
                    if (*pData == 0)
                    {
                        return (i);
                    }

                    ++i;
                    pData++;
                }
                while (i < nLength);
            }

            // The third pass is reached only when neither the requested level nor level 0 is
            // listed.
            i = 0;

            if (nLength > 0)
            {
                byte* pData = (byte*)pSupportedRes + 1;

                do
                {
                    // 2. fall back to medium
                    if (*pData == 3)
                    {
                        return (i);
                    }

                    ++i;
                    pData++;
                }
                while (i < nLength);
            }

            // error
            return 0;
        }

        /// <summary>
        /// Inverse of ResolutionLevelToIndex, with out-of-range indexes clamped into the list. With
        /// 3 entries, index 7 reads entry 2 and index -1 reads entry 0.
        /// </summary>
        private unsafe byte ResolutionIndexToLevel(int nIndex)
        {
            stSupportedRecordRes* pSupportedRes = m_pSupportedRecordRes;

            int nLength = *(byte*)pSupportedRes;

            if (nIndex < 0)
            {
                nIndex = 0;
            }
            else if (nIndex >= nLength)
            {
                nIndex = nLength - 1;
            }

            return *((byte*)pSupportedRes + 1 + nIndex);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool ValidateData()
        {
            // Accepts every state, so ButtonAccept always goes on to save.
            return true;
        }

        private void RecordingForm_Load(object sender, System.EventArgs e)
        {
            // The dialog starts hidden; only the skin texts and the window title are loaded here.
            this.recordingDlg1.Visible = false;

            LoadOemSkin();
        }

        private void RecordingForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ShowWaitCursor();

            // two passes needed to close the form, first close the form, then clean up
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true; // we need to shutdown the live image which can only be done later
                // BeginInvoke posts Close to the message queue, so the second FormClosing runs
                // after this handler returns and takes the else branch because m_bClosing is now
                // true.
                this.BeginInvoke((MethodInvoker)this.Close);
            }
            else
            {
                // Teardown order: stop updates, stop the live viewer without keeping edits, detach
                // the display windows, then free the resolution buffer.
                StopUpdating();

                LeaveCamera(false);
                DisplayWindowRemoveAll();

                Cleanup();
            }
        }

        private void recordingDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            ShowWaitCursor();

            // Edits are read from the GUI before saving, so the current camera's changes are
            // included.
            LeaveCamera(true);

            if (ValidateData())
            {
                // save data to server
                if (SaveConfigToServer() != 0)
                {
                    // A failed save is only reported; the form still closes.
                    recordingDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, (int)DorrezoDefinitions.eMSGBOXDLG_Button.eMSGBOXDLG_Button_OK);
                }

                Close();
            }
        }

        private void recordingDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void recordingDlg1_ButtonCamera(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            ShowWaitCursor();

            LeaveCamera(true);

            // nParam1 carries the chosen camera number. Values of 32 or more are clamped to 31,
            // and the dialog selection is corrected to match.
            int nCamNr = (int)e.nParam1;

            if (nCamNr >= 32)
            {
                // clamp to the last camera and select it
                nCamNr = 31;
                recordingDlg1.SelectCamera(nCamNr);
            }

            // m_nCamNo changes between LeaveCamera and EnterCamera, so the old camera's edits are
            // stored before the new camera loads.
            m_nCamNo = nCamNr;

            EnterCamera();

            HideWaitCursor();
        }

        private void recordingDlg1_ButtonSystem(object sender, System.EventArgs e)
        {
            ShowWaitCursor();

            LeaveCamera(true);

            // Refills the GUI after storing the current edits, without changing camera or
            // restarting the live viewer.
            FillGUI();

            HideWaitCursor();
        }
    }
}
