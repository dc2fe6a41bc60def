// The dialog entry point and CVstConfigForm's connection to the stand-in server: each refusal
// gives the code the form returns, and configuration in use asks whether to take it over.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// A configuration form with no page of its own: it connects, and closes once it is open.
    /// </summary>
    public unsafe class ProbeForm : CVstConfigForm
    {
        /// <summary>
        /// Stays -1 until OnFormOpened runs. A test that reads -1 after the form has closed knows
        /// the open step never reached the form, and ShowAnswering reads it that way after
        /// answering No.
        /// </summary>
        public int m_nOpenedResult = -1;

        /// <summary>
        /// Hands the address, user name and password to SetConnectionInfo as ANSI buffers on the
        /// unmanaged heap, freeing each one once that call returns. The port is always
        /// ConfigFormTests.PORT.
        /// </summary>
        public void Connect(string sAddress, string sUsername, string sPassword)
        {
            IntPtr pAddress = Marshal.StringToHGlobalAnsi(sAddress);
            IntPtr pUsername = Marshal.StringToHGlobalAnsi(sUsername);
            IntPtr pPassword = Marshal.StringToHGlobalAnsi(sPassword);
            SetConnectionInfo(0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUsername, (sbyte*)pPassword, false, false);
            Marshal.FreeHGlobal(pAddress);
            Marshal.FreeHGlobal(pUsername);
            Marshal.FreeHGlobal(pPassword);
        }

        /// <summary>
        /// Returns the connection result as an int, which the tests compare with the codes they
        /// expect (0 when the configuration is received).
        /// </summary>
        public int Open() => OpenConnection(false, false);

        /// <summary>
        /// Called after every Open here, even a refused one. While one form has not released, a
        /// second gets 106, as the takeover test shows.
        /// </summary>
        public void Release() => CloseConnection();

        /// <summary>
        /// Keeps the result for the test and queues Close through BeginInvoke, so the form closes
        /// from the message loop once this handler has returned. The result is passed back
        /// unchanged.
        /// </summary>
        protected override int OnFormOpened(int nConnectionResult)
        {
            m_nOpenedResult = nConnectionResult;
            BeginInvoke(new MethodInvoker(Close));
            return nConnectionResult;
        }
    }

    public class ConfigFormTests
    {
        /// <summary>
        /// The port every form in these tests connects to, including those in ServerDialogsTests.
        /// </summary>
        public const int PORT = 9393;
        static readonly string s_sServerDir;

        /// <summary>
        /// Each test process gets its own folder, named by its process id, so runs do not share
        /// server state. The variable is set before any test reaches the server, and the folder is
        /// deleted with everything in it when the process exits.
        /// </summary>
        static ConfigFormTests()
        {
            // The stand-in server keeps its state in this folder (read on its first call).
            s_sServerDir = Path.Combine(Path.GetTempPath(), "valrozo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(s_sServerDir);
            Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sServerDir);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(s_sServerDir, true);
        }

        /// <summary>
        /// Rewrites only the line that starts with version= in server.txt and keeps every other
        /// line. The file must already exist, because it is read first.
        /// </summary>
        static void SetServerVersion(string sVersion)
        {
            string sFile = Path.Combine(s_sServerDir, "server.txt");
            File.WriteAllText(sFile, Regex.Replace(File.ReadAllText(sFile), @"(?m)^version=.*$", "version=" + sVersion));
        }

        /// <summary>
        /// One connect, open and release cycle inside Ui.Run. Release runs only if Open returns,
        /// and the form is disposed either way.
        /// </summary>
        static int OpenProbe(string sAddress, string sUsername, string sPassword)
        {
            return Ui.Run(() =>
            {
                using (ProbeForm oForm = new ProbeForm())
                {
                    oForm.Connect(sAddress, sUsername, sPassword);
                    int nResult = oForm.Open();
                    oForm.Release();
                    return nResult;
                }
            });
        }

        [Fact]
        public unsafe void ShowDialog_UnknownDialogIdIsRefused()
        {
            sbyte* pText = stackalloc sbyte[256];
            // Twelve dialogs are known, numbered 0 to 11, so 12 is the first number past the end.
            // The info call refuses it with 107.
            Assert.Equal(12, VDLG.VDLGGetDialogCount());
            Assert.Equal(107, VDLG.VDLGGetDialogInfo(12, pText, 256));
            // The one buffer is passed as the address, the user name and the password, and 107 is
            // expected whatever it holds.
            Assert.Equal(107, Ui.Run(() => VDLG.VDLGShowDialog(null, 12, 0, 0, pText, PORT, pText, pText, false)));
            // -1 lies before the first dialog number, and it is refused with the same 107 as 12.
            Assert.Equal(107, Ui.Run(() => VDLG.VDLGShowDialog(null, -1, 0, 0, pText, PORT, pText, pText, false)));
        }

        [Fact]
        public void OpenConnection_AdminOnThisMachineReceivesTheConfiguration()
        {
            // Admin on this machine, with the right password, is the one case here that receives
            // the configuration.
            Assert.Equal(0, OpenProbe("localhost", "admin", "admin"));
        }

        [Fact]
        public void OpenConnection_WrongPasswordGives102()
        {
            // A wrong password gives 102, unlike the 101 that an unknown user gets.
            Assert.Equal(102, OpenProbe("127.0.0.1", "admin", "wrong"));
        }

        [Fact]
        public void OpenConnection_UnknownUserGives101()
        {
            Assert.Equal(101, OpenProbe("localhost", "nobody", "admin"));
        }

        [Fact]
        public void OpenConnection_ServerElsewhereGives11()
        {
            // A name under .invalid never resolves, so no server is reached, which gives 11.
            Assert.Equal(11, OpenProbe("server.invalid", "admin", "admin"));
        }

        [Fact]
        public void OpenConnection_OtherServerVersionGives108()
        {
            // A first connection at the current version must succeed before the version is
            // changed.
            Assert.Equal(0, OpenProbe("localhost", "admin", "admin"));
            SetServerVersion("2.9.1");
            try
            {
                // The test expects 108 for a version on either side of 2.9.2: the older 2.9.1 and
                // the newer 3.0.0.
                Assert.Equal(108, OpenProbe("localhost", "admin", "admin"));
                SetServerVersion("3.0.0");
                Assert.Equal(108, OpenProbe("localhost", "admin", "admin"));
            }
            finally
            {
                // Restored in finally even when an assertion fails, because later tests, such as
                // the System dialog's check of the shown version, expect 2.9.2.
                SetServerVersion("2.9.2");
            }
        }

        /// <summary>
        /// While one client holds the configuration a second one gets 106; shown, the form asks
        /// whether to take it over: No leaves it to the first client, Yes takes it and opens.
        /// </summary>
        [Fact]
        public void Shown_ConfigurationInUseAsksToTakeItOver()
        {
            Ui.Run(() =>
            {
                using (ProbeForm oFirst = new ProbeForm())
                {
                    oFirst.Connect("localhost", "admin", "admin");
                    // oFirst holds the configuration until the last line of this block.
                    Assert.Equal(0, oFirst.Open());
                    using (ProbeForm oSecond = new ProbeForm())
                    {
                        oSecond.Connect("localhost", "admin", "admin");
                        // The same user on the same machine is refused with 106 while oFirst holds
                        // the configuration. This form is released at once, so it holds nothing
                        // afterwards.
                        Assert.Equal(106, oSecond.Open());
                        oSecond.Release();
                    }
                    // ShowDialog returns 0 after either answer, and only the opened result tells
                    // them apart. After No, OnFormOpened never ran (-1). After Yes it ran with 0,
                    // even though oFirst had not released.
                    Assert.Equal(0, ShowAnswering(false, out int nOpenedAfterNo));
                    Assert.Equal(-1, nOpenedAfterNo);
                    Assert.Equal(0, ShowAnswering(true, out int nOpenedAfterYes));
                    Assert.Equal(0, nOpenedAfterYes);
                    // Released only after the takeover, so the Yes answer was given while the
                    // configuration was still held.
                    oFirst.Release();
                }
            });
        }

        /// <summary>
        /// Shows a probe form and answers the takeover question with Yes or No.
        /// </summary>
        static int ShowAnswering(bool bYes, out int nOpenedResult)
        {
            // Set by the timer and checked once the dialog has closed, so a form that opens
            // without asking fails the test.
            bool bAsked = false;
            // A WinForms timer ticks from the message loop, so it keeps ticking while ShowDialog
            // runs its modal loop. Every 50 ms it looks for a MsgBox.
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oOpen in Application.OpenForms)
                {
                    if (oOpen is MsgBox)
                    {
                        // Only the first MsgBox found is answered, and the tick ends there. Later
                        // ticks find none once that box has closed.
                        bAsked = true;
                        Control oButton = Ui.Find<Control>(oOpen, bYes ? "btnYes" : "btnNo");
                        Ui.Click(oButton, 5, 5);
                        return;
                    }
                }
            };
            oTimer.Start();
            using (ProbeForm oForm = new ProbeForm())
            {
                oForm.Connect("localhost", "admin", "admin");
                int nResult = oForm.ShowDialog();
                // Disposed as soon as the dialog returns, so it cannot click a box shown later.
                oTimer.Dispose();
                Assert.True(bAsked);
                nOpenedResult = oForm.m_nOpenedResult;
                return nResult;
            }
        }
    }
}
