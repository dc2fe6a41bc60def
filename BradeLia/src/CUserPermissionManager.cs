/*
 * Holds a global permission bit mask and, for each of 32 cameras, a permission mask and an enabled
 * flag.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct CUserPermissionManager {
    [FieldOffset(4)] public uint nGlobalPerMask;
    [FieldOffset(8)] public fixed uint nCameraPerMask[32];
    [FieldOffset(136)] public fixed sbyte bCameraEnabled[32];
}
