// The server-wide ValroZo dialogs (Schedule, Recording, System, e-mail, licence), each opened as
// the Configurator opens it (VDLGShowDialog) against the stand-in server and driven as a user
// would: what is accepted is found in the server's state and again on a reopen; what the forms
// refuse is refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// Each test opens a dialog inside Ui.Run and plays the user's part from timer ticks (Handling,
    /// Answering). It then checks the server's files and, where there is one, a reopened form.
    /// </summary>
    public class ServerDialogsTests
    {
        /// <summary>
        /// RunClassConstructor runs the ConfigFormTests static constructor now, unless it has
        /// already run. STANDIN_SERVER_DIR is therefore set before any test here reaches the
        /// server, whichever class is used first.
        /// </summary>
        static ServerDialogsTests()
        {
            // The same fresh folder as ConfigFormTests: the stand-in reads it on its first call.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ConfigFormTests).TypeHandle);
        }

        /// <summary>
        /// Reads the folder from the environment on every call, so it is always the one set by the
        /// ConfigFormTests constructor.
        /// </summary>
        static string ServerFile(string sName) => Path.Combine(Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR"), sName);

        static string ServerValue(string sFile, string sKey)
        {
            string sLine = File.Exists(ServerFile(sFile)) ? File.ReadAllLines(ServerFile(sFile)).FirstOrDefault(l => l.StartsWith(sKey + "=")) : null;
            return sLine?.Substring(sKey.Length + 1);
        }

        /// <summary>
        /// A missing control fails with its name, not with a null reference further on.
        /// </summary>
        static void Click(Control oParent, string sName)
        {
            Control c = Ui.Find<Control>(oParent, sName);
            Assert.True(c != null, sName + " not found");
            // The real cursor is placed over the point the click goes to, so code that reads
            // Cursor.Position finds it on the control. DoEvents then lets the click's effects run
            // before the next step.
            Cursor.Position = c.PointToScreen(new System.Drawing.Point(5, 5));
            Ui.Click(c, 5, 5);
            Ui.DoEvents();
        }

        static void ClickRadio(Control oParent, string sName)
        {
            // The click goes to the radio's inner VstCheckBoxV01 at (3, 3), not to the radio
            // control itself.
            VstRadioButtonV01 oRadio = Ui.Find<VstRadioButtonV01>(oParent, sName);
            Assert.True(oRadio != null, sName + " not found");
            Control oCheck = oRadio.Controls.OfType<VstCheckBoxV01>().First();
            Cursor.Position = oCheck.PointToScreen(new System.Drawing.Point(3, 3));
            Ui.Click(oCheck, 3, 3);
            Ui.DoEvents();
        }

        static void Type(Control oParent, string sName, string sText)
        {
            VstTextBoxV01 tb = Ui.Find<VstTextBoxV01>(oParent, sName);
            Assert.True(tb != null, sName + " not found");
            // The text is set on the inner TextBox directly, with no keystrokes, after the box has
            // been given focus.
            TextBox oBox = tb.Controls.OfType<TextBox>().First();
            oBox.Focus();
            oBox.Text = sText;
        }

        /// <summary>
        /// Home, then nIndex presses of Down, makes nIndex the 0-based item index. Pick(..., 4)
        /// lands on the fifth item, which the recording test reads back as 5.
        /// </summary>
        static void Pick(Control oParent, string sName, int nIndex)
        {
            DorrezoComboBoxV03 oCombo = Ui.Find<DorrezoComboBoxV03>(oParent, sName);
            Assert.True(oCombo != null, sName + " not found");
            Ui.Key(oCombo, Keys.Home);
            for (int i = 0; i < nIndex; i++) Ui.Key(oCombo, Keys.Down);
        }

        /// <summary>
        /// Runs the action answering each message box with the button; the boxes' texts, in order.
        /// </summary>
        static List<string> Answering(Action a, string sButton = "btnOk")
        {
            // The texts are kept in the order the boxes appeared, and the list is empty when no
            // box showed.
            List<string> oTexts = new List<string>();
            // Ticks every 20 ms inside any modal loop that a() enters. Each tick answers at most
            // one visible box, so a chain of boxes is answered one per tick.
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                MsgBox oBox = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(f => f.Visible);
                if (oBox == null) return;
                oTexts.Add(Ui.Find<Label>(oBox, "labelDescription").Text);
                // When the box has no button of the given name, btnOk is clicked instead, so a box
                // that only informs never stays open.
                Ui.Click(Ui.Find<Control>(oBox, sButton) ?? Ui.Find<Control>(oBox, "btnOk"), 5, 5);
            };
            t.Start();
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            return oTexts;
        }

        /// <summary>
        /// Runs the action; once a form named sName is shown (and, for a configuration form, its
        /// page), the user's part is played on it. After 30 s every form still open is closed, so
        /// no modal dialog outlives a failed test.
        /// </summary>
        static void Handling(string sName, Action a, Action<Form> oUser)
        {
            // The first tick that finds the form sets bDone before it calls oUser, so the user's
            // part runs only once.
            bool bDone = false;
            Exception oErr = null;
            DateTime oStart = DateTime.Now;
            // A timer of its own: the other one's tick is the user's part, which a box may block.
            Timer oWatchdog = new Timer { Interval = 1000 };
            oWatchdog.Tick += (s, e) =>
            {
                // After 30 s every modal form and box is closed. The ShowDialog calls inside a()
                // then return, and the test fails instead of hanging.
                if ((DateTime.Now - oStart).TotalSeconds > 30) CloseAll();
            };
            oWatchdog.Start();
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // A match must be visible, carry sName and have its first child visible. For a
                // configuration form that child is its page, so the user's part waits until the
                // page is shown.
                Form oForm = Application.OpenForms.OfType<Form>().FirstOrDefault(o => o.Visible && o.Name == sName && o.Controls.Count > 0 && o.Controls[0].Visible);
                if (oForm == null || bDone) return;
                bDone = true;
                try
                {
                    oUser(oForm);
                }
                catch (Exception ex)
                {
                    // The failure is reported once the dialogs it left open are closed.
                    oErr = oErr ?? ex;
                    // Closing everything unwinds the modal loops so that a() can return. Only the
                    // first exception is kept.
                    CloseAll();
                }
            };
            t.Start();
            try { a(); }
            finally { t.Stop(); t.Dispose(); oWatchdog.Stop(); oWatchdog.Dispose(); }
            // The failure is rethrown with the form's name after both timers are gone. A form that
            // never showed leaves bDone false and fails the assertion below.
            if (oErr != null) throw new Exception(sName + ": " + oErr.Message, oErr);
            Assert.True(bDone, sName + " was not shown");
        }

        static void CloseAll()
        {
            // The matching forms are copied into a list first, because closing a form removes it
            // from Application.OpenForms.
            foreach (Form o in Application.OpenForms.OfType<Form>().Where(o => o.Modal || o is MsgBox).ToList()) o.Close();
        }

        /// <summary>
        /// Opens dialog nDialogNo as the Configurator does (admin on this machine) and plays the
        /// user's part on it; the dialog's result.
        /// </summary>
        static unsafe int ShowDialog(int nDialogNo, string sFormName, Action<Form> oUser)
        {
            // The user name buffer is also passed as the password, so the connection is
            // admin/admin. nResult keeps -1 until VDLGShowDialog returns.
            return Ui.Run(() =>
            {
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                int nResult = -1;
                try
                {
                    Handling(sFormName, () => nResult = VDLG.VDLGShowDialog(null, nDialogNo, 0, 0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false), oUser);
                }
                finally
                {
                    Marshal.FreeHGlobal(pAddress);
                    Marshal.FreeHGlobal(pUser);
                }
                return nResult;
            });
        }

        /// <summary>
        /// Two profiles on each camera, as the profile dialog leaves them in the configuration
        /// (a 364-byte record whose name comes first), whatever other tests left there (the
        /// profile dialog saves one): the store keeps the last line of a key.
        /// </summary>
        static void SeedProfiles()
        {
            // Each record is the ASCII name at offset 0 with zeros after it, written as lower-case
            // hex with no separators. "Day" becomes 446179 followed by 722 zeros, 728 digits in
            // all.
            StringBuilder oLines = new StringBuilder();
            for (int nCamNo = 0; nCamNo < 4; nCamNo++)
            {
                // The key ending #n holds the count, 2, and the keys ending #.0 and #.1 hold the
                // records. Appending is enough, since the last line of a key wins.
                oLines.Append("Profile." + nCamNo + "#n=2\n");
                string[] sNames = { "Day", "Night" };
                for (int i = 0; i < 2; i++)
                {
                    byte[] oRecord = new byte[364];
                    Encoding.ASCII.GetBytes(sNames[i]).CopyTo(oRecord, 0);
                    oLines.Append("Profile." + nCamNo + "#." + i + "=" + BitConverter.ToString(oRecord).Replace("-", "").ToLowerInvariant() + "\n");
                }
            }
            File.AppendAllText(ServerFile("config.txt"), oLines.ToString());
        }

        [Fact]
        public void Schedule_PaintedHourAndSpecialDayAreSavedCopiedToTheOtherCamerasAndReadBack()
        {
            // A first open, cancelled, must return 0. The profiles are appended only after it, so
            // they follow anything that open left in config.txt.
            Assert.Equal(0, ShowDialog(8, "ScheduleForm", oForm => Click(oForm, "BtnCancel")));
            SeedProfiles();
            int nResult = ShowDialog(8, "ScheduleForm", oForm =>
            {
                // Index 1 is the seeded "Night" profile, which the special day reads back as
                // profile 1.
                Pick(oForm, "comboProfile", 1);
                Panel oGrid = Ui.Find<Panel>(oForm, "panelGrid");
                // The click lands at (107, 49): 2 steps of 26 past 50 across and 1 step of 24 past
                // 20 down, 5 pixels in. The reopen expects GetSchedule(2, 1) to be 1 and its
                // neighbour (3, 1) to stay 0.
                Ui.MouseDown(oGrid, 50 + 2 * 26 + 5, 20 + 1 * 24 + 5);
                Ui.MouseUp(oGrid, 50 + 2 * 26 + 5, 20 + 1 * 24 + 5);
                Ui.Find<DorrezoDateTimePickerV01>(oForm, "dateSpecialDay").Value = new DateTime(2027, 1, 1);
                Click(oForm, "BtnAddDay");
                Answering(() => Click(oForm, "BtnDuplicate"), "btnYes");
                Click(oForm, "BtnAccept");
            });
            // 10102 is the result every accepted dialog in these tests is expected to return.
            Assert.Equal(10102, nResult);
            Assert.Equal("1", ServerValue("config.txt", "Schedule2.0.2.1$"));
            Assert.Equal("1", ServerValue("config.txt", "Schedule2.3.2.1$"));
            Assert.Equal("1", ServerValue("config.txt", "SpecialDay.3#n"));
            ShowDialog(8, "ScheduleForm", oForm =>
            {
                DialogInterface.ScheduleDlg oDlg = (DialogInterface.ScheduleDlg)oForm.Controls[0];
                Assert.Equal(1, oDlg.GetSchedule(2, 1));
                Assert.Equal(0, oDlg.GetSchedule(3, 1));
                int nYear = 0, nMonth = 0, nDay = 0, nProfile = 0;
                // Special day 0 carries the date set in the picker and profile 1.
                Assert.True(oDlg.GetSpecialDay(0, ref nYear, ref nMonth, ref nDay, ref nProfile));
                Assert.Equal(new[] { 2027, 1, 1, 1 }, new[] { nYear, nMonth, nDay, nProfile });
                Click(oForm, "BtnCancel");
            });
        }

        [Fact]
        public void Recording_ModeAndFrameRatesAreSavedAndReadBack()
        {
            int nResult = ShowDialog(10, "RecordingForm", oForm =>
            {
                Assert.True(oForm.Controls[0].Visible);
                // The continuous option is read back as mode 1, and item 4 of the idle rate list
                // as 5.
                ClickRadio(oForm, "rbOptionContinuous");
                Pick(oForm, "ComboIdleFps", 4);
                Click(oForm, "BtnAccept");
            });
            Assert.Equal(10102, nResult);
            ShowDialog(10, "RecordingForm", oForm =>
            {
                DialogInterface.RecordingDlg oDlg = (DialogInterface.RecordingDlg)oForm.Controls[0];
                Assert.Equal(1, oDlg.GetEnableMode());
                Assert.Equal(5, oDlg.GetFpsOnIdle());
                // The resolution is only checked not to be negative.
                Assert.True(oDlg.GetResolution() >= 0);
                Click(oForm, "BtnCancel");
            });
        }

        /// <summary>
        /// The network form refuses an invalid address; the valid one, the alarm device and the
        /// typed location are saved, the address applied to the server.
        /// </summary>
        [Fact]
        public void System_InvalidAddressIsRefused_NetworkPortsAlarmDeviceAndLocationAreSavedAndReadBack()
        {
            List<string> oBoxes = new List<string>();
            int nResult = ShowDialog(9, "SystemForm", oForm =>
            {
                // 2.9.2 is the version that ConfigFormTests restores after changing it.
                Assert.Equal("2.9.2", Ui.Find<VstLabelV02>(oForm, "lbServerVersionValue").Text);
                Handling("NetworkSettingsForm", () => Click(oForm, "BtnNetwork"), oNet =>
                {
                    // The first address has an octet of 300, above 255. Accept shows one box, and
                    // the form stays open for the valid values typed next.
                    oBoxes = Answering(() =>
                    {
                        Type(oNet, "tbIpAddress", "192.168.1.300");
                        Click(oNet, "BtnAccept");
                    });
                    Type(oNet, "tbIpAddress", "127.0.0.2");
                    Type(oNet, "tbRtspPort", "8554");
                    Type(oNet, "tbHttpPort", "8080");
                    Click(oNet, "BtnAccept");
                });
                // Item 2 of the first device list is read back as AlarmDevice1 = 2.
                Handling("AlarmSettingsForm", () => Click(oForm, "BtnAlarmDevices"), oAlarm =>
                {
                    Pick(oAlarm, "comboDevice1", 2);
                    Click(oAlarm, "BtnAccept");
                });
                Handling("AdvancedForm", () => Click(oForm, "BtnAdvanced"), oAdvanced =>
                {
                    // Choosing coordinates makes the location manual, and GetLocation returns the
                    // typed strings with bManual true.
                    ClickRadio(oAdvanced, "radioCoordinates");
                    Type(oAdvanced, "tbLatitude", "46N49");
                    Type(oAdvanced, "tbLongitude", "071W13");
                    Click(oAdvanced, "BtnAccept");
                });
                Type(oForm, "tbBandwidth", "800");
                Click(oForm, "BtnAccept");
            });
            // oBoxes is filled inside the network form's handler, and exactly one box, the
            // refusal, is expected.
            Assert.Equal(new[] { "Your entered an invalid IP address." }, oBoxes);
            Assert.Equal(10102, nResult);
            // The accepted address and ports are checked in server.txt, not only in the
            // configuration.
            Assert.Equal("127.0.0.2", ServerValue("server.txt", "net.ip"));
            Assert.Equal(new[] { "8554", "8080" }, new[] { ServerValue("server.txt", "rtsp_port"), ServerValue("server.txt", "http_port") });
            ShowDialog(9, "SystemForm", oForm =>
            {
                DialogInterface.SystemDlg oDlg = (DialogInterface.SystemDlg)oForm.Controls[0];
                // Only the start of the label is checked.
                Assert.StartsWith("127.0.0.2", Ui.Find<VstLabelV02>(oForm, "lbNetworkValue").Text);
                Assert.Equal(new[] { 8554, 8080 }, new[] { oDlg.RtspPort, oDlg.HttpPort });
                Assert.Equal(2, oDlg.AlarmDevice1);
                Assert.Equal(800, oDlg.BandwidthValue);
                string sLatitude = "", sLongitude = "";
                bool bManual = false;
                oDlg.GetLocation(ref sLatitude, ref sLongitude, ref bManual);
                Assert.Equal(new[] { "46N49", "071W13" }, new[] { sLatitude, sLongitude });
                Assert.True(bManual);
                Click(oForm, "BtnCancel");
            });
        }

        /// <summary>
        /// Connects to the server as the user for configuring; the result (0, or 101 unknown user or
        /// no configure right, 102 wrong password).
        /// </summary>
        static int LogOn(string sUsername, string sPassword)
        {
            // The same cycle as OpenProbe in ConfigFormTests, always on localhost.
            return Ui.Run(() =>
            {
                using (ProbeForm oForm = new ProbeForm())
                {
                    oForm.Connect("localhost", sUsername, sPassword);
                    int nResult = oForm.Open();
                    oForm.Release();
                    return nResult;
                }
            });
        }

        /// <summary>
        /// A new account whose confirmation differs is refused; corrected, it is saved with no right:
        /// its password is known (a wrong one gives 102) but configuring is refused (101) until,
        /// picked in the list on the reopen, it is given "Configure the server".
        /// </summary>
        [Fact]
        public void System_AccountWithDifferentConfirmationIsRefused_ThenSaved_ConfiguresWithTheConfigureRightOnly()
        {
            List<string> oBoxes = null;
            int nResult = ShowDialog(9, "SystemForm", oForm =>
            {
                Handling("UserAccountForm", () => Click(oForm, "BtnAddUser"), oAccount =>
                {
                    // The confirmation typed next differs only in the case of its last letter, and
                    // that is enough for a refusal.
                    Type(oAccount, "tbUsername", "guard");
                    Type(oAccount, "tbPassword", "s3cret");
                    oBoxes = Answering(() =>
                    {
                        Type(oAccount, "tbConfirmPassword", "s3creT");
                        Click(oAccount, "BtnAccept");
                    });
                    // Corrected, the same form accepts. The account is saved with no right, so its
                    // logon gives 101 even though the password is right.
                    Type(oAccount, "tbConfirmPassword", "s3cret");
                    Click(oAccount, "BtnAccept");
                });
                Click(oForm, "BtnAccept");
            });
            Assert.Equal(new[] { "The 2 passwords are not the same." }, oBoxes);
            Assert.Equal(10102, nResult);
            // 102 for a wrong password shows that the account and its password exist. The admin
            // logon still gives 0.
            Assert.Equal(101, LogOn("guard", "s3cret"));
            Assert.Equal(102, LogOn("guard", "s3creT"));
            Assert.Equal(0, LogOn("admin", "admin"));
            ShowDialog(9, "SystemForm", oForm =>
            {
                ListBox oList = Ui.Find<DorrezoListBoxV01>(oForm, "listUsers").Controls.OfType<ListBox>().First();
                // The guard entry is found by its displayed text. IndexOf gives -1 when it is
                // missing, which leaves no item selected.
                oList.SelectedIndex = oList.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("guard");
                Handling("UserAccountForm", () => Click(oForm, "BtnModifyUser"), oAccount =>
                {
                    // Item 0 of the global rights list is the right that lets guard configure:
                    // afterwards its logon gives 0.
                    Ui.Find<DorrezoListBoxV01>(oAccount, "listGlobalRights").SetCheck(0, true);
                    Click(oAccount, "BtnAccept");
                });
                Click(oForm, "BtnAccept");
            });
            Assert.Equal(0, LogOn("guard", "s3cret"));
        }

        /// <summary>
        /// The e-mail form refuses a test with no server; with one, the server sends the test mail
        /// (its outbox) and the settings are saved and read back.
        /// </summary>
        [Fact]
        public void Email_TestWithoutServerIsRefused_TestMailIsSent_SettingsAreSavedAndReadBack()
        {
            List<string> oNoServer = null, oTest = null;
            // Counted before the test, so mails that earlier tests left in the outbox do not
            // matter. The folder may not exist yet, which counts as 0.
            int nOutbox = Directory.Exists(ServerFile("outbox")) ? Directory.GetFiles(ServerFile("outbox")).Length : 0;
            int nResult = ShowDialog(9, "SystemForm", oForm =>
            {
                Handling("EmailSettingsForm", () => Click(oForm, "BtnEmail"), oEmail =>
                {
                    // The SMTP server is cleared after enabling, so the first test has no server.
                    Click(oEmail, "checkEnable");
                    Type(oEmail, "tbSmtpServer", "");
                    Type(oEmail, "tbSendFrom", "dvr@site.example");
                    Type(oEmail, "tbSendTo", "guard@site.example");
                    // Only one box is expected from the second test, and its text is not checked.
                    // The mail itself is found as one new file in the outbox.
                    oNoServer = Answering(() => Click(oEmail, "BtnTest"));
                    Type(oEmail, "tbSmtpServer", "localhost");
                    Type(oEmail, "tbSmtpPort", "25");
                    oTest = Answering(() => Click(oEmail, "BtnTest"));
                    // The port changes after the test, so the saved 50000 differs from the 25 the
                    // test mail used.
                    Type(oEmail, "tbSmtpPort", "50000");
                    Click(oEmail, "BtnAccept");
                });
                Click(oForm, "BtnAccept");
            });
            Assert.Equal(new[] { "The SMTP server cannot be empty." }, oNoServer);
            Assert.Single(oTest);
            Assert.Equal(nOutbox + 1, Directory.GetFiles(ServerFile("outbox")).Length);
            Assert.Equal(10102, nResult);
            ShowDialog(9, "SystemForm", oForm =>
            {
                Handling("EmailSettingsForm", () => Click(oForm, "BtnEmail"), oEmail =>
                {
                    DialogInterface.EmailSettingsDlg oDlg = (DialogInterface.EmailSettingsDlg)oEmail.Controls[0];
                    Assert.Equal("localhost", oDlg.SmtpServer);
                    Assert.Equal("guard@site.example", oDlg.SendTo);
                    Assert.Equal(50000, oDlg.SmtpPort);
                    Click(oEmail, "BtnCancel");
                });
                Click(oForm, "BtnCancel");
            });
        }

        /// <summary>
        /// Streaming and e-mail settings the server never had show the forms' own defaults (600
        /// kbps, SMTP port 25) and are accepted as they stand.
        /// </summary>
        [Fact]
        public void System_SettingsNeverSavedShowTheFormsDefaults()
        {
            // Removing these two lines leaves no saved streaming or e-mail settings, while every
            // other line of config.txt is kept.
            if (File.Exists(ServerFile("config.txt")))
            {
                File.WriteAllLines(ServerFile("config.txt"), File.ReadAllLines(ServerFile("config.txt")).Where(l => !l.StartsWith("StreamingSettings@=") && !l.StartsWith("EmailSettings@=")).ToArray());
            }
            int nBandwidth = 0, nSmtpPort = 0;
            int nResult = ShowDialog(9, "SystemForm", oForm =>
            {
                nBandwidth = ((DialogInterface.SystemDlg)oForm.Controls[0]).BandwidthValue;
                Handling("EmailSettingsForm", () => Click(oForm, "BtnEmail"), oEmail =>
                {
                    nSmtpPort = ((DialogInterface.EmailSettingsDlg)oEmail.Controls[0]).SmtpPort;
                    Click(oEmail, "BtnCancel");
                });
                // Accepting without changes writes the streaming settings back, which the last
                // check finds.
                Click(oForm, "BtnAccept");
            });
            Assert.Equal(600, nBandwidth);
            Assert.Equal(25, nSmtpPort);
            Assert.Equal(10102, nResult);
            Assert.NotNull(ServerValue("config.txt", "StreamingSettings@"));
        }

        /// <summary>
        /// Online and by phone, the stand-in refuses the activation and the form says so; it stays
        /// open, and the licence list stays empty.
        /// </summary>
        [Fact]
        public void Licence_ActivationOnlineAndByPhoneAreRefused()
        {
            List<string> oOnline = null, oPhone = null;
            int nCertificates = -1;
            ShowDialog(9, "SystemForm", oForm =>
            {
                Handling("ActivationForm", () => Click(oForm, "BtnLicense"), oActivation =>
                {
                    Handling("ActivationAddForm", () => Click(oActivation, "BtnAdd"), oAdd =>
                    {
                        Type(oAdd, "tbCertificateCode", "ABCD-EFGH-IJKL");
                        // Online uses the certificate code typed above, and by phone adds the two
                        // activation codes and the check code typed next. Both give the same
                        // refusal text.
                        oOnline = Answering(() => Click(oAdd, "BtnOnline"));
                        Type(oAdd, "tbActivationCode1", "1111-2222");
                        Type(oAdd, "tbActivationCode2", "3333-4444");
                        Type(oAdd, "tbCheckCode", "A1B2");
                        oPhone = Answering(() => Click(oAdd, "BtnByPhone"));
                        // The add form must still be shown after the second refusal.
                        Assert.True(oAdd.Visible);
                        Click(oAdd, "BtnCancel");
                    });
                    // Read after the add form has closed, so any certificate it had added would be
                    // counted.
                    nCertificates = Ui.Find<DorrezoListBoxV01>(oActivation, "listCertificates").GetCount();
                    Click(oActivation, "BtnClose");
                });
                Click(oForm, "BtnCancel");
            });
            Assert.Equal(new[] { "The activation codes specified are not valid. (1)" }, oOnline);
            Assert.Equal(new[] { "The activation codes specified are not valid. (1)" }, oPhone);
            Assert.Equal(0, nCertificates);
            // license=none in server.txt shows that nothing was activated.
            Assert.Equal("none", ServerValue("server.txt", "license"));
        }

        /// <summary>
        /// The password form refuses a confirmation that differs and hands back the new password.
        /// </summary>
        [Fact]
        public unsafe void Password_DifferentConfirmationIsRefused_ThenTheNewPasswordComesBack()
        {
            List<string> oBoxes = null;
            string sNew = Ui.Run(() =>
            {
                // Created and shown directly, not through VDLGShowDialog, so Handling receives the
                // form's own ShowDialog.
                using (PasswordForm oForm = new PasswordForm(false))
                {
                    IntPtr pOld = Marshal.StringToHGlobalAnsi("admin");
                    // The current password is passed as the original configuration, and its buffer
                    // is freed as soon as the call returns.
                    oForm.SetOriginalConfig((sbyte*)pOld);
                    Marshal.FreeHGlobal(pOld);
                    Handling("PasswordForm", () => oForm.ShowDialog(), o =>
                    {
                        Type(o, "tbOldPassword", "admin");
                        Type(o, "tbNewPassword", "n3w");
                        oBoxes = Answering(() =>
                        {
                            Type(o, "tbConfirmPassword", "n3W");
                            Click(o, "BtnAccept");
                        });
                        Type(o, "tbConfirmPassword", "n3w");
                        Click(o, "BtnAccept");
                    });
                    Assert.True(oForm.bSelectedAccept());
                    sbyte* pNew = stackalloc sbyte[256];
                    // The new password comes back in a 256-byte buffer and is read up to its
                    // terminating zero.
                    oForm.GetModifiedConfig(pNew, 256);
                    return new string(pNew);
                }
            });
            Assert.Equal(new[] { "The 2 passwords are not the same." }, oBoxes);
            Assert.Equal("n3w", sNew);
        }

        /// <summary>
        /// A configuration form holding the connection and the configuration the video adjust form
        /// is given, as its owner does.
        /// </summary>
        public unsafe class VideoHost : CVstConfigForm
        {
            /// <summary>
            /// These expose the protected connection and temporary configuration, so the test can
            /// hand them to VideoAdjustForm as its owner would.
            /// </summary>
            public CVstSystemConnectionWrapper* Connection => m_pSystemConnection;
            public CConfigServerSystem* Config => m_pConfigTemp;

            /// <summary>
            /// Connects as admin/admin on localhost, as ProbeForm does, and returns the
            /// OpenConnection result.
            /// </summary>
            public int Open()
            {
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                SetConnectionInfo(0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false, false);
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUser);
                return OpenConnection(false, false);
            }

            public void Release() => CloseConnection();
        }

        /// <summary>
        /// Each slider move goes to the server's camera at once; accepted, the values stand in the
        /// configuration handed back and show again in a new form.
        /// </summary>
        [Fact]
        public unsafe void VideoAdjust_SliderMovesReachTheCamera_AcceptedValuesAreKept()
        {
            Ui.Run(() =>
            {
                using (VideoHost oHost = new VideoHost())
                {
                    Assert.Equal(0, oHost.Open());
                    try
                    {
                        using (VideoAdjustForm oForm = new VideoAdjustForm(false))
                        {
                            // The first form gets both the connection and the configuration. The
                            // slider moves are then checked in server.txt after Accept.
                            oForm.SetSystemConnection(oHost.Connection);
                            oForm.SetOriginalConfig(oHost.Config);
                            Handling("VideoAdjustForm", () => oForm.ShowDialog(), o =>
                            {
                                foreach (string sSlider in new[] { "SliderBrightness", "SliderContrast", "SliderSaturation" })
                                {
                                    VstSliderV01 oSlider = Ui.Find<VstSliderV01>(o, sSlider);
                                    // Pressing 2 pixels from the right edge and 8 from the bottom
                                    // sets each slider so that server.txt shows 100 for camera 0.
                                    Ui.MouseDown(oSlider, oSlider.Width - 2, oSlider.Height - 8);
                                    Ui.MouseUp(oSlider, oSlider.Width - 2, oSlider.Height - 8);
                                }
                                Click(o, "BtnAccept");
                            });
                            Assert.True(oForm.bSelectedAccept());
                            CConfigServerSystem* pModified;
                            // The configuration handed back is the only input of the second form.
                            oForm.GetModifiedConfig(&pModified);
                            Assert.Equal("100", ServerValue("server.txt", "camera.0.brightness"));
                            Assert.Equal("100", ServerValue("server.txt", "camera.0.contrast"));
                            Assert.Equal("100", ServerValue("server.txt", "camera.0.saturation"));
                            using (VideoAdjustForm oAgain = new VideoAdjustForm(false))
                            {
                                // No connection is set on this form, so the three values of 100
                                // come from pModified alone.
                                oAgain.SetOriginalConfig(pModified);
                                Handling("VideoAdjustForm", () => oAgain.ShowDialog(), o =>
                                {
                                    DialogInterface.VideoAdjustDlg oDlg = (DialogInterface.VideoAdjustDlg)o.Controls[0];
                                    Assert.Equal(new[] { 100, 100, 100 }, new[] { oDlg.Brightness, oDlg.Contrast, oDlg.Saturation });
                                    Click(o, "BtnCancel");
                                });
                            }
                        }
                    }
                    finally
                    {
                        // Released in finally, so a failed assertion does not leave the
                        // configuration held for later tests.
                        oHost.Release();
                    }
                }
            });
        }
    }
}
