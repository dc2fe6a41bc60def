// A video pane's speed and LIVE labels, given as the notification console gives them, draw their text.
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
    }
}
