using VstGridLineV01 = GalraRo.DorrezoGridLineV01;
namespace GalraRo {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;

    /**
     * Alternate Vista style grid display.
     * 
     * AddHeaderCell and AddCell have a width parameter.  This width is the fixed initial column width.
     * The final cell always uses up all remaining row width.
     * 
     * Implements an AddHeaderCell, which defines the columns for the grid.  These columns can then
     * be set and have functionality defined for each line by AddCell where nLine is the zero(0) based
     * index of the line to add the desired cell to.  Each line by default has the same columns as the
     * header, but cells can be embedded inside cells, making the additional columns span the 
     * distance occupied by the parent cell.
     */
    public partial class VstGridV01 : UserControl {

        public VstGridV01() {
            InitializeComponent();
            // Added after the designer's controls, so the panel sits behind the scrollbar and the
            // measuring textbox in the z-order.
            this.panel1 = new VstGridV01.NoFlickerPanel();
            this.panel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64); ;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 166);
            this.panel1.TabIndex = 0;
            this.Controls.Add(this.panel1);
            m_oHeaderLine.HotTrack = false;
            // The measuring textbox must use the grid font, since line heights are read from its
            // height.
            TextBoxMeasure.TextBoxFont = m_oFont;
        } // VstGridV01

        VstPublicDelegates.GridEventHandler m_oCellChangedHandler;

        /// <summary>
        /// This event is raised whenever the contents of the grid change,
        /// or when the user clicks on a cell in the grid.
        /// </summary>
        public event VstPublicDelegates.GridEventHandler CellChanged {
            add {
                m_oCellChangedHandler += value;
            }
            remove {
                m_oCellChangedHandler -= value;
            }
        } // CellChanged

        protected virtual void OnCellChanged(VstPublicDelegates.GridEventArgs e) {
            if(m_oCellChangedHandler != null) {
                m_oCellChangedHandler(this, e);
            }
        } // OnCellChanged

        private VstPublicDelegates.SimpleEventHandler m_oLineSelectedHandler;

        /// <summary>
        /// This event is raised when the user clicks the mouse with the grid in hot track mode.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler LineSelected {
            add {
                m_oLineSelectedHandler += value;
            }
            remove {
                m_oLineSelectedHandler -= value;
            }
        } // LineSelected

        protected virtual void OnLineSelected(VstPublicDelegates.SimpleEventArgs e) {
            if(m_oLineSelectedHandler != null) {
                m_oLineSelectedHandler(this, e);
            }
        } // OnLineSelected

        private SizeF m_oScalingFactor  = new SizeF(1.0f, 1.0f);

        private VstGridLineV01 m_oHeaderLine    = new VstGridLineV01();
        private int m_nRowSpacing               = 1;
        private int m_nColSpacing               = 1;
        private List<VstGridLineV01> m_oList    = new List<VstGridLineV01>();
        private int m_nSelectedLine             = -1;
        private bool m_bHotTrack                = true;

        private bool m_bScalingFactorReceived;
        private bool m_bHeaderVisible;
        private Font m_oFont                        = new Font("Tahoma", 10.0F);
        private Color m_oGridBackColor              = Color.FromArgb(64, 64, 64);
        private Color m_oLineBackColor              = Color.FromArgb(99, 99, 99);
        private Color m_oHeaderBackColor            = Color.FromArgb(192, 192, 192);
        private Color m_oHeaderForeColor            = Color.Black;
        private bool m_bLineClickSelectable         = false;
        private bool m_bHighlightBackground         = false;
        private bool m_bAutoHideScrollbar           = false;
        private bool m_bAutoAdjustLastColWidth      = true;
        private bool m_bAutoAdjustLineHeight        = true;
        private int m_nBorderSize                   = 1;

        private bool m_bLoaded;

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            // Only the first scale factor is kept. Sizes passed to AddLine, AddCell, AddHeaderCell
            // and ShowHeaderLine are all scaled by that first factor, even if the control is
            // scaled again later.
            if(!m_bScalingFactorReceived) {
                m_bScalingFactorReceived = true;
                m_oScalingFactor = factor;
            }

            base.ScaleControl(factor, specified);
        }

        private void VstGridV01_Load(object sender, EventArgs e) {
            // Set first so that the colour setters below push their values to any lines added
            // before load.
            m_bLoaded = true;
            GridBackColor = m_oGridBackColor;
            LineBackColor = m_oLineBackColor;
            m_oHeaderLine.Location = new Point(0, 0);
            m_oHeaderLine.Height = 23;
            m_oHeaderLine.GridBackColor = m_oGridBackColor;
            m_oHeaderLine.LineBackColor = m_oHeaderBackColor;
            m_oHeaderLine.ForeColor = m_oHeaderForeColor;
            m_oHeaderLine.SetColSpacing(m_nColSpacing);
            m_oHeaderLine.LineFont = m_oFont;
            m_oHeaderLine.Visible = m_bHeaderVisible;
            // The header goes on the control itself, not on panel1, so it stays fixed while lines
            // scroll.
            this.Controls.Add(m_oHeaderLine);
            m_oHeaderLine.TabStop = false;
            // Design mode shows one sample header cell and one line so the control is visible on
            // the designer surface.
            if(this.DesignMode) {
                ShowHeaderLine(true, 23);
                AddHeaderCell(this.Width, 0, "Header");
                AddLine(23);
                AddCell(0, 0, this.Width, 0, false);
                SetText(0, 0, "Value");
            }

            // ResizeScrollbar sets ViewPortMax and LargeChange itself from the line count and page
            // size.
            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;

            ResizeInternal();
        } // VstGridV01_Load

        private int DpiScaleW(int n) {
            float nn = n;
            nn = nn * m_oScalingFactor.Width;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even value.
            // Example: 23 at factor 1.25 gives 29, and 23 at factor 1.5 gives 34.5, which becomes
            // 34.
            return Convert.ToInt32(nn);
        } // DpiScaleW

        private int DpiScaleH(int n) {
            float nn = n;
            nn = nn * m_oScalingFactor.Height;
            return Convert.ToInt32(nn);
        } // DpiScaleH

        /// <summary>
        /// Every per-line accessor below returns early, or returns a default (empty string, false,
        /// Unchecked, 0, null or -1), when this fails. nCell is passed through unchecked.
        /// </summary>
        private bool bValidLine(int nLine) {
            int nCount = m_oList.Count();
            if(nLine < 0 || nLine >= nCount) {
                return false;
            } else {
                return true;
            }
        } // bValidLine

        /// <summary>
        /// Negative values are ignored, and an unchanged value skips the re-layout. Row spacing is
        /// DPI-scaled where it is used; column spacing is passed through unscaled.
        /// </summary>
        public void SetRowSpacing(int nPixels) {
            if(nPixels < 0) {
                return;
            } else if(nPixels != m_nRowSpacing) {
                m_nRowSpacing = nPixels;
                ResizeInternal();
            }
        } // SetRowSpacing

        public int GetRowSpacing() {
            return m_nRowSpacing;
        }

        public void SetColSpacing(int nPixels) {
            if(nPixels < 0) {
                return;
            } else if(nPixels != m_nColSpacing) {
                m_nColSpacing = nPixels;
                ResizeInternal();
            }
        } // SetColSpacing

        public int GetColSpacing() {
            return m_nColSpacing;
        } // GetColSpacing

        /// <summary>
        /// Unhooks the lines from the panel and clears the selection. No re-layout happens here, so
        /// the scrollbar range stays as it was until the next ResizeInternal.
        /// </summary>
        public void Clear() {
            foreach(VstGridLineV01 line in m_oList) {
                panel1.Controls.Remove(line);
                line.Dispose();
            }
            m_oList.Clear();
            m_nSelectedLine = -1;
        } // Clear

        /// <summary>
        /// Line height is whatever the measuring textbox reports for the grid font.
        /// </summary>
        public int GetMatchingFontLineHeight() {
            TextBoxMeasure.TextBoxFont = m_oFont;
            return TextBoxMeasure.Height;
        }

        /// <summary>
        /// Show a header line for the grid columns
        /// </summary>
        /// <param name="bShow">true to show header or false to hide header</param>
        /// <param name="nHeight">height in pixels</param>
        public void ShowHeaderLine(Boolean bShow, int nHeight) {
            m_bHeaderVisible = bShow;
            m_oHeaderLine.Visible = bShow;
            // With AutoAdjustLineHeight on (the default), ResizeInternal replaces this height with
            // the measured font height, so nHeight only takes effect when that option is off.
            m_oHeaderLine.Height = DpiScaleH(nHeight);
            m_oHeaderLine.TabStop = false;
            ResizeInternal();
        } // ShowHeaderLine

        public void AddHeaderCell(int nWidth, int nAlignment, String sText) {
            nWidth = DpiScaleW(nWidth);
            m_oHeaderLine.AddCell(0, nWidth, nAlignment, false);
            int nCount = m_oHeaderLine.GetCellCount();
            m_oHeaderLine.SetText(nCount - 1, sText);
        } // AddHeaderCell

        public void SetHeaderText(int nCell, String sText) {
            m_oHeaderLine.SetText(nCell, sText);
        }

        public void SetHeaderWidth(int nCell, int nWidth) {
            // Width is used as given here, without the DPI scaling that AddHeaderCell applies.
            m_oHeaderLine.SetWidth(nCell, nWidth);
        }

        public void ClearHeaderLine() {
            m_oHeaderLine.Clear();
        }

        public void AddLine(int nHeight) {
            AddLine(nHeight, true);
        }

        public void AddLine(int nHeight, Boolean bVisible) {
            int nIndex = m_oList.Count() - 1;
            nHeight = DpiScaleH(nHeight);
            VstGridLineV01 line = new VstGridLineV01();
            // Kept hidden while it is configured and positioned, then shown or left hidden at the
            // end.
            line.Visible = false;
            panel1.Controls.Add(line);
            // nIndex is the index of the current last line, so the tag becomes the new line's own
            // index. cellChanged and lineClick report this tag as the line number.
            line.Tag = nIndex + 1;
            line.LineFont = m_oFont;
            line.GridBackColor = m_oGridBackColor;
            line.LineBackColor = m_oLineBackColor;
            line.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
            line.HotTrack = m_bHotTrack;
            line.Size = new Size(this.Width, nHeight);
            if(nIndex < 0) {
                line.Location = new Point(0, 0);
            }
            else {
                // Provisional position below the previous line; ResizeInternal recomputes every
                // Top, Height and Width right after.
                int nTop = m_oList[nIndex].Top + m_oList[nIndex].Height + DpiScaleH(m_nRowSpacing);
                line.Location = new Point(0, nTop);
            }
            line.CellChanged += new VstPublicDelegates.GridEventHandler(cellChanged);
            line.Click += new System.EventHandler(lineClick);
            m_oList.Add(line);
            line.Visible = bVisible;
            ResizeInternal();
        } // AddLine

        public void ShowLine(int nLine, Boolean bShow) {
            ShowLine(nLine, bShow, false);
        }

        /// <summary>
        /// Pass bPreventRefresh true when showing or hiding many lines, then trigger one re-layout
        /// at the end.
        /// </summary>
        public void ShowLine(int nLine, Boolean bShow, bool bPreventRefresh) {
            if(!bValidLine(nLine)) {
                return;
            }
            VstGridLineV01 line = m_oList[nLine];
            line.Visible = bShow;
            if(!bPreventRefresh) {
                ResizeInternal();
            }
        } // ShowLine

        public int GetVisibleListCount() {
            int nSize = m_oList.Count;
            if(nSize <= 0) {
                return nSize;
            }
            // Records the index of the last visible line, not the number of visible lines.
            // Example: visibility true, false, true, false gives 3. Hidden lines before the last
            // visible one are counted.
            int nIndex = -1;
            for(int i = 0; i < nSize; i++) {
                if(m_oList[i].Visible) {
                    nIndex = i;
                }
            }
            return nIndex + 1;
        } // GetVisibleListCount

        /// <summary>
        /// Deletes the line located at the requested index.
        /// </summary>
        /// <param name="nLine">line number after deletion</param>
        /// <param name="bAutoChangeSelection">true to auto change selection when removing selected line.
        /// If true, normal deselect will occur.</param>
        public void DeleteLine(int nLine, bool bAutoChangeSelection) {
            if(!bValidLine(nLine)) {
                return;
            }
            int nIndex = -1;

            if(m_nSelectedLine != -1) {
                if(nLine == m_nSelectedLine) { // we were deleting the selected line
                    if(bAutoChangeSelection) {
                        nIndex = m_nSelectedLine - 1;
                        if(nIndex < 0) {
                            nIndex = 0;
                        }
                    }
                    else {
                        nIndex = -1;
                    }    
                }
                else if(nLine < m_nSelectedLine) {
                    nIndex = m_nSelectedLine - 1;
                }
                else { // nLine > m_nSelectedLine
                    nIndex = m_nSelectedLine;
                }
            }

            VstGridLineV01 lineOut = m_oList[nLine];
            panel1.Controls.Remove(lineOut);
            lineOut.Dispose();
            m_oList.RemoveAt(nLine);
            SelectLine(nIndex);

            // Tags must be renumbered after the removal so that later events report the shifted
            // indices.
            Renumber();
            ResizeInternal();
        } // DeleteLine

        /// <summary>
        /// Swap positions of two lines on the list.  The position of the selected line is simply
        /// advanced to keep track of the selected line.
        /// </summary>
        /// <param name="nLine1"></param>
        /// <param name="nLine2"></param>
        public void SwapLines(int nLine1, int nLine2) {
            if(!bValidLine(nLine1)) {
                return;
            }
            if(!bValidLine(nLine2)) {
                return;
            }

            bool bChangeSelection   = false;
            int nCurIndex           = m_nSelectedLine;
            int nSelIndex           = -1;

            // Clears the highlight while m_nSelectedLine still names the slot of the highlighted
            // line. A selection on any line other than the two being swapped stays cleared
            // afterwards.
            SelectLine(-1);

            if(nCurIndex == nLine1) {
                bChangeSelection    = true;
                nSelIndex           = nLine2;
            } else if(nCurIndex == nLine2) {
                bChangeSelection    = true;
                nSelIndex           = nLine1;
            }

            VstGridLineV01 line1 = m_oList[nLine1];
            VstGridLineV01 line2 = m_oList[nLine2];
            m_oList[nLine1] = line2;
            m_oList[nLine2] = line1;

            if(bChangeSelection) {
                SelectLine(nSelIndex);
            }

           // Line controls keep their tags when moved in the list; renumbering makes events report
           // the new positions.
           Renumber();
           ResizeInternal();
        } // SwapLines

        /// <summary>
        /// Renumbers all lines after changing the line positions.  The purpose is to renumber the
        /// line tags so that if any event handlers occur, the proper info is sent to the recipient.
        /// </summary>
        private void Renumber() {
            // Tags hold each line's list index and are the only way the event handlers learn which
            // line raised an event.
            int nIndex = 0;
            foreach(VstGridLineV01 line in m_oList) {
                line.Tag = nIndex++;
            }
        } // Renumber

        public int GetLineCount() {
            return m_oList.Count;
        } // GetLineCount

        private void VstGridV01_Resize(object sender, EventArgs e) {
            ResizeInternal();
        }

        private void ResizeInternal() {
            // Shared height for all lines and the header, taken from the measuring textbox.
            int nLineHeight = GetMatchingFontLineHeight();

            //* update all of the lines to scale with the font * //
            foreach(VstGridLineV01 line in m_oList) {
                line.SetMatchingFontLineHeight(nLineHeight);
                if(m_bAutoAdjustLineHeight) {
                    line.Height = nLineHeight;
                }
            }

            if(m_bAutoAdjustLineHeight) {
                m_oHeaderLine.SetMatchingFontLineHeight(nLineHeight);
                m_oHeaderLine.Height = nLineHeight;
            }

            //* put the measuring textbox out of the way * //
            TextBoxMeasure.Left = this.Width + 10;

            //* resize the grid * //
            int nVisibleListCount = GetVisibleListCount();
            int nVListRowHeight = 0;

            if(nVisibleListCount > 0) {
                nVListRowHeight = m_oList[0].Height;
            }

            //* first resize the panel displaying the list * //
            int nTop = 0;
            nTop += m_nBorderSize;
            if(m_bHeaderVisible) {
                nTop += m_oHeaderLine.Height + DpiScaleH(m_nRowSpacing);
            }
            // Set here only so the panel height below can be derived; it is set again further down
            // once the header has been laid out.
            panel1.Top = nTop;
            // Example: Height 259, border 1, visible header 22, row spacing 1 gives nTop 24 and a
            // panel height of 259 - 24 - 2 = 233. Clamped to 1 so the panel never gets a zero or
            // negative height.
            int nHeight = this.Height - nTop - m_nBorderSize * 2;
            if(nHeight < 1) {
                nHeight = 1;
            }
            // Must be set before ResizeScrollbar, which divides panel1.Height by the row pitch to
            // get the page size.
            panel1.Height = nHeight;

            //* resize the scrollbar * //
            bool bShowScrollbar = ResizeScrollbar(nVListRowHeight, nVisibleListCount);

            // base width of each row on 1st row if row height != 0 else 
            // base on number of rows in list / count of visibles.
            int nWidth = this.Width;
            nWidth -= m_nBorderSize * 2;
            if(bShowScrollbar) {
                nWidth -= VScroll1.Width;
                if(m_nBorderSize > 0) {
                    // The scrollbar is moved 1 px onto the right border, so the panel is widened
                    // by 1 px to meet it. Example: Width 489, border 1, scrollbar 19 gives 489 - 2
                    // - 19 + 1 = 469, so the panel ends at x = 470, where the scrollbar starts.
                    nWidth += 1;
                }
                if(nWidth < 1) {
                    nWidth = 1;
                }
            }

            nTop = 0;
            nTop += m_nBorderSize;
            if(m_bHeaderVisible) {
                m_oHeaderLine.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
                m_oHeaderLine.Left = m_nBorderSize;
                m_oHeaderLine.Top = nTop;
                m_oHeaderLine.Width = nWidth;
                m_oHeaderLine.SetColSpacing(m_nColSpacing);
                nTop += m_oHeaderLine.Height + DpiScaleH(m_nRowSpacing);
            }
            panel1.Top = nTop;
            panel1.Left = m_nBorderSize;
            panel1.Width = nWidth;

            nTop = 0;
            nTop -= VScroll1.Value * (nVListRowHeight + DpiScaleH(m_nRowSpacing));
            foreach(VstGridLineV01 line in m_oList) {
                line.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;
                line.Top = nTop;
                line.Width = nWidth;
                line.SetColSpacing(m_nColSpacing);
                // Hidden lines still advance nTop, so they keep their slot as an empty gap.
                nTop += line.Height + DpiScaleH(m_nRowSpacing);
            }

            this.Invalidate();
        } // ResizeInternal

        private bool ResizeScrollbar(int nListRowHeight, int nListCount) {
            //* resize scrollbar * //
            int nLeft = this.Width - VScroll1.Width - m_nBorderSize;

            int nTop = m_nBorderSize;
            int nHeight = this.Height - m_nBorderSize * 2;
            // With a border, the scrollbar covers the top, right and bottom border rows by 1 px
            // each.
            if(m_nBorderSize > 0) {
                nLeft += 1;
                nTop -= 1;
                nHeight += 2;
            }

            VScroll1.Left = nLeft;
            VScroll1.Top = nTop;
            VScroll1.Height = nHeight;

            // set the scrollbar's maximum properties
            int nPageSize = nListCount;
            if(nListRowHeight > 0) {
                // Page size is the number of whole rows that fit. Example: panel 233, row 22,
                // spacing 1 gives 233 / 23 = 10 rows, so 25 lines give Maximum 15. With no visible
                // lines the row height is 0 and the page size falls back to the line count.
                nPageSize = panel1.Height / (nListRowHeight + DpiScaleH(m_nRowSpacing));
            }
            int nMax = nListCount - nPageSize;
            if(nMax < 0) {
                nMax = 0;
            }

            VScroll1.Maximum = nMax;
            VScroll1.ViewPortMax = nPageSize;
            VScroll1.LargeChange = nPageSize - 1;

            // reset the scrollbar's current position
            if(nMax == 0 && VScroll1.Value > 0) {
                // Value is pulled back only when everything fits; otherwise it is left as it was.
                VScroll1.Value = 0;
            }

            // enable or disable the scrollbar
            VScroll1.Enabled = nMax > 0;

            // set scroll bar visible or not
            bool bShow = nMax > 0 && nListCount > 1;
            // With AutoHideScrollbar off the scrollbar always shows, and the line width is always
            // reduced by its width, even when it is disabled.
            if(!m_bAutoHideScrollbar) {
                bShow = true;
            }
            VScroll1.Visible = bShow;
            return bShow;
        } // ResizeScrollbar

        /// <summary>
        /// Scrolls vertically if necessary so that the requested line is within the
        /// displayable area of the grid.
        /// </summary>
        /// <param name="nLine"></param>
        private void ScrollToLine(int nLine) {
            int nVisibleListCount = GetVisibleListCount();

            // Check to make sure that, in the event a line is added to the end
            // of the list, the requested line number is not larger than the list size.
            // This prevents a crash from occurring when the new line number is one 
            // greater than the current list size.
            if(nLine >= nVisibleListCount) { 
                // GetVisibleListCount is the index past the last visible line, so this clamps to
                // that last visible line.
                nLine = nVisibleListCount - 1;
            }

            if(nLine < 0) {
                return;
            }

            int nListCount = nVisibleListCount; // we won't count off the screen rows

            // Recovers the page size from the range set in ResizeScrollbar (count minus Maximum).
            // When Maximum was clamped to 0, this equals the count, so every line counts as in
            // view.
            int nPageSize = nListCount - VScroll1.Maximum;
            int nLowerViewLimit = VScroll1.Value;
            int nUpperViewLimit = nLowerViewLimit + nPageSize - 1;

            if(nLine < nLowerViewLimit) {
                VScroll1.Value = nLine;
            }
            else if(nLine > nUpperViewLimit) {
                int nLoc = nLine - nPageSize + 1;
                if(nLoc < 0) {
                    nLoc = 0;
                }
                VScroll1.Value = nLoc;
            }

            ResizeInternal();
        } // ScrollToLine

        protected override void OnPaintBackground(PaintEventArgs e) {
            e.Graphics.FillRectangle(new SolidBrush(m_oGridBackColor), this.ClientRectangle);

            if(m_nBorderSize > 0) {
                // The border colour is fixed and does not follow GridBackColor.
                SolidBrush brush = new SolidBrush(Color.FromArgb(32, 32, 32));

                //* top edge border
                e.Graphics.FillRectangle(brush,
                    new Rectangle(0, 0, this.Width, m_nBorderSize));

                //* left edge border
                e.Graphics.FillRectangle(brush,
                    new Rectangle(0, 0, m_nBorderSize, this.Height));

                //* right edge border
                e.Graphics.FillRectangle(brush,
                    new Rectangle(this.Width - m_nBorderSize, 0, m_nBorderSize, this.Height));

                //* bottom edge border
                e.Graphics.FillRectangle(brush,
                    new Rectangle(0, this.Height - m_nBorderSize, this.Width, m_nBorderSize));
            }
        } // OnPaintBackground

        /// <summary>
        /// Always reports None; the border is drawn in OnPaintBackground from BorderSize instead.
        /// </summary>
        public BorderStyle BorderStyle {
            get {
                return BorderStyle.None;
            }
        }

        private void cellChanged(object sender, VstPublicDelegates.GridEventArgs e) {
            int nLine = Convert.ToInt32(((VstGridLineV01)sender).Tag);
            // Re-raised with the line index taken from the sender's tag; the cell number and type
            // are passed through.
            VstPublicDelegates.GridEventArgs ee = new VstPublicDelegates.GridEventArgs(0, 0, nLine, e.nCellNo, e.nCellType);
            OnCellChanged(ee);
        } // cellChanged

        private void lineClick(object sender, EventArgs e) {
            // Only EnableLineClickSelection controls whether a click selects the line and raises
            // LineSelected; HotTrack plays no part here.
            if(m_bLineClickSelectable) {
                int nLine = Convert.ToInt32(((VstGridLineV01)sender).Tag);
                SelectLine(nLine);

                VstPublicDelegates.SimpleEventArgs ee = new VstPublicDelegates.SimpleEventArgs(nLine,0);
                OnLineSelected(ee);
            }
        } // lineClick

        public void AddCell(int nLine, int nCellType, int nWidth, int nAlignment, bool bDoubleClickEditable) {
            // Scaled before the line index is checked; an invalid line drops the cell.
            nWidth = DpiScaleW(nWidth);
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].AddCell(nCellType, nWidth, nAlignment, bDoubleClickEditable);
        }

        public int GetCellCount(int nLine) {
            if(!bValidLine(nLine)) {
                return 0;
            }
            return m_oList[nLine].GetCellCount();
        } // GetCellCount

        public void SetText(int nLine, int nCell, String sText) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetText(nCell, sText);
        } // SetText

        public String GetText(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return "";
            }
            return m_oList[nLine].GetText(nCell);
        } // GetText

        public void SetCheck(int nLine, int nCell, Boolean bChecked) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetCheck(nCell, bChecked);
        }

        public Boolean GetCheck(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return false;
            }
            return m_oList[nLine].GetCheck(nCell);
        } // GetCheck

        public void SetCheckState(int nLine, int nCell, CheckState nState) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetCheckState(nCell, nState);
        }

        public CheckState GetCheckState(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return CheckState.Unchecked;
            }
            return m_oList[nLine].GetCheckState(nCell);
        } // GetCheckState

        public void SetChecks(int nLine, int nCell, ulong nChecks) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetChecks(nCell, nChecks);
        }

        public ulong GetChecks(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return 0;
            }
            return m_oList[nLine].GetChecks(nCell);
        } // GetChecks

        public void SetEnableds(int nLine, int nCell, ulong nEnableds) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetEnableds(nCell, nEnableds);
        } // SetEnableds

        public ulong GetEnableds(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return 0;
            }
            return m_oList[nLine].GetEnableds(nCell);
        } // GetEnableds

        public void SetLabelMode(int nLine, int nCell, bool bLabelMode) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetLabelMode(nCell, bLabelMode);
        }

        public void SetNoneString(int nLine, int nCell, String sNoneString) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetNoneString(nCell, sNoneString);
        } // SetNoneString

        /// <summary>
        /// Sets the readonly state of a cell. Note that the cell will be painted gray to signify
        /// read only state.
        /// </summary>
        /// <param name="nLine"></param>
        /// <param name="nCell"></param>
        /// <param name="bReadOnly"></param>
        public void SetReadOnly(int nLine, int nCell, bool bReadOnly) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetReadOnly(nCell, bReadOnly);
        } // SetReadOnly

        /// <summary>
        /// Enables/disables a cell.  When a cell is disabled, it is painted gray.
        /// </summary>
        /// <param name="nLine"></param>
        /// <param name="nCell"></param>
        /// <param name="bEnable"></param>
        public void EnableCell(int nLine, int nCell, bool bEnable) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].EnableCell(nCell, bEnable);
        } // Enable

        public void SetImage(int nLine, int nCell, Image oImage) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetImage(nCell, oImage);
        } // SetImage

        public Image GetImage(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return null;
            }
            return m_oList[nLine].GetImage(nCell);
        } // GetImage

        public void SetImageHighlighted(int nLine, int nCell, Image oImage) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetImageHighlighted(nCell, oImage);
        } // SetImageHighlighted

        public Image GetImageHighlighted(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return null;
            }
            return m_oList[nLine].GetImageHighlighted(nCell);
        } // GetImageHighlighted

        public void SetWidth(int nLine, int nCell, int nWidth) {
            if(!bValidLine(nLine)) {
                return;
            }
            // Width is passed through unscaled, unlike AddCell.
            m_oList[nLine].SetWidth(nCell, nWidth);
        } // SetWidth

        public void ListClear(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].ListClear(nCell);
        } // ListClear

        public void ListAdd(int nLine, int nCell, String sText) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].ListAdd(nCell, sText);
        } // ListAdd

        public void SetSelectedIndex(int nLine, int nCell, int nIndex) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].SetSelectedIndex(nCell, nIndex);
        } // SetSelectedIndex

        public int GetSelectedIndex(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return -1;
            }
            return m_oList[nLine].GetSelectedIndex(nCell);
        } // GetSelectedIndex

        /// <summary>
        /// Enables the editing of a cell.  Editing a cell through try-enter is prevented if
        /// the cell is in read-only mode.  To edit, use 
        /// <seealso cref="SetReadOnly(int, int, bool)"/> to make the
        /// cell editable.
        /// </summary>
        /// <param name="nLine"></param>
        /// <param name="nCell"></param>
        public void EnterEditable(int nLine, int nCell) {
            if(!bValidLine(nLine)) {
                return;
            }
            m_oList[nLine].EnterEditable(nCell);
        } // EnterEditable

        public void EnableLineClickSelection(bool bEnable) {
            m_bLineClickSelectable = bEnable;
        }

        /// <summary>
        /// Selects a new line as being the selected line and adjusts the scrollbar position
        /// so that the line is visible.
        /// </summary>
        /// <param name="nLine"></param>
        public void SelectLine(int nLine) {
            // unselect if already selected
            if(bValidLine(m_nSelectedLine)) {
                // Only the line that was selected is unhighlighted; the new line is highlighted
                // with the current HighlightBackground value.
                m_oList[m_nSelectedLine].Highlight(false, false);
            }

            // check to make sure it is selectable
            if(!bValidLine(nLine)) {
                // Any out-of-range index, including -1, clears the selection without scrolling.
                m_nSelectedLine = -1;
                return;
            }

            // ScrollToLine also runs ResizeInternal, so callers get a full re-layout.
            m_nSelectedLine = nLine;
            m_oList[nLine].Highlight(true, m_bHighlightBackground);

            // This left here because it no longer has to be called in 
            // any other function after this function.  
            ScrollToLine(nLine);

        } // SelectLine

        public int GetSelectedLine() {
            return m_nSelectedLine;
        }

        public bool HighlightBackground {
            get {
                return m_bHighlightBackground;
            }
            // Takes effect on the next SelectLine; the currently selected line keeps its old
            // highlight style.
            set {
                m_bHighlightBackground = value;
            }
        } // HighlightBackground

        //----- override font -------------------------
        public Font GridFont {
            get {
                return m_oFont;
            }
            // Line heights follow the new font only at the next ResizeInternal, which this setter
            // does not call.
            set {
                m_oFont                         = value;
                TextBoxMeasure.TextBoxFont      = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    foreach(VstGridLineV01 line in m_oList) {
                        line.LineFont           = m_oFont;
                    }
                }
            }
        } // GridFont

        //----- override back color -------------------------
        public Color GridBackColor {
            get {
                return m_oGridBackColor;
            }
            set {
                m_oGridBackColor                = value;
                // The panel colour is applied at once. Lines get the colour only after load;
                // before that, AddLine copies it and Load reapplies it.
                panel1.BackColor                = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    foreach(VstGridLineV01 line in m_oList) {
                        line.GridBackColor      = m_oGridBackColor;
                    }
                }
            }
        } // GridBackColor

        //----- override back color -------------------------
        public Color LineBackColor {
            get {
                return m_oLineBackColor;
            }
            set {
                m_oLineBackColor                = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    foreach(VstGridLineV01 line in m_oList) {
                        line.LineBackColor      = m_oLineBackColor;
                    }
                }
            }
        } // LineBackColor

        public Color HeaderBackColor {
            get {
                return m_oHeaderBackColor;
            }
            set {
                m_oHeaderBackColor              = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    m_oHeaderLine.LineBackColor = m_oHeaderBackColor;
                }
            }
        }

        public Color HeaderForeColor {
            get {
                return m_oHeaderForeColor;
            }
            set {
                m_oHeaderForeColor              = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    m_oHeaderLine.ForeColor     = m_oHeaderForeColor;
                }
            }
        }

        /// <summary>
        /// Sets/Gets the AutoHideScrollbar property. If true, the scrollbar is hidden when it is not needed.
        /// </summary>
        public bool AutoHideScrollbar {
            get {
                return m_bAutoHideScrollbar;
            }
            set {
                m_bAutoHideScrollbar = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        } // AutoHideScrollbar

        // if set to true, last col's width is automatically adjusted to fit the width of the grid.
        // otherwise all of the columns widths are left at their initial widths and the last column
        // is simply a filler.
        public bool AutoAdjustLastColWidth {
            get {
                return m_bAutoAdjustLastColWidth;
            }
            set {
                m_bAutoAdjustLastColWidth = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        } // AutoAdjustLastColWidth

        public bool AutoAdjustLineHeight {
            get {
                return m_bAutoAdjustLineHeight;
            }
            set {
                m_bAutoAdjustLineHeight = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        } // AutoAdjustLineHeight

        private void VScroll1_Scroll(object sender, VstPublicDelegates.SimpleEventArgs e) {
            ResizeInternal();
        }

        /// <summary>
        /// Gets the width of the embedded vertical scrollbar control.  This is done so that partners may
        /// align an embedded button with the edge of the embedded scrollbar, if visible.
        /// </summary>
        /// <returns>width of embedded scrollbar</returns>
        public int GetVScrollWidth() {
            return VScroll1.Width;
        } // GetVScrollWidth

        /// <summary>
        /// Sets the hi light state of the selected line.  If true, selected line will highlight when
        /// mouse moves over it.
        /// </summary>
        public bool HotTrack {
            get {
                return m_bHotTrack;
            }
            // Lines added later take m_bHotTrack in AddLine. The header line is kept at HotTrack
            // false.
            set {
                m_bHotTrack = value;
                if(m_bLoaded) {
                    foreach(VstGridLineV01 line in m_oList) {
                        line.HotTrack = m_bHotTrack;
                    }
                }
            }
        } // HotTrack

        /// <summary>
        /// Sets/Gets the border size in pixels.  The default is 1.
        /// </summary>
        public int BorderSize {
            get {
                return m_nBorderSize;
            }
            set {
                m_nBorderSize = value;
                if(m_bLoaded) {
                    this.Invalidate();
                    ResizeInternal();
                }
            }
        } // BorderSize

        private void VstGridV01_VisibleChanged(object sender, EventArgs e) {
            if(this.Visible) {
                //* TempFix #2: kludge to fix problem where the subcontrols are not painted
                //* because they are still outside the frozen panel when the control is 
                //* first created.  Later when we move all of the controls in the control, they
                //* Now appear and paint?
                ResizeInternal();           
            }
        }

        /// <summary>
        /// Double-buffered painting keeps the lines from flickering as ResizeInternal moves them on
        /// every scroll.
        /// </summary>
        public class NoFlickerPanel : System.Windows.Forms.Panel {
            public NoFlickerPanel() : base() {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
        } // end class NoFlickerPanel

    }
}
