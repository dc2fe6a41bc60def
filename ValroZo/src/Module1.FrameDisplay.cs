/*
 * Draws video frames into a list of display windows, maps window coordinates back to video
 * coordinates under aspect-preserving scaling, and answers per-camera permission queries,
 * alongside some raw copy, license, string and stream helpers. DisplayFrame and
 * ClearDisplayWindows both take the semaphore stored at offset 80 with a 10-second wait. They walk
 * each entry of the linked list at offset 4 through the slot at offset 32 and release the
 * semaphore when done. Within one DisplayFrame call, all entries share one downsample buffer
 * (pointer at 72, size at 76), which DownsampleFrame and EnsureDownsampleBuffer fill at most once.
 * The three WindowToVideo methods share one fit-and-stretch computation. Permission checks read a
 * global mask at offset 4, per-camera masks at 8 + 4 * camera, and enabled bytes at 136 + camera.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointer range [_First, _Last) to _Dest and returns the end of the written range;
    /// the byte count is the distance between the two ends, whatever the pointer size.
    /// memmove allows the ranges to overlap. An empty range copies 0 bytes and returns _Dest.
    /// </summary>
    unsafe internal static CTriangleIndex** CopyTriangleIndexPtrs(CTriangleIndex** _First, CTriangleIndex** _Last, CTriangleIndex** _Dest, std.bt* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((CTriangleIndex**)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Same byte-distance memmove as CopyTriangleIndexPtrs, for bg pointers: with 4-byte pointers,
    /// a range from address 1000 to 1012 moves 12 bytes (three pointers) and returns _Dest + 12.
    /// </summary>
    unsafe internal static bg** CopyBgPtrs(bg** _First, bg** _Last, bg** _Dest, std.bv* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((bg**)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Same range copy for std.fb pointers; only the pointer values move, and the objects they
    /// point to are left untouched.
    /// </summary>
    unsafe internal static std.fb** CopyFbPtrs(std.fb** _First, std.fb** _Last, std.fb** _Dest, std.fs* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((std.fb**)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Copies a range of aw** values, which are themselves pointers; only the outer pointer values
    /// are copied, never the arrays they lead to.
    /// </summary>
    unsafe internal static aw*** CopyAwPtrArrays(aw*** _First, aw*** _Last, aw*** _Dest, std.ft* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((aw***)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Same range copy for fe** values; the byte count is _Last - _First, so equal ends copy
    /// nothing and return _Dest.
    /// </summary>
    unsafe internal static fe*** CopyFePtrArrays(fe*** _First, fe*** _Last, fe*** _Dest, std.fu* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((fe***)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Same range copy for eu** values; memmove keeps the result correct when _Dest lies inside
    /// [_First, _Last).
    /// </summary>
    unsafe internal static eu*** CopyEuPtrArrays(eu*** _First, eu*** _Last, eu*** _Dest, std.fv* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        { var _Count = (int)((nint)_Last - (nint)_First); return ((eu***)((byte*)memmove((void*)(_Dest), (void*)(_First), (UInt32)(_Count)) + _Count)); }
    }

    /// <summary>
    /// Copies 16 floats in pairs at offsets 8/12, 20/24, 32/36, 44/48, 56/60, 68/72, plus the run
    /// 80 to 92. Bytes 0 to 7 and the 4-byte gaps at 16, 28, 40, 52, 64 and 76 keep pDest's old
    /// values. Returns pDest so calls can be chained.
    /// </summary>
    unsafe internal static bg* CopyBg(bg* pDest /* _this */, bg* oT)
    {
        *(float*)((int)pDest + 8) = *(float*)((int)oT + 8);
        *(float*)((int)pDest + 12) = *(float*)((int)oT + 12);
        *(float*)((int)pDest + 20) = *(float*)((int)oT + 20);
        *(float*)((int)pDest + 24) = *(float*)((int)oT + 24);
        *(float*)((int)pDest + 32) = *(float*)((int)oT + 32);
        *(float*)((int)pDest + 36) = *(float*)((int)oT + 36);
        *(float*)((int)pDest + 44) = *(float*)((int)oT + 44);
        *(float*)((int)pDest + 48) = *(float*)((int)oT + 48);
        *(float*)((int)pDest + 56) = *(float*)((int)oT + 56);
        *(float*)((int)pDest + 60) = *(float*)((int)oT + 60);
        *(float*)((int)pDest + 68) = *(float*)((int)oT + 68);
        *(float*)((int)pDest + 72) = *(float*)((int)oT + 72);
        *(float*)((int)pDest + 80) = *(float*)((int)oT + 80);
        *(float*)((int)pDest + 84) = *(float*)((int)oT + 84);
        *(float*)((int)pDest + 88) = *(float*)((int)oT + 88);
        *(float*)((int)pDest + 92) = *(float*)((int)oT + 92);
        return (pDest);
    }

    /// <summary>
    /// Stores the licensed PTZ, fixed and record counts at offsets 4, 8 and 12, which
    /// ValidateLicenses compares with the required counts at 16, 20 and 24.
    /// </summary>
    unsafe internal static void SetLicenses(CConfigServerValidator* pValidator /* _this */, int nLicensePtz, int nLicenseFixed, int nLicenseRecord)
    {
        *(int*)((int)pValidator + 4) = nLicensePtz;
        *(int*)((int)pValidator + 8) = nLicenseFixed;
        *(int*)((int)pValidator + 12) = nLicenseRecord;
    }

    /// <summary>
    /// Checks the required counts against the licenses in a fixed order: PTZ, then fixed, then
    /// record. It stops at the first shortfall, so at most one out flag ends up true. Unused PTZ
    /// licenses may cover fixed cameras, and whatever is left of both pools may cover recording.
    /// Example: licenses PTZ 4, fixed 10, record 5 with required 2, 11, 8 gives a fixed limit of 10
    /// - 2 + 4 = 12, so that passes. The record limit is 5 - 11 - 2 + 10 + 4 = 6, so 8 sets
    /// bTooManyRecord and the method returns false.
    /// </summary>
    unsafe internal static bool ValidateLicenses(CConfigServerValidator* pValidator /* _this */, CConfigServerSystem* pConfig, bool* bTooManyPtz, bool* bTooManyFixed, bool* bTooManyRecord)
    {
        // bmp runs before the flags are cleared and before the required counts at 16, 20 and 24
        // are read.
        bmp(pValidator, pConfig);
        *bTooManyPtz = false;
        *bTooManyFixed = false;
        *bTooManyRecord = false;

        int nRequiredPtz = *(int*)((int)pValidator + 16);
        int nLicensePtz = *(int*)((int)pValidator + 4);
        if (nRequiredPtz > nLicensePtz) {
            *bTooManyPtz = true;
            return (false);
        }
        int nLicenseFixed = *(int*)((int)pValidator + 8);
        int nRequiredFixed = *(int*)((int)pValidator + 20);
        // The spare PTZ count (nLicensePtz - nRequiredPtz) is never negative here, because the
        // check above already returned when it would be.
        if (nRequiredFixed > nLicenseFixed - nRequiredPtz + nLicensePtz) {
            *bTooManyFixed = true;
            return (false);
        }
        // The record allowance is its own licenses plus the spare left in both the PTZ and fixed
        // pools. The fixed check above keeps that combined spare at zero or more.
        if ((*(int*)((int)pValidator + 24) > *(int*)((int)pValidator + 12) - nRequiredFixed - nRequiredPtz + nLicenseFixed + nLicensePtz)) {
            *bTooManyRecord = true;
            return (false);
        }
        return (true);
    }

    /// <summary>
    /// Paints one frame into every display entry that is due and allowed, optionally refreshing the
    /// overlay text, then hands the full-size frame to the secondary display. The whole call is
    /// skipped when the semaphore cannot be taken within 10 seconds.
    /// </summary>
    unsafe internal static void DisplayFrame(CDisplayWindowList* pDisplayWindowList, byte* pFrame, int width, int height, int nFrameFormat, bool bUpdateOverlayText, char* pOverlayText, UInt32 SrcPaintW, UInt32 SrcPaintH, UInt32 nMaxStretchPercent)
    {
        // WaitForSingleObject returns 0 when the semaphore was acquired. On timeout or failure
        // nothing is drawn, not even on the secondary display. ReleaseSemaphore sits inside this
        // branch, so it only returns a count that was actually taken.
        if ((WaitForSingleObject(*(int*)((int)pDisplayWindowList + 80), 10000) == 0)) {
            UInt32 nDisplayHandle;
            int nDCDs;
            byte* pDisplayFrame;
            int nDisplayHeight;
            UInt32 nTickCount;
            int nDCD;
            UInt32 nSecondaryDisplay;
            bool bDownsampled;
            CLinkedList* pDCDList = (CLinkedList*)((int)pDisplayWindowList + 4);
            void* pCurrentDCD = (void*)((int)pDisplayWindowList + 32);

            // The entry count and the tick count are read once, so every entry in this call is
            // timed against the same moment.
            nDCDs = GetCount(pDCDList);
            bDownsampled = false;
            nTickCount = GetTickCount();
            for (nDCD = 0; nDCD < nDCDs; ++nDCD) {
                bnz(pDCDList, nDCD, pCurrentDCD);
                if (*(byte*)((int)pDisplayWindowList + 53) == 0) {
                    // Entries with a zero byte at 53 are throttled to one paint per 1500 ms. The
                    // unsigned subtraction survives tick wraparound: stored 4294967000 and now 500
                    // give 796 elapsed, so the entry is still skipped.
                    if ((nTickCount - *(UInt32*)((int)pDisplayWindowList + 56)) < 1500) {
                        nDisplayHandle = *(UInt32*)((int)pDisplayWindowList + 60);
                        // A throttled entry still gets its overlay text when requested, so the
                        // text stays current even when the picture is not repainted.
                        if (((nDisplayHandle != 0) && (bUpdateOverlayText != false))) {
                            azy((CVideoDisplaySystem*)nDisplayHandle, pOverlayText);
                        }
                        continue;
                    }
                    *(UInt32*)((int)pDisplayWindowList + 56) = nTickCount;
                    // The timestamp is refreshed before boa runs, so the next 1500 ms window
                    // starts from this paint.
                    boa(pDCDList, nDCD, pCurrentDCD);
                }
                // Frames larger than 480x360 are halved when the window is narrower than 500 or
                // shorter than 400 pixels. Format 6 has no downsampler and is drawn at full size.
                if ((nFrameFormat != 6) && ((width > 480) && (height > 360)) && (((*(int*)((int)pDisplayWindowList + 44) - *(int*)((int)pDisplayWindowList + 36)) < 500) || ((*(int*)((int)pDisplayWindowList + 48) - *(int*)((int)pDisplayWindowList + 40)) < 400))) {
                    // The shared buffer is filled at most once per call, and any later entries
                    // that also need halving reuse it. Entries that do not need halving still get
                    // the original frame.
                    if (!bDownsampled) {
                        DownsampleFrame(pDisplayWindowList, pFrame, width, height, nFrameFormat);
                        bDownsampled = true;
                    }
                    pDisplayFrame = (byte*)*(int*)((int)pDisplayWindowList + 72);
                    // Only the height passed to the painter is halved. A 720x576 frame is painted
                    // from the buffer with 288 rows.
                    nDisplayHeight = height / 2;
                } else {
                    pDisplayFrame = pFrame;
                    nDisplayHeight = height;
                }

                nDisplayHandle = *(UInt32*)((int)pDisplayWindowList + 60);
                // Without a display handle the entry gets neither overlay text nor a picture.
                if (nDisplayHandle == 0) {
                    continue;
                }
                if ((bUpdateOverlayText != false)) {
                    azy((CVideoDisplaySystem*)nDisplayHandle, pOverlayText);
                }
                // A zero first word in the entry slot skips painting, although the overlay text
                // above has already been sent.
                if ((*(int*)pCurrentDCD == 0)) {
                    continue;
                }
                // Each format has its own painter, all drawing into the fixed rectangle 0,0 to
                // 640x480. Formats other than 1, 2, 3, 6 and 7 draw nothing. Format 6 always
                // arrives here at full size.
                switch (nFrameFormat) {
                    case 1:
                        bad((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60), pDisplayFrame, width, nDisplayHeight, 0, 0, 640, 480, SrcPaintW, SrcPaintH, nMaxStretchPercent);
                        break;
                    case 2:
                        bac((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60), pDisplayFrame, width, nDisplayHeight, 0, 0, 640, 480, SrcPaintW, SrcPaintH, nMaxStretchPercent);
                        break;
                    case 3:
                        bab((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60), pDisplayFrame, width, nDisplayHeight, 0, 0, 640, 480, SrcPaintW, SrcPaintH, nMaxStretchPercent);
                        break;
                    case 6:
                        azz((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60), pDisplayFrame, width, nDisplayHeight, 0, 0, 640, 480, SrcPaintW, SrcPaintH, nMaxStretchPercent);
                        break;
                    case 7:
                        baa((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60), pDisplayFrame, width, nDisplayHeight, 0, 0, 640, 480, SrcPaintW, SrcPaintH, nMaxStretchPercent);
                        break;
                }
            }
            // The secondary display is fed once per call, after the loop, with the original frame
            // and dimensions rather than the downsampled copy.
            nSecondaryDisplay = *(UInt32*)((int)pDisplayWindowList + 64);
            if (nSecondaryDisplay != 0) {
                bmy(pDisplayWindowList, (sbyte*)pFrame, (UInt32)width, (UInt32)height, 0, 0, 640, 480, nSecondaryDisplay);
            }
            ReleaseSemaphore(*(int*)((int)pDisplayWindowList + 80), 1, 0);
        }
    }

    /// <summary>
    /// Writes a half-height copy of pFrame into the buffer at offset 72, after resizing that buffer
    /// as needed. For formats other than 1, 2, 3 and 7 the buffer is allocated but left unwritten.
    /// Always returns true.
    /// </summary>
    unsafe internal static bool DownsampleFrame(CDisplayWindowList* pDisplayWindowList, byte* pFrame, int width, int height, int nFrameFormat)
    {
        // This must run before the switch, because the painters write through the pointer at 72,
        // and that pointer changes whenever the size changes.
        EnsureDownsampleBuffer(pDisplayWindowList, width, height);
        switch (nFrameFormat) {
            case 1:
                Rgb16Downsample12(pFrame, *(int*)((int)pDisplayWindowList + 72), width, height);
                break;
            case 2:
                Rgb24Downsample12(pFrame, *(int*)((int)pDisplayWindowList + 72), width, height);
                break;
            case 3:
                Rgb32Downsample12(pFrame, *(int*)((int)pDisplayWindowList + 72), width, height);
                break;
            case 7:
                Downsample12(pFrame, *(int*)((int)pDisplayWindowList + 72), width, height, true);
                break;
        }
        return (true);
    }

    /// <summary>
    /// Sizes the buffer at two bytes per source pixel; 640x480 needs 614400 bytes. It reallocates
    /// only when that byte count changes, so 640x480 and 480x640 share one allocation. The old
    /// block is freed before the new one is taken, and both calls go through the object that cgw
    /// returns for the same arguments.
    /// </summary>
    unsafe internal static void EnsureDownsampleBuffer(CDisplayWindowList* pDisplayWindowList, int nWidth, int nHeight)
    {
        int nDownsampleBufferSize = ((nWidth * nHeight) << 1);
        if ((nDownsampleBufferSize != *(int*)((int)pDisplayWindowList + 76))) {
            FreeDownsampleBuffer(pDisplayWindowList);
            {
                *(int*)((int)pDisplayWindowList + 76) = nDownsampleBufferSize;
                *(int*)((int)pDisplayWindowList + 72) = (int)cgx(cgw(20000000, false), nDownsampleBufferSize);
            }
        }
    }

    /// <summary>
    /// Frees the buffer only when its pointer is non-zero, but always zeroes the stored size. Any
    /// later EnsureDownsampleBuffer call with a non-zero size therefore allocates again.
    /// </summary>
    unsafe internal static void FreeDownsampleBuffer(CDisplayWindowList* pDisplayWindowList)
    {
        UInt32 pMemoryToDelete = *(UInt32*)((int)pDisplayWindowList + 72);
        if ((pMemoryToDelete != 0)) {
            cgy(cgw(20000000, false), (void*)pMemoryToDelete);
            *(int*)((int)pDisplayWindowList + 72) = 0;
        }
        *(int*)((int)pDisplayWindowList + 76) = 0;
    }

    /// <summary>
    /// Uses the same semaphore as DisplayFrame, so clearing never interleaves with painting. Unlike
    /// DisplayFrame there is no 1500 ms throttle: every entry with a non-zero slot word and a
    /// display handle gets azy with null text, then bae.
    /// </summary>
    unsafe internal static void ClearDisplayWindows(CDisplayWindowList* pDisplayWindowList)
    {
        if ((WaitForSingleObject(*(int*)((int)pDisplayWindowList + 80), 10000) == 0)) {
            int nDCDs;
            UInt32 nDisplayHandle;
            int nDCD;
            CLinkedList* DCDList;
            void* pCurrentDCD;

            DCDList = (CLinkedList*)((int)pDisplayWindowList + 4);
            pCurrentDCD = (void*)((int)pDisplayWindowList + 32);
            nDCDs = GetCount(DCDList);
            for (nDCD = 0; nDCD < nDCDs; ++nDCD) {
                bnz(DCDList, nDCD, pCurrentDCD);
                if ((*(int*)pCurrentDCD != 0)) {
                    nDisplayHandle = *(UInt32*)((int)pDisplayWindowList + 60);
                    if ((nDisplayHandle != 0)) {
                        azy((CVideoDisplaySystem*)nDisplayHandle, null);
                        bae((CVideoDisplaySystem*)*(int*)((int)pDisplayWindowList + 60));
                    }
                }
            }
            ReleaseSemaphore(*(int*)((int)pDisplayWindowList + 80), 1, 0);
        }
    }

    /// <summary>
    /// Works on the object embedded at offset 80 of pOwner, calling bnh on it before cil.
    /// </summary>
    unsafe internal static void TidyInnerContainer(std.fx* pOwner /* _this */)
    {
        std.fx* pContainer = (std.fx*)((int)pOwner + 80);

        bnh(pContainer);
        cil((std.az*)pContainer);
    }

    /// <summary>
    /// Moves a string that uses the standard small-buffer layout: size at 16, capacity at 20, text
    /// or heap pointer at 0. Below capacity 16 the text sits inline, so size + 1 bytes including
    /// the terminator are copied; "hello" (size 5) copies 6 bytes. Otherwise the heap pointer is
    /// taken over and cleared in _Right, leaving one owner. Size and capacity are copied in both
    /// cases before asi is called on _Right.
    /// </summary>
    unsafe internal static void MoveAssignString(std.l* pString /* _this */, std.l* _Right)
    {
        if ((*(UInt32*)((int)_Right + 20) < 16)) {

            UInt32 _Count = (UInt32)(*(int*)((int)_Right + 16) + 1);
            if ((_Count != 0)) {
                memmove((void*)pString, (void*)_Right, _Count);
            }
        } else {

            sbyte** p = (sbyte**)pString;
            bool bOK = false;
            // bOK is set only after the pointer store, so the finally block deletes p only when
            // that store did not finish.
            try {
                if (pString != null) {
                    *(int*)pString = *(int*)_Right;
                }
                bOK = true;
            } finally {
                if (!bOK) {
                    delete((void*)p, (void*)pString);
                }
            }
            *(int*)_Right = 0;
        }
        *(int*)((int)pString + 16) = *(int*)((int)_Right + 16);
        *(int*)((int)pString + 20) = *(int*)((int)_Right + 20);
        asi(_Right, false, 0);
    }

    /// <summary>
    /// Bit 0 of the word at 60 marks buffer storage that this object must release. When it is set,
    /// civ or cis runs depending on whether cir returns null, and the pointer cio returns is
    /// deleted. The reset calls and the clearing of offset 56 and bit 0 always run, so a second
    /// call finds the bit clear and deletes nothing.
    /// </summary>
    unsafe internal static void TidyStreamBuffer(std.cy* pStreamBuf /* _this */)
    {
        if (((*(int*)((int)pStreamBuf + 60) & 1) != 0)) {
            if (cir((std.ay*)pStreamBuf) != null) {
                civ((std.ay*)pStreamBuf);
            } else {
                cis((std.ay*)pStreamBuf);
            }
            cio((std.ay*)pStreamBuf);
            delete((void*)cio((std.ay*)pStreamBuf));
        }
        ciu((std.ay*)pStreamBuf, 0, 0, 0);
        cix((std.ay*)pStreamBuf, 0, 0);
        *(int*)((int)pStreamBuf + 56) = 0;
        *(int*)((int)pStreamBuf + 60) = (*(int*)((int)pStreamBuf + 60) & -2);
    }

    /// <summary>
    /// Turns mode bits into state flags. Mode bit 1 absent gives 4; bit 2 absent gives 2; bit 8
    /// gives 8; bit 4 gives 16. So mode 3 gives 0, mode 1 gives 2, mode 2 gives 4, and mode 9 gives
    /// 10.
    /// </summary>
    unsafe internal static int GetStateFromMode(std.cy* pStreamBuf /* _this */, int _Mode)
    {
        int flags = 0;
        if (((_Mode & 1) != 0)) {
            flags = 0;
        } else {
            flags = 4;
        }
        if (((_Mode & 2) == 0)) {
            flags = (flags | 2);
        }
        if (((_Mode & 8) != 0)) {
            flags = (flags | 8);
        }
        if (((_Mode & 4) != 0)) {
            flags = (flags | 16);
        }
        return (flags);
    }

    unsafe internal static void SetNodeSize(CLinkedList* pList /* _this */, int nNodeSize)
    {
        *(int*)((int)pList + 4) = nNodeSize;
    }

    /// <summary>
    /// DisplayFrame and ClearDisplayWindows take this count once, before their loops.
    /// </summary>
    unsafe internal static int GetCount(CLinkedList* pList /* _this */)
    {
        return (*(int*)((int)pList + 16));
    }

    /// <summary>
    /// Deletes the object whose address is stored in the first word of pPtr.
    /// </summary>
    unsafe internal static void DeleteOwnedPointer(std.gf* pPtr /* _this */)
    {
        delete(*(int*)pPtr);
    }

    /// <summary>
    /// Maps a window point into video coordinates. The source aspect is fitted into the window,
    /// stretched by up to 100 percent on the axis that did not fill, and centred. The point is then
    /// shifted by the margins and clamped into the picture. Example: source 640x480, window
    /// 800x400, stretch 10, point (300, 50). Height 600 exceeds 400, so the picture is 533x400,
    /// stretched to 586x400. The margins are 107 and 0, giving video (193, 50).
    /// </summary>
    unsafe internal static void WindowToVideoPoint(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        int nScaledWidth;
        int nScaledHeight;
        int nVideoY;
        int nTmpWndPosY;
        int nTmpStretch;
        int nDstPtY;
        int nDstPtX;
        int nDivSrcWidth;
        int nDivSrcHeight;
        // A source at least twice as wide as tall (integer ratio) has its height doubled, so
        // 704x240 is treated as 704x480. The height > 0 test keeps this division from dividing by
        // zero.
        if ((nSrcHeight > 0)) {
            if (!((nSrcWidth / nSrcHeight) < 2)) {
                nSrcHeight = (nSrcHeight << 1);
            }
        }
        nDivSrcWidth = nSrcWidth;
        nDivSrcHeight = nSrcHeight;
        // Zero or negative source sizes are floored to 1, so the two scaling divisions below
        // cannot divide by zero.
        if ((nSrcWidth < 1)) {
            nDivSrcWidth = 1;
        }
        if ((nSrcHeight < 1)) {
            nDivSrcHeight = 1;
        }
        nScaledWidth = nWndWidth;
        if ((nDivSrcWidth > 0)) {
            nScaledHeight = ((nDivSrcHeight * nWndWidth) / nDivSrcWidth);
        } else {
            nScaledHeight = 0;
        }
        // When fitting to the window width would overflow the height, the height is pinned to the
        // window instead and the width is recomputed from the source ratio.
        if ((nScaledHeight > nWndHeight)) {
            nScaledHeight = nWndHeight;
            if ((nDivSrcHeight > 0)) {
                nScaledWidth = ((nDivSrcWidth * nWndHeight) / nDivSrcHeight);
            } else {
                nScaledWidth = 0;
            }
        }
        nTmpStretch = 0;
        // Stretch percentages of zero or less mean no stretch, and anything above 100 is capped at
        // 100.
        if ((nMaxStretchPercent > 0)) {
            nTmpStretch = nMaxStretchPercent;
            if ((nMaxStretchPercent > 100)) {
                nTmpStretch = 100;
            }
        }
        // Only the axis that left a margin is stretched, and it is capped back to the window size,
        // so the picture never grows past the window.
        if ((nScaledWidth == nWndWidth)) {
            nScaledHeight = (((nTmpStretch * nScaledHeight) / 100) + nScaledHeight);
            if ((nScaledHeight > nWndHeight)) {
                nScaledHeight = nWndHeight;
            }
        } else {
            nScaledWidth = (((nTmpStretch * nScaledWidth) / 100) + nScaledWidth);
            if ((nScaledWidth > nWndWidth)) {
                nScaledWidth = nWndWidth;
            }
        }
        nTmpWndPosY = ((nWndHeight - nScaledHeight) / 2);
        if ((nTmpWndPosY < 0)) {
            nTmpWndPosY = 0;
        }
        // nDstPtY holds the horizontal margin here and nTmpWndPosY the vertical one.
        nDstPtY = ((nWndWidth - nScaledWidth) / 2);
        if ((nDstPtY < 0)) {
            nDstPtY = 0;
        }
        nDstPtX = (nWndX1 - nDstPtY);
        nVideoY = (nWndY1 - nTmpWndPosY);
        // Coordinates are clamped into 0 to size - 1, so a click in a margin lands on the picture
        // edge. If the scaled size is 0, the upper clamp yields -1.
        if ((nDstPtX < 0)) {
            nDstPtX = 0;
        } else {
            if ((nDstPtX > (nScaledWidth - 1))) {
                nDstPtX = (nScaledWidth - 1);
            }
        }
        if ((nVideoY < 0)) {
            nVideoY = 0;
        } else {
            if ((nVideoY > (nScaledHeight - 1))) {
                nVideoY = (nScaledHeight - 1);
            }
        }
        *nVideoX1 = nDstPtX;
        *nVideoY1 = nVideoY;
        *nVideoWidth = nScaledWidth;
        *nVideoHeight = nScaledHeight;
    }

    /// <summary>
    /// Uses the same fit and stretch as WindowToVideoPoint, but only subtracts the margins without
    /// clamping. Points in a margin come back negative or past the picture size. With the 586x400
    /// example, window point (50, 50) maps to (-57, 50).
    /// </summary>
    unsafe internal static void WindowToVideoPointNoClamp(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        int nScaledWidth;
        int nScaledHeight;
        int nTmpStretch;
        int nDstPtY;
        int nDstPtX;
        int nDivSrcWidth;
        int nDivSrcHeight;
        if ((nSrcHeight > 0)) {
            if (!((nSrcWidth / nSrcHeight) < 2)) {
                nSrcHeight = (nSrcHeight << 1);
            }
        }
        nDivSrcWidth = nSrcWidth;
        nDivSrcHeight = nSrcHeight;
        if ((nSrcWidth < 1)) {
            nDivSrcWidth = 1;
        }
        if ((nSrcHeight < 1)) {
            nDivSrcHeight = 1;
        }
        nScaledWidth = nWndWidth;
        if ((nDivSrcWidth > 0)) {
            nScaledHeight = ((nDivSrcHeight * nWndWidth) / nDivSrcWidth);
        } else {
            nScaledHeight = 0;
        }
        if ((nScaledHeight > nWndHeight)) {
            nScaledHeight = nWndHeight;
            if ((nDivSrcHeight > 0)) {
                nScaledWidth = ((nDivSrcWidth * nWndHeight) / nDivSrcHeight);
            } else {
                nScaledWidth = 0;
            }
        }
        nTmpStretch = 0;
        if ((nMaxStretchPercent > 0)) {
            nTmpStretch = nMaxStretchPercent;
            if ((nMaxStretchPercent <= 100)) {
                nTmpStretch = nMaxStretchPercent;
            } else {
                nTmpStretch = 100;
            }
        }
        if ((nScaledWidth == nWndWidth)) {
            nScaledHeight = (((nTmpStretch * nScaledHeight) / 100) + nScaledHeight);
            if ((nScaledHeight > nWndHeight)) {
                nScaledHeight = nWndHeight;
            }
        } else {
            nScaledWidth = (((nTmpStretch * nScaledWidth) / 100) + nScaledWidth);
            if ((nScaledWidth > nWndWidth)) {
                nScaledWidth = nWndWidth;
            }
        }
        // Here the names match the axes: nDstPtY is the vertical margin and nDstPtX the horizontal
        // one.
        nDstPtY = ((nWndHeight - nScaledHeight) / 2);
        if ((nDstPtY < 0)) {
            nDstPtY = 0;
        }
        nDstPtX = ((nWndWidth - nScaledWidth) / 2);
        if ((nDstPtX < 0)) {
            nDstPtX = 0;
        }
        *nVideoX1 = (nWndX1 - nDstPtX);
        *nVideoY1 = (nWndY1 - nDstPtY);
        *nVideoWidth = nScaledWidth;
        *nVideoHeight = nScaledHeight;
    }

    /// <summary>
    /// Applies the WindowToVideoPoint mapping to both corners of a rectangle and returns the scaled
    /// picture size. Each corner is clamped on its own, and the corners are not reordered, so x1
    /// may end up greater than x2.
    /// </summary>
    unsafe internal static void WindowToVideoRect(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndX2, int nWndY2, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoX2, int* nVideoY2, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        int nScaledWidth;
        int nScaledHeight;
        int nTmpStretch;
        int nDstPtX2;
        int nDstPtY1;
        int nDstPtY;
        int nDstPtX;
        int nDstPtX1;
        int nDivSrcWidth;
        int nDivSrcHeight;
        if ((nSrcHeight > 0)) {
            if (!((nSrcWidth / nSrcHeight) < 2)) {
                nSrcHeight = (nSrcHeight << 1);
            }
        }
        nDivSrcWidth = nSrcWidth;
        nDivSrcHeight = nSrcHeight;
        if ((nSrcWidth < 1)) {
            nDivSrcWidth = 1;
        }
        if ((nSrcHeight < 1)) {
            nDivSrcHeight = 1;
        }
        nScaledWidth = nWndWidth;
        if ((nDivSrcWidth > 0)) {
            nScaledHeight = ((nDivSrcHeight * nWndWidth) / nDivSrcWidth);
        } else {
            nScaledHeight = 0;
        }
        if ((nScaledHeight > nWndHeight)) {
            nScaledHeight = nWndHeight;
            if ((nDivSrcHeight > 0)) {
                nScaledWidth = ((nDivSrcWidth * nWndHeight) / nDivSrcHeight);
            } else {
                nScaledWidth = 0;
            }
        }
        nTmpStretch = 0;
        if ((nMaxStretchPercent > 0)) {
            nTmpStretch = nMaxStretchPercent;
            if ((nMaxStretchPercent > 100)) {
                nTmpStretch = 100;
            }
        }
        if ((nScaledWidth == nWndWidth)) {
            nScaledHeight = (((nTmpStretch * nScaledHeight) / 100) + nScaledHeight);
            if ((nScaledHeight > nWndHeight)) {
                nScaledHeight = nWndHeight;
            }
        } else {
            nScaledWidth = (((nTmpStretch * nScaledWidth) / 100) + nScaledWidth);
            if ((nScaledWidth > nWndWidth)) {
                nScaledWidth = nWndWidth;
            }
        }
        // nDstPtX1 holds the vertical margin and nDstPtY the horizontal one, until nDstPtY is
        // reused below for the second corner's y.
        nDstPtX1 = ((nWndHeight - nScaledHeight) / 2);
        if ((nDstPtX1 < 0)) {
            nDstPtX1 = 0;
        }
        nDstPtY = ((nWndWidth - nScaledWidth) / 2);
        if ((nDstPtY < 0)) {
            nDstPtY = 0;
        }
        nDstPtX = (nWndX1 - nDstPtY);
        nDstPtY1 = (nWndY1 - nDstPtX1);
        nDstPtX2 = (nWndX2 - nDstPtY);
        // This overwrites the horizontal margin, so nothing after this line may use nDstPtY as a
        // margin.
        nDstPtY = (nWndY2 - nDstPtX1);
        if ((nDstPtX < 0)) {
            nDstPtX = 0;
        } else {
            if ((nDstPtX > (nScaledWidth - 1))) {
                nDstPtX = (nScaledWidth - 1);
            }
        }
        if ((nDstPtY1 < 0)) {
            nDstPtY1 = 0;
        } else {
            if ((nDstPtY1 > (nScaledHeight - 1))) {
                nDstPtY1 = (nScaledHeight - 1);
            }
        }
        if ((nDstPtX2 < 0)) {
            nDstPtX2 = 0;
        } else {
            if ((nDstPtX2 > (nScaledWidth - 1))) {
                nDstPtX2 = (nScaledWidth - 1);
            }
        }
        if ((nDstPtY < 0)) {
            nDstPtY = 0;
        } else {
            if ((nDstPtY > (nScaledHeight - 1))) {
                nDstPtY = (nScaledHeight - 1);
            }
        }
        *nVideoX1 = nDstPtX;
        *nVideoY1 = nDstPtY1;
        *nVideoX2 = nDstPtX2;
        *nVideoY2 = nDstPtY;
        *nVideoWidth = nScaledWidth;
        *nVideoHeight = nScaledHeight;
    }

    /// <summary>
    /// Global rights live at offset 4. Bit 2 gates every per-camera check below except
    /// HasCameraRight2WithGlobal1, which uses bit 1.
    /// </summary>
    unsafe internal static void SetGlobalPermission(CUserPermissionManager* pPermissions /* _this */, UInt32 nGlobalPermission)
    {
        *(int*)((int)pPermissions + 4) = (int)(nGlobalPermission);
    }

    /// <summary>
    /// Camera masks are 4 bytes each from offset 8, so cameras 0 to 31 end exactly at offset 136,
    /// where the enabled bytes begin. nCamNo is not range-checked.
    /// </summary>
    unsafe internal static void SetCameraPermission(CUserPermissionManager* pPermissions /* _this */, int nCamNo, UInt32 nCameraPermission)
    {
        *(int*)(((nCamNo * 4) + (int)pPermissions) + 8) = (int)(nCameraPermission);
    }

    /// <summary>
    /// One enabled byte per camera starting at offset 136; any non-zero byte reads back as true.
    /// </summary>
    unsafe internal static void SetCameraEnabled(CUserPermissionManager* pPermissions /* _this */, int nCamNo, bool bEnabled)
    {
        *(bool*)(((int)pPermissions + nCamNo) + 136) = bEnabled;
    }

    unsafe internal static bool IsCameraEnabled(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        return (*(byte*)(((int)pPermissions + nCamNo) + 136) != 0);
    }

    /// <summary>
    /// Grants live view only when the camera is enabled, global bit 2 is set, and the camera mask
    /// has both bit 1 and bit 4. CanView, CanControlPtz, CanControlAction, CanAccessEvents and
    /// CanUseAudio follow the same gate with bits 8, 16, 32, 64 and 128.
    /// </summary>
    unsafe internal static bool CanLiveView(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bOkToLiveView = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 4) != 0))) {
                bOkToLiveView = true;
            }
        }
        return (bOkToLiveView);
    }

    unsafe internal static bool CanView(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bView = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 8) != 0))) {
                bView = true;
            }
        }
        return (bView);
    }

    unsafe internal static bool CanControlPtz(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bPTZControl = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 16) != 0))) {
                bPTZControl = true;
            }
        }
        return (bPTZControl);
    }

    unsafe internal static bool CanControlAction(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bControlAction = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 32) != 0))) {
                bControlAction = true;
            }
        }
        return (bControlAction);
    }

    unsafe internal static bool CanAccessEvents(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bEvent = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 64) != 0))) {
                bEvent = true;
            }
        }
        return (bEvent);
    }

    unsafe internal static bool CanUseAudio(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bAudio = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 2) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 128) != 0))) {
                bAudio = true;
            }
        }
        return (bAudio);
    }

    /// <summary>
    /// The common gate on its own: camera enabled, global bit 2 and camera bit 1, with no specific
    /// right required.
    /// </summary>
    unsafe internal static bool HasCameraAccess(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        return (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && (((*(UInt32*)((int)pPermissions + 4) & 2) != 0) && ((*(int*)((nCamNo * 4) + (int)pPermissions + 8) & 1) != 0))));
    }

    /// <summary>
    /// Reads only the global mask (bits 2 and 8); nCamNo plays no part in the result.
    /// </summary>
    unsafe internal static bool HasGlobalRight8(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        UInt32 nGlobalPermission = *(UInt32*)((int)pPermissions + 4);
        return ((((nGlobalPermission & 2) != 0) && ((nGlobalPermission & 8) != 0)));
    }

    /// <summary>
    /// Needs the camera enabled and camera bit 1, but the right itself is global bit 32 rather than
    /// a camera bit. HasCameraGlobalRight64 does the same with global bit 64.
    /// </summary>
    unsafe internal static bool HasCameraGlobalRight32(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bOk = false;
        if ((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0)) {
            UInt32 nGlobalPermission = *(UInt32*)((int)pPermissions + 4);
            if ((((nGlobalPermission & 2) != 0) && (((*(int*)((nCamNo * 4) + (int)pPermissions + 8) & 1) != 0) && ((nGlobalPermission & 32) != 0)))) {
                bOk = true;
            }
        }
        return (bOk);
    }

    unsafe internal static bool HasCameraGlobalRight64(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bOk = false;
        if ((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0)) {
            UInt32 nGlobalPermission = *(UInt32*)((int)pPermissions + 4);
            if ((((nGlobalPermission & 2) != 0) && (((*(int*)((nCamNo * 4) + (int)pPermissions + 8) & 1) != 0) && ((nGlobalPermission & 64) != 0)))) {
                bOk = true;
            }
        }
        return (bOk);
    }

    /// <summary>
    /// Gated on global bit 1 instead of bit 2, plus camera bits 1 and 2.
    /// </summary>
    unsafe internal static bool HasCameraRight2WithGlobal1(CUserPermissionManager* pPermissions /* _this */, int nCamNo)
    {
        bool bOk = false;
        if (((*(byte*)(((int)pPermissions + nCamNo) + 136) != 0) && ((*(UInt32*)((int)pPermissions + 4) & 1) != 0))) {
            UInt32 nCamPermission = *(UInt32*)((nCamNo * 4) + (int)pPermissions + 8);
            if ((((nCamPermission & 1) != 0) && ((nCamPermission & 2) != 0))) {
                bOk = true;
            }
        }
        return (bOk);
    }

    /// <summary>
    /// Returns the preferred camera if it may be steered, otherwise the lowest of cameras 0 to 31
    /// that may. Example: preferred 5 denied, cameras 3 and 7 allowed, result 3. When none qualify
    /// it returns 0, the same as an allowed camera 0, so callers must recheck with CanControlPtz.
    /// </summary>
    unsafe internal static int FindPtzCamera(CUserPermissionManager* pPermissions /* _this */, int nPreferedCamNo)
    {
        if (CanControlPtz(pPermissions, nPreferedCamNo)) {
            return (nPreferedCamNo);
        }
        for (int nCam = 0; nCam < 32; ++nCam) {
            if (CanControlPtz(pPermissions, nCam)) {
                return (nCam);
            }
        }
        return (0);
    }

    /// <summary>
    /// Same preferred-then-lowest search as FindPtzCamera, using CanControlAction; 0 also means
    /// none found.
    /// </summary>
    unsafe internal static int FindControlActionCamera(CUserPermissionManager* pPermissions /* _this */, int nPreferedCamNo)
    {
        if (CanControlAction(pPermissions, nPreferedCamNo)) {
            return (nPreferedCamNo);
        }
        for (int nCam = 0; nCam < 32; ++nCam) {
            if (CanControlAction(pPermissions, nCam)) {
                return (nCam);
            }
        }
        return (0);
    }

    /// <summary>
    /// Same search using CanView; a result of 0 does not prove camera 0 is viewable.
    /// </summary>
    unsafe internal static int FindViewCamera(CUserPermissionManager* pPermissions /* _this */, int nPreferedCamNo)
    {
        if (CanView(pPermissions, nPreferedCamNo)) {
            return (nPreferedCamNo);
        }
        for (int nCam = 0; nCam < 32; ++nCam) {
            if (CanView(pPermissions, nCam)) {
                return (nCam);
            }
        }
        return (0);
    }

    /// <summary>
    /// Same search using CanAccessEvents, falling back to 0.
    /// </summary>
    unsafe internal static int FindEventCamera(CUserPermissionManager* pPermissions /* _this */, int nPreferedCamNo)
    {
        if (CanAccessEvents(pPermissions, nPreferedCamNo)) {
            return (nPreferedCamNo);
        }
        for (int nCam = 0; nCam < 32; ++nCam) {
            if (CanAccessEvents(pPermissions, nCam)) {
                return (nCam);
            }
        }
        return (0);
    }

    /// <summary>
    /// Same search using CanLiveView, falling back to 0 when no camera in 0 to 31 qualifies.
    /// </summary>
    unsafe internal static int FindLiveViewCamera(CUserPermissionManager* pPermissions /* _this */, int nPreferedCamNo)
    {
        if (CanLiveView(pPermissions, nPreferedCamNo)) {
            return (nPreferedCamNo);
        }
        for (int nCam = 0; nCam < 32; ++nCam) {
            if (CanLiveView(pPermissions, nCam)) {
                return (nCam);
            }
        }
        return (0);
    }
}
