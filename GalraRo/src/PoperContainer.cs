/*
 * Shows a given control as a popup drop-down, anchored below another control or at a point on a
 * form. The constructor hosts the control in a padding-free ToolStripControlHost. Show works out a
 * screen position that stays inside the working area, converts it back to client coordinates and
 * opens the drop-down. Disposal is linked both ways: disposing the hosted control disposes the
 * popup, and disposing the popup disposes the control. Each close request records the tick count
 * and can be cancelled through PreventAutoClose. After the popup closes, PopupClosed is raised.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class PoperContainer : ToolStripDropDown
    {
        private IContainer components = null;

        public event EventHandler PopupClosed;

        private const int frames = 5;

        private const int totalduration = 100;

        private const int frameduration = 20;

        private Control m_popedContainer;
        private ToolStripControlHost m_host;
        private bool m_fade = true;
        private bool m_bPreventAutoClose = false;

        /// <summary>
        /// Milliseconds from Environment.TickCount, widened to long. It starts at construction time
        /// and is refreshed on every close attempt.
        /// </summary>
        private long m_nLastCloseTime = System.Environment.TickCount;

        protected virtual void OnPopupClosed(EventArgs e)
        {
            if (this.PopupClosed != null)
                this.PopupClosed(this, e);
        }

        public PoperContainer(Control popedControl)
        {
            InitializeComponent();

            if (popedControl == null)
                throw new ArgumentNullException("content");

            m_popedContainer = popedControl;

            // Fading is used only when both system menu animation and menu fade are turned on.
            m_fade = SystemInformation.IsMenuAnimationEnabled && SystemInformation.IsMenuFadeEnabled;

            m_host = new ToolStripControlHost(popedControl);
            m_host.AutoSize = false;

            // Zeroes padding and margin on the drop-down and the host, so the control fills the
            // popup edge to edge.
            this.Padding = this.Margin = m_host.Padding = m_host.Margin = Padding.Empty;
            popedControl.Location = System.Drawing.Point.Empty;
            
            this.Items.Add(m_host);

            // If the hosted control is disposed elsewhere, the popup disposes itself as well.
            popedControl.Disposed += delegate
            {
                popedControl = null;
                Dispose(true);
            };
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false for any Alt combination skips the base dialog-key handling for those
            // keys.
            if ((keyData & Keys.Alt) == Keys.Alt)
                return false;

            return base.ProcessDialogKey(keyData);
        }

        public void Show(Control control)
        {
            if (control == null) throw new ArgumentNullException("control");
            this.Show(control, control.ClientRectangle);
        }

        public void Show(Form f, System.Drawing.Point p)
        {
            // A zero-size area makes the popup's top-left corner land on the point itself.
            Show(f, new Rectangle(p, new Size(0,0)));
        }

        public void PreventAutoClose(bool bPrevent)
        {
            m_bPreventAutoClose = bPrevent;
        }

        private void Show(Control control, Rectangle area)
        {
            if (control == null) throw new ArgumentNullException("control");
            // Bottom-left corner of the area in screen coordinates; the popup's top-left corner is
            // placed here.
            Point zoneLeftBottom = control.PointToScreen(new Point(area.Left, area.Top + area.Height));

            // Keep the popup inside the working area of the screen that holds the control
            Rectangle workingArea = Screen.FromControl(control).WorkingArea;
            if (zoneLeftBottom.X + this.Size.Width > workingArea.Left + workingArea.Width)
            {
                // Shifts left so the popup's right edge meets the working area's right edge.
                zoneLeftBottom.X = (workingArea.Left + workingArea.Width) - this.Size.Width;
            }
            if (zoneLeftBottom.Y + this.Size.Height > workingArea.Top + workingArea.Height)
            {
                // Flips the popup above the area. For example, with area top 500 and height 20,
                // the point is at 520; a 200-high popup with the screen bottom at 600 overflows,
                // so Y becomes 520 - 220 = 300 and the popup spans 300–500.
                zoneLeftBottom.Y = zoneLeftBottom.Y - (this.Size.Height + area.Height);
            }
            // The base Show overload taking a control expects client coordinates of that control.
            zoneLeftBottom = control.PointToClient(zoneLeftBottom);
            base.Show(control, zoneLeftBottom, ToolStripDropDownDirection.BelowRight);
        }

        // We need to call this everytime to visible is set to true to ensure correct opacity.
        protected override void SetVisibleCore(bool visible)
        {
            if (visible && m_fade)
                this.Opacity = 0;

            base.SetVisibleCore(visible);

            if (visible && m_fade)
            {
                Opacity = 100;
            }
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            // The dispose does not take effect until after the control has closed, this can lead to Invoke somehow being called on disposed control in the dispose and result in InvokeRequired being thrown.
            if (m_popedContainer.IsDisposed || m_popedContainer.Disposing)
            {
                e.Cancel = true;
                return;
            }

            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            // Fix focus problems when these is no focusable control in the ToolStripControlHost
            m_popedContainer.Focus();
            base.OnOpened(e);
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            // Recorded even when the close is then cancelled below.
            m_nLastCloseTime = System.Environment.TickCount;
            // While prevention is on, every close request is cancelled, whatever its reason.
            e.Cancel = m_bPreventAutoClose;
            base.OnClosing(e);
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);

            EventArgs evt = new EventArgs();
            OnPopupClosed(evt);
        }

        /// <summary>
        /// Callers can compare this with Environment.TickCount to see how recently the popup
        /// closed.
        /// </summary>
        public long GetLastCloseTime()
        {
            return m_nLastCloseTime;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (m_popedContainer != null)
                {
                    // The field is cleared first because disposing the control fires its Disposed
                    // handler, which calls back into Dispose. That nested call then finds the
                    // field null and does not dispose the control again.
                    Control popedControl = m_popedContainer;
                    m_popedContainer = null;
                    popedControl.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Forms Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
