/* Stand-in for the video SDK ("ClientInterface.dll", native): VSC, the system connection to the
   recording server. The server is the state folder (sdk_state.c): it serves only this machine
   (localhost / 127.0.0.1) on the port in server.txt (9393), refuses an unknown user (101) or a
   wrong password (102) (server.txt's accounts, which a saved configuration's accounts replace),
   answers 11 (connection failed) when it is down or elsewhere, reports
   version 2.9.2 (server.txt), reports no licence and refuses every activation. Each line
   appended to events.txt - by hand or by a client action such as an alarm output - is queued
   for every connected client (VSCGetLastNotification) and announced through the notify
   callback (stand-in extension VSCSetNotifyCallback).
   Notify types the stand-in sends, each to the connections whose program reads it so:
   10 the configuration was saved by another connection   (ElsaLix MainForm: refresh)
   11 the connection is lost (server down or moved)         (ElsaLix MainForm)
   13 to a connection that held configuration access and lost it to a forced request
      (ValroZo CVstConfigForm: access lost); to a connection that reads the alarm pins
      (VSCGetAlarmPinStates) and never asked for configuration access: the pins changed
      (ElsaLix MainForm)
   14 a server event is queued (VSCGetLastNotification)
   15 the bandwidth changed, while bandwidth transmission is enabled (ElsaLix MainForm)
   18 the meters changed (each second: they are this machine's live figures; and with the pins),
      to a connection that reads them (VSCGetMetersInfo) (ElsaLix MainForm)
   27 the stream profiles are there (VSCGetStreamProfiles), once after VSCOpen (ValroZo)
   The watcher thread runs with no signal blocked (the runtime stops threads that run managed
   code with signals for its collections) and makes the calls from a short-lived thread. */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <unistd.h>
#include <time.h>
#include <pthread.h>
#include <signal.h>
#include <sys/stat.h>
#include <sys/statvfs.h>

/* notify types (OnNotifyCallback): the stand-in sends these */
enum { NT_CONFIG = 10, NT_CONNECTION = 11, NT_ALARM_PINS = 13, NT_CFG_ACCESS_LOST = 13, NT_EVENT = 14, NT_BANDWIDTH = 15,
       NT_METERS = 18, NT_STREAM_PROFILES = 27 };

#define EV_SIZE 152
#define EV_QUEUE 256

typedef void (*notify_fn)(void *ctx, uint32_t type, uint32_t subtype);

typedef struct
{
    int nettype, port, log_connect, flag2;
    char addr[256], user[256], pass[256];
    int connected, user_no, bw_enabled, cfg_access;
    long long ev_off;
    unsigned char ev[EV_QUEUE][EV_SIZE];
    int ev_head, ev_count;
    uint64_t pins_seen, meters_seen;
    int reads_pins, reads_meters, cfg_session, cfg_held, profiles_sent;
    uint32_t bw_seen;
    char cfg_file[1300];
    notify_fn notify;
    void *notify_ctx;
    int notify_busy;        /* callbacks of this connection running now */
    int tour_cam, tour_run;
} vsc_t;

static pthread_mutex_t g_mx = PTHREAD_MUTEX_INITIALIZER;
static int g_list[256], g_nlist;
static pthread_t g_thread;
static int g_thread_on;

static vsc_t *vsc(int h) { return sdk_handle_get(SDK_VSC, h); }

/* ---- helpers on the locked state ---- */

static long cam_count(sdk_kvs *s) { return sdk_kvs_geti(s, "camera.count", 0); }

static const char *keyf(char *b, const char *fmt, int a, int c)
{
    snprintf(b, 96, fmt, a, c);
    return b;
}

static int find_user(sdk_kvs *s, const char *name)
{
    char k[96];
    int n = (int)sdk_kvs_geti(s, "user.count", 0);
    for (int i = 0; i < n; i++)
    {
        const char *u = sdk_kvs_get(s, keyf(k, "user.%d.name", i, 0));
        if (u && !strcasecmp(u, name)) return i;
    }
    return -1;
}

static long long file_size(const char *name)
{
    char p[1100];
    struct stat st;
    sdk_path(p, sizeof p, name);
    return stat(p, &st) == 0 ? (long long)st.st_size : 0;
}

static uint64_t pin_states(sdk_kvs *s)
{
    uint64_t out = (uint64_t)strtoull(sdk_kvs_get(s, "alarm.output.state") ? sdk_kvs_get(s, "alarm.output.state") : "0", NULL, 0);
    uint64_t in = (uint64_t)strtoull(sdk_kvs_get(s, "alarm.input.state") ? sdk_kvs_get(s, "alarm.input.state") : "0", NULL, 0);
    return out ^ (in * 0x9E3779B97F4A7C15ULL);
}

static int is_local(const char *a)
{
    return !strcasecmp(a, "localhost") || !strcmp(a, "127.0.0.1");
}

/* ---- the watcher: events, server down, alarm pins, for every open connection ---- */

static void parse_event(const char *line, unsigned char *ev)
{
    char buf[600], *f[6] = {0};
    int n = 0;
    memset(ev, 0, EV_SIZE);
    snprintf(buf, sizeof buf, "%s", line);
    char *p = buf;
    f[n++] = p;
    while (*p && n < 6)
    {
        if (*p == '|') { *p = 0; f[n++] = p + 1; }
        p++;
    }
    *(int32_t *)ev = f[0] ? (int32_t)strtol(f[0], NULL, 0) : 0;
    ev[4] = f[1] && atoi(f[1]) ? 1 : 0;
    ev[5] = f[2] && atoi(f[2]) ? 1 : 0;
    sdk_copy_str((char *)ev + 6, 16, f[3]);
    sdk_copy_str((char *)ev + 22, 64, f[4]);
    sdk_copy_str((char *)ev + 86, 64, f[5]);
}

/* new lines of events.txt from offset *off (only whole lines) go into every queue given */
static int read_events(vsc_t *v)
{
    char p[1100];
    int got = 0;
    sdk_path(p, sizeof p, "events.txt");
    FILE *f = fopen(p, "r");
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    long long end = ftell(f);
    if (end < v->ev_off) v->ev_off = end;        /* truncated by hand: start from its end */
    fseek(f, (long)v->ev_off, SEEK_SET);
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, f)) > 0)
    {
        if (line[len - 1] != '\n') break;         /* a line being written: next time */
        v->ev_off += len;
        line[--len] = 0;
        if (len && line[len - 1] == '\r') line[--len] = 0;
        if (!len || line[0] == '#') continue;
        int slot = (v->ev_head + v->ev_count) % EV_QUEUE;
        if (v->ev_count == EV_QUEUE) { v->ev_head = (v->ev_head + 1) % EV_QUEUE; v->ev_count--; }
        parse_event(line, v->ev[slot]);
        v->ev_count++;
        got++;
    }
    free(line);
    fclose(f);
    return got;
}

int sdk_viewers_streaming(int cam, int *bytes_per_s);   /* sdk_viewers.c */

#define MAX_CALLS 256
#define QUEUE_CALL(t) do { if (v->notify && ncalls < MAX_CALLS) { calls[ncalls].fn = v->notify; \
    calls[ncalls].ctx = v->notify_ctx; calls[ncalls].h = g_list[i]; calls[ncalls++].type = (t); } } while (0)

typedef struct { notify_fn fn; void *ctx; uint32_t type; int h; } call_t;

/* A callback runs only while its connection still has it registered; VSCSetNotifyCallback waits
   for the running ones, so that after it returns no call reaches the old receiver. */
static void call_one(call_t *c)
{
    pthread_mutex_lock(&g_mx);
    vsc_t *v = vsc(c->h);
    int ok = v && v->notify == c->fn && v->notify_ctx == c->ctx;
    if (ok) v->notify_busy++;
    pthread_mutex_unlock(&g_mx);
    if (!ok) return;
    c->fn(c->ctx, c->type, 0);
    pthread_mutex_lock(&g_mx);
    if ((v = vsc(c->h))) v->notify_busy--;
    pthread_mutex_unlock(&g_mx);
}
typedef struct { call_t *calls; int n; } batch_t;

