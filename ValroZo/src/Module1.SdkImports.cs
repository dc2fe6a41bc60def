/*
 * Declares the native calls that Module1 makes through platform invoke: Win32 semaphore, mutex,
 * file and time-zone functions from kernel32, memmove and rand from the C runtime, and the stdcall
 * exports of ClientInterface.dll. Every declaration is static extern with SetLastError on, so
 * Marshal.GetLastWin32Error gives the native error code after any of them. Every declaration also
 * has the unmanaged-code security check suppressed. The ClientInterface exports share one shape:
 * an int handle first, then int selectors, then either a raw pointer the caller must keep pinned
 * or a ref struct the marshaller passes by address. Lists in the configuration store are read and
 * written through Clear, Add, Count and indexed Get calls, so a count is taken before any index is
 * used. The extern alias lets this partial Module1 derive from BradeLia's class of the same name,
 * and InternalsVisibleTo opens these internal members to ElsaLix.
 */
extern alias BradeLia;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
[assembly: InternalsVisibleTo("ElsaLix")]

/// <summary>
/// The video SDK functions this part calls (configuration store VCSS, system connection VSC, live
/// viewer VLV, video display VVDS, joystick VJS, watchdog client VWCS) and the Windows and C
/// runtime calls of its native helpers. Handles are small integers kept in ints. Those BradeLia's
/// Module1 declares alike are its, through the base class (friend assembly, extern alias BradeLia).
/// </summary>
internal partial class Module1 : BradeLia::Module1
{
    /// <summary>
    /// Blocks the calling thread until the object behind p0 is signaled or p1 milliseconds pass.
    /// 0xFFFFFFFF (INFINITE) waits with no limit, and 0 only tests the current state. The result is
    /// 0 when the object was signaled, 0x80 when an abandoned mutex was taken over, 0x102 on
    /// timeout, and 0xFFFFFFFF on failure. On failure the cause can be read through
    /// GetLastWin32Error.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint WaitForSingleObject(nint p0, uint p1);

    /// <summary>
    /// Adds p1 to the count of the semaphore p0. p1 must be above zero and must not lift the count
    /// past the maximum fixed at creation; otherwise the call returns 0 and the count stays as it
    /// was. p2 is an address that receives the count from before the call, or zero to skip it.
    /// Example: with maximum 1 and count 1, releasing 1 fails.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseSemaphore(nint p0, int p1, nint p2);

    /// <summary>
    /// Calls the same ReleaseSemaphore export as the overload above, but takes the handle as a raw
    /// pointer. Both forms put one pointer-sized value in the first slot, so they behave alike.
    /// This form only spares unsafe callers that hold the handle as void* a conversion.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseSemaphore(void* p0, int p1, nint p2);

    /// <summary>
    /// p0 is a security-attributes address (zero for the default), p1 the starting count, p2 the
    /// maximum, and p3 the address of a UTF-16 name, or zero for an unnamed semaphore. p1 must lie
    /// between 0 and p2, and p2 must be above 0, or 0 is returned. If a semaphore with that name
    /// already exists, it is opened and the last error is 183. The handle comes back as an int, so
    /// it must be turned into an nint before WaitForSingleObject or ReleaseSemaphore can take it.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateSemaphoreW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateSemaphoreW(nint p0, int p1, int p2, nint p3);

    /// <summary>
    /// p1 nonzero makes the calling thread the owner at once, and p2 is the address of a UTF-16
    /// name, or zero. If a mutex with that name already exists, it is opened rather than created,
    /// the p1 ownership request is ignored, and the last error is 183. The handle comes back as an
    /// int, and 0 means failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateMutexW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateMutexW(nint p0, int p1, nint p2);

    /// <summary>
    /// Gives up one level of ownership of the mutex p0. Only the owning thread can do this; from
    /// any other thread the call returns 0. Ownership is counted: a thread that got the mutex
    /// through p1 at creation and then waited on it again must release it twice before another
    /// waiter wakes.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "ReleaseMutex", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseMutex(nint p0);

    /// <summary>
    /// Deletes the file named by the zero-terminated ANSI bytes at p0, which are read in the system
    /// code page. It returns nonzero on success. It returns 0 for a missing file, a read-only file,
    /// or a file still open without delete sharing; the last error then holds the reason, such as 2
    /// for not found or 5 for access denied.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "DeleteFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteFileA(sbyte* p0);

    /// <summary>
    /// Fills the struct at p0, whose layout must match the Win32 TIME_ZONE_INFORMATION, because the
    /// pointer is passed untouched. The result names the period in force: 0 unknown, 1 standard, 2
    /// daylight, 0xFFFFFFFF failure. Bias is in minutes, with UTC = local time + Bias, so a zone
    /// one hour east of UTC reports -60.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetTimeZoneInformation", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetTimeZoneInformation(_TIME_ZONE_INFORMATION* p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0, handling ranges that overlap. Shifting 10
    /// bytes from offset 0 to offset 4 of the same buffer leaves the former bytes 0 to 9 at 4 to
    /// 13. Cdecl is used because C runtime exports leave the arguments for the caller to pop. No
    /// bounds are checked, so both ranges must be valid and pinned.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, nuint p2);

