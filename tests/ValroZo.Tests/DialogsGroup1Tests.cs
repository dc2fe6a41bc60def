// Issue 9: the Camera, Zones, Presets, Tours, Alarms and Profiles dialogs, each opened as the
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
    public class DialogsGroup1Tests
    {
        static readonly string s_sServerDir;

        static DialogsGroup1Tests()
        {
            // The same folder as ConfigFormTests: the stand-in reads the variable on its first call.
            s_sServerDir = Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR");
            if (string.IsNullOrEmpty(s_sServerDir))
            {
                s_sServerDir = Path.Combine(Path.GetTempPath(), "valrozo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(s_sServerDir);
                Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sServerDir);
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(s_sServerDir, true);
            }
        }

        /// <summary>
        /// Opens dialog nDialog for camera nCamNo as RalmeLin does, runs aDrive once the page is up
        /// and returns the dialog's result. Message boxes are answered (bYes) and their texts kept
        /// in oMessages; whatever happens, the dialog is closed.
        /// </summary>
        static unsafe int Show(int nDialog, int nCamNo, Action<Form> aDrive, List<string> oMessages = null, bool bYes = true)
        {
            return Ui.Run(() =>
            {
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                Exception oErr = null;
                bool bDriven = false;
                int nTicks = 0;
                Timer oBoxes = new Timer { Interval = 50 };
                oBoxes.Tick += (s, e) =>
                {
                    foreach (MsgBox oBox in Application.OpenForms.OfType<MsgBox>().ToList())
                    {
                        if (!oBox.Visible) continue;
                        oMessages?.Add(Ui.Find<Label>(oBox, "labelTitle").Text + "|" + Ui.Find<Label>(oBox, "labelDescription").Text);
                        Control oButton = Ui.Find<Control>(oBox, "btnOk") ?? Ui.Find<Control>(oBox, bYes ? "btnYes" : "btnNo");
                        Ui.Click(oButton, 5, 5);
                    }
                };
                Timer oDrive = new Timer { Interval = 100 };
                oDrive.Tick += (s, e) =>
                {
                    CVstConfigForm oForm = Application.OpenForms.OfType<CVstConfigForm>().FirstOrDefault();
                    if (++nTicks > 600)
                    {
                        oDrive.Stop();
                        oForm?.Close();
                        return;
                    }
                    if (bDriven || oForm == null || !oForm.Visible || oForm.Controls.Count == 0 || !oForm.Controls[0].Visible)
                    {
                        return;
                    }
                    bDriven = true;
                    oDrive.Stop();
                    try
                    {
                        aDrive(oForm);
                    }
                    catch (Exception x)
                    {
                        oErr = x;
                    }
                    if (!oForm.IsDisposed)
                    {
                        oForm.Close();
                    }
                };
                oBoxes.Start();
                oDrive.Start();
                int nResult = VDLG.VDLGShowDialog(null, nDialog, nCamNo, 0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false);
                oBoxes.Dispose();
                oDrive.Dispose();
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUser);
                if (oErr != null) throw new Exception("drive: " + oErr.Message, oErr);
                return nResult;
            });
        }

        static void Press(Control oParent, string sButton)
        {
            VstButtonV03 oButton = Ui.Find<VstButtonV03>(oParent, sButton);
            Assert.NotNull(oButton);
            Ui.Click(oButton, 5, 5);
        }

        static IEnumerable<T> All<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        static T Page<T>(Form oForm) where T : Control => oForm.Controls.OfType<T>().First();

        [Fact]
        public void Presets_AddedPresetIsSavedAndReadBack()
        {
            int nBefore = 0;
            Assert.Equal(10102, Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nBefore = oPage.GetPresetCount();
                Press(Ui.Find<ConfigurableList>(oPage, "List1"), "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            string sName = "";
            Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nAfter = oPage.GetPresetCount();
                oPage.GetPresetName(nAfter - 1, ref sName);
            });
            Assert.Equal(nBefore + 1, nAfter);
            Assert.Equal("New Preset " + nAfter, sName);
        }
    
        static string ServerValue(string sKey)
        {
            string sLine = File.ReadAllLines(Path.Combine(s_sServerDir, "server.txt")).FirstOrDefault(l => l.StartsWith(sKey + "="));
            return sLine?.Substring(sKey.Length + 1);
        }

        static void Wait(int nMs)
        {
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
                Ui.Click(All<VstLabelV01>(oList).Last(l => l.Visible && l.Text.StartsWith("New Preset")), 5, 5);
                Ui.Click(oBullseye, 20, 56);
                Wait(1500);
                nStored = double.Parse(ServerValue("camera.1.pan"));
                Press(oList, "BtnCustom1");
                Ui.Click(oBullseye, 100, 56);
                Wait(1500);
                nAway = double.Parse(ServerValue("camera.1.pan"));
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
                Ui.Click(All<CheckBox>(Ui.Find<VstCheckBoxV01>(oPage, "CheckIntermediateSteps")).First(), 5, 5);
                Press(Ui.Find<ConfigurableList>(oPage, "List1"), "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            bool bAfter = bBefore;
            int nAfter = -1;
            Show(4, 0, f =>
            {
                DialogInterface.TourDlg oPage = Page<DialogInterface.TourDlg>(f);
                bAfter = oPage.GetIntermediateStepsCheck();
                nAfter = oPage.GetTourPresetCount();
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
            string sEvents = Path.Combine(s_sServerDir, "events.txt");
            double nBefore = -1, nAfter = -1;
            int nDeclined = 0;
            List<string> oMessages = new List<string>();
            Assert.Equal(0, Show(11, 1, f =>
            {
                DialogInterface.CameraDlg oPage = Page<DialogInterface.CameraDlg>(f);
                nBefore = double.Parse(ServerValue("camera.1.pan") ?? "0");
                Ui.Click(All<Bullseye>(oPage).First(), 100, 56);
                Wait(1500);
                nAfter = double.Parse(ServerValue("camera.1.pan"));
                Press(oPage, "BtnTestWatchdog");
                Wait(300);
                nDeclined = File.ReadAllText(sEvents).Split(new[] { "WATCHDOG" }, StringSplitOptions.None).Length;
                Press(oPage, "BtnClose");
            }, oMessages, false));
            Assert.NotEqual(nBefore, nAfter);
            Assert.Single(oMessages);
            int nWatchdog = File.ReadAllText(sEvents).Split(new[] { "WATCHDOG" }, StringSplitOptions.None).Length;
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
            string sFile = Path.Combine(s_sServerDir, "server.txt");
            string sSaved = File.ReadAllText(sFile);
            File.AppendAllText(sFile, "user.0.camera.1=7\n");
            try
            {
                int nCamNo = -1;
                bool bLocked = false;
                Show(3, 1, f =>
                {
                    nCamNo = Ui.Field<int>(f, "m_nCamNo");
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
            Assert.Equal(10102, Show(2, 2, f =>
            {
                DialogInterface.ZoneDlg oPage = Page<DialogInterface.ZoneDlg>(f);
                Press(oPage, "BtnMask");
                Assert.False(oPage.GetZoneName(0, ref sBefore));
                PressVisible(oPage, "BtnDraw");
                Control oVideo = Ui.Find<Control>(oPage, "videoWnd1");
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
                oPage.GetZoneName(0, ref sAfter);
            });
            Assert.NotNull(sAfter);
        }
    }
}