static void *call_batch(void *arg)
{
    batch_t *b = arg;
    for (int i = 0; i < b->n; i++) call_one(&b->calls[i]);
    return NULL;
}

/* The callbacks run on a thread of their own that ends after them: a thread that has run managed
   code is the runtime's until it ends, and the runtime waits for it when the program exits. */
static void run_calls(call_t *calls, int n)
{
    if (!n) return;
    batch_t b = {calls, n};
    pthread_t t;
    if (pthread_create(&t, NULL, call_batch, &b) == 0) pthread_join(t, NULL);
}

static void *watcher(void *arg)
{
    (void)arg;
    for (;;)
    {
        static call_t calls[MAX_CALLS];
        int ncalls = 0;
        int down = sdk_srv_down();
        /* what the bandwidth shows: the streams served; the meters: a new reading each second */
        uint32_t bw = 0;
        for (int c = 0; c < 64; c++)
        {
            int b = 0;
            sdk_viewers_streaming(c, &b);
            bw += (uint32_t)b;
        }
        /* the state is read under g_mx: an access granted meanwhile has its owner written */
        pthread_mutex_lock(&g_mx);
        sdk_kvs *s = sdk_srv_lock();
        uint64_t pins = pin_states(s), meters = pins * 31 + (uint64_t)time(NULL);
        long port = sdk_kvs_geti(s, "port", 9393);
        char owner[64];
        snprintf(owner, sizeof owner, "%s", sdk_kvs_get(s, "cfg.owner") ? sdk_kvs_get(s, "cfg.owner") : "");
        sdk_srv_unlock(0);
        for (int i = 0; i < g_nlist; i++)
        {
            vsc_t *v = vsc(g_list[i]);
            if (!v || !v->connected) continue;
            if (down || port != v->port)
            {
                v->connected = 0;
                v->cfg_access = 0;
                v->cfg_held = 0;
                QUEUE_CALL(NT_CONNECTION);
                continue;
            }
            if (!v->profiles_sent)
            {
                v->profiles_sent = 1;
                QUEUE_CALL(NT_STREAM_PROFILES);
            }
            if (read_events(v)) QUEUE_CALL(NT_EVENT);
            char me[64];
            snprintf(me, sizeof me, "%d:%d", (int)getpid(), g_list[i]);
            if (v->cfg_held && strcmp(owner, me))
            {
                v->cfg_held = 0;
                QUEUE_CALL(NT_CFG_ACCESS_LOST);
            }
            if (pins != v->pins_seen)
            {
                v->pins_seen = pins;
                if (v->reads_pins && !v->cfg_session) QUEUE_CALL(NT_ALARM_PINS);
            }
            if (v->reads_meters && meters != v->meters_seen)
            {
                v->meters_seen = meters;
                QUEUE_CALL(NT_METERS);
            }
            if (v->bw_enabled && bw != v->bw_seen)
            {
                v->bw_seen = bw;
                QUEUE_CALL(NT_BANDWIDTH);
            }
        }
        pthread_mutex_unlock(&g_mx);
        run_calls(calls, ncalls);
        usleep(200000);
    }
    return NULL;
}

static void notify_all(uint32_t type, int except)
{
    call_t calls[64];
    int n = 0;
    pthread_mutex_lock(&g_mx);
    for (int i = 0; i < g_nlist; i++)
    {
        vsc_t *v = vsc(g_list[i]);
        if (v && v->connected && v->notify && g_list[i] != except && n < 64)
        {
            calls[n].fn = v->notify;
            calls[n].ctx = v->notify_ctx;
            calls[n].type = type;
            calls[n++].h = g_list[i];
        }
    }
    pthread_mutex_unlock(&g_mx);
    for (int i = 0; i < n; i++) call_one(&calls[i]);
}

/* ---- create, connect ---- */

int VSCCreate(void)
{
    vsc_t *v = calloc(1, sizeof *v);
    v->user_no = -1;
    v->tour_cam = -1;
    int h = sdk_handle_new(SDK_VSC, v);
    if (!h) { free(v); return 0; }
    pthread_mutex_lock(&g_mx);
    if (g_nlist < 256) g_list[g_nlist++] = h;
    pthread_mutex_unlock(&g_mx);
    return h;
}

void VSCClose(int h);

int VSCDelete(int h)
{
    vsc_t *v = vsc(h);
    if (!v) return 0;
    VSCClose(h);
    pthread_mutex_lock(&g_mx);
    for (int i = 0; i < g_nlist; i++)
        if (g_list[i] == h) { g_list[i] = g_list[--g_nlist]; break; }
    sdk_handle_free(SDK_VSC, h);
    pthread_mutex_unlock(&g_mx);
    free(v);
    return 1;
}

/* Extension of the stand-in: fn(ctx, type, subtype) is called from the stand-in's thread. */
void VSCSetNotifyCallback(int h, notify_fn fn, void *ctx)
{
    vsc_t *v = vsc(h);
    if (!v) return;
    pthread_mutex_lock(&g_mx);
    v->notify = fn;
    v->notify_ctx = ctx;
    /* wait (bounded, so that a callback waiting for this thread cannot lock both) for the calls
       already running */
    for (int i = 0; i < 2000 && v->notify_busy > 0; i++)
    {
        pthread_mutex_unlock(&g_mx);
        usleep(1000);
        pthread_mutex_lock(&g_mx);
    }
    pthread_mutex_unlock(&g_mx);
}

void VSCSetConnectionInfo(int h, int nettype, const char *addr, int port, const char *user, const char *pass,
                          unsigned char log_connect, unsigned char flag2)
{
    vsc_t *v = vsc(h);
    if (!v) return;
    v->nettype = nettype;
    v->port = port;
    sdk_copy_str(v->addr, sizeof v->addr, addr);
    sdk_copy_str(v->user, sizeof v->user, user);
    sdk_copy_str(v->pass, sizeof v->pass, pass);
    v->log_connect = log_connect;
    v->flag2 = flag2;
}

void VSCGetConnectionInfo(int h, int32_t *nettype, char *addr, int adim, int32_t *port, char *user, int udim, char *pass, int pdim)
{
    vsc_t *v = vsc(h);
    if (!v) return;
    if (nettype) *nettype = v->nettype;
    if (port) *port = v->port;
    sdk_copy_str(addr, adim, v->addr);
    sdk_copy_str(user, udim, v->user);
    sdk_copy_str(pass, pdim, v->pass);
}

/* the check VSCOpen, VLVOpen and VPVOpen share: 0 or the refusal code */
int sdk_login(const char *addr, int port, const char *user, const char *pass, int *user_no)
{
    if (!is_local(addr) || sdk_srv_down()) return 11;
    sdk_kvs *s = sdk_srv_lock();
    int rc = 0;
    if (port != sdk_kvs_geti(s, "port", 9393)) rc = 11;
    else
    {
        char k[96];
        int u = find_user(s, user);
        const char *pw = u >= 0 ? sdk_kvs_get(s, keyf(k, "user.%d.password", u, 0)) : NULL;
        if (u < 0) rc = 101;
        else if (strcmp(pw ? pw : "", pass)) rc = 102;
        else if (user_no) *user_no = u;
    }
    sdk_srv_unlock(0);
    return rc;
}

int VSCOpen(int h)
{
    vsc_t *v = vsc(h);
    if (!v) return -1;
    int u = -1;
    int rc = sdk_login(v->addr, v->port, v->user, v->pass, &u);
    if (rc) { v->connected = 0; return rc; }
    pthread_mutex_lock(&g_mx);
    v->user_no = u;
    v->connected = 1;
    v->ev_off = file_size("events.txt");
    v->ev_head = v->ev_count = 0;
    sdk_kvs *s = sdk_srv_lock();
    v->pins_seen = pin_states(s);
    sdk_srv_unlock(0);
    v->cfg_session = v->cfg_held = v->profiles_sent = 0;
    if (!g_thread_on)
    {
        sigset_t all, old;
        sigemptyset(&all);
        pthread_sigmask(SIG_SETMASK, &all, &old);
        if (pthread_create(&g_thread, NULL, watcher, NULL) == 0) { pthread_detach(g_thread); g_thread_on = 1; }
        pthread_sigmask(SIG_SETMASK, &old, NULL);
    }
    pthread_mutex_unlock(&g_mx);
    if (v->log_connect)
    {
        char p2[300];
        snprintf(p2, sizeof p2, "%s", v->user);
        sdk_event_append(-1, 0, 1, "LOGIN", "", p2);
    }
    return 0;
}

