using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClientInterface;
using VstDefines;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BradeLia.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ValroZo")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ElsaLix")]
namespace DorrezoCentralMonitor
{
    /// <summary>
    /// The Central Monitor window: hosts the notification console (NotificationDlg), watches the
    /// servers of the config file through the notification server pool, lists their events, rings
    /// the alarm sound, shows the selected event's cameras live (windows 0 and 1) and played back
    /// from the event's time (from window 1 for a one-camera event, else 2, as the console lays its
    /// panes out), and keeps its setup in the config file.
    /// A server event (stNotificationEvent) reads: nAlarmSource the event number (bit of the
    /// list's event mask), szCmd the UTC time id (FILETIME ticks; the time of arrival when not a
    /// number), szParam1 the camera numbers "cam1[,cam2]", szParam2 "subevent[,duration[,prebuffer]]".
    /// </summary>
    public unsafe partial class NotificationForm
    {
        internal NotificationDlg m_oNotificationDlg;
        internal NotificationSetupDlg m_oSetupDlg;
        private Timer m_oTimer;
        internal CConfigCmsSystem* m_pConfig;
        internal stCmsCfgFileGlobal* m_pGlobal;
        internal CNotifMultiServerInstance* m_pServers;
        internal CMultiLiveViewer* m_pLiveViewer;
        internal CMultiPlaybackViewer* m_pPlaybackViewer;
        internal CAudioPlayerInstance* m_pAudioPlayer, m_pTestPlayer;
        internal CVideoCallback* m_pVideoCallback;
        internal CVideoDisplaySystem*[] m_pVideoDisplay = new CVideoDisplaySystem*[4];
        internal List<stNotifServerElement> m_oServers = new List<stNotifServerElement>();
        // The video window of playback slot 0: the console's first playback pane for the event's cameras.
        private int m_nPlaybackWnd = 2;
        internal string m_sInstalledPath = AppDomain.CurrentDomain.BaseDirectory;
        // The setup's communication-lost delays, by combo index (NotificationSetupDlg.CommLostDelay).
        private static readonly int[] m_nCommLostDelays = { 5, 10, 15, 20, 25, 30, 45, 60, 90, 120 };
        private static Module1.LiveFrameCallback m_fnLiveFrame = Module1.tn;

        protected override void OnLoad(EventArgs e)
        {
            Text = "Central Monitor";
            ClientSize = new Size(1024, 700);
            m_oNotificationDlg = new NotificationDlg();
            m_oNotificationDlg.Dock = DockStyle.Fill;
            m_oNotificationDlg.ButtonClose += (s, a) => Close();
            m_oNotificationDlg.ButtonOptions += (s, a) => ShowSetup();
            // The player buttons (icon 0 play, 1 pause, 2 fast forward, 3 fast backward, 4 and 5
            // the skips) drive the playback slots as commands 1 to 6.
            m_oNotificationDlg.ButtonPlayback += (s, a) => Module1.rs(m_pPlaybackViewer, (int)a.nParam1 + 1, (int)a.nParam2);
            m_oNotificationDlg.NotificationSelected += (s, a) => OpenEventCameras(a.nServerNo, a.nUtcTimeID, a.nCamNo1, a.nCamNo2, a.nPrebufferInSeconds);
            Controls.Add(m_oNotificationDlg);
            m_oNotificationDlg.LoadOemSkin(m_sInstalledPath);
            base.OnLoad(e);
            Start();
        }

