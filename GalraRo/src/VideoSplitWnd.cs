using System;
using System.Drawing;
using System.Windows.Forms;

using VstPublicDelegates;

namespace GalraRo
{
    /// <summary>
    /// The camera grid: one VideoTitleBorderWnd per camera, plus a duplicate window that shows the
    /// selected camera large in view mode 2. Every event carries the number of the camera (tile)
    /// it comes from.
    /// View mode 0 shows the selected camera alone, mode 1 shows the visible cameras in a grid,
    /// and mode 2 shows the duplicate window at the top left with the visible cameras as small
    /// tiles along its right and bottom sides. Any other mode acts as 0.
    /// </summary>
    public class VideoSplitWnd : UserControl
    {
        public delegate void CameraClickHandler(object sender, SimpleEventArgs e);
        public event CameraClickHandler CameraClickEvent;

        public delegate void CameraDoubleClickHandler(object sender, SimpleEventArgs e);
        public event CameraDoubleClickHandler CameraDoubleClickEvent;

        public delegate void SelectionRectBeginHandler(object sender, SimpleEventArgs e);
        public event SelectionRectBeginHandler SelectionRectBeginEvent;

        public delegate void SelectionRectDoneHandler(object sender, PositionEventArgs e);
        public event SelectionRectDoneHandler SelectionRectDoneEvent;

        public delegate void MousePtzBeginHandler(object sender, PositionEventArgs e);
        public event MousePtzBeginHandler MousePtzBeginEvent;

        public delegate void MousePtzMoveHandler(object sender, PositionEventArgs e);
        public event MousePtzMoveHandler MousePtzMoveEvent;

        public delegate void MousePtzDoneHandler(object sender, PositionEventArgs e);
        public event MousePtzDoneHandler MousePtzDoneEvent;

        public delegate void MousePtzWheelHandler(object sender, SimpleEventArgs e);
        public event MousePtzWheelHandler MousePtzWheelEvent;

        public delegate void VideoWndRightClickHandler(object sender, PositionEventArgs e);
        public event VideoWndRightClickHandler VideoWndRightClickEvent;

        private VideoTitleBorderWnd[] m_oWnds = new VideoTitleBorderWnd[0];
        /// <summary>
        /// Cursor asked for each camera, kept because the tiles only take it; the duplicate window
        /// copies it from the selected camera.
        /// </summary>
        private int[] m_nMouseCursors = new int[0];
        private VideoTitleBorderWnd m_oDuplicateWnd;
        private int m_nVisibleCount = 0;
        private int m_nViewMode = 0;
        private int m_nSelectedCamera = 0;

        /// <summary>
        /// A video window reports single clicks only; a second click on the same camera within the
        /// system double-click time is taken as a double click.
        /// </summary>
        private int m_nLastClickCamera = -1;
        private int m_nLastClickTime = 0;

        public VideoSplitWnd()
        {
            m_oDuplicateWnd = CreateWnd();
            m_oDuplicateWnd.Visible = false;
            this.Controls.Add(m_oDuplicateWnd);
            this.Resize += new EventHandler(this.VideoSplitWnd_Resize);
        }

        #region ### public methods ###
        /// <summary>
        /// Adds or removes tiles so there is one per camera, and makes all of them visible. A
        /// selection past the new count goes back to camera 0.
        /// </summary>
        public void SetCameraCount(int nCount)
        {
            if (nCount < 0)
            {
                nCount = 0;
            }

            int nOldCount = m_oWnds.Length;
            for (int i = nCount; i < nOldCount; i++)
            {
                this.Controls.Remove(m_oWnds[i]);
                m_oWnds[i].Dispose();
            }
            Array.Resize(ref m_oWnds, nCount);
            Array.Resize(ref m_nMouseCursors, nCount);
            for (int i = nOldCount; i < nCount; i++)
            {
                m_oWnds[i] = CreateWnd();
                m_oWnds[i].Visible = false;
                this.Controls.Add(m_oWnds[i]);
            }

            m_nVisibleCount = nCount;
            if (m_nSelectedCamera >= nCount)
            {
                m_nSelectedCamera = 0;
            }
            UpdateSelection();
            LayoutWnds();
        }

        /// <summary>
        /// Only the first nCount cameras are shown; the others keep their settings.
        /// </summary>
        public void SetCameraVisibleCount(int nCount)
        {
            if (nCount < 0)
            {
                nCount = 0;
            }
            if (nCount > m_oWnds.Length)
            {
                nCount = m_oWnds.Length;
            }
            m_nVisibleCount = nCount;
            LayoutWnds();
        }

        public void SetViewMode(int nMode) // 0 = single, 1 = grid, 2 = selected camera large
        {
            m_nViewMode = nMode;
            LayoutWnds();
        }

