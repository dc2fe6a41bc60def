/*
 * Holds the zones of one pattern as polygons in 640x480 coordinates and edits them with mouse
 * calls whose effect depends on the mode last set. The zones live in a managed state object,
 * reached from the native block through a handle, so ZonesCreate must run first and ZonesDestroy
 * last. Every change to the number of zones goes through ZonesSync, which publishes the count and
 * keeps the selection in range. ZonesDraw scales the zones to the frame and draws them with
 * ZonesDrawLine, and bgi separately triangulates the bridge's point set by Bowyer-Watson.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// CZones, the zone editor of the Zones dialog: the zones of one pattern as polygons in video
/// window coordinates (640x480), edited with the mouse and drawn over the video. The native block
/// keeps the GCHandle of its state at 0 and the zone count at 0x3c, which the form reads.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// The managed half of a CZones block, kept alive by the GCHandle that ZonesCreate allocates
    /// until ZonesDestroy frees it.
    /// </summary>
    internal sealed class CZonesState
    {
        /// <summary>
        /// oX and oY are parallel lists with one entry per vertex; every add or remove in this file
        /// touches both, so index i names the same vertex in each.
        /// </summary>
        internal sealed class Zone
        {
            internal List<int> oX = new List<int>();
            internal List<int> oY = new List<int>();
            internal bool bClosed;
            internal int nArrow;
        }

        internal List<Zone> oZones = new List<Zone>();
        internal int nZoneType;
        internal int nMode;        // 0 view only, 1 drawing, 2 erasing, 3 moving points
        /// <summary>
        /// -1 means no selection; ZonesSync pulls a too-large value back to Count - 1, which is -1
        /// when the list is empty.
        /// </summary>
        internal int nSelected = -1;
        /// <summary>
        /// Set together by a mode-3 mouse down and cleared by car; caq moves a vertex only while
        /// nDragZone is in range.
        /// </summary>
        internal int nDragZone = -1;
        internal int nDragPoint = -1;
    }

    /// <summary>
    /// The pick area is a square, not a circle: a vertex at (100,100) is hit by a click at (108,92)
    /// but not at (109,100).
    /// </summary>
    private const int ZONE_PICK_DISTANCE = 8;

    internal static CZones* ZonesCreate()
    {
        // The block is zeroed, so the zone count at 0x3c reads 0 before any zone exists.
        CZones* pZones = (CZones*)@new(64u);
        RecordClear(pZones, 64);
        *(int*)pZones = GCHandle.ToIntPtr(GCHandle.Alloc(new CZonesState())).ToInt32();
        return pZones;
    }

    internal static void ZonesDestroy(CZones* pZones)
    {
        // The handle is freed before the block is deleted; after this the state can be collected
        // and the pointer must not be passed again.
        GCHandle.FromIntPtr((IntPtr)(*(int*)pZones)).Free();
        delete(pZones);
    }

    private static CZonesState ZonesState(CZones* pZones)
    {
        CZonesState oState = (CZonesState)GCHandle.FromIntPtr((IntPtr)(*(int*)pZones)).Target;
        return oState;
    }

    private static void ZonesSync(CZones* pZones, CZonesState oState)
    {
        *(int*)((byte*)pZones + 0x3c) = oState.oZones.Count;
        // For example, a selection of 4 becomes 2 when the count drops to 3.
        if (oState.nSelected >= oState.oZones.Count)
        {
            oState.nSelected = oState.oZones.Count - 1;
        }
    }

    /// <summary>
    /// The vertex of any zone within the pick distance of (nX, nY), selected zone first.
    /// </summary>
    private static bool ZonesFindPoint(CZonesState oState, int nX, int nY, out int nZone, out int nPoint)
    {
        // Starting at -1 checks the selected zone first, so where zones share a vertex the
        // selected one is picked. Within a zone, the lowest-indexed vertex in range wins.
        for (int n = -1; n < oState.oZones.Count; n++)
        {
            int nIndex = n < 0 ? oState.nSelected : n;
            // Skips the pass for the selected zone when there is no selection.
            if (nIndex < 0 || nIndex >= oState.oZones.Count)
            {
                continue;
            }
            CZonesState.Zone oZone = oState.oZones[nIndex];
            for (int i = 0; i < oZone.oX.Count; i++)
            {
                if (Math.Abs(oZone.oX[i] - nX) <= ZONE_PICK_DISTANCE && Math.Abs(oZone.oY[i] - nY) <= ZONE_PICK_DISTANCE)
                {
                    nZone = nIndex;
                    nPoint = i;
                    return true;
                }
            }
        }
        nZone = -1;
        nPoint = -1;
        return false;
    }

    /// <summary>
    /// Mouse down: drawing adds a point to the selected open zone and closes it when the first
    /// point is clicked again; erasing removes the point clicked; moving picks the point to drag.
    /// </summary>
    internal static void cap(CZones* pZones, int nX, int nY)
    {
        CZonesState oState = ZonesState(pZones);
        int nZone, nPoint;
        switch (oState.nMode)
        {
            case 1:
                // The first zone of an empty set is started by the first click.
                if (oState.oZones.Count == 0)
                {
                    oState.oZones.Add(new CZonesState.Zone());
                    oState.nSelected = 0;
                    ZonesSync(pZones, oState);
                }
                // Once the selected zone is closed, or nothing is selected, clicks do nothing; cax
                // must insert a new zone before more can be drawn.
                if (oState.nSelected < 0 || oState.oZones[oState.nSelected].bClosed)
                {
                    break;
                }
                CZonesState.Zone oZone = oState.oZones[oState.nSelected];
                // Closing needs at least three vertices, so a click near the first of one or two
                // points adds a vertex. With (10,10), (100,10) and (100,100), a click at (14,6)
                // closes the zone and is not added.
                if (oZone.oX.Count >= 3 && Math.Abs(oZone.oX[0] - nX) <= ZONE_PICK_DISTANCE && Math.Abs(oZone.oY[0] - nY) <= ZONE_PICK_DISTANCE)
                {
                    oZone.bClosed = true;
                }
                else
                {
                    oZone.oX.Add(nX);
                    oZone.oY.Add(nY);
                }
                break;
            case 2:
                if (ZonesFindPoint(oState, nX, nY, out nZone, out nPoint))
                {
                    CZonesState.Zone oErased = oState.oZones[nZone];
                    oErased.oX.RemoveAt(nPoint);
                    oErased.oY.RemoveAt(nPoint);
                    // A closed zone stays closed only while it keeps three vertices: erasing one
                    // corner of a closed triangle leaves it open with two. A zone erased down to
                    // no vertices stays in the list.
                    oErased.bClosed = oErased.bClosed && oErased.oX.Count >= 3;
                }
                break;
            case 3:
                if (ZonesFindPoint(oState, nX, nY, out nZone, out nPoint))
                {
                    // Picking a vertex also selects its zone, so it is drawn bright while dragged.
                    oState.nSelected = nZone;
                    oState.nDragZone = nZone;
                    oState.nDragPoint = nPoint;
                }
                break;
        }
    }

    internal static void caq(CZones* pZones, int nX, int nY)
    {
        CZonesState oState = ZonesState(pZones);
        // Coordinates are clamped to the picture: dragging to (700,-5) puts the vertex at (639,0).
        if (oState.nMode == 3 && oState.nDragZone >= 0 && oState.nDragZone < oState.oZones.Count)
        {
            CZonesState.Zone oZone = oState.oZones[oState.nDragZone];
            oZone.oX[oState.nDragPoint] = Math.Max(0, Math.Min(639, nX));
            oZone.oY[oState.nDragPoint] = Math.Max(0, Math.Min(479, nY));
        }
    }

    internal static void car(CZones* pZones, int nX, int nY)
    {
        // The release position is applied as a last move before the drag ends.
        caq(pZones, nX, nY);
        CZonesState oState = ZonesState(pZones);
        oState.nDragZone = -1;
        oState.nDragPoint = -1;
    }

    // The editing modes for a zone type: view only, drawing, erasing, moving points. The "all"
    // view (3) and the automatic dimension objects (4) are always view only.
    internal static void cat(CZones* pZones, int nZoneType) => ZonesSetMode(pZones, nZoneType, 0);
    internal static void cau(CZones* pZones, int nZoneType) => ZonesSetMode(pZones, nZoneType, 1);
    internal static void cav(CZones* pZones, int nZoneType) => ZonesSetMode(pZones, nZoneType, 2);
    internal static void caw(CZones* pZones, int nZoneType) => ZonesSetMode(pZones, nZoneType, 3);

    private static void ZonesSetMode(CZones* pZones, int nZoneType, int nMode)
    {
        CZonesState oState = ZonesState(pZones);
        oState.nZoneType = nZoneType;
        oState.nMode = nMode;
        // Switching mode cancels any drag, so caq stops moving vertices.
        oState.nDragZone = -1;
    }

    /// <summary>
    /// A new empty zone at nIndex, selected for drawing.
    /// </summary>
    internal static void cax(CZones* pZones, int nZoneType, int nIndex)
    {
        CZonesState oState = ZonesState(pZones);
        // An out-of-range index is clamped rather than rejected: -5 inserts at the front, and 99
        // appends.
        nIndex = Math.Max(0, Math.Min(nIndex, oState.oZones.Count));
        oState.oZones.Insert(nIndex, new CZonesState.Zone());
        oState.nZoneType = nZoneType;
        oState.nSelected = nIndex;
        ZonesSync(pZones, oState);
    }

    internal static void cay(CZones* pZones, int nIndex)
    {
        CZonesState oState = ZonesState(pZones);
        // An out-of-range index clears the selection instead of failing.
        oState.nSelected = nIndex >= 0 && nIndex < oState.oZones.Count ? nIndex : -1;
    }

    internal static void cbb(CZones* pZones, int nIndex1, int nIndex2)
    {
        CZonesState oState = ZonesState(pZones);
        if (nIndex1 >= 0 && nIndex2 >= 0 && nIndex1 < oState.oZones.Count && nIndex2 < oState.oZones.Count)
        {
            CZonesState.Zone oZone = oState.oZones[nIndex1];
            oState.oZones[nIndex1] = oState.oZones[nIndex2];
            oState.oZones[nIndex2] = oZone;
            // The selection follows the moved zone: with zone 1 selected, swapping 1 and 3 selects
            // 3.
            oState.nSelected = oState.nSelected == nIndex1 ? nIndex2 : oState.nSelected == nIndex2 ? nIndex1 : oState.nSelected;
        }
    }

    internal static void cbc(CZones* pZones, int nIndex)
    {
        CZonesState oState = ZonesState(pZones);
        if (nIndex >= 0 && nIndex < oState.oZones.Count)
        {
            oState.oZones.RemoveAt(nIndex);
            // Removal always clears the selection rather than shifting it to a neighbour.
            oState.nSelected = -1;
            ZonesSync(pZones, oState);
        }
    }

    /// <summary>
    /// The zone being drawn is dropped when it was left open.
    /// </summary>
    internal static void cbe(CZones* pZones)
    {
        CZonesState oState = ZonesState(pZones);
        int nSelected = oState.nSelected;
        // Only an open zone with points is emptied. It stays in the list and stays selected, so
        // the next drawing click starts it again.
        if (nSelected >= 0 && nSelected < oState.oZones.Count && !oState.oZones[nSelected].bClosed && oState.oZones[nSelected].oX.Count > 0)
        {
            oState.oZones[nSelected].oX.Clear();
            oState.oZones[nSelected].oY.Clear();
        }
    }

    internal static void cbf(CZones* pZones)
    {
        ZonesState(pZones).nSelected = -1;
    }

    /// <summary>
    /// The crossing direction of the selected (transition) zone is reversed.
    /// </summary>
    internal static void cbg(CZones* pZones)
    {
        CZonesState oState = ZonesState(pZones);
        if (oState.nSelected >= 0)
        {
            // XOR flips the lowest bit, turning 0 into 1 and 1 into 0.
            oState.oZones[oState.nSelected].nArrow ^= 1;
        }
    }

    /// <summary>
    /// Moves the selected zone by 2 (cbh) or 10 (cbi) pixels: 0 up, 1 right, 2 down, 3 left.
    /// </summary>
    internal static void cbh(CZones* pZones, int nMoveType) => ZonesMove(pZones, nMoveType, 2);
    internal static void cbi(CZones* pZones, int nMoveType) => ZonesMove(pZones, nMoveType, 10);

    private static void ZonesMove(CZones* pZones, int nMoveType, int nStep)
    {
        CZonesState oState = ZonesState(pZones);
        if (oState.nSelected < 0)
        {
            return;
        }
        // A move type outside 0 to 3 gives a zero offset, so nothing moves.
        int nDX = nMoveType == 3 ? -nStep : nMoveType == 1 ? nStep : 0;
        int nDY = nMoveType == 0 ? -nStep : nMoveType == 2 ? nStep : 0;
        CZonesState.Zone oZone = oState.oZones[oState.nSelected];
        for (int i = 0; i < oZone.oX.Count; i++)
        {
            // Each vertex is clamped on its own, so pushing against an edge flattens the zone: x
            // values 635 and 638 moved right by 10 both become 639.
            oZone.oX[i] = Math.Max(0, Math.Min(639, oZone.oX[i] + nDX));
            oZone.oY[i] = Math.Max(0, Math.Min(479, oZone.oY[i] + nDY));
        }
    }

    internal static void cbj(CZones* pZones)
    {
        CZonesState oState = ZonesState(pZones);
        oState.oZones.Clear();
        oState.nSelected = -1;
        ZonesSync(pZones, oState);
    }

    /// <summary>
    /// Appends a loaded zone.
    /// </summary>
    internal static void ZonesAdd(CZones* pZones, int[] nX, int[] nY, bool bClosed, int nArrow)
    {
        CZonesState oState = ZonesState(pZones);
        CZonesState.Zone oZone = new CZonesState.Zone();
        // The two arrays must be the same length, because drawing and picking index oY with oX's
        // positions.
        oZone.oX.AddRange(nX);
        oZone.oY.AddRange(nY);
        oZone.bClosed = bClosed;
        oZone.nArrow = nArrow;
        oState.oZones.Add(oZone);
        ZonesSync(pZones, oState);
    }

    internal static bool ZonesGet(CZones* pZones, int nIndex, out int[] nX, out int[] nY, out bool bClosed, out int nArrow)
    {
        CZonesState oState = ZonesState(pZones);
        // The outputs are set before the range check, so they are defined when false is returned.
        nX = nY = null;
        bClosed = false;
        nArrow = 0;
        if (nIndex < 0 || nIndex >= oState.oZones.Count)
        {
            return false;
        }
        CZonesState.Zone oZone = oState.oZones[nIndex];
        // ToArray hands back copies, so the caller's changes do not reach the stored zone.
        nX = oZone.oX.ToArray();
        nY = oZone.oY.ToArray();
        bClosed = oZone.bClosed;
        nArrow = oZone.nArrow;
        return true;
    }

    /// <summary>
    /// Draws the zones into a frame (the luminance plane of YV12, or RGB24): the selected zone
    /// bright with its vertices marked, the others grey, an open zone without its closing side.
    /// </summary>
    internal static void ZonesDraw(CZones* pZones, byte* pFrame, int nWidth, int nHeight, bool bYv12)
    {
        CZonesState oState = ZonesState(pZones);
        for (int nZone = 0; nZone < oState.oZones.Count; nZone++)
        {
            CZonesState.Zone oZone = oState.oZones[nZone];
            // The selected zone is drawn at 255 and the others at 160.
            byte nLevel = (byte)(nZone == oState.nSelected ? 255 : 160);
            int nCount = oZone.oX.Count;
            for (int i = 0; i < nCount; i++)
            {
                // Each vertex draws the side to the next one. The side from the last vertex back
                // to the first is drawn only for a closed zone of three or more, and j wraps to 0
                // for it.
                if (i + 1 < nCount || (oZone.bClosed && nCount > 2))
                {
                    int j = (i + 1) % nCount;
                    // Coordinates are scaled from 640x480 with truncation: x 320 on a 352-wide
                    // frame gives 176, and y 240 on a 288-high frame gives 144.
                    ZonesDrawLine(pFrame, nWidth, nHeight, bYv12, oZone.oX[i] * nWidth / 640, oZone.oY[i] * nHeight / 480, oZone.oX[j] * nWidth / 640, oZone.oY[j] * nHeight / 480, nLevel);
                }
                if (nZone == oState.nSelected)
                {
                    int nCX = oZone.oX[i] * nWidth / 640, nCY = oZone.oY[i] * nHeight / 480;
                    // The two diagonals form a 5x5 X centred on the vertex.
                    ZonesDrawLine(pFrame, nWidth, nHeight, bYv12, nCX - 2, nCY - 2, nCX + 2, nCY + 2, nLevel);
                    ZonesDrawLine(pFrame, nWidth, nHeight, bYv12, nCX - 2, nCY + 2, nCX + 2, nCY - 2, nLevel);
                }
            }
        }
    }

    private static void ZonesDrawLine(byte* pFrame, int nWidth, int nHeight, bool bYv12, int nX1, int nY1, int nX2, int nY2, byte nLevel)
    {
        // Taking the larger of the two spans moves at most one pixel per axis per step, leaving no
        // gaps. From (0,0) to (4,2) there are 4 steps, with y values 0, 0, 1, 1 and 2.
        int nSteps = Math.Max(Math.Abs(nX2 - nX1), Math.Abs(nY2 - nY1));
        for (int i = 0; i <= nSteps; i++)
        {
            // Equal endpoints give a single pixel instead of a division by zero.
            int nX = nSteps == 0 ? nX1 : nX1 + (nX2 - nX1) * i / nSteps;
            int nY = nSteps == 0 ? nY1 : nY1 + (nY2 - nY1) * i / nSteps;
            // Pixels outside the frame are skipped one by one, so a line partly off the frame is
            // still drawn where it is inside.
            if (nX < 0 || nY < 0 || nX >= nWidth || nY >= nHeight)
            {
                continue;
            }
            if (bYv12)
            {
                // In YV12 only the luminance plane is written, one byte per pixel with the width
                // as stride.
                pFrame[nY * nWidth + nX] = nLevel;
            }
            else
            {
                // RGB24 uses three bytes per pixel and a stride of width * 3 with no row padding;
                // the first byte is zeroed and the other two take the level.
                byte* pPixel = pFrame + (nY * nWidth + nX) * 3;
                pPixel[0] = 0;
                pPixel[1] = nLevel;
                pPixel[2] = nLevel;
            }
        }
    }

    // The bridge's fixed-camera point editor (CBridgeFixedToPtz at 24 keeps a CZones in an int):
    // mouse down, move and up, then the points and their markers drawn into a 640x480 RGB24 frame.
    internal static void cie(int hZones, int nX, int nY) => cap((CZones*)hZones, nX, nY);
    internal static void cif(int hZones, int nX, int nY) => caq((CZones*)hZones, nX, nY);
    internal static void cig(int hZones, int nX, int nY) => car((CZones*)hZones, nX, nY);
    /// <summary>
    /// At 640x480 the scaling in ZonesDraw leaves coordinates unchanged.
    /// </summary>
    internal static void chg(int hZones, void* pBuffer) => ZonesDraw((CZones*)hZones, (byte*)pBuffer, 640, 480, false);

    /// <summary>
    /// Draws a + seven pixels wide and tall at full level on every vertex of every zone, whatever
    /// the selection, and no sides.
    /// </summary>
    internal static void chh(int hZones, void* pBuffer)
    {
        CZonesState oState = ZonesState((CZones*)hZones);
        foreach (CZonesState.Zone oZone in oState.oZones)
        {
            for (int i = 0; i < oZone.oX.Count; i++)
            {
                ZonesDrawLine((byte*)pBuffer, 640, 480, false, oZone.oX[i] - 3, oZone.oY[i], oZone.oX[i] + 3, oZone.oY[i], 255);
                ZonesDrawLine((byte*)pBuffer, 640, 480, false, oZone.oX[i], oZone.oY[i] - 3, oZone.oX[i], oZone.oY[i] + 3, 255);
            }
        }
    }

    /// <summary>
    /// Triangulates the bridge points (Delaunay, by Bowyer-Watson): the points (aw, x and y at 4
    /// and 8) are the deque at 4, the triangles (fw: vertices at 28, 40 and 52, orientation at 64)
    /// go to the deque at 24, rebuilt when the points changed (flag at 64) or when bForce is set.
    /// True when there is at least one triangle.
    /// </summary>
    internal static bool bgi(bh* b, bool bForce)
    {
        void* pPoints = (byte*)b + 4;
        void* pTriangles = (byte*)b + 24;
        // Without bForce and with the flag at 0, the previous triangles are reused, and only their
        // count (at 16 of the deque) is tested.
        if (!bForce && *((byte*)b + 64) == 0)
        {
            return *(int*)((byte*)pTriangles + 16) > 0;
        }
        // The deque's count is at 16 and its first element's offset at 12; point i is read at
        // offset + i.
        int nCount = *(int*)((byte*)pPoints + 16);
        int nOff = *(int*)((byte*)pPoints + 12);
        // Three extra slots hold the super-triangle's vertices.
        float[] fX = new float[nCount + 3], fY = new float[nCount + 3];
        float fMin = float.MaxValue, fMax = float.MinValue;
        for (int i = 0; i < nCount; i++)
        {
            aw* pPoint = (aw*)DequeAt(pPoints, nOff + i, sizeof(aw));
            fX[i] = *(float*)((byte*)pPoint + 4);
            fY[i] = *(float*)((byte*)pPoint + 8);
            // A single range covers both x and y, giving a square bounding box.
            fMin = Math.Min(fMin, Math.Min(fX[i], fY[i]));
            fMax = Math.Max(fMax, Math.Max(fX[i], fY[i]));
        }
        // The triangles are cleared and the flag reset before the count check, so fewer than three
        // points leave an empty list and a clear flag.
        DequeClear(pTriangles);
        *((byte*)b + 64) = 0;
        if (nCount < 3)
        {
            return false;
        }
        // The super-triangle is far larger than the points. For points spanning 0 to 100, the span
        // is 2001 and the vertices are (-2001,-2001), (2101,-2001) and (50,2101); the +1 keeps it
        // non-degenerate when all points coincide.
        float fSpan = (fMax - fMin) * 20f + 1f;
        fX[nCount] = fMin - fSpan; fY[nCount] = fMin - fSpan;
        fX[nCount + 1] = fMax + fSpan; fY[nCount + 1] = fMin - fSpan;
        fX[nCount + 2] = (fMin + fMax) / 2f; fY[nCount + 2] = fMax + fSpan;
        List<int[]> oTriangles = new List<int[]> { new int[] { nCount, nCount + 1, nCount + 2 } };
        for (int p = 0; p < nCount; p++)
        {
            // Every triangle whose circumcircle contains point p is removed.
            List<int[]> oBad = oTriangles.FindAll(t => InCircumcircle(fX, fY, t, fX[p], fY[p]));
            List<int[]> oEdges = new List<int[]>();
            foreach (int[] t in oBad)
            {
                for (int e = 0; e < 3; e++)
                {
                    int a = t[e], c = t[(e + 1) % 3];
                    // An edge of a removed triangle lies on the hole's boundary only if no other
                    // removed triangle has both its endpoints; shared edges are interior and are
                    // dropped.
                    int nShared = oBad.FindAll(o => o != t && Array.IndexOf(o, a) >= 0 && Array.IndexOf(o, c) >= 0).Count;
                    if (nShared == 0)
                    {
                        oEdges.Add(new int[] { a, c });
                    }
                }
            }
            // Contains compares array references, so exactly the removed triangles go.
            oTriangles.RemoveAll(t => oBad.Contains(t));
            foreach (int[] e in oEdges)
            {
                // The hole is refilled by joining each boundary edge to p.
                oTriangles.Add(new int[] { e[0], e[1], p });
            }
        }
        // A single 68-byte record on the stack is cleared and refilled for each triangle.
        byte* pTriangle = stackalloc byte[68];
        foreach (int[] t in oTriangles)
        {
            // Triangles touching a super-triangle vertex are dropped, leaving only those made from
            // real points.
            if (t[0] >= nCount || t[1] >= nCount || t[2] >= nCount)
            {
                continue;
            }
            RecordClear(pTriangle, 68);
            // Vertex v's x and y go at 32 + 12v and 36 + 12v; at 64 goes twice the signed area,
            // whose sign gives the winding and which is zero for collinear vertices.
            for (int v = 0; v < 3; v++)
            {
                *(float*)(pTriangle + 32 + v * 12) = fX[t[v]];
                *(float*)(pTriangle + 36 + v * 12) = fY[t[v]];
            }
            *(float*)(pTriangle + 64) = (fX[t[1]] - fX[t[0]]) * (fY[t[2]] - fY[t[0]]) - (fY[t[1]] - fY[t[0]]) * (fX[t[2]] - fX[t[0]]);
            DequePushBack(pTriangles, pTriangle, 68);
        }
        // Collinear or coincident points produce no triangle, so the result is false for them.
        return *(int*)((byte*)pTriangles + 16) > 0;
    }

    private static bool InCircumcircle(float[] fX, float[] fY, int[] t, float fPx, float fPy)
    {
        // The triangle is shifted so the tested point sits at the origin; det is the standard
        // in-circle determinant, computed in double.
        double ax = fX[t[0]] - fPx, ay = fY[t[0]] - fPy;
        double bx = fX[t[1]] - fPx, by = fY[t[1]] - fPy;
        double cx = fX[t[2]] - fPx, cy = fY[t[2]] - fPy;
        double det = (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay) + (cx * cx + cy * cy) * (ax * by - bx * ay);
        // The sign of det depends on the triangle's winding, so orient makes the test hold for
        // either vertex order.
        double orient = (fX[t[1]] - fX[t[0]]) * (double)(fY[t[2]] - fY[t[0]]) - (fY[t[1]] - fY[t[0]]) * (double)(fX[t[2]] - fX[t[0]]);
        return orient > 0 ? det > 0 : det < 0;
    }
}