        /// <summary>
        /// Reads the config file, lists its servers, starts their notification workers and the
        /// poll timer.
        /// </summary>
        internal void Start()
        {
            m_pConfig = Module1.od((CConfigCmsSystem*)Module1.@new(12u));
            m_pGlobal = (stCmsCfgFileGlobal*)Module1.@new((uint)sizeof(stCmsCfgFileGlobal));
            for (int i = 0; i < sizeof(stCmsCfgFileGlobal); ++i) ((byte*)m_pGlobal)[i] = 0;
            m_pGlobal->nCommLostDelay = 30000;
            m_pGlobal->bAudioLoop = 1;
            Module1.qd(&m_pGlobal->szAudioFile[0], 260u, "Alarm");
            fixed (sbyte* pPath = ToAnsi(m_sInstalledPath)) Module1.og(m_pConfig, pPath);
            if (Module1.oi(m_pConfig)) Module1.oj(m_pConfig, m_pGlobal);
            m_oNotificationDlg.SetIgnoreDisplayMode(m_pGlobal->bHideIgnoredEvents != 0);
            m_oNotificationDlg.ListClear(1);

            m_pLiveViewer = (CMultiLiveViewer*)Module1.@new((uint)sizeof(CMultiLiveViewer));
            m_pPlaybackViewer = (CMultiPlaybackViewer*)Module1.@new((uint)sizeof(CMultiPlaybackViewer));
            for (int i = 0; i < sizeof(CMultiLiveViewer); ++i) ((byte*)m_pLiveViewer)[i] = 0;
            for (int i = 0; i < sizeof(CMultiPlaybackViewer); ++i) ((byte*)m_pPlaybackViewer)[i] = 0;
            m_pAudioPlayer = Module1.pn((CAudioPlayerInstance*)Module1.@new((uint)sizeof(CAudioPlayerInstance)));
            m_pTestPlayer = Module1.pn((CAudioPlayerInstance*)Module1.@new((uint)sizeof(CAudioPlayerInstance)));
            m_pVideoCallback = Module1.th((CVideoCallback*)Module1.@new((uint)sizeof(CVideoCallback)));
            Module1.tq(m_pVideoCallback->m_pHandle, this);
            for (int i = 0; i < 4; ++i)
            {
                CVideoDisplaySystem* pDisplay = (CVideoDisplaySystem*)Module1.@new(12u);
                pDisplay->hObj = Module1.VVDSCreate();
                pDisplay->nObjCreated = (sbyte)(pDisplay->hObj != 0 ? 1 : 0);
                Module1.VideoDisplayAdd(ref *pDisplay, m_oNotificationDlg.GetVideoWnd(i));
                m_pVideoDisplay[i] = pDisplay;
            }

            LoadServers();
            m_oTimer = new Timer();
            m_oTimer.Interval = 100;
            m_oTimer.Tick += (s, a) => Poll();
            m_oTimer.Start();
        }

        /// <summary>
        /// The config file's servers go to the console's list and to a new server pool, whose
        /// workers are asked to connect.
        /// </summary>
        internal void LoadServers()
        {
            if (m_pServers != null) Module1.sm(m_pServers);
            m_pServers = Module1.si((CNotifMultiServerInstance*)Module1.@new((uint)sizeof(CNotifMultiServerInstance)));
            m_oServers.Clear();
            m_oNotificationDlg.ServerListClear();
            stCmsCfgFileServer oServer;
            stConnectionInfo oInfo;
            int nCount = Module1.ol(m_pConfig);
            for (int i = 0; i < nCount; ++i)
            {
                if (!Module1.op(m_pConfig, i, &oServer)) continue;
                stNotifServerElement oElement = new stNotifServerElement();
                CLocalUtils.ConvertStruct(ref oElement, &oServer);
                m_oServers.Add(oElement);
                m_oNotificationDlg.ServerListAdd(ref oElement);
                oInfo.nNetworkType = 0;
                Module1.strcpy_s(oInfo.szAddress, 256u, oServer.szAddress);
                oInfo.nPort = oServer.nPort;
                Module1.strcpy_s(oInfo.szUsername, 256u, oServer.szUsername);
                Module1.strcpy_s(oInfo.szPassword, 256u, oServer.szPassword);
                Module1.sj(m_pServers, oServer.szName, &oInfo, m_pGlobal->nCommLostDelay);
            }
            Module1.sl(m_pServers);
        }

