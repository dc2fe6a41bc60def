/*
 * Wraps a header beam, a camera selector strip, a System push button and an Advanced button into
 * one control. The owner sets visibility, camera count and per-camera lock, enable and type
 * through it, and gets the children's clicks back as this control's own events. ResizeInternal
 * lays the children out, but only after Load has set m_bLoaded, so setters called earlier just
 * store their values. Camera choice and the System button act as one group: choosing either one
 * clears the other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VstPublicDelegates;
using GalraRo;

namespace DialogInterface
{
    public partial class ConfigCameraSelector : UserControl
    {
        public event SimpleEventHandler ButtonCamera;           // Triggered when a button has been clicked
        /// <summary>
        /// Raises the event only when someone has subscribed, so with no handlers it does nothing;
        /// the other two On methods work the same way.
        /// </summary>
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        public event ButtonEventHandler ButtonSystem;           // Triggered when a button has been clicked
        protected virtual void OnButtonSystem(ButtonEventArgs e)
        {
            if (ButtonSystem != null)
                ButtonSystem(this, e);
        }

        public event ButtonEventHandler ButtonAdvanced;           // Triggered when a button has been clicked
        protected virtual void OnButtonAdvanced(ButtonEventArgs e)
        {
            if (ButtonAdvanced != null)
                ButtonAdvanced(this, e);
        }

        bool m_bSystemButtonVisible = false;
        bool m_bAdvancedButtonVisible = false;
        /// <summary>
        /// Only pushed to the selector at Load, or when CameraCount is set after Load.
        /// </summary>
        int m_nCameraCount = 32;
        /// <summary>
        /// Set once in Load; until then layout and count changes are deferred, since the child
        /// sizes are not final yet.
        /// </summary>
        bool m_bLoaded = false;

        public ConfigCameraSelector()
        {
            InitializeComponent();
        }

        private void ConfigCameraSelector_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            cameraSelector1.SelectCameraCount(m_nCameraCount);
            ResizeInternal();
        }

        private void ConfigCameraSelector_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// Example: underbeam width 600, both buttons visible: w = 600 - 37 = 563, selector Left =
        /// 15 + 87 + 1 = 103, width = 563 - 103 - 5 = 455; the width never drops below 1.
        /// </summary>
        private void ResizeInternal()
        {
            if (!m_bLoaded) return;

            headerBeam1.Width = Width;
            btnSystem.Visible = m_bSystemButtonVisible;

            int w = headerBeam1.GetUnderbeamWidth();

            if (m_bAdvancedButtonVisible)
                w -= btnAdvanced.Width;

            // btnSystem and the selector start at the same location, so a hidden System button
            // gives its place to the selector.
            if (m_bSystemButtonVisible)
                cameraSelector1.Left = btnSystem.Left + btnSystem.Width + 1;
            else
                cameraSelector1.Left = btnSystem.Left;

            w = w - cameraSelector1.Left - 5;
            if (w < 1) w = 1;
            cameraSelector1.Width = w;

            EnableControls();
        }

        private void EnableControls()
        {
            btnAdvanced.Visible = m_bAdvancedButtonVisible;
            // Places Advanced just right of the last visible camera button rather than the
            // selector's full width, so it must be rerun whenever the camera count changes.
            btnAdvanced.Left = cameraSelector1.Left + cameraSelector1.GetLastVisibleBtnRightPos() + 1;
        }

        public bool TitleVisible
        {
            get { return headerBeam1.TitleVisible; }
            set { headerBeam1.TitleVisible = value; }
        }

        public bool VideoVisible
        {
            get { return headerBeam1.VideoVisible; }
            set { headerBeam1.VideoVisible = value; ResizeInternal(); }
        }

        public bool SystemButtonVisible
        {
            get { return m_bSystemButtonVisible; }
            set { m_bSystemButtonVisible = value; ResizeInternal(); }
        }

        public bool AdvancedButtonVisible
        {
            get { return m_bAdvancedButtonVisible; }
            set { m_bAdvancedButtonVisible = value; ResizeInternal(); }
        }

        [
        Browsable(true),
        Category("Values"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("The text associated with the control")
        ]
        public override string Text
        {
            get { return headerBeam1.Text; }
            set { headerBeam1.Text = value; }
        }

        private void cameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // Clicking a camera releases System so that only one choice shows as selected.
            btnSystem.Pushed = false;
            OnButtonCamera(e);
        }

        private void btnSystem_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Sends -1 to the selector before notifying listeners, so by the time the System event
            // is handled the camera selection has already been cleared.
            cameraSelector1.SelectCamera(-1);
            OnButtonSystem(e);
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            cameraSelector1.LockCamera(nIndex, bLocked);
        }

        public void EnableCamera(int nIndex, bool bEnable)
        {
            cameraSelector1.EnableCamera(nIndex, bEnable);
        }

        public void SetCameraType(int nIndex, int nType)
        {
            cameraSelector1.SetCameraType(nIndex, nType);
        }

        public int CameraCount
        {
            set 
            {
                m_nCameraCount = value;

                // Before Load the value is only stored; Load applies it and then runs the full
                // layout.
                if (m_bLoaded)
                {
                    cameraSelector1.SelectCameraCount(m_nCameraCount);
                    EnableControls();
                } 
            }
            get { return m_nCameraCount; }
        }

        public void SelectCamera(int nIndex)
        {
            cameraSelector1.SelectCamera(nIndex);
            btnSystem.Pushed = false;
        }

        public void SelectSystem()
        {
            cameraSelector1.SelectCamera(-1);
            btnSystem.Pushed = true;
        }

        public int GetSelectedCamera()
        {
            return cameraSelector1.GetSelectedCamera();
        }

        /// <summary>
        /// System counts as selected purely through the button's pushed state, which SelectCamera
        /// and camera clicks reset.
        /// </summary>
        public bool IsSystemButtonSelected()
        {
            return btnSystem.Pushed;
        }

        public IntPtr GetVideoWnd()
        {
            return headerBeam1.GetVideoWnd();
        }

        public string SystemLabel
        {
            get { return btnSystem.Text; }
            set { btnSystem.Text = value; }
        }

        /// <summary>
        /// Repositions Advanced on every visibility change; unlike ResizeInternal this path does
        /// not wait for m_bLoaded.
        /// </summary>
        private void ConfigCameraSelector_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void btnAdvanced_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAdvanced(e);
        }
    }
}
