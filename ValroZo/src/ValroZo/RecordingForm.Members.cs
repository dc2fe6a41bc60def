using System;

namespace ValroZo
{
    /// <summary>
    /// The RecordingForm members its other file calls. stSupportedRecordRes (354 bytes): the
    /// level count at 0, up to 32 level bytes from 1, then from 33 one 10-byte entry per level:
    /// average-size flag, width and height (ushort) at 1 and 3, quality flag at 5, maximum frame
    /// rate at 6, codec at 7, frame rate and idle frame rate flags at 8 and 9. A camera's settings
    /// are stCfgFileRecording (36 bytes: enable mode, idle, event and pre-alarm frame rates at 4,
    /// 8 and 12, pre- and post-alarm durations at 16 and 20, resolution level at 24, compression at
    /// 28, 32 reserved); the system's recording drives are the first int of stCfgFileDvrSettings.
    /// </summary>
    public partial class RecordingForm
    {
        private const int RECORDING_SIZE = 36;

        /// <summary>
        /// As the other camera forms: the cameras the user may see, the live view in the header,
        /// the first permitted camera entered, then selected (EnterCamera tells the dialog the
        /// licences, so an unlicensed camera opens under its no-licence panel), then the page shown
        /// (Load hid it).
        /// </summary>
        protected override unsafe int OnFormOpened(int nConnectionResult)
        {
            recordingDlg1.CameraCount = m_nCamCount;
            SetCameraTypes();
            m_nCamNo = UserPermissionInterface.GetNextPermittedCameraNo(m_pUserPermissionManager, m_nCamNo);
            for (int i = 0; i < m_nCamCount; i++)
            {
                recordingDlg1.LockCamera(i, !UserPermissionInterface.IsCameraPermitted(m_pUserPermissionManager, i));
            }
            DisplayWindowAdd((HWND__*)recordingDlg1.GetHeaderVideoWnd().ToPointer(), true);
            EnterCamera();
            recordingDlg1.SelectCamera(m_nCamNo);
            StartUpdating();
            recordingDlg1.Visible = true;
            return nConnectionResult;
        }

        /// <summary>
        /// Same as source, low, medium and high, all with settable quality and frame rates.
        /// </summary>
        private unsafe void SetDefaultSupportedRecordRes()
        {
            byte* pRes = (byte*)m_pSupportedRecordRes;
            Module1.RecordClear(pRes, 354);
            byte[] nLevels = { 0, 2, 3, 4 };
            ushort[] nWidths = { 0, 320, 640, 1280 };
            ushort[] nHeights = { 0, 240, 480, 720 };
            pRes[0] = (byte)nLevels.Length;
            for (int i = 0; i < nLevels.Length; i++)
            {
                pRes[1 + i] = nLevels[i];
                byte* pEntry = pRes + 33 + i * 10;
                *(ushort*)(pEntry + 1) = nWidths[i];
                *(ushort*)(pEntry + 3) = nHeights[i];
                pEntry[5] = 1;
                pEntry[6] = 30;
                pEntry[8] = 1;
                pEntry[9] = 1;
            }
        }

        private unsafe void FillGUI()
        {
            byte* pRecord = stackalloc byte[RECORDING_SIZE];
            int nDrives = 0;
            if (Module1.ServerSystemGetDvrSettings(m_pConfigTemp, (stCfgFileDvrSettings*)&nDrives))
            {
                recordingDlg1.SetRecordingDrives(nDrives);
            }
            sbyte* pName = stackalloc sbyte[256];
            for (int nCamNo = 0; nCamNo < m_nCamCount; nCamNo++)
            {
                int nCameraType, nLicenseType;
                if (Module1.ServerSystemGetCameraDetails(m_pConfigTemp, nCamNo, pName, 256, &nCameraType, &nLicenseType, 0))
                {
                    recordingDlg1.SetCameraLicense(nCamNo, nLicenseType != 0);
                }
            }
            byte* pRes = (byte*)m_pSupportedRecordRes;
            recordingDlg1.ClearResolutionList();
            for (int i = 0; i < pRes[0]; i++)
            {
                byte* pEntry = pRes + 33 + i * 10;
                string sResName = null;
                GetResolutionString(ref sResName, pRes[1 + i], pEntry[0] != 0, *(ushort*)(pEntry + 1), *(ushort*)(pEntry + 3));
                recordingDlg1.AddResolution(sResName, pRes[1 + i], pEntry[5] != 0, pEntry[6], pEntry[7], pEntry[8] != 0, pEntry[9] != 0);
            }
            // A camera without stored settings keeps the dialog's defaults until RefreshFromGUI.
            if (!Module1.CfgServerGetRecording(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileRecording*)pRecord))
            {
                return;
            }
            int* pValues = (int*)pRecord;
            recordingDlg1.SetEnableMode(pValues[0]);
            recordingDlg1.SetFpsOnIdle(pValues[1]);
            recordingDlg1.SetFpsOnEvent(pValues[2]);
            recordingDlg1.SetFpsPreAlarm(pValues[3]);
            recordingDlg1.SetDurationPreAlarm(pValues[4]);
            recordingDlg1.SetDurationPostAlarm(pValues[5]);
            recordingDlg1.SetResolution(ResolutionLevelToIndex((byte)pValues[6]));
            recordingDlg1.SetCompression(pValues[7]);
        }

        private unsafe void RefreshFromGUI()
        {
            int nDrives = 0;
            Module1.ServerSystemGetDvrSettings(m_pConfigTemp, (stCfgFileDvrSettings*)&nDrives);
            nDrives = recordingDlg1.GetRecordingDrives();
            Module1.ServerSystemSetDvrSettings(m_pConfigTemp, (stCfgFileDvrSettings*)&nDrives);
            byte* pRecord = stackalloc byte[RECORDING_SIZE];
            Module1.RecordClear(pRecord, RECORDING_SIZE);
            Module1.CfgServerGetRecording(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileRecording*)pRecord);
            int* pValues = (int*)pRecord;
            pValues[0] = recordingDlg1.GetEnableMode();
            pValues[1] = recordingDlg1.GetFpsOnIdle();
            pValues[2] = recordingDlg1.GetFpsOnEvent();
            pValues[3] = recordingDlg1.GetFpsPreAlarm();
            pValues[4] = recordingDlg1.GetDurationPreAlarm();
            pValues[5] = recordingDlg1.GetDurationPostAlarm();
            pValues[6] = ResolutionIndexToLevel(recordingDlg1.GetResolution());
            pValues[7] = recordingDlg1.GetCompression();
            Module1.CfgServerSetRecording(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileRecording*)pRecord);
        }

        /// <summary>
        /// The current camera's settings are copied to every other camera.
        /// </summary>
        private unsafe void recordingDlg1_ButtonDuplicate(object sender, EventArgs e)
        {
            RefreshFromGUI();
            byte* pRecord = stackalloc byte[RECORDING_SIZE];
            if (Module1.CfgServerGetRecording(ref *m_pConfigTemp, m_nCamNo, ref *(stCfgFileRecording*)pRecord))
            {
                for (int nCamNo = 0; nCamNo < m_nCamCount; nCamNo++)
                {
                    Module1.CfgServerSetRecording(ref *m_pConfigTemp, nCamNo, ref *(stCfgFileRecording*)pRecord);
                }
            }
        }
    }
}
