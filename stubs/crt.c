/* Stand-in for the Microsoft C runtime (msvcr80.dll, msvcr100.dll, msvcrt.dll, "crt"): operator new and
   delete (the decorated ??2@YAPAXI@Z and ??3@YAXPAX@Z reach msvc_new and msvc_delete through <dllentry>),
   the heap, the _s string functions, strtoul, _strrev, _hypot, rand/srand and memmove with the Windows
   types (32-bit size_t and unsigned long, 16-bit wchar_t).
   The heap is an arena mapped below 2 GB, because the decompiled code keeps pointers in 32-bit ints:
   size classes with free lists for small blocks, an address-ordered free list with coalescing for large
   ones, one lock. The CRT functions whose Linux twins take the same argument types (tolower, fgetc, fputc,
   ungetc ...) are not repeated here: Mono finds them in the C library this library depends on. */
#define _GNU_SOURCE
#include "standin.h"
#include <sys/mman.h>
#include <pthread.h>
#include <string.h>
#include <errno.h>
#include <math.h>
#include <stdio.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define HDR 16u
#define MAGIC_USED 0x414e5241u   /* "ARNA" */
#define MAGIC_FREE 0x45455246u   /* "FREE" */
#define LARGE_MIN 65536u         /* blocks above the largest class below this (header included) are large */
#define NCLASS 64

typedef struct { uint32_t size, magic, cls, next; } hdr_t;   /* size: whole block, header included */

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;
static uintptr_t g_base, g_end, g_top;   /* mapping, and the bump pointer within it */
static uint32_t g_small[NCLASS];         /* free lists per size class (addresses of headers) */
static uint32_t g_large;                 /* large free blocks, ascending addresses */
static uint32_t g_class_size[NCLASS];
static int g_nclass;

static void arena_init(void)
{
    /* Below Mono's JIT code (near 0x40900000) first, then the rest of the low 2 GB. */
    static const uintptr_t tries[][2] = {
        { 0x10000000, 0x30000000 }, { 0x10000000, 0x20000000 }, { 0x10000000, 0x10000000 },
        { 0x50000000, 0x2f000000 }, { 0x08000000, 0x08000000 }, { 0x50000000, 0x10000000 },
    };
    for (size_t i = 0; i < sizeof tries / sizeof tries[0] && !g_base; i++)
    {
        void *p = mmap((void *)tries[i][0], tries[i][1], PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == MAP_FAILED)
            continue;
        if ((uintptr_t)p != tries[i][0])   /* a kernel without MAP_FIXED_NOREPLACE took it as a hint */
        {
            munmap(p, tries[i][1]);
            continue;
        }
        g_base = (uintptr_t)p;
        g_end = g_base + tries[i][1];
    }
#ifdef MAP_32BIT
    if (!g_base)
    {
        void *p = mmap(NULL, 0x20000000, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_32BIT, -1, 0);
        if (p != MAP_FAILED && (uintptr_t)p + 0x20000000 <= 0x80000000u)
        {
            g_base = (uintptr_t)p;
            g_end = g_base + 0x20000000;
        }
    }
#endif
    if (!g_base)
        fprintf(stderr, "standin: no address space below 2 GB for the C runtime heap\n");
    g_top = g_base;
    /* Classes 16, 32 ... 128 then four steps per doubling up to LARGE_MIN. */
    uint32_t s = 16;
    while (s < LARGE_MIN && g_nclass < NCLASS)
    {
        g_class_size[g_nclass++] = s;
        s = s < 128 ? s + 16 : s + (1u << (31 - __builtin_clz(s))) / 4;
    }
}

static int class_of(uint32_t total)
{
    int lo = 0, hi = g_nclass - 1;
    while (lo < hi)
    {
        int mid = (lo + hi) / 2;
        if (g_class_size[mid] >= total) hi = mid; else lo = mid + 1;
    }
    return lo;
}

static hdr_t *H(uint32_t a) { return (hdr_t *)(uintptr_t)a; }

static void *bump(uint32_t total)
{
    if (g_end - g_top < total)
        return NULL;
    hdr_t *h = (hdr_t *)g_top;
    g_top += total;
    h->size = total;
    return h;
}

