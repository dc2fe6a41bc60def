using System.Runtime.InteropServices;

namespace ClientInterface
{
    /// <summary>
    /// The Win32 TIME_ZONE_INFORMATION record (names are 32 UTF-16 characters), filled by
    /// GetTimeZoneInformation and passed to the local/UTC conversions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TIME_ZONE_INFORMATION
    {
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string StandardName;
        public SYSTEMTIME StandardDate;
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DaylightName;
        public SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }
}
