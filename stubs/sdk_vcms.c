/* Stand-in for the video SDK ("ClientInterface.dll", native): VCMS, the Central Monitor's
   configuration file (kept on disk as key=value text), VAFP, the alarm sound file player (plays
   nothing; keeps and reports its state, a WAV file "ends" after its length), and VED, the e-mail
   sender (writes each mail it is asked to send into <state folder>/outbox/). */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <time.h>
#include <dlfcn.h>
#include <pthread.h>
#include <sys/stat.h>

#define CMS_SERVER_SIZE 1028   /* stCmsCfgFileServer: name[256] address[256] port user[256] password[256] */
#define CMS_GLOBAL_SIZE 2048   /* stCmsCfgFileGlobal: kept as an opaque block of this size */

typedef struct
{
    char file[1100];
    int nservers;
    unsigned char *servers;
    unsigned char global[CMS_GLOBAL_SIZE];
    int has_window, wnd_state, wnd_split, rect[4];
} cms_t;

/* Windows paths from C# ("C:\x\y" or "/x\y"): backslashes become slashes */
static void unix_path(char *dst, size_t dim, const char *src)
{
    snprintf(dst, dim, "%s", src ? src : "");
    for (char *p = dst; *p; p++)
        if (*p == '\\') *p = '/';
}

/* The folder the programs run from (where libstandin.so was loaded), without a trailing slash. */
static int installed_path(char *buf, int dim)
{
    Dl_info di;
    char tmp[1024];
    if (!dladdr((void *)installed_path, &di) || !di.dli_fname) return 0;
    if (!realpath(di.dli_fname, tmp)) snprintf(tmp, sizeof tmp, "%s", di.dli_fname);
    char *s = strrchr(tmp, '/');
    if (s) *s = 0;
    if ((int)strlen(tmp) >= dim) return 0;
    sdk_copy_str(buf, dim, tmp);
    return 1;
}

static int client_version(char *buf, int dim)
{
    const char *v = getenv("STANDIN_CLIENT_VERSION");
    if ((int)strlen(v ? v : "2.9.2") >= dim) return 0;
    sdk_copy_str(buf, dim, v ? v : "2.9.2");
    return 1;
}

static cms_t *cms(int h) { return sdk_handle_get(SDK_VCMS, h); }

int VCMSCreate(void)
{
    cms_t *c = calloc(1, sizeof *c);
    char dir[1024];
    if (installed_path(dir, sizeof dir)) snprintf(c->file, sizeof c->file, "%s/CentralMonitor.cfg", dir);
    int h = sdk_handle_new(SDK_VCMS, c);
    if (!h) free(c);
    return h;
}

int VCMSDelete(int h)
{
    cms_t *c = cms(h);
    if (!c) return 0;
    sdk_handle_free(SDK_VCMS, h);
    free(c->servers);
    free(c);
    return 1;
}

void VCMSClear(int h)
{
    cms_t *c = cms(h);
    if (!c) return;
    free(c->servers);
    c->servers = NULL;
    c->nservers = 0;
    memset(c->global, 0, sizeof c->global);
    c->has_window = 0;
}

int VCMSClearServers(int h)
{
    cms_t *c = cms(h);
    if (!c) return 0;
    free(c->servers);
    c->servers = NULL;
    c->nservers = 0;
    return 1;
}

void VCMSSetFilename(int h, const char *name)
{
    cms_t *c = cms(h);
    if (c && name) unix_path(c->file, sizeof c->file, name);
}

void VCMSSetFilenameFromInstalledPath(int h, const char *path)
{
    cms_t *c = cms(h);
    if (!c || !path) return;
    char p[1024];
    unix_path(p, sizeof p, path);
    size_t l = strlen(p);
    while (l > 1 && p[l - 1] == '/') p[--l] = 0;
    snprintf(c->file, sizeof c->file, "%s/CentralMonitor.cfg", p);
}

void VCMSAddServer(int h, const unsigned char *server)
{
    cms_t *c = cms(h);
    if (!c || !server) return;
    c->servers = realloc(c->servers, (size_t)(c->nservers + 1) * CMS_SERVER_SIZE);
    memcpy(c->servers + (size_t)c->nservers * CMS_SERVER_SIZE, server, CMS_SERVER_SIZE);
    c->nservers++;
}

int VCMSGetServerCount(int h)
{
    cms_t *c = cms(h);
    return c ? c->nservers : 0;
}

int VCMSGetServer(int h, int n, unsigned char *server)
{
    cms_t *c = cms(h);
    if (!c || !server || n < 0 || n >= c->nservers) return 0;
    memcpy(server, c->servers + (size_t)n * CMS_SERVER_SIZE, CMS_SERVER_SIZE);
    return 1;
}

