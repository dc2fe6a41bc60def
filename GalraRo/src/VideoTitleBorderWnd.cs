/*
 * Wraps a VideoTitleWnd child in a border three pixels wide on the left, right and bottom, with
 * the top flush, and colors that border to show focus or mouse hover. Most properties and methods
 * pass straight through to the child, and mouse events from the child and from the border itself
 * are raised again with this control as sender. Hover is tracked by checking the cursor against
 * the control's screen rectangle on every enter or leave, with the designer's 50 ms timer polling
 * while hovered. ResizeBegin and ResizeEnd work as a pair, and between them the child is hidden
 * and automatic layout is suspended.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalraRo
{
    public partial class VideoTitleBorderWnd: UserControl
    {

        /// <summary>
        /// Border width in pixels, used on the left, right and bottom only; a 329x258 control gives
        /// the child 323x255.
        /// </summary>
        const int BORDER_SIZE = 3;

        /// <summary>
        /// True between ResizeBegin and ResizeEnd; while set, the Resize handler leaves the child
        /// alone.
        /// </summary>
        bool           m_bResizeBeginned;
        /// <summary>
        /// BackColor saved by ResizeBegin and restored by ResizeEnd; it stays Black until the first
        /// ResizeBegin.
        /// </summary>
        Color          m_oBackupColor;
        /// <summary>
        /// Whether the cursor was last found inside this control's screen rectangle; it drives the
        /// polling timer and the hover color.
        /// </summary>
        bool           m_bMouseHover;
        /// <summary>
        /// Set only through SetFocusRect; in UpdateVisibility the focus color takes precedence over
        /// the hover color.
        /// </summary>
        bool           m_bFocused;

        public VideoTitleBorderWnd()
        {
            // Must run first, because it creates VideoWnd1 and timer1, which every other member
            // uses.
            InitializeComponent();
            m_bResizeBeginned = false;
            m_oBackupColor = Color.Black;
        }

        /// <summary>
        /// Places the child at (3, 0), sizes it to the current control size and starts in the
        /// focused state, so a new control shows the focus color until SetFocusRect(false) is
        /// called.
        /// </summary>
        private void VideoTitleBorderWnd_Load(object sender, EventArgs e)
        {
            VideoWnd1.Left = BORDER_SIZE;
            VideoWnd1.Top  = 0;
            ResizeInternal();
            SetFocusRect(true);
        }

        /// <summary>
        /// Only the size is changed here; the position stays as Load set it. Width loses two
        /// borders and height loses one, since the top has none.
        /// </summary>
        void ResizeInternal()
        {
            VideoWnd1.Width  = Width  - BORDER_SIZE - BORDER_SIZE;
            VideoWnd1.Height = Height - BORDER_SIZE;
        }

        /// <summary>
        /// Shows a black, Fixed3D outline and hides the child while the control is being resized.
        /// ResizeEnd restores whatever BackColor was current at the most recent call to this
        /// method.
        /// </summary>
        public void ResizeBegin()
        {
            m_oBackupColor = BackColor;
            BackColor = Color.Black;
            this.BorderStyle = BorderStyle.Fixed3D;
            m_bResizeBeginned = true;
            VideoWnd1.Visible = false;
        }

        /// <summary>
        /// During a resize started by ResizeBegin, size changes are ignored here, and ResizeEnd
        /// does the layout once for the final size.
        /// </summary>
        private void VideoTitleBorderWnd_Resize(object sender, EventArgs e)
        {
            if (!m_bResizeBeginned)
            {
                ResizeInternal();
            }
        }

        /// <summary>
        /// Undoes ResizeBegin in reverse. It restores the color and border, lays out the child for
        /// the final size and only then shows it again.
        /// </summary>
        public void ResizeEnd()
        {
            BackColor = m_oBackupColor;
            this.BorderStyle = BorderStyle.None;
            ResizeInternal();
            VideoWnd1.Visible = true;
            m_bResizeBeginned = false;
        }

        /// <summary>
        /// Asks the child for its fitting size and adds the border; a child size of 320x240 becomes
        /// 326x243.
        /// </summary>
        public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
        {
            Size oSize = VideoWnd1.GetFittingSize(nVideoWidth, nVideoHeight);
            oSize.Width += BORDER_SIZE + BORDER_SIZE;
            oSize.Height += BORDER_SIZE;
            return oSize;
        }

        /// <summary>
        /// This and the following properties keep no state here and read and write the child
        /// directly. Values set any time after construction therefore reach the child.
        /// </summary>
        public int CameraType
        {
            get
            {
                return VideoWnd1.CameraType;
            }
            set
            {
                VideoWnd1.CameraType = value;
            }
        }

        /// <summary>
        /// Records the focus flag and recolors at once; focus outranks hover when the color is
        /// chosen.
        /// </summary>
        public void SetFocusRect(bool bOnFocus)
        {
            m_bFocused = bOnFocus;
            UpdateVisibility();
        }

        /// <summary>
        /// Forwarded to the child unchanged.
        /// </summary>
        public void ActivateMouseFunctions(bool bActivate)
        {
            VideoWnd1.ActivateMouseFunctions(bActivate);
        }

        public Boolean PlaybackIconVisible
        {
            get
            {
                return VideoWnd1.PlaybackIconVisible;
            }
            set
            {
                VideoWnd1.PlaybackIconVisible = value;
            }
        }

        public int PlaybackIconNo
        {
            get
            {
                return VideoWnd1.PlaybackIconNo;
            }
            set
            {
                VideoWnd1.PlaybackIconNo = value;
            }
        }
        public Boolean SpeedVisible
        {
            get
            {
                return VideoWnd1.SpeedVisible;
            }
            set
            {
                VideoWnd1.SpeedVisible = value;
            }
        }

        public string Speed
        {
            get
            {
                return VideoWnd1.Speed;
            }
            set
            {
                VideoWnd1.Speed = value;
            }
        }

        public Boolean LabelLiveVisible
        {
            get
            {
                return VideoWnd1.LabelLiveVisible;
            }
            set
            {
                VideoWnd1.LabelLiveVisible = value;
            }
        }

        public string CameraName
        {
            get
            {
                return VideoWnd1.CameraName;
            }
            set
            {
                VideoWnd1.CameraName = value;
            }
        }

        public string ServerName
        {
            get
            {
                return VideoWnd1.ServerName;
            }
            set
            {
                VideoWnd1.ServerName = value;
            }
        }

        public Boolean ActionIconVisible
        {
            get
            {
                return VideoWnd1.ActionIconVisible;
            }
            set
            {
                VideoWnd1.ActionIconVisible = value;
            }
        }

        public Boolean WarningIconVisible
        {
            get
            {
                return VideoWnd1.WarningIconVisible;
            }
            set
            {
                VideoWnd1.WarningIconVisible = value;
            }
        }

        public string IconToolTip
        {
            get
            {
                return VideoWnd1.IconToolTip;
            }
            set
            {
                VideoWnd1.IconToolTip = value;
            }
        }

        public string LabelTime
        {
            get
            {
                return VideoWnd1.LabelTime;
            }
            set
            {
                VideoWnd1.LabelTime = value;
            }
        }

        public Boolean LabelTimeVisible
        {
            get
            {
                return VideoWnd1.LabelTimeVisible;
            }
            set
            {
                VideoWnd1.LabelTimeVisible = value;
            }
        }

        public int SelectionRectMode
        {
            get
            {
                return VideoWnd1.SelectionRectMode;
            }
            set
            {
                VideoWnd1.SelectionRectMode = value;
            }
        }

        public int MousePtzMode
        {
            get
            {
                return VideoWnd1.MousePtzMode;
            }
            set
            {
                VideoWnd1.MousePtzMode = value;
            }
        }

        /// <summary>
        /// Forwarded to the child; the cursor number is passed through unchanged.
        /// </summary>
        public void SelectMouseCursor(int nCursorNo)
        {
            VideoWnd1.SelectMouseCursor(nCursorNo);
        }

        /// <summary>
        /// Returns whatever handle the child reports for its video area.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return VideoWnd1.GetVideoWnd();
        }

        // border mouse event handlers

        public delegate void BorderClickHandler(object sender, MouseEventArgs e);
        /// <summary>
        /// MouseClick and MouseDoubleClick on this control fire only for the exposed border strips,
        /// because the child covers the rest of the area.
        /// </summary>
        public event BorderClickHandler BorderClickEvent;

        private void VideoTitleBorderWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (BorderClickEvent != null) BorderClickEvent(this, e);
        }

        public delegate void BorderDoubleClickHandler(object sender, MouseEventArgs e);
        public event BorderDoubleClickHandler BorderDoubleClickEvent;

        private void VideoTitleBorderWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BorderDoubleClickEvent != null) BorderDoubleClickEvent(this, e);
        }

        // video wnd mouse event handlers

        public delegate void SelectionRectBeginHandler(object sender, DorrezoPublicDelegates.SimpleEventArgs e);
        /// <summary>
        /// Each event from here on raises the child's event again with this control as sender and
        /// the same arguments; with no subscribers the null check makes it a no-op.
        /// </summary>
        public event SelectionRectBeginHandler SelectionRectBeginEvent;

        private void VideoWnd1_SelectionRectBeginEvent(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, e);
        }

        public delegate void SelectionRectDoneHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        public event SelectionRectDoneHandler SelectionRectDoneEvent;

        private void VideoWnd1_SelectionRectDoneEvent(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, e);
        }

        public delegate void TitleClickHandler(object sender, MouseEventArgs e);
        public event TitleClickHandler TitleClickEvent;
        
        private void VideoWnd1_TitleClickEvent(object sender, MouseEventArgs e)
        {
            if (TitleClickEvent != null) TitleClickEvent(this, e);
        }

        public delegate void TitleDoubleClickHandler(object sender, MouseEventArgs e);
        public event TitleDoubleClickHandler TitleDoubleClickEvent;

        private void VideoWnd1_TitleDoubleClickEvent(object sender, MouseEventArgs e)
        {
            if (TitleDoubleClickEvent != null) TitleDoubleClickEvent(this, e);
        }

        public delegate void VideoWndRightClickHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        public event VideoWndRightClickHandler VideoWndRightClickEvent;
        
        private void VideoWnd1_VideoWndRightClickEvent(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, e);
        }

        public delegate void VideoWndClickHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        public event VideoWndClickHandler VideoWndClickEvent;

        private void VideoWnd1_VideoWndClickEvent(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndClickEvent != null) VideoWndClickEvent(this, e);
        }

        // mouse ptz
        public delegate void MousePtzBeginHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        /// <summary>
        /// The four PTZ events are relayed the same way, so subscribers see this control as the
        /// sender.
        /// </summary>
        public event MousePtzBeginHandler MousePtzBeginEvent;

        private void VideoWnd1_MousePtzBegin(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, e);
        }

        public delegate void MousePtzMoveHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        public event MousePtzMoveHandler MousePtzMoveEvent;

        private void VideoWnd1_MousePtzMove(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, e);
        }

        public delegate void MousePtzDoneHandler(object sender, DorrezoPublicDelegates.PositionEventArgs e);
        public event MousePtzDoneHandler MousePtzDoneEvent;

        private void VideoWnd1_MousePtzDone(object sender, DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, e);
        }

        public delegate void MousePtzWheelHandler(object sender, DorrezoPublicDelegates.SimpleEventArgs e);
        public event MousePtzWheelHandler MousePtzWheelEvent;

        private void VideoWnd1_MousePtzWheel(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, e);
        }

        /// <summary>
        /// These three events use the shared PositionEventHandler type and go through protected
        /// virtual On methods, so a subclass can override the relay. The private handlers below
        /// call them.
        /// </summary>
        public event DorrezoPublicDelegates.PositionEventHandler VideoWndMouseDown;

        protected virtual void OnVideoWndMouseDown(DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndMouseDown != null)
                VideoWndMouseDown(this, e);
        }

        public event DorrezoPublicDelegates.PositionEventHandler VideoWndMouseMove;

        protected virtual void OnVideoWndMouseMove(DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndMouseMove != null)
                VideoWndMouseMove(this, e);
        }

        public event DorrezoPublicDelegates.PositionEventHandler VideoWndMouseUp;

        protected virtual void OnVideoWndMouseUp(DorrezoPublicDelegates.PositionEventArgs e)
        {
            if (VideoWndMouseUp != null)
                VideoWndMouseUp(this, e);
        }

        private void VideoWnd1_VideoWndMouseDown(object sender,DorrezoPublicDelegates.PositionEventArgs e)
        {
            OnVideoWndMouseDown(e);
        }

        private void VideoWnd1_VideoWndMouseMove(object sender,DorrezoPublicDelegates.PositionEventArgs e)
        {
            OnVideoWndMouseMove(e);
        }

        private void VideoWnd1_VideoWndMouseUp(object sender,DorrezoPublicDelegates.PositionEventArgs e)
        {
            OnVideoWndMouseUp(e);
        }

        /// <summary>
        /// Enter and leave from the child, from its video area and from this control all lead to
        /// the same two methods. Moving from the border onto the child fires Leave here while the
        /// cursor is still inside.
        /// </summary>
        private void VideoWnd1_MouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }

        private void VideoWnd1_MouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        private void VideoWnd1_VideoWndMouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }

        private void VideoWnd1_VideoWndMouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        private void VideoTitleBorderWnd_MouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }

        private void VideoTitleBorderWnd_MouseLeave(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        /// <summary>
        /// Acts only when the cursor is inside the screen rectangle. On a change from not hovered
        /// to hovered it recolors and starts the polling timer, and repeated enters while already
        /// hovered change nothing.
        /// </summary>
        private void PerformMouseEnter()
        {
            if (GetScreenRect().Contains(MousePosition))
            {
                bool bChanged = m_bMouseHover == false;
                m_bMouseHover = true;
                if (bChanged)
                {
                    UpdateVisibility();
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears hover and stops the timer only if the cursor is outside, and recolors only if the
        /// flag actually changed. For example, moving from the border onto the child fires Leave,
        /// but the cursor is still inside, so hover stays true and nothing repaints.
        /// </summary>
        private void PerformMouseLeave()
        {
            bool bChanged = m_bMouseHover;
            if (!GetScreenRect().Contains(MousePosition))
            {
                m_bMouseHover = false;
                timer1.Enabled = false;
            }
            if (bChanged != m_bMouseHover)
            {
                UpdateVisibility();
            }
        }

        /// <summary>
        /// Converts the whole control area, from (0, 0) to (Width, Height), to screen coordinates
        /// so that it can be compared with MousePosition, which is also in screen coordinates.
        /// </summary>
        private Rectangle GetScreenRect()
        {
            Rectangle oRect = RectangleToScreen(new Rectangle(0, 0, Width, Height));
            return oRect;
        }

        /// <summary>
        /// Polls every 50 ms while hovered, so leaving is detected even if no Leave event reaches
        /// this control. PerformMouseLeave switches the timer off once the cursor is outside.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            PerformMouseLeave();
        }

        /// <summary>
        /// Picks one of three looks. Focused sets a blue border and turns on the child's focus
        /// rectangle but leaves the child's BackColor as it was. Hover sets light gray 212,212,212
        /// on both controls, and idle sets Silver on both.
        /// </summary>
        private void UpdateVisibility()
        {
            if (m_bFocused)
            {
                this.BackColor = Color.FromArgb(49, 106, 197);
                VideoWnd1.SetFocusRect(true);
            }
            else
            {
                if (m_bMouseHover)
                {
                    this.BackColor = Color.FromArgb(212, 212, 212);
                    VideoWnd1.SetFocusRect(false);
                    VideoWnd1.BackColor = Color.FromArgb(212, 212, 212);
                }
                else
                {
                    this.BackColor = Color.Silver;
                    VideoWnd1.SetFocusRect(false);
                    VideoWnd1.BackColor = Color.Silver;
                }
            }
        }

    }
}
