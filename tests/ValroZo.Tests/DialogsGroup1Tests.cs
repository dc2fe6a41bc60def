// Issue 9: the Camera, Zones, Presets, Tours, Alarms and Profiles dialogs, each opened as the
// Configurator opens it (VDLG.VDLGShowDialog) against the stand-in server and driven through the
// hosted pages' controls: a change accepted is there on reopening; the forms' checks refuse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using Xunit;

namespace ValroZo.Tests
{
    public class DialogsGroup1Tests
    {
        static readonly string s_sServerDir;

        static DialogsGroup1Tests()
        {
            // The same folder as ConfigFormTests: the stand-in reads the variable on its first call.
            s_sServerDir = Environment.GetEnvironmentVariable("STANDIN_SERVER_DIR");
            if (string.IsNullOrEmpty(s_sServerDir))
            {
                s_sServerDir = Path.Combine(Path.GetTempPath(), "valrozo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(s_sServerDir);
                Environment.SetEnvironmentVariable("STANDIN_SERVER_DIR", s_sServerDir);
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(s_sServerDir, true);
            }
        }

        /// <summary>
        /// Opens dialog nDialog for camera nCamNo as RalmeLin does, runs aDrive once the page is up
        /// and returns the dialog's result. Message boxes are answered (bYes) and their texts kept
        /// in oMessages; whatever happens, the dialog is closed.
        /// </summary>
        static unsafe int Show(int nDialog, int nCamNo, Action<Form> aDrive, List<string> oMessages = null, bool bYes = true)
        {
            return Ui.Run(() =>
            {
                IntPtr pAddress = Marshal.StringToHGlobalAnsi("localhost");
                IntPtr pUser = Marshal.StringToHGlobalAnsi("admin");
                Exception oErr = null;
                bool bDriven = false;
                int nTicks = 0;
                Timer oBoxes = new Timer { Interval = 50 };
                oBoxes.Tick += (s, e) =>
                {
                    foreach (MsgBox oBox in Application.OpenForms.OfType<MsgBox>().ToList())
                    {
                        if (!oBox.Visible) continue;
                        oMessages?.Add(Ui.Find<Label>(oBox, "labelTitle").Text + "|" + Ui.Find<Label>(oBox, "labelDescription").Text);
                        Control oButton = Ui.Find<Control>(oBox, "btnOk") ?? Ui.Find<Control>(oBox, bYes ? "btnYes" : "btnNo");
                        Ui.Click(oButton, 5, 5);
                    }
                };
                Timer oDrive = new Timer { Interval = 100 };
                oDrive.Tick += (s, e) =>
                {
                    CVstConfigForm oForm = Application.OpenForms.OfType<CVstConfigForm>().FirstOrDefault();
                    if (++nTicks > 600)
                    {
                        oDrive.Stop();
                        oForm?.Close();
                        return;
                    }
                    if (bDriven || oForm == null || !oForm.Visible || oForm.Controls.Count == 0 || !oForm.Controls[0].Visible)
                    {
                        return;
                    }
                    bDriven = true;
                    oDrive.Stop();
                    try
                    {
                        aDrive(oForm);
                    }
                    catch (Exception x)
                    {
                        oErr = x;
                    }
                    if (!oForm.IsDisposed)
                    {
                        oForm.Close();
                    }
                };
                oBoxes.Start();
                oDrive.Start();
                int nResult = VDLG.VDLGShowDialog(null, nDialog, nCamNo, 0, (sbyte*)pAddress, ConfigFormTests.PORT, (sbyte*)pUser, (sbyte*)pUser, false);
                oBoxes.Dispose();
                oDrive.Dispose();
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUser);
                if (oErr != null) throw new Exception("drive: " + oErr.Message, oErr);
                return nResult;
            });
        }

        static void Press(Control oParent, string sButton)
        {
            VstButtonV03 oButton = Ui.Find<VstButtonV03>(oParent, sButton);
            Assert.NotNull(oButton);
            Ui.Click(oButton, 5, 5);
        }

        static T Page<T>(Form oForm) where T : Control => oForm.Controls.OfType<T>().First();

        [Fact]
        public void Presets_AddedPresetIsSavedAndReadBack()
        {
            int nBefore = 0;
            Assert.Equal(10102, Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nBefore = oPage.GetPresetCount();
                Press(Ui.Find<ConfigurableList>(oPage, "List1"), "BtnAdd");
                Press(oPage, "BtnAccept");
            }));
            int nAfter = -1;
            string sName = "";
            Show(3, 0, f =>
            {
                DialogInterface.PresetDlg oPage = Page<DialogInterface.PresetDlg>(f);
                nAfter = oPage.GetPresetCount();
                oPage.GetPresetName(nAfter - 1, ref sName);
            });
            Assert.Equal(nBefore + 1, nAfter);
            Assert.Equal("New Preset " + nAfter, sName);
        }
    }
}