    /// <summary>
    /// Returns the next value from the C runtime generator, between 0 and RAND_MAX (32767 in the
    /// Microsoft runtime). Unless srand has seeded it, the sequence is the same on every run. The
    /// generator state lives in this runtime DLL, not in System.Random.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "rand", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int rand();

    /// <summary>
    /// The EntryPoint strings are stdcall-decorated: an underscore, the name, then after @ the
    /// number of argument bytes the callee removes from the stack. Here that is 4, for the one int
    /// handle. The declared parameters and that byte count must agree, or the stack is left
    /// unbalanced after the call. This export returns nothing, so the caller cannot learn whether
    /// the clear worked.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClear@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSClear(int p0);

    /// <summary>
    /// The path crosses as raw sbyte*, so the marshaller neither converts nor copies it. The bytes
    /// must already be in the encoding and termination the native side reads, and in memory that
    /// stays put until the call returns.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetFilename@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSSetFilename(int p0, sbyte* p1);

    /// <summary>
    /// Has the same signature as VCSSSetFilename, so passing one for the other compiles and runs
    /// without any error; only the export differs.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetCompressedFilename@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSSetCompressedFilename(int p0, sbyte* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSave@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSave(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// Takes no path of its own, so the file it reads can only be one the handle already holds. A
    /// name given through VCSSSetCompressedFilename must therefore be in place before this call. A
    /// false result means nothing was loaded.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSLoadFromCompressedFile@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSLoadFromCompressedFile(int p0);

    /// <summary>
    /// Each settings section goes across as a pointer to one struct, which the Set form reads and
    /// the Get form fills. No size travels with the pointer, so the struct layout must match the
    /// native one field for field; a field added on one side alone shifts every later field.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetDvrSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetDvrSettings(int p0, stCfgFileDvrSettings* p1);

    /// <summary>
    /// Native code writes through p1, so the struct must be on the stack or pinned for the whole
    /// call. Only a true result says it was filled.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetDvrSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetDvrSettings(int p0, stCfgFileDvrSettings* p1);

    /// <summary>
    /// Same shape as the DVR pair. Set and Get here share stCfgFileEmailSettings, so a struct read
    /// back with Get can be changed and handed to Set.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetEmailSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetEmailSettings(int p0, stCfgFileEmailSettings* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetEmailSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetEmailSettings(int p0, stCfgFileEmailSettings* p1);

    /// <summary>
    /// FTP settings use the same read-from-pointer form as the other Set calls.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetFtpSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetFtpSettings(int p0, stCfgFileFtpSettings* p1);

    /// <summary>
    /// Fills the caller's stCfgFileFtpSettings; a false result leaves nothing to rely on in it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetFtpSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetFtpSettings(int p0, stCfgFileFtpSettings* p1);

    /// <summary>
    /// Alarm settings for the whole store. The per-alarm list further on uses stCfgFileAlarm and an
    /// extra int selector instead.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetAlarmSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetAlarmSettings(int p0, stCfgFileAlarmSettings* p1);

    /// <summary>
    /// Gets the store-wide alarm settings into the caller's struct.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAlarmSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetAlarmSettings(int p0, stCfgFileAlarmSettings* p1);

    /// <summary>
    /// Streaming settings use the same pointer form as the other sections.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetStreamingSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetStreamingSettings(int p0, stCfgFileStreamingSettings* p1);

    /// <summary>
    /// Fills the caller's stCfgFileStreamingSettings.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetStreamingSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetStreamingSettings(int p0, stCfgFileStreamingSettings* p1);

    /// <summary>
    /// Geolocation settings, same pointer form as the other sections.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetGeolocationSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetGeolocationSettings(int p0, stCfgFileGeolocationSettings* p1);

    /// <summary>
    /// Fills the caller's stCfgFileGeolocationSettings.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetGeolocationSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetGeolocationSettings(int p0, stCfgFileGeolocationSettings* p1);

    /// <summary>
    /// Advanced settings are the last of the store-wide sections; every section takes only the
    /// handle and the struct.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetAdvancedSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetAdvancedSettings(int p0, stCfgFileAdvancedSettings* p1);

    /// <summary>
    /// Fills the caller's stCfgFileAdvancedSettings.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAdvancedSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetAdvancedSettings(int p0, stCfgFileAdvancedSettings* p1);

    /// <summary>
    /// Begins the list pattern: Clear empties the list, Add appends one entry, Count reports how
    /// many there are, and Get reads one by index. Rewriting a list therefore means a Clear
    /// followed by one Add per entry; adding without clearing first keeps the old entries.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearUserAccounts@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearUserAccounts(int p0);

    /// <summary>
    /// Appends the account in the struct at p1. There is no result, so nothing shows whether the
    /// entry was accepted; a later count is the only check.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddUserAccount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSAddUserAccount(int p0, stCfgFileUserAccount* p1);

    /// <summary>
    /// Gives the number of accounts now held. Indexes passed to VCSSGetUserAccount should come from
    /// this range.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetUserAccountCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetUserAccountCount(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetUserAccount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetUserAccount(int p0, int p1, stCfgFileUserAccount* p2);

