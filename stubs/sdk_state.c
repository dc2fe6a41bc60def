/* Stand-in for the video SDK ("ClientInterface.dll", native): the recording server's state.
   One folder ($STANDIN_SERVER_DIR, default ~/.standin-server) holds it in plain text files:
     server.txt  key=value lines: port, version, accounts, cameras, PTZ positions, alarm pins,
                 presets, licence ... (written with defaults on first use; editable while running)
     events.txt  one server event per line: source|custom|diagnostic|cmd|param1|param2
                 (appended by hand or by a client action; every connected client receives it)
     down        when this file exists the server is down: connections fail and drop
     config.txt  the server configuration store (VCSS, VSCRequestCfgFull / VSCRequestCfgFullSave);
                 the cameras (names, types, presets) and the user accounts are server.txt's
                 and join it on the way (sdk_vcss.c, sdk_vsc.c)
   Shared helpers of the sdk*.c files: key=value files, the locked server state, handles,
   strings, time, the generated camera picture. */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <pthread.h>
#include <unistd.h>
#include <fcntl.h>
#include <math.h>
#include <time.h>
#include <sys/stat.h>
#include <sys/file.h>

static char g_dir[1024];
static pthread_mutex_t g_dir_mx = PTHREAD_MUTEX_INITIALIZER;

static const char *g_defaults =
    "# Stand-in recording server state (see README, Stand-ins). key=value, one a line.\n"
    "product=Stand-in Recording Server\n"
    "version=2.9.2\n"
    "port=9393\nstream_port=9394\nrtsp_port=9395\nhttp_port=80\n"
    "user.count=1\n"
    "user.0.name=admin\nuser.0.password=admin\nuser.0.global=4294967295\nuser.0.camera=4294967295\n"
    "camera.count=4\n"
    "camera.0.name=Camera 1\ncamera.0.enabled=1\ncamera.0.type=1\ncamera.0.absolute=1\ncamera.0.presets=3\n"
    "camera.0.preset.0=Entrance\ncamera.0.preset.1=Parking\ncamera.0.preset.2=Gate\n"
    "camera.0.preset.0.pan=30\ncamera.0.preset.0.tilt=-10\ncamera.0.preset.0.zoom=0\n"
    "camera.0.preset.1.pan=120\ncamera.0.preset.1.tilt=-20\ncamera.0.preset.1.zoom=30\n"
    "camera.0.preset.2.pan=250\ncamera.0.preset.2.tilt=-5\ncamera.0.preset.2.zoom=60\n"
    "camera.1.name=Camera 2\ncamera.1.enabled=1\ncamera.1.type=1\ncamera.1.absolute=1\ncamera.1.presets=0\n"
    "camera.2.name=Camera 3\ncamera.2.enabled=1\ncamera.2.type=0\ncamera.2.absolute=0\ncamera.2.presets=0\n"
    "camera.3.name=Camera 4\ncamera.3.enabled=1\ncamera.3.type=0\ncamera.3.absolute=0\ncamera.3.presets=0\n"
    "alarm.inputs=4\nalarm.input.0.name=Input 1\nalarm.input.1.name=Input 2\nalarm.input.2.name=Input 3\n"
    "alarm.input.3.name=Input 4\nalarm.input.state=0\n"
    "alarm.outputs=2\nalarm.output.0.name=Output 1\nalarm.output.0.type=0\n"
    "alarm.output.1.name=Output 2\nalarm.output.1.type=0\nalarm.output.state=0\n"
    "license=none\n";

const char *sdk_dir(void)
{
    pthread_mutex_lock(&g_dir_mx);
    if (!g_dir[0])
    {
        const char *e = getenv("STANDIN_SERVER_DIR");
        if (e && *e) snprintf(g_dir, sizeof g_dir, "%s", e);
        else snprintf(g_dir, sizeof g_dir, "%s/.standin-server", getenv("HOME") ? getenv("HOME") : "/tmp");
        char tmp[1024];
        snprintf(tmp, sizeof tmp, "%s", g_dir);
        for (char *p = tmp + 1; *p; p++)
            if (*p == '/') { *p = 0; mkdir(tmp, 0755); *p = '/'; }
        mkdir(tmp, 0755);
        char f[1100];
        snprintf(f, sizeof f, "%s/server.txt", g_dir);
        int fd = open(f, O_WRONLY | O_CREAT | O_EXCL, 0644);
        if (fd >= 0) { if (write(fd, g_defaults, strlen(g_defaults)) < 0) {} close(fd); }
        snprintf(f, sizeof f, "%s/events.txt", g_dir);
        fd = open(f, O_WRONLY | O_CREAT, 0644);
        if (fd >= 0) close(fd);
    }
    pthread_mutex_unlock(&g_dir_mx);
    return g_dir;
}

