/*
 * Drives a live camera view for a configuration form: it mirrors native PTZ positions to
 * overridable UI hooks, paints received frames into registered display windows, and turns joystick
 * and mouse input into pan/tilt/zoom commands. Native video and joystick callbacks arrive through
 * VideoCallback and JoystickCallback, and position changes found by UpdatingExecute are posted to
 * the UI thread with BeginInvoke before the OnUpdate hooks run. Whether PTZ commands go straight
 * to the viewer or through the unidirectional speed fields depends on bUnidirJoystickMode, which a
 * forced mode can override. The joystick must be initialized in the Load handler, which needs the
 * window handle and also starts the timer.
 */
using System;
using System.Windows.Forms;

public partial class CVstConfigCamForm : CVstConfigForm
{
	protected int m_nCamNo;
	protected unsafe byte* m_pRgbBuffer;
	protected int m_nRgbBufferSize;
	protected unsafe CVstLiveViewer* m_pLiveViewer;
	protected unsafe CVstJoystickWrapper* m_pJoystick;
	protected bool m_bPtzPositionReceived;
	protected float m_nCurrentPanPos;
	protected float m_nCurrentTiltPos;
	protected float m_nCurrentZoomPos;
	protected float m_nCurrentPanDegrees;
	protected float m_nCurrentTiltDegrees;
	protected int m_nCurrentSrcWidth;
	protected int m_nCurrentSrcHeight;
	protected int m_nMousePtzX1;
	protected int m_nMousePtzY1;
	protected int m_nMousePtzX2;
	protected int m_nMousePtzY2;
	protected int m_nMousePtzWidth;
	protected int m_nMousePtzHeight;
	protected bool m_bMousePtzUnidirMove;
	protected int m_nJoystickPtzPanDirSpeed;
	protected int m_nJoystickPtzTiltDirSpeed;
	protected int m_nJoystickPtzZoomDirSpeed;
	protected int m_nJoystickPtzPanDirSpeedForce;
	protected int m_nJoystickPtzTiltDirSpeedForce;
	protected int m_nJoystickPtzZoomDirSpeedForce;
	protected bool m_bJoystickPtzUnidirMove;
	protected bool m_bJoystickPtzMustStop;
	private bool m_bJoystickEnabled;
	private int m_nJoystickForcedPtzMode;
	/// <summary>
	/// Values copied here are read later by the UI-thread pass of the ExecuteUpdate methods, so
	/// they are set before each post.
	/// </summary>
	private float m_nUpdatePanPos;
	private float m_nUpdateTiltPos;
	private float m_nUpdateZoomPos;
	/// <summary>
	/// Last values handed to the UI; -1 makes the next comparison in UpdatingExecute differ and
	/// post again.
	/// </summary>
	private float m_nLastPanPos;
	private float m_nLastTiltPos;
	private float m_nLastZoomPos;
	private int m_nLastDisplayFrameErrorNo;
	private unsafe CDisplayWindowList* m_pDisplayWindowList;
	private unsafe CVstObjectList* m_pVstObjectList;
	private unsafe CVideoCallbackHelper* m_pVideoCallbackHelper;
	public unsafe CNotifyCallbackHelper* m_pNotifyCallbackHelper;
	public unsafe CJoystickCallbackHelper* m_pJoystickCallbackHelper;
	public System.Windows.Forms.Timer m_pTimer;
	public uint m_nTimerStartTimer;
	public uint m_nTimerStopTimer;
	public void SetInitialCamera(int nCamNo)
	{
		m_nCamNo = nCamNo;
	}
	
	/// <summary>
	/// The wizard flag goes to the live viewer before the base class takes the connection details.
	/// </summary>
	public unsafe void SetConnectionInfo(int nNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword, bool bForceAccess, bool bWizardMode)
	{
		NativeMethods.LiveViewerSetWizardMode(m_pLiveViewer, bWizardMode);
		base.SetConnectionInfo(nNetworkType, pAddress, nPort, pUsername, pPassword, bForceAccess, bWizardMode);
	}
	
