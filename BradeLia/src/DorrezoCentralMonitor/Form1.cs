/*
 * Defines a fixed-size, DPI-scaled Windows Forms window whose disposal releases its component
 * container before the base form.
 */
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DorrezoCentralMonitor {
    public partial class NotificationForm : Form {
        private System.ComponentModel.Container components;
        public NotificationForm() {
            // Stays false if InitializeComponent throws, so the finally block disposes the
            // half-built form before the exception propagates.
            bool b = false;
            try {
                InitializeComponent();
                b = true;
            } finally {
                if (!b) {
                    base.Dispose(true);
                }
            }
        }
        private void ReleaseComponents() {
            System.ComponentModel.Container tmp = components;
            if (tmp != null) {
                tmp.Dispose();
            }
        }
        private void InitializeComponent() {
            SuspendLayout();
            SizeF sizef = new SizeF(96f, 96f);
            AutoScaleDimensions = sizef;
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(284, 262);
            Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "Form1";
            Text = "Form1";
            ResumeLayout(false);
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    ReleaseComponents();
                } finally {
                    // Runs even if releasing the container throws.
                    base.Dispose(true);
                }
            } else {
                // The finalizer path skips the container and disposes only base resources.
                base.Dispose(false);
            }
        }
    }
}