        /// <summary>
        /// Saves the server list and the settings to the config file.
        /// </summary>
        internal bool SaveConfig(List<stNotifServerElement> oServers)
        {
            stCmsCfgFileServer oServer;
            Module1.om(m_pConfig);
            foreach (stNotifServerElement oElement in oServers)
            {
                Module1.qd(oServer.szName, 256u, oElement.sName);
                Module1.qd(oServer.szAddress, 256u, oElement.sAddress);
                oServer.nPort = oElement.nPort;
                Module1.qd(oServer.szUsername, 256u, oElement.sUsername);
                Module1.qd(oServer.szPassword, 256u, oElement.sPassword);
                Module1.oo(m_pConfig, &oServer);
            }
            Module1.ok(m_pConfig, m_pGlobal);
            return Module1.oh(m_pConfig);
        }

        /// <summary>
        /// One timer tick: server states and counts, the servers' events, the alarm sound, and the
        /// frames of the playback slots.
        /// </summary>
        internal void Poll()
        {
            int nServerNo, nState, nConnected, nTotal;
            stNotificationEvent oEvent = new stNotificationEvent();
            while (Module1.sn(m_pServers, &nServerNo, &nState)) m_oNotificationDlg.ServerListSetState(nServerNo, nState);
            if (Module1.so(m_pServers, &nConnected, &nTotal)) m_oNotificationDlg.SetConnectionCount(nConnected, nTotal);
            while (Module1.sp(m_pServers, &nServerNo, &oEvent)) OnServerEvent(nServerNo, ref oEvent);
            if (Module1.pf(m_pAudioPlayer->m_hWrapAudioFilePlayer) || m_pAudioPlayer->m_bPlaying != 0)
                if (m_oNotificationDlg.ListIsAllAcked()) StopAlarmSound();
            Module1.pu(m_pAudioPlayer);
            PumpPlaybackFrames();
        }

        internal void OnServerEvent(int nServerNo, ref stNotificationEvent oEvent)
        {
            long nUtcTimeID;
            stNotificationResult oResult;
            if (oEvent.szCmd == "COMMLOST")
            {
                oResult = m_oNotificationDlg.ListAddOrUpdate(DateTime.UtcNow.ToFileTimeUtc(), nServerNo, -1, 1, -1, -1, 0, 0);
                if (m_pGlobal->bCommLostEmail != 0) SendCommLostEmail(nServerNo);
            }
            else
            {
                if (!long.TryParse(oEvent.szCmd, out nUtcTimeID)) nUtcTimeID = DateTime.UtcNow.ToFileTimeUtc();
                int[] nCams = ParseInts(oEvent.szParam1, new int[] { -1, -1 });
                int[] nSub = ParseInts(oEvent.szParam2, new int[] { 0, 30, 5 });
                long nEventNos = oEvent.nAlarmSource >= 0 && oEvent.nAlarmSource < 64 ? 1L << oEvent.nAlarmSource : 0;
                oResult = m_oNotificationDlg.ListAddOrUpdate(nUtcTimeID, nServerNo, nEventNos, nSub[0], nCams[0], nCams[1], nSub[1], nSub[2]);
            }
            if (oResult.bAddedNew && !oResult.bIgnored)
            {
                StartAlarmSound();
                // The newest event is shown unless the one being looked at still waits for its ack.
                if (!oResult.bSelected && m_oNotificationDlg.ListIsAckedSelected()) m_oNotificationDlg.ListSelectLast(true);
            }
        }

        private static int[] ParseInts(string sText, int[] nDefaults)
        {
            string[] sParts = (sText ?? "").Split(',');
            for (int i = 0; i < nDefaults.Length && i < sParts.Length; ++i)
            {
                int nValue;
                if (int.TryParse(sParts[i].Trim(), out nValue)) nDefaults[i] = nValue;
            }
            return nDefaults;
        }

