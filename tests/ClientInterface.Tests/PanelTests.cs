// The live client's panels (MainDlg2 and its side panel sections, MeterWnd, LocalSetupDlg), each on
// a shown form and driven through the controls' own mouse and key handlers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// The shared helpers here are also used by the dialog and notification tests: a modal
    /// answerer, a list-line click, a pointer-aware check-box click and recursive finders.
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// Runs oAnswer on the first visible form of type T once it shows (for modal dialogs and
        /// message boxes opened by the code under test).
        /// </summary>
        internal static Timer WhenShown<T>(Action<T> oAnswer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so the answer runs there and can click
            // controls of a modal form that is open at that moment.
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        // The timer is stopped before the answer runs, so each timer answers
                        // exactly one form even if the answer opens or closes others.
                        oTimer.Stop();
                        oAnswer((T)f);
                        return;
                    }
                }
            };
            oTimer.Start();
            // Callers dispose the timer after the action that opens the form, which also stops it
            // if no form of type T ever appeared.
            return oTimer;
        }

        /// <summary>
        /// Lines are matched by their int Tag, not by position among the children; an index with no
        /// line throws instead of clicking nothing.
        /// </summary>
        internal static void ClickListLine(Control oList, int nLine)
        {
            List<DorrezoGridLineV01> oLines = new List<DorrezoGridLineV01>();
            CollectLines(oList, oLines);
            foreach (DorrezoGridLineV01 oLine in oLines)
            {
                if (oLine.Tag is int && (int)oLine.Tag == nLine)
                {
                    Ui.Click(oLine, 3, 3);
                    return;
                }
            }
            throw new InvalidOperationException("no line " + nLine);
        }

        /// <summary>
        /// The search does not descend into a grid line once it is collected, so only the outermost
        /// line controls are gathered.
        /// </summary>
        static void CollectLines(Control c, List<DorrezoGridLineV01> oLines)
        {
            foreach (Control oChild in c.Controls)
            {
                if (oChild is DorrezoGridLineV01)
                    oLines.Add((DorrezoGridLineV01)oChild);
                else
                    CollectLines(oChild, oLines);
            }
        }

        /// <summary>
        /// The check box toggles only for a click with the pointer over it.
        /// </summary>
        internal static void ClickCheck(VstCheckBoxV01 oCheck)
        {
            // The real pointer is moved over the box before the click, because the toggle checks
            // the pointer's position.
            Cursor.Position = oCheck.PointToScreen(new Point(3, 3));
            Ui.Click(oCheck, 3, 3);
        }

        /// <summary>
        /// The first control of type T below the parent (names differ only by case there).
        /// </summary>
        internal static T FirstOf<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T)
                    return (T)c;
                T oFound = FirstOf<T>(c);
                if (oFound != null)
                    return oFound;
            }
            return null;
        }

        /// <summary>
        /// Only direct children are searched; null comes back if the box holds no TextBox.
        /// </summary>
        internal static TextBox InnerTextBox(VstTextBoxV01 oBox)
        {
            foreach (Control c in oBox.Controls)
            {
                if (c is TextBox)
                    return (TextBox)c;
            }
            return null;
        }

        static VideoTitleBorderWnd[] Tiles(MainDlg2 oDlg)
        {
            // The tile array is read from the split window's private field, as in the playback
            // test.
            return Ui.Field<VideoTitleBorderWnd[]>(Ui.Find<VideoSplitWnd>(oDlg, "videoSplitWnd1"), "m_oWnds");
        }

        /// <summary>
        /// ViewChanged reports mode/camera. The layout buttons, tile clicks, double clicks and
        /// arrows are checked through that pair and through tile visibility.
        /// </summary>
        [Fact]
        public void MainDlg2_LayoutsTilesAndDoubleClick()
        {
            Ui.Run(() =>
            {
                MainDlg2 oDlg = new MainDlg2();
                Form oForm = Ui.Show(oDlg, 790, 601);
                // The size is set after showing so that all four tiles are laid out at a known
                // size.
                oDlg.Size = new Size(790, 601);
                oDlg.SetCameraCount(4);
                List<string> oViews = new List<string>();
                oDlg.ViewChanged += (s, e) => oViews.Add(e.nParam1 + "/" + e.nParam2);
                SplitButtons oSplit = Ui.Find<SplitButtons>(oDlg, "splitButtons");

                // The grid button shows the four cameras; the host hears the mode.
                Ui.Click(oSplit, 2 + 48 + 10, 20);
                // The grid layout reports mode 1 with camera 0.
                Assert.Equal("1/0", oViews[0]);
                Assert.True(Tiles(oDlg)[3].Visible);

                // A tile click selects its camera; a double click goes to single view and back.
                Ui.Click(Tiles(oDlg)[2], 1, 30);
                // The tile click selects camera 2 and reports "1/2".
                Assert.Equal(2, oDlg.GetSelectedCamera());
                Assert.Equal("1/2", oViews[1]);
                // Double-clicking the title of tile 2 switches to single view ("0/2"), which
                // resets the split buttons to mode 0 and hides tile 0.
                Ui.DoubleClick(Ui.Find<VideoTitleWnd>(Tiles(oDlg)[2], "VideoWnd1"), 30, 5);
                Assert.Contains("0/2", oViews);
                Assert.Equal(0, oSplit.GetSplitMode());
                Assert.False(Tiles(oDlg)[0].Visible);
                Ui.DoubleClick(Ui.Find<VideoTitleWnd>(Tiles(oDlg)[2], "VideoWnd1"), 30, 5);
                // The second double click returns to the grid with camera 2 still selected.
                Assert.Equal("1/2", oViews[oViews.Count - 1]);

                // The arrows step through the cameras and wrap; the third layout button.
                VstButtonV03 oRight = Ui.Find<VstButtonV03>(oDlg, "BtnViewModeRight");
                Ui.Click(oRight, 5, 5);
                Ui.Click(oRight, 5, 5);
                // From camera 2, two steps right give 3 and then wrap to 0, since there are four
                // cameras.
                Assert.Equal(0, oDlg.GetSelectedCamera());
                Ui.Click(oSplit, 2 + 96 + 10, 20);
                // The third layout button reports mode 2 with camera 0.
                Assert.Equal("2/0", oViews[oViews.Count - 1]);
                oForm.Close();
            });
        }

        /// <summary>
        /// The connection buttons, PTZ pad, rectangle drawing and configuration buttons are checked
        /// by the events they raise for the host.
        /// </summary>
        [Fact]
        public void MainDlg2_EventsToTheHost()
        {
            Ui.Run(() =>
            {
                MainDlg2 oDlg = new MainDlg2();
                Form oForm = Ui.Show(oDlg, 790, 601);
                oDlg.SetCameraCount(4);
                oDlg.ClearServerList();
                oDlg.AddServer("Recorder", false);
                oDlg.AddGroup("Lobby");
                // The login click reports the index passed to SelectServer, 1.
                oDlg.SelectServer(1);
                List<string> oEvents = new List<string>();
                oDlg.ButtonConnectServer += (s, e) => oEvents.Add("connect " + e.nParam1);
                oDlg.ButtonDisconnectServer += (s, e) => oEvents.Add("disconnect");
                oDlg.ButtonSetup += (s, e) => oEvents.Add("setup");
                oDlg.ButtonPlayback += (s, e) => oEvents.Add("playback");
                oDlg.PtzStart += (s, e) => oEvents.Add("ptz " + e.nParam1);
                oDlg.PtzStop += (s, e) => oEvents.Add("ptzstop");
                oDlg.WindowRectDrawBegin += (s, e) => oEvents.Add("rectbegin");
                oDlg.WindowRectDrawn += (s, e) => oEvents.Add("rect " + e.nParam1);
                oDlg.ButtonConfig += (s, e) => oEvents.Add("config " + e.DialogNo);

                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnLogin"), 5, 5);
                // The connection state is set between the clicks, as the host would after a login,
                // and the logoff click comes after it.
                oDlg.SetConnectionState(true);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnLogoff"), 5, 5);
                oDlg.SetConnectionState(false);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnSetup"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnPlayback"), 5, 5);
                Assert.Equal(new[] { "connect 1", "disconnect", "setup", "playback" }, oEvents.ToArray());

                // PTZ section: the rosace's upper zone starts a move, release stops it.
                oEvents.Clear();
                // PTZ is enabled for camera 0 before its section is opened.
                oDlg.EnablePtzControls(0, true, true);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnSectionPtz"), 5, 5);
                Control oRosace = Ui.Find<Control>(oDlg, "rosace1");
                Ui.MouseDown(oRosace, 60, 20);
                Ui.MouseUp(oRosace, 60, 20);
                // Pressing the upper zone starts a move with parameter 0; only the first and last
                // events are checked, so repeats in between do not matter.
                Assert.Equal("ptz 0", oEvents[0]);
                Assert.Equal("ptzstop", oEvents[oEvents.Count - 1]);

                // A rectangle drawn on the selected camera's tile.
                oEvents.Clear();
                // The grid view is set so that tile 1 is visible, and drawing is enabled for
                // camera 1 only.
                oDlg.SetViewMode(1);
                oDlg.EnableDrawingRect(1, true);
                Ui.Click(Tiles(oDlg)[1], 1, 30);
                // FirstOf is used because the video window's name differs only by case inside the
                // tile.
                Ui.Drag(FirstOf<VideoWnd>(Tiles(oDlg)[1]), 10, 20, 60, 70);
                // The drag raises a begin event, then the drawn event for camera 1.
                Assert.Equal(new[] { "rectbegin", "rect 1" }, oEvents.ToArray());

                // Settings section: a configuration button reports its dialog index.
                oEvents.Clear();
                oDlg.RemoveAllCfgButtons();
                oDlg.AddCfgButton("BTN_GENERAL", "General", 1);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnSectionSettings"), 5, 5);
                Control oPanel = Ui.Find<Control>(Ui.Find<MainPanelSettingsBtns>(oDlg, "mainPanelSettingsBtns1"), "panel1");
                Ui.Click(oPanel.Controls[0], 5, 5);
                // The button added with 1 reports DialogNo 0.
                Assert.Equal(new[] { "config 0" }, oEvents.ToArray());
                oForm.Close();
            });
        }

        /// <summary>
        /// Hidden servers, the remember-me lock and Enter in an empty password box are checked
        /// through the panel's events.
        /// </summary>
        [Fact]
        public void MainPanelConnect_RememberMeServerChoiceAndEmptyPassword()
        {
            Ui.Run(() =>
            {
                MainPanelConnect oPanel = new MainPanelConnect();
                Form oForm = Ui.Show(oPanel, 217, 235);
                oPanel.ServerListClear();
                oPanel.ServerListAdd("A", false, false);
                oPanel.ServerListAdd("B", false, true);
                oPanel.ServerListAdd("Group C", true, false);
                List<string> oEvents = new List<string>();
                oPanel.ButtonLogin += (s, e) => oEvents.Add("login " + e.nParam1);
                oPanel.CheckRememberMe += (s, e) => oEvents.Add("remember " + e.nParam1);
                oPanel.ComboServerChanged += (s, e) => oEvents.Add("server " + e.nParam1);

                // The hidden server keeps its number: the second row is server 2.
                oPanel.SelectedServer = 0;
                // B, added with its third argument true, has no row, so the row after A is Group
                // C, which keeps number 2.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPanel, "cbServer"), Keys.Down);
                Assert.Equal(2, oPanel.SelectedServer);

                // Remember me locks name and password while disconnected.
                ClickCheck(Ui.Find<VstCheckBoxV01>(oPanel, "checkRememberMe"));
                Assert.True(oPanel.RememberMeChecked);
                // With remember me ticked while disconnected, the username box is disabled.
                Assert.False(Ui.Find<VstTextBoxV01>(oPanel, "tbUsername").Enabled);

                // An empty password still logs in (the server decides), with Enter as the button.
                oPanel.Username = "admin";
                oPanel.Password = "";
                // Enter on the inner TextBox of the password box acts as the login button even
                // with an empty password.
                Ui.Key(InnerTextBox(Ui.Find<VstTextBoxV01>(oPanel, "tbPassword")), Keys.Enter);
                Assert.Equal(new[] { "server 2", "remember 1", "login 2" }, oEvents.ToArray());
                oForm.Close();
            });
        }

        /// <summary>
        /// Buttons land in the panel of their section number, and each click event reports a value
        /// derived from that number.
        /// </summary>
        [Fact]
        public void MainPanelSettings_ButtonsPerSection()
        {
            Ui.Run(() =>
            {
                MainPanelSettings oPanel = new MainPanelSettings();
                Form oForm = Ui.Show(oPanel, 215, 346);
                List<string> oEvents = new List<string>();
                oPanel.ButtonConfig += (s, e) => oEvents.Add("config " + e.nParam1);
                oPanel.ButtonClientSetup += (s, e) => oEvents.Add("client " + e.nParam1);
                oPanel.AddButton("BTN_GENERAL", "General", 1);
                oPanel.AddButton("BTN_ZONES", "Zones", 2);
                oPanel.AddButton("BTN_SYSTEM", "System", 3);
                oPanel.AddButtonClientSetup();

                Control oPanel2 = Ui.Find<Control>(oPanel, "panel2");
                Control oPanel3 = Ui.Find<Control>(oPanel, "panel3");
                // Zones, added with 2, is the first control of panel2.
                Assert.Equal("Zones", oPanel2.Controls[0].Text);
                // System, added with 3, reports "config 2", one less than the number given to
                // AddButton.
                Ui.Click(oPanel3.Controls[0], 5, 5);
                // The client-setup button is second in panel1, after General, and reports "client
                // 3".
                Ui.Click(Ui.Find<Control>(oPanel, "panel1").Controls[1], 5, 5);
                Assert.Equal(new[] { "config 2", "client 3" }, oEvents.ToArray());

                // A newer server hides the buttons behind the version notice.
                oPanel.SetVersionMismatchInfo(true, true, "2.9.1", "2.9.2");
                // With the mismatch flags set, the button area is hidden.
                Assert.False(Ui.Find<Control>(oPanel, "mainPanelSettingsBtns1").Visible);
                oForm.Close();
            });
        }

        /// <summary>
        /// The meter window's labels cycle through the meters on click while connected; 130% is
        /// clamped.
        /// </summary>
        [Fact]
        public void MeterWnd_ClickShowsTheNextMeterWhileConnected()
        {
            Ui.Run(() =>
            {
                MeterWnd oMeter = new MeterWnd();
                Form oForm = Ui.Show(oMeter, 93, 49);
                MeterWnd.stMeter oData = new MeterWnd.stMeter();
                oData.bPrintPercentage = true;
                oData.sName = "Cpu";
                oMeter.AddMeter(oData);
                oData.sName = "Disk";
                oMeter.AddMeter(oData);
                oMeter.Connected = true;
                // Meter 1 is Disk; 130 is shown as "100%" once that meter is displayed.
                oMeter.SetMeterPercentage(1, 130);

                Label oName = Ui.Find<Label>(oMeter, "label1");
                Label oValue = Ui.Find<Label>(oMeter, "label2");
                // Clicking the name label moves on to the next meter.
                Ui.Click(oName, 2, 2);
                Assert.Equal("Disk", oName.Text);
                Assert.Equal("100%", oValue.Text);
                // Clicking the value label also moves on, and wraps from Disk back to Cpu.
                Ui.Click(oValue, 2, 2);
                Assert.Equal("Cpu", oName.Text);

                oMeter.Connected = false;
                Ui.Click(oName, 2, 2);
                // Disconnected, a click leaves the name label empty.
                Assert.Equal("", oName.Text);
                oForm.Close();
            });
        }

        /// <summary>
        /// The list buttons only raise events for the host; the lists change only when the host
        /// calls SwapServers or DeleteServer.
        /// </summary>
        [Fact]
        public void LocalSetupDlg_ServerAndGroupListsAndDisplayOptions()
        {
            Ui.Run(() =>
            {
                LocalSetupDlg oDlg = new LocalSetupDlg();
                Form oForm = Ui.Show(oDlg, 430, 379);
                List<string> oEvents = new List<string>();
                oDlg.ButtonAddServer += (s, e) => oEvents.Add("add");
                oDlg.ButtonModifyServer += (s, e) => oEvents.Add("modify " + e.nParam1);
                oDlg.ButtonDeleteServer += (s, e) => oEvents.Add("delete " + e.nParam1);
                oDlg.SwitchOrderServer += (s, e) => oEvents.Add("order " + e.nParam1 + "," + e.nParam2);
                oDlg.ButtonAddGroup += (s, e) => oEvents.Add("addgroup");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("accept");
                oDlg.AddServer("A");
                oDlg.AddServer("B");
                oDlg.AddGroup("G");

                ConfigurableList oServers = Ui.Find<ConfigurableList>(oDlg, "ListServers");
                Ui.Click(Ui.Find<VstButtonV03>(oServers, "BtnAdd"), 5, 5);
                ClickListLine(oServers, 1);
                Ui.Click(Ui.Find<VstButtonV03>(oServers, "BtnModify"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oServers, "BtnUp"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oServers, "BtnDelete"), 5, 5);

                // The host answers by changing the list.
                oDlg.SwapServers(1, 0);
                Assert.Equal("B", oServers.GetLine(0));
                oDlg.DeleteServer(0);
                Assert.Equal(1, oServers.GetLineCount());

                // Groups tab, then the display options.
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnGroups"), 5, 5);
                // The groups button shows the group box.
                Assert.True(Ui.Find<Control>(oDlg, "groupGroup").Visible);
                Ui.Click(Ui.Find<VstButtonV03>(Ui.Find<ConfigurableList>(oDlg, "ListGroups"), "BtnAdd"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnDisplay"), 5, 5);
                oDlg.SetShowVideoCheck(false);
                // The state is set to false first, so one click has a known result: true.
                ClickCheck(Ui.Find<VstCheckBoxV01>(oDlg, "checkShowVideo"));
                Assert.True(oDlg.GetShowVideoCheck());
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAccept"), 5, 5);
                // The recorded order covers both tabs and ends with accept.
                Assert.Equal(new[] { "add", "modify 1", "order 1,0", "delete 1", "addgroup", "accept" }, oEvents.ToArray());
                oForm.Close();
            });
        }

        /// <summary>
        /// The preset, manual and camera controls raise events with their indices, and the bullseye
        /// mode and camera-list flag change the layout.
        /// </summary>
        [Fact]
        public void MainPanelPtz_PresetsManualAndCameraList()
        {
            Ui.Run(() =>
            {
                MainPanelPtz oPanel = new MainPanelPtz();
                Form oForm = Ui.Show(oPanel, 212, 304);
                List<string> oEvents = new List<string>();
                oPanel.ButtonCallPreset += (s, e) => oEvents.Add("preset " + e.nParam1);
                oPanel.ButtonManual += (s, e) => oEvents.Add("manual " + e.nParam1);
                oPanel.ComboCameraChanged += (s, e) => oEvents.Add("camera " + e.nParam1);
                oPanel.PresetListAdd("Home");
                oPanel.PresetListAdd("Door");
                oPanel.CameraListAdd("Cam 1");
                oPanel.CameraListAdd("Cam 2");

                // No preset chosen: the call button does nothing.
                VstButtonV03 oCall = Ui.Find<VstButtonV03>(oPanel, "BtnCallPreset");
                // With no preset selected (-1), the call button raises nothing.
                oPanel.SelectedPreset = -1;
                Ui.Click(oCall, 5, 5);
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPanel, "cbPreset"), Keys.Down);
                // Two Down keys from -1 select index 0 and then 1, so the call reports "preset 1".
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPanel, "cbPreset"), Keys.Down);
                Ui.Click(oCall, 5, 5);

                VstButtonV03 oManual = Ui.Find<VstButtonV03>(oPanel, "BtnManual");
                Ui.Click(oManual, 5, 5);
                // The manual button toggles: 1 on the first click, 0 on the second.
                Ui.Click(oManual, 5, 5);

                oPanel.SelectedCamera = 0;
                // One Down from camera 0 reports "camera 1".
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oPanel, "cbCamera"), Keys.Down);
                Assert.Equal(new[] { "preset 1", "manual 1", "manual 0", "camera 1" }, oEvents.ToArray());

                // The bullseye section shows the bullseye and the zoom slider instead of the rosace.
                oPanel.PtzBullseyeMode = true;
                Assert.True(Ui.Find<Control>(oPanel, "bullseye1").Visible);
                // Bullseye mode shows the bullseye in place of the rosace.
                Assert.False(Ui.Find<Control>(oPanel, "rosace1").Visible);
                oPanel.CameraListVisible = false;
                // With the camera list hidden, the PTZ control moves up to the top of the panel.
                Assert.Equal(0, Ui.Find<PtzControl>(oPanel, "ptzControl1").Top);
                oForm.Close();
            });
        }

        /// <summary>
        /// Bit masks drive the pin states, and output clicks request the opposite of the current
        /// state.
        /// </summary>
        [Fact]
        public void MainPanelAlarm_PinsFollowTheStatesAndOutputClicks()
        {
            Ui.Run(() =>
            {
                MainPanelAlarm oPanel = new MainPanelAlarm();
                Form oForm = Ui.Show(oPanel, 212, 324);
                // Sixteen outputs and forty inputs; inputs above 31 are taken from the fourth
                // SetStates argument.
                oPanel.OutputCount = 16;
                oPanel.InputCount = 40;
                List<string> oEvents = new List<string>();
                oPanel.AlarmOutputButtonClick += (s, e) => oEvents.Add(e.nParam1 + "=" + e.nParam2);

                // Output 3 on, input 33 on (bit 1 of the high word).
                oPanel.SetStates(0x8, 0, 0, 0x2);
                // 0x8 is bit 3, so output 3 is on.
                Assert.True(oPanel.GetOutputState(3));
                // 0x2 in the fourth argument is bit 1, and 32 + 1 gives input 33.
                Assert.True(oPanel.GetInputState(33));
                // The third argument is 0, so the low inputs are off.
                Assert.False(oPanel.GetInputState(1));

                // Clicking output 3 asks to switch it off, output 4 to switch it on.
                Ui.Click(Ui.Find<PictureBox>(Ui.Find<Control>(oPanel, "BtnOutput3"), "pictureBox1"), 3, 3);
                // Output 3 is on and asks to go off ("3=0"); output 4 is off and asks to go on
                // ("4=1").
                Ui.Click(Ui.Find<PictureBox>(Ui.Find<Control>(oPanel, "BtnOutput4"), "pictureBox1"), 3, 3);
                Assert.Equal(new[] { "3=0", "4=1" }, oEvents.ToArray());

                // Without manual output the buttons do not answer; inputs never do.
                oPanel.EnableManualAlarmOutput(false);
                // With manual output disabled the click adds no event, so the count stays at 2.
                Ui.Click(Ui.Find<PictureBox>(Ui.Find<Control>(oPanel, "BtnOutput4"), "pictureBox1"), 3, 3);
                Assert.Equal(2, oEvents.Count);
                oPanel.SetOutputName(4, "Siren");
                Assert.Equal("Siren", oPanel.GetOutputName(4));
                // Renaming an output leaves the output count unchanged.
                Assert.Equal(16, oPanel.OutputCount);
                oForm.Close();
            });
        }
    }
}