void sdk_path(char *out, size_t dim, const char *name)
{
    snprintf(out, dim, "%s/%s", sdk_dir(), name);
}

/* ---- key=value files ---- */

void sdk_kvs_free(sdk_kvs *s)
{
    for (int i = 0; i < s->n; i++) { free(s->a[i].k); free(s->a[i].v); }
    free(s->a);
    s->a = NULL; s->n = s->cap = 0;
}

static int kvs_find(const sdk_kvs *s, const char *key)
{
    for (int i = 0; i < s->n; i++)
        if (!strcmp(s->a[i].k, key)) return i;
    return -1;
}

const char *sdk_kvs_get(const sdk_kvs *s, const char *key)
{
    int i = kvs_find(s, key);
    return i < 0 ? NULL : s->a[i].v;
}

void sdk_kvs_set(sdk_kvs *s, const char *key, const char *val)
{
    int i = kvs_find(s, key);
    if (i >= 0) { free(s->a[i].v); s->a[i].v = strdup(val ? val : ""); return; }
    if (s->n == s->cap)
    {
        s->cap = s->cap ? s->cap * 2 : 64;
        s->a = realloc(s->a, s->cap * sizeof *s->a);
    }
    s->a[s->n].k = strdup(key);
    s->a[s->n].v = strdup(val ? val : "");
    s->n++;
}

void sdk_kvs_del_prefix(sdk_kvs *s, const char *prefix)
{
    size_t l = strlen(prefix);
    int j = 0;
    for (int i = 0; i < s->n; i++)
    {
        if (!strncmp(s->a[i].k, prefix, l)) { free(s->a[i].k); free(s->a[i].v); }
        else s->a[j++] = s->a[i];
    }
    s->n = j;
}

long sdk_kvs_geti(const sdk_kvs *s, const char *key, long def)
{
    const char *v = sdk_kvs_get(s, key);
    return (v && *v) ? (long)strtoll(v, NULL, 0) : def;
}

double sdk_kvs_getf(const sdk_kvs *s, const char *key, double def)
{
    const char *v = sdk_kvs_get(s, key);
    return (v && *v) ? strtod(v, NULL) : def;
}

void sdk_kvs_seti(sdk_kvs *s, const char *key, long v)
{
    char b[32];
    snprintf(b, sizeof b, "%ld", v);
    sdk_kvs_set(s, key, b);
}

void sdk_kvs_setf(sdk_kvs *s, const char *key, double v)
{
    char b[64];
    snprintf(b, sizeof b, "%.6g", v);
    sdk_kvs_set(s, key, b);
}

/* Values are one line: a newline or backslash in a value is written as \n or \\. */
int sdk_kvs_load(sdk_kvs *s, const char *path)
{
    sdk_kvs_free(s);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, f)) >= 0)
    {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = 0;
        if (!line[0] || line[0] == '#') continue;
        char *eq = strchr(line, '=');
        if (!eq) continue;
        *eq = 0;
        char *v = eq + 1, *w = v;
        for (char *r = v; *r; r++)
        {
            if (*r == '\\' && r[1] == 'n') { *w++ = '\n'; r++; }
            else if (*r == '\\' && r[1] == '\\') { *w++ = '\\'; r++; }
            else *w++ = *r;
        }
        *w = 0;
        sdk_kvs_set(s, line, v);
    }
    free(line);
    fclose(f);
    return 1;
}

int sdk_kvs_save(const sdk_kvs *s, const char *path)
{
    char tmp[1200];
    snprintf(tmp, sizeof tmp, "%s.%d.tmp", path, (int)getpid());
    FILE *f = fopen(tmp, "w");
    if (!f) return 0;
    for (int i = 0; i < s->n; i++)
    {
        fprintf(f, "%s=", s->a[i].k);
        for (const char *r = s->a[i].v; *r; r++)
        {
            if (*r == '\n') fputs("\\n", f);
            else if (*r == '\\') fputs("\\\\", f);
            else if (*r != '\r') fputc(*r, f);
        }
        fputc('\n', f);
    }
    fclose(f);
    return rename(tmp, path) == 0;
}

/* ---- the server state, shared by every program through server.txt ---- */

static pthread_mutex_t g_srv_mx = PTHREAD_MUTEX_INITIALIZER;
static sdk_kvs g_srv;
static struct stat g_srv_st;
static int g_lock_fd = -1;

