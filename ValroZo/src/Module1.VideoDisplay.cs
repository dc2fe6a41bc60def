/*
 * Forwards window creation, draw-mode settings, text overlay and frame drawing for a
 * CVideoDisplaySystem to native VVDS functions, passing __fieldvar1__ as the handle. A zero
 * __fieldvar2__ stops each call before native code: int wrappers then return 0, bool wrappers
 * return false, and the two overlay setters do nothing. The five frame-drawing wrappers share one
 * parameter list and differ only in which native draw function receives it. That list is the
 * source buffer and size, a destination rectangle, the source paint size and a maximum stretch
 * percent.
 */
using System.Runtime.InteropServices;

/// <summary>
/// CVideoDisplaySystem
/// </summary>

unsafe internal partial class Module1
{
    /// <summary>
    /// VVDSCreateWindow
    /// </summary>
    internal static unsafe int azt(CVideoDisplaySystem* b, HWND__* hParentWnd, int nWndX, int nWndY, int nWndW, int nWndH)
    {
        // The guard also returns 0, so a caller using the result as a created window should treat
        // 0 as no window.
        if (b->__fieldvar2__ == 0)
            return 0;

        return VVDSCreateWindow(b->__fieldvar1__, hParentWnd, nWndX, nWndY, nWndW, nWndH);
    }

    /// <summary>
    /// VVDSEnableHardwareAcceleration
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azu(CVideoDisplaySystem* b, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        // false here may mean the instance is unusable rather than that the enable request was
        // refused.
        if (b->__fieldvar2__ == 0)
            return false;

        return VVDSEnableHardwareAcceleration(b->__fieldvar1__, bEnable);
    }

    /// <summary>
    /// VVDSIsDirectDrawAvailable
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azv(CVideoDisplaySystem* b)
    {
        if (b->__fieldvar2__ == 0)
            return false;

        return VVDSIsDirectDrawAvailable(b->__fieldvar1__);
    }

    /// <summary>
    /// VVDSSetDrawMode
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool azw(CVideoDisplaySystem* b, [MarshalAs(UnmanagedType.U1)] bool bMaxSize, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio)
    {
        // Both flags are forwarded together as one-byte bools, so setting one means restating the
        // other.
        if (b->__fieldvar2__ == 0)
            return false;

        return VVDSSetDrawMode(b->__fieldvar1__, bMaxSize, bKeepRatio);
    }

    /// <summary>
    /// VVDSEnableTextOverlay
    /// </summary>
    internal static unsafe void azx(CVideoDisplaySystem* b, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if (b->__fieldvar2__ != 0)
            VVDSEnableTextOverlay(b->__fieldvar1__, bEnable);
    }

    /// <summary>
    /// VVDSSetTextOverlay
    /// </summary>
    internal static unsafe void azy(CVideoDisplaySystem* b, char* pText)
    {
        // pText is a char pointer, meaning 16-bit UTF-16 characters in C#, unlike the narrow sbyte
        // strings used by the other wrappers.
        if (b->__fieldvar2__ != 0)
            VVDSSetTextOverlay(b->__fieldvar1__, pText);
    }

    /// <summary>
    /// VVDSDrawYV12
    /// </summary>
    internal static unsafe int azz(CVideoDisplaySystem* b, byte* pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        // Nothing here checks the buffer against nSrcW and nSrcH, so they have to describe what
        // pYuvBuffer really holds. The paint sizes and stretch percent are uint, so they cannot be
        // negative, while destination values are signed int.
        if (b->__fieldvar2__ == 0)
            return 0;

        return VVDSDrawYV12(b->__fieldvar1__, pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
    }

    /// <summary>
    /// VVDSDrawYV12B
    /// </summary>
    internal static unsafe int baa(CVideoDisplaySystem* b, byte* pYuvBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        // This has the same parameters and guard as azz and forwards to VVDSDrawYV12B instead.
        if (b->__fieldvar2__ == 0)
            return 0;

        return VVDSDrawYV12B(b->__fieldvar1__, pYuvBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
    }

    /// <summary>
    /// VVDSDrawRGB32
    /// </summary>
    internal static unsafe int bab(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        if (b->__fieldvar2__ == 0)
            return 0;

        // The RGB variants take pRgbBuffer in place of pYuvBuffer but otherwise mirror azz
        // exactly, including the 0 guard result.
        return VVDSDrawRGB32(b->__fieldvar1__, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
    }

    /// <summary>
    /// VVDSDrawRGB24
    /// </summary>
    internal static unsafe int bac(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        if (b->__fieldvar2__ == 0)
            return 0;

        return VVDSDrawRGB24(b->__fieldvar1__, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
    }

    /// <summary>
    /// VVDSDrawRGB16
    /// </summary>
    internal static unsafe int bad(CVideoDisplaySystem* b, byte* pRgbBuffer, int nSrcW, int nSrcH, int nDstX, int nDstY, int nDstW, int nDstH, uint SrcPaintW, uint SrcPaintH, uint nMaxStretchPercent)
    {
        if (b->__fieldvar2__ == 0)
            return 0;

        return VVDSDrawRGB16(b->__fieldvar1__, pRgbBuffer, nSrcW, nSrcH, nDstX, nDstY, nDstW, nDstH, SrcPaintW, SrcPaintH, nMaxStretchPercent);
    }

    /// <summary>
    /// VVDSFillWithBlack
    /// </summary>
    internal static unsafe int bae(CVideoDisplaySystem* b)
    {
        if (b->__fieldvar2__ == 0)
            return 0;

        // The call needs only the handle. A 0 result may come from the guard rather than from the
        // native fill.
        return VVDSFillWithBlack(b->__fieldvar1__);
    }
}
