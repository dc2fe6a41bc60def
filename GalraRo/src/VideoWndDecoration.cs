/*
 * Draws a frame of resource bitmaps around an inner area held by pictureBox9, which can be shown
 * as a black backdrop. PositionControl sets each piece's size and the offsets that don't depend on
 * control size. ResizeControl then places and stretches the pieces to fit the current client size,
 * and CreateMemoryBmp renders them into a cached bitmap that OnPaint copies to the screen. Load,
 * Resize and the ThicknessStyle setter run these steps in that order, because each step reads
 * rectangles the previous one filled in. GetFittingSize and GetVideoWndRectangle let callers size
 * the control around a video and find its inner area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class VideoWndDecoration : UserControl
    {
        /// <summary>
        /// Names for the values of ThicknessStyle.
        /// </summary>
        public static class VideoWndDecorationStyleType
        {
            /// <summary>
            /// ThicknessStyle is compared against this value to choose the medium left-side pieces;
            /// any other value selects the big ones.
            /// </summary>
            public const int VideoWndSelectionThickness = 1;
        }

        private int m_nTicknessStyle = 0; //0 is larger border line. 1 is medium boder line

        /// <summary>
        /// Set by Load. Until then Resize, the ThicknessStyle setter and OnPaint do no layout or
        /// drawing, because the piece rectangles and the cache have not been laid out.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Cached render of the whole frame. CreateMemoryBmp rebuilds it only when the client size
        /// or style differs from when it was drawn.
        /// </summary>
        private Bitmap m_oMemoryBmp = null;

        /// <summary>
        /// Piece rectangles in client coordinates: 0, 1, 2 and 3 run down the left edge; 3a, 4 and
        /// 5 run along the bottom; 5a, 6, 7a and 7 go up the right; 8 runs along the top between 0
        /// and 7.
        /// </summary>
        Rectangle m_oRect0 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect1 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect2 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect3 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect3a = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect4 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect5 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect5a = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect6 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect7 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect7a = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect8 = new Rectangle(0, 0, 1, 1);
        Rectangle m_oRect9 = new Rectangle(0, 0, 1, 1);
        /// <summary>
        /// The style the cache was last drawn with. CreateMemoryBmp compares it with the current
        /// style to decide whether to rebuild.
        /// </summary>
        int m_nMemoryTicknessStyle = -1;

        public VideoWndDecoration()
        {
            InitializeComponent();
        }

        public void EnablePaintBackground(bool bEnable)
        {
            // Shows or hides the black box that fills the inner area. Layout is not affected
            // either way.
            pictureBox9.Visible = bEnable;
        }

        private void VideoWndDecoration_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            // In the designer the inner area is made visible, so its bounds can be seen while
            // editing.
            if (this.DesignMode)
            {
                pictureBox9.Visible = true;
            }

            PositionControl();
            ResizeControl();
            CreateMemoryBmp();

            Invalidate();
        }

        private void VideoWndDecoration_Resize(object sender, EventArgs e)
        {
            // Resize events raised during InitializeComponent, before Load, are ignored, because
            // Load does the full layout itself.
            if (!m_bLoaded)
            {
                return;
            }

            // Only the size-dependent layout is redone, since the offsets from PositionControl
            // don't change with size.
            ResizeControl();
            CreateMemoryBmp();

            Invalidate();
        }

        /// <summary>
        /// The ticknessStyle. 
        /// 0 is larger border line. 
        /// 1 is medium boder line
        /// </summary>
        public int ThicknessStyle
        {
            get { return m_nTicknessStyle; }
            set
            {
                m_nTicknessStyle = value;

                // Before Load the value is only stored, and Load applies it.
                if (m_bLoaded)
                {
                    PositionControl();
                    ResizeControl();
                    CreateMemoryBmp();

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Bounds of the inner area in this control's client coordinates, as last set by
        /// PositionControl and ResizeControl.
        /// </summary>
        public Rectangle GetVideoWndRectangle()
        {
            Rectangle oRect = new Rectangle(pictureBox9.Location, pictureBox9.Size);

            return oRect;
        }

        public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
        {
            // Only the left width depends on the style; top, right and bottom come from the big
            // pieces in both styles. For example, a 320x240 video with a 10-wide left piece,
            // 8-wide right, 12-high top and 9-high bottom gives 338x261. ResizeControl then makes
            // pictureBox9 exactly 320x240.
            int nLeftWidth = 0;
            if (m_nTicknessStyle == 1)
            {
                nLeftWidth = Properties.Resources.VideoWndMedBorder1.Width;
            }
            else
            {
                nLeftWidth = Properties.Resources.VideoWndBigBorder1.Width;
            }
            int nTopHight = Properties.Resources.VideoWndBigBorder8.Height;
            int nRightWidth = Properties.Resources.VideoWndBigBorder6.Width;
            int nBottomHeight = Properties.Resources.VideoWndBigBorder4.Height;

            Size s1 = new Size(nVideoWidth + nLeftWidth + nRightWidth, nVideoHeight + nTopHight + nBottomHeight);
            return s1;
        }

        #region Private Functions
        private void PositionControl()
        {
            // Style 1 uses the medium bitmaps for the four left-side pieces. rect2 only gets a
            // width here, because its height and Y depend on the client height.
            if (m_nTicknessStyle == 1)
            {
                m_oRect0.Width = Properties.Resources.VideoWndMedBorder0.Width;
                m_oRect0.Height = Properties.Resources.VideoWndMedBorder0.Height;

                m_oRect1.Width = Properties.Resources.VideoWndMedBorder1.Width;
                m_oRect1.Height = Properties.Resources.VideoWndMedBorder1.Height;
                m_oRect1.Y = m_oRect0.Height;

                m_oRect3.Width = Properties.Resources.VideoWndMedBorder3.Width;
                m_oRect3.Height = Properties.Resources.VideoWndMedBorder3.Height;

                m_oRect2.Width = Properties.Resources.VideoWndMedBorder2.Width;
            }
            else
            {
                m_oRect0.Width = Properties.Resources.VideoWndBigBorder0.Width;
                m_oRect0.Height = Properties.Resources.VideoWndBigBorder0.Height;

                m_oRect1.Width = Properties.Resources.VideoWndBigBorder1.Width;
                m_oRect1.Height = Properties.Resources.VideoWndBigBorder1.Height;
                m_oRect1.Y = m_oRect0.Height;

                m_oRect3.Width = Properties.Resources.VideoWndBigBorder3.Width;
                m_oRect3.Height = Properties.Resources.VideoWndBigBorder3.Height;

                m_oRect2.Width = Properties.Resources.VideoWndBigBorder2.Width;
            }

            // The remaining pieces use the big bitmaps in both styles. Pieces anchored to the top
            // or left get their offsets here: rect3a sits just right of rect3, rect7a just below
            // rect7, rect6 below rect7a, and rect8 starts right of rect0.
            m_oRect3a.Width = Properties.Resources.VideoWndBigBorder3a.Width;
            m_oRect3a.Height = Properties.Resources.VideoWndBigBorder3a.Height;
            m_oRect3a.X = m_oRect3.Width;

            m_oRect5.Width = Properties.Resources.VideoWndBigBorder5.Width;
            m_oRect5.Height = Properties.Resources.VideoWndBigBorder5.Height;

            m_oRect5a.Width = Properties.Resources.VideoWndBigBorder5a.Width;
            m_oRect5a.Height = Properties.Resources.VideoWndBigBorder5a.Height;

            m_oRect4.Height = Properties.Resources.VideoWndBigBorder4.Height;

            m_oRect7.Width = Properties.Resources.VideoWndBigBorder7.Width;
            m_oRect7.Height = Properties.Resources.VideoWndBigBorder7.Height;

            m_oRect7a.Width = Properties.Resources.VideoWndBigBorder7a.Width;
            m_oRect7a.Height = Properties.Resources.VideoWndBigBorder7a.Height;
            m_oRect7a.Y = m_oRect7.Height;

            m_oRect6.Width = Properties.Resources.VideoWndBigBorder6.Width;
            m_oRect6.Y = m_oRect7.Height + m_oRect7a.Height;

            m_oRect8.Height = Properties.Resources.VideoWndBigBorder8.Height;
            m_oRect8.X = m_oRect0.Width;

            //Set the camera picture box.
            pictureBox9.Location = new Point(m_oRect1.Width, m_oRect8.Height);
        }

        //Change the width and height. All elements will be displayed correctly!
        private void ResizeControl()
        {
            int nMaxWidth = 0, nMaxHeight = 0;

            Rectangle oRect = this.ClientRectangle;
            nMaxWidth = oRect.Width;
            nMaxHeight = this.ClientRectangle.Height;

            // Pieces anchored to the bottom or right edge are placed by subtracting their size
            // from the client size. The stretched edges take whatever space is left between their
            // neighbors.
            m_oRect3.Y = nMaxHeight - m_oRect3.Height;

            // The left edge fills the gap between rect1 and rect3. With a 150-high client and
            // pieces 0, 1 and 3 that are 20, 30 and 20 high, it starts at 50 and is 80 high. A
            // client smaller than the pieces gives a negative height, for which PaintPicture's
            // tiling loop draws nothing.
            m_oRect2.Height = nMaxHeight - m_oRect3.Height - m_oRect1.Height - m_oRect0.Height;
            m_oRect2.Y = m_oRect1.Top + m_oRect1.Height;

            m_oRect3a.Y = nMaxHeight - m_oRect3a.Height;

            m_oRect5.X = nMaxWidth - m_oRect5.Width;
            m_oRect5.Y = nMaxHeight - m_oRect5.Height;

            m_oRect5a.X = nMaxWidth - m_oRect5a.Width;
            // rect5a stacks directly above rect5 at the right edge.
            m_oRect5a.Y = nMaxHeight - m_oRect5.Height - m_oRect5a.Height;

            m_oRect4.X = m_oRect3.Width + m_oRect3a.Width;
            m_oRect4.Y = nMaxHeight - m_oRect4.Height;
            // The bottom edge spans from the end of rect3a to the start of rect5.
            m_oRect4.Width = nMaxWidth - m_oRect3.Width - m_oRect3a.Width - m_oRect5.Width;

            m_oRect7.X = nMaxWidth - m_oRect7.Width;

            m_oRect7a.X = nMaxWidth - m_oRect7a.Width;

            // The right edge fills the height left between rect7a above and rect5a below.
            m_oRect6.Height = nMaxHeight - m_oRect5.Height - m_oRect5a.Height - m_oRect7.Height - m_oRect7a.Height;
            m_oRect6.X = nMaxWidth - m_oRect6.Width;

            // The top edge spans from rect0 to rect7.
            m_oRect8.Width = nMaxWidth - m_oRect0.Width - m_oRect7.Width;


            m_oRect9.Size = new Size(nMaxWidth - m_oRect6.Width - m_oRect2.Width, nMaxHeight - m_oRect8.Height - m_oRect4.Height);

            // The inner area is the client size minus the left piece width, right edge width, and
            // top and bottom edge heights. This puts its right side at rect6's X and its bottom at
            // rect4's Y.
            pictureBox9.Size = new Size(nMaxWidth - m_oRect6.Width - m_oRect1.Width, nMaxHeight - m_oRect4.Height - m_oRect8.Height);
        }
        #endregion

        #region Override

        /// <summary>
        /// Left empty so the background is not erased before OnPaint copies the cached frame.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Nothing is drawn before Load has built the cache.
            if (!m_bLoaded)
            {
                return;
            }

            // If the cache is null, for example because building it threw for a zero-sized client,
            // the resulting exception is caught and the paint is skipped.
            try
            {
                e.Graphics.DrawImage(m_oMemoryBmp,
                  new Rectangle(0, 0, m_oMemoryBmp.Width, m_oMemoryBmp.Height),
                  new Rectangle(0, 0, m_oMemoryBmp.Width, m_oMemoryBmp.Height), GraphicsUnit.Pixel);  
            }
            catch (Exception ex)
            {
                string sLog = ex.Message;
            }
        }

        //nTileWay : 0 is once, 1 is horizontal tile, 2 is vertical tile
        private void PaintPicture(ref Graphics g, Bitmap bm, Rectangle oRect, int nTileWay)
        {
            // Tile way 1 steps right by the bitmap's width from the target's left edge, and 2
            // steps down by its height from the top. Any other value draws once. For example, a
            // 100-wide target with a 30-wide bitmap draws at offsets 0, 30, 60 and 90.
            int nPieceWidth = bm.Width;
            int nPieceHeight = bm.Height;
            if (nTileWay == 1)
            { //horizontal tile
                int nRight = oRect.Left + oRect.Width;
                for (int i = oRect.Left; i < nRight; i = i + nPieceWidth)
                {
                    g.DrawImage(bm, new Rectangle(i, oRect.Y, oRect.Width, oRect.Height), new Rectangle(0, 0, oRect.Width, oRect.Height), GraphicsUnit.Pixel);
                } //for i
            }
            else if (nTileWay == 2)
            {
                int nBottom = oRect.Top + oRect.Height;
                for (int i = oRect.Top; i < nBottom; i = i + nPieceHeight)
                {
                    g.DrawImage(bm, new Rectangle(oRect.X, i, oRect.Width, oRect.Height), new Rectangle(0, 0, oRect.Width, oRect.Height), GraphicsUnit.Pixel);
                } //for i
            }
            else
            {
                g.DrawImage(bm, oRect, new Rectangle(0, 0, oRect.Width, oRect.Height), GraphicsUnit.Pixel);
            }
        }

        private void CreateMemoryBmp()
        {
            try
            {
                int nWidth = this.ClientRectangle.Width;
                int nHeight = this.ClientRectangle.Height;

                // The cache is kept only while both the style and the client size match what it
                // was drawn with; otherwise it is disposed and redrawn.
                if (m_oMemoryBmp != null)
                {
                    if (m_nMemoryTicknessStyle != m_nTicknessStyle || m_oMemoryBmp.Width != nWidth || m_oMemoryBmp.Height != nHeight)
                    {
                        m_oMemoryBmp.Dispose();
                        m_oMemoryBmp = null;
                    }
                }

                if (m_oMemoryBmp == null)
                {
                    // A zero width or height makes the Bitmap constructor throw, which the catch
                    // below handles.
                    m_oMemoryBmp = new Bitmap(nWidth, nHeight);
                    Graphics g = Graphics.FromImage(m_oMemoryBmp);
                    m_nMemoryTicknessStyle = m_nTicknessStyle;

                    // Stretched edges are drawn first and the fixed pieces afterwards, so where
                    // they overlap the fixed pieces are on top.
                    if (m_nTicknessStyle == 1)
                    {
                        this.PaintPicture(ref g, Properties.Resources.VideoWndMedBorder2, m_oRect2, 2);
                    }
                    else
                    {
                        this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder2, m_oRect2, 2);
                    }
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder4, m_oRect4, 1);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder6, m_oRect6, 2);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder8, m_oRect8, 1);

                    if (m_nTicknessStyle == 1)
                    {
                        this.PaintPicture(ref g, Properties.Resources.VideoWndMedBorder0, m_oRect0, 0);
                        this.PaintPicture(ref g, Properties.Resources.VideoWndMedBorder1, m_oRect1, 0);
                        this.PaintPicture(ref g, Properties.Resources.VideoWndMedBorder3, m_oRect3, 0);
                    }
                    else
                    {
                        this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder0, m_oRect0, 0);
                        this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder1, m_oRect1, 0);
                        this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder3, m_oRect3, 0);
                    }
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder3a, m_oRect3a, 0);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder5, m_oRect5, 0);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder5a, m_oRect5a, 0);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder7, m_oRect7, 0);
                    this.PaintPicture(ref g, Properties.Resources.VideoWndBigBorder7a, m_oRect7a, 0);
                }
            }
            catch (Exception ex)
            {
                // On failure any partly drawn cache is disposed and cleared, so OnPaint finds no
                // bitmap rather than an incomplete one.
                if (m_oMemoryBmp != null)
                {
                    m_oMemoryBmp.Dispose();
                    m_oMemoryBmp = null;
                }

                string sLog = ex.Message;
            }
        }
        #endregion
    }
}
