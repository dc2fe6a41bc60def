// The Configurator as a user drives it: the dialog list, Open against the stand-in server, and the
// loader mode that the live client starts.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace RalmeLin.Tests
{
    public class ConfiguratorTests
    {
        static readonly string s_sServerDir;

        static ConfiguratorTests()
        {
            // The stand-in server keeps its state in this folder (read on its first call).
            s_sServerDir = Path.Combine(Path.GetTempPath(), "ralmelin-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(s_sServerDir);
            Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sServerDir);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(s_sServerDir, true);
        }

        /// <summary>
        /// Fills MainForm's fields, chooses the dialog and clicks Open; every message box shown
        /// meanwhile is read and answered OK, and once the dialog holds the server's configuration
        /// its sAccept button, if given, is clicked. Returns the boxes' title and description, in order.
        /// </summary>
        static List<string> Open(string sAddress, string sUsername, string sPassword, string sDialog, string sAccept = null)
        {
            List<string> oMessages = new List<string>();
            Ui.Run(() =>
            {
                Timer oTimer = new Timer { Interval = 50 };
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form oOpen in Application.OpenForms)
                    {
                        if (oOpen is MsgBox && oOpen.Visible)
                        {
                            oMessages.Add(oOpen.Text + ": " + Ui.Find<Label>(oOpen, "labelDescription").Text);
                            Ui.Click(Ui.Find<Control>(oOpen, "btnOk"), 5, 5);
                            return;
                        }
                        if (sAccept != null && oOpen is CVstConfigForm && Ui.Field<bool>(oOpen, "m_bConnectionOpened"))
                        {
                            Ui.Click(Ui.Find<Control>(oOpen, sAccept), 5, 5);
                            sAccept = null;
                            return;
                        }
                    }
                };
                using (MainForm oForm = new MainForm())
                {
                    oForm.Show();
                    Ui.DoEvents();
                    Ui.Find<TextBox>(oForm, "tbAddress").Text = sAddress;
                    Ui.Find<TextBox>(oForm, "tbUsername").Text = sUsername;
                    Ui.Find<TextBox>(oForm, "tbPassword").Text = sPassword;
                    ComboBox oDialogs = Ui.Find<ComboBox>(oForm, "cbDialogs");
                    oDialogs.SelectedIndex = oDialogs.Items.IndexOf(sDialog);
                    oTimer.Start();
                    Ui.Click(Ui.Find<Button>(oForm, "btnOpen"));
                    oTimer.Dispose();
                    oForm.Close();
                }
            });
            return oMessages;
        }

        [Fact]
        public void DialogList_HoldsTheTwelveDialogsInIdOrder()
        {
            string[] sNames = { "Wizard", "General", "Zones", "Presets", "Tours", "Alarms", "Profiles", "Bridges", "Schedule", "System", "Recording", "Camera" };
            Ui.Run(() =>
            {
                using (MainForm oForm = new MainForm())
                {
                    oForm.Show();
                    Ui.DoEvents();
                    ComboBox oDialogs = Ui.Find<ComboBox>(oForm, "cbDialogs");
                    Assert.Equal(sNames, oDialogs.Items.Cast<object>().Select(o => o.ToString()).ToArray());
                    Assert.Equal(0, oDialogs.SelectedIndex);
                    oForm.Close();
                }
            });
        }

        [Fact]
        public void Open_ScheduleAcceptedReportsTheSavedConfiguration()
        {
            List<string> oMessages = Open("localhost", "admin", "admin", "Schedule", "BtnAccept");
            Assert.Single(oMessages);
            Assert.EndsWith("The dialog returned 10102.", oMessages[0]);
        }

        [Fact]
        public void Open_WrongPasswordEndsInTheInvalidPasswordMessage()
        {
            List<string> oMessages = Open("localhost", "admin", "wrong", "Presets");
            Assert.Equal(2, oMessages.Count);
            Assert.Equal("Connection Failed: The specified password is invalid.", oMessages[0]);
            Assert.EndsWith("The dialog returned 102.", oMessages[1]);
        }

        [Fact]
        public void Open_AddressNotThisMachineEndsInTheConnectionFailedMessage()
        {
            List<string> oMessages = Open("server.invalid", "admin", "admin", "Schedule");
            Assert.Equal(2, oMessages.Count);
            Assert.Equal("Connection Failed: The connection with the server failed.", oMessages[0]);
            Assert.EndsWith("The dialog returned 11.", oMessages[1]);
        }

        /// <summary>
        /// Started as the live client starts it, the Configurator shows only the dialog named and
        /// exits with its result: 107 for an id the dialog library does not have.
        /// </summary>
        [Fact]
        public void LoaderMode_ExitCodeIsTheDialogResult()
        {
            ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\" -id:12 -cn:0 -nt:0 -ad:localhost -po:9393 -un:admin -pa:admin -fa:0");
            oInfo.UseShellExecute = false;
            oInfo.EnvironmentVariables["STANDIN_SERVER_DIR"] = s_sServerDir;
            using (Process oProcess = Process.Start(oInfo))
            {
                Assert.True(oProcess.WaitForExit(60000));
                Assert.Equal(107, oProcess.ExitCode);
            }
        }
    }
}
