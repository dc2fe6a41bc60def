/*
 * Hosts a ScrollBarEx child that is configured and added only in Load. Before that, property
 * setters just store values, because m_bLoaded keeps them from touching the child. After load,
 * each range setter calls UpdateMinMax, which normalizes the range and pushes large change,
 * viewport settings, minimum and maximum to the child. It then calls ResizeInternal, which fixes
 * the bar's thickness at 19 pixels across its orientation. Child scroll events are raised again as
 * Scroll with the current value, except while Value is being set. When activation is prevented,
 * mouse-activate messages are answered with no-activate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalraRo
{
    public partial class VstScrollbarV01 : UserControl
    {
        // Typedefs
        public event VstPublicDelegates.SimpleEventHandler Scroll;
        protected virtual void OnScroll(VstPublicDelegates.SimpleEventArgs e)
        {
            VstPublicDelegates.SimpleEventHandler handlers = Scroll;
            if (handlers != null) handlers(this, e);
        }
        /// <summary>
        /// Raised when the child ScrollBarEx reports ScrollMouseLeave, passing the same event
        /// arguments on.
        /// </summary>
        public event EventHandler ScrollMouseLeave;
        protected virtual void OnScrollMouseLeave(EventArgs e)
        {
            EventHandler handlers = ScrollMouseLeave;
            if (handlers != null) handlers(this, e);
        }


        // Members
        private ScrollBarEx m_oScrollBar = new ScrollBarEx();
        private bool m_bPreventActivate = false;
        private ScrollBarOrientation m_nOrientation = ScrollBarOrientation.Vertical;
        private int m_nMinimum = 0;
        private int m_nMaximum = 100;
        private bool m_bAutoLargeChange = true;
        private int m_nLargeChange = 10;
        private bool m_bAutoViewPort = true;
        private int m_nViewPortMax = 5;
        private bool m_bLoaded = false;
        /// <summary>
        /// True only while the Value setter assigns to the child, so the Scroll it triggers is not
        /// reported to subscribers.
        /// </summary>
        private bool m_bInternalModif = false;

        public VstScrollbarV01()
        {
            InitializeComponent();
        }

        private void VstScrollbarV01_Load(object sender, EventArgs e)
        {
            // The flag is set first because ResizeInternal returns early while it is false.
            m_bLoaded = true;
            m_oScrollBar.Orientation = m_nOrientation;
            m_oScrollBar.Location = new Point(0, 0);
            UpdateMinMax();
            ResizeInternal();
            this.Controls.Add(m_oScrollBar);
            // Handlers are attached after UpdateMinMax, so the first range push to the child
            // cannot raise Scroll for subscribers.
            m_oScrollBar.Scroll += new ScrollEventHandler(m_oScrollBar_Scroll);
            m_oScrollBar.ScrollMouseLeave += new EventHandler(m_oScrollBar_ScrollMouseLeave);
        }

        private void m_oScrollBar_Scroll(object sender, EventArgs e)
        {
            if (m_bInternalModif) return; // The value may being changed internally, we don't need to notify the user in this case
            // The event carries the child's current value as its first argument and 0 as its
            // second.
            VstPublicDelegates.SimpleEventArgs arg = new VstPublicDelegates.SimpleEventArgs(m_oScrollBar.Value, 0);
            OnScroll(arg);
        }

        private void m_oScrollBar_ScrollMouseLeave(object sender, EventArgs e)
        {
            OnScrollMouseLeave(e);
        }

        // Setting this to true will prevent the scroll bar to take the focus on mouse down
        public void PreventActivate(bool bPrevent)
        {
            m_bPreventActivate = bPrevent;
            // The flag is also passed to the child, since the child receives its own mouse
            // messages.
            m_oScrollBar.PreventActivate(m_bPreventActivate);
        }
        /// <summary>
        /// Leaving out the base call skips the background erase; the child covers the surface.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //No background to paint, and doesn't flicker this way...
        }

        public ScrollBarOrientation Orientation
        {
            get { return m_nOrientation; }
            set
            {
                m_nOrientation = value;
                // Before load the value is only stored, and Load copies it to the child.
                if (m_bLoaded)
                {
                    m_oScrollBar.Orientation = value;
                    ResizeInternal();
                }
            }
        }

        public int Minimum
        {
            get
            {
                return m_nMinimum;
            }

            set
            {
                // The field is stored as given but may be clamped later by UpdateMinMax. For
                // example, after load, setting -5 makes the getter return 0.
                m_nMinimum = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        public int Maximum
        {
            get
            {
                return m_nMaximum;
            }
            set
            {
                m_nMaximum = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        public int LargeChange
        {
            get
            {
                return m_nLargeChange;
            }
            set
            {
                m_nLargeChange = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        public bool AutoLargeChange
        {
            get
            {
                return m_bAutoLargeChange;
            }
            set
            {
                m_bAutoLargeChange = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        public int ViewPortMax
        {
            get
            {
                return m_nViewPortMax;
            }
            set
            {
                m_nViewPortMax = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        public bool AutoViewPort
        {
            get
            {
                return m_bAutoViewPort;
            }
            set
            {
                m_bAutoViewPort = value;
                if (m_bLoaded)
                {
                    UpdateMinMax();
                    ResizeInternal();
                }
            }
        }

        private void UpdateMinMax()
        {
            // Negative bounds become 0, and an empty or inverted range is widened. Minimum 50 with
            // maximum 20 becomes 50..51.
            if (m_nMinimum < 0) m_nMinimum = 0;
            if (m_nMaximum < 0) m_nMaximum = 0;
            if (m_nMaximum <= m_nMinimum) m_nMaximum = m_nMinimum + 1;
            int nLargeChange = 1;
            if (m_bAutoLargeChange)
            {
                // Integer division gives a tenth of the span: 0..100 gives 10, while 0..5 gives 0,
                // which is raised to 1.
                nLargeChange = (m_nMaximum - m_nMinimum) / 10;
                if (nLargeChange < 1) nLargeChange = 1;
            }
            else
            {
                // A manual large change is passed to the child as given, without clamping.
                nLargeChange = m_nLargeChange;
            }
            m_oScrollBar.LargeChange = nLargeChange;
            m_oScrollBar.AutoViewPort = m_bAutoViewPort;
            m_oScrollBar.ViewPortMax = m_nViewPortMax;
            m_oScrollBar.Minimum = m_nMinimum;
            m_oScrollBar.Maximum = m_nMaximum;
        }

        public int Value
        {
            get
            {
                return m_oScrollBar.Value;
            }
            set
            {
                // Raising the flag around the assignment makes m_oScrollBar_Scroll skip
                // notification for changes made in code.
                m_bInternalModif = true;
                m_oScrollBar.Value = value;
                m_bInternalModif = false;
            }
        }

        private void ResizeInternal()
        {
            // Size limits are not applied before load, when the child has no orientation or parent
            // yet.
            if (!m_bLoaded) return;
            if (m_nOrientation == ScrollBarOrientation.Horizontal)
            {
                // Horizontal: the height is fixed at 19, the width may range from 40 to 9999, and
                // the child fills the width.
                this.MinimumSize = new System.Drawing.Size(40, 19);
                this.MaximumSize = new System.Drawing.Size(9999, 19);
                m_oScrollBar.Size = new System.Drawing.Size(Width, 19);
            }
            else
            {
                // Vertical: the width is fixed at 19, the height may range from 40 to 9999, and
                // the child fills the height.
                this.MinimumSize = new System.Drawing.Size(19, 40);
                this.MaximumSize = new System.Drawing.Size(19, 9999);
                m_oScrollBar.Size = new System.Drawing.Size(19, Height);
            }
        }

        private void VstScrollbarV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }
        protected override void DefWndProc(ref Message m)
        {
            // With prevention off, every message goes to the default handling unchanged.
            if (!m_bPreventActivate)
            {
                base.DefWndProc(ref m);
                return;
            }
            switch (m.Msg)
            {
                case 0x21: // WM_MOUSEACTIVATE
                    // Returning no-activate keeps a click from activating the window or taking
                    // focus, while the mouse message itself is still processed.
                    m.Result = (System.IntPtr)(0x0003); // MA_NOACTIVATE = 0x0003
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        private void VstScrollbarV01_MouseEnter(object sender, EventArgs e)
        {

        }
    }
}
