using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalraRo.Properties;

namespace GalraRo
{
    public enum ScrollBarOrientation
    {
        Vertical,
        Horizontal
    }

    /// <summary>
    /// Skinned scroll bar: an arrow at each end, a grip between them. Arrows step by one, the
    /// track pages by LargeChange, the grip drags; each change raises Scroll.
    /// </summary>
    public class ScrollBarEx : Control
    {
        // Typedefs
        public event ScrollEventHandler Scroll;
        protected virtual void OnScroll(ScrollEventArgs e)
        {
            ScrollEventHandler handlers = Scroll;
            if (handlers != null) handlers(this, e);
        }
        public event EventHandler ScrollMouseLeave;
        protected virtual void OnScrollMouseLeave(EventArgs e)
        {
            EventHandler handlers = ScrollMouseLeave;
            if (handlers != null) handlers(this, e);
        }

        // Members
        private ScrollBarOrientation m_nOrientation = ScrollBarOrientation.Vertical;
        private int m_nValue;
        private int m_nMinimum;
        private int m_nMaximum = 100;
        private int m_nLargeChange = 10;
        private bool m_bAutoViewPort = true;
        private int m_nViewPortMax = 5;
        private bool m_bPreventActivate;
        /// <summary>
        /// 0 nothing, 1 first arrow, 2 second arrow, 3 track before the grip, 4 track after, 5 grip.
        /// </summary>
        private int m_nPressedPart;
        private int m_nGripGrabOffset;
        private Timer m_oRepeatTimer = new Timer();

        public ScrollBarEx()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.FromArgb(60, 60, 60);
            m_oRepeatTimer.Interval = 100;
            m_oRepeatTimer.Tick += new EventHandler(m_oRepeatTimer_Tick);
        }

        public ScrollBarOrientation Orientation
        {
            get { return m_nOrientation; }
            set { m_nOrientation = value; this.Invalidate(); }
        }

        public int Minimum
        {
            get { return m_nMinimum; }
            set { m_nMinimum = value; if (m_nMaximum < value) m_nMaximum = value; this.Value = m_nValue; }
        }

        public int Maximum
        {
            get { return m_nMaximum; }
            set { m_nMaximum = Math.Max(value, m_nMinimum); this.Value = m_nValue; }
        }

        public int LargeChange
        {
            get { return m_nLargeChange; }
            set { m_nLargeChange = Math.Max(1, value); this.Invalidate(); }
        }

        public bool AutoViewPort
        {
            get { return m_bAutoViewPort; }
            set { m_bAutoViewPort = value; this.Invalidate(); }
        }

        public int ViewPortMax
        {
            get { return m_nViewPortMax; }
            set { m_nViewPortMax = Math.Max(1, value); this.Invalidate(); }
        }

