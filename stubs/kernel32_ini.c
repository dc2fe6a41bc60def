/* Stand-in for kernel32.dll's INI file calls (GetPrivateProfileStringW/A), with the Windows rules:
   section and key names in any letter case, the first match wins, blanks around names and values and
   one pair of enclosing quotes dropped, ';' lines are comments; a missing file, section or key gives
   the default (trailing blanks dropped); a NULL section lists the sections and a NULL key the keys of
   the section, each ended by '\0' and the list by another; results cut to the buffer as Windows does.
   Files in UTF-16 (with BOM), UTF-8 or Windows-1252. Paths with '\' are taken with '/', in any letter
   case; a file name without a folder is looked for in the Windows folder, here the current one. */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>

typedef struct { WCHAR16 *p; size_t n, cap; } wbuf;

static void wb_put(wbuf *b, const WCHAR16 *s, size_t n)
{
    if (b->n + n + 1 > b->cap)
    {
        size_t cap = (b->n + n + 1) * 2;
        WCHAR16 *p = realloc(b->p, cap * sizeof *p);
        if (!p)
            return;
        b->p = p;
        b->cap = cap;
    }
    memcpy(b->p + b->n, s, n * sizeof *s);
    b->n += n;
    b->p[b->n] = 0;
}

/* The whole file as UTF-16, or NULL when it cannot be read. */
static WCHAR16 *read_ini(const char *name, size_t *len)
{
    char path[4096];
    standin_unix_path(path, sizeof path, name);
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    flock(fileno(f), LOCK_SH);
    unsigned char *raw = NULL;
    size_t n = 0, cap = 0, r;
    do
    {
        if (n + 4096 > cap)
        {
            unsigned char *q = realloc(raw, cap = (n + 4096) * 2);
            if (!q)
                break;
            raw = q;
        }
        r = fread(raw + n, 1, cap - n, f);
        n += r;
    } while (r > 0);
    fclose(f);
    if (!raw)
        return NULL;
    WCHAR16 *w;
    if (n >= 2 && ((raw[0] == 0xff && raw[1] == 0xfe) || (raw[0] == 0xfe && raw[1] == 0xff)))
    {
        int be = raw[0] == 0xfe;
        *len = (n - 2) / 2;
        if ((w = malloc((*len + 1) * sizeof *w)))
            for (size_t i = 0; i < *len; i++)
                w[i] = be ? raw[2 + 2 * i] << 8 | raw[3 + 2 * i] : raw[2 + 2 * i] | raw[3 + 2 * i] << 8;
    }
    else
    {
        size_t skip = n >= 3 && raw[0] == 0xef && raw[1] == 0xbb && raw[2] == 0xbf ? 3 : 0;
        *len = standin_utf8_to_w16(NULL, 0, (char *)raw + skip, n - skip);
        if ((w = malloc((*len + 1) * sizeof *w)))
            standin_utf8_to_w16(w, *len, (char *)raw + skip, n - skip);
    }
    if (w)
        w[*len] = 0;
    free(raw);
    return w;
}

static int is_blank(WCHAR16 c) { return c == ' ' || c == '\t' || c == 0x3000 || c == 0xfeff; }
static WCHAR16 lower(WCHAR16 c) { return (c >= 'A' && c <= 'Z') || (c >= 0xc0 && c <= 0xde && c != 0xd7) ? c + 32 : c; }

static int same_name(const WCHAR16 *a, size_t n, const WCHAR16 *b)   /* b ends with '\0' */
{
    size_t i = 0;
    for (; i < n && b[i]; i++)
        if (lower(a[i]) != lower(b[i]))
            return 0;
    return i == n && !b[i];
}

static void trim(const WCHAR16 **s, size_t *n)
{
    while (*n && is_blank(**s))
        (*s)++, (*n)--;
    while (*n && is_blank((*s)[*n - 1]))
        (*n)--;
}

