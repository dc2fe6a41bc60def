// The Wizard, General and Bridges dialogs, each opened as the Configurator opens it
// (VDLG.VDLGShowDialog) against the stand-in server and driven through the hosted pages' controls:
// a change accepted is there on reopening; the pages' checks refuse.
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
    public class SetupDialogsTests : IDisposable
    {
        // The server's state and configuration as the test found them: the wizard replaces the
        // whole configuration (and with it the server's presets), which the other classes' tests
        // read, so each test here puts both files back when it ends.
        static readonly string[] s_sStateFiles = { "server.txt", "config.txt" };
        /// <summary>
        /// Maps each state file's full path to its text, or to null when the file did not exist
        /// when the test began.
        /// </summary>
        readonly Dictionary<string, string> m_oSavedState = new Dictionary<string, string>();

        public SetupDialogsTests()
        {
            foreach (string sName in s_sStateFiles)
            {
                // The static constructor has run by now, so the variable is set here even when no
                // other test class set it first.
                string sFile = Path.Combine(Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR"), sName);
                // Null is the marker that tells Dispose to delete the file rather than write it
                // back.
                m_oSavedState[sFile] = File.Exists(sFile) ? File.ReadAllText(sFile) : null;
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, string> oFile in m_oSavedState)
            {
                // A file the stand-in had not written yet goes: it writes its defaults again. The
                // others are written aside and put in place at once, a new file it reads again.
                if (oFile.Value == null)
                {
                    if (File.Exists(oFile.Key)) File.Delete(oFile.Key);
                    continue;
                }
                // File.Replace consumes the .saved file and, with a null backup name, keeps no
                // backup copy, so nothing is left beside the state file; File.Move does the same
                // when the target is gone.
                File.WriteAllText(oFile.Key + ".saved", oFile.Value);
                if (File.Exists(oFile.Key)) File.Replace(oFile.Key + ".saved", oFile.Key, null);
                else File.Move(oFile.Key + ".saved", oFile.Key);
            }
        }

        /// <summary>
        /// Makes a folder only when the variable is still empty, so a test class that set it
        /// earlier in the same process keeps its folder; a folder made here is deleted when the
        /// process exits.
        /// </summary>
        static SetupDialogsTests()
        {
            // The same folder as ConfigFormTests: the stand-in reads the variable on its first call.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR")))
            {
                // The process id in the name keeps separate test processes from sharing server
                // state.
                string sDir = Path.Combine(Path.GetTempPath(), "valrozo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(sDir);
                Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", sDir);
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(sDir, true);
            }
        }

        /// <summary>
        /// Opens dialog nDialog as RalmeLin does; each configuration form that comes up is driven
        /// by the next action (a dialog returning 10103 brings up a second one) and then closed.
        /// Message boxes are answered and their texts kept in oMessages; sub-forms are closed.
        /// </summary>
        static unsafe int Show(int nDialog, List<string> oMessages, params Action<Form>[] aDrives)
        {
            // Windows Forms timers tick from this thread's message loop, so both timers run while
            // VDLGShowDialog is still showing its forms, and they answer and close everything it
            // opens.
            return Ui.Run(() =>
            {
                // ANSI copies for the native call, freed once it returns; pUser is passed as both
                // user name and password, so the password is also "admin".
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                Exception oErr = null;
                // Forms already open (none, unless an earlier test left one) are not this dialog's.
                List<Form> oDriven = Application.OpenForms.OfType<CVstConfigForm>().Cast<Form>().ToList();
                // nTicks counts drive ticks for the timeout, and nBefore is the count of forms
                // already listed, so the index of the action for a form is oDriven.Count - nBefore
                // - 1.
                int nTicks = 0, nBefore = oDriven.Count;
                // Every 50 ms, every visible message box is recorded as "title|description" and
                // answered with OK, or with Yes when it has no OK button.
                Timer oBoxes = new Timer { Interval = 50 };
                oBoxes.Tick += (s, e) =>
                {
                    foreach (MsgBox oBox in Application.OpenForms.OfType<MsgBox>().ToList())
                    {
                        if (!oBox.Visible) continue;
                        // oMessages may be null, and then the boxes are still answered but not
                        // recorded.
                        oMessages?.Add(Ui.Find<Label>(oBox, "labelTitle").Text + "|" + Ui.Find<Label>(oBox, "labelDescription").Text);
                        Ui.Click(Ui.Find<Control>(oBox, "btnOk") ?? Ui.Find<Control>(oBox, "btnYes"), 5, 5);
                    }
                    // Sub-forms are recorded only by their type name and closed, so the adjustment
                    // test sees exactly "VideoAdjustForm".
                    foreach (VideoAdjustForm oSub in Application.OpenForms.OfType<VideoAdjustForm>().ToList())
                    {
                        oMessages?.Add("VideoAdjustForm");
                        oSub.Close();
                    }
                };
                // Every 100 ms, the next configuration form that is ready gets the next action and
                // is then closed.
                Timer oDrive = new Timer { Interval = 100 };
                oDrive.Tick += (s, e) =>
                {
                    // The first form not driven yet; the one a 10103 result brings up appears here
                    // after the first is closed.
                    CVstConfigForm oForm = Application.OpenForms.OfType<CVstConfigForm>().FirstOrDefault(f => !oDriven.Contains(f));
                    // 600 ticks at 100 ms is about one minute; then every configuration form is
                    // closed so that VDLGShowDialog can return and the test fails on its asserts
                    // instead of hanging.
                    if (++nTicks > 600)
                    {
                        oDrive.Stop();
                        Application.OpenForms.OfType<CVstConfigForm>().ToList().ForEach(f => f.Close());
                        return;
                    }
                    // A form waits while a message box is up over it (it is disabled then).
                    if (oForm == null || !oForm.Visible || !oForm.Enabled || oForm.Controls.Count == 0 || !oForm.Controls[0].Visible
                        || Application.OpenForms.OfType<MsgBox>().Any(b => b.Visible))
                    {
                        return;
                    }
                    // Listed before its action runs, so a later tick never drives it again, even
                    // when the action throws.
                    oDriven.Add(oForm);
                    try
                    {
                        // With nBefore 0, the first form makes the count 1 and runs aDrives[0],
                        // and the second runs aDrives[1]; forms beyond the actions given, or every
                        // form when none are given, are just closed.
                        if (oDriven.Count - nBefore <= aDrives.Length) aDrives[oDriven.Count - nBefore - 1](oForm);
                    }
                    catch (Exception x)
                    {
                        // Only the first failure is kept and thrown after the call returns, so the
                        // dialog still closes and the timers and memory are released first.
                        oErr = oErr ?? x;
                    }
                    // An action that pressed Accept has usually closed the form already.
                    if (!oForm.IsDisposed)
                    {
                        oForm.Close();
                    }
                };
                oBoxes.Start();
                oDrive.Start();
                // The result is what the tests assert: 10102 after Accept, and 10104 when Bridges
                // refuses.
                int nResult = VDLG.VDLGShowDialog(null, nDialog, 0, 0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false);
                oBoxes.Dispose();
                oDrive.Dispose();
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUser);
                // The drive's failure is wrapped with a prefix and kept as the inner exception.
                if (oErr != null) throw new Exception("drive: " + oErr.Message, oErr);
                return nResult;
            });
        }

        static void Press(Control oParent, string sButton)
        {
            Control oButton = Ui.Find<Control>(oParent, sButton);
            Assert.True(oButton != null, sButton + " not found");
            // The pointer goes there first: the buttons check where the mouse is.
            Cursor.Position = oButton.PointToScreen(new System.Drawing.Point(5, 5));
            Ui.Click(oButton, 5, 5);
            // Lets the click's effects, such as a page change or a message box, run before the
            // action goes on.
            Ui.DoEvents();
        }

        /// <summary>
        /// The named VstTextBoxV01 hosts a plain TextBox; the first one found is focused and then
        /// given the text.
        /// </summary>
        static void Type(Control oParent, string sName, string sText)
        {
            TextBox oBox = Ui.Find<VstTextBoxV01>(oParent, sName).Controls.OfType<TextBox>().First();
            oBox.Focus();
            oBox.Text = sText;
        }

        /// <summary>
        /// Home goes to the first item, then one Down per step, so nIndex 3 lands on the fourth
        /// item; in the auto-reset test that pick is expected to read back as 48 hours.
        /// </summary>
        static void Pick(Control oParent, string sName, int nIndex)
        {
            DorrezoComboBoxV03 oCombo = Ui.Find<DorrezoComboBoxV03>(oParent, sName);
            Ui.Key(oCombo, Keys.Home);
            for (int i = 0; i < nIndex; i++) Ui.Key(oCombo, Keys.Down);
        }

        /// <summary>
        /// The custom check and radio controls are clicked on their glyph picture, with the pointer
        /// moved there first, as in Press.
        /// </summary>
        static void Tick(Control oCheck)
        {
            Control oGlyph = Ui.Find<Control>(oCheck, "pictureBox1");
            Cursor.Position = oGlyph.PointToScreen(new System.Drawing.Point(3, 3));
            Ui.Click(oGlyph, 3, 3);
            Ui.DoEvents();
        }

        /// <summary>
        /// Depth-first: c itself if it is a T, otherwise the first match found among its children
        /// in order, or null when there is none.
        /// </summary>
        static T Inner<T>(Control c) where T : Control
        {
            return c as T ?? c.Controls.Cast<Control>().Select(Inner<T>).FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Only the form's direct children are searched, and First throws when there is no page of
        /// that type.
        /// </summary>
        static T Page<T>(Form oForm) where T : Control => oForm.Controls.OfType<T>().First();

        [Fact]
        public void General_NameAndAddressTyped_AreThereOnReopening()
        {
            List<string> oMessages = new List<string>();
            Assert.Equal(10102, Show(1, oMessages, f =>
            {
                DialogInterface.GeneralDlg oPage = Page<DialogInterface.GeneralDlg>(f);
                Type(oPage, "tbCameraName", "Lobby");
                Type(Ui.Find<Control>(oPage, "commSettingsSelector1"), "tbAddress", "cam1.local");
                Press(oPage, "BtnAccept");
            }));
            string sName = null, sAddress = null;
            // The second opening only reads the values back; its result is not checked.
            Show(1, oMessages, f =>
            {
                DialogInterface.GeneralDlg oPage = Page<DialogInterface.GeneralDlg>(f);
                sName = oPage.CameraName;
                sAddress = oPage.NetworkAddress;
            });
            // Neither opening may have shown a message box.
            Assert.Empty(oMessages);
            Assert.Equal(("Lobby", "cam1.local"), (sName, sAddress));
        }

        /// <summary>
        /// The dome's protocol offers absolute and relative PTZ and a camera reset: Relative and a
        /// reset every 48 hours are chosen, saved and shown again.
        /// </summary>
        [Fact]
        public void General_PtzModeAndAutoReset_SavedAndReadBack()
        {
            List<string> oMessages = new List<string>();
            string[] sModes = null;
            Assert.Equal(10102, Show(1, oMessages, f =>
            {
                DialogInterface.GeneralDlg oPage = Page<DialogInterface.GeneralDlg>(f);
                Control oPtz = Ui.Find<Control>(oPage, "camSettingsProtocolSelectorPtz");
                DorrezoComboBoxV03 oModes = Ui.Find<DorrezoComboBoxV03>(Ui.Find<Control>(oPtz, "comboPtzMode"), "combo1");
                // The offered modes are collected before the pick changes the selection.
                sModes = Enumerable.Range(0, oModes.GetCount()).Select(i => oModes.GetString(i)).ToArray();
                Pick(Ui.Find<Control>(oPtz, "comboPtzMode"), "combo1", 1);
                Tick(Ui.Find<Control>(oPage, "CheckBoxAutoReset"));
                // The "at every" choice reads back as auto-reset mode 1.
                Tick(Ui.Find<Control>(oPage, "radioAtEvery"));
                Pick(oPage, "comboTimeAutoReset", 3);
                Press(oPage, "BtnAccept");
            }));
            Assert.Equal(new[] { "Absolute - Bidirectional", "Relative - Bidirectional" }, sModes);
            int nMode = -1, nResetMode = -1, nHours = -1;
            bool bReset = false;
            Show(1, oMessages, f =>
            {
                DialogInterface.GeneralDlg oPage = Page<DialogInterface.GeneralDlg>(f);
                (nMode, bReset, nResetMode, nHours) = (oPage.GetPtzModeEx(), oPage.GetAutoResetCheck(), oPage.GetAutoResetMode(), oPage.GetAutoResetEveryHour());
            });
            Assert.Empty(oMessages);
            Assert.Equal((0, true, 1, 48), (nMode, bReset, nResetMode, nHours));
        }

        [Fact]
        public void General_AdjustButtonOpensTheVideoAdjustments()
        {
            List<string> oMessages = new List<string>();
            Show(1, oMessages, f =>
            {
                DialogInterface.GeneralDlg oPage = Page<DialogInterface.GeneralDlg>(f);
                Control oPtz = Ui.Find<Control>(oPage, "camSettingsProtocolSelectorPtz");
                // The connection type and video source are picked first; the assert below expects
                // the adjustment form and no message box.
                Pick(oPtz, "comboConnectionType", 1);
                Control oBoard = Ui.Find<Control>(oPage, "videoSourceSelectorAnalog1");
                Pick(oBoard, "comboVideoSource", 2);
                Press(oBoard, "BtnAdjust");
            });
            Assert.Equal(new[] { "VideoAdjustForm" }, oMessages);
        }

        [DllImport("libstandin.so")] static extern int VSCCreate();
        [DllImport("libstandin.so")] static extern void VSCSetConnectionInfo(int h, int nType, string sAddress, int nPort, string sUser, string sPassword, byte b1, byte b2);
        [DllImport("libstandin.so")] static extern int VSCOpen(int h);
        [DllImport("libstandin.so")] static extern int VSCGetCamera(int h, int nCamNo, System.Text.StringBuilder oName, int nDim, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
        [DllImport("libstandin.so")] static extern int VSCDelete(int h);

        /// <summary>
        /// On a fresh server General renames camera 1: Bridges still finds the server's 4 cameras in
        /// the configuration, and the camera list a live client reads shows the new name.
        /// </summary>
        [Fact]
        public void General_CameraRenamed_ConfigurationKeepsTheCamerasAndTheLiveListShowsIt()
        {
            foreach (string sName in s_sStateFiles) File.Delete(Path.Combine(Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR"), sName));
            List<string> oMessages = new List<string>();
            Assert.Equal(10102, Show(1, oMessages, f =>
            {
                // Controls[0] of the form is the hosted page.
                Type(f.Controls[0], "tbCameraName", "Gate Cam");
                Press(f.Controls[0], "BtnAccept");
            }));
            int nCamCount = 0, h = VSCCreate();
            // Bridges (id 7) is opened only to read its camera count from the field; 4 is
            // expected.
            Show(7, oMessages, f => nCamCount = Ui.Field<int>(f, "m_nCamCount"));
            VSCSetConnectionInfo(h, 0, "localhost", ConfigFormTests.PORT, "admin", "admin", 0, 0);
            System.Text.StringBuilder oName = new System.Text.StringBuilder(256);
            // VSCOpen is asserted to return 0, and only after that is the camera read.
            Assert.Equal(0, VSCOpen(h));
            // Camera number 0 is the first camera; its name is written into oName, which has room
            // for 256 characters.
            VSCGetCamera(h, 0, oName, 256, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            // The handle is released before the asserts, so a failed assert does not leave it
            // open.
            VSCDelete(h);
            Assert.Empty(oMessages);
            Assert.Equal((4, "Gate Cam"), (nCamCount, oName.ToString()));
        }

        /// <summary>
        /// Three points placed in the fixed picture: fewer keep the test off, three on one line are
        /// invalid; the points and the enabled bridge come back.
        /// </summary>
        [Fact]
        public void Bridges_ThreePointsNeeded_SavedAndReadBack()
        {
            List<string> oMessages = new List<string>();
            Assert.Equal(10102, Show(7, oMessages, f =>
            {
                DialogInterface.BridgeDlg oPage = Page<DialogInterface.BridgeDlg>(f);
                // The clicks go to the video window inside BigWndFixed, where the points are
                // placed.
                Control oFixed = Inner<VideoWnd>(Ui.Find<Control>(oPage, "BigWndFixed"));
                Control oList = Ui.Find<Control>(oPage, "List1");
                Tick(Ui.Find<Control>(oPage, "CheckEnableBridge"));
                // Two points, at (10,10) and (60,10): too few, so the minimum label shows and test
                // mode stays disabled.
                foreach (int x in new[] { 10, 60 })
                {
                    Ui.Click(oFixed, x, 10);
                    Press(oList, "BtnAdd");
                }
                Assert.True(Ui.Find<Control>(oPage, "lb3PointsMinimum").Visible);
                Assert.False(Ui.Find<Control>(oPage, "BtnTestMode").Enabled);
                // (110,10) is on the same line y = 10 as the other two, so the three points are
                // marked invalid.
                Ui.Click(oFixed, 110, 10);
                Press(oList, "BtnAdd");
                Assert.True(Ui.Find<Control>(oPage, "lbStateInvalidPoints").Visible);
                // The third point moved off the line: a triangle, and the test is offered.
                Ui.Click(oFixed, 40, 80);
                Assert.False(Ui.Find<Control>(oPage, "lbStateInvalidPoints").Visible);
                Assert.True(Ui.Find<Control>(oPage, "BtnTestMode").Enabled);
                Press(oPage, "BtnAccept");
            }));
            int nPoints = 0;
            bool bEnabled = false;
            Show(7, oMessages, f =>
            {
                DialogInterface.BridgeDlg oPage = Page<DialogInterface.BridgeDlg>(f);
                // Each saved point is a line of the list, so three lines mean three points.
                nPoints = Ui.Find<ConfigurableList>(oPage, "List1").GetLineCount();
                bEnabled = oPage.GetCheckEnableBridge();
            });
            Assert.Empty(oMessages);
            Assert.Equal((3, true), (nPoints, bEnabled));
        }

        [Fact]
        public void Wizard_NoCameraOrTooManyRefused()
        {
            List<string> oMessages = new List<string>();
            Show(0, oMessages, f =>
            {
                // First 0 + 0 cameras, then 20 + 13 = 33; the page stays up after each refusal,
                // and each refusal shows one message box, hence the count of 2.
                DialogInterface.WizardPanelCamCount oPage = Ui.Find<DialogInterface.WizardPanelCamCount>(f, "wizardPanelCamCount1");
                oPage.PtzCount = 0;
                oPage.FixedCount = 0;
                Press(f, "BtnNext");
                oPage.PtzCount = 20;
                oPage.FixedCount = 13;
                Press(f, "BtnNext");
                Assert.True(oPage.Visible);
            });
            Assert.Equal(2, oMessages.Count);
        }

        /// <summary>
        /// One PTZ camera named Gate with its home position, recording on events: saved, shown again
        /// by the wizard; with no fixed camera the Bridges dialog refuses (10104). The wizard then
        /// restores 2 + 2 cameras.
        /// </summary>
        [Fact]
        public void Wizard_AnswersSavedAndReadBack_BridgesNeedAFixedCamera()
        {
            List<string> oMessages = new List<string>();
            // Walks the wizard's pages in order: camera counts, camera name, home position, then
            // recording, where nMode 2 ticks "on event" and any other value ticks "continuous".
            Action<Form, int, int, string, int> aRun = (f, nPtz, nFixed, sName, nMode) =>
            {
                DialogInterface.WizardPanelCamCount oCount = Ui.Find<DialogInterface.WizardPanelCamCount>(f, "wizardPanelCamCount1");
                oCount.PtzCount = nPtz;
                oCount.FixedCount = nFixed;
                Press(f, "BtnNext");
                Type(Ui.Find<Control>(f, "wizardPanelCamera1"), "tbCameraName", sName);
                Press(f, "BtnNext");
                Type(Ui.Find<Control>(f, "wizardPanelHomePos1"), "tbHomeName", sName + " home");
                Press(f, "BtnNext");
                Tick(Ui.Find<Control>(f, nMode == 2 ? "rbOptionOnEvent" : "rbOptionContinuous"));
                Press(f, "BtnNext");
            };
            Assert.Equal(10102, Show(0, oMessages, f => aRun(f, 1, 0, "Gate", 2)));
            // With no action given, Bridges refuses on its own; its box is the last one recorded
            // and is split on the "|" that the box timer puts between title and description.
            Assert.Equal(10104, Show(7, oMessages));
            Assert.Equal("Cannot Configure Bridges", oMessages.Last().Split('|')[0]);
            int nPtzRead = -1, nFixedRead = -1, nModeRead = -1;
            string sNameRead = null, sHomeRead = null;
            // Each BtnNext press shows the next page, whose values are read before moving on.
            Show(0, oMessages, f =>
            {
                DialogInterface.WizardPanelCamCount oCount = Ui.Find<DialogInterface.WizardPanelCamCount>(f, "wizardPanelCamCount1");
                (nPtzRead, nFixedRead) = (oCount.PtzCount, oCount.FixedCount);
                nModeRead = Ui.Find<DialogInterface.WizardPanelRecord>(f, "wizardPanelRecord1").GetEnableMode();
                Press(f, "BtnNext");
                sNameRead = Ui.Find<DialogInterface.WizardPanelCamera>(f, "wizardPanelCamera1").CameraName;
                Press(f, "BtnNext");
                sHomeRead = Ui.Find<DialogInterface.WizardPanelHomePos>(f, "wizardPanelHomePos1").HomePosition;
            });
            Assert.Equal((1, 0, 2, "Gate", "Gate home"), (nPtzRead, nFixedRead, nModeRead, sNameRead, sHomeRead));
            // Rewrites a 2 + 2 camera configuration with continuous recording, on top of the file
            // restore done by Dispose.
            Assert.Equal(10102, Show(0, oMessages, f => aRun(f, 2, 2, "Camera 1", 1)));
        }

        [Fact]
        public void SystemWizardButton_OpensTheWizard()
        {
            List<string> oMessages = new List<string>();
            bool bWizard = false;
            // The first action presses BtnWizard on the System page (id 9); the wizard that comes
            // up is found as the next configuration form and handed to the second action, which
            // records its type.
            Show(9, oMessages, f => Press(f.Controls[0], "BtnWizard"), f => bWizard = f is WizardForm);
            Assert.True(bWizard);
        }
    }
}