int VCMSGetGlobal(int h, unsigned char *g)
{
    cms_t *c = cms(h);
    if (!c || !g) return 0;
    memcpy(g, c->global, CMS_GLOBAL_SIZE);
    return 1;
}

int VCMSSetGlobal(int h, const unsigned char *g)
{
    cms_t *c = cms(h);
    if (!c || !g) return 0;
    memcpy(c->global, g, CMS_GLOBAL_SIZE);
    return 1;
}

int VCMSCopyConfigTo(int h, int to)
{
    cms_t *a = cms(h), *b = cms(to);
    if (!a || !b) return 0;
    if (a == b) return 1;
    free(b->servers);
    b->servers = NULL;
    b->nservers = a->nservers;
    if (a->nservers)
    {
        b->servers = malloc((size_t)a->nservers * CMS_SERVER_SIZE);
        memcpy(b->servers, a->servers, (size_t)a->nservers * CMS_SERVER_SIZE);
    }
    memcpy(b->global, a->global, CMS_GLOBAL_SIZE);
    b->has_window = a->has_window;
    b->wnd_state = a->wnd_state;
    b->wnd_split = a->wnd_split;
    memcpy(b->rect, a->rect, sizeof b->rect);
    return 1;
}

static void hex_put(sdk_kvs *s, const char *key, const unsigned char *p, size_t n)
{
    /* trailing zero bytes are not written */
    while (n > 0 && p[n - 1] == 0) n--;
    char *b = malloc(n * 2 + 1);
    for (size_t i = 0; i < n; i++) sprintf(b + 2 * i, "%02x", p[i]);
    b[2 * n] = 0;
    sdk_kvs_set(s, key, b);
    free(b);
}

static void hex_get(const sdk_kvs *s, const char *key, unsigned char *p, size_t n)
{
    const char *v = sdk_kvs_get(s, key);
    memset(p, 0, n);
    for (size_t i = 0; v && i < n && v[2 * i] && v[2 * i + 1]; i++)
    {
        unsigned x;
        sscanf(v + 2 * i, "%2x", &x);
        p[i] = (unsigned char)x;
    }
}

static void field_put(sdk_kvs *s, const char *key, const unsigned char *p, int dim)
{
    char b[260];
    memcpy(b, p, dim);
    b[dim - 1 < 259 ? dim - 1 : 259] = 0;
    sdk_kvs_set(s, key, b);
}

static void field_get(const sdk_kvs *s, const char *key, unsigned char *p, int dim)
{
    sdk_copy_str((char *)p, dim, sdk_kvs_get(s, key));
}

int VCMSSave(int h)
{
    cms_t *c = cms(h);
    if (!c || !c->file[0]) return 0;
    sdk_kvs s = {0};
    char k[64];
    sdk_kvs_seti(&s, "server.count", c->nservers);
    for (int i = 0; i < c->nservers; i++)
    {
        unsigned char *e = c->servers + (size_t)i * CMS_SERVER_SIZE;
        snprintf(k, sizeof k, "server.%d.name", i); field_put(&s, k, e, 256);
        snprintf(k, sizeof k, "server.%d.address", i); field_put(&s, k, e + 256, 256);
        snprintf(k, sizeof k, "server.%d.port", i); sdk_kvs_seti(&s, k, *(int32_t *)(e + 512));
        snprintf(k, sizeof k, "server.%d.username", i); field_put(&s, k, e + 516, 256);
        snprintf(k, sizeof k, "server.%d.password", i); field_put(&s, k, e + 772, 256);
    }
    hex_put(&s, "global", c->global, CMS_GLOBAL_SIZE);
    if (c->has_window)
    {
        sdk_kvs_seti(&s, "window.state", c->wnd_state);
        sdk_kvs_seti(&s, "window.split", c->wnd_split);
        char r[80];
        snprintf(r, sizeof r, "%d,%d,%d,%d", c->rect[0], c->rect[1], c->rect[2], c->rect[3]);
        sdk_kvs_set(&s, "window.rect", r);
    }
    int ok = sdk_kvs_save(&s, c->file);
    sdk_kvs_free(&s);
    return ok;
}

