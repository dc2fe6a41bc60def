namespace ValroZo
{
    using System;
    using VstPublicDelegates;

    /// <summary>
    /// The PresetForm members its other file calls: filling the dialog from the camera's presets,
    /// adding and setting a preset at the camera's position, and the window zoom on the video.
    /// </summary>
    public partial class PresetForm
    {
        /// <summary>
        /// The camera's presets go to the native list (0x120-byte records) and their names to the
        /// dialog, in the configuration's order.
        /// </summary>
        private unsafe void FillGUI()
        {
            Native.LinkedListReset(this.m_pPresetList);
            this.presetDlg1.ClearPresetList();
            stCfgFilePreset* presetPtr = (stCfgFilePreset*) Native.PoolAlloc(Native.GetMemoryPool(20000000u, false), 0x120);
            int nCount = Module1.ServerSystemGetPresetCount(this.m_pConfigTemp, this.m_nCamNo);
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                if (Module1.ServerSystemGetPreset(this.m_pConfigTemp, this.m_nCamNo, nIndex, presetPtr))
                {
                    Module1.bnw(this.m_pPresetList, presetPtr);
                    this.presetDlg1.AddPreset(new string((sbyte*) presetPtr));
                }
            }
            Native.PoolFree(Native.GetMemoryPool(20000000u, false), (void*) presetPtr);
            sbyte* pName = stackalloc sbyte[256];
            if (Module1.bav(this.m_pLiveViewer, pName, 256))
            {
                this.presetDlg1.SetCameraName(new string(pName));
            }
            // Camera type 1 is a PTZ camera; the others are fixed and get no PTZ controls.
            bool bFixed = Native.SystemConnectionGetCameraType(this.m_pSystemConnection, this.m_nCamNo) != 1;
            this.presetDlg1.SetAsFixedCamera(bFixed);
            this.presetDlg1.EnablePtzControls(!bFixed, !bFixed);
        }

        /// <summary>
        /// Stores the camera's current position in the record at nIndex and on the camera itself.
        /// </summary>
        private unsafe void StorePresetPosition(int nIndex, string sName)
        {
            stCfgFilePreset* presetPtr = (stCfgFilePreset*) Native.PoolAlloc(Native.GetMemoryPool(20000000u, false), 0x120);
            bool bExists = Native.LinkedListGetAt(this.m_pPresetList, nIndex, (void*) presetPtr);
            if (sName != null)
            {
                Native.CopyString((sbyte*) presetPtr, 0x100u, sName);
            }
            byte* pData = (byte*) presetPtr;
            *((float*) (pData + 0x100)) = this.m_nCurrentPanPos;
            *((float*) (pData + 0x104)) = this.m_nCurrentTiltPos;
            *((float*) (pData + 0x108)) = this.m_nCurrentZoomPos;
            if (bExists)
            {
                Native.LinkedListSetAt(this.m_pPresetList, nIndex, (void*) presetPtr);
            }
            else
            {
                Module1.bnw(this.m_pPresetList, presetPtr);
            }
            Module1.bdk(this.m_pSystemConnection, this.m_nCamNo, nIndex);
            Native.PoolFree(Native.GetMemoryPool(20000000u, false), (void*) presetPtr);
        }

        private unsafe void presetDlg1_PresetAdded(object sender, StringEventArgs e)
        {
            this.StorePresetPosition((int) e.nParam1, e.sParam);
        }

        private unsafe void presetDlg1_PresetSet(object sender, SimpleEventArgs e)
        {
            this.StorePresetPosition((int) e.nParam1, null);
        }

        /// <summary>
        /// A rectangle drawn on the video zooms the camera into it (track type 5).
        /// </summary>
        private unsafe void presetDlg1_WindowRectDrawn(object sender, PositionEventArgs e)
        {
            Module1.bbh(this.m_pLiveViewer, 5, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
        }

        /// <summary>
        /// A right click zooms out around the point (track type 3).
        /// </summary>
        private unsafe void presetDlg1_WindowRightClick(object sender, PositionEventArgs e)
        {
            Module1.bbh(this.m_pLiveViewer, 3, e.nX1, e.nY1, e.nX1 + 1, e.nY1 + 1, e.nWidth, e.nHeight);
        }
    }
}
