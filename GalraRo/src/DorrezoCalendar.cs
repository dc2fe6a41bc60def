/*
 * An owner-drawn month view holding one selected date, from which every painted and clicked
 * position is derived. All geometry comes from the font height and the control's size: OnPaint and
 * OnMouseDown both use GetDayRect and GetFirstShownDay, so what is drawn and what a click hits
 * always agree. User actions (day cells, arrows, the month menu) all go through ChangeSelection,
 * which repaints and raises SELCHANGE. SelectDate changes the date silently. Mouse movement stores
 * only a hover point, which OnPaint tests to outline a cell.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Month calendar of the date picker's popup: a title with the month, the year and an arrow
    /// on each side, a row of short day names, and six weeks of days starting on Sunday. A click
    /// on a day or an arrow raises SELCHANGE with the new date.
    /// </summary>
    public class DorrezoCalendar : Control
    {
        // Typedefs
        public delegate void SELECTION_CHANGE(DateTime Start, DateTime End);
        /// <summary>
        /// Raised only from ChangeSelection, with Start and End both set to the same day.
        /// </summary>
        public event SELECTION_CHANGE SELCHANGE;
        protected virtual void OnSelChange(DateTime oStart, DateTime oEnd)
        {
            // Copying to a local first means an unsubscribe between the null check and the call
            // cannot leave a null delegate to invoke.
            SELECTION_CHANGE handlers = SELCHANGE;
            if (handlers != null) handlers(oStart, oEnd);
        }

        // Members
        private DateTime m_oSelected = DateTime.Today;
        /// <summary>
        /// This colour is also the text colour of the selected day, drawn on BackSelDates.
        /// </summary>
        private Color m_oBackCalDates = Color.FromArgb(60, 60, 60);
        private Color m_oBackSelDates = Color.White;
        private Color m_oHolid = Color.Red;
        private bool m_bCanPopMonth = true;
        /// <summary>
        /// A private array the setters can overwrite. Index 0 is Sunday.
        /// </summary>
        private string[] m_asShortDayNames = (string[])CultureInfo.InvariantCulture.DateTimeFormat.ShortestDayNames.Clone();
        /// <summary>
        /// MonthNames has 13 entries, the last one empty. Only indices 0 to 11 are ever read.
        /// </summary>
        private string[] m_asMonthNames = (string[])CultureInfo.InvariantCulture.DateTimeFormat.MonthNames.Clone();
        /// <summary>
        /// (-1, -1) falls inside no day rectangle, so no hover outline is drawn.
        /// </summary>
        private Point m_oHover = new Point(-1, -1);
        /// <summary>
        /// Built on the first title click and reused. Its item texts are fixed at that moment, so
        /// SetMonthName called later does not change the menu.
        /// </summary>
        private ContextMenuStrip m_oMonthMenu;

        public DorrezoCalendar()
        {
            // Everything is painted in OnPaint, with no background erase and with double
            // buffering, which keeps the frequent repaints from mouse moves free of flicker.
            // ResizeRedraw is needed because the cell sizes depend on the control size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Back colour of the day area.
        /// </summary>
        public Color BackCalDates
        {
            get { return m_oBackCalDates; }
            set { m_oBackCalDates = value; this.Invalidate(); }
        }

        /// <summary>
        /// Back colour of the selected day.
        /// </summary>
        public Color BackSelDates
        {
            get { return m_oBackSelDates; }
            set { m_oBackSelDates = value; this.Invalidate(); }
        }

        /// <summary>
        /// Colour of the Sundays.
        /// </summary>
        public Color Holid
        {
            get { return m_oHolid; }
            set { m_oHolid = value; this.Invalidate(); }
        }

        /// <summary>
        /// Whether a click on the title pops a list of the months.
        /// </summary>
        public bool CanPopMonth
        {
            get { return m_bCanPopMonth; }
            // No repaint is needed, as the flag only affects click handling.
            set { m_bCanPopMonth = value; }
        }

        /// <summary>
        /// Shows the month of the date with the date selected; raises no SELCHANGE.
        /// </summary>
        public void SelectDate(DateTime oDate)
        {
            // Dropping the time part keeps the equality test in OnPaint working.
            m_oSelected = oDate.Date;
            this.Invalidate();
        }

        /// <summary>
        /// nDay 0 is Sunday, as in DayOfWeek.
        /// </summary>
        public void SetShortDayName(int nDay, string sName)
        {
            // Out-of-range indices are ignored, but the control repaints either way.
            if (nDay >= 0 && nDay < 7) m_asShortDayNames[nDay] = sName;
            this.Invalidate();
        }

        /// <summary>
        /// nMonth runs from 1 (January) to 12.
        /// </summary>
        public void SetMonthName(int nMonth, string sName)
        {
            // Converts the 1-based month to the 0-based array index.
            if (nMonth >= 1 && nMonth <= 12) m_asMonthNames[nMonth - 1] = sName;
            this.Invalidate();
        }

        private int TitleHeight
        {
            // The day-name row is the same height, so day cells start at twice this. For example,
            // a font height of 13 gives 19 here, and days start at y = 38.
            get { return this.Font.Height + 6; }
        }

        private Rectangle GetDayRect(int nCol, int nRow)
        {
            int nTop = TitleHeight * 2;
            int nCellWidth = this.Width / 7;
            // Integer division leaves leftover pixels uncovered, and Max keeps cells at least 1
            // pixel high when the control is shorter than the header. For example, with width 200,
            // height 200 and font height 13, cells are 28 by 27 and a 4-pixel strip on the right
            // belongs to no day.
            int nCellHeight = Math.Max(1, (this.Height - nTop) / 6);
            return new Rectangle(nCol * nCellWidth, nTop + nRow * nCellHeight, nCellWidth, nCellHeight);
        }

        private DateTime GetFirstShownDay()
        {
            DateTime oFirst = new DateTime(m_oSelected.Year, m_oSelected.Month, 1);
            // Steps back to the Sunday on or before the 1st: a month starting on a Wednesday (3)
            // begins the grid 3 days earlier. Since at most 6 + 31 = 37 days are needed, the 42
            // cells always cover the whole month.
            return oFirst.AddDays(-(int)oFirst.DayOfWeek);
        }

        private void ChangeSelection(DateTime oDate)
        {
            m_oSelected = oDate.Date;
            // Repaints before raising the event, so handlers see the new state already queued for
            // drawing.
            this.Invalidate();
            OnSelChange(m_oSelected, m_oSelected);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Right and middle clicks are ignored.
            if (e.Button != MouseButtons.Left) return;
            // The arrow zones are squares TitleHeight wide at each end of the title band, the same
            // places OnPaint draws < and >.
            if (e.Y < TitleHeight)
            {
                // The arrows page a month; the day is kept where the new month has it.
                if (e.X < TitleHeight) ChangeSelection(m_oSelected.AddMonths(-1));
                else if (e.X > this.Width - TitleHeight) ChangeSelection(m_oSelected.AddMonths(1));
                else if (m_bCanPopMonth) PopMonthMenu(e.Location);
                return;
            }
            // Clicks on the day-name row fall inside no cell, so the loop matches nothing and they
            // are ignored.
            DateTime oFirst = GetFirstShownDay();
            for (int n = 0; n < 42; n++)
            {
                if (GetDayRect(n % 7, n / 7).Contains(e.Location))
                {
                    // A cell from an adjacent month is still selectable, and selecting it moves
                    // the shown month.
                    ChangeSelection(oFirst.AddDays(n));
                    return;
                }
            }
        }

        private void PopMonthMenu(Point oLocation)
        {
            if (m_oMonthMenu == null)
            {
                m_oMonthMenu = new ContextMenuStrip();
                for (int n = 0; n < 12; n++)
                {
                    ToolStripItem oItem = m_oMonthMenu.Items.Add(m_asMonthNames[n]);
                    // The Tag carries the 1-based month back to monthItem_Click.
                    oItem.Tag = n + 1;
                    oItem.Click += new EventHandler(monthItem_Click);
                }
            }
            m_oMonthMenu.Show(this, oLocation);
        }

        private void monthItem_Click(object sender, EventArgs e)
        {
            int nMonth = (int)((ToolStripItem)sender).Tag;
            // Clamps the day to the target month, keeping the year. For example, 31 March followed
            // by picking April gives 30 April.
            int nDay = Math.Min(m_oSelected.Day, DateTime.DaysInMonth(m_oSelected.Year, nMonth));
            ChangeSelection(new DateTime(m_oSelected.Year, nMonth, nDay));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            m_oHover = e.Location;
            // Every move repaints the whole control so the hover outline follows the pointer.
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_oHover = new Point(-1, -1);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush oBrush = new SolidBrush(this.BackColor))
            {
                // The header band (title and day names) uses BackColor, and the rest uses
                // BackCalDates.
                g.FillRectangle(oBrush, 0, 0, this.Width, TitleHeight * 2);
            }
            using (Brush oBrush = new SolidBrush(m_oBackCalDates))
            {
                g.FillRectangle(oBrush, 0, TitleHeight * 2, this.Width, this.Height - TitleHeight * 2);
            }
            TextFormatFlags nCenter = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            string sTitle = m_asMonthNames[m_oSelected.Month - 1] + " " + m_oSelected.Year.ToString();
            TextRenderer.DrawText(g, sTitle, this.Font, new Rectangle(0, 0, this.Width, TitleHeight), this.ForeColor, nCenter);
            TextRenderer.DrawText(g, "<", this.Font, new Rectangle(0, 0, TitleHeight, TitleHeight), this.ForeColor, nCenter);
            TextRenderer.DrawText(g, ">", this.Font, new Rectangle(this.Width - TitleHeight, 0, TitleHeight, TitleHeight), this.ForeColor, nCenter);
            for (int n = 0; n < 7; n++)
            {
                // Reuses the column x of GetDayRect so each name sits above its day column.
                Rectangle oRect = new Rectangle(GetDayRect(n, 0).X, TitleHeight, this.Width / 7, TitleHeight);
                TextRenderer.DrawText(g, m_asShortDayNames[n], this.Font, oRect, (n == 0) ? m_oHolid : this.ForeColor, nCenter);
            }
            DateTime oDay = GetFirstShownDay();
            for (int n = 0; n < 42; n++, oDay = oDay.AddDays(1))
            {
                Rectangle oRect = GetDayRect(n % 7, n / 7);
                Color oFore = (oDay.DayOfWeek == DayOfWeek.Sunday) ? m_oHolid : this.ForeColor;
                // Days from the previous or next month are drawn in a darker shade of their
                // colour.
                if (oDay.Month != m_oSelected.Month) oFore = ControlPaint.Dark(oFore, 0.3F);
                // The equality holds because both dates have a zero time of day.
                if (oDay == m_oSelected)
                {
                    using (Brush oBrush = new SolidBrush(m_oBackSelDates))
                    {
                        g.FillRectangle(oBrush, oRect);
                    }
                    // The day area's colour is used for the text so it shows against the selected
                    // fill.
                    oFore = m_oBackCalDates;
                }
                else if (oRect.Contains(m_oHover))
                {
                    using (Pen oPen = new Pen(m_oBackSelDates))
                    {
                        // One is subtracted because DrawRectangle covers width + 1 pixels, which
                        // keeps the outline inside the cell.
                        g.DrawRectangle(oPen, oRect.X, oRect.Y, oRect.Width - 1, oRect.Height - 1);
                    }
                }
                TextRenderer.DrawText(g, oDay.Day.ToString(), this.Font, oRect, oFore, nCenter);
            }
        }
    }
}
