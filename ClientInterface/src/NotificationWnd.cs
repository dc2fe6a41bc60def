/*
 * Shows a list of event notifications as owner-drawn rows with date, time and description columns,
 * and tracks which rows are acknowledged and which fall under per-server ignore rules. Callers
 * push events through AddNew or UpdateExisting, each keyed by the pair of UTC time ID and server
 * number. Events older than the value from SetMinUtcTime are acknowledged at once and inserted in
 * time order; other events are appended, with the oldest row dropped once the count reaches its
 * cap. Unacknowledged rows are drawn bold and switch brush each time Blink is called. Selection
 * changes, the context menu and acknowledgment raise the NotificationSelected, OpenWithClient and
 * IgnoreEvents events with the chosen row's data. The empty-list row takes its text from
 * m_oOemListEmpty, which only LoadOemSkin sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VstTools;
using GalraRo;

namespace ClientInterface
{
    public class NotificationWnd : UserControl
    {
        /// <summary>
        /// Cap on m_nListTimeCount checked by AddInternal. For example, at 300 rows a new visible
        /// event first removes row 0, bringing the count to 299, and then the append brings it back
        /// to 300.
        /// </summary>
        private const int MAX_LIST_COUNT = 300;

        /// <summary>
        /// Flipped by Blink. DrawItem paints unacknowledged rows with the gray brush while this is
        /// true and the white brush while it is false, so repeated Blink calls make them flash.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Cached result of RefreshAllAcked, which every list-changing path calls at its end.
        /// IsAllAcked returns it without scanning the list. An empty list counts as all
        /// acknowledged.
        /// </summary>
        private bool m_bAllAcked = true;

        /// <summary>
        /// Raised from the list's selection handler, from ListBoxSelectInternal when asked to, from
        /// ForceReselect, and from AckCurrent with all-zero arguments (cameras -1) when there is
        /// nowhere further to move.
        /// </summary>
        public event VstPublicDelegates.NotificationEventHandler NotificationSelected;
        protected virtual void OnNotificationSelected(VstPublicDelegates.NotificationEventArgs e)
        {
            if (NotificationSelected != null)
            {
                NotificationSelected(this, e);
            }
        }

        /// <summary>
        /// Raised only by the "MenuOpen" context menu item, with the data of the row at
        /// ListBox1.SelectedIndex.
        /// </summary>
        public event VstPublicDelegates.NotificationEventHandler OpenWithClient;
        protected virtual void OnOpenWithClient(VstPublicDelegates.NotificationEventArgs e)
        {
            if (OpenWithClient != null)
            {
                OpenWithClient(this, e);
            }
        }

        /// <summary>
        /// Raised only by the "MenuIgnore" context menu item, with the data of the row at
        /// ListBox1.SelectedIndex.
        /// </summary>
        public event VstPublicDelegates.NotificationEventHandler IgnoreEvents;
        protected virtual void OnIgnoreEvents(VstPublicDelegates.NotificationEventArgs e)
        {
            if (IgnoreEvents != null)
            {
                IgnoreEvents(this, e);
            }
        }

        /// <summary>
        /// Pixel widths of the date and time columns. The Load handler replaces these defaults with
        /// measured values, and DrawItem moves the text rectangle right by each width in turn.
        /// </summary>
        private int m_nWidthCol1 = 10;
        private int m_nWidthCol2 = 10;
        /// <summary>
        /// Row fonts: bold for unacknowledged rows, regular for acknowledged ones, and strikeout
        /// for the description of ignored ones.
        /// </summary>
        private Font m_oBoldFont = new Font("Lucida Console", 7.5f, FontStyle.Bold);
        private Font m_oRegularFont = new Font("Lucida Console", 7.5f, FontStyle.Regular);
        private Font m_oStrikeoutFont = new Font("Lucida Console", 7.5f, FontStyle.Strikeout);
        private SolidBrush m_oBrushIgnored = new SolidBrush(Color.FromArgb(160, 160, 160));
        private SolidBrush m_oBrushWhite = new SolidBrush(Color.White);
        private SolidBrush m_oBrushBlack = new SolidBrush(Color.Black);
        private SolidBrush m_oBrushGray = new SolidBrush(Color.FromArgb(160, 160, 160));
        /// <summary>
        /// Fill for selected rows. It takes precedence over the hot-item fill in DrawItem.
        /// </summary>
        private SolidBrush m_oHighlightBrush = new SolidBrush(Color.FromArgb(49, 106, 197));
        /// <summary>
        /// Fill for the row under the mouse, used when ListBox1.HotItem equals the row being drawn
        /// and the row is not selected.
        /// </summary>
        private SolidBrush m_oHotItemBrush = new SolidBrush(Color.FromArgb(64, 64, 64));

        /// <summary>
        /// Caption loader used by LoadOemSkin to relabel the controls and the context menu and to
        /// read the empty-list text.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// At most one rule per server number, because SetIgnoreRule overwrites an existing entry
        /// for the same server. MustBeIgnored, GetIgnoreRule and IsCurrentlyIgnoring read it;
        /// ClearIgnoreRules empties it.
        /// </summary>
        private List<VstDefines.stNotifServerIgnoreRule> m_oIgnoreRuleList = new List<VstDefines.stNotifServerIgnoreRule>();

        /// <summary>
        /// Text of the placeholder row added by Clear(1). It stays null until LoadOemSkin reads it
        /// from the caption file.
        /// </summary>
        private string m_oOemListEmpty;
        /// <summary>
        /// When true, events matching an ignore rule are neither appended by AddInternal nor
        /// replaced by ReplaceInternal.
        /// </summary>
        private bool m_bHideIgnoredEvents;
        /// <summary>
        /// Number of real event rows; the placeholder row is never counted. Zero means the list is
        /// empty or shows only the placeholder. The selection, menu and ack handlers use this as a
        /// guard, and AddInternal uses it to decide when to clear the placeholder away.
        /// </summary>
        private int m_nListTimeCount;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox emptyListBox1;
        private GalraRo.DorrezoListBoxV01 ListBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuAck;
        private System.Windows.Forms.ToolStripMenuItem MenuIgnore;

        /// <summary>
        /// One list row. The pair m_nUtcTimeID plus m_nServerNo is the key that every lookup in the
        /// window matches on. m_bAcked is changed in place by AckInternal.
        /// </summary>
        public class CListElement
        {
            public long m_nUtcTimeID;
            public int m_nServerNo;
            public long m_nEventNos;
            public int m_nSubEventNo;
            public int m_nCamNo1;
            public int m_nCamNo2;
            public int m_nDurationInSeconds;
            public int m_nPrebufferInSeconds;
            public bool m_bAcked;
            public bool m_bIgnored;
            public string m_sDate;
            public string m_sTime;
            public string m_sDesc;

            public CListElement()
            {
            }

            /// <summary>
            /// Both constructors differ only in whether the strings are passed by ref. InitElement
            /// only reads them and stores the references, so the caller's variables are never
            /// reassigned.
            /// </summary>
            public CListElement(long nUtcTimeID,
                                int  nServerNo,
                                long nEventNos,
                                int  nSubEventNo,
                                int  nCamNo1,
                                int  nCamNo2,
                                int  nDurationInSeconds,
                                int  nPrebufferInSeconds,
                                bool bAcked,
                                bool bIgnored,
                                ref  string sDate,
                                ref  string sTime,
                                ref  string sDesc)
            {
                InitElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds,
                            bAcked, bIgnored, ref sDate, ref sTime, ref sDesc);
            }

            public CListElement(long nUtcTimeID,
                                int  nServerNo,
                                long nEventNos,
                                int  nSubEventNo,
                                int  nCamNo1,
                                int  nCamNo2,
                                int  nDurationInSeconds,
                                int  nPrebufferInSeconds,
                                bool bAcked,
                                bool bIgnored,
                                string sDate,
                                string sTime,
                                string sDesc)
            {
                InitElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds,
                            bAcked, bIgnored, ref sDate, ref sTime, ref sDesc);
            }

            /// <summary>
            /// Copies every argument into the matching field; shared by both parameterised
            /// constructors.
            /// </summary>
            private void InitElement(long nUtcTimeID,
                                     int  nServerNo,
                                     long nEventNos,
                                     int  nSubEventNo,
                                     int  nCamNo1,
                                     int  nCamNo2,
                                     int  nDurationInSeconds,
                                     int  nPrebufferInSeconds,
                                     bool bAcked,
                                     bool bIgnored,
                                     ref  string sDate,
                                     ref  string sTime,
                                     ref  string sDesc)
            {
                m_nUtcTimeID = nUtcTimeID;
                m_nServerNo = nServerNo;
                m_nEventNos = nEventNos;
                m_nSubEventNo = nSubEventNo;
                m_nCamNo1 = nCamNo1;
                m_nCamNo2 = nCamNo2;
                m_nDurationInSeconds = nDurationInSeconds;
                m_nPrebufferInSeconds = nPrebufferInSeconds;
                m_bAcked = bAcked;
                m_bIgnored = bIgnored;
                m_sDate = sDate;
                m_sTime = sTime;
                m_sDesc = sDesc;
            }

            /// <summary>
            /// Date, time and description joined by single spaces, for example "d t text" from
            /// m_sDate "d", m_sTime "t" and m_sDesc "text".
            /// </summary>
            public override string ToString()
            {
                return (m_sDate + " " + m_sTime + " " + m_sDesc);
            }
        }

        /// <summary>
        /// The designer setup wires the Load, Resize, selection, right-click and menu handlers;
        /// column sizing and the first placeholder row follow later, in the Load handler.
        /// </summary>
        public NotificationWnd()
        {
            InitializeComponent();
        }

        //=====================================================================

        private void NotificationWnd_Load(object sender, EventArgs e)
        {
            contextMenuStrip1.Renderer = new MyToolStripRenderer();

            ListBox1.Left = 0;
            ListBox1.Top = 0;
            // Multi-selection is what lets AckCurrent acknowledge several rows at once and lets
            // the menu check whether the selected rows share a server.
            ListBox1.EnableMultipleSelection(true);

            // Puts the plain box on the list's spot, so swapping it in during a resize covers the
            // same area.
            emptyListBox1.Location = ListBox1.Location;

            m_nListTimeCount = 0;

            // DrawItem is hooked here rather than in InitializeComponent, so rows are owner-drawn
            // only once the control has loaded.
            ListBox1.DrawItem += new DrawItemEventHandler(ListBox1_DrawItem);

            // Column widths are measured on sample strings using the control's own Font, set to
            // Tahoma 9.75 in InitializeComponent, not the 7.5 pt row fonts. The extra 14 and 20
            // pixels leave a gap before the next column.
            SizeF sf = ListBox1.CreateGraphics().MeasureString("2011-12-24", Font);
            m_nWidthCol1 = (int)(sf.Width) + 14;

            sf = ListBox1.CreateGraphics().MeasureString("12:34:56", Font);
            m_nWidthCol2 = (int)(sf.Width) + 20;

            // Starts with the placeholder row, so the list is never blank before the first event
            // arrives.
            Clear(1);
        }

        //=====================================================================

        private void ListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Background priority is selected fill, then hot-item fill, then the default
            // background. The index > -1 check keeps a hot-item value of -1 from matching an empty
            // draw request.
            bool sel = ((e.State & DrawItemState.Selected) > 0);
            if (sel)
            {
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            }
            else if ((ListBox1.HotItem == e.Index) && (e.Index > -1))
            {
                e.Graphics.FillRectangle(m_oHotItemBrush, e.Bounds);
            }
            else
            {
                e.DrawBackground();
            }

            // The background is painted even for index -1, but there is no row object to draw text
            // from, so the handler stops here.
            if (e.Index < 0)
            {
                return;
            }

            CListElement oElement = (CListElement)(ListBox1.Get(e.Index));

            Rectangle r = e.Bounds;

            // Moves the text down one pixel inside the row bounds.
            r.Y += 1;
            r.Height -= 1;

            bool bAcked = oElement.m_bAcked;
            bool bIgnored = oElement.m_bIgnored;

            // An ignored row is drawn like an acknowledged one: regular font and no blinking,
            // whatever its m_bAcked says.
            if (bIgnored)
            {
                bAcked = true;
            }

            Font oUsedFont1, oUsedFont2;

            if (bAcked)
            {
                oUsedFont1 = m_oRegularFont;
                oUsedFont2 = m_oRegularFont;
            }
            else
            {
                oUsedFont1 = m_oBoldFont;
                oUsedFont2 = m_oBoldFont;
            }

            // Strikeout is applied only to the description column; date and time keep oUsedFont1.
            if (bIgnored)
            {
                oUsedFont2 = m_oStrikeoutFont;
            }

            SolidBrush oBrush;
            // Acknowledged rows use white text when selected and gray otherwise. Unacknowledged
            // rows follow m_bBlinkState, even while selected.
            if (bAcked)
            {
                if (sel)
                {
                    oBrush = m_oBrushWhite;
                }
                else
                {
                    oBrush = m_oBrushGray;
                }
            }
            else
            {
                if (m_bBlinkState)
                {
                    oBrush = m_oBrushGray;
                }
                else
                {
                    oBrush = m_oBrushWhite;
                }
            }

            // Columns are drawn left to right in one rectangle that is narrowed as it moves. For
            // example, with m_nWidthCol1 at 80 and m_nWidthCol2 at 70, the time starts 80 pixels
            // in and the description 150 pixels in, each clipped to the remaining width.
            e.Graphics.DrawString(oElement.m_sDate, oUsedFont1, oBrush, r);
            r.X += m_nWidthCol1;
            r.Width -= m_nWidthCol1;

            e.Graphics.DrawString(oElement.m_sTime, oUsedFont1, oBrush, r);
            r.X += m_nWidthCol2;
            r.Width -= m_nWidthCol2;

            e.Graphics.DrawString(oElement.m_sDesc, oUsedFont2, oBrush, r);
            e.DrawFocusRectangle();
        }

        //=====================================================================

        public void ResizeBegin()
        {
            // Shows the plain box in place of the list; ResizeEnd swaps them back.
            emptyListBox1.Visible = true;
            ListBox1.Visible = false;
        }

        public void ResizeEnd()
        {
            ListBox1.Visible = true;
            emptyListBox1.Visible = false;
        }

        private void NotificationWnd_Resize(object sender, EventArgs e)
        {
            // The list fills the whole control, and the placeholder box follows its size so that
            // ResizeBegin covers the same area.
            ListBox1.Width = this.Width;
            ListBox1.Height = this.Height;

            emptyListBox1.Size = ListBox1.Size;

            ListBox1.Refresh();
        }

        //=====================================================================

        public void Clear(long nMsgNo)
        {
            // Empties the list. Only nMsgNo 1 adds the placeholder row; any other value leaves the
            // list empty.
            ListBox1.Clear();

            if (nMsgNo == 1)
            {
                // Placeholder row: server -1, cameras -1 and acknowledged, so it never blinks and
                // never makes IsAllAcked false. It is not counted in m_nListTimeCount, so
                // AddInternal removes it on the first real event.
                CListElement oElement = new CListElement(0, -1, 0, 0, -1, -1, 0, 0, true, false, m_oOemListEmpty, "", "");
                ListBox1.Add(oElement);
            }

            // Resetting the count makes the selection and menu handlers treat whatever is shown as
            // having no real events.
            m_nListTimeCount = 0;

            RefreshAllAcked();
            ListBox1.Visible = true;
        }

        //=====================================================================

        private long m_nMinUtcTime;

        /// <summary>
        /// Threshold in the same units as the time IDs. Events with an ID below it are acknowledged
        /// on arrival, and AddInternal inserts them in time order instead of appending them.
        /// </summary>
        public void SetMinUtcTime(long nUtcTime)
        {
            m_nMinUtcTime = nUtcTime;
        }

        //=====================================================================

        public VstDefines.stNotificationResult UpdateExisting(long nUtcTimeID,
                                                              int nServerNo,
                                                              long nEventNos,
                                                              int nSubEventNo,
                                                              int nCamNo1,
                                                              int nCamNo2,
                                                              int nDurationInSeconds,
                                                              int nPrebufferInSeconds,
                                                              ref string sDate,
                                                              ref string sTime,
                                                              ref string sDesc)
        {
            // Replaces only a row whose time ID and server number already match. If none matches,
            // nothing is added and the result has bExisted false.
            return ReplaceInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                                   nDurationInSeconds, nPrebufferInSeconds,
                                   ref sDate, ref sTime, ref sDesc);
        }

        //=====================================================================

        public VstDefines.stNotificationResult AddNew(long nUtcTimeID,
                                                      int nServerNo,
                                                      long nEventNos,
                                                      int nSubEventNo,
                                                      int nCamNo1,
                                                      int nCamNo2,
                                                      int nDurationInSeconds,
                                                      int nPrebufferInSeconds,
                                                      ref string sDate,
                                                      ref string sTime,
                                                      ref string sDesc)
        {
            // Appends without checking for an existing row with the same key, so calling this
            // twice with one key gives two rows.
            return AddInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                               nDurationInSeconds, nPrebufferInSeconds,
                               ref sDate, ref sTime, ref sDesc);
        }

        //=====================================================================

        public VstDefines.stNotificationResult AddNew(long nUtcTimeID,
                                                      int nServerNo,
                                                      long nEventNos,
                                                      int nSubEventNo,
                                                      int nCamNo1,
                                                      int nCamNo2,
                                                      int nDurationInSeconds,
                                                      int nPrebufferInSeconds,
                                                      string sDate,
                                                      string sTime,
                                                      string sDesc)
        {
            // Same as the ref overload; the by-value strings are handed on as ref to locals that
            // AddInternal does not reassign.
            return AddInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                               nDurationInSeconds, nPrebufferInSeconds,
                               ref sDate, ref sTime, ref sDesc);
        }

        //=====================================================================

        private VstDefines.stNotificationResult ReplaceInternal(long nUtcTimeID,
                                                                int nServerNo,
                                                                long nEventNos,
                                                                int nSubEventNo,
                                                                int nCamNo1,
                                                                int nCamNo2,
                                                                int nDurationInSeconds,
                                                                int nPrebufferInSeconds,
                                                                ref string sDate,
                                                                ref string sTime,
                                                                ref string sDesc)
        {
            // Every flag starts false, so a missing row or a hidden event reports only the flags
            // set explicitly below.
            VstDefines.stNotificationResult oNotifResult = new VstDefines.stNotificationResult();

            oNotifResult.bAddedNew = false;
            oNotifResult.bExisted = false;
            oNotifResult.bExistingEventModified = false;
            oNotifResult.bExistingCamModified = false;
            oNotifResult.bAcked = false;
            oNotifResult.bSelected = false;
            oNotifResult.bIgnored = false;

            int nCount = ListBox1.GetCount();

            for (int i = 0; i < nCount; i++)
            {
                CListElement oElement = (CListElement)(ListBox1.Get(i));

                // First match on the key pair wins; later duplicates are never touched.
                if ((oElement.m_nUtcTimeID == nUtcTimeID) &&
                    (oElement.m_nServerNo == nServerNo))
                {
                    oNotifResult.bExisted = true;

                    oNotifResult.bSelected = false;
                    // Selection is recorded before the row is swapped, because inserting and
                    // removing rows at this index would otherwise leave a different row selected.
                    if (ListBox1.SelectedIndex == i)
                    {
                        oNotifResult.bSelected = true;
                    }

                    oNotifResult.bAcked = oElement.m_bAcked;

                    // A change in the event or sub-event number marks the update as modified and
                    // clears the acknowledgment, so the row blinks again unless a later rule below
                    // acknowledges it.
                    if ((oElement.m_nEventNos != nEventNos) ||
                        (oElement.m_nSubEventNo != nSubEventNo))
                    {
                        oNotifResult.bExistingEventModified = true;
                        oNotifResult.bAcked = false;
                    }

                    // Camera pairs are compared without regard to order: (3,5) and (5,3) count as
                    // the same.
                    if (!CamerasAreTheSame(oElement.m_nCamNo1, oElement.m_nCamNo2, nCamNo1, nCamNo2))
                    {
                        oNotifResult.bExistingCamModified = true;
                    }

                    // These checks run after the modification check, so they win. For example, a
                    // modified event older than m_nMinUtcTime still ends up acknowledged.
                    if (nUtcTimeID < m_nMinUtcTime)
                    {
                        oNotifResult.bAcked = true;
                    }

                    bool bUseIgnored = MustBeIgnored(nUtcTimeID, nServerNo, nCamNo1, nCamNo2);
                    if (bUseIgnored)
                    {
                        oNotifResult.bAcked = true;
                    }
                    oNotifResult.bIgnored = bUseIgnored;

                    // When hidden, the old row stays in the list exactly as it was, while the
                    // result still reports bIgnored.
                    bool bSkip = (bUseIgnored && m_bHideIgnoredEvents);
                    if (!bSkip)
                    {
                        CListElement oElement1 = new CListElement(nUtcTimeID,
                                                                  nServerNo,
                                                                  nEventNos,
                                                                  nSubEventNo,
                                                                  nCamNo1,
                                                                  nCamNo2,
                                                                  nDurationInSeconds,
                                                                  nPrebufferInSeconds,
                                                                  oNotifResult.bAcked,
                                                                  bUseIgnored,
                                                                  ref sDate,
                                                                  ref sTime,
                                                                  ref sDesc);

                        // The new row goes in at i, pushing the old one to i + 1, which is then
                        // removed. The row keeps its position, and m_nListTimeCount is unchanged.
                        ListBox1.Insert(i, oElement1);
                        ListBox1.RemoveAt(i + 1, false);

                        if (oNotifResult.bSelected)
                        {
                            // The selection is restored without raising NotificationSelected, so
                            // an update does not look like a user click.
                            ListBoxSelectInternal(i, false);
                        }
                    }

                    RefreshAllAcked();
                    return oNotifResult;
                }
            }

            RefreshAllAcked();

            return oNotifResult;
        }

        //=====================================================================

        private VstDefines.stNotificationResult AddInternal(long nUtcTimeID,
                                                            int nServerNo,
                                                            long nEventNos,
                                                            int nSubEventNo,
                                                            int nCamNo1,
                                                            int nCamNo2,
                                                            int nDurationInSeconds,
                                                            int nPrebufferInSeconds,
                                                            ref string sDate,
                                                            ref string sTime,
                                                            ref string sDesc)
        {
            VstDefines.stNotificationResult oNotifResult = new VstDefines.stNotificationResult();

            oNotifResult.bAddedNew = false;
            oNotifResult.bExisted = false;
            oNotifResult.bExistingEventModified = false;
            oNotifResult.bExistingCamModified = false;
            oNotifResult.bAcked = false;
            oNotifResult.bSelected = false;
            oNotifResult.bIgnored = false;

            // A count of zero means the list holds at most the placeholder, which is cleared
            // before the first real row goes in.
            if (m_nListTimeCount <= 0)
            {
                ListBox1.Clear();
            }

            // Trimming removes the top row. It is skipped when the incoming event will be hidden,
            // so a dropped event does not cost a visible row.
            if ((m_nListTimeCount >= MAX_LIST_COUNT) &&
                !(m_bHideIgnoredEvents && MustBeIgnored(nUtcTimeID, nServerNo, nCamNo1, nCamNo2)))
            {
                ListBox1.RemoveAt(0, false);
                m_nListTimeCount--;
            }

            bool bSorted = false;
            // An older event is acknowledged and placed by time instead of appended at the bottom.
            if (nUtcTimeID < m_nMinUtcTime)
            {
                bSorted = true;
                oNotifResult.bAcked = true;
            }

            bool bUseIgnored = MustBeIgnored(nUtcTimeID, nServerNo, nCamNo1, nCamNo2);
            if (bUseIgnored)
            {
                oNotifResult.bAcked = true;
            }

            oNotifResult.bIgnored = bUseIgnored;

            bool bSkip = (bUseIgnored && m_bHideIgnoredEvents);
            if (!bSkip)
            {
                CListElement oElement = new CListElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo,
                                                         nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds,
                                                         oNotifResult.bAcked, bUseIgnored,
                                                         ref sDate, ref sTime, ref sDesc);

                if (bSorted)
                {
                    AddSortedInternal(ref oElement);
                }
                else
                {
                    ListBox1.Add(oElement);
                    m_nListTimeCount++;
                }
            }

            // Set whether or not a row was actually added, including when the event was hidden.
            oNotifResult.bAddedNew = true;

            RefreshAllAcked();

            return oNotifResult;
        }

        //=====================================================================

        private void AddSortedInternal(ref CListElement oElement)
        {
            // Inserts before the first row whose time ID is greater than or equal to the new one.
            // For example, with rows 10, 20 and 30, a new 15 goes to index 1 and a new 40 is
            // appended. Either way the count goes up by one.
            int nCount = ListBox1.GetCount();
            for (int i = 0; i < nCount; i++)
            {
                CListElement oElement1 = (CListElement)(ListBox1.Get(i));
                if (oElement1.m_nUtcTimeID >= oElement.m_nUtcTimeID)
                {
                    ListBox1.Insert(i, oElement);
                    m_nListTimeCount++;
                    return;
                }
            }

            ListBox1.Add(oElement);
            m_nListTimeCount++;
        }

        //=====================================================================

        private bool CamerasAreTheSame(int nCurCamNo1, int nCurCamNo2, int nNewCamNo1, int nNewCamNo2)
        {
            // The pair matches if it is equal in the same order or swapped. (1,2) against (2,1) is
            // true; (1,2) against (1,3) is false.
            if ((nCurCamNo1 == nNewCamNo1) && (nCurCamNo2 == nNewCamNo2))
            {
                return true;
            }

            if ((nCurCamNo1 == nNewCamNo2) && (nCurCamNo2 == nNewCamNo1))
            {
                return true;
            }

            return false;
        }

        //=====================================================================

        private string StringRight(ref string s, int nLen)
        {
            // Takes the last nLen characters. For example "abcdef" with 3 gives "def". If nLen is
            // larger than the string, the start is clamped to 0 and the whole string comes back.
            int nStart = s.Length - nLen;
            if (nStart < 0)
            {
                nStart = 0;
            }

            return s.Substring(nStart);
        }

        //=====================================================================

        public void LoadOemSkin(string oPath)
        {
            // Looks for CMS.ini under the Captions folder of oPath. Only when that succeeds are
            // the control captions, the menu captions and the empty-list text replaced. The text
            // falls back to "Notification list empty." when the key is missing.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_oIniFile.LoadOemContextMenuStrip(contextMenuStrip1);

                m_oOemListEmpty = m_oIniFile.Read("MESSAGES", "MSG_LIST_EMPTY", "Notification list empty.");
            }
        }

        //=====================================================================

        private void ListBox1_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // With no selection, nothing is raised.
            int nIndex = ListBox1.SelectedIndex;
            if (nIndex < 0)
            {
                return;
            }

            long nValue = e.nParam2;

            // The placeholder row can be selected, but while m_nListTimeCount is zero no event is
            // raised for it.
            if (m_nListTimeCount > 0)
            {
                // When nParam2 is 1 or less, the row's data is sent. Any larger value sends
                // all-zero arguments with cameras -1 instead of one row's data.
                if (nValue <= 1)
                {
                    VstPublicDelegates.NotificationEventArgs oArgs = PrepareEventNotification(nIndex);
                    OnNotificationSelected(oArgs);
                }
                else
                {
                    VstPublicDelegates.NotificationEventArgs oArgs = new VstPublicDelegates.NotificationEventArgs(0, 0, 0, 0, -1, -1, 0, 0);
                    OnNotificationSelected(oArgs);
                }
            }
        }

        //=====================================================================

        private void ListBoxSelectInternal(int nIndex, bool bRaiseEvent)
        {
            // An index of -1 clears the selection, which SelectNone relies on. The event is raised
            // only when asked, using the row at nIndex.
            ListBox1.SelectedIndex = nIndex;

            if (bRaiseEvent)
            {
                VstPublicDelegates.NotificationEventArgs oArgs = PrepareEventNotification(nIndex);
                OnNotificationSelected(oArgs);
            }
        }

        //=====================================================================

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu actions work on ListBox1.SelectedIndex only, except Ack, which goes through
            // AckCurrent and covers every selected row.
            int nIndex = ListBox1.SelectedIndex;
            if (nIndex < 0)
            {
                return;
            }

            if (m_nListTimeCount > 0)
            {
                if (e.ClickedItem.Name == "MenuOpen")
                {
                    VstPublicDelegates.NotificationEventArgs oArgs = PrepareEventNotification(nIndex);
                    OnOpenWithClient(oArgs);
                }
                else if (e.ClickedItem.Name == "MenuIgnore")
                {
                    VstPublicDelegates.NotificationEventArgs oArgs = PrepareEventNotification(nIndex);
                    OnIgnoreEvents(oArgs);
                }
                else
                {
                    // Any item other than MenuOpen and MenuIgnore, which here is MenuAck,
                    // acknowledges the selection without moving on.
                    AckCurrent(false);
                }
            }
        }

        //=====================================================================

        private VstPublicDelegates.NotificationEventArgs PrepareEventNotification(int nIndex)
        {
            // Event and sub-event numbers are always sent as 0; only time ID, server, cameras,
            // duration and prebuffer come from the row.
            CListElement oElement = (CListElement)(ListBox1.Get(nIndex));

            long nEventNos = 0;
            long nSubEventNo = 0;
            long nUtcTimeID = oElement.m_nUtcTimeID;
            int nServerNo = oElement.m_nServerNo;
            int nCamNo1 = oElement.m_nCamNo1;
            int nCamNo2 = oElement.m_nCamNo2;
            int nDurationInSeconds = oElement.m_nDurationInSeconds;
            int nPrebufferInSeconds = oElement.m_nPrebufferInSeconds;

            VstPublicDelegates.NotificationEventArgs oArgs = new VstPublicDelegates.NotificationEventArgs(nEventNos,
                                                                                                          nSubEventNo,
                                                                                                          nUtcTimeID,
                                                                                                          nServerNo,
                                                                                                          nCamNo1,
                                                                                                          nCamNo2,
                                                                                                          nDurationInSeconds,
                                                                                                          nPrebufferInSeconds);

            return (oArgs);
        }

        //=====================================================================

        public bool GetSelected(out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
        {
            // The out values are set first, so callers get 0 for time and server and -1 for both
            // cameras when false is returned.
            nUtcTimeID = 0;
            nServerNo = 0;
            nCamNo1 = -1;
            nCamNo2 = -1;

            int nIndex = ListBox1.SelectedIndex;
            if (nIndex < 0)
            {
                return (false);
            }

            CListElement oElement = (CListElement)(ListBox1.Get(nIndex));

            nUtcTimeID = oElement.m_nUtcTimeID;
            nServerNo = oElement.m_nServerNo;
            nCamNo1 = oElement.m_nCamNo1;
            nCamNo2 = oElement.m_nCamNo2;

            return (true);
        }
        
        //=====================================================================

        public void SelectNext(bool bRaiseEvent)
        {
            // Moves down one row, stopping at the last. With no selection (-1) it selects row 0;
            // on an empty list nothing happens.
            int nNewIndex = ListBox1.SelectedIndex + 1;
            if (nNewIndex >= ListBox1.GetCount())
            {
                nNewIndex = ListBox1.GetCount() - 1;
            }

            if (nNewIndex >= 0)
            {
                ListBoxSelectInternal(nNewIndex, bRaiseEvent);
            }
        }

        //=====================================================================

        public void SelectPrev(bool bRaiseEvent)
        {
            // Moves up one row, stopping at row 0. With no selection it also selects row 0.
            int nNewIndex = ListBox1.SelectedIndex - 1;
            if (nNewIndex < 0)
            {
                nNewIndex = 0;
            }

            if (ListBox1.GetCount() > 0)
            {
                ListBoxSelectInternal(nNewIndex, bRaiseEvent);
            }
        }

        //=====================================================================

        public void SelectLast(bool bRaiseEvent)
        {
            // An empty list gives -1 here, and the method returns without changing the selection.
            int nNewIndex = ListBox1.GetCount() - 1;
            if (nNewIndex < 0)
            {
                return;
            }

            ListBoxSelectInternal(nNewIndex, bRaiseEvent);
        }

        //=====================================================================

        public void SelectNone()
        {
            // Clears the selection without raising NotificationSelected.
            ListBoxSelectInternal(-1, false);
        }

        //=====================================================================

        public bool Select(long nUtcTimeID, int nServerNo, bool bRaiseEvent)
        {
            // Hides any open context menu so that it cannot act on the old selection.
            contextMenuStrip1.Visible = false;

            int nCount = ListBox1.GetCount();

            for (int i = 0; i < nCount; i++)
            {
                // Linear search on the key pair; the first match is selected. Returns false and
                // leaves the selection alone when no row matches.
                CListElement oElement = (CListElement)(ListBox1.Get(i));

                if ((oElement.m_nUtcTimeID == nUtcTimeID) &&
                    (oElement.m_nServerNo == nServerNo))
                {
                    ListBoxSelectInternal(i, bRaiseEvent);
                    return true;
                }
            }

            return (false);
        }

        //=====================================================================

        public bool ForceReselect(bool bRaiseEvent)
        {
            // Returns true without doing anything when no event is wanted. Otherwise it re-raises
            // NotificationSelected for the current row, if any, and returns false.
            if (!bRaiseEvent)
            {
                return (true);
            }

            int nIndex = ListBox1.SelectedIndex;
            if (nIndex != -1)
            {
                VstPublicDelegates.NotificationEventArgs oArgs = PrepareEventNotification(nIndex);
                OnNotificationSelected(oArgs);
            }

            return (false);
        }

        //=====================================================================

        public bool IsAcked(long nUtcTimeID, int nServerNo)
        {
            // A key that is not in the list reports true, so callers treat unknown events as
            // acknowledged.
            int nCount = ListBox1.GetCount();

            for (int i = 0; i < nCount; i++)
            {
                CListElement oElement = (CListElement)(ListBox1.Get(i));

                if ((oElement.m_nUtcTimeID == nUtcTimeID) &&
                    (oElement.m_nServerNo == nServerNo))
                {
                    return (oElement.m_bAcked);
                }
            }

            return (true);
        }

        //=====================================================================

        public bool IsAckedSelected()
        {
            // With no selection, true is returned.
            int nIndex = ListBox1.SelectedIndex;
            if (nIndex < 0)
            {
                return (true);
            }

            CListElement oElement = (CListElement)(ListBox1.Get(nIndex));

            return (oElement.m_bAcked);
        }

        //=====================================================================

        public bool IsAllAcked()
        {
            return (m_bAllAcked);
        }

        //=====================================================================

        private void RefreshAllAcked()
        {
            // Scans every row, the placeholder included. The placeholder is created acknowledged,
            // so it never makes the result false.
            bool bRes = true;
            int nCount = ListBox1.GetCount();

            for (int i = 0; i < nCount; i++)
            {
                CListElement oElement = (CListElement)(ListBox1.Get(i));

                if (!oElement.m_bAcked)
                {
                    bRes = false;
                }
            }

            m_bAllAcked = bRes;
        }

        //=====================================================================

        public void AckCurrent(bool bMoveToNextUnacked)
        {
            // With more than one row selected, moving on is turned off, because the next
            // unacknowledged row is searched from SelectedIndex alone.
            ListBox.SelectedIndexCollection oSelCol = ListBox1.GetSelectedIndexCollection();

            if (oSelCol.Count > 1)
            {
                bMoveToNextUnacked = false;
            }
            
            int i;
            for (i = 0; i < oSelCol.Count; i++)
            {
                // Each selected index is acknowledged in turn; AckInternal does nothing while only
                // the placeholder is shown.
                AckInternal(oSelCol[i]);
            }

            ListBox1.Refresh();

            bool bDatesToShow = false;
            
            if (bMoveToNextUnacked)
            {
                // A false result means the selection did not move: there is no unacknowledged row
                // from here on and the current row is already the last.
                if (!MoveToNextUnackedOrEnd())
                {
                    bDatesToShow = true;
                }
            }
           
            if (bDatesToShow)
            {
                // Same all-zero arguments, with cameras -1, as the selection handler sends for
                // larger nParam2 values.
                VstPublicDelegates.NotificationEventArgs oArgs = new VstPublicDelegates.NotificationEventArgs(0, 0, 0, 0, -1, -1, 0, 0);
                OnNotificationSelected(oArgs);
            }

            // Recomputed after the optional move so IsAllAcked reflects the rows just
            // acknowledged.
            RefreshAllAcked();
        }

        //==============================================================================

        private void AckInternal(int nIndex)
        {
            // Guarded by m_nListTimeCount so the placeholder row is never edited. ReplaceAt writes
            // the changed row back into the list box.
            if ((nIndex >= 0) && (m_nListTimeCount > 0))
            {
                CListElement oElement = (CListElement)(ListBox1.Get(nIndex));

                oElement.m_bAcked = true;

                ListBox1.ReplaceAt(nIndex, oElement);
            }
        }

        //=====================================================================

        private bool MoveToNextUnackedOrEnd()
        {
            // Searches from the current row inclusive, so after AckCurrent the row just
            // acknowledged is skipped naturally. For example, with acknowledged flags T,T,F,T and
            // row 0 selected, row 2 is chosen. With none left it falls back to the last row, and
            // if that is already selected, false is returned.
            int nCurIndex = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();

            int nStartIndex = nCurIndex;
            if (nStartIndex < 0)
            {
                nStartIndex = 0;
            }

            int nNewIndex = -1;
            for (int i = nStartIndex; i < nCount; i++)
            {
                CListElement oElement = (CListElement)(ListBox1.Get(i));
                bool bAcked = oElement.m_bAcked;

                if (!bAcked)
                {
                    nNewIndex = i;
                    break;
                }
            }

            if (nNewIndex == -1)
            {
                nNewIndex = nCount - 1;
            }

            if (nNewIndex == nCurIndex)
            {
                return (false);
            }

            // The chosen row is selected with an event, so listeners see the new notification.
            ListBoxSelectInternal(nNewIndex, true);
            return (true);
        }

        //=============================================================================

        private bool MoveToEnd()
        {
            int nCurIndex = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();

            int nStartIndex = nCurIndex;
            if (nStartIndex < 0)
            {
                nStartIndex = 0;
            }

            // Always targets the last row; false when the list is empty and nothing is selected,
            // or when the last row is already selected.
            int nNewIndex = nCount - 1;

            if (nNewIndex == nCurIndex)
            {
                return (false);
            }

            ListBoxSelectInternal(nNewIndex, true);
            return (true);
        }

        //=====================================================================

        public void Blink()
        {
            // Only unacknowledged rows are invalidated, so each call repaints just the rows whose
            // brush depends on m_bBlinkState.
            m_bBlinkState = !m_bBlinkState;

            int nCount = ListBox1.GetCount();

            for (int i = 0; i < nCount; i++)
            {
                CListElement oElement = (CListElement)(ListBox1.Get(i));

                if (!oElement.m_bAcked)
                {
                    Rectangle oRec = ListBox1.GetItemRectangle(i);

                    ListBox1.Invalidate(oRec, true);
                }
            }
        }
        
        //=====================================================================

        private void ListBox1_RightClick(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // nParam1 holds the index of the row clicked.
            int nIndex = (int)e.nParam1;

            bool bNewSel = true;

            ListBox.SelectedIndexCollection oSelCol = ListBox1.GetSelectedIndexCollection();
            // If the clicked row is already part of the selection, the selection is kept, so a
            // menu action applies to every selected row.
            for (int i = 0; i < oSelCol.Count; i++)
            {
                if (oSelCol[i] == nIndex)
                {
                    bNewSel = false;
                    break;
                }
            }

            if (bNewSel)
            {
                // Clicking outside the selection replaces it with the clicked row and raises
                // NotificationSelected before the menu opens.
                ListBoxSelectInternal((int)e.nParam1, true);
            }

            contextMenuStrip1.Show(Control.MousePosition);
        }

        //=====================================================================

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Items[1] and Items[2] are MenuOpen and MenuIgnore, in the order added in
            // InitializeComponent. MenuAck at Items[0] is never disabled here.
            ListBox.SelectedIndexCollection oSelCol = ListBox1.GetSelectedIndexCollection();

            if (oSelCol.Count <= 1)
            {
                contextMenuStrip1.Items[1].Enabled = true;
                contextMenuStrip1.Items[2].Enabled = true;
                return;
            }

            // Are all selected items from the same server?

            CListElement oElement = (CListElement)(ListBox1.Get(oSelCol[0]));
            // Open and Ignore send one server's data, so they are enabled only when all selected
            // rows share the first row's server number.
            int nServerNo = oElement.m_nServerNo;
            bool bEnab = true;

            for (int i = 1; i < oSelCol.Count; i++)
            {
                oElement = (CListElement)(ListBox1.Get(oSelCol[i]));
                if (nServerNo != oElement.m_nServerNo)
                {
                    bEnab = false;
                    break;
                }
            }

            contextMenuStrip1.Items[1].Enabled = bEnab;
            contextMenuStrip1.Items[2].Enabled = bEnab;
        }

        //=====================================================================

        private bool MustBeIgnored(long nUtcTimeID, int nServerNo, int nCamNo1, int nCamNo2)
        {
            // Checks every rule for the server; any rule matching both camera and time is enough
            // to return true.
            bool bIgnore = false;
            int nCount = m_oIgnoreRuleList.Count;

            for (int i = 0; i < nCount; i++)
            {
                if (m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    bool bSameCamIgnore = false;
                    ulong nCamBit = 0;

                    // Each camera number from 0 to 63 selects that bit of the rule's mask. For
                    // example, camera 3 gives bit value 8, which matches a mask of 0x8 or 0xC, and
                    // a negative camera number is not checked at all.
                    if (nCamNo1 >= 0)
                    {
                        nCamBit = 0x0000000000000001;
                        nCamBit = (nCamBit << nCamNo1);

                        if ((m_oIgnoreRuleList[i].nCameras & nCamBit) != 0)
                        {
                            bSameCamIgnore = true;
                        }
                    }

                    if (nCamNo2 >= 0)
                    {
                        nCamBit = 0x0000000000000001;
                        nCamBit = (nCamBit << nCamNo2);

                        if ((m_oIgnoreRuleList[i].nCameras & nCamBit) != 0)
                        {
                            bSameCamIgnore = true;
                        }
                    }
                    
                    // An event with no cameras (both -1) matches only a rule whose mask equals
                    // exactly 0xffffffff.
                    if ((m_oIgnoreRuleList[i].nCameras == 0xffffffff) &&
                        (nCamNo1 == -1) &&
                        (nCamNo2 == -1))
                    {
                        bSameCamIgnore = true;
                    }

                    if (bSameCamIgnore)
                    {
                        // The time window is inclusive at both ends and uses the same file-time
                        // units as SetIgnoreRule.
                        if ((nUtcTimeID >= m_oIgnoreRuleList[i].nUtcStartTime) &&
                            (nUtcTimeID <= m_oIgnoreRuleList[i].nUtcEndTime))
                        {
                            bIgnore = true;
                        }
                    }
                }
            }

            return (bIgnore);
        }

        //=====================================================================

        public void ClearIgnoreRules()
        {
            m_oIgnoreRuleList.Clear();
        }

        //=====================================================================

        public void SetIgnoreRule(int nServerNo, ulong nCameras, int nDelayIndex, int nDelayAsSec)
        {
            // Builds a rule that starts now. The times come from ToFileTimeUtc, in 100-nanosecond
            // ticks, and are compared directly against event time IDs.
            VstDefines.stNotifServerIgnoreRule oRule;

            oRule.nServerNo = nServerNo;
            oRule.nCameras = nCameras;
            oRule.nDelayIndex = nDelayIndex;
            oRule.nDelayAsSec = nDelayAsSec;

            DateTime oDT = DateTime.Now;
            oRule.nUtcStartTime = oDT.ToFileTimeUtc();

            // Both values must be zero or more for a limited window. For example, a nDelayAsSec of
            // 600 ends the rule ten minutes from now. Any negative value makes the rule last
            // twenty years.
            if ((nDelayIndex >= 0) && (nDelayAsSec >= 0))
            {
                DateTime oDT1 = oDT.AddSeconds(nDelayAsSec);
                oRule.nUtcEndTime = oDT1.ToFileTimeUtc();
            }
            else
            {
                oRule.nUtcEndTime = oDT.AddYears(20).ToFileTimeUtc();
            }

            int nCount = m_oIgnoreRuleList.Count;

            // An existing rule for the same server is overwritten, including its start time, so
            // the list keeps at most one rule per server.
            for (int i = 0; i < nCount; i++)
            {
                if (m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    m_oIgnoreRuleList[i] = oRule;
                    return;
                }
            }

            m_oIgnoreRuleList.Add(oRule);
        }

        //=====================================================================

        public void GetIgnoreRule(int nServerNo, out ulong nCameras, out int nDelayIndex, out int nDelayAsSec)
        {
            // These defaults are returned when no rule exists for the server: no cameras, index 1
            // and 600 seconds.
            nCameras = 0;
            nDelayIndex = 1;
            nDelayAsSec = 600;

            int nCount = m_oIgnoreRuleList.Count;

            for (int i = 0; i < nCount; i++)
            {
                // The loop does not stop at a match; with one rule per server, that single rule's
                // values are returned.
                if (m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    nCameras = m_oIgnoreRuleList[i].nCameras;
                    nDelayIndex = m_oIgnoreRuleList[i].nDelayIndex;
                    nDelayAsSec = m_oIgnoreRuleList[i].nDelayAsSec;
                }
            }
        }

        //=====================================================================

        public bool IsCurrentlyIgnoring(int nServerNo)
        {
            bool bRes = false;

            int nCount = m_oIgnoreRuleList.Count;

            for (int i = 0; i < nCount; i++)
            {
                // A rule with an empty camera mask never counts as ignoring, even while its time
                // window is open.
                if ((m_oIgnoreRuleList[i].nServerNo == nServerNo) &&
                    (m_oIgnoreRuleList[i].nCameras != 0))
                {
                    DateTime oDT = DateTime.Now;

                    long nUtc = oDT.ToFileTimeUtc();

                    if (nUtc >= m_oIgnoreRuleList[i].nUtcStartTime &&
                        nUtc <= m_oIgnoreRuleList[i].nUtcEndTime)
                    {
                        bRes = true;
                    }
                }
            }

            return (bRes);
        }

        //=====================================================================

        public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
        {
            // Affects only later AddNew and UpdateExisting calls; rows already shown stay as they
            // are.
            m_bHideIgnoredEvents = bHideIgnoredEvents;
        }

        //=====================================================================

        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also disposes the context menu, which was created
            // with that container as its owner.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //=====================================================================

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.emptyListBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuAck = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuIgnore = new System.Windows.Forms.ToolStripMenuItem();
            this.ListBox1 = new GalraRo.DorrezoListBoxV01();
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // emptyListBox1
            // 
            this.emptyListBox1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.emptyListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emptyListBox1.Location = new System.Drawing.Point(357, 314);
            this.emptyListBox1.Name = "emptyListBox1";
            this.emptyListBox1.Size = new System.Drawing.Size(117, 105);
            this.emptyListBox1.TabIndex = 35;
            this.emptyListBox1.TabStop = false;
            this.emptyListBox1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAck,
            this.MenuOpen,
            this.MenuIgnore});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 70);
            this.contextMenuStrip1.Tag = "";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // MenuAck
            // 
            this.MenuAck.Name = "MenuAck";
            this.MenuAck.Size = new System.Drawing.Size(142, 22);
            this.MenuAck.Tag = "BTN_ACK";
            this.MenuAck.Text = "Ack";
            // 
            // MenuOpen
            // 
            this.MenuOpen.Name = "MenuOpen";
            this.MenuOpen.Size = new System.Drawing.Size(142, 22);
            this.MenuOpen.Tag = "LB_OPEN_WITH_CLIENT";
            this.MenuOpen.Text = "Open With Client...";
            // 
            // MenuIgnore
            // 
            this.MenuIgnore.Name = "MenuIgnore";
            this.MenuIgnore.Size = new System.Drawing.Size(142, 22);
            this.MenuIgnore.Tag = "LB_IGNORE_EVENTS";
            this.MenuIgnore.Text = "Ignore Events...";
            // 
            // ListBox1
            // 
            this.ListBox1.AllString = "All";
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.CheckBoxShowAll = false;
            this.ListBox1.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = true;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(131, 113);
            this.ListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = false;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(427, 234);
            this.ListBox1.TabIndex = 36;
            this.ListBox1.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            this.ListBox1.RightClick += new VstPublicDelegates.SimpleEventHandler(this.ListBox1_RightClick);
            // 
            // NotificationWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.emptyListBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationWnd";
            this.Size = new System.Drawing.Size(689, 460);
            this.Load += new System.EventHandler(this.NotificationWnd_Load);
            this.Resize += new System.EventHandler(this.NotificationWnd_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
