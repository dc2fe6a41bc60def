namespace ValroZo
{
    /// <summary>
    /// The General dialog (1) and the Bridge dialog (7). Their pages come later; the video sub-forms
    /// and the bridge's fixed-camera callback already reach them.
    /// </summary>
    public partial class GeneralForm : CVstConfigCamForm
    {
    }

    public partial class BridgeForm : CVstConfigCamForm
    {
        public unsafe void FixedVideoCallback(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
        {
            VideoCallback(pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
        }
    }
}