	public unsafe void DisplayWindowAdd(HWND__* hWnd, bool bEnableTextOverlay)
	{
		NativeMethods.DisplayWindowListAdd(m_pDisplayWindowList, hWnd, bEnableTextOverlay);
	}
	
	public unsafe void DisplayWindowRemove(HWND__* hWnd)
	{
		NativeMethods.DisplayWindowListRemove(m_pDisplayWindowList, hWnd);
	}
	
	protected virtual void OnAccept()
	{
	}
	
	protected virtual void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
	{
	}
	
	protected virtual void OnUpdateZoomPos(float nZoomPos)
	{
	}
	
	/// <summary>
	/// Zoom and pan/tilt are checked separately, so a zoom-only change posts only the zoom update.
	/// Nothing is posted until a PTZ position has been received. Example: pan changes from 10 to 12
	/// with tilt unchanged, so both pan and tilt are copied and posted together.
	/// </summary>
	protected override void UpdatingExecute()
	{
		float nCurrentPanPos;
		float nCurrentZoomPos;
		VstPublicDelegates.SimpleEventArgs e;

		nCurrentZoomPos = m_nCurrentZoomPos;
		if ((double)nCurrentZoomPos != (double)m_nLastZoomPos && m_bPtzPositionReceived)
		{
			m_nUpdateZoomPos = nCurrentZoomPos;
			e = new VstPublicDelegates.SimpleEventArgs(false, false);
			if (ExecuteUpdateZoomPos(e, true))
			{
				m_nLastZoomPos = m_nUpdateZoomPos;
			}
			else
			{
				m_nLastZoomPos = -1f;
			}
		}
		nCurrentPanPos = m_nCurrentPanPos;
		if ((double)nCurrentPanPos != (double)m_nLastPanPos || (double)m_nCurrentTiltPos != (double)m_nLastTiltPos)
		{
			if (m_bPtzPositionReceived)
			{
				m_nUpdatePanPos = nCurrentPanPos;
				m_nUpdateTiltPos = m_nCurrentTiltPos;
				e = new VstPublicDelegates.SimpleEventArgs(false, false);
				if (ExecuteUpdatePanTiltPos(e, true))
				{
					m_nLastPanPos = m_nUpdatePanPos;
					m_nLastTiltPos = m_nUpdateTiltPos;
				}
				else
				{
					m_nLastPanPos = -1f;
					m_nLastTiltPos = -1f;
				}
			}
		}
	}
	
	protected virtual unsafe void OnReceiveFrame(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, CVstObjectList* pVstObjectList, bool bYv12)
	{
	}
	
	protected unsafe void DisplayWindowRemoveAll()
	{
		NativeMethods.DisplayWindowListRemoveAll(m_pDisplayWindowList);
	}
	
	protected unsafe void DisplayWindowPaintAllBlack()
	{
		m_nLastDisplayFrameErrorNo = -1;
		NativeMethods.DisplayWindowListPaintAllBlack(m_pDisplayWindowList);
	}
	
