/*
 * A WinForms user control that shows one row of grid cells, each a child control placed left to
 * right. AddCell builds and wires each cell, and ResizeInternal later re-derives every cell's
 * position, height and width from its OriginalWidth, the column spacing and the shared line
 * height. If AutoAdjustLastColWidth is on, it also stretches or shrinks the last cell to the row's
 * right edge. Most public methods take a cell index, return quietly or a default value when it is
 * out of range, and otherwise pass the call to that cell. Cell change and click events are raised
 * again as the row's own events, while mouse enter and leave set hot tracking on every cell
 * together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class DorrezoGridLineV01 : UserControl
    {
        /// <summary>
        /// Cells in left-to-right order. Each cell's Tag holds its index in this list, and
        /// cellChanged reads it back.
        /// </summary>
        private List<DorrezoGridCellV01> m_oList = new List<DorrezoGridCellV01>();
        /// <summary>
        /// Pixel gap added after each cell whose width is positive; zero-width cells add no gap.
        /// </summary>
        private int m_nColSpacing = 1;
        private bool m_bHotTrack = true;
        private Font m_oFont = new Font("Tahoma", 10.0f);
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);
        private Color m_oGridBackColor = Color.FromArgb(64, 64, 64);
        private Color m_oLineBackColor = Color.FromArgb(64, 64, 64);
        private bool m_bHighlighted = false;
        private bool m_bHighlightBackground = false;
        /// <summary>
        /// Height given to every cell. It stays 0 until the first Resize copies Height, or until
        /// SetMatchingFontLineHeight sets it.
        /// </summary>
        private int m_nMatchingFontLineHeight = 0;
        private bool m_bAutoAdjustLastColWidth = false;
        /// <summary>
        /// Set by Load. The property setters check it, so changes made before Load are only stored.
        /// </summary>
        private bool m_bLoaded = false;

        public DorrezoGridLineV01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setters run again now that m_bLoaded is true, so colors assigned before Load reach
        /// the cells and cause a repaint, and then the cells are laid out. The font is not applied
        /// again here.
        /// </summary>
        private void DorrezoGridLineV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            GridBackColor = m_oGridBackColor;
            LineBackColor = m_oLineBackColor;
            ResizeInternal();
        }

        /// <summary>
        /// Valid indexes run from 0 to Count-1, so with 3 cells both -1 and 3 return false.
        /// </summary>
        private bool bValidCell(int nCell)
        {
            int nCount = m_oList.Count();
            if ((nCell < 0) | (nCell >= nCount))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A negative value is ignored, and an unchanged value skips the relayout. A change relays
        /// out at once, even before Load.
        /// </summary>
        public void SetColSpacing(int nPixels)
        {
            if (nPixels < 0)
            {
                return;
            }
            if (nPixels != m_nColSpacing)
            {
                m_nColSpacing = nPixels;
                ResizeInternal();
            }
        }

        /// <summary>
        /// Each cell is removed from Controls and its four handlers are unhooked before it is
        /// disposed. The row then has no cells, so RefreshTabStop turns TabStop off.
        /// </summary>
        public void Clear()
        {
            foreach (DorrezoGridCellV01 cell in m_oList)
            {
                Controls.Remove(cell);
                cell.CellChanged -= new DorrezoPublicDelegates.GridEventHandler(cellChanged);
                cell.Click -= new EventHandler(cellClick);
                cell.MouseEnter -= new EventHandler(cellMouseEnter);
                cell.MouseLeave -= new EventHandler(cellMouseLeave);
                cell.Dispose();
            }
            m_oList.Clear();
            RefreshTabStop();
        }

        /// <summary>
        /// New cells go to the right of the last cell. With a previous cell at Left 10 and Width 50
        /// and spacing 1, the new cell's Left is 61. If the previous cell has zero width, the new
        /// cell gets the same Left.
        /// </summary>
        public void AddCell(int nCellType, int nWidth, int nAlignment, Boolean bDoubleClickEditable)
        {
            // Index of the current last cell, or -1 when the row is empty.
            int nCount = m_oList.Count() - 1;
            DorrezoGridCellV01 oCell = new DorrezoGridCellV01();
            // The cell is kept hidden while its type, size, colors and font are set, and only
            // shown after it is placed and wired.
            oCell.Visible = false;
            this.Controls.Add(oCell);
            oCell.SetType(nCellType, bDoubleClickEditable);
            // The Tag is the index the cell will have after m_oList.Add below.
            oCell.Tag = nCount + 1;
            // The height is 0 if neither Resize nor SetMatchingFontLineHeight has run yet. The
            // next ResizeInternal applies the current value again.
            oCell.Size = new Size(nWidth, m_nMatchingFontLineHeight);
            oCell.OriginalWidth = nWidth;
            oCell.SetAlignment(nAlignment);
            oCell.CellBackColor = m_oLineBackColor;
            oCell.ForeColor = this.ForeColor;
            oCell.CellFont = m_oFont;
            if (nCount < 0)
            {
                oCell.Location = new Point(0, 0);
            }
            else
            {
                int nLeft = m_oList[nCount].Left;
                if (m_oList[nCount].Width > 0)
                {
                    nLeft = nLeft + m_oList[nCount].Width + m_nColSpacing;
                }
                oCell.Location = new Point(nLeft, 0);
            }
            oCell.CellChanged += new DorrezoPublicDelegates.GridEventHandler(cellChanged);
            oCell.Click += new EventHandler(cellClick);
            oCell.MouseEnter += new EventHandler(cellMouseEnter);
            oCell.MouseLeave += new EventHandler(cellMouseLeave);
            m_oList.Add(oCell);
            oCell.Visible = true;
            // Without auto-adjust, the position set above stands. With it, a full layout is run so
            // the last column, now this cell, fills the row.
            if (m_bAutoAdjustLastColWidth)
            {
                ResizeInternal();
            }
            RefreshTabStop();
        }

        /// <summary>
        /// TabStop is true when at least one cell is enabled, and false when all are disabled or
        /// the row is empty.
        /// </summary>
        private void RefreshTabStop()
        {
            Boolean bTabStop = false;
            DorrezoGridCellV01 oCell;
            int nCount = m_oList.Count;
            for (int nLoop = 0; nLoop < nCount; nLoop++)
            {
                oCell = m_oList[nLoop];
                if (oCell.Enabled == true)
                {
                    if (oCell.Enabled == true)
                    {
                        bTabStop = true;
                    }
                }
            }
            this.TabStop = bTabStop;
        }

        public int GetCellCount()
        {
            return m_oList.Count;
        }

        /// <summary>
        /// Like the other per-cell setters below, an out-of-range index makes this a silent no-op.
        /// </summary>
        public void SetText(int nCell, string sText)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetText(sText);
        }

        /// <summary>
        /// Out-of-range getters return a neutral default: "" here, and elsewhere false, Unchecked,
        /// 0, null or -1.
        /// </summary>
        public string GetText(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return "";
            }
            return m_oList[nCell].GetText();
        }

        /// <summary>
        /// Width and OriginalWidth are both set because ResizeInternal sets each cell's Width back
        /// to OriginalWidth. Before Load, only the values are stored.
        /// </summary>
        public void SetWidth(int nCell, int nWidth)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].Width = nWidth;
            m_oList[nCell].OriginalWidth = nWidth;
            if (m_bLoaded == false)
            {
                return;
            }
            ResizeInternal();
        }

        public void SetCheck(int nCell, bool bChecked)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetCheck(bChecked);
        }

        public bool GetCheck(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return false;
            }
            return m_oList[nCell].GetCheck();
        }

        public void SetCheckState(int nCell, CheckState nState)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetCheckState(nState);
        }

        public CheckState GetCheckState(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return CheckState.Unchecked;
            }
            return m_oList[nCell].GetCheckState();
        }

        public void SetChecks(int nCell, UInt64 nChecks)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetChecks(nChecks);
        }

        public UInt64 GetChecks(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return 0;
            }
            return m_oList[nCell].GetChecks();
        }

        public void SetEnableds(int nCell, UInt64 nEnableds)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetEnableds(nEnableds);
        }

        public UInt64 GetEnableds(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return 0;
            }
            return m_oList[nCell].GetEnableds();
        }

        public void SetLabelMode(int nCell, Boolean bLabelMode)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetLabelMode(bLabelMode);
        }

        public void SetNoneString(int nCell, String sNoneString)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetNoneString(sNoneString);
        }

        public void SetReadOnly(int nCell, Boolean bReadOnly)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetReadOnly(bReadOnly);
        }

        /// <summary>
        /// Enabling or disabling a cell can change whether the row accepts focus by Tab, so TabStop
        /// is recomputed.
        /// </summary>
        public void EnableCell(int nCell, Boolean bEnable)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].Enabled = bEnable;
            RefreshTabStop();
        }

        public void SetImage(int nCell, Image oImage)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetImage(oImage);
        }

        public Image GetImage(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return null;
            }
            return m_oList[nCell].GetImage();
        }

        public void SetImageHighlighted(int nCell, Image oImage)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetImageHighlighted(oImage);
        }

        public Image GetImageHighlighted(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return null;
            }
            return m_oList[nCell].GetImageHighlighted();
        }

        public void ListClear(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].ListClear();
        }

        public void ListAdd(int nCell, String sText)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].ListAdd(sText);
        }

        public void SetSelectedIndex(int nCell, int nIndex)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].SetSelectedIndex(nIndex);
        }

        public int GetSelectedIndex(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return -1;
            }
            return m_oList[nCell].GetSelectedIndex();
        }

        public void EnterEditable(int nCell)
        {
            if (!bValidCell(nCell))
            {
                return;
            }
            m_oList[nCell].EnterEditable();
        }

        public event DorrezoPublicDelegates.GridEventHandler CellChanged;

        /// <summary>
        /// Raises CellChanged with this row as the sender, and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnCellChanged(DorrezoPublicDelegates.GridEventArgs e)
        {
            if (CellChanged != null)
            {
                CellChanged(this, e);
            }
        }

        /// <summary>
        /// The event is raised again with the cell's index from its Tag as the fourth argument and
        /// the source's cell type; the first three arguments are passed as zero.
        /// </summary>
        private void cellChanged(object sender, DorrezoPublicDelegates.GridEventArgs e)
        {
            int nCell = Convert.ToInt32(((DorrezoGridCellV01)sender).Tag);
            DorrezoPublicDelegates.GridEventArgs oArgs = new DorrezoPublicDelegates.GridEventArgs(0, 0, 0, nCell, e.nCellType);
            OnCellChanged(oArgs);
        }

        /// <summary>
        /// A click on any cell is raised as this row's Click with the cell's EventArgs, so
        /// subscribers get the row, not the cell, as the sender.
        /// </summary>
        private void cellClick(object sender, EventArgs e)
        {
            int nCell = Convert.ToInt32(((DorrezoGridCellV01)sender).Tag);
            OnClick(e);
        }

        /// <summary>
        /// Only the first Resize with no line height set takes the control's Height as the line
        /// height. Later resizes keep that height and only lay the cells out again.
        /// </summary>
        private void DorrezoGridLineV01_Resize(object sender, EventArgs e)
        {
            if (m_nMatchingFontLineHeight <= 0)
            {
                m_nMatchingFontLineHeight = Height;
            }
            ResizeInternal();
        }

        /// <summary>
        /// Example with widths 50, 0 and 30 and spacing 1: the Lefts are 0, 51 and 51. With
        /// auto-adjust on and a row Width of 200, the last cell at Left 51 grows from 30 to 149. If
        /// Left is 200 or more, the width is held at 1. OriginalWidth is left unchanged, so each
        /// layout starts again from the stored widths.
        /// </summary>
        private void ResizeInternal()
        {
            int nLeft = 0;
            foreach (DorrezoGridCellV01 cell in m_oList)
            {
                cell.Left = nLeft;
                cell.Height = m_nMatchingFontLineHeight;
                cell.Width = cell.OriginalWidth;
                if (cell.Width > 0)
                {
                    nLeft = nLeft + cell.Width + m_nColSpacing;
                }
            }
            if (m_bAutoAdjustLastColWidth)
            {
                int nCell = m_oList.Count - 1;
                if (nCell >= 0)
                {
                    int nCellLeft = m_oList[nCell].Left;
                    int nCellRight = m_oList[nCell].Width;
                    // Both branches set the same width, Width minus Left, and Refresh repaints at
                    // once. When the last cell already ends exactly at the right edge, nothing is
                    // changed.
                    if ((nCellLeft + nCellRight) > this.Width)
                    {
                        int nCellWidth = this.Width - nCellLeft;
                        if (nCellWidth < 1)
                        {
                            nCellWidth = 1;
                        }
                        m_oList[nCell].Width = nCellWidth;
                        Refresh();
                    }
                    else if ((nCellLeft + nCellRight) < this.Width)
                    {
                        int nCellWidth = this.Width - nCellLeft;
                        if (nCellWidth < 1)
                        {
                            nCellWidth = 1;
                        }
                        m_oList[nCell].Width = nCellWidth;
                        Refresh();
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The highlight color fills the background only when the row is highlighted and background
        /// highlighting was asked for. Otherwise GridBackColor fills it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (m_bHighlighted == true && m_bHighlightBackground == true)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), ClientRectangle);
                return;
            }
            e.Graphics.FillRectangle(new SolidBrush(m_oGridBackColor), ClientRectangle);
        }

        /// <summary>
        /// Both flags are stored for OnPaintBackground, and only bHighlight is passed to each cell.
        /// </summary>
        public void Highlight(Boolean bHighlight, Boolean bHighlightBackground)
        {
            m_bHighlighted = bHighlight;
            m_bHighlightBackground = bHighlightBackground;
            foreach (DorrezoGridCellV01 cell in m_oList)
            {
                cell.Highlight(bHighlight);
            }
            Invalidate();
        }

        /// <summary>
        /// With HotTrack off, the cells are never updated. When the pointer moves from the row onto
        /// a cell, WinForms raises the row's MouseLeave and then the cell's MouseEnter, so the
        /// cells end up hot-tracked.
        /// </summary>
        private void SetHotTrack(Boolean bMouseHover)
        {
            if (m_bHotTrack == false)
            {
                return;
            }
            foreach (DorrezoGridCellV01 cell in m_oList)
            {
                cell.SetHotTrack(bMouseHover);
            }
            Invalidate();
        }

        /// <summary>
        /// Only the row's own background is repainted here; the cells keep their own CellBackColor.
        /// </summary>
        public Color GridBackColor
        {
            get
            {
                return m_oGridBackColor;
            }
            set
            {
                m_oGridBackColor = value;
                if (m_bLoaded)
                {
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Once loaded, the color is copied to every existing cell. AddCell gives new cells the
        /// current value whether or not the row is loaded.
        /// </summary>
        public Color LineBackColor
        {
            get
            {
                return m_oLineBackColor;
            }
            set
            {
                m_oLineBackColor = value;
                if (m_bLoaded)
                {
                    Invalidate();
                    foreach (DorrezoGridCellV01 cell in m_oList)
                    {
                        cell.CellBackColor = m_oLineBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Once loaded, the cells are laid out again so the last column is fitted to the row, or
        /// put back to its OriginalWidth.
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
                    Invalidate();
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// After Load, existing cells get the new font at once. Before Load it is only stored, and
        /// only cells added afterwards get it.
        /// </summary>
        public Font LineFont
        {
            get
            {
                return m_oFont;
            }
            set
            {
                m_oFont = value;
                if (m_bLoaded)
                {
                    Invalidate();
                    foreach (DorrezoGridCellV01 cell in m_oList)
                    {
                        cell.CellFont = m_oFont;
                    }
                }
            }
        }

        /// <summary>
        /// Turning this off stops later updates but leaves cells in whatever hot-track state they
        /// have.
        /// </summary>
        public Boolean HotTrack
        {
            get
            {
                return m_bHotTrack;
            }
            set
            {
                m_bHotTrack = value;
            }
        }

        /// <summary>
        /// A positive height set here stops the first Resize from overwriting it. The relayout runs
        /// at once, even before Load.
        /// </summary>
        public void SetMatchingFontLineHeight(int nHeight)
        {
            if (m_nMatchingFontLineHeight != nHeight)
            {
                m_nMatchingFontLineHeight = nHeight;
                ResizeInternal();
            }
        }

        /// <summary>
        /// The row's ForeColor is copied to each existing cell, and AddCell copies it to new ones.
        /// </summary>
        private void DorrezoGridLineV01_ForeColorChanged(object sender, EventArgs e)
        {
            foreach (DorrezoGridCellV01 cell in m_oList)
            {
                cell.ForeColor = this.ForeColor;
            }
        }

        private void DorrezoGridLineV01_MouseEnter(object sender, EventArgs e)
        {
            SetHotTrack(true);
        }

        private void DorrezoGridLineV01_MouseLeave(object sender, EventArgs e)
        {
            SetHotTrack(false);
        }

        private void cellMouseEnter(object sender, EventArgs e)
        {
            SetHotTrack(true);
        }

        private void cellMouseLeave(object sender, EventArgs e)
        {
            SetHotTrack(false);
        }
    }
}
