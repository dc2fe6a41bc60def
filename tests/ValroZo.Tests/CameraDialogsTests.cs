// The Camera, Zones, Presets, Tours, Alarms and Profiles dialogs, each opened as the
// Configurator opens it (VDLG.VDLGShowDialog) against the stand-in server and driven through the
// hosted pages' controls: a change accepted is there on reopening; the forms' checks refuse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// Runs each camera dialog the way the Configurator does and drives it through its hosted
    /// page's controls. Every test reads its results either by reopening the dialog or from the
    /// files the server keeps in s_sServerDir. Tests that rewrite server.txt put back the saved
    /// text in a finally block, so later tests see the server as it was.
    /// </summary>
    public class CameraDialogsTests
    {
        /// <summary>
        /// Folder holding the server's files (server.txt, config.txt, events.txt). ServerValue and
        /// the tests read these files directly to check what the dialogs sent.
        /// </summary>
        static readonly string s_sServerDir;

        static CameraDialogsTests()
        {
            // The same folder as ConfigFormTests: the stand-in reads the variable on its first call.
            s_sServerDir = Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR");
            // When the variable is already set, its folder is used as it is and is never deleted
            // here.
            if (string.IsNullOrEmpty(s_sServerDir))
            {
                // The process id keeps parallel test processes from sharing one folder. The
                // variable is set afterwards so the server picks up the same path.
                s_sServerDir = Path.Combine(Path.GetTempPath(), "valrozo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(s_sServerDir);
                Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sServerDir);
                // The folder is removed recursively when the process exits, and only if this
                // constructor created it.
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(s_sServerDir, true);
            }
        }

        /// <summary>
        /// Opens dialog nDialog for camera nCamNo as RalmeLin does, runs aDrive once the page is up
        /// and returns the dialog's result. Message boxes are answered (bYes) and their texts kept
        /// in oMessages; whatever happens, the dialog is closed.
        /// </summary>
        internal static unsafe int Show(int nDialog, int nCamNo, Action<Form> aDrive, List<string> oMessages = null, bool bYes = true)
        {
            // Ui.Run runs the whole body and returns its value. The ANSI strings below are passed
            // as sbyte pointers and freed only after VDLGShowDialog returns.
            return Ui.Run(() =>
            {
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                Exception oErr = null;
                bool bDriven = false;
                int nTicks = 0;
                // Every 50 ms this timer answers any visible MsgBox, so a confirmation never
                // blocks the modal dialog.
                Timer oBoxes = new Timer { Interval = 50 };
                oBoxes.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because clicking a button closes the box and
                    // changes Application.OpenForms while it is being walked.
                    foreach (MsgBox oBox in Application.OpenForms.OfType<MsgBox>().ToList())
                    {
                        if (!oBox.Visible) continue;
                        // Each message is kept as "title|description"; the Camera test counts
                        // these entries with Assert.Single.
                        oMessages?.Add(Ui.Find<Label>(oBox, "labelTitle").Text + "|" + Ui.Find<Label>(oBox, "labelDescription").Text);
                        // An OK button wins when the box has one; otherwise bYes chooses between
                        // Yes and No. With bYes false, a confirmation is declined.
                        Control oButton = Ui.Find<Control>(oBox, "btnOk") ?? Ui.Find<Control>(oBox, bYes ? "btnYes" : "btnNo");
                        Ui.Click(oButton, 5, 5);
                    }
                };
                // Every 100 ms this timer waits for the page and then runs aDrive exactly once.
                Timer oDrive = new Timer { Interval = 100 };
                oDrive.Tick += (s, e) =>
                {
                    CVstConfigForm oForm = Application.OpenForms.OfType<CVstConfigForm>().FirstOrDefault();
                    // 600 ticks of 100 ms give up after about 60 seconds and close the form, so a
                    // dialog that never connects cannot hang the test.
                    if (++nTicks > 600)
                    {
                        oDrive.Stop();
                        oForm?.Close();
                        return;
                    }
                    // the page shows once the dialog is connected (a form just made visible may not
                    // have loaded nor connected yet)
                    if (bDriven || oForm == null || !oForm.Visible || !Ui.Field<bool>(oForm, "m_bConnectionOpened") || oForm.Controls.Count == 0 || !oForm.Controls[0].Visible)
                    {
                        return;
                    }
                    // bDriven is set and the timer stopped before aDrive runs, because aDrive
                    // pumps messages (Wait, modal sub-forms) and could otherwise re-enter this
                    // handler.
                    bDriven = true;
                    oDrive.Stop();
                    try
                    {
                        aDrive(oForm);
                    }
                    catch (Exception x)
                    {
                        // A failure inside aDrive is kept instead of thrown, so the form is still
                        // closed and the modal call can return; it is rethrown after cleanup.
                        oErr = x;
                    }
                    if (!oForm.IsDisposed)
                    {
                        oForm.Close();
                    }
                };
                oBoxes.Start();
                oDrive.Start();
                // Runs modally: both timers fire inside this call's message loop. It returns once
                // the form closes, whether aDrive closed it, a pressed button did, or the timeout
                // did. pUser is passed for two arguments.
                int nResult = VDLG.VDLGShowDialog(null, nDialog, nCamNo, 0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false);
                oBoxes.Dispose();
                oDrive.Dispose();
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUser);
                // The drive's exception is wrapped with a "drive: " prefix, which marks failures
                // raised inside the dialog rather than in the assertions.
                if (oErr != null) throw new Exception("drive: " + oErr.Message, oErr);
                return nResult;
            });
        }

        /// <summary>
        /// Clicks the named VstButtonV03 under oParent, at 5,5 inside it. The test fails at once if
        /// no such button exists.
        /// </summary>
        static void Press(Control oParent, string sButton)
        {
            VstButtonV03 oButton = Ui.Find<VstButtonV03>(oParent, sButton);
            Assert.NotNull(oButton);
            Ui.Click(oButton, 5, 5);
        }

        /// <summary>
        /// Depth-first walk that yields every descendant of type T, each parent before its
        /// children, including controls nested in other controls.
        /// </summary>
        static IEnumerable<T> All<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        /// <summary>
        /// The hosted page is the first direct child of the form that has type T; the drive timer
        /// waits for Controls[0] to be visible before it runs.
        /// </summary>
        static T Page<T>(Form oForm) where T : Control => oForm.Controls.OfType<T>().First();

        [Fact]
        public void Presets_AddedPresetIsSavedAndReadBack()
        {
            int nBefore = 0;
            // Dialog 3 opens on camera 0; 10102 is the result every accepted dialog in this file
            // returns.
            Assert.Equal(10102, Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nBefore = oPage.GetPresetCount();
                // BtnAdd belongs to the list control, not to the page, so it is searched for under
                // List1.
                Press(Ui.Find<ConfigurableList>(oPage, "List1"), "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            string sName = "";
            // The reopen reads the list back from what the first Accept saved. Its own result is
            // not checked.
            Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nAfter = oPage.GetPresetCount();
                oPage.GetPresetName(nAfter - 1, ref sName);
            });
            Assert.Equal(nBefore + 1, nAfter);
            // The added preset is named after its position: with 4 presets after adding, the last
            // one is "New Preset 4".
            Assert.Equal("New Preset " + nAfter, sName);
        }
    
        /// <summary>
        /// server.txt holds key=value lines. This returns the text after the first "key=" match, or
        /// null when the key is absent. For example, "camera.1.pan=12.5" gives "12.5".
        /// </summary>
        static string ServerValue(string sKey)
        {
            string sLine = File.ReadAllLines(Path.Combine(s_sServerDir, "server.txt")).FirstOrDefault(l => l.StartsWith(sKey + "="));
            return sLine?.Substring(sKey.Length + 1);
        }

        static void Wait(int nMs)
        {
            // Pumps messages until nMs have passed, so dialog timers and server replies are
            // handled while the test waits inside the drive callback.
            for (DateTime t = DateTime.Now.AddMilliseconds(nMs); DateTime.Now < t; ) Ui.DoEvents();
        }

        /// <summary>
        /// A click on the bullseye turns the stand-in camera; Set stores that position in the
        /// selected preset, and Test turns the camera back to it after it was turned away.
        /// </summary>
        [Fact]
        public void Presets_SetStoresThePositionAndTestMovesTheCamera()
        {
            double nStored = -1, nAway = -1, nTested = -1;
            Show(3, 1, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                ConfigurableList oList = Ui.Find<ConfigurableList>(oPage, "List1");
                Bullseye oBullseye = All<Bullseye>(oPage).First();
                Press(oList, "BtnAdd");
                // Selects the newly added line, the last visible label starting "New Preset", so
                // that Set acts on it.
                Ui.Click(All<VstLabelV01>(oList).Last(l => l.Visible && l.Text.StartsWith("New Preset")), 5, 5);
                // Clicks at x 20, then at x 100, on the bullseye to give two different pan
                // positions. The 1500 ms wait lets each move reach server.txt.
                Ui.Click(oBullseye, 20, 56);
                Wait(1500);
                nStored = double.Parse(ServerValue("camera.1.pan"));
                // BtnCustom1 is Set: it stores the pan read just above into the selected preset
                // before the camera is moved away.
                Press(oList, "BtnCustom1");
                Ui.Click(oBullseye, 100, 56);
                Wait(1500);
                nAway = double.Parse(ServerValue("camera.1.pan"));
                // BtnCustom2 is Test, so after it the pan must be back at nStored. BtnCancel then
                // leaves the presets unsaved.
                Press(oList, "BtnCustom2");
                Wait(500);
                nTested = double.Parse(ServerValue("camera.1.pan"));
                Press(oPage, "BtnCancel");
            });
            Assert.NotEqual(nStored, nAway);
            Assert.Equal(nStored, nTested);
        }

        [Fact]
        public void Tours_IntermediateStepsAndAddedPresetAreSaved()
        {
            bool bBefore = false;
            int nBefore = 0;
            Assert.Equal(10102, Show(4, 0, f =>
            {
                DialogInterface.TourDlg oPage = Page<DialogInterface.TourDlg>(f);
                bBefore = oPage.GetIntermediateStepsCheck();
                nBefore = oPage.GetTourPresetCount();
                // The click goes to the plain CheckBox inside the VstCheckBoxV01, which toggles
                // the intermediate-steps flag.
                Ui.Click(All<CheckBox>(Ui.Find<VstCheckBoxV01>(oPage, "CheckIntermediateSteps")).First(), 5, 5);
                Press(Ui.Find<ConfigurableList>(oPage, "List1"), "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            // bAfter starts at bBefore, so the NotEqual check fails if the reopen never runs its
            // drive.
            bool bAfter = bBefore;
            int nAfter = -1;
            Show(4, 0, f =>
            {
                DialogInterface.TourDlg oPage = Page<DialogInterface.TourDlg>(f);
                bAfter = oPage.GetIntermediateStepsCheck();
                nAfter = oPage.GetTourPresetCount();
                // Test and then Stop are pressed on the reopened tour. Only the saved values read
                // before them are checked.
                Press(oPage, "BtnTourTest");
                Press(oPage, "BtnTourStop");
            });
            Assert.NotEqual(bBefore, bAfter);
            Assert.Equal(nBefore + 1, nAfter);
        }

        [Fact]
        public void Profiles_HomePresetIsSaved()
        {
            int nBefore = 0;
            Assert.Equal(10102, Show(6, 0, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                nBefore = oPage.GetHomePreset();
                // One Down key moves the combo to the next entry, so the saved home preset must be
                // the old one plus one.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPage, "comboHomePreset"), Keys.Down);
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            Show(6, 0, f => nAfter = Page<DialogInterface.ProfileDlg>(f).GetHomePreset());
            Assert.Equal(nBefore + 1, nAfter);
        }

        [Fact]
        public void Alarms_AddedOutputRuleIsSaved()
        {
            int nBefore = 0;
            Assert.Equal(10102, Show(5, 0, f =>
            {
                DialogInterface.AlarmDlg oPage = Page<DialogInterface.AlarmDlg>(f);
                nBefore = oPage.GetAlarmOutputVariableCount();
                // BtnOutput switches the page to the output rules, where BtnAdd appends one rule.
                Press(oPage, "BtnOutput");
                Press(oPage, "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            Show(5, 0, f => nAfter = Page<DialogInterface.AlarmDlg>(f).GetAlarmOutputVariableCount());
            Assert.Equal(nBefore + 1, nAfter);
        }

        /// <summary>
        /// The camera dialog turns the camera from its bullseye; the watchdog test runs only once
        /// the user confirms it.
        /// </summary>
        [Fact]
        public void Camera_AbsoluteMoveAndConfirmedWatchdogTest()
        {
            // events.txt records what the server received. Splitting its text on "WATCHDOG" gives
            // one more piece than the number of occurrences, so the counts are compared, not the
            // pieces themselves.
            string sEvents = Path.Combine(s_sServerDir, "events.txt");
            double nBefore = -1, nAfter = -1;
            int nDeclined = 0;
            List<string> oMessages = new List<string>();
            // The camera dialog returns 0 when closed with BtnClose. bYes false makes the watchdog
            // confirmation be declined.
            Assert.Equal(0, Show(11, 1, f =>
            {
                DialogInterface.CameraDlg oPage = Page<DialogInterface.CameraDlg>(f);
                nBefore = double.Parse(ServerValue("camera.1.pan") ?? "0");
                // Clicking at x 100 on the bullseye must change camera 1's pan. A missing pan
                // counts as 0 beforehand.
                Ui.Click(All<Bullseye>(oPage).First(), 100, 56);
                Wait(1500);
                nAfter = double.Parse(ServerValue("camera.1.pan"));
                Press(oPage, "BtnTestWatchdog");
                Wait(300);
                // Counted after the declined confirmation, so nothing may have been added.
                nDeclined = File.ReadAllText(sEvents).Split(new[] { "WATCHDOG" }, StringSplitOptions.None).Length;
                Press(oPage, "BtnClose");
            }, oMessages, false));
            Assert.NotEqual(nBefore, nAfter);
            // Exactly one message box appears in the first session: the watchdog confirmation.
            Assert.Single(oMessages);
            int nWatchdog = File.ReadAllText(sEvents).Split(new[] { "WATCHDOG" }, StringSplitOptions.None).Length;
            // This second session confirms (default bYes), so events.txt must gain exactly one
            // WATCHDOG.
            Show(11, 1, f =>
            {
                DialogInterface.CameraDlg oPage = Page<DialogInterface.CameraDlg>(f);
                Press(oPage, "BtnTestWatchdog");
                Wait(300);
                Press(oPage, "BtnClose");
            });
            Assert.Equal(nWatchdog, nDeclined);
            Assert.Equal(nWatchdog + 1, File.ReadAllText(sEvents).Split(new[] { "WATCHDOG" }, StringSplitOptions.None).Length);
        }

        /// <summary>
        /// A user without PTZ control of camera 1 asks for its presets: the dialog opens on a
        /// camera the user may configure and camera 1 cannot be chosen.
        /// </summary>
        [Fact]
        public void Permissions_PresetsOfACameraWithoutPtzRightAreLocked()
        {
            // The appended user line changes the server's rights for the whole folder. The
            // original text is written back in finally, even when an assertion fails.
            string sFile = Path.Combine(s_sServerDir, "server.txt");
            string sSaved = File.ReadAllText(sFile);
            File.AppendAllText(sFile, "user.0.camera.1=7\n");
            try
            {
                int nCamNo = -1;
                bool bLocked = false;
                Show(3, 1, f =>
                {
                    // m_nCamNo is read from the form: asked for camera 1, the dialog must have
                    // switched to camera 0.
                    nCamNo = Ui.Field<int>(f, "m_nCamNo");
                    // The visible button labelled "2" must be disabled.
                    bLocked = !All<VstButtonV03>(Page<DialogInterface.PresetDlg>(f)).First(b => b.Text == "2" && b.Visible).Enabled;
                });
                Assert.Equal(0, nCamNo);
                Assert.True(bLocked);
            }
            finally
            {
                File.WriteAllText(sFile, sSaved);
            }
        }

        /// <summary>
        /// Like Press, but it takes the first visible button with that name. Several panels hold a
        /// BtnDraw or BtnCloseZone, and only the active panel's one is visible.
        /// </summary>
        static void PressVisible(Control oParent, string sButton)
        {
            Ui.Click(All<VstButtonV03>(oParent).First(b => b.Name == sButton && b.Visible), 5, 5);
        }

        /// <summary>
        /// A mask zone drawn point by point on the video and closed is saved and listed again.
        /// </summary>
        [Fact]
        public void Zones_DrawnMaskZoneIsSaved()
        {
            string sBefore = null;
            // Dialog 2 on camera 2. GetZoneName(0) returning false asserts there is no mask zone
            // yet.
            Assert.Equal(10102, Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMask");
                Assert.False(oPage.GetZoneName(0, ref sBefore));
                PressVisible(oPage, "BtnDraw");
                Control oVideo = Ui.Find<Control>(oPage, "videoWnd1");
                // Four corners, then the first point clicked again to close the outline. The
                // points are in the video control's client coordinates.
                foreach (int[] p in new[] { new[] { 40, 40 }, new[] { 200, 40 }, new[] { 200, 150 }, new[] { 40, 150 }, new[] { 40, 40 } })
                {
                    Ui.Click(oVideo, p[0], p[1]);
                }
                PressVisible(oPage, "BtnCloseZone");
                Press(oPage, "BtnAccept");
            }));
            string sAfter = null;
            Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMask");
                // On reopening, any name for mask zone 0 shows the drawn zone was saved.
                oPage.GetZoneName(0, ref sAfter);
            });
            Assert.NotNull(sAfter);
        }

        /// <summary>
        /// The Presets dialog lists the presets the server holds (the ones the live clients call);
        /// one deleted and accepted is gone from the server, the next one keeps its position.
        /// </summary>
        [Fact]
        public void Presets_ServerPresetsAreListedAndADeletedOneLeavesTheServer()
        {
            string sFile = Path.Combine(s_sServerDir, "server.txt");
            string sSaved = null, sSecond = null, sPan = null;
            int nServer = -1;
            try
            {
                List<string> oNames = new List<string>();
                // The expected values are read inside the drive callback, as the server stands
                // when the dialog has just opened on it. sSaved is null if the dialog never gets
                // that far, and the finally block then leaves the file alone.
                Assert.Equal(10102, Show(3, 0, f =>
                {
                    // the server's state as the dialog opened on it
                    sSaved = File.ReadAllText(sFile);
                    nServer = int.Parse(ServerValue("camera.0.presets"));
                    sSecond = ServerValue("camera.0.preset.1");
                    sPan = ServerValue("camera.0.preset.1.pan");
                    DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                    for (int i = 0; i < oPage.GetPresetCount(); i++)
                    {
                        string sName = null;
                        oPage.GetPresetName(i, ref sName);
                        oNames.Add(sName);
                    }
                    ConfigurableList oList = Ui.Find<ConfigurableList>(oPage, "List1");
                    Ui.Click(All<VstLabelV01>(oList).First(l => l.Visible && l.Text == oNames[0]), 5, 5);
                    Press(oList, "BtnDelete");
                    Press(oPage, "BtnAccept");
                }));
                // The dialog must list as many presets as the server reports, with the server's
                // second preset at index 1.
                Assert.Equal(nServer, oNames.Count);
                Assert.Equal(sSecond, oNames[1]);
                // After deleting the first preset, the server's count drops by one. Its old second
                // preset moves to index 0 keeping its pan, so the call position follows the name.
                Assert.Equal(nServer - 1, int.Parse(ServerValue("camera.0.presets")));
                Assert.Equal(sSecond, ServerValue("camera.0.preset.0"));
                Assert.Equal(sPan, ServerValue("camera.0.preset.0.pan"));
            }
            finally
            {
                if (sSaved != null) File.WriteAllText(sFile, sSaved);
            }
        }

        /// <summary>
        /// Clicks a 100 by 80 rectangle and closes it on its start. At 60,60 this is 60,60 / 160,60
        /// / 160,140 / 60,140 / 60,60.
        /// </summary>
        static void DrawZone(Control oVideo, int nX, int nY)
        {
            foreach (int[] p in new[] { new[] { nX, nY }, new[] { nX + 100, nY }, new[] { nX + 100, nY + 80 }, new[] { nX, nY + 80 }, new[] { nX, nY } })
            {
                Ui.Click(oVideo, p[0], p[1]);
            }
        }

        /// <summary>
        /// Lines in the panel's List1. In the detection panel this is one more than the zones: two
        /// zones give 3 lines.
        /// </summary>
        static int ZoneCount(Control oPanel) => Ui.Find<ConfigurableList>(oPanel, "List1").GetLineCount();

        /// <summary>
        /// A detection zone added from the list, drawn and given another zone priority keeps that
        /// priority across a reopen.
        /// </summary>
        [Fact]
        public void Zones_DetectionZonePriorityIsSaved()
        {
            int nBefore = 0;
            // Camera 2. The new zone is added, drawn, closed and then given the next priority with
            // one Down key.
            Assert.Equal(10102, Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDetection");
                Control oPanel = Ui.Find<Control>(oPage, "panelDetection1");
                nBefore = ZoneCount(oPanel);
                Press(Ui.Find<ConfigurableList>(oPanel, "List1"), "BtnAdd");
                DrawZone(Ui.Find<Control>(oPage, "videoWnd1"), 60, 60);
                Press(oPanel, "BtnCloseZone");
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPanel, "comboPriorityZone"), Keys.Down);
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1, nPriority = -1;
            Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDetection");
                nAfter = ZoneCount(Ui.Find<Control>(oPage, "panelDetection1"));
                // The new zone is the last one, at index nAfter - 2 because of the extra list
                // line. Its saved priority must be 3.
                nPriority = oPage.GetPriorityZone(nAfter - 2);
            });
            Assert.Equal(nBefore + 1, nAfter);
            Assert.Equal(3, nPriority);
        }

        /// <summary>The Zones dialog with its detection zones cleared, two drawn and accepted.</summary>
        static void SaveTwoDetectionZones()
        {
            // Camera 3. BtnClear first, so the dialog ends with exactly two zones, at x 40 and x
            // 300 with y 100. The result is not checked.
            Show(2, 3, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDetection");
                Control oPanel = Ui.Find<Control>(oPage, "panelDetection1");
                Press(oPanel, "BtnClear");
                foreach (int nX in new[] { 40, 300 })
                {
                    Press(Ui.Find<ConfigurableList>(oPanel, "List1"), "BtnAdd");
                    DrawZone(Ui.Find<Control>(oPage, "videoWnd1"), nX, 100);
                    Press(oPanel, "BtnCloseZone");
                }
                Press(oPage, "BtnAccept");
            });
        }

        /// <summary>
        /// Of two zones saved, the first one deleted and accepted is gone on reopening.
        /// </summary>
        [Fact]
        public void Zones_DeletedZoneIsGoneOnReopening()
        {
            SaveTwoDetectionZones();
            Assert.Equal(10102, Show(2, 3, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDetection");
                ConfigurableList oList = Ui.Find<ConfigurableList>(Ui.Find<Control>(oPage, "panelDetection1"), "List1");
                // Two zones saved show as 3 list lines.
                Assert.Equal(3, oList.GetLineCount());
                // "Zone 1" is deleted, so on reopening "Zone 2" is first and the list has 2 lines.
                Ui.Click(All<VstLabelV01>(oList).First(l => l.Visible && l.Text == "Zone 1"), 5, 5);
                Press(oList, "BtnDelete");
                Press(oPage, "BtnAccept");
            }));
            string sName = null;
            int nCount = -1;
            Show(2, 3, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDetection");
                nCount = ZoneCount(Ui.Find<Control>(oPage, "panelDetection1"));
                oPage.GetZoneName(0, ref sName);
            });
            Assert.Equal(2, nCount);
            Assert.Equal("Zone 2", sName);
        }

        /// <summary>
        /// The motion sensibility raised with the mouse wheel is kept across a reopen.
        /// </summary>
        [Fact]
        public void Zones_MotionLevelsAreSaved()
        {
            int nBefore = -1, nLevel = -1;
            Assert.Equal(10102, Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMotion");
                // The first level is the sensibility; nLevel is only a receiver.
                oPage.GetMotionDetectionLevels(ref nBefore, ref nLevel);
                // One wheel notch of -120 on the slider must lower the saved sensibility by 5, for
                // example from 50 to 45.
                Ui.Wheel(Ui.Find<VstSliderV01>(oPage, "sliderSensibility"), -120);
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMotion");
                oPage.GetMotionDetectionLevels(ref nAfter, ref nLevel);
            });
            Assert.Equal(nBefore - 5, nAfter);
        }

        /// <summary>
        /// Dimension zones: manual mode, obstruction detection and a zone drawn in that mode are
        /// kept across a reopen.
        /// </summary>
        [Fact]
        public void Zones_ManualDimensionZoneIsSaved()
        {
            Assert.Equal(10102, Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDimension");
                Control oPanel = Ui.Find<Control>(oPage, "panelDimension1");
                // Both checkboxes are ticked through their inner CheckBox. The zone drawn at
                // 200,200 is not closed with BtnCloseZone before Accept.
                Ui.Click(All<CheckBox>(Ui.Find<VstCheckBoxV01>(oPanel, "checkManualZones")).First(), 5, 5);
                Ui.Click(All<CheckBox>(Ui.Find<VstCheckBoxV01>(oPanel, "checkDetectObstructions")).First(), 5, 5);
                Press(Ui.Find<ConfigurableList>(oPanel, "List1"), "BtnAdd");
                DrawZone(Ui.Find<Control>(oPage, "videoWnd1"), 200, 200);
                Press(oPage, "BtnAccept");
            }));
            bool bManual = false, bObstructions = false;
            int nCount = -1;
            Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnDimension");
                bManual = oPage.GetDimensionZonesMode();
                bObstructions = oPage.GetCheckDetectObstructions();
                nCount = ZoneCount(Ui.Find<Control>(oPage, "panelDimension1"));
            });
            Assert.True(bManual);
            Assert.True(bObstructions);
            // Exactly one dimension zone must be listed after the reopen.
            Assert.Equal(1, nCount);
        }

        /// <summary>
        /// The control of cell nCell on line nLine of the grid inside oParent.
        /// </summary>
        static Control Cell(Control oParent, int nLine, int nCell)
        {
            // Reads the grid's private m_oList of lines, then that line's m_oList of cells. Both
            // are cast to IList and indexed, so out-of-range line or cell numbers throw.
            VstGridV01 oGrid = All<VstGridV01>(oParent).First();
            Control oLine = (Control)Ui.Field<System.Collections.IList>(oGrid, "m_oList")[nLine];
            return (Control)Ui.Field<System.Collections.IList>(oLine, "m_oList")[nCell];
        }

        /// <summary>
        /// Recording on alarm input 1, ticked in the inputs grid, is kept across a reopen.
        /// </summary>
        [Fact]
        public void Alarms_InputRecordIsSaved()
        {
            bool bBefore = false, bEmail = false;
            int nAction = 0, nParameter = 0;
            Assert.Equal(10102, Show(5, 2, f =>
            {
                DialogInterface.AlarmDlg oPage = Page<DialogInterface.AlarmDlg>(f);
                Press(oPage, "BtnInput");
                oPage.GetAlarmInput(0, ref bBefore, ref bEmail, ref nAction, ref nParameter);
                Ui.Click(All<CheckBox>(Cell(Ui.Find<Control>(oPage, "gridIn"), 0, 1)).First(), 5, 5);
                Press(oPage, "BtnAccept");
            }));
            // bAfter starts at bBefore, so the NotEqual check only passes if the reopen reads a
            // changed flag.
            bool bAfter = bBefore;
            Show(5, 2, f => Page<DialogInterface.AlarmDlg>(f).GetAlarmInput(0, ref bAfter, ref bEmail, ref nAction, ref nParameter));
            Assert.NotEqual(bBefore, bAfter);
        }

        /// <summary>
        /// A server without alarm inputs gets the "no input device" message in place of the inputs
        /// grid.
        /// </summary>
        [Fact]
        public void Alarms_ServerWithoutInputsShowsNoInputGrid()
        {
            string sFile = Path.Combine(s_sServerDir, "server.txt");
            // The dialog is opened and closed once untouched before server.txt is read.
            Show(5, 0, f => { });
            string[] oLines = File.ReadAllLines(sFile);
            // Only the alarm.inputs line is replaced with 0; every other line is kept as it was.
            File.WriteAllLines(sFile, oLines.Select(l => l.StartsWith("alarm.inputs=") ? "alarm.inputs=0" : l));
            bool bGrid = true, bMessage = false;
            try
            {
                Show(5, 0, f =>
                {
                    DialogInterface.AlarmDlg oPage = Page<DialogInterface.AlarmDlg>(f);
                    Press(oPage, "BtnInput");
                    bGrid = Ui.Find<Control>(oPage, "gridIn").Visible;
                    bMessage = Ui.Find<Control>(oPage, "lbNoInputDevice").Visible;
                });
            }
            finally
            {
                // The original lines are restored before the assertions run, so a failed check
                // does not leave the server without inputs.
                File.WriteAllLines(sFile, oLines);
            }
            Assert.False(bGrid);
            Assert.True(bMessage);
        }

        /// <summary>
        /// A zone rule offers the detection zones drawn in the Zones dialog; the second one chosen
        /// is kept across a reopen.
        /// </summary>
        [Fact]
        public void Alarms_ZoneRuleOnADrawnZoneIsSaved()
        {
            // Camera 3 gets exactly two detection zones first, so the zone combo in the rule
            // offers them.
            SaveTwoDetectionZones();
            int nLine = -1;
            Assert.Equal(10102, Show(5, 3, f =>
            {
                DialogInterface.AlarmDlg oPage = Page<DialogInterface.AlarmDlg>(f);
                Press(oPage, "BtnOutput");
                Press(oPage, "BtnAdd");
                nLine = oPage.GetAlarmOutputVariableCount() - 1;
                // Cell 2 of the new rule's line in gridOut2 holds the zone combo. One Down key
                // chooses the second drawn zone.
                Ui.Key(All<DorrezoComboBoxV03>(Cell(Ui.Find<Control>(oPage, "gridOut2"), nLine, 2)).First(), Keys.Down);
                Press(oPage, "BtnAccept");
            }));
            int nZoneType = -1, nPattern = -1, nZone = -1, nObject = 0, nCondition = 0, nMin = 0, nMax = 0;
            ulong nRelays = 0;
            uint nActions = 0;
            Show(5, 3, f => Page<DialogInterface.AlarmDlg>(f).GetAlarmOutputVariable(nLine, ref nZoneType, ref nPattern, ref nZone, ref nObject, ref nCondition, ref nRelays, ref nActions, ref nMin, ref nMax));
            // The reread rule must have zone type 0, pattern 0 and zone 1, the index of the second
            // zone.
            Assert.Equal(0, nZoneType);
            Assert.Equal(0, nPattern);
            Assert.Equal(1, nZone);
        }

        /// <summary>
        /// A later return-home delay and the other tracking mode (disabled or enabled) chosen on
        /// camera 1 are kept across a reopen; camera 2, without profiles, then shows and keeps its
        /// own values, not camera 1's.
        /// </summary>
        [Fact]
        public void Profiles_TimerAndTrackingModeAreSaved()
        {
            // The config line is appended before the first dialog opens, so the dialog reads it.
            File.AppendAllText(Path.Combine(s_sServerDir, "config.txt"), "Profile.1#n=0\n");
            int nHome = -1, nMode = -1, nHome2 = -1, nMode2 = -1;
            Assert.Equal(10102, Show(6, 0, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                nHome = oPage.ReturnHomeTime;
                nMode = oPage.TrackingMode;
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPage, "comboReturnHome"), Keys.Down);
                // The mode is toggled: from 1, Up gives 0; otherwise Down gives 1. This matches
                // the expected 1 - nMode.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPage, "comboTrackingMode"), nMode == 1 ? Keys.Up : Keys.Down);
                // The camera selector's tabs sit in its private MyControlArray; entry 1 is the
                // second camera's tab. The cursor is moved over the tab as well as the click being
                // sent to it.
                Control oTab = (Control)((System.Collections.IList)Ui.Field<object>(Ui.Find<CameraSelector>(oPage, "cameraSelector1"), "MyControlArray"))[1];
                Cursor.Position = oTab.PointToScreen(new System.Drawing.Point(5, 5));
                Ui.Click(oTab, 5, 5);
                // Read after switching tabs, these are the second camera's own values.
                nHome2 = oPage.ReturnHomeTime;
                nMode2 = oPage.TrackingMode;
                Press(oPage, "BtnAccept");
            }));
            int nHomeAfter = -1, nModeAfter = -1, nHome2After = -1, nMode2After = -1;
            Show(6, 0, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                nHomeAfter = oPage.ReturnHomeTime;
                nModeAfter = oPage.TrackingMode;
            });
            Show(6, 1, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                nHome2After = oPage.ReturnHomeTime;
                nMode2After = oPage.TrackingMode;
            });
            Assert.Equal(nHome + 1, nHomeAfter);
            // The first camera must keep the later delay and the toggled mode. The second camera's
            // values must differ from the first's and be unchanged after its own reopen.
            Assert.Equal(1 - nMode, nModeAfter);
            Assert.NotEqual(new[] { nHomeAfter, nModeAfter }, new[] { nHome2, nMode2 });
            Assert.Equal(new[] { nHome2, nMode2 }, new[] { nHome2After, nMode2After });
        }

        /// <summary>
        /// The signal-loss sensitivity moved a step (0 to 8) in the sensitivity window and accepted
        /// there is kept with the profile across a reopen.
        /// </summary>
        [Fact]
        public void Profiles_SensitivityIsSaved()
        {
            int nBefore = -1;
            Assert.Equal(10102, Show(6, 1, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                nBefore = oPage.SensitivitySignalLoss;
                // BtnAdvancedAnalysis opens the sensitivity window modally, so this 50 ms timer
                // runs inside that loop, moves the slider, accepts and lets Press return.
                Timer oSub = new Timer { Interval = 50 };
                oSub.Tick += (s, e) =>
                {
                    Form oForm = Application.OpenForms.OfType<DialogInterface.SensitivityForm>().FirstOrDefault(x => x.Visible);
                    if (oForm == null) return;
                    oSub.Stop();
                    // Up one step unless already at 8, then down one step. For example, 8 becomes
                    // 7.
                    Ui.Wheel(Ui.Find<VstSliderV01>(oForm, "SliderSignalLoss"), nBefore < 8 ? 120 : -120);
                    Press(oForm, "BtnAccept");
                };
                oSub.Start();
                Press(oPage, "BtnAdvancedAnalysis");
                // Disposed once the sensitivity window has closed and Press has returned.
                oSub.Dispose();
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            Show(6, 1, f => nAfter = Page<DialogInterface.ProfileDlg>(f).SensitivitySignalLoss);
            Assert.Equal(nBefore < 8 ? nBefore + 1 : nBefore - 1, nAfter);
        }

        /// <summary>
        /// The on-screen menu and lens buttons reach the stand-in camera: the menu shows, its
        /// cursor moves down, the focus goes far and the iris opens.
        /// </summary>
        [Fact]
        public void Camera_MenuAndLensButtonsReachTheCamera()
        {
            int nFocus = -1, nIris = -1;
            Assert.Equal(0, Show(11, 1, f =>
            {
                DialogInterface.CameraDlg oPage = Page<DialogInterface.CameraDlg>(f);
                // A missing focus or iris counts as 50. BtnFocusFar must add 5 and BtnIrisClose
                // must take 5 off.
                nFocus = int.Parse(ServerValue("camera.1.focus") ?? "50");
                nIris = int.Parse(ServerValue("camera.1.iris") ?? "50");
                Press(oPage, "BtnMenu");
                Press(oPage, "BtnShow");
                Press(oPage, "BtnDown");
                Press(oPage, "BtnFocusFar");
                Press(oPage, "BtnIrisClose");
                Press(oPage, "BtnClose");
            }));
            // BtnShow must turn the menu display on, and BtnDown must move its row to 1.
            Assert.Equal("1", ServerValue("camera.1.osd"));
            Assert.Equal("1", ServerValue("camera.1.osd_row"));
            Assert.Equal(nFocus + 5, int.Parse(ServerValue("camera.1.focus")));
            Assert.Equal(nIris - 5, int.Parse(ServerValue("camera.1.iris")));
        }

        /// <summary>
        /// Once a mask zone is closed its points are edited: a corner dragged on the video is
        /// saved where it was dropped (read from the server's store).
        /// </summary>
        [Fact]
        public void Zones_DraggedZonePointIsSaved()
        {
            Assert.Equal(10102, Show(2, 3, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMask");
                Control oPanel = Ui.Find<Control>(oPage, "panelMask1");
                Control oVideo = Ui.Find<Control>(oPage, "videoWnd1");
                // The panel is cleared first, so the store holds just this zone: corners 100,300 /
                // 200,300 / 200,380 / 100,380.
                Press(oPanel, "BtnClear");
                Press(oPanel, "BtnDraw");
                DrawZone(oVideo, 100, 300);
                Press(oPanel, "BtnCloseZone");
                // Pressing on corner 1 at 200,300 and dropping it at 230,320 moves only that
                // corner.
                Ui.MouseDown(oVideo, 200, 300);
                Ui.MouseMove(oVideo, 230, 320, MouseButtons.Left);
                Ui.MouseUp(oVideo, 230, 320);
                Press(oPage, "BtnAccept");
            }));
            // the zone's points as the store keeps them: x and y, 4 bytes each, in hex
            int[][] oPoints = File.ReadAllLines(Path.Combine(s_sServerDir, "config.txt"))
                .Select(l => System.Text.RegularExpressions.Regex.Match(l, @"^MaskingPoint\.3\.0\.\d+\.0#\.(\d+)=(\w{16})"))
                .Where(m => m.Success).OrderBy(m => int.Parse(m.Groups[1].Value))
                .Select(m => new[] { Hex(m.Groups[2].Value, 0), Hex(m.Groups[2].Value, 8) }).ToArray();
            // The store keeps four points; the closing click adds none. Only point 1 moved, and
            // point 2 stays at 200,380.
            Assert.Equal(4, oPoints.Length);
            Assert.Equal(new[] { 230, 320 }, oPoints[1]);
            Assert.Equal(new[] { 200, 380 }, oPoints[2]);
        }

        /// <summary>
        /// Reads 4 bytes from two hex digits each, starting at nOffset, as one Int32 in the
        /// machine's byte order. On a little-endian machine, "E6000000" gives 230.
        /// </summary>
        static int Hex(string s, int nOffset) => BitConverter.ToInt32(Enumerable.Range(0, 4).Select(i => Convert.ToByte(s.Substring(nOffset + 2 * i, 2), 16)).ToArray(), 0);

        /// <summary>
        /// A home preset chosen in the profile is called on the stand-in camera: the camera turns
        /// to that preset's position (the server's presets, as the dialog lists them).
        /// </summary>
        [Fact]
        public void Profiles_ChosenHomePresetTurnsTheCamera()
        {
            int nHome = -1;
            double nPan = -1, nPresetPan = -2;
            Show(6, 0, f =>
            {
                DialogInterface.ProfileDlg oPage = Page<DialogInterface.ProfileDlg>(f);
                // Moves down unless the home preset is already 2 or more, so the chosen one is
                // never below 1.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPage, "comboHomePreset"), oPage.GetHomePreset() >= 2 ? Keys.Up : Keys.Down);
                nHome = oPage.GetHomePreset();
                nPan = double.Parse(ServerValue("camera.0.pan"));
                // Home preset n is the server's preset n - 1. Its stored pan must match the
                // camera's pan to 3 decimal places, although the dialog is cancelled.
                nPresetPan = double.Parse(ServerValue("camera.0.preset." + (nHome - 1) + ".pan"));
                Press(oPage, "BtnCancel");
            });
            Assert.True(nHome >= 1);
            Assert.Equal(nPresetPan, nPan, 3);
        }
    }
}