int VCMSLoad(int h)
{
    cms_t *c = cms(h);
    if (!c || !c->file[0]) return 0;
    sdk_kvs s = {0};
    if (access(c->file, R_OK) != 0 || !sdk_kvs_load(&s, c->file)) return 0;
    char k[64];
    VCMSClear(h);
    int n = (int)sdk_kvs_geti(&s, "server.count", 0);
    if (n > 0)
    {
        c->servers = calloc((size_t)n, CMS_SERVER_SIZE);
        for (int i = 0; i < n; i++)
        {
            unsigned char *e = c->servers + (size_t)i * CMS_SERVER_SIZE;
            snprintf(k, sizeof k, "server.%d.name", i); field_get(&s, k, e, 256);
            snprintf(k, sizeof k, "server.%d.address", i); field_get(&s, k, e + 256, 256);
            snprintf(k, sizeof k, "server.%d.port", i); *(int32_t *)(e + 512) = (int32_t)sdk_kvs_geti(&s, k, 0);
            snprintf(k, sizeof k, "server.%d.username", i); field_get(&s, k, e + 516, 256);
            snprintf(k, sizeof k, "server.%d.password", i); field_get(&s, k, e + 772, 256);
        }
        c->nservers = n;
    }
    hex_get(&s, "global", c->global, CMS_GLOBAL_SIZE);
    const char *r = sdk_kvs_get(&s, "window.rect");
    if (r && sscanf(r, "%d,%d,%d,%d", &c->rect[0], &c->rect[1], &c->rect[2], &c->rect[3]) == 4)
    {
        c->has_window = 1;
        c->wnd_state = (int)sdk_kvs_geti(&s, "window.state", 0);
        c->wnd_split = (int)sdk_kvs_geti(&s, "window.split", 0);
    }
    sdk_kvs_free(&s);
    return 1;
}

int VCMSReadCurrentVersion(int h, char *buf, int dim)
{
    return cms(h) && buf && client_version(buf, dim);
}

int VCMSReadInstalledPath(int h, char *buf, int dim)
{
    return cms(h) && buf && installed_path(buf, dim);
}

/* The position is kept in the configuration and reaches the file with the next VCMSSave. */
int VCMSWriteLastWindowPosition(int h, int state, const int32_t *rect, int split)
{
    cms_t *c = cms(h);
    if (!c || !rect) return 0;
    c->has_window = 1;
    c->wnd_state = state;
    c->wnd_split = split;
    memcpy(c->rect, rect, sizeof c->rect);
    return 1;
}

int VCMSReadLastWindowPosition(int h, int32_t *state, int32_t *rect, int32_t *split)
{
    cms_t *c = cms(h);
    if (!c || !c->has_window) return 0;
    if (state) *state = c->wnd_state;
    if (rect) memcpy(rect, c->rect, sizeof c->rect);
    if (split) *split = c->wnd_split;
    return 1;
}

/* ---- VAFP: the alarm sound file player ---- */

typedef struct
{
    char file[1024];
    int open, playing, paused;
    long long duration_ms;     /* -1: unknown length, plays until stopped */
    long long start_ms, played_ms;
} afp_t;

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static afp_t *afp(int h) { return sdk_handle_get(SDK_VAFP, h); }

/* the length of a RIFF/WAVE file from its fmt and data chunks */
static long long wav_duration(const char *path)
{
    FILE *f = fopen(path, "rb");
    unsigned char hd[12], ch[8];
    uint32_t byterate = 0;
    long long res = -1;
    if (!f) return -1;
    if (fread(hd, 1, 12, f) == 12 && !memcmp(hd, "RIFF", 4) && !memcmp(hd + 8, "WAVE", 4))
        while (fread(ch, 1, 8, f) == 8)
        {
            uint32_t len = ch[4] | ch[5] << 8 | ch[6] << 16 | (uint32_t)ch[7] << 24;
            if (!memcmp(ch, "fmt ", 4) && len >= 16)
            {
                unsigned char fmt[16];
                if (fread(fmt, 1, 16, f) != 16) break;
                byterate = fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (uint32_t)fmt[11] << 24;
                fseek(f, (long)(len - 16 + (len & 1)), SEEK_CUR);
            }
            else if (!memcmp(ch, "data", 4))
            {
                if (byterate) res = (long long)len * 1000 / byterate;
                break;
            }
            else fseek(f, (long)(len + (len & 1)), SEEK_CUR);
        }
    fclose(f);
    return res;
}

/* a finished clip stops playing */
static void afp_update(afp_t *a)
{
    if (a->playing && !a->paused && a->duration_ms >= 0
        && a->played_ms + (now_ms() - a->start_ms) >= a->duration_ms)
        a->playing = 0;
}

int VAFPCreate(void)
{
    afp_t *a = calloc(1, sizeof *a);
    int h = sdk_handle_new(SDK_VAFP, a);
    if (!h) free(a);
    return h;
}

int VAFPDelete(int h)
{
    afp_t *a = afp(h);
    if (!a) return 0;
    sdk_handle_free(SDK_VAFP, h);
    free(a);
    return 1;
}

int VAFPOpen(int h, const char *file)
{
    afp_t *a = afp(h);
    if (!a || !file) return 0;
    char p[1024];
    unix_path(p, sizeof p, file);
    a->open = a->playing = a->paused = 0;
    if (access(p, R_OK) != 0) return 0;
    snprintf(a->file, sizeof a->file, "%s", p);
    a->duration_ms = wav_duration(p);
    a->open = 1;
    return 1;
}

