/*
 * Presents several servers as one set of cameras, reading the group block b only through raw byte
 * offsets. Each public method waits on the handle stored in the block, checks the group's flags
 * and counts, forwards to the per-server Module1 overload, and releases the handle before every
 * return that follows a successful wait. A camera index maps through an 8-byte camera entry to a
 * server number and that server's own camera number. The server number then picks an address from
 * the server table. Group-wide methods loop over server numbers 0 to count-1 inside one wait.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Byte offset of the 4-byte handle value that every public method waits on and releases.
    /// </summary>
    private const int MultiServerMutexOffset = 89548;
    /// <summary>
    /// Byte offset of the initialized flag. Most methods return their default while this byte is
    /// zero, before any table or server is read.
    /// </summary>
    private const int MultiServerInitializedOffset = 781;
    /// <summary>
    /// Byte offset of the server count. It bounds nServerNo checks and every group-wide loop.
    /// </summary>
    private const int MultiServerCountOffset = 784;
    /// <summary>
    /// Byte offset of the total camera count. It is the only bound IsMultiServerCameraValid puts on
    /// nCamIdx, and it is the starting value for GetCameraCount.
    /// </summary>
    private const int MultiServerCameraCountOffset = 788;
    /// <summary>
    /// Byte offset of the load-complete flag, which decides which branch ResetAllServers,
    /// IsAnyServerOnline and GetCameraCount take.
    /// </summary>
    private const int MultiServerLoadCompleteOffset = 800;
    /// <summary>
    /// Byte offset of the all-online flag. IsAnyServerOnline and GetCameraCount read it after
    /// loading completes, and ResetAllServers clears it.
    /// </summary>
    private const int MultiServerAllOnlineOffset = 801;
    /// <summary>
    /// Byte offset of the all-cameras flag. GetCameraCount uses it to return either all cameras or
    /// none, and ResetAllServers clears it.
    /// </summary>
    private const int MultiServerAllCamerasOffset = 802;
    /// <summary>
    /// Start of the per-server config entries. Server n's entry begins at 804 + n * 1032, so server
    /// 2's begins at byte 2868.
    /// </summary>
    private const int MultiServerConfigsOffset = 804;
    /// <summary>
    /// Stride of one config entry. The gap from 804 up to the camera table at 33828 fits 32 entries
    /// (33024 / 1032).
    /// </summary>
    private const int MultiServerConfigSize = 1032;
    /// <summary>
    /// Start of the camera table, indexed by nCamIdx. Entry 3 holds its server number at byte 33852
    /// and its camera number at byte 33856.
    /// </summary>
    private const int MultiServerCamerasOffset = 33828;
    /// <summary>
    /// Each camera entry is two 4-byte ints: the server number, then that server's camera number.
    /// </summary>
    private const int MultiServerCameraEntrySize = 8;
    /// <summary>
    /// Start of the server address table, indexed by server number.
    /// </summary>
    private const int MultiServerServersOffset = 67364;

    /// <summary>
    /// Used only by GetCameraConnectionInfo, to copy a server's config name into the caller's
    /// buffer, with the caller's buffer size passed as the limit.
    /// </summary>
    [DllImport("crt", EntryPoint = "strcpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

    /// <summary>
    /// Called with a release count of 1 and no previous-count output. It gives back the one
    /// acquisition taken by the wait before each return.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "ReleaseSemaphore", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ReleaseSemaphore(void* p0, int p1, int* p2);

    /// <summary>
    /// Every caller passes uint.MaxValue, which means wait without timeout. Only a result of 0 is
    /// treated as acquired; any other result makes the caller return its default without releasing.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "WaitForSingleObject", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

    /// <summary>
    /// Reads the handle as a 4-byte value at byte 89548 and turns it into a pointer. The value is
    /// re-read for each wait and each release.
    /// </summary>
    private unsafe static void* MultiServerMutex(CMultiServerInstance* b)
    {
        return (void*)*(int*)((byte*)b + MultiServerMutexOffset);
    }

    /// <summary>
    /// Any nonzero byte at the offset counts as set.
    /// </summary>
    private unsafe static bool MultiServerFlag(CMultiServerInstance* b, int offset)
    {
        return *((byte*)b + offset) != 0;
    }

    /// <summary>
    /// Writes a zero byte at the offset. Only ResetAllServers calls this, and only while it holds
    /// the wait.
    /// </summary>
    private unsafe static void ClearMultiServerFlag(CMultiServerInstance* b, int offset)
    {
        *((byte*)b + offset) = 0;
    }

    /// <summary>
    /// Reads a 4-byte int at the byte offset. This is used for the server and camera counts.
    /// </summary>
    private unsafe static int MultiServerInt(CMultiServerInstance* b, int offset)
    {
        return *(int*)((byte*)b + offset);
    }

    /// <summary>
    /// No bound is checked here. The nServerNo paths compare the number with the server count
    /// first, while the camera paths use whatever server number the camera table holds.
    /// </summary>
    private unsafe static CServerInstance* MultiServerAt(CMultiServerInstance* b, int serverNo)
    {
        // The server table holds 4-byte addresses, as its other readers (Module1.5) take them:
        // server 2 sits at byte 67364 + 2 * 4.
        return (CServerInstance*)((int*)((byte*)b + MultiServerServersOffset))[serverNo];
    }

    /// <summary>
    /// First int of camera entry nCamIdx: the number of the server that owns the camera.
    /// </summary>
    private unsafe static int MultiServerCameraServerNo(CMultiServerInstance* b, int nCamIdx)
    {
        return *(int*)((byte*)b + MultiServerCamerasOffset + nCamIdx * MultiServerCameraEntrySize);
    }

    /// <summary>
    /// Second int of camera entry nCamIdx, four bytes further on: the camera's number within its
    /// own server. Per-camera calls pass this number, not nCamIdx.
    /// </summary>
    private unsafe static int MultiServerCameraNo(CMultiServerInstance* b, int nCamIdx)
    {
        return *(int*)((byte*)b + MultiServerCamerasOffset + nCamIdx * MultiServerCameraEntrySize + 4);
    }

    /// <summary>
    /// Returns a pointer into the block itself, with nothing copied, so the string is read in place
    /// by strcpy_s.
    /// </summary>
    private unsafe static sbyte* MultiServerConfigName(CMultiServerInstance* b, int serverNo)
    {
        return (sbyte*)((byte*)b + MultiServerConfigsOffset + serverNo * MultiServerConfigSize);
    }

    /// <summary>
    /// Two-step lookup: the camera entry gives a server number, and the server table gives that
    /// server's address.
    /// </summary>
    private unsafe static CServerInstance* MultiServerForCamera(CMultiServerInstance* b, int nCamIdx)
    {
        return Module1.MultiServerAt(b, Module1.MultiServerCameraServerNo(b, nCamIdx));
    }

    /// <summary>
    /// A camera index passes when the group is initialized and the index is below the camera count.
    /// With a count of 5, index 4 passes and index 5 fails.
    /// </summary>
    private unsafe static bool IsMultiServerCameraValid(CMultiServerInstance* b, int nCamIdx)
    {
        return Module1.MultiServerFlag(b, MultiServerInitializedOffset) && nCamIdx < Module1.MultiServerInt(b, MultiServerCameraCountOffset);
    }

    /// <summary>
    /// Stops monitoring on every server and clears the two summary flags, but only while loading
    /// has not completed. Once the load-complete flag is set, the method just waits and releases.
    /// </summary>
    internal unsafe static void ResetAllServers(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        // If the group is uninitialized, the method releases and returns, so nothing is cleared
        // and no server is stopped.
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        // The flags are cleared before the loop, so readers that wait after this method see
        // all-online and all-cameras as unset.
        if (!Module1.MultiServerFlag(b, MultiServerLoadCompleteOffset))
        {
            Module1.ClearMultiServerFlag(b, MultiServerAllOnlineOffset);
            Module1.ClearMultiServerFlag(b, MultiServerAllCamerasOffset);
            int serverNo = 0;
            // The if plus do/while acts as a loop over 0 to count-1, with the count re-read after
            // each server. With a count of 3, StopMonitoring runs for servers 0, 1 and 2, and with
            // a count of 0 it never runs.
            if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
            {
                do
                {
                    Module1.StopMonitoring(Module1.MultiServerAt(b, serverNo));
                    serverNo++;
                }
                while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
            }
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Reports whether the group has a usable server. The answer comes from the stored all-online
    /// flag once loading completes, and from server 0's connection before that.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsAnyServerOnline(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        // An uninitialized group answers false without reading the count or any server.
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return false;
        }
        bool flag;
        // A count of zero or less answers false before any server address is read. This keeps
        // server 0's entry from being used when the group has no servers.
        if (Module1.MultiServerInt(b, MultiServerCountOffset) <= 0)
        {
            flag = false;
        }
        else if (Module1.MultiServerFlag(b, MultiServerLoadCompleteOffset))
        {
            // After loading, the stored flag is the answer, and no server is asked.
            flag = Module1.MultiServerFlag(b, MultiServerAllOnlineOffset);
        }
        else
        {
            // Before loading, only server 0 is asked. With three servers where only server 1 is
            // connected, the answer is false.
            flag = Module1.IsConnected(Module1.MultiServerAt(b, 0));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return flag;
    }

    /// <summary>
    /// Reads only the load-complete byte. Unlike the other readers, it does not check the
    /// initialized flag first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLoadComplete(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        bool result = Module1.MultiServerFlag(b, MultiServerLoadCompleteOffset);
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return result;
    }

    /// <summary>
    /// The caller's buffer is set to an empty string once the wait succeeds. An out-of-range
    /// nServerNo or an uninitialized group therefore leaves "", while a failed wait leaves the
    /// buffer untouched.
    /// </summary>
    internal unsafe static void GetServerName(CMultiServerInstance* b, int nServerNo, sbyte* pServerName, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        *pServerName = 0;
        // nServerNo must be below the server count. The per-server overload then fills the buffer
        // within nDim.
        if (Module1.MultiServerFlag(b, MultiServerInitializedOffset) && nServerNo < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            Module1.GetServerName(Module1.MultiServerAt(b, nServerNo), pServerName, nDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Works the same way as GetServerName: the buffer is emptied after the wait, and the
    /// per-server overload fills it only for a server number below the count.
    /// </summary>
    internal unsafe static void GetServerVersion(CMultiServerInstance* b, int nServerNo, sbyte* pServerVersion, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        *pServerVersion = 0;
        if (Module1.MultiServerFlag(b, MultiServerInitializedOffset) && nServerNo < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            Module1.GetServerVersion(Module1.MultiServerAt(b, nServerNo), pServerVersion, nDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Unlike the name and version getters, this one does not clear the caller's structure, so it
    /// keeps its earlier contents when nServerNo is out of range or the wait fails.
    /// </summary>
    internal unsafe static void GetServerTimeZone(CMultiServerInstance* b, int nServerNo, _TIME_ZONE_INFORMATION* pServerTimeZoneInfo)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.MultiServerFlag(b, MultiServerInitializedOffset) && nServerNo < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            Module1.GetServerTimeZone(Module1.MultiServerAt(b, nServerNo), pServerTimeZoneInfo);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The answer for one server is the per-server IsInitialized result, not the IsConnected check
    /// that IsAnyServerOnline uses. An out-of-range number answers false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsServerOnline(CMultiServerInstance* b, int nServerNo)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.MultiServerFlag(b, MultiServerInitializedOffset) && nServerNo < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            bool result = Module1.IsInitialized(Module1.MultiServerAt(b, nServerNo));
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// Chooses among four sources for the count. An uninitialized group gives 0, and a stored count
    /// of zero or less gives 0. After loading with server 0 initialized, the count is all or
    /// nothing. Otherwise it is server 0's system count, capped at the stored count.
    /// </summary>
    internal unsafe static int GetCameraCount(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return 0;
        }
        int result;
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            result = 0;
        }
        else
        {
            // Example: with a stored count of 12 before loading, and server 0 reporting a system
            // count of 8, the min branch returns 8. If server 0 reports 20, it returns 12.
            int totalCameraCount = Module1.MultiServerInt(b, MultiServerCameraCountOffset);
            if (totalCameraCount <= 0)
            {
                result = 0;
            }
            // A group (its cameras renumbered) counts them once server 0 has taken the log-on;
            // until then, or refused, it counts as a server does.
            else if (Module1.MultiServerFlag(b, MultiServerLoadCompleteOffset) && Module1.IsInitialized(Module1.MultiServerAt(b, 0)))
            {
                // When the all-online flag is set, every mapped camera is counted and the
                // all-cameras flag is not read.
                if (Module1.MultiServerFlag(b, MultiServerAllOnlineOffset))
                {
                    result = totalCameraCount;
                }
                else
                {
                    int readyCount;
                    // The result here is either 0 or the whole stored count, never a partial
                    // number. With 12 cameras and the all-cameras flag clear, the answer is 0.
                    if (!Module1.MultiServerFlag(b, MultiServerAllCamerasOffset))
                    {
                        readyCount = 0;
                    }
                    else
                    {
                        readyCount = totalCameraCount;
                    }
                    result = readyCount;
                }
            }
            else
            {
                // Before loading completes, the count comes only from server 0, at most the cameras
                // mapped (a group of its first cameras).
                result = System.Math.Min(totalCameraCount, Module1.GetSystemCount(Module1.MultiServerAt(b, 0)));
            }
        }
        // There is one release for all four branches. The result was saved in a local so the
        // release can come before the return.
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return result;
    }

    /// <summary>
    /// Maps the index to its server and camera number, then returns that server's video input for
    /// the camera. Both an invalid index and a failed wait give 0.
    /// </summary>
    internal unsafe static int GetCameraVideoInput(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return 0;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            int serverNo = Module1.MultiServerCameraServerNo(b, nCamIdx);
            int camNo = Module1.MultiServerCameraNo(b, nCamIdx);
            int result = Module1.GetCameraVideoInput(Module1.MultiServerAt(b, serverNo), camNo);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return 0;
    }

    /// <summary>
    /// Fills the caller's connection fields for one camera. True means only that the index was
    /// valid and the fields were handed to the server.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraConnectionInfo(CMultiServerInstance* b, int nCamIdx, sbyte* pServerName, int nServerNameDim, int* nServerNo, int* nCamNo, int* nNetworkType, sbyte* pAddress, int nAddressDim, int* nPort, sbyte* pUsername, int nUsernameDim, sbyte* pPassword, int nPasswordDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        // nServerNo and nCamNo are written for any valid index, so both output pointers must point
        // to writable ints.
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            *nServerNo = Module1.MultiServerCameraServerNo(b, nCamIdx);
            *nCamNo = Module1.MultiServerCameraNo(b, nCamIdx);
            // A null name buffer skips the name copy. The other outputs are still filled.
            if (pServerName != null)
            {
                // The name comes from the group's config entry, found through the server number
                // just stored in *nServerNo, rather than from the server object as in
                // GetServerName.
                Module1.strcpy_s(pServerName, (uint)nServerNameDim, Module1.MultiServerConfigName(b, *nServerNo));
            }
            // The network type, address, port, username and password all come from the server that
            // owns the camera. Any result from this call is not used, and the method returns true.
            Module1.GetNetworkSettings(Module1.MultiServerAt(b, *nServerNo), nNetworkType, pAddress, nAddressDim, nPort, pUsername, nUsernameDim, pPassword, nPasswordDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return true;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>Camera nCamIdx's name, as its server gives it (by the camera's number there).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraName(CMultiServerInstance* b, int nCamIdx, sbyte* pCameraName, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        // These locals receive the other fields GetCameraInfo fills. They are discarded, and only
        // the name and the boolean result reach the caller.
        bool bEnabled, bAbsolute, bUseCameraPresets;
        int nType;
        // The && short-circuits, so an invalid index never reaches the camera table or a server,
        // and the result is false.
        bool result = Module1.IsMultiServerCameraValid(b, nCamIdx) && Module1.GetCameraInfo(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), pCameraName, nDim, &bEnabled, &bAbsolute, &nType, &bUseCameraPresets);
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return result;
    }

    /// <summary>
    /// Returns the per-server GetCameraPresetCount for the camera's number on its server. The
    /// result is 0 for an invalid index or a failed wait.
    /// </summary>
    internal unsafe static int GetCameraStatus(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return 0;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            int serverNo = Module1.MultiServerCameraServerNo(b, nCamIdx);
            int camNo = Module1.MultiServerCameraNo(b, nCamIdx);
            int result = Module1.GetCameraPresetCount(Module1.MultiServerAt(b, serverNo), camNo);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetPresetName(CMultiServerInstance* b, int nCamIdx, int nPresetNo, sbyte* pPresetName, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        // nPresetNo is passed through unchanged. Only the camera index is translated into a server
        // and that server's camera number.
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            int serverNo = Module1.MultiServerCameraServerNo(b, nCamIdx);
            bool result;
            int camNo = Module1.MultiServerCameraNo(b, nCamIdx);
            result = Module1.GetCameraPresetName(Module1.MultiServerAt(b, serverNo), camNo, nPresetNo, pPresetName, nDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// Returns the owning server's GetInputCount. No camera number is passed, so every camera on
    /// one server gets the same value. The result is -1 for an invalid index or a failed wait.
    /// </summary>
    internal unsafe static int GetCameraType(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return -1;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            int result = Module1.GetInputCount(Module1.MultiServerForCamera(b, nCamIdx));
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return -1;
    }

    /// <summary>
    /// Returns the owning server's GetOutputCount, which is likewise the same for every camera on
    /// that server. The result is -1 on an invalid index or a failed wait.
    /// </summary>
    internal unsafe static int GetCameraModel(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return -1;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            int result = Module1.GetOutputCount(Module1.MultiServerForCamera(b, nCamIdx));
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return -1;
    }

    /// <summary>
    /// The camera index only selects a server here. nInputNo is handed to that server with no
    /// camera number.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraInputName(CMultiServerInstance* b, int nCamIdx, int nInputNo, sbyte* pInputName, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            bool result = Module1.GetInputName(Module1.MultiServerForCamera(b, nCamIdx), nInputNo, pInputName, nDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// Like GetCameraInputName, the camera index only selects the server. nOutputNo, the type
    /// output and the name buffer go straight to GetOutputName.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraOutputName(CMultiServerInstance* b, int nCamIdx, int nOutputNo, int* nType, sbyte* pOutputName, int nDim)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            bool result = Module1.GetOutputName(Module1.MultiServerForCamera(b, nCamIdx), nOutputNo, nType, pOutputName, nDim);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// The pin number, type and state go to the owning server as given, with no camera number.
    /// Cameras on one server therefore address the same pins.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetAlarmPinState(CMultiServerInstance* b, int nCamIdx, int nAlarmPinNo, int nAlarmPinType, [MarshalAs(UnmanagedType.U1)] bool bState)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            bool result = Module1.SetAlarmPin(Module1.MultiServerForCamera(b, nCamIdx), nAlarmPinNo, nAlarmPinType, bState);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// The four output words are filled by the owning server's GetIoStatus. They are left unwritten
    /// when the index is invalid or the wait fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraIoState(CMultiServerInstance* b, int nCamIdx, uint* nOutputLow, uint* nOutputHi, uint* nInputLow, uint* nInputHi)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            bool result = Module1.GetIoStatus(Module1.MultiServerForCamera(b, nCamIdx), nOutputLow, nOutputHi, nInputLow, nInputHi);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>
    /// Returns the meters of the camera's server and whether it is connected, as reported by that
    /// server.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraMeters(CMultiServerInstance* b, int nCamIdx, stMetersInfo* pMetersInfo, bool* bConnected)
    {
        *bConnected = false;
        // *bConnected was cleared before the wait, so it reads false even when the wait fails or
        // the index is invalid.
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            bool result = Module1.GetMetersInfo(Module1.MultiServerForCamera(b, nCamIdx), pMetersInfo, bConnected);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return result;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return false;
    }

    /// <summary>Camera nCamIdx's bandwidth, from its server (by the camera's number there).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCameraBandwidthInfo(CMultiServerInstance* b, int nCamIdx, stBandwidthInfo* pBandwidthInfo)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return false;
        }
        // The && short-circuits, so GetBandwidthInfo is called only for a valid index, with the
        // camera's number on its server.
        bool result = Module1.IsMultiServerCameraValid(b, nCamIdx) && Module1.GetBandwidthInfo(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), pBandwidthInfo);
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
        return result;
    }

    /// <summary>
    /// Hands hWnd to the owning server for the camera's number there. An invalid index leaves the
    /// window unattached without any error.
    /// </summary>
    internal unsafe static void AttachVideoWindow(CMultiServerInstance* b, int nCamIdx, HWND__* hWnd)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraWindow(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), hWnd);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Mirrors AttachVideoWindow, passing the same translated camera number and the window handle
    /// to DetachCameraWindow.
    /// </summary>
    internal unsafe static void DetachVideoWindow(CMultiServerInstance* b, int nCamIdx, HWND__* hWnd)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.DetachCameraWindow(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), hWnd);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// nIndex and bVisible pass through unchanged. Only the camera index is mapped.
    /// </summary>
    internal unsafe static void SetOverlayVisible(CMultiServerInstance* b, int nCamIdx, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bVisible)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraOverlayVisible(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nIndex, bVisible);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Same mapping as SetOverlayVisible, but forwarding to SetCameraOverlayEnabled with bEnable.
    /// </summary>
    internal unsafe static void SetOverlayEnabled(CMultiServerInstance* b, int nCamIdx, int nIndex, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraOverlayEnabled(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nIndex, bEnable);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Calls the per-server PrepareRemoveAll on every server below the count, all within one wait.
    /// Unlike ResetAllServers, it ignores the load-complete flag.
    /// </summary>
    internal unsafe static void PrepareRemoveAll(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        int serverNo = 0;
        if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            do
            {
                Module1.PrepareRemoveAll(Module1.MultiServerAt(b, serverNo));
                serverNo++;
            }
            while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Runs the per-server RemoveAllWindows over servers 0 to count-1. An uninitialized group is
    /// released untouched.
    /// </summary>
    internal unsafe static void RemoveAllWindows(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        int serverNo = 0;
        if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            do
            {
                Module1.RemoveAllWindows(Module1.MultiServerAt(b, serverNo));
                serverNo++;
            }
            while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Runs ResetAllCameraStates on each server below the count, re-reading the count after each
    /// one.
    /// </summary>
    internal unsafe static void RefreshAllServers(CMultiServerInstance* b)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        int serverNo = 0;
        if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            do
            {
                Module1.ResetAllCameraStates(Module1.MultiServerAt(b, serverNo));
                serverNo++;
            }
            while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Passes bSkip to DisconnectAllCameras on every server below the count. With no servers, the
    /// method only waits and releases.
    /// </summary>
    internal unsafe static void SetAllServersSkip(CMultiServerInstance* b, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        int serverNo = 0;
        if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            do
            {
                Module1.DisconnectAllCameras(Module1.MultiServerAt(b, serverNo), bSkip);
                serverNo++;
            }
            while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Passes the bSkip argument to ReconnectAllCameras on each server below the count, in server
    /// order, under one wait.
    /// </summary>
    internal unsafe static void SetAllServersMute(CMultiServerInstance* b, [MarshalAs(UnmanagedType.U1)] bool bSkip)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (!Module1.MultiServerFlag(b, MultiServerInitializedOffset))
        {
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        int serverNo = 0;
        if (0 < Module1.MultiServerInt(b, MultiServerCountOffset))
        {
            do
            {
                Module1.ReconnectAllCameras(Module1.MultiServerAt(b, serverNo), bSkip);
                serverNo++;
            }
            while (serverNo < Module1.MultiServerInt(b, MultiServerCountOffset));
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// nResolution and bHideIfRemote pass through to the owning server's SetCameraResolution, along
    /// with the camera's number there.
    /// </summary>
    internal unsafe static void SetCameraResolution(CMultiServerInstance* b, int nCamIdx, int nResolution, [MarshalAs(UnmanagedType.U1)] bool bHideIfRemote)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraResolution(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nResolution, bHideIfRemote);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Forwards nMaxFps with the translated camera number. An invalid index changes nothing.
    /// </summary>
    internal unsafe static void SetCameraMaxFps(CMultiServerInstance* b, int nCamIdx, int nMaxFps)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraMaxFps(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nMaxFps);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The three speeds pass through unchanged to SetCameraPanTiltZoomSpeed for the camera's number
    /// on its server.
    /// </summary>
    internal unsafe static void MoveCameraContinuous(CMultiServerInstance* b, int nCamIdx, int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraPanTiltZoomSpeed(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nPanDirSpeed, nTiltDirSpeed, nZoomDirSpeed);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Forwards to HaltCameraMovement with the camera's number on its server. An invalid index does
    /// nothing.
    /// </summary>
    internal unsafe static void StopCameraMovement(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.HaltCameraMovement(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx));
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The direction byte passes through unchanged to MoveCamera.
    /// </summary>
    internal unsafe static void MoveCameraDirection(CMultiServerInstance* b, int nCamIdx, byte nDirection)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.MoveCamera(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nDirection);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// Forwards to StopCamera with the translated camera number, under the same wait as the other
    /// camera calls.
    /// </summary>
    internal unsafe static void StopCameraDirection(CMultiServerInstance* b, int nCamIdx)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.StopCamera(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx));
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// nPresetNo goes unchanged to the owning server's GoToPreset, together with the camera's
    /// number there.
    /// </summary>
    internal unsafe static void GoToPreset(CMultiServerInstance* b, int nCamIdx, int nPresetNo)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.GoToPreset(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nPresetNo);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The three positions and the three per-axis booleans pass through to
    /// SetCameraAbsolutePosition, after the index is mapped to a server and camera number.
    /// </summary>
    internal unsafe static void SetCameraPanTiltZoom(CMultiServerInstance* b, int nCamIdx, float nPanPos, float nTiltPos, float nZoomPos, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraAbsolutePosition(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nPanPos, nTiltPos, nZoomPos, bPan, bTilt, bZoom);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The track type, the two corner points and the image size go unchanged to SetTrackingArea.
    /// Only nCamIdx is translated.
    /// </summary>
    internal unsafe static void StartCameraTracking(CMultiServerInstance* b, int nCamIdx, int nTrackType, int nX1, int nY1, int nX2, int nY2, int nImageWidth, int nImageHeight)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetTrackingArea(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nTrackType, nX1, nY1, nX2, nY2, nImageWidth, nImageHeight);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }

    /// <summary>
    /// The coordinates and the three move flags go unchanged to SetCameraTargetPosition for the
    /// camera's number on its server. An invalid index or a failed wait does nothing.
    /// </summary>
    internal unsafe static void SetCameraCoordinates(CMultiServerInstance* b, int nCamIdx, float nX, float nY, float nZ, [MarshalAs(UnmanagedType.U1)] bool bMoveX, [MarshalAs(UnmanagedType.U1)] bool bMoveY, [MarshalAs(UnmanagedType.U1)] bool bMoveZ)
    {
        if (Module1.WaitForSingleObject(Module1.MultiServerMutex(b), uint.MaxValue) != 0u)
        {
            return;
        }
        if (Module1.IsMultiServerCameraValid(b, nCamIdx))
        {
            Module1.SetCameraTargetPosition(Module1.MultiServerForCamera(b, nCamIdx), Module1.MultiServerCameraNo(b, nCamIdx), nX, nY, nZ, bMoveX, bMoveY, bMoveZ);
            Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
            return;
        }
        Module1.ReleaseSemaphore(Module1.MultiServerMutex(b), 1, null);
    }
}
