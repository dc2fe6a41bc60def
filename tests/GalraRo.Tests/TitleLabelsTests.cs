// A video pane's speed and LIVE labels, given as the notification console gives them, draw their text;
// a playback slot's time shows whole beside a long title.
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace GalraRo.Tests
{
    public class TitleLabelsTests
    {
        /// <summary>The dark (text) pixels of the label drawn to a bitmap; its back is the strip's silver.</summary>
        static int TextPixels(Label oLabel)
        {
            int n = 0;
            using (Bitmap b = new Bitmap(oLabel.Width, oLabel.Height))
            {
                oLabel.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        if (b.GetPixel(x, y).R < 100) n++;
            }
            return n;
        }

        [Fact]
        public void VideoSplitWnd_SpeedAndLiveLabelsDrawTheirText()
        {
            Ui.Run(() =>
            {
                VideoSplitWnd oSplit = new VideoSplitWnd();
                oSplit.Size = new Size(640, 480);
                Form oForm = Ui.Show(oSplit, 640, 480);
                oSplit.SetCameraCount(4);
                oSplit.SetViewMode(1);
                // As NotificationDlg does for a two-camera event: live on 0, playback at 2X on 2.
                oSplit.ShowLabelLive(0, true);
                oSplit.ShowSpeed(2, true);
                oSplit.SetSpeed(2, "2X");
                Ui.DoEvents();
                VideoTitleBorderWnd[] oWnds = Ui.Field<VideoTitleBorderWnd[]>(oSplit, "m_oWnds");
                Label oSpeed = Ui.Field<Label>(Ui.Find<VideoTitleWnd>(oWnds[2], "VideoWnd1"), "labelSpeed");
                Label oLive = Ui.Field<Label>(Ui.Find<VideoTitleWnd>(oWnds[0], "VideoWnd1"), "labelLive");

                Assert.Equal("2X", oSpeed.Text);
                Assert.True(TextPixels(oSpeed) > 0);
                Assert.True(TextPixels(oLive) > 0);
                oForm.Close();
            });
        }

        /// <summary>The screen's pixels under the label, as the user sees them.</summary>
        static Bitmap Screen(Label oLabel)
        {
            Bitmap b = new Bitmap(oLabel.Width, oLabel.Height);
            using (Graphics g = Graphics.FromImage(b))
                g.CopyFromScreen(oLabel.PointToScreen(Point.Empty), Point.Empty, b.Size);
            return b;
        }

        [Fact]
        public void VideoSplitWnd_PlaybackSlotTimeShowsWholeBesideALongTitle()
        {
            Ui.Run(() =>
            {
                // The playback dialog's four-slot view: slots 336 wide, titled "<server> - <camera>", a time on each.
                VideoSplitWnd oSplit = new VideoSplitWnd();
                // The pointer stays off the slots: a slot under it is lit.
                Cursor.Position = new Point(1000, 900);
                oSplit.Size = new Size(672, 400);
                Form oForm = Ui.Show(oSplit, 672, 400);
                oSplit.SetCameraCount(4);
                for (int i = 0; i < 4; i++)
                {
                    oSplit.ShowSpeed(i, false);
                    oSplit.ShowLabelLive(i, false);
                }
                oSplit.SetViewMode(0);
                oSplit.SelectCamera(0);
                oSplit.ResizeBegin();
                oSplit.ResizeEnd();
                Ui.DoEvents();
                oSplit.SetViewMode(1);
                Ui.DoEvents();
                string[] sNames = { "Local Server - Gate Cam", "Local Server - Camera 2", "Yard", "Local Server - Camera 4" };
                for (int i = 0; i < 4; i++)
                {
                    oSplit.SetCameraName(i, sNames[i]);
                    oSplit.ShowLabelTime(i, true);
                    oSplit.SetLabelTime(i, "19:01:03.500");
                }
                Ui.DoEvents();
                VideoTitleBorderWnd[] oWnds = Ui.Field<VideoTitleBorderWnd[]>(oSplit, "m_oWnds");
                Label[] oTimes = new Label[4];
                for (int i = 0; i < 4; i++)
                    oTimes[i] = Ui.Field<Label>(Ui.Find<VideoTitleWnd>(oWnds[i], "VideoWnd1"), "labelTime");
                Assert.Equal(336, oWnds[1].Width);

                // The third slot's short title leaves its time alone; the long titles of the second and fourth must too.
                using (Bitmap oShort = Screen(oTimes[2]))
                    foreach (int i in new[] { 1, 3 })
                        using (Bitmap oLong = Screen(oTimes[i]))
                            for (int x = 0; x < oShort.Width; x++)
                                for (int y = 0; y < oShort.Height; y++)
                                    Assert.Equal(oShort.GetPixel(x, y), oLong.GetPixel(x, y));
                oForm.Close();
            });
        }
    }
}