int VSCReleaseCfgAccess(int h);

void VSCClose(int h)
{
    vsc_t *v = vsc(h);
    if (!v) return;
    if (v->cfg_access) VSCReleaseCfgAccess(h);
    v->cfg_held = 0;
    v->tour_run = 0;
    v->connected = 0;
}

/* connected, and the server still up */
int VSCbIsConnected(int h)
{
    vsc_t *v = vsc(h);
    if (!v || !v->connected) return 0;
    if (sdk_srv_down()) { v->connected = 0; v->cfg_access = 0; return 0; }
    return 1;
}

/* ---- cameras, permissions, presets ---- */

#define WITH_STATE(h, fail) \
    vsc_t *v = vsc(h); \
    if (!VSCbIsConnected(h)) return fail; \
    sdk_kvs *s = sdk_srv_lock(); \
    char k[96]; (void)k; (void)v;

int VSCGetCameraCount(int h)
{
    WITH_STATE(h, 0)
    int n = (int)cam_count(s);
    sdk_srv_unlock(0);
    return n;
}

int VSCGetCamera(int h, int cam, char *name, int dim, unsigned char *enabled, unsigned char *absolute, int32_t *type, unsigned char *use_presets)
{
    WITH_STATE(h, 0)
    int ok = cam >= 0 && cam < cam_count(s);
    if (ok)
    {
        sdk_copy_str(name, dim, sdk_kvs_get(s, keyf(k, "camera.%d.name", cam, 0)));
        if (enabled) *enabled = sdk_kvs_geti(s, keyf(k, "camera.%d.enabled", cam, 0), 1) != 0;
        if (absolute) *absolute = sdk_kvs_geti(s, keyf(k, "camera.%d.absolute", cam, 0), 0) != 0;
        if (type) *type = (int32_t)sdk_kvs_geti(s, keyf(k, "camera.%d.type", cam, 0), 0);
        if (use_presets) *use_presets = sdk_kvs_geti(s, keyf(k, "camera.%d.presets", cam, 0), 0) > 0;
    }
    sdk_srv_unlock(0);
    return ok;
}

int VSCGetCameraType(int h, int cam)
{
    WITH_STATE(h, 0)
    int t = cam >= 0 && cam < cam_count(s) ? (int)sdk_kvs_geti(s, keyf(k, "camera.%d.type", cam, 0), 0) : 0;
    sdk_srv_unlock(0);
    return t;
}

int VSCGetLastEnabledCamera(int h)
{
    WITH_STATE(h, -1)
    int last = -1;
    for (int i = 0; i < cam_count(s); i++)
        if (sdk_kvs_geti(s, keyf(k, "camera.%d.enabled", i, 0), 1)) last = i;
    sdk_srv_unlock(0);
    return last;
}

uint32_t VSCGetGlobalPermissions(int h)
{
    WITH_STATE(h, 0)
    uint32_t p = (uint32_t)sdk_kvs_geti(s, keyf(k, "user.%d.global", v->user_no, 0), 0);
    sdk_srv_unlock(0);
    return p;
}

/* user.N.camera.C, else user.N.camera (all cameras) */
uint32_t VSCGetCameraPermissions(int h, int cam)
{
    WITH_STATE(h, 0)
    uint32_t p = (uint32_t)sdk_kvs_geti(s, keyf(k, "user.%d.camera", v->user_no, 0), 0);
    p = (uint32_t)sdk_kvs_geti(s, keyf(k, "user.%d.camera.%d", v->user_no, cam), p);
    sdk_srv_unlock(0);
    return p;
}

int VSCGetPresetCount(int h, int cam)
{
    WITH_STATE(h, 0)
    int n = cam >= 0 && cam < cam_count(s) ? (int)sdk_kvs_geti(s, keyf(k, "camera.%d.presets", cam, 0), 0) : 0;
    sdk_srv_unlock(0);
    return n;
}

int VSCGetPreset(int h, int cam, int n, char *name, int dim)
{
    WITH_STATE(h, 0)
    int ok = cam >= 0 && cam < cam_count(s) && n >= 0 && n < sdk_kvs_geti(s, keyf(k, "camera.%d.presets", cam, 0), 0);
    if (ok)
    {
        char k2[96];
        snprintf(k2, sizeof k2, "camera.%d.preset.%d", cam, n);
        sdk_copy_str(name, dim, sdk_kvs_get(s, k2));
    }
    sdk_srv_unlock(0);
    return ok;
}

/* ---- alarm pins (type 0 outputs, 1 inputs) ---- */

int VSCGetAlarmInputCount(int h)
{
    WITH_STATE(h, -1)
    int n = (int)sdk_kvs_geti(s, "alarm.inputs", 0);
    sdk_srv_unlock(0);
    return n;
}

int VSCGetAlarmOutputCount(int h)
{
    WITH_STATE(h, -1)
    int n = (int)sdk_kvs_geti(s, "alarm.outputs", 0);
    sdk_srv_unlock(0);
    return n;
}

int VSCGetAlarmInputName(int h, int n, char *name, int dim)
{
    WITH_STATE(h, 0)
    int ok = n >= 0 && n < sdk_kvs_geti(s, "alarm.inputs", 0);
    if (ok) sdk_copy_str(name, dim, sdk_kvs_get(s, keyf(k, "alarm.input.%d.name", n, 0)));
    sdk_srv_unlock(0);
    return ok;
}

int VSCGetAlarmOutputName(int h, int n, char *name, int dim)
{
    WITH_STATE(h, 0)
    int ok = n >= 0 && n < sdk_kvs_geti(s, "alarm.outputs", 0);
    if (ok) sdk_copy_str(name, dim, sdk_kvs_get(s, keyf(k, "alarm.output.%d.name", n, 0)));
    sdk_srv_unlock(0);
    return ok;
}

int VSCGetAlarmOutputType(int h, int n)
{
    WITH_STATE(h, -1)
    int t = n >= 0 && n < sdk_kvs_geti(s, "alarm.outputs", 0) ? (int)sdk_kvs_geti(s, keyf(k, "alarm.output.%d.type", n, 0), 0) : -1;
    sdk_srv_unlock(0);
    return t;
}

int VSCGetAlarmPinStates(int h, uint32_t *out_lo, uint32_t *out_hi, uint32_t *in_lo, uint32_t *in_hi)
{
    WITH_STATE(h, 0)
    v->reads_pins = 1;
    uint64_t o = strtoull(sdk_kvs_get(s, "alarm.output.state") ? sdk_kvs_get(s, "alarm.output.state") : "0", NULL, 0);
    uint64_t i = strtoull(sdk_kvs_get(s, "alarm.input.state") ? sdk_kvs_get(s, "alarm.input.state") : "0", NULL, 0);
    sdk_srv_unlock(0);
    if (out_lo) *out_lo = (uint32_t)o;
    if (out_hi) *out_hi = (uint32_t)(o >> 32);
    if (in_lo) *in_lo = (uint32_t)i;
    if (in_hi) *in_hi = (uint32_t)(i >> 32);
    return 1;
}

/* Sets one pin; the change is a server event every client receives. 0 done, 1 no such pin,
   11 not connected. */
