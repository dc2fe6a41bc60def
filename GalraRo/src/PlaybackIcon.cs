using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// The playback state in a pane's title: icon 0 play, 1 pause, 2 fast forward, 3 fast
    /// backward, 4 skip back, 5 skip forward (the numbers PlayerButtons raises). It is drawn
    /// white on the focused pane and grey on the others.
    /// </summary>
    public class PlaybackIcon : Control
    {
        // Members
        private int m_nIconNo;
        private bool m_bFocus;

        public PlaybackIcon()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.Size = new Size(21, 14);
        }

        public int IconNo
        {
            get { return m_nIconNo; }
            set { m_nIconNo = value; this.Invalidate(); }
        }

        public void SetFocus(bool bFocus)
        {
            m_bFocus = bFocus;
            this.Invalidate();
        }

        /// <summary>
        /// A triangle of the icon's height with its base at nX, pointing right for nDirection 1
        /// and left for -1.
        /// </summary>
        private void PaintTriangle(Graphics g, Brush oBrush, int nX, int nDirection, int nWidth)
        {
            int nH = this.Height - 2;
            g.FillPolygon(oBrush, new Point[] { new Point(nX, 1), new Point(nX + nDirection * nWidth, 1 + nH / 2), new Point(nX, 1 + nH) });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int nH = this.Height - 2;
            using (Brush oBrush = new SolidBrush(m_bFocus ? Color.White : Color.FromArgb(172, 168, 153)))
            {
                switch (m_nIconNo)
                {
                    case 0: PaintTriangle(g, oBrush, 6, 1, 9); break;
                    case 1: g.FillRectangle(oBrush, 5, 1, 4, nH); g.FillRectangle(oBrush, 12, 1, 4, nH); break;
                    case 2: PaintTriangle(g, oBrush, 1, 1, 9); PaintTriangle(g, oBrush, 10, 1, 9); break;
                    case 3: PaintTriangle(g, oBrush, 10, -1, 9); PaintTriangle(g, oBrush, 19, -1, 9); break;
                    case 4: g.FillRectangle(oBrush, 3, 1, 3, nH); PaintTriangle(g, oBrush, 16, -1, 9); break;
                    case 5: PaintTriangle(g, oBrush, 5, 1, 9); g.FillRectangle(oBrush, 15, 1, 3, nH); break;
                }
            }
        }
    }
}
