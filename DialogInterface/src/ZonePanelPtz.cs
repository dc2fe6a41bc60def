using System;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// What the zone panels that aim the camera share (ZonePanelAll, ZonePanelMotion,
    /// ZonePanelDimension): the Bullseye, Ptz and Edit buttons, the PTZ control and the edit panel
    /// shown in its place while editing. Each panel's InitializeComponent creates the controls.
    /// </summary>
    public class ZonePanelPtz : UserControl
    {
        #region Events

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e) { if (PtzStart != null) PtzStart(this, e); }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) { if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e); }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e) { if (ZoomSliderChanged != null) ZoomSliderChanged(this, e); }

        public event EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e) { if (ButtonPositionning != null) ButtonPositionning(this, e); }

        public event EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e) { if (ButtonEdit != null) ButtonEdit(this, e); }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e) { if (PtzStop != null) PtzStop(this, e); }

        #endregion

        /// <summary>
        /// The public setters call EnableControls only once this is true; Load applies the state.
        /// </summary>
        protected bool m_bLoaded = false;
        protected bool m_bPtzCam = true;        // ptz controls activation flag
        protected bool m_bEditingMode = false;  // true=editing the zones / false:setting the camera pos.
        protected CIniFileTools m_oIniFile = new CIniFileTools();

        protected virtual void EnableControls()
        {
            // With a PTZ camera, exactly one of Bullseye, Ptz and Edit is pushed; without one the
            // mode buttons are hidden and the edit panel is always shown.
            BtnBullseye.Pushed = !m_bEditingMode && ptzControl1.BullseyeMode;
            BtnPtz.Pushed = !m_bEditingMode && !ptzControl1.BullseyeMode;
            BtnEdit.Pushed = m_bEditingMode;
            BtnBullseye.Visible = m_bPtzCam;
            BtnPtz.Visible = m_bPtzCam;
            BtnEdit.Visible = m_bPtzCam;
            ptzControl1.Visible = !m_bEditingMode && m_bPtzCam;
            panelEdit.Visible = m_bEditingMode || !m_bPtzCam;
        }

        #region Positionning

        // Clic the Bullseye button
        protected void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = true;
            m_bEditingMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        // Clic the PTZ button
        protected void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            m_bEditingMode = false;
            EnableControls();
            OnButtonPositionning(new EventArgs());
        }

        // Clic the Edit button
        protected void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bEditingMode = true;
            EnableControls();
            OnButtonEdit(new EventArgs());
        }

        protected void ptzControl1_PtzStart(object sender, SimpleEventArgs e) { OnPtzStart(e); }

        protected void ptzControl1_PtzStop(object sender, EventArgs e) { OnPtzStop(e); }

        protected void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e) { OnPtzAbsolutePositionning(e); }

        protected void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e) { OnZoomSliderChanged(e); }

        /// <summary>
        /// Sets the position of the zoom slider.
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        /// <summary>
        /// Sets the absolute ptz position of the bullseye
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        /// <summary>
        /// Enable or disable some ptz controls. A camera without PTZ has nothing to aim, so zone
        /// editing is forced on.
        /// </summary>
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            m_bPtzCam = bPtzCam;
            if (m_bPtzCam == false)
                m_bEditingMode = true;
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            if (m_bLoaded)
                EnableControls();
        }

        /// <summary>
        /// Get the mode of the picture control: True = bullseye, False = Ptz.
        /// </summary>
        public bool GetBullseyeMode()
        {
            return ptzControl1.BullseyeMode;
        }

        public void SetBullseyeMode(bool bBullseye)
        {
            ptzControl1.BullseyeMode = bBullseye;
        }

        /// <summary>
        /// True = editing the zones, False = setting the camera position.
        /// </summary>
        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        public void SetEditingMode(bool bEditMode)
        {
            m_bEditingMode = bEditMode;
            if (m_bPtzCam == false)
                m_bEditingMode = true;
            if (m_bLoaded)
                EnableControls();
        }

        #endregion

        protected GalraRo.VstButtonV03 BtnBullseye;
        protected GalraRo.VstButtonV03 BtnPtz;
        protected GalraRo.VstButtonV03 BtnEdit;
        protected GalraRo.PtzControl ptzControl1;
        protected System.Windows.Forms.Panel panelEdit;
    }
}
