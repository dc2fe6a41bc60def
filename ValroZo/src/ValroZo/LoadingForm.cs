/*
 * Shows a small, topmost status window with no control box whose single label text callers replace
 * through SetDesc; if building the controls throws, the constructor disposes the form before the
 * exception propagates.
 */
using System.Windows.Forms;

namespace ValroZo
{
    /// <summary>
    /// Summary description for LoadingForm.
    /// </summary>
    public partial class LoadingForm : System.Windows.Forms.Form
    {
        public LoadingForm()
        {
            //
            // Required for Windows Form Designer support
            //
            bool bInitCompleted = false;

            try
            {
                InitializeComponent();
                bInitCompleted = true;
            }
            finally
            {
                if (!bInitCompleted)
                {
                    base.Dispose(true);
                }
            }

        }

        public void SetDesc(string sDesc)
        {
            label1.Text = sDesc;
        }
    }
}
