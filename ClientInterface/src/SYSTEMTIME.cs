using System.Runtime.InteropServices;

namespace ClientInterface
{
    /// <summary>
    /// The Win32 SYSTEMTIME record as kernel32's time calls take it (eight 16-bit fields).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public short Year;
        public short Month;
        public short DayOfWeek;
        public short Day;
        public short Hour;
        public short Minute;
        public short Second;
        public short Milliseconds;
    }
}