int VSCSetAlarmPinState(int h, int pin, int type, unsigned char state)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 11;
    sdk_kvs *s = sdk_srv_lock();
    const char *cnt = type == 1 ? "alarm.inputs" : "alarm.outputs";
    const char *key = type == 1 ? "alarm.input.state" : "alarm.output.state";
    if (pin < 0 || pin >= sdk_kvs_geti(s, cnt, 0) || pin >= 64) { sdk_srv_unlock(0); return 1; }
    uint64_t m = strtoull(sdk_kvs_get(s, key) ? sdk_kvs_get(s, key) : "0", NULL, 0);
    if (state) m |= 1ULL << pin; else m &= ~(1ULL << pin);
    char b[32];
    snprintf(b, sizeof b, "%llu", (unsigned long long)m);
    sdk_kvs_set(s, key, b);
    sdk_srv_unlock(1);
    char p1[16], p2[300];
    snprintf(p1, sizeof p1, "%d", pin);
    snprintf(p2, sizeof p2, "%s", state ? "1" : "0");
    sdk_event_append(pin, 1, 0, type == 1 ? "INPUT" : "OUTPUT", p1, p2);
    (void)v;
    return 0;
}

/* ---- meters, bandwidth ---- */

void sdk_fill_server_info(unsigned char *info);

int VSCEnableBandwidthTransmission(int h, unsigned char enable)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 0;
    v->bw_enabled = enable ? 1 : 0;
    return 1;
}

uint32_t VSCGetServerBandwidth(int h)
{
    if (!VSCbIsConnected(h)) return 0;
    int total = 0, b;
    for (int c = 0; c < 64; c++) { b = 0; sdk_viewers_streaming(c, &b); total += b; }
    return (uint32_t)total * 8u / 1000u;   /* kbit/s of the streams being served */
}

int VSCGetCameraBandwidth(int h, int cam, unsigned char *info)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h) || !info || !v->bw_enabled) return 0;
    int bytes = 0, n = sdk_viewers_streaming(cam, &bytes);
    memset(info, 0, 1168);
    int32_t *w = (int32_t *)info;
    w[0] = cam;                 /* nVideoBwTable */
    w[1] = bytes * 8 / 1000;    /* nVideoBwBitrate, kbit/s */
    w[2] = n;                   /* nVideoBwInstanceId: viewers open */
    w[7] = 4;                   /* nVideoBwMaxLevel */
    w[6] = n ? 4 : 0;           /* nVideoBwLevel */
    w[8] = 100;                 /* nVideoBwCompressionPct */
    return 1;
}

/* This machine's figures, computed when asked: the level (0 to 1) of memory in use
   (/proc/meminfo), of the CPU's busy time and of the network's throughput against its links'
   speed (/proc/stat, /proc/net/dev, /sys/class/net/NAME/speed; a link that reports no speed
   counts for nothing), both since the previous reading (since boot for the first), and of the
   space used on the disk of the server's folder (statvfs). */
static void machine_meters(float lv[4])
{
    static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
    static unsigned long long busy0, all0, bytes0;
    static double t0;
    static float cpu;
    char line[512];
    unsigned long long total = 0, avail = 0, v, c[8] = {0}, bytes = 0, rx, tx;
    double cap = 0;
    FILE *f = fopen("/proc/meminfo", "r");
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, "MemTotal: %llu", &v) == 1) total = v;
        else if (sscanf(line, "MemAvailable: %llu", &v) == 1) avail = v;
    if (f) fclose(f);
    lv[0] = total ? (float)(total - avail) / (float)total : 0;
    f = fopen("/proc/stat", "r");
    if (f && fscanf(f, "cpu %llu %llu %llu %llu %llu %llu %llu %llu", c, c + 1, c + 2, c + 3, c + 4, c + 5, c + 6, c + 7) < 4)
        memset(c, 0, sizeof c);
    if (f) fclose(f);
    unsigned long long all = c[0] + c[1] + c[2] + c[3] + c[4] + c[5] + c[6] + c[7], busy = all - c[3] - c[4];
    f = fopen("/proc/net/dev", "r");
    while (f && fgets(line, sizeof line, f))
    {
        char name[64], path[128], *colon = strchr(line, ':');
        long mbit = 0;
        if (!colon || sscanf(colon + 1, "%llu %*u %*u %*u %*u %*u %*u %*u %llu", &rx, &tx) != 2) continue;
        *colon = 0;
        if (sscanf(line, " %63s", name) != 1) continue;
        snprintf(path, sizeof path, "/sys/class/net/%s/speed", name);
        FILE *g = fopen(path, "r");
        if (g && fscanf(g, "%ld", &mbit) != 1) mbit = 0;
        if (g) fclose(g);
        if (mbit > 0) { bytes += rx + tx; cap += mbit * 1e6; }
    }
    if (f) fclose(f);
    struct timespec ts;
    clock_gettime(CLOCK_BOOTTIME, &ts);
    double t = ts.tv_sec + ts.tv_nsec / 1e9;
    pthread_mutex_lock(&mx);
    if (all > all0) cpu = (float)(busy - busy0) / (float)(all - all0);
    lv[1] = cpu;
    lv[2] = cap > 0 && t > t0 && bytes >= bytes0 ? (float)((bytes - bytes0) * 8 / (cap * (t - t0))) : 0;
    busy0 = busy; all0 = all; bytes0 = bytes; t0 = t;
    pthread_mutex_unlock(&mx);
    struct statvfs sv;
    lv[3] = statvfs(sdk_dir(), &sv) == 0 && sv.f_blocks > sv.f_bfree
        ? (float)(sv.f_blocks - sv.f_bfree) / (float)(sv.f_blocks - sv.f_bfree + sv.f_bavail) : 0;
    for (int k = 0; k < 4; k++) lv[k] = lv[k] < 0 ? 0 : lv[k] > 1 ? 1 : lv[k];
}

/* stMetersInfo: the sources (memory, CPU, network, disk) and their levels, then the pins */
int VSCGetMetersInfo(int h, unsigned char *info)
{
    if (!VSCbIsConnected(h) || !info) return 0;
    vsc(h)->reads_meters = 1;
    sdk_kvs *s = sdk_srv_lock();
    uint64_t o = strtoull(sdk_kvs_get(s, "alarm.output.state") ? sdk_kvs_get(s, "alarm.output.state") : "0", NULL, 0);
    uint64_t i = strtoull(sdk_kvs_get(s, "alarm.input.state") ? sdk_kvs_get(s, "alarm.input.state") : "0", NULL, 0);
    sdk_srv_unlock(0);
    memset(info, 0, 804);
    *(int32_t *)info = 4;
    machine_meters((float *)(info + 4));
    int32_t *ins = (int32_t *)(info + 132), *outs = (int32_t *)(info + 156), *outs32 = (int32_t *)(info + 676);
    for (int k = 0; k < 6; k++) ins[k] = (i >> k) & 1;
    for (int k = 0; k < 2; k++) outs[k] = (o >> k) & 1;
    for (int k = 0; k < 32; k++) outs32[k] = (o >> k) & 1;
    return 1;
}

/* pops the oldest queued server event; false when there is none */
int VSCGetLastNotification(int h, unsigned char *ev)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h) || !ev) return 0;
    pthread_mutex_lock(&g_mx);
    read_events(v);
    int ok = v->ev_count > 0;
    if (ok)
    {
        memcpy(ev, v->ev[v->ev_head], EV_SIZE);
        v->ev_head = (v->ev_head + 1) % EV_QUEUE;
        v->ev_count--;
    }
    pthread_mutex_unlock(&g_mx);
    return ok;
}

int VSCGetStreamProfiles(int h, unsigned char *d)
{
    if (!VSCbIsConnected(h) || !d) return 0;
    sdk_kvs *s = sdk_srv_lock();
    int32_t *w = (int32_t *)d;
    char k[96];
    w[0] = (int32_t)sdk_kvs_geti(s, "stream.maxlive", 4);
    w[1] = (int32_t)sdk_kvs_geti(s, "stream.maxrec", 4);
    w[2] = (int32_t)sdk_kvs_geti(s, "stream.defaultlive", 0);
    w[3] = (int32_t)sdk_kvs_geti(s, "stream.defaultrec", 0);
    for (int i = 0; i < 8; i++)
    {
        w[4 + i] = (int32_t)sdk_kvs_geti(s, keyf(k, "stream.%d.resolution", i, 0), i < 4 ? i : 0);
        w[12 + i] = (int32_t)sdk_kvs_geti(s, keyf(k, "stream.%d.bitrate", i, 0), i < 4 ? 512 << i : 0);
    }
    sdk_srv_unlock(0);
    return 1;
}

