/*
 * Draws a combo box's drop-down list on a borderless popup form and reports which row was picked
 * or which rows are checked. The caller creates it with the owner's screen point and size, fills
 * it through AddItem, and shows it. Load then measures the row height, sizes the form through
 * ComputeExtent and ResizeInternal, keeps it on the working area and takes mouse capture. The
 * mouse and the SendKey methods move m_nHoverIndex. A plain click or Enter stores m_nSelectedIndex
 * and hides the form; in check box mode they toggle rows and raise SelectionChanged instead. The
 * two scroll bars only set the first drawn row and a pixel offset that OnPaint applies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalraRo.Properties;

namespace GalraRo
{
    public partial class VstComboBoxDropV03 : Form    
    {
        /// <summary>
        /// Most rows drawn at once; with more items the vertical scroll bar appears and the height
        /// stops growing at this many rows.
        /// </summary>
        private int MAX_VISIBLE = 14;
        /// <summary>
        /// Width cap in pixels used when the width follows the widest item.
        /// </summary>
        private int MAX_WIDTH = 400;
        private const int m_nLeftRightPadding = 2;

        /// <summary>
        /// Windows asks a window with this message whether a mouse click should activate it;
        /// DefWndProc answers with MA_NOACTIVATE.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_NOACTIVATE = 3;

        /// <summary>
        /// Screen point where the list opens; Load may move it so the list stays on the working
        /// area.
        /// </summary>
        private Point m_oStartLocation = new Point(0, 0);
        /// <summary>
        /// Owner's width, which is also the narrowest the list may become.
        /// </summary>
        private int m_nStartWidth = 50;
        /// <summary>
        /// Owner's height, used in Load to move the list above the owner when it would run off the
        /// bottom of the screen.
        /// </summary>
        private int m_nStartHeight = 24;

        /// <summary>
        /// Stays null until the first AddItem, so every reader checks for null first.
        /// </summary>
        private List<ComboItemV03> m_oList = null;

        /// <summary>
        /// Until Load sets this, ResizeInternal returns at once and the setters skip Invalidate, so
        /// items added before showing are sized during Load.
        /// </summary>
        private bool m_bLoaded = false;

        /// <summary>
        /// Row chosen by a click or Enter, or -1; GetSelectedIndex returns it once the list has
        /// hidden.
        /// </summary>
        private int m_nSelectedIndex = -1;
        /// <summary>
        /// Highlighted row, moved by the mouse and the arrow key methods; Enter and Space act on
        /// this row.
        /// </summary>
        private int m_nHoverIndex = -1;

        /// <summary>
        /// Placeholder until Load replaces it with the measured text height.
        /// </summary>
        private int m_nItemHeight = 12;
        /// <summary>
        /// First row drawn, taken from the vertical scroll bar's value.
        /// </summary>
        private int m_nTopIndex = 0;
        /// <summary>
        /// Pixels that text and images are shifted left, taken from the horizontal scroll bar's
        /// value.
        /// </summary>
        private int m_nLeftPos = 0;
        /// <summary>
        /// Widest item in pixels, including room for a check box or image, as found by
        /// ComputeExtent.
        /// </summary>
        private int m_nMaxHorizontalExtent = 0;

       

        /// <summary>
        /// True makes the width follow the widest item within MAX_WIDTH; false keeps the owner's
        /// width.
        /// </summary>
        private bool m_bAutoAdjustDropWidth = true;
        private bool m_bCheckBoxMode = false;
        /// <summary>
        /// In check box mode, makes row 0 an all/none box for the rows below it.
        /// </summary>
        private bool m_bCheckBoxShowAll = false;

        private ImageList m_oImageList = null;

        /// <summary>
        /// Pen 2 draws the top and left edges, pen 1 the inner right and bottom edges, pen 3 the
        /// outer right and bottom edges.
        /// </summary>
        private Pen m_oPenBorder1 = new Pen(Color.FromArgb(  172  ,  168  ,  153   ));
        private Pen m_oPenBorder2 = new Pen(Color.FromArgb( 255 , 255 ,  255 ));
        private Pen m_oPenBorder3 = new Pen(Color.FromArgb( 60, 60, 60 ));

        // Tahoma Version
        private Font m_oTextFont = new Font("Tahoma", 9.75f, FontStyle.Regular);

        /// <summary>
        /// Raised after each check box toggle with m_nSelectedIndex and the item count; a plain
        /// pick raises nothing and is read through GetSelectedIndex.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler SelectionChanged;

        protected virtual void OnSelectionChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Only stores the placement; measuring and sizing wait for Load, when the form has a
        /// window to measure with.
        /// </summary>
        public VstComboBoxDropV03(Point oStartLocation, int nWidth, int nHeight)
        {
            InitializeComponent();

            m_oStartLocation = oStartLocation;
            m_nStartWidth = nWidth;
            m_nStartHeight = nHeight;
        }

    private void VstComboBoxDropV03_Load(object sender, EventArgs e)
    {
        VScroll1.PreventActivate(true);
        HScroll1.PreventActivate(true);

        // ResizeInternal sets the ranges and, for HScroll1, ViewPortMax and LargeChange by hand
        // after this.
        VScroll1.AutoViewPort = false;
        VScroll1.AutoLargeChange = false;
        HScroll1.AutoViewPort = false;
        HScroll1.AutoLargeChange = false;

        Graphics oGraphics = this.CreateGraphics();
        // A row is as tall as a sample string drawn in the list font, so rows follow the font
        // size.
        m_nItemHeight = (int)oGraphics.MeasureString("Salut", m_oTextFont).Height;

        // Must be set before the sizing calls below, or ResizeInternal would return without doing
        // anything.
        m_bLoaded = true;
      
        this.Location = m_oStartLocation;
        this.Width = m_nStartWidth;

        // -1 resets the extent and measures every item.
        ComputeExtent(-1);
        ResizeInternal();
        
        // Working area of the screen that holds the start point.
        Rectangle commonScreen = Screen.GetWorkingArea(m_oStartLocation);

        // Slides the list left so its right edge meets the working area's; e.g. area right edge
        // 1920, X 1800, width 200 gives X 1720.
        if( m_oStartLocation.X + this.Width > commonScreen.Left + commonScreen.Width )
        {
            m_oStartLocation.X = commonScreen.Left + commonScreen.Width - this.Width ;
        }
        // Moves the list above the owner by its own height plus the owner's height less one; e.g.
        // Y 900, height 200, owner height 24 gives Y 677.
        if( m_oStartLocation.Y + this.Height > commonScreen.Top + commonScreen.Height )
        {
            m_oStartLocation.Y -= this.Height + m_nStartHeight - 1;
        }
           
        this.Location = m_oStartLocation;

        // With capture on, a click outside the form still reaches MouseDown, which hides the list.
        this.Capture = true;
    }

    /// <summary>
    /// Sets width, height and both scroll ranges from the item count and m_nMaxHorizontalExtent, so
    /// the extent must be computed before calling it.
    /// </summary>
    private void ResizeInternal()
    {
        if (!m_bLoaded)
        {
            return;
        }

        // An empty list still gets the height of one row.
        int nCount = 1;
        if (m_oList != null && m_oList.Count > 0)
        {
            nCount = m_oList.Count;
        }

        bool bUseVScroll = false;
        if( nCount > MAX_VISIBLE ) bUseVScroll = true ;
        
        VScroll1.Visible = bUseVScroll;

        int nVScrollWidth = 0;
        if (bUseVScroll)
        {
            nVScrollWidth = VScroll1.Width;
        }

        if (m_bAutoAdjustDropWidth)
        {
            int nDropWidth = 0;

            if (m_nMaxHorizontalExtent < MAX_WIDTH)
            {
                // The 3 pixels are room for the border; e.g. an extent of 180 with a 19 pixel
                // scroll bar gives 202.
                nDropWidth = m_nMaxHorizontalExtent + nVScrollWidth + 3;
            }
            else
            {
                nDropWidth = MAX_WIDTH;
            }

            // The list is never narrower than the owner control.
            if (nDropWidth < m_nStartWidth)
            {
                nDropWidth = m_nStartWidth;
            }

            this.Width = nDropWidth;
        }
        else
        {
            this.Width = m_nStartWidth;
        }


        VScroll1.Top = 1;
        VScroll1.Left = this.Width - VScroll1.Width - 2;

        // E.g. 20 items with 14 visible gives a Maximum of 6, so top rows 0 to 6 bring the last
        // item to the bottom.
        int nVertDiff = nCount - MAX_VISIBLE;

        VScroll1.Minimum = 0;
        if( nVertDiff > 0 )
        {
            VScroll1.Maximum = nVertDiff;            
        }



        // From here nCount is the number of visible rows, which sets the height.
        if (nCount > MAX_VISIBLE )
        {
            nCount = MAX_VISIBLE;
        }

        // Width left for text after the border and the vertical bar.
        int nDropWidth2 = this.Width - 3 - nVScrollWidth;

        // Pixels of the widest item that do not fit; as the scroll Maximum, the scroll value is
        // the pixel offset itself. E.g. an extent of 450 capped at 400 with no vertical bar leaves
        // 397 and a Maximum of 53.
        int nDiff = m_nMaxHorizontalExtent - nDropWidth2;
        if (nDiff < 0)
        {
            nDiff = 0;
        }

        HScroll1.Minimum = 0;
        HScroll1.Maximum = nDiff;

        



        bool bUseHScroll = (nDiff > 0) ? true: false ;

        HScroll1.Visible = bUseHScroll;

        int nHScrollHeight = 0;
        if (bUseHScroll)
        {
            nHScrollHeight = HScroll1.Height;
        }

        // E.g. 14 rows of 16 pixels without a horizontal bar gives 227.
        this.Height = (m_nItemHeight * nCount) + 3 + nHScrollHeight ;

        if( bUseHScroll ) 
        {
            // The view port and large change match the visible text width.
            HScroll1.ViewPortMax = nDropWidth2;
            HScroll1.LargeChange = nDropWidth2-1;
            HScroll1.Left = 1;
            HScroll1.Top = this.Height - HScroll1.Height - 3;
            HScroll1.Width = nDropWidth2;
        }
        else
        {
            HScroll1.Visible = false;
        }

        // The vertical bar stops above the horizontal bar.
        VScroll1.Height = this.Height - 3 - nHScrollHeight ;
    }

    /// <summary>
    /// Showing the list leaves activation with the owner window.
    /// </summary>
    protected override bool ShowWithoutActivation
    {
        get { return true; }
    }   

    /// <summary>
    /// Mono frames a borderless form that shows no icon (WS_EX_DLGMODALFRAME), which would take 3
    /// pixels of each side from the rows; Windows leaves such a form unframed.
    /// </summary>
    protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; cp.ExStyle &= ~0x1; return cp; } }

    /// <summary>
    /// Every way the list ends is a Hide. Under Mono, hiding a modal form ends ShowDialog without
    /// the closed events that enable the forms ShowDialog disabled; a dialog result ends it with them.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        if (!this.Visible && this.Modal)
            this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// With capture on, clicks anywhere arrive here; a click outside the client area closes the
    /// list.
    /// </summary>
    private void VstComboBoxDropV03_MouseDown(object sender, MouseEventArgs e)
    {
        if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
        {
            // Clicked inside our form            
            return;
        }
        else
        {
            this.Hide();
        }
    }

    private void VstComboBoxDropV03_MouseEnter(object sender, EventArgs e)
    {
        // Inside the form capture is released so the scroll bars get the mouse; leaving the form
        // or a scroll bar takes it back, so an outside click can still close the list.
        this.Capture = false;
    }

    private void VstComboBoxDropV03_MouseLeave(object sender, EventArgs e)
    {
        this.Capture = true;
    }

    private void VScroll1_ScrollMouseLeave(object sender, EventArgs e)
    {
        this.Capture = true;
    }

    private void HScroll1_ScrollMouseLeave(object sender, EventArgs e)
    {
        this.Capture = true;
    }

    /// <summary>
    /// Leaving onto a scroll bar still counts as leaving the form; skipping the base call here
    /// keeps the MouseLeave handler from taking capture back while the pointer is inside.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
        if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
        {
            // We are probably on the side, or below the vert scroll bar, and scrolling... dont hide
            return;
        }
        else
        {
            base.OnMouseLeave(e);
        }
    }

    private void VstComboBoxDropV03_MouseMove(object sender, MouseEventArgs e)
    {
        if (!m_bLoaded)
        {
            return;
        }

        int nIndex = GetIndexFromMousePos(e.X, e.Y);

        // Only a real row moves the highlight; the border or the space below the last item keep
        // the previous one.
        if (nIndex != m_nHoverIndex && nIndex != -1)
        {
            m_nHoverIndex = nIndex;
            this.Invalidate();
        }
    }

    /// <summary>
    /// Toggles a row in check box mode, ignores disabled or out-of-range rows, and then raises
    /// SelectionChanged with m_nSelectedIndex, not with the toggled row.
    /// </summary>
    private void PerformCheckBoxClick(int nIndex)
    {
        if (!GetEnabledInternal(nIndex))
        {
            return;
        }
        bool bChecked = m_oList[nIndex].Checked;

        // A half-checked row 0 also has Checked true, so clicking it clears every row.
        if (nIndex == 0 && m_bCheckBoxMode && m_bCheckBoxShowAll)
        {
            // bulk checking/unchecking                    
            if (!bChecked)
            {
                // All bits set checks every real item; SetChecks skips row 0 itself.
                SetChecks(UInt64.MaxValue);
            }
            else
            {
                SetChecks(0);
            }

            m_oList[0].Checked = !bChecked;

            this.Invalidate();
        }
        else
        {
            // normal behaviour
            SetCheckInternal(nIndex, !bChecked);
        }

        // Brings row 0 back in line with the rows below it.
        UpdateCheckBoxShowAll();

        if (m_bLoaded)
        {
            this.Invalidate();
        }

        int nListCount = 0;

        if (m_oList != null)
        {
            nListCount = m_oList.Count;
        }

        VstPublicDelegates.SimpleEventArgs args = new VstPublicDelegates.SimpleEventArgs(m_nSelectedIndex, nListCount);
        OnSelectionChanged(args);
    }

        private void VstComboBoxDropV03_MouseClick(object sender, MouseEventArgs e)
    {
        // In check box mode a click toggles the row and leaves the list open.
        if (m_bCheckBoxMode)
        {
            int nIndex = GetIndexFromMousePos(e.X, e.Y);

            if (nIndex < 0 || nIndex >= m_oList.Count)
            {
                return;
            }

            PerformCheckBoxClick(nIndex);

            return;
        }

        // Clicking the border stores -1.
        m_nSelectedIndex = GetIndexFromMousePos(e.X, e.Y);        
        this.Hide();
    }
       
     
    /// <summary>
    /// Out-of-range rows count as disabled, which also covers the -1 hover index.
    /// </summary>
    private bool GetEnabledInternal(int nIndex)
    {
        if (m_oList == null || nIndex < 0 || nIndex >= m_oList.Count)
        {                
            return false;
        }

        return m_oList[nIndex].Enabled;
    }
    

    public void SetCheck(int nIndex, bool bChecked)
    {
        SetCheckInternal(nIndex, bChecked);
        UpdateCheckBoxShowAll();        

        if (m_bLoaded)
        {
            this.Invalidate();
        }
    }

    /// <summary>
    /// Neither repaints nor updates row 0; SetCheck and PerformCheckBoxClick do that after it.
    /// </summary>
    public void SetCheckInternal(int nIndex, bool bChecked)
    {
        if (m_oList == null || nIndex < 0 || nIndex >= m_oList.Count)
        {
            return;
        }

        m_oList[nIndex].Checked = bChecked;   
    }
    
    /// <summary>
    /// Bit i of the mask sets item i, or item i + 1 when row 0 is the all box; at most 64 items are
    /// set and later ones stay as they were. E.g. mask 5 with an all row checks items 1 and 3 and
    /// clears item 2.
    /// </summary>
    public void SetChecks(UInt64 nCheckBitMask)
    {
        if (m_oList == null)
        {
            return;
        }

        int nCount = m_oList.Count;
              
        // The cap applies to real items only, then the count is shifted one up with the start;
        // e.g. 70 items with an all row set items 1 to 64.
        if (m_bCheckBoxMode && m_bCheckBoxShowAll)
        {
            nCount--;
        }

        if (nCount > 64)
        {
            nCount = 64;
        }

        UInt64 nBitValue = 1;

        int nIndex = 0;

        if (m_bCheckBoxMode && m_bCheckBoxShowAll)
        {        
            nIndex = 1;
            nCount++;
        }

        while (nIndex < nCount)
        {
            bool bIsChecked = ((nCheckBitMask & nBitValue) != 0);
            m_oList[nIndex].Checked = bIsChecked;                         

            nBitValue = nBitValue << 1;

            nIndex++;            
        }

        UpdateCheckBoxShowAll();

        if (m_bLoaded)
        {
            this.Invalidate();
        }
    }

    /// <summary>
    /// Row is y divided by the row height plus the top row; e.g. height 16, top row 3, y 40 gives
    /// 5. Returns -1 on the one-pixel border or past the last item.
    /// </summary>
    private int GetIndexFromMousePos(int nMouseX, int nMouseY)
    {
        if (m_oList == null)
        {
            return -1;
        }

        Rectangle oClientRectangle = this.ClientRectangle;
        oClientRectangle.Width -= 2;
        oClientRectangle.Height -= 2;

        int nIndex = nMouseY / m_nItemHeight;
        nIndex += m_nTopIndex;            

        if (nMouseX < 1 || nMouseX >= oClientRectangle.Width)
        {
            nIndex = -1;
        }

        if (nMouseY < 1 || nMouseY >= oClientRectangle.Height)
        {
            nIndex = -1;
        }

        if (nIndex < 0 || nIndex >= m_oList.Count)
        {
            nIndex = -1;
        }      

        return nIndex;
    }

    /// <summary>
    /// Losing activation to another window closes the list.
    /// </summary>
    private void VstComboBoxDropV03_Deactivate(object sender, EventArgs e)
    {
        this.Hide();
    }

    private void VstComboBoxDropV03_KeyDown(object sender, KeyEventArgs e)
    {
        // Escape hides the list but keeps m_nSelectedIndex, unlike SendKeyEsc.
        if (e.KeyCode == Keys.Escape)
        {
            this.Hide();    
        }
    }

    private void VstComboBoxDropV03_Resize(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Answering MA_NOACTIVATE stops a click on the list from activating it.
    /// </summary>
    protected override void DefWndProc(ref Message m)
    {
        int nMsg = m.Msg;

        if( nMsg == WM_MOUSEACTIVATE )
        {
            m.Result = (IntPtr)MA_NOACTIVATE;
            return;
        }        

        base.DefWndProc(ref m);
    }
       

    /// <summary>
    /// Paints at most MAX_VISIBLE rows from m_nTopIndex, each with hover fill, check box icon or
    /// image, and text, then the bevel border.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        int nCount = 0;
        if (m_oList != null)
        {
            nCount = m_oList.Count;
        }

        
	    TextFormatFlags oFlags = TextFormatFlags.Default;



        // rct starts as the first row inside the one-pixel border.
        Rectangle rct = this.ClientRectangle;
        rct.X += 1;
        rct.Y += 1;
        rct.Width -= 2;
        rct.Height -= 2;

        rct.Height = m_nItemHeight;


        // Text and images move left by the scroll offset, and the width grows by the same amount
        // so the right edge stays put.
        Rectangle rctText = rct;
        rctText.X -= m_nLeftPos;
        rctText.Width += m_nLeftPos;        

        Rectangle rctImage = rctText;
            

        Size oImageSize = new Size(0, 0);

        // Check box mode takes the left slot, so the image list is not drawn in that mode.
        if (m_bCheckBoxMode)
        {
            oImageSize = Resources.CheckBox1.Size;

            rctText.X += oImageSize.Width + 4;
        }
        else if (m_oImageList != null)
        {
            oImageSize = m_oImageList.ImageSize;

            rctText.X += oImageSize.Width + 4;
        }

        rctImage.Width = oImageSize.Width;
        rctImage.Height = oImageSize.Height;

        // Images sit 2 pixels right and 3 down in the row.
        rctImage.X += 2;
        rctImage.Y += 3;
	   

        // E.g. 20 items with top row 6 draws rows 6 to 19.
        int nBottom = nCount;
        if( nBottom > m_nTopIndex + MAX_VISIBLE )
        {
            nBottom = m_nTopIndex + MAX_VISIBLE ;
        }

        for( int i = m_nTopIndex ; i < nBottom ; ++ i )
        {            
            // Hightlight
            if (m_nHoverIndex == i)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(51,153,255)),  rct);
            }

            int nImageIndex = m_oList[i].ImageIndex;

            if (m_oImageList != null)
            {
                // An image index outside the list draws no image.
                if( nImageIndex < 0 || nImageIndex >= m_oImageList.Images.Count )
                {
                    nImageIndex = -1;
                }
            }
            else
            {
                nImageIndex = -1;
            }
            
                        
            if (m_bCheckBoxMode)
            {
                bool bEnabled = m_oList[i].Enabled;

                // A disabled form draws every box as disabled.
                if (!this.Enabled)
                {
                    bEnabled = false;
                }

                bool bChecked = m_oList[i].Checked;
                bool bHalfChecked = m_oList[i].HalfChecked;

                if (bEnabled)
                {
                    // Half-checked wins over checked; disabled boxes have no half-checked icon, so
                    // they show as checked.
                    if (bHalfChecked)
                    {
                        e.Graphics.DrawIcon(Resources.CheckBox3, rctImage);
                    }
                    else if (bChecked)
                    {
                        e.Graphics.DrawIcon(Resources.CheckBox1, rctImage);
                    }
                    else
                    {
                        e.Graphics.DrawIcon(Resources.CheckBox2, rctImage);
                    }
                }
                else
                {
                    if (bChecked)
                    {
                        e.Graphics.DrawIcon(Resources.CheckBox1Disabled, rctImage);
                    }
                    else
                    {
                        e.Graphics.DrawIcon(Resources.CheckBox2Disabled, rctImage);
                    }
                }
            }
            else if (nImageIndex > -1)
            {
                m_oImageList.Draw(e.Graphics, rctImage.X, rctImage.Y, nImageIndex);                
            }

            TextRenderer.DrawText(e.Graphics, m_oList[i].ToString(), m_oTextFont, rctText, this.ForeColor, oFlags);

            // All three rectangles move down one row together.
            rct.Y += m_nItemHeight;
            rctText.Y += m_nItemHeight;
            rctImage.Y += m_nItemHeight;
        }


        // -----------------------------------------------                
        e.Graphics.DrawLine(m_oPenBorder2, new Point(0, 0), new Point(this.ClientRectangle.Width - 2, 0));

        // -----------------------------------------------        
        e.Graphics.DrawLine(m_oPenBorder2, new Point(0, 0), new Point(0, this.ClientRectangle.Height - 2));

        // -----------------------------------------------        
        e.Graphics.DrawLine(m_oPenBorder1, new Point(this.ClientRectangle.Width - 2, 0), new Point(this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2));                

        // -----------------------------------------------        
        e.Graphics.DrawLine(m_oPenBorder1, new Point(0, this.ClientRectangle.Height - 2), new Point(this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2));

        // -----------------------------------------------        
        e.Graphics.DrawLine(m_oPenBorder3, new Point(this.ClientRectangle.Width - 1, 1), new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));

        // -----------------------------------------------        
        e.Graphics.DrawLine(m_oPenBorder3, new Point(1, this.ClientRectangle.Height - 1), new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));

        // -----------------------------------------------                
    }

    /// <summary>
    /// Empties the list but keeps it, so later AddItem calls reuse it.
    /// </summary>
    public void Clear()
    {
        if (m_oList != null)
        {
            m_oList.Clear();
        }

        m_nSelectedIndex = -1;
        m_nTopIndex = 0;
        m_nMaxHorizontalExtent = 0;

        UpdateCheckBoxShowAll();

        if (m_bLoaded)
        {            
            ComputeExtent(-1);
            ResizeInternal();

            this.Invalidate();
        }
    }

    /// <summary>
    /// Each add measures every item again through ComputeExtent(-1).
    /// </summary>
    public void AddItem(ComboItemV03 oItem)
    {
        if (m_oList == null)
        {
            m_oList = new List<ComboItemV03>();
        }
       
        m_oList.Add(oItem);

        UpdateCheckBoxShowAll();

        if (m_bLoaded)
        {
            ComputeExtent(-1);
            ResizeInternal();

            this.Invalidate();
        }
    }

    public int GetSelectedIndex()
    {
        return m_nSelectedIndex;
    }

    /// <summary>
    /// The current pick also becomes the highlight, so it shows when the list opens; the index is
    /// not range-checked.
    /// </summary>
    public void SetSelectedIndex(int nIndex)
    {
        m_nSelectedIndex = nIndex;
        m_nHoverIndex = nIndex;
    }

    /// <summary>
    /// Moves the highlight down one row and stops at the last; from -1 it goes to row 0.
    /// m_nTopIndex does not change.
    /// </summary>
    public void SendKeyDown()
    {
        if (m_oList == null || m_oList.Count <= 0)
        {
            return;
        }
        int nHoverIndex = m_nHoverIndex + 1;
        if (nHoverIndex < 0)
        {
            nHoverIndex = 0;
        }

        if (nHoverIndex >= m_oList.Count)
        {
            nHoverIndex = m_oList.Count - 1;
        }
        m_nHoverIndex = nHoverIndex;
        this.Invalidate();
    }

    /// <summary>
    /// From -1 or 0 the highlight goes to row 0.
    /// </summary>
    public void SendKeyUp()
    {
        if (m_oList == null || m_oList.Count <= 0)
        {
            return;
        }
        int nHoverIndex = m_nHoverIndex - 1;
        if (nHoverIndex < 0)
        {
            nHoverIndex = 0;
        }

        if (nHoverIndex >= m_oList.Count)
        {
            nHoverIndex = m_oList.Count - 1;
        }
        m_nHoverIndex = nHoverIndex;

        this.Invalidate();
    }

    /// <summary>
    /// Unlike Escape in the KeyDown handler, this also clears the selection.
    /// </summary>
    public void SendKeyEsc()
    {
        m_nSelectedIndex = -1;
        this.Hide();    
    }

    /// <summary>
    /// In check box mode Enter toggles the highlighted row and the list stays open.
    /// </summary>
    public void SendKeyEnter()
    {
        if (m_bCheckBoxMode)
        {
            PerformCheckBoxClick(m_nHoverIndex);
            return;
        }
        m_nSelectedIndex = m_nHoverIndex;
        this.Hide();    
    }


    /// <summary>
    /// Space does nothing outside check box mode.
    /// </summary>
    public void SendKeySpace()
    {
        if( m_bCheckBoxMode )
        {
            PerformCheckBoxClick(m_nHoverIndex);
        }
    }

    private void VScroll1_Scroll(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
       // The new value is the top row, since Maximum was set to the count less MAX_VISIBLE.
       int nValue = (int)e.nParam1;
        m_nTopIndex = nValue;
        this.Invalidate();
    }

    private void HScroll1_Scroll(object sender, VstPublicDelegates.SimpleEventArgs e)
    {
        // The value is a pixel offset, since Maximum was set to the hidden pixel width.
        int nValue = (int)e.nParam1;            
        m_nLeftPos = nValue;
        this.Invalidate();
    }

    /// <summary>
    /// A negative index resets the extent and measures all items; a valid index only widens it,
    /// never narrows it.
    /// </summary>
    private void ComputeExtent(int nIndex)
    {
        if (m_oList == null)
        {
            return;
        }

        if (nIndex < 0)
        {
            m_nMaxHorizontalExtent = 0;

            int nCount = m_oList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                ComputeExtent(i);
            }

            return;
        }


        Graphics oGraphics = this.CreateGraphics();
        int nWidth = (int)oGraphics.MeasureString(m_oList[nIndex].ToString(), m_oTextFont).Width;

        // Check box room and image room are added independently of each other.
        if (m_bCheckBoxMode)
        {
            nWidth += Resources.CheckBox1.Size.Width + 4;            
        }

        if (m_oImageList != null)
        {
            ComboItemV03 oItem = m_oList[nIndex];
            int nImageIndex = oItem.ImageIndex;
            if (nImageIndex >= 0 && nImageIndex < m_oImageList.Images.Count)
            {
                nWidth += m_oImageList.ImageSize.Width + 4;
            }            
        }

        if (nWidth > m_nMaxHorizontalExtent)
        {
            m_nMaxHorizontalExtent = nWidth;
        }
    }


    #region Public properties


    /// <summary>
    /// Before Load the ResizeInternal call returns at once.
    /// </summary>
    public bool AutoAdjustDropWidth
    {
        get
        {
            return m_bAutoAdjustDropWidth;
        }
        set
        {
            m_bAutoAdjustDropWidth = value;
            ResizeInternal();
        }
    }


    public bool CheckBoxMode
    {
        get
        {
            return m_bCheckBoxMode;
        }
        // The extent is not measured again here; that happens on the next Load, AddItem or Clear.
        set
        {
            m_bCheckBoxMode = value;

            UpdateCheckBoxShowAll();

            if (m_bLoaded)
            {
                this.Invalidate();
            }
        }
    }

    public bool CheckBoxShowAll
    {
        get
        {
            return m_bCheckBoxShowAll;
        }
        set
        {
            m_bCheckBoxShowAll = value;

            UpdateCheckBoxShowAll();

            if (m_bLoaded)
            {
                this.Invalidate();
            }

        }
    }

    /// <summary>
    /// Row 0 is checked when every row below it is, cleared when none are, and checked plus
    /// half-checked for a mix; e.g. rows 1 to 3 with only row 1 checked makes it half-checked.
    /// Needs at least two rows.
    /// </summary>
    private void UpdateCheckBoxShowAll()
    {
        if (!m_bCheckBoxMode)
        {
            return;
        }

        if (!m_bCheckBoxShowAll)
        {
            return;
        }

        if (m_oList == null)
        {
            return;
        }

        bool bNoneChecked = true;
        bool bAllChecked = true;

        int nCount = m_oList.Count;

        if (nCount < 2)
        {
            return;
        }

        for (int i = 1; i < nCount ; i++)
        {
            if (m_oList[i].Checked)
            {
                bNoneChecked = false;
            }
            else
            {
                bAllChecked = false;
            }
        }
    
        if (bAllChecked)
        {
            m_oList[0].Checked = true;
            m_oList[0].HalfChecked = false;

            return;
        }
        
        if (bNoneChecked)
        {
            m_oList[0].Checked = false;
            m_oList[0].HalfChecked = false;
            
            return;
        }

        m_oList[0].Checked = true;
        m_oList[0].HalfChecked = true;
    }

    


    public ImageList ImageList
    {
        get
        {
            return m_oImageList;
        }
        // Only repaints; widths take the images into account on the next ComputeExtent.
        set
        {
            m_oImageList = value;

            if (m_bLoaded)
            {
                this.Invalidate();
            }
        }
    }

    public Font TextFont
    {
        get
        {
            return m_oTextFont;
        }
        // Row height and widths were measured in Load and ComputeExtent; this setter only
        // repaints.
        set
        {
            m_oTextFont = value;

            if (m_bLoaded)
            {
                this.Invalidate();
            }
        }
    }        

    #endregion
}
}
