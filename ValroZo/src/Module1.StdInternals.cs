using System;

/// <summary>
/// The STL internals the other pieces call, as the 32-bit release runtime lays them out: a string
/// keeps its text inline below 16 bytes (size at 16, capacity at 20); a deque has its map at 4,
/// map size at 8, first offset at 12 and count at 16, its iterators the container's proxy at 0
/// and their offset at 8; a stream buffer has pointers to its get and put areas at 12, 16, 28,
/// 32, 44 and 48.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// std::string _Tidy: a heap buffer is released, keeping its first nNewSize characters inline.
    /// </summary>
    internal static void asi(std.l* b, bool bBuilt, uint nNewSize)
    {
        if (bBuilt && *(uint*)((nint)b + 20) >= 16)
        {
            int pBuffer = *(int*)b;
            if (nNewSize > 0)
            {
                memmove(b, (void*)pBuffer, nNewSize);
            }
            delete(pBuffer);
        }
        *(int*)((nint)b + 20) = 15;
        *(int*)((nint)b + 16) = (int)nNewSize;
        *((sbyte*)b + nNewSize) = 0;
    }

    internal static void bnh(std.fx* b)
    {
    }

    /// <summary>
    /// std::vector _Tidy: the buffer at 0 is released and first, last and end cleared.
    /// </summary>
    internal static void cil(std.az* b)
    {
        if (*(int*)b != 0)
        {
            delete(*(int*)b);
        }
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
    }

    // basic_streambuf: eback, pptr, egptr, epptr, setg and setp.
    internal static sbyte* cio(std.ay* b) => (sbyte*)**(int**)((nint)b + 12);
    internal static sbyte* cir(std.ay* b) => (sbyte*)**(int**)((nint)b + 32);
    internal static sbyte* cis(std.ay* b) => (sbyte*)(**(int**)((nint)b + 28) + **(int**)((nint)b + 44));
    internal static sbyte* civ(std.ay* b) => (sbyte*)(**(int**)((nint)b + 32) + **(int**)((nint)b + 48));

    internal static void ciu(std.ay* b, int pFirst, int pNext, int pLast)
    {
        **(int**)((nint)b + 12) = pFirst;
        **(int**)((nint)b + 28) = pNext;
        **(int**)((nint)b + 44) = pLast - pNext;
    }

    internal static void cix(std.ay* b, int pFirst, int pLast)
    {
        **(int**)((nint)b + 16) = pFirst;
        **(int**)((nint)b + 32) = pFirst;
        **(int**)((nint)b + 48) = pLast - pFirst;
    }

    /// <summary>
    /// Draws the frame on the secondary display, stretched into the given rectangle.
    /// </summary>
    internal static void bmy(CDisplayWindowList* b, sbyte* pFrame, uint nWidth, uint nHeight, int nDstX, int nDstY, int nDstW, int nDstH, uint nSecondaryDisplay)
    {
        bac((CVideoDisplaySystem*)nSecondaryDisplay, (byte*)pFrame, (int)nWidth, (int)nHeight, nDstX, nDstY, nDstW, nDstH, nWidth, nHeight, 100u);
    }

    /// <summary>
    /// Elements per block of a deque, by element size.
    /// </summary>
    private static int DequeBlockSize(int nElemSize) => nElemSize <= 1 ? 16 : nElemSize <= 2 ? 8 : nElemSize <= 4 ? 4 : nElemSize <= 8 ? 2 : 1;

    /// <summary>
    /// The element at logical position nOff of the deque.
    /// </summary>
    private static void* DequeAt(void* pDeque, int nOff, int nElemSize)
    {
        int nPerBlock = DequeBlockSize(nElemSize);
        int nMapSize = *(int*)((nint)pDeque + 8);
        int nBlock = nOff / nPerBlock % nMapSize;
        int* pMap = (int*)*(int*)((nint)pDeque + 4);
        return (byte*)pMap[nBlock] + nOff % nPerBlock * nElemSize;
    }

    /// <summary>
    /// The element an iterator points at: its container is reached through the proxy at 0.
    /// </summary>
    private static void* DequeIteratorAt(void* pIterator, int nElemSize)
    {
        void* pDeque = (void*)**(int**)pIterator;
        return DequeAt(pDeque, *(int*)((nint)pIterator + 8), nElemSize);
    }

    private static void DequeClear(void* pDeque)
    {
        int* pMap = (int*)*(int*)((nint)pDeque + 4);
        int nMapSize = *(int*)((nint)pDeque + 8);
        for (int i = 0; pMap != null && i < nMapSize; i++)
        {
            if (pMap[i] != 0)
            {
                delete(pMap[i]);
            }
        }
        if (pMap != null)
        {
            delete(pMap);
        }
        *(int*)((nint)pDeque + 4) = 0;
        *(int*)((nint)pDeque + 8) = 0;
        *(int*)((nint)pDeque + 12) = 0;
        *(int*)((nint)pDeque + 16) = 0;
    }

    private static void DequePushBack(void* pDeque, void* pElem, int nElemSize)
    {
        int nPerBlock = DequeBlockSize(nElemSize);
        int nMapSize = *(int*)((nint)pDeque + 8);
        int nOff = *(int*)((nint)pDeque + 12);
        int nSize = *(int*)((nint)pDeque + 16);
        if (nMapSize == 0 || nOff % nPerBlock + nSize + 1 > (nMapSize - 1) * nPerBlock)
        {
            // The map grows with the blocks kept in order from the first one.
            int nNewMapSize = nMapSize < 4 ? 8 : nMapSize * 2;
            int* pNewMap = (int*)@new((uint)(nNewMapSize * 4));
            int* pMap = (int*)*(int*)((nint)pDeque + 4);
            for (int i = 0; i < nNewMapSize; i++)
            {
                pNewMap[i] = i < nMapSize ? pMap[(nOff / nPerBlock + i) % nMapSize] : 0;
            }
            if (pMap != null)
            {
                delete(pMap);
            }
            *(int*)((nint)pDeque + 4) = (int)pNewMap;
            *(int*)((nint)pDeque + 8) = nNewMapSize;
            nOff %= nPerBlock;
            *(int*)((nint)pDeque + 12) = nOff;
            nMapSize = nNewMapSize;
        }
        int nBlock = (nOff + nSize) / nPerBlock % nMapSize;
        int* pBlocks = (int*)*(int*)((nint)pDeque + 4);
        if (pBlocks[nBlock] == 0)
        {
            pBlocks[nBlock] = (int)@new((uint)(nPerBlock * nElemSize));
        }
        Buffer.MemoryCopy(pElem, DequeAt(pDeque, nOff + nSize, nElemSize), nElemSize, nElemSize);
        *(int*)((nint)pDeque + 16) = nSize + 1;
    }

    internal static void bfq(std.ei* b) => DequeClear(b);
    internal static void bhz(std.bm* b) => DequeClear(b);
    internal static void bhu(std.bk* b) => DequeClear(b);
    internal static void bhx(std.bl* b) => DequeClear(b);
    internal static void bhi(std.bl* b, aw* oP) => DequePushBack(b, oP, sizeof(aw));
    internal static aw* bff(std.ef* b) => (aw*)DequeIteratorAt(b, sizeof(aw));
    internal static av* bfk(std.eh* b) => (av*)DequeIteratorAt(b, sizeof(av));
    internal static bg* bib(std.ep* b) => (bg*)DequeIteratorAt(b, sizeof(bg));
}
