namespace ValroZo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The GeneralForm members its other file calls. A camera is its details (name, type 0 none,
    /// 1 PTZ, 2 fixed, licence type), stCfgFileCommunication (840 bytes: enable, protocol, model,
    /// PTZ mode, COM port, camera ID, baud rate, parity, data bits, stop bits, flow control at 0 to
    /// 40; address at 44, port at 300, user name at 304, password at 560 (256-byte strings);
    /// connection type, video server, camera and server stream IDs, data port, brand at 816 to 836)
    /// and stCfgFileVideoSource (1344 bytes: enabled, connection type, local source, protocol at 0
    /// to 12; address at 16, port at 272, user name at 276, password at 532, RTSP URL at 788,
    /// use-sub-stream at 1044, sub-stream URL at 1048; video standard, camera and server live
    /// profiles, camera use-rec flag, camera rec profile, server use-rec flag, server rec profile,
    /// video server, camera and server stream IDs at 1304 to 1340), the order the SDK's
    /// VSCChangePtzSettings and VSCChangeVideoSource take them in; stCfgFileMaintenance (16 bytes:
    /// auto-reset on, its mode (0 every day, 1 at every), hour of the day, interval in hours).
    /// </summary>
    public partial class GeneralForm
    {
        internal const int COMMUNICATION_SIZE = 840;
        internal const int VIDEOSOURCE_SIZE = 1344;
        private const int MAINTENANCE_SIZE = 16;

        /// <summary>
        /// Brands, models (the calibrations) and their protocols, the capture boards' inputs and
        /// the stream profiles, as the server lists them.
        /// </summary>
        private unsafe void FillCatalog()
        {
            sbyte* pName = stackalloc sbyte[256];
            bool bNetwork, bPtz, bFixed, bAsync;
            int nId, nBrandId, nFlags, nProtocolCount;
            short nTilt;
            int* pProtocols = stackalloc int[64];
            this.generalDlg1.BeginAddBrand();
            int nCount = Module1.bct(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bcu(this.m_pSystemConnection, i, &nId, pName, 256, &bNetwork, &bPtz, &bFixed))
                {
                    this.generalDlg1.AddBrand(nId, new string(pName), bNetwork, bPtz, bFixed);
                }
            }
            List<int[]> oProtocols = new List<int[]>();
            this.generalDlg1.BeginAddModel();
            nCount = Module1.bcw(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bcx(this.m_pSystemConnection, i, &nId, &nBrandId, pName, 256, &bPtz, &bFixed, &nFlags, &nTilt, &nProtocolCount, pProtocols))
                {
                    this.generalDlg1.AddModel(nBrandId, nId, new string(pName), bPtz, bFixed);
                    for (int p = 0; p < nProtocolCount && p < 64; p++)
                    {
                        oProtocols.Add(new int[] { nId, pProtocols[p], nFlags });
                    }
                }
            }
            this.generalDlg1.DoneAddModel();
            // The brands last: their list fills the models of the brand selected, which the
            // models' own Done does not.
            this.generalDlg1.DoneAddBrand(true);
            this.generalDlg1.BeginAddProtocol();
            this.generalDlg1.ClearStreamProfileList();
            // The profiles' description (80 bytes) starts with the number of live profiles.
            int* pProfiles = stackalloc int[20];
            int nProfiles = Module1.bcb(this.m_pSystemConnection, (stStreamProfilesDesc*) pProfiles) ? pProfiles[0] : 0;
            foreach (int[] oProtocol in oProtocols)
            {
                if (Module1.bcy(this.m_pSystemConnection, oProtocol[1], pName, 256, &bAsync, &bPtz, &bFixed))
                {
                    // The model's flags: 1 absolute, 2 relative, 4 unidirectional absolute
                    // positioning, 8 camera reset.
                    int f = oProtocol[2];
                    this.generalDlg1.AddProtocol(oProtocol[0], oProtocol[1], new string(pName), (f & 1) != 0, (f & 2) != 0, (f & 4) != 0, (f & 8) != 0, bAsync, bPtz, bFixed);
                    for (int k = 0; k < nProfiles; k++)
                    {
                        this.generalDlg1.AddStreamProfile(oProtocol[1], (k + 1).ToString());
                    }
                }
            }
            this.generalDlg1.DoneAddProtocol();
            this.generalDlg1.ClearLocalVideoSourceList();
            nCount = Module1.bcz(this.m_pSystemConnection);
            for (int i = 0; i < nCount; i++)
            {
                if (Module1.bda(this.m_pSystemConnection, i, pName, 256))
                {
                    this.generalDlg1.AddLocalVideoSource(new string(pName));
                }
            }
            this.generalDlg1.ClearNetServerList();
        }

        /// <summary>
        /// The camera's values; a camera the configuration does not hold yet shows the server's
        /// name and type and the page's defaults.
        /// </summary>
        private unsafe void FillGUI()
        {
            sbyte* pName = stackalloc sbyte[256];
            int nType = 0, nLicense = 0;
            if (!Module1.ServerSystemGetCameraDetails(this.m_pConfigTemp, this.m_nCamNo, pName, 256, &nType, &nLicense, 0))
            {
                *pName = 0;
                Module1.bav(this.m_pLiveViewer, pName, 256);
                nType = Native.SystemConnectionGetCameraType(this.m_pSystemConnection, this.m_nCamNo) == 1 ? 1 : 2;
            }
            this.generalDlg1.SetCameraType(nType);
            this.generalDlg1.CameraName = new string(pName);
            this.generalDlg1.SetTrackingType(nLicense);
            byte* pComm = stackalloc byte[COMMUNICATION_SIZE];
            Module1.RecordClear(pComm, COMMUNICATION_SIZE);
            bool bComm = Module1.CfgServerGetCommunication(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileCommunication*) pComm);
            int* c = (int*) pComm;
            // A camera without settings yet keeps the page's choice, set again so that the PTZ
            // modes follow its protocol.
            int nBrand = bComm ? c[209] : this.generalDlg1.GetBrandCurrent(), nModel = bComm ? c[2] : this.generalDlg1.GetModelCurrent();
            int nProtocol = bComm ? c[1] : this.generalDlg1.GetProtocolCurrent(), nConnection = bComm ? c[204] : this.generalDlg1.GetConnectionTypeCurrent();
            if (nType == 1)
            {
                this.generalDlg1.SetCamera(nBrand, nModel, nProtocol, nBrand, nModel, nProtocol, -1, -1, -1, -1, -1, -1);
                this.generalDlg1.SetCamConnectionTypePtz(nConnection);
            }
            else
            {
                this.generalDlg1.SetCamera(-1, -1, -1, -1, -1, -1, nBrand, nModel, nProtocol, nBrand, nModel, nProtocol);
                this.generalDlg1.SetCamConnectionTypeFixed(nConnection);
            }
            if (bComm)
            {
                this.generalDlg1.SetPtzMode(c[3]);
                this.generalDlg1.Port = c[4];
                this.generalDlg1.CameraID = c[5];
                this.generalDlg1.BaudRate = c[6];
                this.generalDlg1.Parity = c[7];
                this.generalDlg1.DataBits = c[8];
                this.generalDlg1.StopBits = c[9];
                this.generalDlg1.FlowControl = c[10];
                this.generalDlg1.NetworkAddress = new string((sbyte*) (pComm + 44));
                this.generalDlg1.NetworkPort = c[75];
                this.generalDlg1.NetworkUsername = new string((sbyte*) (pComm + 304));
                this.generalDlg1.NetworkPassword = new string((sbyte*) (pComm + 560));
                this.generalDlg1.SetNetServer(c[205]);
                this.generalDlg1.NetworkDataPort = c[208];
            }
            byte* pVideo = stackalloc byte[VIDEOSOURCE_SIZE];
            Module1.RecordClear(pVideo, VIDEOSOURCE_SIZE);
            if (Module1.CfgServerGetVideoSource(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileVideoSource*) pVideo))
            {
                int* v = (int*) pVideo;
                this.generalDlg1.SetLocalVideoSource(v[2]);
                this.generalDlg1.RtspUrl = new string((sbyte*) (pVideo + 788));
                this.generalDlg1.RtspUseSubStream = v[261] != 0;
                this.generalDlg1.RtspSubUrl = new string((sbyte*) (pVideo + 1048));
                this.generalDlg1.SetLocalVideoStandard(v[326]);
                this.generalDlg1.SetNetCamStreamProfile(v[327]);
                this.generalDlg1.SetNetServerStreamProfile(v[328]);
                this.generalDlg1.SetNetCamSubStreamProfile(v[330]);
                this.generalDlg1.SetNetServerSubStreamProfile(v[332]);
                this.generalDlg1.SetNetCamStreamID(v[334]);
                this.generalDlg1.SetNetServerStreamID(v[335]);
            }
            int* m = stackalloc int[MAINTENANCE_SIZE / 4];
            if (Module1.ServerSystemGetMaintenance(this.m_pConfigTemp, this.m_nCamNo, (stCfgFileMaintenance*) m))
            {
                this.generalDlg1.SetAutoResetCheck(m[0] != 0);
                this.generalDlg1.SetAutoResetMode(m[1]);
                this.generalDlg1.SetAutoResetDailyHour(m[2]);
                this.generalDlg1.SetAutoResetEveryHour(m[3]);
            }
        }

        /// <summary>
        /// Writes the page's values of the camera into the configuration, adding the cameras it
        /// does not hold yet.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            while (Module1.ServerSystemGetCameraCount(this.m_pConfigTemp) < this.m_nCamCount && Module1.ServerSystemGetCameraCount(this.m_pConfigTemp) <= this.m_nCamNo)
            {
                Module1.ServerSystemAddCamera(this.m_pConfigTemp);
            }
            sbyte* pName = stackalloc sbyte[256];
            Native.CopyString(pName, 256u, this.generalDlg1.CameraName);
            int nType = this.generalDlg1.GetCameraType();
            Module1.ServerSystemSetCameraDetails(this.m_pConfigTemp, this.m_nCamNo, pName, nType, Math.Max(0, this.generalDlg1.GetTrackingType()), 0);
            byte* pComm = stackalloc byte[COMMUNICATION_SIZE];
            Module1.RecordClear(pComm, COMMUNICATION_SIZE);
            Module1.CfgServerGetCommunication(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileCommunication*) pComm);
            int* c = (int*) pComm;
            c[0] = nType == 1 ? 1 : 0;
            c[1] = this.generalDlg1.GetProtocolCurrent();
            c[2] = this.generalDlg1.GetModelCurrent();
            c[3] = this.generalDlg1.GetPtzModeEx();
            c[4] = this.generalDlg1.Port;
            c[5] = this.generalDlg1.CameraID;
            c[6] = this.generalDlg1.BaudRate;
            c[7] = this.generalDlg1.Parity;
            c[8] = this.generalDlg1.DataBits;
            c[9] = this.generalDlg1.StopBits;
            c[10] = this.generalDlg1.FlowControl;
            Native.CopyString((sbyte*) (pComm + 44), 256u, this.generalDlg1.NetworkAddress);
            c[75] = this.generalDlg1.NetworkPort;
            Native.CopyString((sbyte*) (pComm + 304), 256u, this.generalDlg1.NetworkUsername);
            Native.CopyString((sbyte*) (pComm + 560), 256u, this.generalDlg1.NetworkPassword);
            c[204] = this.generalDlg1.GetConnectionTypeCurrent();
            c[205] = this.generalDlg1.GetNetServer();
            c[206] = this.generalDlg1.GetNetCamStreamID();
            c[207] = this.generalDlg1.GetNetServerStreamID();
            c[208] = this.generalDlg1.NetworkDataPort;
            c[209] = this.generalDlg1.GetBrandCurrent();
            Module1.CfgServerSetCommunication(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileCommunication*) pComm);
            byte* pVideo = stackalloc byte[VIDEOSOURCE_SIZE];
            Module1.RecordClear(pVideo, VIDEOSOURCE_SIZE);
            Module1.CfgServerGetVideoSource(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileVideoSource*) pVideo);
            int* v = (int*) pVideo;
            v[0] = nType != 0 ? 1 : 0;
            v[1] = c[204];
            v[2] = this.generalDlg1.GetLocalVideoSource();
            v[3] = c[1];
            Buffer.MemoryCopy(pComm + 44, pVideo + 16, 256, 256);
            v[68] = c[75];
            Buffer.MemoryCopy(pComm + 304, pVideo + 276, 512, 512);
            Native.CopyString((sbyte*) (pVideo + 788), 256u, this.generalDlg1.RtspUrl);
            v[261] = this.generalDlg1.RtspUseSubStream ? 1 : 0;
            Native.CopyString((sbyte*) (pVideo + 1048), 256u, this.generalDlg1.RtspSubUrl);
            v[326] = this.generalDlg1.GetLocalVideoStandard();
            v[327] = this.generalDlg1.GetNetCamStreamProfile();
            v[328] = this.generalDlg1.GetNetServerStreamProfile();
            v[330] = this.generalDlg1.GetNetCamSubStreamProfile();
            v[329] = v[330] >= 0 ? 1 : 0;
            v[332] = this.generalDlg1.GetNetServerSubStreamProfile();
            v[331] = v[332] >= 0 ? 1 : 0;
            v[333] = c[205];
            v[334] = c[206];
            v[335] = c[207];
            Module1.CfgServerSetVideoSource(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileVideoSource*) pVideo);
            int* m = stackalloc int[MAINTENANCE_SIZE / 4];
            m[0] = this.generalDlg1.GetAutoResetCheck() ? 1 : 0;
            m[1] = this.generalDlg1.GetAutoResetMode();
            m[2] = this.generalDlg1.GetAutoResetDailyHour();
            m[3] = this.generalDlg1.GetAutoResetEveryHour();
            Module1.ServerSystemSetMaintenance(this.m_pConfigTemp, this.m_nCamNo, (stCfgFileMaintenance*) m);
        }

        /// <summary>
        /// The camera's video source and PTZ settings from the configuration go to the server.
        /// </summary>
        private unsafe void ApplyToServer()
        {
            byte* pComm = stackalloc byte[COMMUNICATION_SIZE];
            byte* pVideo = stackalloc byte[VIDEOSOURCE_SIZE];
            if (!Module1.CfgServerGetCommunication(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileCommunication*) pComm)
                || !Module1.CfgServerGetVideoSource(ref *this.m_pConfigTemp, this.m_nCamNo, ref *(stCfgFileVideoSource*) pVideo))
            {
                return;
            }
            int* c = (int*) pComm;
            int* v = (int*) pVideo;
            Module1.bdf(this.m_pSystemConnection, v[0] != 0, v[1], v[2], v[3], (sbyte*) (pVideo + 16), (ushort) v[68], (sbyte*) (pVideo + 276), (sbyte*) (pVideo + 532), (sbyte*) (pVideo + 788), v[261] != 0, (sbyte*) (pVideo + 1048), v[326], v[327], v[328], v[329] != 0, v[330], v[331] != 0, v[332], v[333], v[334], v[335]);
            Module1.bdh(this.m_pSystemConnection, this.m_nCamNo, c[0] != 0, c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10], (sbyte*) (pComm + 44), (ushort) c[75], (sbyte*) (pComm + 304), (sbyte*) (pComm + 560), c[204], c[205], c[206], c[207], (ushort) c[208]);
        }
    }
}
