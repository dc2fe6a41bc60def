using VstPublicDelegates;

namespace ValroZo
{
    /// <summary>
    /// The CameraForm members its other file calls: the dialog's PTZ controls for the camera, and
    /// the window zoom on the video.
    /// </summary>
    public partial class CameraForm
    {
        /// <summary>
        /// Camera type 1 is a PTZ camera; the others are fixed and get no PTZ controls.
        /// </summary>
        private unsafe void FillGUI()
        {
            bool bFixed = Module1.bbw(m_pSystemConnection, m_nCamNo) != 1;
            cameraDlg1.SetAsFixedCamera(bFixed);
            cameraDlg1.EnablePtzControls(!bFixed, !bFixed);
        }

        /// <summary>
        /// A rectangle drawn on the video zooms the camera into it (track type 5).
        /// </summary>
        private unsafe void cameraDlg1_WindowRectDrawn(object sender, PositionEventArgs e)
        {
            Module1.bbh(m_pLiveViewer, 5, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
        }

        /// <summary>
        /// A right click zooms out around the point (track type 3).
        /// </summary>
        private unsafe void cameraDlg1_WindowRightClick(object sender, PositionEventArgs e)
        {
            Module1.bbh(m_pLiveViewer, 3, e.nX1, e.nY1, e.nX1 + 1, e.nY1 + 1, e.nWidth, e.nHeight);
        }
    }
}
