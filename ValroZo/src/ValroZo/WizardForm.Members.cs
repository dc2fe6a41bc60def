/*
 * Collects a camera setup wizard's answers in managed WizardCamera objects and turns them into a
 * fresh configuration. FillGUI fills the brand, model, protocol and video source catalogue from
 * the connection, then builds one WizardCamera per camera from m_pConfigTemp, PTZ cameras first.
 * As the user moves between pages and cameras, EnterPage, LeavePage, LoadCamera and StoreCamera
 * copy answers between the current object and the panels, and SetCameraCounts resizes the list
 * while keeping existing answers. CreateConfig passes everything to ayx, then writes each camera's
 * communication, video source, recording and home position records in the form the other dialogs
 * store them.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using VstPublicDelegates;

    /// <summary>
    /// The WizardForm members its other file calls. The answers go to VCSSCreateFromWizard as
    /// stCfgFileWizardSystem (16 bytes: PTZ count, fixed count, recording mode, recording drives)
    /// and one stCfgFileWizardCamera per camera (1584 bytes: name at 0, type, brand, model,
    /// protocol, connection type at 256 to 272, address at 276, port at 532, user name at 536,
    /// password at 792, PTZ mode, COM port, camera ID, baud rate, video input at 1048 to 1064,
    /// home position name at 1068, RTSP URL at 1324, licence type at 1580); each camera is also
    /// written as the General dialog writes it, its recording mode as the Recording dialog's, and
    /// a PTZ camera's home position as a preset that its first profile (stCfgFileProfile, home
    /// preset number plus one at 256) returns to.
    /// </summary>
    public partial class WizardForm
    {
        /// <summary>
        /// Byte size of one camera record in the array CreateConfig passes to ayx; camera i starts
        /// at byte i * 1584.
        /// </summary>
        private const int WIZARD_CAMERA_SIZE = 1584;
        /// <summary>
        /// Profile record size; the home preset number plus one is the int at byte 256.
        /// </summary>
        private const int PROFILE_SIZE = 364;
        /// <summary>
        /// Preset record size; the preset name is the 256-byte text at its start.
        /// </summary>
        private const int PRESET_SIZE = 288;

        /// <summary>
        /// A camera's answers; -1 leaves the page's own default.
        /// </summary>
        private class WizardCamera
        {
            public string sName = "";
            /// <summary>
            /// Type 1 marks a PTZ camera throughout this file, and every other camera is stored as
            /// type 2.
            /// </summary>
            public int nType = 2;
            /// <summary>
            /// Negative values mean unset, and LoadCamera then leaves that panel field alone.
            /// </summary>
            public int nBrand = -1, nModel = -1, nProtocol = -1, nConnection = -1, nPtzMode = -1;
            public int nComPort = -1, nCamID = -1, nBaudRate = -1, nLocalSource = -1, nNetworkPort = -1;
            public string sAddress = "", sUsername = "", sPassword = "", sHome = "", sRtspUrl = "";
        }

        /// <summary>
        /// Ordered with PTZ cameras first; index i here becomes camera i in the configuration
        /// CreateConfig writes.
        /// </summary>
        private List<WizardCamera> m_oCameras = new List<WizardCamera>();
        private int m_nPtzCount;
        private int m_nFixedCount;
        /// <summary>
        /// The camera whose answers the camera page shows; StoreCamera writes the page into it.
        /// </summary>
        private int m_nCurrentCamera;
        /// <summary>
        /// The camera whose home position the home position page shows.
        /// </summary>
        private int m_nCurrentHome;

        /// <summary>
        /// The pages start from the configuration the server has: its cameras, their types and
        /// connections, and the first camera's recording mode.
        /// </summary>
        private unsafe void FillGUI()
        {
            // The catalogue is filled first so the panel already knows the brands and models that
            // LoadCamera later selects.
            this.FillCatalog();
            this.m_oCameras.Clear();
            int nCount = Module1.ServerSystemGetCameraCount(this.m_pConfigTemp);
            // An empty configuration falls back to m_nCamCount cameras, each then named Camera n
            // and typed from the connection.
            nCount = nCount > 0 ? nCount : this.m_nCamCount;
            sbyte* pName = stackalloc sbyte[256];
            byte* pComm = stackalloc byte[GeneralForm.COMMUNICATION_SIZE];
            byte* pVideo = stackalloc byte[GeneralForm.VIDEOSOURCE_SIZE];
            byte* pProfile = stackalloc byte[PROFILE_SIZE];
            byte* pPreset = stackalloc byte[PRESET_SIZE];
            int nPtz = 0;
            for (int i = 0; i < nCount; i++)
            {
                WizardCamera oCamera = new WizardCamera();
                int nType = 0, nLicense = 0;
                // Name and type come from the configuration; any type other than 1 is stored as 2.
                if (Module1.ServerSystemGetCameraDetails(this.m_pConfigTemp, i, pName, 256, &nType, &nLicense, 0))
                {
                    oCamera.sName = new string(pName);
                    oCamera.nType = nType == 1 ? 1 : 2;
                }
                else
                {
                    oCamera.sName = "Camera " + (i + 1);
                    oCamera.nType = Native.SystemConnectionGetCameraType(this.m_pSystemConnection, i) == 1 ? 1 : 2;
                }
                // The communication record is read as ints. Ints 1 to 6 hold protocol, model, PTZ
                // mode, COM port, camera ID and baud rate. The address text is at byte 44, the
                // network port at int 75 (byte 300), the user name at 304 and the password at 560.
                // The connection type is int 204 and the brand int 209.
                if (Module1.CfgServerGetCommunication(ref *this.m_pConfigTemp, i, ref *(stCfgFileCommunication*) pComm))
                {
                    int* c = (int*) pComm;
                    oCamera.nProtocol = c[1];
                    oCamera.nModel = c[2];
                    oCamera.nPtzMode = c[3];
                    oCamera.nComPort = c[4];
                    oCamera.nCamID = c[5];
                    oCamera.nBaudRate = c[6];
                    oCamera.sAddress = new string((sbyte*) (pComm + 44));
                    oCamera.nNetworkPort = c[75];
                    oCamera.sUsername = new string((sbyte*) (pComm + 304));
                    oCamera.sPassword = new string((sbyte*) (pComm + 560));
                    oCamera.nConnection = c[204];
                    oCamera.nBrand = c[209];
                }
                // Only the local source (int 2) and the RTSP URL text at byte 788 are taken from
                // the video source record.
                if (Module1.CfgServerGetVideoSource(ref *this.m_pConfigTemp, i, ref *(stCfgFileVideoSource*) pVideo))
                {
                    oCamera.nLocalSource = ((int*) pVideo)[2];
                    oCamera.sRtspUrl = new string((sbyte*) (pVideo + 788));
                }
                // The home position is the preset the camera's first profile returns to.
                int nHome = Module1.CfgServerGetProfile(ref *this.m_pConfigTemp, i, 0, ref *(stCfgFileProfile*) pProfile) ? *(int*) (pProfile + 256) : 0;
                // The profile value is the preset number plus one, so 0 means no home and 3 reads
                // preset index 2; only PTZ cameras get a home name.
                if (oCamera.nType == 1 && nHome > 0 && Module1.ServerSystemGetPreset(this.m_pConfigTemp, i, nHome - 1, (stCfgFilePreset*) pPreset))
                {
                    oCamera.sHome = new string((sbyte*) pPreset);
                }
                nPtz += oCamera.nType == 1 ? 1 : 0;
                this.m_oCameras.Add(oCamera);
            }
            // The PTZ cameras come first, as SetCameraCounts orders them.
            this.m_oCameras.Sort((a, b) => a.nType.CompareTo(b.nType));
            this.m_nPtzCount = nPtz;
            this.m_nFixedCount = nCount - nPtz;
            this.wizardPanelCamCount1.PtzCount = this.m_nPtzCount;
            this.wizardPanelCamCount1.FixedCount = this.m_nFixedCount;
            // The recording mode shown is the first int of the first camera's recording record;
            // CreateConfig writes that one mode to every camera.
            byte* pRecord = stackalloc byte[36];
            if (Module1.CfgServerGetRecording(ref *this.m_pConfigTemp, 0, ref *(stCfgFileRecording*) pRecord))
            {
                this.wizardPanelRecord1.SetEnableMode(*(int*) pRecord);
            }
            int nDrives = 0;
            // The drive count is the first int of the DVR settings record, read straight into
            // nDrives.
            if (Module1.ServerSystemGetDvrSettings(this.m_pConfigTemp, (stCfgFileDvrSettings*) &nDrives))
            {
                this.wizardPanelRecord1.SetRecordingDrives(nDrives);
            }
        }

        /// <summary>
        /// Brands, models and protocols as the server lists them.
        /// </summary>
        private unsafe void FillCatalog()
        {
            sbyte* pName = stackalloc sbyte[256];
            bool bNetwork, bPtz, bFixed, bAsync;
            int nId, nBrandId, nFlags, nProtocolCount;
            short nTilt;
            // Room for 64 protocol numbers per model; the loop below never reads past 64, even if
            // the reported count is larger.
            int* pProtocols = stackalloc int[64];
            this.wizardPanelCamera1.BeginAddBrand();
            int nCount = Module1.bct(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bcu(this.m_pSystemConnection, i, &nId, pName, 256, &bNetwork, &bPtz, &bFixed))
                {
                    this.wizardPanelCamera1.AddBrand(nId, new string(pName), bNetwork, bPtz, bFixed);
                }
            }
            // Each model's protocols are kept as triples of model id, protocol id and model flags,
            // and added in a third pass after the brands and models are done.
            List<int[]> oProtocols = new List<int[]>();
            this.wizardPanelCamera1.BeginAddModel();
            nCount = Module1.bcw(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bcx(this.m_pSystemConnection, i, &nId, &nBrandId, pName, 256, &bPtz, &bFixed, &nFlags, &nTilt, &nProtocolCount, pProtocols))
                {
                    this.wizardPanelCamera1.AddModel(nBrandId, nId, new string(pName), bPtz, bFixed);
                    for (int p = 0; p < nProtocolCount && p < 64; p++)
                    {
                        oProtocols.Add(new int[] { nId, pProtocols[p], nFlags });
                    }
                }
            }
            this.wizardPanelCamera1.DoneAddModel();
            // The brands last: their list fills the models of the brand selected, which the
            // models' own Done does not.
            this.wizardPanelCamera1.DoneAddBrand(true);
            this.wizardPanelCamera1.BeginAddProtocol();
            foreach (int[] oProtocol in oProtocols)
            {
                if (Module1.bcy(this.m_pSystemConnection, oProtocol[1], pName, 256, &bAsync, &bPtz, &bFixed))
                {
                    int f = oProtocol[2];
                    // The four low bits of the model's flags become separate booleans, so flags 5
                    // give true, false, true, false; the last three values come from the protocol
                    // itself.
                    this.wizardPanelCamera1.AddProtocol(oProtocol[0], oProtocol[1], new string(pName), (f & 1) != 0, (f & 2) != 0, (f & 4) != 0, (f & 8) != 0, bAsync, bPtz, bFixed);
                }
            }
            this.wizardPanelCamera1.DoneAddProtocol();
            this.wizardPanelCamera1.ClearLocalVideoSourceList();
            nCount = Module1.bcz(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bda(this.m_pSystemConnection, i, pName, 256))
                {
                    this.wizardPanelCamera1.AddLocalVideoSource(new string(pName));
                }
            }
            // The net server list is left empty.
            this.wizardPanelCamera1.ClearNetServerList();
        }

        /// <summary>
        /// The first nPtzCount cameras are the PTZ ones; a camera keeps its answers while its type
        /// stays.
        /// </summary>
        private void SetCameraCounts(int nPtzCount, int nFixedCount)
        {
            // Existing answers are split by type, each group keeping its order.
            List<WizardCamera> oPtz = this.m_oCameras.FindAll(c => c.nType == 1);
            List<WizardCamera> oFixed = this.m_oCameras.FindAll(c => c.nType != 1);
            List<WizardCamera> oCameras = new List<WizardCamera>();
            for (int i = 0; i < nPtzCount + nFixedCount; i++)
            {
                bool bPtz = i < nPtzCount;
                List<WizardCamera> oSame = bPtz ? oPtz : oFixed;
                int nIndex = bPtz ? i : i - nPtzCount;
                // Slot i takes the next camera of its own type, or a new one named by position.
                // Changing 2 PTZ and 3 fixed cameras to 1 and 4 keeps the first PTZ camera and all
                // three fixed ones, drops the second PTZ camera's answers, and makes slot 4 a new
                // Camera 5.
                WizardCamera oCamera = nIndex < oSame.Count ? oSame[nIndex] : new WizardCamera { sName = "Camera " + (i + 1), nType = bPtz ? 1 : 2 };
                oCameras.Add(oCamera);
            }
            this.m_oCameras = oCameras;
            this.m_nPtzCount = nPtzCount;
            this.m_nFixedCount = nFixedCount;
            // Both panels get the new counts (fixed count first) and then each slot's type.
            this.wizardPanelCamera1.SelectCameraCount(nFixedCount, nPtzCount);
            this.wizardPanelHomePos1.SelectCameraCount(nFixedCount, nPtzCount);
            for (int i = 0; i < oCameras.Count; i++)
            {
                this.wizardPanelCamera1.SetCameraType(i, oCameras[i].nType);
                this.wizardPanelHomePos1.SetCameraType(i, oCameras[i].nType);
            }
        }

        private void EnterPage()
        {
            // Step 1 is the camera page and step 2 the home position page; entering either starts
            // at camera 0.
            if (this.m_nStep == 1)
            {
                this.m_nCurrentCamera = 0;
                this.wizardPanelCamera1.SelectCamera(0);
                this.LoadCamera();
            }
            else if (this.m_nStep == 2)
            {
                this.m_nCurrentHome = 0;
                this.wizardPanelHomePos1.SelectCamera(0);
                this.wizardPanelHomePos1.HomePosition = this.m_oCameras.Count > 0 ? this.m_oCameras[0].sHome : "";
            }
        }

        private void LeavePage()
        {
            if (this.m_nStep == 1)
            {
                // Leaving a page stores the answers it shows, so moving back and forth keeps them.
                this.StoreCamera();
            }
            else if (this.m_nStep == 2 && this.m_nCurrentHome < this.m_oCameras.Count)
            {
                this.m_oCameras[this.m_nCurrentHome].sHome = this.wizardPanelHomePos1.HomePosition;
            }
        }

        private void LoadCamera()
        {
            // Nothing happens when the list is empty or the index is past its end.
            if (this.m_nCurrentCamera >= this.m_oCameras.Count)
            {
                return;
            }
            WizardCamera o = this.m_oCameras[this.m_nCurrentCamera];
            this.wizardPanelCamera1.SetCameraType(o.nType);
            this.wizardPanelCamera1.CameraName = o.sName;
            // Brand, model and protocol are set together, and only when a brand was stored; a
            // stored COM port also brings its camera ID and baud rate.
            if (o.nBrand >= 0)
            {
                this.wizardPanelCamera1.SetCamera(o.nBrand, o.nModel, o.nProtocol);
            }
            if (o.nConnection >= 0)
            {
                this.wizardPanelCamera1.CamConnectionType = o.nConnection;
            }
            if (o.nPtzMode >= 0)
            {
                this.wizardPanelCamera1.SetPtzMode(o.nPtzMode);
            }
            if (o.nComPort >= 0)
            {
                this.wizardPanelCamera1.Port = o.nComPort;
                this.wizardPanelCamera1.CameraID = o.nCamID;
                this.wizardPanelCamera1.BaudRate = o.nBaudRate;
            }
            if (o.nLocalSource >= 0)
            {
                this.wizardPanelCamera1.SetLocalVideoSource(o.nLocalSource);
            }
            this.wizardPanelCamera1.NetworkAddress = o.sAddress;
            if (o.nNetworkPort >= 0)
            {
                this.wizardPanelCamera1.NetworkPort = o.nNetworkPort;
            }
            this.wizardPanelCamera1.NetworkUsername = o.sUsername;
            this.wizardPanelCamera1.NetworkPassword = o.sPassword;
            this.wizardPanelCamera1.RtspUrl = o.sRtspUrl;
        }

        private void StoreCamera()
        {
            if (this.m_nCurrentCamera >= this.m_oCameras.Count)
            {
                return;
            }
            WizardCamera o = this.m_oCameras[this.m_nCurrentCamera];
            // Every field is overwritten from the panel, so after a store a value stays -1 only if
            // the panel itself returns -1.
            o.sName = this.wizardPanelCamera1.CameraName;
            o.nBrand = this.wizardPanelCamera1.GetBrand();
            o.nModel = this.wizardPanelCamera1.GetModel();
            o.nProtocol = this.wizardPanelCamera1.GetProtocol();
            o.nConnection = this.wizardPanelCamera1.CamConnectionType;
            o.nPtzMode = this.wizardPanelCamera1.GetPtzMode();
            o.nComPort = this.wizardPanelCamera1.Port;
            o.nCamID = this.wizardPanelCamera1.CameraID;
            o.nBaudRate = this.wizardPanelCamera1.BaudRate;
            o.nLocalSource = this.wizardPanelCamera1.GetLocalVideoSource();
            o.sAddress = this.wizardPanelCamera1.NetworkAddress;
            o.nNetworkPort = this.wizardPanelCamera1.NetworkPort;
            o.sUsername = this.wizardPanelCamera1.NetworkUsername;
            o.sPassword = this.wizardPanelCamera1.NetworkPassword;
            o.sRtspUrl = this.wizardPanelCamera1.RtspUrl;
        }

        private void wizardPanelCamera1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The current camera is stored before the index changes; otherwise its edits would go
            // to the newly selected camera.
            this.StoreCamera();
            // The clicked number is clamped to the list: nParam1 7 with 3 cameras gives 2, and
            // with no cameras it gives 0, where LoadCamera does nothing.
            this.m_nCurrentCamera = Math.Min((int) e.nParam1, Math.Max(0, this.m_oCameras.Count - 1));
            this.wizardPanelCamera1.SelectCamera(this.m_nCurrentCamera);
            this.LoadCamera();
        }

        private void wizardPanelHomePos1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // LeavePage stores the home position shown into the previously selected camera,
            // provided the wizard is on step 2.
            this.LeavePage();
            this.m_nCurrentHome = Math.Min((int) e.nParam1, Math.Max(0, this.m_oCameras.Count - 1));
            this.wizardPanelHomePos1.SelectCamera(this.m_nCurrentHome);
            this.wizardPanelHomePos1.HomePosition = this.m_nCurrentHome < this.m_oCameras.Count ? this.m_oCameras[this.m_nCurrentHome].sHome : "";
        }

        /// <summary>
        /// The configuration made from the answers replaces the one received.
        /// </summary>
        private unsafe bool CreateConfig()
        {
            int nCount = this.m_oCameras.Count;
            int nMode = this.wizardPanelRecord1.GetEnableMode();
            int nDrives = this.wizardPanelRecord1.GetRecordingDrives();
            // The system record holds the PTZ count, fixed count, recording mode and drive count
            // as four ints.
            int* pSystem = stackalloc int[4];
            pSystem[0] = this.m_nPtzCount;
            pSystem[1] = this.m_nFixedCount;
            pSystem[2] = nMode;
            pSystem[3] = nDrives;
            // At least one byte is requested so that zero cameras still get a block; the block is
            // cleared for the real size and freed right after ayx, whatever it returns.
            byte* pCameras = (byte*) Native.OperatorNew((uint) Math.Max(1, nCount * WIZARD_CAMERA_SIZE));
            Module1.RecordClear(pCameras, nCount * WIZARD_CAMERA_SIZE);
            for (int i = 0; i < nCount; i++)
            {
                WizardCamera o = this.m_oCameras[i];
                // Camera i's fields are written at their byte offsets, ints by index; for example,
                // n[133] is byte 532 (the network port), and n[262] to n[266] are bytes 1048 to
                // 1064.
                byte* p = pCameras + i * WIZARD_CAMERA_SIZE;
                int* n = (int*) p;
                Native.CopyString((sbyte*) p, 256u, o.sName);
                n[64] = o.nType;
                n[65] = o.nBrand;
                n[66] = o.nModel;
                n[67] = o.nProtocol;
                n[68] = o.nConnection;
                Native.CopyString((sbyte*) (p + 276), 256u, o.sAddress);
                n[133] = o.nNetworkPort;
                Native.CopyString((sbyte*) (p + 536), 256u, o.sUsername);
                Native.CopyString((sbyte*) (p + 792), 256u, o.sPassword);
                n[262] = o.nPtzMode;
                n[263] = o.nComPort;
                n[264] = o.nCamID;
                n[265] = o.nBaudRate;
                n[266] = o.nLocalSource;
                Native.CopyString((sbyte*) (p + 1068), 256u, o.sHome);
                Native.CopyString((sbyte*) (p + 1324), 256u, o.sRtspUrl);
            }
            // When ayx fails, the method returns false and none of the records below are written.
            bool bCreated = Module1.ayx(this.m_pConfigTemp, nCount, (stCfgFileWizardSystem*) pSystem, (stCfgFileWizardCamera*) pCameras);
            Native.OperatorDelete(pCameras);
            if (!bCreated)
            {
                return false;
            }
            byte* pComm = stackalloc byte[GeneralForm.COMMUNICATION_SIZE];
            byte* pVideo = stackalloc byte[GeneralForm.VIDEOSOURCE_SIZE];
            byte* pRecord = stackalloc byte[36];
            byte* pProfile = stackalloc byte[PROFILE_SIZE];
            byte* pPreset = stackalloc byte[PRESET_SIZE];
            sbyte* pName = stackalloc sbyte[256];
            // Cameras are added until the configuration holds one per answer.
            while (Module1.ServerSystemGetCameraCount(this.m_pConfigTemp) < nCount)
            {
                Module1.ServerSystemAddCamera(this.m_pConfigTemp);
            }
            for (int i = 0; i < nCount; i++)
            {
                WizardCamera o = this.m_oCameras[i];
                Native.CopyString(pName, 256u, o.sName);
                Module1.ServerSystemSetCameraDetails(this.m_pConfigTemp, i, pName, o.nType, 0, 0);
                Module1.RecordClear(pComm, GeneralForm.COMMUNICATION_SIZE);
                int* c = (int*) pComm;
                // The first int of the communication record is 1 for a PTZ camera and 0 otherwise;
                // the other fields follow the layout FillGUI reads.
                c[0] = o.nType == 1 ? 1 : 0;
                c[1] = o.nProtocol;
                c[2] = o.nModel;
                c[3] = o.nPtzMode;
                c[4] = o.nComPort;
                c[5] = o.nCamID;
                c[6] = o.nBaudRate;
                Native.CopyString((sbyte*) (pComm + 44), 256u, o.sAddress);
                c[75] = o.nNetworkPort;
                Native.CopyString((sbyte*) (pComm + 304), 256u, o.sUsername);
                Native.CopyString((sbyte*) (pComm + 560), 256u, o.sPassword);
                c[204] = o.nConnection;
                c[209] = o.nBrand;
                Module1.CfgServerSetCommunication(ref *this.m_pConfigTemp, i, ref *(stCfgFileCommunication*) pComm);
                Module1.RecordClear(pVideo, GeneralForm.VIDEOSOURCE_SIZE);
                int* v = (int*) pVideo;
                // The video source record copies from the communication record just filled: the
                // 256-byte address goes to byte 16, and the user name and password (512 bytes from
                // 304) go to 276, so both records carry the same values.
                v[0] = 1;
                v[1] = o.nConnection;
                v[2] = o.nLocalSource;
                v[3] = o.nProtocol;
                Buffer.MemoryCopy(pComm + 44, pVideo + 16, 256, 256);
                v[68] = o.nNetworkPort;
                Buffer.MemoryCopy(pComm + 304, pVideo + 276, 512, 512);
                Native.CopyString((sbyte*) (pVideo + 788), 256u, o.sRtspUrl);
                Module1.CfgServerSetVideoSource(ref *this.m_pConfigTemp, i, ref *(stCfgFileVideoSource*) pVideo);
                Module1.RecordClear(pRecord, 36);
                *(int*) pRecord = nMode;
                Module1.CfgServerSetRecording(ref *this.m_pConfigTemp, i, ref *(stCfgFileRecording*) pRecord);
                if (o.nType == 1 && o.sHome.Length > 0)
                {
                    // The home position: the camera's first preset, home of its first profile.
                    Module1.RecordClear(pPreset, PRESET_SIZE);
                    Native.CopyString((sbyte*) pPreset, 256u, o.sHome);
                    Module1.ServerSystemAddPreset(this.m_pConfigTemp, i, (stCfgFilePreset*) pPreset);
                    Module1.RecordClear(pProfile, PROFILE_SIZE);
                    // The new profile is named Profile 1.
                    Native.CopyString((sbyte*) pProfile, 256u, "Profile 1");
                    *(int*) (pProfile + 256) = 1;
                    Module1.CfgServerAddProfile(ref *this.m_pConfigTemp, i, ref *(stCfgFileProfile*) pProfile);
                }
            }
            // The drive count is written last, as the first int of the DVR settings record.
            Module1.ServerSystemSetDvrSettings(this.m_pConfigTemp, (stCfgFileDvrSettings*) &nDrives);
            return true;
        }
    }
}
