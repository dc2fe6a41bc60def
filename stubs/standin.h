/* Stand-in for the Windows side of the suite (user32, kernel32, the C runtime, the video SDK).
   Shared declarations of the one native stand-in library built from this folder. */
#ifndef STANDIN_H
#define STANDIN_H
#include <stdint.h>
#include <stddef.h>
typedef uint16_t WCHAR16;   /* Windows wchar_t is 16 bits */

/* The below-2GB arena (helper C's crt.c): memory whose address C# may keep in a 32-bit int. */
void *arena_alloc(size_t n);
void arena_free(void *p);

/* The video SDK stand-in (sdk*.c): the server's state folder and its key=value files. */
typedef struct { char *k, *v; } sdk_kv;
typedef struct { sdk_kv *a; int n, cap; } sdk_kvs;
const char *sdk_dir(void);
void sdk_path(char *out, size_t dim, const char *name);
int sdk_kvs_load(sdk_kvs *s, const char *path);
int sdk_kvs_save(const sdk_kvs *s, const char *path);
void sdk_kvs_free(sdk_kvs *s);
const char *sdk_kvs_get(const sdk_kvs *s, const char *key);
void sdk_kvs_set(sdk_kvs *s, const char *key, const char *val);
void sdk_kvs_del_prefix(sdk_kvs *s, const char *prefix);
long sdk_kvs_geti(const sdk_kvs *s, const char *key, long def);
double sdk_kvs_getf(const sdk_kvs *s, const char *key, double def);
void sdk_kvs_seti(sdk_kvs *s, const char *key, long v);
void sdk_kvs_setf(sdk_kvs *s, const char *key, double v);
void sdk_cfg_presets_in(sdk_kvs *cfg);    /* server.txt presets -> configuration store */
void sdk_cfg_presets_out(sdk_kvs *cfg);   /* and back (sdk_vcss.c) */
void sdk_cfg_accounts_in(sdk_kvs *cfg);   /* server.txt accounts (the logins) -> configuration store */
void sdk_cfg_accounts_out(sdk_kvs *cfg);  /* and back (sdk_vcss.c) */
/* The server state (server.txt) under an inter-process lock: lock, read, change, save if dirty. */
sdk_kvs *sdk_srv_lock(void);
void sdk_srv_unlock(int dirty);
int sdk_srv_down(void);
void sdk_event_append(int source, int custom, int diag, const char *cmd, const char *p1, const char *p2);
void sdk_copy_str(char *dst, int dim, const char *src);
void sdk_copy_wstr(char *dst, int dim, const WCHAR16 *src);
void sdk_put_wstr(WCHAR16 *dst, int dim, const char *src);
long long sdk_utc_now_ft(void);   /* FILETIME units (100 ns since 1601) */
int sdk_handle_new(int family, void *obj);
void *sdk_handle_get(int family, int h);
void sdk_handle_free(int family, int h);
enum { SDK_VSC = 1, SDK_VLV, SDK_VPV, SDK_VVDS, SDK_VCMS, SDK_VAFP, SDK_VED, SDK_VCSS, SDK_VCLS, SDK_VSM, SDK_VJS, SDK_VWCS };
/* Generated camera picture: YV12 frame of camera cam at time t (ms), pan/tilt/zoom shifting it. */
void sdk_frame_yv12(unsigned char *buf, int w, int h, int cam, long long t_ms, double pan, double tilt, double zoom);
/* ---- Windows base (helper C: crt.c, kernel32*.c, user32_windows.c, ole32.c, advapi32.c) ---- */
/* More of the arena: realloc/calloc semantics of the C runtime; arena_contains tells arena memory. */
void *arena_realloc(void *p, size_t n);
void *arena_calloc(size_t count, size_t size);
int arena_contains(const void *p);
/* Kernel objects behind small-integer HANDLEs (multiples of 4, never 0): events, semaphores,
   mutexes, and plain objects of other kinds (the value ops is called with on close). */
typedef void *HANDLE;
enum { KOBJ_EVENT = 1, KOBJ_SEMAPHORE, KOBJ_MUTEX, KOBJ_OTHER };
HANDLE standin_handle_new(int kind, void *data, void (*on_close)(void *data));
void *standin_handle_data(HANDLE h, int kind);   /* NULL if h is not an open object of that kind */
HANDLE CreateEventW(void *sa, int bManualReset, int bInitialState, const WCHAR16 *lpName);
int SetEvent(HANDLE h);
int ResetEvent(HANDLE h);
HANDLE CreateSemaphoreW(void *sa, int lInitialCount, int lMaximumCount, const WCHAR16 *lpName);
int ReleaseSemaphore(HANDLE h, int lReleaseCount, int *lpPreviousCount);
HANDLE CreateMutexW(void *sa, int bInitialOwner, const WCHAR16 *lpName);
int ReleaseMutex(HANDLE h);
uint32_t WaitForSingleObject(HANDLE h, uint32_t dwMilliseconds);
int CloseHandle(HANDLE h);
#define WAIT_OBJECT_0 0u
#define WAIT_ABANDONED_0 0x80u
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu
void Sleep(uint32_t dwMilliseconds);
uint32_t GetTickCount(void);
/* FILETIME (100 ns since 1601-01-01 UTC) and SYSTEMTIME, Win32 layouts. */
typedef struct { uint32_t dwLowDateTime, dwHighDateTime; } FILETIME;
typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;
void GetSystemTimeAsFileTime(FILETIME *ft);
int SystemTimeToFileTime(const SYSTEMTIME *st, FILETIME *ft);
int FileTimeToSystemTime(const FILETIME *ft, SYSTEMTIME *st);
/* Strings: UTF-16 (Windows wchar) and the "ANSI" code page, which here is UTF-8 as in Mono's Ansi
   marshalling. Conversions return the units written including the terminator (dim limits it). */
size_t w16len(const WCHAR16 *s);
int w16_from_utf8(WCHAR16 *dst, int dim, const char *src);
int utf8_from_w16(char *dst, int dim, const WCHAR16 *src);
int standin_utf8_next(const unsigned char *s, size_t n, uint32_t *cp);   /* bad UTF-8 reads as cp1252 */
size_t standin_utf8_to_w16(WCHAR16 *dst, size_t dim, const char *src, size_t n);
size_t standin_w16_to_utf8(char *dst, size_t dim, const WCHAR16 *src, size_t n, size_t *written);
/* A Windows path (backslashes, any letter case, optional drive letter) as an existing Linux path
   when one matches case-insensitively, else with '/' separators. */
void standin_unix_path(char *out, size_t dim, const char *winpath);
#endif