    /// <summary>
    /// Empties the camera list. The camera-level lists below all take at least one more int after
    /// the handle, which selects the camera they belong to.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearCameras@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearCameras(int p0);

    /// <summary>
    /// Adds a camera with no description at all, so its details are set afterwards through
    /// VCSSSetCameraDetails, which picks the entry by an int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddCamera@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSAddCamera(int p0);

    /// <summary>
    /// Gives the number of cameras, which bounds the camera int used in the calls that follow.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCameraCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetCameraCount(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetCameraDetails@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetCameraDetails(int p0, int p1, sbyte* p2, int p3, int p4, int p5);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCameraDetails@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetCameraDetails(int p0, int p1, sbyte* p2, int p3, int* p4, int* p5, int p6);

    /// <summary>
    /// Schedule by struct. VCSSSetSchedule2 and VCSSGetSchedule2 reach the schedule through plain
    /// ints instead.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetSchedule@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetSchedule(int p0, int p1, stCfgFileSchedule* p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetSchedule2@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetSchedule2(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Reads back the value addressed by the same three ints into the int at p4.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetSchedule2@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetSchedule2(int p0, int p1, int p2, int p3, int* p4);

    /// <summary>
    /// Fills the caller's stCfgFileSchedule for the item chosen by p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetSchedule@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetSchedule(int p0, int p1, stCfgFileSchedule* p2);

    /// <summary>
    /// Maintenance is stored per item chosen by p1, in a struct passed by pointer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetMaintenance@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSSetMaintenance(int p0, int p1, stCfgFileMaintenance* p2);

    /// <summary>
    /// Reads the maintenance struct for p1 into the caller's memory.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaintenance@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetMaintenance(int p0, int p1, stCfgFileMaintenance* p2);

    /// <summary>
    /// Special days form a list under the item chosen by p1, handled by the same Clear, Add, Count
    /// and Get pattern as the accounts.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearSpecialDays@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearSpecialDays(int p0, int p1);

    /// <summary>
    /// Appends one special day under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddSpecialDay@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddSpecialDay(int p0, int p1, stCfgFileSpecialDay* p2);

    /// <summary>
    /// Counts the special days under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetSpecialDayCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetSpecialDayCount(int p0, int p1);

    /// <summary>
    /// p2 is the index within the list under p1; the struct at p3 receives the entry.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetSpecialDay@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetSpecialDay(int p0, int p1, int p2, stCfgFileSpecialDay* p3);

    /// <summary>
    /// Presets are a list under p1, handled by the usual Clear, Add, Count and Get pattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearPresets@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearPresets(int p0, int p1);

    /// <summary>
    /// Appends one preset under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddPreset@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddPreset(int p0, int p1, stCfgFilePreset* p2);

    /// <summary>
    /// Counts the presets under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPresetCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetPresetCount(int p0, int p1);

    /// <summary>
    /// p2 indexes the presets under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPreset@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetPreset(int p0, int p1, int p2, stCfgFilePreset* p3);

    /// <summary>
    /// Counts the tours under p1. Tours add a Replace call, so one entry can be overwritten without
    /// clearing the whole list.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTourCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetTourCount(int p0, int p1);

    /// <summary>
    /// Empties the tour list under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearTours@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearTours(int p0, int p1);

    /// <summary>
    /// Appends one tour under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddTour@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddTour(int p0, int p1, stCfgFileTour* p2);

    /// <summary>
    /// p2 indexes the tours under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTour@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetTour(int p0, int p1, int p2, stCfgFileTour* p3);

    /// <summary>
    /// Overwrites the tour at index p2 under p1 in place, leaving the others and their order as
    /// they were.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplaceTour@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSReplaceTour(int p0, int p1, int p2, stCfgFileTour* p3);

    /// <summary>
    /// Tour presets nest one level deeper than tours, so every call here takes one more int than
    /// its tour counterpart; p2 picks the tour.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearTourPresets@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearTourPresets(int p0, int p1, int p2);

    /// <summary>
    /// Appends one preset to the tour picked by p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddTourPreset@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddTourPreset(int p0, int p1, int p2, stCfgFileTourPreset* p3);

    /// <summary>
    /// Counts the presets of tour p2 under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTourPresetCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetTourPresetCount(int p0, int p1, int p2);

    /// <summary>
    /// p3 indexes within tour p2 under p1, one int deeper than VCSSGetTour.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTourPreset@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetTourPreset(int p0, int p1, int p2, int p3, stCfgFileTourPreset* p4);

    /// <summary>
    /// Masking data nests in three levels: patterns under p1, zones under a pattern, points under a
    /// zone. Each level's Count takes the ints of the level above, and its Get adds one index.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingPatternCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetMaskingPatternCount(int p0, int p1);

    /// <summary>
    /// Pointer form: the struct at p3 must be pinned by the caller. A ref overload of the same
    /// export is declared further on.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetMaskingPattern(int p0, int p1, int p2, stCfgFileZonePattern* p3);

    /// <summary>
    /// Adds a zone to the pattern chosen by p2 and p3 under p1. Masking zones take one int more
    /// than priority or transition zones.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMaskingZone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddMaskingZone(int p0, int p1, int p2, int p3, stCfgFileZone* p4);