	/// <summary>
	/// Each element takes 10 bytes: its first byte is passed as the last draw argument, and the
	/// shorts at offsets 2, 4, 6 and 8 give the four coordinates. The pointer starts at offset 6 so
	/// those shorts sit at -4, -2, 0 and +2 from it. Nothing is drawn when nObjectCount is zero or
	/// negative.
	/// </summary>
	protected unsafe void DrawObjectArray(byte* pFrame, int width, int height, stObjectElement* pObjectArray, int nObjectCount)
	{
		byte* pObjectElement;
		int i;

		if (0 < nObjectCount)
		{
			pObjectElement = (byte*)pObjectArray + 6;
			i = nObjectCount;
			do
			{
				// Frames narrower than 600 pixels use the thin draw and wider ones the double-thin
				// draw; a 640-wide frame uses the double-thin one.
				if (width < 600)
				{
					NativeMethods.DrawThinObjectInRGB24(pFrame, width, height, *(short*)(pObjectElement - 4), *(short*)(pObjectElement - 2), *(short*)pObjectElement, *(short*)(pObjectElement + 2), *(pObjectElement - 6));
				}
				else
				{
					NativeMethods.DrawDoubleThinObjectInRGB24(pFrame, width, height, *(short*)(pObjectElement - 4), *(short*)(pObjectElement - 2), *(short*)pObjectElement, *(short*)(pObjectElement + 2), *(pObjectElement - 6));
				}
				pObjectElement += 10;
				i -= 1;
			}
			while (i > 0);
		}
	}
	
