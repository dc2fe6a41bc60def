/* Stand-in for kernel32.dll's time calls: FILETIME (100 ns since 1601-01-01 UTC) and SYSTEMTIME, and
   this machine's time zone (the C library's tzset/localtime: TZ, /etc/localtime) as a Windows
   TIME_ZONE_INFORMATION with its yearly daylight saving rule. */
#define _GNU_SOURCE
#include "standin.h"
#include <time.h>
#include <string.h>

typedef struct
{
    int32_t Bias;
    WCHAR16 StandardName[32];
    SYSTEMTIME StandardDate;
    int32_t StandardBias;
    WCHAR16 DaylightName[32];
    SYSTEMTIME DaylightDate;
    int32_t DaylightBias;
} TIME_ZONE_INFORMATION;   /* 172 bytes, the Win32 layout */

#define EPOCH_1601_TO_1970 11644473600LL
#define TIME_ZONE_ID_UNKNOWN 0u
#define TIME_ZONE_ID_STANDARD 1u
#define TIME_ZONE_ID_DAYLIGHT 2u

/* Days since 1970-01-01 of a proleptic Gregorian date, and back. */
static int64_t days_from_civil(int64_t y, int m, int d)
{
    y -= m <= 2;
    int64_t era = (y >= 0 ? y : y - 399) / 400;
    int64_t yoe = y - era * 400;
    int64_t doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    return era * 146097 + yoe * 365 + yoe / 4 - yoe / 100 + doy - 719468;
}

static void civil_from_days(int64_t z, int *y, int *m, int *d)
{
    z += 719468;
    int64_t era = (z >= 0 ? z : z - 146096) / 146097;
    int64_t doe = z - era * 146097;
    int64_t yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
    int64_t doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
    int64_t mp = (5 * doy + 2) / 153;
    *d = (int)(doy - (153 * mp + 2) / 5 + 1);
    *m = (int)(mp < 10 ? mp + 3 : mp - 9);
    *y = (int)(yoe + era * 400 + (*m <= 2));
}

static int days_in_month(int y, int m)
{
    static const int dm[12] = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    return m == 2 && ((y % 4 == 0 && y % 100 != 0) || y % 400 == 0) ? 29 : dm[m - 1];
}

static int weekday(int64_t days1970) { return (int)(((days1970 % 7) + 11) % 7); }   /* 1970-01-01: Thursday */

/* Seconds since 1970 (UTC or wall clock, as the fields are) of a valid SYSTEMTIME; 0 when invalid. */
static int st_valid_secs(const SYSTEMTIME *st, int64_t *secs)
{
    if (!st || st->wYear < 1601 || st->wYear > 30827 || st->wMonth < 1 || st->wMonth > 12 || st->wDay < 1
        || st->wDay > days_in_month(st->wYear, st->wMonth) || st->wHour > 23 || st->wMinute > 59
        || st->wSecond > 59 || st->wMilliseconds > 999)
        return 0;
    *secs = days_from_civil(st->wYear, st->wMonth, st->wDay) * 86400 + st->wHour * 3600 + st->wMinute * 60 + st->wSecond;
    return 1;
}

static void secs_to_st(int64_t secs, int ms, SYSTEMTIME *st)
{
    int64_t days = secs >= 0 ? secs / 86400 : -((-secs + 86399) / 86400);
    int64_t rem = secs - days * 86400;
    int y, m, d;
    civil_from_days(days, &y, &m, &d);
    st->wYear = y;
    st->wMonth = m;
    st->wDay = d;
    st->wDayOfWeek = weekday(days);
    st->wHour = rem / 3600;
    st->wMinute = rem / 60 % 60;
    st->wSecond = rem % 60;
    st->wMilliseconds = ms;
}

static uint64_t ft_get(const FILETIME *ft) { return (uint64_t)ft->dwHighDateTime << 32 | ft->dwLowDateTime; }
static void ft_set(FILETIME *ft, uint64_t v) { ft->dwLowDateTime = (uint32_t)v; ft->dwHighDateTime = (uint32_t)(v >> 32); }