    /// <summary>
    /// p4 is the zone index, after the three ints that choose the pattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingZone@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetMaskingZone(int p0, int p1, int p2, int p3, int p4, stCfgFileZone* p5);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMaskingPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddMaskingPoint(int p0, int p1, int p2, int p3, int p4, stCfgFileZonePoint* p5);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingPoint@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetMaskingPoint(int p0, int p1, int p2, int p3, int p4, int p5, stCfgFileZonePoint* p6);

    /// <summary>
    /// Priority patterns nest like masking, but zones sit directly under pattern p2, with no extra
    /// int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPatternCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetPriorityPatternCount(int p0, int p1);

    /// <summary>
    /// Pointer form of the priority-pattern read; a ref overload follows later.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetPriorityPattern(int p0, int p1, int p2, stCfgFileZonePattern* p3);

    /// <summary>
    /// Passes the struct by ref, so the marshaller hands over its address with no pinning by the
    /// caller. It overwrites the pattern at p2 in place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplacePriorityPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSReplacePriorityPattern(int p0, int p1, int p2, ref stCfgFileZonePattern p3);

    /// <summary>
    /// Adds a zone to priority pattern p2 under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddPriorityZone@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddPriorityZone(int p0, int p1, int p2, ref stCfgFileZone p3);

    /// <summary>
    /// p3 indexes the zones of priority pattern p2, and p4 receives the zone.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityZone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetPriorityZone(int p0, int p1, int p2, int p3, ref stCfgFileZone p4);

    /// <summary>
    /// Adds a point to the zone chosen by p2 and p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddPriorityPoint@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddPriorityPoint(int p0, int p1, int p2, int p3, ref stCfgFileZonePoint p4);

    /// <summary>
    /// p4 indexes the points of zone p3 in pattern p2. A pointer overload of this export appears
    /// near the end.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetPriorityPoint(int p0, int p1, int p2, int p3, int p4, ref stCfgFileZonePoint p5);

    /// <summary>
    /// Transition patterns mirror the priority calls in shape and depth.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionPatternCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetTransitionPatternCount(int p0, int p1);

    /// <summary>
    /// Reads transition pattern p2 under p1 into a ref struct.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetTransitionPattern(int p0, int p1, int p2, ref stCfgFileZonePattern p3);

    /// <summary>
    /// Adds a zone to transition pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddTransitionZone@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddTransitionZone(int p0, int p1, int p2, ref stCfgFileZone p3);

    /// <summary>
    /// p3 indexes the zones of transition pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionZone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetTransitionZone(int p0, int p1, int p2, int p3, ref stCfgFileZone p4);

    /// <summary>
    /// Adds a point to the transition zone chosen by p2 and p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddTransitionPoint@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddTransitionPoint(int p0, int p1, int p2, int p3, ref stCfgFileZonePoint p4);

    /// <summary>
    /// p4 indexes points. A pointer overload of this export appears near the end.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetTransitionPoint(int p0, int p1, int p2, int p3, int p4, ref stCfgFileZonePoint p5);

    /// <summary>
    /// Profiles have both Clear and Reset, each taking only the handle and p1. This declaration
    /// shows nothing of how they differ, beyond the export each calls.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearProfiles@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearProfiles(int p0, int p1);

    /// <summary>
    /// Reset of the profiles under p1; it returns a bool like Clear.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSResetProfiles@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSResetProfiles(int p0, int p1);

    /// <summary>
    /// Appends one profile under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddProfile@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddProfile(int p0, int p1, ref stCfgFileProfile p2);

    /// <summary>
    /// Counts the profiles under p1; see also VCSSGetCurrentProfile, which returns one int rather
    /// than a struct.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetProfileCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetProfileCount(int p0, int p1);

    /// <summary>
    /// p2 indexes the profiles under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetProfile@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetProfile(int p0, int p1, int p2, ref stCfgFileProfile p3);

    /// <summary>
    /// Overwrites the profile at p2 in place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplaceProfile@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSReplaceProfile(int p0, int p1, int p2, ref stCfgFileProfile p3);

    /// <summary>
    /// Communication settings are one struct per p1, read and written whole, not a list.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCommunication@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetCommunication(int p0, int p1, ref stCfgFileCommunication p2);

    /// <summary>
    /// Writes the whole communication struct for p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetCommunication@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetCommunication(int p0, int p1, ref stCfgFileCommunication p2);

    /// <summary>
    /// Video source is one struct per p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetVideoSource@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetVideoSource(int p0, int p1, ref stCfgFileVideoSource p2);

    /// <summary>
    /// Writes the video source struct for p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetVideoSource@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetVideoSource(int p0, int p1, ref stCfgFileVideoSource p2);

    /// <summary>
    /// Video adjust patterns are a list per p1, with a Replace call like tours and profiles.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearVideoAdjustPatterns@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearVideoAdjustPatterns(int p0, int p1);

    /// <summary>
    /// Appends one video adjust pattern under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddVideoAdjustPattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddVideoAdjustPattern(int p0, int p1, ref stCfgFileVideoAdjustPattern p2);

