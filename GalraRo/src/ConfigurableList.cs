/*
 * Combines a grid and a column of action buttons into one list control. Callers add, read, change,
 * delete and swap text or value lines, and the control turns button clicks into events that carry
 * the selected line index and, for the arrows, the index that line would move to. Layout and
 * header setters store their value in a field; once the Load handler has run, they also apply it
 * at once through CreateHeader or ResizeInternal. ResizeInternal stacks the flagged buttons down
 * the right edge and gives the grid the width that is left. After each change to lines or
 * selection, UpdateButtonAvailability enables buttons according to the selected index, the line
 * count and the locked-row count. The arrow clicks only raise events and never reorder lines
 * themselves; handlers can do that by calling SwapLines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class ConfigurableList : UserControl
    {
        /// <summary>
        /// Set only by the Load handler. Setters check it: before load they just record values and
        /// leave the grid and button work to the Load handler.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// ResizeInternal reads these flags, not the buttons' Visible state, when it decides which
        /// buttons take a slot in the stack.
        /// </summary>
        private bool m_bBtnAddVisible = true;
        private bool m_bBtnModifyVisible = true;
        private bool m_bBtnDeleteVisible = true;
        private bool m_bBtnCustom1Visible = false;
        private bool m_bBtnCustom2Visible = false;
        private bool m_bBtnUpDownVisible = true;
        /// <summary>
        /// When true, the button takes the arrow buttons' width and shows resource icons instead of
        /// using the wide text width.
        /// </summary>
        private bool m_bBtnAddAsIcon = false;
        private bool m_bBtnDeleteAsIcon = false;

        private string m_sHeader = "Header";
        private bool m_bHeaderVisible = true;

        /// <summary>
        /// The optional first column shows a 1-based line number, or an icon when
        /// m_bIndiceColAsIcon is set. Every text-column access shifts by one while it is visible.
        /// </summary>
        private string m_sIndiceHeader = "#";
        private bool m_bIndiceColVisible = true;
        private bool m_bIndiceColAsIcon = false;

        private bool m_bUseSmallButtons = false;

        /// <summary>
        /// Default line height. The Load handler replaces it with the grid's font-matched height,
        /// so only lines added before load use this value.
        /// </summary>
        private int m_nLineHeight = 23;
        private int m_nIndiceColWidth = 50;
        /// <summary>
        /// Width of the text column. ResizeInternal recomputes it from the control width minus the
        /// index column, with a minimum of 1.
        /// </summary>
        private int m_nColWidth = 100;
        /// <summary>
        /// These are defaults only. The Load handler overwrites all four sizes with those of the
        /// hidden template buttons BtnLarge1, BtnLarge2, BtnSmall1 and BtnSmall2, so the designer
        /// sizes of those buttons decide the layout.
        /// </summary>
        private Size m_nBigButtonSize1 = new Size(90, 38);
        private Size m_nBigButtonSize2 = new Size(44, 38);
        private Size m_nSmallButtonSize1 = new Size(76, 32);
        private Size m_nSmallButtonSize2 = new Size(36, 32);
        /// <summary>
        /// These are the gap between grid and buttons, the gap between stacked buttons, and an
        /// extra gap above the arrow pair that is added only when some action button sits above it.
        /// </summary>
        private int m_nBtnHorizontalPadding = 16;
        private int m_nBtnVerticalPadding = 2;
        private int m_nBtnArrowsExtraPadding = 10;

        private bool m_bAutoAdjustLastColWidth = true;

        // Enhancements

        private int m_nLockedRows = 0;
        /// <summary>
        /// Read when a line is added: in editable mode, lines at index m_nLockedRows or later get
        /// an editable cell. Changing it later does not alter existing lines.
        /// </summary>
        private bool m_bDoubleClickEditable = false;
        private bool m_bComboBoxMode = false;
        /// <summary>
        /// FillComboList copies these entries into each new line's list, so editing the list
        /// affects only lines added afterwards.
        /// </summary>
        private List<string> m_oComboList = new List<string>();

        /// <summary>
        /// Source of the index-column icons. AddLine ignores image indexes that fall outside this
        /// list, and it skips images entirely while the list is null.
        /// </summary>
        private ImageList m_oImageList = null;

        /// <summary>
        /// Each event follows the same pattern: a protected virtual On method raises it only when
        /// it has subscribers. The args carry the selected line and, for the arrows, the target
        /// line; Add sends two zeros.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ButtonAdd;
        protected virtual void OnButtonAdd(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonAdd != null)
                ButtonAdd(this, e);
        }

        public event VstPublicDelegates.SimpleEventHandler ButtonModify;
        protected virtual void OnButtonModify(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonModify != null)
                ButtonModify(this, e);
        }

        public event VstPublicDelegates.SimpleEventHandler ButtonDelete;
        protected virtual void OnButtonDelete(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonDelete != null)
                ButtonDelete(this, e);
        }
        
        public event VstPublicDelegates.SimpleEventHandler ButtonCustom1;
        protected virtual void OnButtonCustom1(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonCustom1 != null)
                ButtonCustom1(this, e);
        }

        public event VstPublicDelegates.SimpleEventHandler ButtonCustom2;
        protected virtual void OnButtonCustom2(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonCustom2 != null)
                ButtonCustom2(this, e);
        }

        public event VstPublicDelegates.SimpleEventHandler ButtonUp;
        protected virtual void OnButtonUp(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonUp != null)
                ButtonUp(this, e);
        }

        public event VstPublicDelegates.SimpleEventHandler ButtonDown;
        protected virtual void OnButtonDown(VstPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonDown != null)
                ButtonDown(this, e);
        }
        /// <summary>
        /// Raised from Grid1_LineSelected after the button states have been refreshed, passing on
        /// the grid's own args.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler LineSelected;
        protected virtual void OnLineSelected(VstPublicDelegates.SimpleEventArgs e)
        {
            if (LineSelected != null)
                LineSelected(this, e);
        }

        public ConfigurableList()
        {
            m_oComboList.Clear();

            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Sizes are copied from the template buttons before they are hidden
        /// and before ResizeInternal uses them. CreateHeader runs before ResizeInternal so that the
        /// header's text cell exists when SetHeaderWidth corrects its width.
        /// </summary>
        private void ConfigurableList_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            Grid1.AutoAdjustLastColWidth = m_bAutoAdjustLastColWidth;

            m_nLineHeight = Grid1.GetMatchingFontLineHeight();

            BtnAdd.Visible = m_bBtnAddVisible;
            BtnModify.Visible = m_bBtnModifyVisible;
            BtnDelete.Visible = m_bBtnDeleteVisible;
            BtnCustom1.Visible = m_bBtnCustom1Visible;
            BtnCustom2.Visible = m_bBtnCustom2Visible;
            BtnUp.Visible = m_bBtnUpDownVisible;
            BtnDown.Visible = m_bBtnUpDownVisible;

            m_nBigButtonSize1 = BtnLarge1.Size;
            m_nBigButtonSize2 = BtnLarge2.Size;
            m_nSmallButtonSize1 = BtnSmall1.Size;
            m_nSmallButtonSize2 = BtnSmall2.Size;

            // The templates serve only as size and font sources and stay hidden after load.
            BtnLarge1.Visible = false;
            BtnLarge2.Visible = false;
            BtnSmall1.Visible = false;
            BtnSmall2.Visible = false;

            Grid1.EnableLineClickSelection(true);

            Grid1.SetColSpacing(1);
            Grid1.SetRowSpacing(1);

            CreateHeader();
            ResizeInternal();
            UpdateButtonAvailability();
        }

        /// <summary>
        /// Rebuilds the header from scratch, so any header setter can call it again. The text cell
        /// takes m_nColWidth as last computed, and ResizeInternal's SetHeaderWidth later adjusts
        /// it. Lines already added keep their cells.
        /// </summary>
        private void CreateHeader()
        {
            Grid1.ClearHeaderLine();

            if (m_bIndiceColVisible)
            {
                Grid1.AddHeaderCell(m_nIndiceColWidth, 0, m_sIndiceHeader);
            }

            Grid1.AddHeaderCell(m_nColWidth, 0, m_sHeader);

            Grid1.ShowHeaderLine(m_bHeaderVisible, m_nLineHeight);
        }

        public string Header
        {
            get
            {
                return m_sHeader;
            }
            set
            {
                m_sHeader = value;
                if (m_bLoaded)
                {
                    CreateHeader();
                }
            }
        }

        public string IndiceHeader
        {
            get
            {
                return m_sIndiceHeader;
            }
            set
            {
                m_sIndiceHeader = value;
                if (m_bLoaded)
                {
                    CreateHeader();
                }
            }
        }

        public bool HeaderVisible
        {
            get
            {
                return m_bHeaderVisible;
            }
            set
            {
                m_bHeaderVisible = value;
                if (m_bLoaded)
                {
                    CreateHeader();
                }
            }
        }

        public bool IndiceColVisible
        {
            get
            {
                return m_bIndiceColVisible;
            }
            set
            {
                m_bIndiceColVisible = value;
                if (m_bLoaded)
                {
                    CreateHeader();
                }
            }
        }

        /// <summary>
        /// Only the header is rebuilt here; lines already added keep the index cell kind they were
        /// created with.
        /// </summary>
        public bool IndiceColAsIcon
        {
            get
            {
                return m_bIndiceColAsIcon;
            }
            set
            {
                m_bIndiceColAsIcon = value;
                if (m_bLoaded)
                {
                    CreateHeader();
                }
            }
        }

        
        public int BtnHorizontalPadding
        {
            get
            {
                return m_nBtnHorizontalPadding;
            }
            set
            {
                m_nBtnHorizontalPadding = value;
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        public int BtnVerticalPadding
        {
            get
            {
                return m_nBtnVerticalPadding;
            }
            set
            {
                m_nBtnVerticalPadding = value;
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        private void ConfigurableList_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// Chooses the large or small size set, then pushes the matching font and sizes onto all
        /// seven buttons before positioning, because the later steps read widths and height back
        /// from the buttons.
        /// </summary>
        private void ResizeInternal()
        {
            Size nBigSize1 = m_nBigButtonSize1;
            Size nBigSize2 = m_nBigButtonSize2;
            bool bFontUseCustom = BtnLarge1.FontUseCustom;
            Font oFont = BtnLarge1.TextFont;

            if (m_bUseSmallButtons)
            {
                nBigSize1 = m_nSmallButtonSize1;
                nBigSize2 = m_nSmallButtonSize2;
                bFontUseCustom = BtnSmall1.FontUseCustom;
                oFont = BtnSmall1.TextFont;
            }
            
            BtnAdd.TextFont = oFont;
            BtnModify.TextFont = oFont;
            BtnDelete.TextFont = oFont;
            BtnCustom1.TextFont = oFont;
            BtnCustom2.TextFont = oFont;
            BtnUp.TextFont = oFont;
            BtnDown.TextFont = oFont;

            BtnAdd.FontUseCustom = bFontUseCustom;
            BtnModify.FontUseCustom = bFontUseCustom;
            BtnDelete.FontUseCustom = bFontUseCustom;
            BtnCustom1.FontUseCustom = bFontUseCustom;
            BtnCustom2.FontUseCustom = bFontUseCustom;
            BtnUp.FontUseCustom = bFontUseCustom;
            BtnDown.FontUseCustom = bFontUseCustom;

            BtnAdd.Size = nBigSize1;
            BtnModify.Size = nBigSize1;
            BtnDelete.Size = nBigSize1;
            BtnCustom1.Size = nBigSize1;
            BtnCustom2.Size = nBigSize1;
            BtnUp.Size = nBigSize2;
            BtnDown.Size = nBigSize2;

            // In icon mode Add and Delete are narrowed to the arrow width; otherwise they take
            // BtnCustom2's width, which is the wide size just assigned.
            if (m_bBtnAddAsIcon)
            {
                BtnAdd.Width = BtnUp.Width;
            }
            else
            {
                BtnAdd.Width = BtnCustom2.Width;
            }
            if (m_bBtnDeleteAsIcon)
            {
                BtnDelete.Width = BtnUp.Width;
            }
            else
            {
                BtnDelete.Width = BtnCustom2.Width;
            }

            // With the index column shown and the designer width of 541, the text column becomes
            // 541 - 50 = 491.
            m_nColWidth = this.Width;

            if (m_bIndiceColVisible)
            {
                m_nColWidth -= m_nIndiceColWidth;
            }

            if (m_nColWidth < 1)
            {
                m_nColWidth = 1;
            }

            // All buttons share a left edge set by the wider of Add and Delete, so both fit inside
            // the control. With both 90 wide, nX = 541 - 90 = 451.
            int nX = this.Width - BtnAdd.Width;

            if (BtnDelete.Width > BtnAdd.Width)
            {
                nX = this.Width - BtnDelete.Width;
            }

            int nY = 0;

            // Every vertical step uses BtnAdd's height, including the steps for the arrow pair.
            int nH = BtnAdd.Height;

            // Only flagged buttons take a slot, so hidden ones leave no gap. With Add, Modify and
            // Delete shown and both custom buttons hidden, nY goes 0, 40, 80 and ends at 120
            // (height 38 plus padding 2 per step).
            if (m_bBtnAddVisible)
            {
                BtnAdd.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }
            if (m_bBtnModifyVisible)
            {
                BtnModify.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }
            if (m_bBtnDeleteVisible)
            {
                BtnDelete.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }
            if (m_bBtnCustom1Visible)
            {
                BtnCustom1.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }
            if (m_bBtnCustom2Visible)
            {
                BtnCustom2.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }

            // The extra gap separates the arrows from the buttons above them. When nothing is
            // above, the arrows start at the top. In the example nY becomes 130, so Up sits at 130
            // and Down at 170.
            if (nY != 0)
            {
                nY += m_nBtnArrowsExtraPadding;
            }

            if (m_bBtnUpDownVisible)
            {
                BtnUp.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;

                BtnDown.Location = new Point(nX, nY);
                nY += nH + m_nBtnVerticalPadding;
            }

            // nY stays 0 only when no button flag is set; the grid then spans the whole control
            // width instead of stopping at the button column. Otherwise the example gives a grid
            // width of 451 - 16 = 435.
            bool bAllVisibleButtonsDisabled = (nY == 0);

            int nGridW = nX - m_nBtnHorizontalPadding;

            if (bAllVisibleButtonsDisabled)
            {
                nGridW = this.Width;
            }

            // Clamped so a very narrow control never gives the grid a zero or negative width.
            if (nGridW < 1)
            {
                nGridW = 1;
            }

            Grid1.Size = new Size(nGridW, this.Height);

            // The text column is column 1 when the index column is shown, else column 0. Its width
            // is applied to the header and to every existing line.
            int nTextCol = m_bIndiceColVisible ? 1 : 0;
            Grid1.SetHeaderWidth(nTextCol, m_nColWidth);
            int nLines = Grid1.GetLineCount();

            for (int n = 0; n < nLines; n++)
            {
                Grid1.SetWidth(n, nTextCol, m_nColWidth);
            }
        }

        /// <summary>
        /// Add raises its event whether or not a line is selected.
        /// </summary>
        private void BtnAdd_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(0, 0);
            OnButtonAdd(oEvent);
        }

        /// <summary>
        /// Modify, Delete and the two custom buttons raise nothing while the grid reports no
        /// selection (-1).
        /// </summary>
        private void BtnModify_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = Grid1.GetSelectedLine();

            if (nIndex <= -1)
            {
                return;
            }
                      
            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnButtonModify(oEvent);
        }

        private void BtnDelete_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = Grid1.GetSelectedLine();

            if (nIndex <= -1)
            {
                return;
            }

            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnButtonDelete(oEvent);
        }

        private void BtnCustom1_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = Grid1.GetSelectedLine();

            if (nIndex <= -1)
            {
                return;
            }

            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnButtonCustom1(oEvent);
        }

        private void BtnCustom2_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = Grid1.GetSelectedLine();

            if (nIndex <= -1)
            {
                return;
            }

            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnButtonCustom2(oEvent);
        }

        /// <summary>
        /// Stops on the first line and when nothing is selected. For example, a selection of 3
        /// gives args (3, 2).
        /// </summary>
        private void BtnUp_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = Grid1.GetSelectedLine();

            if (nIndex <= 0)
            {
                return;
            }

            int nTargetIndex = nIndex - 1;

            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, nTargetIndex);
            OnButtonUp(oEvent);
        }

        /// <summary>
        /// Stops when the selection is the last line, so the target never passes the end; an empty
        /// list gives -1 &gt;= -1 and also returns. A selection of 1 in four lines gives args (1,
        /// 2).
        /// </summary>
        private void BtnDown_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            int nCount = Grid1.GetLineCount();

            int nIndex = Grid1.GetSelectedLine();

            if (nIndex >= nCount - 1)
            {
                return;
            }

            int nTargetIndex = nIndex + 1;

            VstPublicDelegates.SimpleEventArgs oEvent = new VstPublicDelegates.SimpleEventArgs(nIndex, nTargetIndex);
            OnButtonDown(oEvent);
        }

        public int GetSelectedIndex()
        {
            return Grid1.GetSelectedLine();
        }

        public void Clear()
        {
            Grid1.Clear();

            UpdateButtonAvailability();
        }

        public void AddLine(string sText)
        {
            AddLine(sText, -1, -1);
        }

        /// <summary>
        /// Builds the line cell by cell: first the optional index cell, then the text cell, whose
        /// kind depends on edit mode, combo mode and locked rows. The one-argument overload passes
        /// -1 for both images, which leaves an icon cell empty. The new line's index is the line
        /// count minus one, so the third line is 2 and is labelled "3".
        /// </summary>
        public void AddLine(string sText, int nImgIndex, int nImgHighlightedIndex)
        {
            Grid1.AddLine(m_nLineHeight, false);
            int nLineNo = Grid1.GetLineCount() - 1;

            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                if (m_bIndiceColAsIcon)
                {
                    Grid1.AddCell(nLineNo, 4, m_nIndiceColWidth, 1, false);

                    if (m_oImageList != null)
                    {
                        if ((nImgIndex >= 0) && (nImgIndex < m_oImageList.Images.Count))
                        {
                            Grid1.SetImage(nLineNo, nCol, m_oImageList.Images[nImgIndex]);
                        }
                        if ((nImgHighlightedIndex >= 0) && (nImgHighlightedIndex < m_oImageList.Images.Count))
                        {
                            Grid1.SetImageHighlighted(nLineNo, nCol, m_oImageList.Images[nImgHighlightedIndex]);
                        }
                    }
                }
                else
                {
                    Grid1.AddCell(nLineNo, 0, m_nIndiceColWidth, 0, false);
                    Grid1.SetText(nLineNo, nCol, (nLineNo + 1).ToString());
                }

                nCol++;
            }

            if (m_bDoubleClickEditable && nLineNo >= m_nLockedRows)
            {
                if (m_bComboBoxMode == false)
                {
                    Grid1.AddCell(nLineNo, 1, m_nColWidth, 0, true);
                }
                else
                {
                    Grid1.AddCell(nLineNo, 2, m_nColWidth, 0, true);
                }
            }
            else
            {                
                Grid1.AddCell(nLineNo, 0, m_nColWidth, 0, false);
            }

            // Combo entries go into column 1 of every new line, whatever the edit mode.
            FillComboList(nLineNo);

            Grid1.SetText(nLineNo, nCol, sText);

            Grid1.ShowLine(nLineNo, true);

            UpdateButtonAvailability();
        }

        /// <summary>
        /// Works like AddLine but stores a selected combo index instead of text. It has no icon
        /// mode and does not check m_nLockedRows, so in editable mode every value line gets an
        /// editable cell.
        /// </summary>
        public void AddLineValue(int nValue)
        {
            Grid1.AddLine(m_nLineHeight, false);
            int nLineNo = Grid1.GetLineCount() - 1;

            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                Grid1.AddCell(nLineNo, 0, m_nIndiceColWidth, 0, false);
                Grid1.SetText(nLineNo, nCol, (nLineNo + 1).ToString());

                nCol++;
            }

            if (m_bDoubleClickEditable)
            {
                if (m_bComboBoxMode == false)
                {
                    Grid1.AddCell(nLineNo, 1, m_nColWidth, 0, true);
                }
                else
                {
                    Grid1.AddCell(nLineNo, 2, m_nColWidth, 0, true);
                }
            }
            else
            {
                Grid1.AddCell(nLineNo, 0, m_nColWidth, 0, false);
            }

            FillComboList(nLineNo);

            Grid1.SetSelectedIndex(nLineNo, nCol, nValue);

            Grid1.ShowLine(nLineNo, true);

            UpdateButtonAvailability();
        }

        /// <summary>
        /// Reads column 1 when the index column is shown, else column 0. GetLineValue, ModifyLine
        /// and ModifyLineValue use the same offset.
        /// </summary>
        public string GetLine(int nLineNo)
        {
            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                nCol++;
            }

            return Grid1.GetText(nLineNo, nCol);
        }

        public int GetLineValue(int nLineNo)
        {
            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                nCol++;
            }

            return Grid1.GetSelectedIndex(nLineNo, nCol);
        }

        public void ModifyLine(int nLineNo, string sText)
        {
            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                nCol++;
            }

            Grid1.SetText(nLineNo, nCol, sText);

            UpdateButtonAvailability();
        }

        public void ModifyLineValue(int nLineNo, int nValue)
        {
            int nCol = 0;

            if (m_bIndiceColVisible)
            {
                nCol++;
            }

            Grid1.SetSelectedIndex(nLineNo, nCol, nValue);

            UpdateButtonAvailability();
        }

        public void DeleteLine(int nLineNo)
        {
            Grid1.DeleteLine(nLineNo, true);
            Renumber();

            UpdateButtonAvailability();
        }

        public int GetLineCount()
        {
            return Grid1.GetLineCount();
        }

        /// <summary>
        /// Writes 1-based numbers into column 0 of every line. It does nothing while the index
        /// column is hidden.
        /// </summary>
        private void Renumber()
        {
            if (m_bIndiceColVisible == false)
            {
                return;
            }

            int nCol = 0;
            int nCount = Grid1.GetLineCount();

            for (int n = 0; n < nCount; n++)
            {
                Grid1.SetText(n, nCol, (n + 1).ToString());
            }
        }

        /// <summary>
        /// The grid swaps whole lines, number cells included, so the numbers are rewritten to keep
        /// them in order.
        /// </summary>
        public void SwapLines(int nLine1, int nLine2)
        {
            Grid1.SwapLines(nLine1, nLine2);
            Renumber();

            UpdateButtonAvailability();
        }

        private void UpdateButtonAvailability()
        {
            int nIndex = Grid1.GetSelectedLine();
            int nCount = Grid1.GetLineCount();

            BtnAdd.Enabled = true;
            
            BtnModify.Enabled = nIndex > -1 && (nIndex >= m_nLockedRows);
            BtnDelete.Enabled = nIndex > -1 && (nIndex >= m_nLockedRows);

            BtnCustom1.Enabled = nIndex > -1;
            BtnCustom2.Enabled = nIndex > -1;

            BtnUp.Enabled = nIndex > 0 && (nIndex > m_nLockedRows);

            BtnDown.Enabled = nIndex > -1 && (nIndex < nCount - 1) && (nIndex >= m_nLockedRows);
        }

        /// <summary>
        /// Button states are refreshed first, so LineSelected subscribers see them already updated.
        /// </summary>
        private void Grid1_LineSelected(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            UpdateButtonAvailability();

            OnLineSelected(e);
        }

        /// <summary>
        /// Selects the line and refreshes the buttons before opening editing in column 1.
        /// </summary>
        public void EnterEditable(int nLine)
        {
            Grid1.SelectLine(nLine);
            UpdateButtonAvailability();

            Grid1.EnterEditable(nLine, 1);
        }

        public void SelectLine(int nLine)
        {
            Grid1.SelectLine(nLine);
            UpdateButtonAvailability();
        }

        public bool AutoHideScrollbar
        {
            get
            {
                return Grid1.AutoHideScrollbar;
            }
            set
            {
                Grid1.AutoHideScrollbar = value;
            }
        }

        /// <summary>
        /// Before load the value is only stored; the Load handler hands it to the grid.
        /// </summary>
        public bool AutoAdjustLastColWidth
        {
            get
            {
                return m_bAutoAdjustLastColWidth;
            }
            set
            {
                m_bAutoAdjustLastColWidth = value;
                if (m_bLoaded)
                {
                    Grid1.AutoAdjustLastColWidth = value;
                }
            }
        }

        /// <summary>
        /// Each visibility setter also reruns ResizeInternal after load, so the remaining buttons
        /// close up and the grid width is recomputed.
        /// </summary>
        public bool BtnAddVisible
        {
            get { return m_bBtnAddVisible; }
            set 
            { 
                m_bBtnAddVisible = value;
                if (m_bLoaded)
                {
                    BtnAdd.Visible = m_bBtnAddVisible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnModifyVisible
        {
            get { return m_bBtnModifyVisible; }
            set 
            { 
                m_bBtnModifyVisible = value;
                if (m_bLoaded)
                {
                    BtnModify.Visible = m_bBtnModifyVisible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnDeleteVisible
        {
            get { return m_bBtnDeleteVisible; }
            set
            {
                m_bBtnDeleteVisible = value;
                if (m_bLoaded)
                {
                    BtnDelete.Visible = m_bBtnDeleteVisible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnCustom1Visible
        {
            get { return m_bBtnCustom1Visible; }
            set 
            { 
                m_bBtnCustom1Visible = value;
                if (m_bLoaded)
                {
                    BtnCustom1.Visible = m_bBtnCustom1Visible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnCustom2Visible
        {
            get { return m_bBtnCustom2Visible; }
            set 
            { 
                m_bBtnCustom2Visible = value;
                if (m_bLoaded)
                {
                    BtnCustom2.Visible = m_bBtnCustom2Visible;
                    ResizeInternal();
                }
            }
        }

        public bool BtnUpDownVisible
        {
            get { return m_bBtnUpDownVisible; }
            set 
            { 
                m_bBtnUpDownVisible = value;
                if (m_bLoaded)
                {
                    BtnUp.Visible = m_bBtnUpDownVisible;
                    BtnDown.Visible = m_bBtnUpDownVisible;
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// Icons are set right away, even before load; the width change waits for ResizeInternal.
        /// </summary>
        public bool BtnAddAsIcon
        {
            get { return m_bBtnAddAsIcon; }
            set
            {
                m_bBtnAddAsIcon = value;
                if (m_bBtnAddAsIcon)
                {
                    BtnAdd.Icon = GalraRo.Properties.Resources.ListAdd;
                    BtnAdd.IconDisabled = GalraRo.Properties.Resources.ListAddDisabled;
                }
                else
                {
                    BtnAdd.Icon = null;
                    BtnAdd.IconDisabled = null;
                }
                if(m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        public bool BtnDeleteAsIcon
        {
            get { return m_bBtnDeleteAsIcon; }
            set
            {
                m_bBtnDeleteAsIcon = value;
                if (m_bBtnDeleteAsIcon)
                {
                    BtnDelete.Icon = GalraRo.Properties.Resources.ListDelete;
                    BtnDelete.IconDisabled = GalraRo.Properties.Resources.ListDeleteDisabled;
                }
                else
                {
                    BtnDelete.Icon = null;
                    BtnDelete.IconDisabled = null;
                }
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// Switches between the small and large template sizes and fonts at the next layout pass.
        /// </summary>
        public bool UseSmallButtons
        {
            get { return m_bUseSmallButtons; }
            set 
            { 
                m_bUseSmallButtons = value;
                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        public string TextBtnAdd
        {
            get { return BtnAdd.Text; }
            set { BtnAdd.Text = value; }
        }

        public string TextBtnModify
        {
            get { return BtnModify.Text; }
            set { BtnModify.Text = value; }
        }

        public string TextBtnDelete
        {
            get { return BtnDelete.Text; }
            set { BtnDelete.Text = value; }
        }

        public string TextBtnCustom1
        {
            get { return BtnCustom1.Text; }
            set { BtnCustom1.Text = value; }
        }

        public string TextBtnCustom2
        {
            get { return BtnCustom2.Text; }
            set { BtnCustom2.Text = value; }
        }

        /// <summary>
        /// The setters store any string as the tag; the getters return the tag's string form.
        /// </summary>
        public string TagBtnAdd
        {
            get { return BtnAdd.Tag.ToString(); }
            set { BtnAdd.Tag = value; }
        }

        public string TagBtnModify
        {
            get { return BtnModify.Tag.ToString(); }
            set { BtnModify.Tag = value; }
        }

        public string TagBtnDelete
        {
            get { return BtnDelete.Tag.ToString(); }
            set { BtnDelete.Tag = value; }
        }

        public string TagBtnCustom1
        {
            get { return BtnCustom1.Tag.ToString(); }
            set { BtnCustom1.Tag = value; }
        }

        public string TagBtnCustom2
        {
            get { return BtnCustom2.Tag.ToString(); }
            set { BtnCustom2.Tag = value; }
        }

        /// <summary>
        /// Read only when lines are added, so existing lines keep their cell kind.
        /// </summary>
        public bool DoubleClickEditable
        {
            get { return m_bDoubleClickEditable; }
            set { m_bDoubleClickEditable = value; }
        }

        public bool ComboBoxMode
        {
            get { return m_bComboBoxMode; }
            set { m_bComboBoxMode = value; }
        }

        public void ComboListClear()
        {
            m_oComboList.Clear();
        }

        public void ComboListAdd(string sText)
        {
            m_oComboList.Add(sText);
        }

        /// <summary>
        /// Clears column 1's list before filling, so the line holds exactly the current combo
        /// entries.
        /// </summary>
        private void FillComboList(int nLineNo)
        {
            Grid1.ListClear(nLineNo, 1);

            int nLines = m_oComboList.Count;
            for (int n = 0; n < nLines; n++)
            {
                Grid1.ListAdd(nLineNo, 1, m_oComboList[n]);
            }
        }

        public Font GridFont
        {
            get
            {
                return Grid1.GridFont;
            }
            set
            {
                Grid1.GridFont = value;
            }
        }

        /// <summary>
        /// Stored only; used by lines, the header and the layout built afterwards.
        /// </summary>
        public int IndiceColWidth
        {
            get
            {
                return m_nIndiceColWidth;
            }
            set
            {
                m_nIndiceColWidth = value;
            }
        }

        public ImageList ImageList
        {
            get
            {
                return m_oImageList;
            }
            set
            {
                m_oImageList = value;
            }
        }

        /// <summary>
        /// Read only by UpdateButtonAvailability and AddLine, so it takes effect at the next line
        /// added or the next button refresh.
        /// </summary>
        public int LockedRows
        {
            get
            {
                return m_nLockedRows;
            }
            set
            {
                m_nLockedRows = value;
            }
        }
    }
}