        /// <summary>
        /// A camera number outside the tiles is ignored.
        /// </summary>
        public void SelectCamera(int nCamera)
        {
            if (nCamera >= 0 && nCamera < m_oWnds.Length)
            {
                m_nSelectedCamera = nCamera;
                UpdateSelection();
                LayoutWnds();
            }
        }

        public IntPtr GetVideoWnd(int nCamera)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd == null)
            {
                return IntPtr.Zero;
            }
            return oWnd.GetVideoWnd();
        }

        public IntPtr GetDuplicateVideoWnd()
        {
            return m_oDuplicateWnd.GetVideoWnd();
        }

        /// <summary>
        /// Must be paired with ResizeEnd, as the tiles' own ResizeBegin.
        /// </summary>
        public void ResizeBegin()
        {
            for (int i = 0; i < m_oWnds.Length; i++)
            {
                m_oWnds[i].ResizeBegin();
            }
            m_oDuplicateWnd.ResizeBegin();
        }

        public void ResizeEnd()
        {
            for (int i = 0; i < m_oWnds.Length; i++)
            {
                m_oWnds[i].ResizeEnd();
            }
            m_oDuplicateWnd.ResizeEnd();
        }

        public void SetCameraName(int nCamera, string sName)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.CameraName = sName;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetServerName(int nCamera, string sName)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.ServerName = sName;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetCameraType(int nCamera, int nType)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.CameraType = nType;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowPlaybackIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.PlaybackIconVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetPlaybackIcon(int nCamera, int nIcon)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.PlaybackIconNo = nIcon;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowSpeed(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.SpeedVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetSpeed(int nCamera, string sSpeed)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.Speed = sSpeed;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowLabelTime(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.LabelTimeVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetLabelTime(int nCamera, string sTime)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.LabelTime = sTime;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowLabelLive(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.LabelLiveVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowActionIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.ActionIconVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void ShowWarningIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.WarningIconVisible = bShow;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SetIconToolTip(int nCamera, string sToolTip)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.IconToolTip = sToolTip;
                UpdateDuplicateWnd(nCamera);
            }
        }

        public void SelectMouseCursor(int nCamera, int nCursorNo) // 0=hand, 1=cross
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                m_nMouseCursors[nCamera] = nCursorNo;
                oWnd.SelectMouseCursor(nCursorNo);
                UpdateDuplicateWnd(nCamera);
            }
        }

        /// <summary>
        /// The mode is the tile's SelectionRectMode: 0 off, 2 only while the camera is selected,
        /// any other value always on.
        /// </summary>
        public void EnableSelectionRect(int nCamera, int nMode)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.SelectionRectMode = nMode;
                UpdateDuplicateWnd(nCamera);
            }
        }

        /// <summary>
        /// The mode is the tile's MousePtzMode, with the same values as EnableSelectionRect.
        /// </summary>
        public void EnableMousePtz(int nCamera, int nMode)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (oWnd != null)
            {
                oWnd.MousePtzMode = nMode;
                UpdateDuplicateWnd(nCamera);
            }
        }
        #endregion

        #region ### private methods ###
        private VideoTitleBorderWnd GetWnd(int nCamera)
        {
            if (nCamera < 0 || nCamera >= m_oWnds.Length)
            {
                return null;
            }
            return m_oWnds[nCamera];
        }

        private VideoTitleBorderWnd CreateWnd()
        {
            VideoTitleBorderWnd oWnd = new VideoTitleBorderWnd();
            oWnd.Load += new EventHandler(this.Wnd_Load);
            oWnd.BorderClickEvent += new VideoTitleBorderWnd.BorderClickHandler(this.Wnd_Click);
            oWnd.TitleClickEvent += new VideoTitleBorderWnd.TitleClickHandler(this.Wnd_Click);
            oWnd.BorderDoubleClickEvent += new VideoTitleBorderWnd.BorderDoubleClickHandler(this.Wnd_DoubleClick);
            oWnd.TitleDoubleClickEvent += new VideoTitleBorderWnd.TitleDoubleClickHandler(this.Wnd_DoubleClick);
            oWnd.VideoWndClickEvent += new VideoTitleBorderWnd.VideoWndClickHandler(this.Wnd_VideoWndClick);
            oWnd.VideoWndRightClickEvent += new VideoTitleBorderWnd.VideoWndRightClickHandler(this.Wnd_VideoWndRightClick);
            oWnd.SelectionRectBeginEvent += new VideoTitleBorderWnd.SelectionRectBeginHandler(this.Wnd_SelectionRectBegin);
            oWnd.SelectionRectDoneEvent += new VideoTitleBorderWnd.SelectionRectDoneHandler(this.Wnd_SelectionRectDone);
            oWnd.MousePtzBeginEvent += new VideoTitleBorderWnd.MousePtzBeginHandler(this.Wnd_MousePtzBegin);
            oWnd.MousePtzMoveEvent += new VideoTitleBorderWnd.MousePtzMoveHandler(this.Wnd_MousePtzMove);
            oWnd.MousePtzDoneEvent += new VideoTitleBorderWnd.MousePtzDoneHandler(this.Wnd_MousePtzDone);
            oWnd.MousePtzWheelEvent += new VideoTitleBorderWnd.MousePtzWheelHandler(this.Wnd_MousePtzWheel);
            return oWnd;
        }

        /// <summary>
        /// The duplicate window stands for the selected camera.
        /// </summary>
        private int GetCameraNo(object sender)
        {
            if (sender == m_oDuplicateWnd)
            {
                return m_nSelectedCamera;
            }
            return Array.IndexOf(m_oWnds, sender);
        }

        /// <summary>
        /// A tile frames itself as focused when it loads, so the selection is applied again.
        /// </summary>
        private void Wnd_Load(object sender, EventArgs e)
        {
            ((VideoTitleBorderWnd)sender).SetFocusRect(GetCameraNo(sender) == m_nSelectedCamera);
        }

        private void UpdateSelection()
        {
            for (int i = 0; i < m_oWnds.Length; i++)
            {
                m_oWnds[i].SetFocusRect(i == m_nSelectedCamera);
            }
            m_oDuplicateWnd.SetFocusRect(true);
            UpdateDuplicateWnd(m_nSelectedCamera);
        }

        private void UpdateDuplicateWnd(int nCamera)
        {
            VideoTitleBorderWnd oWnd = GetWnd(nCamera);
            if (nCamera != m_nSelectedCamera || oWnd == null)
            {
                return;
            }
            m_oDuplicateWnd.CameraName = oWnd.CameraName;
            m_oDuplicateWnd.ServerName = oWnd.ServerName;
            m_oDuplicateWnd.CameraType = oWnd.CameraType;
            m_oDuplicateWnd.PlaybackIconVisible = oWnd.PlaybackIconVisible;
            m_oDuplicateWnd.PlaybackIconNo = oWnd.PlaybackIconNo;
            m_oDuplicateWnd.SpeedVisible = oWnd.SpeedVisible;
            m_oDuplicateWnd.Speed = oWnd.Speed;
            m_oDuplicateWnd.LabelTimeVisible = oWnd.LabelTimeVisible;
            m_oDuplicateWnd.LabelTime = oWnd.LabelTime;
            m_oDuplicateWnd.LabelLiveVisible = oWnd.LabelLiveVisible;
            m_oDuplicateWnd.ActionIconVisible = oWnd.ActionIconVisible;
            m_oDuplicateWnd.WarningIconVisible = oWnd.WarningIconVisible;
            m_oDuplicateWnd.IconToolTip = oWnd.IconToolTip;
            m_oDuplicateWnd.SelectionRectMode = oWnd.SelectionRectMode;
            m_oDuplicateWnd.MousePtzMode = oWnd.MousePtzMode;
            m_oDuplicateWnd.SelectMouseCursor(m_nMouseCursors[nCamera]);
        }

        private void VideoSplitWnd_Resize(object sender, EventArgs e)
        {
            LayoutWnds();
        }

        /// <summary>
        /// Places the tiles for the view mode. For example, 4 visible cameras in mode 1 give a 2x2
        /// grid, 3 give 2x2 with the last cell empty. In mode 2 with 4 cameras the area is cut in
        /// 3x3 cells: the duplicate window takes the top left 2x2, cameras 0 and 1 go down the
        /// right column and cameras 2 and 3 along the bottom row.
        /// </summary>
        private void LayoutWnds()
        {
            int nCount = m_nVisibleCount;
            bool[] bShow = new bool[m_oWnds.Length];
            bool bShowDuplicate = false;
            int nWidth = this.ClientSize.Width;
            int nHeight = this.ClientSize.Height;

            if (m_nViewMode == 1)
            {
                int nCols = 1;
                while (nCols * nCols < nCount)
                {
                    nCols++;
                }
                int nRows = (nCount + nCols - 1) / nCols;
                for (int i = 0; i < nCount; i++)
                {
                    PlaceWnd(m_oWnds[i], i % nCols, i / nCols, 1, 1, nCols, nRows);
                    bShow[i] = true;
                }
            }
            else if (m_nViewMode == 2)
            {
                // k cells a side leave 2k-1 small cells around the large one.
                int nCells = 2;
                while (2 * nCells - 1 < nCount)
                {
                    nCells++;
                }
                PlaceWnd(m_oDuplicateWnd, 0, 0, nCells - 1, nCells - 1, nCells, nCells);
                bShowDuplicate = true;
                for (int i = 0; i < nCount; i++)
                {
                    if (i < nCells - 1)
                    {
                        PlaceWnd(m_oWnds[i], nCells - 1, i, 1, 1, nCells, nCells);
                    }
                    else
                    {
                        PlaceWnd(m_oWnds[i], i - (nCells - 1), nCells - 1, 1, 1, nCells, nCells);
                    }
                    bShow[i] = true;
                }
            }
            else if (m_nSelectedCamera < nCount)
            {
                m_oWnds[m_nSelectedCamera].Bounds = new Rectangle(0, 0, nWidth, nHeight);
                bShow[m_nSelectedCamera] = true;
            }

            for (int i = 0; i < m_oWnds.Length; i++)
            {
                m_oWnds[i].Visible = bShow[i];
            }
            m_oDuplicateWnd.Visible = bShowDuplicate;
            Invalidate();
        }

        /// <summary>
        /// Cell edges are rounded down, so the cells of one row or column always fill it exactly.
        /// </summary>
        private void PlaceWnd(VideoTitleBorderWnd oWnd, int nCol, int nRow, int nColSpan, int nRowSpan, int nCols, int nRows)
        {
            int nWidth = this.ClientSize.Width;
            int nHeight = this.ClientSize.Height;
            int nLeft = nWidth * nCol / nCols;
            int nTop = nHeight * nRow / nRows;
            int nRight = nWidth * (nCol + nColSpan) / nCols;
            int nBottom = nHeight * (nRow + nRowSpan) / nRows;
            oWnd.Bounds = new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);
        }

        /// <summary>
        /// Cells without a camera show black, as a video window without a picture; the designer
        /// colour only marks the control at design time.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.Black, this.ClientRectangle);
        }

        private void Wnd_Click(object sender, MouseEventArgs e)
        {
            PerformCameraClick(GetCameraNo(sender));
        }

        private void Wnd_DoubleClick(object sender, MouseEventArgs e)
        {
            PerformCameraDoubleClick(GetCameraNo(sender));
        }

        private void Wnd_VideoWndClick(object sender, PositionEventArgs e)
        {
            int nCamera = GetCameraNo(sender);
            int nTime = Environment.TickCount;
            if (nCamera == m_nLastClickCamera && (nTime - m_nLastClickTime) <= SystemInformation.DoubleClickTime)
            {
                m_nLastClickCamera = -1;
                PerformCameraDoubleClick(nCamera);
            }
            else
            {
                m_nLastClickCamera = nCamera;
                m_nLastClickTime = nTime;
                PerformCameraClick(nCamera);
            }
        }

        private void PerformCameraClick(int nCamera)
        {
            if (CameraClickEvent != null)
            {
                CameraClickEvent(this, new SimpleEventArgs(nCamera, 0));
            }
        }

        private void PerformCameraDoubleClick(int nCamera)
        {
            if (CameraDoubleClickEvent != null)
            {
                CameraDoubleClickEvent(this, new SimpleEventArgs(nCamera, 0));
            }
        }

        /// <summary>
        /// Position events carry the camera in nParam1 and the video window's own values for the
        /// rest.
        /// </summary>
        private PositionEventArgs WithCamera(object sender, PositionEventArgs e)
        {
            return new PositionEventArgs(GetCameraNo(sender), e.nParam2, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
        }

        private void Wnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            if (VideoWndRightClickEvent != null)
            {
                VideoWndRightClickEvent(this, WithCamera(sender, e));
            }
        }

        private void Wnd_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null)
            {
                SelectionRectBeginEvent(this, new SimpleEventArgs(GetCameraNo(sender), 0));
            }
        }

        private void Wnd_SelectionRectDone(object sender, PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null)
            {
                SelectionRectDoneEvent(this, WithCamera(sender, e));
            }
        }

        private void Wnd_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzBeginEvent != null)
            {
                MousePtzBeginEvent(this, WithCamera(sender, e));
            }
        }

        private void Wnd_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveEvent != null)
            {
                MousePtzMoveEvent(this, WithCamera(sender, e));
            }
        }

        private void Wnd_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzDoneEvent != null)
            {
                MousePtzDoneEvent(this, WithCamera(sender, e));
            }
        }

        /// <summary>
        /// The wheel keeps its value in nParam1, as the video window gives it, and carries the
        /// camera in nParam2.
        /// </summary>
        private void Wnd_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheelEvent != null)
            {
                MousePtzWheelEvent(this, new SimpleEventArgs(e.nParam1, GetCameraNo(sender)));
            }
        }
        #endregion
    }
}
