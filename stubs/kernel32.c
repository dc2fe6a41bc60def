/* Stand-in for kernel32.dll: kernel objects (events, semaphores, mutexes) behind small-integer handles on
   pthreads, waits, critical sections, interlocked counters, Sleep and the tick count, processor times,
   code page conversion, debug output and file calls with Windows paths.
   Names of named objects are known within this process only. */
#define _GNU_SOURCE
#include "standin.h"
#include <pthread.h>
#include <time.h>
#include <errno.h>
#include <string.h>
#include <stdlib.h>
#include <stdio.h>
#include <unistd.h>
#include <dirent.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <linux/futex.h>

/* ---- kernel objects ---- */

typedef struct kobj
{
    int kind, refs;          /* refs: open handles plus threads waiting on it */
    WCHAR16 *name;
    int manual, signaled;    /* event */
    int count, max;          /* semaphore */
    uint32_t owner, depth;   /* mutex: owning thread and recursion */
    void *data;              /* other kinds */
    void (*on_close)(void *data);
    struct kobj *next_named;
} kobj;

#define MAX_HANDLES 65536
static kobj *g_slot[MAX_HANDLES];
static int g_free_hint;
static kobj *g_named;
static pthread_mutex_t g_k = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_cv;
static pthread_once_t g_cv_once = PTHREAD_ONCE_INIT;

static void cv_init(void)
{
    pthread_condattr_t a;
    pthread_condattr_init(&a);
    pthread_condattr_setclock(&a, CLOCK_MONOTONIC);
    pthread_cond_init(&g_cv, &a);
}

static uint32_t thread_id(void)
{
    static __thread uint32_t tid;
    if (!tid)
        tid = (uint32_t)syscall(SYS_gettid);
    return tid;
}

/* The slot of a handle. Only its low 32 bits count: declarations that pass handles as int may leave
   the upper half of the register undefined. */
static int slot_of(HANDLE h)
{
    uint32_t v = (uint32_t)(uintptr_t)h;
    return !v || (v & 3) || v / 4 > MAX_HANDLES ? -1 : (int)(v / 4 - 1);
}

static kobj *obj_of(HANDLE h)   /* under g_k */
{
    int i = slot_of(h);
    return i < 0 ? NULL : g_slot[i];
}

static HANDLE slot_new(kobj *o)   /* under g_k */
{
    for (int n = 0; n < MAX_HANDLES; n++)
    {
        int i = (g_free_hint + n) % MAX_HANDLES;
        if (!g_slot[i])
        {
            g_slot[i] = o;
            o->refs++;
            g_free_hint = i + 1;
            return (HANDLE)(uintptr_t)((i + 1) * 4);
        }
    }
    return NULL;
}

static void obj_release(kobj *o)   /* under g_k */
{
    if (--o->refs > 0)
        return;
    if (o->name)
    {
        kobj **l = &g_named;
        while (*l != o)
            l = &(*l)->next_named;
        *l = o->next_named;
        free(o->name);
    }
    if (o->on_close)
        o->on_close(o->data);
    free(o);
}

static int w16cmp(const WCHAR16 *a, const WCHAR16 *b)
{
    while (*a && *a == *b)
        a++, b++;
    return *a - *b;
}

/* A new object, or with a name already in use by an object of the same kind, that object. */
static HANDLE create(int kind, const WCHAR16 *name, kobj *init)
{
    pthread_once(&g_cv_once, cv_init);
    pthread_mutex_lock(&g_k);
    kobj *o = NULL;
    if (name && *name)
        for (o = g_named; o && w16cmp(o->name, name); o = o->next_named)
            ;
    HANDLE h = NULL;
    if (o)
        h = o->kind == kind ? slot_new(o) : NULL;   /* the name of another kind of object: fails */
    else if ((o = malloc(sizeof *o)))
    {
        *o = *init;
        o->kind = kind;
        o->refs = 0;
        o->name = NULL;
        if (name && *name)
        {
            size_t n = (w16len(name) + 1) * sizeof(WCHAR16);
            if ((o->name = malloc(n)))
            {
                memcpy(o->name, name, n);
                o->next_named = g_named;
                g_named = o;
            }
        }
        if (!(h = slot_new(o)))
        {
            o->refs = 1;
            obj_release(o);
        }
    }
    pthread_mutex_unlock(&g_k);
    return h;
}