    /// <summary>
    /// Counts the adjust patterns under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetVideoAdjustPatternCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetVideoAdjustPatternCount(int p0, int p1);

    /// <summary>
    /// p2 indexes the adjust patterns.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetVideoAdjustPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetVideoAdjustPattern(int p0, int p1, int p2, ref stCfgFileVideoAdjustPattern p3);

    /// <summary>
    /// Overwrites adjust pattern p2 in place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplaceVideoAdjustPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSReplaceVideoAdjustPattern(int p0, int p1, int p2, ref stCfgFileVideoAdjustPattern p3);

    /// <summary>
    /// Recording settings are one struct per p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetRecording@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetRecording(int p0, int p1, ref stCfgFileRecording p2);

    /// <summary>
    /// Writes the recording struct for p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetRecording@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetRecording(int p0, int p1, ref stCfgFileRecording p2);

    /// <summary>
    /// The per-p1 alarm list follows the Clear, Add, Count, Get and Replace pattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearAlarms@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearAlarms(int p0, int p1);

    /// <summary>
    /// Appends one alarm under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddAlarm@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddAlarm(int p0, int p1, ref stCfgFileAlarm p2);

    /// <summary>
    /// Counts the alarms under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAlarmCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetAlarmCount(int p0, int p1);

    /// <summary>
    /// p2 indexes the alarms.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetAlarm@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetAlarm(int p0, int p1, int p2, ref stCfgFileAlarm p3);

    /// <summary>
    /// Overwrites alarm p2 in place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplaceAlarm@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSReplaceAlarm(int p0, int p1, int p2, ref stCfgFileAlarm p3);

    /// <summary>
    /// Custom outputs form a list under alarm p2, one int deeper than the alarms themselves.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddCustomAlarmOutput@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddCustomAlarmOutput(int p0, int p1, int p2, ref stCfgFileAlarmOutput p3);

    /// <summary>
    /// Counts the outputs of alarm p2 under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCustomAlarmOutputCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetCustomAlarmOutputCount(int p0, int p1, int p2);

    /// <summary>
    /// Empties the outputs of alarm p2. It returns nothing, unlike most other Clear calls.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearCustomAlarmOutputList@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSClearCustomAlarmOutputList(int p0, int p1, int p2);

    /// <summary>
    /// p3 indexes the outputs of alarm p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCustomAlarmOutputAt@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetCustomAlarmOutputAt(int p0, int p1, int p2, int p3, ref stCfgFileAlarmOutput p4);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetBridgeSettings@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetBridgeSettings(int p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)]bool p3);

    /// <summary>
    /// This ref bool has no MarshalAs mark, so it takes the default marshalling: a four-byte Win32
    /// BOOL, converted back after the call. Every other bool parameter in this class is a one-byte
    /// U1 value or a raw one-byte bool*.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetBridgeSettings@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetBridgeSettings(int p0, int p1, int p2, ref bool p3);

    /// <summary>
    /// Bridge points form a list addressed by p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddBridgePoint@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddBridgePoint(int p0, int p1, int p2, ref stCfgFileBridgePoint p3);

    /// <summary>
    /// Counts the bridge points under p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetBridgePointCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetBridgePointCount(int p0, int p1, int p2);

    /// <summary>
    /// Empties that bridge point list; it returns nothing.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearBridgePointList@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSClearBridgePointList(int p0, int p1, int p2);

    /// <summary>
    /// p3 indexes the bridge points under p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetBridgePointAt@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetBridgePointAt(int p0, int p1, int p2, int p3, ref stCfgFileBridgePoint p4);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetServerPorts@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetServerPorts(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Answers by its result alone, so false stands both for a disabled camera and for a call that
    /// could not answer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSbIsCameraEnabled@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSbIsCameraEnabled(int p0, int p1);

    /// <summary>
    /// Answers by its result alone, like VCSSbIsCameraEnabled.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSbIsCameraTracking@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSbIsCameraTracking(int p0, int p1);

    /// <summary>
    /// Takes two handles, p0 and p1, plus a U1 flag, so both stores must be valid at the time of
    /// the call.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSCopyConfigTo@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSCopyConfigTo(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2);

    /// <summary>
    /// Returns an int directly rather than through a struct; the value goes with the profile list
    /// under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetCurrentProfile@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetCurrentProfile(int p0, int p1);

    /// <summary>
    /// The four pattern lists each have their own Clear. Clearing one leaves the other three as
    /// they were.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearMaskingPatterns@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearMaskingPatterns(int p0, int p1);

    /// <summary>
    /// Clears the priority patterns under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearPriorityPatterns@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearPriorityPatterns(int p0, int p1);

    /// <summary>
    /// Clears the transition patterns under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearTransitionPatterns@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearTransitionPatterns(int p0, int p1);

    /// <summary>
    /// Clears the motion zone patterns under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearMotionZonePatterns@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearMotionZonePatterns(int p0, int p1);

    /// <summary>
    /// Ref forms of the pattern Add calls. The ref struct is passed by address, so the caller needs
    /// no pinned block.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMaskingPattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddMaskingPattern(int p0, int p1, ref stCfgFileZonePattern p2);

    /// <summary>
    /// Appends one priority pattern under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddPriorityPattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddPriorityPattern(int p0, int p1, ref stCfgFileZonePattern p2);