/* Looks up the file. list != 0 gives '\0'-separated names in out; else the value, found or not. */
static int lookup(const WCHAR16 *app, const WCHAR16 *key, const WCHAR16 *file_text, wbuf *out, int *list)
{
    static const WCHAR16 zero = 0;
    int in_app = 0, done_app = 0;
    *list = !app || !key;
    for (const WCHAR16 *line = file_text; line && *line;)
    {
        const WCHAR16 *eol = line;
        while (*eol && *eol != '\n' && *eol != '\r')
            eol++;
        const WCHAR16 *s = line;
        size_t n = eol - line;
        line = *eol ? eol + 1 : NULL;
        trim(&s, &n);
        if (!n || s[0] == ';')
            continue;
        if (s[0] == '[')
        {
            size_t e = 1;
            while (e < n && s[e] != ']')
                e++;
            const WCHAR16 *name = s + 1;
            size_t nn = e - 1;
            trim(&name, &nn);
            if (!app)
            {
                wb_put(out, name, nn);
                wb_put(out, &zero, 1);
                continue;
            }
            if (in_app)   /* the first section of that name only */
                done_app = 1;
            in_app = !done_app && same_name(name, nn, app);
            continue;
        }
        if (!in_app)
            continue;
        size_t eq = 0;
        while (eq < n && s[eq] != '=')
            eq++;
        const WCHAR16 *k = s, *v = s + eq + 1;
        size_t kn = eq, vn = eq < n ? n - eq - 1 : 0;
        trim(&k, &kn);
        if (!key)
        {
            wb_put(out, k, kn);
            wb_put(out, &zero, 1);
            continue;
        }
        if (!same_name(k, kn, key))
            continue;
        trim(&v, &vn);
        if (vn >= 2 && (v[0] == '"' || v[0] == '\'') && v[vn - 1] == v[0])
            v++, vn -= 2;
        wb_put(out, v, vn);
        return 1;
    }
    return *list;
}

/* The Windows answer for the (full) result r, cut to a buffer of size units: the units copied,
   not counting the final '\0'. unit is 1 (bytes) or 2 (UTF-16). */
static uint32_t deliver(void *buf, uint32_t size, const void *r, size_t n, int list, int unit)
{
    if (!buf || size == 0)
        return 0;
    if (list)   /* n counts every name's '\0'; the list gets one more */
    {
        if (size < 2)
        {
            memset(buf, 0, unit);
            return 0;
        }
        if (n + 1 <= size)
        {
            memcpy(buf, r, n * unit);
            memset((char *)buf + n * unit, 0, unit);
            return (uint32_t)n;
        }
        memcpy(buf, r, (size - 2) * (size_t)unit);
        memset((char *)buf + (size - 2) * (size_t)unit, 0, 2 * unit);
        return size - 2;
    }
    size_t c = n < size - 1 ? n : size - 1;
    memcpy(buf, r, c * unit);
    memset((char *)buf + c * unit, 0, unit);
    return (uint32_t)c;
}

static void get_string(const WCHAR16 *app, const WCHAR16 *key, const WCHAR16 *def, const char *file, wbuf *out, int *list)
{
    static const WCHAR16 empty = 0;
    size_t len;
    WCHAR16 *text = read_ini(file ? file : "win.ini", &len);
    if (!lookup(app, key, text, out, list))
    {
        out->n = 0;
        size_t n = def ? w16len(def) : 0;
        while (n && def[n - 1] == ' ')
            n--;
        wb_put(out, def ? def : &empty, n);
    }
    wb_put(out, &empty, 0);
    free(text);
}

uint32_t GetPrivateProfileStringW(const WCHAR16 *lpAppName, const WCHAR16 *lpKeyName, const WCHAR16 *lpDefault,
                                  WCHAR16 *lpReturnedString, uint32_t nSize, const WCHAR16 *lpFileName)
{
    char file[4096];
    wbuf out = { 0 };
    int list;
    if (lpFileName)
        utf8_from_w16(file, sizeof file, lpFileName);
    get_string(lpAppName, lpKeyName, lpDefault, lpFileName ? file : NULL, &out, &list);
    uint32_t r = deliver(lpReturnedString, nSize, out.p, out.n, list, 2);
    free(out.p);
    return r;
}

static WCHAR16 *wide(const char *s)
{
    if (!s)
        return NULL;
    size_t n = standin_utf8_to_w16(NULL, 0, s, (size_t)-1);
    WCHAR16 *w = malloc((n + 1) * sizeof *w);
    if (w)
    {
        standin_utf8_to_w16(w, n, s, (size_t)-1);
        w[n] = 0;
    }
    return w;
}

/* The "ANSI" code page of this stand-in is UTF-8; a value cut to the buffer keeps whole characters. */
uint32_t GetPrivateProfileStringA(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                                  char *lpReturnedString, uint32_t nSize, const char *lpFileName)
{
    WCHAR16 *app = wide(lpAppName), *key = wide(lpKeyName), *def = wide(lpDefault);
    wbuf out = { 0 };
    int list;
    get_string(app, key, def, lpFileName, &out, &list);
    size_t n = out.p ? standin_w16_to_utf8(NULL, 0, out.p, out.n, NULL) : 0, w = n;
    char *a = malloc(n + 1);
    uint32_t r = 0;
    if (a)
    {
        if (out.p)
            standin_w16_to_utf8(a, n, out.p, out.n, NULL);
        if (!list && nSize && n > nSize - 1)
            standin_w16_to_utf8(a, nSize - 1, out.p, out.n, &w);
        r = deliver(lpReturnedString, nSize, a, w, list, 1);
    }
    free(a);
    free(out.p);
    free(app);
    free(key);
    free(def);
    return r;
}