/* stServerInfo: product at 0, version at +256, the server's time zone (TIME_ZONE_INFORMATION,
   this machine's) at +272; 460 bytes */
int VSCRequestServerInfo(int h, unsigned char *info)
{
    if (!VSCbIsConnected(h)) return 11;
    if (!info) return -1;
    sdk_fill_server_info(info);
    return 0;
}

void sdk_fill_server_info(unsigned char *info)
{
    memset(info, 0, 460);
    sdk_kvs *s = sdk_srv_lock();
    sdk_copy_str((char *)info, 36, sdk_kvs_get(s, "product"));
    sdk_copy_str((char *)info + 256, 16, sdk_kvs_get(s, "version"));
    sdk_srv_unlock(0);
    time_t now = time(NULL);
    struct tm jan, jul, cur;
    localtime_r(&now, &cur);
    struct tm t0 = cur;
    t0.tm_mon = 0; t0.tm_mday = 15; t0.tm_isdst = -1;
    time_t a = mktime(&t0);
    localtime_r(&a, &jan);
    t0.tm_mon = 6;
    a = mktime(&t0);
    localtime_r(&a, &jul);
    long std_off = jan.tm_gmtoff < jul.tm_gmtoff ? jan.tm_gmtoff : jul.tm_gmtoff;
    long dst_off = jan.tm_gmtoff < jul.tm_gmtoff ? jul.tm_gmtoff : jan.tm_gmtoff;
    unsigned char *tz = info + 272;
    *(int32_t *)tz = (int32_t)(-std_off / 60);
    sdk_put_wstr((WCHAR16 *)(tz + 4), 32, tzname[0]);
    sdk_put_wstr((WCHAR16 *)(tz + 88), 32, tzname[1]);
    *(int32_t *)(tz + 168) = (int32_t)(-(dst_off - std_off) / 60);
}

int VSCRequestServerDetails(int h, char *buf, int dim)
{
    if (!VSCbIsConnected(h)) return 11;
    sdk_kvs *s = sdk_srv_lock();
    const char *v = sdk_kvs_get(s, "campack_version");
    sdk_copy_str(buf, dim, v ? v : sdk_kvs_get(s, "version"));
    sdk_srv_unlock(0);
    return 0;
}

/* A test mail goes to the outbox like any mail (VED). *err: 0 sent, 1 no SMTP server, 2 no recipient. */
int VED_write(const char *server, int port, const char *from, const char *to, const char *subject, const char *body, void *more);

int VSCRequestTestEmail(int h, const unsigned char *smtp, const char *subject, const char *body, int16_t *err)
{
    if (!VSCbIsConnected(h)) return 11;
    if (!smtp) return -1;
    const char *server = (const char *)smtp, *from = (const char *)smtp + 652, *to = (const char *)smtp + 909;
    int port = *(const int32_t *)(smtp + 256);
    int e = !server[0] ? 1 : !to[0] ? 2 : VED_write(server, port, from, to, subject, body, NULL);
    if (err) *err = (int16_t)e;
    return 0;
}

/* ---- licence: none, and no activation is accepted ---- */

#define LICENCE_REFUSED 1

static void fill_licence(unsigned char *li)
{
    memset(li, 0, 284);
    sdk_kvs *s = sdk_srv_lock();
    sdk_copy_str((char *)li, 64, sdk_kvs_get(s, "product_id"));
    sdk_srv_unlock(0);
}

int VSCRequestLicenseInfo(int h, unsigned char *li, void *reg)
{
    (void)reg;
    if (!VSCbIsConnected(h)) return 11;
    if (li) fill_licence(li);
    return 0;
}

int VSCGetCfgLicenseInfo(int h, unsigned char *li)
{
    vsc_t *v = vsc(h);
    if (!v || !li) return 0;
    fill_licence(li);
    return 1;
}

static int refuse_activation(int h, const char *what)
{
    if (!VSCbIsConnected(h)) return 11;
    sdk_event_append(-1, 0, 1, "LICENSE", what, "refused");
    return LICENCE_REFUSED;
}

int VSCRequestLicenseUpdate(int h, int type, const char *code, char *removal, int dim)
{
    (void)type; (void)code;
    sdk_copy_str(removal, dim, "");
    return refuse_activation(h, "update");
}

int VSCRequestActivateByPhone(int h, const char *cert, const char *a1, const char *a2)
{
    (void)cert; (void)a1; (void)a2;
    return refuse_activation(h, "phone");
}

int VSCRequestActivateOnline(int h, const char *cert, unsigned char upd, const char *a, const char *b, const char *c,
                             const char *d, const char *e, const char *f, const char *g, const char *i, const char *j,
                             const char *k, const char *l)
{
    (void)cert; (void)upd; (void)a; (void)b; (void)c; (void)d; (void)e; (void)f; (void)g; (void)i; (void)j; (void)k; (void)l;
    return refuse_activation(h, "online");
}

int VSCRequestRemoveByPhone(int h, const char *cert, const char *a1, const char *a2, char *conf, int dim)
{
    (void)cert; (void)a1; (void)a2;
    sdk_copy_str(conf, dim, "");
    return refuse_activation(h, "remove-phone");
}

int VSCRequestRemoveOnline(int h, const char *cert) { (void)cert; return refuse_activation(h, "remove-online"); }
int VSCRequestValidateOnline(int h, const char *cert) { (void)cert; return refuse_activation(h, "validate"); }

/* no certificates are installed: nothing to list */
int VSCRequestFirstCertificate(int h, char *cert, int dim, int32_t *counters)
{
    (void)counters;
    if (!VSCbIsConnected(h)) return 11;
    sdk_copy_str(cert, dim, "");
    return 1;
}

int VSCRequestNextCertificate(int h, char *cert, int dim, int32_t *counters)
{
    return VSCRequestFirstCertificate(h, cert, dim, counters);
}

/* ---- configuration access and the full configuration ---- */

static int owner_alive(const char *owner)
{
    int pid = 0, hh = 0;
    if (!owner || sscanf(owner, "%d:%d", &pid, &hh) != 2) return 0;
    if (pid == getpid())
    {
        vsc_t *o = vsc(hh);
        return o && o->connected && o->cfg_access;
    }
    return kill(pid, 0) == 0;
}

/* a user whose global rights lack bit 0 ("Configure the server", the System page's first) is no
   user for configuring: 101, as an unknown one (CVstConfigForm: invalid username; 106 would offer
   to take the configuration over) */
static int cfg_access(int h, int force)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 11;
    if (!(VSCGetGlobalPermissions(h) & 1)) return 101;
    v->cfg_session = 1;
    char me[64];
    snprintf(me, sizeof me, "%d:%d", (int)getpid(), h);
    sdk_kvs *s = sdk_srv_lock();
    const char *owner = sdk_kvs_get(s, "cfg.owner");
    if (owner && *owner && strcmp(owner, me) && owner_alive(owner) && !force)
    {
        sdk_srv_unlock(0);
        return 106;
    }
    int took_over = owner && *owner && strcmp(owner, me) != 0;
    if (took_over)
    {
        int pid = 0, hh = 0;
        sscanf(owner, "%d:%d", &pid, &hh);
        if (pid == getpid() && vsc(hh)) vsc(hh)->cfg_access = 0;
    }
    sdk_kvs_set(s, "cfg.owner", me);
    sdk_srv_unlock(1);
    pthread_mutex_lock(&g_mx);
    v->cfg_access = v->cfg_held = 1;
    pthread_mutex_unlock(&g_mx);
    return 0;   /* the connection that lost the access hears it from the watcher (13) */
}

int VSCRequestCfgAccess(int h, unsigned char wizard) { (void)wizard; return cfg_access(h, 0); }
int VSCRequestCfgAccessForce(int h, unsigned char wizard) { (void)wizard; return cfg_access(h, 1); }

