/*
 * Holds two kinds of static helpers. The first kind works on null-terminated byte or UTF-16
 * strings through raw pointers: it lowercases them, joins paths, takes the last path segment and
 * checks whether a file exists. The path helpers share one pattern: measure the length by scanning
 * to the terminator, copy with strcpy_s or wcscpy_s, add a backslash only when a non-empty path
 * lacks one, and in the subpath variants drop one leading backslash. The second kind forwards
 * calls from screenshot, video display, joystick and live-viewer handles to native functions keyed
 * by the handle's nID. Each wrapper checks nInitCheck first; when it is zero, a void wrapper does
 * nothing and a valued wrapper returns false, 0, -1 or null without calling native code.
 */
using System.Windows.Forms;

    partial class Module1
    {
        /// <summary>
        /// Lowercases a byte string in place. It first scans to the terminator to get the length,
        /// then passes each byte through the C runtime tolower. For example, "AbC" becomes "abc".
        /// An empty string is left unchanged.
        /// </summary>
        unsafe static internal void StrToLower(sbyte* pStr)
        {
            sbyte* p = pStr;
            while (*p != 0)
            {
                p++;
            }
            int nLen = (int)(p - pStr);
            for (uint i = 0; i < nLen; i++)
            {
                pStr[i] = (sbyte)(char)(tolower(pStr[i]));
            }
        }

        /// <summary>
        /// Asks GetSystemMetrics for the Windows SM_REMOTESESSION metric (0x1000), which is nonzero
        /// when the process runs in a Remote Desktop session, and turns any nonzero result into
        /// true.
        /// </summary>
        unsafe static internal bool IsRemoteSession()
        {
            int ret = GetSystemMetrics(0x00001000);
            if (ret != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes pPath, then a backslash if needed, then pFilename into pFullPathFile, where nDim
        /// is that buffer's capacity. The path length measured here sets both where the filename
        /// goes and how much room is left for it.
        /// </summary>
        unsafe static internal void MergePathWithFilename(sbyte* pFullPathFile, int nDim, sbyte* pPath, sbyte* pFilename)
        {
            sbyte* p = pPath;
            while (*p != 0)
            {
                p++;
            }
            int nLen = (int)(p - pPath);

            // Copies the whole path first, so the separator can be written directly after it at
            // index nLen.
            strcpy_s(pFullPathFile, (uint)nDim, pPath);

            // An empty path gets no separator, so the filename is copied to the start of the
            // buffer on its own.
            if (nLen > 0)
            {
                // The separator is added only when the buffer has more than nLen + 3 slots. For
                // example, a 6-character path needs nDim of at least 10; with less room the
                // filename is appended with no backslash.
                if (nDim > (nLen + 3))
                {
                    if (pPath[nLen - 1] != '\\')
                    {
                        // Writes the backslash over the old terminator and ends the string right
                        // after it. nLen then grows by one, so the filename starts after the
                        // separator: "C:\dir" plus "a.txt" gives "C:\dir\a.txt".
                        pFullPathFile[nLen] = (sbyte)'\\';
                        pFullPathFile[nLen+1] = 0;
                        nLen++;
                    }
                }
            }

            // Copies the filename at offset nLen and passes the capacity that remains, nDim -
            // nLen, so the copy is bounded by the rest of the buffer, not the whole buffer.
            strcpy_s((pFullPathFile + nLen), (uint)(nDim - nLen), pFilename);
        }

        /// <summary>
        /// Joins pPath and pSubPath into pFullPathFile, assuming a fixed capacity of 260 bytes.
        /// Unlike MergePathWithFilename it does no room check before adding the separator. It also
        /// removes one leading backslash from the subpath, so "C:\a" plus "\b" gives "C:\a\b"
        /// rather than "C:\a\\b".
        /// </summary>
        unsafe static internal void MergePathWithSubPath(sbyte* pFullPathFile, sbyte* pPath, sbyte* pSubPath)
        {
            
            sbyte* p = pPath;
            while (*p != 0)
            {
                p++;
            }
            uint nLen = (uint)(p - pPath);

            strcpy_s(pFullPathFile, 260, pPath);

            if (nLen > 0)
            {
                // A separator is inserted only when the path does not already end in a backslash,
                // which keeps "C:\" plus "x" as "C:\x".
                if (pPath[nLen - 1] != '\\')
                {
                    pFullPathFile[nLen] = (sbyte)'\\';
                    pFullPathFile[nLen+1] = 0;
                    nLen++;
                }
            }

            // Only a single leading backslash is skipped. A subpath starting with two backslashes
            // keeps the second one.
            if( *pSubPath == '\\' )
            {
                pSubPath++;
            }
            // The remaining capacity is 260 - nLen, counted from the start of the subpath's copy.
            strcpy_s((pFullPathFile + nLen), 260 - nLen, pSubPath);

        }


        /// <summary>
        /// UTF-16 counterpart of MergePathWithSubPath. It has the same steps and the same
        /// 260-character capacity, but counts in chars and copies with wcscpy_s.
        /// </summary>
        unsafe static internal void MergePathWithSubPathW(char* pFullPathFile, char* pPath, char* pSubPath)
        {

            char* p = pPath;
            while (*p != 0)
            {
                p++;
            }
            uint nLen = (uint)(p - pPath);

            wcscpy_s(pFullPathFile, 260, pPath);

            if (nLen > 0)
            {
                if (pPath[nLen-1] != '\\')
                {
                    pFullPathFile[nLen] = '\\';
                    pFullPathFile[nLen+1] = '\0';
                    nLen++;
                }
            }

            if (*pSubPath == '\\')
            {
                pSubPath++;
            }
            wcscpy_s((pFullPathFile + nLen), 260 - nLen, pSubPath);

        }




        /// <summary>
        /// Appends pSubPath to pPath in place, so pPath must be a writable buffer large enough for
        /// the joined result. It adds a backslash when the existing path lacks one and drops one
        /// leading backslash from the subpath.
        /// </summary>
        unsafe static internal void AppendPathWithSubPath(sbyte* pPath, sbyte* pSubPath)
        {

            sbyte* p = pPath;
            while (*p != 0)
            {
                p++;
            }
            uint nLen = (uint)(p - pPath);

            if (nLen > 0)
            {
                if (pPath[nLen - 1] != '\\')
                {
                    // The separator overwrites pPath's own terminator. A new terminator is written
                    // one position later so the string stays valid before the copy.
                    pPath[nLen] = (sbyte)'\\';
                    pPath[nLen + 1] = 0;
                    nLen++;
                }
            }

            if (*pSubPath == '\\')
            {
                pSubPath++;
            }
            // Copies the subpath at offset nLen with a bound of 260 measured from that offset.
            strcpy_s((pPath + nLen), 260, pSubPath);

        }

        /// <summary>
        /// Appends pFilename to pPath in place, adding a backslash when a non-empty path lacks one.
        /// Unlike AppendPathWithSubPath, any leading backslash on pFilename is kept.
        /// </summary>
        unsafe static internal void AppendPathWithFilename(sbyte* pPath, sbyte* pFilename)
        {
            uint nLen;
            sbyte* p = pPath;

            while (*p != 0)
            {
                p++;
            }
            nLen = (uint)(p - pPath);

            if (nLen > 0)
            {
                if (pPath[nLen-1] != '\\')
                {
                    pPath[nLen] = (sbyte)'\\';
                    pPath[nLen+1] = 0;
                    nLen++;
                }
            }

            // The copy starts after the path and any separator just added, with a bound of 260
            // from that position.
            strcpy_s((pPath + nLen), 260, pFilename);
        }


        /// <summary>
        /// Puts into pDst the text after the last backslash in pSrcPath, truncated to nDim - 1
        /// chars. It returns true only when that text is non-empty. For example, "C:\a\bc" gives
        /// "bc". A path with no backslash is copied whole, up to the limit.
        /// </summary>
        unsafe static internal bool ExtractLastFolderFromPath(char* pDst, int nDim, char* pSrcPath)
        {
            char* p;
            char wch;
            uint nLen;
            int m;
            uint i;

            // A non-positive capacity returns false before pDst is touched, because even the
            // terminator would not fit.
            if (nDim <= 0)
            {
                return false;
            }

            *pDst = '\0';

            m = 0;
            p = pSrcPath;
            while (*p != 0)
            {
                p++;
            }
            nLen = (uint)(p - pSrcPath);
            // A single pass over the source. Each backslash resets the write index m to 0, so each
            // new segment overwrites the one before it from the start of pDst.
            for (i = 0; i < nLen; i++)
            {
                wch = pSrcPath[i];
                if (wch == '\\')
                {
                    // Only m is reset, not the contents of pDst. With a trailing backslash, as in
                    // "C:\a\b\", no new segment follows, so the previous segment "b" stays as the
                    // result.
                    m = 0;
                }
                else
                {
                    // Characters beyond nDim - 1 in a segment are dropped. A terminator is written
                    // after every stored char, so pDst is always terminated within nDim.
                    if (m < (nDim - 1))
                    {
                        pDst[m] = wch;
                        m++;
                        pDst[m] = '\0';
                    }
                }
            }

            // Measures the result again instead of using m. An empty source or a path ending right
            // after the first backslash, such as "C:\", leaves pDst empty and so returns false.
            p = pDst;
            while (*p != 0)
            {
                p++;
            }
            nLen = (uint)(p - pDst);
            if (nLen > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns true only for a path that exists and is not a directory. GetFileAttributesW
        /// returns INVALID_FILE_ATTRIBUTES (0xFFFFFFFF) when the lookup fails, and 0x10 is
        /// FILE_ATTRIBUTE_DIRECTORY.
        /// </summary>
        unsafe static internal bool FileExists(char* szPath)
        {
            uint dwAttrib = GetFileAttributesW(szPath);
            return (dwAttrib != 0xFFFFFFFF) && ((dwAttrib & 0x00000010) == 0);
        }


        /// <summary>
        /// Does the same as StrToLower: it finds the length of the byte string, then lowercases
        /// each byte in place with tolower.
        /// </summary>
        unsafe static internal void StringToLower(sbyte* pStr)
        {
            sbyte* p = pStr;
            while (*p != 0)
            {
                p++;
            }
            int nLen = (int)(p - pStr);
            for (uint i = 0; i < nLen; i++)
            {
                pStr[i] = (sbyte)(char)(tolower(pStr[i]));
            }
        }

        /// <summary>
        /// UTF-16 variant. Each char goes through tolower and the result is cast back to char, in
        /// place, up to the terminator.
        /// </summary>
        unsafe static internal void StringToLowerW(char* pStr)
        {
            char* p = pStr;
            while (*p != 0)
            {
                p++;
            }
            int nLen = (int)(p - pStr);
            for (uint i = 0; i < nLen; i++)
            {
                pStr[i] = (char)tolower(pStr[i]);
            }
        }


        /// <summary>
        /// Passes straight through to CreateDirectoryW and returns its result, which is nonzero on
        /// success.
        /// </summary>
        unsafe static internal int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
        {
            return CreateDirectoryW(lpPathName, lpSecurityAttributes);
        }


        /// <summary>
        /// Screenshot wrappers: each forwards to a native function keyed by b-&gt;nID, but only
        /// after b-&gt;nInitCheck is nonzero. On an uninitialized handle the call is silently
        /// skipped.
        /// </summary>
        unsafe static internal void SetMinMaxZoomFactor(CScreenshotToolsWrapper* b, double nMinFactor, int nMaxFactor)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetMinMaxZoomFactor(b->nID, nMinFactor, nMaxFactor);
            }
        }

        unsafe static internal void SetScreenshotFormat(CScreenshotToolsWrapper* b, int nWidth, int nHeight, int nQuality)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetScreenshotFormat(b->nID, nWidth, nHeight, nQuality);
            }
        }

        unsafe static internal void SetPreventBorder(CScreenshotToolsWrapper* b, bool bPreventBorder)
        {
            if (b->nInitCheck != 0)
            {
                VSMPreventBorder(b->nID, bPreventBorder);
            }
        }

        unsafe static internal void SetAutoCenter(CScreenshotToolsWrapper* b, bool bAutoCenter)
        {
            if (b->nInitCheck != 0)
            {
                VSMAutoCenter(b->nID, bAutoCenter);
            }
        }

        unsafe static internal void SetPreviewWithCompression(CScreenshotToolsWrapper* b, bool bEnable)
        {
            if (b->nInitCheck != 0)
            {
                VSMPreviewWithCompression(b->nID, bEnable);
            }
        }
        
        unsafe static internal void SetIncludeColorRects(CScreenshotToolsWrapper* b, bool bInclude)
        {
            if (b->nInitCheck != 0)
            {
                VSMIncludeColorRects(b->nID, bInclude);
            }
        }

        unsafe static internal void SetIncludeTimestamp(CScreenshotToolsWrapper* b, bool bInclude)
        {
            if (b->nInitCheck != 0)
            {
                VSMIncludeTimestamp(b->nID, bInclude);
            }
        }

        /// <summary>
        /// Returns false on an uninitialized handle, so the caller cannot tell this case from a
        /// failed load in native code.
        /// </summary>
        unsafe static internal bool LoadScreenshotFile(CScreenshotToolsWrapper* b, sbyte* pFilename)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }

            return VSMLoadFile(b->nID, pFilename);
        }

        /// <summary>
        /// Same gate as LoadScreenshotFile: false when uninitialized, otherwise the native save
        /// result.
        /// </summary>
        unsafe static internal bool SaveScreenshotFile(CScreenshotToolsWrapper* b, sbyte* pFilename)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }

            return VSMSaveFile(b->nID, pFilename);
        }

        /// <summary>
        /// Hands a frame buffer with its size, a time object and a linked list of color rects, plus
        /// the rect resolution, to the native screenshot object.
        /// </summary>
        unsafe static internal void SetOriginalFrame(CScreenshotToolsWrapper* b, byte* pFrame, int nWidth, int nHeight, CVstTime* pVstTime, CLinkedList* pColorRectList, int nRectResolutionW, int nRectResolutionH)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetOriginalFrame(b->nID, pFrame, nWidth, nHeight, pVstTime, pColorRectList, nRectResolutionW, nRectResolutionH);
            }
        }

        /// <summary>
        /// Variant of SetOriginalFrame that passes the time as a long and the color rects as an
        /// array with an explicit count instead of a linked list. It forwards to
        /// VSMSetOriginalFrame2.
        /// </summary>
        unsafe static internal void SetOriginalFrameWithTime(CScreenshotToolsWrapper* b, byte* pFrame, int nWidth, int nHeight, long nLocalTime, stColorRect* pColorRectArray, int nRectCount, int nRectResolutionW, int nRectResolutionH)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetOriginalFrame2(b->nID, pFrame, nWidth, nHeight, nLocalTime, pColorRectArray, nRectCount, nRectResolutionW, nRectResolutionH);
            }
        }

        unsafe static internal void SetAsBlack(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetAsBlack(b->nID);
            }
        }

        /// <summary>
        /// Returns null when uninitialized and then does not write nWidth or nHeight, so callers
        /// should not read those outputs after a null result.
        /// </summary>
        unsafe static internal byte* GetOriginalFrame(CScreenshotToolsWrapper* b, int* nWidth, int *nHeight)
        {
            if (b->nInitCheck == 0)
            {
                return null;
            }

            return VSMGetOriginalFrame(b->nID, nWidth, nHeight);
        }

        /// <summary>
        /// Same contract as GetOriginalFrame: null and untouched outputs when uninitialized,
        /// otherwise the native zoomed frame and its size.
        /// </summary>
        unsafe static internal byte* GetZoomedFrame(CScreenshotToolsWrapper* b, int* nWidth, int* nHeight)
        {
            if (b->nInitCheck == 0)
            {
                return null;
            }

            return VSMGetZoomedFrame(b->nID, nWidth, nHeight);
        }

        /// <summary>
        /// Takes a point in original-frame coordinates. SetCenterPointFromZoomed is the same call
        /// for coordinates in the zoomed frame.
        /// </summary>
        unsafe static internal void SetCenterPointFromOriginal(CScreenshotToolsWrapper* b, int x, int y)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetCenterPointFromOriginal(b->nID, x, y);
            }
        }

        /// <summary>
        /// Takes a zoom rectangle as two corners in original-frame coordinates.
        /// SetZoomRectFromZoomed takes corners in zoomed-frame coordinates.
        /// </summary>
        unsafe static internal void SetZoomRectFromOriginal(CScreenshotToolsWrapper* b, int x1, int y1, int x2, int y2)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetZoomRectFromOriginal(b->nID, x1, y1, x2, y2);
            }
        }

        unsafe static internal void SetCenterPointFromZoomed(CScreenshotToolsWrapper* b, int x, int y)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetCenterPointFromZoomed(b->nID, x, y);
            }
        }

        unsafe static internal void SetZoomRectFromZoomed(CScreenshotToolsWrapper* b, int x1, int y1, int x2, int y2)
        {
            if (b->nInitCheck != 0)
            {
                VSMSetZoomRectFromZoomed(b->nID, x1, y1, x2, y2);
            }
        }

        /// <summary>
        /// Sets an absolute zoom factor. ZoomIn and ZoomOut below step it relative to the current
        /// zoom.
        /// </summary>
        unsafe static internal void ZoomTo(CScreenshotToolsWrapper* b, double nFactor)
        {
            if (b->nInitCheck != 0)
            {
                VSMZoomTo(b->nID, nFactor);
            }
        }

        unsafe static internal void ZoomIn(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMZoomIn(b->nID);
            }
        }

        unsafe static internal void ZoomOut(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMZoomOut(b->nID);
            }
        }

        /// <summary>
        /// The four Move wrappers pan the view one step in their direction through the matching
        /// native call.
        /// </summary>
        unsafe static internal void MoveLeft(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMMoveLeft(b->nID);
            }
        }

        unsafe static internal void MoveRight(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMMoveRight(b->nID);
            }
        }

        unsafe static internal void MoveUp(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMMoveUp(b->nID);
            }
        }

        unsafe static internal void MoveDown(CScreenshotToolsWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VSMMoveDown(b->nID);
            }
        }

        /// <summary>
        /// Video display wrappers start here. Each checks nInitCheck before calling the VVDS
        /// function for b-&gt;nID. This one returns 0 when uninitialized, and otherwise whatever
        /// VVDSCreateWindow returns.
        /// </summary>
        unsafe static internal int CreateVideoWindow(CVideoDisplaySystem* b, HWND__* hParentWnd, int nWndX, int nWndY, int nWndW, int nWndH)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSCreateWindow(b->nID, hParentWnd, nWndX, nWndY, nWndW, nWndH);
        }

        unsafe static internal bool EnableHardwareAcceleration(CVideoDisplaySystem* b, bool bEnable)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSEnableHardwareAcceleration(b ->nID, bEnable);
        }

        unsafe static internal bool IsDirectDrawAvailable(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSIsDirectDrawAvailable(b->nID);
        }

        unsafe static internal bool EnableSkipFrameWhenClipping(CVideoDisplaySystem* b, bool bEnable)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSEnableSkipFrameWhenClipping(b->nID, bEnable);
        }

        unsafe static internal bool SetDrawMode(CVideoDisplaySystem* b, bool bMaxSize, bool bKeepRatio)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSSetDrawMode(b->nID, bMaxSize, bKeepRatio);
        }

        unsafe static internal void EnableTextOverlay(CVideoDisplaySystem *b, bool bEnable)
        {
            if (b->nInitCheck != 0)
            {
                VVDSEnableTextOverlay(b->nID, bEnable);
            }
        }

        unsafe static internal void SetTextOverlay(CVideoDisplaySystem* b, char* pText)
        {
            if (b->nInitCheck != 0)
            {
                VVDSSetTextOverlay(b->nID, pText);
            }
        }

        /// <summary>
        /// Returns -1 rather than 0 when uninitialized, unlike CreateVideoWindow, so callers must
        /// test for -1 here.
        /// </summary>
        unsafe static internal int AddVideoWindow(CVideoDisplaySystem* b, HWND__* hParentWnd)
        {
            if (b->nInitCheck == 0)
            {
                return -1;
            }
            return VVDSAdd(b->nID, hParentWnd);
        }

        unsafe static internal bool RemoveWindowByIndex(CVideoDisplaySystem* b, int nIndex)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSRemove(b->nID, nIndex);
        }

        unsafe static internal bool RemoveWindowByHandle(CVideoDisplaySystem* b, HWND__* hParentWnd)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSRemoveByHandle(b->nID, hParentWnd);
        }

        /// <summary>
        /// PrepareRemoveAll and RemoveAllWindows each check nInitCheck on their own, and each
        /// returns false on an uninitialized handle.
        /// </summary>
        unsafe static internal bool PrepareRemoveAll(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSPrepareRemoveAll(b->nID);
        }

        unsafe static internal bool RemoveAllWindows(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSRemoveAll(b->nID);
        }

        /// <summary>
        /// Returns 0 windows for an uninitialized handle.
        /// </summary>
        unsafe static internal int GetWindowCount(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSGetWndCount(b->nID);
        }

        /// <summary>
        /// Returns a null window handle when uninitialized, otherwise the native handle for the
        /// window at nIndex.
        /// </summary>
        unsafe static internal HWND__* GetWindowHandle(CVideoDisplaySystem* b, int nIndex)
        {
            if (b->nInitCheck == 0)
            {
                return null;
            }
            return VVDSGetHwnd(b->nID, nIndex);
        }

        unsafe static internal void SetWindowVisible(CVideoDisplaySystem* b, int nIndex, bool bVisible)
        {
            if (b->nInitCheck != 0)
            {
                VVDSSetVisible(b->nID, nIndex, bVisible);
            }
        }

        /// <summary>
        /// The "At" wrappers below target one window by nIndex and call the native functions with
        /// the 2 suffix. The wrappers without an index call the base native functions.
        /// </summary>
        unsafe static internal bool EnableHardwareAccelerationAt(CVideoDisplaySystem* b, int nIndex, bool bEnable)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSEnableHardwareAcceleration2(b->nID, nIndex, bEnable);
        }

        unsafe static internal bool IsDirectDrawAvailableAt(CVideoDisplaySystem* b, int nIndex)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSIsDirectDrawAvailable2(b->nID, nIndex);
        }

        unsafe static internal bool EnableSkipFrameWhenClippingAt(CVideoDisplaySystem* b, int nIndex, bool bEnable)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSEnableSkipFrameWhenClipping2(b->nID, nIndex, bEnable);
        }

        unsafe static internal bool SetDrawModeAt(CVideoDisplaySystem* b, int nIndex, bool bMaxSize, bool bKeepRatio)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSSetDrawMode2(b ->nID, nIndex, bMaxSize, bKeepRatio);
        }

        unsafe static internal void EnableTextOverlayAt(CVideoDisplaySystem* b, int nIndex, bool bEnable)
        {
            if (b->nInitCheck != 0)
            {
                VVDSEnableTextOverlay2(b->nID, nIndex, bEnable);
            }
        }

        unsafe static internal void SetTextOverlayAt(CVideoDisplaySystem* b, int nIndex, char* pText)
        {
            if (b->nInitCheck != 0)
            {
                VVDSSetTextOverlay2(b->nID, nIndex, pText);
            }
        }

        /// <summary>
        /// Resizes one indexed window. ResizeAllWindows takes no geometry and forwards only the
        /// handle ID.
        /// </summary>
        unsafe static internal bool ResizeWindowAt(CVideoDisplaySystem* b, int nIndex, int nWndX, int nWndY, int nWndW, int nWndH)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSResize2(b->nID, nIndex, nWndX, nWndY, nWndW, nWndH);
        }

        unsafe static internal void ResizeAllWindows(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck != 0)
            {
                VVDSResizeAll(b->nID);
            }
        }

        /// <summary>
        /// Fills lpRect through native code. When uninitialized it returns false and leaves lpRect
        /// unchanged.
        /// </summary>
        unsafe static internal bool GetWindowRectAt(CVideoDisplaySystem* b, int nIndex, tagRECT* lpRect)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSGetWindowRect2(b->nID, nIndex, lpRect);
        }

        unsafe static internal bool GetClientRectAt(CVideoDisplaySystem* b, int nIndex, tagRECT* lpRect)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSGetClientRect2(b->nID, nIndex, lpRect);
        }

        /// <summary>
        /// Converts lpPoint in place for the window at nIndex. On an uninitialized handle it
        /// returns false and the point keeps its client coordinates.
        /// </summary>
        unsafe static internal bool ClientToScreenAt(CVideoDisplaySystem* b, int nIndex, tagPOINT* lpPoint)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSClientToScreen2(b->nID, nIndex, lpPoint);
        }

        /// <summary>
        /// Draw wrappers return 0 when uninitialized, the same value native code could return, so a
        /// 0 result alone does not show that nothing was drawn. The source size, destination
        /// rectangle, paint size and maximum stretch percent are all passed on unchanged.
        /// </summary>
        unsafe static internal int DrawYV12(CVideoDisplaySystem* b, byte* pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSDrawYV12(b->nID, pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
        }

        /// <summary>
        /// Same arguments and gate as DrawYV12, but forwards to VVDSDrawYV12B.
        /// </summary>
        unsafe static internal int DrawYV12B(CVideoDisplaySystem* b, byte* pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSDrawYV12B(b->nID, pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
        }

        /// <summary>
        /// RGB draw wrappers for 32, 24 and 16 bit buffers. They differ only in which native draw
        /// function they call.
        /// </summary>
        unsafe static internal int DrawRGB32(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSDrawRGB32(b->nID, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
        }

        unsafe static internal int DrawRGB24(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSDrawRGB24(b->nID, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
        }

        unsafe static internal int DrawRGB16(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSDrawRGB16(b->nID, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
        }

        /// <summary>
        /// Returns 0 when uninitialized, otherwise the native result of blacking out the display.
        /// </summary>
        unsafe static internal int FillWithBlack(CVideoDisplaySystem* b)
        {
            if (b->nInitCheck == 0)
            {
                return 0;
            }
            return VVDSFillWithBlack(b->nID);
        }

        /// <summary>
        /// Non-indexed counterparts of the "At" wrappers, acting through the base VVDS functions
        /// without a window index.
        /// </summary>
        unsafe static internal bool ResizeWindow(CVideoDisplaySystem* b, int nWndX, int nWndY, int nWndW, int nWndH)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSResize(b->nID, nWndX, nWndY, nWndW, nWndH);
        }

        unsafe static internal bool GetWindowRect(CVideoDisplaySystem* b, tagRECT* lpRect)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSGetWindowRect(b->nID, lpRect);
        }

        unsafe static internal bool GetClientRect(CVideoDisplaySystem* b, tagRECT* lpRect)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSGetClientRect(b->nID, lpRect);
        }

        unsafe static internal bool ClientToScreen(CVideoDisplaySystem* b, tagPOINT* lpPoint)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VVDSClientToScreen(b->nID, lpPoint);
        }

        /// <summary>
        /// Starts the joystick for hWnd. It returns false without calling native code when the
        /// wrapper is uninitialized.
        /// </summary>
        unsafe static internal bool StartJoystick(CVstJoystickWrapper* b, HWND__* hWnd)
        {
            if (b->nInitCheck == 0)
            {
                return false;
            }
            return VJSStart(b->nID, hWnd);
        }

        /// <summary>
        /// Stop is skipped silently on an uninitialized wrapper.
        /// </summary>
        unsafe static internal void StopJoystick(CVstJoystickWrapper* b)
        {
            if (b->nInitCheck != 0)
            {
                VJSStop(b->nID);
            }
        }

        /// <summary>
        /// Passes network type, address, port, camera number and credentials to the live viewer as
        /// given. When uninitialized the settings are dropped with no error.
        /// </summary>
        unsafe static internal void SetConnectionInfo2(CVstLiveViewer* b, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte *pUsername, sbyte *pPassword)
        {
            if (b->nInitCheck != 0)
            {
                VLVSetConnectionInfo(b->nID, nNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword);
            }
        }

        /// <summary>
        /// Forwards to the native function, whose name is spelled VLVSelectPreferedResolution, and
        /// only when the viewer is initialized.
        /// </summary>
        unsafe static internal void SelectPreferredResolution(CVstLiveViewer* b, int nResolution)
        {
            if (b->nInitCheck != 0)
            {
                VLVSelectPreferedResolution(b->nID, nResolution);
            }
        }

    }