void GetSystemTimeAsFileTime(FILETIME *ft)
{
    struct timespec t;
    clock_gettime(CLOCK_REALTIME, &t);
    ft_set(ft, (uint64_t)(t.tv_sec + EPOCH_1601_TO_1970) * 10000000u + t.tv_nsec / 100);
}

int SystemTimeToFileTime(const SYSTEMTIME *st, FILETIME *ft)
{
    int64_t s;
    if (!ft || !st_valid_secs(st, &s))   /* wDayOfWeek is ignored */
        return 0;
    ft_set(ft, (uint64_t)(s + EPOCH_1601_TO_1970) * 10000000u + st->wMilliseconds * 10000u);
    return 1;
}

int FileTimeToSystemTime(const FILETIME *ft, SYSTEMTIME *st)
{
    if (!ft || !st)
        return 0;
    uint64_t v = ft_get(ft);
    if (v >> 63)
        return 0;
    secs_to_st((int64_t)(v / 10000000u) - EPOCH_1601_TO_1970, (int)(v % 10000000u / 10000u), st);
    return 1;
}

int CompareFileTime(const FILETIME *a, const FILETIME *b)
{
    uint64_t x = ft_get(a), y = ft_get(b);
    return x < y ? -1 : x > y;
}

/* ---- the time zone ---- */

static int local_off(time_t t, int *isdst)   /* seconds east of UTC at t */
{
    struct tm tm;
    localtime_r(&t, &tm);
    if (isdst)
        *isdst = tm.tm_isdst > 0;
    return (int)tm.tm_gmtoff;
}

/* The transition's wall-clock date as a Windows rule: month, weekday, its week in the month (5 = last). */
static void rule_of(int64_t wall, SYSTEMTIME *r)
{
    secs_to_st(wall, 0, r);
    r->wDay = r->wDay + 7 > days_in_month(r->wYear, r->wMonth) ? 5 : (r->wDay - 1) / 7 + 1;
    r->wYear = 0;
}

/* The transitions of the current year, found by stepping a day at a time and narrowing to the second. */
uint32_t GetTimeZoneInformation(TIME_ZONE_INFORMATION *tzi)
{
    if (!tzi)
        return 0xFFFFFFFFu;
    tzset();
    memset(tzi, 0, sizeof *tzi);
    time_t now = time(NULL);
    int dst_now, off_now = local_off(now, &dst_now), year;
    {
        SYSTEMTIME st;
        secs_to_st(now + off_now, 0, &st);
        year = st.wYear;
    }
    int64_t from = days_from_civil(year, 1, 1) * 86400 - 86400, to = days_from_civil(year + 1, 1, 1) * 86400 + 86400;
    int std_off = dst_now ? 0 : off_now, dst_off = dst_now ? off_now : 0, have_std = !dst_now, have_dst = dst_now;
    int64_t to_dst = 0, to_std = 0;   /* wall clock of the transitions, in the time they leave */
    int d0, o0 = local_off((time_t)from, &d0);
    for (int64_t t = from + 86400; t <= to; t += 86400)
    {
        int d1, o1 = local_off((time_t)t, &d1);
        if (d1 == d0)
            continue;
        int64_t lo = t - 86400, hi = t;   /* isdst is d0 at lo and d1 at hi */
        while (hi - lo > 1)
        {
            int64_t mid = lo + (hi - lo) / 2;
            int dm;
            local_off((time_t)mid, &dm);
            if (dm == d0) lo = mid; else hi = mid;
        }
        if (d1)
        {
            if (!to_dst) to_dst = hi + o0;
            dst_off = o1, have_dst = 1, std_off = o0, have_std = 1;
        }
        else
        {
            if (!to_std) to_std = hi + o0;
            std_off = o1, have_std = 1, dst_off = o0, have_dst = 1;
        }
        d0 = d1, o0 = o1;
    }
    const char *sn = tzname[0] ? tzname[0] : "", *dn = tzname[1] ? tzname[1] : sn;
    w16_from_utf8(tzi->StandardName, 32, sn);
    w16_from_utf8(tzi->DaylightName, 32, dn);
    if (!to_dst || !to_std || !have_std || !have_dst)   /* no daylight saving time this year */
    {
        tzi->Bias = -(have_std ? std_off : off_now) / 60;
        return TIME_ZONE_ID_UNKNOWN;
    }
    tzi->Bias = -std_off / 60;
    tzi->DaylightBias = -(dst_off - std_off) / 60;
    rule_of(to_dst, &tzi->DaylightDate);
    rule_of(to_std, &tzi->StandardDate);
    return dst_now ? TIME_ZONE_ID_DAYLIGHT : TIME_ZONE_ID_STANDARD;
}

