/*
 * The extern alias lets this Module1 inherit from the same-named class in the referenced ValroZo
 * assembly, and the alias must be set on that reference. Declared here are the C runtime helpers
 * for memory, characters and FILE streams, kernel32 calls for synchronization, times, files and
 * debugging, event-log, OLE variant and window calls, and the ClientInterface.dll exports. Every
 * import keeps the last Win32 error for Marshal.GetLastWin32Error and skips the per-call
 * code-access stack walk. Pointer arguments must point at memory that cannot move during the call:
 * locals, fixed or stackalloc buffers, or native allocations, as the setup forms use with
 * &oServer.
 */
extern alias ValroZo;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// The video SDK functions the live client calls (system connection VSC, live viewer VLV, playback
/// viewer VPV, video display VVDS, client configuration VCLS, screenshot manager VSM, joystick VJS)
/// and the Windows and C runtime calls of its native helpers. Handles are small integers kept in ints.
/// Those ValroZo's or BradeLia's Module1 declares alike are theirs, through the base class.
/// </summary>
internal partial class Module1 : ValroZo::Module1
{
    /// <summary>
    /// The @ lets the C# keyword new serve as the method name. The entry point is given as a
    /// decorated name and called cdecl, so the caller pops the byte count p0.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0; unlike memcpy it is correct when the ranges
    /// overlap, for example when shifting a buffer right by one byte.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// As in C, the argument must be EOF or a value that fits an unsigned char, so a negative sbyte
    /// must pass through byte first; non-uppercase values come back unchanged.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "tolower", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int tolower(int p0);

    /// <summary>
    /// Returns the next byte as 0 to 255, or EOF (-1) at end of file or on error, which is why the
    /// result is an int; _iobuf is the runtime's FILE structure.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "fgetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fgetc(_iobuf* p0);

    /// <summary>
    /// Writes the low byte of p0 and returns it, or EOF (-1) on failure.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "fputc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fputc(int p0, _iobuf* p1);

    /// <summary>
    /// Pushes one byte back so the next fgetc returns it; only one pushback is guaranteed, and
    /// pushing EOF fails and leaves the stream unchanged.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "ungetc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ungetc(int p0, _iobuf* p1);

