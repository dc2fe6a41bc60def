/*
 * Routes per-camera requests from a multi-server object to the server that owns the camera, and
 * wraps single-server operations on a server object, all by reading fields at fixed byte offsets.
 * Multi-server methods take the semaphore whose handle sits at offset 89548, check that the byte
 * at 781 is nonzero and the index is below the count at 788, then map the camera index to a server
 * number and a camera number. Single-server methods mostly take a second semaphore at offset 2968
 * and forward to the connection wrapper at 8, the connection manager at 316 or a camera slot.
 * Every path that acquires a semaphore releases it before returning. Pointers are read and stored
 * as 32-bit ints, so the layout assumes 4-byte pointers.
 */
using CDorrezoSystemConnectionWrapper = CVstSystemConnectionWrapper;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

partial class Module1
{
	/// <summary>
	/// Forwards tracking coordinates to the owning server's overload; when the wait fails, the flag
	/// is zero or the index is out of range, the call does nothing and reports nothing.
	/// </summary>
	internal static unsafe void SetTrackingCoordinates(CMultiServerInstance* multiServer, int nCamIdx, int nCoordType, int nTrackType, float nXC, float nYC, float nZC, float nX1, float nY1, float nZ1, float nX2, float nY2, float nZ2, float nX3, float nY3, float nZ3, float nX4, float nY4, float nZ4, int nImageWidth, int nImageHeight)
	{
		// The semaphore handle is stored as a 32-bit int inside the object and reinterpreted as a
		// pointer.
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		// An infinite wait returns 0 only when the semaphore is acquired; any other result skips
		// the body, and so also the release.
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			// The byte at 781 must be nonzero and nCamIdx must be below the count at 788 before
			// the mapping table is read.
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				// Each camera index owns an 8-byte entry starting at 33828: the server number at
				// +0 and the camera number on that server at +4. For nCamIdx 2 the reads are at
				// 33844 and 33876-32, i.e. 33848.
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				// The server number indexes a table of 4-byte server pointers at 67364.
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				SetTrackingCoordinates(server, camNo, nCoordType, nTrackType, nXC, nYC, nZC, nX1, nY1, nZ1, nX2, nY2, nZ2, nX3, nY3, nZ3, nX4, nY4, nZ4, nImageWidth, nImageHeight);
			}
			// Released inside the acquired branch so each successful wait is paired with exactly
			// one release.
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Same lock, flag check and index mapping as above, forwarding the manual-mode switch to the
	/// owning server.
	/// </summary>
	internal static unsafe void SetManualMode(CMultiServerInstance* multiServer, int nCamIdx, [MarshalAs(UnmanagedType.U1)] bool bManualMode)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				SetManualMode(server, camNo, bManualMode);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Forwards a menu command through the same lock and mapping; nothing is returned to the
	/// caller.
	/// </summary>
	internal static unsafe void SendMenuCommand(CMultiServerInstance* multiServer, int nCamIdx, int nMenuCommand)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				SendMenuCommand(server, camNo, nMenuCommand);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Forwards through the same mapping but calls SendCommandWithLength on the server, not a
	/// same-named overload.
	/// </summary>
	internal static unsafe void SetCommandLength(CMultiServerInstance* multiServer, int nCamIdx, int nLenCommand)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				SendCommandWithLength(server, camNo, nLenCommand);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Returns false when the wait fails, when the flag at 781 is zero or when the index is out of
	/// range; otherwise returns the owning server's answer for the mapped camera.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckCameraState(CMultiServerInstance* multiServer, int nCamIdx)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
		{
			int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
			int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
			CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
			// The result is captured before the release so the semaphore is freed on this return
			// path too.
			bool available = IsCameraAvailable(server, camNo);
			ReleaseSemaphore(semaphore, 1, null);
			return available;
		}
		ReleaseSemaphore(semaphore, 1, null);
		return false;
	}

	/// <summary>
	/// Output pointers are written only by the server call; when the lock, flag or range check
	/// fails they keep whatever the caller put there.
	/// </summary>
	internal static unsafe void GetImageSize(CMultiServerInstance* multiServer, int nCamIdx, int* nWidth, int* nHeight)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				GetCameraResolution(server, camNo, nWidth, nHeight);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// The three position outputs and bForceRequest are passed straight to the owning server's
	/// GetCameraPosition; on a failed check the outputs are left untouched.
	/// </summary>
	internal static unsafe void RequestPanTiltZoom(CMultiServerInstance* multiServer, int nCamIdx, float* nPanPos, float* nTiltPos, float* nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bForceRequest)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
			{
				int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + nCamIdx * 8);
				CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
				GetCameraPosition(server, camNo, nPanPos, nTiltPos, nZoomPos, bForceRequest);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Fills nCamCount consecutive status entries, each 4 bytes apart, choosing the local status
	/// manager or a per-server one per entry.
	/// </summary>
	internal static unsafe void GetCameraStatuses(CMultiServerInstance* multiServer, int nCamCount, stCameraStatus* pCameraStatus)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return;
		}
		// The local status manager is embedded in the object at 69412, not reached through a
		// pointer.
		CStatusManager* localStatus = (CStatusManager*)((byte*)multiServer + 69412);
		// With the flag at 781 zero, every entry is filled from the local manager's camera 0.
		if (*((byte*)multiServer + 781) == 0)
		{
			stCameraStatus* status = pCameraStatus;
			for (int remaining = nCamCount; remaining > 0; remaining--)
			{
				GetCameraStatus(localStatus, 0, status);
				// Advances 4 bytes per entry, so the status record is treated as 4 bytes wide.
				status = (stCameraStatus*)((byte*)status + 4);
			}
			ReleaseSemaphore(semaphore, 1, null);
			return;
		}
		stCameraStatus* current = pCameraStatus;
		for (int i = 0; i < nCamCount; i++)
		{
			int cameraCount = *(int*)((byte*)multiServer + 788);
			// Indexes past the camera count fall back to camera 0. Example: nCamCount 5 and a
			// count of 3 fill entries 0 to 2 from cameras 0 to 2 and entries 3 and 4 from camera
			// 0's mapping.
			int camIdx = i < cameraCount ? i : 0;
			// Only true when the count at 788 is zero or negative; then the current entry is
			// filled from the local manager and the method returns at once.
			if (camIdx >= cameraCount)
			{
				GetCameraStatus(localStatus, 0, current);
				ReleaseSemaphore(semaphore, 1, null);
				return;
			}
			int serverNo = *(int*)((byte*)multiServer + 33828 + camIdx * 8);
			int camNo = *(int*)((byte*)multiServer + 33832 + camIdx * 8);
			// Per-server status managers live in a pointer table at 68388, indexed by the camera's
			// server number.
			CStatusManager* serverStatus = (CStatusManager*)(*(int*)((byte*)multiServer + 68388 + serverNo * 4));
			GetCameraStatus(serverStatus, camNo, current);
			current = (stCameraStatus*)((byte*)current + 4);
		}
		ReleaseSemaphore(semaphore, 1, null);
	}

	/// <summary>
	/// Returns 0 when the wait fails; otherwise the count from the local manager when the flag at
	/// 781 is zero, or from the status manager of the server owning the camera.
	/// </summary>
	internal static unsafe int GetStatusCount(CMultiServerInstance* multiServer, int nCamIdx)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return 0;
		}
		CStatusManager* localStatus = (CStatusManager*)((byte*)multiServer + 69412);
		if (*((byte*)multiServer + 781) == 0)
		{
			int localCount = GetStatusCount(localStatus);
			ReleaseSemaphore(semaphore, 1, null);
			return localCount;
		}
		int cameraCount = *(int*)((byte*)multiServer + 788);
		// An out-of-range index is replaced by 0, so the next check only succeeds when there are
		// no cameras.
		nCamIdx = nCamIdx < cameraCount ? nCamIdx : 0;
		// With no cameras, the local manager's count is returned instead.
		if (nCamIdx >= cameraCount)
		{
			int fallbackCount = GetStatusCount(localStatus);
			ReleaseSemaphore(semaphore, 1, null);
			return fallbackCount;
		}
		int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
		CStatusManager* serverStatus = (CStatusManager*)(*(int*)((byte*)multiServer + 68388 + serverNo * 4));
		int count = GetStatusCount(serverStatus);
		ReleaseSemaphore(semaphore, 1, null);
		return count;
	}

	/// <summary>
	/// Uses the same selection as GetStatusCount: local manager when the flag is zero or there are
	/// no cameras, otherwise the owning server's manager, with out-of-range indexes mapped to 0.
	/// Returns 0 when the wait fails.
	/// </summary>
	internal static unsafe int GetStatusString(CMultiServerInstance* multiServer, int nCamIdx, char* pString, int nDim)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return 0;
		}
		CStatusManager* localStatus = (CStatusManager*)((byte*)multiServer + 69412);
		if (*((byte*)multiServer + 781) == 0)
		{
			int localLength = GetStatusString(localStatus, pString, nDim);
			ReleaseSemaphore(semaphore, 1, null);
			return localLength;
		}
		int cameraCount = *(int*)((byte*)multiServer + 788);
		nCamIdx = nCamIdx < cameraCount ? nCamIdx : 0;
		if (nCamIdx >= cameraCount)
		{
			int fallbackLength = GetStatusString(localStatus, pString, nDim);
			ReleaseSemaphore(semaphore, 1, null);
			return fallbackLength;
		}
		int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
		CStatusManager* serverStatus = (CStatusManager*)(*(int*)((byte*)multiServer + 68388 + serverNo * 4));
		int length = GetStatusString(serverStatus, pString, nDim);
		ReleaseSemaphore(semaphore, 1, null);
		return length;
	}

	/// <summary>
	/// Applies the enable flag to every server up to the count at 784, and only when the flag at
	/// 781 is nonzero.
	/// </summary>
	internal static unsafe void SetAllServersEnabled(CMultiServerInstance* multiServer, [MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			if (*((byte*)multiServer + 781) != 0)
			{
				// The server count is reread on each pass while the lock is held.
				for (int serverNo = 0; serverNo < *(int*)((byte*)multiServer + 784); serverNo++)
				{
					CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
					SetConnectionEnabled(server, bEnable);
				}
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Scans servers in order and stops at the first one whose GetNotificationEvent returns true,
	/// writing its number to nServerNo; returns false without touching nServerNo when none does,
	/// the flag is zero or the wait fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FindServerForEvent(CMultiServerInstance* multiServer, int* nServerNo, stNotificationEvent* pNotificationEvent)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		if (*((byte*)multiServer + 781) == 0)
		{
			ReleaseSemaphore(semaphore, 1, null);
			return false;
		}
		bool found = false;
		for (int serverNo = 0; serverNo < *(int*)((byte*)multiServer + 784); serverNo++)
		{
			CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
			if (GetNotificationEvent(server, pNotificationEvent))
			{
				*nServerNo = serverNo;
				found = true;
				break;
			}
		}
		ReleaseSemaphore(semaphore, 1, null);
		return found;
	}

	/// <summary>
	/// Rebuilds the caller's permission manager from the servers: it is cleared first, then filled
	/// with the IP permission of the server owning nCamIdx and with PTZ and default-access values
	/// for every camera index. Returns true whenever the lock was taken, even when the check fails
	/// and the manager stays cleared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CopyUserPermissions(CMultiServerInstance* multiServer, int nCamIdx, CUserPermissionManager* pUserPermissionManager)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		// Clearing happens before the range check, so an invalid index yields an empty manager
		// rather than stale values.
		ClearPermissions(pUserPermissionManager);
		if (*((byte*)multiServer + 781) != 0 && nCamIdx < *(int*)((byte*)multiServer + 788))
		{
			int serverNo = *(int*)((byte*)multiServer + 33828 + nCamIdx * 8);
			CUserPermissionManager* serverPermissions = GetUserPermissionManager((CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4)));
			if (serverPermissions != null)
			{
				uint ipPermission = GetIpCamPermission(serverPermissions);
				// When the byte at 800 is nonzero, one bit is removed from the copied IP
				// permission.
				if (*((byte*)multiServer + 800) != 0)
				{
					// The mask clears bit 1 (value 2) and keeps all others; for example 7 becomes
					// 5.
					ipPermission = ipPermission & 4294967293u;
				}
				SetIpCamPermission(pUserPermissionManager, ipPermission);
			}
			// Entries are stored under the global camera index i, while the values are read with
			// the camera number local to its server.
			for (int i = 0; i < *(int*)((byte*)multiServer + 788); i++)
			{
				int camServerNo = *(int*)((byte*)multiServer + 33828 + i * 8);
				int camNo = *(int*)((byte*)multiServer + 33832 + i * 8);
				serverPermissions = GetUserPermissionManager((CServerInstance*)(*(int*)((byte*)multiServer + 67364 + camServerNo * 4)));
				if (serverPermissions != null)
				{
					uint ptzPermission = GetPtzCamPermission(serverPermissions, camNo);
					bool defaultAccess = GetCameraDefaultAccess(serverPermissions, camNo);
					SetPtzCamPermission(pUserPermissionManager, i, ptzPermission);
					SetCameraDefaultAccess(pUserPermissionManager, i, defaultAccess);
				}
			}
		}
		ReleaseSemaphore(semaphore, 1, null);
		return true;
	}

	/// <summary>
	/// Unlike the other multi-server methods, this keeps retrying until the semaphore is acquired
	/// and ignores the flag at 781.
	/// </summary>
	internal static unsafe void SetAllChannelsMode(CMultiServerInstance* multiServer, [MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		void* semaphore = (void*)(*(int*)((byte*)multiServer + 89548));
		// Polls with a 20 ms wait and a 10 ms sleep between attempts instead of a single infinite
		// wait.
		while (WaitForSingleObject(semaphore, 20u) != 0u)
		{
			Sleep(10u);
		}
		// Walks all 256 slots of the server table and skips null ones, so it does not depend on
		// the server count at 784.
		for (int serverNo = 0; serverNo < 256; serverNo++)
		{
			CServerInstance* server = (CServerInstance*)(*(int*)((byte*)multiServer + 67364 + serverNo * 4));
			if (server != null)
			{
				SetLogConnectEvents(server, bEnable);
			}
		}
		ReleaseSemaphore(semaphore, 1, null);
	}

	/// <summary>
	/// Allocates a 4-byte slot, turns it into a GC handle and stores the handle pointer in the
	/// first 4 bytes of callback, which is returned. If allocation returned null, null is stored.
	/// </summary>
	internal static unsafe CNotifyCallback* CreateNotifyCallback(CNotifyCallback* callback)
	{
		GcHandleSlot* slot = (GcHandleSlot*)@new(4u);
		bool constructed = false;
		GcHandleSlot* handle;
		try
		{
			// When AllocGcHandle throws, constructed stays false and the finally block frees the
			// slot before the exception leaves.
			handle = slot != null ? AllocGcHandle(slot) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)slot);
			}
		}
		*(int*)callback = (int)handle;
		return callback;
	}

	/// <summary>
	/// Reverses CreateNotifyCallback: frees the GC handle and the slot whose pointer is in the
	/// callback's first 4 bytes; a null pointer means nothing to free.
	/// </summary>
	internal static unsafe void DestroyNotifyCallback(CNotifyCallback* callback)
	{
		GcHandleSlot* slot = (GcHandleSlot*)(*(int*)callback);
		if (slot != null)
		{
			FreeGcHandle(slot);
			delete((void*)slot);
		}
	}

	/// <summary>
	/// pContext must point at a callback built by CreateNotifyCallback; its stored handle is
	/// resolved to the managed target, which receives both notification values.
	/// </summary>
	internal static unsafe void RaiseNotifyCallback(void* pContext, uint nNotifyType, uint nNotifySubType)
	{
		GetGcHandleTarget((GcHandleSlot*)(*(int*)pContext)).OnNotifyCallback(nNotifyType, nNotifySubType);
	}

	/// <summary>
	/// Always releases the callback's handle; the memory itself is freed only when bit 0 of flags
	/// is set. The pointer is returned either way.
	/// </summary>
	internal static unsafe void* ReleaseVideoCallback(CVideoCallback* callback, uint flags)
	{
		ReleaseCallbackHandle(callback);
		if ((flags & 1u) != 0u)
		{
			delete((void*)callback);
		}
		return (void*)callback;
	}

	/// <summary>
	/// Math.Abs throws OverflowException for int.MinValue, because its positive value does not fit
	/// in an int.
	/// </summary>
	internal static int AbsoluteValue(int _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Stores the pointer at 1904 and passes it to the connection manager at 316 under the same
	/// lock, so both see the same manager; nothing changes when the wait fails.
	/// </summary>
	internal static unsafe void SetStatusManager(CServerInstance* server, CStatusManager* pStatusManager)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			*(int*)((byte*)server + 1904) = (int)pStatusManager;
			SetStatusManager((CConnectionManager*)((byte*)server + 316), pStatusManager);
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Forwards the path to the audio relay embedded at 1908 while holding the server semaphore.
	/// </summary>
	internal static unsafe void SetAudioRelayPath(CServerInstance* server, sbyte* pPath)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			SetAudioPath((CAudioRelay*)((byte*)server + 1908), pPath);
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Writes the byte at offset 5 directly, without taking the server semaphore.
	/// </summary>
	internal static unsafe void SetHideMotionBoxes(CServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bHideMotionBoxes)
	{
		*(bool*)((byte*)server + 5) = bHideMotionBoxes;
	}

	/// <summary>
	/// Calls DisableDisplay on each non-null slot of the 32-entry camera table at offset 20;
	/// returns false only when the wait fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ResetAllCameras(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		for (int camNo = 0; camNo < 32; camNo++)
		{
			CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + camNo * 4));
			if (camera != null)
			{
				DisableDisplay(camera);
			}
		}
		ReleaseSemaphore(semaphore, 1, null);
		return true;
	}

	/// <summary>
	/// Returns true once the lock is taken, whether or not a camera exists in the slot, so the
	/// result does not say the camera was changed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetCameraEnabled(CServerInstance* server, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + nCamNo * 4));
		if (camera != null)
		{
			SetCameraRunning(camera, bEnable);
		}
		ReleaseSemaphore(semaphore, 1, null);
		return true;
	}

	/// <summary>
	/// This and the following wrappers forward to the connection manager embedded at 316 without
	/// taking the server semaphore.
	/// </summary>
	internal static unsafe void SetConnectionEnabled(CServerInstance* server, [MarshalAs(UnmanagedType.U1)] bool bEnabled, stConnectionInfo* pConnectionInfo)
	{
		SetConnectionEnabled((CConnectionManager*)((byte*)server + 316), bEnabled, pConnectionInfo);
	}

	internal static unsafe void AddConnectionInfo(CServerInstance* server, stConnectionInfo* pConnectionInfo)
	{
		AddConnectionInfo((CConnectionManager*)((byte*)server + 316), pConnectionInfo);
	}

	internal static unsafe void RemoveConnectionInfo(CServerInstance* server, stConnectionInfo* pConnectionInfo)
	{
		RemoveConnectionInfo((CConnectionManager*)((byte*)server + 316), pConnectionInfo);
	}

	/// <summary>
	/// Connect and Disconnect only switch reconnection on or off in the connection manager.
	/// </summary>
	internal static unsafe void Connect(CServerInstance* server)
	{
		EnableReconnect((CConnectionManager*)((byte*)server + 316));
	}

	internal static unsafe void Disconnect(CServerInstance* server)
	{
		DisableReconnect((CConnectionManager*)((byte*)server + 316));
	}

	internal static unsafe void SetAutoReconnectMode(CServerInstance* server, int nAutoReconnectMode)
	{
		BeginAutoReconnect((CConnectionManager*)((byte*)server + 316), nAutoReconnectMode);
	}

	/// <summary>
	/// StartMonitoring forwards to ScheduleRetry and StopMonitoring to RetryIfIdle, both on the
	/// connection manager.
	/// </summary>
	internal static unsafe void StartMonitoring(CServerInstance* server)
	{
		ScheduleRetry((CConnectionManager*)((byte*)server + 316));
	}

	internal static unsafe void StopMonitoring(CServerInstance* server)
	{
		RetryIfIdle((CConnectionManager*)((byte*)server + 316));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsConnected(CServerInstance* server)
	{
		return IsConnected((CConnectionManager*)((byte*)server + 316));
	}

	/// <summary>
	/// Returns the address of the permission manager embedded at 148, never null for a non-null
	/// server.
	/// </summary>
	internal static unsafe CUserPermissionManager* GetUserPermissionManager(CServerInstance* server)
	{
		return (CUserPermissionManager*)((byte*)server + 148);
	}

	/// <summary>
	/// Copies the fixed name buffer at 2500 with strcpy_s; nDim must be the capacity of pServerName
	/// including the terminator.
	/// </summary>
	internal static unsafe void GetServerName(CServerInstance* server, sbyte* pServerName, int nDim)
	{
		strcpy_s(pServerName, (uint)nDim, (sbyte*)((byte*)server + 2500));
	}

	internal static unsafe void GetServerVersion(CServerInstance* server, sbyte* pServerVersion, int nDim)
	{
		strcpy_s(pServerVersion, (uint)nDim, (sbyte*)((byte*)server + 2756));
	}

	/// <summary>
	/// Reads the byte at 2944 without locking.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInitialized(CServerInstance* server)
	{
		return *((byte*)server + 2944) != 0;
	}

	/// <summary>
	/// The wrapper reports the last system index, so the count is that plus one; a last index of 2
	/// gives 3, and a failed wait gives 0.
	/// </summary>
	internal static unsafe int GetSystemCount(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return 0;
		}
		int lastIndex = GetLastSystemIndex((CDorrezoSystemConnectionWrapper*)((byte*)server + 8));
		ReleaseSemaphore(semaphore, 1, null);
		return lastIndex + 1;
	}

	/// <summary>
	/// The camera-info and preset wrappers below forward to the connection wrapper at offset 8
	/// under the server semaphore and return false or 0 if the wait fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetCameraInfo(CServerInstance* server, int nCamNo, sbyte* pCameraName, int nDim, bool* bEnabled, bool* bAbsolute, int* nType, bool* bUseCameraPresets)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		bool result = GetCameraInfo((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nCamNo, pCameraName, nDim, bEnabled, bAbsolute, nType, bUseCameraPresets);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetNetworkSettings(CServerInstance* server, int* nNetworkType, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		GetNetworkSettings((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nNetworkType, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
		ReleaseSemaphore(semaphore, 1, null);
		return true;
	}

	internal static unsafe int GetCameraPresetCount(CServerInstance* server, int nCamNo)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return 0;
		}
		int count = GetCameraPresetCount((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nCamNo);
		ReleaseSemaphore(semaphore, 1, null);
		return count;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetCameraPresetName(CServerInstance* server, int nCamNo, int nPresetNo, sbyte* pPresetName, int nDim)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		bool result = GetCameraPresetName((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nCamNo, nPresetNo, pPresetName, nDim);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	/// <summary>
	/// Returns -1 on a failed wait so that a lock failure can be told apart from zero inputs;
	/// GetOutputCount does the same.
	/// </summary>
	internal static unsafe int GetInputCount(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return -1;
		}
		int count = GetInputCount((CDorrezoSystemConnectionWrapper*)((byte*)server + 8));
		ReleaseSemaphore(semaphore, 1, null);
		return count;
	}

	internal static unsafe int GetOutputCount(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return -1;
		}
		int count = GetOutputCount((CDorrezoSystemConnectionWrapper*)((byte*)server + 8));
		ReleaseSemaphore(semaphore, 1, null);
		return count;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetInputName(CServerInstance* server, int nInputNo, sbyte* pInputName, int nDim)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		bool result = GetInputName((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nInputNo, pInputName, nDim);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetOutputName(CServerInstance* server, int nOutputNo, int* nType, sbyte* pOutputName, int nDim)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		CDorrezoSystemConnectionWrapper* connection = (CDorrezoSystemConnectionWrapper*)((byte*)server + 8);
		// The output type is written whatever the name lookup returned, so nType is set whenever
		// the lock was taken.
		bool result = GetOutputName(connection, nOutputNo, pOutputName, nDim);
		*nType = GetOutputType(connection, nOutputNo);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	/// <summary>
	/// The wrapper returns an error code; only 0 maps to true, and a failed wait also gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetAlarmPin(CServerInstance* server, int nAlarmPinNo, int nAlarmPinType, [MarshalAs(UnmanagedType.U1)] bool bState)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		int error = SetAlarmPin((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nAlarmPinNo, nAlarmPinType, bState);
		ReleaseSemaphore(semaphore, 1, null);
		return error == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetIoStatus(CServerInstance* server, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		bool result = GetIoStatus((CDorrezoSystemConnectionWrapper*)((byte*)server + 8), nOutputLow, nOutputHi, nInputLow, nInputHi);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GetMetersInfo(CServerInstance* server, stMetersInfo* pMetersInfo, bool* bConnected)
	{
		*bConnected = false;
		// bConnected is set to false before the wait, so it stays false when the lock cannot be
		// taken.
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) != 0u)
		{
			return false;
		}
		CDorrezoSystemConnectionWrapper* connection = (CDorrezoSystemConnectionWrapper*)((byte*)server + 8);
		bool result = GetMetersInfo(connection, pMetersInfo);
		*bConnected = IsConnected(connection);
		ReleaseSemaphore(semaphore, 1, null);
		return result;
	}

	/// <summary>
	/// Attaches hWnd to the camera in slot nCamNo when that slot holds a camera; DetachCameraWindow
	/// removes it the same way.
	/// </summary>
	internal static unsafe void SetCameraWindow(CServerInstance* server, int nCamNo, HWND__* hWnd)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + nCamNo * 4));
			if (camera != null)
			{
				AddDisplayWindow(camera, hWnd);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	internal static unsafe void DetachCameraWindow(CServerInstance* server, int nCamNo, HWND__* hWnd)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + nCamNo * 4));
			if (camera != null)
			{
				RemoveDisplayWindow(camera, hWnd);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Both overlay methods pass nIndex and the flag to the camera in slot nCamNo and do nothing
	/// for an empty slot.
	/// </summary>
	internal static unsafe void SetCameraOverlayVisible(CServerInstance* server, int nCamNo, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bVisible)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + nCamNo * 4));
			if (camera != null)
			{
				SetWindowVisible(camera, nIndex, bVisible);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	internal static unsafe void SetCameraOverlayEnabled(CServerInstance* server, int nCamNo, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bEnable)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + nCamNo * 4));
			if (camera != null)
			{
				SetWindowEnabled(camera, nIndex, bEnable);
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Calls the camera-level PrepareRemoveAll on each non-null slot of the 32-entry table, under
	/// the server semaphore; RemoveAllWindows below follows the same pattern.
	/// </summary>
	internal static unsafe void PrepareRemoveAll(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			for (int camNo = 0; camNo < 32; camNo++)
			{
				CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + camNo * 4));
				if (camera != null)
				{
					PrepareRemoveAll(camera);
				}
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	internal static unsafe void RemoveAllWindows(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			for (int camNo = 0; camNo < 32; camNo++)
			{
				CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + camNo * 4));
				if (camera != null)
				{
					RemoveAllWindows(camera);
				}
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}

	/// <summary>
	/// Calls RefreshDisplay on each non-null camera slot while holding the server semaphore;
	/// nothing happens when the wait fails.
	/// </summary>
	internal static unsafe void ResetAllCameraStates(CServerInstance* server)
	{
		void* semaphore = (void*)(*(int*)((byte*)server + 2968));
		if (WaitForSingleObject(semaphore, uint.MaxValue) == 0u)
		{
			for (int camNo = 0; camNo < 32; camNo++)
			{
				CCameraInstance* camera = (CCameraInstance*)(*(int*)((byte*)server + 20 + camNo * 4));
				if (camera != null)
				{
					RefreshDisplay(camera);
				}
			}
			ReleaseSemaphore(semaphore, 1, null);
		}
	}
}