HANDLE standin_handle_new(int kind, void *data, void (*on_close)(void *data))
{
    kobj init = { .data = data, .on_close = on_close };
    return create(kind, NULL, &init);
}

void *standin_handle_data(HANDLE h, int kind)
{
    pthread_mutex_lock(&g_k);
    kobj *o = obj_of(h);
    void *d = o && o->kind == kind ? o->data : NULL;
    pthread_mutex_unlock(&g_k);
    return d;
}

HANDLE CreateEventW(void *sa, int bManualReset, int bInitialState, const WCHAR16 *lpName)
{
    kobj init = { .manual = bManualReset != 0, .signaled = bInitialState != 0 };
    return create(KOBJ_EVENT, lpName, &init);
}

HANDLE CreateSemaphoreW(void *sa, int lInitialCount, int lMaximumCount, const WCHAR16 *lpName)
{
    if (lMaximumCount <= 0 || lInitialCount < 0 || lInitialCount > lMaximumCount)
        return NULL;
    kobj init = { .count = lInitialCount, .max = lMaximumCount };
    return create(KOBJ_SEMAPHORE, lpName, &init);
}

HANDLE CreateMutexW(void *sa, int bInitialOwner, const WCHAR16 *lpName)
{
    kobj init = { .owner = bInitialOwner ? thread_id() : 0, .depth = bInitialOwner ? 1 : 0 };
    return create(KOBJ_MUTEX, lpName, &init);
}

/* Changes an object's state under the lock and wakes the waiters; op returns the call's result. */
static int change(HANDLE h, int kind, int (*op)(kobj *o, intptr_t a, intptr_t b), intptr_t a, intptr_t b)
{
    pthread_once(&g_cv_once, cv_init);
    pthread_mutex_lock(&g_k);
    kobj *o = obj_of(h);
    int r = o && o->kind == kind ? op(o, a, b) : 0;
    if (r)
        pthread_cond_broadcast(&g_cv);
    pthread_mutex_unlock(&g_k);
    return r;
}

static int op_set(kobj *o, intptr_t a, intptr_t b) { o->signaled = (int)a; return 1; }

static int op_release_sem(kobj *o, intptr_t a, intptr_t b)
{
    int n = (int)a;
    if (n <= 0 || n > o->max - o->count)   /* would go above the maximum: nothing changes */
        return 0;
    if (b)
        *(int *)b = o->count;
    o->count += n;
    return 1;
}

static int op_release_mutex(kobj *o, intptr_t a, intptr_t b)
{
    if (o->owner != thread_id())   /* only the owner may release */
        return 0;
    if (--o->depth == 0)
        o->owner = 0;
    return 1;
}

int SetEvent(HANDLE h) { return change(h, KOBJ_EVENT, op_set, 1, 0); }
int ResetEvent(HANDLE h) { return change(h, KOBJ_EVENT, op_set, 0, 0); }
int ReleaseSemaphore(HANDLE h, int lReleaseCount, int *lpPreviousCount)
{
    return change(h, KOBJ_SEMAPHORE, op_release_sem, lReleaseCount, (intptr_t)lpPreviousCount);
}
int ReleaseMutex(HANDLE h) { return change(h, KOBJ_MUTEX, op_release_mutex, 0, 0); }

static int ready(kobj *o, uint32_t tid)
{
    switch (o->kind)
    {
    case KOBJ_EVENT: return o->signaled;
    case KOBJ_SEMAPHORE: return o->count > 0;
    case KOBJ_MUTEX: return o->owner == 0 || o->owner == tid;
    }
    return 0;
}

