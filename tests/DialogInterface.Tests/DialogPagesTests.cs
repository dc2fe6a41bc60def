// The DialogInterface pages, each on a shown form, driven through their own buttons, lists and
// boxes as a user would; the host side (values pushed in, events listened to) is the test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// Helpers that drive the DialogInterface controls the way a user would, each asserting that
    /// the named control exists before touching it, so a wrong name fails with that name rather
    /// than with a null reference.
    /// </summary>
    public static class Dlg
    {
        /// <summary>Clicks the named VstButtonV03 (or any control) found under the parent.</summary>
        public static void Click(Control oParent, string sName)
        {
            Control c = Ui.Find<Control>(oParent, sName);
            Assert.True(c != null, sName + " not found");
            // The pointer goes there first: some controls check where the mouse is.
            Cursor.Position = c.PointToScreen(new System.Drawing.Point(5, 5));
            // The click lands on the same point (5, 5) the pointer was just moved to, so controls
            // that read the mouse position and those that read the click agree.
            Ui.Click(c, 5, 5);
            // Pumping messages here lets the click handlers, and anything they post, run before
            // the caller's next step or assert.
            Ui.DoEvents();
        }

        /// <summary>Types into the box of the named VstTextBoxV01, as the keyboard leaves it.</summary>
        public static void Type(Control oParent, string sName, string sText)
        {
            VstTextBoxV01 tb = Ui.Find<VstTextBoxV01>(oParent, sName);
            Assert.True(tb != null, sName + " not found");
            // The VstTextBoxV01 wraps an inner TextBox, and First throws if it holds none; its
            // Text is set directly, so no key events are sent, but the box is given focus first as
            // typing would give it.
            TextBox oBox = tb.Controls.OfType<TextBox>().First();
            oBox.Focus();
            oBox.Text = sText;
        }

        /// <summary>Picks item nIndex of the named list with the keyboard (Home, then Down).</summary>
        public static void Pick(Control oParent, string sName, int nIndex)
        {
            DorrezoComboBoxV03 oCombo = Ui.Find<DorrezoComboBoxV03>(oParent, sName);
            Assert.True(oCombo != null, sName + " not found");
            // Counting starts from Home, so nIndex is an offset from the top of the list: for
            // example, 8 gives Home and then eight Down presses, and 0 gives Home alone.
            Ui.Key(oCombo, Keys.Home);
            for (int i = 0; i < nIndex; i++) Ui.Key(oCombo, Keys.Down);
        }

        /// <summary>
        /// Runs the action and answers every message box it shows with the given button; returns the
        /// descriptions of the boxes, in order.
        /// </summary>
        public static List<string> Answering(Action a, string sButton = "btnOk")
        {
            List<string> oTexts = new List<string>();
            // This is a Windows Forms timer, so it ticks on the UI thread, including while a modal
            // message box runs its own message loop inside the action.
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                // Only a visible box is taken, and each tick answers at most one box, so boxes
                // shown one after another are recorded in the order they appeared.
                MsgBox oBox = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(f => f.Visible);
                if (oBox == null) return;
                oTexts.Add(Ui.Find<Label>(oBox, "labelDescription").Text);
                // If the box has no button of the requested name, btnOk is pressed instead, so a
                // box with only OK still closes when btnNo or btnYes was asked for.
                Ui.Click(Ui.Find<Control>(oBox, sButton) ?? Ui.Find<Control>(oBox, "btnOk"), 5, 5);
            };
            t.Start();
            // Stopping and disposing the timer in finally, even when the action throws, keeps it
            // from answering boxes that later steps of the test expect to see.
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            // The list is empty when the action showed no box at all, which the tests use to prove
            // an action passed without a complaint.
            return oTexts;
        }

        /// <summary>
        /// Runs the action; when it opens a form of type T, the user's part is played on it once.
        /// </summary>
        public static void Handling<T>(Action a, Action<T> oUser) where T : Form
        {
            // bDone is set before the user's part runs, so a tick that fires inside that part (for
            // example during the form's own modal loop) neither replays it nor acts on the form a
            // second time.
            bool bDone = false;
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                T oForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (oForm == null || bDone) return;
                bDone = true;
                oUser(oForm);
            };
            t.Start();
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            // This fails the test when the action returned without the form ever being visible on
            // a tick.
            Assert.True(bDone, typeof(T).Name + " was not shown");
        }

        public static string TempDir()
        {
            // The GUID in "N" format is 32 hex digits without dashes, so each call makes a new,
            // empty directory; nothing here deletes it.
            string s = Path.Combine(Path.GetTempPath(), "di-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(s);
            return s;
        }
    }

    public class PasswordDlgTests
    {
        [Fact]
        public void WrongOldPasswordAndMismatchAreRefused_ThenTheNewOneIsReturned()
        {
            Ui.Run(() =>
            {
                PasswordDlg oDlg = new PasswordDlg();
                Form f = Ui.Show(oDlg, 700, 400);
                oDlg.SetOldPassword("admin");
                int nAccepted = 0;
                // Counting the ButtonAccept events shows that a refused attempt never reaches the
                // host.
                oDlg.ButtonAccept += (s, e) => nAccepted++;

                Dlg.Type(oDlg, "tbOldPassword", "wrong");
                Dlg.Type(oDlg, "tbNewPassword", "s3cret");
                Dlg.Type(oDlg, "tbConfirmPassword", "s3cret");
                List<string> oBoxes = Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept"));
                Assert.Equal(new[] { "The old password is not exact." }, oBoxes);

                Dlg.Type(oDlg, "tbOldPassword", "admin");
                // The old password is right now, but the confirmation differs from the new one
                // only in the case of its last letter, and that alone is refused as a mismatch.
                Dlg.Type(oDlg, "tbConfirmPassword", "s3creT");
                oBoxes = Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept"));
                Assert.Equal(new[] { "The 2 passwords are not the same." }, oBoxes);
                Assert.Equal(0, nAccepted);

                Dlg.Type(oDlg, "tbConfirmPassword", "s3cret");
                oBoxes = Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept"));
                // With all three boxes consistent, no message appears, the event is raised exactly
                // once, and the typed new password is what GetNewPassword returns.
                Assert.Empty(oBoxes);
                Assert.Equal(1, nAccepted);
                Assert.Equal("s3cret", oDlg.GetNewPassword());
                f.Close();
            });
        }

        [Fact]
        public void CaptionsFileChangesTextsAndMessages_WithoutOneTheDefaultsStay()
        {
            string sDir = Dlg.TempDir();
            Directory.CreateDirectory(Path.Combine(sDir, "Captions"));
            // The captions file is written as UTF-16 little-endian with a byte order mark, in
            // LABELS, BUTTONS and MESSAGES sections, and its first line is a ';' comment.
            File.WriteAllText(Path.Combine(sDir, "Captions", "Password.ini"),
                "; captions\r\n[LABELS]\r\nLB_OLD_PASSWORD = Ancien mot de passe :\r\n[BUTTONS]\r\nBTN_ACCEPT=Valider\r\n" +
                "[MESSAGES]\r\nMSG_PASSWORD_EMPTY2=Le mot de passe est vide.\r\n", new System.Text.UnicodeEncoding(false, true));
            Ui.Run(() =>
            {
                PasswordDlg oDlg = new PasswordDlg();
                Form f = Ui.Show(oDlg, 700, 400);
                // The directory is passed here with a trailing backslash and below without one; a
                // file that does not exist leaves the built-in caption "Accept" in place.
                oDlg.LoadOemSkin(sDir + "\\", "Missing.ini");
                Assert.Equal("Accept", Ui.Find<VstButtonV03>(oDlg, "BtnAccept").Text);

                oDlg.LoadOemSkin(sDir, "Password.ini");
                Assert.Equal("Ancien mot de passe :", Ui.Find<VstLabelV02>(oDlg, "lbOldPassword").Text);
                Assert.Equal("Valider", Ui.Find<VstButtonV03>(oDlg, "BtnAccept").Text);
                // lbNewPassword has no entry in the file, so it keeps its default text while the
                // other captions change.
                Assert.Equal("New Password:", Ui.Find<VstLabelV02>(oDlg, "lbNewPassword").Text);
                // All three boxes are empty at this point, so Accept shows the empty-password
                // message, taken from the file's MESSAGES section.
                List<string> oBoxes = Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept"));
                Assert.Equal(new[] { "Le mot de passe est vide." }, oBoxes);
                f.Close();
            });
        }
    }

    public class CameraDlgTests
    {
        [Fact]
        public void PtzPanelRaisesTheMenuKeysAndTheWatchdogTestAsksFirst()
        {
            Ui.Run(() =>
            {
                CameraDlg oDlg = new CameraDlg();
                Form f = Ui.Show(oDlg, 930, 624);
                List<string> oEvents = new List<string>();
                oDlg.ButtonShow += (s, e) => oEvents.Add("Show");
                oDlg.ButtonUp += (s, e) => oEvents.Add("Up");
                oDlg.ButtonIrisOpen += (s, e) => oEvents.Add("IrisOpen");
                oDlg.ButtonReset += (s, e) => oEvents.Add("Reset");
                oDlg.ButtonTestWatchdog += (s, e) => oEvents.Add("Watchdog");
                oDlg.ButtonCamera += (s, e) => oEvents.Add("Camera" + e.nParam1);

                CameraPanel oPanel = Ui.Find<CameraPanel>(oDlg, "panel1");
                // Before menu mode the positioning control is shown; entering menu mode hides it.
                Assert.True(Ui.Find<PtzControl>(oPanel, "ptzControl1").Visible);
                Dlg.Click(oPanel, "BtnMenu");
                Assert.True(oPanel.GetMenuMode());
                Assert.False(Ui.Find<PtzControl>(oPanel, "ptzControl1").Visible);
                Dlg.Click(oPanel, "BtnShow");
                Dlg.Click(oPanel, "BtnUp");
                Dlg.Click(oPanel, "BtnIrisOpen");
                Dlg.Click(oPanel, "BtnReset");
                // After the menu keys, BtnBullseye leaves menu mode; the event list checked at the
                // end holds no Camera entry, so none of these clicks raised ButtonCamera.
                Dlg.Click(oPanel, "BtnBullseye");
                Assert.False(oPanel.GetMenuMode());

                // A fixed camera has no positioning: the panel keeps the menu keys only.
                oDlg.SetAsFixedCamera(true);
                Assert.True(oPanel.GetMenuMode());
                Assert.False(Ui.Find<VstButtonV03>(oPanel, "BtnPtz").Visible);

                oDlg.SetZoomLevel(30);
                Assert.Equal(30, oDlg.GetZoomLevel());

                // The System page: the watchdog test runs only once confirmed.
                ConfigCameraSelector oSel = Ui.Find<ConfigCameraSelector>(oDlg, "configCameraSelector1");
                Dlg.Click(oSel, "btnSystem");
                Assert.True(Ui.Find<Panel>(oDlg, "panelSystem").Visible);
                // Answering No shows a single confirmation box, leaves the button enabled and
                // raises no Watchdog event; answering Yes raises the event and disables the
                // button.
                List<string> oBoxes = Dlg.Answering(() => Dlg.Click(oDlg, "BtnTestWatchdog"), "btnNo");
                Assert.Single(oBoxes);
                Assert.True(Ui.Find<VstButtonV03>(oDlg, "BtnTestWatchdog").Enabled);
                Dlg.Answering(() => Dlg.Click(oDlg, "BtnTestWatchdog"), "btnYes");
                Assert.False(Ui.Find<VstButtonV03>(oDlg, "BtnTestWatchdog").Enabled);

                // Watchdog is the only entry after the menu keys, and it comes from the Yes answer
                // alone.
                Assert.Equal(new[] { "Show", "Up", "IrisOpen", "Reset", "Watchdog" }, oEvents);
                f.Close();
            });
        }
    }

    public class ZoneDlgTests
    {
        [Fact]
        public void EachZoneTypeShowsItsPanelAndRaisesItsEvents()
        {
            Ui.Run(() =>
            {
                ZoneDlg oDlg = new ZoneDlg();
                Form f = Ui.Show(oDlg, 1000, 700);
                List<string> oEvents = new List<string>();
                // The host answers a zone type button by setting the type, as ZoneForm does.
                oDlg.ButtonZoneType += (s, e) => { oEvents.Add("Type" + e.nParam1); oDlg.SetZoneType((int)e.nParam1); };
                oDlg.ButtonEdit += (s, e) => oEvents.Add("Edit");
                oDlg.ButtonDraw += (s, e) => oEvents.Add("Draw");
                oDlg.ZoneAdded += (s, e) => oEvents.Add("Added" + e.nParam1);
                oDlg.MotionLevelsChanged += (s, e) => oEvents.Add("Levels" + e.nParam1 + "/" + e.nParam2);
                oDlg.DimensionZoneModeChanged += (s, e) => oEvents.Add("Manual" + e.nParam1);
                oDlg.ButtonObjectMove += (s, e) => oEvents.Add("Move" + e.nParam1 + "/" + e.nParam2);
                oDlg.PatternChanged += (s, e) => oEvents.Add("Pattern" + e.nParam1 + "/" + e.nParam2);

                // Masking is the type shown first, so its pushed button does not raise again.
                string[] sPanels = { "panelMask1", "panelDetection1", "panelTransition1", "panelDimension1", "panelMotion1", "panelAll1" };
                string[] sButtons = { "BtnMask", "BtnDetection", "BtnTransition", "BtnDimension", "BtnMotion", "BtnAll" };
                // The loop starts at 1 because Masking is already shown. For i = 3 it clicks
                // BtnDimension, expects type 3, and requires panelDimension1 to be the only
                // visible panel.
                for (int i = 1; i < sButtons.Length; i++)
                {
                    Dlg.Click(oDlg, sButtons[i]);
                    Assert.Equal(i, oDlg.GetZoneType());
                    foreach (string sPanel in sPanels)
                        Assert.Equal(sPanel == sPanels[i], Ui.Find<Control>(oDlg, sPanel).Visible);
                }

                // Masking: edit mode, then draw.
                Dlg.Click(oDlg, "BtnMask");
                Control oMask = Ui.Find<Control>(oDlg, "panelMask1");
                Dlg.Click(oMask, "BtnEdit");
                Dlg.Click(oMask, "BtnDraw");
                Assert.True(oDlg.GetEditingMode(), "editing");

                // Motion: the editing mode carries over; the sliders report both levels.
                Dlg.Click(oDlg, "BtnMotion");
                Control oMotion = Ui.Find<Control>(oDlg, "panelMotion1");
                Assert.True(Ui.Find<Panel>(oMotion, "panelEdit").Visible, "motion edit panel");
                // The second level is given as 140 but reads back as 100, so it is held to 100
                // while the sensitivity of 20 is kept as given.
                oDlg.SetMotionDetectionLevels(20, 140);
                int nSens = 0, nLevel = 0;
                oDlg.GetMotionDetectionLevels(ref nSens, ref nLevel);
                Assert.Equal(20, nSens);
                Assert.Equal(100, nLevel);
                VstSliderV01 oSlider = Ui.Find<VstSliderV01>(oMotion, "sliderSensibility");
                // A click near the right end of the sensitivity slider must raise
                // MotionLevelsChanged, with the second level still at 100 (checked below).
                Ui.Click(oSlider, oSlider.Width - 2, oSlider.Height / 2);

                // Dimension: manual zones, one added; the object moves in automatic mode.
                Dlg.Click(oDlg, "BtnDimension");
                Control oDim = Ui.Find<Control>(oDlg, "panelDimension1");
                // In automatic mode the object move raises ButtonObjectMove, which is recorded as
                // "Move0/1".
                Dlg.Click(oDim, "BtnObjectRight");
                Dlg.Click(oDim, "checkManualZones");
                Assert.True(oDlg.GetDimensionZonesMode(), "manual");
                // Ticking checkManualZones raises "Manual1", and with manual zones on, AddZone
                // reports success.
                Assert.True(oDlg.AddZone(), "add zone");

                // All: one pattern list per zone type.
                Dlg.Click(oDlg, "BtnAll");
                oDlg.ClearPatternList(BriveVan.ZoneTypes.Motion);
                oDlg.AddPattern("Day", BriveVan.ZoneTypes.Motion);
                oDlg.AddPattern("Night", BriveVan.ZoneTypes.Motion);
                // After the list is cleared and two patterns are added, index 1 is "Night"; this
                // raises PatternChanged as "Pattern1/4", with 4 being the Motion zone type.
                Dlg.Pick(Ui.Find<Control>(oDlg, "panelAll1"), "comboMotion", 1);
                Assert.Equal(1, oDlg.GetPattern(BriveVan.ZoneTypes.Motion));
                // No pattern was chosen for Dimension, so GetPattern returns -1 for it.
                Assert.Equal(-1, oDlg.GetPattern(BriveVan.ZoneTypes.Dimension));

                // The first nine events are five type changes from the loop, Type0 for BtnMask,
                // Edit, Draw, and Type4 for BtnMotion; the events raised after these are checked
                // only for presence.
                Assert.Equal(new[] { "Type1", "Type2", "Type3", "Type4", "Type5", "Type0", "Edit", "Draw", "Type4" }, oEvents.Take(9));
                Assert.Contains(oEvents, s => s.StartsWith("Levels") && s.EndsWith("/100"));
                Assert.Contains("Move0/1", oEvents);
                Assert.Contains("Manual1", oEvents);
                Assert.Contains("Pattern1/4", oEvents);
                f.Close();
            });
        }
    }

    public class SettingsFormsTests
    {
        [Fact]
        public void NetworkSettingsForm_RefusesAnInvalidAddress_ThenAccepts()
        {
            Ui.Run(() =>
            {
                NetworkSettingsForm oForm = new NetworkSettingsForm(true);
                oForm.DHCP = false;
                // The last octet, 300, is above 255, so the address is refused when Accept is
                // clicked.
                oForm.IpAddress = "192.168.1.300";
                oForm.SubnetMask = "255.255.255.0";
                oForm.DefaultGateway = "192.168.1.1";
                oForm.Show();
                Ui.DoEvents();

                List<string> oBoxes = Dlg.Answering(() => Dlg.Click(oForm, "BtnAccept"));
                Assert.Equal(new[] { "Your entered an invalid IP address." }, oBoxes);
                // After the refusal m_bAccepted stays false; once the address is corrected, the
                // same click shows no box and sets it.
                Assert.False(oForm.m_bAccepted);

                Dlg.Type(oForm, "tbIpAddress", "192.168.1.30");
                oBoxes = Dlg.Answering(() => Dlg.Click(oForm, "BtnAccept"));
                Assert.Empty(oBoxes);
                Assert.True(oForm.m_bAccepted);
                Assert.Equal("192.168.1.30", oForm.IpAddress);
            });
        }

        [Fact]
        public void ComPortSettings_AcceptedValuesComeBack_CancelKeepsThem()
        {
            Ui.Run(() =>
            {
                CommAnalogSelector oSel = new CommAnalogSelector();
                Form f = Ui.Show(oSel, 400, 60);
                int nChanged = 0;
                oSel.CommSettingsChanged += (s, e) => nChanged++;
                oSel.Port = 2;
                oSel.Parity = 1;

                Dlg.Handling<ComPortSettingsForm>(() => Dlg.Click(oSel, "BtnAdvanced"), oForm =>
                {
                    // The settings form opens with the selector's port and parity; DataBits is 3
                    // without having been set here.
                    Assert.Equal(2, oForm.Port);
                    Assert.Equal(1, oForm.Parity);
                    Assert.Equal(3, oForm.DataBits);
                    Dlg.Pick(oForm, "comboBaudRate", 8);
                    Dlg.Pick(oForm, "comboParity", 2);
                    Dlg.Pick(oForm, "comboFlowControl", 1);
                    Dlg.Click(oForm, "BtnAccept");
                });
                // Each value read back equals the index picked in its list (baud rate 8, parity 2,
                // flow control 1), and the port, which was not touched, stays 2.
                Assert.Equal(8, oSel.BaudRate);
                Assert.Equal(2, oSel.Parity);
                Assert.Equal(1, oSel.FlowControl);
                Assert.Equal(2, oSel.Port);
                // Accepting raised CommSettingsChanged once; the cancelled pass below leaves
                // StopBits at 0 and raises nothing more.
                Assert.Equal(1, nChanged);

                Dlg.Handling<ComPortSettingsForm>(() => Dlg.Click(oSel, "BtnAdvanced"), oForm =>
                {
                    Dlg.Pick(oForm, "comboStopBits", 2);
                    Dlg.Click(oForm, "BtnCancel");
                });
                Assert.Equal(0, oSel.StopBits);
                Assert.Equal(1, nChanged);
                f.Close();
            });
        }
    }
}