sdk_kvs *sdk_srv_lock(void)
{
    char p[1100];
    pthread_mutex_lock(&g_srv_mx);
    if (g_lock_fd < 0)
    {
        sdk_path(p, sizeof p, "server.lock");
        g_lock_fd = open(p, O_RDWR | O_CREAT | O_CLOEXEC, 0644);
    }
    if (g_lock_fd >= 0) flock(g_lock_fd, LOCK_EX);
    sdk_path(p, sizeof p, "server.txt");
    struct stat st;
    if (stat(p, &st) != 0)
    {
        /* removed by hand: write the defaults again */
        int fd = open(p, O_WRONLY | O_CREAT | O_EXCL, 0644);
        if (fd >= 0) { if (write(fd, g_defaults, strlen(g_defaults)) < 0) {} close(fd); }
        stat(p, &st);
    }
    if (st.st_ino != g_srv_st.st_ino || st.st_size != g_srv_st.st_size
        || st.st_mtim.tv_sec != g_srv_st.st_mtim.tv_sec || st.st_mtim.tv_nsec != g_srv_st.st_mtim.tv_nsec)
    {
        sdk_kvs_load(&g_srv, p);
        g_srv_st = st;
    }
    return &g_srv;
}

void sdk_srv_unlock(int dirty)
{
    if (dirty)
    {
        char p[1100];
        sdk_path(p, sizeof p, "server.txt");
        sdk_kvs_save(&g_srv, p);
        stat(p, &g_srv_st);
    }
    if (g_lock_fd >= 0) flock(g_lock_fd, LOCK_UN);
    pthread_mutex_unlock(&g_srv_mx);
}

int sdk_srv_down(void)
{
    char p[1100];
    sdk_path(p, sizeof p, "down");
    return access(p, F_OK) == 0;
}