static void *alloc_locked(size_t n)
{
    if (n > 0x7fff0000u)
        return NULL;
    uint32_t total = ((uint32_t)n + HDR + 15) & ~15u;
    hdr_t *h;
    if (total <= g_class_size[g_nclass - 1])
    {
        int c = class_of(total);
        total = g_class_size[c];
        if (g_small[c])
        {
            h = H(g_small[c]);
            g_small[c] = h->next;
        }
        else if (!(h = bump(total)))
            return NULL;
        h->cls = c;
    }
    else
    {
        total = (total + 4095) & ~4095u;
        uint32_t *link = &g_large;
        while (*link && H(*link)->size < total)
            link = &H(*link)->next;
        if (*link)
        {
            h = H(*link);
            if (h->size - total >= 4096)   /* keep the rest as a free block */
            {
                hdr_t *rest = (hdr_t *)((char *)h + total);
                rest->size = h->size - total;
                rest->magic = MAGIC_FREE;
                rest->next = h->next;
                *link = (uint32_t)(uintptr_t)rest;
                h->size = total;
            }
            else
                *link = h->next;
        }
        else if (!(h = bump(total)))
            return NULL;
        h->cls = NCLASS;
    }
    h->magic = MAGIC_USED;
    h->next = 0;
    return (char *)h + HDR;
}

static hdr_t *header_of(const void *p)
{
    uintptr_t a = (uintptr_t)p;
    if (a < g_base + HDR || a >= g_top || (a & 15))
        return NULL;
    hdr_t *h = (hdr_t *)(a - HDR);
    return h->magic == MAGIC_USED ? h : NULL;
}

/* The whole pages within [from, to) go back to the system; a page shared with a live block stays. */
static void release_pages(uintptr_t from, uintptr_t to)
{
    from = (from + 4095) & ~(uintptr_t)4095;
    to &= ~(uintptr_t)4095;
    if (to > from)
        madvise((void *)from, to - from, MADV_DONTNEED);
}

static void free_locked(void *p)
{
    hdr_t *h = header_of(p);
    if (!h)   /* not a live block of this heap: a foreign, stale or garbage pointer is left alone */
        return;
    h->magic = MAGIC_FREE;
    if (h->cls < NCLASS)
    {
        h->next = g_small[h->cls];
        g_small[h->cls] = (uint32_t)(uintptr_t)h;
        return;
    }
    uint32_t a = (uint32_t)(uintptr_t)h, *link = &g_large;
    hdr_t *prev = NULL;
    while (*link && *link < a)
    {
        prev = H(*link);
        link = &prev->next;
    }
    h->next = *link;
    *link = a;
    if (h->next && a + h->size == h->next)   /* merge with the block after */
    {
        h->size += H(h->next)->size;
        h->next = H(h->next)->next;
    }
    if (prev && (uint32_t)(uintptr_t)prev + prev->size == a)   /* and with the one before */
    {
        prev->size += h->size;
        prev->next = h->next;
        h = prev;
    }
    if ((uintptr_t)h + h->size == g_top)   /* the top of the arena goes back to the bump pointer */
    {
        uint32_t *l = &g_large;
        while (*l != (uint32_t)(uintptr_t)h)
            l = &H(*l)->next;
        *l = h->next;
        g_top = (uintptr_t)h;
        if (h->size >= (32u << 20))   /* a big top goes back to the system; smaller ones are kept for reuse */
            release_pages((uintptr_t)h, (uintptr_t)h + h->size);
    }
}

void *arena_alloc(size_t n)
{
    pthread_once(&g_once, arena_init);
    pthread_mutex_lock(&g_lock);
    void *p = alloc_locked(n);
    pthread_mutex_unlock(&g_lock);
    return p;
}

void arena_free(void *p)
{
    if (!p)
        return;
    pthread_once(&g_once, arena_init);
    pthread_mutex_lock(&g_lock);
    free_locked(p);
    pthread_mutex_unlock(&g_lock);
}

int arena_contains(const void *p)
{
    pthread_once(&g_once, arena_init);
    return (uintptr_t)p >= g_base && (uintptr_t)p < g_end;
}

void *arena_calloc(size_t count, size_t size)
{
    if (size && count > 0x7fff0000u / size)
        return NULL;
    void *p = arena_alloc(count * size);
    if (p)
        memset(p, 0, count * size);
    return p;
}

void *arena_realloc(void *p, size_t n)
{
    if (!p)
        return arena_alloc(n);
    if (!n)   /* the Microsoft runtime frees the block and returns NULL */
    {
        arena_free(p);
        return NULL;
    }
    pthread_mutex_lock(&g_lock);
    hdr_t *h = header_of(p);
    uint32_t have = h ? h->size - HDR : 0;
    pthread_mutex_unlock(&g_lock);
    if (!h)
        return NULL;
    if (n <= have && n >= have / 2)
        return p;
    void *q = arena_alloc(n);
    if (q)
    {
        memcpy(q, p, n < have ? n : have);
        arena_free(p);
    }
    return q;
}