    /// <summary>
    /// Throws a COMException carrying hr as its error code, so it never returns and callers unwind
    /// instead of going on.
    /// </summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException(null, hr);
    }

    /// <summary>
    /// Waits up to p1 milliseconds, 0xFFFFFFFF meaning forever; returns 0 when the object is
    /// signaled and 0x102 on timeout.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint WaitForSingleObject(int p0, uint p1);

    /// <summary>
    /// Adds p1 to the count and fails, leaving the count unchanged, if that would pass the maximum
    /// set at creation; p2 is an address held as an int, 0 when the previous count isn't wanted.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseSemaphore(int p0, int p1, int p2);

    /// <summary>
    /// p0 and p3 are pointers held as ints, 0 giving default security and no name; p1 is the
    /// initial count, p2 the maximum, and 0 is returned on failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateSemaphoreW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateSemaphoreW(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Same pointer form: a nonzero p1 makes a manual-reset event that stays signaled until reset,
    /// zero an auto-reset one; a nonzero p2 starts it signaled.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateEventW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateEventW(int p0, int p1, int p2, int p3);

    /// <summary>
    /// The object itself goes away only when its last handle is closed.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CloseHandle(uint p0);

    /// <summary>
    /// A manual-reset event releases every waiter and stays signaled; an auto-reset event releases
    /// one waiter and resets itself.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "SetEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetEvent(uint p0);

    /// <summary>
    /// Blocks until this thread owns the section. The structure must be initialized and stay at one
    /// address for its whole life; an owning thread may enter again.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "EnterCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// The owner must leave once for every successful Enter or TryEnter: after two entries the
    /// section is free only after the second leave.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "LeaveCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Returns nonzero with ownership if the section is free or already owned by this thread;
    /// otherwise it returns zero at once without blocking.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "TryEnterCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TryEnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Atomically adds 1 and returns the new value, so 4 becomes 5 and 5 is returned. A managed
    /// field must be pinned, or the increment lands at its old address.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "InterlockedIncrement", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InterlockedIncrement(int* p0);

    /// <summary>
    /// Converts p3 bytes at p2 in code page p0 into at most p5 UTF-16 chars at p4. A p3 of -1
    /// includes the terminating zero, and a p5 of 0 only returns the size, 6 for "hello" with its
    /// terminator.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "MultiByteToWideChar", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    /// <summary>
    /// The string must be zero-terminated UTF-16, which a fixed pointer to a .NET string provides.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "OutputDebugStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OutputDebugStringW(char* p0);

    /// <summary>
    /// Totals for all processors in 100-nanosecond units. Kernel time includes idle, so busy time
    /// between two samples is the kernel change plus the user change minus the idle change.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetSystemTimes", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetSystemTimes(_FILETIME* p0, _FILETIME* p1, _FILETIME* p2);

    /// <summary>
    /// Returns -1, 0 or 1 as the first time is earlier than, equal to or later than the second.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CompareFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareFileTime(_FILETIME* p0, _FILETIME* p1);

    /// <summary>
    /// Returns 0xFFFFFFFF when the path cannot be read, for instance when it doesn't exist;
    /// otherwise the directory bit 0x10 tells folders from files.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetFileAttributesW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetFileAttributesW(char* p0);

    /// <summary>
    /// Creates one level only and returns 0 if the parent is missing or the directory already
    /// exists; a null p1 gives default security.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateDirectoryW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

    /// <summary>
    /// Lowers the module's load count and unloads it at zero, after which function pointers taken
    /// from it must not be called.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    /// <summary>
    /// p0 is a server name pointer held as an int, 0 for the local machine; p1 is an ANSI source
    /// name, and 0 comes back on failure.
    /// </summary>
    [DllImport("advapi32.dll", EntryPoint = "RegisterEventSourceA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int RegisterEventSourceA(int p0, sbyte* p1);

    /// <summary>
    /// Closes a handle returned by RegisterEventSourceA.
    /// </summary>
    [DllImport("advapi32.dll", EntryPoint = "DeregisterEventSource", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DeregisterEventSource(uint p0);

    /// <summary>
    /// Marks the variant empty without freeing what it held, so it is for fresh storage, not for
    /// clearing a variant in use.
    /// </summary>
    [DllImport("oleaut32.dll", EntryPoint = "VariantInit", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// Frees whatever p0 holds and deep-copies p1 into it, so p0 must be initialized first, for
    /// example by VariantInit; 0 means success.
    /// </summary>
    [DllImport("oleaut32.dll", EntryPoint = "VariantCopy", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// p1 is the window to insert after, held as an int: -1 makes p0 topmost and -2 takes it out of
    /// the topmost band; p6 holds the SWP flags that say which changes to skip.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetWindowPos(HWND__* p0, int p1, int p2, int p3, int p4, int p5, uint p6);

    /// <summary>
    /// Returns zero when the system refuses the switch, which it may do for a process that isn't in
    /// the foreground.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetForegroundWindow(HWND__* p0);

    /// <summary>
    /// Queues the message and returns at once, so the window handles it later and anything p3
    /// points to must outlive the call.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "PostMessageW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PostMessageW(HWND__* p0, uint p1, uint p2, int p3);

    /// <summary>
    /// ClientInterface entry points carry a leading underscore and the stdcall byte count, here 8
    /// for an int and a pointer. The U1 return reads only the one byte a C++ bool returns.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraStatus@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetCameraStatus(int p0, stCameraStatus* p1);

    /// <summary>
    /// p2 is an ANSI buffer and p3 its size in bytes; the buffer must hold at least p3 bytes. Four
    /// 4-byte arguments give 16.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPresetName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPresetName(int p0, int p1, sbyte* p2, int p3);

    /// <summary>
    /// Each bool goes out as one byte because of U1, not as the default 4-byte BOOL; p1 and p2 are
    /// 64-bit values and p3 an ANSI string.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVExportStart@36", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVExportStart(int p0, long p1, long p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)]bool p4, [MarshalAs(UnmanagedType.U1)]bool p5, int p6, int p7, int p8);

    /// <summary>
    /// With a void result, the contents of buffer p1, at most p2 bytes, are all the caller gets
    /// back.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetCameraName@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVGetCameraName(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Results come back through nine pointers: a byte** that receives an address, five ints, two
    /// 64-bit values and an stObjectElement. The handle plus nine 4-byte pointers make 40.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetNextFrame@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVGetNextFrame(int p0, byte** p1, int* p2, int* p3, int* p4, int* p5, long* p6, long* p7, stObjectElement* p8, int* p9);

    /// <summary>
    /// The struct is written directly, so stServerInfo's managed layout must match the native one
    /// field for field.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetServerInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVGetServerInfo(int p0, stServerInfo* p1);

    /// <summary>
    /// The 64-bit value goes out through a pointer, so the stack holds only 8 bytes: the handle and
    /// one address.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVPeekNextFrameTime@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVPeekNextFrameTime(int p0, long* p1);

    /// <summary>
    /// Takes a byte* of the same type VPVGetNextFrame stores through its byte** argument.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVReleaseFrame@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVReleaseFrame(int p0, byte* p1);

    /// <summary>
    /// The int result comes back in full, unlike the one-byte bools; p2 is an ANSI buffer of p3
    /// bytes, and p4 is sent as a single byte.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFile@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFile(int p0, long p1, sbyte* p2, int p3, [MarshalAs(UnmanagedType.U1)]bool p4);

    /// <summary>
    /// Begin, Continue and Done share the int in p0; Begin takes a 64-bit p1 and writes an int
    /// through p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileBegin@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileBegin(int p0, long p1, int* p2);

    /// <summary>
    /// Writes an int through p1, as Begin does through p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileContinue@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileContinue(int p0, int* p1);

    /// <summary>
    /// Returns text in an ANSI buffer p1 of p2 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileDone@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileDone(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Seven 4-byte arguments make 28: four ints and three ANSI strings, each of which must be
    /// zero-terminated.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVSetConnectionInfo(int p0, int p1, sbyte* p2, int p3, int p4, sbyte* p5, sbyte* p6);

    /// <summary>
    /// Buffer and size follow two ints; the single-byte result must be checked before the buffer is
    /// read.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmInputName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmInputName(int p0, int p1, sbyte* p2, int p3);

    /// <summary>
    /// Same shape as the input-name call: 16 bytes, four 4-byte arguments.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmOutputName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmOutputName(int p0, int p1, sbyte* p2, int p3);

    /// <summary>
    /// Four uint out-pointers plus the handle make 20; each target must be caller storage that
    /// cannot move.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmPinStates@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmPinStates(int p0, uint* p1, uint* p2, uint* p3, uint* p4);

    /// <summary>
    /// The callee fills stBandwidthInfo: handle, int and pointer make 12.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCameraBandwidth@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCameraBandwidth(int p0, int p1, stBandwidthInfo* p2);

    /// <summary>
    /// Three ANSI buffers, each followed by its size (p2 and p3, p5 and p6, p7 and p8), plus int
    /// outputs p1 and p4; every buffer must hold the size passed with it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetConnectionInfo@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSCGetConnectionInfo(int p0, int* p1, sbyte* p2, int p3, int* p4, sbyte* p5, int p6, sbyte* p7, int p8);

    /// <summary>
    /// Fills a caller-owned stNotificationEvent, typically a local whose address is taken, as the
    /// setup forms do with &amp;oServer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetLastNotification@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetLastNotification(int p0, stNotificationEvent* p1);

    /// <summary>
    /// Same form for stMetersInfo: handle and pointer, 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetMetersInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetMetersInfo(int p0, stMetersInfo* p1);

    /// <summary>
    /// Three ints, then an ANSI buffer and its size, make 20 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetPreset@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetPreset(int p0, int p1, int p2, sbyte* p3, int p4);

    /// <summary>
    /// Two caller structs are filled, and an int comes back rather than a bool.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestLicenseInfo@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestLicenseInfo(int p0, stLicenseInfo* p1, stRegInfo* p2);

    /// <summary>
    /// Five 4-byte arguments make 20; p2 and p3 are zero-terminated ANSI inputs.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestLicenseUpdate@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestLicenseUpdate(int p0, int p1, sbyte* p2, sbyte* p3, int p4);

    /// <summary>
    /// HWND__* is the native window handle type, so a managed Handle must be cast to it; the int
    /// and the pointer make 8.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSAdd@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSAdd(int p0, HWND__* p1);

    /// <summary>
    /// The 2 form takes one more int, p1, than VVDSClientToScreen, which is why its byte count is
    /// 12 rather than 8; tagPOINT is two 32-bit ints.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSClientToScreen2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSClientToScreen2(int p0, int p1, tagPOINT* p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSClientToScreen@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSClientToScreen(int p0, tagPOINT* p1);

    /// <summary>
    /// Handle, parent window pointer and four ints make 24; the result comes back as a full int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreateWindow@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSCreateWindow(int p0, HWND__* p1, int p2, int p3, int p4, int p5);

    /// <summary>
    /// tagRECT is left, top, right, bottom as four ints; as with the point calls, the 2 form adds
    /// p1 and grows the count from 8 to 12.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetClientRect2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetClientRect2(int p0, int p1, tagRECT* p2);

    /// <summary>
    /// Single-int form of the client rectangle call.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetClientRect@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetClientRect(int p0, tagRECT* p1);

    /// <summary>
    /// The C# name drops the 2 of the export, so callers of VVDSGetHwnd get the two-int form, 8
    /// bytes, and a raw window pointer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetHwnd2@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* VVDSGetHwnd(int p0, int p1);

    /// <summary>
    /// Window-rectangle counterpart of VVDSGetClientRect2, with the same 12 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetWindowRect2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetWindowRect2(int p0, int p1, tagRECT* p2);

    /// <summary>
    /// Window-rectangle counterpart of VVDSGetClientRect, with the same 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetWindowRect@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetWindowRect(int p0, tagRECT* p1);

    /// <summary>
    /// Takes the same int and window pointer types as VVDSAdd.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSRemoveByHandle@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSRemoveByHandle(int p0, HWND__* p1);

    /// <summary>
    /// p2 is a UTF-16 char*, not ANSI, so a .NET string can be passed through a fixed pointer
    /// without conversion.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetTextOverlay2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VVDSSetTextOverlay2(int p0, int p1, char* p2);

    /// <summary>
    /// VCLS calls take the configuration as an int first, the same kind of int the setup forms read
    /// from nID for VCLSDelete; p1 is ANSI, so .NET text must be converted and zero-terminated.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetFilenameFromInstalledPath@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCLSSetFilenameFromInstalledPath(int p0, sbyte* p1);

    /// <summary>
    /// ANSI text cannot carry characters outside the system code page unchanged.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetCurrentUser@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCLSSetCurrentUser(int p0, sbyte* p1);

    /// <summary>
    /// The handle alone makes 4 bytes, and the single-byte result is read through U1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSave@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSSave(int p0);

    /// <summary>
    /// Same shape as VCLSSave.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSLoad@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSLoad(int p0);

    /// <summary>
    /// Only an int crosses, so nothing needs pinning.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSClearServers@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSClearServers(int p0);

    /// <summary>
    /// Returns nothing, while VCLSAddGroup returns a bool; the local setup form passes 256 as the
    /// size of the stCCfgFileServer name and address buffers.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSAddServer@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCLSAddServer(int p0, stCCfgFileServer* p1);

    /// <summary>
    /// With a count n, indexes 0 to n-1 are valid, and the setup forms treat n itself as a new
    /// entry: with 3 servers, index 3 adds one.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetServerCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCLSGetServerCount(int p0);

    /// <summary>
    /// The struct is valid only when true comes back.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetServer@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSGetServer(int p0, int p1, stCCfgFileServer* p2);

    /// <summary>
    /// Only ints cross: handle and index, 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSDeleteServer@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSDeleteServer(int p0, int p1);

    /// <summary>
    /// Swapping two entries takes two reads and then two writes, as the local setup form does
    /// through Module1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetServer@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSSetServer(int p0, int p1, stCCfgFileServer* p2);

    /// <summary>
    /// Handle only, 4 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSClearGroups@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSClearGroups(int p0);

    /// <summary>
    /// Unlike VCLSAddServer, this reports success as a bool.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSAddGroup@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSAddGroup(int p0, stCCfgFileGroup* p1);

    /// <summary>
    /// The group setup form compares its index with this count to decide between adding and
    /// overwriting.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroupCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCLSGetGroupCount(int p0);

    /// <summary>
    /// The single-byte result must be checked before oGroup is read.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroup@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSGetGroup(int p0, int p1, stCCfgFileGroup* p2);

    /// <summary>
    /// Handle and index, 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSDeleteGroup@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSDeleteGroup(int p0, int p1);

    /// <summary>
    /// Overwrites a group with a caller struct; handle, index and pointer make 12.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetGroup@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSSetGroup(int p0, int p1, stCCfgFileGroup* p2);

    /// <summary>
    /// Group-server calls take one to three ints after the handle, with the struct last where there
    /// is one.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSAddGroupServer@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSAddGroupServer(int p0, int p1, stCCfgFileGroupServer* p2);

    /// <summary>
    /// Two ints, 8 bytes, and a full int result.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroupServerCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCLSGetGroupServerCount(int p0, int p1);

    /// <summary>
    /// Two ints, nothing returned.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSClearGroupServerList@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSClearGroupServerList(int p0, int p1);

    /// <summary>
    /// Three ints and a struct pointer make 16.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroupServerAt@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSGetGroupServerAt(int p0, int p1, int p2, stCCfgFileGroupServer* p3);

    /// <summary>
    /// Same 16-byte shape as VCLSGetGroupServerAt, with the struct as input.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReplaceGroupServerAt@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReplaceGroupServerAt(int p0, int p1, int p2, stCCfgFileGroupServer* p3);

    /// <summary>
    /// Three ints, 12 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSRemoveGroupServerAt@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSRemoveGroupServerAt(int p0, int p1, int p2);

    /// <summary>
    /// Only ints cross, so no memory needs to stay fixed.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSwapGroupServer@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSSwapGroupServer(int p0, int p1, int p2, int p3);

    /// <summary>
    /// GroupSetupForm rebuilds a group by clearing the list and then adding cameras one at a time,
    /// which keeps the dialog's order.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSAddGroupCamera@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSAddGroupCamera(int p0, int p1, stCCfgFileGroupCamera* p2);

    /// <summary>
    /// Two ints, and the full int result is the count.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroupCameraCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCLSGetGroupCameraCount(int p0, int p1);

    /// <summary>
    /// Emptied first during rebuilds, before cameras are re-added.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSClearGroupCameraList@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSClearGroupCameraList(int p0, int p1);

    /// <summary>
    /// The swap in LocalSetupForm reads each camera into a stackalloc slot through this family
    /// before clearing.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetGroupCameraAt@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSGetGroupCameraAt(int p0, int p1, int p2, stCCfgFileGroupCamera* p3);

    /// <summary>
    /// Three ints and a struct pointer make 16.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReplaceGroupCameraAt@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReplaceGroupCameraAt(int p0, int p1, int p2, stCCfgFileGroupCamera* p3);

    /// <summary>
    /// Three ints, 12 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSRemoveGroupCameraAt@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSRemoveGroupCameraAt(int p0, int p1, int p2);

    /// <summary>
    /// Four ints, 16 bytes, with no buffer on the managed side.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSwapGroupCamera@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSSwapGroupCamera(int p0, int p1, int p2, int p3);

    /// <summary>
    /// ANSI buffer p1 of p2 bytes, filled only when true comes back.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadCurrentVersion@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadCurrentVersion(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Same buffer form as VCLSReadCurrentVersion.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadInstalledPath@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadInstalledPath(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Writes one int through p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadServerPort@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadServerPort(int p0, int* p1);

    /// <summary>
    /// p1 is bool*: C# bool is one byte, like the C++ bool written there; p3 and p4 are ANSI
    /// buffers passed without sizes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadAutoLogon@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadAutoLogon(int p0, bool* p1, int* p2, sbyte* p3, sbyte* p4);

    /// <summary>
    /// One-byte bool written through p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadLocalMode@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadLocalMode(int p0, bool* p1);

    /// <summary>
    /// Write takes values where Read takes pointers, in the same six 4-byte slots, 24 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSWriteLastWindowPosition@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSWriteLastWindowPosition(int p0, sbyte* p1, int p2, tagRECT* p3, int p4, int p5);

    /// <summary>
    /// Every output needs storage that stays put; p1 is the ANSI buffer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadLastWindowPosition@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadLastWindowPosition(int p0, sbyte* p1, int* p2, tagRECT* p3, int* p4, int* p5);

    /// <summary>
    /// Buffer p1 of p2 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadSaveVideoPath@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadSaveVideoPath(int p0, sbyte* p1, int p2);

    /// <summary>
    /// p1 must be a zero-terminated ANSI path.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSWriteSaveVideoPath@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSWriteSaveVideoPath(int p0, sbyte* p1);

    /// <summary>
    /// Same form as VCLSReadSaveVideoPath.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSReadSaveImagePath@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSReadSaveImagePath(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Same form as VCLSWriteSaveVideoPath.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSWriteSaveImagePath@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCLSWriteSaveImagePath(int p0, sbyte* p1);

    /// <summary>
    /// Two configuration ints, 8 bytes; both must refer to live configurations.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSCopyConfigTo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSCopyConfigTo(int p0, int p1);

    /// <summary>
    /// The getter reads one byte, and the matching setter sends one byte through U1, so true
    /// arrives as 1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetAlwaysOnTop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSGetAlwaysOnTop(int p0);

    /// <summary>
    /// A single U1 byte still takes a 4-byte stack slot, hence 8.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetAlwaysOnTop@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSSetAlwaysOnTop(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Same getter shape as VCLSGetAlwaysOnTop.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetHideMotionBoxes@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCLSGetHideMotionBoxes(int p0);

    /// <summary>
    /// Same setter shape as VCLSSetAlwaysOnTop.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetHideMotionBoxes@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSSetHideMotionBoxes(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Returns the mode as a full int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSGetInterfaceMode@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCLSGetInterfaceMode(int p0);

    /// <summary>
    /// Two ints, 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetInterfaceMode@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSSetInterfaceMode(int p0, int p1);

    /// <summary>
    /// The double travels by value: 4 + 8 + 4 = 16.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetMinMaxZoomFactor@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetMinMaxZoomFactor(int p0, double p1, int p2);

    /// <summary>
    /// Four ints make 16.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetScreenshotFormat@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetScreenshotFormat(int p0, int p1, int p2, int p3);

    /// <summary>
    /// The VSM switches take a handle and one U1 bool, 8 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMPreventBorder@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMPreventBorder(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Same shape as VSMPreventBorder.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMAutoCenter@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMAutoCenter(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Same shape as VSMPreventBorder.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMPreviewWithCompression@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMPreviewWithCompression(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Same shape as VSMPreventBorder.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMIncludeColorRects@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMIncludeColorRects(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Same shape as VSMPreventBorder.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMIncludeTimestamp@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMIncludeTimestamp(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// p1 is a zero-terminated ANSI path.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMLoadFile@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSMLoadFile(int p0, sbyte* p1);

    /// <summary>
    /// Same path form as VSMLoadFile.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSaveFile@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSMSaveFile(int p0, sbyte* p1);

    /// <summary>
    /// Eight 4-byte slots make 32: handle, frame pointer, two ints, CVstTime*, CLinkedList* and two
    /// ints.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetOriginalFrame@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSMSetOriginalFrame(int p0, byte* p1, int p2, int p3, CVstTime* p4, CLinkedList* p5, int p6, int p7);

    /// <summary>
    /// A 64-bit p4 replaces the CVstTime*, and an stColorRect pointer and an extra int follow:
    /// 4+4+4+4+8+4+4+4+4 = 40.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetOriginalFrame2@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSMSetOriginalFrame2(int p0, byte* p1, int p2, int p3, long p4, stColorRect* p5, int p6, int p7, int p8);

    /// <summary>
    /// Handle only.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetAsBlack@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetAsBlack(int p0);

    /// <summary>
    /// The result is a raw byte* with no marshalling, and two ints come back through p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMGetOriginalFrame@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe byte* VSMGetOriginalFrame(int p0, int* p1, int* p2);

    /// <summary>
    /// Same shape as VSMGetOriginalFrame.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMGetZoomedFrame@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe byte* VSMGetZoomedFrame(int p0, int* p1, int* p2);

    /// <summary>
    /// Handle and two ints, 12 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetCenterPointFromOriginal@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetCenterPointFromOriginal(int p0, int p1, int p2);

    /// <summary>
    /// Handle and four ints, 20 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetZoomRectFromOriginal@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetZoomRectFromOriginal(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Same 12 bytes as VSMSetCenterPointFromOriginal.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetCenterPointFromZoomed@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetCenterPointFromZoomed(int p0, int p1, int p2);

    /// <summary>
    /// Same 20 bytes as VSMSetZoomRectFromOriginal.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMSetZoomRectFromZoomed@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMSetZoomRectFromZoomed(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Int plus double makes 12.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMZoomTo@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMZoomTo(int p0, double p1);

    /// <summary>
    /// The zoom and move steps take the handle alone, 4 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMZoomIn@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMZoomIn(int p0);

    /// <summary>
    /// Same shape as VSMZoomIn.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMZoomOut@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMZoomOut(int p0);

    /// <summary>
    /// Same shape as VSMZoomIn.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMMoveLeft@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMMoveLeft(int p0);

    /// <summary>
    /// Same shape as VSMZoomIn.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMMoveRight@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMMoveRight(int p0);

    /// <summary>
    /// Same shape as VSMZoomIn.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMMoveUp@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMMoveUp(int p0);

    /// <summary>
    /// Same shape as VSMZoomIn.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSMMoveDown@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSMMoveDown(int p0);

    /// <summary>
    /// Takes a native window pointer, which a managed Handle must be cast to.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VJSStart@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VJSStart(int p0, HWND__* p1);

    /// <summary>
    /// Handle only, nothing returned.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSClear@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCLSClear(int p0);

    /// <summary>
    /// p1 must be a zero-terminated ANSI file name.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCLSSetFilename@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCLSSetFilename(int p0, sbyte* p1);
}
