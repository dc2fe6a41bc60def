using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace ElsaLix.Tests
{
    public unsafe partial class LiveJobsTests
    {
        /// <summary>
        /// Camera 1 renamed on the server: after a log-on the tiles, and then the playback slot it
        /// opens on, are titled with the server's name and each camera's name as the server gives it.
        /// </summary>
        [Fact]
        public void TheTilesAndPlaybackSlotsShowTheServersCameraNames()
        {
            string sServer = Path.Combine(s_sServerDir, "server.txt");
            File.WriteAllText(sServer, Regex.Replace(File.ReadAllText(sServer), "camera\\.0\\.name=.*", "camera.0.name=Gate Cam"));
            LogOnFromOptions("admin", "admin");
            Assert.Equal(Enumerable.Range(0, 4).Select(i => "Lab - " + ServerText("camera." + i + ".name")), Run(() => Titles(m_oDlg).Take(4)));
            Ui.Post(() => Raise("ButtonPlayback", EventArgs.Empty));
            Form oPlayback = null;
            Assert.True(WaitFor(() => (oPlayback = Run(() => Ui.Field<PlaybackForm>(m_oForm, "m_pPlaybackForm"))) != null));
            Assert.True(WaitFor(() => Run(() => Titles(Ui.Find<Control>(oPlayback, "UIPlaybackDlg1"))[0]) == "Lab - Gate Cam" && !Ui.Field<bool>(oPlayback, "m_bDownloadingLog")));
            Run(() => oPlayback.Close());
            Assert.True(WaitFor(() => Run(() => Ui.Field<PlaybackForm>(m_oForm, "m_pPlaybackForm")) == null));
        }

        static string[] Titles(Control oDlg) => Ui.Field<VideoTitleBorderWnd[]>(Ui.Field<VideoSplitWnd>(oDlg, "videoSplitWnd1"), "m_oWnds").Select(o => o.CameraName).ToArray();
    }
}