/* operator new(size_t) and operator delete(void *), 32-bit size_t. Out of memory gives NULL: no native
   C++ exception can reach the managed callers. */
void *msvc_new(uint32_t size)
{
    return arena_alloc(size ? size : 1);
}

void msvc_delete(void *p)
{
    arena_free(p);
}

/* ---- strings ---- */

#define STRUNCATE 80

int strcpy_s(char *dst, uint32_t size, const char *src)
{
    if (!dst || !size)
        return errno = EINVAL;
    if (!src)
    {
        dst[0] = 0;
        return errno = EINVAL;
    }
    uint32_t n = (uint32_t)strnlen(src, size);
    if (n >= size)
    {
        dst[0] = 0;
        return errno = ERANGE;
    }
    memcpy(dst, src, n + 1);
    return 0;
}

int strcat_s(char *dst, uint32_t size, const char *src)
{
    if (!dst || !size)
        return errno = EINVAL;
    uint32_t d = (uint32_t)strnlen(dst, size);
    if (!src || d == size)   /* no source, or a destination with no terminator in it */
    {
        dst[0] = 0;
        return errno = EINVAL;
    }
    uint32_t n = (uint32_t)strnlen(src, size - d);
    if (d + n >= size)
    {
        dst[0] = 0;
        return errno = ERANGE;
    }
    memcpy(dst + d, src, n + 1);
    return 0;
}

