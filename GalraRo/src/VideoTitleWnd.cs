/*
 * Builds a camera tile: a title strip sits above a video child window that fills the rest of the
 * control. The strip holds a camera icon, the server and camera name, the time, the playback
 * speed, a playback icon and a live marker. Public properties store their values in fields and
 * push them to the child controls only once Load has run; Load then applies every stored value in
 * one pass. Mouse and PTZ events of the video window are re-raised with this control as sender,
 * and clicks or double-clicks on any part of the strip funnel into TitleClickEvent or
 * TitleDoubleClickEvent. RefreshVideoWnd turns the selection-rectangle mode, mouse-PTZ mode, focus
 * state and activation flag into what the video window actually enables, and is rerun whenever one
 * of them changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VstPublicDelegates;

namespace GalraRo
{
	/// <summary>
	/// Summary description for VideoTitleWnd.
	/// </summary>
	public class VideoTitleWnd : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Names for the values of CameraType, MousePtzMode and SelectionRectMode.
		/// </summary>
		public static class VideoWndDisplayType
		{
			public const int FishEye = 1;
		}

		public static class MousePtzModeType
		{
			/// <summary>
			/// RefreshVideoWnd reads a mouse-PTZ mode of 0 as off, 2 as on only while this tile is
			/// focused, and any other value as on.
			/// </summary>
			public const int MousePtzOff = 0;
		}

		public static class SelectionRectModeType
		{
			/// <summary>
			/// RefreshVideoWnd reads a selection-rectangle mode of 0 as off, 2 as on only while
			/// this tile is focused, and any other value as on.
			/// </summary>
			public const int SelectionRectOn = 1;
		}

		//event
		public event PositionEventHandler VideoWndRightClick; 
		/// <summary>
		/// Each On method raises its event only when a handler is attached, always with this
		/// control as sender; the videoWnd1_ handlers further down call them to relay the video
		/// window's events.
		/// </summary>
		protected virtual void OnVideoWndRightClick(PositionEventArgs e)
		{
			if (VideoWndRightClick !=null)
				VideoWndRightClick(this, e);
		}

		public event PositionEventHandler VideoWndClick; 
		protected virtual void OnVideoWndClick(PositionEventArgs e)
		{
			if (VideoWndClick !=null)
				VideoWndClick(this, e);
		}

		public event PositionEventHandler MousePtzBegin; 
		protected virtual void OnMousePtzBegin(PositionEventArgs e)
		{
			if (MousePtzBegin != null)
				MousePtzBegin(this, e);
		}

		public event PositionEventHandler MousePtzMove; 
		protected virtual void OnMousePtzMove(PositionEventArgs e)
		{
			if (MousePtzMove != null)
				MousePtzMove(this, e);
		}

		public event PositionEventHandler MousePtzDone; 
		protected virtual void OnMousePtzDone(PositionEventArgs e)
		{
			if (MousePtzDone != null)
				MousePtzDone(this, e);
		}

		public event SimpleEventHandler MousePtzWheel;
		protected virtual void OnMousePtzWheel(SimpleEventArgs e)
		{
			if (MousePtzWheel != null)
				MousePtzWheel(this, e);
		}

		//event
		public event PositionEventHandler VideoWndMouseDown; 
		protected virtual void OnVideoWndMouseDown(PositionEventArgs e)
		{
			if (VideoWndMouseDown !=null)
				VideoWndMouseDown(this, e);
		}

		public event PositionEventHandler VideoWndMouseMove; 
		protected virtual void OnVideoWndMouseMove(PositionEventArgs e)
		{
			if (VideoWndMouseMove !=null)
				VideoWndMouseMove(this, e);
		}

		public event PositionEventHandler VideoWndMouseUp; 
		protected virtual void OnVideoWndMouseUp(PositionEventArgs e)
		{
			if (VideoWndMouseUp !=null)
				VideoWndMouseUp(this, e);
		}

		public event EventHandler VideoWndMouseEnter; 
		protected virtual void OnVideoWndMouseEnter(EventArgs e)
		{
			if (VideoWndMouseEnter !=null)
				VideoWndMouseEnter(this, e);
		}
		
		public event EventHandler VideoWndMouseLeave; 
		protected virtual void OnVideoWndMouseLeave(EventArgs e)
		{
			if (VideoWndMouseLeave !=null)
				VideoWndMouseLeave(this, e);
		}

		private System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.Label labelCameraName;
		private VideoWnd videoWnd1;
		private System.Windows.Forms.Label labelSpeed;
		private PlaybackIcon playbackIcon1;
		private CameraIcon cameraIcon1;
		private System.Windows.Forms.Label labelLive;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Set only in Load. Until then most setters just store their value in the matching field,
		/// and Load copies each stored value to its control.
		/// </summary>
		private bool m_bLoaded = false;

		private string m_sCameraName = "Camera";
		private string m_sServerName = "";
		/// <summary>
		/// UpdateCameraIcon hides the camera icon when this is 0 and shows it for any other value.
		/// </summary>
		private int m_nCameraType = 1;

		private bool m_bPlaybackIconVisible = true;
		private bool m_bSpeedVisible = true;
		private string m_sSpeed = "25X";
		private string m_sLabelTime="";
		private bool m_bLabelTimeVisible = true;

		private bool m_bLabelLiveVisible = true;

		/// <summary>
		/// Drives the strip colours and, for modes equal to 2, whether the selection rectangle and
		/// mouse PTZ are enabled.
		/// </summary>
		private bool m_bOnFocus = false;

		/// <summary>
		/// While false, RefreshVideoWnd disables both the selection rectangle and mouse PTZ,
		/// whatever their modes.
		/// </summary>
		private bool m_bActivatedMouseFunctions = true;
		private int m_nSelectionRectMode = 0;
		private int m_nMousePtzEnabledMode = 0;
		/// <summary>
		/// Requested cursor number; RefreshVideoWnd sends 0 in place of 1 while the selection
		/// rectangle is disabled.
		/// </summary>
		private int m_nMouseCursor = 0;

		public VideoTitleWnd()
		{
			m_bActivatedMouseFunctions = true;
			m_bOnFocus = false;
			m_nMouseCursor = 0;
			InitializeComponent();
			
		}

		/// <summary>
		/// Places the icons first because ResizeInternal derives the video window's top from the
		/// camera icon's top and height. It then applies every value stored before loading and
		/// colours the strip as unfocused. Finally it asks for cursor 1, which RefreshVideoWnd
		/// turns into 0 unless the selection rectangle is enabled.
		/// </summary>
		private void VideoTitleWnd_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;
			cameraIcon1.Left = 2;
			cameraIcon1.Top = 1;
			playbackIcon1.Top = 2;
			ResizeInternal();
			UpdateCameraIcon();
			playbackIcon1.Visible = m_bPlaybackIconVisible;
			this.SetFocusRect(false);
			labelSpeed.Visible = m_bSpeedVisible;
			labelSpeed.Text = m_sSpeed;
			labelTime.Visible = m_bLabelTimeVisible;
			labelTime.Text = m_sLabelTime;
			labelLive.Visible = m_bLabelLiveVisible;
			this.UpdateCameraName();
			this.RefreshVideoWnd();
			this.SelectMouseCursor(1);
		}

		public int CameraType
		{
			get
			{
				return m_nCameraType;
			}
			set
			{
				m_nCameraType = value;
				// The icon gets the new type at once, while refitting its width and moving the
				// name label waits until Load.
				cameraIcon1.CameraType = value;
				if (m_bLoaded)
				{
					UpdateCameraIcon();
				}
			}
		}

		private void UpdateCameraIcon()
		{
			// The name label is placed from the icon's width even when the icon is hidden. With
			// the icon at Left 2 and a fitted width of 16, the name starts at 2 + 16 + 3 = 21.
			cameraIcon1.Visible = (m_nCameraType==0)?false:true;
			cameraIcon1.Width = cameraIcon1.GetFittingWidth();
			labelCameraName.Left = cameraIcon1.Left + cameraIcon1.Width + 3;
		}

		public IntPtr GetVideoWnd()
		{	
			return videoWnd1.GetHwnd();
		}

		/// <summary>
		/// Recolours the strip: blue with white text when focused, silver with black text
		/// otherwise. It moves keyboard focus to the video window only when focusing.
		/// RefreshVideoWnd is rerun because mode 2 of the selection rectangle and mouse PTZ follows
		/// focus.
		/// </summary>
		public void SetFocusRect(bool bOnFocus)
		{
			m_bOnFocus = bOnFocus;
			if (m_bOnFocus)
			{
				this.BackColor = Color.FromArgb(49, 106, 197); //focused titlebar color
				labelCameraName.ForeColor = Color.White;
				labelTime.ForeColor = Color.White;
				labelSpeed.ForeColor = Color.White;
				labelLive.ForeColor = Color.White;
				videoWnd1.Focus();
			}
			else
			{
				this.BackColor = Color.Silver; //nonfocused titlebar color
				labelCameraName.ForeColor = Color.Black;
				labelTime.ForeColor = Color.Black;
				labelSpeed.ForeColor = Color.Black;
				labelLive.ForeColor = Color.Black;				
			}
			playbackIcon1.SetFocus(m_bOnFocus);
			cameraIcon1.SetFocus(m_bOnFocus);
			this.RefreshVideoWnd();
		}

		public void ActivateMouseFunctions(bool bActivate)
		{
			m_bActivatedMouseFunctions = bActivate;
			// Reruns the refresh so the flag takes effect at once, even before Load.
			this.RefreshVideoWnd();
		}

		private void VideoTitleWnd_Resize(object sender, System.EventArgs e)
		{
			this.ResizeInternal();		
		}

		/// <summary>
		/// Fills everything below the title strip with the video window and pins the right-hand
		/// items to the right edge. With the designer sizes (icon top 1, height 16, control 316 by
		/// 222) the video window starts at 18 and is 204 high. The playback icon sits at 316 - 21 -
		/// 5 = 290, and the speed label is placed to end where that icon starts.
		/// </summary>
		private void ResizeInternal()
		{
			videoWnd1.Left = 0;
			videoWnd1.Width = this.Width;
			videoWnd1.Top = cameraIcon1.Top + cameraIcon1.Height + 1;
			videoWnd1.Height = this.Height - videoWnd1.Top;

			// Integer centring of the time, whose label fits its text. For example, width 316 and
			// label width 80 give 158 - 40 = 118.
			labelTime.Left = (this.Width/2) - (labelTime.Width/2);
			playbackIcon1.Left = this.Width - playbackIcon1.Width - 5;
			labelSpeed.Left = playbackIcon1.Left - labelSpeed.Width;
			labelLive.Left = this.Width - labelLive.Width;
		}

		//External
		public Size GetFittingSize(int nVideoWidth, int nVideoHeight)
		{
			// Adds the strip height, computed the same way as ResizeInternal's video top, to the
			// requested video size. A 320 by 240 video with the designer icon (top 1, height 16)
			// needs 320 by 258; the width passes through unchanged.
			Size sz = new Size(nVideoWidth, nVideoHeight+cameraIcon1.Top+cameraIcon1.Height+1);
			return sz;
		}

		//External
		public Size GetVideoWndSize()
		{			
			// Reflects the layout from the last ResizeInternal run.
			return videoWnd1.Size;
		}

		public bool PlaybackIconVisible
		{
			get
			{
				return m_bPlaybackIconVisible;
			}
			set
			{
				m_bPlaybackIconVisible = value;
				if (m_bLoaded)
				{
					playbackIcon1.Visible = m_bPlaybackIconVisible;
				}
			}
		}

		/// <summary>
		/// Unlike most properties here, this goes straight to the icon, before or after Load, and
		/// keeps no field of its own.
		/// </summary>
		public int PlaybackIconNo
		{
			get
			{
				return playbackIcon1.IconNo;
			}
			set
			{
				playbackIcon1.IconNo = value;
			}
		}

		public bool SpeedVisible
		{
			get
			{
				return m_bSpeedVisible;
			}
			set
			{
				m_bSpeedVisible = value;
				if (m_bLoaded)
				{
					labelSpeed.Visible = value;
				}
			}
		}

		public string Speed
		{
			get
			{
				return m_sSpeed;
			}
			set
			{
				m_sSpeed = value;
				if (m_bLoaded)
				{
					labelSpeed.Text = value;
				}
			}
		}

		public string CameraName
		{
			get
			{
				return m_sCameraName;
			}
			set
			{
				m_sCameraName = value;
				if (m_bLoaded)
				{
					UpdateCameraName();
				}
			}
		}
		

		/// <summary>
		/// Prefixes the server name with a separator only when it is non-empty. Server "S1" and
		/// camera "Cam 2" give "S1 - Cam 2"; an empty server name gives just "Cam 2".
		/// </summary>
		private void UpdateCameraName()
		{			
			string sName = "";
			if (m_sServerName != "")
			{
				sName = m_sServerName + " - ";
			}
			sName += m_sCameraName;
			labelCameraName.Text = sName;
			// Behind the time label, which fits its text, so a long title is cut where the time begins.
			labelCameraName.SendToBack();
		}

		public string ServerName
		{
			get
			{
				return m_sServerName;
			}
			set
			{
				m_sServerName = value;
				if (m_bLoaded)
				{
					UpdateCameraName();
				}
			}
		}

		public string LabelTime
		{
			get
			{
				return m_sLabelTime;
			}
			set
			{
				m_sLabelTime = value;
				// The time label sizes itself to its text, so the layout is redone to keep it
				// centred after the text changes.
				if (m_bLoaded)
				{
					labelTime.Text = value;
					ResizeInternal();
				}
			}
		}		

		public bool LabelTimeVisible
		{
			get
			{
				return m_bLabelTimeVisible;
			}
			set
			{
				m_bLabelTimeVisible = value;
				if (m_bLoaded)
				{
					labelTime.Visible = value;
				}
			}
		}

		public bool LabelLiveVisible
		{
			get
			{
				return m_bLabelLiveVisible;
			}
			set
			{
				m_bLabelLiveVisible = value;
				if (m_bLoaded)
				{
					labelLive.Visible = value;
				}
			}
		}

		public int SelectionRectMode
		{
			get
			{
				return m_nSelectionRectMode;
			}
			set
			{
				// Guarded by m_bLoaded because Load runs RefreshVideoWnd itself.
				m_nSelectionRectMode = value;
				if (m_bLoaded)
				{
					RefreshVideoWnd();
				}
			}
		}

		public int MousePtzMode
		{
			get
			{
				return m_nMousePtzEnabledMode;
			}
			set
			{
				m_nMousePtzEnabledMode = value;
				if (m_bLoaded)
				{
					RefreshVideoWnd();
				}
			}
		}

		/// <summary>
		/// Unlike the mode setters, this applies at once even before Load.
		/// </summary>
		public void SelectMouseCursor(int nCursorNo)
		{
			m_nMouseCursor = nCursorNo;
			RefreshVideoWnd();
		}

		/// <summary>
		/// Both features follow one rule: mode 0 off, mode 2 on only while focused, any other mode
		/// on, and both off while mouse functions are deactivated. For example, selection mode 2 on
		/// an unfocused tile with cursor 1 requested sends cursor 0 and disables the selection
		/// rectangle.
		/// </summary>
		private void RefreshVideoWnd()
		{
			bool bEnableSelectionRect = (m_nSelectionRectMode==0)?(false):(true);
			if (m_nSelectionRectMode == 2)//selected camera
			{
				bEnableSelectionRect = m_bOnFocus;
			}
			if (!m_bActivatedMouseFunctions) //mouse functions not activated
			{
				bEnableSelectionRect = false;
			}

			bool bEnableMousePtz = (m_nMousePtzEnabledMode==0)?(false):(true);
			if (m_nMousePtzEnabledMode == 2)//selected camera
			{
				bEnableMousePtz = m_bOnFocus;
			}
			if (!m_bActivatedMouseFunctions) //mouse functions not activated
			{
				bEnableMousePtz = false;
			}

			// Cursor 1 is kept only while the selection rectangle is usable; every other cursor
			// number passes through unchanged.
			int nMouseCursorToSet = m_nMouseCursor;
			if ((m_nMouseCursor == 1) && !bEnableSelectionRect)
			{
				nMouseCursorToSet = 0;
			}
			videoWnd1.SelectMouseCursor(nMouseCursorToSet);

			videoWnd1.EnableSelectionRect(bEnableSelectionRect);
			videoWnd1.EnableMousePtz(bEnableMousePtz);
		}

		//event
		public delegate void TitleClickHandler(object sender, System.Windows.Forms.MouseEventArgs e);
		public event TitleClickHandler TitleClickEvent;
		/// <summary>
		/// Moves focus to the video window before raising the event. It reports this control as
		/// sender rather than the clicked child, so handlers see one source whichever part of the
		/// strip was hit. The mouse coordinates stay relative to the child that received the click.
		/// </summary>
		private void RaiseTitleMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			videoWnd1.Focus();
			if (TitleClickEvent != null)
			{
				TitleClickEvent(this, e);
			}
		}
		//event
		public delegate void TitleDoubleClickHandler(object sender, System.Windows.Forms.MouseEventArgs e);
		public event TitleDoubleClickHandler TitleDoubleClickEvent;
		/// <summary>
		/// Unlike a single click, a double click does not move focus to the video window.
		/// </summary>
		private void RaiseTitleMouseDblClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (TitleDoubleClickEvent != null)
			{
				TitleDoubleClickEvent(this, e);
			}
		}
		
		/// <summary>
		/// The background and each title-strip child (labels and both icons) route their clicks and
		/// double-clicks to the two raise methods above.
		/// </summary>
		private void VideoTitleWnd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void playbackIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void cameraIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void labelCameraName_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void labelTime_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void labelSpeed_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}
		
		private void VideoTitleWnd_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{		
			RaiseTitleMouseDblClick(sender, e);
		}
		
		private void cameraIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			RaiseTitleMouseDblClick(sender, e);
		}

		private void labelCameraName_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			RaiseTitleMouseDblClick(sender, e);
		}

		private void labelTime_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RaiseTitleMouseDblClick(sender, e);	
		}
		
		private void labelSpeed_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			RaiseTitleMouseDblClick(sender, e);	
		}
		
		private void playbackIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			RaiseTitleMouseDblClick(sender, e);	
		}

		//event
		public delegate void SelectionRectBeginHandler(object sender, SimpleEventArgs e);
		public event SelectionRectBeginHandler SelectionRectBeginEvent;
		/// <summary>
		/// Relays the start of a selection rectangle drawn in the video window, with this control
		/// as sender.
		/// </summary>
		private void videoWnd1_SelectionRectBegin(object sender, SimpleEventArgs e)
		{
			if (SelectionRectBeginEvent != null)
			{
				SelectionRectBeginEvent(this, e);
			}
		}

		//event
		public delegate void SelectionRectDoneHandler(object sender, PositionEventArgs e);
		public event SelectionRectDoneHandler SelectionRectDoneEvent;
		/// <summary>
		/// Relays the finished selection rectangle, with this control as sender.
		/// </summary>
		private void videoWnd1_SelectionRectDone(object sender, PositionEventArgs e)
		{
			if (SelectionRectDoneEvent != null)
			{
				SelectionRectDoneEvent(this, e);
			}
		}

		private void labelLive_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.RaiseTitleMouseClick(sender, e);
		}

		private void labelLive_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RaiseTitleMouseDblClick(sender, e);	
		}

		/// <summary>
		/// The videoWnd1_ handlers from here on pass each video window event unchanged to the
		/// matching On method.
		/// </summary>
		private void videoWnd1_VideoWndRightClick(object sender, PositionEventArgs e)
		{
			this.OnVideoWndRightClick(e);
		}

		private void videoWnd1_VideoWndClick(object sender, PositionEventArgs e)
		{
			this.OnVideoWndClick(e);
		}

		private void videoWnd1_MousePtzBegin(object sender, PositionEventArgs e)
		{
			this.OnMousePtzBegin(e);
		}

		private void videoWnd1_MousePtzMove(object sender, PositionEventArgs e)
		{
			this.OnMousePtzMove(e);
		}
		
		private void videoWnd1_MousePtzDone(object sender, PositionEventArgs e)
		{
			this.OnMousePtzDone(e);
		}


		private void videoWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
		{
			this.OnMousePtzWheel(e);
		}

		/// <summary>
		/// Stored in the camera icon itself. After Load the icon width is refitted and the name
		/// label shifted, because the fitted width is read back from the icon after the change.
		/// </summary>
		public bool ActionIconVisible
		{
			get
			{
				return cameraIcon1.ActionIconVisible;
			}
			set
			{
				cameraIcon1.ActionIconVisible = value;
				if (m_bLoaded)
				{
					UpdateCameraIcon();
				}
			}
		}

		/// <summary>
		/// Same refit as ActionIconVisible, since this flag also lives in the camera icon.
		/// </summary>
		public bool WarningIconVisible
		{
			get
			{
				return cameraIcon1.WarningIconVisible;
			}
			set
			{
				cameraIcon1.WarningIconVisible = value;
				if (m_bLoaded)
				{
					UpdateCameraIcon();
				}
			}
		}

		/// <summary>
		/// Passed straight to the camera icon; no refit is needed because it does not touch layout.
		/// </summary>
		public string IconToolTip
		{
			get
			{
				return cameraIcon1.ToolTip;
			}
			set
			{
				cameraIcon1.ToolTip = value;
			}
		}

		private void videoWnd1_VideoWndMouseDown(object sender, PositionEventArgs e)
		{
			this.OnVideoWndMouseDown(e);
		}

		private void videoWnd1_VideoWndMouseMove(object sender, PositionEventArgs e)
		{
			this.OnVideoWndMouseMove(e);
		}

		private void videoWnd1_VideoWndMouseUp(object sender, PositionEventArgs e)
		{
			this.OnVideoWndMouseUp(e);
		}

		private void videoWnd1_VideoWndMouseEnter(object sender, System.EventArgs e)
		{
			this.OnVideoWndMouseEnter(e);
		}

		private void videoWnd1_VideoWndMouseLeave(object sender, System.EventArgs e)
		{
			this.OnVideoWndMouseLeave(e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTime = new System.Windows.Forms.Label();
			this.labelCameraName = new System.Windows.Forms.Label();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.labelLive = new System.Windows.Forms.Label();
			this.cameraIcon1 = new GalraRo.CameraIcon();
			this.playbackIcon1 = new GalraRo.PlaybackIcon();
			this.videoWnd1 = new GalraRo.VideoWnd();
			this.SuspendLayout();
			// 
			// labelTime
			// 
			this.labelTime.AutoSize = true;
			this.labelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTime.Location = new System.Drawing.Point(104, 2);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new System.Drawing.Size(93, 23);
			this.labelTime.TabIndex = 1;
			this.labelTime.Text = "13:18:44.200";
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelTime.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelTime_MouseDoubleClick);
			this.labelTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelTime_MouseClick);
			// 
			// labelCameraName
			// 
			this.labelCameraName.AutoSize = true;
			this.labelCameraName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelCameraName.Location = new System.Drawing.Point(20, 2);
			this.labelCameraName.Name = "labelCameraName";
			this.labelCameraName.Size = new System.Drawing.Size(53, 13);
			this.labelCameraName.TabIndex = 2;
			this.labelCameraName.Text = "Camera 1";
			this.labelCameraName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelCameraName_MouseDoubleClick);
			this.labelCameraName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelCameraName_MouseClick);
			// 
			// labelSpeed
			// 
			this.labelSpeed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelSpeed.Location = new System.Drawing.Point(203, 2);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(34, 14);
			this.labelSpeed.TabIndex = 3;
			this.labelSpeed.Text = "2X";
			this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelSpeed.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelSpeed_MouseDoubleClick);
			this.labelSpeed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelSpeed_MouseClick);
			// 
			// labelLive
			// 
			this.labelLive.BackColor = System.Drawing.Color.Transparent;
			this.labelLive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelLive.Location = new System.Drawing.Point(256, 2);
			this.labelLive.Name = "labelLive";
			this.labelLive.Size = new System.Drawing.Size(49, 14);
			this.labelLive.TabIndex = 22;
			this.labelLive.Text = "LIVE";
			this.labelLive.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelLive.Visible = false;
			this.labelLive.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelLive_MouseDoubleClick);
			this.labelLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelLive_MouseClick);
			// 
			// cameraIcon1
			// 
			this.cameraIcon1.ActionIconVisible = false;
			this.cameraIcon1.BackColor = System.Drawing.Color.Transparent;
			this.cameraIcon1.CameraType = 0;
			this.cameraIcon1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cameraIcon1.Location = new System.Drawing.Point(2, 1);
			this.cameraIcon1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cameraIcon1.MaximumSize = new System.Drawing.Size(9999, 16);
			this.cameraIcon1.MinimumSize = new System.Drawing.Size(16, 16);
			this.cameraIcon1.Name = "cameraIcon1";
			this.cameraIcon1.Size = new System.Drawing.Size(16, 16);
			this.cameraIcon1.TabIndex = 21;
			this.cameraIcon1.ToolTip = "";
			this.cameraIcon1.WarningIconVisible = false;
			this.cameraIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cameraIcon1_MouseDoubleClick);
			this.cameraIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cameraIcon1_MouseClick);
			// 
			// playbackIcon1
			// 
			this.playbackIcon1.BackColor = System.Drawing.Color.Transparent;
			this.playbackIcon1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.playbackIcon1.IconNo = 0;
			this.playbackIcon1.Location = new System.Drawing.Point(244, 3);
			this.playbackIcon1.MaximumSize = new System.Drawing.Size(21, 14);
			this.playbackIcon1.MinimumSize = new System.Drawing.Size(21, 14);
			this.playbackIcon1.Name = "playbackIcon1";
			this.playbackIcon1.Size = new System.Drawing.Size(21, 14);
			this.playbackIcon1.TabIndex = 20;
			this.playbackIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.playbackIcon1_MouseDoubleClick);
			this.playbackIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.playbackIcon1_MouseClick);
			// 
			// videoWnd1
			// 
			this.videoWnd1.BackColor = System.Drawing.Color.Black;
			this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
			this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoWnd1.Location = new System.Drawing.Point(0, 18);
			this.videoWnd1.Name = "videoWnd1";
			this.videoWnd1.Size = new System.Drawing.Size(272, 179);
			this.videoWnd1.TabIndex = 0;
			this.videoWnd1.MousePtzWheel += new DorrezoPublicDelegates.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
			this.videoWnd1.MousePtzMove += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzMove);
			this.videoWnd1.VideoWndMouseLeave += new System.EventHandler(this.videoWnd1_VideoWndMouseLeave);
			this.videoWnd1.VideoWndMouseUp += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseUp);
			this.videoWnd1.SelectionRectBegin += new DorrezoPublicDelegates.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
			this.videoWnd1.MousePtzBegin += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzBegin);
			this.videoWnd1.MousePtzDone += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzDone);
			this.videoWnd1.VideoWndClick += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndClick);
			this.videoWnd1.VideoWndMouseEnter += new System.EventHandler(this.videoWnd1_VideoWndMouseEnter);
			this.videoWnd1.VideoWndMouseMove += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseMove);
			this.videoWnd1.VideoWndRightClick += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
			this.videoWnd1.VideoWndMouseDown += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseDown);
			this.videoWnd1.SelectionRectDone += new DorrezoPublicDelegates.PositionEventHandler(this.videoWnd1_SelectionRectDone);
			// 
			// VideoTitleWnd
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.labelLive);
			this.Controls.Add(this.cameraIcon1);
			this.Controls.Add(this.playbackIcon1);
			this.Controls.Add(this.videoWnd1);
			this.Controls.Add(this.labelSpeed);
			this.Controls.Add(this.labelCameraName);
			this.Controls.Add(this.labelTime);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "VideoTitleWnd";
			this.Size = new System.Drawing.Size(316, 222);
			this.Load += new System.EventHandler(this.VideoTitleWnd_Load);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleWnd_MouseDoubleClick);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VideoTitleWnd_MouseClick);
			this.Resize += new System.EventHandler(this.VideoTitleWnd_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