static void take(kobj *o, uint32_t tid)
{
    if (o->kind == KOBJ_EVENT && !o->manual)
        o->signaled = 0;
    else if (o->kind == KOBJ_SEMAPHORE)
        o->count--;
    else if (o->kind == KOBJ_MUTEX)
    {
        o->owner = tid;
        o->depth++;
    }
}

uint32_t WaitForSingleObject(HANDLE h, uint32_t dwMilliseconds)
{
    pthread_once(&g_cv_once, cv_init);
    uint32_t tid = thread_id(), r;
    struct timespec end;
    clock_gettime(CLOCK_MONOTONIC, &end);
    end.tv_sec += dwMilliseconds / 1000;
    end.tv_nsec += (long)(dwMilliseconds % 1000) * 1000000;
    if (end.tv_nsec >= 1000000000)
    {
        end.tv_sec++;
        end.tv_nsec -= 1000000000;
    }
    pthread_mutex_lock(&g_k);
    kobj *o = obj_of(h);
    if (!o || o->kind == KOBJ_OTHER)
    {
        pthread_mutex_unlock(&g_k);
        return WAIT_FAILED;
    }
    o->refs++;   /* a CloseHandle meanwhile does not free it under the waiter */
    for (;;)
    {
        if (ready(o, tid))
        {
            take(o, tid);
            r = WAIT_OBJECT_0;
            break;
        }
        if (dwMilliseconds == 0)
        {
            r = WAIT_TIMEOUT;
            break;
        }
        if (dwMilliseconds == INFINITE)
            pthread_cond_wait(&g_cv, &g_k);
        else if (pthread_cond_timedwait(&g_cv, &g_k, &end) == ETIMEDOUT && !ready(o, tid))
        {
            r = WAIT_TIMEOUT;
            break;
        }
    }
    obj_release(o);
    pthread_mutex_unlock(&g_k);
    return r;
}

int CloseHandle(HANDLE h)
{
    pthread_mutex_lock(&g_k);
    kobj *o = obj_of(h);
    if (o)
    {
        g_slot[slot_of(h)] = NULL;
        obj_release(o);
    }
    pthread_mutex_unlock(&g_k);
    return o != NULL;
}

/* ---- critical sections ----
   The Win32 x86 layout (DebugInfo, LockCount, RecursionCount, OwningThread, LockSemaphore, SpinCount,
   4 bytes each), used this way: LockCount counts the threads waiting, OwningThread holds the owner's
   thread id and is the futex they wait on. All zero is a free section, so zeroed memory works too. */
typedef struct { int32_t debug, waiters, depth; uint32_t owner; int32_t sem, spin; } CRITSEC;

static void futex(uint32_t *addr, int op, uint32_t val)
{
    syscall(SYS_futex, addr, op | FUTEX_PRIVATE_FLAG, val, NULL, NULL, 0);
}

int TryEnterCriticalSection(CRITSEC *cs)
{
    uint32_t tid = thread_id(), free_ = 0;
    if (__atomic_load_n(&cs->owner, __ATOMIC_ACQUIRE) == tid)
    {
        cs->depth++;
        return 1;
    }
    if (!__atomic_compare_exchange_n(&cs->owner, &free_, tid, 0, __ATOMIC_SEQ_CST, __ATOMIC_SEQ_CST))
        return 0;
    cs->depth = 1;
    return 1;
}

void EnterCriticalSection(CRITSEC *cs)
{
    while (!TryEnterCriticalSection(cs))
    {
        __atomic_add_fetch(&cs->waiters, 1, __ATOMIC_SEQ_CST);
        uint32_t v = __atomic_load_n(&cs->owner, __ATOMIC_SEQ_CST);
        if (v)
            futex(&cs->owner, FUTEX_WAIT, v);
        __atomic_sub_fetch(&cs->waiters, 1, __ATOMIC_SEQ_CST);
    }
}