    /// <summary>
    /// Appends one transition pattern under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddTransitionPattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddTransitionPattern(int p0, int p1, ref stCfgFileZonePattern p2);

    /// <summary>
    /// Appends one motion zone pattern; a pointer overload of this export is declared further down.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMotionZonePattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddMotionZonePattern(int p0, int p1, ref stCfgFileMotionZonePattern p2);

    /// <summary>
    /// Counts the motion zone patterns under p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMotionZonePatternCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetMotionZonePatternCount(int p0, int p1);

    /// <summary>
    /// Ref overload of the same export as the pointer form above. Either can be called, and both
    /// put the same address on the stack.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetMaskingPattern(int p0, int p1, int p2, ref stCfgFileZonePattern p3);

    /// <summary>
    /// Ref overload of VCSSGetPriorityPattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetPriorityPattern(int p0, int p1, int p2, ref stCfgFileZonePattern p3);

    /// <summary>
    /// Ref form of the motion zone pattern read.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMotionZonePattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetMotionZonePattern(int p0, int p1, int p2, ref stCfgFileMotionZonePattern p3);

    /// <summary>
    /// Clears the zones of the masking pattern chosen by p2 and p3, one int deeper than the
    /// priority and transition Clear calls below.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearMaskingZones@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearMaskingZones(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Clears the zones of priority pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearPriorityZones@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearPriorityZones(int p0, int p1, int p2);

    /// <summary>
    /// Clears the zones of transition pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearTransitionZones@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearTransitionZones(int p0, int p1, int p2);

    /// <summary>
    /// Dimension objects are a list under p1 and p2, with Clear, Count, Add and Get.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSClearDimensionObjects@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSClearDimensionObjects(int p0, int p1, int p2);

    /// <summary>
    /// Ref overload of VCSSAddMaskingZone.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMaskingZone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddMaskingZone(int p0, int p1, int p2, int p3, ref stCfgFileZone p4);

    /// <summary>
    /// Counts the zones of the masking pattern chosen by p2 and p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingZoneCount@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetMaskingZoneCount(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Counts the zones of priority pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityZoneCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetPriorityZoneCount(int p0, int p1, int p2);

    /// <summary>
    /// Counts the zones of transition pattern p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionZoneCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetTransitionZoneCount(int p0, int p1, int p2);

    /// <summary>
    /// Counts the dimension objects under p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetDimensionObjectCount@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetDimensionObjectCount(int p0, int p1, int p2);

    /// <summary>
    /// Ref overload of VCSSGetMaskingZone.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingZone@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetMaskingZone(int p0, int p1, int p2, int p3, int p4, ref stCfgFileZone p5);

    /// <summary>
    /// Ref overload of VCSSAddMaskingPoint.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMaskingPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSAddMaskingPoint(int p0, int p1, int p2, int p3, int p4, ref stCfgFileZonePoint p5);

    /// <summary>
    /// Display calls start here. p1 is a native window handle typed as an opaque HWND__ pointer, so
    /// a managed IntPtr handle has to be cast to it. The int result is kept for the drawing calls
    /// that take it as their first argument.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreateWindow@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSCreateWindow(int p0, HWND__* p1, int p2, int p3, int p4, int p5);

    /// <summary>
    /// Takes char*, which in C# is a pointer to 16-bit UTF-16 units, so this overlay text is wide,
    /// unlike the 8-bit sbyte* strings elsewhere.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetTextOverlay@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VVDSSetTextOverlay(int p0, char* p1);

    /// <summary>
    /// p1 points to a raw frame. YV12 is planar 4:2:0: a full-size Y plane, then quarter-size V and
    /// U planes, 12 bits per pixel. A 640 by 480 frame therefore needs 640 × 480 × 3 / 2 = 460800
    /// bytes, and the native side reads the buffer in place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawYV12@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawYV12(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// Same arguments and YV12 layout as VVDSDrawYV12, reached through a separate export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawYV12B@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawYV12B(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// RGB32 takes 4 bytes per pixel, so 640 by 480 is 1228800 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB32@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB32(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// RGB24 takes 3 bytes per pixel, so 640 by 480 is 921600 bytes; rows are usually padded to a
    /// 4-byte multiple, which 640 × 3 = 1920 already meets.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB24@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB24(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// RGB16 takes 2 bytes per pixel, so 640 by 480 is 614400 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB16@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB16(int p0, byte* p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// Hands a native window handle to the joystick handle p0 and reports success as one byte.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VJSStart@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VJSStart(int p0, HWND__* p1);

    /// <summary>
    /// Takes only the handle, so whatever VJSStart set up with the window is released through the
    /// handle alone.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VJSStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VJSStop(int p0);

    /// <summary>
    /// The three sbyte* strings cross untouched; the ints sit between them in their own stack
    /// slots.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VLVSetConnectionInfo(int p0, int p1, sbyte* p2, int p3, int p4, sbyte* p5, sbyte* p6);

    /// <summary>
    /// p1 is a byte buffer for the native side to fill, followed by an int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraName@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetCameraName(int p0, sbyte* p1, int p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzPosition@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzPosition(int p0, float* p1, float* p2, float* p3, [MarshalAs(UnmanagedType.U1)]bool p4);

