// GalraRo controls, each on a shown form and driven through its mouse handlers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace GalraRo.Tests
{
    public class ControlsMouseTests
    {
        /// <summary>
        /// The window is 400x300 before the count and mode are set. With 4 cameras in mode 1, each
        /// tile is therefore 200x150, which the tile test checks.
        /// </summary>
        static VideoSplitWnd ShowSplitWnd(int nCount, int nMode, out Form oForm)
        {
            VideoSplitWnd oSplit = new VideoSplitWnd();
            oSplit.Size = new Size(400, 300);
            oForm = Ui.Show(oSplit, 400, 300);
            oSplit.SetCameraCount(nCount);
            oSplit.SetViewMode(nMode);
            Ui.DoEvents();
            return oSplit;
        }

        /// <summary>
        /// The video window inside a tile's title window (Find ignores case, and both are named
        /// VideoWnd1).
        /// </summary>
        static VideoWnd VideoOf(VideoTitleBorderWnd oWnd)
        {
            return Ui.Find<VideoWnd>(Ui.Find<VideoTitleWnd>(oWnd, "VideoWnd1"), "videoWnd1");
        }

        [Fact]
        public void VideoSplitWnd_TileClickAndDoubleClickGiveTheTileNumber()
        {
            Ui.Run(() =>
            {
                Form oForm;
                VideoSplitWnd oSplit = ShowSplitWnd(4, 1, out oForm);
                List<long> oClicks = new List<long>();
                List<long> oDoubleClicks = new List<long>();
                // Both events carry the tile index in nParam1, and the lists keep the order in
                // which they came.
                oSplit.CameraClickEvent += (s, e) => oClicks.Add(e.nParam1);
                oSplit.CameraDoubleClickEvent += (s, e) => oDoubleClicks.Add(e.nParam1);
                VideoTitleBorderWnd[] oWnds = Ui.Field<VideoTitleBorderWnd[]>(oSplit, "m_oWnds");

                // Four cameras in the grid mode make 2x2 tiles; camera 3 is bottom right.
                Assert.Equal(new Rectangle(200, 150, 200, 150), oWnds[3].Bounds);

                // The tile's frame, left of its view, then the title strip of another tile.
                Ui.Click(oWnds[2], 1, 60);
                // The frame click on tile 2 must give only a click. This double click on tile 3's
                // title strip must give a click and a double click, both for tile 3.
                Ui.DoubleClick(Ui.Find<VideoTitleWnd>(oWnds[3], "VideoWnd1"), 60, 5);
                // On the picture the second click of a double click makes it.
                Ui.DoubleClick(VideoOf(oWnds[1]), 30, 30);
                // Clicks come one per input (2, 3, 1). Double clicks are 3 and 1, since the single
                // click on tile 2's frame adds none.
                Assert.Equal(new long[] { 2, 3, 1 }, oClicks.ToArray());
                Assert.Equal(new long[] { 3, 1 }, oDoubleClicks.ToArray());

                // Single view shows only the selected camera, over the whole grid.
                oSplit.SelectCamera(3);
                // After selecting 3, mode 0 must hide the other tiles and give tile 3 the whole
                // 400x300.
                oSplit.SetViewMode(0);
                Assert.True(oWnds[3].Visible);
                Assert.False(oWnds[0].Visible);
                Assert.Equal(new Rectangle(0, 0, 400, 300), oWnds[3].Bounds);
                oForm.Close();
            });
        }

        [Fact]
        public void VideoSplitWnd_MousePtzAndRectangleEventsGiveTheTileNumber()
        {
            Ui.Run(() =>
            {
                Form oForm;
                VideoSplitWnd oSplit = ShowSplitWnd(4, 1, out oForm);
                List<string> oEvents = new List<string>();
                oSplit.MousePtzBeginEvent += (s, e) => oEvents.Add("ptzbegin " + e.nParam1);
                oSplit.MousePtzMoveEvent += (s, e) => oEvents.Add("ptzmove " + e.nParam1);
                oSplit.MousePtzDoneEvent += (s, e) => oEvents.Add("ptzdone " + e.nParam1);
                oSplit.SelectionRectBeginEvent += (s, e) => oEvents.Add("rectbegin " + e.nParam1);
                oSplit.SelectionRectDoneEvent += (s, e) => oEvents.Add("rectdone " + e.nParam1 + " " + e.nX1 + "," + e.nY1 + "-" + e.nX2 + "," + e.nY2);
                VideoTitleBorderWnd[] oWnds = Ui.Field<VideoTitleBorderWnd[]>(oSplit, "m_oWnds");

                // Mouse PTZ is enabled with (1, 1) and the drag is on tile 1's picture, so every
                // PTZ event must name tile 1. Contains lets any number of move events pass.
                oSplit.EnableMousePtz(1, 1);
                Ui.Drag(VideoOf(oWnds[1]), 50, 50, 80, 70);
                Assert.Contains("ptzbegin 1", oEvents);
                Assert.Contains("ptzmove 1", oEvents);
                Assert.Contains("ptzdone 1", oEvents);

                // Clearing keeps the PTZ events out of the rectangle checks, which look at the
                // first and last events only.
                oEvents.Clear();
                oSplit.EnableSelectionRect(2, 1);
                Ui.Drag(VideoOf(oWnds[2]), 10, 20, 60, 70);
                Assert.Equal("rectbegin 2", oEvents[0]);
                // Only the tile number is checked in the done event, not the corner coordinates.
                Assert.StartsWith("rectdone 2 ", oEvents[oEvents.Count - 1]);
                oForm.Close();
            });
        }

        [Fact]
        public void SplitButtons_ClickChangesTheModeOnce()
        {
            Ui.Run(() =>
            {
                SplitButtons oButtons = new SplitButtons();
                // With this off, the third button is hidden, so a click on its place must raise
                // nothing.
                oButtons.ButtonMultiVisible = false;
                Form oForm = Ui.Show(oButtons, 200, 60);
                List<long> oModes = new List<long>();
                oButtons.SplitChanged += (s, e) => oModes.Add(e.nParam1);

                Ui.Click(oButtons, 60, 20);   // second button
                Ui.Click(oButtons, 60, 20);   // already the mode: no event
                Ui.Click(oButtons, 110, 20);  // third button, hidden
                // Three clicks give one event: the repeated click and the hidden button add
                // nothing.
                Assert.Equal(new long[] { 1 }, oModes.ToArray());
                Assert.Equal(1, oButtons.GetSplitMode());

                oButtons.ButtonMultiVisible = true;
                Ui.Click(oButtons, 110, 20);
                oButtons.SetSplitMode(0);     // set by the host: no event
                // Once shown, the third button gives mode 2. SetSplitMode(0) changes the mode
                // without adding an event.
                Assert.Equal(new long[] { 1, 2 }, oModes.ToArray());
                Assert.Equal(0, oButtons.GetSplitMode());
                oForm.Close();
            });
        }

        [Fact]
        public void PlayerButtons_RaiseIconAndSpeed()
        {
            Ui.Run(() =>
            {
                PlayerButtons oButtons = new PlayerButtons();
                Form oForm = Ui.Show(oButtons, 300, 50);
                List<string> oEvents = new List<string>();
                // Each event is recorded as nParam1/nParam2, which the inline comments read as the
                // button and its speed.
                oButtons.PlayerButton += (s, e) => oEvents.Add(e.nParam1 + "/" + e.nParam2);

                Ui.Click(oButtons, 120, 20);  // play
                Ui.Click(oButtons, 220, 20);  // fast forward, twice
                Ui.Click(oButtons, 220, 20);
                Ui.Click(oButtons, 270, 20);  // skip forward
                oButtons.EnableSkipButtons(false);
                Ui.Click(oButtons, 270, 20);  // disabled: nothing
                oButtons.Pause();
                Ui.Click(oButtons, 70, 20);   // fast backward starts again at 2
                // Play gives 0 at speed 1 and fast forward gives 2, first at speed 2 then at 4.
                // Skip gives 5 with speed 0, and the disabled skip adds nothing. After Pause, fast
                // backward gives 3 at speed 2.
                Assert.Equal(new[] { "0/1", "2/2", "2/4", "5/0", "3/2" }, oEvents.ToArray());
                oForm.Close();
            });
        }

        /// <summary>
        /// Shows a box and clicks sButton once it is up; returns the box's answer and the caption
        /// of the clicked button.
        /// </summary>
        static bool AnswerMsgBox(int nIcon, string sButton, out string sCaption)
        {
            string sText = null;
            Form oHost = new Form();
            oHost.Show();
            // ShowModal does not return until the box closes, so the button is pressed from a 50
            // ms timer whose ticks run inside the box's message loop.
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is MsgBox && f.Visible)
                    {
                        // The timer stops on the first visible box it finds, so the button is
                        // pressed once even if more ticks were queued.
                        oTimer.Stop();
                        VstButtonV03 oButton = Ui.Find<VstButtonV03>(f, sButton);
                        sText = oButton.Text;
                        Ui.Click(oButton, 10, 10);
                        return;
                    }
                }
            };
            oTimer.Start();
            // The shown host form is the box's owner; it is closed once the answer is back.
            bool bResult = MsgBox.ShowModal("Title", "Description", nIcon, oHost, false);
            oTimer.Dispose();
            oHost.Close();
            sCaption = sText;
            return bResult;
        }

        [Fact]
        public void MsgBox_AnswersWithTheButtonPressed()
        {
            Ui.Run(() =>
            {
                string sCaption;
                Assert.True(AnswerMsgBox(1, "btnYes", out sCaption));
                Assert.False(AnswerMsgBox(1, "btnNo", out sCaption));
                // Yes and OK must answer true and No must answer false; the icon number does not
                // change this.
                Assert.True(AnswerMsgBox((int)MsgBox.MsgIcons.MSGICON_WARNING, "btnOk", out sCaption));

                // Init sets the button captions used by later boxes, and the No button must show
                // the new caption.
                MsgBox.Init("Oui", "Non", "D'accord");
                try
                {
                    Assert.False(AnswerMsgBox(1, "btnNo", out sCaption));
                    Assert.Equal("Non", sCaption);
                }
                finally
                {
                    // The captions are set back even when an assertion fails, so the boxes shown
                    // afterwards keep the default wording.
                    MsgBox.Init("Yes", "No", "OK");
                }
            });
        }

        [Fact]
        public void VstGroupBoxV01_CheckBoxAndRadioButtonModes()
        {
            Ui.Run(() =>
            {
                Panel oPanel = new Panel();
                oPanel.Size = new Size(400, 300);
                VstGroupBoxV01 oCheck = new VstGroupBoxV01 { Text = "Check", CheckBoxMode = true, Bounds = new Rectangle(0, 0, 200, 80) };
                VstGroupBoxV01 oRadio1 = new VstGroupBoxV01 { Text = "One", RadioButtonMode = true, Checked = true, Bounds = new Rectangle(0, 100, 200, 80) };
                VstGroupBoxV01 oRadio2 = new VstGroupBoxV01 { Text = "Two", RadioButtonMode = true, Bounds = new Rectangle(0, 200, 200, 80) };
                oPanel.Controls.AddRange(new Control[] { oCheck, oRadio1, oRadio2 });
                Form oForm = Ui.Show(oPanel, 400, 300);
                List<string> oEvents = new List<string>();
                foreach (VstGroupBoxV01 g in new[] { oCheck, oRadio1, oRadio2 })
                {
                    // Each handler records the caption and the new state in the order the events
                    // come.
                    g.CheckedChanged += (s, e) => oEvents.Add(((Control)s).Text + "=" + ((VstGroupBoxV01)s).Checked);
                }

                Ui.Click(oCheck, 12, 6);      // on the caption's box
                Ui.Click(oCheck, 100, 50);    // inside the group: nothing
                Ui.Click(oRadio2, 12, 6);
                Ui.Click(oRadio2, 12, 6);     // a checked radio stays checked
                Ui.Click(oCheck, 12, 6);
                // Checking Two must also uncheck One, and that event comes first. The repeat click
                // on Two and the click inside the group add nothing.
                Assert.Equal(new[] { "Check=True", "One=False", "Two=True", "Check=False" }, oEvents.ToArray());
                Assert.False(oRadio1.Checked);
                oForm.Close();
            });
        }

        [Fact]
        public void VstLabelV02_HotTrackingShowsWhileThePointerIsOver()
        {
            Ui.Run(() =>
            {
                Container oComponents = new Container();
                VstLabelV02 oLabel = new VstLabelV02(oComponents);
                oLabel.Size = new Size(80, 20);
                oLabel.BackColor = Color.FromArgb(99, 99, 99);
                oLabel.HotTrackBackColor = Color.FromArgb(110, 110, 110);
                oLabel.Text = "Label";
                Form oForm = Ui.Show(oLabel, 100, 40);

                // The label is drawn into a bitmap, and the pixel at (78, 18) near its
                // bottom-right corner is read. That point lies away from the text, so its red
                // value is 99 for the normal back color and 110 for the hot-track color.
                Func<Color> fnCorner = () =>
                {
                    using (Bitmap b = new Bitmap(80, 20))
                    {
                        oLabel.DrawToBitmap(b, new Rectangle(0, 0, 80, 20));
                        return b.GetPixel(78, 18);
                    }
                };

                Ui.MouseEnter(oLabel);        // not hot-tracked yet
                Assert.Equal(99, fnCorner().R);
                oLabel.HotTracked = true;
                // Turning HotTracked on while the pointer is over the label must repaint it in the
                // hot-track color at once.
                Assert.Equal(110, fnCorner().R);
                Ui.MouseLeave(oLabel);
                // Leaving must bring back the normal color even though HotTracked was set by the
                // host.
                Assert.Equal(99, fnCorner().R);
                oForm.Close();
                oComponents.Dispose();
            });
        }
    }
}
