/*
 * Converts Win32-style time values and does arithmetic on them: SYSTEMTIME calendar fields,
 * FILETIME 64-bit counts of 100-nanosecond ticks, and .NET DateTime. The zone-aware methods move a
 * value between UTC and a zone's local time through the NativeMethods wrappers, add or subtract on
 * the combined 64-bit FILETIME count, and convert back, so offsets count real elapsed time across
 * daylight-saving changes. Local midnight is found by zeroing the time fields of a local time and
 * converting that back to UTC. Elapsed seconds in a day are the UTC difference from that midnight.
 * Other methods format local times as zero-padded date and clock strings.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace ClientInterface
{
    /// <summary>
    /// Holds only static methods and no fields, so it is never instantiated.
    /// </summary>
    public struct DateTimeTools
    {
        /// <summary>
        /// Builds 00:00:00.000 local time on the given date and writes the UTC instant it maps to
        /// in the given zone into oMidnightUtcTime; DayOfWeek is left at zero.
        /// </summary>
        public static void CreateMidnightUtcTime(ref SYSTEMTIME oMidnightUtcTime, short nYear, short nMonth, short nDay, ref TIME_ZONE_INFORMATION oTimeZoneInfo)
        {
            SYSTEMTIME oLocalTime = new SYSTEMTIME();
            oLocalTime.Year = nYear;
            oLocalTime.Month = nMonth;
            oLocalTime.Day = nDay;
            oLocalTime.Hour = oLocalTime.Minute = oLocalTime.Second = oLocalTime.Milliseconds = 0;

            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZoneInfo, ref oLocalTime, out oMidnightUtcTime);
        }

        /// <summary>
        /// One second is 10,000,000 FILETIME ticks, so nSeconds = 90 adds 900,000,000 ticks; a
        /// negative count moves the time back.
        /// </summary>
        public static void AddSecToFileTime(ref FILETIME oFileTime, long nSeconds)
        {
            // Each half is cast through uint first so a low word with its top bit set is not
            // sign-extended into the high word.
            long nTime = (uint)oFileTime.dwHighDateTime;
            nTime <<= 32;
            nTime += (uint)oFileTime.dwLowDateTime;

            long nAdd = nSeconds;
            nAdd *= 10000000;
            // Adding on the full 64-bit value carries any overflow of the low word into the high
            // word.
            nTime += nAdd;

            uint temp = (uint)(nTime >> 32);
            oFileTime.dwHighDateTime = (int)temp;
            // The left-then-right shift keeps only the low 32 bits; the uint cast would drop the
            // sign-extended upper half anyway.
            temp = (uint)((nTime << 32) >> 32);
            oFileTime.dwLowDateTime = (int)temp;
        }


        /// <summary>
        /// Same as AddSecToFileTime but scaled by 10,000 ticks per millisecond, so 1,500 ms adds
        /// 15,000,000 ticks.
        /// </summary>
        public static void AddMsToFileTime(ref FILETIME oFileTime, long nMilliseconds)
        {
            long nTime = (uint)oFileTime.dwHighDateTime;
            nTime <<= 32;
            nTime += (uint)oFileTime.dwLowDateTime;

            long nAdd = nMilliseconds;
            nAdd *= 10000;
            nTime += nAdd;

            uint temp = (uint)(nTime >> 32);
            oFileTime.dwHighDateTime = (int)temp;
            temp = (uint)((nTime << 32) >> 32);
            oFileTime.dwLowDateTime = (int)temp;
        }

        /// <summary>
        /// Adds plain calendar seconds to a SYSTEMTIME with no zone involved, using FILETIME as the
        /// intermediate so month and year rollovers come from the conversion.
        /// </summary>
        public static void AddSystemTime(ref SYSTEMTIME oSystemTime, long nSeconds)
        {
            FILETIME oFileTime=new FILETIME();
            NativeMethods.SystemTimeToFileTime(ref oSystemTime, out oFileTime);
            AddSecToFileTime(ref oFileTime, nSeconds);
            NativeMethods.FileTimeToSystemTime(ref oFileTime, out oSystemTime);
        }


        /// <summary>
        /// Returns oTime2 minus oTime1 in 100-ns ticks, positive when oTime2 is the later time.
        /// </summary>
        public static long FileTimeDiff(ref FILETIME oTime1, ref FILETIME oTime2)
        {
            long nTime1 = (uint)oTime1.dwHighDateTime;
            nTime1 <<= 32;
            nTime1 += (uint)oTime1.dwLowDateTime;

            long nTime2 = (uint)oTime2.dwHighDateTime;
            nTime2 <<= 32;
            nTime2 += (uint)oTime2.dwLowDateTime;

            long nTimeDiff = nTime2 - nTime1;
            return nTimeDiff;
        }

        /// <summary>
        /// Same difference as FileTimeDiff, oTime2 minus oTime1, divided down to whole seconds.
        /// Integer division truncates toward zero, so -1.5 s gives -1 and 0.9 s gives 0.
        /// </summary>
        public static void FileTimeDiffInSeconds(ref long nSeconds, ref FILETIME oTime1, ref FILETIME oTime2)
        {
            long nTime1 = (uint)oTime1.dwHighDateTime;
            nTime1 <<= 32;
            nTime1 += (uint)oTime1.dwLowDateTime;
            long nTime2 = (uint)oTime2.dwHighDateTime;
            nTime2 <<= 32;
            nTime2 += (uint)oTime2.dwLowDateTime;

            long nTimeDiff = nTime2 - nTime1;
            nTimeDiff /= 10000000;
            nSeconds = nTimeDiff;
        }

        /// <summary>
        /// Each long is cast to short, so any value outside the short range has its high bits
        /// dropped. DayOfWeek is zeroed.
        /// </summary>
        public static void InitSystemTime(ref SYSTEMTIME oSystemTime, long nYear, long nMonth, long nDay, long nHour, long nMinute, long nSecond, long nMilliseconds)
        {
            oSystemTime.Year = (short)nYear;
            oSystemTime.Month = (short)nMonth;
            oSystemTime.Day = (short)nDay;
            oSystemTime.Hour = (short)nHour;
            oSystemTime.Minute = (short)nMinute;
            oSystemTime.Second = (short)nSecond;
            oSystemTime.Milliseconds = (short)nMilliseconds;
            oSystemTime.DayOfWeek = 0;
        }

        /// <summary>
        /// The arguments are swapped on the way to FileTimeDiffInSeconds, so the result is oTime1
        /// minus oTime2 in seconds, positive when oTime1 is later.
        /// </summary>
        public static void SystemTimeDiffInSeconds(ref long nSeconds, ref SYSTEMTIME oTime1, ref SYSTEMTIME oTime2)
        {
            FILETIME oFileTime1 = new FILETIME();
            FILETIME oFileTime2 = new FILETIME();

            NativeMethods.SystemTimeToFileTime(ref oTime1, out oFileTime1);
            NativeMethods.SystemTimeToFileTime(ref oTime2, out oFileTime2);

            FileTimeDiffInSeconds(ref nSeconds, ref oFileTime2, ref oFileTime1);
        }

        /// <summary>
        /// Returns whole seconds from the local midnight of oUtcTime's local date to oUtcTime. With
        /// a UTC+2 zone and UTC 22:30, local time is 00:30 on the next day, that midnight is 22:00
        /// UTC, and the result is 1800.
        /// </summary>
        public static long GetElapsedSecondsInDay(ref SYSTEMTIME oUtcTime, ref TIME_ZONE_INFORMATION oTimeZone)
        {
                FILETIME oFileTimeUtc = new FILETIME();
                NativeMethods.SystemTimeToFileTime(ref oUtcTime, out oFileTimeUtc);

                SYSTEMTIME oLocalTime = new SYSTEMTIME();
                NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oUtcTime, out oLocalTime);
                oLocalTime.Hour = 0;
                oLocalTime.Minute = 0;
                oLocalTime.Second = 0;
                oLocalTime.Milliseconds = 0;

                SYSTEMTIME oMidnightUtcTime = new SYSTEMTIME();
                NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oLocalTime, out oMidnightUtcTime);

                FILETIME oFileTimeMidnightUtc = new FILETIME();
                NativeMethods.SystemTimeToFileTime(ref oMidnightUtcTime, out oFileTimeMidnightUtc);

                // FileTimeDiff subtracts its first argument from its second, so this is the UTC
                // time minus the midnight, which is non-negative.
                long nDiff = FileTimeDiff(ref oFileTimeMidnightUtc, ref oFileTimeUtc);

                return (nDiff / 10000000);
        }
        /// <summary>
        /// Gives oUtcTime minus oMidnightUtcTime in whole seconds, because SystemTimeDiffInSeconds
        /// subtracts its third argument from its second.
        /// </summary>
        public static long GetElapsedSecondsSinceMidnight(ref SYSTEMTIME oMidnightUtcTime, ref SYSTEMTIME oUtcTime)
        {
            long nElapsedSeconds = 0;
            SystemTimeDiffInSeconds(ref nElapsedSeconds, ref oUtcTime, ref oMidnightUtcTime);
            return nElapsedSeconds;
        }

        /// <summary>
        /// Copies the fields as they are, with no zone conversion and no regard for DateTime.Kind.
        /// DayOfWeek is zeroed.
        /// </summary>
        public static void DateTimeToSystemTime(ref DateTime oDateTime, ref SYSTEMTIME oSystemTime)
        {
            oSystemTime.Year = (short)oDateTime.Year;
            oSystemTime.Month = (short)oDateTime.Month;
            oSystemTime.Day = (short)oDateTime.Day;
            oSystemTime.Hour = (short)oDateTime.Hour;
            oSystemTime.Minute = (short)oDateTime.Minute;
            oSystemTime.Second = (short)oDateTime.Second;
            oSystemTime.DayOfWeek = 0;
            oSystemTime.Milliseconds = (short)oDateTime.Millisecond;
        }
        /// <summary>
        /// Works on a copy so the caller's struct is not altered by the clamping below. DayOfWeek
        /// is not needed by DateTime and is not copied.
        /// </summary>
        public static void SystemTimeToDateTime(ref SYSTEMTIME oSystemTime, ref DateTime oDateTime)
        {
            SYSTEMTIME oST = new SYSTEMTIME();
            oST.Year = oSystemTime.Year;
            oST.Month = oSystemTime.Month;
            oST.Day = oSystemTime.Day;
            oST.Hour = oSystemTime.Hour;
            oST.Minute = oSystemTime.Minute;
            oST.Second = oSystemTime.Second;
            oST.Milliseconds = oSystemTime.Milliseconds;

            // Clamps only year, month and day, so a zeroed SYSTEMTIME becomes 1970-01-01 00:00:00.
            // Other out-of-range fields, such as month 13 or hour 24, still make the DateTime
            // constructor throw ArgumentOutOfRangeException.
            if (oST.Year < 1970)
                oST.Year = 1970;
            if (oST.Month <= 0)
                oST.Month = 1;
            if (oST.Day <= 0)
                oST.Day = 1;

            oDateTime = new DateTime(oST.Year, oST.Month, oST.Day, oST.Hour, oST.Minute, oST.Second, oST.Milliseconds);
        }
        /// <summary>
        /// Returns oTime1 minus oTime2 in 100-ns ticks, because the FILETIMEs are passed to
        /// FileTimeDiff in swapped order.
        /// </summary>
        public static long SystemTimeDiff(ref SYSTEMTIME oTime1, ref SYSTEMTIME oTime2)
        {
            FILETIME oFileTime1 = new FILETIME();
            FILETIME oFileTime2 = new FILETIME();

            NativeMethods.SystemTimeToFileTime(ref oTime1, out oFileTime1);
            NativeMethods.SystemTimeToFileTime(ref oTime2, out oFileTime2);
            return FileTimeDiff(ref oFileTime2, ref oFileTime1);
        }


        /// <summary>
        /// Returns the length in seconds of the given local calendar date in the zone. This is
        /// 86400 on most days and differs on days with a daylight-saving change, for example 82800
        /// when the clocks move forward one hour.
        /// </summary>
        public static long GetSecondsInDate(ref SYSTEMTIME oLocalDate, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            SYSTEMTIME oST=new SYSTEMTIME ();
            oST.Year=oLocalDate.Year;
            oST.Month=oLocalDate.Month;
            oST.Day=oLocalDate.Day;
            oST.DayOfWeek=oLocalDate.DayOfWeek;
            oST.Hour = 0;
            oST.Minute = 0;
            oST.Second = 0;
            oST.Milliseconds = 0;

            SYSTEMTIME oUtcTime1 = new SYSTEMTIME();
            SYSTEMTIME oUtcTime2 = new SYSTEMTIME();

            FILETIME oFileTime = new FILETIME();

            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oST, out oUtcTime1); // the process is from local to utc here
            // Adding a day to the zone-free local value gives the next calendar date's local
            // midnight. The zone conversion comes only afterwards, so the 86400 is not affected by
            // a clock change.
            NativeMethods.SystemTimeToFileTime(ref oST, out oFileTime);
            AddSecToFileTime(ref oFileTime, 24 * 60 * 60);

            // This overwrites oST with the next day's fields, including its DayOfWeek.
            NativeMethods.FileTimeToSystemTime(ref oFileTime, out oST);
            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oST, out oUtcTime2);

            // Subtracts the earlier UTC midnight from the later one; the ticks are divided down to
            // seconds on return.
            long s = SystemTimeDiff(ref oUtcTime2, ref oUtcTime1);
            return s / 10000000;
        }

        /// <summary>
        /// oLocalDate is passed by value, so zeroing its time fields does not reach the caller. The
        /// seconds are added in UTC, so they count real elapsed time. If the clocks move forward
        /// one hour at 02:00, nSeconds = 10800 yields "04:00:00.000".
        /// </summary>
        public static void TimeStringFromLocalDayAndSeconds(ref string oString, SYSTEMTIME oLocalDate, long nSeconds, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            oLocalDate.Hour = 0;
            oLocalDate.Minute = 0;
            oLocalDate.Second = 0;
            oLocalDate.Milliseconds = 0;

            SYSTEMTIME oUtcTime = new SYSTEMTIME();
            FILETIME oFileTime = new FILETIME();
            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oLocalDate, out oUtcTime);
            NativeMethods.SystemTimeToFileTime(ref oUtcTime, out oFileTime);
            AddSecToFileTime(ref oFileTime, nSeconds);
            NativeMethods.FileTimeToSystemTime(ref oFileTime, out oUtcTime);
            NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oUtcTime, out oLocalDate);
            // Only the clock time is kept. Offsets of a day or more wrap into the next day's
            // clock, and the fraction is always written as ".000".
            oString = oLocalDate.Hour.ToString("D02") + ":" + oLocalDate.Minute.ToString("D02") + ":" + oLocalDate.Second.ToString("D02") + ".000";
        }
        /// <summary>
        /// Millisecond version of TimeStringFromLocalDayAndSeconds. It has the same by-value date
        /// and UTC addition, and it writes the real milliseconds with three digits.
        /// </summary>
        public static void TimeStringFromLocalDayAndMilliseconds(ref string oString, SYSTEMTIME oLocalDate, long nMilliseconds, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            oLocalDate.Hour = 0;
            oLocalDate.Minute = 0;
            oLocalDate.Second = 0;
            oLocalDate.Milliseconds = 0;

            SYSTEMTIME oUtcTime = new SYSTEMTIME();
            FILETIME oFileTime = new FILETIME();
            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oLocalDate, out oUtcTime);
            NativeMethods.SystemTimeToFileTime(ref oUtcTime, out oFileTime);
            AddMsToFileTime(ref oFileTime, nMilliseconds);
            NativeMethods.FileTimeToSystemTime(ref oFileTime, out oUtcTime);
            NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oUtcTime, out oLocalDate);
            oString = oLocalDate.Hour.ToString("D02") + ":" + oLocalDate.Minute.ToString("D02") + ":" + oLocalDate.Second.ToString("D02") + "." + oLocalDate.Milliseconds.ToString("D03");
        }


        /// <summary>
        /// Reorders the arguments for the native call and adds nothing else.
        /// </summary>
        public static void LocalTimeToUtcTime(ref SYSTEMTIME oLocalTime, ref SYSTEMTIME oUtcTime, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oLocalTime, out oUtcTime);
        }
        public static void UtcTimeToLocalTime(ref SYSTEMTIME oUtcTime, ref SYSTEMTIME oLocalTime, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oUtcTime, out oLocalTime);
        }
        /// <summary>
        /// Fills three outputs from one UTC instant: the local clock string, the local date as a
        /// DateTime, and the seconds elapsed since that local date's midnight. The elapsed seconds
        /// are computed the same way as in GetElapsedSecondsInDay.
        /// </summary>
        public static void GetTimeStringAndElapsedSecondsAndLocalDate(ref SYSTEMTIME oUtcTime, ref string oString, ref long nElapsedSeconds, ref DateTime oLocalDate, ref TIME_ZONE_INFORMATION oTimeZone)
        {

            SYSTEMTIME oLocalTime = new SYSTEMTIME();
            NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oUtcTime, out oLocalTime);
            oString = oLocalTime.Hour.ToString("D02") + ":" + oLocalTime.Minute.ToString("D02") + ":" + oLocalTime.Second.ToString("D02") + "." + oLocalTime.Milliseconds.ToString("D03");

            FILETIME oFileTimeUtc = new FILETIME();
            NativeMethods.SystemTimeToFileTime(ref oUtcTime, out oFileTimeUtc);


            oLocalTime.Hour = 0;
            oLocalTime.Minute = 0;
            oLocalTime.Second = 0;
            oLocalTime.Milliseconds = 0;
            // The clamped year, month and day are used both for oLocalDate and for the midnight
            // converted below.
            if (oLocalTime.Year < 1970)
                oLocalTime.Year = 1970;
            if (oLocalTime.Month <= 0)
                oLocalTime.Month = 1;
            if (oLocalTime.Day <= 0)
                oLocalTime.Day = 1;

            oLocalDate = new DateTime(oLocalTime.Year, oLocalTime.Month, oLocalTime.Day);

            SYSTEMTIME oMidnightUtcTime = new SYSTEMTIME();
            NativeMethods.TzSpecificLocalTimeToSystemTime(ref oTimeZone, ref oLocalTime, out oMidnightUtcTime);

            FILETIME oFileTimeMidnightUtc = new FILETIME();
            NativeMethods.SystemTimeToFileTime(ref oMidnightUtcTime, out oFileTimeMidnightUtc);

            long nDiff = FileTimeDiff(ref oFileTimeMidnightUtc, ref oFileTimeUtc);
            nElapsedSeconds = nDiff / 10000000;
        }
        /// <summary>
        /// nUtcTime is a raw FILETIME tick count, split here into its high and low 32-bit words.
        /// When bIncludeDate is false the clock time is always written and bIncludeTime is ignored.
        /// When the date is included without the time, bIncludeMs has no effect.
        /// </summary>
        public static string GetDateTimeString(long nUtcTime, bool bIncludeDate, bool bIncludeTime, bool bIncludeMs, ref TIME_ZONE_INFORMATION oTimeZone)
        {
            FILETIME oFileTime;
            oFileTime.dwHighDateTime = (int)(nUtcTime >> 32);
            // The shift pair isolates the low 32 bits, and the int cast keeps that bit pattern
            // even when bit 31 is set.
            oFileTime.dwLowDateTime = (int)((nUtcTime << 32) >> 32);
            SYSTEMTIME oSystemTimeUtc;
            NativeMethods.FileTimeToSystemTime(ref oFileTime, out oSystemTimeUtc);
            SYSTEMTIME oSystemTimeLocal;
            NativeMethods.SystemTimeToTzSpecificLocalTime(ref oTimeZone, ref oSystemTimeUtc, out oSystemTimeLocal);
            string oResult = "";
            if (bIncludeDate == true)
            {
                if (bIncludeTime == true)
                {
                    if (bIncludeMs == true)
                    {
                        // Produces "yyyy-MM-dd HH:mm:ss.fff" from the local fields; the shorter
                        // branches below drop the trailing parts.
                        oResult = oSystemTimeLocal.Year.ToString("D04") + "-" + oSystemTimeLocal.Month.ToString("D02") + "-" + oSystemTimeLocal.Day.ToString("D02") + " " + oSystemTimeLocal.Hour.ToString("D02") + ":" + oSystemTimeLocal.Minute.ToString("D02") + ":" + oSystemTimeLocal.Second.ToString("D02") + "." + oSystemTimeLocal.Milliseconds.ToString("D03");
                    }
                    else
                    {
                        oResult = oSystemTimeLocal.Year.ToString("D04") + "-" + oSystemTimeLocal.Month.ToString("D02") + "-" + oSystemTimeLocal.Day.ToString("D02") + " " + oSystemTimeLocal.Hour.ToString("D02") + ":" + oSystemTimeLocal.Minute.ToString("D02") + ":" + oSystemTimeLocal.Second.ToString("D02");
                    }
                }
                else
                {
                    oResult = oSystemTimeLocal.Year.ToString("D04") + "-" + oSystemTimeLocal.Month.ToString("D02") + "-" + oSystemTimeLocal.Day.ToString("D02");
                }
            }
            else
            {
                if (bIncludeMs == true)
                {
                    oResult = oSystemTimeLocal.Hour.ToString("D02") + ":" + oSystemTimeLocal.Minute.ToString("D02") + ":" + oSystemTimeLocal.Second.ToString("D02") + "." + oSystemTimeLocal.Milliseconds.ToString("D03");
                }
                else
                {
                    oResult = oSystemTimeLocal.Hour.ToString("D02") + ":" + oSystemTimeLocal.Minute.ToString("D02") + ":" + oSystemTimeLocal.Second.ToString("D02");
                }
            }

            return oResult;
        }



    }


}
