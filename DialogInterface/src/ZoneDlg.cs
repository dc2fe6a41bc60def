/*
 * Hosts a zone-editing screen. It has a camera selector across the top, six zone-type buttons, a
 * framed video window, a side zone panel, and Accept and Cancel buttons. Most public methods
 * forward their work to zonePanel1 or configCameraSelector1. Each child event wired in
 * InitializeComponent is re-raised from this control through a matching On* method (right-clicks
 * only while mouse PTZ is enabled), so the host subscribes here instead of to the children. The
 * control's own state is the zone-type enable flags, the current zone type and the PTZ-camera
 * flag. EnableControls recomputes button states, the video cursor and mouse-PTZ enabling from that
 * state plus the panel's editing mode and draw button; it runs at Load and after each change that
 * can alter those inputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VstPublicDelegates;
using VstTools;
using GalraRo;

namespace DialogInterface
{
    /// <summary>
    /// Summary description for ZoneDlg.
    /// </summary>
	public class ZoneDlg : System.Windows.Forms.UserControl
	{
        #region events
        /// <summary>
        /// Each event below is paired with a protected virtual On* raiser that invokes it only when
        /// at least one handler is subscribed; with none, raising does nothing. A derived class can
        /// override a raiser to act before, or instead of, the subscribers.
        /// </summary>
        public event System.EventHandler ButtonAccept;
        protected virtual void OnButtonAccept( EventArgs e )
        {
            if ( ButtonAccept != null )
            {
                ButtonAccept( this, e );
            }
        }

        public event System.EventHandler ButtonCancel;
        protected virtual void OnButtonCancel( EventArgs e )
        {
            if ( ButtonCancel != null )
            {
                ButtonCancel( this, e );
            }
        }

        /// <summary>
        /// Relayed from configCameraSelector1's own ButtonCamera event with the same args.
        /// </summary>
        public event SimpleEventHandler ButtonCamera; 
        protected virtual void OnButtonCamera( SimpleEventArgs e )
        {
            if ( ButtonCamera != null )
            {
                ButtonCamera( this, e );
            }
        }

        /// <summary>
        /// The PTZ start/stop, absolute positioning and zoom slider events are relayed from
        /// zonePanel1, passing the panel's event args through unchanged.
        /// </summary>
        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart( SimpleEventArgs e )
        {
            if ( PtzStart != null )
            {
                PtzStart( this, e );
            }
        }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop( EventArgs e )
        {
            if ( PtzStop != null )
            {
                PtzStop( this, e );
            }
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning( SimpleEventArgs e )
        {
            if ( PtzAbsolutePositionning != null )
            {
                PtzAbsolutePositionning( this, e );
            }
        }
        
        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged( SimpleEventArgs e )
        {
            if ( ZoomSliderChanged != null )
            {
                ZoomSliderChanged( this, e );
            }
        }

        /// <summary>
        /// Raised only after EnableControls has refreshed the cursor and mouse-PTZ state. A
        /// subscriber that reads GetEditingMode therefore sees the same mode the video window was
        /// just configured for.
        /// </summary>
        public event EventHandler ButtonDraw;
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if ( ButtonDraw != null )
            {
                ButtonDraw( this, e );
            }
        }
        
        public event EventHandler ButtonErase;
        protected virtual void OnButtonErase(EventArgs e)
        {
            if ( ButtonErase != null )
            {
                ButtonErase( this, e );
            }
        }
        
        public event EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if ( ButtonCloseZone != null )
            {
                ButtonCloseZone( this, e );
            }
        }
        
        public event EventHandler ButtonClear;
        protected virtual void OnButtonClear(EventArgs e)
        {
            if ( ButtonClear != null )
            {
                ButtonClear( this, e );
            }
        }
        
        public event EventHandler ButtonToggleArrow;
        protected virtual void OnButtonToggleArrow(EventArgs e)
        {
            if ( ButtonToggleArrow != null )
            {
                ButtonToggleArrow( this, e );
            }
        }

        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if ( ButtonPositionning != null )
            {
                ButtonPositionning( this, e );
            }
        }

        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if ( ButtonEdit != null )
            {
                ButtonEdit( this, e );
            }
        }

        /// <summary>
        /// ZoneAdded carries the panel's StringEventArgs. Like ZoneDeleted, it is raised after an
        /// EnableControls refresh.
        /// </summary>
        public event StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            if ( ZoneAdded != null )
            {
                ZoneAdded( this, e );
            }
        }
        
        public event SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            if ( ZoneDeleted != null )
            {
                ZoneDeleted( this, e );
            }
        }

        public event SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            if ( ZoneSwitchOrder != null )
            {
                ZoneSwitchOrder( this, e );
            }
        }
        
        public event SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            if ( ZoneSelected != null )
            {
                ZoneSelected( this, e );
            }
        }

        public event EventHandler ButtonPattern; 
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if ( ButtonPattern != null )
            {
                ButtonPattern( this, e );
            }
        }

        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if ( PatternChanged != null )
            {
                PatternChanged( this, e );
            }
        }

        /// <summary>
        /// Raised by the six zone-type buttons. The first value is the clicked ZoneTypeID and the
        /// second is 0. Outside test mode, the pushed button does not change until the host calls
        /// SetZoneType.
        /// </summary>
        public event SimpleEventHandler ButtonZoneType; 
        protected virtual void OnButtonZoneType(SimpleEventArgs e)
        {
            if ( ButtonZoneType != null )
            {
                ButtonZoneType( this, e );
            }
        }

        public event SimpleEventHandler MotionLevelsChanged;
        protected virtual void OnMotionLevelsChanged(SimpleEventArgs e)
        {
            if (MotionLevelsChanged != null)
            {
                MotionLevelsChanged(this, e);
            }
        }
        
        /// <summary>
        /// The selection-rectangle and mouse-PTZ events come from videoWnd1. These relays do not
        /// check m_bMousePtzEnabled themselves; the flag only decides what EnableControls turns on
        /// in videoWnd1.
        /// </summary>
        public event SimpleEventHandler SelectionRectBegin;
        protected virtual void OnSelectionRectBegin(SimpleEventArgs e)
        {
            if (SelectionRectBegin != null)
            {
                SelectionRectBegin(this, e);
            }
        }
        
        public event PositionEventHandler SelectionRectDone; 
        protected virtual void OnSelectionRectDone(PositionEventArgs e)
        {
            if (SelectionRectDone != null)
            {
                SelectionRectDone(this, e);
            }
        }
        
        /// <summary>
        /// Unlike the other video-window events, this one is suppressed while m_bMousePtzEnabled is
        /// false, that is, in editing mode or on a non-PTZ camera.
        /// </summary>
        public event PositionEventHandler VideoWndRightClick; 
        protected virtual void OnVideoWndRightClick(PositionEventArgs e)
        {
            if (VideoWndRightClick != null)
            {
                VideoWndRightClick(this, e);
            }
        }
        
        public event PositionEventHandler VideoWndMouseDown; 
        protected virtual void OnVideoWndMouseDown(PositionEventArgs e)
        {
            if (VideoWndMouseDown != null)
            {
                VideoWndMouseDown(this, e);
            }
        }
        
        public event PositionEventHandler VideoWndMouseMove; 
        protected virtual void OnVideoWndMouseMove(PositionEventArgs e)
        {
            if (VideoWndMouseMove != null)
            {
                VideoWndMouseMove(this, e);
            }
        }
        
        public event PositionEventHandler VideoWndMouseUp; 
        protected virtual void OnVideoWndMouseUp(PositionEventArgs e)
        {
            if (VideoWndMouseUp != null)
            {
                VideoWndMouseUp(this, e);
            }
        }
        
        public event PositionEventHandler MousePtzBegin; 
        protected virtual void OnMousePtzBegin(PositionEventArgs e)
        {
            if (MousePtzBegin != null)
            {
                MousePtzBegin(this, e);
            }
        }
        
        public event PositionEventHandler MousePtzMove; 
        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null)
            {
                MousePtzMove(this, e);
            }
        }
        
        public event PositionEventHandler MousePtzDone; 
        protected virtual void OnMousePtzDone(PositionEventArgs e)
        {
            if (MousePtzDone != null)
            {
                MousePtzDone(this, e);
            }
        }
        
        public event SimpleEventHandler MousePtzWheel; 
        protected virtual void OnMousePtzWheel(SimpleEventArgs e)
        {
            if (MousePtzWheel != null)
            {
                MousePtzWheel(this, e);
            }
        }

        public event SimpleEventHandler ButtonObjectMove; 
        protected virtual void OnButtonObjectMove( SimpleEventArgs e )
        {
            if ( ButtonObjectMove != null )
            {
                ButtonObjectMove( this, e );
            }
        }

        public event SimpleEventHandler DimensionZoneModeChanged;
        protected virtual void OnDimensionZoneModeChanged(SimpleEventArgs e)
        {
            if (DimensionZoneModeChanged != null)
            {
                DimensionZoneModeChanged(this, e);
            }
        }
        #endregion

        #region members
        // designer components
        private System.ComponentModel.IContainer components;

        // buttons to select zone types
        private GalraRo.VstButtonV03 BtnMask;
        /// <summary>
        /// Push-mode buttons. EnableControls sets each one Pushed only when m_nZoneType equals its
        /// ZoneTypeID, and Enabled from the matching m_b*Enabled flag.
        /// </summary>
        private GalraRo.VstButtonV03 BtnDetection;
        private GalraRo.VstButtonV03 BtnTransition;
        private GalraRo.VstButtonV03 BtnDimension;
        private GalraRo.VstButtonV03 BtnMotion;
        private GalraRo.VstButtonV03 BtnAll;

        // video window and decoration
        private VideoWndDecoration videoWndDecoration1;

        // zones zoom and pan controls
        private ZonePanel zonePanel1;

        // buttons
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        
        // camera selector
        private ConfigCameraSelector configCameraSelector1;
        
        // video window control
        private VideoWnd videoWnd1;

        // true if ptz camera, false if not
        private bool m_bPtzCam = true;
        /// <summary>
        /// Cached result of the last EnableControls run: true only when the panel is not editing
        /// and the camera is PTZ. It gates right-click relaying, so it reflects the panel's mode as
        /// of that run, not live.
        /// </summary>
        private bool m_bMousePtzEnabled = true;

        // true if zone type buttons are enabled
        private bool m_bMaskEnabled = true;
        private bool m_bDetectionEnabled = true;
        private bool m_bTransitionEnabled = true;
        private bool m_bDimensionEnabled = true;
        private bool m_bMotionEnabled = true;
        /// <summary>
        /// Kept so EnableControls can reapply them. All start true, and EnableZoneTypes is the only
        /// method here that writes them.
        /// </summary>
        private bool m_bAllEnabled = true;

        // current type of zone
        private bool m_bTestMode;
        /// <summary>
        /// Holds the value returned by the bounded call in SetZoneType. It starts at 0 until
        /// SetZoneType runs. m_bTestMode, just above, decides whether the type buttons apply a type
        /// locally.
        /// </summary>
        private int m_nZoneType;
        /// <summary>
        /// Set by ZoneDlg_Load. EnablePtzControls and SetDrawButton check it and skip
        /// EnableControls before Load, because Load runs EnableControls anyway.
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Remembers the caption file located by LoadOemSkin; its strings are matched to controls
        /// through their Tag values.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal with every message box; defaults to true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        #endregion
        #region code
        /// <summary>
        /// Creates and wires all child controls. Placing the video window inside its frame is left
        /// to the Load handler, which reads the frame's size at that moment.
        /// </summary>
        public ZoneDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//------------------------------------------------------------------------------
		// ZoneDlg_Load
		//
		private void ZoneDlg_Load(object sender, System.EventArgs e)
		{
            // Marks the dialog as loaded so later PTZ and draw-button changes refresh the controls
            // immediately.
            m_bLoaded = true;

            // compute video window decoration position
            Size sizeDesiredSize = new Size(708, 528);
            // Keep the frame's current size before forcing it to 708x528. Under DPI auto-scaling
            // the current size can differ from the designer's 708x528.
            Size sizeDecoSize = videoWndDecoration1.Size;
            videoWndDecoration1.Size = sizeDesiredSize;
            // Shift the frame by half its height change so it stays centred on its previous
            // vertical band. At a current height of 660, Top moves down by (660 - 528) / 2 = 66;
            // at 528 it moves by 0. A smaller height gives a negative shift, and integer division
            // drops a half pixel. Left is never adjusted.
            videoWndDecoration1.Top = videoWndDecoration1.Top + 
                (sizeDecoSize.Height - sizeDesiredSize.Height)/2;

            // The rectangle is used as relative to the frame: its Left and Top are offset by the
            // frame's position to get coordinates in this control, and its width and height are
            // copied as they are.
            Rectangle rectVideoWnd = videoWndDecoration1.GetVideoWndRectangle();
            videoWnd1.Left = videoWndDecoration1.Left + rectVideoWnd.Left;
            videoWnd1.Top = videoWndDecoration1.Top + rectVideoWnd.Top;
            videoWnd1.Width = rectVideoWnd.Width;
            videoWnd1.Height = rectVideoWnd.Height;

            // Runs after the video window has its final bounds, applying the enable flags, the
            // pushed state and the cursor for the first time.
            EnableControls();
		}

        /// <summary>
        /// Read by ShowMessageBox on every call, so a change affects the next message box shown.
        /// </summary>
        public bool EmbeddedMode
        {
            get{ return m_bEmbeddedMode;}
            set{ m_bEmbeddedMode = value;}
        }

        /// <summary>
        /// Recomputes all derived UI state from this control's fields and zonePanel1's editing mode
        /// and draw button. It holds no state of its own beyond m_bMousePtzEnabled, so calling it
        /// repeatedly is harmless.
        /// </summary>
        private void EnableControls()
        {
            // enable control buttons 
            BtnMask.Enabled = m_bMaskEnabled;
            BtnDetection.Enabled = m_bDetectionEnabled;
            BtnTransition.Enabled = m_bTransitionEnabled;
            BtnDimension.Enabled = m_bDimensionEnabled;
            BtnMotion.Enabled = m_bMotionEnabled;
            BtnAll.Enabled = m_bAllEnabled;

            // enable control buttons
            // zone type selection buttons
            BtnMask.Pushed = (m_nZoneType == (int)ZoneTypeID.Masking);
            BtnDetection.Pushed = (m_nZoneType == (int)ZoneTypeID.Detection);
            BtnTransition.Pushed = (m_nZoneType == (int)ZoneTypeID.Transition);
            BtnDimension.Pushed = (m_nZoneType == (int)ZoneTypeID.Dimension);
            BtnMotion.Pushed = (m_nZoneType == (int)ZoneTypeID.Motion);
            BtnAll.Pushed = (m_nZoneType == (int)ZoneTypeID.All);

            // update video window's mouse cursor
            Boolean bEditingMode = zonePanel1.GetEditingMode();
            int nDrawButton = zonePanel1.GetDrawButton();

            if (bEditingMode)
            {
                if (nDrawButton == (int) ButtonID.Rectangle)
                {
                    videoWnd1.SelectMouseCursor((int) VideoWndCursor.Crosshair);
                }
                else if (nDrawButton == (int) ButtonID.Polygon)
                {
                    videoWnd1.SelectMouseCursor((int) VideoWndCursor.Cross);
                }
                else
                {
                    videoWnd1.SelectMouseCursor((int) VideoWndCursor.Normal);
                }
            }
            else
            {
                if (m_bPtzCam == true)
                {
                    videoWnd1.SelectMouseCursor((int) VideoWndCursor.Hand);
                }
                else
                {
                    videoWnd1.SelectMouseCursor((int) VideoWndCursor.Normal);
                }
            }

            // True only when not editing and the camera is PTZ. Editing on a PTZ camera gives
            // false, and not editing on a fixed camera also gives false.
            m_bMousePtzEnabled = !bEditingMode && m_bPtzCam;

            // if in editing mode, disable mousePtz
            videoWnd1.EnableMousePtz(m_bMousePtzEnabled);
            // The selection rectangle follows the same flag as mouse PTZ, so both are off while
            // editing and both are off on a non-PTZ camera.
            videoWnd1.EnableSelectionRect(m_bMousePtzEnabled);
        }

        /// <summary>
        /// Relays the camera selector's click with its args unchanged; the dialog keeps no camera
        /// index of its own.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // propagate event
            OnButtonCamera( e );
        }

		//------------------------------------------------------------------------------
		// ButtonMask_Click()
		//
        private void BtnMask_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Asks the host for the new type instead of switching directly. The type is read back
            // from args.nParam1 only in test mode, where the dialog applies it itself through
            // SetZoneType.
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.Masking, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}

		//------------------------------------------------------------------------------
		// ButtonDetection_Click()
		//
        private void BtnDetection_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Same flow as the Masking button, requesting Detection.
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.Detection, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}

		//------------------------------------------------------------------------------
		// ButtonTransition_Click();
		//
        private void BtnTransition_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.Transition, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}

		//------------------------------------------------------------------------------
		// ButtonDimension_Click()
		//
        private void BtnDimension_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.Dimension, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}

		//------------------------------------------------------------------------------
		// ButtonMotion_Click()
		//
        private void BtnMotion_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.Motion, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}

		//------------------------------------------------------------------------------
		// ButtonAll_Click()
		//
        private void BtnAll_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // All is also the upper bound that SetZoneType passes to GlobalTools.Clamp.
            SimpleEventArgs args = new SimpleEventArgs((long)ZoneTypeID.All, 0);
            OnButtonZoneType(args);

            if (m_bTestMode)
            {
                SetZoneType((int)args.nParam1);
            }
		}
    
        //------------------------------------------------------------------------------
        // SetZoneType()
        //
        public void SetZoneType(int nZoneType)
        {
            // Masking and All are passed as bounds. The value returned by GlobalTools.Clamp, not
            // nZoneType itself, is what gets stored and sent to the panel.
            m_nZoneType = GlobalTools.Clamp(nZoneType, (int) ZoneTypeID.Masking, (int) ZoneTypeID.All);
            // Panel first, then the refresh, so EnableControls reads whatever editing mode and
            // draw button the panel has after the change.
            zonePanel1.SetZoneType(m_nZoneType);
            // Unlike in EnablePtzControls and SetDrawButton, this refresh is not gated on
            // m_bLoaded, so it also runs when called before Load.
            EnableControls();
        }

        //------------------------------------------------------------------------------
        // GetZoneType()
        //
        public int GetZoneType()
        {
            // Returns the stored value, which the pushed button also reflects after the next
            // EnableControls run.
            return m_nZoneType;
        }

        //------------------------------------------------------------------------------
        // EnableZoneTypes()
        //
        public void EnableZoneTypes(Boolean bMask, Boolean bDetection, Boolean bTransition, Boolean bDimension, Boolean bMotion, Boolean bAll)
        {
            // The flags are stored here for button enabling and also forwarded to the panel.
            // Disabling a type does not change m_nZoneType, so the current type's button stays
            // pushed even while disabled.
            m_bMaskEnabled = bMask;
            m_bDetectionEnabled = bDetection;
            m_bTransitionEnabled = bTransition;
            m_bDimensionEnabled = bDimension;
            m_bMotionEnabled = bMotion;
            m_bAllEnabled = bAll;
            zonePanel1.EnableZoneTypes(bMask, bDetection, bTransition, bDimension, bMotion, bAll);
            EnableControls();
        }

		//------------------------------------------------------------------------------
		// ButtonAccept_Click();
		//
		private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// generate event
			EventArgs args = new EventArgs();
			// Raises ButtonAccept with a new empty EventArgs; the dialog takes no other action on
			// accept.
			OnButtonAccept(args);
		}

		//------------------------------------------------------------------------------
		// BtnCancel_Click
		//
		private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
		{
			// generate event
			EventArgs args = new EventArgs();
			// Raises ButtonCancel the same way; any closing or rollback is left to subscribers.
			OnButtonCancel(args);
		}
        //------------------------------------------------------------------------------
        // GetVideoWnd()
        //
        public IntPtr GetVideoWnd()
        {
            // Returns videoWnd1's handle as reported by GetHwnd. The header's video area has its
            // own handle, returned by GetHeaderVideoWnd.
            return videoWnd1.GetHwnd();
        }

        //------------------------------------------------------------------------------
        // GetHeaderVideoWnd()
        //
        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }
		//--------------------------------------------------------------------------------
		// ShowMessageBox
		//
		public Boolean ShowMessageBox(String Title, String Description, Int64 Icon)
		{
            // Icon is narrowed to Int32; in the default unchecked context only its low 32 bits are
            // kept. The box is shown relative to this control, with the current EmbeddedMode, and
            // its Boolean result is returned as is.
            return GalraRo.MsgBox.ShowModal(Title, Description, (Int32)Icon, this, m_bEmbeddedMode);
		}
	
		//--------------------------------------------------------------------------------
		// LoadOemSkin(...)
		//
		public void LoadOemSkin(String oPath)
		{
            // Gives the helper the base path, the Captions subfolder and the Zone.ini name. Only
            // when that call returns true are strings applied to this.Controls by Tag (such as
            // BTN_ACCEPT or LB_DIALOG_TITLE) and the path forwarded to the panel. On false, both
            // keep their current text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                zonePanel1.LoadOemSkin(oPath);
            }
		}

        public void SelectCamera(int nIndex)
        {
            // Camera selection lives entirely in configCameraSelector1; this method, LockCamera
            // and SetCameraType only forward their arguments.
            configCameraSelector1.SelectCamera(nIndex);
        }

        /// <summary>
        /// Stored by the camera selector; the designer starts it at 16.
        /// </summary>
        public Int32 CameraCount
        {
            get{return configCameraSelector1.CameraCount;}
            set{configCameraSelector1.CameraCount = value;}
        }

        public void LockCamera(int nIndex, Boolean bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        public void SetCameraType(Int32 nIndex, Int32 nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        //--------------------------------------------------------------------------------
        // EnablePtzControls
        //
        public void EnablePtzControls(Boolean bPtzCam, Boolean bEnableRelative, Boolean bEnableAbsolute)
        {
            // update instance var
            m_bPtzCam = bPtzCam;

            // enable controls in child panel
            zonePanel1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            
            // enable controls in current panel
            if (m_bLoaded)
            {
                // Before Load the refresh is skipped. ZoneDlg_Load later calls EnableControls and
                // picks up the stored m_bPtzCam then. The relative and absolute flags go only to
                // the panel.
                EnableControls();
            }
        }

        //--------------------------------------------------------------------------------
        // GetEditingMode
        //
        public Boolean GetEditingMode()
        {
            // Editing mode is held only by zonePanel1 and read on demand; EnableControls reads it
            // the same way.
            return zonePanel1.GetEditingMode();
        }

        //--------------------------------------------------------------------------------
        // GetDrawButton()
        //
        public Int32 GetDrawButton()
        {
            return zonePanel1.GetDrawButton();
        }

        //--------------------------------------------------------------------------------
        // SetDrawButton
        //
        public void SetDrawButton(Int32 nDrawButton)
        {
            // The draw button decides the editing cursor, so after Load the controls are refreshed
            // immediately; before Load the Load handler does it.
            zonePanel1.SetDrawButton(nDrawButton);

            if (m_bLoaded)
            {
                EnableControls();
            }
        }

        //--------------------------------------------------------------------------------
        // SetZoomLevel
        //
        public void SetZoomLevel(Int32 nPos)
        {
            // Zoom and absolute pan/tilt values are forwarded to the panel without any range
            // handling here.
            zonePanel1.SetZoomLevel(nPos);
        }

        //--------------------------------------------------------------------------------
        // SetAbsolutePanTilt
        //
        public void SetAbsolutePanTilt(Int32 nPan, Int32 nTilt)
        {
            zonePanel1.SetAbsolutePanTilt(nPan, nTilt);
        }

        //--------------------------------------------------------------------------------
        // SetAbsolutePanTiltZoom
        //
        public void SetAbsolutePanTiltZoom(Int32 nPan, Int32 nTilt, Int32 nZoom)
        {
            zonePanel1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        //--------------------------------------------------------------------------------
        // ClearPatternList
        //
        public void ClearPatternList()
        {
            // Each parameterless pattern overload uses PatternListType.Min as the list type, so it
            // addresses the same list as calling the typed overload with Min.
            ClearPatternList((int)PatternListType.Min);
        }

        //--------------------------------------------------------------------------------
        // ClearPatternList
        //
        public void ClearPatternList(Int32 nType)
        {
            // Forwarded with the given list type; the pattern lists themselves belong to
            // zonePanel1.
            zonePanel1.ClearPatternList(nType);
        }

        public void AddPattern(String sName)
        {
            AddPattern(sName, (int)PatternListType.Min);
        }

        public void AddPattern(String sName, int nType)
        {
            zonePanel1.AddPattern(sName, nType);
        }

        public void SetPattern(Int32 nIndex)
        {
            SetPattern(nIndex, (int)PatternListType.Min);
        }

        public void SetPattern(Int32 nIndex, Int32 nType)
        {
            zonePanel1.SetPattern(nIndex, nType);
        }

        public Int32 GetPattern()
        {
            return GetPattern((Int32)PatternListType.Min);
        }

        public Int32 GetPattern(Int32 nType)
        {
            return zonePanel1.GetPattern(nType);
        }

        //--------------------------------------------------------------------------------
        // SelectZone
        //
        public void SelectZone(Int32 nIndex)
        {
            // Forwarded to zonePanel1 only; this control does not call EnableControls on
            // selection.
            zonePanel1.SelectZone(nIndex);
        }

        //--------------------------------------------------------------------------------
        // GetZoneName
        //
        public Boolean GetZoneName(Int32 nIndex, ref String sName)
        {
            // Both the Boolean result and the value left in sName come from the panel.
            return zonePanel1.GetZoneName(nIndex, ref sName);
        }

        //--------------------------------------------------------------------------------
        // ClearZoneList
        //
        public void ClearZoneList()
        {
            zonePanel1.ClearZoneList();
        }

        //--------------------------------------------------------------------------------
        // AddZone
        //
        public Boolean AddZone()
        {
            // Zone creation and its result are handled by the panel. No refresh happens here;
            // EnableControls runs only when the panel raises ZoneAdded.
            return zonePanel1.AddZone();
        }

        //--------------------------------------------------------------------------------
        // AddZone
        //
        public Boolean AddZone(String sName)
        {
            return zonePanel1.AddZone(sName);
        }

        public Boolean AddZone( String sName,
                                Int32 nPriorityZone,
                                Int32 nPriorityPerson,
                                Int32 nPriorityVehicule,
                                Int32 nPriorityOther,
                                Boolean bCallPreset,
                                Int32 nPresetNo,
                                Int32 nDuring )
        {
            // Name, priorities, the preset flag, preset number and nDuring are passed through
            // unchanged. The per-zone getters below read them back by zone index.
            return zonePanel1.AddZone(sName, nPriorityZone, nPriorityPerson, 
                nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring);
        }

        //--------------------------------------------------------------------------------
        // GetPriority
        //
        public Int32 GetPriorityZone(Int32 nZone)
        {
            // Per-zone getters forward nZone unchanged. The background getters and setters further
            // down take no zone index.
            return zonePanel1.GetPriorityZone(nZone);
        }
        public Int32 GetPriorityPerson(Int32 nZone)
        {
            return zonePanel1.GetPriorityPerson(nZone);
        }
        public Int32 GetPriorityVehicule(Int32 nZone)
        {
            return zonePanel1.GetPriorityVehicule(nZone);
        }
        public Int32 GetPriorityOther(Int32 nZone)
        {
            return zonePanel1.GetPriorityOther(nZone);
        }
        public Boolean GetCallPreset(Int32 nZone)
        {
            return zonePanel1.GetCallPreset(nZone);
        }
        public Int32 GetPresetNo(Int32 nZone)
        {
            return zonePanel1.GetPresetNo(nZone);
        }
        public Int32 GetDuring(Int32 nZone)
        {
            return zonePanel1.GetDuring(nZone);
        }
        public Int32 GetBkgPriorityPerson()
        {
            return zonePanel1.GetBkgPriorityPerson();
        }
        public Int32 GetBkgPriorityVehicule()
        {
            return zonePanel1.GetBkgPriorityVehicule();
        }
        public Int32 GetBkgPriorityOther()
        {
            return zonePanel1.GetBkgPriorityOther();
        }
        public void SetBkgPriorityPerson(Int32 nPriority)
        {
            zonePanel1.SetBkgPriorityPerson(nPriority);
        }
        public void SetBkgPriorityVehicule(Int32 nPriority)
        {
            zonePanel1.SetBkgPriorityVehicule(nPriority);
        }
        public void SetBkgPriorityOther(Int32 nPriority)
        {
            zonePanel1.SetBkgPriorityOther(nPriority);
        }

        //--------------------------------------------------------------------------------
        // GetMotionDetectionLevels
        //
        public void GetMotionDetectionLevels(ref Int32 nSensibility, ref Int32 nMotionLevel)
        {
            // Values are passed in and returned through the ref parameters, so the caller's
            // variables receive whatever the panel writes.
            zonePanel1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
        }
        //--------------------------------------------------------------------------------
        // SetMotionDetectionLevels
        //
        public void SetMotionDetectionLevels(Int32 nSensibility, Int32 nMotionLevel)
        {
            zonePanel1.SetMotionDetectionLevels(nSensibility, nMotionLevel);
        }

        
        //--------------------------------------------------------------------------------
        // SetDimensionZonesMode
        //
        public void SetDimensionZonesMode(Boolean bManualMode)
        {
            zonePanel1.SetDimensionZonesMode(bManualMode);
        }

        //--------------------------------------------------------------------------------
        // GetDimensionZonesMode
        //
        public Boolean GetDimensionZonesMode()
        {
            // Returns the panel's current mode. Panel-side changes reach the host through
            // DimensionZoneModeChanged.
            return zonePanel1.GetDimensionZonesMode();
        }

        //--------------------------------------------------------------------------------
        // SetCheckDetectObstructions
        //
        public void SetCheckDetectObstructions(Boolean bEnable)
        {
            zonePanel1.SetCheckDetectObstructions(bEnable);

        }

        //--------------------------------------------------------------------------------
        // GetCheckDetectObstructions
        //
        public Boolean GetCheckDetectObstructions()
        {
            // Returns the panel's current obstruction-check setting.
            return zonePanel1.GetCheckDetectObstructions();

        }

        #region ZonePanel events

        private void zonePanel1_ButtonClear(object sender, System.EventArgs e)
        {
            // Relayed as is; clearing does not trigger EnableControls here.
            OnButtonClear(e);
        }

        private void zonePanel1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            // Refresh first, so cursor and mouse-PTZ state match the panel's new mode before host
            // handlers run. With the order reversed, a handler calling back in would find
            // videoWnd1 still configured for the old mode.
            EnableControls();
            OnButtonCloseZone( e );
        }

        private void zonePanel1_ButtonDraw(object sender, System.EventArgs e)
        {
            // Same refresh-then-relay order as ButtonCloseZone.
            EnableControls();
            OnButtonDraw( e );
        }


        private void zonePanel1_ButtonEdit(object sender, System.EventArgs e)
        {
            // Same refresh-then-relay order as ButtonCloseZone.
            EnableControls();
            OnButtonEdit( e );
        }


        private void zonePanel1_ButtonErase(object sender, System.EventArgs e)
        {
            // Same refresh-then-relay order as ButtonCloseZone.
            EnableControls();
            OnButtonErase( e );
        }

        private void zonePanel1_ButtonPattern(object sender, System.EventArgs e)
        {
            OnButtonPattern(e);
        }

        private void zonePanel1_ButtonPositionning(object sender, System.EventArgs e)
        {
            // Same refresh-then-relay order as ButtonCloseZone.
            EnableControls();
            OnButtonPositionning( e );
        }

        private void zonePanel1_PatternChanged(object sender, SimpleEventArgs e)
        {
            OnPatternChanged(e);
        }

        /// <summary>
        /// Panel PTZ commands are relayed without checking m_bMousePtzEnabled, so they pass through
        /// in editing mode too.
        /// </summary>
        private void zonePanel1_PtzAbsolutePositionning(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void zonePanel1_PtzStart(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void zonePanel1_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop(e);
        }

        private void zonePanel1_ZoneAdded(object sender, VstPublicDelegates.StringEventArgs e)
        {
            // Refreshed like the drawing buttons before the zone-name args are relayed.
            EnableControls();
            OnZoneAdded(e);
        }

        private void zonePanel1_ZoneDeleted(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Refreshed before relaying, matching ZoneAdded.
            EnableControls();
            OnZoneDeleted(e);
        }

        private void zonePanel1_ZoneSelected(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Selection and reordering are relayed without a refresh.
            OnZoneSelected(e);
        }

        private void zonePanel1_ZoneSwitchOrder(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnZoneSwitchOrder(e);
        }

        private void zonePanel1_ZoomSliderChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnZoomSliderChanged( e );
        }
        #endregion

        #region VideoWnd event handlers

        private void videoWnd1_VideoWndMouseDown(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            // Raw mouse events are relayed whatever m_bMousePtzEnabled is, so the host receives
            // them in editing mode as well.
            OnVideoWndMouseDown(e);
        }

        private void videoWnd1_VideoWndMouseMove(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            OnVideoWndMouseMove(e);
        }

        private void videoWnd1_VideoWndMouseUp(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            OnVideoWndMouseUp(e);
        }

        private void videoWnd1_VideoWndRightClick(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            // ignore mouse event if disabled
            if (!m_bMousePtzEnabled) return;

            // Reached only when mouse PTZ was enabled at the last EnableControls run; otherwise
            // the click is dropped and VideoWndRightClick is not raised.
            OnVideoWndRightClick(e);
        }

        private void videoWnd1_SelectionRectBegin(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Relayed with its args unchanged; videoWnd1 has the selection rectangle enabled only
            // while m_bMousePtzEnabled was true.
            OnSelectionRectBegin(e);
        }
        
        private void videoWnd1_SelectionRectDone(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            OnSelectionRectDone(e);
        }

        private void videoWnd1_MousePtzBegin(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            // Begin, move and done are relayed with their positions; videoWnd1 has mouse PTZ
            // enabled per m_bMousePtzEnabled.
            OnMousePtzBegin(e);
        }

        private void videoWnd1_MousePtzMove(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoWnd1_MousePtzDone(object sender, VstPublicDelegates.PositionEventArgs e)
        {
            OnMousePtzDone(e);
        }

        private void videoWnd1_MousePtzWheel(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Relayed unchanged, like the other mouse-PTZ events.
            OnMousePtzWheel(e);
        }
        #endregion

        private void zonePanel1_ButtonToggleArrow(object sender, System.EventArgs e)
        {
            // These four panel relays sit outside the ZonePanel region but work the same way, with
            // no refresh.
            OnButtonToggleArrow(e);
        }

        private void zonePanel1_MotionLevelsChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnMotionLevelsChanged(e);
        }

        private void zonePanel1_ButtonObjectMove(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnButtonObjectMove(e);
        }

        private void zonePanel1_DimensionZoneModeChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            OnDimensionZoneModeChanged(e);
        }

        //--------------------------------------------------------------------------------
        // ClearPresetList
        //
        public void ClearPresetList()
        {
            // The preset list is held by zonePanel1; this method and AddPreset only forward to it.
            zonePanel1.ClearPresetList();
        }
        //--------------------------------------------------------------------------------
        // AddPreset
        //
        public void AddPreset(String sName)
        {
            zonePanel1.AddPreset(sName);
        }

        #endregion

        #region CodeGenerated by VS designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Releases the designer container. Child controls in Controls are released by
					// the base Control.Dispose.
					components.Dispose();
				}
			}
			// Called in both the disposing and non-disposing cases, with the same flag, so base
			// cleanup always runs.
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.BtnMask = new GalraRo.VstButtonV03();
            this.BtnDetection = new GalraRo.VstButtonV03();
            this.BtnTransition = new GalraRo.VstButtonV03();
            this.BtnDimension = new GalraRo.VstButtonV03();
            this.BtnMotion = new GalraRo.VstButtonV03();
            this.BtnAll = new GalraRo.VstButtonV03();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.zonePanel1 = new DialogInterface.ZonePanel();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.SuspendLayout();
            // 
            // BtnMask
            // 
            this.BtnMask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
            this.BtnMask.CustomInt1 = 0;
            this.BtnMask.CustomInt2 = 0;
            this.BtnMask.CustomInt3 = 0;
            this.BtnMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMask.FontUseCustom = false;
            this.BtnMask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnMask.Location = new System.Drawing.Point(15, 92);
            this.BtnMask.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMask.Name = "BtnMask";
            this.BtnMask.Pushed = true;
            this.BtnMask.PushMode = true;
            this.BtnMask.Size = new System.Drawing.Size(96, 40);
            this.BtnMask.TabIndex = 4;
            this.BtnMask.Tag = "BTN_MASKING_ZONES";
            this.BtnMask.Text = "Masking";
            this.BtnMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMask.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnMask_ButtonClick);
            // 
            // BtnDetection
            // 
            this.BtnDetection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDetection.CustomInt1 = 0;
            this.BtnDetection.CustomInt2 = 0;
            this.BtnDetection.CustomInt3 = 0;
            this.BtnDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDetection.FontUseCustom = false;
            this.BtnDetection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDetection.Location = new System.Drawing.Point(117, 92);
            this.BtnDetection.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDetection.Name = "BtnDetection";
            this.BtnDetection.PushMode = true;
            this.BtnDetection.Size = new System.Drawing.Size(96, 40);
            this.BtnDetection.TabIndex = 5;
            this.BtnDetection.Tag = "BTN_DETECTION_ZONES";
            this.BtnDetection.Text = "Detection";
            this.BtnDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDetection.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDetection_ButtonClick);
            // 
            // BtnTransition
            // 
            this.BtnTransition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTransition.CustomInt1 = 0;
            this.BtnTransition.CustomInt2 = 0;
            this.BtnTransition.CustomInt3 = 0;
            this.BtnTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTransition.FontUseCustom = false;
            this.BtnTransition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTransition.Location = new System.Drawing.Point(219, 92);
            this.BtnTransition.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTransition.Name = "BtnTransition";
            this.BtnTransition.PushMode = true;
            this.BtnTransition.Size = new System.Drawing.Size(96, 40);
            this.BtnTransition.TabIndex = 6;
            this.BtnTransition.Tag = "BTN_TRANSITION_ZONES";
            this.BtnTransition.Text = "Transition";
            this.BtnTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnTransition.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTransition_ButtonClick);
            // 
            // BtnDimension
            // 
            this.BtnDimension.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDimension.CustomInt1 = 0;
            this.BtnDimension.CustomInt2 = 0;
            this.BtnDimension.CustomInt3 = 0;
            this.BtnDimension.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDimension.FontUseCustom = false;
            this.BtnDimension.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDimension.Location = new System.Drawing.Point(321, 92);
            this.BtnDimension.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDimension.Name = "BtnDimension";
            this.BtnDimension.PushMode = true;
            this.BtnDimension.Size = new System.Drawing.Size(96, 40);
            this.BtnDimension.TabIndex = 7;
            this.BtnDimension.Tag = "BTN_DIMENSION_ZONES";
            this.BtnDimension.Text = "Dimension";
            this.BtnDimension.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDimension.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDimension_ButtonClick);
            // 
            // BtnMotion
            // 
            this.BtnMotion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnMotion.CustomInt1 = 0;
            this.BtnMotion.CustomInt2 = 0;
            this.BtnMotion.CustomInt3 = 0;
            this.BtnMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMotion.FontUseCustom = false;
            this.BtnMotion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnMotion.Location = new System.Drawing.Point(423, 92);
            this.BtnMotion.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMotion.Name = "BtnMotion";
            this.BtnMotion.PushMode = true;
            this.BtnMotion.Size = new System.Drawing.Size(96, 40);
            this.BtnMotion.TabIndex = 8;
            this.BtnMotion.Tag = "BTN_MOTION_ZONES";
            this.BtnMotion.Text = "Motion";
            this.BtnMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnMotion.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnMotion_ButtonClick);
            // 
            // BtnAll
            // 
            this.BtnAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAll.CustomInt1 = 0;
            this.BtnAll.CustomInt2 = 0;
            this.BtnAll.CustomInt3 = 0;
            this.BtnAll.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAll.FontUseCustom = false;
            this.BtnAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAll.Location = new System.Drawing.Point(525, 92);
            this.BtnAll.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.PushMode = true;
            this.BtnAll.Size = new System.Drawing.Size(96, 40);
            this.BtnAll.TabIndex = 9;
            this.BtnAll.Tag = "BTN_ALL_ZONES";
            this.BtnAll.Text = "All";
            this.BtnAll.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAll.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAll_ButtonClick);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(10, 128);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(708, 528);
            this.videoWndDecoration1.TabIndex = 71;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 1;
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(742, 618);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 1;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(837, 618);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(260, 198);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(450, 299);
            this.videoWnd1.TabIndex = 76;
            this.videoWnd1.TabStop = false;
            this.videoWnd1.MousePtzWheel += new VstPublicDelegates.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            this.videoWnd1.MousePtzMove += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.VideoWndMouseUp += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseUp);
            this.videoWnd1.SelectionRectBegin += new VstPublicDelegates.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.MousePtzBegin += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzDone += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.VideoWndMouseMove += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseMove);
            this.videoWnd1.VideoWndRightClick += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.VideoWndMouseDown += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndMouseDown);
            this.videoWnd1.SelectionRectDone += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            // 
            // zonePanel1
            // 
            this.zonePanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zonePanel1.Location = new System.Drawing.Point(716, 105);
            this.zonePanel1.Name = "zonePanel1";
            this.zonePanel1.Size = new System.Drawing.Size(225, 512);
            this.zonePanel1.TabIndex = 0;
            this.zonePanel1.ZoneSwitchOrder += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_ZoneSwitchOrder);
            this.zonePanel1.ButtonEdit += new System.EventHandler(this.zonePanel1_ButtonEdit);
            this.zonePanel1.ButtonErase += new System.EventHandler(this.zonePanel1_ButtonErase);
            this.zonePanel1.ButtonClear += new System.EventHandler(this.zonePanel1_ButtonClear);
            this.zonePanel1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_PtzAbsolutePositionning);
            this.zonePanel1.ButtonDraw += new System.EventHandler(this.zonePanel1_ButtonDraw);
            this.zonePanel1.ButtonToggleArrow += new System.EventHandler(this.zonePanel1_ButtonToggleArrow);
            this.zonePanel1.PtzStop += new System.EventHandler(this.zonePanel1_PtzStop);
            this.zonePanel1.MotionLevelsChanged += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_MotionLevelsChanged);
            this.zonePanel1.ZoneDeleted += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_ZoneDeleted);
            this.zonePanel1.ZoneSelected += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_ZoneSelected);
            this.zonePanel1.DimensionZoneModeChanged += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_DimensionZoneModeChanged);
            this.zonePanel1.ButtonObjectMove += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_ButtonObjectMove);
            this.zonePanel1.ButtonPositionning += new System.EventHandler(this.zonePanel1_ButtonPositionning);
            this.zonePanel1.PatternChanged += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_PatternChanged);
            this.zonePanel1.ButtonCloseZone += new System.EventHandler(this.zonePanel1_ButtonCloseZone);
            this.zonePanel1.ZoneAdded += new VstPublicDelegates.StringEventHandler(this.zonePanel1_ZoneAdded);
            this.zonePanel1.ButtonPattern += new System.EventHandler(this.zonePanel1_ButtonPattern);
            this.zonePanel1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_PtzStart);
            this.zonePanel1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.zonePanel1_ZoomSliderChanged);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(940, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 3;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Zones";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // ZoneDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.BtnAll);
            this.Controls.Add(this.BtnMotion);
            this.Controls.Add(this.BtnDimension);
            this.Controls.Add(this.BtnTransition);
            this.Controls.Add(this.BtnDetection);
            this.Controls.Add(this.BtnMask);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.zonePanel1);
            this.Controls.Add(this.videoWndDecoration1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZoneDlg";
            this.Size = new System.Drawing.Size(952, 671);
            this.Load += new System.EventHandler(this.ZoneDlg_Load);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
	}
}
