// The dialogs the client programs host: playback, server and group setup, progress, export.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// Each test builds one dialog on a form through Ui.Show, wires the dialog's events into a list
    /// of short strings or into counters, drives the real child controls, and then checks both
    /// which events fired and in what order.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The setup calls SelectCameraCount and SelectCamera raise none of the recorded events,
        /// because the expected list starts at the split click; the four cameras give the selector
        /// a button for index 3.
        /// </summary>
        [Fact]
        public void PlaybackDlg_SlotsCamerasTimeAndPlayer()
        {
            // Everything that touches a control runs inside the delegate given to Ui.Run, and the
            // form is closed as the delegate's last step.
            Ui.Run(() =>
            {
                PlaybackDlg oDlg = new PlaybackDlg();
                Form oForm = Ui.Show(oDlg, 934, 703);
                List<string> oEvents = new List<string>();
                // All handlers are attached before any action, so the recorded list holds every
                // host-facing event in the order it was raised.
                oDlg.WndPosChanged += (s, e) => oEvents.Add("slot " + e.nParam1);
                oDlg.ButtonCamera += (s, e) => oEvents.Add("camera " + e.nParam1);
                oDlg.SplitChanged += (s, e) => oEvents.Add("split " + e.nParam1);
                oDlg.ButtonPlayback += (s, e) => oEvents.Add("play " + e.nParam1 + "," + e.nParam2);
                oDlg.PrepareDateTimeChange += (s, e) => oEvents.Add("prepare");
                oDlg.DateTimeChanged += (s, e) => oEvents.Add("time " + e.nYear + "-" + e.nMonth + "-" + e.nDay + " " + e.nMilliseconds);
                oDlg.SelectCameraCount(4);
                oDlg.SelectCamera(0, 0);

                // Four slots, then a click on slot 2 makes it the active one.
                Ui.Click(Ui.Find<SplitButtons>(oDlg, "splitButtons1"), 2 + 48 + 10, 20);
                // The tile windows come from the split window's private m_oWnds array, so index 2
                // is the third slot whatever its on-screen position.
                VideoTitleBorderWnd[] oTiles = Ui.Field<VideoTitleBorderWnd[]>(Ui.Find<VideoSplitWnd>(oDlg, "videoSplitWnd1"), "m_oWnds");
                // A click near the tile's left edge activates slot 2 and raises "slot 2" after the
                // "split 1" from the layout click.
                Ui.Click(oTiles[2], 1, 30);
                // A playback slot is never live, and the dialog sets no speed: no slot shows LIVE or the default speed.
                Assert.DoesNotContain(oTiles, w => Ui.Field<Label>(Ui.Find<VideoTitleWnd>(w, "VideoWnd1"), "labelLive").Visible || Ui.Field<Label>(Ui.Find<VideoTitleWnd>(w, "VideoWnd1"), "labelSpeed").Visible);

                // The camera buttons of the active slot, then play.
                Ui.Click(FindCameraButton(Ui.Find<CameraSelector>(oDlg, "cameraSelector1"), 3), 5, 5);
                // The player-buttons click raises ButtonPlayback with parameters 0 and 1, as the
                // expected list shows.
                Ui.Click(Ui.Find<PlayerButtons>(oDlg, "playerButtons1"), 120, 20);
                // One Assert.Equal checks both content and order: layout, then slot, then camera,
                // then play.
                Assert.Equal(new[] { "split 1", "slot 2", "camera 3", "play 0,1" }, oEvents.ToArray());

                // A seek on the day slider stops playback and jumps; GetDateTime follows.
                oEvents.Clear();
                // Today's date is set first, because both the "time" string and the nDay check
                // below are built from DateTime.Today.
                oDlg.SetDateToday();
                VstSliderV01 oSlider = Ui.Find<VstSliderV01>(oDlg, "sliderTime");
                // Pressing and releasing at the slider's horizontal middle, 8 pixels above its
                // bottom edge, is a seek: it raises PrepareDateTimeChange and then
                // DateTimeChanged.
                Ui.MouseDown(oSlider, oSlider.Width / 2, oSlider.Height - 8);
                Ui.MouseUp(oSlider, oSlider.Width / 2, oSlider.Height - 8);
                // The zeros are overwritten through the ref parameters by GetDateTime.
                int nYear = 0, nMonth = 0, nDay = 0, nSeconds = 0;
                oDlg.GetDateTime(ref nYear, ref nMonth, ref nDay, ref nSeconds);
                DateTime oToday = DateTime.Today;
                // The expected milliseconds are built from the seconds that GetDateTime returned,
                // which ties the event payload to the dialog's own state: 43000 s would have to
                // appear as 43000000.
                Assert.Equal(new[] { "prepare", "time " + oToday.Year + "-" + oToday.Month + "-" + oToday.Day + " " + (nSeconds * 1000) }, oEvents.ToArray());
                // The middle of the slider must land near midday; half of 86400 s is 43200, and
                // the 40000 to 46000 range allows for the pixel-to-second rounding.
                Assert.InRange(nSeconds, 40000, 46000);
                Assert.Equal(oToday.Day, nDay);
                oForm.Close();
            });
        }

        /// <summary>
        /// The selector's camera buttons carry their index plus one in Tag.
        /// </summary>
        static Control FindCameraButton(Control oParent, int nIndex)
        {
            // Depth-first search: each child is tested first and then searched in turn, so the
            // first match in control order wins, and null comes back when nothing matches.
            foreach (Control c in oParent.Controls)
            {
                // The is-int check keeps the unboxing cast from throwing on buttons whose Tag is
                // null or not an int; index 3 matches Tag 4.
                if (c is VstButtonV03 && c.Tag is int && (int)c.Tag == nIndex + 1)
                    return c;
                Control oFound = FindCameraButton(c, nIndex);
                if (oFound != null)
                    return oFound;
            }
            return null;
        }

        /// <summary>
        /// The log file has four lines, one of them malformed. Selecting a row either switches
        /// camera or jumps in time, depending on the row's camera field.
        /// </summary>
        [Fact]
        public void PlaybackDlg_EventLogFilterAndJump()
        {
            // The temporary file is removed in the finally block even when an assertion inside
            // Ui.Run fails.
            string sLog = Path.GetTempFileName();
            // The second field is the camera number. Camera 0 is set as the main camera below, so
            // rows 0 and 2 belong to it and row 1 belongs to camera 1.
            File.WriteAllLines(sLog, new[]
            {
                "08:15:00.000|0|1|Motion",
                "08:20:30.500|1|2|Alarm input 1",
                "garbage line",
                "09:00:00.000|0|3|Video loss",
            });
            try
            {
                Ui.Run(() =>
                {
                    PlaybackDlg oDlg = new PlaybackDlg();
                    Form oForm = Ui.Show(oDlg, 934, 703);
                    oDlg.SetDateToday();
                    // Camera 0 is the main camera that both the switch-or-jump choice and the
                    // "this camera only" filter are measured against.
                    oDlg.SetMainCameraNo(0);
                    List<string> oEvents = new List<string>();
                    oDlg.CameraSwitchFromLog += (s, e) => oEvents.Add("switch " + e.nParam1);
                    oDlg.DateTimeChanged += (s, e) => oEvents.Add("time " + e.nMilliseconds);
                    oDlg.FilterChanged += (s, e) => oEvents.Add("filter");

                    // Loaded in steps of two lines, as the host does; the bad line is skipped.
                    oDlg.SetLogFileName(sLog);
                    // LoadLogFileBegin returns true because the file exists; the lines are then
                    // read in steps.
                    Assert.True(oDlg.LoadLogFileBegin());
                    // The first step reads two lines and returns true because lines remain; the
                    // second step reads the last two and returns false.
                    Assert.True(oDlg.LoadLogFileContinue(2));
                    Assert.False(oDlg.LoadLogFileContinue(2));
                    // After the malformed line is dropped, three entries remain out of four lines.
                    oDlg.LoadLogFileDone();
                    Assert.Equal(3, oDlg.GetLogEntryCount());

                    // Picking another camera's event switches camera, one of this camera jumps.
                    DorrezoListBoxV01 oList = Ui.Find<DorrezoListBoxV01>(oDlg, "listLog");
                    // The custom list wraps a plain ListBox, which is found by type because
                    // selection is set on it directly.
                    ListBox oInner = FindListBox(oList);
                    // Row 1 is camera 1's 08:20:30.500 event, so it raises only "switch 1" and no
                    // time change.
                    oInner.SelectedIndex = 1;
                    // Row 2 is camera 0's 09:00:00.000 event, so it jumps: 9 × 3600 × 1000 =
                    // 32400000 ms.
                    oInner.SelectedIndex = 2;
                    Assert.Equal(new[] { "switch 1", "time 32400000" }, oEvents.ToArray());

                    // "This camera only" asks the host to reload; the reload keeps camera 0's.
                    PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(oDlg, "checkCameraOnly"));
                    // The filter check box only raises FilterChanged; the entries are refiltered
                    // only when the host reloads.
                    Assert.Equal("filter", oEvents[oEvents.Count - 1]);
                    oDlg.LoadLogFileBegin();
                    // A step of 100 lines reads the whole file in one call; the loop ends when
                    // Continue returns false.
                    while (oDlg.LoadLogFileContinue(100)) { }
                    oDlg.LoadLogFileDone();
                    // Only the 08:15 and 09:00 entries, both camera 0, survive the filter.
                    Assert.Equal(2, oDlg.GetLogEntryCount());

                    // No file: the list is emptied and nothing is read.
                    oDlg.SetLogFileName("empty");
                    // For a file named "empty" that was never written, Begin returns false and the
                    // list from the earlier load is cleared to zero entries.
                    Assert.False(oDlg.LoadLogFileBegin());
                    Assert.Equal(0, oDlg.GetLogEntryCount());
                    oForm.Close();
                });
            }
            finally
            {
                // The file is deleted here so no temporary file is left behind by a failed run.
                File.Delete(sLog);
            }
        }

        /// <summary>
        /// Same depth-first search as FindCameraButton; it returns the first ListBox at any depth,
        /// or null.
        /// </summary>
        static ListBox FindListBox(Control oParent)
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is ListBox)
                    return (ListBox)c;
                ListBox oFound = FindListBox(c);
                if (oFound != null)
                    return oFound;
            }
            return null;
        }

        /// <summary>
        /// One pane toggle, the image buttons, the options and the exports are recorded in order to
        /// check that each control maps to its own event.
        /// </summary>
        [Fact]
        public void PlaybackDlg_ScreenshotPane()
        {
            Ui.Run(() =>
            {
                PlaybackDlg oDlg = new PlaybackDlg();
                Form oForm = Ui.Show(oDlg, 934, 703);
                List<string> oEvents = new List<string>();
                oDlg.ScreenshotVisibilityChanged += (s, e) => oEvents.Add("visible " + e.nParam1);
                oDlg.ButtonImageMove += (s, e) => oEvents.Add("move " + e.nParam1);
                oDlg.ComboResolutionChanged += (s, e) => oEvents.Add("resolution " + e.nParam1);
                oDlg.CheckShowTimestamp += (s, e) => oEvents.Add("timestamp " + e.nParam1);
                oDlg.ScreenshotWndRectDrawn += (s, e) => oEvents.Add("rect");
                oDlg.ButtonExportImage += (s, e) => oEvents.Add("image");
                oDlg.ButtonExportVideo += (s, e) => oEvents.Add("video");
                oDlg.ButtonClose += (s, e) => oEvents.Add("close");

                // The screenshot button is a toggle: the first click shows the pane ("visible 1")
                // and the second click hides it ("visible 0").
                VstButtonV03 oShot = Ui.Find<VstButtonV03>(oDlg, "BtnScreenshot");
                Ui.Click(oShot, 5, 5);
                Assert.True(Ui.Find<Control>(oDlg, "panelScreenshot").Visible);
                // Zoom-in and move-left both go through ButtonImageMove, with parameters 4 and 3
                // as the expected list shows.
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnZoomIn"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnMoveLeft"), 5, 5);
                // One Down key moves the resolution combo to index 1.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oDlg, "comboResolution"), Keys.Down);
                PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(oDlg, "checkTimestamp"));
                // A drag from (20,20) to (120,90) on the screenshot video window raises
                // ScreenshotWndRectDrawn.
                Ui.Drag(Ui.Find<VideoWnd>(oDlg, "videoWndScreenshot"), 20, 20, 120, 90);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnExportImage"), 5, 5);
                Ui.Click(oShot, 5, 5);
                // The export-video button still raises its event after the pane has been hidden.
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnExportVideo"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnClose"), 5, 5);
                Assert.Equal(new[] { "visible 1", "move 4", "move 3", "resolution 1", "timestamp 1", "rect", "image", "visible 0", "video", "close" }, oEvents.ToArray());
                // After the close button the pane is left hidden.
                Assert.False(Ui.Find<Control>(oDlg, "panelScreenshot").Visible);
                oForm.Close();
            });
        }

        /// <summary>
        /// Out-of-range input values and an empty address show how the server form checks its data
        /// before raising ButtonAccept.
        /// </summary>
        [Fact]
        public void ServerSetupDlg_EditAcceptAndRefuse()
        {
            Ui.Run(() =>
            {
                ServerSetupDlg oDlg = new ServerSetupDlg();
                Form oForm = Ui.Show(oDlg, 304, 277);
                int nAccepts = 0, nCancels = 0, nWarnings = 0;
                oDlg.ButtonAccept += (s, e) => nAccepts++;
                oDlg.ButtonCancel += (s, e) => nCancels++;
                oDlg.SetServerName("Recorder");
                oDlg.SetAddress("127.0.0.1");
                oDlg.SetServerPort(9393);
                // 7 is not a valid network type, so GetNetworkType falls back to 0.
                oDlg.SetNetworkType(7);
                Assert.Equal(0, oDlg.GetNetworkType());

                // Internet, hidden, accepted.
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oDlg, "cbNetworkType"), Keys.Down);
                // The Down key picks network type 1 and the check box marks the server hidden;
                // both are read back after Accept.
                PanelTests.ClickCheck(Ui.Find<VstCheckBoxV01>(oDlg, "checkHidden"));
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAccept"), 5, 5);
                Assert.Equal(1, nAccepts);
                Assert.Equal(1, oDlg.GetNetworkType());
                Assert.True(oDlg.GetHiddenServer());
                // The port set before editing is returned unchanged.
                Assert.Equal(9393, oDlg.GetServerPort());

                // An empty address is refused with a warning.
                Ui.Find<VstTextBoxV01>(oDlg, "tbAddress").Text = " ";
                // The answering timer is armed before the click that opens the message box, so
                // that it can find the box and press OK.
                Timer oTimer = PanelTests.WhenShown<MsgBox>(b => { nWarnings++; Ui.Click(Ui.Find<VstButtonV03>(b, "btnOk"), 5, 5); });
                // A whitespace-only address counts as empty: the warning is shown and no second
                // ButtonAccept is raised.
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAccept"), 5, 5);
                // The timer is disposed so that it cannot answer a later box.
                oTimer.Dispose();
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnCancel"), 5, 5);
                // The three counts are one accept, one warning and one cancel.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { nAccepts, nWarnings, nCancels });
                oForm.Close();
            });
        }

        /// <summary>
        /// Camera pairs are added from two combos, a duplicate is rejected, and the order of the
        /// list is what GetCamera returns.
        /// </summary>
        [Fact]
        public void GroupSetupDlg_CamerasAddedDeletedAndReordered()
        {
            Ui.Run(() =>
            {
                GroupSetupDlg oDlg = new GroupSetupDlg();
                Form oForm = Ui.Show(oDlg, 620, 536);
                int nAccepts = 0, nWarnings = 0;
                oDlg.ButtonAccept += (s, e) => nAccepts++;
                // The server list is cleared first, so North becomes index 0 and South index 1.
                oDlg.ClearServerList();
                oDlg.AddServer("North");
                oDlg.AddServer("South");
                oDlg.SetGroupName("Gates");

                // No camera yet: refused with a warning.
                Timer oTimer = PanelTests.WhenShown<MsgBox>(b => { nWarnings++; Ui.Click(Ui.Find<VstButtonV03>(b, "btnOk"), 5, 5); });
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAccept"), 5, 5);
                oTimer.Dispose();

                // North camera 1, South camera 3, then South camera 3 again (ignored).
                ConfigurableList oList = Ui.Find<ConfigurableList>(oDlg, "ListCameras");
                VstButtonV03 oAdd = Ui.Find<VstButtonV03>(oList, "BtnAdd");
                // The first Add takes the combos' starting choices: North, Camera 1.
                Ui.Click(oAdd, 5, 5);
                Ui.Key(Ui.Find<DorrezoComboBoxV03>(oDlg, "cbServer"), Keys.Down);
                DorrezoComboBoxV03 oCamera = Ui.Find<DorrezoComboBoxV03>(oDlg, "cbCamera");
                // Two Down keys move the camera combo from Camera 1 to Camera 3.
                Ui.Key(oCamera, Keys.Down);
                Ui.Key(oCamera, Keys.Down);
                Ui.Click(oAdd, 5, 5);
                // A second Add of the same South and Camera 3 pair is ignored, so the count stays
                // at 2.
                Ui.Click(oAdd, 5, 5);
                Assert.Equal(2, oDlg.GetCameraCount());
                // Lines read as the server name, " - Camera " and a one-based camera number.
                Assert.Equal("South - Camera 3", oList.GetLine(1));

                // Move it up, delete the other.
                PanelTests.ClickListLine(oList, 1);
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnUp"), 5, 5);
                PanelTests.ClickListLine(oList, 1);
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnDelete"), 5, 5);
                int nServer = -1, nCam = -1;
                Assert.Equal(1, oDlg.GetCameraCount());
                Assert.True(oDlg.GetCamera(0, ref nServer, ref nCam));
                // GetCamera reports zero-based indices: South is server 1, and Camera 3 is camera
                // 2.
                Assert.Equal(new[] { 1, 2 }, new[] { nServer, nCam });

                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAccept"), 5, 5);
                // The second Accept passes, so there is still one warning and now one accept.
                Assert.Equal(new[] { 1, 1 }, new[] { nWarnings, nAccepts });
                // AddCamera(5, 0) returns false; only servers 0 and 1 exist.
                Assert.False(oDlg.AddCamera(5, 0));
                oForm.Close();
            });
        }

        /// <summary>
        /// Progress above 100 is clamped in both the getter and the label, and the button label is
        /// replaceable.
        /// </summary>
        [Fact]
        public void ProgressDlg_ProgressAndCancel()
        {
            Ui.Run(() =>
            {
                ProgressDlg oDlg = new ProgressDlg();
                Form oForm = Ui.Show(oDlg, 398, 93);
                int nCancels = 0;
                oDlg.ButtonProgressCancel += (s, e) => nCancels++;
                oDlg.SetDesc("Downloading and formatting log...");
                oDlg.SetButtonLabel("Stop");
                // 140 is stored as 100, and the label shows "100 %" with a space before the sign.
                oDlg.SetProgress(140);
                Assert.Equal(100, oDlg.GetProgress());
                Assert.Equal("100 %", Ui.Find<Label>(oDlg, "lbPercent").Text);
                VstButtonV03 oCancel = Ui.Find<VstButtonV03>(oDlg, "BtnCancel");
                // SetButtonLabel changes the cancel button's text, but the button still raises
                // ButtonProgressCancel.
                Assert.Equal("Stop", oCancel.Text);
                Ui.Click(oCancel, 5, 5);
                Assert.Equal(1, nCancels);
                oForm.Close();
            });
        }

        /// <summary>
        /// The export dialog's status codes, progress fields and abort/close buttons are checked
        /// through its labels and events.
        /// </summary>
        [Fact]
        public void ExportDlg_ProgressStatusAndButtons()
        {
            Ui.Run(() =>
            {
                ExportDlg oDlg = new ExportDlg();
                Form oForm = Ui.Show(oDlg, 320, 291);
                List<string> oEvents = new List<string>();
                oDlg.ButtonAbort += (s, e) => oEvents.Add("abort");
                oDlg.ButtonClose += (s, e) => oEvents.Add("close");
                oDlg.SetStartTime(2021, 6, 1, 8, 0, 0, 0);
                oDlg.SetStopTime(2021, 6, 1, 8, 10, 0, 0);
                oDlg.SetStatus(1);
                // The last seven arguments are the current position. The final 40 is the
                // milliseconds, shown as ".040" in the label below.
                oDlg.SetProgress(25, 2048, 2021, 6, 1, 8, 2, 30, 40);
                Assert.Equal("2021-06-01 08:02:30.040", Ui.Find<Label>(oDlg, "lbCurrentValue").Text);
                Assert.Equal(25, oDlg.GetProgressPercent());
                // Status 1 shows "Exporting...".
                Assert.Equal("Exporting...", Ui.Find<Label>(oDlg, "lbStatus").Text);
                // Abort is enabled at this point, so the click records "abort".
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnAbort"), 5, 5);

                // Finished: only Close answers, the bar is full.
                oDlg.EnableAbortButton(false);
                oDlg.EnableCloseButton(true);
                oDlg.SetProgressPercent(100);
                // Status 3 shows "Export failed"; the percentage set to 100 just before is
                // independent of the status text.
                oDlg.SetStatus(3);
                Assert.Equal("Export failed", Ui.Find<Label>(oDlg, "lbStatus").Text);
                Assert.False(Ui.Find<VstButtonV03>(oDlg, "BtnAbort").Enabled);
                // With abort disabled only Close answers, so the list ends with "abort", "close".
                Ui.Click(Ui.Find<VstButtonV03>(oDlg, "BtnClose"), 5, 5);
                Assert.Equal(new[] { "abort", "close" }, oEvents.ToArray());
                oForm.Close();
            });
        }
    }
}
