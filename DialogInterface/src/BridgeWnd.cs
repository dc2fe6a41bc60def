/*
 * Shows two camera views, a fixed one and a PTZ one, as one large picture with two half-width
 * thumbnails beneath it, and relays mouse activity from the large views to its own public events.
 * Both large views sit at the same spot, so which camera is shown depends only on which one is
 * brought to the front; m_bCurrentIsFixed records it. Clicking a thumbnail switches the large view
 * and raises CameraChanged. Three flags, set through the public setters, drive SetCursorMode,
 * which sets the selection mode and cursor of the large views. The same flags decide which
 * large-view events are passed on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VstPublicDelegates;
using GalraRo;

namespace DialogInterface
{
	public class BridgeWnd : UserControl
	{
		/// <summary>
		/// Raised only after a thumbnail click actually changes the current camera, never from the
		/// initial selection in Load; its argument is built with true when the PTZ camera became
		/// current.
		/// </summary>
		public event SimpleEventHandler CameraChanged;
		protected virtual void OnCameraChanged( SimpleEventArgs e )
		{
			if( CameraChanged != null )
			{
				CameraChanged( this, e );
			}
		}

		/// <summary>
		/// The mouse down, move and up events of the large fixed view are relayed only when test
		/// mode is off, enabled mode is on and PTZ access is on.
		/// </summary>
		public event PositionEventHandler FixedWndMouseDown;
		protected virtual void OnFixedWndMouseDown( PositionEventArgs e )
		{
			if(FixedWndMouseDown != null)
			{
				FixedWndMouseDown( this, e );
			}
		}
		public event PositionEventHandler FixedWndMouseMove;
		protected virtual void OnFixedWndMouseMove( PositionEventArgs e )
		{
			if(FixedWndMouseMove != null)
			{
				FixedWndMouseMove( this, e );
			}
		}
		public event PositionEventHandler FixedWndMouseUp;
		protected virtual void OnFixedWndMouseUp( PositionEventArgs e )
		{
			if(FixedWndMouseUp != null)
			{
				FixedWndMouseUp( this, e );
			}
		}
		/// <summary>
		/// Rectangle and right-click events of the large fixed view are relayed only when test
		/// mode, enabled mode and PTZ access are all on; in that state SetCursorMode gives the
		/// fixed view SelectionRectMode 1.
		/// </summary>
		public event PositionEventHandler FixedWndRectDrawn;
		protected virtual void OnFixedWndRectDrawn( PositionEventArgs e )
		{
			if(FixedWndRectDrawn != null)
			{
				FixedWndRectDrawn( this, e );
			}
		}
		public event PositionEventHandler FixedWndRightClick;
		protected virtual void OnFixedWndRightClick( PositionEventArgs e )
		{
			if(FixedWndRightClick != null)
			{
				FixedWndRightClick( this, e );
			}
		}
		/// <summary>
		/// Rectangle and right-click events of the large PTZ view depend only on m_bEnabledPtz.
		/// </summary>
		public event PositionEventHandler PtzWndRectDrawn;
		protected virtual void OnPtzWndRectDrawn( PositionEventArgs e )
		{
			if(PtzWndRectDrawn != null)
			{
				PtzWndRectDrawn( this, e );
			}
		}
		public event PositionEventHandler PtzWndRightClick;
		protected virtual void OnPtzWndRightClick( PositionEventArgs e )
		{
			if(PtzWndRightClick != null)
			{
				PtzWndRightClick( this, e );
			}
		}

		/// <summary>
		/// The mouse PTZ events of the large PTZ view are relayed without checking any flag;
		/// EnableMousePtz sets the MousePtzMode that the PTZ view receives.
		/// </summary>
		public event PositionEventHandler MousePtzMoveBegin;
		protected virtual void OnMousePtzMoveBegin( PositionEventArgs e )
		{
			if(MousePtzMoveBegin != null)
			{
				MousePtzMoveBegin( this, e );
			}
		}
		public event PositionEventHandler MousePtzMove;
		protected virtual void OnMousePtzMove( PositionEventArgs e )
		{
			if(MousePtzMove != null)
			{
				MousePtzMove( this, e );
			}
		}
		public event PositionEventHandler MousePtzMoveDone;
		protected virtual void OnMousePtzMoveDone( PositionEventArgs e )
		{
			if(MousePtzMoveDone != null)
			{
				MousePtzMoveDone( this, e );
			}
		}
		public event SimpleEventHandler MousePtzWheel;
		protected virtual void OnMousePtzWheel( SimpleEventArgs e )
		{
			if(MousePtzWheel != null)
			{
				MousePtzWheel( this, e );
			}
		}

		private System.ComponentModel.IContainer components = null;
		private GalraRo.VideoTitleBorderWnd BigWndPtz;
		private GalraRo.VideoTitleBorderWnd BigWndFixed;
		private GalraRo.VideoTitleBorderWnd SmallWndFixed;
		private GalraRo.VideoTitleBorderWnd SmallWndPtz;
		private GalraRo.VideoWndDecoration videoWndDecoration1;

		private bool m_bEnabledPtz = true;
		/// <summary>
		/// Starts as true but Load sets it to false before selecting the fixed camera, so the
		/// equality guard in SelectCameraInternal does not skip the first setup.
		/// </summary>
		private bool m_bCurrentIsFixed = true;

		public BridgeWnd()
		{
			InitializeComponent();
		}

		private void BridgeWnd_Load(object sender, System.EventArgs e)
		{
			////////////////////////////////////////////////////////////////
			// calculate and set active camera size to fit into the window
			BigWndFixed.Location = new Point( 55, 20 );
			BigWndPtz.Location = new Point( 55, 20 );

			// Both large views get the same fitted size and position, so they cover each other
			// exactly.
			Size szSize2Fit = BigWndFixed.GetFittingSize( 480, 360 );
			BigWndFixed.Size = szSize2Fit;
			BigWndPtz.Size = szSize2Fit;

			Size szSmall = SmallWndFixed.Size;
			// The remaining width goes to the PTZ thumbnail so the two always add up to the large
			// width: a width of 485 gives 242 plus 243. Both thumbnails keep the height that
			// SmallWndFixed already has, 154 from the designer.
			szSmall.Width = szSize2Fit.Width / 2;
			Size szSmall2 = szSmall;
			szSmall2.Width = szSize2Fit.Width - szSmall.Width;

			SmallWndFixed.Left = BigWndFixed.Left;
			// The thumbnails sit directly under the large view, side by side with no gap between
			// them.
			SmallWndFixed.Top = BigWndFixed.Top + BigWndFixed.Height;
			SmallWndFixed.Size = szSmall;

			SmallWndPtz.Left = SmallWndFixed.Left + SmallWndFixed.Width;
			SmallWndPtz.Top = SmallWndFixed.Top;
			SmallWndPtz.Size = szSmall2;

			// The decoration is fitted to the large view plus the thumbnail row, each dimension
			// reduced by 6 before fitting.
			Size szSize = videoWndDecoration1.GetFittingSize(szSize2Fit.Width-6, szSize2Fit.Height+szSmall.Height-6);
			videoWndDecoration1.Size = szSize;

			BigWndFixed.SetFocusRect( false );
			BigWndPtz.SetFocusRect( false );
			BigWndFixed.SelectMouseCursor( 2 );
			BigWndPtz.SelectMouseCursor( 1 );

			m_bCurrentIsFixed = false;
			SelectCameraInternal( true, false );
			SetCursorMode();
		}

		private void SelectCameraInternal( bool bFixed, bool bRaiseEventIfChanged )
		{
			// Selecting the camera that is already current does nothing: no change to front order
			// or focus rectangles, and no event.
			if( bFixed == m_bCurrentIsFixed )
				return;

			m_bCurrentIsFixed = bFixed;
			if( bFixed )
			{
				BigWndFixed.BringToFront();
				SmallWndFixed.SetFocusRect( true );
				SmallWndPtz.SetFocusRect( false );
			}
			else
			{
				BigWndPtz.BringToFront();
				SmallWndFixed.SetFocusRect( false );
				SmallWndPtz.SetFocusRect( true );
			}
			if( bRaiseEventIfChanged )
			{
				SimpleEventArgs ev = new SimpleEventArgs( !bFixed, false );
				OnCameraChanged( ev );
			}
		}

		/// <summary>
		/// Each click on a thumbnail, whether on its border, title or video area, selects that
		/// thumbnail's camera and may raise CameraChanged. A right click on the video area does the
		/// same.
		/// </summary>
		private void SmallWndFixed_BorderClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal( true, true );
		}

		private void SmallWndFixed_TitleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal( true, true );
		}

		private void SmallWndPtz_BorderClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal( false, true );
		}

		private void SmallWndPtz_TitleClickEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SelectCameraInternal( false, true );
		}


		private void SmallWndFixed_VideoWndClickEvent(object sender, PositionEventArgs e)
		{
			SelectCameraInternal( true, true );
		}

		private void SmallWndFixed_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			SelectCameraInternal( true, true );
		}

		private void SmallWndPtz_VideoWndClickEvent(object sender, PositionEventArgs e)
		{
			SelectCameraInternal( false, true );
		}

		private void SmallWndPtz_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			SelectCameraInternal( false, true );
		}

		private bool m_bTestMode = false;
		private bool m_bEnabledMode = false;
		/// <summary>
		/// The result is a fixed table. With PTZ disabled, both views get mode 0 and cursor 0. With
		/// PTZ enabled, the PTZ view gets mode 1 and cursor 1, and the fixed view gets 0/0 when
		/// enabled mode is off, 1/1 in test mode, and 0/2 otherwise.
		/// </summary>
		private void SetCursorMode()
		{
			// The PTZ view is set here, before the disabled check, so the early returns below only
			// ever change the fixed view or reset both views.
			if(m_bEnabledPtz)
			{
				BigWndPtz.SelectionRectMode = 1;
				BigWndPtz.SelectMouseCursor( 1 );
			}

			if(m_bEnabledPtz == false)
			{
				BigWndFixed.SelectionRectMode = 0;
				BigWndFixed.SelectMouseCursor( 0 );
				BigWndPtz.SelectionRectMode = 0;
				BigWndPtz.SelectMouseCursor( 0 );
				return;
			}

			if( m_bEnabledMode == false )
			{
				BigWndFixed.SelectionRectMode = 0;
				BigWndFixed.SelectMouseCursor( 0 );
				return;
			}

			if( m_bTestMode )
			{
				BigWndFixed.SelectionRectMode = 1;
				BigWndFixed.SelectMouseCursor( 1 );
			}
			else
			{
				BigWndFixed.SelectionRectMode = 0;
				BigWndFixed.SelectMouseCursor( 2 );
			}
		}

		private void BigWndFixed_VideoWndMouseDown(object sender, PositionEventArgs e)
		{
			// This matches cursor 2 in SetCursorMode: outside test mode, raw mouse input from the
			// fixed view is passed on instead of drawn rectangles.
			if(!m_bTestMode && m_bEnabledMode && m_bEnabledPtz  )
				OnFixedWndMouseDown( e );
		}

		private void BigWndFixed_VideoWndMouseMove(object sender, PositionEventArgs e)
		{
			if(!m_bTestMode && m_bEnabledMode && m_bEnabledPtz  )
				OnFixedWndMouseMove( e );
		}

		private void BigWndFixed_VideoWndMouseUp(object sender, PositionEventArgs e)
		{
			if( !m_bTestMode && m_bEnabledMode && m_bEnabledPtz  )
				OnFixedWndMouseUp( e );
		}

		private void BigWndFixed_SelectionRectDoneEvent(object sender, PositionEventArgs e)
		{
			if(m_bTestMode && m_bEnabledMode && m_bEnabledPtz  )
				OnFixedWndRectDrawn( e );
		}

		private void BigWndPtz_SelectionRectDoneEvent(object sender, PositionEventArgs e)
		{
			if(m_bEnabledPtz)
				OnPtzWndRectDrawn( e );
		}

		private void BigWndFixed_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			if(m_bTestMode && m_bEnabledMode && m_bEnabledPtz  )
				OnFixedWndRightClick( e );
		}

		private void BigWndPtz_VideoWndRightClickEvent(object sender, PositionEventArgs e)
		{
			if(m_bEnabledPtz)
				OnPtzWndRightClick( e );
		}

		/// <summary>
		/// Each getter returns the GetVideoWnd handle of one of the four views, so a caller can
		/// send video to a specific view.
		/// </summary>
		public System.IntPtr GetBigFixedWnd()
		{
			return( BigWndFixed.GetVideoWnd() );
		}
		public System.IntPtr GetBigPtzWnd()
		{
			return( BigWndPtz.GetVideoWnd() );
		}
		public System.IntPtr GetSmallFixedWnd()
		{
			return( SmallWndFixed.GetVideoWnd() );
		}
		public System.IntPtr GetSmallPtzWnd()
		{
			return( SmallWndPtz.GetVideoWnd() );
		}
		/// <summary>
		/// Each setter reapplies SetCursorMode at once; because that method reads all three flags,
		/// the order of setter calls does not change the final state.
		/// </summary>
		public void SetTestMode(bool bTestMode)
		{
			m_bTestMode = bTestMode;
			SetCursorMode();
		}
		public void SetEnabledMode(bool bEnabledMode)
		{
			m_bEnabledMode = bEnabledMode;
			SetCursorMode();
		}
		/// <summary>
		/// The same names go to a thumbnail and its matching large view, keeping their titles the
		/// same.
		/// </summary>
		public void SetCameraNames(string sFixed, string sPtz)
		{
			SmallWndFixed.CameraName = sFixed;
			SmallWndPtz.CameraName = sPtz;
			BigWndFixed.CameraName = sFixed;
			BigWndPtz.CameraName = sPtz;
		}
		public void EnablePtzAccess( bool bEnable )
		{
			m_bEnabledPtz = bEnable;
			SetCursorMode();
		}
		public void EnableMousePtz( int nEnable )
		{
			// The fixed view always gets MousePtzMode 0; only the PTZ view receives the caller's
			// value.
			BigWndFixed.MousePtzMode = 0;
			BigWndPtz.MousePtzMode = nEnable;
		}
		private void BigWndPtz_MousePtzBeginEvent(object sender, PositionEventArgs e)
		{
			OnMousePtzMoveBegin( e );
		}

		private void BigWndPtz_MousePtzMoveEvent(object sender, PositionEventArgs e)
		{
			OnMousePtzMove( e );
		}

		private void BigWndPtz_MousePtzDoneEvent(object sender, PositionEventArgs e)
		{
			OnMousePtzMoveDone( e );
		}

		private void BigWndPtz_MousePtzWheelEvent(object sender, SimpleEventArgs e)
		{
			OnMousePtzWheel( e );
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when disposing is true; base.Dispose
			// always runs afterwards.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.SmallWndPtz = new GalraRo.VideoTitleBorderWnd();
			this.SmallWndFixed = new GalraRo.VideoTitleBorderWnd();
			this.BigWndPtz = new GalraRo.VideoTitleBorderWnd();
			this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
			this.BigWndFixed = new GalraRo.VideoTitleBorderWnd();
			this.SuspendLayout();
			// 
			// SmallWndPtz
			// 
			this.SmallWndPtz.ActionIconVisible = false;
			this.SmallWndPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.SmallWndPtz.CameraName = "Camera PTZ";
			this.SmallWndPtz.CameraType = 1;
			this.SmallWndPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SmallWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SmallWndPtz.IconToolTip = "";
			this.SmallWndPtz.LabelLiveVisible = false;
			this.SmallWndPtz.LabelTime = "";
			this.SmallWndPtz.LabelTimeVisible = true;
			this.SmallWndPtz.Location = new System.Drawing.Point(298, 401);
			this.SmallWndPtz.Name = "SmallWndPtz";
			this.SmallWndPtz.PlaybackIconNo = 0;
			this.SmallWndPtz.PlaybackIconVisible = false;
			this.SmallWndPtz.SelectionRectMode = 0;
			this.SmallWndPtz.ServerName = "";
			this.SmallWndPtz.Size = new System.Drawing.Size(243, 154);
			this.SmallWndPtz.Speed = "25X";
			this.SmallWndPtz.SpeedVisible = false;
			this.SmallWndPtz.TabIndex = 3;
			this.SmallWndPtz.MousePtzMode = 0;
			this.SmallWndPtz.WarningIconVisible = false;
			this.SmallWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.SmallWndPtz_VideoWndRightClickEvent);
			this.SmallWndPtz.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.SmallWndPtz_VideoWndClickEvent);
			this.SmallWndPtz.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(this.SmallWndPtz_BorderClickEvent);
			this.SmallWndPtz.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.SmallWndPtz_TitleClickEvent);
			// 
			// SmallWndFixed
			// 
			this.SmallWndFixed.ActionIconVisible = false;
			this.SmallWndFixed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.SmallWndFixed.CameraName = "Camera Fixed";
			this.SmallWndFixed.CameraType = 2;
			this.SmallWndFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SmallWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SmallWndFixed.IconToolTip = "";
			this.SmallWndFixed.LabelLiveVisible = false;
			this.SmallWndFixed.LabelTime = "";
			this.SmallWndFixed.LabelTimeVisible = true;
			this.SmallWndFixed.Location = new System.Drawing.Point(55, 401);
			this.SmallWndFixed.Name = "SmallWndFixed";
			this.SmallWndFixed.PlaybackIconNo = 0;
			this.SmallWndFixed.PlaybackIconVisible = false;
			this.SmallWndFixed.SelectionRectMode = 0;
			this.SmallWndFixed.ServerName = "";
			this.SmallWndFixed.Size = new System.Drawing.Size(243, 154);
			this.SmallWndFixed.Speed = "25X";
			this.SmallWndFixed.SpeedVisible = false;
			this.SmallWndFixed.TabIndex = 2;
			this.SmallWndFixed.MousePtzMode = 0;
			this.SmallWndFixed.WarningIconVisible = false;
			this.SmallWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.SmallWndFixed_VideoWndRightClickEvent);
			this.SmallWndFixed.VideoWndClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndClickHandler(this.SmallWndFixed_VideoWndClickEvent);
			this.SmallWndFixed.BorderClickEvent += new GalraRo.VideoTitleBorderWnd.BorderClickHandler(this.SmallWndFixed_BorderClickEvent);
			this.SmallWndFixed.TitleClickEvent += new GalraRo.VideoTitleBorderWnd.TitleClickHandler(this.SmallWndFixed_TitleClickEvent);
			// 
			// BigWndPtz
			// 
			this.BigWndPtz.ActionIconVisible = false;
			this.BigWndPtz.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.BigWndPtz.CameraName = "Camera PTZ";
			this.BigWndPtz.CameraType = 1;
			this.BigWndPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BigWndPtz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BigWndPtz.IconToolTip = "";
			this.BigWndPtz.LabelLiveVisible = false;
			this.BigWndPtz.LabelTime = "";
			this.BigWndPtz.LabelTimeVisible = true;
			this.BigWndPtz.Location = new System.Drawing.Point(55, 20);
			this.BigWndPtz.Name = "BigWndPtz";
			this.BigWndPtz.PlaybackIconNo = 0;
			this.BigWndPtz.PlaybackIconVisible = false;
			this.BigWndPtz.SelectionRectMode = 1;
			this.BigWndPtz.ServerName = "";
			this.BigWndPtz.Size = new System.Drawing.Size(486, 381);
			this.BigWndPtz.Speed = "25X";
			this.BigWndPtz.SpeedVisible = false;
			this.BigWndPtz.TabIndex = 0;
			this.BigWndPtz.MousePtzMode = 0;
			this.BigWndPtz.WarningIconVisible = false;
			this.BigWndPtz.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.BigWndPtz_VideoWndRightClickEvent);
			this.BigWndPtz.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(this.BigWndPtz_SelectionRectDoneEvent);
			this.BigWndPtz.MousePtzWheelEvent += new GalraRo.VideoTitleBorderWnd.MousePtzWheelHandler(this.BigWndPtz_MousePtzWheelEvent);
			this.BigWndPtz.MousePtzBeginEvent += new GalraRo.VideoTitleBorderWnd.MousePtzBeginHandler(this.BigWndPtz_MousePtzBeginEvent);
			this.BigWndPtz.MousePtzMoveEvent += new GalraRo.VideoTitleBorderWnd.MousePtzMoveHandler(this.BigWndPtz_MousePtzMoveEvent);
			this.BigWndPtz.MousePtzDoneEvent += new GalraRo.VideoTitleBorderWnd.MousePtzDoneHandler(this.BigWndPtz_MousePtzDoneEvent);
			// 
			// videoWndDecoration1
			// 
			this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
			this.videoWndDecoration1.Name = "videoWndDecoration1";
			this.videoWndDecoration1.Size = new System.Drawing.Size(564, 577);
			this.videoWndDecoration1.TabIndex = 4;
			this.videoWndDecoration1.ThicknessStyle = 0;
			// 
			// BigWndFixed
			// 
			this.BigWndFixed.ActionIconVisible = false;
			this.BigWndFixed.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.BigWndFixed.CameraName = "Camera Fixed";
			this.BigWndFixed.CameraType = 2;
			this.BigWndFixed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BigWndFixed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BigWndFixed.IconToolTip = "";
			this.BigWndFixed.LabelLiveVisible = false;
			this.BigWndFixed.LabelTime = "";
			this.BigWndFixed.LabelTimeVisible = true;
			this.BigWndFixed.Location = new System.Drawing.Point(55, 20);
			this.BigWndFixed.Name = "BigWndFixed";
			this.BigWndFixed.PlaybackIconNo = 0;
			this.BigWndFixed.PlaybackIconVisible = false;
			this.BigWndFixed.SelectionRectMode = 0;
			this.BigWndFixed.ServerName = "";
			this.BigWndFixed.Size = new System.Drawing.Size(486, 381);
			this.BigWndFixed.Speed = "25X";
			this.BigWndFixed.SpeedVisible = false;
			this.BigWndFixed.TabIndex = 1;
			this.BigWndFixed.MousePtzMode = 0;
			this.BigWndFixed.WarningIconVisible = false;
			this.BigWndFixed.VideoWndRightClickEvent += new GalraRo.VideoTitleBorderWnd.VideoWndRightClickHandler(this.BigWndFixed_VideoWndRightClickEvent);
			this.BigWndFixed.SelectionRectDoneEvent += new GalraRo.VideoTitleBorderWnd.SelectionRectDoneHandler(this.BigWndFixed_SelectionRectDoneEvent);
			this.BigWndFixed.VideoWndMouseUp += new VstPublicDelegates.PositionEventHandler(this.BigWndFixed_VideoWndMouseUp);
			this.BigWndFixed.VideoWndMouseMove += new VstPublicDelegates.PositionEventHandler(this.BigWndFixed_VideoWndMouseMove);
			this.BigWndFixed.VideoWndMouseDown += new VstPublicDelegates.PositionEventHandler(this.BigWndFixed_VideoWndMouseDown);
			// 
			// BridgeWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(99)), ((System.Byte)(99)), ((System.Byte)(99)));
			this.Controls.Add(this.SmallWndPtz);
			this.Controls.Add(this.SmallWndFixed);
			this.Controls.Add(this.BigWndFixed);
			this.Controls.Add(this.BigWndPtz);
			this.Controls.Add(this.videoWndDecoration1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "BridgeWnd";
			this.Size = new System.Drawing.Size(564, 577);
			this.Load += new System.EventHandler(this.BridgeWnd_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
