using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;

// Also defined, public, in BradeLia (stCameraStatus in BradeLia.cs, CPlaybackSyncHelper.cs, CUserPermissionManager.cs),
// which this part references: that copy builds and this one stays out of the build.
#if DUPLICATE_OF_007
[StructLayout(LayoutKind.Sequential, Size = 4)]
unsafe public struct stCameraStatus
{
    public byte status;
};

[StructLayout(LayoutKind.Explicit)]
unsafe public struct CPlaybackSyncHelper
{
    /// <summary>
    /// The explicit offsets follow a native layout of 144 bytes. Arrays hold one slot per camera,
    /// for up to four cameras; times are in 100 ns ticks.
    /// </summary>
    [FieldOffset(0)] public fixed bool bActivated[4];
    [FieldOffset(8)] public fixed long dUTCTime[4];
    [FieldOffset(40)] public fixed long m_nStartFramePlayTime[4];
    [FieldOffset(72)] public fixed int m_nResyncCount[4];
    [FieldOffset(88)] public long m_nMasterTime;
    [FieldOffset(96)] public bool m_bForceDelay;
    [FieldOffset(100)] public int m_nCurrentSpeed;
    [FieldOffset(104)] public bool m_bIsReverse;
    [FieldOffset(108)] public uint m_nFrameDropCount;
    [FieldOffset(112)] public byte m_nWaitForMotion;
    [FieldOffset(116)] public uint m_nWaitStartTime;
    [FieldOffset(120)] public int m_nActivateCount;
    [FieldOffset(124)] public int m_nUseMasterCam;
    [FieldOffset(128)] public int m_nStepPlay;
    [FieldOffset(136)] public long m_nStartPlayTime;
}

#endif

[StructLayout(LayoutKind.Explicit)]
unsafe public struct CStatusManager
{
    [FieldOffset(4)] public bool m_bUseAutoLogon;
    [FieldOffset(8)] public int m_nLLStatus;
    [FieldOffset(12)] public int m_nPlayStatus;
    [FieldOffset(16)] public uint m_nLLTime;
    [FieldOffset(20)] public uint m_nPlayTime;
    /// <summary>
    /// Holds up to 32 cameras, one packed stCameraStatus each.
    /// </summary>
    [FieldOffset(24)] public fixed uint m_arrCameraStatus[32];
    [FieldOffset(664)] public fixed char m_szPlaybackFilePath[260];
}

#if DUPLICATE_OF_007
[StructLayout(LayoutKind.Explicit)]
unsafe public struct CUserPermissionManager
{
    [FieldOffset(4)] public uint m_nGlobalPermission;
    [FieldOffset(8)] public fixed uint m_nCameraPermission[32];
    [FieldOffset(136)] public fixed bool m_bCameraOption[32];
}

#endif

