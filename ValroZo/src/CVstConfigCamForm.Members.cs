using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The members of CVstConfigCamForm that its other file calls: the live viewer, joystick and
/// display list it owns, the notify callback, the paint path and the mouse PTZ gestures.
/// </summary>
public unsafe partial class CVstConfigCamForm
{
	private static Module1.NotifyCallback s_pCamNotifyCallback = OnCamSystemNotify;
	private static Module1.VideoCallback s_pCamVideoCallback = OnCamLiveVideo;

	public unsafe CVstConfigCamForm()
	{
		m_pLiveViewer = (CVstLiveViewer*)Module1.@new(12);
		m_pLiveViewer->__fieldvar1__ = Module1.VLVCreate();
		m_pLiveViewer->__fieldvar2__ = (byte)(m_pLiveViewer->__fieldvar1__ != 0 ? 1 : 0);
		// The joystick is reached through the live viewer's stand-in only: no VJS object here.
		m_pJoystick = (CVstJoystickWrapper*)Module1.@new(12);
		m_pJoystick->__fieldvar1__ = 0;
		m_pJoystick->__fieldvar2__ = 0;
		m_pDisplayWindowList = Module1.DisplayWindowListConstruct((CDisplayWindowList*)Module1.@new(84));
		m_pVstObjectList = (CVstObjectList*)Module1.@new(12);
		*(int*)m_pVstObjectList = 0;
		*((int*)m_pVstObjectList + 1) = 0;
		*((int*)m_pVstObjectList + 2) = 0;
		m_pNotifyCallbackHelper = (CNotifyCallbackHelper*)Module1.CamHandleAssign(Module1.CamHandleCreate((ag*)Module1.@new(4)), this);
		if (m_pSystemConnection->IsValid)
		{
			// The camera form takes the connection's notifications over: access lost still reaches
			// SystemNotifyCallback through NotifyCallback.
			Module1.VSCSetNotifyCallback(m_pSystemConnection->nSystem, Marshal.GetFunctionPointerForDelegate(s_pCamNotifyCallback), m_pNotifyCallbackHelper);
		}
		if (m_pLiveViewer->__fieldvar2__ != 0)
		{
			Module1.VLVSetVideoCallback(m_pLiveViewer->__fieldvar1__, Marshal.GetFunctionPointerForDelegate(s_pCamVideoCallback), m_pNotifyCallbackHelper, 0);
		}
		m_nJoystickForcedPtzMode = -1;
		m_bJoystickEnabled = true;
		m_nLastPanPos = -1f;
		m_nLastTiltPos = -1f;
		m_nLastZoomPos = -1f;
		m_nLastDisplayFrameErrorNo = -1;
		m_pTimer = new Timer();
		m_pTimer.Tick += m_pTimer_Tick;
		Load += CVstConfigCamForm_Load;
		FormClosed += CVstConfigCamForm_FormClosed;
		Disposed += CVstConfigCamForm_Disposed;
	}

	private static unsafe void OnCamSystemNotify(void* pContext, uint nNotifyType, uint nNotifySubType)
	{
		Module1.OnCamNotify(pContext, nNotifyType, nNotifySubType);
	}

