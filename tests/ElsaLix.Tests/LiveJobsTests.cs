using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The live jobs, each from the main window as main creates it, against the stand-in server:
    /// the user's actions are the main dialog's events (what its panels raise on a click); what
    /// the server did is read back from its state folder.
    /// </summary>
    public unsafe partial class LiveJobsTests : IDisposable
    {
        static readonly string s_sServerDir;

        static LiveJobsTests()
        {
            // The stand-in reads its folders once per process: keep those another test class set.
            foreach (string sVar in new[] { "STANDIN_SERVER_DIR", "STANDIN_CLIENT_DIR" })
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(sVar)))
                {
                    string sDir = Path.Combine(Path.GetTempPath(), "elsalix-live-" + sVar.Split('_')[1].ToLower() + "-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                    Directory.CreateDirectory(sDir);
                    Environment.SetEnvironmentVariable(sVar, sDir);
                }
            }
            s_sServerDir = Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR");
            sdk_srv_down(); // the stand-in's first look at its folder writes the server's defaults
        }

        [DllImport("libstandin.so")] static extern int sdk_srv_down();
        [DllImport("libstandin.so")] static extern int VVDSGetWndCount(int hDisplay);
        [DllImport("libstandin.so")] static extern long VVDSGetDrawCount(int hDisplay);

        MainForm m_oForm;
        ClientInterface.MainDlg2 m_oDlg;

        // ---- the jobs ----

        [Fact]
        public void OptionsLogOnAndShowTheCamerasWithTheirFrames()
        {
            LogOnFromOptions("admin", "admin");
            Assert.True(WaitFor(() => Run(() => m_oDlg.Status) == "Connected"));
            Assert.Equal(ServerInt("camera.count"), Run(() => Module1.GetCameraCount(Instance)));
            int nWidth = 0, nHeight = 0;
            Assert.True(WaitFor(() => { int w, h; Module1.GetImageSize(Instance, 0, &w, &h); nWidth = w; nHeight = h; return w > 0; }));
            Assert.True(nHeight > 0);
            // The generated frames reach the camera through HandleFrame (its frame size above); its
            // window joined the camera's renderer, which was asked to draw them.
            Assert.True(WaitFor(() => VVDSGetWndCount(DisplayOf(0)) >= 1), "renderer " + DisplayOf(0) + ", interface thread alive " + Ui.Field<Thread>(m_oForm, "m_pInterfaceThread").IsAlive);
            Assert.True(WaitFor(() => VVDSGetDrawCount(DisplayOf(0)) > 0));
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndSaysSo()
        {
            Start("-sn:Lab", "-ad:localhost", "-po:" + ServerInt("port"), "-un:admin", "-pa:wrong");
            // The connection manager reports the refusal (status 5) to the server's status manager;
            // its text stays over three of the log-on's 5 s retries.
            Assert.True(WaitFor(() => PlayStatus() == 5 && Run(() => m_oDlg.Status) == "The specified password is invalid."));
            Assert.True(Holds(() => Run(() => m_oDlg.Status) == "The specified password is invalid." && !LoggedOn(), 15000));
            Assert.False(Run(() => Module1.IsServerOnline(Instance, 0)));
            Assert.Equal(0, Run(() => Module1.GetCameraCount(Instance)));
        }

        [Fact]
        public void AnUnknownServerIsNotReached()
        {
            Start("-sn:Far", "-ad:unknown-server.invalid", "-po:" + ServerInt("port"), "-un:admin", "-pa:admin");
            Assert.True(WaitFor(() => PlayStatus() == 9));
            Assert.True(WaitFor(() => Run(() => m_oDlg.Status) == "Disconnected"));
            Assert.False(Run(() => Module1.IsServerOnline(Instance, 0)));
            Assert.Equal(0, Run(() => Module1.GetCameraCount(Instance)));
        }

        [Fact]
        public void TheServerListLogsOnAndRemembersTheUser()
        {
            Start();
            Run(() =>
            {
                Raise("ComboServerChanged", new SimpleEventArgs(0L));
                m_oDlg.Username = "admin";
                m_oDlg.Password = "admin";
                Raise("CheckBoxRememberMe", new SimpleEventArgs(1L, 0L));
                Raise("ButtonConnectServer", new SimpleEventArgs(0L, 0L));
            });
            Assert.True(WaitFor(() => Run(() => Module1.IsServerOnline(Instance, 0))));
            // Remember me kept the user in the client's configuration on disk, and the next start shows it.
            string sConfig = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("STANDIN_CLIENT_DIR"), "ClientSetup.cfg"));
            Assert.Contains("admin", sConfig);
            Close();
            Start();
            Assert.Equal(new object[] { "admin", "admin", true }, Run(() => new object[] { m_oDlg.Username, m_oDlg.Password, m_oDlg.GetCheckRemember() }));
        }

        [Fact]
        public void LayoutsAndCameraChoice()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => Raise("ViewChanged", new SimpleEventArgs(1L, 2L)));
            Assert.Equal(2, Ui.Field<int>(m_oForm, "m_nCurrentCamIdx"));
            Assert.Equal(1, Ui.Field<int>(m_oForm, "m_nCurrentViewMode"));
            Run(() => Raise("ViewChanged", new SimpleEventArgs(0L, 0L)));
            Assert.Equal(0, Ui.Field<int>(m_oForm, "m_nCurrentCamIdx"));
        }

        [Fact]
        public void PtzByDirectionMovesTheCamera()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(100L, 0L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - 100) < 0.5));
            Run(() => Raise("PtzStart", new SimpleEventArgs(2L, 0L))); // right
            Thread.Sleep(600);
            Run(() => Raise("PtzStop", EventArgs.Empty));
            Assert.True(WaitFor(() => Ptz(0, "pan") > 105));
        }

        [Fact]
        public void AbsolutePositionAndZoomSlider()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(200L, 20L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - 200) < 0.5 && Math.Abs(Ptz(0, "tilt") - 20) < 0.5));
            Run(() => Raise("ZoomSliderChanged", new SimpleEventArgs(40L, 0L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "zoom") - 40) < 0.5));
            Assert.True(Math.Abs(Ptz(0, "pan") - 200) < 0.5);
            // The panel shows the position back.
            Assert.True(WaitFor(() => Run(() => m_oDlg.GetZoomLevel()) == 40));
        }

        [Fact]
        public void MouseDragRectangleAndWheelMoveTheCamera()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(100L, 0L)));
            Run(() => Raise("ZoomSliderChanged", new SimpleEventArgs(0L, 0L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - 100) < 0.5));
            // A drag towards the right edge of a 320x240 window turns the camera right.
            Run(() =>
            {
                Raise("MousePtzMoveBegin", new PositionEventArgs(0, 0, 160, 120, 0, 0, 320, 240));
                Raise("MousePtzMove", new PositionEventArgs(0, 0, 300, 120, 0, 0, 320, 240));
                Raise("MousePtzMoveDone", new PositionEventArgs(0, 0, 300, 120, 0, 0, 320, 240));
            });
            Assert.True(WaitFor(() => Ptz(0, "pan") > 110));
            // A rectangle drawn on a quarter of the picture zooms onto it.
            Run(() => Raise("WindowRectDrawn", new PositionEventArgs(0, 0, 120, 90, 200, 150, 320, 240)));
            Assert.True(WaitFor(() => Ptz(0, "zoom") > 50));
            double nZoom = Ptz(0, "zoom");
            // One wheel notch back, as the message filter sees it.
            Run(() =>
            {
                Message m = Message.Create(m_oForm.Handle, 0x20A, (IntPtr)(-120 << 16), IntPtr.Zero);
                Ui.Field<CAppMessageFilter>(m_oForm, "m_pAppMessageFilter").PreFilterMessage(ref m);
            });
            Assert.True(WaitFor(() => Ptz(0, "zoom") < nZoom - 5));
        }

        [Fact]
        public void PresetsAreListedAndCalled()
        {
            LogOnFromOptions("admin", "admin");
            sbyte* pName = stackalloc sbyte[256];
            Assert.True(Module1.GetPresetName(Instance, 0, 1, pName, 256));
            Assert.Equal(ServerText("camera.0.preset.1"), new string(pName));
            Run(() => Raise("ButtonCallPreset", new SimpleEventArgs(1L, 0L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - ServerInt("camera.0.preset.1.pan")) < 0.5));
            Assert.Equal(ServerInt("camera.0.preset.1.zoom"), (int)Math.Round(Ptz(0, "zoom")));
        }

        [Fact]
        public void ManualModeTogglesAndShowsTheCameraState()
        {
            LogOnFromOptions("admin", "admin");
            Assert.True(Run(() => MainPanelProperty<bool>("ManualButtonEnabled")));
            Control oManual = Ui.Find<Control>(m_oDlg, "BtnManual");
            Func<bool, bool> shown = b => Ui.Field<bool>(m_oForm, "m_bManualMode") == b && Run(() => MainPanelProperty<bool>("ManualButtonPushed")) == b;
            Run(() => Ui.Click(oManual, 5, 5));
            Assert.True(WaitFor(() => ServerText("camera.0.manual") == "1"));
            // The interface thread reads the camera's state back: the button stays pushed, and the next click releases it.
            Assert.True(WaitFor(() => shown(true)));
            Run(() => Ui.Click(oManual, 5, 5));
            Assert.True(WaitFor(() => ServerText("camera.0.manual") == "0"));
            Assert.True(WaitFor(() => shown(false)));
        }

        [Fact]
        public void TheMetersShowTheServersFigures()
        {
            LogOnFromOptions("admin", "admin");
            ClientInterface.MeterWnd oMeters = Ui.Find<ClientInterface.MeterWnd>(m_oDlg, "meterWnd1");
            Assert.True(WaitFor(() => Run(() => Ui.Field<System.Collections.Generic.List<ClientInterface.MeterWnd.stMeter>>(oMeters, "m_oList").Any(o => o.nPercentage > 0))));
        }

        [Fact]
        public void TheSecretWordShowsAndHidesTheSecretSection()
        {
            Start();
            Control oSection = Ui.Find<Control>(m_oDlg, "panel3");
            Run(() => Ui.Click(Ui.Find<Control>(m_oDlg, "BtnSectionSettings"), 5, 5));
            Func<bool> typed = () => Run(() =>
            {
                foreach (char ch in CAppMessageFilter.SecretWord)
                {
                    Message m = Message.Create(m_oForm.Handle, 0x100, (IntPtr)ch, IntPtr.Zero);
                    Ui.Field<CAppMessageFilter>(m_oForm, "m_pAppMessageFilter").PreFilterMessage(ref m);
                }
                return oSection.Visible;
            });
            Assert.False(Run(() => oSection.Visible));
            Assert.True(typed());
            // The twelve configuration dialogs and the client setup each have a button in a section that shows.
            Assert.Equal(13, Run(() => oSection.Parent.Controls["panel1"].Controls.Count + oSection.Controls.Count));
            Assert.False(typed());
        }

        [Fact]
        public void AnAlarmOutputTogglesAndIsShownBack()
        {
            LogOnFromOptions("admin", "admin");
            object oAlarm = Ui.Field<object>(Ui.Field<object>(m_oDlg, "mainPanel"), "PanelAlarm");
            Func<bool> shown = () => Run(() => (bool)oAlarm.GetType().GetMethod("GetOutputState").Invoke(oAlarm, new object[] { 1 }));
            Run(() => Raise("AlarmOutputClicked", new SimpleEventArgs(1L, 1L)));
            Assert.True(WaitFor(() => (ServerLong("alarm.output.state") & 2) != 0), "set in the server");
            Assert.True(WaitFor(shown), "shown");
            Run(() => Raise("AlarmOutputClicked", new SimpleEventArgs(1L, 0L)));
            Assert.True(WaitFor(() => (ServerLong("alarm.output.state") & 2) == 0));
            Assert.True(WaitFor(() => !shown()));
        }

        [Fact]
        public void FullScreenComesAndGoesWithEsc()
        {
            LogOnFromOptions("admin", "admin");
            Rectangle rWindow = Run(() => m_oForm.Bounds);
            Run(() => Raise("ButtonFullscreen", EventArgs.Empty));
            Assert.True(Ui.Field<bool>(m_oForm, "m_bFullScreen"));
            Size oScreen = Run(() => Screen.PrimaryScreen.Bounds.Size);
            Assert.True(WaitFor(() => Run(() => m_oForm.Bounds.Size) == oScreen), "full screen " + Run(() => m_oForm.Bounds) + " screen " + oScreen);
            Run(() =>
            {
                Message m = Message.Create(m_oForm.Handle, 0x100, (IntPtr)0x1B, IntPtr.Zero);
                Ui.Field<CAppMessageFilter>(m_oForm, "m_pAppMessageFilter").PreFilterMessage(ref m);
            });
            Assert.False(Ui.Field<bool>(m_oForm, "m_bFullScreen"));
            // Back in its window (the border comes back with it).
            Assert.True(WaitFor(() => Run(() => m_oForm.Location) == rWindow.Location && m_oForm.Width < oScreen.Width), "back " + Run(() => m_oForm.Bounds) + " before " + rWindow);
        }

        [Fact]
        public void AutoLogoffAfterTheIdleTime()
        {
            LogOnFromOptions("admin", "admin");
            // A minute without input, as the message filter counts it.
            CAppMessageFilter oFilter = Ui.Field<CAppMessageFilter>(m_oForm, "m_pAppMessageFilter");
            typeof(CAppMessageFilter).GetField("m_nLastUserInputTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(oFilter, Module1.GetTickCount() - 61000u);
            Assert.True(WaitFor(() => !LoggedOn() && Run(() => m_oDlg.Status) != "Connected"));
            Assert.False(Run(() => Module1.IsAnyServerOnline(Instance)));
        }

        [Fact]
        public void DisconnectLogsOffAndStaysOff()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(100L, 0L)));
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - 100) < 0.5));
            Run(() => Raise("ButtonDisconnectServer", EventArgs.Empty));
            Assert.True(WaitFor(() => !LoggedOn()));
            // The PTZ panel's commands no longer reach the server, and no retry takes the link up again.
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(200L, 0L)));
            Assert.True(Holds(() => !LoggedOn() && !Run(() => Module1.IsServerOnline(Instance, 0)) && Math.Abs(Ptz(0, "pan") - 100) < 0.5, 12000));
        }

        [Fact]
        public void TheWindowPositionIsKeptAcrossRestarts()
        {
            LogOnFromOptions("admin", "admin");
            Run(() => m_oForm.Location = new Point(37, 41));
            Ui.DoEvents();
            Close();
            Start();
            Assert.True(WaitFor(() => Run(() => m_oForm.Location) == new Point(37, 41)));
        }

        [Fact]
        public void JoystickEventsReachTheCamera()
        {
            string sJoystick = Path.Combine(s_sServerDir, "joystick");
            File.WriteAllText(sJoystick, "");
            try
            {
                LogOnFromOptions("admin", "admin");
                File.AppendAllText(sJoystick, "2 2 0 0\n"); // preset 3
                Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - ServerInt("camera.0.preset.2.pan")) < 0.5));
            }
            finally
            {
                File.Delete(sJoystick);
            }
        }

        [Fact]
        public void NoCameraPermissionLeavesNoPtz()
        {
            // A second account with every global right and no camera right.
            string sServer = Path.Combine(s_sServerDir, "server.txt");
            if (!File.ReadAllText(sServer).Contains("user.1.name=viewer"))
            {
                string[] a = File.ReadAllLines(sServer).Where(s => !s.StartsWith("user.count=")).ToArray();
                File.WriteAllLines(sServer, a.Concat(new[] { "user.count=2", "user.1.name=viewer", "user.1.password=viewer", "user.1.global=4294967295", "user.1.camera=0" }));
            }
            LogOnFromOptions("viewer", "viewer", false);
            Assert.False(Run(() => MainPanelProperty<bool>("ManualButtonEnabled")));
        }

        // ---- helpers ----

        /// <summary>
        /// Opens the main window as main does (its options, the memory pool, the stand-in's window
        /// calls), on the tests' one UI thread: the form shown there is loaded when Show returns.
        /// </summary>
        void Start(params string[] args)
        {
            Func<string, string> option = sPrefix => args.LastOrDefault(s => s.StartsWith(sPrefix, StringComparison.OrdinalIgnoreCase))?.Substring(4) ?? "";
            m_oClosed.Reset();
            m_oForm = Ui.Run(() =>
            {
                StandInWindows.Register();
                Module1.cvm(200000000u, false);
                MainForm oForm = new MainForm(args.Length > 0, option("-sn:"), option("-ad:"), option("-po:"), option("-un:"), option("-pa:"), option("-dc:"));
                oForm.FormClosed += (s, e) => m_oClosed.Set();
                oForm.Show();
                return oForm;
            });
            Assert.True(Ui.Field<bool>(m_oForm, "m_bLoaded"));
            m_oDlg = Ui.Field<ClientInterface.MainDlg2>(m_oForm, "UIMainDlg");
        }

        readonly ManualResetEvent m_oClosed = new ManualResetEvent(false);

        /// <summary>Logs on from the options and waits until the main dialog shows the server's cameras.</summary>
        void LogOnFromOptions(string sUser, string sPassword, bool bVideo = true)
        {
            Start("-sn:Lab", "-ad:localhost", "-po:" + ServerInt("port"), "-un:" + sUser, "-pa:" + sPassword);
            Assert.True(WaitFor(() => Run(() => Module1.IsServerOnline(Instance, 0) && Module1.GetCameraCount(Instance) > 0
                && Ui.Field<long>(m_oDlg, "m_nCameraCount") == Module1.GetCameraCount(Instance))));
            // A PTZ call reaches the camera only once its viewer is open, which its first frame shows.
            Assert.True(!bVideo || WaitFor(() => { int w, h; Module1.GetImageSize(Instance, 0, &w, &h); return w > 0; }));
        }

        /// <summary>Closes the main window as the user does (its two passes) and waits until it has closed.</summary>
        void Close()
        {
            if (m_oForm == null)
                return;
            Ui.Run(() => m_oForm.Close());
            Assert.True(m_oClosed.WaitOne(60000), "closed");
            // Disposed as the end of main's loop leaves it: its cameras' viewers stop.
            Ui.Run(() => m_oForm.Dispose());
            m_oForm = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Server 0's status manager (its pointer 1024 bytes after the server's).</summary>
        CStatusManager* ServerStatus() => (CStatusManager*)*(int*)((byte*)Instance + 68388);

        int PlayStatus() => ServerStatus() != null ? ServerStatus()->m_nPlayStatus : -1;

        CMultiServerInstance* Instance => (CMultiServerInstance*)ReadPointerField(m_oForm, "m_pMultiServerInstance");

        /// <summary>The renderer of camera nCamIdx of server 0: the camera (server + 20) holds it at 8, its handle at 8.</summary>
        int DisplayOf(int nCamIdx)
        {
            byte* pServer = (byte*)*(int*)((byte*)Instance + 67364);
            byte* pCamera = (byte*)*(int*)(pServer + 20 + nCamIdx * 4);
            return *(int*)(pCamera + 8 + 8);
        }

        void Raise(string sEvent, EventArgs e)
        {
            typeof(ClientInterface.MainDlg2).GetMethod("On" + sEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_oDlg, new object[] { e });
        }

        /// <summary>The connect panel shows the user logged on (its Disconnect button).</summary>
        bool LoggedOn() => Run(() => MainPanelProperty<bool>("Connected"));

        T MainPanelProperty<T>(string sName)
        {
            object oPanel = Ui.Field<object>(m_oDlg, "mainPanel");
            return (T)oPanel.GetType().GetProperty(sName).GetValue(oPanel);
        }

        static T Run<T>(Func<T> f) => Ui.Run(f);

        static void Run(Action a) => Ui.Run(a);

        static bool WaitFor(Func<bool> f, int nTimeout = 60000)
        {
            for (int i = 0; i < nTimeout / 100; i++)
            {
                if (f())
                    return true;
                Thread.Sleep(100);
            }
            return f();
        }

        /// <summary>f holds on every look for nTime ms.</summary>
        static bool Holds(Func<bool> f, int nTime)
        {
            for (int i = 0; i < nTime / 100; i++)
            {
                if (!f())
                    return false;
                Thread.Sleep(100);
            }
            return f();
        }

        static string ServerText(string sKey)
        {
            foreach (string s in File.ReadAllLines(Path.Combine(s_sServerDir, "server.txt")))
                if (s.StartsWith(sKey + "="))
                    return s.Substring(sKey.Length + 1);
            return null;
        }

        static int ServerInt(string sKey) => (int)Math.Round(double.Parse(ServerText(sKey), System.Globalization.CultureInfo.InvariantCulture));
        static long ServerLong(string sKey) => long.Parse(ServerText(sKey) ?? "0");
        static double Ptz(int nCam, string sAxis) => double.Parse(ServerText("camera." + nCam + "." + sAxis) ?? "0", System.Globalization.CultureInfo.InvariantCulture);

        // Mono's FieldInfo.GetValue reads through a pointer field; the field itself is loaded here.
        static IntPtr ReadPointerField(object oTarget, string sName)
        {
            FieldInfo oField = oTarget.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
            System.Reflection.Emit.DynamicMethod oRead = new System.Reflection.Emit.DynamicMethod("Read" + sName, typeof(IntPtr), new[] { typeof(object) }, typeof(LiveJobsTests).Module, true);
            System.Reflection.Emit.ILGenerator il = oRead.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Castclass, oTarget.GetType());
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, oField);
            il.Emit(System.Reflection.Emit.OpCodes.Conv_U);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            return ((Func<object, IntPtr>)oRead.CreateDelegate(typeof(Func<object, IntPtr>)))(oTarget);
        }
    }
}