internal partial class Module1
{
    [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount();

    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcscat_s(char* pDest, uint nSize, char* pSource);

    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcscpy_s(char* pDest, uint nSize, char* pSource);

    internal static unsafe void WindowToVideoPointNoClamp(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        // Sources at least twice as wide as they are tall have their height doubled before
        // fitting, so a 704x240 frame is fitted as 704x480.
        if (nSrcHeight > 0 && nSrcWidth / nSrcHeight >= 2)
            nSrcHeight = nSrcHeight << 1;

        int nWidth = nSrcWidth >= 1 ? nSrcWidth : 1;
        int nHeight = nSrcHeight >= 1 ? nSrcHeight : 1;

        int nFitWidth = nWndWidth;
        // Fit to the window width, or to the height if the result would be too tall. Example: a
        // 640x480 source in a 400x400 window gives 400x300.
        int nFitHeight = nHeight * nWndWidth / nWidth;
        if (nFitHeight > nWndHeight)
        {
            nFitHeight = nWndHeight;
            nFitWidth = nWidth * nWndHeight / nHeight;
        }

        int nStretch = 0;
        if (nMaxStretchPercent > 0)
            nStretch = nMaxStretchPercent <= 100 ? nMaxStretchPercent : 100;

        // Stretch along the axis that has free space, by up to 100%, never past the window.
        // Example: 400x300 with 20% gives 400x360.
        if (nFitWidth == nWndWidth)
        {
            nFitHeight = nStretch * nFitHeight / 100 + nFitHeight;
            if (nFitHeight > nWndHeight)
                nFitHeight = nWndHeight;
        }
        else
        {
            nFitWidth = nStretch * nFitWidth / 100 + nFitWidth;
            if (nFitWidth > nWndWidth)
                nFitWidth = nWndWidth;
        }

        // The video is centred, so subtracting the margin turns window coordinates into video
        // coordinates. This version does not clamp the result, so it can be negative or past the
        // video.
        int nOffsetY = Math.Max((nWndHeight - nFitHeight) / 2, 0);
        int nOffsetX = Math.Max((nWndWidth - nFitWidth) / 2, 0);

        *nVideoX1 = nWndX1 - nOffsetX;
        *nVideoY1 = nWndY1 - nOffsetY;
        *nVideoWidth = nFitWidth;
        *nVideoHeight = nFitHeight;
    }

    internal static unsafe void WindowToVideoRect(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndX2, int nWndY2, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoX2, int* nVideoY2, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        if (nSrcHeight > 0 && nSrcWidth / nSrcHeight >= 2)
            nSrcHeight = nSrcHeight << 1;

        int nWidth = nSrcWidth >= 1 ? nSrcWidth : 1;
        int nHeight = nSrcHeight >= 1 ? nSrcHeight : 1;

        int nFitWidth = nWndWidth;
        int nFitHeight = nHeight * nWndWidth / nWidth;
        if (nFitHeight > nWndHeight)
        {
            nFitHeight = nWndHeight;
            nFitWidth = nWidth * nWndHeight / nHeight;
        }

        int nStretch = 0;
        if (nMaxStretchPercent > 0)
            nStretch = nMaxStretchPercent <= 100 ? nMaxStretchPercent : 100;

        if (nFitWidth == nWndWidth)
        {
            nFitHeight = nStretch * nFitHeight / 100 + nFitHeight;
            if (nFitHeight > nWndHeight)
                nFitHeight = nWndHeight;
        }
        else
        {
            nFitWidth = nStretch * nFitWidth / 100 + nFitWidth;
            if (nFitWidth > nWndWidth)
                nFitWidth = nWndWidth;
        }

        int nOffsetY = Math.Max((nWndHeight - nFitHeight) / 2, 0);
        int nOffsetX = Math.Max((nWndWidth - nFitWidth) / 2, 0);

        int nX1 = nWndX1 - nOffsetX;
        int nY1 = nWndY1 - nOffsetY;
        int nX2 = nWndX2 - nOffsetX;
        int nY2 = nWndY2 - nOffsetY;

        // Each corner is clamped into [0, size - 1] of the fitted video.
        nX1 = nX1 < 0 ? 0 : Math.Min(nX1, nFitWidth - 1);
        nY1 = nY1 < 0 ? 0 : Math.Min(nY1, nFitHeight - 1);
        nX2 = nX2 < 0 ? 0 : Math.Min(nX2, nFitWidth - 1);
        nY2 = nY2 < 0 ? 0 : Math.Min(nY2, nFitHeight - 1);

        *nVideoX1 = nX1;
        *nVideoY1 = nY1;
        *nVideoX2 = nX2;
        *nVideoY2 = nY2;
        *nVideoWidth = nFitWidth;
        *nVideoHeight = nFitHeight;
    }

    internal static uint EatBit(uint nVal, sbyte nBitNo)
    {
        // EatBit removes bit nBitNo and moves the higher bits down by one. Example: EatBit(0b1011,
        // 1) = 0b101.
        uint nUpper = nVal >> (nBitNo + 1) << nBitNo;
        int nMask = 1;
        for (int i = nBitNo; i > 0; i--)
            nMask = nMask << 1;
        return (uint)(nMask - 1) & nVal | nUpper;
    }

    internal static uint InsertBit(uint nVal, sbyte nBeforeBitNo, bool bOn)
    {
        // InsertBit puts bOn in at position nBeforeBitNo - 1 and moves the higher bits up by one.
        // Example: InsertBit(0b101, 2, true) = 0b1011. nBeforeBitNo must be at least 1.
        int nShift = nBeforeBitNo - 1;
        uint nUpper = nVal >> nShift << 1;
        if (bOn)
            nUpper = nUpper + 1u;
        nUpper = nUpper << nShift;
        int nMask = 1;
        for (int i = nShift; i > 0; i--)
            nMask = nMask << 1;
        return (uint)(nMask - 1) & nVal | nUpper;
    }

    /// <summary>
    /// Integer power by repeated multiplication. A zero or negative exponent returns 1, and
    /// overflow wraps.
    /// </summary>
    internal static int exp(int nBase, int nExponent)
    {
        int nResult = 1;
        for (; nExponent > 0; nExponent--)
            nResult = nResult * nBase;
        return nResult;
    }

    internal static unsafe void ClampValue(int* nValue, int* nMin, int* nMax)
    {
        int nCurrent = *nValue;
        if (nCurrent < *nMin)
            *nValue = *nMin;
        else if (nCurrent > *nMax)
            *nValue = *nMax;
    }

    internal static unsafe void ClampValueToMax(int* nValue, int* nMax)
    {
        int nCurrent = *nValue;
        if (nCurrent < 0)
            *nValue = 0;
        else if (nCurrent > *nMax)
            *nValue = *nMax;
    }

    internal static unsafe void SyncHelperRelease(CPlaybackSyncHelper* pHelper)
    {
    }

    internal static unsafe long SyncHelperGetCurrentTime(CPlaybackSyncHelper* pHelper)
    {
        // With one camera or none, the master clock is the current time; with more, the shared
        // play clock is.
        if (pHelper->nEnabledCamCount <= 1)
            return pHelper->lCurMasterTime;

        return pHelper->lFakeCurMasterTime;
    }

    internal static unsafe bool SyncHelperActivateCamera(CPlaybackSyncHelper* pHelper, int nIdx, bool bEnable)
    {
        // nIdx must be between 0 and 3; the fixed buffer is not range-checked.
        pHelper->bUseCam[nIdx] = (sbyte)(bEnable ? 1 : 0);

        int nCount = 0;
        for (int i = 0; i < 4; i++)
        {
            if (pHelper->bUseCam[i] != 0)
                nCount++;
        }
        pHelper->nEnabledCamCount = nCount;

        return true;
    }

    internal static unsafe void SyncHelperSetMasterCam(CPlaybackSyncHelper* pHelper, bool bUseMasterCam, int nMasterIdx)
    {
        int nPrevMasterCam = pHelper->nMasterCamIdx;

        // Any index outside 0 to 3 turns master mode off (-1).
        if (bUseMasterCam && nMasterIdx >= 0 && nMasterIdx <= 3)
            pHelper->nMasterCamIdx = nMasterIdx;
        else
            pHelper->nMasterCamIdx = -1;

        // Resync counters start again only when the master camera really changes.
        if (pHelper->nMasterCamIdx != nPrevMasterCam)
        {
            for (int i = 0; i < 4; i++)
                pHelper->nMasterSyncData[i] = 0;
        }
    }

    internal static unsafe bool SyncHelperIsMultiChannel(CPlaybackSyncHelper* pHelper)
    {
        return pHelper->nEnabledCamCount > 1;
    }

    internal static unsafe bool SyncHelperIsSpeedChanged(CPlaybackSyncHelper* pHelper)
    {
        return pHelper->nSlowSpeed != 0;
    }

    /// <summary>
    /// Commands: 1 pause, 2 play, 3 fast play, 4 fast reverse, 5 and 6 step forward and back. Step
    /// play starts only when the speed is 0. Speed 0 counts as normal play for
    /// SyncHelperIsSpeedChanged.
    /// </summary>
    internal static unsafe void SyncHelperSetPlaySpeed(CPlaybackSyncHelper* pHelper, int nCommand, int nSpeed)
    {
        switch (nCommand)
        {
            case 1: //pause
                pHelper->nStepState = 0;
                pHelper->nSlowSpeed = 1;
                pHelper->bSlowBackward = 0;
                break;
            case 2: //play
                pHelper->nStepState = 0;
                pHelper->nSlowSpeed = 0;

                break;
            case 3: //fastplay
                pHelper->nStepState = 0;
                pHelper->nSlowSpeed = nSpeed;
                pHelper->bSlowBackward = 0;

                break;
            case 4: //fastreverse
                pHelper->nStepState = 0;
                pHelper->nSlowSpeed = nSpeed;
                pHelper->bSlowBackward = 1;

                break;
            case 5:     //stepplay
                if (pHelper->nSlowSpeed == 0)
                {
                    pHelper->bSlowBackward = 0;
                    pHelper->nSlowStatus = 0;
                    pHelper->nSlowStatusStartTime = 0;
                    pHelper->nStepState = 1;
                }

                break;
            case 6:
                if (pHelper->nSlowSpeed == 0)
                {
                    pHelper->bSlowBackward = 1;
                    pHelper->nSlowStatus = 0;
                    pHelper->nSlowStatusStartTime = 0;
                    pHelper->nStepState = 1;
                }
                
                break;
        }
     
        pHelper->bCommandChanged = 1;
    }

    internal static unsafe void SyncHelperSetResetUTC(CPlaybackSyncHelper* pHelper, long nUtcTime)
    {
        for (int i = 0; i < 4; i++)
        {
            // Start times for each camera are cleared so that frames from before the seek do not
            // count.
            pHelper->lLastShownTime[i] = 0;
        }
        pHelper->lFakeCurMasterTime = nUtcTime;
    }

    internal static unsafe void SyncHelperUpdateUTCFromCamera(CPlaybackSyncHelper* pHelper, int nCamNo, long nFrameTime)
    {
        pHelper->nLastFrameTime[nCamNo] = nFrameTime;
    }

    internal static unsafe void SyncHelperCalculateWaitingTime(CPlaybackSyncHelper* pHelper, uint* nSleepTime, int* nCheckCameraIdx, long* nMustResyncTime)
    {
        *nMustResyncTime = 0;

        if (pHelper->nEnabledCamCount <= 1)
        {
            SyncHelperCalculateWaitingTimeForOneChannel(pHelper, nSleepTime, nCheckCameraIdx);
        }
        else
        {
            if (pHelper->nMasterCamIdx == -1) //비마스터모드
            {
                SyncHelperCalculateWaitingTimeForMulti(pHelper, nSleepTime, nCheckCameraIdx, nMustResyncTime);
            }
            else //마스터 모드
            {
                // Master mode runs the multi-channel pass only to use up frames from non-master
                // cameras, and the play clock is restored so it does not move. Timing then comes
                // from the master camera alone.
                long nTempTime = pHelper->lFakeCurMasterTime;
                SyncHelperCalculateWaitingTimeForMulti(pHelper, nSleepTime, nCheckCameraIdx, nMustResyncTime);
                pHelper->lFakeCurMasterTime = nTempTime;

                *nSleepTime = 0;
                if (*nCheckCameraIdx == -1)
                {
                    SyncHelperCalculateWaitingTimeForOneChannel(pHelper, nSleepTime, nCheckCameraIdx);

                    if (*nCheckCameraIdx != -1)
                    {
                        // When the master camera gives a frame, the shared play clock follows the
                        // master's time.
                        pHelper->lFakeCurMasterTime = pHelper->lCurMasterTime;
                    }
                }
            }
        }
    }

    internal static unsafe void SyncHelperCalculateWaitingTimeForMulti(CPlaybackSyncHelper* pHelper, uint* nSleepTime, int* nReadyCamIdx, long* nMustResyncTime)
    {
        *nSleepTime = 2;
        *nReadyCamIdx = -1;
        *nMustResyncTime = 0;

        // Result codes from SyncHelperCalculateFirstFrameCamera: 0 means no camera is ready, so
        // sleep 50 ms and advance the simulated clock by m_nCurrentSpeed * 500000 ticks; 1 means
        // wait for the gap to the ready camera's frame; 2 to 4 drop that frame's time, and 4 also
        // reports a resync time.
        int claculateState = SyncHelperCalculateFirstFrameCamera(pHelper, nReadyCamIdx);

        if (claculateState == 0)
        {
            *nSleepTime = 50;
            
            //==========시뮬레이션 시간 업데이트
            if (pHelper->bSlowBackward != 0)
                pHelper->lFakeCurMasterTime -= (uint)(pHelper->nSlowSpeed * 500 * 1000);
            else
                pHelper->lFakeCurMasterTime += (uint)(pHelper->nSlowSpeed * 500 * 1000);
            
        }
        else if (claculateState == 1)
        {
            //==========시간차 획득
            long dWaitTime = Math.Abs(pHelper->nLastFrameTime[*nReadyCamIdx] - pHelper->lFakeCurMasterTime);

            //==========배속 딜레이 적용(rMotionTime)
            *nSleepTime = (uint)(dWaitTime / 1000 / 10); //10msec   //2010.07.30 단위수정
            // Worked example: a 300 ms gap is 3,000,000 ticks, which gives 3,000,000 / 1000 / 10 =
            // 300; at speed 3 that becomes 100. The result is capped at 1000 below.
            if (pHelper->nSlowSpeed > 0)
            {
                *nSleepTime /= (uint)pHelper->nSlowSpeed;
            }

            //==========시뮬레이션 시간 업데이트
            pHelper->lFakeCurMasterTime = pHelper->nLastFrameTime[*nReadyCamIdx];
            // Clearing the slot marks that frame as used, so the same time is not counted again on
            // the next pass.
            pHelper->nLastFrameTime[*nReadyCamIdx] = 0;
        }
        else if (claculateState == 2)
        {
            pHelper->nLastFrameTime[*nReadyCamIdx] = 0;
        }
        else if (claculateState == 3)
        {
            // In step play only the first frame (state 1) moves the play clock; after that the
            // state becomes 2, and SyncHelperIsMotionReady stops waiting.
            if (pHelper->nStepState == 1)
            {
                pHelper->lFakeCurMasterTime = pHelper->nLastFrameTime[*nReadyCamIdx];
                pHelper->nStepState = 2;
            }

            pHelper->nLastFrameTime[*nReadyCamIdx] = 0;
        }
        else if (claculateState == 4)
        {
            *nMustResyncTime = pHelper->lFakeCurMasterTime;
            pHelper->nLastFrameTime[*nReadyCamIdx] = 0;
        }

        if (*nSleepTime > 1000)   //1초이상 딜레이시 1초만 딜레이한다.
            *nSleepTime = 1000;
    }

    internal static unsafe void SyncHelperCalculateWaitingTimeForOneChannel(CPlaybackSyncHelper* pHelper, uint* nSleepTime, int* nReadyCamIdx)
    {
        *nSleepTime = 0;
        *nReadyCamIdx = -1;
        int nCheckCameraIdx = 0;

        // The checks run from highest to lowest index, so the lowest active camera wins; if none
        // is active, camera 0 is checked.
        if (pHelper->bUseCam[3] != 0) nCheckCameraIdx = 3;
        if (pHelper->bUseCam[2] != 0) nCheckCameraIdx = 2;
        if (pHelper->bUseCam[1] != 0) nCheckCameraIdx = 1;
        if (pHelper->bUseCam[0] != 0) nCheckCameraIdx = 0;

        //Master로 설정된 카메라가 있으면 그것이 기준이 된다.
        if (pHelper->nMasterCamIdx != -1)
        {
            nCheckCameraIdx = pHelper->nMasterCamIdx;

            // If the master camera is not active, nCheckCameraIdx stays -1, so no frame is shown.
            if (pHelper->bUseCam[nCheckCameraIdx] == 0)
                return;
        }

        // A time of zero means the camera has not yet given a frame, so poll again in 5 ms.
        if (pHelper->nLastFrameTime[nCheckCameraIdx] == 0)
        {
            *nSleepTime = 5;
            return;
        }

        //==========시간차 획득
        long dDelayTime;
        // Frame times are in 100 ns units, so dividing by 10000 gives milliseconds. In reverse the
        // time difference runs the other way.
        if (pHelper->bSlowBackward != 0)
            dDelayTime = (pHelper->lCurMasterTime - pHelper->nLastFrameTime[nCheckCameraIdx]) / 10000; //10msec
        else
            dDelayTime = (pHelper->nLastFrameTime[nCheckCameraIdx] - pHelper->lCurMasterTime) / 10000; //10msec

        //==========배속 딜레이 적용(rMotionTime)
        if (pHelper->nSlowSpeed > 0)
        {
            dDelayTime = dDelayTime / pHelper->nSlowSpeed;
        }

        // The sleep is held between 2 and 500 ms. For example, a gap of 1200 ms at speed 2 gives
        // 600, which is cut to 500.
        if (dDelayTime <= 2)
        {
            *nSleepTime = 2;
        }
        else if (dDelayTime > 500)
        {
            *nSleepTime = 500;	
        }
        else
        {
            *nSleepTime = (uint)dDelayTime;
        }

        // Set by every speed command, so the first frame after a change shows at once.
        if (pHelper->bCommandChanged != 0)
        {
            pHelper->bCommandChanged = 0;
            *nSleepTime = 0;
        }

        // Long waits are split into 75 ms steps. m_nFrameDropCount adds up the time already
        // waited; once it reaches the needed sleep, the frame shows with no more delay. Example: a
        // 200 ms wait takes 75 + 75, then 150 < 200 gives another 75, then 225 >= 200 shows the
        // frame.
        if (pHelper->nSleepOverCount >= *nSleepTime)
        {
            *nSleepTime = 0;
        }
        else
        {
            uint nTimeToDrop;
            nTimeToDrop = *nSleepTime;
            if (nTimeToDrop > 100)
            {
                *nSleepTime = 75;
                pHelper->nSleepOverCount += 75;
                return;
            }
        }

        pHelper->nSleepOverCount = 0;

        //==========시뮬레이션 시간 업데이트
        *nReadyCamIdx = nCheckCameraIdx;
        // The master clock moves to the shown frame, and its slot is cleared so the frame is used
        // once.
        pHelper->lCurMasterTime = pHelper->nLastFrameTime[nCheckCameraIdx];
        pHelper->lLastShownTime[nCheckCameraIdx] = pHelper->nLastFrameTime[nCheckCameraIdx];
        pHelper->nLastFrameTime[nCheckCameraIdx] = 0;
    }

    internal static unsafe void SyncHelperSetStepPlayState(CPlaybackSyncHelper* pHelper)
    {
        pHelper->nSlowStatus = 0;
        pHelper->nSlowStatusStartTime = 0;
    }

    internal static unsafe bool SyncHelperIsMotionReady(CPlaybackSyncHelper* pHelper)
    {
        bool bNeedToWait = false;
        bool bReady = false;

        for (int i = 0; i < 4; i++)
        {
            // The master camera is left out, because only the other cameras can hold up playback.
            if (pHelper->bUseCam[i] != 0 && i != pHelper->nMasterCamIdx)
            {
                if (pHelper->nLastFrameTime[i] == 0)
                    bNeedToWait = true;
                else
                    bReady = true;
            }
        }

        if (false == bNeedToWait)
        {
            pHelper->nSlowStatus = 0;
            pHelper->nSlowStatusStartTime = 0;
            return false;
        }

        // When no camera has a frame yet, keep waiting with no time limit; the 3 s limit starts
        // only once some camera has a frame.
        if (false == bReady)
            return true;

        uint dCurrentTime = GetTickCount();
        if (pHelper->nSlowStatus == 0)
        {
            pHelper->nSlowStatus = 1;
            pHelper->nSlowStatusStartTime = dCurrentTime;
        }

        // Normal playback (speed 0, not stepping) and step play past its first frame never wait
        // for the slower cameras.
        if (pHelper->nSlowSpeed == 0 && pHelper->nStepState == 0)
        {
            return false;
        }

        if (pHelper->nStepState > 1)
        {
            return false;
        }

        // Unsigned subtraction gives the right elapsed time even when GetTickCount wraps around.
        return (dCurrentTime - pHelper->nSlowStatusStartTime) < 3000;
    }

    internal static unsafe void StatusManagerSetPlaybackFilePath(CStatusManager* pManager, char* pPath)
    {
        // Copies at most 260 chars, including the terminator, which is the size of the buffer.
        wcscpy_s(pManager->m_szPlaybackFilePath, 260u, pPath);
    }

    internal static unsafe void StatusManagerSetUseAutoLogon(CStatusManager* pManager, bool bUseAutoLogon)
    {
        pManager->m_bUseAutoLogon = bUseAutoLogon;
    }

    internal static unsafe void StatusManagerSetStatus(CStatusManager* pManager, int nStatusNo, bool bHighPriority)
    {
        // Status 0 clears the camera states only without auto logon, and status 8 only with it.
        if (nStatusNo == 0)
        {
            if (pManager->m_bUseAutoLogon == false)
            {
                for (int i = 0; i < 32; i++)
                {
                    pManager->m_arrCameraStatus[i] = 0;
                }
            }
        }
        else if (nStatusNo == 8)
        {
            if (pManager->m_bUseAutoLogon == true)
            {
                for (int i = 0; i < 32; i++)
                {
                    pManager->m_arrCameraStatus[i] = 0;
                }
            }
        }

        if (bHighPriority)
        {
            pManager->m_nPlayStatus = nStatusNo;
            pManager->m_nPlayTime = GetTickCount();
        }
        else
        {
            pManager->m_nLLStatus = nStatusNo;
            pManager->m_nLLTime = GetTickCount();
        }
    }

    internal static unsafe void StatusManagerSetCameraStatus(CStatusManager* pManager, int nCameraNo, stCameraStatus* pCameraStatus)
    {
        if (nCameraNo >= 0 && nCameraNo < 32 && pCameraStatus != null)
        {
            // stCameraStatus is 4 bytes in size, so it is read whole as one uint.
            pManager->m_arrCameraStatus[nCameraNo] = *(uint*)pCameraStatus;
        }
    }

    internal static unsafe int StatusManagerGetLastReportedStatus(CStatusManager* pManager)
    {
        uint nTick = GetTickCount();
        uint nPlayTime = pManager->m_nPlayTime;

        // A high-priority status wins for 2 s after it is set; after that, the more recent of the
        // two is reported. Comparing raw tick values here can go wrong when GetTickCount wraps.
        if (nTick - nPlayTime < 2000)
            return pManager->m_nPlayStatus;

        if (nPlayTime > pManager->m_nLLTime)
            return pManager->m_nPlayStatus;

        return pManager->m_nLLStatus;
    }

    internal static unsafe int TextBufferCopy(Native.TextBuffer* pDest, char* pSource)
    {
        // Native.TextBuffer is treated as 256 wide chars.
        return wcscpy_s((char*)pDest, 256u, pSource);
    }

    internal static unsafe int TextBufferAppend(Native.TextBuffer* pDest, char* pSource)
    {
        return wcscat_s((char*)pDest, 256u, pSource);
    }

    internal static unsafe void SetGlobalPermission(CUserPermissionManager* pManager, uint nGlobalPermission)
    {
        pManager->nGlobalPerMask = nGlobalPermission;
    }

    internal static unsafe uint GetGlobalPermission(CUserPermissionManager* pManager)
    {
        return pManager->nGlobalPerMask;
    }

    internal static unsafe void SetCameraPermission(CUserPermissionManager* pManager, int nCamNo, uint nCameraPermission)
    {
        // nCamNo must be between 0 and 31; the fixed buffers are not range-checked.
        pManager->nCameraPerMask[nCamNo] = nCameraPermission;
    }

    internal static unsafe uint GetCameraPermission(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->nCameraPerMask[nCamNo];
    }

    internal static unsafe void SetCameraOption(CUserPermissionManager* pManager, int nCamNo, bool bEnabled)
    {
        pManager->bCameraEnabled[nCamNo] = (sbyte)(bEnabled ? 1 : 0);
    }

    internal static unsafe bool IsEnableCamera(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->bCameraEnabled[nCamNo] != 0;
    }

    internal static unsafe bool CheckCameraOption(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->bCameraEnabled[nCamNo] != 0;
    }

    internal static unsafe bool IsGlobalRecAdvanced(CUserPermissionManager* pManager)
    {
        // Bit layout, shared with the per-camera words: 0 Rec, 1 RecAdvanced, 2 PTZ, 3 Playback, 4
        // PackExport, 5 LogExport, 6 RemoteRec, 7 Backup; per-camera bit 8 is the extended
        // permission.
        return (byte)((pManager->nGlobalPerMask >> 1) & 1) != 0;
    }

    internal static unsafe bool IsGlobalRec(CUserPermissionManager* pManager)
    {
        return (byte)(pManager->nGlobalPerMask & 1) != 0;
    }

    internal static unsafe bool IsGlobalPTZ(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 2) & 1) != 0;
    }

    internal static unsafe bool IsGlobalPlayback(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 3) & 1) != 0;
    }

    internal static unsafe bool IsGlobalPackExport(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 4) & 1) != 0;
    }

    internal static unsafe bool IsGlobalLogExport(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 5) & 1) != 0;
    }

    internal static unsafe bool IsGlobalRemoteRec(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 6) & 1) != 0;
    }

    internal static unsafe bool IsGlobalBackup(CUserPermissionManager* pManager)
    {
        return (byte)((pManager->nGlobalPerMask >> 7) & 1) != 0;
    }

    internal static unsafe bool CheckCameraRec(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)(pManager->nCameraPerMask[nCamNo] & 1) != 0;
    }

    internal static unsafe bool CheckCameraRecAdvanced(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 1) & 1) != 0;
    }

    internal static unsafe bool CheckCameraPTZ(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 2) & 1) != 0;
    }

    internal static unsafe bool CheckCameraPlayback(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 3) & 1) != 0;
    }

    internal static unsafe bool CheckCameraPackExport(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 4) & 1) != 0;
    }

    internal static unsafe bool CheckCameraLogExport(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 5) & 1) != 0;
    }

    internal static unsafe bool CheckCameraRemoteRec(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 6) & 1) != 0;
    }

    internal static unsafe bool CheckCameraBackup(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 7) & 1) != 0;
    }

    internal static unsafe bool CheckCameraExtendedPermission(CUserPermissionManager* pManager, int nCamNo)
    {
        return (byte)((pManager->nCameraPerMask[nCamNo] >> 8) & 1) != 0;
    }

    internal static unsafe bool IsEnableCameraPTZ(CUserPermissionManager* pManager, int nCamNo)
    {
        // The feature is on only when the camera is enabled, the global RecAdvanced bit is set,
        // and the camera has both the Rec bit and the feature bit.
        if (0 == pManager->bCameraEnabled[nCamNo] || false == IsGlobalRecAdvanced(pManager) || false == CheckCameraRec(pManager, nCamNo) || false == CheckCameraPTZ(pManager, nCamNo))
            return false;

        return true;
    }

    internal static unsafe bool IsEnableCameraPlayback(CUserPermissionManager* pManager, int nCamNo)
    {
        if (0 == pManager->bCameraEnabled[nCamNo] || false == IsGlobalRecAdvanced(pManager) || false == CheckCameraRec(pManager, nCamNo) || false == CheckCameraPlayback(pManager, nCamNo))
            return false;

        return true;
    }

    internal static unsafe bool IsEnableCameraPackExport(CUserPermissionManager* pManager, int nCamNo)
    {
        if (0 == pManager->bCameraEnabled[nCamNo] || false == IsGlobalRecAdvanced(pManager) || false == CheckCameraRec(pManager, nCamNo) || false == CheckCameraPackExport(pManager, nCamNo))
            return false;

        return true;
    }

    internal static unsafe bool IsEnableCameraLogExport(CUserPermissionManager* pManager, int nCamNo)
    {
        if (0 == pManager->bCameraEnabled[nCamNo] || false == IsGlobalRecAdvanced(pManager) || false == CheckCameraRec(pManager, nCamNo) || false == CheckCameraLogExport(pManager, nCamNo))
            return false;

        return true;
    }
}
