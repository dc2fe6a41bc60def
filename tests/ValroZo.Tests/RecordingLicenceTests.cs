// Recording opened as the Configurator opens it, on the stand-in server, which licenses no camera.
using System.Windows.Forms;
using Tests.Common;
using Xunit;

namespace ValroZo.Tests
{
    public class RecordingLicenceTests
    {
        /// <summary>
        /// The first camera opens under its no-licence panel, without Duplicate and Default.
        /// </summary>
        [Fact]
        public void Recording_UnlicensedFirstCameraOpensUnderItsNoLicencePanel()
        {
            CameraDialogsTests.Show(10, 0, oForm =>
            {
                Assert.Equal(0, ((DialogInterface.RecordingDlg)oForm.Controls[0]).GetSelectedCamera());
                Assert.True(Ui.Find<Control>(oForm, "panelNoLicense").Visible);
                Assert.False(Ui.Find<Control>(oForm, "BtnDuplicate").Visible);
                Assert.False(Ui.Find<Control>(oForm, "BtnDefault").Visible);
            });
        }
    }
}
