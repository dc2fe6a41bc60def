/*
 * Forwards start and stop requests from a CVstJoystickWrapper to VJSStart and VJSStop, skipping
 * the native call when __fieldvar2__ is zero. bai reports that case as false, while baj returns
 * nothing.
 */
using System.Runtime.InteropServices;
using Vst;

/// <summary>
/// CVstJoystickWrapper
/// </summary>

unsafe internal partial class Module1
{
    /// <summary>
    /// VJSStart
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bai(CVstJoystickWrapper* b, HWND__* hWnd)
    {
        if (b->__fieldvar2__ == 0)
            return false;

        return VJSStart(b->__fieldvar1__, hWnd);
    }

    /// <summary>
    /// VJSStop
    /// </summary>
    internal static unsafe void baj(CVstJoystickWrapper* b)
    {
        if (b->__fieldvar2__ != 0)
            VJSStop(b->__fieldvar1__);
    }
}
