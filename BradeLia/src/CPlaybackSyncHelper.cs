/*
 * Holds the state used to keep up to four cameras' playback in step: a per-camera enable flag,
 * pending frame time and last shown time, two master clocks, and the slow, step and
 * sleep-accounting fields. Module1's routines read and change all of it through a pointer.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
public unsafe struct CPlaybackSyncHelper {
    [FieldOffset(0)] public fixed sbyte bUseCam[4];
    [FieldOffset(8)] public fixed long nLastFrameTime[4];
    [FieldOffset(40)] public fixed long lLastShownTime[4];
    [FieldOffset(72)] public fixed int nMasterSyncData[4];
    [FieldOffset(88)] public long lCurMasterTime;
    [FieldOffset(96)] public sbyte bCommandChanged;
    [FieldOffset(100)] public int nSlowSpeed;
    [FieldOffset(104)] public sbyte bSlowBackward;
    [FieldOffset(108)] public uint nSleepOverCount;
    [FieldOffset(112)] public sbyte nSlowStatus;
    [FieldOffset(116)] public uint nSlowStatusStartTime;
    [FieldOffset(120)] public int nEnabledCamCount;
    [FieldOffset(124)] public int nMasterCamIdx;
    [FieldOffset(128)] public int nStepState;
    [FieldOffset(136)] public long lFakeCurMasterTime;
}
