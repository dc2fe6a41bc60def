using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalraRo.Properties;

namespace GalraRo
{
    /// <summary>
    /// The window the video is rendered into (GetHwnd). With selection enabled a left drag draws
    /// a rectangle (SelectionRectBegin, SelectionRectDone); otherwise, with mouse PTZ enabled, a
    /// left drag steers the camera from the point pressed (MousePtzBegin, Move, Done) and the
    /// wheel zooms (MousePtzWheel). Positions are in pixels, with the window size in nWidth and
    /// nHeight.
    /// </summary>
    public class VideoWnd : Control
    {
        // Typedefs
        public event VstPublicDelegates.PositionEventHandler MousePtzBegin;
        public event VstPublicDelegates.PositionEventHandler MousePtzMove;
        public event VstPublicDelegates.PositionEventHandler MousePtzDone;
        public event VstPublicDelegates.SimpleEventHandler MousePtzWheel;
        public event VstPublicDelegates.SimpleEventHandler SelectionRectBegin;
        public event VstPublicDelegates.PositionEventHandler SelectionRectDone;
        public event VstPublicDelegates.PositionEventHandler VideoWndClick;
        public event VstPublicDelegates.PositionEventHandler VideoWndRightClick;
        public event VstPublicDelegates.PositionEventHandler VideoWndMouseDown;
        public event VstPublicDelegates.PositionEventHandler VideoWndMouseMove;
        public event VstPublicDelegates.PositionEventHandler VideoWndMouseUp;
        public event EventHandler VideoWndMouseEnter;
        public event EventHandler VideoWndMouseLeave;

        // Members
        private bool m_bSelectionRect;
        private bool m_bMousePtz;
        /// <summary>
        /// 0 no drag, 1 selection rectangle, 2 mouse PTZ.
        /// </summary>
        private int m_nDragMode;
        private bool m_bMoved;
        private Point m_oAnchor;
        private Point m_oCurrent;

        public VideoWnd()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.BackColor = Color.Black;
        }

        public IntPtr GetHwnd()
        {
            return this.Handle;
        }

        /// <summary>
        /// 0 arrow, 1 cross, 2 hand, 3 crosshair.
        /// </summary>
        public void SelectMouseCursor(int nCursorNo)
        {
            switch (nCursorNo)
            {
                case 1: this.Cursor = Cursors.Cross; break;
                case 2: this.Cursor = Cursors.Hand; break;
                case 3: this.Cursor = Cursors.Cross; break;
                default: this.Cursor = Cursors.Default; break;
            }
        }

        public void EnableSelectionRect(bool bEnable)
        {
            m_bSelectionRect = bEnable;
            if (!bEnable && m_nDragMode == 1) CancelDrag();
        }

        public void EnableMousePtz(bool bEnable)
        {
            m_bMousePtz = bEnable;
            if (!bEnable && m_nDragMode == 2) CancelDrag();
        }

        private void CancelDrag()
        {
            m_nDragMode = 0;
            this.Capture = false;
            this.Invalidate();
        }

        private VstPublicDelegates.PositionEventArgs MakeArgs(long nParam1, Point oPt1, Point oPt2)
        {
            return new VstPublicDelegates.PositionEventArgs(nParam1, 0, oPt1.X, oPt1.Y, oPt2.X, oPt2.Y, this.Width, this.Height);
        }

        private static long ButtonNo(MouseButtons nButton)
        {
            return (nButton == MouseButtons.Left) ? 1 : (nButton == MouseButtons.Right) ? 2 : (nButton == MouseButtons.Middle) ? 3 : 0;
        }

