/*
 * Drives the Central Monitor's NotificationForm from end to end through xUnit facts. Each test
 * instance opens a form with one saved server, Site A, and feeds it events by appending lines to
 * events.txt in a per-process temp folder. WaitFor then runs the form's Poll on the UI thread
 * until a condition holds. The tests inspect list rows, the selection, video panes, alarm playback
 * and dialogs through the Ui helpers and private fields. The static constructor prepares the
 * folder, the environment variable and Alarm.wav before any form loads. A "down" file in the
 * folder cuts the connection, so the constructor and Dispose remove it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClientInterface;
using DorrezoCentralMonitor;
using GalraRo;
using Tests.Common;
using VstDefines;
using Xunit;

namespace BradeLia.Tests
{
    /// <summary>
    /// The Central Monitor's jobs through NotificationForm as main starts it, against the stand-in
    /// server (a state folder of this run's own, port 9393, admin/admin). The config file and the
    /// alarm sound the build ships (Alarm.wav) sit in the same folder, the program's "installed path".
    /// </summary>
    public unsafe class CentralMonitorTests : IDisposable
    {
        /// <summary>
        /// The folder is named after the process ID, so separate test processes never share state.
        /// All tests in one process share it, which is why each constructor clears leftovers first.
        /// </summary>
        static readonly string s_sDir = Path.Combine(Path.GetTempPath(), "cm-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        /// <summary>
        /// This is the form under test. Tests that need other settings replace it, and Dispose
        /// closes whichever one is current.
        /// </summary>
        NotificationForm m_oForm;

        static CentralMonitorTests()
        {
            Directory.CreateDirectory(s_sDir);
            // This is set before any form connects, so events.txt, the down file and the outbox
            // all live in this folder.
            Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sDir);
            // Alarm.wav is copied here because m_sInstalledPath points at this folder. Overwrite
            // is on so that a folder left over under the same process ID does not make the copy
            // throw.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(NotificationForm).Assembly.Location), "Alarm.wav"), Path.Combine(s_sDir, "Alarm.wav"), true);
        }

        public CentralMonitorTests()
        {
            // Removing the down marker and the config from the previous test means the new form
            // starts with only Site A and a reachable server.
            File.Delete(Path.Combine(s_sDir, "down"));
            File.Delete(Path.Combine(s_sDir, "CentralMonitor.cfg"));
            m_oForm = Open(null, "Site A");
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(s_sDir, "down"));
            // Close asks for the password through AskPassword and stays open when the answer does
            // not match. The answer is supplied here in case a test set a password.
            m_oForm.AskPassword = () => "secret";
            // The IsDisposed check is needed because several tests close or replace the form
            // themselves.
            Ui.Run(() => { if (!m_oForm.IsDisposed) m_oForm.Close(); });
        }

        // What the stand-in's renderer was asked to draw.
        [System.Runtime.InteropServices.DllImport("libstandin.so")]
        static extern long VVDSGetDrawCount(int hDisplay);

        static stNotifServerElement Server(string sName)
        {
            // Every server targets the same local port with accepted credentials; only the name
            // differs.
            return new stNotifServerElement { sName = sName, sAddress = "localhost", nPort = 9393, sUsername = "admin", sPassword = "admin" };
        }

        // The program started on the test folder; with server names, they are set up first.
        static NotificationForm Open(Action<NotificationForm> fnSetup, params string[] sServers)
        {
            return Ui.Run(() =>
            {
                NotificationForm oForm = new NotificationForm();
                // This is set before Show and LoadServers so the config and Alarm.wav are looked
                // up in the test folder.
                oForm.m_sInstalledPath = s_sDir;
                oForm.Show();
                // fnSetup runs after Show but before servers are saved and loaded, so its settings
                // are in place when connections start.
                fnSetup?.Invoke(oForm);
                // With no names, whatever config is already in the folder is loaded. This is how a
                // second form reads back what the first one saved.
                if (sServers.Length > 0) oForm.SaveConfig(sServers.Select(Server).ToList());
                oForm.LoadServers();
                return oForm;
            });
        }

        // Runs the program's 100 ms ticks (its timer's Poll) until f holds.
        bool WaitFor(Func<bool> f, int nSeconds)
        {
            // The loop makes nSeconds * 10 tries, 100 ms apart. For example, 10 seconds gives up
            // to 100 Poll calls.
            for (int i = 0; i < nSeconds * 10; ++i)
            {
                // Poll and the check run in one UI call, so the condition sees the state right
                // after a tick. A false result after the last try is left to the caller's Assert.
                if (Ui.Run(() => { m_oForm.Poll(); return f(); })) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// The panel is looked up on each use because it belongs to whichever m_oForm is current.
        /// </summary>
        NotificationPanel Panel => Ui.Field<NotificationPanel>(m_oForm.m_oNotificationDlg, "notificationPanel1");

        // The list's rows other than the "list empty" one.
        List<NotificationWnd.CListElement> Rows()
        {
            return Ui.Run(() =>
            {
                DorrezoListBoxV01 oList = Ui.Field<DorrezoListBoxV01>(Ui.Field<NotificationWnd>(Panel, "notificationWnd1"), "ListBox1");
                List<NotificationWnd.CListElement> oRows = new List<NotificationWnd.CListElement>();
                for (int i = 0; i < oList.GetCount(); ++i)
                {
                    NotificationWnd.CListElement oRow = (NotificationWnd.CListElement)oList.Get(i);
                    // The list-empty row has a negative m_nServerNo, so only real notifications
                    // are returned.
                    if (oRow.m_nServerNo >= 0) oRows.Add(oRow);
                }
                return oRows;
            });
        }

        void AddEvent(int nSource, int nCamNo, int nCamNo2 = -1)
        {
            // Each event is one line: the source, then 0|0| and an empty field, then the camera
            // numbers, then a final 0. For example, AddEvent(6, 2, 3) appends 6|0|0||2,3|0.
            File.AppendAllText(Path.Combine(s_sDir, "events.txt"), nSource + "|0|0||" + nCamNo + (nCamNo2 >= 0 ? "," + nCamNo2 : "") + "|0\n");
        }

        // The first server's state as its worker keeps it (1: connected).
        int State() => Module1.tc((CNotifSingleServerInstance*)*(uint*)((byte*)m_oForm.m_pServers + 8));

        /// <summary>
        /// This waits up to 10 seconds of ticks for the first server to reach state 1.
        /// </summary>
        bool Connected() => WaitFor(() => State() == 1, 10);

        void Click(string sButton) => Ui.Run(() => Ui.Click(Ui.Find<Control>(Panel, sButton)));

        void ShowSetup()
        {
            // ShowSetup is queued with BeginInvoke so that Ui.Run returns at once and WaitFor
            // keeps ticking while the setup dialog opens.
            Ui.Run(() => m_oForm.BeginInvoke((MethodInvoker)(() => m_oForm.ShowSetup())));
            Assert.True(WaitFor(() => m_oForm.m_oSetupDlg != null && m_oForm.m_oSetupDlg.Visible, 5));
        }

        long Selected()
        {
            // Returns the selected row's UTC time ID, or 0 when nothing is selected. Tests use it
            // both as a row identity and as a flag that something is selected.
            return Ui.Run(() => { long n; int s, c1, c2; return m_oForm.m_oNotificationDlg.ListGetSelected(out n, out s, out c1, out c2) ? n : 0; });
        }

        [Fact]
        public void ServerAddedInSetupIsSavedAndReadBack()
        {
            // The server is added and saved through Accept, then a second form with no names loads
            // the saved config. The server order and the setup password must both survive the
            // reload.
            ShowSetup();
            Ui.Run(() =>
            {
                NotificationSetupDlg oSetup = m_oForm.m_oSetupDlg;
                stNotifServerElement oServer = Server("Site B");
                oSetup.ServerListAdd(ref oServer);
                oSetup.SetPassword("secret");
                Ui.Click(Ui.Find<Control>(oSetup, "BtnAccept2"));
            });
            NotificationForm oSecond = Open(null);
            Assert.Equal(new[] { "Site A", "Site B" }, Ui.Run(() => oSecond.m_oServers.Select(s => s.sName).ToArray()));
            Assert.Equal("secret", Ui.Run(() => new string(&oSecond.m_pGlobal->szPassword[0])));
            // The second form now has a password, so it needs one to close.
            oSecond.AskPassword = () => "secret";
            Ui.Run(() => oSecond.Close());
        }

        [Fact]
        public void NotificationListedAcknowledgedNextPrevious()
        {
            Assert.True(Connected());
            AddEvent(6, 0);
            Assert.True(WaitFor(() => Rows().Count == 1, 10));
            AddEvent(1, 1);
            Assert.True(WaitFor(() => Rows().Count == 2, 10));
            // The descriptions are sorted because row order is not checked here. Events with
            // sources 6 and 1 give these two descriptions.
            Assert.Equal(new[] { "Motion", "Signal Lost" }, Rows().Select(r => r.m_sDesc).OrderBy(s => s).ToArray());
            long nFirst = Selected();
            // The first row is selected without any click.
            Assert.Equal(Rows()[0].m_nUtcTimeID, nFirst);
            Click("BtnNext");
            Assert.Equal(Rows()[1].m_nUtcTimeID, Selected());
            Click("BtnPrev");
            Assert.Equal(nFirst, Selected());
            Click("BtnAck");
            // Ack is clicked once per row, and afterwards the rows and ListIsAllAcked must agree.
            Click("BtnAck");
            Assert.True(Rows().All(r => r.m_bAcked));
            Assert.True(Ui.Run(() => m_oForm.m_oNotificationDlg.ListIsAllAcked()));
        }

        [Fact]
        public void IgnoreRuleHidesACamerasEventsForItsDelay()
        {
            Assert.True(Connected());
            // The mask 1UL << 2 covers camera 2 on server 0. Camera 2's event must be hidden while
            // camera 1's is still listed.
            Ui.Run(() => { m_oForm.m_oNotificationDlg.SetIgnoreDisplayMode(true); Panel.SetIgnoreRule(0, 1UL << 2, 0, 3); });
            AddEvent(6, 2);
            AddEvent(6, 1);
            Assert.True(WaitFor(() => Rows().Count == 1, 10));
            // The extra half second gives a late camera-2 row time to appear before Single is
            // checked.
            Thread.Sleep(500);
            Assert.Equal(1, Rows().Single().m_nCamNo1);
            // Once the rule stops applying to server 0, a new camera-2 event must be listed again.
            Assert.True(WaitFor(() => !Ui.Field<NotificationWnd>(Panel, "notificationWnd1").IsCurrentlyIgnoring(0), 5));
            AddEvent(6, 2);
            Assert.True(WaitFor(() => Rows().Any(r => r.m_nCamNo1 == 2), 10));
        }

        [Fact]
        public void CommunicationLossListedAfterItsDelayWhenServerDown()
        {
            // The form is reopened so fnSetup can set the delay and e-mail settings before the
            // server connects.
            Ui.Run(() => m_oForm.Close());
            m_oForm = Open(f =>
            {
                f.m_pGlobal->nCommLostDelay = 1000;
                f.m_pGlobal->bCommLostEmail = 1;
                Module1.qd(&f.m_pGlobal->szSmtpServer[0], 256u, "localhost");
                Module1.qd(&f.m_pGlobal->szEmailAddress[0], 256u, "guard@localhost");
            }, "Site A");
            Assert.True(Connected());
            string sOutbox = Path.Combine(s_sDir, "outbox");
            // The outbox is cleared so that Single finds exactly the one mail this loss sends.
            if (Directory.Exists(sOutbox)) Directory.Delete(sOutbox, true);
            // Writing the down file cuts the connection. The 20-second wait covers both detecting
            // the loss and the configured delay.
            File.WriteAllText(Path.Combine(s_sDir, "down"), "");
            Assert.True(WaitFor(() => Rows().Any(r => r.m_sDesc == "Connection Lost"), 20));
            Assert.False(Ui.Run(() => m_oForm.m_oNotificationDlg.ListIsAllAcked()));
            // The outbox is read once the row is listed, so the mail must already be written by
            // then.
            string sMail = File.ReadAllText(Directory.GetFiles(sOutbox).Single());
            Assert.Contains("To: guard@localhost", sMail);
            Assert.Contains("Communication lost with Site A", sMail);
        }

        [Fact]
        public void EventsCameraOpenedLiveAndPlayedBack()
        {
            Assert.True(Connected());
            AddEvent(6, 1);
            Assert.True(WaitFor(() => Selected() != 0, 10));
            Assert.True(Ui.Run(() => m_oForm.IsLiveOpen(0)));
            Assert.True(Ui.Run(() => m_oForm.IsPlaybackOpen(0)));
            // The single-camera event opens video window 0 only; window 1 stays closed until the
            // two-camera event.
            Assert.False(Ui.Run(() => m_oForm.IsLiveOpen(1)));
            // Frames drawn by the renderer: live in video window 0, played back in the playback panes
            // the console shows, 1 for a one-camera event and 2 and 3 for a two-camera one.
            Assert.True(WaitFor(() => VVDSGetDrawCount(m_oForm.m_pVideoDisplay[0]->hObj) > 0, 5));
            // Camera numbers in events count from 0 and pane names count from 1. Event camera 1
            // shows as Camera 2, and cameras 2 and 3 show as Camera 3 and Camera 4.
            PlayedBackIn(1, "Site A - Camera 2");
            Click("BtnAck");
            AddEvent(6, 2, 3);
            Assert.True(WaitFor(() => m_oForm.IsLiveOpen(1), 10));
            PlayedBackIn(2, "Site A - Camera 3");
            PlayedBackIn(3, "Site A - Camera 4");
            // The live panes 0 and 1 now show the two cameras of the new event.
            Assert.Equal(new[] { "Site A - Camera 3", "Site A - Camera 4" }, Ui.Run(() => new[] { Pane(0).CameraName, Pane(1).CameraName }));   // live
            Assert.Equal(0, Ui.Run(() => Ui.Field<int>(Ui.Field<PlayerButtons>(m_oForm.m_oNotificationDlg, "playerButtons1"), "m_nState")));   // Play shown pushed
            // Pane 1 is live here, so its time label stays empty.
            Assert.Equal("", Ui.Run(() => Pane(1).LabelTime));
        }

        /// <summary>
        /// Reads the private m_oWnds array of the dialog's split view.
        /// </summary>
        VideoTitleBorderWnd Pane(int nWnd) => Ui.Field<VideoTitleBorderWnd[]>(Ui.Field<VideoSplitWnd>(m_oForm.m_oNotificationDlg, "videoSplitWnd1"), "m_oWnds")[nWnd];

        void PlayedBackIn(int nWnd, string sName)
        {
            VideoTitleBorderWnd oPane = Ui.Run(() => Pane(nWnd));
            // A baseline is taken first so only new frames count, since the same window may
            // already have drawn for an earlier event.
            long nDrawn = VVDSGetDrawCount(m_oForm.m_pVideoDisplay[nWnd]->hObj);
            // A drawn frame is not enough on its own; the pane's time label must also be filled.
            Assert.True(WaitFor(() => VVDSGetDrawCount(m_oForm.m_pVideoDisplay[nWnd]->hObj) > nDrawn && oPane.LabelTime != "", 5));
            Assert.True(Ui.Run(() => oPane.Visible));
            Assert.Equal(sName, Ui.Run(() => oPane.CameraName));
        }

        [Fact]
        public void AlarmSoundStartedByAnEventStoppedWhenAllAcknowledgedAndTestedInSetup()
        {
            Assert.True(Connected());
            Assert.False(Ui.Run(() => m_oForm.IsAlarmSoundPlaying()));
            AddEvent(6, 0);
            Assert.True(WaitFor(() => m_oForm.IsAlarmSoundPlaying(), 10));
            Click("BtnAck");
            // With nothing left unacknowledged, the sound must stop within two seconds.
            Assert.True(WaitFor(() => !m_oForm.IsAlarmSoundPlaying(), 2));
            // The setup's Test, all acknowledged: the one-second sound outlasts the next ticks, then ends.
            ShowSetup();
            Assert.Equal("Alarm", Ui.Run(() => m_oForm.m_oSetupDlg.GetAudio()));
            // BtnAlerts is clicked before BtnTestAudio, and each click lands 5,5 inside its
            // control.
            Ui.Run(() => { Ui.Click(Ui.Find<Control>(m_oForm.m_oSetupDlg, "BtnAlerts"), 5, 5); Ui.Click(Ui.Find<Control>(m_oForm.m_oSetupDlg, "BtnTestAudio"), 5, 5); });
            // Three ticks with everything acknowledged, which stopped the event alarm above, must
            // leave the test sound playing.
            for (int i = 0; i < 3; ++i) Ui.Run(() => m_oForm.Poll());
            Assert.True(Ui.Run(() => m_oForm.m_oNotificationDlg.ListIsAllAcked() && Module1.pf(m_oForm.m_pTestPlayer->m_hWrapAudioFilePlayer)));
            Assert.True(WaitFor(() => !Module1.pf(m_oForm.m_pTestPlayer->m_hWrapAudioFilePlayer), 3));
            // Cancel closes the setup dialog without saving.
            Ui.Run(() => Ui.Click(Ui.Find<Control>(m_oForm.m_oSetupDlg, "BtnCancel2")));
        }

        [Fact]
        public void QuittingTakesTheSetupPassword()
        {
            // With a setup password set, a refused prompt (null) must keep the form open, and the
            // right answer must dispose it.
            Ui.Run(() => Module1.qd(&m_oForm.m_pGlobal->szPassword[0], 64u, "secret"));
            m_oForm.AskPassword = () => null;
            Ui.Run(() => m_oForm.Close());
            Assert.True(Ui.Run(() => m_oForm.Visible));
            m_oForm.AskPassword = () => "secret";
            Ui.Run(() => m_oForm.Close());
            Assert.True(Ui.Run(() => m_oForm.IsDisposed));
        }

        [Fact]
        public void ServerRefusingTheLoginStaysUnconnected()
        {
            Ui.Run(() => m_oForm.Close());
            // The constructor deleted the config, so this form opens with no servers until the
            // wrong password is saved and loaded.
            m_oForm = Open(null);
            Ui.Run(() =>
            {
                stNotifServerElement oServer = Server("Site A");
                oServer.sPassword = "wrong";
                m_oForm.SaveConfig(new List<stNotifServerElement> { oServer });
                m_oForm.LoadServers();
            });
            // The label ends with connected/total, so " 0/1" means one server is configured and
            // none is connected.
            Assert.True(WaitFor(() => Ui.Find<Label>(Panel, "labelConnections").Text.EndsWith(" 0/1"), 5));
            Assert.NotEqual(1, State());
        }

        [Fact]
        public void SetupOpensOnlyWithItsPassword()
        {
            Ui.Run(() => Module1.qd(&m_oForm.m_pGlobal->szPassword[0], 64u, "secret"));
            m_oForm.AskPassword = () => "wrong";
            Ui.Run(() => m_oForm.ShowSetup());
            // A wrong answer must leave m_oSetupDlg null, so the dialog is never created.
            Assert.Null(m_oForm.m_oSetupDlg);
            m_oForm.AskPassword = () => "secret";
            ShowSetup();
            Ui.Run(() => Ui.Click(Ui.Find<Control>(m_oForm.m_oSetupDlg, "BtnCancel2")));
            // After Cancel, m_oSetupDlg stays set and only becomes hidden, since Visible is read
            // on it here.
            Assert.True(WaitFor(() => !m_oForm.m_oSetupDlg.Visible, 5));
        }
    }
}