int VSCReleaseCfgAccess(int h)
{
    vsc_t *v = vsc(h);
    if (!v) return -1;
    pthread_mutex_lock(&g_mx);
    v->cfg_held = 0;           /* given up, not lost: no 13 */
    pthread_mutex_unlock(&g_mx);
    char me[64];
    snprintf(me, sizeof me, "%d:%d", (int)getpid(), h);
    sdk_kvs *s = sdk_srv_lock();
    const char *owner = sdk_kvs_get(s, "cfg.owner");
    int mine = owner && !strcmp(owner, me);
    if (mine) sdk_kvs_set(s, "cfg.owner", "");
    sdk_srv_unlock(mine);
    v->cfg_access = 0;
    return 0;
}

static int has_access(vsc_t *v, int h)
{
    char me[64];
    snprintf(me, sizeof me, "%d:%d", (int)getpid(), h);
    sdk_kvs *s = sdk_srv_lock();
    const char *owner = sdk_kvs_get(s, "cfg.owner");
    int mine = owner && !strcmp(owner, me);
    sdk_srv_unlock(0);
    if (!mine) v->cfg_access = 0;
    return mine;
}

/* the server's configuration store (config.txt) is handed over in a file of its own */
int VSCRequestCfgFull(int h)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 11;
    if (!has_access(v, h)) return 106;
    char from[1100], dir[1024];
    sdk_path(from, sizeof from, "config.txt");
    sdk_path(dir, sizeof dir, "transfer");
    mkdir(dir, 0755);
    snprintf(v->cfg_file, sizeof v->cfg_file, "%s/config-%d-%d.txt", dir, (int)getpid(), h & 0xFFFF);
    sdk_kvs c = {0};
    if (access(from, R_OK) == 0 && !sdk_kvs_load(&c, from)) return 202;   /* none yet: an empty store */
    sdk_cfg_presets_in(&c);   /* the presets are server.txt's */
    sdk_cfg_accounts_in(&c);  /* and so are the accounts */
    sdk_kvs *s = sdk_srv_lock();   /* a store with no cameras yet holds the server's (type 1 PTZ, 2 fixed) */
    for (int i = 0, n = sdk_kvs_geti(&c, "cameras", 0) ? 0 : (int)cam_count(s); i < n; i++)
    {
        char k[96], d[40];
        snprintf(d, sizeof d, "%d|0|0", sdk_kvs_geti(s, keyf(k, "camera.%d.type", i, 0), 0) == 1 ? 1 : 2);
        sdk_kvs_set(&c, keyf(k, "camera.%d.details", i, 0), d);
        keyf(k, "camera.%d.name", i, 0);
        sdk_kvs_set(&c, k, sdk_kvs_get(s, k));
        sdk_kvs_seti(&c, "cameras", i + 1);
    }
    sdk_srv_unlock(0);
    int ok = sdk_kvs_save(&c, v->cfg_file);
    sdk_kvs_free(&c);
    return ok ? 0 : 202;
}

int VSCGetCfgFile(int h, char *name, int dim)
{
    vsc_t *v = vsc(h);
    if (!v || !v->cfg_file[0] || (int)strlen(v->cfg_file) >= dim) return 0;
    sdk_copy_str(name, dim, v->cfg_file);
    return 1;
}

/* stNetworkSettings: ip[16] netmask[16] gateway[16] dns[16] domain[31], int dhcp at 96 */
int VSCRequestCfgFullSave(int h, const char *file, unsigned char save_net, int ctrl, int stream, int rtsp, int http, const unsigned char *net)
{
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 11;
    if (!has_access(v, h)) return 106;
    char p[1024], to[1100];
    snprintf(p, sizeof p, "%s", file ? file : "");
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    sdk_path(to, sizeof to, "config.txt");
    sdk_kvs c = {0};
    if (!p[0] || !sdk_kvs_load(&c, p)) return 202;
    sdk_cfg_presets_out(&c);   /* to server.txt, their one home */
    sdk_cfg_accounts_out(&c);  /* the accounts saved become the logins */
    sdk_kvs *s = sdk_srv_lock();   /* and the cameras' names and types the server's */
    for (int i = 0; i < sdk_kvs_geti(&c, "cameras", 0) && i < cam_count(s); i++)
    {
        char k[96], e[96];
        const char *name = sdk_kvs_get(&c, keyf(k, "camera.%d.name", i, 0)), *d = sdk_kvs_get(&c, keyf(e, "camera.%d.details", i, 0));
        if (!name || !d) continue;
        sdk_kvs_set(s, k, name);
        sdk_kvs_seti(s, keyf(k, "camera.%d.type", i, 0), atoi(d) == 1);
    }
    sdk_srv_unlock(1);
    int ok = sdk_kvs_save(&c, to);
    sdk_kvs_free(&c);
    if (!ok) return 202;
    s = sdk_srv_lock();
    sdk_kvs_seti(s, "port", ctrl);
    sdk_kvs_seti(s, "stream_port", stream);
    sdk_kvs_seti(s, "rtsp_port", rtsp);
    sdk_kvs_seti(s, "http_port", http);
    if (save_net && net)
    {
        char b[40];
        static const char *keys[] = {"net.ip", "net.netmask", "net.gateway", "net.dns"};
        for (int i = 0; i < 4; i++) { sdk_copy_str(b, 16, (const char *)net + 16 * i); sdk_kvs_set(s, keys[i], b); }
        sdk_copy_str(b, 31, (const char *)net + 64);
        sdk_kvs_set(s, "net.domain", b);
        sdk_kvs_seti(s, "net.dhcp", *(const int32_t *)(net + 96));
    }
    sdk_srv_unlock(1);
    sdk_event_append(-1, 0, 1, "CONFIG", "saved", v->user);
    notify_all(NT_CONFIG, h);
    return 0;
}

int VSCGetCfgPorts(int h, int32_t *ctrl, int32_t *stream, int32_t *rtsp, int32_t *http)
{
    if (!vsc(h)) return 0;
    sdk_kvs *s = sdk_srv_lock();
    if (ctrl) *ctrl = (int32_t)sdk_kvs_geti(s, "port", 9393);
    if (stream) *stream = (int32_t)sdk_kvs_geti(s, "stream_port", 9394);
    if (rtsp) *rtsp = (int32_t)sdk_kvs_geti(s, "rtsp_port", 9395);
    if (http) *http = (int32_t)sdk_kvs_geti(s, "http_port", 80);
    sdk_srv_unlock(0);
    return 1;
}

int VSCGetNetworkSettings(int h, unsigned char *net)
{
    if (!vsc(h) || !net) return 0;
    memset(net, 0, 100);
    sdk_kvs *s = sdk_srv_lock();
    static const char *keys[] = {"net.ip", "net.netmask", "net.gateway", "net.dns"};
    static const char *defs[] = {"127.0.0.1", "255.0.0.0", "127.0.0.1", "127.0.0.1"};
    for (int i = 0; i < 4; i++)
        sdk_copy_str((char *)net + 16 * i, 16, sdk_kvs_get(s, keys[i]) ? sdk_kvs_get(s, keys[i]) : defs[i]);
    sdk_copy_str((char *)net + 64, 31, sdk_kvs_get(s, "net.domain"));
    *(int32_t *)(net + 96) = (int32_t)sdk_kvs_geti(s, "net.dhcp", 0);
    sdk_srv_unlock(0);
    return 1;
}

/* ---- the server's catalogue (brands, calibrations, protocols, video sources) ----
   catalog.* keys in server.txt; the defaults below are written there on first use. */

static void catalog_defaults(sdk_kvs *s)
{
    if (sdk_kvs_get(s, "catalog.brands")) return;
    sdk_kvs_set(s, "catalog.brands", "2");
    sdk_kvs_set(s, "catalog.brand.0", "1|Generic network camera|1|1|1");
    sdk_kvs_set(s, "catalog.brand.1", "2|Generic analog camera|0|1|1");
    sdk_kvs_set(s, "catalog.protocols", "2");
    sdk_kvs_set(s, "catalog.protocol.0", "1|Generic serial PTZ|0|1|0");
    sdk_kvs_set(s, "catalog.protocol.1", "2|Generic network PTZ|1|1|1");
    sdk_kvs_set(s, "catalog.calibrations", "2");
    /* the dome moves to absolute positions and by directions (relative), and the server may
       reset it (maintenance): flags 1 absolute, 2 relative, 4 unidirectional absolute, 8 reset */
    sdk_kvs_set(s, "catalog.calibration.0", "1|1|Generic dome|1|0|11|0|1,2");
    sdk_kvs_set(s, "catalog.calibration.1", "2|2|Generic fixed|0|1|0|0|");
    sdk_kvs_set(s, "catalog.videosources", "4");
    sdk_kvs_set(s, "catalog.videosource.0", "Video input 1");
    sdk_kvs_set(s, "catalog.videosource.1", "Video input 2");
    sdk_kvs_set(s, "catalog.videosource.2", "Video input 3");
    sdk_kvs_set(s, "catalog.videosource.3", "Video input 4");
}

