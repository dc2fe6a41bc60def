/*
 * Supplies the native support the forms and facades call. It holds imports from the client SDK and
 * a frame library, one memory pool over the runtime's new and delete, and constructors that record
 * whether an SDK handle was obtained. It also holds a growable array of fixed-size nodes, a
 * display window list guarded by a semaphore, INI caption reading and the dialog entry points.
 * Native objects are raw memory read and written at byte offsets, and buffer pointers are kept in
 * 4-byte int fields, so every reader and writer of an offset must agree with the layouts in the
 * summaries. A Construct function must run before any other call on its object, and its Destruct
 * counterpart releases what it created.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using ValroZo;

/// <summary>
/// The native helpers of this part that the decompiled pieces call and do not hold: the memory
/// pool, the SDK objects' constructors, the linked list, caption reading and the dialog entry
/// points.
/// </summary>
internal unsafe partial class Module1
{
    internal const float FLOAT_EPSILON = 1.192092896e-07F;
    internal static float jz, kd, kf, ki, kl, la, lb, ld, lf, lz, mb, md, mw, nd, ng, ni, nj, nl, nr, nu, ny, nz;
    internal static float rf, rh, ri, rl, rm, ro, rq, rs, rt, rv, rx, ty, ug, uj, um, up, vb, vc, ve, vi, wc, wh;

    /// <summary>
    /// Copies the value, or the default when the section or key is missing, into the buffer, and
    /// returns the number of characters written without the terminator.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

    /// <summary>
    /// Each Create returns an SDK handle as an int. The constructors below treat 0 as no handle,
    /// and the matching Delete takes the same int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCCreate();

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSCDelete(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSCreate();

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSDelete(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSCreate();

    /// <summary>
    /// Used by DisplayWindowListDestruct to close the list semaphore.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CloseHandle(nint p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool VVDSDelete(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VLVCreate();

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool VLVDelete(int p0);

    /// <summary>
    /// The notify callback of a system connection (the stand-in's way of calling back).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void NotifyCallback(void* pContext, uint nNotifyType, uint nNotifySubType);

    /// <summary>
    /// The live viewer's frame callback (the stand-in's way of delivering frames).
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void VideoCallback(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, [MarshalAs(UnmanagedType.U1)] bool bYv12);

    /// <summary>
    /// The callback travels as an IntPtr, so the caller must keep the delegate alive for as long as
    /// the SDK may call it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "VLVSetVideoCallback", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetVideoCallback(int p0, IntPtr p1, void* p2, int p3);

    [DllImport("ClientInterface.dll", EntryPoint = "VSCSetNotifyCallback", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSCSetNotifyCallback(int p0, IntPtr p1, void* p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAlarmBehaviorDuration@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSGetAlarmBehaviorDuration(int p0, stCfgFileAlarmSettings* p1, int p2, sbyte* p3, int p4);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAlarmBehaviorDuration2@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSGetAlarmBehaviorDuration2(int p0, stCfgFileAlarmSettings* p1, int p2, sbyte* p3, int p4, [MarshalAs(UnmanagedType.U1)]bool p5);

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "Rgb16Downsample12", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Rgb16Downsample12(byte* p0, int p1, int p2, int p3);

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "Rgb24Downsample12", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Rgb24Downsample12(byte* p0, int p1, int p2, int p3);

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "Rgb32Downsample12", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Rgb32Downsample12(byte* p0, int p1, int p2, int p3);

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "Downsample12", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Downsample12(byte* p0, int p1, int p2, int p3, [MarshalAs(UnmanagedType.U1)]bool p4);

    /// <summary>
    /// NativeMethods forwards DrawThinObjectInRGB24 and DrawDoubleThinObjectInRGB24 straight to
    /// these imports.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "DrawThinObjectInRGB24", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DrawThinObjectInRGB24(byte* p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7);

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "DrawDoubleThinObjectInRGB24", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DrawDoubleThinObjectInRGB24(byte* p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7);

    /// <summary>
    /// This overload serves pointers kept in int fields: it turns the int back into a pointer
    /// before deleting.
    /// </summary>
    internal static void delete(int p)
    {
        delete((void*)p);
    }

    /// <summary>
    /// The memory pool: one pool serves the whole part whatever size is asked; its blocks come from
    /// the C runtime's operator new, so they stay below 2 GB and fit the ints that keep them.
    /// </summary>
    internal static void* cgw(uint nPoolSize, [MarshalAs(UnmanagedType.U1)] bool bThreadSafe)
    {
        // The first call creates the pool as a 4-byte block holding the requested size. Every
        // later call returns that same block and ignores its arguments.
        if (m_pMemoryPool == null)
        {
            m_pMemoryPool = @new(4u);
            *(uint*)m_pMemoryPool = nPoolSize;
        }
        return m_pMemoryPool;
    }

    internal static void* cgx(void* pPool, int nSize)
    {
        // Each allocation is a separate operator new, and the pool argument is not used. The block
        // is zeroed byte by byte; a null result skips the loop and is returned as it is.
        byte* p = (byte*)@new((uint)nSize);
        for (int i = 0; p != null && i < nSize; i++)
        {
            p[i] = 0;
        }
        return p;
    }

    internal static void cgy(void* pPool, void* p)
    {
        // A null pointer is skipped, so PoolFree on an unset block does nothing.
        if (p != null)
        {
            delete(p);
        }
    }

    /// <summary>
    /// Shared by every cgw caller and never released in this part.
    /// </summary>
    private static void* m_pMemoryPool;

    /// <summary>
    /// The SDK objects' constructors: the byte at 4 records whether the SDK handed a handle.
    /// </summary>
    internal static CVstSystemConnectionWrapper* SystemConnectionConstruct(CVstSystemConnectionWrapper* b)
    {
        b->nSystem = VSCCreate();
        // SystemConnectionDestruct tests this flag, so an object whose create returned 0 is never
        // passed to VSCDelete.
        b->IsValid = b->nSystem != 0;
        return b;
    }

    internal static void SystemConnectionDestruct(CVstSystemConnectionWrapper* b)
    {
        if (b->IsValid)
        {
            VSCDelete(b->nSystem);
        }
        // Cleared after the delete, so a second destruct does nothing.
        b->IsValid = false;
    }

    internal static CConfigServerSystem* ConfigServerSystemConstruct(CConfigServerSystem* b)
    {
        b->hConfigServer = VCSSCreate();
        b->bConfigured = b->hConfigServer != 0;
        return b;
    }

    internal static void ConfigServerSystemDestruct(CConfigServerSystem* b)
    {
        if (b->bConfigured)
        {
            VCSSDelete(b->hConfigServer);
        }
        b->bConfigured = false;
    }

    /// <summary>
    /// The same pattern for a display: the first field holds the handle and the second the valid
    /// byte that DisplayDelete tests.
    /// </summary>
    internal static CVideoDisplaySystem* azq(CVideoDisplaySystem* b)
    {
        b->__fieldvar1__ = VVDSCreate();
        b->__fieldvar2__ = (byte)(b->__fieldvar1__ != 0 ? 1 : 0);
        return b;
    }

    /// <summary>
    /// Reads the friendly name of an alarm pin with its behaviour and duration; the second variant
    /// can shorten it.
    /// </summary>
    internal static void azp(CConfigServerSystem* b, bool bVariant2, stCfgFileAlarmSettings* pAlarmSettings, int nPinNo, sbyte* pFriendlyName, int nDim, bool bShortName)
    {
        // Without a config handle the call returns at once, and pFriendlyName keeps whatever it
        // held before.
        if (b->__fieldvar2__ == 0)
        {
            return;
        }
        // bShortName reaches only the second variant; the first ignores it.
        if (bVariant2)
        {
            VCSSGetAlarmBehaviorDuration2(b->__fieldvar1__, pAlarmSettings, nPinNo, pFriendlyName, nDim, bShortName);
        }
        else
        {
            VCSSGetAlarmBehaviorDuration(b->__fieldvar1__, pAlarmSettings, nPinNo, pFriendlyName, nDim);
        }
    }

    /// <summary>
    /// Caption reading: the English default stays when the INI file or its key is missing.
    /// </summary>
    internal static void ati(ref string sReturn, string sSection, string sKey, string sDefault, string sDir, string sFile)
    {
        // The buffer holds 1024 characters on the stack. GetPrivateProfileStringW cuts a longer
        // value to fit, and nLength counts only what was written.
        char* pBuffer = stackalloc char[1024];
        // sDir and sFile are joined with a single backslash.
        string sPath = sDir + "\\" + sFile;
        fixed (char* pSection = sSection, pKey = sKey, pDefault = sDefault, pPath = sPath)
        {
            // The fixed block pins the strings so their characters can be passed as pointers.
            uint nLength = GetPrivateProfileStringW(pSection, pKey, pDefault, pBuffer, 1024u, pPath);
            sReturn = new string(pBuffer, 0, (int)nLength);
        }
    }

    /// <summary>
    /// The linked list keeps its nodes in one buffer: node size at 4, buffer at 8, capacity at 12
    /// and count at 16, all ints.
    /// </summary>
    internal static CLinkedList* bns(CLinkedList* pList)
    {
        // Zeroes the 28-byte header, so the count and capacity start at 0 with no buffer, and the
        // first add allocates one.
        for (int i = 0; i < 28; i++)
        {
            ((byte*)pList)[i] = 0;
        }
        return pList;
    }

    /// <summary>
    /// Keeps the buffer and capacity and only sets the count to 0, so later adds reuse the memory.
    /// </summary>
    internal static void bny(CLinkedList* pList)
    {
        *(int*)((nint)pList + 16) = 0;
    }

    /// <summary>
    /// Appends a copy of one node. When the count reaches capacity, the buffer grows to count * 2 +
    /// 8 nodes (0, 8, 24, 56 and so on), the old nodes are copied across and the old buffer is
    /// freed.
    /// </summary>
    internal static void bnw(CLinkedList* pList, void* pNode)
    {
        int nNodeSize = *(int*)((nint)pList + 4);
        int nCount = *(int*)((nint)pList + 16);
        if (nCount == *(int*)((nint)pList + 12))
        {
            int nCapacity = nCount * 2 + 8;
            byte* pBuffer = (byte*)@new((uint)(nCapacity * nNodeSize));
            // On the first growth there is no old buffer to copy or free.
            if (nCount != 0)
            {
                Buffer.MemoryCopy((void*)*(int*)((nint)pList + 8), pBuffer, nCount * nNodeSize, nCount * nNodeSize);
                delete(*(int*)((nint)pList + 8));
            }
            *(int*)((nint)pList + 8) = (int)pBuffer;
            *(int*)((nint)pList + 12) = nCapacity;
        }
        // The node is copied by value, so the caller may reuse its node once the call returns.
        Buffer.MemoryCopy(pNode, (byte*)*(int*)((nint)pList + 8) + nCount * nNodeSize, nNodeSize, nNodeSize);
        *(int*)((nint)pList + 16) = nCount + 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bnz(CLinkedList* pList, int nIndex, void* pNode)
    {
        int nNodeSize = *(int*)((nint)pList + 4);
        // An index outside 0..count-1 returns false and leaves pNode as it was.
        if (nIndex < 0 || nIndex >= *(int*)((nint)pList + 16))
        {
            return false;
        }
        Buffer.MemoryCopy((byte*)*(int*)((nint)pList + 8) + nIndex * nNodeSize, pNode, nNodeSize, nNodeSize);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool boa(CLinkedList* pList, int nIndex, void* pNode)
    {
        int nNodeSize = *(int*)((nint)pList + 4);
        if (nIndex < 0 || nIndex >= *(int*)((nint)pList + 16))
        {
            return false;
        }
        Buffer.MemoryCopy(pNode, (byte*)*(int*)((nint)pList + 8) + nIndex * nNodeSize, nNodeSize, nNodeSize);
        return true;
    }

    internal static void bob(CLinkedList* pList, int nIndex)
    {
        int nNodeSize = *(int*)((nint)pList + 4);
        int nCount = *(int*)((nint)pList + 16);
        if (nIndex < 0 || nIndex >= nCount)
        {
            return;
        }
        byte* pNode = (byte*)*(int*)((nint)pList + 8) + nIndex * nNodeSize;
        // Moves the nodes after nIndex down by one slot, and Buffer.MemoryCopy handles the
        // overlap. Removing index 1 of 4 moves nodes 2 and 3 into slots 1 and 2; the capacity
        // stays the same.
        Buffer.MemoryCopy(pNode + nNodeSize, pNode, (nCount - nIndex - 1) * nNodeSize, (nCount - nIndex - 1) * nNodeSize);
        *(int*)((nint)pList + 16) = nCount - 1;
    }

    internal static void boc(CLinkedList* pList, int nIndex1, int nIndex2)
    {
        int nNodeSize = *(int*)((nint)pList + 4);
        int nCount = *(int*)((nint)pList + 16);
        if (nIndex1 < 0 || nIndex2 < 0 || nIndex1 >= nCount || nIndex2 >= nCount)
        {
            return;
        }
        byte* pNode1 = (byte*)*(int*)((nint)pList + 8) + nIndex1 * nNodeSize;
        byte* pNode2 = (byte*)*(int*)((nint)pList + 8) + nIndex2 * nNodeSize;
        // The nodes are swapped byte by byte, so no temporary node buffer is needed; swapping an
        // index with itself changes nothing.
        for (int i = 0; i < nNodeSize; i++)
        {
            byte nByte = pNode1[i];
            pNode1[i] = pNode2[i];
            pNode2[i] = nByte;
        }
    }

    /// <summary>
    /// Like the searches in Module1.8, for the plain camera access.
    /// </summary>
    internal static int bpj(CUserPermissionManager* pPermissions, int nPreferedCamNo)
    {
        // The preferred camera wins when it has access. Otherwise the lowest camera from 0 to 31
        // with access is returned, and 0 when none has, so a result of 0 does not prove access.
        if (HasCameraAccess(pPermissions, nPreferedCamNo))
        {
            return nPreferedCamNo;
        }
        for (int nCam = 0; nCam < 32; ++nCam)
        {
            if (HasCameraAccess(pPermissions, nCam))
            {
                return nCam;
            }
        }
        return 0;
    }

    /// <summary>
    /// Counts what the configuration asks of the licences: PTZ cameras at 16, fixed cameras at 20
    /// and recording cameras at 24.
    /// </summary>
    internal static void bmp(CConfigServerValidator* pValidator, CConfigServerSystem* pConfig)
    {
        // Disabled cameras and cameras whose details cannot be read are skipped, and licence types
        // other than 1, 2 and 3 count nowhere. For example, enabled cameras of types 1, 1 and 3
        // store 2, 0 and 1.
        int nPtz = 0, nFixed = 0, nRecord = 0;
        int nCamCount = ServerSystemGetCameraCount(pConfig);
        // One 256-byte name buffer on the stack is reused for every camera.
        sbyte* pName = stackalloc sbyte[256];
        for (int nCamNo = 0; nCamNo < nCamCount; nCamNo++)
        {
            int nCameraType, nLicenseType;
            if (!ServerSystemGetCameraDetails(pConfig, nCamNo, pName, 256, &nCameraType, &nLicenseType, 0) || !CfgServerIsCameraEnabled(ref *pConfig, nCamNo))
            {
                continue;
            }
            if (nLicenseType == 1) nPtz++;
            else if (nLicenseType == 2) nFixed++;
            else if (nLicenseType == 3) nRecord++;
        }
        *(int*)((nint)pValidator + 16) = nPtz;
        *(int*)((nint)pValidator + 20) = nFixed;
        *(int*)((nint)pValidator + 24) = nRecord;
    }

    /// <summary>
    /// The STL internals of the bridge and stream code, as the release build of the runtime has
    /// them: no iterator debugging, so orphaning and proxies do nothing.
    /// </summary>
    internal static void cia(std._Container_base12* b) { }
    internal static void cib(std._Container_base12* b) { }

    /// <summary>
    /// Record helpers of the forms' pattern editing: a configuration record cleared, copied out
    /// to a managed array and back.
    /// </summary>
    internal static void RecordClear(void* pRecord, int nSize)
    {
        for (int i = 0; i < nSize; i++)
        {
            ((byte*)pRecord)[i] = 0;
        }
    }

    /// <summary>
    /// Copies exactly nSize bytes. RecordFromArray writes back the whole array, so the array it
    /// gets must be no longer than the record.
    /// </summary>
    internal static byte[] RecordToArray(void* pRecord, int nSize)
    {
        byte[] oRecord = new byte[nSize];
        Marshal.Copy((IntPtr)pRecord, oRecord, 0, nSize);
        return oRecord;
    }

    internal static void RecordFromArray(byte[] oRecord, void* pRecord)
    {
        Marshal.Copy(oRecord, 0, (IntPtr)pRecord, oRecord.Length);
    }

    /// <summary>
    /// The display window list: a CLinkedList of 32-byte entries at 4 (window at 0, its client
    /// rectangle at 4 to 16, overlay byte at 20, refresh byte at 21, last tick at 24, display at
    /// 28), the current entry at 32, the secondary display at 64, the downsample buffer at 72 and
    /// 76, the list semaphore at 80.
    /// </summary>
    internal static CDisplayWindowList* DisplayWindowListConstruct(CDisplayWindowList* pList)
    {
        // All 84 bytes are zeroed first, so the current entry, the secondary display and the
        // downsample buffer start empty.
        for (int i = 0; i < 84; i++)
        {
            ((byte*)pList)[i] = 0;
        }
        bns((CLinkedList*)((nint)pList + 4));
        // Each entry holds eight ints, 32 bytes. The semaphore created next starts at 1 with a
        // maximum of 1, so it works as a lock around the list.
        SetNodeSize((CLinkedList*)((nint)pList + 4), 32);
        *(int*)((nint)pList + 80) = CreateSemaphoreW(0, 1, 1, 0);
        return pList;
    }

    internal static void DisplayWindowListDestruct(CDisplayWindowList* pList)
    {
        FreeDownsampleBuffer(pList);
        CLinkedList* pDCDList = (CLinkedList*)((nint)pList + 4);
        // Only the entry buffer is freed here. The displays the entries point to are deleted by
        // DisplayWindowListRemove and DisplayWindowListRemoveAll.
        if (*(int*)((nint)pDCDList + 8) != 0)
        {
            delete(*(int*)((nint)pDCDList + 8));
            *(int*)((nint)pDCDList + 8) = 0;
        }
        if (*(int*)((nint)pList + 80) != 0)
        {
            CloseHandle(*(int*)((nint)pList + 80));
            *(int*)((nint)pList + 80) = 0;
        }
    }

    /// <summary>
    /// Adds a window: a display of its own is created inside it, sized to its client area.
    /// </summary>
    internal static void DisplayWindowListAdd(CDisplayWindowList* pList, HWND__* hWnd, bool bEnableTextOverlay)
    {
        // Control.FromHandle returns null for a window that is not a Windows Forms control, and
        // such a window gets a 640 by 480 display.
        Control oWindow = Control.FromHandle((IntPtr)hWnd);
        int nWidth = oWindow != null ? oWindow.ClientSize.Width : 640;
        int nHeight = oWindow != null ? oWindow.ClientSize.Height : 480;
        // Allocates 12 bytes for the display object, which azq then initialises.
        CVideoDisplaySystem* pDisplay = azq((CVideoDisplaySystem*)@new(12));
        azt(pDisplay, hWnd, 0, 0, nWidth, nHeight);
        azw(pDisplay, true, true);
        azx(pDisplay, bEnableTextOverlay);
        int* pEntry = stackalloc int[8];
        pEntry[0] = (int)(nint)hWnd;
        pEntry[1] = 0;
        pEntry[2] = 0;
        pEntry[3] = nWidth;
        pEntry[4] = nHeight;
        // The overlay flag goes in the low byte at offset 20, and 0x100 sets the byte at offset 21
        // to 1.
        pEntry[5] = (bEnableTextOverlay ? 1 : 0) | 0x100;
        pEntry[6] = 0;
        pEntry[7] = (int)pDisplay;
        // Waits up to 10000 ms for the lock; 0 means it was taken. On a timeout nothing is added
        // to the list.
        if (WaitForSingleObject(*(int*)((nint)pList + 80), 10000) == 0)
        {
            bnw((CLinkedList*)((nint)pList + 4), pEntry);
            ReleaseSemaphore(*(int*)((nint)pList + 80), 1, 0);
        }
    }

    internal static void DisplayWindowListRemove(CDisplayWindowList* pList, HWND__* hWnd)
    {
        if (WaitForSingleObject(*(int*)((nint)pList + 80), 10000) == 0)
        {
            CLinkedList* pDCDList = (CLinkedList*)((nint)pList + 4);
            int* pEntry = stackalloc int[8];
            // The walk runs from the end, so removing an entry does not shift entries still to be
            // visited. Every entry for hWnd is removed, not only the first.
            for (int nDCD = GetCount(pDCDList) - 1; nDCD >= 0; nDCD--)
            {
                bnz(pDCDList, nDCD, pEntry);
                if (pEntry[0] == (int)(nint)hWnd)
                {
                    DisplayDelete((CVideoDisplaySystem*)pEntry[7]);
                    bob(pDCDList, nDCD);
                }
            }
            ReleaseSemaphore(*(int*)((nint)pList + 80), 1, 0);
        }
    }

    internal static void DisplayWindowListRemoveAll(CDisplayWindowList* pList)
    {
        if (WaitForSingleObject(*(int*)((nint)pList + 80), 10000) == 0)
        {
            CLinkedList* pDCDList = (CLinkedList*)((nint)pList + 4);
            int* pEntry = stackalloc int[8];
            for (int nDCD = GetCount(pDCDList) - 1; nDCD >= 0; nDCD--)
            {
                bnz(pDCDList, nDCD, pEntry);
                // Every display is deleted before the reset, because bny keeps the buffer but
                // forgets the entries.
                DisplayDelete((CVideoDisplaySystem*)pEntry[7]);
            }
            // After the reset, the current entry at 32 and the int at 60 are cleared too.
            bny(pDCDList);
            *(int*)((nint)pList + 32) = 0;
            *(int*)((nint)pList + 60) = 0;
            ReleaseSemaphore(*(int*)((nint)pList + 80), 1, 0);
        }
    }

    private static void DisplayDelete(CVideoDisplaySystem* pDisplay)
    {
        if (pDisplay != null)
        {
            // The SDK display is deleted only if its create succeeded; the 12-byte block is freed
            // either way.
            if (pDisplay->__fieldvar2__ != 0)
            {
                VVDSDelete(pDisplay->__fieldvar1__);
            }
            delete(pDisplay);
        }
    }

    /// <summary>
    /// Keeps a copy of the frame's detected objects: count at 0, capacity at 4, buffer at 8.
    /// </summary>
    internal static void VstObjectListSet(CVstObjectList* pList, stObjectElement* pObjectArray, int nObjectCount)
    {
        int* pFields = (int*)pList;
        // Empty input sets the count to 0. Only a null array with a count of exactly 0 also frees
        // the buffer; any other empty input keeps it.
        if (pObjectArray == null || nObjectCount <= 0)
        {
            if (pFields[2] != 0 && pObjectArray == null && nObjectCount == 0)
            {
                delete(pFields[2]);
                pFields[2] = 0;
                pFields[1] = 0;
            }
            pFields[0] = 0;
            return;
        }
        // The buffer is replaced only when it is too small, by one of exactly nObjectCount records
        // of 10 bytes with no spare room. For example, 5 objects and then 3 allocate 50 bytes
        // once, and the second call copies 30.
        if (pFields[1] < nObjectCount)
        {
            if (pFields[2] != 0)
            {
                delete(pFields[2]);
            }
            pFields[2] = (int)@new((uint)(nObjectCount * 10));
            pFields[1] = nObjectCount;
        }
        Buffer.MemoryCopy(pObjectArray, (void*)pFields[2], nObjectCount * 10, nObjectCount * 10);
        pFields[0] = nObjectCount;
    }

    /// <summary>
    /// The dialog entry points. VDLGShowDialog creates the form for the id, hands it the
    /// connection, shows it and returns its result; other ids give 107,
    /// the code the forms use for an invalid dialog.
    /// </summary>
    internal static int VDLGGetDialogInfo(int nDialogNo, sbyte* pName, int nDim, void* pReserved)
    {
        // The dialog number indexes this table in the same order as the cases of VDLGShowDialog,
        // from 0 for Wizard to 11 for Camera.
        string[] sNames = { "Wizard", "General", "Zones", "Presets", "Tours", "Alarms", "Profiles", "Bridges", "Schedule", "System", "Recording", "Camera" };
        if (nDialogNo < 0 || nDialogNo >= sNames.Length)
        {
            return 107;
        }
        if (pName != null)
        {
            // The name is written as ANSI into pName within nDim bytes; with a null pName the call
            // only checks the number.
            CopyAnsiString(pName, (uint)nDim, sNames[nDialogNo]);
        }
        return 0;
    }

    internal static int VDLGShowDialog(IWin32Window oOwner, int nDialogNo, int nCamNo, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, [MarshalAs(UnmanagedType.U1)] bool bForceAccess)
    {
        CVstConfigForm oForm;
        int nResult;
        switch (nDialogNo)
        {
            case 0: oForm = new WizardForm(); break;
            case 1: oForm = new GeneralForm(); break;
            case 2: oForm = new ZoneForm(); break;
            case 3: oForm = new PresetForm(); break;
            case 4: oForm = new TourForm(); break;
            case 5: oForm = new AlarmForm(); break;
            case 6: oForm = new ProfileForm(); break;
            case 7: oForm = new BridgeForm(); break;
            case 8: oForm = new ScheduleForm(); break;
            case 9: oForm = new SystemForm(); break;
            case 10: oForm = new RecordingForm(); break;
            case 11: oForm = new CameraForm(); break;
            default: return 107;
        }
        using (oForm)
        {
            // Camera forms also get the starting camera, and their last SetConnectionInfo argument
            // is always false. For other forms it is true only for dialog 0.
            if (oForm is CVstConfigCamForm oCamForm)
            {
                oCamForm.SetInitialCamera(nCamNo);
                oCamForm.SetConnectionInfo(nNetworkType, pAddress, nPort, pUsername, pPassword, bForceAccess, false);
            }
            else
            {
                oForm.SetConnectionInfo(nNetworkType, pAddress, nPort, pUsername, pPassword, bForceAccess, nDialogNo == 0);
            }
            // The using block disposes the form before any reopening of the wizard below.
            nResult = oOwner != null ? oForm.ShowDialog(oOwner) : oForm.ShowDialog();
        }
        // 10103: the dialog asked for the setup wizard, which opens in its place.
        return nResult == 10103 ? VDLGShowDialog(oOwner, 0, nCamNo, nNetworkType, pAddress, nPort, pUsername, pPassword, bForceAccess) : nResult;
    }
}

namespace ValroZo
{
    /// <summary>
    /// The dialog entry points as managed calls, for RalmeLin and ElsaLix.
    /// </summary>
    public static unsafe class VDLG
    {
        /// <summary>
        /// Managed callers pass null for the reserved pointer of each entry point.
        /// </summary>
        public static int VDLGGetDialogCount() => Module1.VDLGGetDialogCount(null);
        public static int VDLGGetDllVersion() => Module1.VDLGGetDllVersion(null);
        public static int VDLGGetDialogInfo(int nDialogNo, sbyte* pName, int nDim) => Module1.VDLGGetDialogInfo(nDialogNo, pName, nDim, null);
        /// <summary>
        /// Forwarded unchanged. A 10103 from a form reaches the caller only if the reopened wizard
        /// returns it as well.
        /// </summary>
        public static int VDLGShowDialog(IWin32Window oOwner, int nDialogNo, int nCamNo, int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, bool bForceAccess) => Module1.VDLGShowDialog(oOwner, nDialogNo, nCamNo, nNetworkType, pAddress, nPort, pUsername, pPassword, bForceAccess);
    }
}