	private static unsafe void OnCamLiveVideo(void* pContext, int nPos, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
	{
		Module1.OnCamVideo(pContext, pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
	}

	/// <summary>
	/// Notifications of the server: the base form's flags, then a fresh PTZ position of the
	/// camera being configured.
	/// </summary>
	public unsafe void NotifyCallback(uint nNotifyType, uint nNotifySubType)
	{
		SystemNotifyCallback(nNotifyType, nNotifySubType);
		RequestPtzPosition(false);
	}

	private unsafe void RequestPtzPosition(bool bForceRequest)
	{
		if (m_pLiveViewer == null)
		{
			return;
		}
		float nPanPos = 0f, nTiltPos = 0f, nZoomPos = 0f;
		if (Module1.bay(m_pLiveViewer, &nPanPos, &nTiltPos, &nZoomPos, bForceRequest))
		{
			m_nCurrentPanPos = nPanPos;
			m_nCurrentTiltPos = nTiltPos;
			m_nCurrentZoomPos = nZoomPos;
			m_bPtzPositionReceived = true;
		}
	}

	/// <summary>
	/// Every 800 ms: the unidirectional PTZ move the mouse or joystick asks for, and the PTZ
	/// position; past the random stop time the position is requested from the camera itself and
	/// the period starts again.
	/// </summary>
	private unsafe void m_pTimer_Tick(object sender, EventArgs e)
	{
		if (m_pLiveViewer == null)
		{
			return;
		}
		if (m_bJoystickPtzUnidirMove || m_bMousePtzUnidirMove)
		{
			if (m_bJoystickPtzMustStop && !m_bMousePtzUnidirMove)
			{
				m_bJoystickPtzUnidirMove = false;
				m_bJoystickPtzMustStop = false;
				m_nJoystickPtzPanDirSpeedForce = 0;
				m_nJoystickPtzTiltDirSpeedForce = 0;
				m_nJoystickPtzZoomDirSpeedForce = 0;
				NativeMethods.LiveViewerJoystickStop(m_pLiveViewer);
			}
			else
			{
				MousePtzUnidirMode(m_nJoystickPtzPanDirSpeed, m_nJoystickPtzTiltDirSpeed, m_nJoystickPtzZoomDirSpeed);
				m_nJoystickPtzZoomDirSpeed = 0;
			}
		}
		uint nNow = NativeMethods.GetTickCount();
		bool bForce = nNow - m_nTimerStartTimer >= m_nTimerStopTimer;
		if (bForce)
		{
			m_nTimerStartTimer = nNow;
		}
		RequestPtzPosition(bForce);
	}

	/// <summary>
	/// A mouse drag on the video starts: the point and the picture's size. In unidirectional mode
	/// the drag becomes joystick speeds; otherwise the camera is told where the drag starts.
	/// </summary>
	protected unsafe void MousePtzMoveBegin(int nX, int nY, int nWidth, int nHeight)
	{
		m_nMousePtzX1 = nX;
		m_nMousePtzY1 = nY;
		m_nMousePtzX2 = nX;
		m_nMousePtzY2 = nY;
		m_nMousePtzWidth = nWidth;
		m_nMousePtzHeight = nHeight;
		if (bUnidirJoystickMode())
		{
			m_bMousePtzUnidirMove = true;
			m_nJoystickPtzPanDirSpeed = 0;
			m_nJoystickPtzTiltDirSpeed = 0;
			m_nJoystickPtzZoomDirSpeed = 0;
		}
		else
		{
			NativeMethods.LiveViewerMousePtz(m_pLiveViewer, 1, nX, nY, nX, nY, nWidth, nHeight);
		}
	}

	/// <summary>
	/// The drag goes on: the distance from its start, relative to half the picture, is the speed
	/// (-100 to 100) of a unidirectional move, or the vector a drag moves the camera by.
	/// </summary>
	protected unsafe void MousePtzMove(int nX, int nY)
	{
		m_nMousePtzX2 = nX;
		m_nMousePtzY2 = nY;
		if (m_bMousePtzUnidirMove)
		{
			int nHalfWidth = Math.Max(1, m_nMousePtzWidth / 2);
			int nHalfHeight = Math.Max(1, m_nMousePtzHeight / 2);
			int nPan = Math.Max(-100, Math.Min(100, (m_nMousePtzX1 - nX) * 100 / nHalfWidth));
			int nTilt = Math.Max(-100, Math.Min(100, (nY - m_nMousePtzY1) * 100 / nHalfHeight));
			JoystickUnidirMode(nPan, nTilt, 0);
		}
		else
		{
			NativeMethods.LiveViewerMousePtz(m_pLiveViewer, 2, m_nMousePtzX1, m_nMousePtzY1, nX, nY, m_nMousePtzWidth, m_nMousePtzHeight);
		}
	}

	/// <summary>
	/// Paints a frame into every display window: the detected objects are drawn into RGB frames
	/// first; a frame error paints the windows black once.
	/// </summary>
	private unsafe void DisplayWindowPaintAll(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, bool bYv12)
	{
		if (nFrameErrorNo != 0 || pBuffer == null)
		{
			if (m_nLastDisplayFrameErrorNo != nFrameErrorNo)
			{
				DisplayWindowPaintAllBlack();
			}
			m_nLastDisplayFrameErrorNo = nFrameErrorNo;
			return;
		}
		m_nLastDisplayFrameErrorNo = 0;
		if (!bYv12)
		{
			DrawObjectArray(pBuffer, nWidth, nHeight, pObjectArray, nObjectCount);
		}
		Module1.DisplayFrame(m_pDisplayWindowList, pBuffer, nWidth, nHeight, bYv12 ? 6 : 2, false, null, (uint)nWidth, (uint)nHeight, 100u);
	}

	/// <summary>
	/// Releases the viewer, the displays and the form's handle; the forms call it when closing and
	/// again on dispose, and may still stop the viewer after it, so the memory blocks stay until
	/// the form is disposed.
	/// </summary>
	protected unsafe void Cleanup()
	{
		m_pTimer.Stop();
		if (m_pLiveViewer->__fieldvar2__ != 0)
		{
			Module1.bat(m_pLiveViewer);
			Module1.VLVSetVideoCallback(m_pLiveViewer->__fieldvar1__, IntPtr.Zero, null, 0);
			Module1.VLVDelete(m_pLiveViewer->__fieldvar1__);
			m_pLiveViewer->__fieldvar2__ = 0;
		}
		Module1.DisplayWindowListRemoveAll(m_pDisplayWindowList);
		Module1.VstObjectListSet(m_pVstObjectList, null, 0);
		if (*(int*)m_pNotifyCallbackHelper != 0)
		{
			if (m_pSystemConnection->IsValid)
			{
				Module1.VSCSetNotifyCallback(m_pSystemConnection->nSystem, IntPtr.Zero, null);
			}
			Module1.CamHandleFree((ag*)m_pNotifyCallbackHelper);
		}
	}

	private unsafe void CVstConfigCamForm_Disposed(object sender, EventArgs e)
	{
		Module1.DisplayWindowListDestruct(m_pDisplayWindowList);
		void*[] pBlocks = { m_pLiveViewer, m_pJoystick, m_pDisplayWindowList, m_pVstObjectList, m_pNotifyCallbackHelper };
		foreach (void* p in pBlocks)
		{
			Module1.delete(p);
		}
	}
}