static int split(char *line, char **f, int max)
{
    int n = 0;
    f[n++] = line;
    for (char *p = line; *p && n < max; p++)
        if (*p == '|') { *p = 0; f[n++] = p + 1; }
    for (int i = n; i < max; i++) f[i] = "";
    return n;
}

/* copies catalog.<what>.<i> into buf, fields into f; count in *n */
static int catalog_entry(const char *what, int i, char *buf, size_t dim, char **f, int max)
{
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    int dirty = !sdk_kvs_get(s, "catalog.brands");
    catalog_defaults(s);
    snprintf(k, sizeof k, "catalog.%ss", what);
    int n = (int)sdk_kvs_geti(s, k, 0);
    const char *e = NULL;
    if (i >= 0 && i < n) { snprintf(k, sizeof k, "catalog.%s.%d", what, i); e = sdk_kvs_get(s, k); }
    if (e) snprintf(buf, dim, "%s", e);
    sdk_srv_unlock(dirty);
    if (!e) return i < 0 ? n : -1;
    split(buf, f, max);
    return n;
}

static int catalog_count(const char *what) { char b[8]; char *f[1]; return catalog_entry(what, -1, b, sizeof b, f, 1); }

int VSCGetCfgBrandCount(int h) { return vsc(h) ? catalog_count("brand") : 0; }
int VSCGetCfgProtocolCount(int h) { return vsc(h) ? catalog_count("protocol") : 0; }
int VSCGetCfgCalibrationCount(int h) { return vsc(h) ? catalog_count("calibration") : 0; }
int VSCGetCfgVideoSourceCount(int h) { return vsc(h) ? catalog_count("videosource") : 0; }

static int get_idname(const char *what, int i, int32_t *id, char *name, int dim, unsigned char *b1, unsigned char *b2, unsigned char *b3)
{
    char buf[512], *f[5];
    if (catalog_entry(what, i, buf, sizeof buf, f, 5) < 0) return 0;
    if (id) *id = atoi(f[0]);
    sdk_copy_str(name, dim, f[1]);
    if (b1) *b1 = atoi(f[2]) != 0;
    if (b2) *b2 = atoi(f[3]) != 0;
    if (b3) *b3 = atoi(f[4]) != 0;
    return 1;
}

static int by_id(const char *what, int id, char *name, int dim, unsigned char *b1, unsigned char *b2, unsigned char *b3)
{
    int n = catalog_count(what);
    for (int i = 0; i < n; i++)
    {
        int32_t x = -1;
        char nm[8];
        if (get_idname(what, i, &x, nm, sizeof nm, NULL, NULL, NULL) && x == id)
            return get_idname(what, i, NULL, name, dim, b1, b2, b3);
    }
    return 0;
}

int VSCGetCfgBrand(int h, int i, int32_t *id, char *name, int dim, unsigned char *net, unsigned char *ptz, unsigned char *fixed)
{
    return vsc(h) && get_idname("brand", i, id, name, dim, net, ptz, fixed);
}

int VSCGetCfgBrandById(int h, int id, char *name, int dim, unsigned char *net, unsigned char *ptz, unsigned char *fixed)
{
    return vsc(h) && by_id("brand", id, name, dim, net, ptz, fixed);
}

int VSCGetCfgProtocol(int h, int i, int32_t *id, char *name, int dim, unsigned char *async, unsigned char *ptz, unsigned char *fixed)
{
    return vsc(h) && get_idname("protocol", i, id, name, dim, async, ptz, fixed);
}

int VSCGetCfgProtocolById(int h, int id, char *name, int dim, unsigned char *async, unsigned char *ptz, unsigned char *fixed)
{
    return vsc(h) && by_id("protocol", id, name, dim, async, ptz, fixed);
}

/* model|brand|name|ptz|fixed|flags|tilt correction|protocol ids (comma separated) */
int VSCGetCfgCalibration(int h, int i, int32_t *model, int32_t *brand, char *name, int dim, unsigned char *ptz,
                         unsigned char *fixed, int32_t *flags, int16_t *tilt, int32_t *nproto, int32_t *protos)
{
    char buf[512], *f[8];
    if (!vsc(h) || catalog_entry("calibration", i, buf, sizeof buf, f, 8) < 0) return 0;
    if (model) *model = atoi(f[0]);
    if (brand) *brand = atoi(f[1]);
    sdk_copy_str(name, dim, f[2]);
    if (ptz) *ptz = atoi(f[3]) != 0;
    if (fixed) *fixed = atoi(f[4]) != 0;
    if (flags) *flags = atoi(f[5]);
    if (tilt) *tilt = (int16_t)atoi(f[6]);
    int n = 0;
    for (char *p = f[7]; *p; )
    {
        int id = (int)strtol(p, &p, 10);
        if (protos) protos[n] = id;
        n++;
        while (*p == ',' || *p == ' ') p++;
    }
    if (nproto) *nproto = n;
    return 1;
}

int VSCGetCfgVideoSource(int h, int i, char *name, int dim)
{
    char buf[512], *f[1];
    if (!vsc(h) || catalog_entry("videosource", i, buf, sizeof buf, f, 1) < 0) return 0;
    sdk_copy_str(name, dim, f[0]);
    return 1;
}

/* ---- settings the configuration dialogs change and test on the live server ---- */

int VSCChangeVideoSource(int h, unsigned char enabled, int conn_type, int local_src, int protocol, const char *addr, unsigned short port,
                         const char *user, const char *pass, const char *rtsp_live, unsigned char rtsp_use_rec, const char *rtsp_rec,
                         int local_fmt, int cam_live_prof, int srv_live_prof, unsigned char cam_use_rec, int cam_rec_prof,
                         unsigned char srv_use_rec, int srv_rec_prof, int srv_no, int cam_stream, int srv_stream)
{
    if (!VSCbIsConnected(h)) return 11;
    char b[1400];
    snprintf(b, sizeof b, "%d|%d|%d|%d|%s|%u|%s|%s|%s|%d|%s|%d|%d|%d|%d|%d|%d|%d|%d|%d|%d",
             enabled ? 1 : 0, conn_type, local_src, protocol, addr ? addr : "", port, user ? user : "", pass ? pass : "",
             rtsp_live ? rtsp_live : "", rtsp_use_rec ? 1 : 0, rtsp_rec ? rtsp_rec : "", local_fmt, cam_live_prof,
             srv_live_prof, cam_use_rec ? 1 : 0, cam_rec_prof, srv_use_rec ? 1 : 0, srv_rec_prof, srv_no, cam_stream, srv_stream);
    sdk_kvs *s = sdk_srv_lock();
    sdk_kvs_set(s, "test.videosource", b);
    sdk_srv_unlock(1);
    return 0;
}

int VSCVideoAdjust(int h, int src, unsigned char cb, int bright, unsigned char cc, int contrast, unsigned char cs, int sat)
{
    if (!VSCbIsConnected(h)) return 11;
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    if (cb) sdk_kvs_seti(s, keyf(k, "camera.%d.brightness", src, 0), bright);
    if (cc) sdk_kvs_seti(s, keyf(k, "camera.%d.contrast", src, 0), contrast);
    if (cs) sdk_kvs_seti(s, keyf(k, "camera.%d.saturation", src, 0), sat);
    sdk_srv_unlock(cb || cc || cs);
    return 0;
}