void LeaveCriticalSection(CRITSEC *cs)
{
    if (cs->owner != thread_id() || --cs->depth > 0)
        return;
    __atomic_store_n(&cs->owner, 0, __ATOMIC_SEQ_CST);
    if (__atomic_load_n(&cs->waiters, __ATOMIC_SEQ_CST) > 0)
        futex(&cs->owner, FUTEX_WAKE, 1);
}

int InterlockedIncrement(int32_t *p) { return __atomic_add_fetch(p, 1, __ATOMIC_SEQ_CST); }
int InterlockedDecrement(int32_t *p) { return __atomic_sub_fetch(p, 1, __ATOMIC_SEQ_CST); }

/* ---- time ---- */

void Sleep(uint32_t dwMilliseconds)
{
    if (dwMilliseconds == 0)
    {
        sched_yield();
        return;
    }
    struct timespec t = { dwMilliseconds / 1000, (long)(dwMilliseconds % 1000) * 1000000 };
    while (nanosleep(&t, &t) && errno == EINTR)
        ;
}

uint32_t GetTickCount(void)   /* milliseconds since the system started, wrapping after 49.7 days */
{
    struct timespec t;
    clock_gettime(CLOCK_BOOTTIME, &t);
    return (uint32_t)((uint64_t)t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

/* Idle, kernel (idle included, as on Windows) and user time of all processors, from /proc/stat. */
int GetSystemTimes(FILETIME *idle, FILETIME *kernel, FILETIME *user)
{
    unsigned long long v[8] = { 0 };
    FILE *f = fopen("/proc/stat", "r");
    int n = f ? fscanf(f, "cpu %llu %llu %llu %llu %llu %llu %llu %llu", v, v + 1, v + 2, v + 3, v + 4, v + 5, v + 6, v + 7) : 0;
    if (f)
        fclose(f);
    if (n < 4)
        return 0;
    uint64_t tick = 10000000ull / (uint64_t)sysconf(_SC_CLK_TCK);
    uint64_t t[3] = { (v[3] + v[4]) * tick, (v[2] + v[3] + v[4] + v[5] + v[6]) * tick, (v[0] + v[1] + v[7]) * tick };
    FILETIME *out[3] = { idle, kernel, user };
    for (int i = 0; i < 3; i++)
        if (out[i])
        {
            out[i]->dwLowDateTime = (uint32_t)t[i];
            out[i]->dwHighDateTime = (uint32_t)(t[i] >> 32);
        }
    return 1;
}

/* ---- strings ---- */

/* Code page 0 (ANSI), 1 (OEM), 3 (thread ANSI) and 65001 are UTF-8 here; 1252 and 28591 as named. */
int MultiByteToWideChar(uint32_t CodePage, uint32_t dwFlags, const char *lpMultiByteStr, int cbMultiByte,
                        WCHAR16 *lpWideCharStr, int cchWideChar)
{
    if (!lpMultiByteStr || cbMultiByte == 0 || cchWideChar < 0 || (cchWideChar && !lpWideCharStr))
        return 0;
    size_t n = cbMultiByte < 0 ? strlen(lpMultiByteStr) + 1 : (size_t)cbMultiByte, need;
    if (CodePage == 0 || CodePage == 1 || CodePage == 3 || CodePage == 65001)
    {
        need = standin_utf8_to_w16(NULL, 0, lpMultiByteStr, n);
        if (cchWideChar && need <= (size_t)cchWideChar)
            standin_utf8_to_w16(lpWideCharStr, cchWideChar, lpMultiByteStr, n);
    }
    else if (CodePage == 1252 || CodePage == 28591)
    {
        need = n;
        for (size_t i = 0; cchWideChar && need <= (size_t)cchWideChar && i < n; i++)
        {
            unsigned char c = lpMultiByteStr[i];
            uint32_t cp = c;
            if (CodePage == 1252 && c >= 0x80 && c < 0xa0)
                standin_utf8_next(&c, 1, &cp);   /* a lone byte 0x80..0x9f reads as cp1252 */
            lpWideCharStr[i] = (WCHAR16)cp;
        }
    }
    else
        return 0;
    if (cchWideChar && need > (size_t)cchWideChar)   /* ERROR_INSUFFICIENT_BUFFER */
        return 0;
    return (int)need;
}

/* With no debugger attached, as here, Windows shows the text nowhere. */
void OutputDebugStringW(const WCHAR16 *lpOutputString)
{
}

/* ---- files ---- */

void standin_unix_path(char *out, size_t dim, const char *winpath)
{
    char p[4096];
    size_t n = 0;
    const char *s = winpath ? winpath : "";
    if (((s[0] | 0x20) >= 'a' && (s[0] | 0x20) <= 'z') && s[1] == ':')   /* the drive letter goes */
        s += 2;
    for (; *s && n + 1 < sizeof p; s++)
    {
        char c = *s == '\\' ? '/' : *s;
        if (c == '/' && n && p[n - 1] == '/')
            continue;
        p[n++] = c;
    }
    p[n] = 0;
    struct stat st;
    if (stat(p, &st) == 0 || !n)
    {
        snprintf(out, dim, "%s", p);
        return;
    }
    /* Component by component, a name that does not exist is looked for in any letter case. */
    char res[4096];
    size_t r = 0;
    int lost = 0;
    res[0] = 0;
    if (p[0] == '/')
        res[r++] = '/', res[r] = 0;
    char *save, *part;
    for (part = strtok_r(p, "/", &save); part; part = strtok_r(NULL, "/", &save))
    {
        char name[1024];
        snprintf(name, sizeof name, "%s", part);
        if (!lost && strcmp(part, ".") && strcmp(part, ".."))
        {
            char probe[4096];
            snprintf(probe, sizeof probe, "%s%s", res, part);
            if (lstat(probe, &st) != 0)
            {
                DIR *d = opendir(r ? res : ".");
                struct dirent *e;
                lost = 1;
                while (d && (e = readdir(d)))
                    if (!strcasecmp(e->d_name, part))
                    {
                        snprintf(name, sizeof name, "%s", e->d_name);
                        lost = 0;
                        break;
                    }
                if (d)
                    closedir(d);
            }
        }
        r += snprintf(res + r, sizeof res - r, "%s/", name);
        if (r >= sizeof res)
            break;
    }
    if (r > 1 && r < sizeof res)   /* no trailing '/' */
        res[r - 1] = 0;
    snprintf(out, dim, "%s", res);
}

int DeleteFileA(const char *lpFileName)
{
    char p[4096];
    struct stat st;
    standin_unix_path(p, sizeof p, lpFileName);
    if (stat(p, &st) != 0 || S_ISDIR(st.st_mode))   /* DeleteFile removes files only */
        return 0;
    return unlink(p) == 0;
}

#define INVALID_FILE_ATTRIBUTES 0xFFFFFFFFu
uint32_t GetFileAttributesW(const WCHAR16 *lpFileName)
{
    char u[4096], p[4096];
    struct stat st;
    if (!lpFileName)
        return INVALID_FILE_ATTRIBUTES;
    utf8_from_w16(u, sizeof u, lpFileName);
    standin_unix_path(p, sizeof p, u);
    if (stat(p, &st) != 0)
        return INVALID_FILE_ATTRIBUTES;
    uint32_t a = S_ISDIR(st.st_mode) ? 0x10u : 0x20u;   /* DIRECTORY, else ARCHIVE */
    const char *base = strrchr(p, '/');
    if (access(p, W_OK) != 0)
        a |= 0x1u;   /* READONLY */
    if ((base ? base[1] : p[0]) == '.')
        a |= 0x2u;   /* HIDDEN */
    return a;
}
