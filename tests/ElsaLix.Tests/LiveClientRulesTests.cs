using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The rules the live client computes itself: main's command line, the playback sync helper,
    /// the user rights per camera and the window-to-video mapping of the mouse PTZ.
    /// </summary>
    public unsafe class LiveClientRulesTests
    {
        static LiveClientRulesTests()
        {
            string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elsalix-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            System.IO.Directory.CreateDirectory(sDir);
            // The stand-in reads its folders once per process: keep those another test class set.
            foreach (string sVar in new[] { "STANDIN_SERVER_DIR", "STANDIN_CLIENT_DIR" })
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(sVar)))
                    Environment.SetEnvironmentVariable(sVar, sDir);
        }

        // main's options reach the main window: the prefix in any case, an unknown option ignored,
        // the last of a repeated option kept.
        [Fact]
        public void MainHandsItsOptionsToTheMainWindow()
        {
            // Mono posts every SynchronizationContext call to the thread that made the first one:
            // that is the tests' UI thread, which outlives this test's own.
            global::Tests.Common.Ui.Run(() => { });
            MainForm oForm = null;
            Exception oError = null;
            Thread t = new Thread(() =>
            {
                try { Module1.Main(new[] { "-SN:Lab", "-ad:localhost", "-po:9393", "-un:admin", "-pa:secret", "-dc:9", "-xx:nothing", "-Dc:2" }); }
                catch (Exception e) { oError = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            for (int i = 0; i < 100 && oForm == null && oError == null; i++)
            {
                Thread.Sleep(100);
                foreach (Form f in Application.OpenForms)
                    oForm = (f as MainForm) ?? oForm;
            }
            Assert.Null(oError);
            Assert.NotNull(oForm);
            Func<string, object> field = s => typeof(MainForm).GetField(s, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm);
            Func<string, IntPtr> pointer = s => ReadPointerField(oForm, s);
            Assert.True((bool)field("m_bCmdLineServer"));
            Assert.Equal(2, (int)field("m_nCmdLineDefaultCam"));
            Assert.Equal("Lab", new string((sbyte*)pointer("m_pCmdLineServerName")));
            // The connection: network type, address at 4, port at 260, user at 264, password at 520.
            byte* p = (byte*)pointer("m_pCmdLineConnectionInfo");
            Assert.Equal(1, *(int*)p);
            Assert.Equal("localhost", new string((sbyte*)(p + 4)));
            Assert.Equal(9393, *(int*)(p + 260));
            Assert.Equal("admin", new string((sbyte*)(p + 264)));
            Assert.Equal("secret", new string((sbyte*)(p + 520)));
            // Closed as the user closes it: main's loop ends and main returns.
            oForm.Invoke((MethodInvoker)(() => oForm.Close()));
            Assert.True(t.Join(60000));
        }

        // Mono's FieldInfo.GetValue reads through a pointer field; the field itself is loaded here.
        static IntPtr ReadPointerField(object oTarget, string sName)
        {
            FieldInfo oField = oTarget.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
            System.Reflection.Emit.DynamicMethod oRead = new System.Reflection.Emit.DynamicMethod("Read" + sName, typeof(IntPtr), new[] { typeof(object) }, typeof(LiveClientRulesTests).Module, true);
            System.Reflection.Emit.ILGenerator il = oRead.GetILGenerator();
            il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
            il.Emit(System.Reflection.Emit.OpCodes.Castclass, oTarget.GetType());
            il.Emit(System.Reflection.Emit.OpCodes.Ldfld, oField);
            il.Emit(System.Reflection.Emit.OpCodes.Conv_U);
            il.Emit(System.Reflection.Emit.OpCodes.Ret);
            return ((Func<object, IntPtr>)oRead.CreateDelegate(typeof(Func<object, IntPtr>)))(oTarget);
        }

        // Two cameras synchronised: the earlier frame comes first, the wait is the gap to it
        // divided by the speed, and the play clock moves to it.
        [Fact]
        public void SyncHelperWaitsForTheEarliestFrameAtTheChosenSpeed()
        {
            CPlaybackSyncHelper oHelper = new CPlaybackSyncHelper();
            CPlaybackSyncHelper* p = &oHelper;
            Module1.SyncHelperActivateCamera(p, 0, true);
            Module1.SyncHelperActivateCamera(p, 2, true);
            Assert.True(Module1.SyncHelperIsMultiChannel(p));
            Module1.SyncHelperSetResetUTC(p, 1000000000L);
            Module1.SyncHelperSetPlaySpeed(p, 3, 3);
            Module1.SyncHelperUpdateUTCFromCamera(p, 0, 1000000000L + 6000000L);
            Module1.SyncHelperUpdateUTCFromCamera(p, 2, 1000000000L + 3000000L);

            uint nSleep;
            int nCam;
            long nResync;
            Module1.SyncHelperCalculateWaitingTimeForMulti(p, &nSleep, &nCam, &nResync);
            Assert.Equal(2, nCam);
            Assert.Equal(100u, nSleep); // 300 ms at speed 3
            Assert.Equal(1000000000L + 3000000L, Module1.SyncHelperGetCurrentTime(p));
            Assert.Equal(0L, p->nLastFrameTime[2]);
        }

        [Fact]
        public void SyncHelperReversePicksTheLatestFrameAndLongWaitsAreCapped()
        {
            CPlaybackSyncHelper oHelper = new CPlaybackSyncHelper();
            CPlaybackSyncHelper* p = &oHelper;
            Module1.SyncHelperActivateCamera(p, 0, true);
            Module1.SyncHelperActivateCamera(p, 1, true);
            Module1.SyncHelperSetResetUTC(p, 1000000000L);
            Module1.SyncHelperSetPlaySpeed(p, 4, 1);
            Module1.SyncHelperUpdateUTCFromCamera(p, 0, 1000000000L - 50000000L);
            Module1.SyncHelperUpdateUTCFromCamera(p, 1, 1000000000L - 20000000L);

            uint nSleep;
            int nCam;
            long nResync;
            Module1.SyncHelperCalculateWaitingTimeForMulti(p, &nSleep, &nCam, &nResync);
            Assert.Equal(1, nCam);
            Assert.Equal(1000u, nSleep); // 2 s gap, capped at one second
        }

        [Fact]
        public void SyncHelperWithoutFramesSleepsAndAdvancesItsClock()
        {
            CPlaybackSyncHelper oHelper = new CPlaybackSyncHelper();
            CPlaybackSyncHelper* p = &oHelper;
            Module1.SyncHelperActivateCamera(p, 0, true);
            Module1.SyncHelperActivateCamera(p, 1, true);
            Module1.SyncHelperSetResetUTC(p, 1000000000L);
            Module1.SyncHelperSetPlaySpeed(p, 3, 2);

            uint nSleep;
            int nCam;
            long nResync;
            Module1.SyncHelperCalculateWaitingTimeForMulti(p, &nSleep, &nCam, &nResync);
            Assert.Equal(-1, nCam);
            Assert.Equal(50u, nSleep);
            Assert.Equal(1000000000L + 1000000L, Module1.SyncHelperGetCurrentTime(p));
        }

        // PTZ on a camera needs the camera enabled, the global advanced-recording right and the
        // camera's recording and PTZ rights; the dialog rights scan all cameras.
        [Fact]
        public void CameraRightsNeedEveryLevel()
        {
            CUserPermissionManager oRights = new CUserPermissionManager();
            CUserPermissionManager* p = &oRights;
            Module1.SetGlobalPermission(p, 0x2u);                 // RecAdvanced
            Module1.SetCameraPermission(p, 3, 0x1u | 0x4u);      // Rec, PTZ
            Assert.False(Module1.IsEnableCameraPTZ(p, 3));        // camera not enabled
            Module1.SetCameraOption(p, 3, true);
            Assert.True(Module1.IsEnableCameraPTZ(p, 3));
            Assert.False(Module1.IsEnableCameraPlayback(p, 3));   // no playback bit
            Assert.False(Module1.IsEnableCameraPTZ(p, 4));
            Module1.SetGlobalPermission(p, 0x0u);
            Assert.False(Module1.IsEnableCameraPTZ(p, 3));
        }

        [Fact]
        public void PreferredCameraIsKeptOnlyWhenItHasTheRight()
        {
            CUserPermissionManager oRights = new CUserPermissionManager();
            CUserPermissionManager* p = &oRights;
            Module1.SetGlobalPermission(p, 0x2u);
            Module1.SetCameraOption(p, 5, true);
            Module1.SetCameraPermission(p, 5, 0x1u | 0x8u);      // Rec, Playback
            Module1.SetCameraOption(p, 7, true);
            Module1.SetCameraPermission(p, 7, 0x1u | 0x8u);
            Assert.Equal(7, Module1.ceb(p, 7));
            Assert.Equal(5, Module1.ceb(p, 2));                   // lowest camera with the right
            Assert.True(Module1.cdo(p));
            Assert.False(Module1.cdn(p));                         // no camera has PTZ
        }

        // A 640x480 picture in a 400x400 window is 400x300, centred 50 pixels down.
        [Fact]
        public void WindowPointMapsIntoTheCentredVideo()
        {
            int nX, nY, nW, nH;
            Module1.WindowToVideoPointNoClamp(640, 480, 200, 250, 400, 400, &nX, &nY, &nW, &nH, 0);
            Assert.Equal(new[] { 200, 200, 400, 300 }, new[] { nX, nY, nW, nH });
            Module1.WindowToVideoPointNoClamp(640, 480, 10, 20, 400, 400, &nX, &nY, &nW, &nH, 0);
            Assert.Equal(-30, nY);                                // above the picture, not clamped
        }

        [Fact]
        public void WideFramesDoubleTheirHeightAndStretchStaysInTheWindow()
        {
            int nX, nY, nW, nH;
            Module1.WindowToVideoPointNoClamp(704, 240, 0, 0, 704, 600, &nX, &nY, &nW, &nH, 0);
            Assert.Equal(new[] { 0, -60, 704, 480 }, new[] { nX, nY, nW, nH });
            Module1.WindowToVideoPointNoClamp(640, 480, 0, 0, 400, 400, &nX, &nY, &nW, &nH, 50);
            Assert.Equal(400, nH);                                // 450 capped at the window
        }

        [Fact]
        public void WindowRectangleIsClampedIntoTheVideo()
        {
            int nX1, nY1, nX2, nY2, nW, nH;
            Module1.WindowToVideoRect(640, 480, -5, 10, 500, 390, 400, 400, &nX1, &nY1, &nX2, &nY2, &nW, &nH, 0);
            Assert.Equal(new[] { 0, 0, 399, 299 }, new[] { nX1, nY1, nX2, nY2 });
        }
    }
}