size_t w16len(const WCHAR16 *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

static uint32_t w16nlen(const WCHAR16 *s, uint32_t max)
{
    uint32_t n = 0;
    while (n < max && s[n])
        n++;
    return n;
}

int wcscpy_s(WCHAR16 *dst, uint32_t size, const WCHAR16 *src)
{
    if (!dst || !size)
        return errno = EINVAL;
    if (!src)
    {
        dst[0] = 0;
        return errno = EINVAL;
    }
    uint32_t n = w16nlen(src, size);
    if (n >= size)
    {
        dst[0] = 0;
        return errno = ERANGE;
    }
    memcpy(dst, src, (n + 1) * sizeof(WCHAR16));
    return 0;
}

int wcscat_s(WCHAR16 *dst, uint32_t size, const WCHAR16 *src)
{
    if (!dst || !size)
        return errno = EINVAL;
    uint32_t d = w16nlen(dst, size);
    if (!src || d == size)
    {
        dst[0] = 0;
        return errno = EINVAL;
    }
    uint32_t n = w16nlen(src, size - d);
    if (d + n >= size)
    {
        dst[0] = 0;
        return errno = ERANGE;
    }
    memcpy(dst + d, src, (n + 1) * sizeof(WCHAR16));
    return 0;
}

/* UTF-8 <-> UTF-16 (the "ANSI" code page of this stand-in is UTF-8, as Mono's Ansi marshalling).
   Bytes that are not UTF-8 are taken as Windows-1252, the Western code page the files were written in. */
static const uint16_t cp1252[32] = {
    0x20ac, 0x81, 0x201a, 0x192, 0x201e, 0x2026, 0x2020, 0x2021, 0x2c6, 0x2030, 0x160, 0x2039, 0x152, 0x8d, 0x17d, 0x8f,
    0x90, 0x2018, 0x2019, 0x201c, 0x201d, 0x2022, 0x2013, 0x2014, 0x2dc, 0x2122, 0x161, 0x203a, 0x153, 0x9d, 0x17e, 0x178 };

/* Decodes one character at s (n bytes left); returns the bytes used and the code point in *cp. */
int standin_utf8_next(const unsigned char *s, size_t n, uint32_t *cp)
{
    unsigned c = s[0];
    int len = c < 0x80 ? 1 : (c & 0xe0) == 0xc0 ? 2 : (c & 0xf0) == 0xe0 ? 3 : (c & 0xf8) == 0xf0 ? 4 : 0;
    uint32_t v = len == 1 ? c : len == 2 ? c & 0x1f : len == 3 ? c & 0x0f : c & 0x07;
    if (len == 0 || (size_t)len > n)
        goto bad;
    for (int i = 1; i < len; i++)
    {
        if ((s[i] & 0xc0) != 0x80)
            goto bad;
        v = (v << 6) | (s[i] & 0x3f);
    }
    if ((len == 2 && v < 0x80) || (len == 3 && v < 0x800) || (len == 4 && (v < 0x10000 || v > 0x10ffff)) || (v >= 0xd800 && v < 0xe000))
        goto bad;
    *cp = v;
    return len;
bad:
    *cp = c >= 0x80 && c < 0xa0 ? cp1252[c - 0x80] : c;
    return 1;
}

/* UTF-16 units for src (n bytes, or up to its terminator when n is (size_t)-1); writes at most dim units
   into dst (dst may be NULL to measure). Returns the units the whole conversion needs. */
size_t standin_utf8_to_w16(WCHAR16 *dst, size_t dim, const char *src, size_t n)
{
    const unsigned char *s = (const unsigned char *)src;
    if (n == (size_t)-1)
        n = strlen(src);
    size_t out = 0;
    for (size_t i = 0; i < n;)
    {
        uint32_t cp;
        i += standin_utf8_next(s + i, n - i, &cp);
        if (cp >= 0x10000)
        {
            if (dst && out + 1 < dim)
            {
                dst[out] = 0xd800 | ((cp - 0x10000) >> 10);
                dst[out + 1] = 0xdc00 | (cp & 0x3ff);
            }
            out += 2;
        }
        else
        {
            if (dst && out < dim)
                dst[out] = (WCHAR16)cp;
            out++;
        }
    }
    return out;
}

/* UTF-8 bytes for n units of src (or up to its terminator when n is (size_t)-1), as above; *written (if
   not NULL) gets the bytes written, whole characters only. */
size_t standin_w16_to_utf8(char *dst, size_t dim, const WCHAR16 *src, size_t n, size_t *written)
{
    if (n == (size_t)-1)
        n = w16len(src);
    size_t out = 0;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t cp = src[i];
        if (cp >= 0xd800 && cp < 0xdc00 && i + 1 < n && src[i + 1] >= 0xdc00 && src[i + 1] < 0xe000)
            cp = 0x10000 + ((cp - 0xd800) << 10) + (src[++i] - 0xdc00);
        else if (cp >= 0xd800 && cp < 0xe000)
            cp = 0xfffd;
        unsigned char b[4];
        int len = cp < 0x80 ? 1 : cp < 0x800 ? 2 : cp < 0x10000 ? 3 : 4;
        if (len == 1) b[0] = cp;
        else if (len == 2) { b[0] = 0xc0 | cp >> 6; b[1] = 0x80 | (cp & 0x3f); }
        else if (len == 3) { b[0] = 0xe0 | cp >> 12; b[1] = 0x80 | ((cp >> 6) & 0x3f); b[2] = 0x80 | (cp & 0x3f); }
        else { b[0] = 0xf0 | cp >> 18; b[1] = 0x80 | ((cp >> 12) & 0x3f); b[2] = 0x80 | ((cp >> 6) & 0x3f); b[3] = 0x80 | (cp & 0x3f); }
        if (dst && out + len <= dim)   /* a character that does not fit whole is not begun */
            memcpy(dst + out, b, len);
        else if (dst)
            dim = out;
        out += len;
    }
    if (written)
        *written = out < dim ? out : dim;
    return out;
}

int w16_from_utf8(WCHAR16 *dst, int dim, const char *src)
{
    if (dim <= 0)
        return 0;
    size_t n = standin_utf8_to_w16(dst, dim - 1, src ? src : "", (size_t)-1);
    if (n > (size_t)dim - 1)
        n = dim - 1;
    dst[n] = 0;
    return (int)n + 1;
}

int utf8_from_w16(char *dst, int dim, const WCHAR16 *src)
{
    static const WCHAR16 empty[1] = { 0 };
    size_t n;
    if (dim <= 0)
        return 0;
    standin_w16_to_utf8(dst, dim - 1, src ? src : empty, (size_t)-1, &n);
    dst[n] = 0;
    return (int)n + 1;
}

/* mbstowcs_s(size_t *converted, wchar_t *dst, size_t dstWords, const char *src, size_t count), 32-bit
   size_t. count _TRUNCATE ((size_t)-1) converts what fits and returns STRUNCATE. */