        /// <summary>
        /// Plays the chosen sound (a .wav of the program's folder, named without its extension;
        /// none when empty), looped as set up, until StopAlarmSound; the setup's Test (sAudio given)
        /// plays it once on a player of its own, which the acknowledgements leave alone.
        /// </summary>
        internal void StartAlarmSound(string sAudio = null)
        {
            CAudioPlayerInstance* pPlayer = sAudio == null ? m_pAudioPlayer : m_pTestPlayer;
            sAudio = sAudio ?? new string(&m_pGlobal->szAudioFile[0]);
            if (sAudio == "") return;
            sbyte[] sFile = new sbyte[260];
            fixed (sbyte* pFile = sFile)
            {
                Module1.qd(pFile, 260u, System.IO.Path.Combine(m_sInstalledPath, sAudio + ".wav"));
                Module1.pp(pPlayer, pFile, m_pGlobal->bAudioLoop != 0);
            }
            Module1.pq(pPlayer);
            Module1.pu(pPlayer);
        }

        internal void StopAlarmSound()
        {
            Module1.pr(m_pAudioPlayer);
            Module1.pe(m_pAudioPlayer->m_hWrapAudioFilePlayer);
        }

        internal bool IsAlarmSoundPlaying()
        {
            return Module1.pf(m_pAudioPlayer->m_hWrapAudioFilePlayer);
        }

        /// <summary>
        /// The event's cameras live in the two live slots, and played back in step from the event's
        /// time less its prebuffer in playback slots 0 and 1, shown in the console's playback panes
        /// (window 1 with one camera, 2 and 3 with two); the panes' times wait for the new frames.
        /// </summary>
        internal void OpenEventCameras(int nServerNo, long nUtcTimeID, int nCamNo1, int nCamNo2, int nPrebufferInSeconds)
        {
            if (nServerNo < 0 || nServerNo >= m_oServers.Count) return;
            stNotifServerElement oServer = m_oServers[nServerNo];
            m_nPlaybackWnd = nCamNo2 >= 0 ? 2 : 1;
            Module1.qq(m_pLiveViewer);
            Module1.rg(m_pPlaybackViewer);
            fixed (sbyte* pName = ToAnsi(oServer.sName), pAddress = ToAnsi(oServer.sAddress), pUser = ToAnsi(oServer.sUsername), pPassword = ToAnsi(oServer.sPassword))
            {
                int[] nCams = new int[] { nCamNo1, nCamNo2 };
                for (int nPos = 0; nPos < 2; ++nPos)
                    if (nCams[nPos] >= 0 && Module1.qo(m_pLiveViewer, nPos, 0, pName, pAddress, oServer.nPort, nCams[nPos], pUser, pPassword))
                        Module1.VLVSetVideoCallback(((CDorrezoLiveViewer*)((CMultiLiveViewer*)((byte*)m_pLiveViewer + nPos * 1044))->m_hLiveViewer)->hObj, m_fnLiveFrame, m_pVideoCallback, nPos);
                for (int nPos = 0; nPos < 2; ++nPos)
                    if (nCams[nPos] >= 0 && Module1.re(m_pPlaybackViewer, nPos, 0, pName, pAddress, oServer.nPort, nCams[nPos], pUser, pPassword))
                        Module1.xh(&m_pPlaybackViewer->m_oPlaybackSyncHelper, nPos, true);
                Module1.rl(m_pPlaybackViewer, 0);
            }
            Module1.qr(m_pLiveViewer);
            if (Module1.ri(m_pPlaybackViewer) == 0 && nCamNo1 >= 0)
            {
                Module1.rt(m_pPlaybackViewer, nUtcTimeID - nPrebufferInSeconds * 10000000L);
                Module1.rs(m_pPlaybackViewer, 1, 1);
                m_oNotificationDlg.SetIconAndSpeed(0, 1);
            }
            // The panes are titled with the camera's name as the server gives it (a live pane whose
            // viewer gives none, with the camera's number).
            sbyte* pCamName = stackalloc sbyte[256];
            for (int nPos = 0; nPos < 2; ++nPos)
                m_oNotificationDlg.SetCameraName(nPos, Module1.qn(m_pLiveViewer, nPos) ? oServer.sName + " - " + (Module1.LiveViewerGetCameraName(ref *(CDorrezoLiveViewer*)((CMultiLiveViewer*)((byte*)m_pLiveViewer + nPos * 1044))->m_hLiveViewer, ref *pCamName, 256) ? new string(pCamName) : (nCams(nPos, nCamNo1, nCamNo2) + 1).ToString()) : "");
            for (int nPos = 0; nPos < 2; ++nPos)
            {
                if (IsPlaybackOpen(nPos)) Module1.PlaybackViewerGetCameraName(ref *(CDorrezoPlaybackViewer*)((CMultiPlaybackViewer*)((byte*)m_pPlaybackViewer + nPos * 1044))->m_hPlaybackViewer, ref *pCamName, 256);
                m_oNotificationDlg.SetCameraName(m_nPlaybackWnd + nPos, IsPlaybackOpen(nPos) ? oServer.sName + " - " + new string(pCamName) : "");
            }
            for (int nWnd = 0; nWnd < 4; ++nWnd) m_oNotificationDlg.ClearUtcCameraTime(nWnd);
        }