        /// <summary>
        /// Set from code the value is clamped to Minimum..Maximum and raises no Scroll.
        /// </summary>
        public int Value
        {
            get { return m_nValue; }
            set { m_nValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, value)); this.Invalidate(); }
        }

        // Setting this to true will prevent the scroll bar to take the focus on mouse down
        public void PreventActivate(bool bPrevent)
        {
            m_bPreventActivate = bPrevent;
        }

        private bool Vertical
        {
            get { return m_nOrientation == ScrollBarOrientation.Vertical; }
        }

        private int ArrowLength
        {
            get { return Vertical ? Math.Min(Resources.ScrollBarArrowDown.Height, this.Height / 2) : Math.Min(Resources.ScrollBarArrowDown.Width, this.Width / 2); }
        }

        /// <summary>
        /// The grip takes the share of the track that the view port takes of range plus view port.
        /// The view port is LargeChange, or ViewPortMax when AutoViewPort is off.
        /// </summary>
        private void GetGrip(out int nTrackStart, out int nTrackLength, out int nGripStart, out int nGripLength)
        {
            int nLength = Vertical ? this.Height : this.Width;
            nTrackStart = ArrowLength;
            nTrackLength = Math.Max(0, nLength - 2 * ArrowLength);
            int nRange = m_nMaximum - m_nMinimum;
            int nViewPort = m_bAutoViewPort ? m_nLargeChange : m_nViewPortMax;
            nGripLength = Math.Min(nTrackLength, Math.Max(8, (int)((long)nTrackLength * nViewPort / Math.Max(1, nRange + nViewPort))));
            nGripStart = nTrackStart + ((nRange <= 0) ? 0 : (int)((long)(nTrackLength - nGripLength) * (m_nValue - m_nMinimum) / nRange));
        }

        private int PartAt(Point oPt)
        {
            int nPos = Vertical ? oPt.Y : oPt.X;
            int nTrackStart, nTrackLength, nGripStart, nGripLength;
            GetGrip(out nTrackStart, out nTrackLength, out nGripStart, out nGripLength);
            if (nPos < nTrackStart) return 1;
            if (nPos >= nTrackStart + nTrackLength) return 2;
            if (nPos < nGripStart) return 3;
            if (nPos >= nGripStart + nGripLength) return 4;
            return 5;
        }

        private void SetValueByUser(int nValue, ScrollEventType nType)
        {
            int nOld = m_nValue;
            nValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, nValue));
            if (nValue == nOld) return;
            m_nValue = nValue;
            this.Invalidate();
            OnScroll(new ScrollEventArgs(nType, nOld, nValue, Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll));
        }

        private void StepPressedPart()
        {
            switch (m_nPressedPart)
            {
                case 1: SetValueByUser(m_nValue - 1, ScrollEventType.SmallDecrement); break;
                case 2: SetValueByUser(m_nValue + 1, ScrollEventType.SmallIncrement); break;
                case 3: if (PartAt(this.PointToClient(Control.MousePosition)) == 3) SetValueByUser(m_nValue - m_nLargeChange, ScrollEventType.LargeDecrement); break;
                case 4: if (PartAt(this.PointToClient(Control.MousePosition)) == 4) SetValueByUser(m_nValue + m_nLargeChange, ScrollEventType.LargeIncrement); break;
            }
        }

        private void m_oRepeatTimer_Tick(object sender, EventArgs e)
        {
            StepPressedPart();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !this.Enabled) return;
            m_nPressedPart = PartAt(e.Location);
            if (m_nPressedPart == 5)
            {
                int nTrackStart, nTrackLength, nGripStart, nGripLength;
                GetGrip(out nTrackStart, out nTrackLength, out nGripStart, out nGripLength);
                m_nGripGrabOffset = (Vertical ? e.Y : e.X) - nGripStart;
            }
            else
            {
                StepPressedPart();
                m_oRepeatTimer.Enabled = true;
            }
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_nPressedPart != 5) return;
            int nTrackStart, nTrackLength, nGripStart, nGripLength;
            GetGrip(out nTrackStart, out nTrackLength, out nGripStart, out nGripLength);
            int nFree = nTrackLength - nGripLength;
            if (nFree <= 0) return;
            int nPos = (Vertical ? e.Y : e.X) - m_nGripGrabOffset - nTrackStart;
            SetValueByUser(m_nMinimum + (int)Math.Round((double)nPos * (m_nMaximum - m_nMinimum) / nFree), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_nPressedPart = 0;
            m_oRepeatTimer.Enabled = false;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetValueByUser(m_nValue - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines, ScrollEventType.SmallIncrement);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OnScrollMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            m_nPressedPart = 0;
            m_oRepeatTimer.Enabled = false;
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void DefWndProc(ref Message m)
        {
            // With activation prevented, a click answers WM_MOUSEACTIVATE with MA_NOACTIVATE.
            if (m_bPreventActivate && m.Msg == 0x21)
            {
                m.Result = (IntPtr)0x0003;
                return;
            }
            base.DefWndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush oBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(oBrush, this.ClientRectangle);
            }
            int nTrackStart, nTrackLength, nGripStart, nGripLength;
            GetGrip(out nTrackStart, out nTrackLength, out nGripStart, out nGripLength);
            bool bEnabled = this.Enabled && m_nMaximum > m_nMinimum;
            Bitmap oArrow = bEnabled ? Resources.ScrollBarArrowDown : Resources.ScrollBarArrowDownDisabled;
            int nArrow = ArrowLength;
            GraphicsState oState = g.Save();
            // The bitmap is the down arrow of a vertical bar; the others are drawn turned from it.
            if (!Vertical)
            {
                g.TranslateTransform(0, this.Height);
                g.RotateTransform(-90);
            }
            int nLength = Vertical ? this.Height : this.Width;
            int nThickness = Vertical ? this.Width : this.Height;
            g.DrawImage(oArrow, new Rectangle(0, nLength - nArrow, nThickness, nArrow));
            g.ScaleTransform(1, -1);
            g.DrawImage(oArrow, new Rectangle(0, -nArrow, nThickness, nArrow));
            g.Restore(oState);
            if (bEnabled)
            {
                Rectangle oGrip = Vertical ? new Rectangle(1, nGripStart, this.Width - 2, nGripLength) : new Rectangle(nGripStart, 1, nGripLength, this.Height - 2);
                g.DrawImage(Resources.ScrollBarGrip, oGrip);
                if (m_nPressedPart == 5)
                {
                    using (Pen oPen = new Pen(Color.FromArgb(172, 168, 153)))
                    {
                        g.DrawRectangle(oPen, oGrip.X, oGrip.Y, oGrip.Width - 1, oGrip.Height - 1);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_oRepeatTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
