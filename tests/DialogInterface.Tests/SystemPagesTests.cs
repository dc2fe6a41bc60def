// The DialogInterface pages of the schedule, system, licence, account, e-mail and video adjust
// dialogs, each on a shown form, driven as a user would; the host side is the test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonInterface;
using DialogInterface;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace DialogInterface.Tests
{
    public class SystemPagesTests
    {
        /// <summary>
        /// Searches depth first through the child controls and returns the first ListBox found,
        /// either a direct child or one nested deeper, or null when the subtree holds none. Select
        /// relies on it to reach the list inside a DorrezoListBoxV01.
        /// </summary>
        static ListBox Inner(Control c)
        {
            foreach (Control o in c.Controls)
            {
                // The as-cast tests the child itself first; only a child that is not a ListBox is
                // searched recursively, so a ListBox's own children are never visited.
                ListBox oList = o as ListBox ?? Inner(o);
                if (oList != null) return oList;
            }
            return null;
        }

        /// <summary>
        /// Selects a row the way the dialogs see a user selection, by setting SelectedIndex on the
        /// inner list. If the named control holds no ListBox, Inner returns null and this line
        /// throws.
        /// </summary>
        static void Select(Control oParent, string sList, int nIndex)
        {
            Inner(Ui.Find<DorrezoListBoxV01>(oParent, sList)).SelectedIndex = nIndex;
            // Pumps pending messages so the selection-change handlers run before the test presses
            // a button that depends on the selection.
            Ui.DoEvents();
        }

        static void ClickCheck(Control oParent, string sName)
        {
            VstCheckBoxV01 oCheck = Ui.Find<VstCheckBoxV01>(oParent, sName);
            // The real cursor is put over the same point as the simulated click, three pixels in
            // from the box's top-left corner, so the screen pointer and the click both describe a
            // press inside the box.
            Cursor.Position = oCheck.PointToScreen(new System.Drawing.Point(3, 3));
            Ui.Click(oCheck, 3, 3);
            // Lets the toggle's handlers finish before the test reads the dialog's properties.
            Ui.DoEvents();
        }

        /// <summary>
        /// As Dlg.Handling, for a form known by its name only.
        /// </summary>
        static void HandlingNamed(string sName, Action a, Action<Form> oUser)
        {
            // Set once the handler has run. The assert after a() reads it to tell a form that was
            // never found from one that was handled.
            bool bDone = false;
            // This is the Windows Forms timer, so it ticks on the UI thread and only while a
            // message loop pumps, such as a loop a() enters to show the form. It polls every 20
            // ms.
            Timer t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                // Only a visible form counts, so a hidden form with the same name is never handed
                // to the handler.
                Form oForm = Application.OpenForms.OfType<Form>().FirstOrDefault(o => o.Visible && o.Name == sName);
                // The guard keeps the handler from running twice. This matters because the
                // handler's own clicks and message boxes pump messages, so the timer can tick
                // again while it runs.
                if (oForm == null || bDone) return;
                bDone = true;
                oUser(oForm);
            };
            t.Start();
            // The timer is stopped and disposed even when a() throws, so it cannot fire during a
            // later test.
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            // Fails with the form's name when no visible form with that name appeared while a()
            // ran.
            Assert.True(bDone, sName + " was not shown");
        }

        [Fact]
        public void Schedule_GridIsPaintedWithThePickedProfile_SpecialDaysAreKeptOnce_DuplicateAsksFirst()
        {
            Ui.Run(() =>
            {
                ScheduleDlg oDlg = new ScheduleDlg();
                Form f = Ui.Show(oDlg, 940, 590);
                List<string> oEvents = new List<string>();
                oDlg.ButtonDuplicate += (s, e) => oEvents.Add("duplicate");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("accept");
                oDlg.ClearProfileList();
                oDlg.AddProfile("Day");
                oDlg.AddProfile("Night");
                // All 168 cells, 24 hours by 7 days, are reset to profile 0 so that only the
                // presses below can give a cell profile 1.
                for (int h = 0; h < 24; h++) for (int d = 0; d < 7; d++) oDlg.SetSchedule(h, d, 0);
                oDlg.AddSpecialDay(2026, 12, 25, 0);

                // "Night" painted on Monday 02:00 by a press, then on all of Sunday by its name.
                Dlg.Pick(oDlg, "comboProfile", 1);
                Panel oGrid = Ui.Find<Panel>(oDlg, "panelGrid");
                // The point is x = 50 + 2 * 26 + 5 = 107, y = 20 + 1 * 24 + 5 = 49. The asserts
                // show this lands on hour 2, day 1, and that only that cell changes, since hour 3
                // of the same day stays 0.
                Ui.MouseDown(oGrid, 50 + 2 * 26 + 5, 20 + 1 * 24 + 5);
                Ui.MouseUp(oGrid, 50 + 2 * 26 + 5, 20 + 1 * 24 + 5);
                // x = 10 lies left of the first hour column, on the row's name, at y = 25 for day
                // 0. The assert on hour 23 of day 0 shows the whole row took the profile.
                Ui.MouseDown(oGrid, 10, 20 + 5);
                Ui.MouseUp(oGrid, 10, 20 + 5);
                Assert.Equal(1, oDlg.GetSchedule(2, 1));
                Assert.Equal(0, oDlg.GetSchedule(3, 1));
                Assert.Equal(1, oDlg.GetSchedule(23, 0));

                // The same date twice is refused; a new one is added with the picked profile.
                Ui.Find<DorrezoDateTimePickerV01>(oDlg, "dateSpecialDay").Value = new DateTime(2026, 12, 25);
                // The picker is set to the date already added, so the add button refuses it with
                // one message box and no second entry.
                Assert.Equal(new[] { "This date is already in the list of special days." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAddDay")));
                Ui.Find<DorrezoDateTimePickerV01>(oDlg, "dateSpecialDay").Value = new DateTime(2027, 1, 1);
                Assert.Empty(Dlg.Answering(() => Dlg.Click(oDlg, "BtnAddDay")));
                Assert.Equal(2, oDlg.GetSpecialDayCount());
                int nYear = 0, nMonth = 0, nDay = 0, nProfile = 0;
                // Index 1 is the newly added day. Its fourth value, 1, shows it took the profile
                // picked in the combo and not the profile 0 of the first day.
                Assert.True(oDlg.GetSpecialDay(1, ref nYear, ref nMonth, ref nDay, ref nProfile));
                Assert.Equal(new[] { 2027, 1, 1, 1 }, new[] { nYear, nMonth, nDay, nProfile });
                Select(oDlg, "listSpecialDays", 0);
                // Row 0, the older day, is deleted. The remaining entry moves to index 0, and its
                // year proves the right one went.
                Dlg.Click(oDlg, "BtnDeleteDay");
                Assert.Equal(1, oDlg.GetSpecialDayCount());
                oDlg.GetSpecialDay(0, ref nYear, ref nMonth, ref nDay, ref nProfile);
                Assert.Equal(2027, nYear);

                // Copying to the other cameras happens only once confirmed.
                Assert.Single(Dlg.Answering(() => Dlg.Click(oDlg, "BtnDuplicate"), "btnNo"));
                Assert.Empty(oEvents);
                // After "Yes" the duplicate event is raised; it comes before accept in the event
                // list.
                Dlg.Answering(() => Dlg.Click(oDlg, "BtnDuplicate"), "btnYes");
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(new[] { "duplicate", "accept" }, oEvents);
                f.Close();
            });
        }

        [Fact]
        public void System_NetworkFormRefusesAnInvalidAddress_ThenTheNewSettingsComeBackMarkedForSaving()
        {
            Ui.Run(() =>
            {
                SystemDlg oDlg = new SystemDlg();
                Form f = Ui.Show(oDlg, 830, 580);
                oDlg.SetNetworkSettings("192.168.1.20", "255.255.255.0", "192.168.1.1", "", "lan", false);
                string sAddress = "", sMask = "", sGateway = "", sDns = "", sDomain = "";
                bool bDhcp = true;
                // Right after SetNetworkSettings the getter returns false, meaning nothing has
                // changed that needs saving; the same call returns true later, after the form is
                // accepted.
                Assert.False(oDlg.GetNetworkSettings(ref sAddress, ref sMask, ref sGateway, ref sDns, ref sDomain, ref bDhcp));

                List<string> oBoxes = null;
                bool bStayedOpen = false;
                Dlg.Handling<NetworkSettingsForm>(() => Dlg.Click(oDlg, "BtnNetwork"), oForm =>
                {
                    oBoxes = Dlg.Answering(() =>
                    {
                        // An address with an octet above 255 makes the form show a box and stay
                        // open. bStayedOpen records that it is still visible and not accepted
                        // after the first press.
                        Dlg.Type(oForm, "tbIpAddress", "192.168.1.300");
                        Dlg.Click(oForm, "BtnAccept");
                        bStayedOpen = oForm.Visible && !oForm.m_bAccepted;
                        Dlg.Type(oForm, "tbIpAddress", "192.168.1.30");
                        // The control port is typed on the same form; it later shows both in
                        // ControlPort and in the summary label of the main dialog.
                        Dlg.Type(oForm, "tbControlPort", "9500");
                        Dlg.Click(oForm, "BtnAccept");
                    });
                });
                Assert.True(bStayedOpen);
                Assert.Contains("Your entered an invalid IP address.", oBoxes);
                // Now true because the network form was accepted. Mask, gateway and domain come
                // back as they were set, and DHCP stays off.
                Assert.True(oDlg.GetNetworkSettings(ref sAddress, ref sMask, ref sGateway, ref sDns, ref sDomain, ref bDhcp));
                Assert.Equal(new[] { "192.168.1.30", "255.255.255.0", "192.168.1.1", "lan" }, new[] { sAddress, sMask, sGateway, sDomain });
                Assert.False(bDhcp);
                Assert.Equal(9500, oDlg.ControlPort);
                Assert.Contains("9500", Ui.Find<VstLabelV02>(oDlg, "lbPortsValue").Text);
                f.Close();
            });
        }

        [Fact]
        public void System_AlarmDevicesAndAdvancedSettingsRoundTrip_BadCoordinatesAreRefused()
        {
            Ui.Run(() =>
            {
                SystemDlg oDlg = new SystemDlg();
                Form f = Ui.Show(oDlg, 830, 580);
                oDlg.AlarmDevice1 = 0;
                oDlg.AlarmDeviceId2 = 1;
                // The coordinates are given as degree-hemisphere-minute strings, and the final
                // true is the manual flag that GetLocation returns later.
                oDlg.SetLocation("45N30", "073W35", true);

                Dlg.Handling<AlarmSettingsForm>(() => Dlg.Click(oDlg, "BtnAlarmDevices"), oForm =>
                {
                    // Index 2 of the first device combo becomes AlarmDevice1 once the form is
                    // accepted.
                    Dlg.Pick(oForm, "comboDevice1", 2);
                    Dlg.Click(oForm, "BtnAccept");
                });
                Assert.Equal(2, oDlg.AlarmDevice1);
                Assert.Equal("1", Ui.Find<VstLabelV02>(oDlg, "lbAlarmDevicesValue").Text);

                List<string> oBoxes = null;
                string sShown = null;
                Dlg.Handling<AdvancedForm>(() => Dlg.Click(oDlg, "BtnAdvanced"), oForm =>
                {
                    oBoxes = Dlg.Answering(() =>
                    {
                        // Read before any edit, it shows the advanced form opens with the latitude
                        // given to SetLocation.
                        sShown = Ui.Find<VstTextBoxV01>(oForm, "tbLatitude").Text;
                        // Clicking the ignore check box on this form sets the matching property of
                        // the main dialog once the form is accepted.
                        ClickCheck(oForm, "checkIgnoreHikvision");
                        // A latitude of 95 degrees is refused with the single coordinates message.
                        // The valid value then typed is accepted, while the longitude is kept
                        // unchanged.
                        Dlg.Type(oForm, "tbLatitude", "95N00");
                        Dlg.Click(oForm, "BtnAccept");
                        Dlg.Type(oForm, "tbLatitude", "46N49");
                        Dlg.Click(oForm, "BtnAccept");
                    });
                });
                Assert.Equal("45N30", sShown);
                Assert.Equal(new[] { "The specified latitude and longitude coordinates are not valid." }, oBoxes);
                Assert.True(oDlg.IgnoreHikvision);
                string sLatitude = "", sLongitude = "";
                bool bManual = false;
                oDlg.GetLocation(ref sLatitude, ref sLongitude, ref bManual);
                Assert.Equal(new[] { "46N49", "073W35" }, new[] { sLatitude, sLongitude });
                Assert.True(bManual);
                f.Close();
            });
        }

        [Fact]
        public void System_UserButtonsNeedASelection_BandwidthIsCheckedOnAccept()
        {
            Ui.Run(() =>
            {
                SystemDlg oDlg = new SystemDlg();
                Form f = Ui.Show(oDlg, 830, 580);
                List<string> oEvents = new List<string>();
                oDlg.ButtonAddUser += (s, e) => oEvents.Add("add " + e.nParam1);
                oDlg.ButtonModifyUser += (s, e) => oEvents.Add("modify " + e.nParam1);
                oDlg.ButtonDeleteUser += (s, e) => oEvents.Add("delete " + e.nParam1);
                oDlg.ButtonLicenseSettings += (s, e) => oEvents.Add("licenses");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("accept");
                oDlg.ClearUserList();
                oDlg.AddUser("admin");
                oDlg.AddUser("guard");

                // Modify with no row selected is refused with a box and raises no event; the event
                // list below starts with add.
                Assert.Equal(new[] { "Select a user account in the list first." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnModifyUser")));
                // Add needs no selection and passes -1 in nParam1. Modify and delete, after row 1
                // is selected, both pass 1.
                Dlg.Click(oDlg, "BtnAddUser");
                Select(oDlg, "listUsers", 1);
                Dlg.Click(oDlg, "BtnModifyUser");
                Dlg.Click(oDlg, "BtnDeleteUser");
                Dlg.Click(oDlg, "BtnLicense");
                Assert.Equal(new[] { "add -1", "modify 1", "delete 1", "licenses" }, oEvents);

                oEvents.Clear();
                oDlg.BandwidthUnlimited = false;
                // With the limit on, non-numeric text is refused on accept. The message gives the
                // allowed range as 1 to 1000000 kbps.
                Dlg.Type(oDlg, "tbBandwidth", "abc");
                Assert.Equal(new[] { "The bandwidth must be a number between 1 and 1000000 kbps." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept")));
                // Once unlimited is checked, accept goes through even though the box still holds
                // the bad text, so the number is only checked while a limit applies.
                ClickCheck(oDlg, "checkBandwidthUnlimited");
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(new[] { "accept" }, oEvents);
                Assert.True(oDlg.BandwidthUnlimited);
                f.Close();
            });
        }

        [Fact]
        public void System_FtpSettingsNeedAServerWhenEnabled_AcceptedValuesComeBack()
        {
            Ui.Run(() =>
            {
                SystemDlg oDlg = new SystemDlg();
                Form f = Ui.Show(oDlg, 830, 580);
                bool bEnabled = false;
                string sServer = "", sUser = "", sPassword = "", sFolder = "";
                int nPort = 0;
                bool bResult = true;
                List<string> oBoxes = null;
                // EditFtpSettings returns only when its form closes. HandlingNamed finds that form
                // by name while the call is still running and drives it.
                HandlingNamed("FtpSettingsForm", () => bResult = oDlg.EditFtpSettings(ref bEnabled, ref sServer, ref nPort, ref sUser, ref sPassword, ref sFolder), oForm =>
                {
                    oBoxes = Dlg.Answering(() =>
                    {
                        // Enabling with an empty server is refused once; the second accept, after
                        // a server is typed, closes the form.
                        ClickCheck(oForm, "checkEnable");
                        Dlg.Click(oForm, "BtnAccept");
                        Dlg.Type(oForm, "tbServer", "ftp.local");
                        Dlg.Type(oForm, "tbUsername", "cam");
                        Dlg.Type(oForm, "tbFolder", "/upload");
                        Dlg.Click(oForm, "BtnAccept");
                    });
                });
                Assert.Equal(new[] { "The FTP server cannot be empty." }, oBoxes);
                Assert.True(bResult);
                Assert.True(bEnabled);
                // The port comes back as 21 although 0 was passed in and no port was typed.
                Assert.Equal(new object[] { "ftp.local", 21, "cam", "/upload" }, new object[] { sServer, nPort, sUser, sFolder });

                // Cancel leaves the values alone.
                HandlingNamed("FtpSettingsForm", () => bResult = oDlg.EditFtpSettings(ref bEnabled, ref sServer, ref nPort, ref sUser, ref sPassword, ref sFolder), oForm =>
                {
                    Dlg.Type(oForm, "tbServer", "other");
                    Dlg.Click(oForm, "BtnCancel");
                });
                Assert.False(bResult);
                Assert.Equal("ftp.local", sServer);
                f.Close();
            });
        }

        [Fact]
        public void UserAccount_ConfirmationMustMatch_RightsRoundTripPerCamera()
        {
            Ui.Run(() =>
            {
                UserAccountDlg oDlg = new UserAccountDlg();
                Form f = Ui.Show(oDlg, 890, 500);
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;
                oDlg.Username = "guard";
                oDlg.Password = "1234";
                // Global rights start as 0x102. Camera 0 gets 0x05, and camera 1 gets 0x1FF, which
                // has the 9th bit, 0x100, set.
                oDlg.GlobalPermissions = 0x102;
                oDlg.SetCameraPermissions(0, 0x05);
                oDlg.SetCameraPermissions(1, 0x1FF);

                Dlg.Type(oDlg, "tbPassword", "s3cret");
                // The two entries differ only in the case of their last letter and are still
                // refused, so the comparison is case-sensitive.
                Dlg.Type(oDlg, "tbConfirmPassword", "s3creT");
                Assert.Equal(new[] { "The 2 passwords are not the same." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept")));
                Dlg.Type(oDlg, "tbConfirmPassword", "s3cret");
                // A username of spaces only counts as empty. No accept event has been raised by
                // either refusal.
                Dlg.Type(oDlg, "tbUsername", "  ");
                Assert.Equal(new[] { "The username cannot be empty." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept")));
                Assert.Equal(0, nAccepted);

                // Camera 1 shown: PTZ taken away; the 9th bit, not on the list, stays.
                Dlg.Pick(oDlg, "comboCamera", 1);
                // Unchecking row 4 clears bit 0x10, so camera 1's rights go from 0x1FF to 0x1EF.
                // The 0x100 bit has no row in the list and is kept.
                Ui.Find<DorrezoListBoxV01>(oDlg, "listCameraRights").SetCheck(4, false);
                // Checking row 0 sets bit 0x01, so the global rights go from 0x102 to 0x103.
                Ui.Find<DorrezoListBoxV01>(oDlg, "listGlobalRights").SetCheck(0, true);
                Dlg.Type(oDlg, "tbUsername", "operator");
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(1, nAccepted);
                Assert.Equal("operator", oDlg.Username);
                Assert.Equal("s3cret", oDlg.Password);
                Assert.Equal(0x103u, oDlg.GlobalPermissions);
                Assert.Equal(0x05u, oDlg.GetCameraPermissions(0));
                Assert.Equal(0x1EFu, oDlg.GetCameraPermissions(1));

                // Applied to all: every camera takes camera 1's rights.
                Dlg.Click(oDlg, "BtnApplyAll");
                // Camera 31 receives camera 1's 0x1EF without the 0x100 bit, giving 0xEF.
                Assert.Equal(0xEFu, oDlg.GetCameraPermissions(31));
                f.Close();
            });
        }

        [Fact]
        public void Email_NoServerOrBadRecipientIsRefused_TestAndAcceptWhenValid()
        {
            Ui.Run(() =>
            {
                EmailSettingsDlg oDlg = new EmailSettingsDlg();
                Form f = Ui.Show(oDlg, 660, 360);
                List<string> oEvents = new List<string>();
                oDlg.ButtonAccept += (s, e) => oEvents.Add("accept");
                oDlg.ButtonTest += (s, e) => oEvents.Add("test");
                oDlg.EnableEmailNotifications = false;
                oDlg.SmtpServer = "";
                oDlg.SmtpPort = 25;
                oDlg.SendFrom = "dvr@site.example";
                oDlg.SendTo = "guard@site.example";
                oDlg.SendToCC = "";

                // Off: accepted as it is.
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(new[] { "accept" }, oEvents);

                oEvents.Clear();
                ClickCheck(oDlg, "checkEnable");
                Assert.True(oDlg.EnableEmailNotifications);
                // Once enabled, both accept and test check the server first and raise no event
                // while it is empty.
                Assert.Equal(new[] { "The SMTP server cannot be empty." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept")));
                Assert.Equal(new[] { "The SMTP server cannot be empty." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnTest")));
                Dlg.Type(oDlg, "tbSmtpServer", "smtp.site.example");
                // A recipient without a domain is refused even though the first address in the
                // list is valid.
                Dlg.Type(oDlg, "tbSendTo", "guard@site.example; boss");
                Assert.Equal(new[] { "Each recipient must be a valid e-mail address, separated by a semicolon." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAccept")));
                Assert.Empty(oEvents);

                Dlg.Type(oDlg, "tbSendTo", "guard@site.example; boss@site.example");
                Dlg.Click(oDlg, "BtnTest");
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(new[] { "test", "accept" }, oEvents);
                Assert.Equal("smtp.site.example", oDlg.SmtpServer);
                Assert.Equal("guard@site.example; boss@site.example", oDlg.SendTo);

                // ShowTestResult puts both numbers it is given into its failure message.
                Assert.Equal(new[] { "The test e-mail could not be sent. Error: 11 (SMTP 550)" }, Dlg.Answering(() => oDlg.ShowTestResult(11, 550)));
                f.Close();
            });
        }

        [Fact]
        public void VideoAdjust_SlidersReportEachMove_DefaultSendsTheFactoryValues()
        {
            Ui.Run(() =>
            {
                VideoAdjustDlg oDlg = new VideoAdjustDlg();
                Form f = Ui.Show(oDlg, 715, 314);
                List<string> oEvents = new List<string>();
                oDlg.BrightnessChanged += (s, e) => oEvents.Add("b" + e.nParam1);
                oDlg.ContrastChanged += (s, e) => oEvents.Add("c" + e.nParam1);
                oDlg.SaturationChanged += (s, e) => oEvents.Add("s" + e.nParam1);
                oDlg.PatternChanged += (s, e) => oEvents.Add("p" + e.nParam1);
                oDlg.ClearPatternList();
                oDlg.AddPattern("Day");
                oDlg.AddPattern("Night");
                oDlg.SetPattern(0);
                oDlg.Brightness = 10;
                oDlg.Contrast = 20;
                oDlg.Saturation = 30;
                Assert.Empty(oEvents);

                VstSliderV01 oSlider = Ui.Find<VstSliderV01>(oDlg, "SliderBrightness");
                // Pressing near the right end of the slider moves brightness to 100. Only
                // brightness is reported, and only once, while the values set through properties
                // above raised nothing.
                Ui.MouseDown(oSlider, oSlider.Width - 2, oSlider.Height - 8);
                Ui.MouseUp(oSlider, oSlider.Width - 2, oSlider.Height - 8);
                Assert.Equal(new[] { "b100" }, oEvents);
                Assert.Equal(100, oDlg.Brightness);

                // Choosing pattern 1 raises p1. BtnDefault then reports brightness, contrast and
                // saturation, in that order, at 50, 50 and 75, and the properties take the same
                // values.
                Dlg.Pick(oDlg, "comboPattern", 1);
                Dlg.Click(oDlg, "BtnDefault");
                Assert.Equal(new[] { "b100", "p1", "b50", "c50", "s75" }, oEvents);
                Assert.Equal(new[] { 50, 50, 75 }, new[] { oDlg.Brightness, oDlg.Contrast, oDlg.Saturation });
                f.Close();
            });
        }

        [Fact]
        public void Activation_RemoveAndValidateNeedASelection_RemoveAllAsksFirst()
        {
            Ui.Run(() =>
            {
                ActivationDlg oDlg = new ActivationDlg();
                Form f = Ui.Show(oDlg, 500, 350);
                List<string> oEvents = new List<string>();
                oDlg.ButtonRemove += (s, e) => oEvents.Add("remove " + e.nParam1);
                oDlg.ButtonValidate += (s, e) => oEvents.Add("validate " + e.nParam1);
                oDlg.ButtonRemoveAll += (s, e) => oEvents.Add("remove all");
                oDlg.ButtonAdd += (s, e) => oEvents.Add("add");
                oDlg.SiteCode = "SITE-1";
                oDlg.MachineID = "MACHINE-1";
                oDlg.ClearCertificateList();
                oDlg.AddCertificate("CERT-A", 4, 0, 1);
                oDlg.AddCertificate("CERT-B", 8, 2, 1);

                // Validate with nothing selected is refused with a box and raises no event.
                Assert.Equal(new[] { "Select a certificate in the list first." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnValidate")));
                Select(oDlg, "listCertificates", 1);
                Dlg.Click(oDlg, "BtnValidate");
                Dlg.Click(oDlg, "BtnRemove");
                // Answering "No" to the remove-all question raises no event, so "remove all" is
                // missing from the list below.
                Dlg.Answering(() => Dlg.Click(oDlg, "BtnRemoveAll"), "btnNo");
                Dlg.Click(oDlg, "BtnAdd");
                Assert.Equal(new[] { "validate 1", "remove 1", "add" }, oEvents);
                // SiteCode keeps the value set above after all these presses.
                Assert.Equal("SITE-1", oDlg.SiteCode);
                f.Close();
            });
        }

        [Fact]
        public void ActivationAdd_EachPathRaisesItsEventOnlyWithWhatItNeeds()
        {
            Ui.Run(() =>
            {
                ActivationAddDlg oDlg = new ActivationAddDlg();
                Form f = Ui.Show(oDlg, 700, 460);
                List<string> oEvents = new List<string>();
                oDlg.ButtonActivateOnline += (s, e) => oEvents.Add("online");
                oDlg.ButtonActivateByPhone += (s, e) => oEvents.Add("phone");
                oDlg.ButtonRemoveOnline += (s, e) => oEvents.Add("remove online");
                oDlg.ButtonRemoveByPhone += (s, e) => oEvents.Add("remove phone");
                oDlg.SiteCode = "SITE-1";

                // The online path first needs a certificate code. When the register check box is
                // on, it also needs both names and an e-mail address before the event is raised.
                Assert.Equal(new[] { "Please enter the certificate code." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnOnline")));
                Dlg.Type(oDlg, "tbCertificateCode", "ABCD-EFGH-IJKL");
                ClickCheck(oDlg, "checkRegister");
                Assert.Equal(new[] { "To register, please enter your first name, last name and a valid e-mail address." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnOnline")));
                Dlg.Type(oDlg, "tbFirstName", "Ann");
                Dlg.Type(oDlg, "tbLastName", "Lee");
                Dlg.Type(oDlg, "tbEmail", "ann@site.example");
                Dlg.Click(oDlg, "BtnOnline");
                Assert.True(oDlg.RegisterCheck);
                Assert.Equal("ann@site.example", oDlg.Email);

                Dlg.Type(oDlg, "tbActivationCode1", "1111-2222");
                // The phone path refuses while the second activation code and the check code are
                // empty, and is raised once both are typed.
                Assert.Equal(new[] { "Please enter both activation codes and the 4-character check code given by your reseller." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnByPhone")));
                Dlg.Type(oDlg, "tbActivationCode2", "3333-4444");
                Dlg.Type(oDlg, "tbCheckCode", "A1B2");
                Dlg.Click(oDlg, "BtnByPhone");

                // Removal: the same buttons remove; no check code is asked for.
                oDlg.RemovalMode = true;
                Assert.False(Ui.Find<VstTextBoxV01>(oDlg, "tbCheckCode").Visible);
                Dlg.Type(oDlg, "tbCheckCode", "");
                Dlg.Click(oDlg, "BtnOnline");
                Dlg.Click(oDlg, "BtnByPhone");
                // Each path raised its event only once it had what it needs, so the list holds one
                // entry per path.
                Assert.Equal(new[] { "online", "phone", "remove online", "remove phone" }, oEvents);
                f.Close();
            });
        }
    }
}