        private static int nCams(int nPos, int nCamNo1, int nCamNo2)
        {
            return nPos == 0 ? nCamNo1 : nCamNo2;
        }

        internal bool IsLiveOpen(int nPos) { return Module1.qt(m_pLiveViewer, nPos); }
        internal bool IsPlaybackOpen(int nPos) { return Module1.rk(m_pPlaybackViewer, nPos); }

        // Pulls the playback slots' frames and hands them to OnVideoCallback through tl.
        private void PumpPlaybackFrames()
        {
            for (int nPos = 0; nPos < 4; ++nPos)
            {
                if (!Module1.rd(m_pPlaybackViewer, nPos)) continue;
                CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)*(int*)((byte*)m_pPlaybackViewer + nPos * 1044 + 2076);
                IntPtr pFrame = IntPtr.Zero;
                int nWidth = 0, nHeight = 0, nFlags = 0, nExportStatus = 0, nObjectCount = 0;
                long nExportFileSize = 0, nUtcTime = 0;
                stObjectElement* pObjects = stackalloc stObjectElement[64];
                if (Module1.PlaybackViewerGetNextFrame(ref *pViewer, ref pFrame, ref nWidth, ref nHeight, ref nFlags, ref nExportStatus, ref nExportFileSize, ref nUtcTime, ref *pObjects, ref nObjectCount))
                {
                    Module1.tl(m_pVideoCallback, nPos, (byte*)pFrame, nWidth, nHeight, nFlags, nExportStatus, nExportFileSize, nUtcTime, nUtcTime, pObjects, nObjectCount);
                    Module1.PlaybackViewerReleaseFrame(ref *pViewer, ref *(byte*)pFrame);
                }
            }
        }

