// The notification console (event list, acknowledge, next/previous, ignore rules, server form,
// setup) and DateTimeTools through the kernel32 time calls of the stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using Tests.Common;
using VstDefines;
using VstPublicDelegates;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// FILETIME values count 100 ns ticks, so 10000000 added to UTC_NOON is one second later.
    /// </summary>
    public class NotificationTests
    {
        // 2021-06-01 12:00:00 UTC as FILETIME ticks.
        static readonly long UTC_NOON = new DateTime(2021, 6, 1, 12, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();

        /// <summary>
        /// The console is shown with one server, "Recorder", at index 0 and an emptied event list;
        /// pending window messages are processed before it is returned.
        /// </summary>
        static NotificationDlg ShowConsole(out Form oForm)
        {
            NotificationDlg oDlg = new NotificationDlg();
            oForm = Ui.Show(oDlg, 923, 600);
            // The size is set again after Ui.Show, so every test gets the same 923×600 layout.
            oDlg.Size = new System.Drawing.Size(923, 600);
            oDlg.ServerListClear();
            stNotifServerElement oServer = new stNotifServerElement();
            oServer.sName = "Recorder";
            oDlg.ServerListAdd(ref oServer);
            oDlg.ListClear(1);
            Ui.DoEvents();
            return oDlg;
        }

        [Fact]
        public void NotificationDlg_EventsListedAckedAndBrowsed()
        {
            Ui.Run(() =>
            {
                Form oForm;
                NotificationDlg oDlg = ShowConsole(out oForm);
                List<long> oSelected = new List<long>();
                // Each selection is recorded by its UTC time id, so a later check can tell which
                // events were shown.
                oDlg.NotificationSelected += (s, e) => oSelected.Add(e.nUtcTimeID);

                // Three events; a repeat of the second keeps one row.
                Assert.True(oDlg.ListAddNew(UTC_NOON, 0, 1, 0, 0, -1, 30, 5).bAddedNew);
                // The three events are one and two seconds apart: 10000000 and 20000000 ticks.
                oDlg.ListAddNew(UTC_NOON + 10000000, 0, 2, 0, 1, -1, 30, 5);
                oDlg.ListAddNew(UTC_NOON + 20000000, 0, 1, 0, 2, -1, 30, 5);
                // Adding the second event again with ListAddOrUpdate finds the existing row
                // (bExisted) instead of adding a fourth one.
                Assert.True(oDlg.ListAddOrUpdate(UTC_NOON + 10000000, 0, 2, 0, 1, -1, 30, 5).bExisted);
                // No event has been acknowledged yet.
                Assert.False(oDlg.ListIsAllAcked());

                // Browse with previous and next, acknowledge the one shown.
                oDlg.ListSelectLast(true);
                VstButtonV03 oPrev = Ui.Find<VstButtonV03>(oDlg, "BtnPrev");
                VstButtonV03 oNext = Ui.Find<VstButtonV03>(oDlg, "BtnNext");
                // Previous, starting from the last row, selects an earlier event, whose id is
                // kept.
                Ui.Click(oPrev, 5, 5);
                long nUtc; int nServer, nCam1, nCam2;
                Assert.True(oDlg.ListGetSelected(out nUtc, out nServer, out nCam1, out nCam2));
                long nFirstShown = nUtc;
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAck"), 5, 5);
                // The acknowledgement is looked up by time id and server 0.
                Assert.True(oDlg.ListIsAcked(nFirstShown, 0));
                Ui.Click(oNext, 5, 5);
                Assert.True(oDlg.ListGetSelected(out nUtc, out nServer, out nCam1, out nCam2));
                // Next moves the selection away from the acknowledged event.
                Assert.NotEqual(nFirstShown, nUtc);
                // Browsing raised NotificationSelected for the event that was shown first.
                Assert.Contains(nFirstShown, oSelected);
                oForm.Close();
            });
        }

        /// <summary>
        /// The ignore form runs modally from the servers page. It is answered by a polling timer,
        /// and its choices land in the panel's rule for server 0.
        /// </summary>
        [Fact]
        public void NotificationDlg_IgnoreRuleFormSetsTheServerRule()
        {
            Ui.Run(() =>
            {
                Form oForm;
                NotificationDlg oDlg = ShowConsole(out oForm);

                // The user ticks cameras 1 and 4 (numbers 0 and 3) and picks one hour.
                Timer oTimer = PanelTests.WhenShown<NotificationIgnoreEventsForm>(f =>
                {
                    // The check boxes checkCamera0 and checkCamera3 set bits 0 and 3: 0x1 | 0x8 =
                    // 0x9.
                    PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(f, "checkCamera0"));
                    PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(f, "checkCamera3"));
                    DorrezoComboBoxV03 oDelay = Ui.Find<DorrezoComboBoxV03>(f, "cbDelay");
                    // Two Down steps move the delay combo from its starting index 1 to index 3,
                    // which reads back as 3600 seconds.
                    Ui.Key(oDelay, Keys.Down);
                    Ui.Key(oDelay, Keys.Down);
                    Ui.Click(Ui.Find<VstButtonV03>(f, "BtnAccept"), 5, 5);
                });
                NotificationPanel oPanel = Ui.Find<NotificationPanel>(oDlg, "notificationPanel1");
                // The servers page has to be open before a server row can be selected and its
                // ignore button clicked.
                Ui.Click(Ui.Find<VstButtonV03>(oPanel, "BtnServers2"), 5, 5);
                PanelTests.ClickListLine(Ui.Find<Control>(oPanel, "notificationPanelServers1"), 0);
                Ui.Click(Ui.Find<VstButtonV03>(oPanel, "BtnIgnoreServer"), 5, 5);
                // Disposing after the click stops the timer if the form never appeared.
                oTimer.Dispose();

                ulong nCameras; int nDelayIndex, nDelayAsSec;
                // The rule is read for server 0, the only server added by ShowConsole.
                oPanel.GetIgnoreRule(0, out nCameras, out nDelayIndex, out nDelayAsSec);
                Assert.Equal(0x9UL, nCameras);
                Assert.Equal(3, nDelayIndex);
                Assert.Equal(3600, nDelayAsSec);
                oForm.Close();
            });
        }

        /// <summary>
        /// The form is driven directly, without a console, to check the all-cameras box and the
        /// delay fallback.
        /// </summary>
        [Fact]
        public void NotificationIgnoreEventsForm_AllCamerasAndUntilChanged()
        {
            Ui.Run(() =>
            {
                NotificationIgnoreEventsForm oForm = new NotificationIgnoreEventsForm(false, 0, 1);
                oForm.SetCameras(0x1);
                oForm.SetDelay(8);
                Ui.Show(oForm);
                // The all box sets all 32 camera bits, giving 0xffffffff regardless of the 0x1 set
                // before.
                PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(oForm, "checkAll"));
                int nDelayAsSec;
                Assert.Equal(0xffffffffUL, oForm.GetCameras());
                // Delay index 8 is kept as given, and its seconds value is -1.
                Assert.Equal(8, oForm.GetDelay(out nDelayAsSec));
                Assert.Equal(-1, nDelayAsSec);

                // Unticking one camera unticks "all"; an unknown delay index falls back to 10 min.
                PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(oForm, "checkCamera31"));
                // Unticking camera 31 alone unticks the all box.
                Assert.False(Ui.Find<VstCheckBoxV01>(oForm, "checkAll").Checked);
                oForm.SetDelay(42);
                // 42 is not a known index, so the delay becomes index 1 at 600 seconds.
                Assert.Equal(1, oForm.GetDelay(out nDelayAsSec));
                Assert.Equal(600, nDelayAsSec);
                Ui.Click(Ui.Find<VstButtonV03>(oForm, "BtnCancel"), 5, 5);
                // Cancel leaves m_bAccepted false.
                Assert.False(oForm.m_bAccepted);
            });
        }

        /// <summary>
        /// A temporary sound folder and the nested server form check the input checks, the stored
        /// server fields and the sound list.
        /// </summary>
        [Fact]
        public void NotificationSetupDlg_ServerFormAndWavList()
        {
            Ui.Run(() =>
            {
                // A GUID in "N" format (32 hex digits) keeps the folder name unique between runs.
                string sDir = Path.Combine(Path.GetTempPath(), "ci-wav-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sDir);
                File.WriteAllBytes(Path.Combine(sDir, "alarm.wav"), new byte[44]);
                // The .txt file must not reach the sound list: only the .wav file appears, after
                // "None".
                File.WriteAllBytes(Path.Combine(sDir, "readme.txt"), new byte[1]);
                try
                {
                    NotificationSetupDlg oDlg = new NotificationSetupDlg();
                    Form oForm = Ui.Show(oDlg, 600, 420);
                    List<string> oTests = new List<string>();
                    oDlg.ButtonTest += (s, e) => oTests.Add(e.sParam);

                    // Add a server through the server form: a bad port is refused first.
                    int nStep = 0;
                    Timer oTimer = null;
                    // Inside the server form's handler a second timer is armed for the message
                    // box, before the form's own Accept click.
                    oTimer = PanelTests.WhenShown<NotificationServerForm>(f =>
                    {
                        Ui.Find<VstTextBoxV01>(f, "tbName").Text = "Site A";
                        Ui.Find<VstTextBoxV01>(f, "tbAddress").Text = "127.0.0.1";
                        // Port 70000 is above 65535, so the first Accept is refused with one
                        // message box.
                        Ui.Find<VstTextBoxV01>(f, "tbPort").Text = "70000";
                        Timer oBox = PanelTests.WhenShown<MsgBox>(b => { nStep++; Ui.Click(Ui.Find<VstButtonV03>(b, "btnOk"), 5, 5); });
                        Ui.Click(Ui.Find<VstButtonV03>(f, "BtnAccept"), 5, 5);
                        // The box timer is stopped so that the second, valid Accept is not
                        // answered by it.
                        oBox.Dispose();
                        Ui.Find<VstTextBoxV01>(f, "tbPort").Text = "9393";
                        Ui.Find<VstTextBoxV01>(f, "tbUsername").Text = "admin";
                        Ui.Click(Ui.Find<VstButtonV03>(f, "BtnAccept"), 5, 5);
                    });
                    // The list's Add button opens the server form; the handler above fills it in
                    // and accepts it.
                    Ui.Click(Ui.Find<VstButtonV03>(Ui.Find<ConfigurableList>(oDlg, "ListServers"), "BtnAdd"), 5, 5);
                    oTimer.Dispose();
                    // Exactly one warning was shown: the bad port.
                    Assert.Equal(1, nStep);
                    Assert.Equal(1, oDlg.ServerListCount());
                    stNotifServerElement oServer = new stNotifServerElement();
                    Assert.True(oDlg.ServerListGet(0, ref oServer));
                    Assert.Equal("Site A", oServer.sName);
                    // The port text "9393" is stored as a number.
                    Assert.Equal(9393, oServer.nPort);
                    Assert.Equal("admin", oServer.sUsername);

                    // The sound list holds "None" and the .wav files; the test button plays one.
                    oDlg.AudioListFill(sDir);
                    // The alerts page holds the sound combo and the test button.
                    Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAlerts"), 5, 5);
                    // One Down moves from "None" to the only .wav file, which GetAudio returns
                    // without its extension.
                    Ui.Key(Ui.Find<DorrezoComboBoxV03>(oDlg, "cbAudio"), Keys.Down);
                    Assert.Equal("alarm", oDlg.GetAudio());
                    Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnTestAudio"), 5, 5);
                    // The test button passes the selected sound name in sParam.
                    Assert.Equal(new[] { "alarm" }, oTests.ToArray());
                    oForm.Close();
                }
                finally
                {
                    // The folder and its files are removed recursively even if Ui.Run threw.
                    Directory.Delete(sDir, true);
                }
            });
        }

        /// <summary>
        /// A zone two hours east of UTC with European summer time (last Sunday of March 02:00 to
        /// last Sunday of October 03:00).
        /// </summary>
        static TIME_ZONE_INFORMATION EuropeanZone()
        {
            // UTC is local time plus Bias, so -60 is one hour ahead of UTC. The extra -60
            // DaylightBias gives UTC+2 in summer, as the checks below expect.
            TIME_ZONE_INFORMATION oZone = new TIME_ZONE_INFORMATION();
            oZone.Bias = -60;
            oZone.StandardName = "Test Standard";
            oZone.DaylightName = "Test Daylight";
            // With Year left at 0, Day 5 in a transition date means the last such weekday of the
            // month, and DayOfWeek 0 is Sunday.
            oZone.StandardDate.Month = 10; oZone.StandardDate.Day = 5; oZone.StandardDate.Hour = 3;
            oZone.DaylightDate.Month = 3; oZone.DaylightDate.Day = 5; oZone.DaylightDate.Hour = 2;
            oZone.DaylightBias = -60;
            return oZone;
        }

        /// <summary>
        /// Conversions and day lengths are checked against the zone above, including both switch
        /// days of 2021.
        /// </summary>
        [Fact]
        public void DateTimeTools_RoundTripsThroughTheTimeZoneCalls()
        {
            TIME_ZONE_INFORMATION oZone = EuropeanZone();

            // Local midnight of 2021-07-10 (summer, UTC+2) is 22:00 UTC the day before.
            SYSTEMTIME oMidnight = new SYSTEMTIME();
            // Local midnight on 10 July is UTC+2, so subtracting two hours gives 22:00 on 9 July.
            DateTimeTools.CreateMidnightUtcTime(ref oMidnight, 2021, 7, 10, ref oZone);
            Assert.Equal(new short[] { 2021, 7, 9, 22 }, new short[] { oMidnight.Year, oMidnight.Month, oMidnight.Day, oMidnight.Hour });

            // Back to local time, and across the year end by adding seconds.
            SYSTEMTIME oLocal = new SYSTEMTIME();
            // Converting back gives 00:00 on day 10.
            DateTimeTools.UtcTimeToLocalTime(ref oMidnight, ref oLocal, ref oZone);
            Assert.Equal(0, oLocal.Hour);
            Assert.Equal(10, oLocal.Day);
            SYSTEMTIME oTime = new SYSTEMTIME();
            DateTimeTools.InitSystemTime(ref oTime, 2021, 12, 31, 23, 59, 30, 0);
            // 23:59:30 plus 45 s is 00:00:15, which rolls over the day, the month and the year.
            DateTimeTools.AddSystemTime(ref oTime, 45);
            Assert.Equal(new short[] { 2022, 1, 1, 0, 0, 15 }, new short[] { oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second });

            // The spring-forward day has 23 hours; three hours after its midnight is 04:00.
            SYSTEMTIME oDay = new SYSTEMTIME();
            DateTimeTools.InitSystemTime(ref oDay, 2021, 3, 28, 0, 0, 0, 0);
            // 28 March 2021 is the last Sunday of March, when clocks jump from 02:00 to 03:00: 23
            // × 3600 = 82800 s.
            Assert.Equal(82800, DateTimeTools.GetSecondsInDate(ref oDay, ref oZone));
            string sTime = null;
            // 10800 s is three elapsed hours; after the skipped hour the wall clock reads 04:00.
            DateTimeTools.TimeStringFromLocalDayAndSeconds(ref sTime, oDay, 10800, ref oZone);
            Assert.Equal("04:00:00.000", sTime);
            DateTimeTools.InitSystemTime(ref oDay, 2021, 10, 31, 0, 0, 0, 0);
            // 31 October 2021 repeats an hour: 25 × 3600 = 90000 s.
            Assert.Equal(90000, DateTimeTools.GetSecondsInDate(ref oDay, ref oZone));

            // An event time id shown in the zone.
            Assert.Equal("2021-06-01 14:00:00", DateTimeTools.GetDateTimeString(UTC_NOON, true, true, false, ref oZone));
        }
    }
}
