/*
 * Gathers Module1 helpers that work on raw struct pointers. They provide float remainders,
 * RSA-style key arithmetic over two int primes with a string decryptor, and thin VCMS and VAFP
 * wrappers that forward only after the wrapper's m_bInitialized flag is set. CAudioPlayerInstance
 * holds request flags that callers set and pu consumes on each call to drive its
 * CWrapAudioFilePlayer. CMultiLiveViewer and CMultiPlaybackViewer are walked as two and four
 * records 1044 bytes apart, and each playback slot reports its connection state to a shared
 * CPlaybackSyncHelper. The rest fills fixed-size string buffers, keeps a GCHandle inside a bw
 * record, and runs destroy-then-maybe-free routines.
 */
using System;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// The remainder is taken in double and narrowed back to float, and the C# % operator gives it
    /// the sign of the dividend, so fmodf(-7, 3) is -1 and fmodf(7, -3) is 1.
    /// </summary>
    internal static float fmodf(float _X, float _Y) { return ((float)((double)_X % (double)_Y)); }

    /// <summary>
    /// Same computation as fmodf under the other name, so both spellings give identical results for
    /// the same arguments.
    /// </summary>
    internal static float fmod(float _X, float _Y) { return ((float)((double)_X % (double)_Y)); }

    /// <summary>
    /// Modulus of the key pair: the product of the two primes, for example 3 and 11 give 33; pThis
    /// is not read and the int product can overflow for large primes.
    /// </summary>
    internal static unsafe int nm(CCryptoTool* pThis, int nPrime1, int nPrime2)
    {
        return nPrime1 * nPrime2;
    }

    /// <summary>
    /// Searches upward from 2 for the first candidate coprime with the totient (p-1)(q-1), testing
    /// each with nq; for primes 3 and 11 the totient is 20, 2 shares factor 2, so 3 is returned.
    /// </summary>
    internal static unsafe int nn(CCryptoTool* pThis, int nPrime1, int nPrime2)
    {
        // The totient is formed in int and then carried as float, because nq works on floats.
        int nTotient = (nPrime1 - 1) * (nPrime2 - 1); // totient
        float fCandidate = 2.0f;
        float fTotient = (float)(nTotient);
        // The search stops below 100000; if no coprime candidate is found in that range the method
        // returns 0, which callers must treat as failure.
        for (; fCandidate < 100000.0f; fCandidate++)
        {
            if (nq(pThis, fTotient, fCandidate))
                return (int)fCandidate;
        }

        return 0;
    }

    /// <summary>
    /// Derives the inverse key by trying multipliers k = 1, 2, ... until (totient*k + 1) divided by
    /// the encrypting key is a whole number; with totient 20 and key 3, k = 1 gives 21/3 = 7, so 7
    /// is returned.
    /// </summary>
    internal static unsafe int np(CCryptoTool* pThis, int nPrime1, int nPrime2, int nEncryptingKey)
    {
        int t = (nPrime1 - 1) * (nPrime2 - 1); //totient
        float fMultiplier = 1.0f;
        float c;
        double c2;
        float n = (float)(t);
        float b_key = (float)(nEncryptingKey);
        do
        {
             // The division is done in double so the fraction survives and the whole-number test
             // on the next lines can detect it.
             c2 = ((double)n * (double)fMultiplier + 1.0) / (double)(b_key);
             c = (float)c2;
             // The quotient counts as whole when its float value equals the float of its truncated
             // int; a fractional result such as 41/3 fails because truncation drops the fraction.
             if (c == (float)(int)c2)
                 return (int)c;
             fMultiplier += 1.0f;
        }
        while (fMultiplier < 100000.0f);
        // Reached only when no multiplier below 100000 gives a whole quotient; 0 then signals that
        // no key was found.
        return 0;
    }

    /// <summary>
    /// Returns true when X and Y are coprime, using Euclid's algorithm on floats; for 20 and 3 the
    /// pairs run (3,2), (2,1), (1,0), leaving 1, so the result is true.
    /// </summary>
    internal static unsafe bool nq(CCryptoTool* pThis, float X, float Y)
    {
        // Swaps X and Y with add/subtract arithmetic so the larger value comes first; for X=3,
        // Y=20 this leaves X=20, Y=3.
        if (X < Y)
        {
            X += Y;
            Y = X - Y;
            X -= Y;
        }
        // When Y is zero the loop is skipped and the test below checks X directly, so nq(1, 0) is
        // true and nq(5, 0) is false.
        if (Y != 0.0f)
        {
            float Z;
            do
            {
                // Each pass replaces the pair with (Y, X mod Y); when the remainder reaches zero,
                // X holds the greatest common divisor.
                Z = (float)((double)(X) % (double)(Y));
                X = Y;
                Y = Z;
            }
            while (Z != 0.0f);
        }
        // Only a gcd of exactly 1 means coprime; any other gcd, such as 2 for 20 and 2, returns
        // false.
        if (X != 1.0f)
        {
            return false;
        } 

        return true;
    }

    /// <summary>
    /// Decrypts a NUL-terminated string. It measures the input, has ny expand it into a temporary
    /// bit buffer and return the bit count, and has ns decrypt those bits into pOutStr with the
    /// private key and modulus. It then frees the buffer and returns the length of the resulting
    /// output string.
    /// </summary>
    internal static unsafe int nw(CCryptoTool* pThis, int nPrivateKey, int nPrimeFactor, sbyte* pInStr, sbyte* pOutStr)
    {       
        // decrypt a string
        int nInLength;
        // The output is set to an empty string first, so the returned length is 0 if ns writes
        // nothing into it.
        int nBitCount;

        *pOutStr = (sbyte)(0);
        // Walks to the terminating zero; the pointer difference gives the input length in bytes,
        // so an empty input gives 0.
        sbyte* pInEnd = pInStr;
        while ((*(pInEnd) != 0))
        {
            pInEnd = pInEnd + 1;
        }
        nInLength = (int)((nint)(pInEnd) - (nint)(pInStr));
        // The bit buffer is taken from the allocator returned by aoz, sized at eight bytes per
        // input byte (length shifted left by 3), and it must be released with apc on the same
        // allocator.
        byte* pBitBuffer = (byte*)(apd(aoz(20000000u, false), nInLength << 3));
        nBitCount = ny(pThis, pBitBuffer, pInStr);
        ns(pThis, nPrivateKey, nPrimeFactor, pBitBuffer, nBitCount, (byte*)(pOutStr));
        if (pBitBuffer != null)
        {
            apc(aoz(20000000u, false), (void*)(pBitBuffer));
        }
        // The output length is measured by scanning for the zero that ns is expected to leave, so
        // pOutStr must be large enough to hold the decrypted text and its terminator.
        sbyte* pOutEnd = pOutStr;
        while ((*(pOutEnd) != 0))
        {
            pOutEnd = pOutEnd + 1;
        }
        return (int)((nint)(pOutEnd) - (nint)(pOutStr));
    }

    /// <summary>
    /// Every CConfigCmsSystem wrapper below follows one rule: when m_bInitialized is zero it never
    /// touches m_hCmsCfg, and it returns false, 0 or nothing. When the flag is set it forwards
    /// straight to the matching VCMS call.
    /// </summary>
    internal static unsafe void oe(CConfigCmsSystem* pThis)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized != 0)
        {
            VCMSClear(pConfig->m_hCmsCfg);
        }
    }

    internal static unsafe void of(CConfigCmsSystem* pThis, sbyte* pFilename)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized != 0)
        {
            VCMSSetFilename(pConfig->m_hCmsCfg, pFilename);
        }
    }

    internal static unsafe void og(CConfigCmsSystem* pThis, sbyte* pInstalledPath)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized != 0)
        {
            VCMSSetFilenameFromInstalledPath(pConfig->m_hCmsCfg, pInstalledPath);
        }
    }

    /// <summary>
    /// Saving through a wrapper that was never initialized reports false, the same result the
    /// caller would see if VCMSSave failed.
    /// </summary>
    internal static unsafe bool oh(CConfigCmsSystem* pThis)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSSave(pConfig->m_hCmsCfg);
    }

    internal static unsafe bool oi(CConfigCmsSystem* pThis)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSLoad(pConfig->m_hCmsCfg);
    }

    internal static unsafe bool oj(CConfigCmsSystem* pThis, stCmsCfgFileGlobal* pGlobal)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSGetGlobal(pConfig->m_hCmsCfg, pGlobal);
    }

    internal static unsafe bool ok(CConfigCmsSystem* pThis, stCmsCfgFileGlobal* pGlobal)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSSetGlobal(pConfig->m_hCmsCfg, pGlobal);
    }

    /// <summary>
    /// The server count is 0 for an uninitialized wrapper, so a loop over op indices runs zero
    /// times there.
    /// </summary>
    internal static unsafe int ol(CConfigCmsSystem* pThis)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return 0;
        }
        return (int)(VCMSGetServerCount(pConfig->m_hCmsCfg));
    }

    internal static unsafe bool om(CConfigCmsSystem* pThis)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSClearServers(pConfig->m_hCmsCfg);
    }

    internal static unsafe void oo(CConfigCmsSystem* pThis, stCmsCfgFileServer* pServer)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized != 0)
        {
            VCMSAddServer(pConfig->m_hCmsCfg, pServer);
        }
    }

    /// <summary>
    /// nServerNo is passed through unchecked; any range validation is left to VCMSGetServer.
    /// </summary>
    internal static unsafe bool op(CConfigCmsSystem* pThis, int nServerNo, stCmsCfgFileServer* pServer)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSGetServer(pConfig->m_hCmsCfg, nServerNo, pServer);
    }

    internal static unsafe bool oq(CConfigCmsSystem* pThis, sbyte* pBuffer, int nBufferSize)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSReadCurrentVersion(pConfig->m_hCmsCfg, pBuffer, nBufferSize);
    }

    internal static unsafe bool os(CConfigCmsSystem* pThis, sbyte* pBuffer, int nBufferSize)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSReadInstalledPath(pConfig->m_hCmsCfg, pBuffer, nBufferSize);
    }

    internal static unsafe bool ot(CConfigCmsSystem* pThis, sbyte* pSubFormName, int nWindowState, tagRECT* pRestoreRect, int nSplitMode, int nSelectedCam)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSWriteLastWindowPosition(pConfig->m_hCmsCfg, nWindowState, pRestoreRect, nSplitMode);
    }

    internal static unsafe bool ov(CConfigCmsSystem* pThis, sbyte* pSubFormName, int* nWindowState, tagRECT* pRestoreRect, int* nSplitMode, int* nSelectedCam)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSReadLastWindowPosition(pConfig->m_hCmsCfg, nWindowState, pRestoreRect, nSplitMode);
    }

    /// <summary>
    /// Only the source's flag is checked; pDest's m_hCmsCfg is handed to VCMSCopyConfigTo as is, so
    /// the caller must make sure pDest is initialized.
    /// </summary>
    internal static unsafe bool ow(CConfigCmsSystem* pThis, CConfigCmsSystem* pDest)
    {
        CConfigCmsSystem* pConfig = pThis;
        if (pConfig->m_bInitialized == 0)
        {
            return false;
        }
        return VCMSCopyConfigTo(pConfig->m_hCmsCfg, pDest->m_hCmsCfg);
    }
    
    /// <summary>
    /// The CWrapAudioFilePlayer wrappers that follow use the same gate: an uninitialized player
    /// makes them return false or do nothing, otherwise they forward to the matching VAFP call on
    /// m_hWrapAudioFilePlayer.
    /// </summary>
    internal static unsafe bool pa(CWrapAudioFilePlayer* pThis, sbyte* pFileName)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        return VAFPOpen(pPlayer->m_hWrapAudioFilePlayer, pFileName);
    }

    internal static unsafe void pb(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized != 0)
        {
            VAFPClose(pPlayer->m_hWrapAudioFilePlayer);
        }
    }

    internal static unsafe bool pc(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        return VAFPPlay(pPlayer->m_hWrapAudioFilePlayer);
    }

    internal static unsafe bool pd(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        return VAFPPause(pPlayer->m_hWrapAudioFilePlayer);
    }

    internal static unsafe bool pe(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        return VAFPStop(pPlayer->m_hWrapAudioFilePlayer);
    }

    internal static unsafe bool pf(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        // Returns false both when the player is uninitialized and when it is simply not playing,
        // so pu treats either case as "finished" for looping.
        return VAFPbIsPlaying(pPlayer->m_hWrapAudioFilePlayer);
    }

    internal static unsafe bool pg(CWrapAudioFilePlayer* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = (pThis);
        if (pPlayer->m_bInitialized == 0)
        {
            return false;
        }
        return VAFPRestart(pPlayer->m_hWrapAudioFilePlayer);
    }

    internal static double hypot(double x, double y) { return (_hypot(x, y)); }

    /// <summary>
    /// Copies the exception held by _Rhs into pThis with __ExceptionPtrCopy and returns pThis, so
    /// assignments can be chained.
    /// </summary>
    internal static unsafe std.exception_ptr* ph(std.exception_ptr* pThis, std.exception_ptr* _Rhs)
    {
        std.exception_ptr* pTarget = (pThis);
        __ExceptionPtrCopy((void*)(pTarget), (void*)(_Rhs));
        return (pTarget);
    }

    /// <summary>
    /// Stores the first int of the parent container into the first int of the iterator; with a null
    /// parent the iterator is left unchanged.
    /// </summary>
    internal static unsafe void pk(std._Iterator_base12* pThis, std._Container_base12* _Parent)
    {
        std._Iterator_base12* pIterator = (pThis);
        if (_Parent != null)
        {
            *(int*)(pIterator) = *(int*)(_Parent);
        }
    }

    /// <summary>
    /// Returns pThis without reading pOther, so the target's contents stay as they were.
    /// </summary>
    internal static unsafe std.ba* pl(std.ba* pThis, std.ba* pOther)
    {
        std.ba* pTarget = (pThis);
        return (pTarget);
    }

    /// <summary>
    /// The copy is bounded to 256 bytes, including the terminator, of the destination buffer.
    /// </summary>
    internal static unsafe int pm(a.ad* _Dest, sbyte* _Source)
    {
        return (strcpy_s((sbyte*)(_Dest), 256, _Source));
    }

    /// <summary>
    /// Initializes a CAudioPlayerInstance in place. It allocates 12 bytes, builds a
    /// CWrapAudioFilePlayer in them with ox and stores the result, then sets every flag to idle
    /// except looping, which starts on.
    /// </summary>
    internal static unsafe CAudioPlayerInstance* pn(CAudioPlayerInstance* pThis)
    {
        CAudioPlayerInstance* pInstance = (pThis);
        bool bConstructed = false;
        CWrapAudioFilePlayer* pMemory = (CWrapAudioFilePlayer*)(@new(12u));
        CWrapAudioFilePlayer* pPlayer;
        // bConstructed is set only after ox returns, so if ox throws, the finally block frees the
        // raw 12 bytes before the exception propagates; after a normal return the memory belongs
        // to m_hWrapAudioFilePlayer.
        try
        {
            if (pMemory != null)
            {
                pPlayer = ox(pMemory);
                bConstructed = true;
            }
            else
            {
                // A failed allocation leaves the player pointer null, and every later call then
                // passes null to the wrappers.
                pPlayer = null;
                bConstructed = true;
            }
        }
        finally
        {
            if (!bConstructed)
            {
                delete((void*)(pMemory));
            }
        }
        pInstance->m_hWrapAudioFilePlayer = pPlayer;
        pInstance->m_sFilenameToBePlayed[0] = (sbyte)(0);
        pInstance->m_bPlayRequested = (sbyte)(0);
        pInstance->m_bPlaying = (sbyte)(0);
        pInstance->m_bLoopWhilePlaying = (sbyte)(1);
        pInstance->m_bRestartRequested = (sbyte)(0);
        pInstance->m_bPaused = (sbyte)(0);
        return pInstance;
    }

    /// <summary>
    /// Queues a file for playback: the name is copied into the 260-byte buffer and m_bPlayRequested
    /// is raised, but the file is only opened on the next pu call.
    /// </summary>
    internal static unsafe void pp(CAudioPlayerInstance* pThis, sbyte* pFileName, bool bLoop)
    {
        CAudioPlayerInstance* pInstance = (pThis);
        sbyte* pFileNameBuffer = (&pInstance->m_sFilenameToBePlayed[0]);
        strcpy_s(pFileNameBuffer, 260u, pFileName);
        pInstance->m_bPlayRequested = (sbyte)(1);
        pInstance->m_bLoopWhilePlaying = bLoop ? (sbyte)(1) : (sbyte)(0);
    }

    /// <summary>
    /// Requests a restart and marks the instance playing; pu performs the stop, restart and play
    /// sequence on its next call unless the instance is paused.
    /// </summary>
    internal static unsafe void pq(CAudioPlayerInstance* pThis)
    {
        CAudioPlayerInstance* pInstance = (pThis);
        pInstance->m_bRestartRequested = (sbyte)(1);
        pInstance->m_bPlaying = (sbyte)(1);
    }

    /// <summary>
    /// These three setters only change flags; pu applies them on its next call, so nothing happens
    /// to the player until then.
    /// </summary>
    internal static unsafe void pr(CAudioPlayerInstance* pThis) { CAudioPlayerInstance* pInstance = (pThis); pInstance->m_bPlaying = (sbyte)(0); }

    internal static unsafe void ps(CAudioPlayerInstance* pThis) { CAudioPlayerInstance* pInstance = (pThis); pInstance->m_bPaused = (sbyte)(1); }

    internal static unsafe void pt(CAudioPlayerInstance* pThis) { CAudioPlayerInstance* pInstance = (pThis); pInstance->m_bPaused = (sbyte)(0); }

    /// <summary>
    /// Advances the player state on each call. A pending open runs first. Then, while playing and
    /// not paused, a pending restart stops, rewinds and plays the file. Otherwise, if looping is on
    /// and the player has finished, a restart is queued for the following call.
    /// </summary>
    internal static unsafe void pu(CAudioPlayerInstance* pThis)
    {
        CAudioPlayerInstance* pInstance = (pThis);
        if (pInstance->m_bPlayRequested != 0)
        {
            // The result of the open is not checked; the request flag is cleared whether or not
            // VAFPOpen succeeds.
            pa(pInstance->m_hWrapAudioFilePlayer, &(pInstance->m_sFilenameToBePlayed[0]));
            pInstance->m_bPlayRequested = (sbyte)(0);
        }
        if ((pInstance->m_bPlaying != 0) && (pInstance->m_bPaused == 0))
        {
            if (pInstance->m_bRestartRequested != 0)
            {
                // Stop, then restart, then play: the order makes playback begin from the file's
                // start even if it was mid-way.
                pe(pInstance->m_hWrapAudioFilePlayer);
                pg(pInstance->m_hWrapAudioFilePlayer);
                pc(pInstance->m_hWrapAudioFilePlayer);
                pInstance->m_bRestartRequested = (sbyte)(0);
            }
            else
                if ((pInstance->m_bLoopWhilePlaying != 0) && (!pf(pInstance->m_hWrapAudioFilePlayer)))
                {
                    pInstance->m_bRestartRequested = (sbyte)(1);
                }
        }
    }

    /// <summary>
    /// Bounded copy into a 260-byte destination, terminator included.
    /// </summary>
    internal static unsafe int pv(a.br* _Dest, sbyte* _Source)
    {
        return (strcpy_s((sbyte*)(_Dest), 260, _Source));
    }

    /// <summary>
    /// Converts a managed string to ANSI with the Marshal API and copies it into pStr, bounded by
    /// nSize.
    /// </summary>
    internal static unsafe void qd(sbyte* pStr, uint nSize, string oString)
    {
        sbyte* pDest = (pStr);
        *(pDest) = (sbyte)(0);
        System.IntPtr hAnsiString = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(oString);
        sbyte* pSource = (sbyte*)((void*)(hAnsiString));
        if (pSource != (null))
        {
            strcpy_s(pDest, nSize, pSource);
        }
        // The unmanaged copy is freed on every path, including when the copy was skipped.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(hAnsiString);
    }

    /// <summary>
    /// UTF-16 version of qd: nSize counts characters, the first character is zeroed beforehand, and
    /// the unmanaged copy is always freed.
    /// </summary>
    internal static unsafe void qe(char* pStr, uint nSize, string oString)
    {
        char* pDest = (pStr);
        *(short*)(pDest) = (short)(0);
        System.IntPtr hUniString = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(oString);
        char* pSource = (char*)((void*)(hUniString));
        if (pSource != (null))
        {
            wcscpy_s(pDest, nSize, pSource);
        }
        System.Runtime.InteropServices.Marshal.FreeHGlobal(hUniString);
    }

    /// <summary>
    /// Appends to a 260-byte destination, so the existing text plus the appended text and
    /// terminator must fit in 260 bytes.
    /// </summary>
    internal static unsafe int qf(a.br* _Dest, sbyte* _Source)
    {
        return (strcat_s((sbyte*)(_Dest), 260, _Source));
    }

    /// <summary>
    /// qg copies and qh appends wide strings, and both use a 260-character bound.
    /// </summary>
    internal static unsafe int qg(a.bv* _Dest, char* _Source)
    {
        return (wcscpy_s((char*)(_Dest), 260, _Source));
    }

    internal static unsafe int qh(a.bv* _Dest, char* _Source)
    {
        return (wcscat_s((char*)(_Dest), 260, _Source));
    }

    /// <summary>
    /// Only positions 0 and 1 are valid, because the live viewers form a block of two records.
    /// </summary>
    internal static unsafe bool qm(CMultiLiveViewer* pThis, int nPos)
    {
        return (nPos >= 0) && (nPos < 2);
    }

    /// <summary>
    /// A slot is usable only when its position is in range, its m_bInitialized flag is set and its
    /// m_hLiveViewer handle is nonzero; the other live-viewer helpers use this test before touching
    /// a slot.
    /// </summary>
    internal static unsafe bool qn(CMultiLiveViewer* pThis, int nPos)
    {
        CMultiLiveViewer* pViewers = (pThis);
        if ((nPos < 0) || (nPos >= 2))
            return false;
        // Each slot record starts 1044 bytes after the previous one, so slot 1 begins at byte
        // 1044.
        CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
        if (pViewer->m_bInitialized == 0)
            return false;
        return pViewer->m_hLiveViewer != 0;
    }

    /// <summary>
    /// Disables the slot by clearing its flag only; its handle is left in place, so qs still
    /// reaches it.
    /// </summary>
    internal static unsafe bool qp(CMultiLiveViewer* pThis, int nPos)
    {
        CMultiLiveViewer* pViewers = (pThis);
        if ((nPos < 0) || (nPos >= 2))
            return false;
        CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
        pViewer->m_bInitialized = (sbyte)(0);
        return true;
    }

    /// <summary>
    /// Disables both slots in one call, the same effect as calling qp for positions 0 and 1.
    /// </summary>
    internal static unsafe void qq(CMultiLiveViewer* pThis)
    {
        CMultiLiveViewer* pViewers = (pThis);
        pViewers->m_bInitialized = (sbyte)(0);
        CMultiLiveViewer* pSecondViewer = (CMultiLiveViewer*)((byte*)pViewers + 1044);
        pSecondViewer->m_bInitialized = (sbyte)(0);
    }

    /// <summary>
    /// Calls ahr for each usable slot with its network type, server name, RTSP address and port,
    /// overlay and status strings. It then reads the slot's status with ahu and returns the last
    /// nonzero status. For statuses (3, 0) it returns 3, for (3, 5) it returns 5, and it returns 0
    /// when both succeed.
    /// </summary>
    internal static unsafe int qr(CMultiLiveViewer* pThis)
    {
        CMultiLiveViewer* pViewers = (pThis);
        int nResult = 0;
        int nPos = 0;
        for (; nPos < 2; ++nPos)
        {
            if (qn(pViewers, nPos))
            {
                CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
                ahr(pViewer->m_hLiveViewer, pViewer->m_nNetworkType, &(pViewer->m_serverName[0]), pViewer->m_oVideoSourceSelection.rtsp_cAddress, pViewer->m_oVideoSourceSelection.rtsp_iPortNo, &(pViewer->m_sVideoOverlayString[0]), &(pViewer->m_sStatusString[0]));
                int nConnectionStatus = ahu(pViewer->m_hLiveViewer);
                int nNewResult = (nConnectionStatus == 0) ? nResult : nConnectionStatus;
                nResult = nNewResult;
            }
        }
        return nResult;
    }

    /// <summary>
    /// Calls ahx for every nonzero handle in both slots, including slots whose m_bInitialized flag
    /// has been cleared.
    /// </summary>
    internal static unsafe void qs(CMultiLiveViewer* pThis)
    {
        CMultiLiveViewer* pViewers = (pThis);
        CMultiLiveViewer* pViewer = pViewers;
        uint nRemaining = 2u;
        for (; nRemaining > 0u; --nRemaining)
        {
            uint nViewerHandle = (uint)(pViewer->m_hLiveViewer);
            if (nViewerHandle != 0U) ahx(nViewerHandle);
            pViewer = (CMultiLiveViewer*)((byte*)pViewer + 1044);
        }
    }

    /// <summary>
    /// Reports a usable slot as good when ahy returns true or, failing that, when ahu reports
    /// status 0; unusable slots give false.
    /// </summary>
    internal static unsafe bool qt(CMultiLiveViewer* pThis, int nPos)
    {
        CMultiLiveViewer* pViewers = (pThis);
        if (!qn(pViewers, nPos))
            return false;
        CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
        int nLiveViewerHandle = pViewer->m_hLiveViewer;
        if (ahy(nLiveViewerHandle))
        {
            return true;
        }
        return ahu(nLiveViewerHandle) == 0;
    }

    /// <summary>
    /// qw forwards a tracking box and qx forwards a resolution to the slot's viewer, and each does
    /// nothing for an unusable slot.
    /// </summary>
    internal static unsafe void qw(CMultiLiveViewer* pThis, int nPos, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        CMultiLiveViewer* pViewers = (pThis);
        if (qn(pViewers, nPos))
        {
            CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
            air(pViewer->m_hLiveViewer, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
        }
    }

    internal static unsafe void qx(CMultiLiveViewer* pThis, int nPos, int nResolution)
    {
        CMultiLiveViewer* pViewers = (pThis);
        if (qn(pViewers, nPos))
        {
            CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pViewers + nPos * 1044);
            ahs(pViewer->m_hLiveViewer, nResolution);
        }
    }

    /// <summary>
    /// The playback viewers form four slots, positions 0 to 3, with the same 1044-byte stride as
    /// the live viewers.
    /// </summary>
    internal static unsafe bool rc(CMultiPlaybackViewer* pThis, int nPos)
    {
        return (nPos >= 0) && (nPos < 4);
    }

    /// <summary>
    /// A playback slot is usable only when in range, flagged initialized and holding a nonzero
    /// m_hPlaybackViewer; the playback helpers below use this test.
    /// </summary>
    internal static unsafe bool rd(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if ((nPos < 0) || (nPos >= 4))
            return false;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        if (pViewer->m_bInitialized == 0)
            return false;
        return pViewer->m_hPlaybackViewer != 0;
    }

    /// <summary>
    /// Stores the connection settings for one slot, creating its playback viewer on first use, then
    /// marks the slot initialized. An out-of-range position returns false, and every in-range
    /// position returns true.
    /// </summary>
    internal static unsafe bool re(CMultiPlaybackViewer* pThis, int nPos, int nNetworkType, sbyte* pServerName, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if ((nPos < 0) || (nPos >= 4))
            return false;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        pViewer->m_nNetworkType = nNetworkType;
        // Each text field is copied with a 256-byte bound.
        strcpy_s(&(pViewer->m_serverName[0]), 256u, pServerName);
        strcpy_s(&(pViewer->m_sAddress[0]), 256u, pAddress);
        pViewer->m_nPortNo = nPort;
        pViewer->m_nCamNo = nCamNo;
        strcpy_s(&(pViewer->m_sUsername[0]), 256u, pUsername);
        strcpy_s(&(pViewer->m_sPassword[0]), 256u, pPassword);
        // The viewer is built only when the slot has no handle yet, so repeated calls update the
        // settings but reuse the existing viewer.
        if (pViewer->m_hPlaybackViewer == 0)
        {
            void* pMemory = @new(12u);
            CDorrezoPlaybackViewer* pNewPlaybackViewer = (CDorrezoPlaybackViewer*)(pMemory);
            bool bConstructed = false;
            CDorrezoPlaybackViewer* pPlaybackViewer;
            // bConstructed becomes true only after aiz returns, so the finally block frees the 12
            // bytes only when aiz throws.
            try
            {
                if (pNewPlaybackViewer != null)
                {
                    pPlaybackViewer = aiz(pNewPlaybackViewer);
                    bConstructed = true;
                }
                else
                {
                    pPlaybackViewer = null;
                    bConstructed = true;
                }
            }
            finally
            {
                if (!bConstructed)
                {
                    delete((void*)(pNewPlaybackViewer));
                }
            }
            // The handle is the viewer pointer stored as an int; ajc is then called on it with
            // false.
            pViewer->m_hPlaybackViewer = (int)(pPlaybackViewer);
            ajc(pPlaybackViewer, false);
        }

        pViewer->m_bInitialized = (sbyte)(1);
        return true;
    }

    /// <summary>
    /// Clears only the flag; the handle and stored settings remain, and re can later re-enable the
    /// slot with the same viewer.
    /// </summary>
    internal static unsafe bool rf(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if ((nPos < 0) || (nPos >= 4))
            return false;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        pViewer->m_bInitialized = (sbyte)(0);
        return true;
    }

    /// <summary>
    /// Disables all four slots by clearing each flag in turn.
    /// </summary>
    internal static unsafe void rg(CMultiPlaybackViewer* pThis)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        pViewers->m_bInitialized = (sbyte)(0);
        CMultiPlaybackViewer* pSecondViewer = (CMultiPlaybackViewer*)((byte*)pViewers + 1044);
        pSecondViewer->m_bInitialized = (sbyte)(0);
        CMultiPlaybackViewer* pThirdViewer = (CMultiPlaybackViewer*)((byte*)pViewers + 2 * 1044);
        pThirdViewer->m_bInitialized = (sbyte)(0);
        CMultiPlaybackViewer* pFourthViewer = (CMultiPlaybackViewer*)((byte*)pViewers + 3 * 1044);
        pFourthViewer->m_bInitialized = (sbyte)(0);
    }

    /// <summary>
    /// Only sets m_bSyncAsap; the flag is consumed elsewhere.
    /// </summary>
    internal static unsafe void rh(CMultiPlaybackViewer* pThis)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        pViewers->m_bSyncAsap = (sbyte)(1);
    }

    /// <summary>
    /// Calls ajd for each usable slot with its stored settings and reads its status with aje. The
    /// sync helper is told true for status 0 and false for any other status or an unusable slot.
    /// The last nonzero status is returned, or 0 when all succeed.
    /// </summary>
    internal static unsafe int ri(CMultiPlaybackViewer* pThis)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        int nPos = 0;
        int nLastConnectionStatus = 0;
        for (nPos = 0; nPos < 4; ++nPos)
        {
            if (rd(pViewers, nPos))
            {
                CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
                ajd(pViewer->m_hPlaybackViewer, pViewer->m_nNetworkType, &(pViewer->m_sAddress[0]), pViewer->m_nPortNo, pViewer->m_nCamNo, &(pViewer->m_sUsername[0]), &(pViewer->m_sPassword[0]));
                int nConnectionStatus = aje(pViewer->m_hPlaybackViewer);
                if (nConnectionStatus != 0)
                {
                    nLastConnectionStatus = nConnectionStatus;
                    xh(&(pViewers->m_oPlaybackSyncHelper), nPos, false);
                }
                else
                {
                    xh(&(pViewers->m_oPlaybackSyncHelper), nPos, true);
                }
            }
            else
            {
                xh(&(pViewers->m_oPlaybackSyncHelper), nPos, false);
            }
        }
        return nLastConnectionStatus;
    }

    /// <summary>
    /// Calls ajf for every nonzero handle, whether or not the slot is flagged initialized, and
    /// marks all four positions false in the sync helper.
    /// </summary>
    internal static unsafe void rj(CMultiPlaybackViewer* pThis)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        int nPos = 0;
        CPlaybackSyncHelper* pSyncHelper = (&(pViewers->m_oPlaybackSyncHelper));
        CMultiPlaybackViewer* pViewer = pViewers;
        for (nPos = 0; nPos < 4; ++nPos)
        {
            uint nViewerHandle = (uint)(pViewer->m_hPlaybackViewer);
            if (nViewerHandle != 0U) ajf(nViewerHandle);
            xh(pSyncHelper, nPos, false);
            pViewer = (CMultiPlaybackViewer*)((byte*)pViewer + 1044);
        }
    }

    /// <summary>
    /// A slot counts as ready when ajg returns true; otherwise aje decides, and the sync helper is
    /// updated to match. An unusable slot returns false without touching the helper.
    /// </summary>
    internal static unsafe bool rk(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
            return false;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        int nViewerHandle = pViewer->m_hPlaybackViewer;
        if (ajg(nViewerHandle))
            return true;
        if (aje(nViewerHandle) == 0)
        {
            xh(&(pViewers->m_oPlaybackSyncHelper), nPos, true);
            return true;
        }
        xh(&(pViewers->m_oPlaybackSyncHelper), nPos, false);
        return false;
    }

    /// <summary>
    /// Positions outside 0 to 3 are ignored, leaving the previous selection in place.
    /// </summary>
    internal static unsafe void rl(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if ((nPos >= 0) && (nPos < 4))
            pViewers->m_nSelectedCamIndex = nPos;
    }

    /// <summary>
    /// Passes whether split mode is 0, together with the selected camera index, to the sync helper
    /// through xi.
    /// </summary>
    internal static unsafe void rm(CMultiPlaybackViewer* pThis, int nSplitMode)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        xi(&(pViewers->m_oPlaybackSyncHelper), nSplitMode == 0, pViewers->m_nSelectedCamIndex);
    }

    /// <summary>
    /// rn, ro and rq query the slot's viewer and return false, nothing or 0 for an unusable slot;
    /// rp copies the stored server name bounded by nDim.
    /// </summary>
    internal static unsafe bool rn(CMultiPlaybackViewer* pThis, int nPos, stServerInfo* pServerInfo)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
            return false;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        return ajh(pViewer->m_hPlaybackViewer, pServerInfo);
    }

    internal static unsafe void ro(CMultiPlaybackViewer* pThis, int nPos, sbyte* pCameraName, int nDim)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
            return;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        ajj(pViewer->m_hPlaybackViewer, pCameraName, nDim);
    }

    internal static unsafe void rp(CMultiPlaybackViewer* pThis, int nPos, sbyte* pServerName, int nDim)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
            return;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        strcpy_s(pServerName, (uint)nDim, (sbyte*)(&pViewer->m_serverName[0]));
    }

    internal static unsafe int rq(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
            return 0;
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        int nResult = aji(pViewer->m_hPlaybackViewer);
        return nResult;
    }

    /// <summary>
    /// Same result as the slot usability test rd.
    /// </summary>
    internal static unsafe bool rr(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        return rd(pViewers, nPos);
    }

    /// <summary>
    /// Sends a playback command and speed to every usable slot, then passes the same values to the
    /// sync helper, so the helper learns of the command after the viewers do.
    /// </summary>
    internal static unsafe void rs(CMultiPlaybackViewer* pThis, int nCommand, int nSpeed)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        int nPos = 0;
        CMultiPlaybackViewer* pViewer = pViewers;
        for (nPos = 0; nPos < 4; ++nPos)
        {
            if (rd(pViewers, nPos))
                ajk(pViewer->m_hPlaybackViewer, nCommand, nSpeed);
            pViewer = (CMultiPlaybackViewer*)((byte*)pViewer + 1044);
        }
        xl(&(pViewers->m_oPlaybackSyncHelper), nCommand, nSpeed);
    }

    /// <summary>
    /// Seeks every usable slot to the given UTC time, then passes the time to the sync helper with
    /// xm.
    /// </summary>
    internal static unsafe void rt(CMultiPlaybackViewer* pThis, long nUtcTime)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        int nPos = 0;
        CMultiPlaybackViewer* pViewer = pViewers;
        for (nPos = 0; nPos < 4; ++nPos)
        {
            if (rd(pViewers, nPos))
                ajl(pViewer->m_hPlaybackViewer, nUtcTime);
            pViewer = (CMultiPlaybackViewer*)((byte*)pViewer + 1044);
        }
        xm(&(pViewers->m_oPlaybackSyncHelper), nUtcTime);
    }

    /// <summary>
    /// Forwards an export request for one slot to ajr; an unusable slot silently does nothing.
    /// </summary>
    internal static unsafe void ru(CMultiPlaybackViewer* pThis, int nPos, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, bool bExportDetectionBoxes, bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
        {
            return;
        }
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        ajr(pViewer->m_hPlaybackViewer, nUtcStartTime, nUtcStopTime, pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
    }

    /// <summary>
    /// Forwards ajs to the slot's viewer only when the slot is usable.
    /// </summary>
    internal static unsafe void rv(CMultiPlaybackViewer* pThis, int nPos)
    {
        CMultiPlaybackViewer* pViewers = (pThis);
        if (!rd(pViewers, nPos))
        {
            return;
        }
        CMultiPlaybackViewer* pViewer = (CMultiPlaybackViewer*)((byte*)pViewers + nPos * 1044);
        ajs(pViewer->m_hPlaybackViewer);
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its IntPtr, narrowed to 32 bits, in the first
    /// int of the bw record; call this before sb sets a target and sa frees it.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bw* rz(bw* pThis)
    {
        bw* pRoot = (pThis);
        System.IntPtr hTarget = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc((object)null));
        *(int*)(pRoot) = hTarget.ToInt32();
        return pRoot;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored int, frees it and zeroes the slot, so the record must
    /// not be used with sb again until rz is called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void sa(bw* pThis)
    {
        bw* pRoot = (pThis);
        System.IntPtr hTarget = new System.IntPtr(*(int*)(pRoot));
        System.Runtime.InteropServices.GCHandle oHandle = (System.Runtime.InteropServices.GCHandle)(hTarget);
        oHandle.Free();
        *(int*)(pRoot) = (int)(0);
    }

    /// <summary>
    /// Points the stored GCHandle at the given PlaybackDlg and returns the record; rz must have run
    /// first so a valid handle is stored.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bw* sb(bw* pThis, ClientInterface.PlaybackDlg t)
    {
        bw* pRoot = (pThis);
        System.IntPtr hTarget = new System.IntPtr(*(int*)(pRoot));
        System.Runtime.InteropServices.GCHandle oHandle = (System.Runtime.InteropServices.GCHandle)(hTarget);
        oHandle.Target = (object)t;
        return pRoot;
    }

    /// <summary>
    /// Runs ti on the callback, then frees its memory only when bit 0 of nFlags is set, so a call
    /// with 0 releases resources but keeps the memory; the same pointer is returned either way.
    /// </summary>
    internal static unsafe void* sc(CVideoCallback* pThis, uint nFlags)
    {
        CVideoCallback* pCallback = (pThis);
        ti(pCallback);
        if ((nFlags & 1) != 0)
        {
            delete((void*)(pCallback));
        }
        return pCallback;
    }

    /// <summary>
    /// Same pattern for an audio player instance: po performs the cleanup, and bit 0 of nFlags
    /// controls whether the memory is deleted.
    /// </summary>
    internal static unsafe void* sd(CAudioPlayerInstance* pThis, uint nFlags)
    {
        CAudioPlayerInstance* pInstance = (pThis);
        po(pInstance);
        if ((nFlags & 1) != 0)
        {
            delete((void*)(pInstance));
        }
        return pInstance;
    }

    /// <summary>
    /// se copies and sf appends into a 520-byte destination, each bound including the terminator.
    /// </summary>
    internal static unsafe int se(a.bm* _Dest, sbyte* _Source)
    {
        return (strcpy_s((sbyte*)(_Dest), 520, _Source));
    }

    internal static unsafe int sf(a.bm* _Dest, sbyte* _Source)
    {
        return (strcat_s((sbyte*)(_Dest), 520, _Source));
    }
}
