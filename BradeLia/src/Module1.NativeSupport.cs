/*
 * Thin native helpers that the rest of Module1 reaches through raw pointers: a lazily made memory
 * manager, guarded wrappers over viewer, audio, config and system-connection handles, the
 * notification server objects, ring-shaped linked-list nodes, the playback frame picker and a
 * bit-level modular-power transform. Handles travel as 32-bit ints that are cast back to the
 * owning wrapper, and a wrapper call is skipped whenever the create step left its created flag at
 * zero. A notification server is built by st, filled by sw, and from then on its fields at fixed
 * offsets are shared between callers and its worker thread tg, with most accesses taken under the
 * semaphore at +1500. List heads are sentinel nodes made by vw or ade that link to themselves when
 * the list is empty.
 */
using System;

/// <summary>
/// The product's own native functions that the other pieces call and that did not come through
/// the decompiler: the memory pool, the viewer and connection wrappers, the notification servers,
/// the list helpers, the playback clock's frame choice and the image conversions.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Made by the first aoz call and kept for the life of the process; its unused field holds the
    /// size limit that apd checks.
    /// </summary>
    private static CVstMemManager* m_pMemManager;

    // ---- memory pool (aoz: the pool of that size, apd: allocate, apc: free) ----
    internal static CVstMemManager* aoz(uint nPoolSize, bool bReset)
    {
        // Only the first call allocates, so the first nPoolSize fixes the limit; later calls get
        // the same manager whatever size they pass.
        if (m_pMemManager == null)
        {
            m_pMemManager = (CVstMemManager*)@new((uint)sizeof(CVstMemManager));
            m_pMemManager->unused = (int)nPoolSize;
        }
        return m_pMemManager;
    }

    internal static void* apd(CVstMemManager* pThis, int nLength)
    {
        // A length of zero, a negative length or one above the stored limit yields null without
        // allocating; with a limit of 4096, a request for 4097 returns null. Each accepted request
        // is its own heap block, not a slice of a shared pool.
        return nLength > 0 && nLength <= pThis->unused ? @new((uint)nLength) : null;
    }

    internal static void apc(CVstMemManager* pThis, void* ptr)
    {
        // pThis is not consulted; the block goes straight to delete, so it must have come from apd
        // or @new.
        delete(ptr);
    }

    // ---- live viewer wrappers (the handle is the CDorrezoLiveViewer's address) ----
    internal static CDorrezoLiveViewer* ahq(CDorrezoLiveViewer* pThis)
    {
        // A zero handle from VLVCreate leaves nObjCreated at 0, which turns every later wrapper
        // call on this viewer into a no-op.
        pThis->hObj = VLVCreate();
        pThis->nObjCreated = (sbyte)(pThis->hObj != 0 ? 1 : 0);
        return pThis;
    }

    internal static void ahr(int hViewer, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        // hViewer is the wrapper's address held in 32 bits, the same value qo stores from ahq, so
        // it only round-trips in a 32-bit process.
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VLVSetConnectionInfo(pViewer->hObj, nNetworkType, ref *pAddress, nPort, nCamNo, ref *pUsername, ref *pPassword);
    }

    internal static void ahs(int hViewer, int nResolution)
    {
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VLVSelectPreferedResolution(pViewer->hObj, nResolution);
    }

    internal static int ahu(int hViewer)
    {
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        // -1 tells the caller the native object was never created.
        return pViewer->nObjCreated != 0 ? VLVOpen(pViewer->hObj) : -1;
    }

    internal static void ahx(uint hViewer)
    {
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VLVClose(pViewer->hObj);
    }

    internal static bool ahy(int hViewer)
    {
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        // Short-circuit evaluation means VLVbIsConnected is never reached for a viewer whose
        // create failed.
        return pViewer->nObjCreated != 0 && VLVbIsConnected(pViewer->hObj);
    }

    internal static void air(int hViewer, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        CDorrezoLiveViewer* pViewer = (CDorrezoLiveViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VLVPtzWindowMove(pViewer->hObj, nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
    }

    /// <summary>
    /// Fills live slot nPos (the live twin of re) and creates its viewer on first use.
    /// </summary>
    internal static bool qo(CMultiLiveViewer* pThis, int nPos, int nNetworkType, sbyte* pServerName, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        if (!qm(pThis, nPos))
            return false;
        // Slots lie 1044 bytes apart from pThis, so slot 2 starts at byte 2088; qm decides
        // beforehand whether nPos may be filled.
        CMultiLiveViewer* pViewer = (CMultiLiveViewer*)((byte*)pThis + nPos * 1044);
        pViewer->m_nNetworkType = nNetworkType;
        // Each string goes into a 256-byte field; strcpy_s fails rather than truncating when a
        // source and its terminator need more room.
        strcpy_s(&(pViewer->m_sName[0]), 256u, pServerName);
        strcpy_s(&(pViewer->m_serverName[0]), 256u, pAddress);
        pViewer->m_oVideoSourceSelection.rtsp_cAddress = nPort;
        pViewer->m_oVideoSourceSelection.rtsp_iPortNo = nCamNo;
        strcpy_s(&(pViewer->m_sVideoOverlayString[0]), 256u, pUsername);
        strcpy_s(&(pViewer->m_sStatusString[0]), 256u, pPassword);
        // The 12-byte viewer is created only on the first fill of a slot; refilling reuses it and
        // keeps its native handle.
        if (pViewer->m_hLiveViewer == 0)
            pViewer->m_hLiveViewer = (int)ahq((CDorrezoLiveViewer*)@new(12u));
        // Set after every field is written, so the slot is marked ready only once it is complete.
        pViewer->m_bInitialized = 1;
        return true;
    }

    // ---- playback viewer wrappers ----
    internal static CDorrezoPlaybackViewer* aiz(CDorrezoPlaybackViewer* pThis)
    {
        pThis->hObj = VPVCreate();
        pThis->nObjCreated = (sbyte)(pThis->hObj != 0 ? 1 : 0);
        return pThis;
    }

    internal static void ajc(CDorrezoPlaybackViewer* pThis, bool bCallbackMode)
    {
        if (pThis->nObjCreated != 0) VPVSetCallbackMode(pThis->hObj, bCallbackMode);
    }

    internal static void ajd(int hViewer, int nNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVSetConnectionInfo(pViewer->hObj, nNetworkType, ref *pAddress, nPort, nCamNo, ref *pUsername, ref *pPassword);
    }

    internal static int aje(int hViewer)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        return pViewer->nObjCreated != 0 ? VPVOpen(pViewer->hObj) : -1;
    }

    internal static void ajf(uint hViewer)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVClose(pViewer->hObj);
    }

    internal static bool ajg(int hViewer)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        return pViewer->nObjCreated != 0 && VPVbIsConnected(pViewer->hObj);
    }

    internal static bool ajh(int hViewer, stServerInfo* pServerInfo)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        // pServerInfo is written only by the native call; with no native object it is left as it
        // was and false is returned.
        return pViewer->nObjCreated != 0 && VPVGetServerInfo(pViewer->hObj, ref *pServerInfo);
    }

    internal static int aji(int hViewer)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        // A viewer whose create failed reads as camera type 0.
        return pViewer->nObjCreated != 0 ? VPVGetCameraType(pViewer->hObj) : 0;
    }

    internal static void ajj(int hViewer, sbyte* pCameraName, int nDim)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        *pCameraName = 0;
        // The first byte was cleared just above, so a viewer with no native object leaves the
        // caller an empty string; nDim must be the buffer's real size.
        if (pViewer->nObjCreated != 0) VPVGetCameraName(pViewer->hObj, ref *pCameraName, nDim);
    }

    internal static void ajk(int hViewer, int nCommand, int nSpeed)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVPlaybackNavigate(pViewer->hObj, nCommand, nSpeed);
    }

    internal static void ajl(int hViewer, long nUtcTime)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVPlaybackAbsolute(pViewer->hObj, nUtcTime);
    }

    internal static void ajr(int hViewer, long nUtcStartTime, long nUtcStopTime, sbyte* pFileName, bool bExportDetectionBoxes, bool bExportTimestamp, int nQuality, int nResolution, int nFileFormat)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVExportStart(pViewer->hObj, nUtcStartTime, nUtcStopTime, ref *pFileName, bExportDetectionBoxes, bExportTimestamp, nQuality, nResolution, nFileFormat);
    }

    internal static void ajs(int hViewer)
    {
        CDorrezoPlaybackViewer* pViewer = (CDorrezoPlaybackViewer*)hViewer;
        if (pViewer->nObjCreated != 0) VPVExportStop(pViewer->hObj);
    }

    // ---- system connection (12-byte CVstSystemConnectionWrapper) ----
    internal static void akf(void* pConnection)
    {
        // pConnection must point at a 12-byte connection wrapper, such as the one st stores at
        // +1488.
        Close(ref *(CVstSystemConnectionWrapper*)pConnection);
    }

    internal static bool akg(void* pConnection)
    {
        return IsConnected(ref *(CVstSystemConnectionWrapper*)pConnection);
    }

    // ---- notification servers ----
    /// <summary>
    /// An empty pool: no servers, counts cleared, the table's semaphore (one owner at a time).
    /// </summary>
    internal static CNotifMultiServerInstance* si(CNotifMultiServerInstance* pThis)
    {
        *(int*)((sbyte*)pThis + 4) = 0;
        *(int*)((sbyte*)pThis + 2056) = -1;
        *(int*)((sbyte*)pThis + 2060) = -1;
        *(uint*)((sbyte*)pThis + 2064) = (uint)CreateSemaphoreW(null, 1, 1, null);
        // The cached counts start at -1, which no real count equals, so the first so call always
        // reports; the semaphore starts at 1 with a maximum of 1, so only one holder at a time.
        return pThis;
    }

    /// <summary>
    /// One server: requests and flags cleared, its connection, semaphore and events, and the
    /// worker thread (tg) that runs until the stop event at +1508 is set.
    /// </summary>
    internal static CNotifSingleServerInstance* st(CNotifSingleServerInstance* pThis)
    {
        // Clears all 1516 bytes as 379 ints, so flags, name, info and state start at zero before
        // the handles below are written.
        for (int i = 0; i < 1516; i += 4) *(int*)((sbyte*)pThis + i) = 0;
        CVstSystemConnectionWrapper* pConnection = (CVstSystemConnectionWrapper*)@new(12u);
        pConnection->nReserved = 0;
        // IsValid records whether VSCCreate returned a nonzero handle.
        pConnection->nSystem = VSCCreate();
        pConnection->IsValid = pConnection->nSystem != 0;
        *(uint*)((sbyte*)pThis + 1488) = (uint)pConnection;
        *(uint*)((sbyte*)pThis + 1500) = (uint)CreateSemaphoreW(null, 1, 1, null);
        *(uint*)((sbyte*)pThis + 1508) = (uint)CreateEventW(null, 1, 0, null);
        *(uint*)((sbyte*)pThis + 1512) = (uint)CreateEventW(null, 1, 0, null);
        // The server's address is carried into the lambda as a 32-bit integer and cast back
        // inside, which ties this to 32-bit addresses.
        uint nServer = (uint)pThis;
        System.Threading.Thread oThread = new System.Threading.Thread(() => tg((void*)nServer));
        // A background thread does not keep the process alive after the forms close.
        oThread.IsBackground = true;
        oThread.Start();
        *(int*)((sbyte*)pThis + 1504) = oThread.ManagedThreadId;
        return pThis;
    }

    internal static void sw(CNotifSingleServerInstance* pThis, sbyte* pServerName, stConnectionInfo* pConnInfo, int nCommLostDelay)
    {
        // Blocks until the server's semaphore is free, so the worker never sees a half-written
        // name or info; if the wait fails, nothing is stored and no error is reported.
        if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), uint.MaxValue) == 0)
        {
            strcpy_s((sbyte*)pThis + 7, 256u, pServerName);
            *(stConnectionInfo*)((sbyte*)pThis + 264) = *pConnInfo;
            *(int*)((sbyte*)pThis + 1496) = nCommLostDelay;
            ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
        }
    }

    /// <summary>
    /// (Re)connects with the stored connection info, notifications on; the state becomes 1
    /// (connected) or 0. Called by the worker with the server's semaphore held.
    /// </summary>
    internal static void sz(CNotifSingleServerInstance* pThis)
    {
        CVstSystemConnectionWrapper* pConnection = (CVstSystemConnectionWrapper*)*(uint*)((sbyte*)pThis + 1488);
        stConnectionInfo* pInfo = (stConnectionInfo*)((sbyte*)pThis + 264);
        // Without a connection object the state is left unchanged.
        if (pConnection == null) return;
        *(int*)((sbyte*)pThis + 1492) = 2;
        // The state was set to 2 just above, so pollers see a reconnect in progress; closing first
        // makes the new connection info apply to a fresh open.
        Close(ref *pConnection);
        SystemConnectionSetConnectionInfo(ref *pConnection, pInfo->nNetworkType, ref pInfo->szAddress[0], pInfo->nPort, ref pInfo->szUsername[0], ref pInfo->szPassword[0], false, true);
        // Open's result maps to the state: 0 becomes 1, 3 and 4 pass through, and any other value
        // becomes 0, so 7 gives 0 while 4 gives 4.
        int nResult = Open(ref *pConnection);
        *(int*)((sbyte*)pThis + 1492) = nResult == 0 ? 1 : (nResult == 4 || nResult == 3 ? nResult : 0);
    }

    /// <summary>
    /// Hands out the server's next notification, or its communication-lost flag (+6) as an event
    /// with source -1 and command "COMMLOST", which is cleared once handed out.
    /// </summary>
    internal static bool td(CNotifSingleServerInstance* pThis, stNotificationEvent* pNotificationEvent)
    {
        bool bFound = false;
        // Zero timeout: when another thread holds the server, this returns false at once and
        // leaves both sources for the next poll.
        if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), 0u) == 0)
        {
            CVstSystemConnectionWrapper* pConnection = (CVstSystemConnectionWrapper*)*(uint*)((sbyte*)pThis + 1488);
            // The comm-lost flag takes priority; a pending notification waits for a later call.
            if (*((sbyte*)pThis + 6) != 0)
            {
                *((sbyte*)pThis + 6) = 0;
                stNotificationEvent oEvent = new stNotificationEvent();
                oEvent.nAlarmSource = -1;
                oEvent.szCmd = "COMMLOST";
                *pNotificationEvent = oEvent;
                bFound = true;
            }
            else if (pConnection != null && tc(pThis) == 1)
            {
                stNotificationEvent oEvent = new stNotificationEvent();
                // Only a server in state 1 is asked for a notification, and the caller's event is
                // overwritten only when one was found.
                bFound = GetLastNotification(ref *pConnection, ref oEvent);
                if (bFound) *pNotificationEvent = oEvent;
            }
            ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
        }
        return bFound;
    }

    internal static bool tf(CNotifSingleServerInstance* pThis, stConnectionInfo* pConnInfo)
    {
        bool bCopied = false;
        // Unlike td this waits without limit, so it can block while the worker holds the semaphore
        // during a reconnect.
        if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), uint.MaxValue) == 0)
        {
            *pConnInfo = *(stConnectionInfo*)((sbyte*)pThis + 264);
            bCopied = true;
            ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
        }
        return bCopied;
    }

    // ---- audio ----
    internal static CWrapAudioFilePlayer* ox(CWrapAudioFilePlayer* pThis)
    {
        pThis->m_hWrapAudioFilePlayer = VAFPCreate();
        pThis->m_bInitialized = (sbyte)(pThis->m_hWrapAudioFilePlayer != 0 ? 1 : 0);
        return pThis;
    }

    internal static void oy(CWrapAudioFilePlayer* pThis)
    {
        // Clearing the flag afterwards makes a second call skip VAFPDelete.
        if (pThis->m_bInitialized != 0) VAFPDelete(pThis->m_hWrapAudioFilePlayer);
        pThis->m_bInitialized = 0;
    }

    internal static void po(CAudioPlayerInstance* pThis)
    {
        CWrapAudioFilePlayer* pPlayer = pThis->m_hWrapAudioFilePlayer;
        if (pPlayer != null)
        {
            // pe and pb run before oy releases the handle, and the block is freed last; nulling
            // the field makes a repeat call do nothing.
            pe(pPlayer);
            pb(pPlayer);
            oy(pPlayer);
            delete((void*)pPlayer);
            pThis->m_hWrapAudioFilePlayer = null;
        }
    }

    // ---- config file ----
    internal static CConfigCmsSystem* od(CConfigCmsSystem* pThis)
    {
        pThis->m_hCmsCfg = VCMSCreate();
        pThis->m_bInitialized = (sbyte)(pThis->m_hCmsCfg != 0 ? 1 : 0);
        return pThis;
    }

    // ---- std::list<void*> (12-byte nodes: next, prev, value) ----
    internal static std.cw* vw(std.cy* pThis, std.cw* _Next, std.cw* _Prev)
    {
        // vs_alloc throws OutOfMemoryException through apg instead of returning null.
        std.cw* pNode = (std.cw*)vs_alloc(12u);
        *(uint*)pNode = (uint)(_Next != null ? _Next : pNode);
        *(uint*)((sbyte*)pNode + 4) = (uint)(_Prev != null ? _Prev : pNode);
        // A null next or prev links the node to itself, so a new sentinel is a one-node ring; the
        // value at +8 is not set.
        return pNode;
    }

    internal static void uo(std.cs* pThis)
    {
        uint nHead = *(uint*)pThis;
        // A list whose head was already destroyed is left alone.
        if (nHead == 0) return;
        uint nNode = *(uint*)nHead;
        while (nNode != nHead)
        {
            uint nNext = *(uint*)nNode;
            delete((void*)nNode);
            nNode = nNext;
        }
        // The head is freed too and both fields are zeroed, so the list must be built again, as ug
        // does, before it is used; abv instead keeps the head.
        delete((void*)nHead);
        *(uint*)pThis = 0;
        *(int*)((sbyte*)pThis + 4) = 0;
    }

    private static void* vs_alloc(uint nSize)
    {
        void* p = @new(nSize);
        if (p == null) apg();
        return p;
    }

    // ---- std::list<stObjectElement> (20-byte nodes) and the object list ----
    internal static std.dy* ade(std.ea* pThis, uint _Next, std.dy* _Prev)
    {
        // 20 bytes: the next and prev links, then a 12-byte element at +8.
        std.dy* pNode = (std.dy*)vs_alloc(20u);
        *(uint*)pNode = _Next != 0 ? _Next : (uint)pNode;
        *(uint*)((sbyte*)pNode + 4) = (uint)(_Prev != null ? _Prev : pNode);
        return pNode;
    }

    /// <summary>Empties the list; the head stays.</summary>
    internal static void abv(std.dv* pThis)
    {
        uint nHead = *(uint*)pThis;
        if (nHead == 0) return;
        // Walks from the head's next link round to the head, freeing each element node; the head
        // is then relinked to itself and the size reset.
        uint nNode = *(uint*)nHead;
        while (nNode != nHead)
        {
            uint nNext = *(uint*)nNode;
            delete((void*)nNode);
            nNode = nNext;
        }
        *(uint*)nHead = nHead;
        *(uint*)(nHead + 4) = nHead;
        *(int*)((sbyte*)pThis + 4) = 0;
    }

    /// <summary>Appends a copy of every element of _Right.</summary>
    internal static void abq(std.dv* pThis, std.dv* _Right)
    {
        // Each new node goes between the current last node and the head, so the elements keep
        // _Right's order: appending [a, b] to [x] gives [x, a, b].
        uint nHead = *(uint*)pThis, nRightHead = *(uint*)_Right;
        for (uint nNode = *(uint*)nRightHead; nNode != nRightHead; nNode = *(uint*)nNode)
        {
            uint nLast = *(uint*)(nHead + 4);
            // nHead is passed as next and the old last node as prev, which makes the new node the
            // tail.
            std.dy* pNew = ade((std.ea*)pThis, nHead, (std.dy*)nLast);
            *(stObjectElement*)((byte*)pNew + 8) = *(stObjectElement*)(nNode + 8);
            *(uint*)nLast = (uint)pNew;
            *(uint*)(nHead + 4) = (uint)pNew;
            *(int*)((sbyte*)pThis + 4) += 1;
        }
    }

    internal static void abn(CDorrezoObjectList* pThis)
    {
        // The list is emptied only when the lock is taken; otherwise it stays as it was.
        if (LockObjectList(pThis))
        {
            abv(&pThis->m_Objects);
            UnlockObjectList(pThis);
        }
    }

    internal static void abm(CDorrezoObjectList* pThis, bool bHasObjects)
    {
        // Only the flag changes; the list contents are not touched.
        pThis->m_bInit = (byte)(bHasObjects ? 1 : 0);
    }

    // ---- playback clock: which camera's pending frame comes next ----
    /// <summary>
    /// Looks at the enabled cameras other than the master and picks the pending frame nearest the
    /// clock in the play direction. 0: none pending; 1: show it; 2: drop it (not newer than the
    /// last one shown); 3: a step is under way; 4: more than 10 s from the clock, resync.
    /// </summary>
    internal static int xq(CPlaybackSyncHelper* b, int* nReadyCamIdx)
    {
        int nBest = -1;
        for (int i = 0; i < 4; ++i)
        {
            // Skips cameras not in use, the master, and those whose pending time is 0, which is
            // treated as no frame waiting.
            if (b->bUseCam[i] == 0 || i == b->nMasterCamIdx || b->nLastFrameTime[i] == 0L) continue;
            // Forward play keeps the earliest time and slow backward the latest; forward, with
            // cameras 1 and 2 pending at 500 and 300, picks camera 2.
            if (nBest == -1 || (b->bSlowBackward != 0 ? b->nLastFrameTime[i] > b->nLastFrameTime[nBest] : b->nLastFrameTime[i] < b->nLastFrameTime[nBest]))
                nBest = i;
        }
        *nReadyCamIdx = nBest;
        // *nReadyCamIdx is written before this check, so it holds -1 whenever 0 is returned.
        if (nBest == -1) return 0;
        long nTime = b->nLastFrameTime[nBest], nShown = b->lLastShownTime[nBest];
        // A frame equal to the last one shown also counts as stale: forward, with 300 shown and
        // 300 pending, the result is 2. lLastShownTime is left unchanged on results 2, 3 and 4.
        if (nShown != 0L && (b->bSlowBackward != 0 ? nTime >= nShown : nTime <= nShown)) return 2;
        if (b->nStepState != 0) return 3;
        long nDiff = nTime - b->lFakeCurMasterTime;
        // A clock of 0 skips the distance test, and a gap of exactly 100000000 in either direction
        // still counts as in range.
        if (b->lFakeCurMasterTime != 0L && (nDiff > 100000000L || nDiff < -100000000L)) return 4;
        // Only a frame that passes every test becomes the camera's last shown time.
        b->lLastShownTime[nBest] = nTime;
        return 1;
    }

    // ---- CCryptoTool bit helpers ----
    /// <summary>Spreads the string's bits into pBitBuffer, one byte (0 or 1) per bit, low bit first.</summary>
    internal static int ny(CCryptoTool* pThis, byte* pBitBuffer, sbyte* pInStr)
    {
        int nCount = 0;
        // Each character adds exactly eight entries, so 'A' (0x41) gives 1,0,0,0,0,0,1,0; the
        // buffer needs 8 bytes per character, and no entries are written for the terminator. A
        // negative sbyte still yields its own low eight bits.
        for (sbyte* p = pInStr; *p != 0; ++p)
            for (int nBit = 0; nBit < 8; ++nBit) pBitBuffer[nCount++] = (byte)((*p >> nBit) & 1);
        return nCount;
    }

    /// <summary>
    /// Reads the bits back eight at a time into bytes, each byte raised to nPrivateKey modulo
    /// nPrimeFactor, and ends the output with a zero.
    /// </summary>
    internal static void ns(CCryptoTool* pThis, int nPrivateKey, int nPrimeFactor, byte* pBitBuffer, int nBitCount, byte* pOut)
    {
        int nOut = 0;
        // Trailing bits that do not fill a byte are dropped, so 20 bits give two output bytes.
        for (int i = 0; i + 8 <= nBitCount; i += 8)
        {
            int nValue = 0;
            for (int nBit = 0; nBit < 8; ++nBit) nValue |= pBitBuffer[i + nBit] << nBit;
            // Square-and-multiply: with key 5 and modulus 7, the value 3 sets the result to 3, the
            // base then goes to 2 and 4, and the result becomes 3*4 mod 7 = 5, matching 243 mod 7.
            // With a modulus of 0 or less, no reduction is done.
            long nResult = 1, nBase = nPrimeFactor > 0 ? nValue % nPrimeFactor : nValue;
            for (int e = nPrivateKey; e > 0; e >>= 1, nBase = nPrimeFactor > 0 ? nBase * nBase % nPrimeFactor : nBase * nBase)
                if ((e & 1) != 0) nResult = nPrimeFactor > 0 ? nResult * nBase % nPrimeFactor : nResult * nBase;
            // Only the low eight bits of the result are kept, so a modulus above 256 can give
            // results that do not fit in a byte.
            pOut[nOut++] = (byte)nResult;
        }
        // pOut must hold nBitCount / 8 bytes plus one byte for this terminator.
        pOut[nOut] = 0;
    }
}

/// <summary>
/// The live frames' way in: the SDK hands each decoded frame of a live viewer to tn with the
/// context given here (the stand-in's registration call; frames start at VLVOpen).
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Cdecl must match how the native side calls back, and a delegate passed as a function pointer
    /// must stay reachable for as long as native code may call it.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    internal delegate void LiveFrameCallback(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bYv12);

    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error read the native error after the call, and
    /// SuppressUnmanagedCodeSecurity skips the security stack walk on every call.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("ClientInterface.dll", EntryPoint = "VLVSetVideoCallback", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetVideoCallback(int p0, LiveFrameCallback p1, void* p2, int p3);
}