        private void Raise(VstPublicDelegates.PositionEventHandler oHandler, VstPublicDelegates.PositionEventArgs e)
        {
            if (oHandler != null) oHandler(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            Raise(VideoWndMouseDown, MakeArgs(ButtonNo(e.Button), e.Location, e.Location));
            if (e.Button != MouseButtons.Left) return;
            m_oAnchor = e.Location;
            m_oCurrent = e.Location;
            m_bMoved = false;
            if (m_bSelectionRect)
            {
                m_nDragMode = 1;
                if (SelectionRectBegin != null) SelectionRectBegin(this, new VstPublicDelegates.SimpleEventArgs(0, 0));
            }
            else if (m_bMousePtz)
            {
                m_nDragMode = 2;
                Raise(MousePtzBegin, MakeArgs(0, e.Location, e.Location));
            }
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Raise(VideoWndMouseMove, MakeArgs(ButtonNo(e.Button), e.Location, e.Location));
            // A move of less than 3 pixels with the button held still counts as a click.
            if (e.Button == MouseButtons.Left && (Math.Abs(e.X - m_oAnchor.X) > 2 || Math.Abs(e.Y - m_oAnchor.Y) > 2)) m_bMoved = true;
            if (m_nDragMode == 0) return;
            m_oCurrent = e.Location;
            if (m_nDragMode == 2) Raise(MousePtzMove, MakeArgs(0, e.Location, m_oAnchor));
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Raise(VideoWndMouseUp, MakeArgs(ButtonNo(e.Button), e.Location, e.Location));
            if (e.Button == MouseButtons.Right)
            {
                Raise(VideoWndRightClick, MakeArgs(0, e.Location, e.Location));
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            int nDragMode = m_nDragMode;
            m_nDragMode = 0;
            this.Invalidate();
            if (nDragMode == 1)
            {
                // The rectangle is kept inside the window, its first corner top-left.
                Rectangle oRect = Rectangle.Intersect(this.ClientRectangle, Rectangle.FromLTRB(Math.Min(m_oAnchor.X, e.X), Math.Min(m_oAnchor.Y, e.Y), Math.Max(m_oAnchor.X, e.X), Math.Max(m_oAnchor.Y, e.Y)));
                Raise(SelectionRectDone, MakeArgs(0, oRect.Location, new Point(oRect.Right, oRect.Bottom)));
            }
            else if (nDragMode == 2)
            {
                Raise(MousePtzDone, MakeArgs(0, e.Location, m_oAnchor));
            }
            if (!m_bMoved) Raise(VideoWndClick, MakeArgs(0, e.Location, e.Location));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_bMousePtz && MousePtzWheel != null) MousePtzWheel(this, new VstPublicDelegates.SimpleEventArgs(e.Delta, 0));
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (VideoWndMouseEnter != null) VideoWndMouseEnter(this, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (VideoWndMouseLeave != null) VideoWndMouseLeave(this, e);
        }

        /// <summary>
        /// The direction bitmap of a mouse PTZ drag: none within 8 pixels of the anchor, else one
        /// of eight directions.
        /// </summary>
        private Bitmap GetPtzImage()
        {
            int dx = m_oCurrent.X - m_oAnchor.X, dy = m_oCurrent.Y - m_oAnchor.Y;
            if (dx * dx + dy * dy < 64) return Resources.ptznone;
            int nSector = (int)Math.Round(Math.Atan2(-dy, dx) / (Math.PI / 4));
            switch ((nSector + 8) % 8)
            {
                case 0: return Resources.ptzright;
                case 1: return Resources.ptzupright;
                case 2: return Resources.ptzup;
                case 3: return Resources.ptzupleft;
                case 4: return Resources.ptzleft;
                case 5: return Resources.ptzdownleft;
                case 6: return Resources.ptzdown;
                default: return Resources.ptzdownright;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush oBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(oBrush, this.ClientRectangle);
            }
            if (m_nDragMode == 1)
            {
                using (Pen oPen = new Pen(Color.White))
                {
                    oPen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(oPen, Rectangle.FromLTRB(Math.Min(m_oAnchor.X, m_oCurrent.X), Math.Min(m_oAnchor.Y, m_oCurrent.Y), Math.Max(m_oAnchor.X, m_oCurrent.X), Math.Max(m_oAnchor.Y, m_oCurrent.Y)));
                }
            }
            else if (m_nDragMode == 2)
            {
                Bitmap oAnchor = Resources.MousePtzAnchor;
                g.DrawImage(oAnchor, m_oAnchor.X - oAnchor.Width / 2, m_oAnchor.Y - oAnchor.Height / 2, oAnchor.Width, oAnchor.Height);
                Bitmap oDir = GetPtzImage();
                g.DrawImage(oDir, m_oCurrent.X - oDir.Width / 2, m_oCurrent.Y - oDir.Height / 2, oDir.Width, oDir.Height);
            }
        }
    }
}