    /// <summary>
    /// Extends VLVGetPtzPosition with two more float outputs.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzPositionEx@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzPositionEx(int p0, float* p1, float* p2, float* p3, float* p4, float* p5, [MarshalAs(UnmanagedType.U1)]bool p6);

    /// <summary>
    /// Mixes int*, sbyte* buffer, int and short* outputs; each pointer must refer to memory of
    /// exactly its pointed type, such as a short for p8.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzInfo@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzInfo(int p0, int* p1, sbyte* p2, int p3, int* p4, sbyte* p5, int p6, int* p7, short* p8);

    /// <summary>
    /// Each U1 bool still takes a full stack slot, even though only its low byte is read.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSCSetConnectionInfo(int p0, int p1, sbyte* p2, int p3, sbyte* p4, sbyte* p5, [MarshalAs(UnmanagedType.U1)]bool p6, [MarshalAs(UnmanagedType.U1)]bool p7);

    /// <summary>
    /// The bool* outputs point to C# bools, which are one byte each, and nothing converts them, so
    /// the native side writes one byte per flag.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCamera@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCamera(int p0, int p1, sbyte* p2, int p3, bool* p4, bool* p5, int* p6, bool* p7);

    /// <summary>
    /// Fills the caller's stStreamProfilesDesc.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetStreamProfiles@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetStreamProfiles(int p0, stStreamProfilesDesc* p1);

    /// <summary>
    /// The VSCRequest calls return an int status rather than a bool; the struct at p1 receives the
    /// reply.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestServerInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestServerInfo(int p0, stServerInfo* p1);

    /// <summary>
    /// Returns an int status and writes the details into the byte buffer at p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestServerDetails@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestServerDetails(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Takes a settings struct, two byte strings and a short* output.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestTestEmail@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestTestEmail(int p0, stSmtpSettings* p1, sbyte* p2, sbyte* p3, short* p4);

    /// <summary>
    /// Fills two structs in one call.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestLicenseInfo@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestLicenseInfo(int p0, stLicenseInfo* p1, stRegInfo* p2);

    /// <summary>
    /// Sends three byte strings and returns an int status.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestActivateByPhone@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestActivateByPhone(int p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestActivateOnline@56", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestActivateOnline(int p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)]bool p2, sbyte* p3, sbyte* p4, sbyte* p5, sbyte* p6, sbyte* p7, sbyte* p8, sbyte* p9, sbyte* p10, sbyte* p11, sbyte* p12, sbyte* p13);

    /// <summary>
    /// Four byte strings and an int, with an int status back.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestRemoveByPhone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestRemoveByPhone(int p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

    /// <summary>
    /// One byte string and an int status.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestRemoveOnline@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestRemoveOnline(int p0, sbyte* p1);

    /// <summary>
    /// One byte string and an int status; same signature as VSCRequestRemoveOnline.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestValidateOnline@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestValidateOnline(int p0, sbyte* p1);

    /// <summary>
    /// Fills stSupportedRecordRes for the item chosen by p1.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestSupportedRecordRes@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestSupportedRecordRes(int p0, int p1, stSupportedRecordRes* p2);

    /// <summary>
    /// Has the same signature as VSCRequestNextCertificate. p1 is a byte buffer, p2 an int, and p3
    /// an int the native side writes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestFirstCertificate@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestFirstCertificate(int p0, sbyte* p1, int p2, int* p3);

    /// <summary>
    /// Same arguments as VSCRequestFirstCertificate, through a separate export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestNextCertificate@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestNextCertificate(int p0, sbyte* p1, int p2, int* p3);

    /// <summary>
    /// Counts masking points. It takes the four ints that pick a zone, while VCSSGetMaskingPoint
    /// adds a fifth as the point index.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMaskingPointCount@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetMaskingPointCount(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Counts the points of the priority zone chosen by p2 and p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPointCount@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetPriorityPointCount(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Counts the points of the transition zone chosen by p2 and p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionPointCount@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCSSGetTransitionPointCount(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Pointer overload of the ref VCSSGetPriorityPoint; the caller pins the point struct.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetPriorityPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetPriorityPoint(int p0, int p1, int p2, int p3, int p4, stCfgFileZonePoint* p5);

    /// <summary>
    /// Pointer overload of the ref VCSSGetTransitionPoint.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetTransitionPoint@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetTransitionPoint(int p0, int p1, int p2, int p3, int p4, stCfgFileZonePoint* p5);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSCreateFromWizard@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSCreateFromWizard(int p0, int p1, stCfgFileWizardSystem* p2, stCfgFileWizardCamera* p3);

    /// <summary>
    /// Writes the mode into the int at p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetDimensionZoneMode@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetDimensionZoneMode(int p0, int p1, int p2, int* p3);

    /// <summary>
    /// Sets the mode as a plain int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetDimensionZoneMode@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSSetDimensionZoneMode(int p0, int p1, int p2, int p3);

    /// <summary>
    /// Returns the setting as its result instead of through an output pointer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetDimensionDetectObstructedPerson@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCSSGetDimensionDetectObstructedPerson(int p0, int p1);