int VSCChangePtzSettings(int h, int cam, unsigned char enable, int protocol, int calibration, int mode, int port, int camid,
                         int baud, int parity, int databits, int stopbits, int flow, const char *addr, unsigned short nport,
                         const char *user, const char *pass, int conn_type, int srv_no, int cam_stream, int srv_stream, unsigned short dport)
{
    if (!VSCbIsConnected(h)) return 11;
    char k[96], b[1200];
    snprintf(b, sizeof b, "%d|%d|%d|%d|%d|%d|%d|%d|%d|%d|%d|%s|%u|%s|%s|%d|%d|%d|%d|%u", enable ? 1 : 0, protocol, calibration,
             mode, port, camid, baud, parity, databits, stopbits, flow, addr ? addr : "", nport, user ? user : "", pass ? pass : "",
             conn_type, srv_no, cam_stream, srv_stream, dport);
    sdk_kvs *s = sdk_srv_lock();
    if (cam < 0 || cam >= cam_count(s)) { sdk_srv_unlock(0); return 1; }
    sdk_kvs_set(s, keyf(k, "camera.%d.ptz", cam, 0), b);
    sdk_srv_unlock(1);
    return 0;
}

/* motion levels of the generated picture: the sweeping square crosses the 16 x 12 grid */
int VSCTestMotionDetector(int h, int cam, unsigned char enable, const unsigned char *sens, unsigned char *levels)
{
    if (!VSCbIsConnected(h)) return 11;
    if (!enable || !levels) return 0;
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    long long t = (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
    int col = (int)((t % 4000) * 16 / 4000);
    for (int y = 0; y < 12; y++)
        for (int x = 0; x < 16; x++)
        {
            int moving = (x == col || x == col + 1) && y >= 4 && y < 6;
            int lvl = moving ? 100 : 0;
            levels[y * 16 + x] = (unsigned char)(sens && sens[y * 16 + x] == 0 ? 0 : lvl);
        }
    (void)cam;
    return 0;
}

int VSCTestWatchdog(int h)
{
    if (!VSCbIsConnected(h)) return 11;
    sdk_event_append(-1, 0, 1, "WATCHDOG", "test", "");
    return 0;
}

/* ---- PTZ through the server: presets stored from the camera's position, tours tested ---- */

int sdk_ptz_get(int cam, double *pan, double *tilt, double *zoom);   /* sdk_viewers.c */
void sdk_ptz_set(int cam, double pan, double tilt, double zoom);

int VSCPtzPresetStore(int h, int cam, int preset)
{
    if (!VSCbIsConnected(h)) return 11;
    double p, t, z;
    if (!sdk_ptz_get(cam, &p, &t, &z) || preset < 0) return 1;
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "camera.%d.preset.%d.pan", cam, preset); sdk_kvs_setf(s, k, p);
    snprintf(k, sizeof k, "camera.%d.preset.%d.tilt", cam, preset); sdk_kvs_setf(s, k, t);
    snprintf(k, sizeof k, "camera.%d.preset.%d.zoom", cam, preset); sdk_kvs_setf(s, k, z);
    sdk_srv_unlock(1);   /* the slot's position only: the list of presets is the configuration's */
    return 0;
}

int VSCPtzPresetTest(int h, int cam, int preset, float pan, float tilt, float zoom)
{
    (void)preset;
    if (!VSCbIsConnected(h)) return 11;
    double p, t, z;
    if (!sdk_ptz_get(cam, &p, &t, &z)) return 1;
    sdk_ptz_set(cam, pan, tilt, zoom);
    return 0;
}

typedef struct { int h, cam, n; int presets[64]; } tour_t;

static void *tour_thread(void *arg)
{
    tour_t *t = arg;
    for (int i = 0; ; i = (i + 1) % t->n)
    {
        vsc_t *v = vsc(t->h);
        if (!v || !v->tour_run || v->tour_cam != t->cam || !v->connected) break;
        char k[96];
        sdk_kvs *s = sdk_srv_lock();
        snprintf(k, sizeof k, "camera.%d.preset.%d.pan", t->cam, t->presets[i]); double p = sdk_kvs_getf(s, k, 0.5);
        snprintf(k, sizeof k, "camera.%d.preset.%d.tilt", t->cam, t->presets[i]); double tl = sdk_kvs_getf(s, k, 0.5);
        snprintf(k, sizeof k, "camera.%d.preset.%d.zoom", t->cam, t->presets[i]); double z = sdk_kvs_getf(s, k, 0);
        sdk_srv_unlock(0);
        sdk_ptz_set(t->cam, p, tl, z);
        for (int w = 0; w < 20; w++)
        {
            usleep(100000);
            v = vsc(t->h);
            if (!v || !v->tour_run) break;
        }
    }
    free(t);
    return NULL;
}

int VSCPtzTourTestStart(int h, int cam, unsigned char inter, int n, const int32_t *presets)
{
    (void)inter;
    vsc_t *v = vsc(h);
    if (!VSCbIsConnected(h)) return 11;
    if (n <= 0 || !presets) return 1;
    tour_t *t = calloc(1, sizeof *t);
    t->h = h;
    t->cam = cam;
    t->n = n > 64 ? 64 : n;
    memcpy(t->presets, presets, t->n * sizeof(int32_t));
    v->tour_cam = cam;
    v->tour_run = 1;
    pthread_t th;
    if (pthread_create(&th, NULL, tour_thread, t)) { free(t); v->tour_run = 0; return 1; }
    pthread_detach(th);
    return 0;
}

int VSCPtzTourTestStop(int h, int cam)
{
    vsc_t *v = vsc(h);
    if (!v) return -1;
    if (v->tour_cam == cam) v->tour_run = 0;
    return 0;
}

/* stSupportedRecordRes, 354 bytes, as the Recording dialog reads it: the level count at 0, the
   level bytes from 1 (32 at most), then from 33 one 10-byte entry per level: average-size flag,
   width and height (uint16) at 1 and 3, quality flag at 5, maximum frame rate at 6, codec at 7,
   frame rate and idle frame rate flags at 8 and 9. The levels are camera.N.recordres, else
   recordres, else 0,2,3,4 (same as source, low, medium, high); the sizes follow from the camera's
   picture (camera.N.width / height, else the largest live picture, 1280 x 720): low a quarter,
   medium a half, high and HD the whole; the frame rate is camera.N.fps (30). */
int VSCRequestSupportedRecordRes(int h, int cam, unsigned char *res)
{
    if (!VSCbIsConnected(h)) return 11;
    if (!res) return -1;
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    if (cam < 0 || cam >= cam_count(s)) { sdk_srv_unlock(0); return 1; }
    const char *list = sdk_kvs_get(s, keyf(k, "camera.%d.recordres", cam, 0));
    if (!list) list = sdk_kvs_get(s, "recordres");
    if (!list) list = "0,2,3,4";
    int w = (int)sdk_kvs_geti(s, keyf(k, "camera.%d.width", cam, 0), 1280);
    int hh = (int)sdk_kvs_geti(s, keyf(k, "camera.%d.height", cam, 0), 720);
    int fps = (int)sdk_kvs_geti(s, keyf(k, "camera.%d.fps", cam, 0), 30);
    static const int div[6] = {1, 8, 4, 2, 1, 1};
    char *p = (char *)list;
    int n = 0;
    memset(res, 0, 354);
    while (*p && n < 32)
    {
        int level = (int)strtol(p, &p, 10);
        int d = level >= 0 && level < 6 ? div[level] : 1;
        unsigned char *e = res + 33 + n * 10;
        res[1 + n++] = (unsigned char)level;
        uint16_t ew = (uint16_t)(w / d), eh = (uint16_t)(hh / d);
        memcpy(e + 1, &ew, 2);
        memcpy(e + 3, &eh, 2);
        e[5] = 1;
        e[6] = (unsigned char)(fps > 255 ? 255 : fps < 1 ? 1 : fps);
        e[8] = 1;
        e[9] = 1;
        while (*p && (*p < '0' || *p > '9') && *p != '-') p++;
    }
    res[0] = (unsigned char)n;
    sdk_srv_unlock(0);
    return 0;
}
