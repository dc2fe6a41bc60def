/*
 * Helpers that work on native objects through raw byte offsets. Camera calls read and write fields
 * of a camera instance block: a display system embedded at offset 8, a viewer pointer at 128, flag
 * bytes from 200 on, and a semaphore handle at 204. Display calls go ahead only when the
 * display-enabled and running bytes are both set and the semaphore is taken within 10 s. Pan, tilt
 * and zoom calls go ahead only when the control byte is set. HandleFrame records the frame size
 * and passes the frame to DeliverFrame, which decides whether to skip it and then draws it.
 * OnNotify refreshes the cached position, status and manual-mode fields that the getters return;
 * the file also holds audio player arrays switched by channel bitmasks, a lazily built watchdog
 * table, and thin wrappers over COM and CRT helpers.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Data;

internal partial class Module1
{
	/// <summary>
	/// The display system is embedded at this offset, so DisplayOf returns its address; the viewer
	/// field at 128 holds a pointer, which ViewerOf dereferences.
	/// </summary>
	private const int CameraDisplayOffset = 8;
	private const int CameraFpsCounterOffset = 20;
	private const int CameraViewerOffset = 128;
	private const int CameraCpuUsageOffset = 136;
	/// <summary>
	/// Holds the semaphore handle that TryLockCamera waits on and UnlockCamera releases.
	/// </summary>
	private const int CameraSemaphoreOffset = 204;
	/// <summary>
	/// IsDisplayActive requires both this running byte and the display-enabled byte at 211 to be
	/// nonzero.
	/// </summary>
	private const int CameraRunningOffset = 210;
	private const int CameraDisplayEnabledOffset = 211;
	private const int CameraControlOffset = 212;

	/// <summary>
	/// Only negative HRESULTs, which have the failure bit set, are raised through _com_issue_error;
	/// zero and positive success codes return normally.
	/// </summary>
	internal static void ThrowIfFailed(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// Copies the shared data pointer from source into target and increments the reference count
	/// held 8 bytes into that data, so both wrappers share one buffer. A null data pointer is
	/// copied without any count change.
	/// </summary>
	internal static unsafe _bstr_t* AssignBstr(_bstr_t* target, _bstr_t* source)
	{
		int data = *(int*)source;
		*(int*)target = data;
		if (data != 0)
		{
			InterlockedIncrement((int*)(data + 8));
		}
		return target;
	}

	internal static unsafe void AddRefBstr(_bstr_t* bstr)
	{
		uint data = (uint)(*(int*)bstr);
		if (data != 0u)
		{
			InterlockedIncrement((int*)(data + 8u));
		}
	}

	/// <summary>
	/// Returns the count as read after the increment, so a count of 1 yields 2.
	/// </summary>
	internal static unsafe uint AddRefData(_bstr_t.Data_t* data)
	{
		int* refCount = (int*)((byte*)data + 8);
		InterlockedIncrement(refCount);
		return (uint)(*refCount);
	}

	internal static unsafe _variant_t* AssignVariant(_variant_t* target, _variant_t* varSrc)
	{
		// The target is initialised to an empty variant first, so VariantCopy does not try to
		// clear whatever bytes were there before.
		VariantInit((tagVARIANT*)target);
		int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		return target;
	}

	/// <summary>
	/// Marks slot nHandle in a 2048-byte flag array at offset 2836, then sums every flag and
	/// compares the sum with the expected count at 780. Until every expected handle has checked in,
	/// the method returns 0. For example, with an expected count of 3, marks from handles 0 and 1
	/// give a sum of 2 and the method returns 0; once handle 2 marks, the sum is 3 and the core
	/// check runs. nHandle must lie in 0..2047.
	/// </summary>
	internal static unsafe int TryCheckWatchdog(CWatchdogShared* shared, int nHandle, bool bUseInstantSemaphore)
	{
		byte* watchdog = (byte*)shared;
		*(sbyte*)(watchdog + nHandle + 2836) = 1;

		int checksum = 0;
		sbyte* flags = (sbyte*)(watchdog + 2836);
		for (int i = 0; i < 2048; i++)
		{
			checksum += flags[i];
		}
		if (checksum != *(int*)(watchdog + 780))
		{
			return 0;
		}

		int result = 0;
		_RTL_CRITICAL_SECTION* lockSection = (_RTL_CRITICAL_SECTION*)(watchdog + 4888);
		int* contention = (int*)(watchdog + 784);
		// The non-blocking path tries the lock first. Each failed try increments the contention
		// counter at 784, and once that counter exceeds the expected count plus 3, the method
		// blocks on the lock. With an expected count of 3, the seventh failed try blocks.
		if (bUseInstantSemaphore)
		{
			if (TryEnterCriticalSection(lockSection) != 0)
			{
				result = CheckWatchdogCore(shared);
				LeaveCriticalSection(lockSection);
			}
			else
			{
				*contention = *contention + 1;
				if (*contention > *(int*)(watchdog + 780) + 3)
				{
					*contention = 0;
					EnterCriticalSection(lockSection);
					result = CheckWatchdogCore(shared);
					LeaveCriticalSection(lockSection);
					*contention = 0;
				}
			}
		}
		else
		{
			// This path runs the core check without taking the critical section.
			result = CheckWatchdogCore(shared);
		}
		return result;
	}

	/// <summary>
	/// Uses the non-blocking path and discards the result.
	/// </summary>
	internal static unsafe void CheckWatchdog(CWatchdogShared* shared, int nHandle)
	{
		TryCheckWatchdog(shared, nHandle, true);
	}

	/// <summary>
	/// strcpy_s is bounded to the 256-byte buffer and returns a nonzero errno when the source does
	/// not fit.
	/// </summary>
	internal static unsafe int CopyToNameBuffer(Native.NameBuffer* _Dest, sbyte* _Source)
	{
		return strcpy_s((sbyte*)_Dest, 256u, _Source);
	}

	internal static unsafe int AppendToNameBuffer(Native.NameBuffer* _Dest, sbyte* _Source)
	{
		// The 256-byte bound covers the whole buffer, including the text already in it.
		return strcat_s((sbyte*)_Dest, 256u, _Source);
	}

	/// <summary>
	/// After the handle at +4 is closed, both +4 and +8 are zeroed, so a second call finds 0 and
	/// does nothing.
	/// </summary>
	internal static unsafe void ClosePipe(CWdPipeClient* client)
	{
		byte* pipe = (byte*)client;
		uint handle = (uint)(*(int*)(pipe + 4));
		if (handle != 0u)
		{
			CloseHandle(handle);
			*(int*)(pipe + 4) = 0;
			*(int*)(pipe + 8) = 0;
		}
	}

	internal static double hypot(double x, double y)
	{
		// Returns sqrt(x*x + y*y) without the intermediate overflow of squaring directly; for
		// example, (3, 4) gives 5.
		return _hypot(x, y);
	}

	internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* target, std.exception_ptr* _Rhs)
	{
		// The copy makes target refer to the same stored exception as _Rhs.
		__ExceptionPtrCopy((void*)target, (void*)_Rhs);
		return target;
	}

	/// <summary>
	/// Copies the container's first word into the iterator's first word. A null parent leaves the
	/// iterator unchanged.
	/// </summary>
	internal static unsafe void SetIteratorParent(std._Iterator_base12* iterator, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)iterator = *(int*)_Parent;
		}
	}

	/// <summary>
	/// Returns target without writing to it.
	/// </summary>
	internal static unsafe std.ch* AssignChar(std.ch* target, std.ch* source)
	{
		return target;
	}

	/// <summary>
	/// Waits without a time limit on the semaphore at 584, then copies the path into the 260-byte
	/// buffer at 65. If the wait returns anything other than 0, the path stays unchanged and the
	/// semaphore is not released.
	/// </summary>
	internal static unsafe void SetAudioPath(CAudioRelay* audioRelay, sbyte* pPath)
	{
		byte* relay = (byte*)audioRelay;
		if (WaitForSingleObject(*(int*)(relay + 584), uint.MaxValue) == 0u)
		{
			strcpy_s((sbyte*)(relay + 65), 260u, pPath);
			ReleaseSemaphore(*(int*)(relay + 584), 1, 0);
		}
	}

	/// <summary>
	/// Fills two arrays of 32 player pointers: the right players at 456 and the left players 128
	/// bytes earlier, at 328. Each player takes 12 bytes. A null allocation leaves a 0 in the slot,
	/// and the other methods skip slots that hold 0.
	/// </summary>
	internal static unsafe void AllocatePlayers(void* pContext, uint nParam1, uint nParam2)
	{
		int* rightPlayers = (int*)((byte*)pContext + 456);
		int* leftPlayers = rightPlayers - 32;
		for (int channel = 0; channel < 32; channel++)
		{
			CWrapAudioFilePlayer* leftMemory = (CWrapAudioFilePlayer*)@new(12u);
			CWrapAudioFilePlayer* leftPlayer = null;
			bool leftConstructed = false;
			try
			{
				if (leftMemory != null)
				{
					leftPlayer = ConstructAudioFilePlayer(leftMemory);
				}
				// The flag is set only after the constructor returns, so the finally block frees
				// the memory only when construction threw; the exception still propagates.
				leftConstructed = true;
			}
			finally
			{
				if (!leftConstructed)
				{
					delete((void*)leftMemory);
				}
			}
			leftPlayers[channel] = (int)leftPlayer;

			CWrapAudioFilePlayer* rightMemory = (CWrapAudioFilePlayer*)@new(12u);
			CWrapAudioFilePlayer* rightPlayer = null;
			bool rightConstructed = false;
			try
			{
				if (rightMemory != null)
				{
					rightPlayer = ConstructAudioFilePlayer(rightMemory);
				}
				rightConstructed = true;
			}
			finally
			{
				if (!rightConstructed)
				{
					delete((void*)rightMemory);
				}
			}
			rightPlayers[channel] = (int)rightPlayer;
		}
	}

	/// <summary>
	/// Closes and then rewinds every non-null player on both sides, and clears byte 64, which
	/// UpdateChannelMasks checks before it switches any players.
	/// </summary>
	internal static unsafe void ReleasePlayers(void* pContext, uint nParam1, uint nParam2)
	{
		int* rightPlayers = (int*)((byte*)pContext + 456);
		int* leftPlayers = rightPlayers - 32;
		for (int channel = 0; channel < 32; channel++)
		{
			if (leftPlayers[channel] != 0)
			{
				ClosePlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
			}
			if (rightPlayers[channel] != 0)
			{
				ClosePlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
			}
			if (leftPlayers[channel] != 0)
			{
				RewindPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
			}
			if (rightPlayers[channel] != 0)
			{
				RewindPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
			}
		}
		*((byte*)pContext + 64) = 0;
	}

	/// <summary>
	/// Stops and rewinds every player, then stores both parameters at 56 and 60 as the current
	/// masks that UpdateChannelMasks compares against.
	/// </summary>
	internal static unsafe void ResetPlayers(void* pContext, uint nParam1, uint nParam2)
	{
		byte* context = (byte*)pContext;
		int* rightPlayers = (int*)(context + 456);
		int* leftPlayers = rightPlayers - 32;
		for (int channel = 0; channel < 32; channel++)
		{
			if (leftPlayers[channel] != 0)
			{
				StopPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
			}
			if (rightPlayers[channel] != 0)
			{
				StopPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
			}
			if (leftPlayers[channel] != 0)
			{
				RewindPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
			}
			if (rightPlayers[channel] != 0)
			{
				RewindPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
			}
		}
		*(int*)(context + 56) = (int)nParam1;
		*(int*)(context + 60) = (int)nParam2;
	}

	/// <summary>
	/// When either mask differs and byte 64 is set, each channel whose bit flipped in nParam1
	/// switches sides. A newly set bit stops and rewinds the right player and starts the left one;
	/// a cleared bit does the reverse. For example, going from 0b01 to 0b10 moves channel 0 to its
	/// right player and channel 1 to its left player. nParam2 is only compared and stored. Both
	/// masks are stored even when nothing is switched.
	/// </summary>
	internal static unsafe void UpdateChannelMasks(void* pContext, uint nParam1, uint nParam2)
	{
		byte* context = (byte*)pContext;
		if (*(int*)(context + 56) != (int)nParam1 || *(int*)(context + 60) != (int)nParam2)
		{
			if (context[64] != 0)
			{
				int* rightPlayers = (int*)(context + 456);
				int* leftPlayers = rightPlayers - 32;
				for (int channel = 0; channel < 32; channel++)
				{
					uint bit = 1u << channel;
					// Reads the old mask bit before the final stores overwrite offset 56.
					bool wasEnabled = (*(int*)(context + 56) & (int)bit) != 0;
					bool isEnabled = (bit & nParam1) != 0u;
					if (wasEnabled != isEnabled)
					{
						if (isEnabled)
						{
							if (rightPlayers[channel] != 0)
							{
								StopPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
								RewindPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
							}
							if (leftPlayers[channel] != 0)
							{
								StartPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
							}
						}
						else
						{
							if (leftPlayers[channel] != 0)
							{
								StopPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
								RewindPlayer((CWrapAudioFilePlayer*)leftPlayers[channel]);
							}
							if (rightPlayers[channel] != 0)
							{
								StartPlayer((CWrapAudioFilePlayer*)rightPlayers[channel]);
							}
						}
					}
				}
			}
		}
		*(int*)(context + 56) = (int)nParam1;
		*(int*)(context + 60) = (int)nParam2;
	}

	internal static unsafe int CopyToPathBuffer(Native.AnsiPathBuffer* _Dest, sbyte* _Source)
	{
		// Bounded to the 260-byte path buffer.
		return strcpy_s((sbyte*)_Dest, 260u, _Source);
	}

	/// <summary>
	/// Double-checked lazy build. Byte 112 is read without the lock and read again inside the
	/// critical section at 116, so only one thread builds the 27 watchdogs of 4912 bytes each. The
	/// flag is set only after every slot has been stored. nSharedWatchdogId is used as an index
	/// with no bounds check, so it must lie in 0..26.
	/// </summary>
	internal static unsafe CWatchdogShared* GetWatchdog(CWatchdogSharedManager* sharedManager, int nSharedWatchdogId)
	{
		byte* manager = (byte*)sharedManager;
		int* watchdogs = (int*)(manager + 4);
		if (manager[112] == 0)
		{
			_RTL_CRITICAL_SECTION* lockSection = (_RTL_CRITICAL_SECTION*)(manager + 116);
			EnterCriticalSection(lockSection);
			if (manager[112] == 0)
			{
				for (int i = 0; i < 27; i++)
				{
					CWatchdogShared* memory = (CWatchdogShared*)@new(4912u);
					CWatchdogShared* watchdog = null;
					bool constructed = false;
					try
					{
						if (memory != null)
						{
							watchdog = ConstructWatchdogShared(memory);
						}
						constructed = true;
					}
					finally
					{
						if (!constructed)
						{
							delete((void*)memory);
						}
					}
					watchdogs[i] = (int)watchdog;
				}
				manager[112] = 1;
			}
			LeaveCriticalSection(lockSection);
		}
		return (CWatchdogShared*)watchdogs[nSharedWatchdogId];
	}

	private static unsafe CVstLiveViewer* ViewerOf(CCameraInstance* camera)
	{
		return (CVstLiveViewer*)(*(int*)((byte*)camera + CameraViewerOffset));
	}

	private static unsafe CVideoDisplaySystem* DisplayOf(CCameraInstance* camera)
	{
		return (CVideoDisplaySystem*)((byte*)camera + CameraDisplayOffset);
	}

	private static unsafe bool IsDisplayActive(CCameraInstance* camera)
	{
		byte* p = (byte*)camera;
		return p[CameraDisplayEnabledOffset] != 0 && p[CameraRunningOffset] != 0;
	}

	private static unsafe bool HasControl(CCameraInstance* camera)
	{
		return ((byte*)camera)[CameraControlOffset] != 0;
	}

	/// <summary>
	/// Waits at most 10000 ms and returns true only on WAIT_OBJECT_0. On a timeout or failure the
	/// caller skips its work. Each true result must be matched by exactly one UnlockCamera.
	/// </summary>
	private static unsafe bool TryLockCamera(CCameraInstance* camera)
	{
		return WaitForSingleObject(*(int*)((byte*)camera + CameraSemaphoreOffset), 10000u) == 0u;
	}

	private static unsafe void UnlockCamera(CCameraInstance* camera)
	{
		ReleaseSemaphore(*(int*)((byte*)camera + CameraSemaphoreOffset), 1, 0);
	}

	/// <summary>
	/// Sets byte 209, not the running byte at 210, before the viewer is started.
	/// </summary>
	internal static unsafe void StartCamera(CCameraInstance* camera)
	{
		((byte*)camera)[209] = 1;
		StartViewer(ViewerOf(camera));
	}

	/// <summary>
	/// The flag is changed under the semaphore so that it cannot change in the middle of
	/// DeliverFrame. If the 10 s wait times out, the flag keeps its old value.
	/// </summary>
	internal static unsafe void DisableDisplay(CCameraInstance* camera)
	{
		if (TryLockCamera(camera))
		{
			((byte*)camera)[CameraDisplayEnabledOffset] = 0;
			UnlockCamera(camera);
		}
	}

	internal static unsafe void EnableDisplay(CCameraInstance* camera)
	{
		if (TryLockCamera(camera))
		{
			((byte*)camera)[CameraDisplayEnabledOffset] = 1;
			UnlockCamera(camera);
		}
	}

	/// <summary>
	/// Acts only while the running byte is set. It clears the running byte and the control byte
	/// first, so the display and PTZ checks reject new calls during teardown. The stop event at 280
	/// is set before the unbounded wait on the worker thread at 284. The thread, stop event and
	/// start event (276) handles are closed and zeroed only after that wait returns.
	/// </summary>
	internal static unsafe void StopCamera(CCameraInstance* camera)
	{
		byte* p = (byte*)camera;
		if (p[CameraRunningOffset] != 0)
		{
			p[CameraRunningOffset] = 0;
			p[CameraControlOffset] = 0;
			StopViewer(ViewerOf(camera));

			uint stopEvent = (uint)(*(int*)(p + 280));
			if (stopEvent != 0u)
			{
				SetEvent(stopEvent);
			}
			uint workerThread = (uint)(*(int*)(p + 284));
			if (workerThread != 0u)
			{
				WaitForSingleObject(workerThread, uint.MaxValue);
			}
			workerThread = (uint)(*(int*)(p + 284));
			if (workerThread != 0u)
			{
				CloseHandle(workerThread);
				*(int*)(p + 284) = 0;
			}
			stopEvent = (uint)(*(int*)(p + 280));
			if (stopEvent != 0u)
			{
				CloseHandle(stopEvent);
				*(int*)(p + 280) = 0;
			}
			uint startEvent = (uint)(*(int*)(p + 276));
			if (startEvent != 0u)
			{
				CloseHandle(startEvent);
				*(int*)(p + 276) = 0;
			}

			CloseViewer(ViewerOf(camera));
			// Calls the display-level overload directly, because the camera-level RemoveAllWindows
			// would now see the running byte cleared and do nothing.
			RemoveAllWindows(DisplayOf(camera));
		}
	}

	/// <summary>
	/// StopCamera does not lock by itself; calling it here serialises start and stop with frame
	/// delivery and the display calls.
	/// </summary>
	internal static unsafe void SetCameraRunning(CCameraInstance* camera, bool bEnable)
	{
		if (TryLockCamera(camera))
		{
			if (bEnable)
			{
				StartCameraThreads(camera);
			}
			else
			{
				StopCamera(camera);
			}
			UnlockCamera(camera);
		}
	}

	internal static unsafe void AddDisplayWindow(CCameraInstance* camera, HWND__* hWnd)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			CVideoDisplaySystem* display = DisplayOf(camera);
			int index = AddVideoWindow(display, hWnd);
			// A negative index means the window was not added, so the lock is released without
			// configuring anything.
			if (index < 0)
			{
				UnlockCamera(camera);
			}
			else
			{
				SetDrawModeAt(display, index, true, true);
				// Hardware acceleration is turned on only when DirectDraw is available for that
				// window; in every case all windows are resized afterwards.
				if (IsDirectDrawAvailableAt(display, index))
				{
					EnableHardwareAccelerationAt(display, index, true);
				}
				else
				{
					EnableHardwareAccelerationAt(display, index, false);
				}
				ResizeAllWindows(display);
				UnlockCamera(camera);
			}
		}
	}

	internal static unsafe void RemoveDisplayWindow(CCameraInstance* camera, HWND__* hWnd)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			RemoveWindowByHandle(DisplayOf(camera), hWnd);
			UnlockCamera(camera);
		}
	}

	internal static unsafe void SetWindowVisible(CCameraInstance* camera, int nIndex, bool bVisible)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			SetWindowVisible(DisplayOf(camera), nIndex, bVisible);
			UnlockCamera(camera);
		}
	}

	internal static unsafe void SetWindowEnabled(CCameraInstance* camera, int nIndex, bool bEnable)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			// Toggles skip-frame-when-clipping for the window at nIndex.
			EnableSkipFrameWhenClippingAt(DisplayOf(camera), nIndex, bEnable);
			UnlockCamera(camera);
		}
	}

	internal static unsafe void PrepareRemoveAll(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			PrepareRemoveAll(DisplayOf(camera));
			UnlockCamera(camera);
		}
	}

	internal static unsafe void RemoveAllWindows(CCameraInstance* camera)
	{
		// Does nothing once StopCamera has cleared the running byte.
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			RemoveAllWindows(DisplayOf(camera));
			UnlockCamera(camera);
		}
	}

	internal static unsafe void RefreshDisplay(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			ResizeAllWindows(DisplayOf(camera));
			UnlockCamera(camera);
		}
	}

	/// <summary>
	/// DeliverFrame drops every frame while this byte at 224 is set. It is written without the
	/// semaphore.
	/// </summary>
	internal static unsafe void SetSkipAllFrames(CCameraInstance* camera, bool bSkip)
	{
		*(bool*)((byte*)camera + 224) = bSkip;
	}

	/// <summary>
	/// When set, DeliverFrame skips frames that arrive with error number 504.
	/// </summary>
	internal static unsafe void SetSkipOnError(CCameraInstance* camera, bool bSkip)
	{
		*(bool*)((byte*)camera + 225) = bSkip;
	}

	internal static unsafe void RefreshOverlay(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera) && TryLockCamera(camera))
		{
			// Fills the display with black.
			FillWithBlack(DisplayOf(camera));
			UnlockCamera(camera);
		}
	}

	internal static unsafe void DeliverFrame(CCameraInstance* camera, byte* pFrame, int width, int height, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
	{
		byte* p = (byte*)camera;
		// Frames are dropped without notice when the display is inactive, the skip-all byte is
		// set, or the lock is not taken within 10 s.
		if (IsDisplayActive(camera) && p[224] == 0 && TryLockCamera(camera))
		{
			bool skipFrame = false;
			// At 90% CPU or more, the skip decision inverts the previous one stored at 200, so
			// frames alternate between skipped and drawn. Below 90%, no frame is skipped for load.
			if (GetCpuUsagePercent((CCpuUsage*)(p + CameraCpuUsageOffset)) >= 90)
			{
				skipFrame = p[200] == 0;
			}
			// Error 504 with skip-on-error set forces a skip, whatever the load rule decided.
			if (nFrameErrorNo == 504 && p[225] != 0)
			{
				skipFrame = true;
			}
			*(bool*)(p + 200) = skipFrame;

			if (!skipFrame)
			{
				// The fps counter can still skip a frame, and the display state is checked again
				// before drawing.
				skipFrame = ShouldSkipFrame((CFpsCounter*)(p + CameraFpsCounterOffset));
				if (!skipFrame && IsDisplayActive(camera))
				{
					DrawObjectBoxes(camera, pFrame, width, height, pObjectArray, nObjectCount, bYv12);
					CVideoDisplaySystem* display = DisplayOf(camera);
					if (bYv12)
					{
						// With byte 208 set, YV12 frames are converted into an RGB24 buffer of
						// width*height*3 bytes, which is reallocated only when that size changes.
						// For example, 640x480 needs 921600 bytes.
						if (p[208] != 0)
						{
							int rgbSize = width * height * 3;
							if (*(int*)(p + 264) != rgbSize)
							{
								uint rgbBuffer = (uint)(*(int*)(p + 260));
								if (rgbBuffer != 0u)
								{
									PoolFree(GetMemoryPool(20000000u, false), rgbBuffer);
									*(int*)(p + 260) = 0;
								}
								*(int*)(p + 260) = (int)PoolAllocate(GetMemoryPool(20000000u, false), rgbSize);
								*(int*)(p + 264) = rgbSize;
							}
							YV12toRgb24Reverse((byte*)(*(int*)(p + 260)), pFrame, width, height);
							DrawRGB24(display, (byte*)(*(int*)(p + 260)), width, height, 0, 0, width, height, (uint)nPaintWidth, (uint)nPaintHeight, 15u);
						}
						else
						{
							DrawYV12(display, pFrame, width, height, 0, 0, width, height, (uint)nPaintWidth, (uint)nPaintHeight, 15u);
						}
					}
					else
					{
						DrawRGB24(display, pFrame, width, height, 0, 0, width, height, (uint)nPaintWidth, (uint)nPaintHeight, 15u);
					}
				}
			}
			UnlockCamera(camera);
		}
	}

	/// <summary>
	/// Acts on RGB24 frames only. It draws a black row and column through the centre, with a white
	/// line just after each; for 640x480 that is rows 240 and 241 and columns 320 and 321.
	/// </summary>
	internal static unsafe void DrawCenterCross(CCameraInstance* camera, byte* pFrame, int width, int height, bool bYv12)
	{
		if (!bYv12)
		{
			int centerY = height / 2;
			DrawHorizontalLineRGB24(pFrame, width, height, centerY, (byte)0, (byte)0, (byte)0);
			DrawHorizontalLineRGB24(pFrame, width, height, centerY + 1, (byte)255, (byte)255, (byte)255);
			int centerX = width / 2;
			DrawVerticalLineRGB24(pFrame, width, height, centerX, (byte)0, (byte)0, (byte)0);
			DrawVerticalLineRGB24(pFrame, width, height, centerX + 1, (byte)255, (byte)255, (byte)255);
		}
	}

	internal static unsafe int GetConnectionState(CCameraInstance* camera)
	{
		return GetViewerConnectionState(ViewerOf(camera));
	}

	/// <summary>
	/// Returns the size recorded by the last HandleFrame call, including frames that were later
	/// dropped.
	/// </summary>
	internal static unsafe void GetFrameSize(CCameraInstance* camera, int* nWidth, int* nHeight)
	{
		byte* p = (byte*)camera;
		*nWidth = *(int*)(p + 252);
		*nHeight = *(int*)(p + 256);
	}

	/// <summary>
	/// Returns the cached values that UpdatePositions refreshes on notification 21.
	/// </summary>
	internal static unsafe void GetPosition(CCameraInstance* camera, float* nPanPos, float* nTiltPos, float* nZoomPos, float* nPanDegrees, float* nTiltDegrees)
	{
		byte* p = (byte*)camera;
		*nPanPos = *(float*)(p + 228);
		*nTiltPos = *(float*)(p + 232);
		*nZoomPos = *(float*)(p + 236);
		*nPanDegrees = *(float*)(p + 240);
		*nTiltDegrees = *(float*)(p + 244);
	}

	internal static unsafe bool IsManualMode(CCameraInstance* camera)
	{
		return ((byte*)camera)[248] != 0;
	}

	/// <summary>
	/// Returns false for a null pointer. Without control, it reports zeros. It compares the
	/// reported pair with the pair kept at 272 and 274, stores the new pair, and returns true only
	/// when it changed; for example, a move from 0,0 to 5,0 returns true once, and an immediate
	/// second call returns false.
	/// </summary>
	internal static unsafe bool TryReadCameraStatus(CCameraInstance* camera, stCameraStatus* pCameraStatus)
	{
		if (pCameraStatus == null)
		{
			return false;
		}
		byte* p = (byte*)camera;
		ushort* status = (ushort*)pCameraStatus;
		if (p[CameraControlOffset] == 0)
		{
			status[0] = 0;
			status[1] = 0;
		}
		else
		{
			status[0] = *(ushort*)(p + 268);
			status[1] = *(ushort*)(p + 270);
		}
		bool changed = *(ushort*)(p + 272) != status[0] || *(ushort*)(p + 274) != status[1];
		*(ushort*)(p + 272) = status[0];
		*(ushort*)(p + 274) = status[1];
		return changed;
	}

	/// <summary>
	/// Sets the control byte and byte 214; DisableControl clears them in the reverse order.
	/// </summary>
	internal static unsafe void EnableControl(CCameraInstance* camera)
	{
		byte* p = (byte*)camera;
		p[CameraControlOffset] = 1;
		p[214] = 1;
	}

	internal static unsafe void DisableControl(CCameraInstance* camera)
	{
		byte* p = (byte*)camera;
		p[214] = 0;
		p[CameraControlOffset] = 0;
	}

	/// <summary>
	/// Stores the camera number at 220 and the first field of the connection info at 216, which
	/// SetResolution reads. The viewer receives the string fields at 4, 264 and 520 and the int at
	/// 260.
	/// </summary>
	internal static unsafe void Connect(CCameraInstance* camera, int nCamNo, stConnectionInfo* pConnInfo)
	{
		byte* p = (byte*)camera;
		byte* info = (byte*)pConnInfo;
		*(int*)(p + 220) = nCamNo;
		*(int*)(p + 216) = *(int*)info;
		SetConnectionInfo2(ViewerOf(camera), *(int*)info, (sbyte*)(info + 4), *(int*)(info + 260), nCamNo, (sbyte*)(info + 264), (sbyte*)(info + 520));
	}

	internal static unsafe void SetResolution(CCameraInstance* camera, int nResolution, bool bHideIfRemote)
	{
		// When the field stored by Connect is nonzero and hiding is requested, resolution 0 is
		// selected instead of the one asked for.
		if (*(int*)((byte*)camera + 216) != 0 && bHideIfRemote)
		{
			nResolution = 0;
		}
		SelectPreferredResolution(ViewerOf(camera), nResolution);
	}

	internal static unsafe void SetMaxFps(CCameraInstance* camera, int nMaxFps)
	{
		if (TryLockCamera(camera))
		{
			// Resets the fps counter under the lock so that DeliverFrame never sees it
			// half-initialised.
			InitFpsCounter((CFpsCounter*)((byte*)camera + CameraFpsCounterOffset), nMaxFps, 20);
			UnlockCamera(camera);
		}
	}

	internal static unsafe void SetHideMotionBoxes(CCameraInstance* camera, bool bHideMotionBoxes)
	{
		*(bool*)((byte*)camera + 226) = bHideMotionBoxes;
	}

	/// <summary>
	/// This and the commands below are forwarded only when the control byte is set; otherwise they
	/// are dropped without notice and without locking.
	/// </summary>
	internal static unsafe void SetPanTiltZoomSpeed(CCameraInstance* camera, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
	{
		if (HasControl(camera))
		{
			ViewerSetPanTiltZoomSpeed(ViewerOf(camera), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
		}
	}

	internal static unsafe void StopPanTilt(CCameraInstance* camera)
	{
		if (HasControl(camera))
		{
			ViewerStopPanTilt(ViewerOf(camera));
		}
	}

	internal static unsafe void MovePanTilt(CCameraInstance* camera, byte nDirection)
	{
		if (HasControl(camera))
		{
			ViewerMovePanTilt(ViewerOf(camera), nDirection);
		}
	}

	internal static unsafe void StopMovePanTilt(CCameraInstance* camera)
	{
		if (HasControl(camera))
		{
			ViewerStopMovePanTilt(ViewerOf(camera));
		}
	}

	internal static unsafe void GoToPreset(CCameraInstance* camera, int nPresetNo)
	{
		if (HasControl(camera))
		{
			ViewerGoToPreset(ViewerOf(camera), nPresetNo);
		}
	}

	internal static unsafe void SetPosition(CCameraInstance* camera, float nPanPos, float nTiltPos, float nZoomPos, bool bPan, bool bTilt, bool bZoom)
	{
		if (HasControl(camera))
		{
			ViewerSetPosition(ViewerOf(camera), nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
		}
	}

	internal static unsafe void SetTrackArea(CCameraInstance* camera, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
	{
		if (HasControl(camera))
		{
			ViewerSetTrackArea(ViewerOf(camera), nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
		}
	}

	internal static unsafe void SetPoint3D(CCameraInstance* camera, int nCamNo, float nX, float nY, float nZ, bool bMoveX, bool bMoveY, bool bMoveZ)
	{
		if (HasControl(camera))
		{
			ViewerSetPoint3D(ViewerOf(camera), nCamNo, nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
		}
	}

	internal static unsafe void SetTrackQuad(CCameraInstance* camera, int nCamNo, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
	{
		if (HasControl(camera))
		{
			ViewerSetTrackQuad(ViewerOf(camera), nCamNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
		}
	}

	/// <summary>
	/// The cached byte at 248 is updated even without control, so IsManualMode reports the
	/// requested mode.
	/// </summary>
	internal static unsafe void SetManualMode(CCameraInstance* camera, bool bManualMode)
	{
		if (HasControl(camera))
		{
			ViewerSetManualMode(ViewerOf(camera), bManualMode);
		}
		*(bool*)((byte*)camera + 248) = bManualMode;
	}

	internal static unsafe void SendMenuCommand(CCameraInstance* camera, int nMenuCommand)
	{
		if (HasControl(camera))
		{
			ViewerSendMenuCommand(ViewerOf(camera), nMenuCommand);
		}
	}

	internal static unsafe void SendLenCommand(CCameraInstance* camera, int nLenCommand)
	{
		if (HasControl(camera))
		{
			ViewerSendLenCommand(ViewerOf(camera), nLenCommand);
		}
	}

	/// <summary>
	/// A viewer callback whose context is the camera instance. The size is stored before
	/// DeliverFrame runs, so GetFrameSize stays current even for skipped frames.
	/// </summary>
	internal static unsafe void HandleFrame(void* pContext, byte* pBuffer, int nWidth, int nHeight, int nFrameErrorNo, stObjectElement* pObjectArray, int nObjectCount, int nPaintWidth, int nPaintHeight, bool bYv12)
	{
		byte* p = (byte*)pContext;
		*(int*)(p + 252) = nWidth;
		*(int*)(p + 256) = nHeight;
		DeliverFrame((CCameraInstance*)pContext, pBuffer, nWidth, nHeight, nFrameErrorNo, pObjectArray, nObjectCount, nPaintWidth, nPaintHeight, bYv12);
	}

	/// <summary>
	/// Type 21 refreshes positions, type 22 reads the status into the buffer at 268, and type 24
	/// refreshes manual mode. Other types are ignored, and each refresh needs an active display.
	/// </summary>
	internal static unsafe void OnNotify(void* pContext, uint nNotifyType, uint nNotifySubType)
	{
		CCameraInstance* camera = (CCameraInstance*)pContext;
		switch (nNotifyType)
		{
			case 21u:
				UpdatePositions(camera);
				break;
			case 22u:
				if (IsDisplayActive(camera))
				{
					ViewerGetCameraStatus(ViewerOf(camera), (stCameraStatus*)((byte*)pContext + 268));
				}
				break;
			case 24u:
				UpdateManualMode(camera);
				break;
		}
	}

	internal static unsafe void UpdatePositions(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera))
		{
			byte* p = (byte*)camera;
			ViewerGetPositions(ViewerOf(camera), (float*)(p + 228), (float*)(p + 232), (float*)(p + 236), (float*)(p + 240), (float*)(p + 244));
		}
	}

	internal static unsafe void UpdateManualMode(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera))
		{
			*(bool*)((byte*)camera + 248) = ViewerIsManualMode(ViewerOf(camera));
		}
	}

	internal static unsafe void UpdateStatus(CCameraInstance* camera)
	{
		if (IsDisplayActive(camera))
		{
			ViewerGetCameraStatus(ViewerOf(camera), (stCameraStatus*)((byte*)camera + 268));
		}
	}

	/// <summary>
	/// Acts only when byte 4 is nonzero, passing the handle stored at offset 8.
	/// </summary>
	internal static unsafe void ClearConfig(CConfigClientSystem* configSystem)
	{
		byte* config = (byte*)configSystem;
		if (config[4] != 0)
		{
			VCLSClear(*(int*)(config + 8));
		}
	}

	internal static unsafe void SetConfigFilename(CConfigClientSystem* configSystem, sbyte* pFilename)
	{
		byte* config = (byte*)configSystem;
		// Like ClearConfig, this needs byte 4 set and uses the handle at 8.
		if (config[4] != 0)
		{
			VCLSSetFilename(*(int*)(config + 8), pFilename);
		}
	}
}
