/*
 * Takes the server offline by creating a "down" file in its directory and brings it back by
 * deleting the file, waiting each time for the client to see the change. Once the dialog is
 * connected again, it checks that an absolute PTZ request still moves camera 0 to pan 150.
 */
using System;
using System.IO;
using VstPublicDelegates;
using Xunit;

namespace ElsaLix.Tests
{
    public unsafe partial class LiveJobsTests
    {
        [Fact]
        public void PtzMovesTheCameraAfterALostLinkComesBack()
        {
            LogOnFromOptions("admin", "admin");
            string sDown = Path.Combine(s_sServerDir, "down");
            // Lost and back while the window is busy: its cameras run on through the failed retries.
            Run(() =>
            {
                File.WriteAllText(sDown, "");
                Assert.True(WaitFor(() => !Module1.IsServerOnline(Instance, 0)));
                File.Delete(sDown);
                Assert.True(WaitFor(() => Module1.IsServerOnline(Instance, 0)));
            });
            Assert.True(WaitFor(() => Run(() => m_oDlg.Status) == "Connected"));
            Run(() => Raise("PtzAbsolutePositionning", new SimpleEventArgs(150L, 0L)));
            // Any pan within 0.5 of 150 passes.
            Assert.True(WaitFor(() => Math.Abs(Ptz(0, "pan") - 150) < 0.5, 10000));
        }
    }
}