/* Wall clock (seconds since 1970 as if UTC) at which a rule takes effect in a year. */
static int64_t rule_wall(const SYSTEMTIME *r, int year)
{
    int day;
    if (r->wYear)   /* an absolute date */
        day = r->wDay;
    else
    {
        int first = (r->wDayOfWeek - weekday(days_from_civil(year, r->wMonth, 1)) + 7) % 7 + 1;
        day = first + 7 * (r->wDay - 1);
        while (day > days_in_month(year, r->wMonth))
            day -= 7;
    }
    return days_from_civil(year, r->wMonth, day) * 86400 + r->wHour * 3600 + r->wMinute * 60 + r->wSecond;
}

/* Whether daylight time applies at t: utc != 0 for a UTC instant, else for a wall-clock time. */
static int tzi_in_dst(const TIME_ZONE_INFORMATION *tzi, int64_t t, int utc)
{
    if (!tzi->DaylightDate.wMonth || !tzi->StandardDate.wMonth)
        return 0;
    SYSTEMTIME st;
    secs_to_st(utc ? t - (tzi->Bias + tzi->StandardBias) * 60 : t, 0, &st);
    int64_t start = rule_wall(&tzi->DaylightDate, st.wYear), end = rule_wall(&tzi->StandardDate, st.wYear);
    if (utc)   /* the rules are in the wall time each transition leaves */
    {
        start += (tzi->Bias + tzi->StandardBias) * 60;
        end += (tzi->Bias + tzi->DaylightBias) * 60;
    }
    return start < end ? t >= start && t < end : t >= start || t < end;
}

/* A NULL zone is this machine's, with the C library's history of its rules. */
int SystemTimeToTzSpecificLocalTime(const TIME_ZONE_INFORMATION *tzi, const SYSTEMTIME *utc, SYSTEMTIME *local)
{
    int64_t s;
    if (!local || !st_valid_secs(utc, &s))
        return 0;
    int off;
    if (tzi)
        off = -(tzi->Bias + (tzi_in_dst(tzi, s, 1) ? tzi->DaylightBias : tzi->StandardBias)) * 60;
    else
    {
        tzset();
        off = local_off((time_t)s, NULL);
    }
    secs_to_st(s + off, utc->wMilliseconds, local);
    return 1;
}

int TzSpecificLocalTimeToSystemTime(const TIME_ZONE_INFORMATION *tzi, const SYSTEMTIME *local, SYSTEMTIME *utc)
{
    int64_t s;
    if (!utc || !st_valid_secs(local, &s))
        return 0;
    int64_t t;
    if (tzi)
        t = s + (tzi->Bias + (tzi_in_dst(tzi, s, 0) ? tzi->DaylightBias : tzi->StandardBias)) * 60;
    else
    {
        /* The offset before or after a change near s. A repeated hour is taken in daylight time, its
           first pass, and an hour skipped by the change in the offset that follows it, as the rule
           based conversion above does. */
        tzset();
        int64_t before = s - local_off((time_t)(s - 86400), NULL), after = s - local_off((time_t)(s + 86400), NULL);
        int ok_before = s - local_off((time_t)before, NULL) == before, ok_after = s - local_off((time_t)after, NULL) == after;
        t = ok_before && ok_after ? (before < after ? before : after) : ok_before ? before : after;
    }
    secs_to_st(t, local->wMilliseconds, utc);
    return 1;
}