/* Fields may not hold '|' or a newline: they are replaced by blanks. */
void sdk_event_append(int source, int custom, int diag, const char *cmd, const char *p1, const char *p2)
{
    char line[512], p[1100];
    snprintf(line, sizeof line, "%d|%d|%d|%s|%s|%s", source, custom ? 1 : 0, diag ? 1 : 0,
             cmd ? cmd : "", p1 ? p1 : "", p2 ? p2 : "");
    for (char *c = line; *c; c++)
        if (*c == '\n' || *c == '\r') *c = ' ';
    strcat(line, "\n");
    sdk_path(p, sizeof p, "events.txt");
    int fd = open(p, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (fd >= 0) { if (write(fd, line, strlen(line)) < 0) {} close(fd); }
}

/* ---- strings: ANSI buffers with a size, Windows wide strings (UTF-16) ---- */

void sdk_copy_str(char *dst, int dim, const char *src)
{
    if (!dst || dim <= 0) return;
    if (!src) src = "";
    size_t n = strlen(src);
    if (n >= (size_t)dim) n = dim - 1;
    memcpy(dst, src, n);
    dst[n] = 0;
}

/* UTF-16 to UTF-8 */
void sdk_copy_wstr(char *dst, int dim, const WCHAR16 *src)
{
    int o = 0;
    if (!dst || dim <= 0) return;
    for (; src && *src; src++)
    {
        unsigned c = *src;
        if (c >= 0xD800 && c < 0xDC00 && src[1] >= 0xDC00 && src[1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (src[1] - 0xDC00);
            src++;
        }
        char b[4];
        int n;
        if (c < 0x80) { b[0] = c; n = 1; }
        else if (c < 0x800) { b[0] = 0xC0 | (c >> 6); b[1] = 0x80 | (c & 63); n = 2; }
        else if (c < 0x10000) { b[0] = 0xE0 | (c >> 12); b[1] = 0x80 | ((c >> 6) & 63); b[2] = 0x80 | (c & 63); n = 3; }
        else { b[0] = 0xF0 | (c >> 18); b[1] = 0x80 | ((c >> 12) & 63); b[2] = 0x80 | ((c >> 6) & 63); b[3] = 0x80 | (c & 63); n = 4; }
        if (o + n >= dim) break;
        memcpy(dst + o, b, n);
        o += n;
    }
    dst[o] = 0;
}

/* UTF-8 to UTF-16, dim in 16-bit units */
void sdk_put_wstr(WCHAR16 *dst, int dim, const char *src)
{
    int o = 0;
    if (!dst || dim <= 0) return;
    const unsigned char *s = (const unsigned char *)(src ? src : "");
    while (*s && o < dim - 1)
    {
        unsigned c = *s++;
        if (c >= 0xF0 && s[0] && s[1] && s[2]) { c = ((c & 7) << 18) | ((s[0] & 63) << 12) | ((s[1] & 63) << 6) | (s[2] & 63); s += 3; }
        else if (c >= 0xE0 && s[0] && s[1]) { c = ((c & 15) << 12) | ((s[0] & 63) << 6) | (s[1] & 63); s += 2; }
        else if (c >= 0xC0 && s[0]) { c = ((c & 31) << 6) | (s[0] & 63); s += 1; }
        if (c >= 0x10000)
        {
            if (o + 2 >= dim) break;
            c -= 0x10000;
            dst[o++] = 0xD800 + (c >> 10);
            dst[o++] = 0xDC00 + (c & 0x3FF);
        }
        else dst[o++] = c;
    }
    dst[o] = 0;
}

long long sdk_utc_now_ft(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return (long long)ts.tv_sec * 10000000LL + ts.tv_nsec / 100 + 116444736000000000LL;
}

/* ---- handles: small positive ints, family in the upper bits so one family's handle is
   refused by another ---- */

#define SDK_MAX_HANDLES 1024
static void *g_objs[SDK_MAX_HANDLES];
static int g_fams[SDK_MAX_HANDLES];
static pthread_mutex_t g_h_mx = PTHREAD_MUTEX_INITIALIZER;

int sdk_handle_new(int family, void *obj)
{
    int h = 0;
    pthread_mutex_lock(&g_h_mx);
    for (int i = 1; i < SDK_MAX_HANDLES; i++)
        if (!g_objs[i]) { g_objs[i] = obj; g_fams[i] = family; h = (family << 16) | i; break; }
    pthread_mutex_unlock(&g_h_mx);
    return h;
}

void *sdk_handle_get(int family, int h)
{
    int i = h & 0xFFFF;
    if ((h >> 16) != family || i <= 0 || i >= SDK_MAX_HANDLES) return NULL;
    void *o;
    pthread_mutex_lock(&g_h_mx);
    o = g_fams[i] == family ? g_objs[i] : NULL;
    pthread_mutex_unlock(&g_h_mx);
    return o;
}

void sdk_handle_free(int family, int h)
{
    int i = h & 0xFFFF;
    if ((h >> 16) != family || i <= 0 || i >= SDK_MAX_HANDLES) return;
    pthread_mutex_lock(&g_h_mx);
    if (g_fams[i] == family) { g_objs[i] = NULL; g_fams[i] = 0; }
    pthread_mutex_unlock(&g_h_mx);
}

/* ---- the generated picture ----
   A scene of coloured bands and a grid, hue set by the camera number, shifted by pan/tilt and
   scaled by zoom, with a bright square that sweeps across once every 4 seconds and a seconds bar
   along the bottom. YV12: Y plane w*h, then V and U planes (w/2)*(h/2). */
void sdk_frame_yv12(unsigned char *buf, int w, int h, int cam, long long t_ms, double pan, double tilt, double zoom)
{
    double scale = 1.0 + 3.0 * (zoom < 0 ? 0 : zoom > 1 ? 1 : zoom);
    int ox = (int)(pan * 2000.0), oy = (int)(tilt * 1000.0);
    int sweep = (int)((t_ms % 4000) * w / 4000);
    int sec = (int)((t_ms / 1000) % 60);
    unsigned char *Y = buf, *V = buf + w * h, *U = V + (w / 2) * (h / 2);
    for (int y = 0; y < h; y++)
    {
        int sy = (int)((y - h / 2) / scale) + oy;
        for (int x = 0; x < w; x++)
        {
            int sx = (int)((x - w / 2) / scale) + ox;
            int v = 40 + ((sx + sy) & 127) + ((((sx >> 5) ^ (sy >> 5)) & 1) ? 50 : 0);
            if (((sx & 63) == 0) || ((sy & 63) == 0)) v = 235;
            if (x >= sweep && x < sweep + w / 10 && y >= h / 3 && y < h / 3 + h / 6) v = 250;
            if (y >= h - h / 20 && x < sec * w / 60) v = 16;
            Y[y * w + x] = (unsigned char)(v > 255 ? 255 : v);
        }
    }
    int cu = 128 + (int)(90 * cos(cam * 1.3)), cv = 128 + (int)(90 * sin(cam * 1.3));
    for (int y = 0; y < h / 2; y++)
        for (int x = 0; x < w / 2; x++)
        {
            V[y * (w / 2) + x] = (unsigned char)cv;
            U[y * (w / 2) + x] = (unsigned char)cu;
        }
}
