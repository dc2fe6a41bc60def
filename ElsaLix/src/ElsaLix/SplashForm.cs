using System.Windows.Forms;

namespace ElsaLix
{
    /// <summary>
    /// The start-up splash window. MainForm only asks whether it still shows: while it does, closing
    /// and the first-run wizard wait.
    /// </summary>
    public class SplashForm : Form
    {
        public bool bStillVisible()
        {
            return !IsDisposed && Visible;
        }
    }
}