    /// <summary>
    /// Sets the flag as a U1 byte and returns nothing.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSSetDimensionDetectObstructedPerson@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCSSSetDimensionDetectObstructedPerson(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2);

    /// <summary>
    /// Appends one dimension object under p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddDimensionObject@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddDimensionObject(int p0, int p1, int p2, stCfgFileDimensionObject* p3);

    /// <summary>
    /// p3 indexes the dimension objects under p1 and p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetDimensionObject@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetDimensionObject(int p0, int p1, int p2, int p3, stCfgFileDimensionObject* p4);

    /// <summary>
    /// Pointer overload of the ref VCSSAddMotionZonePattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddMotionZonePattern@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSAddMotionZonePattern(int p0, int p1, stCfgFileMotionZonePattern* p2);

    /// <summary>
    /// Pointer overload of the ref VCSSGetMotionZonePattern.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSGetMotionZonePattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSGetMotionZonePattern(int p0, int p1, int p2, stCfgFileMotionZonePattern* p3);

    /// <summary>
    /// Overwrites motion zone pattern p2 in place; there is no ref form of this export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSReplaceMotionZonePattern@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCSSReplaceMotionZonePattern(int p0, int p1, int p2, stCfgFileMotionZonePattern* p3);

    /// <summary>
    /// Two byte strings and no result.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCSSAddOemString@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCSSAddOemString(int p0, sbyte* p1, sbyte* p2);

    /// <summary>
    /// Writes into the byte buffer at p1; the int p2 follows it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgFile@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgFile(int p0, sbyte* p1, int p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgBrand@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgBrand(int p0, int p1, int* p2, sbyte* p3, int p4, bool* p5, bool* p6, bool* p7);

    /// <summary>
    /// Same output shape as VSCGetCfgProtocolById.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgBrandById@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgBrandById(int p0, int p1, sbyte* p2, int p3, bool* p4, bool* p5, bool* p6);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgCalibration@48", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgCalibration(int p0, int p1, int* p2, int* p3, sbyte* p4, int p5, bool* p6, bool* p7, int* p8, short* p9, int* p10, int* p11);

    /// <summary>
    /// Same signature as VSCGetCfgBrandById, through another export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgProtocolById@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgProtocolById(int p0, int p1, sbyte* p2, int p3, bool* p4, bool* p5, bool* p6);

    /// <summary>
    /// Writes into the byte buffer at p2; the int p3 follows it.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgVideoSource@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgVideoSource(int p0, int p1, sbyte* p2, int p3);

    /// <summary>
    /// Four int outputs.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgPorts@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgPorts(int p0, int* p1, int* p2, int* p3, int* p4);

    /// <summary>
    /// Fills the caller's stNetworkSettings.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetNetworkSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetNetworkSettings(int p0, stNetworkSettings* p1);

    /// <summary>
    /// Reads license data into the caller's stLicenseInfo, without the registration struct that
    /// VSCRequestLicenseInfo also fills.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgLicenseInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgLicenseInfo(int p0, stLicenseInfo* p1);

    /// <summary>
    /// Takes a byte string, a U1 flag, four ints and a stNetworkSettings pointer, and returns an
    /// int status.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestCfgFullSave@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestCfgFullSave(int p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, int p4, int p5, int p6, stNetworkSettings* p7);

    /// <summary>
    /// Each ushort and U1 bool still takes a full stack slot. The long run of mixed ints, flags and
    /// byte strings has to be kept in exactly this order.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCChangeVideoSource@84", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCChangeVideoSource(int p0, [MarshalAs(UnmanagedType.U1)]bool p1, int p2, int p3, int p4, sbyte* p5, ushort p6, sbyte* p7, sbyte* p8, sbyte* p9, [MarshalAs(UnmanagedType.U1)]bool p10, sbyte* p11, int p12, int p13, int p14, [MarshalAs(UnmanagedType.U1)]bool p15, int p16, [MarshalAs(UnmanagedType.U1)]bool p17, int p18, int p19, int p20, int p21);

    /// <summary>
    /// Like VSCChangeVideoSource, this is a long positional list; the ushort values p14 and p21
    /// each travel in their own stack slot.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCChangePtzSettings@52", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCChangePtzSettings(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, sbyte* p13, ushort p14, sbyte* p15, sbyte* p16, int p17, int p18, int p19, int p20, ushort p21);

    /// <summary>
    /// p3 and p4 are byte buffers read or written in place by the native side.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCTestMotionDetector@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCTestMotionDetector(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, byte* p3, byte* p4);

    /// <summary>
    /// Writes an int result through p4 and returns an int status.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCPtzTourTestStart@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCPtzTourTestStart(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, int* p4);

    /// <summary>
    /// Three byte strings and a uint; the result is one U1 byte.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VWCSRegister@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VWCSRegister(int p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4);

    /// <summary>
    /// Takes only the handle, so it acts on whatever VWCSRegister set up on that handle.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VWCSTrigger@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VWCSTrigger(int p0);

    /// <summary>
    /// Undoes the registration on handle p0 and reports the outcome as one byte.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VWCSUnregister@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VWCSUnregister(int p0);
}
