using System;
using System.Runtime.InteropServices;

/// <summary>
/// How the SDK calls the client back: live frames to the camera (HandleFrame), server notifications
/// and the link state to the main window (RaiseNotifyCallback), joystick events (ForwardJoystickEvent).
/// The declared SDK has no call to register them; the stand-in takes them through its extensions
/// VLVSetVideoCallback, VSCSetNotifyCallback and VJSSetCallback.
/// </summary>
internal unsafe partial class Module1
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void LiveFrameCallback(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, [MarshalAs(UnmanagedType.U1)] bool bYv12);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SystemNotifyCallback(void* pContext, uint nNotifyType, uint nNotifySubType);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void JoystickEventCallback(void* pContext, int nEvent, int nParam1, int nParam2, int nParam3);

    [DllImport("ClientInterface.dll", EntryPoint = "VLVSetVideoCallback")]
    internal static extern void VLVSetVideoCallback(int hLive, LiveFrameCallback fn, void* pContext, int nPos);

    [DllImport("ClientInterface.dll", EntryPoint = "VSCSetNotifyCallback")]
    internal static extern void VSCSetNotifyCallback(int hSystem, SystemNotifyCallback fn, void* pContext);

    [DllImport("ClientInterface.dll", EntryPoint = "VJSSetCallback")]
    internal static extern void VJSSetCallback(int hJoystick, JoystickEventCallback fn, void* pContext);

    // Kept for the life of the process: the SDK holds the function pointers.
    private static readonly LiveFrameCallback s_fnLiveFrame = (ctx, nPos, pBuffer, w, h, nErr, pObjects, nObjects, pw, ph, bYv12) => HandleFrame(ctx, pBuffer, w, h, nErr, pObjects, nObjects, pw, ph, bYv12);
    private static readonly SystemNotifyCallback s_fnSystemNotify = (ctx, nType, nSubType) => RaiseClientNotify(nType, nSubType);
    private static readonly JoystickEventCallback s_fnJoystick = ForwardJoystickEvent;

    /// <summary>The main window's notify callback (CNotifyCallback), set once it exists.</summary>
    private static CNotifyCallback* s_pClientNotifyCallback;

    internal static void SetClientNotifyCallback(CNotifyCallback* pCallback)
    {
        s_pClientNotifyCallback = pCallback;
    }

    internal static void RaiseClientNotify(uint nNotifyType, uint nNotifySubType)
    {
        CNotifyCallback* pCallback = s_pClientNotifyCallback;
        if (pCallback != null && *(int*)pCallback != 0)
        {
            RaiseNotifyCallback(pCallback, nNotifyType, nNotifySubType);
        }
    }

    /// <summary>Empties the configured servers (792) and cameras (796) before a new logon.</summary>
    internal static void ClearServerElements(CMultiServerInstance* instance)
    {
        if (WaitForSingleObject((void*)*(int*)((byte*)instance + 89548), uint.MaxValue) == 0u)
        {
            *(int*)((byte*)instance + 792) = 0;
            *(int*)((byte*)instance + 796) = 0;
            ReleaseSemaphore((void*)*(int*)((byte*)instance + 89548), 1, null);
        }
    }

    /// <summary>Frames of the camera's live viewer go to HandleFrame with the camera as context.</summary>
    internal static void SetLiveFrameCallback(CVstLiveViewer* pViewer, CCameraInstance* camera)
    {
        VLVSetVideoCallback(*((int*)pViewer + 2), s_fnLiveFrame, camera, 0);
    }

    internal static void SetSystemNotifyCallback(int hSystem)
    {
        VSCSetNotifyCallback(hSystem, s_fnSystemNotify, null);
    }

    /// <summary>Joystick events go to the main window through its joystick callback; started on hWnd.</summary>
    internal static bool StartJoystickCallback(CJoystickCallback* pCallback, HWND__* hWnd)
    {
        CDorrezoJoystickWrapper* pWrapper = (CDorrezoJoystickWrapper*)(*((int*)pCallback + 1));
        if (pWrapper == null || pWrapper->nInitCheck == 0)
        {
            return false;
        }
        VJSSetCallback(pWrapper->nID, s_fnJoystick, pCallback);
        return VJSStart(pWrapper->nID, hWnd);
    }
}