void VAFPClose(int h)
{
    afp_t *a = afp(h);
    if (a) a->open = a->playing = a->paused = 0;
}

int VAFPPlay(int h)
{
    afp_t *a = afp(h);
    if (!a || !a->open) return 0;
    afp_update(a);
    if (a->playing && !a->paused) return 1;
    if (!a->playing) a->played_ms = 0;
    a->playing = 1;
    a->paused = 0;
    a->start_ms = now_ms();
    return 1;
}

int VAFPPause(int h)
{
    afp_t *a = afp(h);
    if (!a || !a->open) return 0;
    afp_update(a);
    if (!a->playing || a->paused) return 0;
    a->played_ms += now_ms() - a->start_ms;
    a->paused = 1;
    return 1;
}

int VAFPStop(int h)
{
    afp_t *a = afp(h);
    if (!a || !a->open) return 0;
    a->playing = a->paused = 0;
    a->played_ms = 0;
    return 1;
}

int VAFPRestart(int h)
{
    afp_t *a = afp(h);
    if (!a || !a->open) return 0;
    a->playing = 1;
    a->paused = 0;
    a->played_ms = 0;
    a->start_ms = now_ms();
    return 1;
}

int VAFPbIsPlaying(int h)
{
    afp_t *a = afp(h);
    if (!a) return 0;
    afp_update(a);
    return a->playing && !a->paused;
}

/* ---- VED: e-mail (wide strings) ---- */

typedef struct
{
    char server[256], user[256], password[256], from[256], rcpt[1024], cc[1024], subject[512];
    char *body;
    int port, ssl;
} ed_t;

static ed_t *ed(int h) { return sdk_handle_get(SDK_VED, h); }

int VEDCreate(void)
{
    ed_t *e = calloc(1, sizeof *e);
    e->port = 25;
    int h = sdk_handle_new(SDK_VED, e);
    if (!h) free(e);
    return h;
}

int VEDDelete(int h)
{
    ed_t *e = ed(h);
    if (!e) return 0;
    sdk_handle_free(SDK_VED, h);
    free(e->body);
    free(e);
    return 1;
}

#define VED_SET(fn, field) \
    void fn(int h, const WCHAR16 *s) { ed_t *e = ed(h); if (e) sdk_copy_wstr(e->field, sizeof e->field, s); }
VED_SET(VEDSetSmtpServer, server)
VED_SET(VEDSetUsername, user)
VED_SET(VEDSetPassword, password)
VED_SET(VEDSetFromAddr, from)
VED_SET(VEDSetRcptAddr, rcpt)
VED_SET(VEDSetCCAddr, cc)
VED_SET(VEDSetSubject, subject)

void VEDSetBody(int h, const WCHAR16 *s)
{
    ed_t *e = ed(h);
    if (!e) return;
    size_t n = 0;
    while (s && s[n]) n++;
    free(e->body);
    e->body = malloc(n * 4 + 1);
    sdk_copy_wstr(e->body, (int)(n * 4 + 1), s);
}

void VEDSetSmtpPort(int h, unsigned short port) { ed_t *e = ed(h); if (e) e->port = port; }
void VEDEnableSsl(int h, unsigned char ssl) { ed_t *e = ed(h); if (e) e->ssl = ssl ? 1 : 0; }
void VEDClearAttachments(int h) { (void)h; }

int VED_write(const char *server, int port, const char *from, const char *to, const char *subject, const char *body, void *more);

/* 0 sent (written to the outbox); 1 no SMTP server; 2 no recipient; 3 outbox not writable */
int VEDSendMail(int h)
{
    ed_t *e = ed(h);
    if (!e) return -1;
    if (!e->server[0]) return 1;
    if (!e->rcpt[0]) return 2;
    return VED_write(e->server, e->port, e->from, e->rcpt, e->subject, e->body ? e->body : "", e);
}

int VED_write(const char *server, int port, const char *from, const char *to, const char *subject, const char *body, void *more)
{
    ed_t *e = more;
    char p[1100];
    sdk_path(p, sizeof p, "outbox");
    mkdir(p, 0755);
    static int seq;
    char f[1300];
    snprintf(f, sizeof f, "%s/%lld-%d-%d.eml", p, sdk_utc_now_ft(), (int)getpid(), __sync_add_and_fetch(&seq, 1));
    FILE *o = fopen(f, "w");
    if (!o) return 3;
    fprintf(o, "X-Smtp-Server: %s:%d%s\nX-Smtp-User: %s\nFrom: %s\nTo: %s\n", server, port,
            e && e->ssl ? " (ssl)" : "", e ? e->user : "", from, to);
    if (e && e->cc[0]) fprintf(o, "Cc: %s\n", e->cc);
    fprintf(o, "Subject: %s\n\n%s\n", subject ? subject : "", body ? body : "");
    fclose(o);
    return 0;
}
