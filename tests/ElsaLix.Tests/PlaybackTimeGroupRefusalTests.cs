using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace ElsaLix.Tests
{
    public unsafe class PlaybackTimeTests
    {
        /// <summary>
        /// Four slots played and paused: each slot's time label shows its frame's local time of
        /// day with milliseconds, as the Central Monitor's panes do.
        /// </summary>
        [Fact]
        public void EachSlotsTimeLabelShowsItsFramesTimeOfDay()
        {
            PlaybackForm oForm = PlaybackSetupTests.OpenPlayback();
            try
            {
                PlaybackSetupTests.PlayFourSlots(oForm);
                Ui.Run(() => typeof(ClientInterface.PlaybackDlg).GetMethod("OnButtonPlayback", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Ui.Find<Control>(oForm, "UIPlaybackDlg1"), new object[] { new SimpleEventArgs(1, 0) })); // pause
                Label[] aLabels = Ui.Run(() => Ui.Field<GalraRo.VideoTitleBorderWnd[]>(Ui.Find<GalraRo.VideoSplitWnd>(oForm, "videoSplitWnd1"), "m_oWnds").Take(4).Select(o => Ui.Find<Label>(o, "labelTime")).ToArray());
                Func<string[]> shown = () => Ui.Run(() => aLabels.Select(o => o.Text).ToArray());
                Assert.True(PlaybackSetupTests.WaitUntil(() => PlaybackSetupTests.FrameTimes(oForm).Select(o => o.ToString("HH:mm:ss.fff")).SequenceEqual(shown())), string.Join(", ", shown()));
            }
            finally { PlaybackSetupTests.Close(oForm); }
        }
    }

    public unsafe partial class LiveJobsTests
    {
        /// <summary>
        /// A group connected with a wrong password, then another with an empty one, is refused as a
        /// server's log-on is: the refusal shown, no camera, the log-on panel ready; the right
        /// password then shows the group's cameras.
        /// </summary>
        [Fact]
        public void ARefusedGroupLogOnShowsNoCamera()
        {
            Start();
            int nFront = AddGroup("Front", 1, 19, 2), nBack = AddGroup("Back", 3);
            foreach (var o in new[] { new { nGroup = nFront, sPassword = "wrong" }, new { nGroup = nBack, sPassword = "" } })
            {
                ConnectGroup(o.nGroup, o.sPassword);
                Assert.True(WaitFor(() => PlayStatus() == 5 && Run(() => m_oDlg.Status) == "The specified password is invalid."));
                Assert.True(Holds(() => Run(() => m_oDlg.Status) == "The specified password is invalid." && !LoggedOn()
                    && Ui.Field<long>(m_oDlg, "m_nCameraCount") == 0 && Run(() => Module1.GetCameraCount(Instance)) == 0, 6000));
            }
            ConnectGroup(nFront, "admin");
            Assert.True(WaitFor(() => Run(() => m_oDlg.Status) == "Connected" && LoggedOn() && Ui.Field<long>(m_oDlg, "m_nCameraCount") == 3));
        }

        /// <summary>A group of the given cameras of server 0 made in the client configuration; its number.</summary>
        int AddGroup(string sName, params int[] aCamNo) => Run(() =>
        {
            CConfigClientSystem* pConfig = (CConfigClientSystem*)ReadPointerField(m_oForm, "m_pConfigClientSystem");
            stCCfgFileGroup oGroup;
            Module1.CopyAnsiString(oGroup.szName, 256u, sName);
            Module1.AddGroup(pConfig, &oGroup);
            int nGroup = Module1.GetGroupCount(pConfig) - 1;
            foreach (int nCamNo in aCamNo)
            {
                stCCfgFileGroupCamera oCamera = new stCCfgFileGroupCamera { nServerNo = 0, nCamNo = nCamNo };
                Module1.AddGroupCamera(pConfig, nGroup, &oCamera);
            }
            typeof(MainForm).GetMethod("FillServerList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_oForm, null);
            return nGroup;
        });

        /// <summary>The group picked in the server list and connected as admin with the password typed.</summary>
        void ConnectGroup(int nGroup, string sPassword) => Run(() =>
        {
            m_oDlg.SelectServer(Module1.GetServerCount((CConfigClientSystem*)ReadPointerField(m_oForm, "m_pConfigClientSystem")) + nGroup);
            m_oDlg.Username = "admin";
            m_oDlg.Password = sPassword;
            Raise("ButtonConnectServer", new SimpleEventArgs(m_oDlg.GetSelectedServer()));
        });
    }
}
