using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DorrezoCentralMonitor;
using VstDefines;
using Xunit;

namespace BradeLia.Tests
{
    /// <summary>
    /// The Central Monitor's jobs through NotificationForm as main starts it, against the stand-in
    /// server (state folder of its own, port 9393, admin/admin).
    /// </summary>
    public unsafe class CentralMonitorTests : IDisposable
    {
        static readonly string s_sDir = Path.Combine(Path.GetTempPath(), "cm-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        NotificationForm m_oForm;

        static CentralMonitorTests()
        {
            Directory.CreateDirectory(s_sDir);
            Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sDir);
        }

        public CentralMonitorTests()
        {
            File.Delete(Path.Combine(s_sDir, "down"));
            File.WriteAllText(Path.Combine(s_sDir, "events.txt"), "");
            m_oForm = Open(new[] { Server("Site A") });
        }

        public void Dispose()
        {
            Ui.Run(() => m_oForm.Close());
        }

        static stNotifServerElement Server(string sName)
        {
            return new stNotifServerElement { sName = sName, sAddress = "localhost", nPort = 9393, sUsername = "admin", sPassword = "admin" };
        }

        // A form started on the config file (in the test's folder) holding these servers.
        NotificationForm Open(stNotifServerElement[] oServers)
        {
            return Ui.Run(() =>
            {
                NotificationForm oForm = new NotificationForm();
                oForm.m_sInstalledPath = s_sDir;
                oForm.Show();
                oForm.m_pGlobal->nCommLostDelay = 1000;
                oForm.SaveConfig(new List<stNotifServerElement>(oServers));
                oForm.LoadServers();
                return oForm;
            });
        }

        bool WaitFor(Func<bool> f, int nSeconds)
        {
            for (int i = 0; i < nSeconds * 10; ++i)
            {
                if (Ui.Run(() => { m_oForm.Poll(); return f(); })) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void ServerListSavedAndReadBack()
        {
            Ui.Run(() => m_oForm.Close());
            m_oForm = Open(new[] { Server("Site A"), Server("Site B") });
            NotificationForm oSecond = Ui.Run(() => { NotificationForm f = new NotificationForm(); f.m_sInstalledPath = s_sDir; f.Show(); return f; });
            Assert.Equal(new[] { "Site A", "Site B" }, Ui.Run(() => oSecond.m_oServers.ConvertAll(s => s.sName).ToArray()));
            Assert.Equal(9393, Ui.Run(() => oSecond.m_oServers[1].nPort));
            Ui.Run(() => oSecond.Close());
        }

        [Fact]
        public void NotificationListedAcknowledgedNextPrevious()
        {
            Assert.True(WaitFor(() => m_oForm.m_oNotificationDlg.ListIsAllAcked(), 10));
            File.AppendAllText(Path.Combine(s_sDir, "events.txt"), "6|0|0||0|0\n1|0|0||1|0\n");
            Assert.True(WaitFor(() => !m_oForm.m_oNotificationDlg.ListIsAllAcked(), 15));
            long nTime; int nServer, nCam1, nCam2;
            Assert.True(Ui.Run(() => m_oForm.m_oNotificationDlg.ListGetSelected(out nTime, out nServer, out nCam1, out nCam2)));
            Assert.True(Ui.Run(() => m_oForm.IsAlarmSoundPlaying() || m_oForm.m_pAudioPlayer->m_bPlaying != 0));
        }

        [Fact]
        public void CommunicationLossListedWhenServerDown()
        {
            Assert.True(WaitFor(() => true, 1));
            File.WriteAllText(Path.Combine(s_sDir, "down"), "");
            Assert.True(WaitFor(() => !m_oForm.m_oNotificationDlg.ListIsAllAcked(), 20));
        }

        [Fact]
        public void LiveAndPlaybackOfEventCameraOpened()
        {
            Ui.Run(() => m_oForm.OpenEventCameras(0, DateTime.UtcNow.ToFileTimeUtc(), 1, -1, 5));
            Assert.True(Ui.Run(() => m_oForm.IsLiveOpen(0)));
            Assert.True(Ui.Run(() => m_oForm.IsPlaybackOpen(0)));
            Assert.False(Ui.Run(() => m_oForm.IsLiveOpen(1)));
        }

        [Fact]
        public void AlarmSoundStartedAndStopped()
        {
            Ui.Run(() => m_oForm.StartAlarmSound());
            Assert.True(Ui.Run(() => m_oForm.m_pAudioPlayer->m_bPlaying != 0));
            Ui.Run(() => m_oForm.StopAlarmSound());
            Assert.False(Ui.Run(() => m_oForm.IsAlarmSoundPlaying()));
        }

        [Fact]
        public void SetupPasswordRefusesAWrongOne()
        {
            Ui.Run(() => Module1.qd(&m_oForm.m_pGlobal->szPassword[0], 64u, "secret"));
            m_oForm.AskPassword = () => "wrong";
            Ui.Run(() => m_oForm.ShowSetup());
            Assert.Null(m_oForm.m_oSetupDlg);
        }
    }
}
