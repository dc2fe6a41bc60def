/*
 * Builds a camera group straight into the client's native configuration and connects to it as if
 * it were a server. It first counts the log-ons already in the server's event file. It then adds
 * the group, rebuilds the server list and raises connect for the group's entry. Finally it waits
 * for the connected state with three cameras and reads each camera's number back in connection
 * order.
 */
using System.IO;
using System.Linq;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace ElsaLix.Tests
{
    public unsafe partial class LiveJobsTests
    {
        /// <summary>
        /// A group made in the client setup (cameras 2, 1, 3 of the local server), picked in the
        /// server list and connected with the user typed: the server takes the log-on and the main
        /// dialog shows the group's cameras in the group's order.
        /// </summary>
        [Fact]
        public void AGroupLogsOnAndShowsItsCamerasInItsOrder()
        {
            Start();
            string sEvents = Path.Combine(s_sServerDir, "events.txt");
            // Only log-ons after this count prove this connection. With no event file yet, the
            // count is 0.
            int nLogins = File.Exists(sEvents) ? File.ReadAllLines(sEvents).Count(s => s.Contains("|LOGIN|")) : 0;
            Run(() =>
            {
                CConfigClientSystem* pConfig = (CConfigClientSystem*)ReadPointerField(m_oForm, "m_pConfigClientSystem");
                stCCfgFileGroup oGroup;
                Module1.CopyAnsiString(oGroup.szName, 256u, "Front Door");
                Module1.AddGroup(pConfig, &oGroup);
                // AddGroup appends, so the new group is the last one: a count of 1 after adding
                // gives index 0.
                int nGroup = Module1.GetGroupCount(pConfig) - 1;
                // Camera numbers are zero-based here, so 1, 0, 2 are the summary's cameras 2, 1,
                // 3.
                foreach (int nCamNo in new[] { 1, 0, 2 })
                {
                    stCCfgFileGroupCamera oCamera = new stCCfgFileGroupCamera { nServerNo = 0, nCamNo = nCamNo };
                    Module1.AddGroupCamera(pConfig, nGroup, &oCamera);
                }
                typeof(MainForm).GetMethod("FillServerList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m_oForm, null);
                // Groups are listed after the servers, so with 2 servers, group 0 is entry 2.
                m_oDlg.SelectServer(Module1.GetServerCount(pConfig) + nGroup);
                m_oDlg.Username = "admin";
                m_oDlg.Password = "admin";
                Raise("ButtonConnectServer", new SimpleEventArgs(m_oDlg.GetSelectedServer()));
            });
            Assert.True(WaitFor(() => Run(() => m_oDlg.Status) == "Connected" && LoggedOn() && Ui.Field<long>(m_oDlg, "m_nCameraCount") == 3));
            Assert.True(File.ReadAllLines(sEvents).Count(s => s.Contains("|LOGIN|")) > nLogins);
            Assert.Equal(new[] { 1, 0, 2 }, Enumerable.Range(0, 3).Select(i => Run(() =>
            {
                // One 1024-byte buffer serves four 256-byte string outputs at offsets 0, 256, 512
                // and 768; only nCamNo is checked.
                sbyte* p = stackalloc sbyte[1024];
                int nServerNo, nCamNo, nNetworkType, nPort;
                Module1.GetCameraConnectionInfo(Instance, i, p, 256, &nServerNo, &nCamNo, &nNetworkType, p + 256, 256, &nPort, p + 512, 256, p + 768, 256);
                return nCamNo;
            })));
        }
    }
}
