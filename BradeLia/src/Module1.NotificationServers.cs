/*
 * Manages a fixed table of up to 256 notification servers, the per-server worker loop that watches
 * each server's connection, the bridge from native video callbacks to a managed NotificationForm,
 * the node-allocation helpers of a linked list, and small integer and rectangle math helpers. The
 * multi-server methods take the table's semaphore before they touch any entry, and the
 * single-server methods take that server's own semaphore. The worker loop tg polls the start and
 * stop flags that sx and sy set, and it keeps the state field that tc reads. The pollers sn, so
 * and sp use a zero timeout, so they return false at once when the table is busy.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

    internal unsafe partial class Module1
    {

        // The allocator's failure path (bad_alloc): a node count too large or no memory left.
        internal static void apg()
        {
            throw new global::System.OutOfMemoryException();
        }

        /// <summary>
        /// Under the table semaphore, appends one server: if fewer than 256 are registered it
        /// allocates 1516 bytes, constructs the server with st, initializes it with sw, and bumps
        /// the count at offset 4. Returns false when the table is full or the wait fails. Entries
        /// are 8 bytes each from offset 8, so 256 of them end at 8 + 256 * 8 = 2056, where the
        /// cached counts and the semaphore handle begin.
        /// </summary>
        internal static bool sj(CNotifMultiServerInstance* pThis, sbyte* pServerName, stConnectionInfo* pConnInfo, int nCommLostDelay)
        {
            bool added = false;
            // 4294967295u is INFINITE, so this call blocks until the semaphore is free.
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 4294967295u) == 0)
            {
                if (*(int*)((sbyte*)pThis + 4) < 256)
                {
                    CNotifSingleServerInstance* memory = (CNotifSingleServerInstance*)@new(1516u);
                    CNotifSingleServerInstance* server;
                    bool constructed = false;
                    // If st throws, constructed stays false and the finally block frees the raw
                    // memory, so a failed construction leaks nothing.
                    try
                    {
                        if (memory != null)
                            server = st(memory);
                        else
                            server = null;
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            delete((void*)memory);
                        }
                    }
                    // The new entry goes at index count: its first 4 bytes hold the server pointer
                    // and the next 4 hold the last reported state.
                    uint* entry = (uint*)((sbyte*)pThis + 8 + *(int*)((sbyte*)pThis + 4) * 8);
                    *entry = (uint)server;
                    sw((CNotifSingleServerInstance*)*entry, pServerName, pConnInfo, nCommLostDelay);
                    *(int*)(entry + 1) = -1;
                    *(int*)((sbyte*)pThis + 4) = *(int*)((sbyte*)pThis + 4) + 1;
                    added = true;
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return added;
        }

        /// <summary>
        /// Under the table semaphore, calls sx on every non-null server, which sets each one's
        /// start flag for its worker loop to act on.
        /// </summary>
        internal static void sl(CNotifMultiServerInstance* pThis)
        {
            CNotifMultiServerInstance* entry;
            int index;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 4294967295u) == 0)
            {
                index = 0;
                if (0 < *(int*)((sbyte*)pThis + 4))
                {
                    entry = (CNotifMultiServerInstance*)((sbyte*)pThis + 8);
                    do
                    {
                        if (*(uint*)entry != 0u) sx((CNotifSingleServerInstance*)*(uint*)entry);
                        index = index + 1;
                        entry = (CNotifMultiServerInstance*)((sbyte*)entry + 8);
                    }
                    while (index < *(int*)((sbyte*)pThis + 4));
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
        }

        /// <summary>
        /// Under the table semaphore, calls sy on every non-null server, which sets each one's stop
        /// flag so that its worker loop drops the connection.
        /// </summary>
        internal static void sm(CNotifMultiServerInstance* pThis)
        {
            CNotifMultiServerInstance* entry;
            int index;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 4294967295u) == 0)
            {
                index = 0;
                if (0 < *(int*)((sbyte*)pThis + 4))
                {
                    entry = (CNotifMultiServerInstance*)((sbyte*)pThis + 8);
                    do
                    {
                        if (*(uint*)entry != 0u) sy((CNotifSingleServerInstance*)*(uint*)entry);
                        index = index + 1;
                        entry = (CNotifMultiServerInstance*)((sbyte*)entry + 8);
                    }
                    while (index < *(int*)((sbyte*)pThis + 4));
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
        }

        /// <summary>
        /// Finds the first server whose current state (tc) differs from the cached one in its
        /// entry. It records that state in the entry and returns the index and the state, then
        /// stops, so a single call reports at most one change. A caller must poll again to pick up
        /// changes on other servers.
        /// </summary>
        internal static bool sn(CNotifMultiServerInstance* pThis, int* nServerNo, int* nState)
        {
            int index;
            CNotifMultiServerInstance* entry;
            int state;
            uint server;
            bool changed;
            changed = false;
            // A zero timeout makes this a non-blocking poll: if another thread holds the table,
            // the method returns false right away.
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 0u) == 0)
            {
                index = 0;
                if (0 < *(int*)((sbyte*)pThis + 4))
                {
                    entry = (CNotifMultiServerInstance*)((sbyte*)pThis + 8);
                    do
                    {
                        server = *(uint*)entry;
                        if (server != 0u)
                        {
                            state = tc((CNotifSingleServerInstance*)server);
                            if (*(int*)((sbyte*)entry + 4) != state)
                            {
                                *(int*)((sbyte*)pThis + 12 + index * 8) = state;
                                *nState = state;
                                *nServerNo = index;
                                changed = true;
                                break;
                            }
                        }
                        index = index + 1;
                        entry = (CNotifMultiServerInstance*)((sbyte*)entry + 8);
                    }
                    while (index < *(int*)((sbyte*)pThis + 4));
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return changed;
        }

        /// <summary>
        /// Counts the servers whose state is 1 and reports the counts only when the connected count
        /// or the server count differs from the values cached at offsets 2056 and 2060. Example:
        /// with 3 servers, 2 in state 1, and cached values 1 and 3, it writes 2 and 3 to the
        /// outputs and returns true; the next call with no change returns false.
        /// </summary>
        internal static bool so(CNotifMultiServerInstance* pThis, int* nConnectedCount, int* nServerCount)
        {
            int connected;
            CNotifMultiServerInstance* entry;
            int index, serverCount;
            uint server;
            bool changed;
            changed = false;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 0u) == 0)
            {
                connected = 0;
                index = 0;
                if (0 < *(int*)((sbyte*)pThis + 4))
                {
                    entry = (CNotifMultiServerInstance*)((sbyte*)pThis + 8);
                    do
                    {
                        server = *(uint*)entry;
                        if (server != 0u && tc((CNotifSingleServerInstance*)server) == 1) connected = connected + 1;
                        index = index + 1;
                        entry = (CNotifMultiServerInstance*)((sbyte*)entry + 8);
                    }
                    while (index < *(int*)((sbyte*)pThis + 4));
                }
                // The cache is updated before the outputs are written, so each change is reported
                // once; the outputs are left untouched when nothing changed.
                if (connected != *(int*)((sbyte*)pThis + 2056) || *(int*)((sbyte*)pThis + 4) != *(int*)((sbyte*)pThis + 2060))
                {
                    *(int*)((sbyte*)pThis + 2056) = connected;
                    *nConnectedCount = connected;
                    serverCount = *(int*)((sbyte*)pThis + 4);
                    *(int*)((sbyte*)pThis + 2060) = serverCount;
                    *nServerCount = serverCount;
                    changed = true;
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return changed;
        }

        /// <summary>
        /// Asks each server in turn through td for a pending notification event, filling
        /// pNotificationEvent. It returns the index of the first server that yields one, so servers
        /// earlier in the table are served first on each call.
        /// </summary>
        internal static bool sp(CNotifMultiServerInstance* pThis, int* nServerNo, stNotificationEvent* pNotificationEvent)
        {
            int index;
            CNotifMultiServerInstance* entry;
            bool found;
            found = false;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 0u) == 0)
            {
                index = 0;
                if (0 < *(int*)((sbyte*)pThis + 4))
                {
                    entry = (CNotifMultiServerInstance*)((sbyte*)pThis + 8);
                    do
                    {
                        if (*(uint*)entry != 0u &&
                            td((CNotifSingleServerInstance*)*(uint*)entry, pNotificationEvent))
                        {
                            *nServerNo = index;
                            found = true;
                            break;
                        }
                        index = index + 1;
                        entry = (CNotifMultiServerInstance*)((sbyte*)entry + 8);
                    }
                    while (index < *(int*)((sbyte*)pThis + 4));
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return found;
        }

        /// <summary>
        /// Returns the registered server count read under the semaphore, or 0 if the wait fails.
        /// </summary>
        internal static int sq(CNotifMultiServerInstance* pThis)
        {
            int count;
            count = 0;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 4294967295u) == 0)
            {
                count = *(int*)((sbyte*)pThis + 4);
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return count;
        }

        /// <summary>
        /// Copies the name of server nServerNo into the caller's buffer of nDim bytes through te.
        /// The index is only checked against the upper bound of the count.
        /// </summary>
        internal static bool sr(CNotifMultiServerInstance* pThis, int nServerNo, sbyte* pServerName, int nDim)
        {
            uint server;
            bool copied;
            copied = false;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), 4294967295u) == 0)
            {
                *pServerName = 0;
                if (nServerNo < *(int*)((sbyte*)pThis + 4))
                {
                    server = *(uint*)((sbyte*)pThis + 8 + nServerNo * 8);
                    if (server != 0u)
                        copied = te((CNotifSingleServerInstance*)server, pServerName, nDim);
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return copied;
        }

        /// <summary>
        /// Copies the connection info of server nServerNo through tf, under the table semaphore. It
        /// returns false for an index at or past the count, for a null entry, or when the wait
        /// fails.
        /// </summary>
        internal static bool ss(CNotifMultiServerInstance* pThis, int nServerNo, stConnectionInfo* pConnInfo)
        {
            uint server;
            bool copied;
            copied = false;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 2064), uint.MaxValue) == 0u)
            {
                if (nServerNo < *(int*)((sbyte*)pThis + 4))
                {
                    server = *(uint*)((sbyte*)pThis + 8 + nServerNo * 8);
                    if (server != 0u) copied = tf((CNotifSingleServerInstance*)server, pConnInfo);
                }
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 2064), 1, (int*)0);
            }
            return copied;
        }

        /// <summary>
        /// Under the server's own semaphore at offset 1500, sets the start flag at byte 4 and
        /// clears the stop flag at byte 5, so the worker loop sees only the latest request.
        /// </summary>
        internal static void sx(CNotifSingleServerInstance* pThis)
        {
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), uint.MaxValue) == 0u)
            {
                *((sbyte*)pThis + 4) = 1;
                *((sbyte*)pThis + 5) = 0;
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
            }
        }

        /// <summary>
        /// Sets the stop flag and clears the start flag, the mirror image of sx.
        /// </summary>
        internal static void sy(CNotifSingleServerInstance* pThis)
        {
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), uint.MaxValue) == 0u)
            {
                *((sbyte*)pThis + 4) = 0;
                *((sbyte*)pThis + 5) = 1;
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
            }
        }

        /// <summary>
        /// Marks the server's state as 0 before calling akf on the connection at offset 1488, if
        /// there is one. It takes no semaphore itself.
        /// </summary>
        internal static void ta(CNotifSingleServerInstance* pThis)
        {
            uint connection;
            *(int*)((sbyte*)pThis + 1492) = 0;
            connection = *(uint*)((sbyte*)pThis + 1488);
            if (0u != connection) akf((void*)connection);
        }

        /// <summary>
        /// Asks akg whether the connection is alive; with no connection or a false reply, the state
        /// at 1492 is reset to 0. Returns akg's result, or false when there is no connection.
        /// </summary>
        internal static bool tb(CNotifSingleServerInstance* pThis)
        {
            uint connection;
            bool alive;
            alive = false;
            connection = *(uint*)((sbyte*)pThis + 1488);
            if (0u != connection)
            {
                alive = akg((void*)connection);
            }
            if (!alive)
            {
                *(int*)((sbyte*)pThis + 1492) = 0;
            }
            return alive;
        }

        /// <summary>
        /// Reads the state field at offset 1492 without locking; the pollers compare it with 1 for
        /// connected and with the cached value for change.
        /// </summary>
        internal static int tc(CNotifSingleServerInstance* pThis)
        {
            return *(int*)((sbyte*)pThis + 1492);
        }

        /// <summary>
        /// Copies the name stored at offset 7 into the caller's buffer with strcpy_s, bounded by
        /// nDim, under the server's semaphore.
        /// </summary>
        internal static bool te(CNotifSingleServerInstance* pThis, sbyte* pServerName, int nDim)
        {
            bool copied;
            copied = false;
            if (WaitForSingleObject((void*)*(uint*)((sbyte*)pThis + 1500), 4294967295u) == 0)
            {
                strcpy_s(pServerName, (uint)nDim, (sbyte*)pThis + 7);
                copied = true;
                ReleaseSemaphore((void*)*(uint*)((sbyte*)pThis + 1500), 1, (int*)0);
            }
            return copied;
        }

        /// <summary>
        /// Worker loop for one server, passed the server as param. It runs every 100 ms until the
        /// event at offset 1508 is signaled, then signals the event at offset 1512 to report that
        /// it has ended. When a start or stop flag is set, it handles it under the semaphore. While
        /// started, it checks the connection about every 5000 ms: 50 passes of 100 ms each. A lost
        /// connection triggers a reconnect through sz, and once it stays lost for at least the
        /// delay held at offset 1496, byte 6 is set once as a comm-lost notice.
        /// </summary>
        internal static void tg(void* param)
        {
            uint waited = 0u;
            bool notified, lost;
            bool active = false;
            lost = false;
            uint connection, activeConnection;
            uint lostSince = GetTickCount();
            notified = false;
            // A zero-timeout wait returns 0 only when the stop event is already signaled, so the
            // loop body runs while that wait returns nonzero.
            if (0u != WaitForSingleObject((void*)*(uint*)((sbyte*)param + 1508), 0u))
            {
                do
                {
                    // With no pending request, only the periodic health check runs, and only after
                    // a start request has set active.
                    if (*((byte*)param + 4) == 0 && *((byte*)param + 5) == 0)
                    {
                        if (active)
                        {
                            if (waited >= 5000u)
                            {
                                if (WaitForSingleObject((void*)*(uint*)((sbyte*)param + 1500), 4294967295u) == 0u)
                                {
                                    activeConnection = *(uint*)((sbyte*)param + 1488);
                                    bool alive = false;
                                    if (activeConnection != 0u)
                                    {
                                        alive = akg((void*)activeConnection);
                                    }
                                    if (alive)
                                    {
                                        lost = false;
                                        notified = false;
                                    }
                                    else
                                    {
                                        *(int*)((sbyte*)param + 1492) = 0;
                                        sz((CNotifSingleServerInstance*)param);
                                        if (!lost)
                                        {
                                            lost = true;
                                            lostSince = GetTickCount();
                                            notified = false;
                                        }
                                        else if (!notified && GetTickCount() - lostSince >= (uint)*(int*)((sbyte*)param + 1496))
                                        {
                                            notified = true;
                                            *((sbyte*)param + 6) = 1;
                                        }
                                    }
                                    // The 5000 ms count restarts after each check, whether the
                                    // connection was alive or not.
                                    waited = 0u;
                                    ReleaseSemaphore((void*)*(uint*)((sbyte*)param + 1500), 1, (int*)0);
                                }
                            }
                            else
                            {
                                waited = waited + 100u;
                            }
                        }
                    }
                    else if (WaitForSingleObject((void*)*(uint*)((sbyte*)param + 1500), 4294967295u) == 0u)
                    {
                        // A start request connects through sz, clears its own flag, and turns on
                        // the periodic checks.
                        if (*((byte*)param + 4) != 0)
                        {
                            sz((CNotifSingleServerInstance*)param);
                            *((sbyte*)param + 4) = 0;
                            active = true;
                            waited = 0u;
                        }
                        // A stop request zeroes the state and calls akf on the connection. It is
                        // handled after a start request in the same pass, so when both flags are
                        // set the server ends up stopped.
                        if (*((byte*)param + 5) != 0)
                        {
                            *(int*)((sbyte*)param + 1492) = 0;
                            connection = *(uint*)((sbyte*)param + 1488);
                            if (connection != 0u) akf((void*)connection);
                            *((sbyte*)param + 5) = 0;
                            active = false;
                            waited = 0u;
                        }
                        ReleaseSemaphore((void*)*(uint*)((sbyte*)param + 1500), 1, (int*)0);
                    }
                    Sleep(100u);
                }
                while (0u != WaitForSingleObject((void*)*(uint*)((sbyte*)param + 1508), 0u));
            }
            SetEvent((void*)*(uint*)((sbyte*)param + 1512));
        }

        /// <summary>
        /// Allocates a 4-byte co that holds a GCHandle with no target, and stores its pointer in
        /// the callback object's first field. If the construction in to throws, the finally block
        /// frees the memory. A null allocation stores a null pointer.
        /// </summary>
        internal static CVideoCallback* th(CVideoCallback* pThis)
        {
            co* memory = (co*)@new(4u);
            bool constructed = false;
            co* handleHolder;
            try
            {
                if (memory != null)
                    handleHolder = to(memory);
                else
                    handleHolder = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory);
                }
            }
            *(co**)pThis = handleHolder;
            return pThis;
        }

        /// <summary>
        /// Frees the GCHandle through tp and then the co memory; a null holder does nothing.
        /// </summary>
        internal static void ti(CVideoCallback* pThis)
        {
            co* handleHolder;
            handleHolder = *(co**)pThis;
            if (handleHolder != null)
            {
                tp(handleHolder);
                delete((void*)handleHolder);
            }
        }

        /// <summary>
        /// Frees the handle, and bit 0 of flags decides whether the co memory is released as well.
        /// The pointer is returned in either case.
        /// </summary>
        internal static void* tj(co* pThis, uint flags)
        {
            tp(pThis);
            if ((flags & 1u) != 0u) delete((void*)pThis);
            return pThis;
        }

        /// <summary>
        /// Native video callback: pContext points at the co pointer set by th. tr turns it into the
        /// NotificationForm, and every argument is forwarded unchanged.
        /// </summary>
        internal static void tl(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameFlags,
               int nExportStatus, long nExportFileSize, long nUtcTime, long nUtcSyncTime, stObjectElement* pObjectArray, int nObjectCount)
        {
            tr(*(co**)pContext).OnVideoCallback(nPos, pBuffer, nWidth, nHeight, nFrameFlags, nExportStatus, nExportFileSize, nUtcTime, nUtcSyncTime, pObjectArray, nObjectCount);
        }

        /// <summary>
        /// Second callback form; it forwards all arguments except bYv12 to the other
        /// OnVideoCallback overload.
        /// </summary>
        internal static void tn(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight,
            int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bYv12)
        {
            tr(*(co**)pContext).OnVideoCallback(nPos, pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight);
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.Security.SecuritySafeCritical]
        internal static co* to(co* pThis)
        {
            // GCHandle.Alloc(null) makes a normal handle with no target yet, and tq assigns the
            // target later. The handle is stored as a 32-bit value, which assumes pointers are 4
            // bytes wide.
            global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(uint*)pThis = (uint)handle.ToPointer();
            return pThis;
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.Security.SecurityCritical]
        internal static void tp(co* pThis)
        {
            // Rebuilds the GCHandle from the stored 32-bit value and frees it; zeroing the field
            // afterwards marks the holder as empty.
            global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)pThis);
            handle.Free();
            *(uint*)pThis = 0;
        }

        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.Security.SecurityCritical]
        internal static co* tq(co* pThis, DorrezoCentralMonitor.NotificationForm t)
        {
            // Points the stored handle at the form, so the native callbacks reach that form
            // through tr.
            global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)pThis);
            handle.Target = t;
            return pThis;
        }

        [global::System.Security.SecuritySafeCritical]
        internal static DorrezoCentralMonitor.NotificationForm tr(co* pThis)
        {
            // The cast throws InvalidCastException if the target is set to something other than a
            // NotificationForm; a null target returns null.
            global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)pThis);
            return (DorrezoCentralMonitor.NotificationForm)handle.Target;
        }

        /// <summary>
        /// STAThread and the calls before Application.Run set up WinForms; Run blocks until the
        /// NotificationForm closes, and the exit code is 0.
        /// </summary>
        [global::System.STAThread]
        internal static int Main(string[] args)
        {
            StandInWindows.Register();
            global::System.Windows.Forms.Application.EnableVisualStyles();
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            global::System.Windows.Forms.Application.Run((global::System.Windows.Forms.Form)new DorrezoCentralMonitor.NotificationForm());
            return 0;
        }

        /// <summary>
        /// Placement form of new: it allocates nothing and returns the given address.
        /// </summary>
        internal static void* @new(uint size, void* _Where)
        {
            return _Where;
        }

        /// <summary>
        /// Placement form of delete: it frees nothing, which matches the new above.
        /// </summary>
        internal static void delete(void* ptr, void* place)
        {
        }

        internal static void ts(std._Iterator_base0* pThis, void* parent)
        {
        }

        internal static std._Container_base0* tt(std._Iterator_base0* pThis)
        {
            return null;
        }

        /// <summary>
        /// Stores the node size at offset 4 of the list.
        /// </summary>
        internal static void tx(CLinkedList* pThis, int nNodeSize)
        {
            *(int*)((sbyte*)pThis + 4) = nNodeSize;
        }

        /// <summary>
        /// Reads the int at offset 16 of the list.
        /// </summary>
        internal static int tz(CLinkedList* pThis)
        {
            return *(int*)((sbyte*)pThis + 16);
        }

        /// <summary>
        /// Zeroes the head pointer and the size, then stores the node that vw returns for null
        /// arguments as the head. The list's other initializers (uy, vk) follow the same steps.
        /// </summary>
        internal static std.cs* ug(std.cs* pThis)
        {
            *(uint*)pThis = 0u;
            *(int*)((sbyte*)pThis + 4) = 0;
            *(std.cw**)pThis = vw((std.cy*)pThis, null, null);
            return pThis;
        }

        /// <summary>
        /// An iterator here is just a node pointer, so copying the head field gives the iterator.
        /// </summary>
        internal static std.ct* uj(std.cs* pThis, std.ct* result)
        {
            *(uint*)result = *(uint*)pThis;
            return result;
        }

        /// <summary>
        /// The element count lives at offset 4, next to the head pointer.
        /// </summary>
        internal static uint uk(std.cs* pThis)
        {
            return (uint)(*(int*)((sbyte*)pThis + 4));
        }

        internal static std.ct* up(std.ct* pThis)
        {
            *(uint*)pThis = 0u;
            return pThis;
        }

        /// <summary>
        /// Nodes are 12 bytes: two link pointers at offsets 0 and 4 (vc and vd) and the value at
        /// offset 8, so dereferencing yields node + 8.
        /// </summary>
        internal static void** uq(std.ct* pThis)
        {
            return (void**)(*(sbyte**)pThis + 8);
        }

        /// <summary>
        /// Iterators compare by node address only.
        /// </summary>
        internal static bool us(std.cp* pThis, std.cp* _Right)
        {
            return *(uint*)pThis != *(uint*)_Right;
        }

        internal static void ut(std.cu* pThis)
        {
            delete((void*)*(uint*)pThis);
        }

        internal static std.cv* uu(std.cs* pThis, std.cv* result)
        {
            *(uint*)result = *(uint*)pThis;
            return result;
        }

        internal static void ux(std.cs* pThis)
        {
            uo(pThis);
        }

        internal static std.cu* uy(std.cu* pThis, std.cx* _Al)
        {
            *(uint*)pThis = 0u;
            *(int*)((sbyte*)pThis + 4) = 0;
            *(std.cw**)pThis = vw((std.cy*)pThis, null, null);
            return pThis;
        }

        internal static void uz(std.cu* pThis, std.cw* _Pnode)
        {
            delete((void*)_Pnode);
        }

        internal static std.cx* va(std.cx* pThis)
        {
            return pThis;
        }

        internal static void vb(std.cy* pThis)
        {
            delete((void*)*(uint*)pThis);
        }

        internal static std.cw** vc(std.cw* _Pnode)
        {
            return (std.cw**)_Pnode;
        }

        internal static std.cw** vd(std.cw* _Pnode)
        {
            return (std.cw**)((sbyte*)_Pnode + 4);
        }

        internal static std.ct* up(std.ct* pThis, std.cw* _Pnode, std.cz* _Plist)
        {
            *(uint*)pThis = (uint)_Pnode;
            return pThis;
        }

        internal static std.cp* ve(std.cp* pThis)
        {
            *(uint*)pThis = 0u;
            return pThis;
        }

        internal static std.cq* vf(std.cp* pThis, std.cq* result)
        {
            *(uint*)result = *(uint*)pThis;
            return result;
        }

        internal static void** vg(std.cp* pThis)
        {
            return (void**)(*(sbyte**)pThis + 8);
        }

        internal static bool vj(std.cp* pThis, std.cp* _Right)
        {
            return *(uint*)pThis == *(uint*)_Right;
        }

        internal static std.cy* vk(std.cy* pThis, std.cx* allocator)
        {
            *(uint*)pThis = 0u;
            *(int*)((sbyte*)pThis + 4) = 0;
            *(std.cw**)pThis = vw(pThis, null, null);
            return pThis;
        }

        internal static void vl(std.cy* pThis, std.cw* _Pnode)
        {
            delete((void*)_Pnode);
        }

        internal static std.da* vm(std.cy* pThis, std.da* result)
        {
            return result;
        }

        internal static void vn(std.da* pThis, std.cw* _Ptr, uint _Count)
        {
            delete((void*)_Ptr);
        }

        internal static void** vo(std.cw* _Pnode)
        {
            return (void**)((sbyte*)_Pnode + 8);
        }

        internal static std.cp* ve(std.cp* pThis, std.cw* _Pnode, std.cz* _Plist)
        {
            *(uint*)pThis = (uint)_Pnode;
            return pThis;
        }

        internal static std.cq* vp(std.cq* pThis)
        {
            *(uint*)pThis = 0u;
            return pThis;
        }

        internal static std.cq* vp(std.cq* pThis, std.cw* _Pnode, std.cz* _Plist)
        {
            *(uint*)pThis = (uint)_Pnode;
            return pThis;
        }

        internal static std.cw* vq(std.cq* pThis)
        {
            return *(std.cw**)pThis;
        }

        internal static std.cv* vr(std.cv* pThis, std.cw* _Pnode, std.cz* _Plist)
        {
            *(uint*)pThis = (uint)_Pnode;
            return pThis;
        }

        internal static std.cw* vs(std.cy* pThis)
        {
            return vw(pThis, null, null);
        }

        internal static std.da* vt(std.da* pThis)
        {
            return pThis;
        }

        internal static void vu(std.db* pThis, std.cw* _Ptr, uint count)
        {
            delete((void*)_Ptr);
        }

        internal static std.cz* vv(std.cz* pThis)
        {
            *(uint*)pThis = 0u;
            *(int*)((sbyte*)pThis + 4) = 0;
            return pThis;
        }

        internal static std.db* vx(std.db* pThis)
        {
            // A sequence of 12-byte nodes counts as empty only through a null pointer, so the
            // allocators below return null for a count of 0.
            return pThis;
        }

        /// <summary>
        /// Allocates _Count nodes of 12 bytes each. 357913941 is the largest count whose product
        /// with 12 fits in 32 bits (357913941 * 12 = 4294967292), so any larger count fails through
        /// apg rather than wrapping to a small allocation. vz and wh do the same.
        /// </summary>
        internal static std.cw* vy(std.da* pThis, uint _Count)
        {
            void* nodes = null;
            if (_Count != 0u)
            {
                if (357913941u < _Count)
                {
                    apg();
                    return null;
                }
                // A null from @new also goes to apg, which throws, so callers never get null for a
                // nonzero count.
                nodes = @new(_Count * 12u);
                if (nodes == null)
                {
                    apg();
                    return null;
                }
            }
            return (std.cw*)nodes;
        }

        internal static std.cw* vz(std.db* pThis, uint _Count)
        {
            void* nodes = null;
            if (_Count != 0u)
            {
                if (357913941u < _Count)
                {
                    apg();
                    return null;
                }
                nodes = @new(_Count * 12u);
                if (nodes == null)
                {
                    apg();
                    return null;
                }
            }
            return (std.cw*)nodes;
        }

        internal static std.cw** wc(std.cw** _Val)
        {
            return _Val;
        }

        internal static void wd(std.da* pThis, std.cw** _Ptr)
        {
        }

        internal static void** we(void** _Val)
        {
            return _Val;
        }

        internal static void wf(std.da* pThis, void** _Ptr)
        {
        }

        /// <summary>
        /// Copies the pointer value into the slot at _Ptr, skipping a null slot. The finally block
        /// releases through placement delete, which frees nothing, so it has no effect. wu, ww, wz,
        /// xa and xb work the same way.
        /// </summary>
        internal static void wg(std.da* pThis, std.cw** _Ptr, std.cw** value)
        {
            std.cw** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        internal static std.cw* wh(uint _Count, std.cw* typeTag)
        {
            void* nodes = null;
            if (_Count != 0u)
            {
                if (357913941u < _Count)
                {
                    apg();
                    return null;
                }
                nodes = @new(_Count * 12u);
                if (nodes == null)
                {
                    apg();
                    return null;
                }
            }
            return (std.cw*)nodes;
        }

        /// <summary>
        /// Reports the same 357913941 limit that the node allocators check, as the largest element
        /// count; wk, wl and wm return it too.
        /// </summary>
        internal static uint wj(std.cs* pThis)
        {
            return 357913941u;
        }

        internal static uint wk(std.da* pThis)
        {
            return 357913941u;
        }

        internal static uint wl(std.db* _Al)
        {
            return 357913941u;
        }

        internal static uint wm(std.db* pThis)
        {
            return 357913941u;
        }

        internal static std.bidirectional_iterator_tag* wn(std.bidirectional_iterator_tag* pThis, std.ct* iterator)
        {
            return pThis;
        }

        internal static void** wp(void** _Arg)
        {
            return _Arg;
        }

        internal static void wr(std.db* _Al, std.cw** _Ptr)
        {
        }

        internal static void ws(std.db* _Al, void** _Ptr)
        {
        }

        internal static std.cw** wt(std.cw** _Arg)
        {
            return _Arg;
        }

        internal static void wu(std.db* _Al, std.cw** _Ptr, std.cw** value)
        {
            std.cw** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        internal static void ww(std.da* pThis, void** _Ptr, void** value)
        {
            void** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        internal static void wx(std.db* pThis, std.cw** _Ptr)
        {
        }

        internal static void wy(std.db* pThis, void** _Ptr)
        {
        }

        internal static void wz(std.db* pThis, std.cw** _Ptr, std.cw** value)
        {
            std.cw** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        internal static void xa(std.db* _Al, void** _Ptr, void** value)
        {
            void** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        internal static void xb(std.db* pThis, void** _Ptr, void** value)
        {
            void** target = _Ptr;
            bool constructed = false;
            try
            {
                if (_Ptr != null)
                {
                    *(uint*)_Ptr = *(uint*)value;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)target, (void*)_Ptr);
            }
        }

        /// <summary>
        /// Rounds half away from zero, because the int cast truncates toward zero: 2.5 gives 3,
        /// -2.5 gives -3, and 2.4 gives 2.
        /// </summary>
        internal static int RoundToInt(double @d)
        {
            if (d < 0)
                return (int)(d - 0.5);
            return (int)(d + 0.5);
        }

        /// <summary>
        /// Integer division makes this true only when the width is at least twice the height: 704
        /// by 240 gives 2, true; 1920 by 1080 gives 1, false. A height of zero or less returns
        /// false rather than dividing by it.
        /// </summary>
        internal static bool IsHalfHeight(int @nWidth, int @nHeight)
        {
            if (nHeight <= 0)
                return false;
            return nWidth / nHeight >= 2;
        }

        /// <summary>
        /// Drops digits past precision, toward zero: 3.14159 with 0.01 gives 314 * 0.01 = 3.14, and
        /// -3.147 gives -3.14.
        /// </summary>
        internal static double TruncateDouble(double @x, double @precision)
        {
            return (int)(x / precision) * precision;
        }

        /// <summary>
        /// Computes in double and rounds half away from zero, the same way as RoundToInt: 7 at 50%
        /// is 3.5, which gives 4, and -7 at 50% gives -4.
        /// </summary>
        internal static int GetPercentageOf(int @nValue, int @nPercent)
        {
            double value;
            int result;
            value = (double)nValue * nPercent / 100.0;
            if (value < 0)
                result = (int)(value - 0.5);
            else
                result = (int)(value + 0.5);
            return result;
        }

        internal static int MinValue(int @val1, int @val2)
        {
            int result;
            if (val1 > val2) result = val2;
            else result = val1;
            return result;
        }

        /// <summary>
        /// The comparison is done in double; on equal values val1 is returned.
        /// </summary>
        internal static float MinValue(float @val1, float @val2)
        {
            if (val1 <= (double)val2)
                return val1;
            return val2;
        }

        internal static int MaxValue(int @val1, int @val2)
        {
            int result;
            if ((val1 > val2)) result = val1;
            else result = val2;
            return result;
        }

        internal static float MaxValue(float @val1, float @val2)
        {
            if ((val1 >= (double)val2))
                return val1;
            return val2;
        }

        /// <summary>
        /// Writes the smaller value to min and the larger to max; equal values go unchanged to
        /// both.
        /// </summary>
        internal static void MinMaxValue(int @val1, int @val2, int* @min, int* @max)
        {
            if ((val1 <= val2))
            {
                *(int*)min = val1;
                *(int*)max = val2;
            }
            else
            {
                *(int*)min = val2;
                *(int*)max = val1;
            }
        }

        internal static void MinMaxValue(float @val1, float @val2, float* @min, float* @max)
        {
            if ((val1 <= (double)val2))
            {
                *(float*)min = val1;
                *(float*)max = val2;
            }
            else
            {
                *(float*)min = val2;
                *(float*)max = val1;
            }
        }

        /// <summary>
        /// Adds half the span to the first corner, and the division truncates toward zero: x1 = 10
        /// and x2 = 21 give 21 - 10 = 11, 11 / 2 = 5, so the centre is 15. The corners are not
        /// reordered, so x2 &lt; x1 also works.
        /// </summary>
        internal static void GetRectCenter(int @x1, int @y1, int @x2, int @y2, int* @xCenter, int* @yCenter)
        {
            *(int*)xCenter = (x2 - x1) / 2 + x1;
            *(int*)yCenter = (y2 - y1) / 2 + y1;
        }

        /// <summary>
        /// Shifts both corners, then clamps each one on its own: X1 and Y1 to 0 through size - 2,
        /// and X2 and Y2 to 1 through size - 1. The size is therefore not kept at an edge. With
        /// width 100, X1 = 95, X2 = 99 and a move of 10, the results are 105, clamped to 98, and
        /// 109, clamped to 99.
        /// </summary>
        internal static void MoveRect(int* @RectX1, int* @RectY1, int* @RectX2, int* @RectY2, int @xMove, int @yMove, int @imgWidth, int @imgHeight)
        {
            int y1;
            int maxX2;
            int maxY1, maxY2, y2;
            *RectX1 = *RectX1 + xMove;
            *RectX2 = *RectX2 + xMove;
            *RectY1 = *RectY1 + yMove;
            *RectY2 = *RectY2 + yMove;
            if ((*RectX1 < 0))
                *RectX1 = 0;
            else if ((*RectX1 > imgWidth - 2))
                *RectX1 = imgWidth - 2;
            maxX2 = imgWidth - 1;
            if ((*RectX2 < 1))
                *RectX2 = 1;
            else if ((*RectX2 > maxX2))
                *RectX2 = maxX2;
            maxY1 = imgHeight - 2;
            y1 = *RectY1;
            if ((y1 < 0))
                *RectY1 = 0;
            else if ((y1 > maxY1))
                *RectY1 = maxY1;
            maxY2 = imgHeight - 1;
            y2 = *RectY2;
            if ((y2 < 1))
                *RectY2 = 1;
            else if ((y2 > maxY2))
                *RectY2 = maxY2;
        }
    }