	protected unsafe void MousePtzDone()
	{
		m_bMousePtzUnidirMove = false;
		if (!bUnidirJoystickMode())
		{
			NativeMethods.LiveViewerMousePtz(m_pLiveViewer, 9, 0, 0, 0, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// When unidirectional mode is off, the raw delta goes to the viewer as command 10. Otherwise
	/// only the sign counts: a delta of -120 becomes a zoom speed of -25. The must-stop flag is set
	/// after the call because JoystickUnidirMode clears it whenever zoom moves.
	/// </summary>
	protected unsafe void MousePtzWheel(int nDelta)
	{
		int nSign;

		if (!bUnidirJoystickMode())
		{
			NativeMethods.LiveViewerMousePtz(m_pLiveViewer, 10, nDelta, 0, 0, 0, 0, 0);
		}
		else
		{
			if (nDelta >= 0)
			{
				nSign = 25;
			}
			else
			{
				nSign = -25;
			}
			JoystickUnidirMode(0, 0, nSign);
			m_bJoystickPtzMustStop = true;
		}
	}
	
	protected void EnableJoystick(bool bEnable)
	{
		m_bJoystickEnabled = bEnable;
	}
	
	protected void JoystickForcePtzMode(int nPtzMode)
	{
		m_nJoystickForcedPtzMode = nPtzMode;
	}
	
	/// <summary>
	/// The timer gets an 800 ms interval. The stop value is milliseconds: if rand() % 10 gives 4,
	/// it is (4 + 33) * 1000 = 37000.
	/// </summary>
	private unsafe void CVstConfigCamForm_Load(object sender, System.EventArgs e)
	{
		System.IntPtr hWnd;
		hWnd = Handle;
		NativeMethods.JoystickInit(m_pJoystick, (HWND__*)hWnd.ToPointer());
		m_nTimerStartTimer = NativeMethods.GetTickCount();
		m_nTimerStopTimer = (uint)((NativeMethods.rand() % 10 + 33) * 1000);
		m_pTimer.Interval = 800;
		m_pTimer.Start();
	}
	
	private void CVstConfigCamForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		Cleanup();
	}
	
	/// <summary>
	/// The forced mode overrides the viewer's answer: 2 or 3 forces unidirectional mode on, 0 or 1
	/// forces it off, and any other value keeps what the viewer reports.
	/// </summary>
	private unsafe bool bUnidirJoystickMode()
	{
		bool result = false;

		result = NativeMethods.LiveViewerIsUnidirPtz(m_pLiveViewer);
		int nForcedPtzMode = m_nJoystickForcedPtzMode;
		if (nForcedPtzMode == 2 || nForcedPtzMode == 3)
		{
			result = true;
		}
		if (nForcedPtzMode == 0 || nForcedPtzMode == 1)
		{
			result = false;
		}
		return result;
	}
	
	/// <summary>
	/// Speeds with a magnitude of 2 or less count as zero. When every axis is still, all speeds are
	/// cleared and a stop is flagged. Otherwise each Force field keeps the largest-magnitude speed
	/// since motion began. Example for pan with inputs 10, 30, 20: the force becomes 10, then 30,
	/// and stays 30. Pan and tilt are always overwritten, even with 0, but zoom is updated only
	/// when it moves.
	/// </summary>
	private void JoystickUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
	{
		bool bPanMove;
		bool bTiltMove;
		bool bZoomMove;
		bPanMove = Math.Abs(nPanDirSpeed) > 2;
		bTiltMove = Math.Abs(nTiltDirSpeed) > 2;
		bZoomMove = Math.Abs(nZoomDirSpeed) > 2;
		int nPanSpeed;
		if (bPanMove)
		{
			nPanSpeed = nPanDirSpeed;
		}
		else
		{
			nPanSpeed = 0;
		}
		nPanDirSpeed = nPanSpeed;
		int nTiltSpeed;
		if (bTiltMove)
		{
			nTiltSpeed = nTiltDirSpeed;
		}
		else
		{
			nTiltSpeed = 0;
		}
		nTiltDirSpeed = nTiltSpeed;
		int nZoomSpeed;
		if (bZoomMove)
		{
			nZoomSpeed = nZoomDirSpeed;
		}
		else
		{
			nZoomSpeed = 0;
		}
		nZoomDirSpeed = nZoomSpeed;
		if (!bPanMove && !bTiltMove && !bZoomMove)
		{
			m_nJoystickPtzPanDirSpeed = 0;
			m_nJoystickPtzTiltDirSpeed = 0;
			m_nJoystickPtzZoomDirSpeed = 0;
			m_bJoystickPtzMustStop = true;
		}
		else
		{
			m_bJoystickPtzMustStop = false;
			int nPanDirSpeedForce;
			nPanDirSpeedForce = m_nJoystickPtzPanDirSpeedForce;
			if (nPanDirSpeedForce == 0 && m_nJoystickPtzPanDirSpeed == 0)
			{
				m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
				m_nJoystickPtzPanDirSpeed = nPanDirSpeed;
			}
			else if (nPanDirSpeedForce != 0 && Math.Abs(nPanDirSpeedForce) < Math.Abs(nPanDirSpeed))
			{
				m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
			}
			m_nJoystickPtzPanDirSpeed = nPanDirSpeed;
			int nTiltDirSpeedForce;
			nTiltDirSpeedForce = m_nJoystickPtzTiltDirSpeedForce;
			if (nTiltDirSpeedForce == 0 && m_nJoystickPtzTiltDirSpeed == 0)
			{
				m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
				m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;
			}
			else if (nTiltDirSpeedForce != 0 && Math.Abs(nTiltDirSpeedForce) < Math.Abs(nTiltDirSpeed))
			{
				m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
			}
			m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;
			if (bZoomMove)
			{
				int nZoomDirSpeedForce;
				nZoomDirSpeedForce = m_nJoystickPtzZoomDirSpeedForce;
				if (nZoomDirSpeedForce == 0 && m_nJoystickPtzZoomDirSpeed == 0)
				{
					m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
					m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
				}
				else if (nZoomDirSpeedForce != 0 && Math.Abs(nZoomDirSpeedForce) < Math.Abs(nZoomDirSpeed))
				{
					m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
				}
				m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
			}
			m_bJoystickPtzUnidirMove = true;
		}
	}
	
	/// <summary>
	/// Speeds become a one-pixel point on a 640x480 grid centred at (319, 239). Pan 100 gives x 0;
	/// pan 50 gives 319 - 15950/100 = 160 with integer division; tilt 100 gives y 478. Positive
	/// zoom widens the box by 150 pixels on every side under mode 5. Negative zoom keeps the point
	/// and switches to mode 3.
	/// </summary>
	private unsafe void MousePtzUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
	{
		int nPtzMode;
		int nX1;
		int nY1;
		int nX2;
		int nY2;

		nPtzMode = 5;
		nX1 = 319 - nPanDirSpeed * 319 / 100;
		nY1 = nTiltDirSpeed * 239 / 100 + 239;
		nX2 = nX1 + 1;
		nY2 = nY1 + 1;
		int nOffset;
		nOffset = 0;
		if (nZoomDirSpeed > 0)
		{
			nOffset = 150;
		}
		else if (nZoomDirSpeed < 0)
		{
			nPtzMode = 3;
		}
		NativeMethods.LiveViewerMousePtz(m_pLiveViewer, nPtzMode, nX1 - nOffset, nY1 - nOffset, nX2 + nOffset, nY2 + nOffset, 640, 480);
	}
	
	/// <summary>
	/// With bMustInvoke true, the method posts itself to the UI thread with false and returns at
	/// once. The posted call then passes the stored values to the hook, so the hook always runs on
	/// the UI thread.
	/// </summary>
	private unsafe bool ExecuteUpdatePanTiltPos(VstPublicDelegates.SimpleEventArgs e, bool bMustInvoke)
	{
		if (bMustInvoke)
		{
			object[] memArguments = {e, false};
			BeginInvoke(new CVstConfigCamForm.ExecuteUpdatePanTiltPosDelegate(ExecuteUpdatePanTiltPos), memArguments);
			return true;
		}
		OnUpdatePanTiltPos(m_nUpdatePanPos, m_nUpdateTiltPos);
		return true;
	}
	
	private unsafe bool ExecuteUpdateZoomPos(VstPublicDelegates.SimpleEventArgs e, bool bMustInvoke)
	{
		if (bMustInvoke)
		{
			object[] memArguments = {e, false};
			BeginInvoke(new CVstConfigCamForm.ExecuteUpdateZoomPosDelegate(ExecuteUpdateZoomPos), memArguments);
			return true;
		}
		OnUpdateZoomPos(m_nUpdateZoomPos);
		return true;
	}
	
	/// <summary>
	/// Frames are handled only while updating is active. The object array is copied into the native
	/// list first, so the list handed to OnReceiveFrame matches the frame just painted.
	/// </summary>
	public unsafe void VideoCallback(byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
	{
		if (m_bUpdating)
		{
			m_nCurrentSrcWidth = nWidth;
			m_nCurrentSrcHeight = nHeight;
			NativeMethods.VstObjectListSet(m_pVstObjectList, pObjectArray, nObjectCount);
			DisplayWindowPaintAll(pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, bYv12);
			OnReceiveFrame(pBuffer, nWidth, nHeight, nFrameErrorNo, m_pVstObjectList, bYv12);
		}
	}
	
	/// <summary>
	/// Event 0 stops joystick motion and event 1 moves with parameters in pan, tilt, zoom order.
	/// Other events, and all events while the joystick is disabled, are ignored.
	/// </summary>
	public unsafe void JoystickCallback(int nEvent, int nParam1, int nParam2, int nParam3)
	{
		if (m_bJoystickEnabled)
		{
			if (nEvent == 0)
			{
				NativeMethods.LiveViewerJoystickStop(m_pLiveViewer);
			}
			else if (nEvent == 1)
			{
				if (!bUnidirJoystickMode())
				{
					NativeMethods.LiveViewerJoystickMove(m_pLiveViewer, nParam1, nParam2, nParam3);
				}
				else
				{
					JoystickUnidirMode(nParam1, nParam2, nParam3);
				}
			}
		}
	}
	
	/// <summary>
	/// The finally block makes the base dispose even if Cleanup throws.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		try
		{
			Cleanup();
		}
		finally
		{
			base.Dispose(disposing);
		}
	}
	
	private delegate bool ExecuteUpdatePanTiltPosDelegate(VstPublicDelegates.SimpleEventArgs e, bool bMustInvoke);
	
	private delegate bool ExecuteUpdateZoomPosDelegate(VstPublicDelegates.SimpleEventArgs e, bool bMustInvoke);
}
