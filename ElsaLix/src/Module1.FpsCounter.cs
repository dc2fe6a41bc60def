using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

partial class Module1
{
    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* pointer);

    internal static void ThrowBadAlloc()
    {
        throw new OutOfMemoryException();
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern lo* CopyConstruct(lo* dest, lo* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void Destroy(lo* pointer);

    /// <summary>
    /// A null _Ptr skips construction but still counts as done. The cleanup branch runs only when
    /// CopyConstruct throws, because isDone is set just after it.
    /// </summary>
    internal unsafe static void ConstructGuarded(nf* pAllocator, lo* _Ptr, lo* _Val)
    {
        lo* _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                CopyConstruct(_Ptr, _Val);
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void DestroyAt(nd* pAllocator, lo* _Ptr)
    {
        Destroy(_Ptr);
    }

    /// <summary>
    /// Bit 0 of flags chooses whether the memory is freed after destruction. The pointer is
    /// returned either way.
    /// </summary>
    internal unsafe static void* DestroyAndFree(lo* pThis, uint flags)
    {
        Destroy(pThis);

        if ((flags & 1) != 0)
        {
            delete(pThis);
        }

        return pThis;
    }

    internal unsafe static lo* ForwardPointer(lo* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructGuardedCopy(nd* _Al, lo* _Ptr, lo* pSource)
    {
        lo* _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                CopyConstruct(_Ptr, pSource);
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void ConstructGuardedValue(nd* pAllocator, lo* _Ptr, lo* _Val)
    {
        lo* _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                CopyConstruct(_Ptr, _Val);
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    //  CFpsCounter
    internal unsafe static void InitFpsCounter(CFpsCounter* pCounter, int nTargetFps)
    {
        // With only a target given, the capture rate is assumed to be 30 fps, and the pre and post
        // targets are the same.
        InitFpsCounterFull(pCounter, nTargetFps, nTargetFps, 30);
    }

    internal unsafe static void InitFpsCounter(CFpsCounter* pCounter, int nTargetFps, int nEstimatedCaptureFps)
    {
        InitFpsCounterFull(pCounter, nTargetFps, nTargetFps, nEstimatedCaptureFps);
    }

    internal unsafe static void InitFpsCounterFull(CFpsCounter* pCounter, int nPreFps, int nPostFps, int nEstimatedCaptureFps)
    {
        // Clamped to at least 1 so that the divisions below cannot divide by zero.
        if (nEstimatedCaptureFps < 1)
        {
            nEstimatedCaptureFps = 1;
        }

        pCounter->nHistoryCount = 0;

        pCounter->nPostFps = nPostFps;
        pCounter->nPreFps = nPreFps;

        pCounter->nPostFpsNew = (Single)nPostFps;
        pCounter->nPostFpsOld = pCounter->nPostFpsNew;
        pCounter->nPreCropFpsOld = (Single)nPreFps;

        // The sleep value is the share, in thousandths, of incoming frames to drop. Each frame
        // adds it to a delay accumulator, and a frame is dropped each time the accumulator reaches
        // 1000. For example, target 15 with capture 30 gives 1000 - 500 = 500, so every other
        // frame is dropped.
        pCounter->nSleepValue = 1000 - nPostFps * 1000 / nEstimatedCaptureFps;
        pCounter->nPreSleepValue = 1000 - nPreFps * 1000 / nEstimatedCaptureFps;

        // Division happens before the shift, so this is two frame intervals. For example, 15 fps
        // gives (1000/15)<<1 = 66*2 = 132 ms. nPostFps and nPreFps must be nonzero here.
        pCounter->nDurationGuarding = 1000 / nPostFps << 1;
        pCounter->nPreDurationGuarding = 1000 / nPreFps << 1;

        pCounter->nNextFrameDelay = 0;
        pCounter->nPreNextFrameDelay = 0;
    }

    internal unsafe static void SetSmoothingWeight(CFpsCounter* pCounter, Single nWeight)
    {
        // The weight is kept in [1e-6, 1], so the old weight is in [0, 1) and each new sample
        // always counts at least a little.
        if ((Single)nWeight < (Double)(1.0E-06))
        {
            nWeight = (Single)((Double)(1.0E-06));
        }
        else if ((Single)nWeight >= (Single)((Double)1))
        {
            nWeight = (Single)((Double)1);
        }
        pCounter->nWeightNew = nWeight;
        pCounter->nWeightOld = (Single)((Double)1 - (Double)nWeight);
    }

    internal unsafe static void RecordFrame(CFpsCounter* pCounter)
    {
        UInt32 tkFrameTime = GetTickCount();
        RecordFrame(pCounter, tkFrameTime);
    }

    internal unsafe static void RecordFrame(CFpsCounter* pCounter, UInt32 tkFrameTime)
    {
        Int32 nHistoryCount = pCounter->nHistoryCount;

        // The first four records only fill the time history. No rate is computed until a full
        // four-interval window exists.
        if (nHistoryCount < 4)
        {
            ++pCounter->nHistoryCount;

            UpdateFrameRate(pCounter, tkFrameTime, true);
        }
        else
        {
            UpdateFrameRate(pCounter, tkFrameTime, false);
        }
    }

    internal unsafe static void UpdateFrameRate(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bKeepHistoryOnly)
    {
        float fCurFps;

        if (!bKeepHistoryOnly)
        {
            // The unsigned difference stays correct across one wrap of GetTickCount.
            UInt32 nDiffTime = tkFrameTime - (UInt32)pCounter->tkHistoryTime;

            if (nDiffTime <= 0x00000001)
            {
                nDiffTime = 0x00000001;
            }
            else if (nDiffTime > 10000)
            {
                nDiffTime = 10000;
            }

            // tkHistoryTime is the time of the frame four records back, so four intervals lie
            // between it and tkFrameTime, which gives a rate of 4000 / diff. For example, 200 ms
            // across four frames gives 20 fps. The clamp to 1..10000 ms keeps the rate between 0.4
            // and 4000 and avoids division by zero. Because the subtraction is unsigned, it still
            // works when the tick count wraps.
            fCurFps = (Single)(1000.0 / (Single)nDiffTime) * 4; // (tkFrameTime - tkHistoryTime)
            // This is exponential smoothing. nWeightNew plus nWeightOld equals 1, so a steady
            // input converges to that input rate.
            pCounter->nPostFpsNew = pCounter->nWeightNew * fCurFps + pCounter->nWeightOld * pCounter->nPostFpsNew;
        }

        // The three recent times shift down one slot, and the oldest becomes the history base for
        // the next call. This must happen after the rate is computed, which reads the old base.
        pCounter->tkHistoryTime = pCounter->tkFrame3;
        pCounter->tkFrame3 = pCounter->tkFrame2;
        pCounter->tkFrame2 = pCounter->tkFrame1;
        pCounter->tkFrame1 = tkFrameTime;
    }

    internal unsafe static void UpdateSecondaryRate(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bKeepHistoryOnly)
    {
        float fCurFps;

        if (!bKeepHistoryOnly)
        {
            UInt32 nDiffTime = tkFrameTime - (UInt32)pCounter->tkPreHistoryTime;

            if (nDiffTime <= 0x00000001)
            {
                nDiffTime = 0x00000001;
            }
            else if (nDiffTime > 10000)
            {
                nDiffTime = 10000;
            }

            fCurFps = (Single)(1000.0 / (Single)nDiffTime) * 4; // (tkFrameTime - tkPreHistoryTime)
            pCounter->nPostFpsOld = pCounter->nWeightNew * fCurFps + pCounter->nWeightOld * pCounter->nPostFpsOld;
        }

        pCounter->tkPreHistoryTime = pCounter->tkPreFrame3;
        pCounter->tkPreFrame3 = pCounter->tkPreFrame2;
        pCounter->tkPreFrame2 = pCounter->tkPreFrame1;
        pCounter->tkPreFrame1 = tkFrameTime;
    }

    internal unsafe static void UpdateTertiaryRate(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bKeepHistoryOnly)
    {
        float fCurFps;

        if (!bKeepHistoryOnly)
        {
            UInt32 nDiffTime = tkFrameTime - (UInt32)pCounter->tkStdPreHistoryTime;

            if (nDiffTime <= 0x00000001)
            {
                nDiffTime = 0x00000001;
            }
            else if (nDiffTime > 10000)
            {
                nDiffTime = 10000;
            }

            fCurFps = (Single)(1000.0 / (Single)nDiffTime) * 4; // (tkFrameTime - tkStdPreHistoryTime)
            pCounter->nPreCropFpsOld = pCounter->nWeightNew * fCurFps + pCounter->nWeightOld * pCounter->nPreCropFpsOld;
        }

        pCounter->tkStdPreHistoryTime = pCounter->tkStdPreFrame3;
        pCounter->tkStdPreFrame3 = pCounter->tkStdPreFrame2;
        pCounter->tkStdPreFrame2 = pCounter->tkStdPreFrame1;
        pCounter->tkStdPreFrame1 = tkFrameTime;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ShouldSkipFrame(CFpsCounter* pCounter)
    {
        UInt32 tkFrameTime;

        tkFrameTime = GetTickCount();

        return ShouldSkipFrame(pCounter, tkFrameTime, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ShouldSkipFrame(CFpsCounter* pCounter, UInt32 tkFrameTime)
    {
        return ShouldSkipFrame(pCounter, tkFrameTime, false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ShouldSkipFrame(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bUsePreFrame)
    {
        bool bNormResult;
        bool bAdjustRatio;
        int nHistoryCount;
        Int32 gCurrentFps;

        bAdjustRatio = true;
        nHistoryCount = pCounter->nHistoryCount;

        // During the first four calls only the three histories are filled. The result is false,
        // meaning the frame is kept.
        if (nHistoryCount < 4)
        {
            ++pCounter->nHistoryCount;
            UpdateFrameRate(pCounter, tkFrameTime, true);
            UpdateSecondaryRate(pCounter, tkFrameTime, true);
            UpdateTertiaryRate(pCounter, tkFrameTime, true);

            return false;
        }

        UpdateFrameRate(pCounter, tkFrameTime, false);

        nHistoryCount = pCounter->nHistoryCount;

        // From the fifth through the nineteenth call, the sleep values are rebuilt from the
        // measured incoming rate instead of being adjusted step by step. nHistoryCount stops
        // growing at 20, and after that the feedback adjustment takes over.
        if (nHistoryCount < 20)
        {
            bAdjustRatio = false;
            // Rounded and clamped to at least 1 so that the divisions below cannot divide by zero.
            gCurrentFps = (Int32)(pCounter->nPostFpsNew + 0.5);

            if (gCurrentFps < 1)
            {
                gCurrentFps = 1;
            }

            pCounter->nSleepValue = 1000 - pCounter->nPostFps * 1000 / gCurrentFps;
            pCounter->nPreSleepValue = 1000 - pCounter->nPreFps * 1000 / gCurrentFps;
            ++pCounter->nHistoryCount;
        }

        // Both decisions are always evaluated so that both accumulators and rate histories advance
        // on every frame. bUsePreFrame only chooses which result is returned. A true result means
        // the frame is to be skipped.
        bool bNormResult1 = ComputePostFrameDecision(pCounter, tkFrameTime, bAdjustRatio);
        bool bPreNormResult = ComputePreFrameDecision(pCounter, tkFrameTime, bAdjustRatio);
        bNormResult = bUsePreFrame ? bPreNormResult : bNormResult1;

        return bNormResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ComputePostFrameDecision(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bAdjustRatio)
    {
        int nSleep;
        Int32* pFrameDelay;
        bool bSkipFrame;

        float fOverFps;
        float fUnderFps;
        float fCurFps;

        bSkipFrame = false;

        // A gap since the last kept frame that is longer than the guard, such as a stall, resets
        // the accumulator to just above the sleep value. That frame is kept and counted, and the
        // sleep value drops by 10 so that fewer frames are dropped afterwards. Casting the
        // difference to unsigned also treats a wrapped tick count as a short gap.
        if ((UInt32)((int)tkFrameTime - (int)pCounter->tkPreFrame1) > (UInt32)pCounter->nDurationGuarding)
        {
            pFrameDelay = &pCounter->nNextFrameDelay;
            *pFrameDelay = pCounter->nSleepValue + 1;
            UpdateSecondaryRate(pCounter, tkFrameTime, false);
            pCounter->nSleepValue += -10;
        }
        else
        {
            pFrameDelay = &pCounter->nNextFrameDelay;

            Int32 nFrameDelay = *pFrameDelay;

            // While the accumulator is below 1000 the frame is kept, and only kept frames feed the
            // secondary rate.
            if (nFrameDelay < 1000)
            {
                UpdateSecondaryRate(pCounter, tkFrameTime, false);
            }
            else
            {
                // The accumulator has reached 1000, so the frame is dropped and one unit of 1000
                // is paid off. No feedback adjustment is made on a dropped frame.
                bSkipFrame = true;
                bAdjustRatio = false;
                *pFrameDelay = nFrameDelay - 1000;

                float fDiff = pCounter->nPostFpsOld - pCounter->nPostFps;

                // The frame is still kept when the output rate is above target by less than 0.2
                // and the sleep value is under 35. Near target at a low drop share, one drop would
                // pull the rate under target.
                if (fDiff > (Single)0 && (Double)fDiff < (Double)0.2 && pCounter->nSleepValue < 35)
                {
                    bSkipFrame = false;
                }
            }
        }

        // The sleep value is added on every path, including the stall path, so the accumulator
        // always grows by the current drop share.
        nSleep = pCounter->nSleepValue;
        *pFrameDelay = *pFrameDelay + nSleep;

        // This is the feedback step. Output above target raises the drop share, and output below
        // target lowers it, by 10, 3 or 1 for an error of more than 1, more than 0.2, or more than
        // 0.09 fps. An error of 0.09 or less changes nothing.
        if (bAdjustRatio)
        {
            fCurFps = pCounter->nPostFpsOld;

            Single nPostFps = (Single)pCounter->nPostFps;
            if (fCurFps >= nPostFps)
            {
                if (fCurFps > nPostFps)
                {
                    fOverFps = fCurFps - nPostFps;

                    if (fOverFps > (Single)1)
                    {
                        pCounter->nSleepValue = nSleep + 10;
                    }
                    else if ((Double)fOverFps > 0.2)
                    {
                        pCounter->nSleepValue = nSleep + 3;
                    }
                    else if ((Double)fOverFps > 0.09)
                    {
                        pCounter->nSleepValue = nSleep + 1;
                    }
                }
            }
            else
            {
                fUnderFps = nPostFps - fCurFps;

                if (fUnderFps > (Single)1)
                {
                    pCounter->nSleepValue = nSleep - 10;
                }
                else if ((Double)fUnderFps > 0.2)
                {
                    pCounter->nSleepValue = nSleep - 3;
                }
                else if ((Double)fUnderFps > 0.09)
                {
                    pCounter->nSleepValue = nSleep - 1;
                }
            }

            // The drop share is kept within 1..999, so some frames are always dropped and at least
            // one in a thousand is kept.
            nSleep = pCounter->nSleepValue;

            if (nSleep <= 0x00000001)
            {
                pCounter->nSleepValue = 1;
            }
            else if (nSleep >= 999)
            {
                pCounter->nSleepValue = 999;
            }
        }

        return bSkipFrame;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ComputePreFrameDecision(CFpsCounter* pCounter, UInt32 tkFrameTime, [MarshalAs(UnmanagedType.U1)] bool bAdjustRatio)
    {
        int nSleep;
        Int32* pFrameDelay;
        bool bSkipFrame;

        float fOverFps;
        float fUnderFps;
        float fCurFps;

        bSkipFrame = false;

        // This works like the post decision but uses the pre target, the pre accumulator and the
        // standard pre history.
        if ((UInt32)((int)tkFrameTime - (int)pCounter->tkStdPreFrame1) > (UInt32)pCounter->nPreDurationGuarding)
        {
            pFrameDelay = &pCounter->nPreNextFrameDelay;
            *pFrameDelay = pCounter->nPreSleepValue + 1;
            UpdateTertiaryRate(pCounter, tkFrameTime, false);
            pCounter->nPreSleepValue += -10;
        }
        else
        {
            pFrameDelay = &pCounter->nPreNextFrameDelay;

            Int32 nFrameDelay = *pFrameDelay;

            if (nFrameDelay < 1000)
            {
                UpdateTertiaryRate(pCounter, tkFrameTime, false);
            }
            else
            {
                bSkipFrame = true;
                bAdjustRatio = false;
                *pFrameDelay = nFrameDelay - 1000;

                // Keep the frame when the pre rate is just above target and the pre sleep value is
                // low, as in the post decision.
                float fDiff = pCounter->nPreCropFpsOld - pCounter->nPreFps;

                if (fDiff > (Single)0 && (Double)fDiff < (Double)0.2 && pCounter->nPreSleepValue < 35)
                {
                    bSkipFrame = false;
                }
            }
        }

        nSleep = pCounter->nPreSleepValue;
        *pFrameDelay = *pFrameDelay + nSleep;

        // The same stepped feedback and 1..999 clamp as the post decision, applied to the pre
        // sleep value.
        if (bAdjustRatio)
        {
            fCurFps = pCounter->nPreCropFpsOld;

            Single nPreFps = (Single)pCounter->nPreFps;
            if (fCurFps >= nPreFps)
            {
                if (fCurFps > nPreFps)
                {
                    fOverFps = fCurFps - nPreFps;

                    if (fOverFps > (Single)1)
                    {
                        pCounter->nPreSleepValue = nSleep + 10;
                    }
                    else if ((Double)fOverFps > 0.2)
                    {
                        pCounter->nPreSleepValue = nSleep + 3;
                    }
                    else if ((Double)fOverFps > 0.09)
                    {
                        pCounter->nPreSleepValue = nSleep + 1;
                    }
                }
            }
            else
            {
                fUnderFps = nPreFps - fCurFps;

                if (fUnderFps > (Single)1)
                {
                    pCounter->nPreSleepValue = nSleep - 10;
                }
                else if ((Double)fUnderFps > 0.2)
                {
                    pCounter->nPreSleepValue = nSleep - 3;
                }
                else if ((Double)fUnderFps > 0.09)
                {
                    pCounter->nPreSleepValue = nSleep - 1;
                }
            }

            nSleep = pCounter->nPreSleepValue;

            if (nSleep <= 0x00000001)
            {
                pCounter->nPreSleepValue = 1;
            }
            else if (nSleep >= 999)
            {
                pCounter->nPreSleepValue = 999;
            }
        }

        return bSkipFrame;
    }

    internal unsafe static Int32 GetRoundedFps(CFpsCounter* pCounter)
    {
        float nPostFpsNew;

        nPostFpsNew = pCounter->nPostFpsNew;

        // Adding 0.5 before truncation rounds to the nearest integer for the non-negative rates
        // this holds.
        Int32 nNewFps = (Int32)(nPostFpsNew + 0.5);

        return nNewFps;
    }

    internal unsafe static float GetFps(CFpsCounter* pCounter)
    {
        return pCounter->nPostFpsNew;
    }

    internal unsafe static float GetSecondaryFps(CFpsCounter* pCounter)
    {
        return pCounter->nPostFpsOld;
    }

    internal unsafe static float GetTertiaryFps(CFpsCounter* pCounter)
    {
        return pCounter->nPreCropFpsOld;
    }

    internal unsafe static _Container_base0* NullContainer(_Iterator_base0* pIterator)
    {
        return null;
    }

    //  CLinkedList
    internal unsafe static void SetNodeSize(CLinkedList* pList, int nNodeSize)
    {
        pList->nNodeSize = nNodeSize;
    }

    internal unsafe static int GetNodeCount(CLinkedList* pList)
    {
        return pList->nSize;
    }

    internal unsafe static sb* InitList(sb* pThis)
    {
        pThis->_Head = null;
        pThis->_Mysize = 0;

        pThis->_Head = byx((sh*)pThis, 0, 0);

        return pThis;
    }

    internal unsafe static sc* GetHeadIterator(sb* pThis, sc* result)
    {
        result->_Ptr = pThis->_Head;

        return result;
    }

    internal unsafe static uint GetListSize(sb* pThis)
    {
        return pThis->_Mysize;
    }

    internal unsafe static sc* InitIterator(sc* pThis)
    {
        pThis->_Ptr = null;

        return pThis;
    }

    internal unsafe static void** DereferenceIterator(sc* pThis)
    {
        return GetNodeValue(pThis->_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(rz* pThis, rz* _Right)
    {
        return pThis->first != _Right->first;
    }

    internal unsafe static void FreeListHead(sd* pThis)
    {
        delete(pThis->_Head);
    }

    internal unsafe static se* GetConstHeadIterator(sb* pThis, se* result)
    {
        result->first = pThis->_Head;

        return result;
    }

    internal unsafe static void DestroyList(sb* pThis)
    {
        bxp(pThis);
    }

    internal unsafe static sd* InitListValue(sd* pThis, sg* _Al)
    {
        pThis->_Head = null;
        pThis->_Mysize = 0;
        pThis->_Head = byx((sh*)pThis, 0, 0);

        return pThis;
    }

    internal unsafe static void FreeNode(sd* pThis, sf* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static sg* InitAllocator(sg* pThis)
    {
        return pThis;
    }

    internal unsafe static void FreeBaseHead(sh* pThis)
    {
        delete(pThis->_Head);
    }

    internal unsafe static sf** GetNextNodeRef(sf* _Pnode)
    {
        return (sf**)_Pnode;
    }

    /// <summary>
    /// The offsets assume 4-byte pointers, matching the 12-byte node layout.
    /// </summary>
    internal unsafe static sf** GetPrevNodeRef(sf* _Pnode)
    {
        return (sf**)((byte*)_Pnode + 4);
    }

    internal unsafe static sc* InitIterator(sc* pThis, sf* _Pnode, si* _Plist)
    {
        pThis->_Ptr = _Pnode;
        return pThis;
    }

    internal unsafe static rz* InitConstIterator(rz* pThis)
    {
        pThis->first = null;

        return pThis;
    }

    internal unsafe static sa* CopyConstIterator(rz* pThis, sa* result)
    {
        result->first = pThis->first;

        return result;
    }

    internal unsafe static void** DereferenceConstIterator(rz* pThis)
    {
        return GetNodeValue(pThis->first);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual(rz* pThis, rz* _Right)
    {
        return pThis->first == _Right->first;
    }

    internal unsafe static sh* InitListBase(sh* pThis, sg* pAllocator)
    {
        pThis->_Head = null;
        pThis->_Mysize = 0;

        pThis->_Head = byx(pThis, 0U, 0);

        return pThis;
    }

    internal unsafe static void FreeBaseNode(sh* pThis, sf* _Pnode)
    {
        delete(_Pnode);
    }

    internal unsafe static sj* GetNodeAllocator(sh* pThis, sj* result)
    {
        return result;
    }

    internal unsafe static void DeallocateNode(sj* pThis, sf* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static void** GetNodeValue(sf* _Pnode)
    {
        // The value field follows the two link pointers at offset 8.
        return (void**)((byte*)_Pnode + 8);
    }

    internal unsafe static rz* InitConstIterator(rz* pThis, sf* _Pnode, si* _Plist)
    {
        pThis->first = _Pnode;
        return pThis;
    }

    internal unsafe static sa* InitUncheckedIterator(sa* pThis)
    {
        pThis->first = null;

        return pThis;
    }

    internal unsafe static sa* InitUncheckedIterator(sa* pThis, sf* _Pnode, si* _Plist)
    {
        pThis->first = _Pnode;
        return pThis;
    }

    internal unsafe static sf* GetIteratorNode(sa* pThis)
    {
        return pThis->first;
    }

    internal unsafe static se* InitConstListIterator(se* pThis, sf* _Pnode, si* _Plist)
    {
        pThis->first = _Pnode;
        return pThis;
    }

    internal unsafe static sf* BuyHeadNode(sh* pThis)
    {
        return byx(pThis, 0U, 0);
    }

    internal unsafe static sj* InitNodeAllocator(sj* pThis)
    {
        return pThis;
    }

    internal unsafe static void DeallocateBufferNode(sk* pThis, sf* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static si* InitListProxy(si* pThis)
    {
        pThis->first = null;
        pThis->_Head = null;

        return pThis;
    }

    internal unsafe static sk* InitBufferAllocator(sk* pThis)
    {
        return pThis;
    }

    /// <summary>
    /// Nodes are 12 bytes: the next pointer at 0, the previous pointer at 4 and the value at 8. The
    /// count limit of 357913941 is the largest for which _Count * 12 fits in 32 bits (4294967292).
    /// A larger count leaves the result null and reaches ThrowBadAlloc.
    /// </summary>
    internal unsafe static sf* AllocateNodes(sj* pThis, uint _Count)
    {
        void* allocateValue = null;

        // A zero count allocates nothing and returns null.
        if (_Count != 0)
        {
            if (_Count <= 357913941U)
            {
                allocateValue = @new(_Count * 12);
            }

            if (allocateValue == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }

        return (sf*)allocateValue;
    }

    internal unsafe static sf* AllocateBufferNodes(sk* pThis, uint _Count)
    {
        void* allocateValue = null;

        if (_Count != 0)
        {
            if (_Count <= 357913941U)
            {
                allocateValue = @new(_Count * 12);
            }

            if (allocateValue == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }

        return (sf*)allocateValue;
    }

    internal unsafe static sf** ForwardNodePointer(sf** _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyNodePointer(sj* pThis, sf** _Ptr)
    {
    }

    internal unsafe static void** ForwardValuePointer(void** _Val)
    {
        return _Val;
    }

    internal unsafe static void DestroyValuePointer(sj* pThis, void** _Ptr)
    {
    }

    /// <summary>
    /// The cleanup branch runs only if the pointer copy throws. A null destination does nothing.
    /// </summary>
    internal unsafe static void ConstructNodePointer(sj* pThis, sf** _Ptr, sf** pValue)
    {
        sf** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static sf* AllocateNodeArray(uint _Count, sf* pHint)
    {
        void* allocateValue = null;

        if (_Count != 0)
        {
            if (_Count <= 357913941U)
            {
                allocateValue = @new(_Count * 12);
            }

            if (allocateValue == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }

        return (sf*)allocateValue;
    }

    internal unsafe static uint GetListMaxSize(sb* pThis)
    {
        // This is the same limit as in the allocators, 0xFFFFFFFF / 12 in 12-byte nodes.
        return 0x15555555;
    }

    internal unsafe static uint GetNodeAllocatorMaxSize(sj* pThis)
    {
        return 0x15555555;
    }

    internal unsafe static uint GetBufferMaxSize(sk* _Al)
    {
        return 0x15555555;
    }

    internal unsafe static uint GetBufferMaxCount(sk* pThis)
    {
        return 0x15555555;
    }

    internal unsafe static bidirectional_iterator_tag* GetIteratorCategory(bidirectional_iterator_tag* pThis, sc* pIterator)
    {
        return pThis;
    }

    internal unsafe static void** PassValuePointer(void** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyBufferNodePointer(sk* _Al, sf** _Ptr)
    {
    }

    internal unsafe static void DestroyBufferValuePointer(sk* _Al, void** _Ptr)
    {
    }

    internal unsafe static sf** PassNodePointer(sf** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructBufferNodePointer(sk* _Al, sf** _Ptr, sf** pValue)
    {
        sf** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void ConstructValuePointer(sj* pThis, void** _Ptr, void** pValue)
    {
        void** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void ReleaseBufferNodePointer(sk* pThis, sf** _Ptr)
    {
    }

    internal unsafe static void ReleaseBufferValuePointer(sk* pThis, void** _Ptr)
    {
    }

    internal unsafe static void CopyBufferNodePointer(sk* pThis, sf** _Ptr, sf** pValue)
    {
        sf** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void ConstructBufferValuePointer(sk* _Al, void** _Ptr, void** pValue)
    {
        void** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    internal unsafe static void CopyBufferValuePointer(sk* pThis, void** _Ptr, void** pValue)
    {
        void** _Ptr2;
        bool isDone = false;

        _Ptr2 = _Ptr;

        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *pValue;
            }
            isDone = true;
        }
        finally
        {
            if (!isDone)
            {
                delete(_Ptr2, _Ptr);
            }
        }
    }

    /// <summary>
    /// Rounds half away from zero. For example, 2.5 gives 3 and -2.5 gives -3.
    /// </summary>
    internal static int RoundToInt(double d)
    {
        // add 0.5 for round, because (int)6.99999 was 6
        if (d < 0)
            return (int)(d - 0.5);
        else
            return (int)(d + 0.5);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsHalfHeight(int nWidth, int nHeight)
    {
        // width >= height*2
        if (nHeight <= 0)
            return false;

        // Integer division truncates, so 1279 x 640 gives 1 and is false, while 1280 x 640 gives 2
        // and is true.
        return nWidth / nHeight >= 2;
    }

    internal static double TruncateDouble(double x, double precision)//  x = -0.111111, precision = 0.01
    {
        // The cast truncates toward zero. For example, -0.111111 / 0.01 = -11.11 truncates to -11,
        // giving about -0.11.
        return (int)(x / precision) * precision;
    }

    internal static int GetPercentageOf(int nValue, int nPercent)
    {
        // Rounds half away from zero. For example, 7 at 50% is 3.5, which gives 4.
        double dValue = (double)nValue * (double)nPercent / 100.0;

        int nResult;

        if (dValue < 0.0)
        {
            nResult = (int)(dValue - 0.5);
        }
        else
        {
            nResult = (int)(dValue + 0.5);
        }
        return nResult;
    }

    internal static int MinValue(int val1, int val2)
    {
        return val1 > val2 ? val2 : val1;
    }

    internal static float MinValue(float val1, float val2)
    {
        // On a tie val1 is returned.
        return (val1 <= (Single)val2) ? val1 : (Single)val2;
    }

    internal static int MaxValue(int val1, int val2)
    {
        return val1 < val2 ? val2 : val1;
    }

    internal static float MaxValue(float val1, float val2)
    {
        return (val1 >= (Single)val2) ? val1 : (Single)val2;
    }

    unsafe internal static void MinMaxValue(int val1, int val2, int* min, int* max)
    {
        if (val1 <= val2)
        {
            *min = val1;
            *max = val2;
        }
        else
        {
            *min = val2;
            *max = val1;
        }
    }

    unsafe internal static void MinMaxValue(float val1, float val2, float* min, float* max)
    {
        if ((Single)val1 <= (Single)val2)
        {
            *min = (Single)val1;
            *max = (Single)val2;
        }
        else
        {
            *min = (Single)val2;
            *max = (Single)val1;
        }
    }

    unsafe internal static void GetRectCenter(int x1, int y1, int x2, int y2, int* xCenter, int* yCenter)
    {
        *xCenter = (x2 - x1) / 2 + x1;
        *yCenter = (y2 - y1) / 2 + y1;
    }

    unsafe internal static void MoveRect(int *RectX1, int *RectY1, int *RectX2, int *RectY2, int xMove, int yMove, int imgWidth, int imgHeight)
    {
        *RectX1 = *RectX1 + xMove;
        *RectX2 = *RectX2 + xMove;
        *RectY1 = *RectY1 + yMove;
        *RectY2 = *RectY2 + yMove;

        // The move is applied before clamping, so a rectangle pushed past an edge shrinks instead
        // of stopping. X1 stays in [0, imgWidth-2] and X2 in [1, imgWidth-1], and Y works the same
        // way with imgHeight.
        if ( *RectX1 >= 0 )
        {	
            if ( *RectX1 >= (imgWidth-2) )
                *RectX1 = imgWidth-2;
        }
        else
            *RectX1 = 0;

        if ( *RectX2 >= 1 )
        {	
            if ( *RectX2 >= imgWidth )
                *RectX2 = imgWidth-1;
        }
        else
            *RectX2 = 1;

        if ( *RectY1 >= 0 )
        {	
            if ( *RectY1 >= (imgHeight-2) )
                *RectY1 = imgHeight-2;
        }
        else
            *RectY1 = 0;

        if ( *RectY2 >= 1 )
        {	
            if ( *RectY2 >= imgHeight )
                *RectY2 = imgHeight-1;
        }
        else
            *RectY2 = 1;
    }

    unsafe internal static void WindowToVideoPoint(int nSrcWidth, int nSrcHeight, int nWndX1, int nWndY1, int nWndWidth, int nWndHeight, int* nVideoX1, int* nVideoY1, int* nVideoWidth, int* nVideoHeight, int nMaxStretchPercent)
    {
        int nTempHeight, nTempWidth, x, y, nHeight, newHeight, newWidth, nWidth, yOffset, xOffset;

        // A source whose width is at least twice its height is treated as having double height.
        // This is the same test as IsHalfHeight.
        if (nSrcHeight > 0)
        {
            if ((int)nSrcWidth / nSrcHeight >= 2)
            {
                nSrcHeight <<= 1;
            }
        }

        nHeight = nSrcHeight;
        nWidth = nSrcWidth;

        nTempHeight = nHeight;

        // Sizes below 1 become 1 so that the aspect divisions below never divide by zero.
        if ((Int32)nHeight < (Int32)1)
            nTempHeight = 1;

        nHeight = nTempHeight;

        nTempWidth = nWidth;

        if ((Int32)nWidth < (Int32)1)
            nTempWidth = 1;

        nWidth = nTempWidth;

        newWidth = nWndWidth;

        if (nTempWidth > 0)
        {
            // Fit to the window width first. If that is too tall, fit to the height instead. For
            // example, source 640x480 in an 800x500 window gives height 600, which is too tall, so
            // the size becomes 666x500.
            newHeight = nTempHeight * nWndWidth / nTempWidth;
        }
        else
        {
            newHeight = 0;
        }

        if (newHeight > (int)nWndHeight)
        {
            newHeight = nWndHeight;

            if (nTempHeight > 0)
            {
                newWidth = nTempWidth * nWndHeight / nTempHeight;
            }
            else
            {
                newWidth = 0;
            }
        }

        int up_percent = 0;

        // The stretch is limited to 0..100 percent, and a negative value means no stretch.
        if ((Int32)nMaxStretchPercent > (Int32)0)
        {
            up_percent = nMaxStretchPercent;

            if ((Int32)nMaxStretchPercent > (Int32)100)
            {
                up_percent = 100;
            }
        }

        // The stretch applies along the axis that did not fill the window and is capped at the
        // window size. In the 666x500 example a 10% stretch gives 666 + 66 = 732 wide.
        if (newWidth == (Int32)nWndWidth)
        {
            newHeight = up_percent * newHeight / 100 + newHeight;

            if (newHeight > (Int32)nWndHeight)
            {
                newHeight = nWndHeight;
            }
        }
        else
        {
            newWidth = up_percent * newWidth / 100 + newWidth;

            if (newWidth > (Int32)nWndWidth)
            {
                newWidth = nWndWidth;
            }
        }

        // The offsets center the image in the window and are never negative. For example, (800 -
        // 732) / 2 = 34.
        y = (Int32)(nWndHeight - newHeight) / 2;
        int new_y;
        if (y >= 0)
        {
            new_y = y;
        }
        else
        {
            new_y = 0;
        }

        y = new_y;
        x = (nWndWidth - newWidth) / 2;
        int new_x;
        if (x >= 0)
        {
            new_x = x;
        }
        else
        {
            new_x = 0;
        }

        x = new_x;

        // The window point is made relative to the displayed image and clamped into [0, size-1].
        // For example, a click at x = 100 gives 66. The outputs are in displayed-image pixels, not
        // source pixels.
        yOffset = nWndY1 - y;
        xOffset = nWndX1 - x;

        if (xOffset < (Int32)0)
        {
            xOffset = 0;
        }
        else if (xOffset > (Int32)(newWidth - 1))
        {
            xOffset = newWidth - 1;
        }

        if ((Int32)yOffset < (Int32)0)
        {
            yOffset = 0;
        }
        else if (yOffset > (Int32)(newHeight - 1))
        {
            yOffset = newHeight - 1;
        }

        *nVideoX1 = xOffset;
        *nVideoY1 = yOffset;
        *nVideoWidth = newWidth;
        *nVideoHeight = newHeight;
    }
}
