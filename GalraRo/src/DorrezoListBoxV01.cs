/*
 * Wraps an owner-drawn ListBox in a UserControl and draws its own border, rows, check boxes and
 * images. The native scrollbars are hidden, and two VstScrollbarV01 bars take their place, kept in
 * step in both directions through scroll messages and TopIndex. Callers pass public indices, which
 * ValidateIndex shifts past row 0 when check-box mode shows an "All" row whose tri-state mark is
 * derived from the other rows. Every item is wrapped in ListBoxItem, and changes made by the
 * control set m_bInternalModif so they do not raise SelectedIndexChanged to subscribers.
 * ComputeExtent tracks the widest row, and ResizeInternal then AdjustScrollbar turn that and the
 * item count into bar visibility, positions and ranges. Nothing is laid out until Load sets
 * m_bLoaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Imaging;
using System.Resources;

using System.Threading;
using System.Runtime.InteropServices;

namespace GalraRo
{
    public class DorrezoListBoxV01 : UserControl
    {
        #region EVENTS

        /// <summary>
        /// Raised from the inner list's selection change only while m_bInternalModif is false, so
        /// selection changes made through this control's own methods do not reach subscribers.
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        /// <summary>
        /// Unlike SelectedIndexChanged, this is raised for every value change of the inner list,
        /// internal ones included, and always with (0, 0) arguments.
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler SelectedValueChanged;
        protected virtual void OnSelectedValueChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, e);
            }
        }

        /// <summary>
        /// Once any handler is attached, m_oListBox_DrawItem hands each row to it and skips all
        /// built-in drawing; e.Index is the inner list's index, so it counts the All row.
        /// </summary>
        public event DrawItemEventHandler DrawItem;
        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null)
            {
                DrawItem(this, e);
            }
        }

        /// <summary>
        /// Handlers attached here receive double-clicks of the inner list box, forwarded with its
        /// original EventArgs.
        /// </summary>
        public event EventHandler DoubleClick;
        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        /// <summary>
        /// Raised on a right mouse-down over a row, with that row's inner-list index (All row
        /// included) as the first parameter.
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler RightClick;
        protected virtual void OnRightClick(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (RightClick != null)
            {
                RightClick(this, e);
            }
        }

        #endregion EVENTS

        #region CLASS_ListBoxItem

        /// <summary>
        /// The object actually stored in the inner ListBox for each row. The list shows ToString,
        /// which comes from the wrapped object, while the image index and the check and enabled
        /// flags travel with it for drawing and click handling.
        /// </summary>
        private class ListBoxItem
        {
            private object m_oObject;
            public object Object
            {
                get { return m_oObject; }
                set { m_oObject = value; }
            }

            /// <summary>
            /// -1 means no image; both DrawItem and ComputeExtent also treat an index outside the
            /// image list as no image.
            /// </summary>
            private int m_nImageIndex = -1;
            public int ImageIndex
            {
                get { return m_nImageIndex; }
                set { m_nImageIndex = value; }
            }

            private bool m_bChecked = false;
            public bool Checked
            {
                get { return m_bChecked; }
                set { m_bChecked = value; }
            }

            /// <summary>
            /// Only UpdateCheckBoxShowAll sets this, on row 0, when some but not all other rows are
            /// checked; Checked is then true as well.
            /// </summary>
            private bool m_bHalfChecked = false;
            public bool HalfChecked
            {
                get { return m_bHalfChecked; }
                set { m_bHalfChecked = value; }
            }

            private bool m_bEnabled = true;
            public bool Enabled
            {
                get { return m_bEnabled; }
                set { m_bEnabled = value; }
            }

            public ListBoxItem(object oObject, int nImgIndex, bool bChecked, bool bEnabled)
            {
                m_oObject = oObject;
                m_nImageIndex = nImgIndex;
                m_bChecked = bChecked;
                m_bEnabled = bEnabled;

                m_bHalfChecked = false;
            }

            public override string ToString()
            {
                return m_oObject.ToString();
            }
        };

        #endregion CLASS_ListBoxItem

        #region CLASS_ScrollingListBox

        /// <summary>
        /// ListBox whose native scrollbars are stripped unless ShowScrollbar is set, which reports
        /// its scroll messages through Scrolled and can be told a horizontal position by a posted
        /// message, so the outer control can drive its own bars.
        /// </summary>
        private class ScrollingListBox : ListBox
        {
            private System.ComponentModel.Container components;
            private ScrollEventHandler eh;
            private bool mShowScroll = false;

            /// <summary>
            /// Matches the Win32 SCROLLINFO layout; the field order must stay as it is because the
            /// struct is passed by reference to GetScrollInfo.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct ScrollInfoStruct
            {
                public int cbSize;
                public int fMask;
                public int nMin;
                public int nMax;
                public int nPage;
                public int nPos;
                public int nTrackPos;
            }

            private const int WM_HSCROLL = 0x0114;
            private const int WM_VSCROLL = 0x0115;
            private const int WM_MOUSEWHEEL = 0x20A;
            private const int SB_LINELEFT = 0;
            private const int SB_LINERIGHT = 1;
            private const int SB_LINEUP = 0;
            private const int SB_LINEDOWN = 1;
            private const Int32 SB_PAGELEFT = 2;
            private const Int32 SB_PAGERIGHT = 3;
            private const Int32 SB_THUMBPOSITION = 4;
            private const Int32 SB_THUMBTRACK = 5;
            private const Int32 SB_LEFT = 6;
            private const Int32 SB_RIGHT = 7;
            private const Int32 SB_ENDSCROLL = 8;

            private const Int32 SIF_TRACKPOS = 0x10;
            private const Int32 SIF_RANGE = 0x1;
            private const Int32 SIF_POS = 0x4;
            private const Int32 SIF_PAGE = 0x2;
            /// <summary>
            /// Asks GetScrollInfo to fill range, page, position and track position in one call.
            /// </summary>
            private const Int32 SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS;

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern bool PostMessage(int hhwnd, uint msg, IntPtr wparam, IntPtr lparam);

            /// <summary>
            /// Each accessor reads eh, builds the combined or reduced delegate and swaps it in with
            /// CompareExchange, retrying when another thread replaced eh in between, so concurrent
            /// subscribe and unsubscribe do not lose a handler.
            /// </summary>
            [System.ComponentModel.Category("Action")]
            public event ScrollEventHandler Scrolled
            {
                add
                {
                    ScrollEventHandler vValue = eh;
                    ScrollEventHandler vOld;
                    do
                    {
                        vOld = vValue;
                        ScrollEventHandler vNew = (ScrollEventHandler)System.Delegate.Combine(vOld, value);
                        vValue = System.Threading.Interlocked.CompareExchange(ref eh, vNew, vOld);
                    }
                    while (vValue != vOld);
                }
                remove
                {
                    ScrollEventHandler vValue = eh;
                    ScrollEventHandler vOld;
                    do
                    {
                        vOld = vValue;
                        ScrollEventHandler vNew = (ScrollEventHandler)System.Delegate.Remove(vOld, value);
                        vValue = System.Threading.Interlocked.CompareExchange(ref eh, vNew, vOld);
                    }
                    while (vValue != vOld);
                }
            }

            [DllImport("user32.dll", SetLastError = true)]
            private static extern int GetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo);

            /// <summary>
            /// Builds a WM_HSCROLL wParam: shifting by SIF_TRACKPOS (16) puts nPos in the high
            /// word, and OR-ing SIF_POS (4) makes the low word 4, the SB_THUMBPOSITION code. For
            /// nPos 30 that gives 0x001E0004. Because the message is posted, the list scrolls
            /// later, when WndProc passes it to the base list.
            /// </summary>
            public void HScrollThumbPosition(int nPos)
            {
                int nNewValue = nPos << SIF_TRACKPOS;
                nNewValue = nNewValue | SIF_POS;

                PostMessage((int)this.Handle, WM_HSCROLL, (IntPtr)nNewValue, (IntPtr)nPos);
            }

            /// <summary>
            /// Horizontal scrollbar messages, posted for the themed bar, go on to the base list,
            /// which scrolls. Vertical ones are not passed on: they are posted after the wheel,
            /// which has scrolled the list itself. Both report the current position to Scrolled as
            /// EndScroll.
            /// </summary>
            protected override void WndProc(ref System.Windows.Forms.Message msg)
            {


                if (msg.Msg == WM_HSCROLL || msg.Msg == WM_VSCROLL)
                {
                    if (msg.Msg == WM_HSCROLL)
                    {
                        base.WndProc(ref msg);
                    }

                    if (eh != null)
                    {
                        // cbSize has to be set before the call; Marshal.SizeOf gives 28 for the
                        // seven ints. The outer control's handler reads TopIndex itself and does
                        // not use the position sent here.
                        ScrollInfoStruct si = new ScrollInfoStruct();
                        si.fMask = SIF_ALL;
                        si.cbSize = Marshal.SizeOf(si);
                        GetScrollInfo(msg.HWnd, 0, ref si);

                        ScrollEventArgs ev = new
                            ScrollEventArgs(ScrollEventType.EndScroll, si.nPos);

                        eh(this, ev);
                    }
                }
                else if (msg.Msg == WM_MOUSEWHEEL)
                {
                    // The list scrolls itself; the posted messages then move the themed bar to it.
                    // The wheel delta is the signed high word of wParam; negative means the wheel
                    // turned toward the user.
                    base.WndProc(ref msg);
                    // For example, a wParam of 0xFF880000 gives -120, so the wheel went toward the
                    // user and the down branch runs.
                    int fwKeys = HiWord(msg.WParam);
                    if (fwKeys < 0)
                    {
                        //Down Scroll (Mouse wheel scrolls downwards, "Internet Explorer style")
                        PostMessage((int)this.Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, (IntPtr)0);
                        PostMessage((int)this.Handle, WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);
                    }
                    else if (fwKeys > 0)
                    {
                        //Up Scroll
                        PostMessage((int)this.Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, (IntPtr)0);
                        PostMessage((int)this.Handle, WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);
                    }
                }
                else
                {
                    base.WndProc(ref msg);
                }
            }

            /// <summary>
            /// Returns bits 16 to 31 of the low 32 bits of the pointer, sign-extended when bit 31
            /// is set: 0xFF880000 gives -120 and 0x00780000 gives 120.
            /// </summary>
            public static int HiWord(IntPtr ptr)
            {
                if (((int)(long)ptr & 0x80000000) == 0x80000000)
                    return ((int)(long)ptr >> 16);
                else
                    return ((int)(long)ptr >> 16) & 0xffff;
            }

            public ScrollingListBox()
            {
                // Required for Windows Form Designer support
                InitializeComponent();
                NativeMessageCalls.Register();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Read when the window handle is created. Because mShowScroll defaults to false, both
            /// native bars are normally removed, and the outer control shows VstScrollbarV01 bars
            /// instead.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    // ShowScrollbar property has been set to false
                    CreateParams cp = base.CreateParams;

                    if (!mShowScroll)
                    {
                        cp.Style &= ~0x200000;  // Turn off VSCROLL style
                    }

                    if (!mShowScroll)
                    {
                        cp.Style &= ~0x100000;  // Turn off HSCROLL style
                    }

                    return cp;
                }
            }

            [DefaultValue(false)]
            public bool ShowScrollbar
            {
                get { return mShowScroll; }
                set
                {
                    if (value != mShowScroll)
                    {
                        mShowScroll = value;
                        if (this.Handle != IntPtr.Zero)
                        {
                            // Control already has a handle: recreate it so that CreateParams is applied
                            this.RecreateHandle();
                        }
                    }
                }
            }

            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
            }
        };

        #endregion CLASS_ScrollingListBox

        /// <summary>
        /// Pixel gap on each side of a check box or image; row text then starts at image width plus
        /// twice this, 4 pixels after the image.
        /// </summary>
        private const int m_nLeftRightPadding = 2;

        /// <summary>
        /// Created with the control but added to Controls, styled and hooked up only in Load.
        /// </summary>
        private ScrollingListBox m_oListBox = new ScrollingListBox();

        /// <summary>
        /// These two flags hold the result of the last ResizeInternal; AdjustScrollbar, Paint and
        /// GetMaxFittingWidth rely on them.
        /// </summary>
        private bool m_bVScrollVisible = false;
        private bool m_bHScrollVisible = false;

        /// <summary>
        /// Border pens for the bevel drawn in Paint; PopupMode swaps which edges get which pen.
        /// </summary>
        private Pen m_oPenBorder1 = new Pen(Color.FromArgb(172, 168, 153));
        private Pen m_oPenBorder2 = new Pen(Color.FromArgb(255, 255, 255));

        private Color m_oDisabledForeColor = Color.FromArgb(128, 128, 128);

        private bool m_bCanShowHScrollbar = true;
        private bool m_bHotTrack = false;
        private bool m_bHotTrackKeepFocus = true;
        /// <summary>
        /// Inner-list index of the row under the mouse, or -1 when there is none.
        /// </summary>
        private int m_nHotItem = -1;

        /// <summary>
        /// When both this and m_bCheckBoxShowAll are true, row 0 of the inner list is taken to be
        /// the All row, and ValidateIndex, GetCount, SelectedIndex and the bitmask methods all
        /// shift by one for it.
        /// </summary>
        private bool m_bCheckBoxMode = false;
        private bool m_bCheckBoxShowAll = false;
        private string m_sAllString = "All";

        private Color m_oListBackColor = Color.FromArgb(64, 64, 64);

        private bool m_bPopupMode = false;
        /// <summary>
        /// Set around changes the control makes to the inner list, so
        /// m_oListBox_SelectedIndexChanged does not pass them on as user selections.
        /// </summary>
        private bool m_bInternalModif = false;
        private bool m_bRightClickSelectable = false;

        private StringFormat m_oStringFormat = new StringFormat(StringFormat.GenericDefault);

        /// <summary>
        /// Width in pixels of the widest row, including check box or image and padding; it feeds
        /// the horizontal extent and the horizontal bar range.
        /// </summary>
        private int m_nMaxHorizontalExtent = 0;

        public DorrezoListBoxV01()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by Load; until then ResizeInternal returns at once, and the property setters only
        /// store their values.
        /// </summary>
        private bool m_bLoaded = false;

        /// <summary>
        /// Performs the setup that InitializeComponent does not. The item height comes from
        /// measuring "test" in the control font, so it follows font size rather than a fixed value.
        /// Layout runs last, after both bars are configured.
        /// </summary>
        private void DorrezoListBoxV01_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            m_oStringFormat.Trimming = StringTrimming.None;
            m_oStringFormat.FormatFlags = StringFormatFlags.NoWrap;

            m_oListBox.BorderStyle = BorderStyle.None;
            m_oListBox.Font = this.Font;

            Controls.Add(m_oListBox);

            m_oListBox.Location = new Point(1, 1);

            m_oListBox.BackColor = m_oListBackColor;
            m_oListBox.ForeColor = Color.FromArgb(255, 255, 255);

            m_oListBox.HorizontalScrollbar = true;

            m_oListBox.DrawMode = DrawMode.OwnerDrawFixed;

            Graphics oGraphics = this.CreateGraphics();
            int nHeight = (int)oGraphics.MeasureString("test", m_oListBox.Font).Height;
            m_oListBox.ItemHeight = nHeight;


            // Subscriptions are made only here, so the outer control sees no inner-list events
            // raised before Load.
            m_oListBox.SelectedIndexChanged += new System.EventHandler(m_oListBox_SelectedIndexChanged);
            m_oListBox.SelectedValueChanged += new System.EventHandler(m_oListBox_SelectedValueChanged);
            m_oListBox.Scrolled += new ScrollEventHandler(m_oListBox_Scrolled);
            m_oListBox.DrawItem += new DrawItemEventHandler(m_oListBox_DrawItem);
            m_oListBox.DoubleClick += new EventHandler(m_oListBox_DoubleClick);

            m_oListBox.KeyDown += new KeyEventHandler(m_oListBox_KeyDown);
            m_oListBox.KeyPress += new KeyPressEventHandler(m_oListBox_KeyPress);
            m_oListBox.KeyUp += new KeyEventHandler(m_oListBox_KeyUp);

            m_oListBox.MouseMove += new MouseEventHandler(m_oListBox_MouseMove);
            m_oListBox.MouseClick += new MouseEventHandler(m_oListBox_MouseClick);
            m_oListBox.MouseDown += new MouseEventHandler(m_oListBox_MouseDown);
            m_oListBox.MouseLeave += new EventHandler(m_oListBox_MouseLeave);

            // With these switched off, AdjustScrollbar supplies ViewPortMax and LargeChange for
            // both bars itself.
            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;
            VScroll1.BringToFront();

            HScroll1.AutoViewPort = false;
            HScroll1.AutoLargeChange = false;

            ResizeInternal();

            // The designer surface gets two sample rows so the control shows something when placed
            // on a form.
            if (this.DesignMode)
            {
                Add("Item 1");
                Add("Item 2");
            }
        }

        /// <summary>
        /// The one format used for all row text; NoWrap and no trimming are applied in Load, and
        /// callers can change its properties to alter how rows are drawn.
        /// </summary>
        [Description("")]
        [ReadOnly(true)]
        public StringFormat StringFormat
        {
            get { return m_oStringFormat; }
        }

        /// <summary>
        /// By default the control is in single-selection (only one selection is possible).
        /// </summary>
        public void EnableMultipleSelection(bool bEnable)
        {
            if (bEnable)
            {
                m_oListBox.SelectionMode = SelectionMode.MultiExtended;
            }
            else
            {
                m_oListBox.SelectionMode = SelectionMode.One;
            }
        }

        /// <summary>
        /// Resets the width tracking along with the items. In check-box mode with ShowAll, the All
        /// row is recreated here through Add; because the CheckBoxMode and CheckBoxShowAll setters
        /// only repaint, set both and then call Clear before adding items, so that row 0 is the All
        /// row that the index mapping assumes.
        /// </summary>
        public void Clear()
        {
            m_bInternalModif = true;
            m_oListBox.Items.Clear();
            m_bInternalModif = false;

            m_nMaxHorizontalExtent = 0;
            m_oListBox.HorizontalExtent = 0;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                Add(m_sAllString);
            }

            ResizeInternal();
        }

        private ImageList m_oImageList = null;
        /// <summary>
        /// Only the reference is stored, and widths already measured are not redone, so set the
        /// image list before adding items for ComputeExtent to count image widths.
        /// </summary>
        public void SetImageList(ref ImageList oImgList)
        {
            m_oImageList = oImgList;
        }

        private bool m_bBatchMode = false;

        /// <summary>
        /// While batch mode is on, ResizeInternal returns without layout, but each Add still
        /// measures its item; BatchModeEnd does the single layout.
        /// </summary>
        public void BatchModeBegin()
        {
            m_bBatchMode = true;
        }

        public void BatchModeEnd()
        {
            m_bBatchMode = false;
            ResizeInternal();
        }

        public void Add(object item)
        {
            Add(item, -1);
        }
        public void Add(object item, int nImgIndex)
        {
            Add(item, nImgIndex, false);
        }
        public void Add(object item, int nImgIndex, bool bChecked)
        {
            Add(item, nImgIndex, bChecked, true);
        }
        /// <summary>
        /// The new item is measured alone, since adding a row can only raise the widest width.
        /// UpdateCheckBoxShowAll runs inside the internal-change window, so a new checked row
        /// updates the All mark without raising selection events.
        /// </summary>
        public void Add(object item, int nImgIndex, bool bChecked, bool bEnabled)
        {
            ListBoxItem obj = new ListBoxItem(item, nImgIndex, bChecked, bEnabled);

            m_bInternalModif = true;
            m_oListBox.Items.Add(obj);
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;

            ComputeExtent(m_oListBox.Items.Count - 1);

            ResizeInternal();
        }

        /// <summary>
        /// With a negative index, resets the maximum and measures every row, which is needed
        /// whenever a row may have been removed or narrowed. Otherwise it measures one row and only
        /// raises the maximum. Example: 120 px of text with a 16 px check box gives 120 + 16 + 4 =
        /// 140.
        /// </summary>
        private void ComputeExtent(int nIndex)
        {

            if (nIndex < 0)
            {
                m_nMaxHorizontalExtent = 0;
                int nCount = m_oListBox.Items.Count;
                for (int i = 0; i < nCount; i++)
                {
                    ComputeExtent(i);
                }

                return;
            }

            Graphics oGraphics = m_oListBox.CreateGraphics();

            int nWidth = (int)oGraphics.MeasureString(m_oListBox.Items[nIndex].ToString(), m_oListBox.Font).Width;
            oGraphics.Dispose();

            if (m_bCheckBoxMode)
            {
                nWidth = nWidth + GalraRo.Properties.Resources.CheckBox1.Size.Width + 2 * m_nLeftRightPadding;
            }

            if (m_oImageList != null)
            {
                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];
                int nImgIndex = oItem.ImageIndex;

                if (nImgIndex >= 0 && nImgIndex < m_oImageList.Images.Count)
                {
                    nWidth = nWidth + m_oImageList.ImageSize.Width + 2 * m_nLeftRightPadding;
                }
            }

            if (nWidth > m_nMaxHorizontalExtent)
            {
                m_nMaxHorizontalExtent = nWidth;
            }

        }

        /// <summary>
        /// Returns the caller's object, not the ListBoxItem wrapper, or null for an index out of
        /// range.
        /// </summary>
        public object Get(int nIndex)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return null;
            }

            ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];

            return oItem.Object;
        }

        /// <summary>
        /// Only an existing position 0 to count-1 is accepted, so appending goes through Add; the
        /// new row is unchecked, enabled and has no image.
        /// </summary>
        public void Insert(int nIndex, object item)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            ListBoxItem obj = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items.Insert(nIndex, obj);
            m_bInternalModif = false;

            ComputeExtent(nIndex);

            ResizeInternal();
        }

        /// <summary>
        /// The replacement gets fresh defaults (no image, unchecked, enabled), and all widths are
        /// measured again because the old row may have been the widest.
        /// </summary>
        public void ReplaceAt(int nIndex, object item)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            ListBoxItem obj = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = obj;
            m_bInternalModif = false;

            ComputeExtent(-1);

            ResizeInternal();
        }

        /// <summary>
        /// For an invalid index this returns a 1x1 rectangle at the origin; otherwise it returns
        /// the inner list's rectangle in the inner list's client coordinates.
        /// </summary>
        public Rectangle GetItemRectangle(int nIndex)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return new Rectangle(0, 0, 1, 1);
            }

            return m_oListBox.GetItemRectangle(nIndex);
        }

        public bool GetEnabled(int nIndex)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return false;
            }

            return GetEnabledInternal(nIndex);
        }

        /// <summary>
        /// Takes an inner-list index directly, without the All-row shift; MouseClick uses it with
        /// IndexFromPoint results.
        /// </summary>
        private bool GetEnabledInternal(int nIndex)
        {
            ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];
            return oItem.Enabled;
        }

        public void SetEnabled(int nIndex, bool bEnable)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];

            oItem.Enabled = bEnable;

            m_bInternalModif = true;
            // The wrapper was already changed in place; writing it back into Items makes the list
            // update and repaint that row.
            m_oListBox.Items[nIndex] = oItem;
            m_bInternalModif = false;
        }

        /// <summary>
        /// Bit i of the mask sets public item i, for at most the first 64 items, and later items
        /// keep their state. With an All row the loop runs over inner rows 1 to count-1 while the
        /// bit still starts at 1.
        /// </summary>
        public void SetEnableds(ulong nEnabledBitMask)
        {
            int nBitCount = m_oListBox.Items.Count;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nBitCount--;
            }

            if (nBitCount > 64)
            {
                nBitCount = 64;
            }

            ulong nBit = 1;
            int i = 0;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                i++;
                nBitCount++;
            }

            for (; i < nBitCount; i++)
            {
                bool bEnabled = ((nEnabledBitMask & nBit) != 0);

                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[i];
                oItem.Enabled = bEnabled;

                if (!bEnabled)
                {
                    this.GetType();
                }

                m_bInternalModif = true;
                m_oListBox.Items[i] = oItem;
                m_bInternalModif = false;

                nBit <<= 1;
            }
        }

        /// <summary>
        /// Maps a public index to an inner one in place. Example with an All row and 4 inner rows:
        /// the public count is 3, public 2 becomes inner 3, and public 3 is rejected. Without an
        /// All row the index is only range-checked.
        /// </summary>
        private bool ValidateIndex(ref int nIndex)
        {
            int nCount = m_oListBox.Items.Count;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nCount--;
            }

            if (nIndex < 0 || nIndex >= nCount)
            {
                return false;
            }

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nIndex = nIndex + 1;
            }

            return true;
        }


        public bool GetCheck(int nIndex)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return false;
            }

            return GetCheckInternal(nIndex);
        }

        private bool GetCheckInternal(int nIndex)
        {
            ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];

            return oItem.Checked;
        }

        public void SetCheck(int nIndex, bool bChecked)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            SetCheckInternal(nIndex, bChecked);
        }

        /// <summary>
        /// Takes an inner index and refreshes the All row afterwards, so setting row 0 directly is
        /// overwritten by the state derived from the other rows.
        /// </summary>
        public void SetCheckInternal(int nIndex, bool bChecked)
        {
            ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[nIndex];

            oItem.Checked = bChecked;

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oItem;

            UpdateCheckBoxShowAll();
            m_bInternalModif = false;
        }

        /// <summary>
        /// Derives the All row from rows 1 onwards: all checked gives checked, none gives
        /// unchecked, and a mix gives Checked and HalfChecked, drawn with the third check-box icon.
        /// Example: 3 rows with only one checked gives the half mark.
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

            bool bAllChecked = true;
            bool bNoneChecked = true;

            int nCount = m_oListBox.Items.Count;
            // With only the All row or none at all, its state is left as it is.
            if (nCount < 2)
            {
                return;
            }

            for (int i = 1; i < nCount; i++)
            {
                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[i];

                if (oItem.Checked)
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
                ListBoxItem oItemAll = (ListBoxItem)m_oListBox.Items[0];
                oItemAll.Checked = true;
                oItemAll.HalfChecked = false;

                m_oListBox.Items[0] = oItemAll;
            }
            else if (bNoneChecked)
            {
                ListBoxItem oItemAll = (ListBoxItem)m_oListBox.Items[0];
                oItemAll.Checked = false;
                oItemAll.HalfChecked = false;

                m_oListBox.Items[0] = oItemAll;

            }
            else
            {
                ListBoxItem oItemAll = (ListBoxItem)m_oListBox.Items[0];
                oItemAll.Checked = true;
                oItemAll.HalfChecked = true;

                m_oListBox.Items[0] = oItemAll;
            }

            InvalidateLine(0);

        }

        /// <summary>
        /// Example with an All row and 3 items: mask 0b101 checks inner rows 1 and 3, unchecks row
        /// 2, and the All row becomes half-checked.
        /// </summary>
        public void SetChecks(ulong nCheckBitMask)
        {
            int nBitCount = m_oListBox.Items.Count;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nBitCount--;
            }

            if (nBitCount > 64)
            {
                nBitCount = 64;
            }

            ulong nBit = 1;
            int i = 0;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                i++;
                nBitCount++;
            }

            // The internal flag spans the whole loop and the All-row update, so each write-back
            // stays out of the selection events.
            m_bInternalModif = true;

            for (; i < nBitCount; i++)
            {
                bool bChecked = ((nCheckBitMask & nBit) != 0);

                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[i];
                oItem.Checked = bChecked;

                m_oListBox.Items[i] = oItem;

                nBit <<= 1;
            }

            UpdateCheckBoxShowAll();
            m_bInternalModif = false;
        }

        /// <summary>
        /// The inverse of SetChecks: public item i's check sets bit i, so with items 0 and 2
        /// checked the result is 5. The All row is never included.
        /// </summary>
        public ulong GetChecks()
        {
            int nBitCount = m_oListBox.Items.Count;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nBitCount--;
            }

            if (nBitCount > 64)
            {
                nBitCount = 64;
            }

            ulong nChecks = 0;
            ulong nBit = 1;
            int i = 0;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                i++;
                nBitCount++;
            }

            for (; i < nBitCount; i++)
            {
                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[i];

                if (oItem.Checked)
                {
                    nChecks = nChecks | nBit;
                }

                nBit <<= 1;
            }

            return nChecks;
        }

        /// <summary>
        /// Unlike ReplaceAt, this keeps the image, check and enabled state and leaves
        /// m_nMaxHorizontalExtent unchanged.
        /// </summary>
        public void Modify(int nIndex, object item)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            ListBoxItem oModification = (ListBoxItem)m_oListBox.Items[nIndex];

            oModification.Object = item;

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oModification;
            m_bInternalModif = false;
        }

        public void Modify(int nIndex, object item, int nImgIndex)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            ListBoxItem oModification = (ListBoxItem)m_oListBox.Items[nIndex];

            oModification.Object = item;
            oModification.ImageIndex = nImgIndex;

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oModification;
            m_bInternalModif = false;
        }

        /// <summary>
        /// Keeps the selection on the same item where it can. Example: with row 3 selected,
        /// removing row 1 selects row 2. Removing the selected row 0 with auto-change selects the
        /// new row 0, and without auto-change leaves nothing selected. Indices here are inner ones
        /// after ValidateIndex.
        /// </summary>
        public void RemoveAt(int nIndex, bool bAutoChangeSelection)
        {
            if (!ValidateIndex(ref nIndex))
            {
                return;
            }

            int nNewSelIndex = -1;
            int nSelIndexOld = m_oListBox.SelectedIndex;

            if (nSelIndexOld != -1)
            {
                if (nIndex == nSelIndexOld)
                {
                    if (bAutoChangeSelection)
                    {
                        nNewSelIndex = nSelIndexOld - 1;
                        if (nNewSelIndex < 0)
                        {
                            nNewSelIndex = 0;
                        }
                    }
                    else
                    {
                        nNewSelIndex = -1;
                    }
                }
                else if (nIndex < nSelIndexOld)
                {
                    nNewSelIndex = nSelIndexOld - 1;
                }
                else
                {
                    nNewSelIndex = nSelIndexOld;
                }
            }

            m_bInternalModif = true;
            m_oListBox.Items.RemoveAt(nIndex);

            // -1 is allowed so that the selection can be cleared; a value past the shrunk list is
            // skipped.
            if (nNewSelIndex >= -1 && nNewSelIndex < m_oListBox.Items.Count)
            {
                m_oListBox.SelectedIndex = nNewSelIndex;
            }
            m_bInternalModif = false;

            ComputeExtent(-1);

            ResizeInternal();

        }

        /// <summary>
        /// Nothing happens unless both indices are valid. If either row was selected, the selection
        /// follows that item to its new position, so with row 2 selected, swapping 2 and 5 leaves
        /// row 5 selected.
        /// </summary>
        public void SwapLines(int nIndex1, int nIndex2)
        {
            if (ValidateIndex(ref nIndex1) && ValidateIndex(ref nIndex2))
            {
                bool bOneNeedsToBeSelected = false;
                int nSelIndexOld = m_oListBox.SelectedIndex;
                int nNewSelIndex = -1;

                if (nSelIndexOld == nIndex1)
                {
                    bOneNeedsToBeSelected = true;
                    nNewSelIndex = nIndex2;
                }
                else if (nSelIndexOld == nIndex2)
                {
                    bOneNeedsToBeSelected = true;
                    nNewSelIndex = nIndex1;
                }

                object oItem = m_oListBox.Items[nIndex1];

                m_bInternalModif = true;
                m_oListBox.Items[nIndex1] = m_oListBox.Items[nIndex2];
                m_oListBox.Items[nIndex2] = oItem;

                if (bOneNeedsToBeSelected)
                {
                    m_oListBox.SelectedIndex = nNewSelIndex;
                }
                m_bInternalModif = false;
            }



        }

        /// <summary>
        /// Public count, excluding the All row.
        /// </summary>
        public int GetCount()
        {
            int nCount = m_oListBox.Items.Count;

            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nCount--;
            }

            return nCount;
        }

        /// <summary>
        /// Works in public indices. The setter clears all selections first, so in multi-select mode
        /// only the new row remains selected; values outside the range are ignored, and -1 clears
        /// the selection without the All-row shift.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                int nSelIndex = m_oListBox.SelectedIndex;

                if (m_bCheckBoxMode && m_bCheckBoxShowAll)
                {
                    nSelIndex--;
                }

                return nSelIndex;
            }
            set
            {
                int nSelIndex = value;

                if (m_bCheckBoxMode && m_bCheckBoxShowAll && nSelIndex != -1)
                {
                    nSelIndex++;
                }

                if (nSelIndex >= -1 && nSelIndex < m_oListBox.Items.Count)
                {
                    m_bInternalModif = true;
                    m_oListBox.ClearSelected();
                    m_oListBox.SelectedIndex = nSelIndex;
                    m_bInternalModif = false;

                    // Runs after the change so the custom bars match the list's new TopIndex and
                    // ranges.
                    AdjustScrollbar();
                }
            }
        }

        public Color ListBackColor
        {
            get { return m_oListBackColor; }
            set
            {
                m_oListBackColor = value;

                if (m_bLoaded)
                {
                    m_oListBox.BackColor = m_oListBackColor;
                }
            }
        }

        /// <summary>
        /// Setting this runs layout again at once, since the horizontal bar may appear or vanish
        /// and change the list height.
        /// </summary>
        [Description("The drop-down list can show a horizontal scrollbar.")]
        [DefaultValue(true)]
        public bool CanShowHScrollbar
        {
            get { return m_bCanShowHScrollbar; }
            set
            {
                m_bCanShowHScrollbar = value;

                if (m_bLoaded)
                {
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// The setter only repaints: widths are not measured again and the All row is not added
        /// until Clear runs.
        /// </summary>
        public bool CheckBoxMode
        {
            get { return m_bCheckBoxMode; }
            set
            {
                m_bCheckBoxMode = value;

                if (m_bLoaded)
                {
                    this.Refresh();
                }
            }
        }

        public bool CheckBoxShowAll
        {
            get { return m_bCheckBoxShowAll; }
            set
            {
                m_bCheckBoxShowAll = value;

                if (m_bLoaded)
                {
                    this.Refresh();
                }
            }
        }

        public string AllString
        {
            get { return m_sAllString; }
            set
            {
                m_sAllString = value;

                if (m_bLoaded)
                {
                    this.Refresh();
                }
            }
        }

        public bool PopupMode
        {
            get { return m_bPopupMode; }
            set
            {
                m_bPopupMode = value;

                if (m_bLoaded)
                {
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// When true, a right mouse-down also selects the row; that selection is not internal, so
        /// it raises SelectedIndexChanged before RightClick.
        /// </summary>
        public bool RightClickSelectable
        {
            get { return m_bRightClickSelectable; }
            set
            {
                m_bRightClickSelectable = value;
            }
        }

        /// <summary>
        /// True only when the horizontal bar is allowed, the list has rows and the widest row is
        /// wider than the given width.
        /// </summary>
        private bool MustShowHScrollbar(int nListBoxWidth)
        {
            if (!m_bCanShowHScrollbar)
            {
                return false;
            }

            if (m_oListBox.Items.Count <= 0)
            {
                return false;
            }

            if (m_nMaxHorizontalExtent > nListBoxWidth)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example vertical: a 160 px list with 16 px rows shows 10 rows; 25 items give Maximum 15
        /// and LargeChange 9. Example horizontal: a 400 px extent in a 300 px list gives Maximum
        /// 100, ViewPortMax 300 and LargeChange 299. When Maximum is 0, ViewPortMax and LargeChange
        /// keep their old values.
        /// </summary>
        private void AdjustScrollbar()
        {
            if (m_oListBox.Items.Count <= 0)
            {
                m_oListBox.HorizontalExtent = 0;

                // With no rows, both the native horizontal position and the custom bar go back to
                // 0.
                m_oListBox.HScrollThumbPosition(0);
                HScroll1.Value = 0;
            }
            else
            {
                m_oListBox.HorizontalExtent = m_nMaxHorizontalExtent;
            }

            if (m_bVScrollVisible)
            {
                int nVisibleItemCount = m_oListBox.Height / m_oListBox.ItemHeight;
                int nMax = m_oListBox.Items.Count - nVisibleItemCount;

                if (nMax < 0)
                {
                    nMax = 0;
                }

                VScroll1.Minimum = 0;
                VScroll1.Maximum = nMax;

                if (nMax > 0)
                {
                    VScroll1.ViewPortMax = nVisibleItemCount;
                    VScroll1.LargeChange = nVisibleItemCount - 1;
                }
            }

            if (m_bHScrollVisible)
            {
                int nWidth = m_oListBox.Width;

                int nMax = m_nMaxHorizontalExtent - nWidth;

                if (nMax < 0)
                {
                    nMax = 0;
                }

                HScroll1.Minimum = 0;
                HScroll1.Maximum = nMax;

                if (nMax > 0)
                {
                    HScroll1.ViewPortMax = nWidth;
                    HScroll1.LargeChange = nWidth - 1;
                }
            }
        }

        /// <summary>
        /// TopIndex moves when keyboard selection scrolls the list, so VScroll1 is updated here
        /// too. The event passes the inner SelectedIndex (counting the All row) and the number of
        /// selected items.
        /// </summary>
        private void m_oListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;

            if (!m_bInternalModif)
            {
                DorrezoPublicDelegates.SimpleEventArgs oEventArgs = new DorrezoPublicDelegates.SimpleEventArgs(m_oListBox.SelectedIndex, m_oListBox.SelectedItems.Count);

                this.OnSelectedIndexChanged(oEventArgs);
            }
        }

        private void m_oListBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;

            DorrezoPublicDelegates.SimpleEventArgs oEventArgs = new DorrezoPublicDelegates.SimpleEventArgs(0, 0);

            this.OnSelectedValueChanged(oEventArgs);
        }

        /// <summary>
        /// Fires for every scroll message the inner list sees, including the ones posted after a
        /// wheel turn, so the vertical bar follows wheel scrolling.
        /// </summary>
        private void m_oListBox_Scrolled(object sender, ScrollEventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;
        }

        private void m_oListBox_DoubleClick(object sender, System.EventArgs e)
        {
            OnDoubleClick(e);
        }

        public bool HotTrack
        {
            get { return m_bHotTrack; }
            set { m_bHotTrack = value; }
        }

        public bool HotTrackKeepFocus
        {
            get { return m_bHotTrackKeepFocus; }
            set { m_bHotTrackKeepFocus = value; }
        }

        public int HotItem
        {
            get
            {
                return m_nHotItem;
            }
            set
            {
                if (m_nHotItem != value)
                {
                    if (m_nHotItem != value)
                    {
                        m_nHotItem = value;
                    }
                }
            }
        }

        /// <summary>
        /// The key handlers re-raise the inner list's key events as this control's own, since focus
        /// sits on the inner list.
        /// </summary>
        private void m_oListBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void m_oListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void m_oListBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        /// <summary>
        /// The row comes from the cursor position, converted to list coordinates, rather than
        /// e.Location. The old and new rows are both repainted, but only when hot tracking is on.
        /// </summary>
        private void m_oListBox_MouseMove(object sender, MouseEventArgs e)
        {
            int nHotItemBefore = HotItem;

            Point oPoint = m_oListBox.PointToClient(Cursor.Position);

            HotItem = m_oListBox.IndexFromPoint(oPoint);

            if (m_bHotTrack)
            {
                if (nHotItemBefore != HotItem)
                {
                    InvalidateLine(nHotItemBefore);

                    InvalidateLine(HotItem);
                }
            }
        }

        /// <summary>
        /// Right clicks below the last row (index -1) are ignored entirely.
        /// </summary>
        private void m_oListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int nIndex = m_oListBox.IndexFromPoint(new Point(e.X, e.Y));

                if (nIndex < 0)
                {
                    return;
                }

                if (m_bRightClickSelectable)
                {
                    m_oListBox.SelectedIndex = nIndex;
                }

                DorrezoPublicDelegates.SimpleEventArgs oEventArgsRightClick = new DorrezoPublicDelegates.SimpleEventArgs(nIndex, 0);

                this.OnRightClick(oEventArgsRightClick);
            }
        }
        /// <summary>
        /// Only in check-box mode, and only on enabled rows. A click on the All row checks every
        /// item when it is unchecked and clears every item when it is checked or half-checked; any
        /// other row just toggles.
        /// </summary>
        private void m_oListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (!m_bCheckBoxMode)
            {
                return;
            }

            int nClickedIndex = m_oListBox.IndexFromPoint(new Point(e.X, e.Y));

            if (nClickedIndex < 0 || nClickedIndex >= m_oListBox.Items.Count)
            {
                return;
            }

            if (!GetEnabledInternal(nClickedIndex))
            {
                return;
            }

            bool bChecked = GetCheckInternal(nClickedIndex);

            if (nClickedIndex == 0 && m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                if (!bChecked)
                {
                    // All 64 bits set checks every item up to the 64-item limit; SetChecks then
                    // derives the All row.
                    SetChecks(0xffffffffffffffff);
                }
                else
                {
                    SetChecks(0);
                }

                // A full refresh, because every row may have changed.
                this.Refresh();
            }
            else
            {
                SetCheckInternal(nClickedIndex, !bChecked);
            }

            InvalidateLine(nClickedIndex);
        }

        /// <summary>
        /// With HotTrackKeepFocus on, the last hot row stays highlighted after the mouse leaves the
        /// list.
        /// </summary>
        private void m_oListBox_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_bHotTrackKeepFocus)
            {
                return;
            }

            int nItemBefore = m_nHotItem;
            m_nHotItem = -1;
            InvalidateLine(nItemBefore);
        }

        private void InvalidateLine(int nLine)
        {
            int nLineHeight = m_oListBox.ItemHeight;

            Rectangle oRect = new Rectangle(0, 0, this.Width, nLineHeight);

            int nDeltaIndex = nLine - m_oListBox.TopIndex;

            oRect.Y = nDeltaIndex * nLineHeight;

            m_oListBox.Invalidate(oRect);
        }

        /// <summary>
        /// An attached DrawItem handler replaces all of this.
        /// </summary>
        private void m_oListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (this.DrawItem != null)
            {
                OnDrawItem(e);
                return;
            }

            // With hot tracking, only the hot row is highlighted and every other row, selected or
            // not, gets the list back colour; without it, the standard selection background is
            // drawn.
            if (m_bHotTrack)
            {
                if (this.Enabled && HotItem == e.Index && e.Index > -1)
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_oListBackColor), e.Bounds);
                }
            }
            else
            {
                e.DrawBackground();
            }

            if (e.Index > -1)
            {
                ListBoxItem oItem = (ListBoxItem)m_oListBox.Items[e.Index];

                int nImgIndex = oItem.ImageIndex;

                Size oImgSize = new Size(0, 0);

                // Check-box mode takes precedence: a row's image index is not drawn then, and with
                // no image list every row is text only.
                if (m_bCheckBoxMode)
                {
                    oImgSize = GalraRo.Properties.Resources.CheckBox1.Size;
                }
                else if (m_oImageList != null)
                {
                    oImgSize = m_oImageList.ImageSize;

                    if (nImgIndex < 0 || nImgIndex >= m_oImageList.Images.Count)
                    {
                        nImgIndex = -1;
                    }
                }
                else
                {
                    nImgIndex = -1;
                }

                if (m_bCheckBoxMode)
                {
                    int nHeight = e.Bounds.Height;

                    // Centres the icon vertically: a 20 px row with a 16 px icon leaves 2 px above
                    // it; an icon taller than the row starts at the top.
                    int nVPadding = (nHeight - oImgSize.Height) / 2;
                    if (nVPadding < 0)
                    {
                        nVPadding = 0;
                    }

                    bool bEnabled = ((ListBoxItem)(m_oListBox.Items[e.Index])).Enabled;

                    if (!this.Enabled)
                    {
                        bEnabled = false;
                    }

                    bool bChecked = ((ListBoxItem)(m_oListBox.Items[e.Index])).Checked;
                    bool bHalf = ((ListBoxItem)(m_oListBox.Items[e.Index])).HalfChecked;

                    // The half mark is drawn only for enabled rows; a disabled half-checked All
                    // row shows the plain checked icon, since its Checked is also true.
                    if (bEnabled)
                    {
                        if (bHalf)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox3, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding);
                        }
                        else if (bChecked)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding);
                        }
                        else
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding);
                        }
                    }
                    else
                    {
                        if (bChecked)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1Disabled, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding);
                        }
                        else
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2Disabled, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding);
                        }
                    }

                    if (bEnabled)
                    {
                        e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + oImgSize.Width + 2 * m_nLeftRightPadding, e.Bounds.Top, StringFormat);
                    }
                    else
                    {
                        e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(), e.Font, new SolidBrush(m_oDisabledForeColor), e.Bounds.Left + oImgSize.Width + 2 * m_nLeftRightPadding, e.Bounds.Top, StringFormat);
                    }
                }
                else if (nImgIndex > -1)
                {
                    int nHeight = e.Bounds.Height;

                    int nVPadding = (nHeight - oImgSize.Height) / 2;
                    if (nVPadding < 0)
                    {
                        nVPadding = 0;
                    }

                    m_oImageList.Draw(e.Graphics, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nVPadding, nImgIndex);

                    e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + oImgSize.Width + 2 * m_nLeftRightPadding, e.Bounds.Top, StringFormat);
                }
                else
                {
                    // Without check box or image, the text is laid out in the full row bounds.
                    e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, StringFormat);
                }
            }

            // The focus rectangle is drawn only without hot tracking, as the highlight already
            // marks the row.
            if (!m_bHotTrack)
            {
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Focus moves to the inner list so keyboard input reaches it; its key events are re-raised
        /// as this control's.
        /// </summary>
        private void DorrezoListBoxV01_Enter(object sender, System.EventArgs e)
        {
            m_oListBox.Focus();
        }

        /// <summary>
        /// The bar's value is the first row to show, so it is written directly to TopIndex.
        /// </summary>
        private void VScroll1_Scroll(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            int nValue = (int)e.nParam1;

            m_oListBox.TopIndex = nValue;
        }

        /// <summary>
        /// The horizontal value is a pixel offset, passed to the inner list through a posted
        /// thumb-position message.
        /// </summary>
        private void HScroll1_Scroll(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            int nValue = (int)e.nParam1;

            m_oListBox.HScrollThumbPosition(nValue);
        }

        /// <summary>
        /// Draws a one-pixel bevel around the list and any horizontal bar; PopupMode puts the white
        /// pen on the top and left edges for a raised look instead of a sunken one. The bottom edge
        /// sits just under the list, or under the horizontal bar when that is shown.
        /// </summary>
        private void DorrezoListBoxV01_Paint(object sender, PaintEventArgs e)
        {
            if (e.ClipRectangle.Width == 0)
            {
                return;
            }

            Rectangle myRect = this.ClientRectangle;

            int nLeft = myRect.Left;
            int nTop = myRect.Top;

            int nRight = nLeft + myRect.Width - 1;
            int nBottom = m_oListBox.Height + 1;

            if (m_bHScrollVisible)
            {
                nBottom = HScroll1.Top + HScroll1.Height;
            }

            if (m_bPopupMode)
            {
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nTop), new Point(nRight, nTop));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nTop), new Point(nLeft, nBottom));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nRight, nTop), new Point(nRight, nBottom));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nBottom), new Point(nRight, nBottom));
            }
            else
            {
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nRight, nTop));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nLeft, nBottom));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nRight, nTop), new Point(nRight, nBottom));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nBottom), new Point(nRight, nBottom));
            }
        }

        private void DorrezoListBoxV01_Resize(object sender, System.EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// Repeats until bar visibility settles. Each bar can only switch on, because width and
        /// height only shrink, so the loop ends. Example: 202x162 control, 16 px rows and 12 items:
        /// 10 rows fit, so the vertical bar appears and the width goes from 200 to 181 (19 px bar).
        /// If the widest row exceeds 181, the height drops to 141, which fits 8 rows or 128 px. The
        /// list height is always a whole number of rows.
        /// </summary>
        private void ResizeInternal()
        {
            if (!m_bLoaded || m_bBatchMode)
            {
                return;
            }

            int nHeight = this.Height - 2;
            int nWidth = this.Width - 2;

            int nNewHeight = nHeight;

            bool vscroll_visible = false;
            bool hscroll_visible = false;

            bool bRepeat1 = true;
            bool bRepeat2 = true;

            while (bRepeat1 || bRepeat2)
            {
                int nListItemCount = nHeight / m_oListBox.ItemHeight;
                nNewHeight = nListItemCount * m_oListBox.ItemHeight;

                m_bVScrollVisible = (nListItemCount < m_oListBox.Items.Count);

                bRepeat1 = (m_bVScrollVisible != vscroll_visible);
                if (bRepeat1)
                {
                    nWidth -= VScroll1.Width;

                    vscroll_visible = true;
                }

                m_bHScrollVisible = MustShowHScrollbar(nWidth);

                bRepeat2 = (m_bHScrollVisible != hscroll_visible);
                if (bRepeat2)
                {
                    nHeight -= HScroll1.Height;

                    hscroll_visible = true;
                }
            }

            // Bars are placed against the list edges computed above, leaving the 1 px border on
            // the top and left.
            if (m_bVScrollVisible)
            {
                VScroll1.Left = nWidth;
                VScroll1.Top = 1;
                VScroll1.Height = nNewHeight;
            }

            VScroll1.Visible = m_bVScrollVisible;

            if (m_bHScrollVisible)
            {
                HScroll1.Left = 1;
                HScroll1.Top = nNewHeight;
                HScroll1.Width = nWidth;
            }

            HScroll1.Visible = m_bHScrollVisible;

            m_oListBox.Size = new Size(nWidth, nNewHeight);

            AdjustScrollbar();
        }

        /// <summary>
        /// Width needed to show the widest row without a horizontal bar, plus the vertical bar if
        /// it is shown now; the 2 px border is not included.
        /// </summary>
        public int GetMaxFittingWidth()
        {
            if (m_bVScrollVisible)
            {
                return m_nMaxHorizontalExtent + VScroll1.Width;
            }
            else
            {
                return m_nMaxHorizontalExtent;
            }
        }

        /// <summary>
        /// Height for all rows, plus the horizontal bar if the current list width would need it;
        /// the border is not included.
        /// </summary>
        public int GetMaxFittingHeight()
        {
            int nHeight = m_oListBox.Items.Count * m_oListBox.ItemHeight;

            if (MustShowHScrollbar(m_oListBox.Width))
            {
                nHeight += HScroll1.Height;
            }

            return nHeight;
        }

        /// <summary>
        /// Current height snapped down to whole rows. Example: Height 170 minus the 2 px border is
        /// 168; with 16 px rows and no horizontal bar that is 10 rows, 160. The border is not added
        /// back.
        /// </summary>
        public int GetFittingHeight()
        {
            int nHeight = this.Height - 2;
            int nHSscrollBarHeight = 0;

            if (MustShowHScrollbar(m_oListBox.Width))
            {
                nHSscrollBarHeight = HScroll1.Height;
            }

            nHeight -= nHSscrollBarHeight;

            int nItemCount = nHeight / m_oListBox.ItemHeight;

            int nNewHeight = nItemCount * m_oListBox.ItemHeight;

            return nNewHeight + nHSscrollBarHeight;
        }

        /// <summary>
        /// The item height is measured again from the new font, then all widths and the layout are
        /// redone, since both depend on the font.
        /// </summary>
        private void DorrezoListBoxV01_FontChanged(object sender, System.EventArgs e)
        {
            m_oListBox.Font = this.Font;

            Graphics oGraphics = this.CreateGraphics();

            int nHeight = (int)oGraphics.MeasureString("test", m_oListBox.Font).Height;
            oGraphics.Dispose();

            m_oListBox.ItemHeight = nHeight;

            ComputeExtent(-1);

            ResizeInternal();
        }

        /// <summary>
        /// The indices returned are inner ones, so with an All row they are one higher than public
        /// indices.
        /// </summary>
        public ListBox.SelectedIndexCollection GetSelectedIndexCollection()
        {
            return m_oListBox.SelectedIndices;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Holds designer-created components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the two custom bars, sizes them and wires their Scroll events, and hooks the
        /// control's Load, Paint, FontChanged, Resize and Enter handlers; the inner list is set up
        /// later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.VScroll1 = new GalraRo.VstScrollbarV01();
            this.HScroll1 = new GalraRo.VstScrollbarV01();
            this.SuspendLayout();
            // 
            // VScroll1
            // 
            this.VScroll1.BackColor = System.Drawing.Color.Red;
            this.VScroll1.Location = new System.Drawing.Point(190, 30);
            this.VScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VScroll1.Maximum = 4;
            this.VScroll1.MaximumSize = new System.Drawing.Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new System.Drawing.Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = GalraRo.ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new System.Drawing.Size(19, 133);
            this.VScroll1.TabIndex = 1;
            this.VScroll1.Value = 0;
            this.VScroll1.Scroll += new DorrezoPublicDelegates.SimpleEventHandler(this.VScroll1_Scroll);
            // 
            // HScroll1
            //             
            this.HScroll1.BackColor = System.Drawing.Color.Red;
            this.HScroll1.Location = new System.Drawing.Point(15, 16);
            this.HScroll1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HScroll1.Maximum = 4;
            this.HScroll1.MaximumSize = new System.Drawing.Size(9999, 19);
            this.HScroll1.Minimum = 0;
            this.HScroll1.MinimumSize = new System.Drawing.Size(40, 19);
            this.HScroll1.Name = "HScroll1";
            this.HScroll1.Orientation = GalraRo.ScrollBarOrientation.Horizontal;
            this.HScroll1.Size = new System.Drawing.Size(147, 19);
            this.HScroll1.TabIndex = 2;
            this.HScroll1.Value = 0;
            this.HScroll1.Scroll += new DorrezoPublicDelegates.SimpleEventHandler(this.HScroll1_Scroll);
            // 
            // DorrezoListBoxV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.HScroll1);
            this.Controls.Add(this.VScroll1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DorrezoListBoxV01";
            this.Size = new System.Drawing.Size(335, 185);
            this.Load += new System.EventHandler(this.DorrezoListBoxV01_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoListBoxV01_Paint);
            this.FontChanged += new System.EventHandler(this.DorrezoListBoxV01_FontChanged);
            this.Resize += new System.EventHandler(this.DorrezoListBoxV01_Resize);
            this.Enter += new System.EventHandler(this.DorrezoListBoxV01_Enter);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Vertical and horizontal bars that replace the inner list's native scrollbars;
        /// ResizeInternal places them and AdjustScrollbar sets their ranges.
        /// </summary>
        private VstScrollbarV01 VScroll1;
        private VstScrollbarV01 HScroll1;

        #endregion
    }
}
