/*
 * Maps window coordinates onto a centred, letterboxed video area, offers bit and clamp helpers,
 * and runs multi-camera playback timing and permission checks on the two structs passed by
 * pointer. Callers record each camera's pending frame time with xn, then call xo, which sends one
 * camera or a master camera to xr and several cameras to xp. xo hands back how long to sleep and
 * which camera's frame to show. A frame time of 0 means no frame is pending. xl changes speed,
 * direction and stepping and flags the change for xr, xm resets the shown times and the
 * multi-camera clock, and the y and z routines test bits of the permission masks.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Fits the source aspect into the window at full width, or at full height if full width would
    /// be too tall. It then grows the bordered dimension by up to 100 percent without exceeding the
    /// window, centres the area, and returns the window point relative to it, clamped inside it,
    /// plus the area size. Example: a 704x480 source in an 800x600 window with no stretch gives
    /// 800x545 placed 27 pixels down, so window y 10 maps to -17 and is clamped to 0.
    /// </summary>
    internal unsafe static void WindowToVideoPoint(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent) {
        int nDestWidth;
        int nDestHeight;
        int nTmpX1;
        int nTmpY1;
        int nReqStretchPer;
        int nTmpSrcWidth;
        int nTmpSrcHeight;
        int nCornerX;
        int nCornerY;
        // The integer ratio is 2 or more only when the source is at least twice as wide as tall.
        // Such a source is fitted with double height, so 704x240 is treated as 704x480.
        if (nSrcHeight > 0) {
            if (nSrcWidth / nSrcHeight > 1) {
                nSrcHeight <<= 1;
            }
        }
        nTmpSrcWidth = nSrcWidth;
        nTmpSrcHeight = nSrcHeight;
        // Zero or negative source sizes become 1, which keeps the divisions below from dividing by
        // zero.
        if (nSrcWidth < 1) {
            nTmpSrcWidth = 1;
        }
        if (nSrcHeight < 1) {
            nTmpSrcHeight = 1;
        }
        nDestWidth = nWndWidth;
        if (nTmpSrcWidth > 0) {
            nDestHeight = nTmpSrcHeight * nWndWidth / nTmpSrcWidth;
        } else {
            nDestHeight = 0;
        }
        // The full-width fit is taller than the window, so the height is fixed to the window and
        // the width narrowed instead. Integer division truncates, so a fitted size can be one
        // pixel short of the exact ratio.
        if (nDestHeight > nWndHeight) {
            nDestHeight = nWndHeight;
            if (nTmpSrcHeight > 0) {
                nDestWidth = nTmpSrcWidth * nWndHeight / nTmpSrcHeight;
            } else {
                nDestWidth = 0;
            }
        }
        nReqStretchPer = 0;
        // The stretch percentage is limited to 0..100, and a non-positive argument means no
        // stretch.
        if (nMaxStretchPercent > 0) {
            nReqStretchPer = nMaxStretchPercent <= 100 ? nMaxStretchPercent : 100;
        }
        // Only the dimension that left a border is stretched, capped at the window size. At 10
        // percent, a height of 545 becomes 54 + 545 = 599.
        if (nDestWidth == nWndWidth) {
            nDestHeight = nReqStretchPer * nDestHeight / 100 + nDestHeight;
            if (nDestHeight > nWndHeight) {
                nDestHeight = nWndHeight;
            }
        } else {
            nDestWidth = nReqStretchPer * nDestWidth / 100 + nDestWidth;
            if (nDestWidth > nWndWidth) {
                nDestWidth = nWndWidth;
            }
        }
        // Each centring offset is half the leftover space, never below 0. At height 545 in 600 it
        // is 55 / 2 = 27.
        nCornerY = (nWndHeight - nDestHeight) / 2;
        if (nCornerY < 0) {
            nCornerY = 0;
        }
        nCornerX = (nWndWidth - nDestWidth) / 2;
        if (nCornerX < 0) {
            nCornerX = 0;
        }
        nTmpY1 = nWndY1 - nCornerY;
        nTmpX1 = nWndX1 - nCornerX;
        // Points in the borders snap to the nearest edge pixel of the video area.
        if (nTmpX1 < 0) {
            nTmpX1 = 0;
        } else if (nTmpX1 > nDestWidth - 1) {
            nTmpX1 = nDestWidth - 1;
        }
        if (nTmpY1 < 0) {
            nTmpY1 = 0;
        } else if (nTmpY1 > nDestHeight - 1) {
            nTmpY1 = nDestHeight - 1;
        }
        *nVideoX1 = nTmpX1;
        *nVideoY1 = nTmpY1;
        *nVideoWidth = nDestWidth;
        *nVideoHeight = nDestHeight;
    }
    /// <summary>
    /// Uses the same fitting, stretching and centring as WindowToVideoPoint, but the point is only
    /// shifted by the centring offset. A point in a border therefore comes back negative or at
    /// least the area size.
    /// </summary>
    internal unsafe static void WindowToVideoPointNoClamp(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent) {
        int nDestWidth;
        int nDestHeight;
        int nTmpX1;
        int nTmpY1;
        int nReqStretchPer;
        int nTmpSrcWidth;
        int nTmpSrcHeight;
        int nCornerX;
        int nCornerY;
        if (nSrcHeight > 0) {
            if (nSrcWidth / nSrcHeight > 1) {
                nSrcHeight <<= 1;
            }
        }
        nTmpSrcWidth = nSrcWidth;
        nTmpSrcHeight = nSrcHeight;
        if (nSrcWidth < 1) {
            nTmpSrcWidth = 1;
        }
        if (nSrcHeight < 1) {
            nTmpSrcHeight = 1;
        }
        nDestWidth = nWndWidth;
        if (nTmpSrcWidth > 0) {
            nDestHeight = nTmpSrcHeight * nWndWidth / nTmpSrcWidth;
        } else {
            nDestHeight = 0;
        }
        if (nDestHeight > nWndHeight) {
            nDestHeight = nWndHeight;
            if (nTmpSrcHeight > 0) {
                nDestWidth = nTmpSrcWidth * nWndHeight / nTmpSrcHeight;
            } else {
                nDestWidth = 0;
            }
        }
        nReqStretchPer = 0;
        if (nMaxStretchPercent > 0) {
            nReqStretchPer = nMaxStretchPercent <= 100 ? nMaxStretchPercent : 100;
        }
        if (nDestWidth == nWndWidth) {
            nDestHeight = nReqStretchPer * nDestHeight / 100 + nDestHeight;
            if (nDestHeight > nWndHeight) {
                nDestHeight = nWndHeight;
            }
        } else {
            nDestWidth = nReqStretchPer * nDestWidth / 100 + nDestWidth;
            if (nDestWidth > nWndWidth) {
                nDestWidth = nWndWidth;
            }
        }
        nCornerY = (nWndHeight - nDestHeight) / 2;
        if (nCornerY < 0) {
            nCornerY = 0;
        }
        nCornerX = (nWndWidth - nDestWidth) / 2;
        if (nCornerX < 0) {
            nCornerX = 0;
        }
        nTmpY1 = nWndY1 - nCornerY;
        nTmpX1 = nWndX1 - nCornerX;
        *nVideoX1 = nTmpX1;
        *nVideoY1 = nTmpY1;
        *nVideoWidth = nDestWidth;
        *nVideoHeight = nDestHeight;
    }
    /// <summary>
    /// Maps and clamps both corners of a rectangle the same way WindowToVideoPoint maps its point.
    /// The corners are not reordered, so X2 stays below X1 if the caller passed them that way.
    /// </summary>
    internal unsafe static void WindowToVideoRect(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndX2, int nWndY2, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoX2, int* nVideoY2, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent) {
        int nDestWidth;
        int nDestHeight;
        int nTmpX1;
        int nTmpY1;
        int nTmpX2;
        int nTmpY2;
        int nReqStretchPer;
        int nTmpSrcWidth;
        int nTmpSrcHeight;
        int nCornerX;
        int nCornerY;
        if (nSrcHeight > 0) {
            if (nSrcWidth / nSrcHeight > 1) {
                nSrcHeight <<= 1;
            }
        }
        nTmpSrcWidth = nSrcWidth;
        nTmpSrcHeight = nSrcHeight;
        if (nSrcWidth < 1) {
            nTmpSrcWidth = 1;
        }
        if (nSrcHeight < 1) {
            nTmpSrcHeight = 1;
        }
        nDestWidth = nWndWidth;
        if (nTmpSrcWidth > 0) {
            nDestHeight = nTmpSrcHeight * nWndWidth / nTmpSrcWidth;
        } else {
            nDestHeight = 0;
        }
        if (nDestHeight > nWndHeight) {
            nDestHeight = nWndHeight;
            if (nTmpSrcHeight > 0) {
                nDestWidth = nTmpSrcWidth * nWndHeight / nTmpSrcHeight;
            } else {
                nDestWidth = 0;
            }
        }
        nReqStretchPer = 0;
        if (nMaxStretchPercent > 0) {
            nReqStretchPer = nMaxStretchPercent <= 100 ? nMaxStretchPercent : 100;
        }
        if (nDestWidth == nWndWidth) {
            nDestHeight = nReqStretchPer * nDestHeight / 100 + nDestHeight;
            if (nDestHeight > nWndHeight) {
                nDestHeight = nWndHeight;
            }
        } else {
            nDestWidth = nReqStretchPer * nDestWidth / 100 + nDestWidth;
            if (nDestWidth > nWndWidth) {
                nDestWidth = nWndWidth;
            }
        }
        nCornerY = (nWndHeight - nDestHeight) / 2;
        if (nCornerY < 0) {
            nCornerY = 0;
        }
        nCornerX = (nWndWidth - nDestWidth) / 2;
        if (nCornerX < 0) {
            nCornerX = 0;
        }
        nTmpY1 = nWndY1 - nCornerY;
        nTmpX1 = nWndX1 - nCornerX;
        nTmpY2 = nWndY2 - nCornerY;
        nTmpX2 = nWndX2 - nCornerX;
        if (nTmpX1 < 0) {
            nTmpX1 = 0;
        } else if (nTmpX1 > nDestWidth - 1) {
            nTmpX1 = nDestWidth - 1;
        }
        if (nTmpY1 < 0) {
            nTmpY1 = 0;
        } else if (nTmpY1 > nDestHeight - 1) {
            nTmpY1 = nDestHeight - 1;
        }
        if (nTmpX2 < 0) {
            nTmpX2 = 0;
        } else if (nTmpX2 > nDestWidth - 1) {
            nTmpX2 = nDestWidth - 1;
        }
        if (nTmpY2 < 0) {
            nTmpY2 = 0;
        } else if (nTmpY2 > nDestHeight - 1) {
            nTmpY2 = nDestHeight - 1;
        }
        *nVideoX1 = nTmpX1;
        *nVideoY1 = nTmpY1;
        *nVideoX2 = nTmpX2;
        *nVideoY2 = nTmpY2;
        *nVideoWidth = nDestWidth;
        *nVideoHeight = nDestHeight;
    }
    /// <summary>
    /// Removes bit nBitNo and shifts every higher bit down one place, keeping the lower bits.
    /// Example: 11 (1011b) with bit 1 gives 5 (101b). InsertBit(5, 2, true) restores 11.
    /// </summary>
    internal static uint EatBit(uint nVal, sbyte nBitNo) {
        uint nHigh;
        int nCount;
        int nMask;
        // nHigh is the bits above nBitNo moved down one place. The loop builds 1 << nBitNo, so
        // nMask - 1 selects the bits below it.
        nHigh = nVal >> (nBitNo + 1) << nBitNo;
        nCount = nBitNo;
        nMask = 1;
        while (nCount > 0) {
            nMask <<= 1;
            nCount--;
        }
        return (uint)(nMask - 1) & nVal | nHigh;
    }
    /// <summary>
    /// Inserts a bit of value bOn at position nBeforeBitNo - 1 and moves that position and every
    /// higher bit up one place. Example: 5 (101b), nBeforeBitNo 2 and bOn true give 11 (1011b).
    /// </summary>
    internal static uint InsertBit(uint nVal, sbyte nBeforeBitNo, [MarshalAs(UnmanagedType.U1)] bool bOn) {
        uint nRes;
        int nCount;
        int nMask;
        // Takes the bits from position nBeforeBitNo - 1 upward and shifts them left by one,
        // leaving their lowest place free for the new bit.
        nRes = nVal >> (nBeforeBitNo - 1) << 1;
        if (bOn) {
            nRes += 1;
        }
        nRes <<= nBeforeBitNo - 1;
        nCount = nBeforeBitNo - 1;
        nMask = 1;
        while (nCount > 0) {
            nMask <<= 1;
            nCount--;
        }
        return (uint)(nMask - 1) & nVal | nRes;
    }
    /// <summary>
    /// Integer power by repeated multiplication, so exp(2, 3) = 8. A zero or negative exponent
    /// returns 1.
    /// </summary>
    internal static int exp(int b, int e) {
        int r;
        r = 1;
        while (e > 0) {
            r *= b;
            e--;
        }
        return r;
    }
    /// <summary>
    /// Clamps *nValue into [*nMin, *nMax] in place. The minimum is tested first, and the maximum is
    /// read only when the value is not below it.
    /// </summary>
    internal unsafe static void xc(int* nValue, int* nMin, int* nMax) {
        int nVal;
        int nNewMin;
        int nNewMax;
        nVal = *nValue;
        nNewMin = *nMin;
        if (nVal < nNewMin) {
            *nValue = nNewMin;
        } else {
            nNewMax = *nMax;
            if (nVal > nNewMax) {
                *nValue = nNewMax;
            }
        }
    }
    /// <summary>
    /// Clamps *nValue into [0, *nMax] in place.
    /// </summary>
    internal unsafe static void xd(int* nValue, int* nMax) {
        int nVal;
        int nNewMax;
        nVal = *nValue;
        if (nVal < 0) {
            *nValue = 0;
        } else {
            nNewMax = *nMax;
            if (nVal > nNewMax) {
                *nValue = nNewMax;
            }
        }
    }
    internal unsafe static void xf(CPlaybackSyncHelper* b) {
    }
    /// <summary>
    /// Returns the current playback clock. With more than one camera enabled this is the
    /// multi-camera clock that xp moves; otherwise it is lCurMasterTime, which xr sets to each
    /// frame it shows.
    /// </summary>
    internal unsafe static long xg(CPlaybackSyncHelper* b) {
        if (b->nEnabledCamCount > 1) {
            return b->lFakeCurMasterTime;
        }
        return b->lCurMasterTime;
    }
    /// <summary>
    /// Sets camera nIdx's enable flag and recounts all four flags into nEnabledCamCount. That count
    /// chooses single- or multi-camera timing in xo, xg and xj. nIdx is expected in 0..3, and the
    /// result is always true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool xh(CPlaybackSyncHelper* b, int nIdx, [MarshalAs(UnmanagedType.U1)] bool bEnable) {
        int nEnableCnt;
        b->bUseCam[nIdx] = bEnable ? (sbyte)1 : (sbyte)0;
        nEnableCnt = 0;
        if (b->bUseCam[0] != 0) {
            nEnableCnt = 1;
        }
        if (b->bUseCam[1] != 0) {
            nEnableCnt += 1;
        }
        if (b->bUseCam[2] != 0) {
            nEnableCnt += 1;
        }
        if (b->bUseCam[3] != 0) {
            nEnableCnt += 1;
        }
        b->nEnabledCamCount = nEnableCnt;
        return true;
    }
    /// <summary>
    /// Sets the master camera to nMasterIdx when one is requested and the index is in 0..3,
    /// otherwise to -1 for none. Only an actual change zeroes nMasterSyncData, so repeating the
    /// same choice keeps it.
    /// </summary>
    internal unsafe static void xi(CPlaybackSyncHelper* b, [MarshalAs(UnmanagedType.U1)] bool bUseMasterCam, int nMasterIdx) {
        int nOrgMasterCamIdx;
        nOrgMasterCamIdx = b->nMasterCamIdx;
        if (bUseMasterCam && nMasterIdx >= 0 && nMasterIdx <= 3) {
            b->nMasterCamIdx = nMasterIdx;
        } else {
            b->nMasterCamIdx = -1;
        }
        if (b->nMasterCamIdx != nOrgMasterCamIdx) {
            b->nMasterSyncData[0] = 0;
            b->nMasterSyncData[1] = 0;
            b->nMasterSyncData[2] = 0;
            b->nMasterSyncData[3] = 0;
        }
    }
    /// <summary>
    /// True when more than one camera is enabled, the same test that makes xo use xp's clock.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool xj(CPlaybackSyncHelper* b) {
        if (b->nEnabledCamCount > 1) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for any nonzero slow speed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool xk(CPlaybackSyncHelper* b) {
        if (b->nSlowSpeed != 0) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Applies a playback command. Command 1 sets speed 1 forward, 2 sets speed 0, and 3 and 4 set
    /// nSpeed forward or backward. Commands 5 and 6 begin a forward or backward step, but only
    /// while speed is 0. Every command, including an unknown or ignored one, sets bCommandChanged,
    /// so xr hands out its next frame with no sleep.
    /// </summary>
    internal unsafe static void xl(CPlaybackSyncHelper* b, int nCommand, int nSpeed) {
        switch (nCommand) {
        case 1:
            b->nStepState = 0;
            b->nSlowSpeed = 1;
            b->bSlowBackward = 0;
            break;
        case 2:
            // Speed 0 leaves the direction flag as it was.
            b->nStepState = 0;
            b->nSlowSpeed = 0;
            break;
        case 3:
            b->nStepState = 0;
            b->nSlowSpeed = nSpeed;
            b->bSlowBackward = 0;
            break;
        case 4:
            b->nStepState = 0;
            b->nSlowSpeed = nSpeed;
            b->bSlowBackward = 1;
            break;
        case 5:
            // A step resets the timer xt uses and sets nStepState to 1; xp moves it to 2 when the
            // step's first frame arrives.
            if (b->nSlowSpeed == 0) {
                b->bSlowBackward = 0;
                b->nSlowStatus = 0;
                b->nSlowStatusStartTime = 0;
                b->nStepState = 1;
            }
            break;
        case 6:
            if (b->nSlowSpeed == 0) {
                b->bSlowBackward = 1;
                b->nSlowStatus = 0;
                b->nSlowStatusStartTime = 0;
                b->nStepState = 1;
            }
            break;
        }
        b->bCommandChanged = 1;
    }
    /// <summary>
    /// Clears every camera's last shown time and sets the multi-camera clock to nUtcTime.
    /// lCurMasterTime and any pending frame times are left as they were.
    /// </summary>
    internal unsafe static void xm(CPlaybackSyncHelper* b, long nUtcTime) {
        b->lLastShownTime[0] = 0L;
        b->lLastShownTime[1] = 0L;
        b->lLastShownTime[2] = 0L;
        b->lLastShownTime[3] = 0L;
        b->lFakeCurMasterTime = nUtcTime;
    }
    /// <summary>
    /// Stores camera nIdx's pending frame time. xp and xr set it back to 0 once they have used the
    /// frame.
    /// </summary>
    internal unsafe static void xn(CPlaybackSyncHelper* b, int nIdx, long nUtcTime) {
        b->nLastFrameTime[nIdx] = nUtcTime;
    }
    /// <summary>
    /// Chooses the ready camera and the sleep. With a master camera, xp still runs, but its change
    /// to the multi-camera clock is undone and its sleep dropped. If xp left no ready camera, xr
    /// times the master camera and the multi-camera clock takes the time xr reached.
    /// </summary>
    internal unsafe static void xo(CPlaybackSyncHelper* b, uint* nSleepTime, int* nReadyCamIdx, long* nMustResyncTime) {
        long nFakeMaster;
        *nMustResyncTime = 0L;
        if (b->nEnabledCamCount <= 1) {
            xr(b, nSleepTime, nReadyCamIdx);
        } else if (b->nMasterCamIdx == -1) {
            xp(b, nSleepTime, nReadyCamIdx, nMustResyncTime);
        } else {
            nFakeMaster = b->lFakeCurMasterTime;
            xp(b, nSleepTime, nReadyCamIdx, nMustResyncTime);
            b->lFakeCurMasterTime = nFakeMaster;
            *nSleepTime = 0;
            if (*nReadyCamIdx == -1) {
                xr(b, nSleepTime, nReadyCamIdx);
                if (*nReadyCamIdx != -1) {
                    b->lFakeCurMasterTime = b->lCurMasterTime;
                }
            }
        }
    }
    /// <summary>
    /// Multi-camera step driven by the status xq returns. Status 0 sleeps 50 and moves the clock by
    /// nSlowSpeed * 500000, which at speed 1 is that same 50 under the /10000 scaling used for
    /// sleeps. Status 1 sleeps for the gap to the ready frame and moves the clock onto it. Status 2
    /// drops the frame. Status 3 moves the clock only on a step's first frame. Status 4 reports the
    /// clock as a resync time. Statuses 1 to 4 index by *nReadyCamIdx, so they need it in 0..3. Any
    /// other status keeps the sleep of 2.
    /// </summary>
    internal unsafe static void xp(CPlaybackSyncHelper* b, uint* nSleepTime, int* nReadyCamIdx, long* nMustResyncTime) {
        int nStatus;
        long nTime;
        long nDiff;
        uint nSleepN;
        *nSleepTime = 2;
        *nReadyCamIdx = -1;
        *nMustResyncTime = 0L;
        nStatus = xq(b, nReadyCamIdx);
        switch (nStatus) {
        case 0:
            *nSleepTime = 50;
            if (b->bSlowBackward != 0) {
                b->lFakeCurMasterTime -= (uint)(b->nSlowSpeed * 500000);
            } else {
                b->lFakeCurMasterTime += (uint)(b->nSlowSpeed * 500000);
            }
            break;
        case 1:
            nTime = b->nLastFrameTime[*nReadyCamIdx];
            if (nTime > b->lFakeCurMasterTime) {
                nDiff = nTime - b->lFakeCurMasterTime;
            } else {
                nDiff = b->lFakeCurMasterTime - nTime;
            }
            // The gap is absolute, so backward play also gives a positive sleep. Example: a frame
            // 400000 away from the clock gives 40, and at nSlowSpeed 2 the sleep is 20.
            nSleepN = (uint)(nDiff / 10000L);
            *nSleepTime = nSleepN;
            if (b->nSlowSpeed > 0) {
                *nSleepTime = nSleepN / (uint)b->nSlowSpeed;
            }
            b->lFakeCurMasterTime = b->nLastFrameTime[*nReadyCamIdx];
            b->nLastFrameTime[*nReadyCamIdx] = 0L;
            break;
        case 2:
            b->nLastFrameTime[*nReadyCamIdx] = 0L;
            break;
        case 3:
            if (b->nStepState == 1) {
                b->lFakeCurMasterTime = b->nLastFrameTime[*nReadyCamIdx];
                // Once nStepState is 2, later step frames no longer move the clock, and xt returns
                // false for mixed arrivals.
                b->nStepState = 2;
            }
            b->nLastFrameTime[*nReadyCamIdx] = 0L;
            break;
        case 4:
            *nMustResyncTime = b->lFakeCurMasterTime;
            b->nLastFrameTime[*nReadyCamIdx] = 0L;
            break;
        }
        // Every path caps the sleep at 1000.
        if (*nSleepTime > 1000) {
            *nSleepTime = 1000;
        }
    }
    /// <summary>
    /// Single-camera timing. It picks the lowest-numbered enabled camera, or the master camera if
    /// one is set, and times that camera's pending frame against lCurMasterTime. A disabled master
    /// gives sleep 0 and no camera, and no pending frame gives sleep 5 and no camera. Showing a
    /// frame moves lCurMasterTime to it, records it in lLastShownTime and clears it.
    /// </summary>
    internal unsafe static void xr(CPlaybackSyncHelper* b, uint* nSleepTime, int* nReadyCamIdx) {
        int nIdx;
        long nRealTime;
        long nFrameTime;
        uint nSleep;
        *nSleepTime = 0;
        *nReadyCamIdx = -1;
        // The checks run from 3 down to 0 so the lowest enabled index wins. With no camera
        // enabled, camera 0 is used.
        nIdx = 0;
        if (b->bUseCam[3] != 0) {
            nIdx = 3;
        }
        if (b->bUseCam[2] != 0) {
            nIdx = 2;
        }
        if (b->bUseCam[1] != 0) {
            nIdx = 1;
        }
        if (b->bUseCam[0] != 0) {
            nIdx = 0;
        }
        if (b->nMasterCamIdx != -1) {
            nIdx = b->nMasterCamIdx;
            if (b->bUseCam[nIdx] == 0) {
                return;
            }
        }
        nFrameTime = b->nLastFrameTime[nIdx];
        if (nFrameTime == 0L) {
            *nSleepTime = 5;
            return;
        }
        // The distance is measured in the playback direction, divided by 10000 and by a positive
        // slow speed, then limited to 2..500. A frame behind the clock gives a negative distance
        // and so the minimum of 2.
        if (b->bSlowBackward != 0) {
            nRealTime = b->lCurMasterTime - nFrameTime;
        } else {
            nRealTime = nFrameTime - b->lCurMasterTime;
        }
        nRealTime /= 10000;
        if (b->nSlowSpeed > 0) {
            nRealTime /= b->nSlowSpeed;
        }
        if (nRealTime <= 2) {
            *nSleepTime = 2;
        } else if (nRealTime > 500) {
            *nSleepTime = 500;
        } else {
            *nSleepTime = (uint)nRealTime;
        }
        // A pending command forces one immediate frame, and the flag is cleared here.
        if (b->bCommandChanged != 0) {
            b->bCommandChanged = 0;
            *nSleepTime = 0;
        }
        // Long sleeps are handed out in pieces of 75 counted in nSleepOverCount and re-checked on
        // each call. A needed 150 gives sleep 75 twice with no frame, then the frame with sleep 0.
        // A need of 100 or less that the count does not cover is returned whole along with the
        // frame.
        nSleep = *nSleepTime;
        if (b->nSleepOverCount >= nSleep) {
            *nSleepTime = 0;
        } else if (nSleep > 100) {
            *nSleepTime = 75;
            b->nSleepOverCount += 75;
            return;
        }
        b->nSleepOverCount = 0;
        *nReadyCamIdx = nIdx;
        b->lCurMasterTime = b->nLastFrameTime[nIdx];
        b->lLastShownTime[nIdx] = b->nLastFrameTime[nIdx];
        b->nLastFrameTime[nIdx] = 0L;
    }
    /// <summary>
    /// Resets the slow-status timer that xt starts.
    /// </summary>
    internal unsafe static void xs(CPlaybackSyncHelper* b) {
        b->nSlowStatus = 0;
        b->nSlowStatusStartTime = 0;
    }
    /// <summary>
    /// Looks only at enabled cameras other than the master. If none is missing a frame, it clears
    /// the timer and returns false; if all of them are missing, it returns true. With some waiting
    /// and some missing, the first such call starts a GetTickCount timer. The result is then false
    /// at speed 0 outside a step or once a step reached state 2, otherwise true until 3000 ms have
    /// passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool xt(CPlaybackSyncHelper* b) {
        bool bFrameWaiting;
        bool bFrameMissing;
        bFrameMissing = false;
        bFrameWaiting = false;
        if (b->bUseCam[0] != 0) {
            if (0 != b->nMasterCamIdx) {
                if (b->nLastFrameTime[0] == 0L) {
                    bFrameMissing = true;
                } else {
                    bFrameWaiting = true;
                }
            }
        }
        if (b->bUseCam[1] != 0) {
            if (1 != b->nMasterCamIdx) {
                if (b->nLastFrameTime[1] == 0L) {
                    bFrameMissing = true;
                } else {
                    bFrameWaiting = true;
                }
            }
        }
        if (b->bUseCam[2] != 0) {
            if (2 != b->nMasterCamIdx) {
                if (b->nLastFrameTime[2] == 0L) {
                    bFrameMissing = true;
                } else {
                    bFrameWaiting = true;
                }
            }
        }
        if (b->bUseCam[3] != 0) {
            if (3 != b->nMasterCamIdx) {
                if (b->nLastFrameTime[3] == 0L) {
                    bFrameMissing = true;
                } else {
                    bFrameWaiting = true;
                }
            }
        }
        if (!bFrameMissing) {
            b->nSlowStatus = 0;
            b->nSlowStatusStartTime = 0;
            return false;
        }
        if (!bFrameWaiting) {
            return true;
        }
        // The elapsed time is a uint difference, so it stays correct across a tick-count wrap.
        uint nCurTick = GetTickCount();
        if (b->nSlowStatus == 0) {
            b->nSlowStatus = 1;
            b->nSlowStatusStartTime = nCurTick;
        }
        if (b->nSlowSpeed == 0 && b->nStepState == 0) {
            return false;
        }
        if (b->nStepState > 1) {
            return false;
        }
        return nCurTick - b->nSlowStatusStartTime < 3000;
    }
    /// <summary>
    /// yb returns the mask stored here, and yh to yo and yy to zb test its bits.
    /// </summary>
    internal unsafe static void ya(CUserPermissionManager* b, uint nGlobalPermission) {
        b->nGlobalPerMask = nGlobalPermission;
    }
    internal unsafe static uint yb(CUserPermissionManager* b) {
        return b->nGlobalPerMask;
    }
    /// <summary>
    /// nCamNo indexes the 32-entry per-camera arrays, so it is expected in 0..31.
    /// </summary>
    internal unsafe static void yc(CUserPermissionManager* b, int nCamNo, uint nCameraPermission) {
        b->nCameraPerMask[nCamNo] = nCameraPermission;
    }
    internal unsafe static uint yd(CUserPermissionManager* b, int nCamNo) {
        return b->nCameraPerMask[nCamNo];
    }
    /// <summary>
    /// Stores the flag as 1 or 0; yf and yg both read it back as a bool.
    /// </summary>
    internal unsafe static void ye(CUserPermissionManager* b, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnabled) {
        b->bCameraEnabled[nCamNo] = bEnabled ? (sbyte)1 : (sbyte)0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yf(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yg(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0;
    }
    /// <summary>
    /// yh to yo each test one global bit: yh bit 1, yi bit 0, then yj to yo bits 2 to 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yh(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 1 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yi(CUserPermissionManager* b) {
        return (b->nGlobalPerMask & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yj(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 2 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yk(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 3 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yl(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 4 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ym(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 5 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yn(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 6 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yo(CUserPermissionManager* b) {
        return (b->nGlobalPerMask >> 7 & 0x01) != 0;
    }
    /// <summary>
    /// yp to yx test per-camera bits 0 to 8 in order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yp(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yq(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 1 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yr(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 2 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ys(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 3 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yt(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 4 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yu(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 5 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yv(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 6 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yw(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 7 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yx(CUserPermissionManager* b, int nCamNo) {
        return (b->nCameraPerMask[nCamNo] >> 8 & 0x01) != 0;
    }
    /// <summary>
    /// yy, yz, za and zb need four things: the camera enabled, global bit 1, camera bit 0, and
    /// camera bit 2, 3, 4 or 5 respectively. Any one of them clear gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yy(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0 && (b->nGlobalPerMask >> 1 & 0x01) != 0 && (b->nCameraPerMask[nCamNo] & 0x01) != 0 && (b->nCameraPerMask[nCamNo] >> 2 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool yz(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0 && (b->nGlobalPerMask >> 1 & 0x01) != 0 && (b->nCameraPerMask[nCamNo] & 0x01) != 0 && (b->nCameraPerMask[nCamNo] >> 3 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool za(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0 && (b->nGlobalPerMask >> 1 & 0x01) != 0 && (b->nCameraPerMask[nCamNo] & 0x01) != 0 && (b->nCameraPerMask[nCamNo] >> 4 & 0x01) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool zb(CUserPermissionManager* b, int nCamNo) {
        return b->bCameraEnabled[nCamNo] != 0 && (b->nGlobalPerMask >> 1 & 0x01) != 0 && (b->nCameraPerMask[nCamNo] & 0x01) != 0 && (b->nCameraPerMask[nCamNo] >> 5 & 0x01) != 0;
    }
}
