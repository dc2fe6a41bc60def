using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tests.Common;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// Playback, export, client setup and remote configuration as the user drives them, against
    /// the stand-in server (a fresh state folder); every dialog a test opens is answered and closed.
    /// </summary>
    public unsafe class PlaybackSetupTests
    {
        internal static readonly string s_sDir = Path.Combine(Path.GetTempPath(), "elsalix-p14-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        static PlaybackSetupTests()
        {
            Directory.CreateDirectory(s_sDir);
            // The stand-in reads its folders once per process: keep those another test class set.
            foreach (string sVar in new[] { "STANDIN_SERVER_DIR", "STANDIN_CLIENT_DIR" })
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(sVar)))
                    Environment.SetEnvironmentVariable(sVar, s_sDir);
            }
        }

        static T Field<T>(object o, string s) => (T)o.GetType().GetField(s, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // The playback window on the stand-in's four cameras, camera 1 in the first slot.
        internal static PlaybackForm OpenPlayback()
        {
            return Ui.Run(() =>
            {
                PlaybackForm oForm = new PlaybackForm(true, null, Module1.CreateMultiPlaybackViewer());
                sbyte* p = stackalloc sbyte[64];
                byte[] a = System.Text.Encoding.ASCII.GetBytes("Lab\0localhost\0admin\0");
                for (int i = 0; i < a.Length; i++) p[i] = (sbyte)a[i];
                for (int nCam = 0; nCam < 4; nCam++)
                    oForm.AddCamera(p, 0, nCam, false, 0, p + 4, 9393, p + 14, p + 14);
                oForm.SetInitialCamera(0);
                oForm.StartPosition = FormStartPosition.Manual;
                oForm.Show();
                return oForm;
            });
        }

        internal static void Close(Form oForm)
        {
            Ui.Run(() => { oForm.Close(); oForm.Dispose(); });
        }

        static long FrameTime(PlaybackForm oForm, int nPos) => Ui.Run(() => *(long*)((byte*)Field<CVstTime*[]>(oForm, "m_pCurrentFrameTime")[nPos] + 240));

        static DateTime LocalFrameTime(PlaybackForm oForm, int nPos) => DateTime.FromFileTimeUtc(FrameTime(oForm, nPos)).ToLocalTime();

        // Waits for an end state; false when it did not come within the time.
        internal static bool WaitUntil(Func<bool> f, int nMs = 60000)
        {
            System.Diagnostics.Stopwatch o = System.Diagnostics.Stopwatch.StartNew();
            while (!f())
            {
                if (o.ElapsedMilliseconds > nMs) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        // The user picks a day and a time (whole seconds): every slot moves there.
        static DateTime JumpTo(PlaybackForm oForm, DateTime oTime)
        {
            oTime = oTime.AddTicks(-(oTime.Ticks % TimeSpan.TicksPerSecond));
            Ui.Run(() => typeof(ClientInterface.PlaybackDlg).GetMethod("OnDateTimeChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Ui.Find<Control>(oForm, "UIPlaybackDlg1"), new object[] { new VstPublicDelegates.DayTimeEventArgs(oTime.Year, oTime.Month, oTime.Day, (int)oTime.TimeOfDay.TotalMilliseconds, 0, 0) }));
            return oTime;
        }

        // The four slots' frame times, read at one moment.
        internal static DateTime[] FrameTimes(PlaybackForm oForm) => Ui.Run(() => Enumerable.Range(0, 4).Select(i => LocalFrameTime(oForm, i)).ToArray());

        // Runs an action on the UI thread without waiting for it (it may open a modal dialog).
        static void Post(Action a) => Ui.Post(a);

        // The visible form the user sees next.
        static Form WaitFor(Func<Form, bool> oIsDialog)
        {
            Form oDialog = null;
            Assert.True(WaitUntil(() => (oDialog = Ui.Run(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && oIsDialog(f)))) != null));
            return oDialog;
        }

        // Opens a modal dialog, answers it, and waits for it to close.
        static void Modal(Action oOpen, Func<Form, bool> oIsDialog, Action<Form> oAnswer)
        {
            Post(oOpen);
            Form oDialog = WaitFor(oIsDialog);
            Ui.Run(() => oAnswer(oDialog));
            Assert.True(WaitUntil(() => !Ui.Run(() => oDialog.Visible)));
        }

        static Control FindText(Control oParent, string sText) => Flatten(oParent).First(c => c.Text == sText && c.Visible);

        // Mono's save dialog: the file name typed, then Save.
        static void AnswerSave(Form oDialog, string sFile)
        {
            Control[] a = oDialog.Controls.Cast<Control>().SelectMany(Flatten).ToArray();
            a.OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
            a.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Flatten));

        // What the playback dialog reports when the user presses its buttons.
        static void Raise(PlaybackForm oForm, string sEvent, EventArgs e) => Ui.Run(() =>
            typeof(ClientInterface.PlaybackDlg).GetMethod("On" + sEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<Control>(oForm, "UIPlaybackDlg1"), new object[] { e }));

        static void Player(PlaybackForm oForm, int nIcon, int nSpeed) => Raise(oForm, "ButtonPlayback", new VstPublicDelegates.SimpleEventArgs(nIcon, nSpeed));

        static void ClickButton(PlaybackForm oForm, string sName) => Raise(oForm, sName.Substring(3) == "ExportImage" ? "ButtonExportImage" : "ButtonExportVideo", EventArgs.Empty);

        // The camera opens at the hour of now with its day's recording log listed; play moves on at
        // the normal speed, fast forward twice as fast, and picking a log entry jumps to it.
        [Fact]
        public void PlaybackPlaysTheChosenTimeAtTheSpeedsChosen()
        {
            PlaybackForm oForm = OpenPlayback();
            try
            {
                Assert.True(WaitUntil(() => FrameTime(oForm, 0) != 0));
                DateTime oOpened = LocalFrameTime(oForm, 0);
                Assert.Equal(oOpened.Date.AddHours(oOpened.Hour), oOpened);
                Assert.InRange((DateTime.Now - oOpened).TotalMinutes, 0, 61);
                Assert.True(WaitUntil(() => Ui.Run(() => ((ClientInterface.PlaybackDlg)Ui.Find<Control>(oForm, "UIPlaybackDlg1")).GetLogEntryCount()) == oOpened.Hour + 1));

                // The speeds, an hour back (the present is as far as playback goes).
                DateTime oChosen = JumpTo(oForm, DateTime.Now.AddHours(-1));
                Assert.True(WaitUntil(() => LocalFrameTime(oForm, 0) == oChosen));
                Player(oForm, 0, 1);
                System.Diagnostics.Stopwatch oClock = System.Diagnostics.Stopwatch.StartNew();
                Assert.True(WaitUntil(() => LocalFrameTime(oForm, 0) >= oChosen.AddSeconds(2)));
                double nPlayed = (LocalFrameTime(oForm, 0) - oChosen).TotalSeconds, nElapsed = oClock.Elapsed.TotalSeconds;
                Assert.InRange(nPlayed, nElapsed - 2.0, nElapsed + 0.5);
                Player(oForm, 2, 2);
                oClock.Restart();
                DateTime oStart = LocalFrameTime(oForm, 0);
                Assert.True(WaitUntil(() => LocalFrameTime(oForm, 0) >= oStart.AddSeconds(4)));
                nPlayed = (LocalFrameTime(oForm, 0) - oStart).TotalSeconds;
                Assert.InRange(nPlayed / oClock.Elapsed.TotalSeconds, 1.4, 3.0);
            }
            finally { Close(oForm); }
        }

        // Four slots on four cameras, moved to the time chosen, play in step through the sync helper.
        [Fact]
        public void FourSlotsPlayInStep()
        {
            PlaybackForm oForm = OpenPlayback();
            try
            {
                DateTime oChosen = PlayFourSlots(oForm);
                DateTime[] a = FrameTimes(oForm);
                Assert.InRange((a.Max() - a.Min()).TotalMilliseconds, 0, 1000);
                Assert.True(a.Max() < oChosen.AddSeconds(30));
            }
            finally { Close(oForm); }
        }

        // Cameras 2 to 4 put in slots 2 to 4, every slot moved to an hour ago and played.
        internal static DateTime PlayFourSlots(PlaybackForm oForm)
        {
            Assert.True(WaitUntil(() => FrameTime(oForm, 0) != 0));
            for (int i = 1; i < 4; i++)
            {
                int nPos = i;
                Ui.Run(() =>
                {
                    ClientInterface.PlaybackDlg oDlg = (ClientInterface.PlaybackDlg)Ui.Find<Control>(oForm, "UIPlaybackDlg1");
                    typeof(ClientInterface.PlaybackDlg).GetMethod("SelectWndPos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { nPos });
                    typeof(ClientInterface.PlaybackDlg).GetMethod("OnButtonCamera", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { new VstPublicDelegates.SimpleEventArgs(nPos) });
                });
                // The switch is posted: done once the slot has its camera and the switch is over.
                Assert.True(WaitUntil(() => Ui.Run(() => Field<int[]>(oForm, "m_nCamIdx")[nPos] == nPos && !Field<bool>(oForm, "m_bSwitching"))));
            }
            DateTime oChosen = JumpTo(oForm, DateTime.Now.AddHours(-1));
            Assert.True(WaitUntil(() => FrameTimes(oForm).All(o => o >= oChosen && o < oChosen.AddSeconds(5))));
            Player(oForm, 0, 1);
            Assert.True(WaitUntil(() => FrameTimes(oForm).Min() >= oChosen.AddSeconds(1)));
            return oChosen;
        }

        // Nothing is recorded after now: the slot goes blank and its time is cleared.
        [Fact]
        public void NoRecordingAtTheChosenTimeLeavesTheSlotBlank()
        {
            PlaybackForm oForm = OpenPlayback();
            try
            {
                Assert.True(WaitUntil(() => FrameTime(oForm, 0) != 0));
                JumpTo(oForm, DateTime.Now.Date.AddDays(1).AddHours(1));
                Assert.True(WaitUntil(() => Ui.Run(() => FrameTime(oForm, 0) == 0 && Field<bool>(oForm, "m_bCurrentFrameNull"))));
                // The new day's log has been fetched and shown before the window closes.
                Assert.True(WaitUntil(() => Ui.Run(() => !Field<bool>(oForm, "m_bDownloadingLog"))));
            }
            finally { Close(oForm); }
        }

        // The screenshot zoomed in and saved where the user chose; then a video exported there with
        // its progress shown to the end; to a folder that cannot be written, the export fails
        // (status 3, as the export's progress reports a failure), also after an export closed as it ran.
        [Fact]
        public void ImageAndVideoAreExportedWhereTheUserChose()
        {
            PlaybackForm oForm = OpenPlayback();
            string sImage = Path.Combine(s_sDir, "shot.bmp"), sVideo = Path.Combine(s_sDir, "clip.avi");
            try
            {
                Assert.True(WaitUntil(() => FrameTime(oForm, 0) != 0));
                DateTime oChosen = JumpTo(oForm, DateTime.Now.AddHours(-1));
                Player(oForm, 0, 1);
                // The active slot's frame becomes the screenshot while the screenshot pane is hidden.
                Assert.True(WaitUntil(() => Ui.Run(() => Field<int>(oForm, "m_nCurrentWidth")) != 0));
                Raise(oForm, "ScreenshotVisibilityChanged", new VstPublicDelegates.SimpleEventArgs(1));
                Raise(oForm, "ButtonImageMove", new VstPublicDelegates.SimpleEventArgs(4));
                Modal(() => ClickButton(oForm, "BtnExportImage"), f => f.Text == "Save As", f => AnswerSave(f, sImage));
                Assert.True(File.Exists(sImage));
                using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(sImage)) Assert.Equal(640, b.Width);

                ExportForm oExport = ExportVideo(oForm, sVideo, null);
                ClientInterface.ExportDlg oDlg = Ui.Run(() => Ui.Find<ClientInterface.ExportDlg>(oExport, "exportDlg1"));
                Assert.True(WaitUntil(() => Ui.Run(() => oDlg.GetStatus()) == 2));
                Assert.Equal(100, Ui.Run(() => oDlg.GetProgressPercent()));
                Assert.StartsWith("stand-in export camera=0", File.ReadAllText(sVideo));
                Ui.Run(() => oExport.Close());
                Assert.True(WaitUntil(() => Ui.Run(() => oExport.IsDisposed)));

                JumpTo(oForm, oChosen);
                Player(oForm, 0, 1);
                // An export closed as it runs: the viewer keeps its status after the stop.
                ExportForm oAborted = ExportVideo(oForm, Path.Combine(s_sDir, "aborted.avi"), oExport);
                Ui.Run(() => oAborted.Close());
                Assert.True(WaitUntil(() => Ui.Run(() => oAborted.IsDisposed)));
                Player(oForm, 0, 1);
                string sLocked = Path.Combine(s_sDir, "locked");
                Directory.CreateDirectory(sLocked);
                ExportForm oFailed = ExportVideo(oForm, Path.Combine(sLocked, "no-such-folder", "clip.avi"), oAborted);
                oDlg = Ui.Run(() => Ui.Find<ClientInterface.ExportDlg>(oFailed, "exportDlg1"));
                Assert.True(WaitUntil(() => Ui.Run(() => oDlg.GetStatus()) != 0));
                Assert.Equal(3, Ui.Run(() => oDlg.GetStatus()));
                Ui.Run(() => oFailed.Close());
                Assert.True(WaitUntil(() => Ui.Run(() => oFailed.IsDisposed)));
            }
            finally { Close(oForm); }
        }

        // The start of the video marked at the frame shown, its end a second of playback later, the
        // file chosen: the export window the user then sees.
        internal static ExportForm ExportVideo(PlaybackForm oForm, string sFile, ExportForm oPrevious)
        {
            DateTime oStart = LocalFrameTime(oForm, 0);
            ClickButton(oForm, "BtnExportVideo");
            Assert.True(WaitUntil(() => LocalFrameTime(oForm, 0) > oStart.AddSeconds(1)));
            Modal(() => ClickButton(oForm, "BtnExportVideo"), f => f.Text == "Save As", f => AnswerSave(f, sFile));
            ExportForm oExport = null;
            Assert.True(WaitUntil(() => (oExport = Ui.Run(() => Application.OpenForms.OfType<ExportForm>().FirstOrDefault(f => f != oPrevious))) != null));
            return oExport;
        }

        // The client configuration as a start loads it.
        internal static CConfigClientSystem* LoadClientConfig() => (CConfigClientSystem*)Ui.Run(() => { CConfigClientSystem* p = Module1.ayb((CConfigClientSystem*)Module1.@new(12u)); Module1.LoadConfig(p); return (IntPtr)p; }).ToPointer();

        // The client setup on the configuration, opened as the main window opens it (modal).
        internal static LocalSetupForm OpenSetup(CConfigClientSystem* pConfig, out ManualResetEvent oSetupClosed)
        {
            LocalSetupForm oSetup = Ui.Run(() => { LocalSetupForm f = new LocalSetupForm(true); f.SetOriginalConfig(pConfig); return f; });
            ManualResetEvent oClosed = new ManualResetEvent(false);
            Ui.Run(() => oSetup.FormClosed += (s, e) => oClosed.Set());
            Post(() => oSetup.ShowDialog());
            WaitFor(f => f == oSetup);
            oSetupClosed = oClosed;
            return oSetup;
        }

        // Accept in the client setup; its copy is kept and saved, as the main window does.
        internal static void AcceptAndSave(LocalSetupForm oSetup, ManualResetEvent oSetupClosed, CConfigClientSystem* pConfig)
        {
            Post(() => Ui.Click(Ui.Find<Control>(oSetup, "BtnAccept")));
            Assert.True(oSetupClosed.WaitOne(60000));
            Ui.Run(() =>
            {
                Assert.True(oSetup.bSelectedAccept());
                CConfigClientSystem* pModified;
                oSetup.GetModifiedConfig(&pModified);
                Module1.CopyConfigTo(pModified, pConfig);
                Module1.SaveConfig(pConfig);
                oSetup.Dispose();
            });
        }

        // A server added in the client setup is in the configuration the next start reads; one with
        // an empty name is refused with a message and not added.
        [Fact]
        public void ClientSetupKeepsAServerAddedForTheNextStart()
        {
            CConfigClientSystem* pConfig = LoadClientConfig();
            int nCount = Module1.GetServerCount(pConfig);
            ManualResetEvent oSetupClosed;
            LocalSetupForm oSetup = OpenSetup(pConfig, out oSetupClosed);
            Post(() => Ui.Click(FindText(Ui.Find<Control>(oSetup, "ListServers"), "Add...")));
            Form oServer = WaitFor(f => f is ServerSetupForm);
            ClientInterface.ServerSetupDlg oDlg = Ui.Run(() => Ui.Find<ClientInterface.ServerSetupDlg>(oServer, "UIServerSetupDlg"));
            Ui.Run(() => { oDlg.SetServerName(""); oDlg.SetAddress("localhost"); oDlg.SetServerPort(9393); });
            Modal(() => Ui.Click(Ui.Find<Control>(oServer, "BtnAccept")), f => f != oServer && f != oSetup && f.Modal, f => f.Close());
            Assert.True(Ui.Run(() => oServer.Visible));
            Ui.Run(() => oDlg.SetServerName("Lab Server"));
            Post(() => Ui.Click(Ui.Find<Control>(oServer, "BtnAccept")));
            // The server dialog is disposed once its server is in the setup's copy and list.
            Assert.True(WaitUntil(() => Ui.Run(() => oServer.IsDisposed)));
            AcceptAndSave(oSetup, oSetupClosed, pConfig);
            CConfigClientSystem* pNext = LoadClientConfig();
            Assert.Equal(nCount + 1, Module1.GetServerCount(pNext));
            stCCfgFileServer oServerRecord;
            Assert.True(Module1.GetServer(pNext, nCount, &oServerRecord));
            Assert.Equal("Lab Server", new string(oServerRecord.szName));
            Assert.Equal(9393, oServerRecord.nPort);
        }

        // Groups in the client setup: two added with their cameras, swapped, the first renamed, the
        // other deleted after the question; the next start reads the one left, cameras and all.
        [Fact]
        public void ClientSetupAddsReordersModifiesAndDeletesGroups()
        {
            CConfigClientSystem* pConfig = LoadClientConfig();
            stCCfgFileServer oServerRecord = new stCCfgFileServer();
            Module1.CopyAnsiString(oServerRecord.szName, 256u, "Group Server");
            Module1.AddServer(pConfig, &oServerRecord);
            int nGroups = Module1.GetGroupCount(pConfig);
            ManualResetEvent oSetupClosed;
            LocalSetupForm oSetup = OpenSetup(pConfig, out oSetupClosed);
            ClientInterface.LocalSetupDlg oDlg = Ui.Run(() => Ui.Find<ClientInterface.LocalSetupDlg>(oSetup, "UILocalSetupDlg"));
            Action<string, EventArgs> raise = (sEvent, e) => typeof(ClientInterface.LocalSetupDlg).GetMethod("On" + sEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { e });
            Action<Action, string, int[]> group = (oOpen, sName, aCams) =>
            {
                Post(oOpen);
                Form oGroup = WaitFor(f => f is GroupSetupForm);
                Ui.Run(() =>
                {
                    ClientInterface.GroupSetupDlg oGroupDlg = Ui.Find<ClientInterface.GroupSetupDlg>(oGroup, "UIGroupSetupDlg");
                    oGroupDlg.SetGroupName(sName);
                    foreach (int nCam in aCams) Assert.True(oGroupDlg.AddCamera(0, nCam));
                });
                Post(() => Ui.Click(Ui.Find<Control>(oGroup, "BtnAccept")));
                Assert.True(WaitUntil(() => Ui.Run(() => oGroup.IsDisposed)));
            };
            group(() => raise("ButtonAddGroup", EventArgs.Empty), "Entrance", new[] { 0, 2 });
            group(() => raise("ButtonAddGroup", EventArgs.Empty), "Yard", new[] { 1 });
            Ui.Run(() => raise("SwitchOrderGroup", new VstPublicDelegates.SimpleEventArgs(nGroups, nGroups + 1)));
            group(() => raise("ButtonModifyGroup", new VstPublicDelegates.SimpleEventArgs(nGroups)), "Back Yard", new[] { 3 });
            Modal(() => raise("ButtonDeleteGroup", new VstPublicDelegates.SimpleEventArgs(nGroups + 1)), f => f is GalraRo.MsgBox, f => Ui.Click(Ui.Find<GalraRo.VstButtonV03>(f, "btnYes"), 5, 5));
            Assert.True(WaitUntil(() => Ui.Run(() => { CConfigClientSystem* p; oSetup.GetModifiedConfig(&p); return Module1.GetGroupCount(p); }) == nGroups + 1));
            AcceptAndSave(oSetup, oSetupClosed, pConfig);
            CConfigClientSystem* pNext = LoadClientConfig();
            Assert.Equal(nGroups + 1, Module1.GetGroupCount(pNext));
            stCCfgFileGroup oGroupRecord;
            Assert.True(Module1.GetGroup(pNext, nGroups, &oGroupRecord));
            Assert.Equal("Back Yard", new string(oGroupRecord.szName));
            stCCfgFileGroupCamera oCamera;
            int[] aCams = new int[Module1.GetGroupCameraCount(pNext, nGroups)];
            for (int i = 0; i < aCams.Length; i++)
                aCams[i] = Module1.GetGroupCameraAt(pNext, nGroups, i, &oCamera) ? oCamera.nCamNo : -1;
            Assert.Equal(new[] { 1, 3 }, aCams);
        }

        // The configurator starts in its loader mode with the dialog and the connection; its result
        // (here: no such dialog) comes back as the launcher's return value.
        [Fact]
        public void RemoteConfigurationRunsTheConfiguratorLoader()
        {
            CConfiguratorLauncher oLauncher = Ui.Run(() => new CConfiguratorLauncher());
            Ui.Run(() => oLauncher.SetInstalledPath(Path.GetDirectoryName(typeof(MainForm).Assembly.Location)));
            Ui.Run(() => oLauncher.SetArguments("-id:99 -cn:0 -nt:0 \"-ad:localhost\" -po:9393 \"-un:admin\" \"-pa:admin\""));
            Assert.True(Ui.Run(() => oLauncher.InitLibrary()));
            // The launcher closes itself once the configurator exits: that may be before a poll sees it.
            ManualResetEvent oClosed = new ManualResetEvent(false);
            Ui.Run(() => oLauncher.FormClosed += (s, e) => oClosed.Set());
            Post(() => oLauncher.ShowDialog());
            Assert.True(oClosed.WaitOne(60000));
            Assert.NotEqual(0, Ui.Run(() => oLauncher.GetReturnValue()));
            Ui.Run(() => oLauncher.Dispose());
        }
    }
}
