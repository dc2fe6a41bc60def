/*
 * Combines three child controls into one pan/tilt/zoom panel: a compass-style pad for relative
 * moves, a target for absolute pan/tilt and a slider for zoom. Each child's event is re-raised as
 * this control's own event with the same arguments, so callers subscribe only here. BullseyeMode
 * picks which set is shown, either the pad alone or the target plus slider. It takes effect only
 * once Load has run. Resizing re-centres the panel horizontally and stacks the slider under the
 * target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class PtzControl : UserControl
    {
        #region Events        
		/// <summary>
		/// Set absolute pan/tilt applicant to:
		/// PanLevel and TiltLevel properties in args
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(DorrezoPublicDelegates.SimpleEventArgs e) {
			if (PtzAbsolutePositionning != null)
				PtzAbsolutePositionning(this, e);
		}
        public event DorrezoPublicDelegates.SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, e);
        }


        /// <summary>
		/// Start relative pan/tilt/zoom:
		/// InfoValue = zone index
		/// 0: up, then clockwise to 7: up-left, 8: zoom in, 9: zoom out
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PtzStart;		
		protected virtual void OnPtzStart(DorrezoPublicDelegates.SimpleEventArgs e) {
		    if(PtzStart != null) 
		        PtzStart(this, e); 
		}

        /// <summary>
        /// Stop any relative pan/tilt motion
        /// </summary>
		public event EventHandler PtzStop;        
		protected virtual void OnPtzStop(EventArgs e) {
		    if (PtzStop != null) 
		        PtzStop(this, e); 
		}
        #endregion    

        #region Init/Resize
        public PtzControl()
        {
            InitializeComponent();
        }

        private void PtzControl_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            // Layout and visibility are applied here because EnableControls ignores calls made
            // before m_bLoaded is set.
            ResizeInternal();
            EnableControls();
        }

        private void PtzControl_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        private void ResizeInternal()
        {
            // The target's reported size drives the panel width. With a control width of 412 and a
            // size of 128 wide, the panel's Left is 206 - 64 = 142.
            Size size = bullseye1.GetRealSize();
            panel1.Width = size.Width;
            panel1.Top = 0;
            panel1.Left = this.Width/2 - panel1.Width/2;

            bullseye1.Size = size;
            // The pad and the target both sit at Left 0 and overlap, which works because
            // EnableControls shows only one of them at a time.
            rosace1.Left = 0;
            bullseye1.Left = 0;
            Slider1.Left = 0;
            // Places the slider 2 pixels below the target and gives it the same width.
            Slider1.Top = bullseye1.Top + size.Height + 2;
            Slider1.Width = size.Width;
        }

        #endregion

        /// <summary>
        /// Gets/Sets absolute zoom level
        /// </summary>
        public int ZoomLevel
        {
            get { return Slider1.Value; }
            // Setting the value moves the slider itself, so the zoom shown always matches this
            // property.
            set { Slider1.Value = value; }
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            bullseye1.SetPosition(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            bullseye1.SetPosition(nPan, nTilt);
            Slider1.Value = nZoom;
        }

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            rosace1.Enabled = bEnableRelative;
            bullseye1.Enabled = bEnableAbsolute;
            // The zoom slider follows the absolute flag, not the relative one, so disabling
            // absolute control also disables zoom.
            Slider1.Enabled = bEnableAbsolute;
        }

        private bool m_bBullseyeMode;
        public bool BullseyeMode
        {
            get { return m_bBullseyeMode; }
            // Setting the mode before Load only stores it, and Load applies it later.
            set { m_bBullseyeMode = value; EnableControls(); }
        }

        private bool m_bLoaded = false;

        private void EnableControls()
        {
            // Before Load the child controls keep their designer visibility.
            if (m_bLoaded == false)
                return;

            rosace1.Visible = !m_bBullseyeMode;
            bullseye1.Visible = m_bBullseyeMode;
            Slider1.Visible = m_bBullseyeMode;
            // In pad mode the control is left out of tab focus.
            TabStop = m_bBullseyeMode; //hack to take or not the focus
        }

        #region Child controls events handlers
        private void rosace1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void rosace1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void bullseye1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }


        private void Slider1_ValueChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        #endregion
    }
}
