/*
 * Declares the static state fields and the native entry points this program calls directly: C
 * runtime routines in msvcr80.dll, Win32 calls in kernel32, user32 and ole32, image routines in
 * GoldenStrideLib405.dll, and a large client API in ClientInterface.dll. Every method is extern
 * with no managed body, so each call goes straight to native code with pointers, references and
 * fixed-width integers passed exactly as declared. A failing native call reports only through its
 * return value or the captured Win32 last error, while a missing DLL or export raises
 * DllNotFoundException or EntryPointNotFoundException when first called. Each ClientInterface
 * prefix pairs a parameterless Create returning an int with a Delete taking an int, and the rest
 * of that prefix's exports take an int first, the shape that lets the value from Create be passed
 * back on each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static's storage at one address for its whole lifetime, so
    /// a raw pointer taken to it stays valid; every static field below carries the same attribute.
    /// As a signed int the counter ranges from -2147483648 to 2147483647.
    /// </summary>
    [FixedAddressValueType]
    internal static int initializedCount;
    /// <summary>
    /// One of four CrtImplementationDetails.Progress.State statics, with nativeState, processState
    /// and appDomainState; each is stored separately, so changing one leaves the other three as
    /// they were.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State vtablesState;
    /// <summary>
    /// Starts as false, the value every static bool holds until it is first assigned.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State nativeState;
    /// <summary>
    /// Kept as a plain int rather than an enum, so the declaration itself fixes no set of allowed
    /// values.
    /// </summary>
    [FixedAddressValueType]
    internal static int nativeInitFlag;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State processState;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State appDomainState;
    /// <summary>
    /// Unsigned 32-bit size, so it cannot hold a negative count; subtracting 1 from 0 in unchecked
    /// code wraps to 4294967295.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Points at a slot holding a parameterless unmanaged function pointer (delegate*&lt;void&gt;),
    /// usable only in unsafe code and never tracked by the garbage collector. Because
    /// __onexitend_app_domain has the same type, end minus begin counts slots rather than bytes:
    /// two pointers 8 bytes apart in a 32-bit process give 2.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Pairs with __onexitbegin_app_domain; C# pointer comparison and subtraction between the two
    /// only mean something when both point into the same block.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Untyped pointer: any access must first cast it to the layout the native side uses, and
    /// whatever it addresses lies outside the garbage collector, so the runtime neither moves nor
    /// frees it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockTable;
    /// <summary>
    /// Plain int with no volatile modifier; updates from more than one thread need Interlocked or a
    /// lock at the point of use for the count to stay consistent.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockCounter;

    /// <summary>
    /// Returns the original pointer for a value that EncodePointer produced in the same process, so
    /// the pair round-trips: decoding an encoded p gives p back. The reliability contract allows
    /// calls inside constrained execution regions, and with no SetLastError the Win32 last error is
    /// not captured afterwards.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Mixes a pointer with a per-process secret so a stored copy is not a usable address until
    /// DecodePointer restores it; an encoded value means nothing in any other process.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// Returns a native block typed as CVstMemManager* for the unsigned byte count p0; the memory
    /// lies outside the garbage collector, so the runtime neither moves nor frees it. The bool p1
    /// crosses as a single byte because of the U1 marshalling.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CVstMemManager* AllocateMemManager(uint p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    /// <summary>
    /// Parses an unsigned integer from the narrow string p0 in base p2 and, when p1 is not null,
    /// stores the address of the first unparsed character there. With base 0, "0x1A" gives 26 and
    /// "017" gives 15; with no digits it returns 0 and sets *p1 to p0; an out-of-range value
    /// returns 4294967295. SetLastError captures the Win32 last error, not the CRT errno that marks
    /// overflow, so Marshal.GetLastWin32Error cannot tell an overflow from a real 4294967295.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "strtoul", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint strtoul(SByte* p0, SByte** p1, int p2); 

    /// <summary>
    /// Declared thiscall, so on x86 p0 travels in the ECX register and p1 on the stack, the layout
    /// a C++ member call uses.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void MemManagerFree(CVstMemManager* p0, void* p1);

    /// <summary>
    /// Also thiscall; p1 is a signed int, so a negative size reaches native code unchanged and
    /// nothing on the managed side rejects it.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* MemManagerAlloc(CVstMemManager* p0, int p1);

    /// <summary>
    /// Reverses the narrow string p0 in place up to its terminator and returns p0 itself: "abc"
    /// becomes "cba" and an empty string stays empty. The buffer must be writable memory, since no
    /// copy is made.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_strrev", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SByte* _strrev(SByte* p0);

    /// <summary>
    /// Appends p2 to the string already in p0, with p1 the whole buffer size in bytes including the
    /// terminator: a 10-byte buffer holding "abcd" has room for 5 more characters. Zero means
    /// success; buffer errors go to the CRT invalid-parameter handler first, and only when that
    /// handler returns does the call give back a nonzero code with p0 left as an empty string.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "strcat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcat_s(SByte* p0, uint p1, SByte* p2);

    /// <summary>
    /// Copies p2 into p0 with p1 as the destination size in bytes, so a source of n characters
    /// needs p1 of at least n + 1. Zero means success; a null pointer or a short buffer goes
    /// through the same invalid-parameter handling as strcat_s.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "strcpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int strcpy_s(SByte* p0, uint p1, SByte* p2);

    /// <summary>
    /// Shares its export with DeleteBuffer and DeleteString; the three differ only in managed
    /// parameter type (void* or SByte*), so each passes the same machine pointer to the same native
    /// routine.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// The native result is a one-byte C++ bool: U1 return marshalling reads just that byte,
    /// whereas the default four-byte BOOL marshalling could pick up unspecified upper bytes and
    /// report true for a false result. Both arguments are plain 32-bit ints passed by value.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSCopyConfigTo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCMSCopyConfigTo(int p0, int p1);

    /// <summary>
    /// Mirrors VCMSWriteLastWindowPosition but takes p1 and p3 by pointer instead of by value, so
    /// the callee can write them; all three pointers must address writable storage that stays put
    /// during the call, such as locals taken with &amp; in an unsafe block.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSReadLastWindowPosition@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSReadLastWindowPosition(int p0, int* p1, tagRECT* p2, int* p3); 

    /// <summary>
    /// Takes p1 and p3 by value and only the tagRECT by pointer; a stack local passed with &amp;
    /// needs no pinning because locals never move.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSWriteLastWindowPosition@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSWriteLastWindowPosition(int p0, int p1, tagRECT* p2, int p3);

    /// <summary>
    /// Passes a narrow-character buffer p1 with its length p2; that length is the only bound native
    /// code has, so it must not exceed the real buffer: a fixed sbyte[260] passes 260, never more.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSReadInstalledPath@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSReadInstalledPath(int p0, SByte* p1, int p2);

    /// <summary>
    /// Same buffer-and-length shape as VCMSReadInstalledPath; the one-byte bool is the only success
    /// signal, and after a false result the declaration says nothing about the buffer's content.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSReadCurrentVersion@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSReadCurrentVersion(int p0, SByte* p1, int p2);

    /// <summary>
    /// p2 must point at a complete stCmsCfgFileServer, because native code works on the struct's
    /// whole native layout; the managed definition has to match it field for field or neighbouring
    /// memory is touched.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSGetServer@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSGetServer(int p0, int p1, stCmsCfgFileServer* p2);

    /// <summary>
    /// Returns void, so this declaration gives no way to learn whether the entry was accepted; the
    /// struct goes over by address, not as a copy.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSAddServer@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCMSAddServer(int p0, stCmsCfgFileServer* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSClearServers@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCMSClearServers(int p0); 

    /// <summary>
    /// Returns a plain int; a loop running from 0 while the index is below the result makes no
    /// passes when it is 0 or negative.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSGetServerCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCMSGetServerCount(int p0); 

    /// <summary>
    /// Set and Get share the stCmsCfgFileGlobal pointer type, so one struct read through
    /// VCMSGetGlobal can be edited and handed straight back here.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSSetGlobal@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSSetGlobal(int p0, stCmsCfgFileGlobal* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSGetGlobal@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VCMSGetGlobal(int p0, stCmsCfgFileGlobal* p1);

    /// <summary>
    /// Load and Save take only the int and report through a one-byte bool; neither takes a file
    /// name, which reaches native code only through VCMSSetFilename and
    /// VCMSSetFilenameFromInstalledPath below.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSLoad@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCMSLoad(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSSave@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCMSSave(int p0); 

    /// <summary>
    /// Takes a narrow string pointer with no length, so the text must end in a zero byte; returns
    /// void, with no success signal.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSSetFilenameFromInstalledPath@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCMSSetFilenameFromInstalledPath(int p0, SByte* p1);

    /// <summary>
    /// Same zero-terminated narrow string shape; SByte* is not marshalled, so a .NET string must
    /// first become bytes, for example through Marshal.StringToHGlobalAnsi, whose memory then needs
    /// Marshal.FreeHGlobal.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSSetFilename@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VCMSSetFilename(int p0, SByte* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSClear@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VCMSClear(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VCMSDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VCMSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VCMSCreate(); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPRestart@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPRestart(int p0); 

    /// <summary>
    /// Returns a one-byte bool read from native code on each call; nothing is cached on the managed
    /// side.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPbIsPlaying@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPbIsPlaying(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPStop(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPPause@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPPause(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPPlay@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPPlay(int p0); 

    /// <summary>
    /// Returns void while VAFPOpen returns a bool, so only opening reports failure.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VAFPClose(int p0); 

    /// <summary>
    /// Takes the source as a zero-terminated narrow string pointer with no length, unlike the reads
    /// that pair a buffer with its size.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPOpen@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VAFPOpen(int p0, SByte* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VAFPDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VAFPCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VAFPCreate(); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VEDDelete(int p0); 

    /// <summary>
    /// Returns an int rather than the one-byte bool most ClientInterface actions use, so its result
    /// carries more than yes or no and is compared as a code.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSendMail@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VEDSendMail(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDClearAttachments@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VEDClearAttachments(int p0); 

    /// <summary>
    /// char* is a UTF-16 pointer, two bytes per character, matching C# char; fixing a C# string
    /// yields such a pointer, and the runtime guarantees a '\0' char after the last character.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetBody@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetBody(int p0, char* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetSubject@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetSubject(int p0, char* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetPassword@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetPassword(int p0, char* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetUsername@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetUsername(int p0, char* p1);

    /// <summary>
    /// The bool argument crosses as one byte because of U1; without that attribute a bool parameter
    /// marshals as a four-byte BOOL.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VEDEnableSsl@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VEDEnableSsl(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetCCAddr@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetCCAddr(int p0, char* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetRcptAddr@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetRcptAddr(int p0, char* p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetFromAddr@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetFromAddr(int p0, char* p1);

    /// <summary>
    /// ushort limits the port to 0 through 65535: 587 passes as is, while 70000 needs an explicit
    /// cast and wraps to 4464.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetSmtpPort@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VEDSetSmtpPort(int p0, ushort p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDSetSmtpServer@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VEDSetSmtpServer(int p0, char* p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VEDCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VEDCreate(); 

    /// <summary>
    /// Converts the narrow string p3 to UTF-16 in p1 using the current locale's code page; p2 is
    /// the destination size in chars and p4 the most characters to convert, where 0xFFFFFFFF means
    /// truncate to fit. p0 receives the count written including the terminator: "abc" into a
    /// 10-char buffer gives 4.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "mbstowcs_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mbstowcs_s(uint* p0, char* p1, uint p2, SByte* p3, uint p4);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as a method name; it shares its export with
    /// AllocateMemManager and MemManagerAlloc and returns an untyped native pointer for a uint byte
    /// count.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Both arguments are raw pointers passed without marshalling and with no size, so each must
    /// address a complete object of the kind the CRT expects.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// Returns the square root of p0 * p0 + p1 * p1, the Euclidean length: (3, 4) gives 5 and (5,
    /// 12) gives 13.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_hypot", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double _hypot(double p0, double p1);

    /// <summary>
    /// Moves and sizes window p0 and places it after p1 in Z order; p4 and p5 are width and height,
    /// not right and bottom, so a rect (10, 10, 110, 60) passes 100 and 50. Flags in p6 can make it
    /// ignore some arguments; a zero return means failure, with the cause in the captured last
    /// error.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);

    /// <summary>
    /// Returns the metric chosen by index p0, or 0 on failure, so 0 is ambiguous for metrics whose
    /// real value can be zero.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetSystemMetrics", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetSystemMetrics(int p0); 

    /// <summary>
    /// Wide form of strcat_s: p1 counts chars, not bytes, so a char[64] buffer passes 64, not 128.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "wcscat_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcscat_s(char* p0, uint p1, char* p2);

    /// <summary>
    /// Reads key p1 in section p0 of file p5 into buffer p3 of p4 chars, copying default p2 when
    /// the key is missing. It returns the characters copied without the terminator; a value that
    /// does not fit is cut, so with an 8-char buffer a 10-character value returns 7. A file name
    /// with no path is looked up in the Windows directory.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5); 

    /// <summary>
    /// Same char-unit size rule as wcscat_s: copying a 63-character string needs p1 of at least 64.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "wcscpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int wcscpy_s(char* p0, uint p1, char* p2); 

    /// <summary>
    /// Narrow twin of GetPrivateProfileStringW with the same argument order; here p4 counts bytes,
    /// since each SByte holds one character.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetPrivateProfileStringA(SByte* p0, SByte* p1, SByte* p2, SByte* p3, uint p4, SByte* p5);

    /// <summary>
    /// Each successful CoInitialize on a thread, including one that returned S_FALSE, needs one
    /// matching call here on that same thread.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "CoUninitialize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CoUninitialize(); 

    /// <summary>
    /// p0 is reserved and must be null; the call joins the calling thread to a single-threaded COM
    /// apartment and returns 0 (S_OK) the first time, 1 (S_FALSE) when the thread is already
    /// initialized, and a negative HRESULT when the thread already uses a different model.
    /// </summary>
    [DllImport("ole32.dll", EntryPoint = "CoInitialize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CoInitialize(void* p0);

    /// <summary>
    /// Returns nonzero on success; once closed, the handle value can be given to a new object by
    /// the system, so a kept copy no longer refers to the old one.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* p0); 

    /// <summary>
    /// Blocks until handle p0 is signaled or p1 milliseconds pass; 0 only polls and 0xFFFFFFFF
    /// waits without limit. It returns 0 when signaled, 0x102 on timeout and 0xFFFFFFFF on failure,
    /// whose cause SetLastError makes readable through Marshal.GetLastWin32Error. A successful wait
    /// on an auto-reset event also resets it.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    /// <summary>
    /// On an auto-reset event one waiting thread is released and the event resets; a manual-reset
    /// event stays signaled until it is reset.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "SetEvent", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetEvent(void* p0);

    /// <summary>
    /// Suspends the thread for at least p0 milliseconds; 0 gives the rest of the time slice to a
    /// ready thread of equal priority, if there is one.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// p1 nonzero makes a manual-reset event and p2 nonzero starts it signaled; a null p3 creates
    /// an unnamed event. It returns null on failure, and when a named event already exists it
    /// returns that handle with the last error set to 183 (ERROR_ALREADY_EXISTS).
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateEventW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3); 

    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteBuffer(void* p0);

    /// <summary>
    /// These CRT exception helpers take only raw pointers and plain ints, so nothing is copied or
    /// converted on the way in and the runtime does not check what the pointers address.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1); 

    [DllImport("msvcr80.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize(); 

    [DllImport("msvcr80.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0); 

    [DllImport("msvcr80.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1); 

    [DllImport("msvcr80.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Adds p1 to the semaphore count and, when p2 is not null, stores the previous count there;
    /// the call fails and leaves the count unchanged if the sum would pass the maximum, so
    /// releasing 1 on a semaphore already at its maximum of 1 returns 0.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "ReleaseSemaphore", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseSemaphore(void* p0, int p1, int* p2);

    /// <summary>
    /// p1 is the initial count and p2 the maximum; the call fails unless p2 is above 0 and p1 lies
    /// between 0 and p2, so (0, 1) gives a semaphore that starts unavailable.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CreateSemaphoreW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateSemaphoreW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3); 

    /// <summary>
    /// Milliseconds since system start as a uint that wraps about every 49.7 days; unsigned
    /// subtraction still yields the right interval across a wrap, since 0x10 - 0xFFFFFFF0 is 32 in
    /// unchecked uint arithmetic.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetTickCount", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTickCount(); 

    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteString(SByte* p0); 

    [DllImport("msvcr80.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DeleteDefault(); 

    /// <summary>
    /// Raises a native C++ exception from the object p0 described by throw information p1 and does
    /// not return normally; declared stdcall with raw pointers, so nothing is marshalled.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Resizes a three-channel, one-byte-per-channel image: p0 source, p1 its size, p2 source row
    /// step in bytes, p3 source region, p4 destination, p5 its step, p6 destination region, p7 and
    /// p8 the x and y factors, p9 and p10 the shifts, p11 the interpolation mode and p12 a work
    /// buffer. Destination x equals source x times factor plus shift, so factor 0.5 turns a
    /// 640-wide region into 320. The IppStatus comes back unconverted, no last error is captured,
    /// and a bad status never throws.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiResizeSqrPixel_8u_C3R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiResizeSqrPixel_8u_C3R(byte* p0, IppiSize p1, int p2, IppiRect p3, byte* p4, int p5, IppiRect p6, double p7, double p8, double p9, double p10, int p11, byte* p12);

    /// <summary>
    /// Same argument order as the three-channel form; here a row step must cover at least the width
    /// in bytes, 640 for a 640-pixel row, where the three-channel form needs at least 1920.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiResizeSqrPixel_8u_C1R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiResizeSqrPixel_8u_C1R(byte* p0, IppiSize p1, int p2, IppiRect p3, byte* p4, int p5, IppiRect p6, double p7, double p8, double p9, double p10, int p11, byte* p12);

    /// <summary>
    /// Writes through p4 the work-buffer size that resizing needs for source region p0, destination
    /// region p1, channel count p2 and interpolation p3; the buffer later given to
    /// ippiResizeSqrPixel as p12 must be at least that large and sized with the same regions,
    /// channel count and mode.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiResizeGetBufSize", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiResizeGetBufSize(IppiRect p0, IppiRect p1, int p2, int p3, int* p4); 

    /// <summary>
    /// Reorders the three channels of every pixel in place; p3 points at three ints giving the new
    /// order, so {2, 1, 0} swaps the first and third channels and turns R,G,B bytes into B,G,R. A
    /// single buffer-and-step pair means source and destination are the same memory.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiSwapChannels_8u_C3IR", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiSwapChannels_8u_C3IR(byte* p0, int p1, IppiSize p2, int* p3); 

    /// <summary>
    /// Out-of-place form with separate source p0/p1 and destination p2/p3, so the original image is
    /// kept; p5 again points at three channel indices.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiSwapChannels_8u_C3R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiSwapChannels_8u_C3R(byte* p0, int p1, byte* p2, int p3, IppiSize p4, int* p5); 

    /// <summary>
    /// Flips a three-channel image about axis p5 from source p0/p1 into destination p2/p3; IppiAxis
    /// is passed by value as its underlying integer.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiMirror_8u_C3R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiMirror_8u_C3R(byte* p0, int p1, byte* p2, int p3, IppiSize p4, IppiAxis p5); 

    /// <summary>
    /// In-place single-channel flip: one buffer and one step, so the image is overwritten by its
    /// mirror.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiMirror_8u_C1IR", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiMirror_8u_C1IR(byte* p0, int p1, IppiSize p2, IppiAxis p3); 

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiMirror_8u_C1R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiMirror_8u_C1R(byte* p0, int p1, byte* p2, int p3, IppiSize p4, IppiAxis p5); 

    /// <summary>
    /// Converts planar 4:2:2 to planar 4:2:0; p0 and p2 each point at three plane pointers and p1
    /// and p3 at three row steps. 4:2:0 also halves chroma vertically: for a 640x480 frame the
    /// 320x480 chroma planes become 320x240 while luma stays 640x480.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiYCbCr422ToYCbCr420_8u_P3R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiYCbCr422ToYCbCr420_8u_P3R(byte** p0, int* p1, byte** p2, int* p3, IppiSize p4);

    /// <summary>
    /// Packs three-channel pixels into two-channel 4:2:2 output at two bytes per pixel: a 640-pixel
    /// row of 1920 source bytes gives 1280 destination bytes, so p3 must be at least 1280 for that
    /// width.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiRGBToYUV422_8u_C3C2R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiRGBToYUV422_8u_C3C2R(byte* p0, int p1, byte* p2, int p3, IppiSize p4); 

    /// <summary>
    /// XORs every 32-bit value in the region with the constant p0, in place; p2 is the row step in
    /// bytes, so 100 ints per row need 400. Applying the same constant twice restores the data,
    /// since x ^ k ^ k equals x.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiXorC_32s_C1IR", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiXorC_32s_C1IR(int p0, int* p1, int p2, IppiSize p3); 

    /// <summary>
    /// Reads one packed two-channel 4:2:2 buffer (p0 with step p1) and writes three planes through
    /// p2 and p3; the output name lists Cr before Cb, so the second plane pointer receives Cr and
    /// the third Cb.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiYCbCr422ToYCrCb420_8u_C2P3R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiYCbCr422ToYCrCb420_8u_C2P3R(byte* p0, int p1, byte** p2, int* p3, IppiSize p4);

    /// <summary>
    /// Takes three plane pointers and one packed destination but no row steps, so rows can only be
    /// found from the width: planes and output must be laid out with no padding after each row.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiYUV422ToRGB_8u_P3C3", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiYUV422ToRGB_8u_P3C3(byte** p0, byte* p1, IppiSize p2); 

    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiMirror_8u_C3IR", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiMirror_8u_C3IR(byte* p0, int p1, IppiSize p2, IppiAxis p3); 

    /// <summary>
    /// Same step-free shape as the 4:2:2 form; with 4:2:0 input each chroma plane is half the luma
    /// width and height, 320x240 for a 640x480 image.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiYUV420ToRGB_8u_P3C3", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiYUV420ToRGB_8u_P3C3(byte** p0, byte* p1, IppiSize p2); 

    /// <summary>
    /// Out-of-place XOR: source p0 with step p1, constant p2, destination p3 with step p4; the
    /// source stays unchanged.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiXorC_32s_C1R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiXorC_32s_C1R(int* p0, int p1, int p2, int* p3, int p4, IppiSize p5); 

    /// <summary>
    /// Halves a single-channel plane in both directions, so a 640x480 source region gives 320x240;
    /// p2 and p5 are the source and destination region sizes.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiSampleDownH2V2_JPEG_8u_C1R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiSampleDownH2V2_JPEG_8u_C1R(byte* p0, int p1, IppiSize p2, byte* p3, int p4, IppiSize p5); 

    /// <summary>
    /// Halves only horizontally: a 640x480 region becomes 320x480, the chroma shape of 4:2:2.
    /// </summary>
    [DllImport("GoldenStrideLib405.dll", EntryPoint = "ippiSampleDownH2V1_JPEG_8u_C1R", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IppStatus ippiSampleDownH2V1_JPEG_8u_C1R(byte* p0, int p1, IppiSize p2, byte* p3, int p4, IppiSize p5);

    /// <summary>
    /// Writes the overlap of p1 and p2 into p0 and returns nonzero; with no overlap it returns 0
    /// and empties p0. (0,0,10,10) and (5,5,20,20) give (5,5,10,10); right and bottom are
    /// exclusive, so (0,0,5,5) and (5,0,10,5) only touch and do not intersect.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "IntersectRect", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IntersectRect(tagRECT* p0, tagRECT* p1, tagRECT* p2);

    /// <summary>
    /// Returns -1 when p0 is earlier than p1, 0 when equal and 1 when later; FILETIME counts
    /// 100-nanosecond intervals, so one second is 10,000,000 units.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "CompareFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CompareFileTime(_FILETIME* p0, _FILETIME* p1);

    /// <summary>
    /// Splits a FILETIME into calendar fields with no time-zone change, so the result is in the
    /// same zone as the input; nonzero means success.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "FileTimeToSystemTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FileTimeToSystemTime(_FILETIME* p0, _SYSTEMTIME* p1);

    /// <summary>
    /// Converts the UTC time in p1 to local time in p2 under zone p0, or the currently active zone
    /// when p0 is null; GetSystemTimeAsFileTime, then FileTimeToSystemTime, then this call gives
    /// the present local wall-clock time.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "SystemTimeToTzSpecificLocalTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SystemTimeToTzSpecificLocalTime(_TIME_ZONE_INFORMATION* p0, _SYSTEMTIME* p1, _SYSTEMTIME* p2);

    /// <summary>
    /// Packs calendar fields back into a FILETIME and returns 0 for out-of-range fields such as
    /// month 13.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "SystemTimeToFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SystemTimeToFileTime(_SYSTEMTIME* p0, _FILETIME* p1);

    /// <summary>
    /// Inverse of SystemTimeToTzSpecificLocalTime: local time p1 becomes UTC in p2 under zone p0.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "TzSpecificLocalTimeToSystemTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int TzSpecificLocalTimeToSystemTime(_TIME_ZONE_INFORMATION* p0, _SYSTEMTIME* p1, _SYSTEMTIME* p2);

    /// <summary>
    /// Fills p0 with the current UTC time as a FILETIME; it returns nothing and reports no failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetSystemTimeAsFileTime", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void GetSystemTimeAsFileTime(_FILETIME* p0);

    /// <summary>
    /// Fills p0 and returns 0, 1 or 2 for unknown, standard or daylight time, or 0xFFFFFFFF on
    /// failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetTimeZoneInformation", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetTimeZoneInformation(_TIME_ZONE_INFORMATION* p0);

    /// <summary>
    /// tagPOINT goes by reference, so the callee reads and may overwrite the caller's own variable;
    /// use the point only after a true return.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSClientToScreen@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSClientToScreen(int p0, ref tagPOINT p1);

    /// <summary>
    /// Same reference pattern for a tagRECT; a false return says nothing about what the rectangle
    /// then holds.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetClientRect@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetClientRect(int p0, ref tagRECT p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetWindowRect@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetWindowRect(int p0, ref tagRECT p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSResize@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSResize(int p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// Returns an int, not a one-byte bool like most VVDS calls, so no U1 marshalling applies and
    /// the full 32-bit value counts.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSFillWithBlack@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSFillWithBlack(int p0);  

    /// <summary>
    /// ref byte hands over the address of one byte; passing ref frame[0] pins the whole array for
    /// the call and the native side reads onward from there, so the array must hold the full frame
    /// the other arguments describe. At 2 bytes per pixel, 640x480 needs 614,400 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB16@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB16(int p0, ref byte p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// Three bytes per pixel: a 640x480 frame is 921,600 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB24@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB24(int p0, ref byte p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// Four bytes per pixel: 640x480 needs 1,228,800 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawRGB32@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawRGB32(int p0, ref byte p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// Same eleven arguments as VVDSDrawYV12, bound to its own export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawYV12B@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawYV12B(int p0, ref byte p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10);

    /// <summary>
    /// YV12 keeps a full-size Y plane and two quarter-size chroma planes, 12 bits per pixel:
    /// 640x480 takes 307,200 + 76,800 + 76,800 = 460,800 bytes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDrawYV12@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSDrawYV12(int p0, ref byte p1, int p2, int p3, int p4, int p5, int p6, int p7, uint p8, uint p9, uint p10); 

    /// <summary>
    /// The ...2 forms add an int p1 right after the first argument and otherwise keep the shape of
    /// the unsuffixed form.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSClientToScreen2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSClientToScreen2(int p0, int p1, ref tagPOINT p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetClientRect2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetClientRect2(int p0, int p1, ref tagRECT p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetWindowRect2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSGetWindowRect2(int p0, int p1, ref tagRECT p2);

    /// <summary>
    /// Returns void and takes only the first int; no per-window argument exists here.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSResizeAll@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VVDSResizeAll(int p0); 

    /// <summary>
    /// VVDSResize plus the extra int p1: six ints, 24 bytes of stdcall arguments.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSResize2@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSResize2(int p0, int p1, int p2, int p3, int p4, int p5);

    /// <summary>
    /// ref char hands over one UTF-16 character's address; with no length argument the end must be
    /// marked inside the same array by a '\0' char, so "Cam1" needs a char[5].
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetTextOverlay2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VVDSSetTextOverlay2(int p0, int p1, ref char p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableTextOverlay2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VVDSEnableTextOverlay2(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetDrawMode2@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSSetDrawMode2(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, [MarshalAs(UnmanagedType.U1)]bool p3);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableSkipFrameWhenClipping2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSEnableSkipFrameWhenClipping2(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSIsDirectDrawAvailable2@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSIsDirectDrawAvailable2(int p0, int p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableHardwareAcceleration2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSEnableHardwareAcceleration2(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2);

    /// <summary>
    /// Bound to the _VVDSSetVisible2 export, so it takes the extra int p1 like the other ...2 forms
    /// even though its managed name has no suffix.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetVisible2@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VVDSSetVisible(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2); 

    /// <summary>
    /// Also bound to a ...2 export; it returns IntPtr, the type VVDSAdd and VVDSRemoveByHandle
    /// take, so a handle read here can go to them unchanged.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetHwnd2@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IntPtr VVDSGetHwnd(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSGetWndCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSGetWndCount(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSRemoveAll@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSRemoveAll(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSPrepareRemoveAll@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSPrepareRemoveAll(int p0); 

    /// <summary>
    /// IntPtr crosses as a pointer-sized value: 4 bytes in a 32-bit process, 8 in a 64-bit one.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSRemoveByHandle@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VVDSRemoveByHandle(int p0, IntPtr p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSRemove@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSRemove(int p0, int p1); 

    /// <summary>
    /// Returns an int for the IntPtr given; IntPtr.Zero is passed along like any other value, since
    /// the declaration checks nothing.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSAdd@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSAdd(int p0, IntPtr p1);

    /// <summary>
    /// Unsuffixed counterpart of VVDSSetTextOverlay2; the same '\0' terminator rule applies.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetTextOverlay@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VVDSSetTextOverlay(int p0, ref char p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableTextOverlay@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VVDSEnableTextOverlay(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSSetDrawMode@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSSetDrawMode(int p0, [MarshalAs(UnmanagedType.U1)]bool p1, [MarshalAs(UnmanagedType.U1)]bool p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableSkipFrameWhenClipping@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSEnableSkipFrameWhenClipping(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSIsDirectDrawAvailable@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSIsDirectDrawAvailable(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSEnableHardwareAcceleration@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSEnableHardwareAcceleration(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreateWindow@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VVDSCreateWindow(int p0, HWND__* p1, int p2, int p3, int p4, int p5);

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VVDSDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VVDSCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VVDSCreate(); 

    /// <summary>
    /// Two ints and no result; p1 reaches native code without any range check here.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVCameraLens@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVCameraLens(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVOsdMenu@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVOsdMenu(int p0, int p1); 

    /// <summary>
    /// Paired by name with VLVGetManualMode; both carry the flag as a one-byte bool.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVSetManualMode@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetManualMode(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    /// <summary>
    /// Twenty-one parameters: four ints, fifteen floats p4 through p18, then two ints. A float is a
    /// 32-bit IEEE single, so a double argument must be narrowed by a cast and keeps only about 7
    /// significant digits.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVPtzFixedWindowMove@72", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzFixedWindowMove(int p0, int p1, int p2, int p3, float p4, float p5, float p6, float p7, float p8, float p9, float p10, float p11, float p12, float p13, float p14, float p15, float p16, float p17, float p18, int p19, int p20); 

    /// <summary>
    /// Three floats then three one-byte bools; it differs from VLVPtzAbsoluteMove only by the int
    /// p1 in second place.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVPtzAbsoluteMoveWorldCoord@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzAbsoluteMoveWorldCoord(int p0, int p1, float p2, float p3, float p4, [MarshalAs(UnmanagedType.U1)]bool p5, [MarshalAs(UnmanagedType.U1)]bool p6, [MarshalAs(UnmanagedType.U1)]bool p7); 

    /// <summary>
    /// Eight ints, 32 bytes of stdcall arguments.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVPtzWindowMove@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzWindowMove(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVPtzAbsoluteMove@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPtzAbsoluteMove(int p0, float p1, float p2, float p3, [MarshalAs(UnmanagedType.U1)]bool p4, [MarshalAs(UnmanagedType.U1)]bool p5, [MarshalAs(UnmanagedType.U1)]bool p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVCallPreset@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVCallPreset(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVManualPtzStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVManualPtzStop(int p0); 

    /// <summary>
    /// byte p1 carries 0 through 255; a cast from 256 wraps to 0 and from 300 to 44.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVManualPtzStart@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVManualPtzStart(int p0, byte p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVJoystickPtzStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVJoystickPtzStop(int p0); 

    /// <summary>
    /// Three ints after the first and no result, so nothing here confirms the move.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVJoystickPtzMove@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVJoystickPtzMove(int p0, int p1, int p2, int p3); 

    /// <summary>
    /// Narrow buffer p2 with its length p3 after the int p1; the same buffer-plus-length shape
    /// recurs in VLVGetCameraName, VSCGetPreset and the alarm name reads.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPresetName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPresetName(int p0, int p1, ref SByte p2, int p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPresetCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VLVGetPresetCount(int p0); 

    /// <summary>
    /// The struct goes by reference, so its managed layout must match the native one field for
    /// field.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraStatus@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetCameraStatus(int p0, ref stCameraStatus p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetManualMode@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVGetManualMode(int p0); 

    /// <summary>
    /// Two buffer-and-length pairs, (p2, p3) and (p5, p6), each needing its own true size, plus int
    /// outputs p1, p4 and p7 and a 16-bit short p8 ranging from -32768 to 32767.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzInfo@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzInfo(int p0, ref int p1, ref SByte p2, int p3, ref int p4, ref SByte p5, int p6, ref int p7, ref short p8);

    /// <summary>
    /// Five float references and a trailing one-byte bool; the Ex form adds p4 and p5 to the three
    /// of VLVGetPtzPosition.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzPositionEx@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzPositionEx(int p0, ref float p1, ref float p2, ref float p3, ref float p4, ref float p5, [MarshalAs(UnmanagedType.U1)]bool p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetPtzPosition@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetPtzPosition(int p0, ref float p1, ref float p2, ref float p3, [MarshalAs(UnmanagedType.U1)]bool p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVbUseCameraPresets@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVbUseCameraPresets(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraUnidirectional@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVGetCameraUnidirectional(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraAbsoluteMode@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVGetCameraAbsoluteMode(int p0);

    /// <summary>
    /// A buffer read this way becomes a string with new string(sbyte*) inside a fixed block, which
    /// stops at the first zero byte.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraName@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VLVGetCameraName(int p0, ref SByte p1, int p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVGetCameraType@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VLVGetCameraType(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVbIsConnected@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVbIsConnected(int p0); 

    /// <summary>
    /// Close and PrepareClose are separate void exports with the same single-int shape.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVClose(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVPrepareClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVPrepareClose(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVAbortOpen@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVAbortOpen(int p0);

    /// <summary>
    /// Returns an int rather than a bool, so the value is compared as a code, not tested for truth.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VLVOpen@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VLVOpen(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVSetGeneralWizardMode@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSetGeneralWizardMode(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVSelectPreferedResolution@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VLVSelectPreferedResolution(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VLVSetConnectionInfo(int p0, int p1, ref SByte p2, int p3, int p4, ref SByte p5, ref SByte p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VLVDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VLVCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VLVCreate(); 

    /// <summary>
    /// ref long passes the address of a 64-bit variable the callee can write; read it only after a
    /// true return.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVPeekNextFrameTime@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVPeekNextFrameTime(int p0, ref long p1); 

    /// <summary>
    /// Takes the frame as ref byte, the same way the VVDS draw calls receive pixels.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVReleaseFrame@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVReleaseFrame(int p0, ref byte p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetNextFrame@40", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVGetNextFrame(int p0, ref IntPtr p1, ref int p2, ref int p3, ref int p4, ref int p5, ref long p6, ref long p7, ref stObjectElement p8, ref int p9);

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVExportStop@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVExportStop(int p0); 

    /// <summary>
    /// Two 64-bit values p1 and p2, a narrow string p3, two one-byte bools and three ints.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVExportStart@36", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVExportStart(int p0, long p1, long p2, ref SByte p3, [MarshalAs(UnmanagedType.U1)]bool p4, [MarshalAs(UnmanagedType.U1)]bool p5, int p6, int p7, int p8); 

    /// <summary>
    /// Int result plus a narrow buffer p1 with its length p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileDone@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileDone(int p0, ref SByte p1, int p2); 

    /// <summary>
    /// One ref int the callee can update; the int result is a code.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileContinue@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileContinue(int p0, ref int p1); 

    /// <summary>
    /// A 64-bit p1 by value and a ref int the callee can write.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFileBegin@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFileBegin(int p0, long p1, ref int p2); 

    /// <summary>
    /// 64-bit p1, narrow buffer p2 with length p3, and a one-byte bool p4.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVRequestLogFile@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VPVRequestLogFile(int p0, long p1, ref SByte p2, int p3, [MarshalAs(UnmanagedType.U1)]bool p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVSyncToTime@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVSyncToTime(int p0, long p1); 

    /// <summary>
    /// Same 12-byte shape as VPVSyncToTime.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVPlaybackAbsolute@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVPlaybackAbsolute(int p0, long p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVPlaybackNavigate@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVPlaybackNavigate(int p0, int p1, int p2); 

    /// <summary>
    /// Returns void, unlike VLVGetCameraName, so the buffer is the only output and no success flag
    /// exists.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetCameraName@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVGetCameraName(int p0, ref SByte p1, int p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetCameraType@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VPVGetCameraType(int p0); 

    /// <summary>
    /// stServerInfo is also what VSCRequestServerInfo takes, so one struct type serves both calls.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVGetServerInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VPVGetServerInfo(int p0, ref stServerInfo p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVbIsConnected@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VPVbIsConnected(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVClose(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVOpen@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VPVOpen(int p0);

    /// <summary>
    /// Same shape as VLVSetConnectionInfo: 28 bytes, with narrow strings p2, p5 and p6.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VPVSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VPVSetConnectionInfo(int p0, int p1, ref SByte p2, int p3, int p4, ref SByte p5, ref SByte p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVSetCallbackMode@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VPVSetCallbackMode(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VPVDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VPVCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VPVCreate();

    /// <summary>
    /// Returns an int code rather than a bool.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCPtzTourTestStop@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCPtzTourTestStop(int p0, int p1);

    /// <summary>
    /// One-byte bool p2, int p3 and a ref int p4 the callee can write.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCPtzTourTestStart@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCPtzTourTestStart(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, ref int p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCPtzPresetTest@24", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCPtzPresetTest(int p0, int p1, int p2, float p3, float p4, float p5); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCPtzPresetStore@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCPtzPresetStore(int p0, int p1, int p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCTestWatchdog@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCTestWatchdog(int p0); 

    /// <summary>
    /// Two ref byte arguments, each the start of a buffer; no lengths are passed, so each array
    /// must be as large as native code reads or writes.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCTestMotionDetector@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCTestMotionDetector(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, ref byte p3, ref byte p4); 

    /// <summary>
    /// Twenty-two parameters: narrow strings p13, p15 and p16, 16-bit ushort values p14 and p21 (0
    /// through 65535), a one-byte bool p2, and ints for the rest.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCChangePtzSettings@52", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCChangePtzSettings(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, ref SByte p13, ushort p14, ref SByte p15, ref SByte p16, int p17, int p18, int p19, int p20, ushort p21);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCVideoAdjust@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCVideoAdjust(int p0, int p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, [MarshalAs(UnmanagedType.U1)]bool p4, int p5, [MarshalAs(UnmanagedType.U1)]bool p6, int p7); 

    /// <summary>
    /// Narrow strings p5, p7, p8, p9 and p11, a ushort p6, one-byte bools p1, p10, p15 and p17, and
    /// ints for the rest.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCChangeVideoSource@84", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCChangeVideoSource(int p0, [MarshalAs(UnmanagedType.U1)]bool p1, int p2, int p3, int p4, ref SByte p5, ushort p6, ref SByte p7, ref SByte p8, ref SByte p9, [MarshalAs(UnmanagedType.U1)]bool p10, ref SByte p11, int p12, int p13, int p14, [MarshalAs(UnmanagedType.U1)]bool p15, int p16, [MarshalAs(UnmanagedType.U1)]bool p17, int p18, int p19, int p20, int p21);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestCfgFullSave@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestCfgFullSave(int p0, ref SByte p1, [MarshalAs(UnmanagedType.U1)]bool p2, int p3, int p4, int p5, int p6, ref stNetworkSettings p7); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgLicenseInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgLicenseInfo(int p0, ref stLicenseInfo p1); 

    /// <summary>
    /// stNetworkSettings is the type VSCRequestCfgFullSave takes as p7, so settings read here can
    /// be passed there by reference.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetNetworkSettings@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetNetworkSettings(int p0, ref stNetworkSettings p1); 

    /// <summary>
    /// Four ref int outputs in one call; each should reference its own variable, since the callee
    /// may write all four.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgPorts@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgPorts(int p0, ref int p1, ref int p2, ref int p3, ref int p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgVideoSource@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgVideoSource(int p0, int p1, ref SByte p2, int p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgVideoSourceCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCfgVideoSourceCount(int p0);

    /// <summary>
    /// The three ref bool outputs use U1: bool is not blittable, so the marshaller passes one-byte
    /// temporaries and copies them back, and the caller's variables change only once the call
    /// returns.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgProtocolById@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgProtocolById(int p0, int p1, ref SByte p2, int p3, [MarshalAs(UnmanagedType.U1)] ref bool p4, [MarshalAs(UnmanagedType.U1)] ref bool p5, [MarshalAs(UnmanagedType.U1)] ref bool p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgProtocol@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgProtocol(int p0, int p1, ref int p2, ref SByte p3, int p4, [MarshalAs(UnmanagedType.U1)] ref bool p5, [MarshalAs(UnmanagedType.U1)] ref bool p6, [MarshalAs(UnmanagedType.U1)] ref bool p7);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgProtocolCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCfgProtocolCount(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgCalibration@48", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgCalibration(int p0, int p1, ref int p2, ref int p3, ref SByte p4, int p5, [MarshalAs(UnmanagedType.U1)] ref bool p6, [MarshalAs(UnmanagedType.U1)] ref bool p7, ref int p8, ref short p9, ref int p10, IntPtr p11); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgCalibrationCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCfgCalibrationCount(int p0); 

    /// <summary>
    /// Same shape as VSCGetCfgProtocolById, bound to the brand export.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgBrandById@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgBrandById(int p0, int p1, ref SByte p2, int p3, [MarshalAs(UnmanagedType.U1)] ref bool p4, [MarshalAs(UnmanagedType.U1)] ref bool p5, [MarshalAs(UnmanagedType.U1)] ref bool p6); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgBrand@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgBrand(int p0, int p1, ref int p2, ref SByte p3, int p4, [MarshalAs(UnmanagedType.U1)] ref bool p5, [MarshalAs(UnmanagedType.U1)] ref bool p6, [MarshalAs(UnmanagedType.U1)] ref bool p7); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgBrandCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCfgBrandCount(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCfgFile@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCfgFile(int p0, ref SByte p1, int p2); 

    /// <summary>
    /// Returns an int code, like the other VSCRequest calls.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestCfgFull@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgFull(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCReleaseCfgAccess@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCReleaseCfgAccess(int p0); 

    /// <summary>
    /// Shares its signature with VSCRequestCfgAccess: the int and a one-byte bool.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestCfgAccessForce@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgAccessForce(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestCfgAccess@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCRequestCfgAccess(int p0, [MarshalAs(UnmanagedType.U1)]bool p1);

    /// <summary>
    /// First and Next share one signature: a narrow buffer p1 with length p2 and a raw IntPtr p3.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestNextCertificate@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestNextCertificate(int p0, ref SByte p1, int p2, IntPtr p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestFirstCertificate@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestFirstCertificate(int p0, ref SByte p1, int p2, IntPtr p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestSupportedRecordRes@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestSupportedRecordRes(int p0, int p1, ref stSupportedRecordRes p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestValidateOnline@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestValidateOnline(int p0, ref SByte p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestRemoveOnline@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestRemoveOnline(int p0, ref SByte p1); 

    /// <summary>
    /// Four narrow strings p1 through p4 and an int p5.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestRemoveByPhone@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestRemoveByPhone(int p0, ref SByte p1, ref SByte p2, ref SByte p3, ref SByte p4, int p5); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestActivateOnline@56", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestActivateOnline(int p0, ref SByte p1, [MarshalAs(UnmanagedType.U1)]bool p2, ref SByte p3, ref SByte p4, ref SByte p5, ref SByte p6, ref SByte p7, ref SByte p8, ref SByte p9, ref SByte p10, ref SByte p11, ref SByte p12, ref SByte p13); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestActivateByPhone@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestActivateByPhone(int p0, ref SByte p1, ref SByte p2, ref SByte p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestLicenseUpdate@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestLicenseUpdate(int p0, int p1, ref SByte p2, ref SByte p3, int p4); 

    /// <summary>
    /// Uses stLicenseInfo like VSCGetCfgLicenseInfo, plus a raw IntPtr p2.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestLicenseInfo@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestLicenseInfo(int p0, ref stLicenseInfo p1, IntPtr p2); 

    /// <summary>
    /// stSmtpSettings by reference, two narrow strings with no length arguments, so each must end
    /// in a zero byte, and a 16-bit short output p4.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestTestEmail@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestTestEmail(int p0, ref stSmtpSettings p1, ref SByte p2, ref SByte p3, ref short p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestServerDetails@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestServerDetails(int p0, ref SByte p1, int p2); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCRequestServerInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VSCRequestServerInfo(int p0, ref stServerInfo p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetStreamProfiles@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetStreamProfiles(int p0, ref stStreamProfilesDesc p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetLastNotification@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetLastNotification(int p0, ref stNotificationEvent p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCameraBandwidth@12", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCameraBandwidth(int p0, int p1, ref stBandwidthInfo p2); 

    /// <summary>
    /// Returns a uint from 0 to 4294967295; a value above 2147483647 turns negative if cast to int.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetServerBandwidth@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint VSCGetServerBandwidth(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetMetersInfo@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetMetersInfo(int p0, ref stMetersInfo p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCEnableBandwidthTransmission@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCEnableBandwidthTransmission(int p0, [MarshalAs(UnmanagedType.U1)]bool p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmPinStates@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmPinStates(int p0, ref uint p1, ref uint p2, ref uint p3, ref uint p4); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCSetAlarmPinState@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCSetAlarmPinState(int p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)]bool p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmOutputName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmOutputName(int p0, int p1, ref SByte p2, int p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmInputName@16", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetAlarmInputName(int p0, int p1, ref SByte p2, int p3); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmOutputType@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetAlarmOutputType(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmOutputCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetAlarmOutputCount(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetAlarmInputCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetAlarmInputCount(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetPreset@20", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetPreset(int p0, int p1, int p2, ref SByte p3, int p4); 

    /// <summary>
    /// Takes two ints, whereas VLVGetPresetCount takes one.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetPresetCount@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetPresetCount(int p0, int p1);

    /// <summary>
    /// Returns a 32-bit uint, so values up to 4294967295 arrive without a sign.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCameraPermissions@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint VSCGetCameraPermissions(int p0, int p1);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetGlobalPermissions@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint VSCGetGlobalPermissions(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetLastEnabledCamera@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetLastEnabledCamera(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCameraType@8", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCameraType(int p0, int p1); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCamera@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VSCGetCamera(int p0, int p1, ref SByte p2, int p3, [MarshalAs(UnmanagedType.U1)] ref bool p4, [MarshalAs(UnmanagedType.U1)] ref bool p5, ref int p6, [MarshalAs(UnmanagedType.U1)] ref bool p7); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetCameraCount@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCGetCameraCount(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCbIsConnected@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCbIsConnected(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCClose@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void VSCClose(int p0);

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCOpen@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCOpen(int p0);

    /// <summary>
    /// Three buffer-and-length pairs (p2, p3), (p5, p6) and (p7, p8) and two ref int outputs p1 and
    /// p4; each length must be the real size of its own buffer.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCGetConnectionInfo@32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSCGetConnectionInfo(int p0, ref int p1, ref SByte p2, int p3, ref int p4, ref SByte p5, int p6, ref SByte p7, int p8); 

    /// <summary>
    /// Narrow strings p2, p4 and p5, ints p1 and p3, and two one-byte bools.
    /// </summary>
    [DllImport("ClientInterface.dll", EntryPoint = "_VSCSetConnectionInfo@28", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VSCSetConnectionInfo(int p0, int p1, ref SByte p2, int p3, ref SByte p4, ref SByte p5, [MarshalAs(UnmanagedType.U1)]bool p6, [MarshalAs(UnmanagedType.U1)]bool p7); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCDelete@4", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool VSCDelete(int p0); 

    [DllImport("ClientInterface.dll", EntryPoint = "_VSCCreate@0", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int VSCCreate(); 

    /// <summary>
    /// No SetLastError here, unlike most CRT declarations in this class, so the Win32 last error is
    /// not captured; it returns an untyped pointer.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_getFiberPtrId", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Reports CRT runtime error p0 and ends the process, so it does not return to its caller.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    /// <summary>
    /// Seeds the value that stack-protected native functions save on entry and check on return; it
    /// has to run before any such function is entered, since reseeding while one is active makes
    /// its check fail.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "__security_init_cookie", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie(); 

    /// <summary>
    /// Runs the registered exit-time routines and flushes CRT streams but leaves the process
    /// running, so control comes back to the caller.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    /// <summary>
    /// Calls the current C++ terminate handler, whose default ends the process; it does not return.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate(); 

    /// <summary>
    /// Takes the exception-pointers structure an SEH filter receives, passed as is, and returns an
    /// int filter result.
    /// </summary>
    [DllImport("msvcr80.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0); 
}
