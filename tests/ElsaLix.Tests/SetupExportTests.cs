using System;
using System.IO;
using System.Linq;
using System.Threading;
using Tests.Common;
using Xunit;
using static ElsaLix.Tests.PlaybackSetupTests;

namespace ElsaLix.Tests
{
    /// <summary>The client setup's display settings and exports one after the other, as the user meets them.</summary>
    public unsafe class SetupExportTests
    {
        // The setup opened on a configuration with always on top, show video and hide motion boxes
        // set shows the three ticked; Accept keeps them for the next start.
        [Fact]
        public void ClientSetupShowsTheDisplaySettingsAndAcceptKeepsThem()
        {
            CConfigClientSystem* pConfig = LoadClientConfig();
            Module1.SetAlwaysOnTop(pConfig, true);
            Module1.SetInterfaceMode(pConfig, 0);
            Module1.SetHideMotionBoxes(pConfig, true);
            ManualResetEvent oSetupClosed;
            LocalSetupForm oSetup = OpenSetup(pConfig, out oSetupClosed);
            ClientInterface.LocalSetupDlg oDlg = Ui.Run(() => Ui.Find<ClientInterface.LocalSetupDlg>(oSetup, "UILocalSetupDlg"));
            Assert.Equal(new[] { true, true, true }, Ui.Run(() => new[] { oDlg.GetAlwaysOnTopCheck(), oDlg.GetShowVideoCheck(), oDlg.GetHideMotionBoxesCheck() }));
            AcceptAndSave(oSetup, oSetupClosed, pConfig);
            CConfigClientSystem* pNext = LoadClientConfig();
            Assert.True(Module1.GetAlwaysOnTop(pNext) && Module1.GetInterfaceMode(pNext) == 0 && Module1.GetHideMotionBoxes(pNext));
        }

        // Four slots playing: after each of two exports the slots play on in step, so the next
        // export is marked at once and completes too.
        [Fact]
        public void TwoExportsInARowBothComplete()
        {
            PlaybackForm oForm = OpenPlayback();
            try
            {
                PlayFourSlots(oForm);
                ExportForm oExport = null;
                foreach (string sName in new[] { "first.avi", "second.avi" })
                {
                    oExport = ExportVideo(oForm, Path.Combine(s_sDir, sName), oExport);
                    ClientInterface.ExportDlg oDlg = Ui.Run(() => Ui.Find<ClientInterface.ExportDlg>(oExport, "exportDlg1"));
                    Assert.True(WaitUntil(() => Ui.Run(() => oDlg.GetStatus()) == 2));
                    Ui.Run(() => oExport.Close());
                    DateTime oClosed = FrameTimes(oForm).Max();
                    Assert.True(WaitUntil(() => FrameTimes(oForm).Min() > oClosed.AddSeconds(1)));
                    for (int k = 0; k < 8; k++, Thread.Sleep(250))
                    {
                        DateTime[] a = FrameTimes(oForm);
                        Assert.InRange((a.Max() - a.Min()).TotalMilliseconds, 0, 1000);
                    }
                }
            }
            finally { Close(oForm); }
        }
    }
}