int mbstowcs_s(uint32_t *pConverted, WCHAR16 *dst, uint32_t dstWords, const char *src, uint32_t count)
{
    if (pConverted)
        *pConverted = 0;
    if ((!dst && dstWords) || (dst && !dstWords) || !src)
    {
        if (dst && dstWords)
            dst[0] = 0;
        return errno = EINVAL;
    }
    size_t n = strlen(src);
    if (count != 0xffffffffu && count < n)
        n = count;
    size_t need = standin_utf8_to_w16(NULL, 0, src, n);
    if (!dst)
    {
        if (pConverted)
            *pConverted = (uint32_t)need + 1;
        return 0;
    }
    int ret = 0;
    if (need + 1 > dstWords)
    {
        if (count != 0xffffffffu)
        {
            dst[0] = 0;
            return errno = ERANGE;
        }
        need = dstWords - 1;
        ret = STRUNCATE;
    }
    standin_utf8_to_w16(dst, need, src, n);
    if (need && dst[need - 1] >= 0xd800 && dst[need - 1] < 0xdc00 && ret)   /* no half surrogate pair */
        need--;
    dst[need] = 0;
    if (pConverted)
        *pConverted = (uint32_t)need + 1;
    return ret;
}

char *_strrev(char *s)
{
    if (s)
        for (size_t i = 0, j = strlen(s); j > i + 1; i++, j--)
        {
            char c = s[i];
            s[i] = s[j - 1];
            s[j - 1] = c;
        }
    return s;
}

/* unsigned long strtoul(const char *, char **, int) with the Windows 32-bit unsigned long. */
uint32_t msvc_strtoul(const char *s, char **end, int base) __asm__("strtoul");
uint32_t msvc_strtoul(const char *s, char **end, int base)
{
    const char *p = s;
    int neg = 0, any = 0, over = 0;
    uint64_t v = 0;
    if (base < 0 || base == 1 || base > 36)
    {
        if (end)
            *end = (char *)s;
        errno = EINVAL;
        return 0;
    }
    while (*p == ' ' || (*p >= '\t' && *p <= '\r'))
        p++;
    if (*p == '-' || *p == '+')
        neg = *p++ == '-';
    if ((base == 0 || base == 16) && p[0] == '0' && (p[1] == 'x' || p[1] == 'X'))
    {
        p += 2;
        base = 16;
    }
    else if (base == 0)
        base = p[0] == '0' ? 8 : 10;
    for (;; p++)
    {
        int d = *p >= '0' && *p <= '9' ? *p - '0' : *p >= 'a' && *p <= 'z' ? *p - 'a' + 10 : *p >= 'A' && *p <= 'Z' ? *p - 'A' + 10 : 99;
        if (d >= base)
            break;
        any = 1;
        v = v * base + d;
        if (v > 0xffffffffu)
        {
            over = 1;
            v = 0xffffffffu;
        }
    }
    if (end)
        *end = (char *)(any ? p : s);
    if (!any)
        return 0;
    if (over)
    {
        errno = ERANGE;
        return 0xffffffffu;
    }
    return neg ? (uint32_t)(0u - (uint32_t)v) : (uint32_t)v;
}

double _hypot(double x, double y)
{
    return hypot(x, y);
}

/* rand/srand of the Microsoft runtime: a per-thread linear congruential generator, seed 1, 0..32767. */
static __thread uint32_t t_holdrand = 1;

int msvc_rand(void) __asm__("rand");
int msvc_rand(void)
{
    t_holdrand = t_holdrand * 214013u + 2531011u;
    return (t_holdrand >> 16) & 0x7fff;
}

void msvc_srand(uint32_t seed) __asm__("srand");
void msvc_srand(uint32_t seed)
{
    t_holdrand = seed;
}

/* memmove(void *, const void *, size_t) with the 32-bit size_t the declarations pass. Written out so the
   compiler does not turn it back into a call to the name it defines. */
__attribute__((optimize("no-tree-loop-distribute-patterns")))
void *msvc_memmove(void *dst, const void *src, uint32_t n) __asm__("memmove");
__attribute__((optimize("no-tree-loop-distribute-patterns")))
void *msvc_memmove(void *dst, const void *src, uint32_t n)
{
    unsigned char *d = dst;
    const unsigned char *s = src;
    if (d < s || d >= s + n)
        for (uint32_t i = 0; i < n; i++)
            d[i] = s[i];
    else
        while (n--)
            d[n] = s[n];
    return dst;
}

/* __ExceptionPtrCopy(exception_ptr *, const exception_ptr *): the two words of std::exception_ptr. No
   native C++ exception is ever in flight here, so there is no exception object to count a reference on. */
void __ExceptionPtrCopy(void *dst, const void *src)
{
    memcpy(dst, src, 2 * sizeof(int32_t));
}