        /// <summary>
        /// A playback frame of slot nPos: drawn in video window m_nPlaybackWnd + nPos, its time shown.
        /// </summary>
        public void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags, int nExportStatus, long nExportFileSize, long nUtcTime, long nUtcSyncTime, stObjectElement* pObjectArray, int nObjectCount)
        {
            int nWnd = m_nPlaybackWnd + nPos;
            if (pBuffer == null || nWnd > 3) return;
            Module1.VideoDisplayDrawYV12(ref *m_pVideoDisplay[nWnd], ref *pBuffer, nWidth, nHeight, 0, 0, nWidth, nHeight, (uint)nWidth, (uint)nHeight, 100u);
            DateTime oTime = DateTime.FromFileTimeUtc(nUtcTime);
            m_oNotificationDlg.SetUtcCameraTime(nWnd, oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second, oTime.Millisecond);
        }

        /// <summary>
        /// A live frame of slot nPos, drawn in video window nPos.
        /// </summary>
        public void OnVideoCallback(int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight)
        {
            if (pBuffer == null || nPos < 0 || nPos > 1) return;
            Module1.VideoDisplayDrawYV12(ref *m_pVideoDisplay[nPos], ref *pBuffer, nWidth, nHeight, 0, 0, nPaintWidth, nPaintHeight, (uint)nWidth, (uint)nHeight, 100u);
        }

        /// <summary>
        /// The setup, behind the setup password when one is set: servers, sound, password,
        /// communication-lost delay and e-mail; accepted, it is saved and the servers reloaded.
        /// </summary>
        internal void ShowSetup()
        {
            if (!IsPasswordGiven()) return;
            string sPassword = new string(&m_pGlobal->szPassword[0]);
            Form oForm = new Form();
            oForm.Text = "Setup";
            oForm.ClientSize = new Size(640, 480);
            m_oSetupDlg = new NotificationSetupDlg();
            m_oSetupDlg.Dock = DockStyle.Fill;
            oForm.Controls.Add(m_oSetupDlg);
            m_oSetupDlg.LoadOemSkin(m_sInstalledPath);
            m_oSetupDlg.AudioListFill(m_sInstalledPath);
            foreach (stNotifServerElement oServer in m_oServers)
            {
                stNotifServerElement oElement = oServer;
                m_oSetupDlg.ServerListAdd(ref oElement);
            }
            m_oSetupDlg.SetPassword(sPassword);
            m_oSetupDlg.SetAudio(new string(&m_pGlobal->szAudioFile[0]));
            m_oSetupDlg.SetAudioLoop(m_pGlobal->bAudioLoop != 0);
            m_oSetupDlg.CommLostDelay = Math.Max(0, Array.FindLastIndex(m_nCommLostDelays, n => n * 1000 <= m_pGlobal->nCommLostDelay));
            m_oSetupDlg.SetCommLostEmail(m_pGlobal->bCommLostEmail != 0);
            m_oSetupDlg.SetHideIgnoredEvents(m_pGlobal->bHideIgnoredEvents != 0);
            m_oSetupDlg.ButtonAccept += (s, a) => { AcceptSetup(m_oSetupDlg); oForm.Close(); };
            m_oSetupDlg.ButtonCancel += (s, a) => oForm.Close();
            m_oSetupDlg.ButtonTest += (s, a) => { StartAlarmSound(a.sParam); };
            m_oSetupDlg.ButtonEmailSettings += (s, a) => ShowEmailSettings();
            oForm.ShowDialog(this);
        }

        internal void AcceptSetup(NotificationSetupDlg oSetupDlg)
        {
            List<stNotifServerElement> oServers = new List<stNotifServerElement>();
            stNotifServerElement oElement = new stNotifServerElement();
            for (int i = 0; i < oSetupDlg.ServerListCount(); ++i)
                if (oSetupDlg.ServerListGet(i, ref oElement)) oServers.Add(oElement);
            Module1.qd(&m_pGlobal->szPassword[0], 64u, oSetupDlg.GetPassword());
            Module1.qd(&m_pGlobal->szAudioFile[0], 260u, oSetupDlg.GetAudio());
            m_pGlobal->bAudioLoop = oSetupDlg.GetAudioLoop() ? 1 : 0;
            if (oSetupDlg.CommLostDelay >= 0) m_pGlobal->nCommLostDelay = m_nCommLostDelays[oSetupDlg.CommLostDelay] * 1000;
            m_pGlobal->bCommLostEmail = oSetupDlg.GetCommLostEmail() ? 1 : 0;
            m_pGlobal->bHideIgnoredEvents = oSetupDlg.GetHideIgnoredEvents() ? 1 : 0;
            m_oNotificationDlg.SetIgnoreDisplayMode(m_pGlobal->bHideIgnoredEvents != 0);
            SaveConfig(oServers);
            LoadServers();
        }

        /// <summary>
        /// The setup password (needed to configure and to quit) when one is set.
        /// </summary>
        internal bool IsPasswordGiven()
        {
            string sPassword = new string(&m_pGlobal->szPassword[0]);
            return sPassword == "" || AskPassword() == sPassword;
        }

        /// <summary>
        /// Where the communication-lost mail goes: SMTP server, port and recipient.
        /// </summary>
        private void ShowEmailSettings()
        {
            Form oForm = new Form();
            oForm.Text = "E-mail";
            oForm.ClientSize = new Size(330, 140);
            string[] sLabels = { "SMTP server:", "Port:", "Send to:" };
            string[] sValues = { new string(&m_pGlobal->szSmtpServer[0]), (m_pGlobal->nSmtpPort != 0 ? m_pGlobal->nSmtpPort : 25).ToString(), new string(&m_pGlobal->szEmailAddress[0]) };
            TextBox[] oBoxes = new TextBox[3];
            for (int i = 0; i < 3; ++i)
            {
                Label oLabel = new Label();
                oLabel.Text = sLabels[i];
                oLabel.SetBounds(10, 13 + i * 30, 100, 22);
                oBoxes[i] = new TextBox();
                oBoxes[i].Text = sValues[i];
                oBoxes[i].SetBounds(110, 10 + i * 30, 210, 22);
                oForm.Controls.Add(oLabel);
                oForm.Controls.Add(oBoxes[i]);
            }
            Button oOk = new Button();
            oOk.Text = "OK";
            oOk.DialogResult = DialogResult.OK;
            oOk.SetBounds(240, 105, 80, 24);
            oForm.Controls.Add(oOk);
            oForm.AcceptButton = oOk;
            if (oForm.ShowDialog(this) != DialogResult.OK) return;
            int nPort;
            Module1.qd(&m_pGlobal->szSmtpServer[0], 256u, oBoxes[0].Text.Trim());
            m_pGlobal->nSmtpPort = int.TryParse(oBoxes[1].Text.Trim(), out nPort) ? nPort : 25;
            Module1.qd(&m_pGlobal->szEmailAddress[0], 256u, oBoxes[2].Text.Trim());
        }

        /// <summary>
        /// Asks for the setup password; returns what was typed, null when cancelled.
        /// </summary>
        internal Func<string> AskPassword = () =>
        {
            Form oForm = new Form();
            oForm.Text = "Password";
            oForm.ClientSize = new Size(260, 70);
            TextBox oBox = new TextBox();
            oBox.PasswordChar = '*';
            oBox.SetBounds(10, 10, 240, 22);
            Button oOk = new Button();
            oOk.Text = "OK";
            oOk.DialogResult = DialogResult.OK;
            oOk.SetBounds(170, 40, 80, 24);
            oForm.Controls.Add(oBox);
            oForm.Controls.Add(oOk);
            oForm.AcceptButton = oOk;
            return oForm.ShowDialog() == DialogResult.OK ? oBox.Text : null;
        };

        /// <summary>
        /// Communication lost with a server: a mail to the configured address (VED).
        /// </summary>
        private void SendCommLostEmail(int nServerNo)
        {
            string sAddress = new string(&m_pGlobal->szEmailAddress[0]);
            if (sAddress == "") return;
            int hMail = Module1.VEDCreate();
            if (hMail == 0) return;
            fixed (char* pServer = new string(&m_pGlobal->szSmtpServer[0]), pRcpt = sAddress, pSubject = "Central Monitor: communication lost", pBody = "Communication lost with " + m_oServers[nServerNo].sName)
            {
                Module1.VEDSetSmtpServer(hMail, pServer);
                Module1.VEDSetSmtpPort(hMail, (ushort)m_pGlobal->nSmtpPort);
                Module1.VEDSetRcptAddr(hMail, pRcpt);
                Module1.VEDSetSubject(hMail, pSubject);
                Module1.VEDSetBody(hMail, pBody);
                Module1.VEDSendMail(hMail);
            }
            Module1.VEDDelete(hMail);
        }

        private static sbyte[] ToAnsi(string sText)
        {
            byte[] b = System.Text.Encoding.Default.GetBytes((sText ?? "") + "\0");
            return (sbyte[])(Array)b;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && m_pGlobal != null && !IsPasswordGiven())
            {
                e.Cancel = true;
                return;
            }
            if (m_oTimer != null) m_oTimer.Stop();
            if (m_pServers != null) Module1.sm(m_pServers);
            if (m_pAudioPlayer != null) StopAlarmSound();
            if (m_pLiveViewer != null) Module1.qs(m_pLiveViewer);
            if (m_pPlaybackViewer != null) Module1.rj(m_pPlaybackViewer);
            base.OnFormClosing(e);
        }
    }
}
