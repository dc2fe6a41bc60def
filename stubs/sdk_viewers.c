/* Stand-in for the video SDK ("ClientInterface.dll", native): VLV (live viewer), VPV (playback
   viewer) and VVDS (video display system). Each camera is fed a generated YV12 picture, a function
   of the camera number, the time and its PTZ position (sdk_frame_yv12). Live frames reach the
   callback given with the stand-in extension VLVSetVideoCallback; playback frames are pulled with
   VPVGetNextFrame or, in callback mode, reach VPVSetVideoCallback's. PTZ commands move the
   camera's position in the server state (server.txt camera.N.pan/tilt/zoom), seen by every
   client. The renderer paints nothing: it records the windows it was given and what it was asked
   to draw (VVDSGetDrawCount / VVDSGetLastDraw extensions). */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <time.h>
#include <math.h>
#include <pthread.h>
#include <signal.h>
#include <sys/stat.h>

int sdk_login(const char *addr, int port, const char *user, const char *pass, int *user_no);   /* sdk_vsc.c */
void sdk_fill_server_info(unsigned char *info);

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

#define FT_EPOCH 116444736000000000LL   /* FILETIME of 1970-01-01 */
static long long ft_to_ms(long long ft) { return (ft - FT_EPOCH) / 10000; }
static long long ms_to_ft(long long ms) { return ms * 10000 + FT_EPOCH; }

/* The frame threads call the program's callbacks (managed code): they run with no signal
   blocked, since the runtime stops such threads with signals for its collections. */
static pthread_t start_thread(void *(*fn)(void *), void *arg, int *ok)
{
    pthread_t t;
    sigset_t none, old;
    sigemptyset(&none);
    pthread_sigmask(SIG_SETMASK, &none, &old);
    *ok = pthread_create(&t, NULL, fn, arg) == 0;
    pthread_sigmask(SIG_SETMASK, &old, NULL);
    return t;
}

/* ---- PTZ: positions in the server state, continuous moves integrated here ---- */

typedef struct { int moving; double vp, vt, vz; long long since; } move_t;
static move_t g_move[64];
static pthread_mutex_t g_mv_mx = PTHREAD_MUTEX_INITIALIZER;

int sdk_ptz_get(int cam, double *pan, double *tilt, double *zoom)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    int ok = cam >= 0 && cam < sdk_kvs_geti(s, "camera.count", 0);
    if (ok)
    {
        snprintf(k, sizeof k, "camera.%d.pan", cam); *pan = sdk_kvs_getf(s, k, 0);
        snprintf(k, sizeof k, "camera.%d.tilt", cam); *tilt = sdk_kvs_getf(s, k, 0);
        snprintf(k, sizeof k, "camera.%d.zoom", cam); *zoom = sdk_kvs_getf(s, k, 0);
    }
    sdk_srv_unlock(0);
    if (ok && cam < 64)
    {
        pthread_mutex_lock(&g_mv_mx);
        move_t *m = &g_move[cam];
        if (m->moving)
        {
            double dt = (now_ms() - m->since) / 1000.0;
            *pan += m->vp * dt; *tilt += m->vt * dt; *zoom += m->vz * dt;
        }
        pthread_mutex_unlock(&g_mv_mx);
    }
    if (ok)
    {
        /* pan wraps at 360; tilt -90..90; zoom 0..100 */
        *pan = fmod(*pan, 360.0);
        if (*pan < 0) *pan += 360.0;
        *tilt = *tilt < -90 ? -90 : *tilt > 90 ? 90 : *tilt;
        *zoom = *zoom < 0 ? 0 : *zoom > 100 ? 100 : *zoom;
    }
    return ok;
}

void sdk_ptz_set(int cam, double pan, double tilt, double zoom)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    if (cam < 0 || cam >= sdk_kvs_geti(s, "camera.count", 0)) { sdk_srv_unlock(0); return; }
    pan = fmod(pan, 360.0);
    if (pan < 0) pan += 360.0;
    tilt = tilt < -90 ? -90 : tilt > 90 ? 90 : tilt;
    zoom = zoom < 0 ? 0 : zoom > 100 ? 100 : zoom;
    snprintf(k, sizeof k, "camera.%d.pan", cam); sdk_kvs_setf(s, k, pan);
    snprintf(k, sizeof k, "camera.%d.tilt", cam); sdk_kvs_setf(s, k, tilt);
    snprintf(k, sizeof k, "camera.%d.zoom", cam); sdk_kvs_setf(s, k, zoom);
    sdk_srv_unlock(1);
}

static void ptz_move(int cam, double vp, double vt, double vz)
{
    double p, t, z;
    if (cam < 0 || cam >= 64 || !sdk_ptz_get(cam, &p, &t, &z)) return;
    sdk_ptz_set(cam, p, t, z);     /* the move so far is kept */
    pthread_mutex_lock(&g_mv_mx);
    g_move[cam].moving = vp != 0 || vt != 0 || vz != 0;
    g_move[cam].vp = vp; g_move[cam].vt = vt; g_move[cam].vz = vz;
    g_move[cam].since = now_ms();
    pthread_mutex_unlock(&g_mv_mx);
}

static void ptz_stop(int cam) { ptz_move(cam, 0, 0, 0); }

/* ---- live viewers ---- */

typedef void (*live_cb)(void *ctx, int pos, unsigned char *buf, int w, int h, int err, void *objs, int nobj, int pw, int ph, unsigned char yv12);

typedef struct
{
    int nettype, port, cam, res, wizard, open, closing, user_no;
    char addr[256], user[256], pass[256];
    live_cb cb;
    void *ctx;
    int pos, thread_on;
    pthread_t thread;
    unsigned char *frame;
    int fw, fh;
} vlv_t;

static vlv_t *vlv(int h) { return sdk_handle_get(SDK_VLV, h); }

static pthread_mutex_t g_live_mx = PTHREAD_MUTEX_INITIALIZER;
static int g_streams[64];       /* open live/playback viewers per camera */

static const int g_res[4][2] = {{320, 240}, {640, 480}, {800, 600}, {1280, 720}};

int sdk_viewers_streaming(int cam, int *bytes_per_s)
{
    if (cam < 0 || cam >= 64) return 0;
    pthread_mutex_lock(&g_live_mx);
    int n = g_streams[cam];
    pthread_mutex_unlock(&g_live_mx);
    /* a generated frame compresses to about a tenth; 10 frames a second */
    if (bytes_per_s) *bytes_per_s = n * 640 * 480 * 3 / 2 / 10 * 10;
    return n;
}

static void stream_count(int cam, int d)
{
    if (cam < 0 || cam >= 64) return;
    pthread_mutex_lock(&g_live_mx);
    g_streams[cam] += d;
    if (g_streams[cam] < 0) g_streams[cam] = 0;
    pthread_mutex_unlock(&g_live_mx);
}

/* one object box on the sweeping square: stObjectElement {type byte, XMin, YMin, XMax, YMax shorts} */
static void object_box(unsigned char *o, int w, int h, long long t)
{
    int sweep = (int)((t % 4000) * w / 4000);
    memset(o, 0, 10);
    o[0] = 1;
    *(int16_t *)(o + 2) = (int16_t)sweep;
    *(int16_t *)(o + 4) = (int16_t)(h / 3);
    *(int16_t *)(o + 6) = (int16_t)(sweep + w / 10 < w ? sweep + w / 10 : w - 1);
    *(int16_t *)(o + 8) = (int16_t)(h / 3 + h / 6);
}

static void *live_thread(void *arg)
{
    int hnd = (int)(intptr_t)arg;
    unsigned char *objs = arena_alloc(10);
    for (;;)
    {
        vlv_t *v = vlv(hnd);
        if (!v || !v->open || v->closing) break;
        int w = g_res[v->res][0], h = g_res[v->res][1];
        if (!v->frame || v->fw != w || v->fh != h)
        {
            if (v->frame) arena_free(v->frame);
            v->frame = arena_alloc((size_t)w * h * 3 / 2);
            v->fw = w; v->fh = h;
        }
        if (!v->frame) break;
        int down = sdk_srv_down();
        double p = 0, t = 0, z = 0;
        sdk_ptz_get(v->cam, &p, &t, &z);
        long long ms = now_ms();
        if (!down) sdk_frame_yv12(v->frame, w, h, v->cam, ms, p / 36.0, t / 18.0, z / 100.0);
        else memset(v->frame, 16, (size_t)w * h), memset(v->frame + w * h, 128, (size_t)w * h / 2);
        if (objs) object_box(objs, w, h, ms);
        if (v->cb) v->cb(v->ctx, v->pos, v->frame, w, h, down ? 504 : 0, objs, down || !objs ? 0 : 1, w, h, 1);
        usleep(100000);
    }
    if (objs) arena_free(objs);
    return NULL;
}

int VLVCreate(void)
{
    vlv_t *v = calloc(1, sizeof *v);
    v->res = 1;
    v->user_no = -1;
    int h = sdk_handle_new(SDK_VLV, v);
    if (!h) free(v);
    return h;
}

void VLVClose(int h);

int VLVDelete(int h)
{
    vlv_t *v = vlv(h);
    if (!v) return 0;
    VLVClose(h);
    sdk_handle_free(SDK_VLV, h);
    if (v->frame) arena_free(v->frame);
    free(v);
    return 1;
}

void VLVSetConnectionInfo(int h, int nettype, const char *addr, int port, int cam, const char *user, const char *pass)
{
    vlv_t *v = vlv(h);
    if (!v) return;
    v->nettype = nettype;
    v->port = port;
    v->cam = cam;
    sdk_copy_str(v->addr, sizeof v->addr, addr);
    sdk_copy_str(v->user, sizeof v->user, user);
    sdk_copy_str(v->pass, sizeof v->pass, pass);
}

/* Extension of the stand-in: frames go to fn(ctx, pos, ...) from the viewer's thread, 10 a second. */
void VLVSetVideoCallback(int h, live_cb fn, void *ctx, int pos)
{
    vlv_t *v = vlv(h);
    if (!v) return;
    v->cb = fn;
    v->ctx = ctx;
    v->pos = pos;
}

void VLVSelectPreferedResolution(int h, int res)
{
    vlv_t *v = vlv(h);
    if (v) v->res = res < 0 ? 0 : res > 3 ? 3 : res;
}

void VLVSetGeneralWizardMode(int h, unsigned char on) { vlv_t *v = vlv(h); if (v) v->wizard = on ? 1 : 0; }

/* user's rights on a camera, as VSCGetCameraPermissions reads them */
static uint32_t cam_rights(int user_no, int cam)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "user.%d.camera", user_no);
    uint32_t p = (uint32_t)sdk_kvs_geti(s, k, 0);
    snprintf(k, sizeof k, "user.%d.camera.%d", user_no, cam);
    p = (uint32_t)sdk_kvs_geti(s, k, p);
    sdk_srv_unlock(0);
    return p;
}

/* 0, or 11 / 101 / 102 (as VSCOpen), 104 no such camera or camera disabled, 105 access refused */
static int open_camera(const char *addr, int port, const char *user, const char *pass, int cam, int *user_no)
{
    int rc = sdk_login(addr, port, user, pass, user_no);
    if (rc) return rc;
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    int ok = cam >= 0 && cam < sdk_kvs_geti(s, "camera.count", 0);
    snprintf(k, sizeof k, "camera.%d.enabled", cam);
    if (ok) ok = sdk_kvs_geti(s, k, 1) != 0;
    sdk_srv_unlock(0);
    if (!ok) return 104;
    if (cam_rights(*user_no, cam) == 0) return 105;
    return 0;
}

int VLVOpen(int h)
{
    vlv_t *v = vlv(h);
    if (!v) return -1;
    if (v->open) return 0;
    int rc = open_camera(v->addr, v->port, v->user, v->pass, v->cam, &v->user_no);
    if (rc) return rc;
    v->open = 1;
    v->closing = 0;
    stream_count(v->cam, 1);
    int ok;
    v->thread = start_thread(live_thread, (void *)(intptr_t)h, &ok);
    v->thread_on = ok;
    return 0;
}

void VLVAbortOpen(int h) { vlv_t *v = vlv(h); if (v) v->closing = 1; }
void VLVPrepareClose(int h) { vlv_t *v = vlv(h); if (v) v->closing = 1; }

void VLVClose(int h)
{
    vlv_t *v = vlv(h);
    if (!v) return;
    v->closing = 1;
    if (v->thread_on && !pthread_equal(v->thread, pthread_self())) pthread_join(v->thread, NULL);
    v->thread_on = 0;
    if (v->open) stream_count(v->cam, -1);
    v->open = 0;
}

int VLVbIsConnected(int h)
{
    vlv_t *v = vlv(h);
    return v && v->open && !v->closing && !sdk_srv_down();
}

static long cam_key(int cam, const char *field, long def)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "camera.%d.%s", cam, field);
    long r = sdk_kvs_geti(s, k, def);
    sdk_srv_unlock(0);
    return r;
}

static void cam_set(int cam, const char *field, long val)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "camera.%d.%s", cam, field);
    sdk_kvs_seti(s, k, val);
    sdk_srv_unlock(1);
}

static int cam_str(int cam, const char *field, char *buf, int dim)
{
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "camera.%d.%s", cam, field);
    const char *v = sdk_kvs_get(s, k);
    sdk_copy_str(buf, dim, v);
    sdk_srv_unlock(0);
    return v != NULL;
}

int VLVGetCameraType(int h) { vlv_t *v = vlv(h); return v && v->open ? (int)cam_key(v->cam, "type", 0) : -1; }
int VLVGetCameraName(int h, char *buf, int dim) { vlv_t *v = vlv(h); return v && v->open && cam_str(v->cam, "name", buf, dim); }
int VLVGetCameraAbsoluteMode(int h) { vlv_t *v = vlv(h); return v && v->open && cam_key(v->cam, "absolute", 0); }
int VLVGetCameraUnidirectional(int h) { vlv_t *v = vlv(h); return v && v->open && cam_key(v->cam, "unidirectional", 0); }
int VLVbUseCameraPresets(int h) { vlv_t *v = vlv(h); return v && v->open && cam_key(v->cam, "presets", 0) > 0; }
int VLVGetManualMode(int h) { vlv_t *v = vlv(h); return v && v->open && cam_key(v->cam, "manual", 0); }
void VLVSetManualMode(int h, unsigned char on) { vlv_t *v = vlv(h); if (v && v->open) cam_set(v->cam, "manual", on ? 1 : 0); }
int VLVGetPresetCount(int h) { vlv_t *v = vlv(h); return v && v->open ? (int)cam_key(v->cam, "presets", 0) : -1; }

int VLVGetPresetName(int h, int n, char *buf, int dim)
{
    vlv_t *v = vlv(h);
    if (!v || !v->open || n < 0 || n >= cam_key(v->cam, "presets", 0)) return 0;
    char f[32];
    snprintf(f, sizeof f, "preset.%d", n);
    return cam_str(v->cam, f, buf, dim);
}

/* stCameraStatus: byte 0 is 1 while the camera sends video */
int VLVGetCameraStatus(int h, unsigned char *st)
{
    vlv_t *v = vlv(h);
    if (!v || !st) return 0;
    memset(st, 0, 4);
    st[0] = VLVbIsConnected(h) && cam_key(v->cam, "enabled", 1) ? 1 : 0;
    return 1;
}

/* camera.N.ptz: enable|protocol|calibration|mode|... (VSCChangePtzSettings) */
int VLVGetPtzInfo(int h, int32_t *proto, char *pname, int pdim, int32_t *cal, char *cname, int cdim, int32_t *cflags, int16_t *tilt)
{
    vlv_t *v = vlv(h);
    if (!v || !v->open) return 0;
    char b[1200];
    int pr = 0, ca = 0;
    if (cam_str(v->cam, "ptz", b, sizeof b)) sscanf(b, "%*d|%d|%d", &pr, &ca);
    if (proto) *proto = pr;
    if (cal) *cal = ca;
    if (cflags) *cflags = 0;
    if (tilt) *tilt = 0;
    sdk_copy_str(pname, pdim, "");
    sdk_copy_str(cname, cdim, "");
    sdk_kvs *s = sdk_srv_lock();
    char k[64];
    for (int i = 0; i < sdk_kvs_geti(s, "catalog.protocols", 0); i++)
    {
        snprintf(k, sizeof k, "catalog.protocol.%d", i);
        const char *e = sdk_kvs_get(s, k);
        if (e && atoi(e) == pr && strchr(e, '|')) { snprintf(b, sizeof b, "%s", strchr(e, '|') + 1); *strchrnul(b, '|') = 0; sdk_copy_str(pname, pdim, b); }
    }
    for (int i = 0; i < sdk_kvs_geti(s, "catalog.calibrations", 0); i++)
    {
        snprintf(k, sizeof k, "catalog.calibration.%d", i);
        const char *e = sdk_kvs_get(s, k);
        int model = 0, brand = 0, ptz = 0, fixed = 0, fl = 0, tc = 0;
        char nm[256] = "";
        if (e && sscanf(e, "%d|%d|%255[^|]|%d|%d|%d|%d", &model, &brand, nm, &ptz, &fixed, &fl, &tc) >= 3 && model == ca)
        {
            sdk_copy_str(cname, cdim, nm);
            if (cflags) *cflags = fl;
            if (tilt) *tilt = (int16_t)tc;
        }
    }
    sdk_srv_unlock(0);
    return 1;
}

int VLVGetPtzPosition(int h, float *pan, float *tilt, float *zoom, unsigned char force)
{
    (void)force;
    vlv_t *v = vlv(h);
    double p, t, z;
    if (!v || !v->open || !sdk_ptz_get(v->cam, &p, &t, &z)) return 0;
    if (pan) *pan = (float)p;
    if (tilt) *tilt = (float)t;
    if (zoom) *zoom = (float)z;
    return 1;
}

/* positions are in degrees already: the degree outputs repeat pan and tilt */
int VLVGetPtzPositionEx(int h, float *pan, float *tilt, float *zoom, float *pan_deg, float *tilt_deg, unsigned char force)
{
    if (!VLVGetPtzPosition(h, pan, tilt, zoom, force)) return 0;
    if (pan_deg && pan) *pan_deg = *pan;
    if (tilt_deg && tilt) *tilt_deg = *tilt;
    return 1;
}

/* directions: 0 up, 1 up-right, 2 right, 3 down-right, 4 down, 5 down-left, 6 left, 7 up-left,
   8 zoom in, 9 zoom out; 20 degrees, 10 zoom steps a second */
void VLVManualPtzStart(int h, unsigned char dir)
{
    static const int dx[8] = {0, 1, 1, 1, 0, -1, -1, -1}, dy[8] = {1, 1, 0, -1, -1, -1, 0, 1};
    vlv_t *v = vlv(h);
    if (!v || !v->open) return;
    if (dir < 8) ptz_move(v->cam, 20.0 * dx[dir], 20.0 * dy[dir], 0);
    else if (dir == 8) ptz_move(v->cam, 0, 0, 10.0);
    else if (dir == 9) ptz_move(v->cam, 0, 0, -10.0);
}

void VLVManualPtzStop(int h) { vlv_t *v = vlv(h); if (v && v->open) ptz_stop(v->cam); }

/* speeds -100..100 for each axis: full speed 40 degrees / 20 zoom steps a second */
void VLVJoystickPtzMove(int h, int ps, int ts, int zs)
{
    vlv_t *v = vlv(h);
    if (v && v->open) ptz_move(v->cam, ps * 0.4, ts * 0.4, zs * 0.2);
}

void VLVJoystickPtzStop(int h) { vlv_t *v = vlv(h); if (v && v->open) ptz_stop(v->cam); }

void VLVCallPreset(int h, int n)
{
    vlv_t *v = vlv(h);
    if (!v || !v->open || n < 0) return;
    char k[64];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "camera.%d.preset.%d.pan", v->cam, n);
    int known = sdk_kvs_get(s, k) != NULL;
    double p = sdk_kvs_getf(s, k, 0);
    snprintf(k, sizeof k, "camera.%d.presets", v->cam); known = known && n < sdk_kvs_geti(s, k, 0);
    snprintf(k, sizeof k, "camera.%d.preset.%d.tilt", v->cam, n); double t = sdk_kvs_getf(s, k, 0);
    snprintf(k, sizeof k, "camera.%d.preset.%d.zoom", v->cam, n); double z = sdk_kvs_getf(s, k, 0);
    sdk_srv_unlock(0);
    if (!known) return;
    ptz_stop(v->cam);
    sdk_ptz_set(v->cam, p, t, z);
}

void VLVPtzAbsoluteMove(int h, float pan, float tilt, float zoom, unsigned char bp, unsigned char bt, unsigned char bz)
{
    vlv_t *v = vlv(h);
    double p, t, z;
    if (!v || !v->open || !sdk_ptz_get(v->cam, &p, &t, &z)) return;
    ptz_stop(v->cam);
    sdk_ptz_set(v->cam, bp ? pan : p, bt ? tilt : t, bz ? zoom : z);
}

void VLVPtzAbsoluteMoveWorldCoord(int h, int cam, float x, float y, float z, unsigned char bx, unsigned char by, unsigned char bz)
{
    vlv_t *v = vlv(h);
    double p, t, zz;
    if (!v || !v->open || !sdk_ptz_get(cam, &p, &t, &zz)) return;
    ptz_stop(cam);
    sdk_ptz_set(cam, bx ? x : p, by ? y : t, bz ? z : zz);
}

/* the field of view narrows with the zoom: 60 degrees wide at zoom 0, 15 at zoom 100 */
static double fov(double zoom) { return 60.0 / (1.0 + zoom / 33.3); }

/* centres the camera on the rectangle drawn on its picture; track type 1 also zooms to it;
   type 10 is the mouse wheel: x1 is the wheel delta, 10 zoom steps a notch (120) */
void VLVPtzWindowMove(int h, int type, int x1, int y1, int x2, int y2, int iw, int ih)
{
    vlv_t *v = vlv(h);
    double p, t, z;
    if (v && v->open && type == 10 && sdk_ptz_get(v->cam, &p, &t, &z))
    {
        ptz_stop(v->cam);
        sdk_ptz_set(v->cam, p, t, z + x1 / 12.0);
        return;
    }
    if (!v || !v->open || iw <= 0 || ih <= 0 || !sdk_ptz_get(v->cam, &p, &t, &z)) return;
    double f = fov(z);
    double cx = (x1 + x2) / 2.0 / iw - 0.5, cy = (y1 + y2) / 2.0 / ih - 0.5;
    p += cx * f;
    t -= cy * f * ih / iw;
    if (type == 1)
    {
        double wf = fabs((double)(x2 - x1)) / iw;
        if (wf > 0.01) z = (60.0 / (f * wf) - 1.0) * 33.3;
    }
    ptz_stop(v->cam);
    sdk_ptz_set(v->cam, p, t, z);
}

/* bridge from a fixed camera: aim at the centre point given in the PTZ camera's coordinates */
void VLVPtzFixedWindowMove(int h, int cam, int coord, int type, float xc, float yc, float zc, float x1, float y1, float z1,
                           float x2, float y2, float z2, float x3, float y3, float z3, float x4, float y4, float z4, int iw, int ih)
{
    (void)coord; (void)type; (void)x1; (void)y1; (void)z1; (void)x2; (void)y2; (void)z2; (void)x3; (void)y3; (void)z3;
    (void)x4; (void)y4; (void)z4; (void)iw; (void)ih;
    vlv_t *v = vlv(h);
    double p, t, z;
    if (!v || !v->open || !sdk_ptz_get(cam, &p, &t, &z)) return;
    ptz_stop(cam);
    sdk_ptz_set(cam, xc, yc, zc);
}

/* the camera's on-screen menu: 0 hides it, 1 shows it; while shown 2 up and 4 down move its
   cursor over 8 rows, the other keys (3 right, 5 left, 6 ok, 7 plus, 8 minus, 9 enter, 10 esc,
   11 reset) go to the row under the cursor (osd_last) */
void VLVOsdMenu(int h, int cmd)
{
    vlv_t *v = vlv(h);
    if (!v || !v->open || cmd < 0 || cmd > 11) return;
    if (cmd <= 1) { cam_set(v->cam, "osd", cmd); if (cmd) cam_set(v->cam, "osd_row", 0); return; }
    if (!cam_key(v->cam, "osd", 0)) return;
    long row = cam_key(v->cam, "osd_row", 0);
    if (cmd == 2 || cmd == 4) cam_set(v->cam, "osd_row", (row + (cmd == 4 ? 1 : 7)) % 8);
    else cam_set(v->cam, "osd_last", cmd);
}

/* the lens: 1 focus near, 2 focus far, 3 iris close, 4 iris open, a step of 5 in 0..100 each */
void VLVCameraLens(int h, int cmd)
{
    vlv_t *v = vlv(h);
    if (!v || !v->open || cmd < 1 || cmd > 4) return;
    const char *k = cmd <= 2 ? "focus" : "iris";
    long x = cam_key(v->cam, k, 50) + (cmd % 2 ? -5 : 5);
    cam_set(v->cam, k, x < 0 ? 0 : x > 100 ? 100 : x);
}

/* ---- playback viewers: the server "recorded" every moment; a frame every 100 ms ---- */

typedef void (*pb_cb)(void *ctx, int pos, unsigned char *buf, int w, int h, int flags, int export_status,
                      long long export_size, long long utc, long long utc_sync, void *objs, int nobj);

typedef struct
{
    int nettype, port, cam, open, user_no, callback_mode, closing, thread_on;
    char addr[256], user[256], pass[256];
    long long pos_ms;            /* position of the next frame */
    int positioned;              /* a time was asked for: before that the player shows nothing */
    int dir, speed, playing;     /* dir 1 forward, -1 back */
    long long wall_ms;           /* wall clock of the last advance */
    long long sync_ms;
    pb_cb cb;
    void *ctx;
    int cb_pos;
    pthread_t thread;
    long long exp_start, exp_stop, exp_size;
    int exp_status;
    int held_dir, held_speed, held_playing;   /* the player's run as an export took it, given back at its stop */
    char exp_file[1024], log_file[1300];
    int log_progress;
    long long log_day;
} vpv_t;

static pthread_mutex_t g_pb_mx = PTHREAD_MUTEX_INITIALIZER;
static vpv_t *vpv(int h) { return sdk_handle_get(SDK_VPV, h); }

int VPVCreate(void)
{
    vpv_t *v = calloc(1, sizeof *v);
    v->user_no = -1;
    v->speed = 1;
    v->dir = 1;
    v->callback_mode = 1;
    v->pos_ms = now_ms();
    int h = sdk_handle_new(SDK_VPV, v);
    if (!h) free(v);
    return h;
}

void VPVClose(int h);

int VPVDelete(int h)
{
    vpv_t *v = vpv(h);
    if (!v) return 0;
    VPVClose(h);
    sdk_handle_free(SDK_VPV, h);
    free(v);
    return 1;
}

void VPVSetConnectionInfo(int h, int nettype, const char *addr, int port, int cam, const char *user, const char *pass)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    v->nettype = nettype;
    v->port = port;
    v->cam = cam;
    sdk_copy_str(v->addr, sizeof v->addr, addr);
    sdk_copy_str(v->user, sizeof v->user, user);
    sdk_copy_str(v->pass, sizeof v->pass, pass);
}

void VPVSetCallbackMode(int h, unsigned char on) { vpv_t *v = vpv(h); if (v) v->callback_mode = on ? 1 : 0; }

/* Extension of the stand-in: in callback mode, frames go to fn(ctx, pos, ...). */
void VPVSetVideoCallback(int h, pb_cb fn, void *ctx, int pos)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    v->cb = fn;
    v->ctx = ctx;
    v->cb_pos = pos;
}

/* the position the player has reached; while playing it advances with the clock and speed */
static long long pb_advance(vpv_t *v)
{
    long long wall = now_ms();
    pthread_mutex_lock(&g_pb_mx);
    if (v->playing) v->pos_ms += (wall - v->wall_ms) * v->speed * v->dir;
    v->wall_ms = wall;
    if (v->playing && v->pos_ms > wall) { v->pos_ms = wall; v->playing = 0; }   /* reached live time */
    long long p = v->pos_ms;
    pthread_mutex_unlock(&g_pb_mx);
    return p;
}

static int pb_frame(vpv_t *v, unsigned char **buf, int *w, int *hh, long long *utc)
{
    int W = 640, H = 480;
    long long t = pb_advance(v);
    t -= t % 100;
    if (t > now_ms() || !v->positioned) return 0;   /* nothing recorded yet at a position after the present */
    unsigned char *b = arena_alloc((size_t)W * H * 3 / 2);
    if (!b) return 0;
    double p = 0, tl = 0, z = 0;
    sdk_ptz_get(v->cam, &p, &tl, &z);
    sdk_frame_yv12(b, W, H, v->cam, t, p / 36.0, tl / 18.0, z / 100.0);
    *buf = b; *w = W; *hh = H; *utc = ms_to_ft(t);
    return 1;
}

static void *pb_thread(void *arg)
{
    int hnd = (int)(intptr_t)arg;
    for (;;)
    {
        vpv_t *v = vpv(hnd);
        if (!v || !v->open || v->closing) break;
        if (v->callback_mode && v->cb && (v->playing || v->exp_status == 1 || v->exp_status == 3))
        {
            unsigned char *b;
            int w, hh;
            long long utc;
            if (pb_frame(v, &b, &w, &hh, &utc))
            {
                if (v->exp_status == 1) { v->exp_size += (long long)w * hh / 10; if (ft_to_ms(utc) >= v->exp_stop) v->exp_status = 2; }
                v->cb(v->ctx, v->cb_pos, b, w, hh, 0, v->exp_status, v->exp_size, utc, ms_to_ft(v->sync_ms), NULL, 0);
                arena_free(b);
            }
        }
        usleep(100000);
    }
    return NULL;
}

int VPVOpen(int h)
{
    vpv_t *v = vpv(h);
    if (!v) return -1;
    if (v->open) return 0;
    int rc = open_camera(v->addr, v->port, v->user, v->pass, v->cam, &v->user_no);
    if (rc) return rc;
    v->open = 1;
    v->closing = 0;
    v->wall_ms = now_ms();
    stream_count(v->cam, 1);
    int ok;
    v->thread = start_thread(pb_thread, (void *)(intptr_t)h, &ok);
    v->thread_on = ok;
    return 0;
}

void VPVClose(int h)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    v->closing = 1;
    if (v->thread_on && !pthread_equal(v->thread, pthread_self())) pthread_join(v->thread, NULL);
    v->thread_on = 0;
    if (v->open) stream_count(v->cam, -1);
    v->open = 0;
    v->playing = 0;
}

int VPVbIsConnected(int h) { vpv_t *v = vpv(h); return v && v->open && !sdk_srv_down(); }

int VPVGetServerInfo(int h, unsigned char *info)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open || !info) return 0;
    sdk_fill_server_info(info);
    return 1;
}

int VPVGetCameraType(int h) { vpv_t *v = vpv(h); return v && v->open ? (int)cam_key(v->cam, "type", 0) : -1; }
void VPVGetCameraName(int h, char *buf, int dim) { vpv_t *v = vpv(h); sdk_copy_str(buf, dim, ""); if (v && v->open) cam_str(v->cam, "name", buf, dim); }

/* commands as the client's player buttons send them: 0 stop, 1 play, 2 pause, 3 fast forward,
   4 fast backward, 5 step back, 6 step forward; speed x1..x64 (0 = x1) */
void VPVPlaybackNavigate(int h, int cmd, int speed)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open) return;
    pb_advance(v);
    pthread_mutex_lock(&g_pb_mx);
    v->speed = speed < 1 ? 1 : speed > 64 ? 64 : speed;
    switch (cmd)
    {
    case 0: case 2: v->playing = 0; break;
    case 1: v->playing = 1; v->dir = 1; v->speed = 1; break;
    case 3: v->playing = 1; v->dir = 1; break;
    case 4: v->playing = 1; v->dir = -1; break;
    case 5: v->playing = 0; v->pos_ms -= 100; break;
    case 6: v->playing = 0; v->pos_ms += 100; break;
    }
    pthread_mutex_unlock(&g_pb_mx);
}

void VPVPlaybackAbsolute(int h, long long utc)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    pthread_mutex_lock(&g_pb_mx);
    v->pos_ms = ft_to_ms(utc);
    v->wall_ms = now_ms();
    v->positioned = 1;
    pthread_mutex_unlock(&g_pb_mx);
}

void VPVSyncToTime(int h, long long utc)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    v->sync_ms = ft_to_ms(utc);
    VPVPlaybackAbsolute(h, utc);
}

/* pull mode: a frame when the position has moved on (or after a seek); objects are not listed */
int VPVGetNextFrame(int h, unsigned char **buf, int32_t *w, int32_t *hh, int32_t *flags, int32_t *exp_status,
                    long long *exp_size, long long *utc, void *objs, int32_t *nobj)
{
    (void)objs;
    vpv_t *v = vpv(h);
    if (!v || !v->open || v->callback_mode || !buf) return 0;
    unsigned char *b;
    int W, H;
    long long u;
    if (!pb_frame(v, &b, &W, &H, &u)) return 0;
    if (v->exp_status == 1) { v->exp_size += (long long)W * H / 10; if (ft_to_ms(u) >= v->exp_stop) v->exp_status = 2; }
    *buf = b;
    if (w) *w = W;
    if (hh) *hh = H;
    if (flags) *flags = 0;
    if (exp_status) *exp_status = v->exp_status;
    if (exp_size) *exp_size = v->exp_size;
    if (utc) *utc = u;
    if (nobj) *nobj = 0;
    return 1;
}

void VPVReleaseFrame(int h, unsigned char *buf) { (void)h; if (buf) arena_free(buf); }

int VPVPeekNextFrameTime(int h, long long *utc)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open || !utc) return 0;
    long long t = pb_advance(v);
    *utc = ms_to_ft(t - t % 100);
    return 1;
}

/* the export runs the player fast through its range and writes a text index of the exported frames to the file
   asked for; its stop gives the player back running as the export found it */
void VPVExportStart(int h, long long start, long long stop, const char *file, unsigned char boxes, unsigned char stamp,
                    int quality, int res, int fmt)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open || !file) return;
    char p[1024];
    snprintf(p, sizeof p, "%s", file);
    for (char *c = p; *c; c++) if (*c == '\\') *c = '/';
    FILE *f = fopen(p, "w");
    if (!f) { v->exp_status = 3; return; }
    fprintf(f, "stand-in export camera=%d from=%lld to=%lld boxes=%d timestamp=%d quality=%d resolution=%d format=%d\n",
            v->cam, start, stop, boxes ? 1 : 0, stamp ? 1 : 0, quality, res, fmt);
    fclose(f);
    snprintf(v->exp_file, sizeof v->exp_file, "%s", p);
    v->exp_start = ft_to_ms(start);
    v->exp_stop = ft_to_ms(stop);
    v->exp_size = 0;
    v->exp_status = 1;
    v->held_dir = v->dir; v->held_speed = v->speed; v->held_playing = v->playing;
    VPVPlaybackAbsolute(h, start);
    VPVPlaybackNavigate(h, 3, 8);
}

void VPVExportStop(int h)
{
    vpv_t *v = vpv(h);
    if (!v) return;
    v->exp_status = v->exp_status == 1 ? 2 : 0; /* stopped while going on, or an ended export left behind */
    if (!v->held_speed) return;
    pb_advance(v);
    pthread_mutex_lock(&g_pb_mx);
    v->dir = v->held_dir; v->speed = v->held_speed; v->playing = v->held_playing;
    v->held_speed = 0;
    pthread_mutex_unlock(&g_pb_mx);
}

/* The day's recording log, as the playback dialog reads it: one line per recorded hour of the
   (local) day holding utc, up to now: HH:MM:SS.mmm|<camera>|0|Recording (type 0: recording, not an
   event). 0 written, 11 not connected, 3 no room. */
static int write_log(vpv_t *v, int h, long long utc, char *name, int dim)
{
    if (!v || !v->open) return 11;
    time_t secs = (time_t)(ft_to_ms(utc) / 1000);
    struct tm lt;
    localtime_r(&secs, &lt);
    long long ms = ft_to_ms(utc), now = now_ms();
    long long day = ms - ((long long)lt.tm_hour * 3600 + lt.tm_min * 60 + lt.tm_sec) * 1000 - ms % 1000;
    char dir[1024];
    sdk_path(dir, sizeof dir, "transfer");
    mkdir(dir, 0755);
    snprintf(v->log_file, sizeof v->log_file, "%s/log-%d-%d-%d-%lld.txt", dir, (int)getpid(), h, v->cam, day / 1000);
    FILE *f = fopen(v->log_file, "w");
    if (!f) return 3;
    for (long long t = day; t < day + 86400000LL && t < now; t += 3600000LL)
        fprintf(f, "%02lld:00:00.000|%d|0|Recording\n", (t - day) / 3600000LL, v->cam);
    fclose(f);
    if (name && (int)strlen(v->log_file) >= dim) return 3;
    if (name) sdk_copy_str(name, dim, v->log_file);
    return 0;
}

int VPVRequestLogFile(int h, long long utc, char *name, int dim, unsigned char cancel_if_big)
{
    (void)cancel_if_big;
    return write_log(vpv(h), h, utc, name, dim);
}

int VPVRequestLogFileBegin(int h, long long utc, int32_t *progress)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open) return 11;
    v->log_day = utc;
    v->log_progress = 0;
    if (progress) *progress = 0;
    return 0;
}

/* 0 while going on, progress 25 % a call; done at 100 */
int VPVRequestLogFileContinue(int h, int32_t *progress)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open) return 11;
    if (v->log_progress < 100) v->log_progress += 25;
    if (progress) *progress = v->log_progress;
    return 0;
}

int VPVRequestLogFileDone(int h, char *name, int dim)
{
    vpv_t *v = vpv(h);
    if (!v || !v->open) return 11;
    return write_log(v, h, v->log_day, name, dim);
}

/* ---- VVDS: the video display system; paints nothing, records ---- */

typedef struct { intptr_t hwnd; int x, y, w, h, visible, hw, skip, text_on, draw_mode[2]; char text[256]; } vwnd_t;
typedef struct
{
    vwnd_t wnd[64];
    int nwnd;
    long long draws;
    char last[160];
    int filled;
} vvds_t;

static vvds_t *vvds(int h) { return sdk_handle_get(SDK_VVDS, h); }

int VVDSCreate(void)
{
    vvds_t *d = calloc(1, sizeof *d);
    int h = sdk_handle_new(SDK_VVDS, d);
    if (!h) free(d);
    return h;
}

int VVDSDelete(int h)
{
    vvds_t *d = vvds(h);
    if (!d) return 0;
    sdk_handle_free(SDK_VVDS, h);
    free(d);
    return 1;
}

/* a window to draw into: index in the display's list, or -1 */
int VVDSAdd(int h, void *hwnd)
{
    vvds_t *d = vvds(h);
    if (!d || d->nwnd >= 64) return -1;
    vwnd_t *w = &d->wnd[d->nwnd];
    memset(w, 0, sizeof *w);
    w->hwnd = (intptr_t)hwnd;
    w->visible = 1;
    return d->nwnd++;
}

int VVDSCreateWindow(int h, void *parent, int x, int y, int w, int hh)
{
    int i = VVDSAdd(h, parent);
    vvds_t *d = vvds(h);
    if (i < 0) return 0;
    d->wnd[i].x = x; d->wnd[i].y = y; d->wnd[i].w = w; d->wnd[i].h = hh;
    return 1;
}

int VVDSGetWndCount(int h) { vvds_t *d = vvds(h); return d ? d->nwnd : 0; }

int VVDSRemove(int h, int i)
{
    vvds_t *d = vvds(h);
    if (!d || i < 0 || i >= d->nwnd) return 0;
    memmove(&d->wnd[i], &d->wnd[i + 1], (d->nwnd - i - 1) * sizeof d->wnd[0]);
    d->nwnd--;
    return 1;
}

int VVDSRemoveByHandle(int h, void *hwnd)
{
    vvds_t *d = vvds(h);
    if (!d) return 0;
    for (int i = 0; i < d->nwnd; i++)
        if (d->wnd[i].hwnd == (intptr_t)hwnd) return VVDSRemove(h, i);
    return 0;
}

int VVDSRemoveAll(int h) { vvds_t *d = vvds(h); if (!d) return 0; d->nwnd = 0; return 1; }
int VVDSPrepareRemoveAll(int h) { vvds_t *d = vvds(h); if (!d) return 0; for (int i = 0; i < d->nwnd; i++) d->wnd[i].visible = 0; return 1; }

void *VVDSGetHwnd2(int h, int i) { vvds_t *d = vvds(h); return d && i >= 0 && i < d->nwnd ? (void *)d->wnd[i].hwnd : NULL; }
void VVDSSetVisible2(int h, int i, unsigned char on) { vvds_t *d = vvds(h); if (d && i >= 0 && i < d->nwnd) d->wnd[i].visible = on ? 1 : 0; }

static vwnd_t *wnd(int h, int i) { vvds_t *d = vvds(h); return d && i >= 0 && i < d->nwnd ? &d->wnd[i] : NULL; }

int VVDSResize2(int h, int i, int x, int y, int w, int hh)
{
    vwnd_t *n = wnd(h, i);
    if (!n) return 0;
    n->x = x; n->y = y; n->w = w; n->h = hh;
    return 1;
}

int VVDSResize(int h, int x, int y, int w, int hh) { return VVDSResize2(h, 0, x, y, w, hh); }
void VVDSResizeAll(int h) { (void)h; }

static int rect_of(vwnd_t *n, int32_t *r, int client)
{
    if (!n || !r) return 0;
    r[0] = client ? 0 : n->x; r[1] = client ? 0 : n->y;
    r[2] = (client ? 0 : n->x) + n->w; r[3] = (client ? 0 : n->y) + n->h;
    return 1;
}

int VVDSGetWindowRect2(int h, int i, int32_t *r) { return rect_of(wnd(h, i), r, 0); }
int VVDSGetClientRect2(int h, int i, int32_t *r) { return rect_of(wnd(h, i), r, 1); }
int VVDSGetWindowRect(int h, int32_t *r) { return rect_of(wnd(h, 0), r, 0); }
int VVDSGetClientRect(int h, int32_t *r) { return rect_of(wnd(h, 0), r, 1); }

int VVDSClientToScreen2(int h, int i, int32_t *pt)
{
    vwnd_t *n = wnd(h, i);
    if (!n || !pt) return 0;
    pt[0] += n->x; pt[1] += n->y;
    return 1;
}

int VVDSClientToScreen(int h, int32_t *pt) { return VVDSClientToScreen2(h, 0, pt); }

/* no DirectDraw: no hardware acceleration to enable */
int VVDSIsDirectDrawAvailable2(int h, int i) { (void)i; (void)h; return 0; }
int VVDSIsDirectDrawAvailable(int h) { (void)h; return 0; }
int VVDSEnableHardwareAcceleration2(int h, int i, unsigned char on) { vwnd_t *n = wnd(h, i); if (!n) return 0; n->hw = 0; (void)on; return 0; }
int VVDSEnableHardwareAcceleration(int h, unsigned char on) { return VVDSEnableHardwareAcceleration2(h, 0, on); }
int VVDSEnableSkipFrameWhenClipping2(int h, int i, unsigned char on) { vwnd_t *n = wnd(h, i); if (!n) return 0; n->skip = on ? 1 : 0; return 1; }
int VVDSEnableSkipFrameWhenClipping(int h, unsigned char on) { return VVDSEnableSkipFrameWhenClipping2(h, 0, on); }
int VVDSSetDrawMode2(int h, int i, unsigned char a, unsigned char b) { vwnd_t *n = wnd(h, i); if (!n) return 0; n->draw_mode[0] = a ? 1 : 0; n->draw_mode[1] = b ? 1 : 0; return 1; }
int VVDSSetDrawMode(int h, unsigned char a, unsigned char b) { return VVDSSetDrawMode2(h, 0, a, b); }
void VVDSEnableTextOverlay2(int h, int i, unsigned char on) { vwnd_t *n = wnd(h, i); if (n) n->text_on = on ? 1 : 0; }
void VVDSEnableTextOverlay(int h, unsigned char on) { VVDSEnableTextOverlay2(h, 0, on); }
void VVDSSetTextOverlay2(int h, int i, const WCHAR16 *t) { vwnd_t *n = wnd(h, i); if (n) sdk_copy_wstr(n->text, sizeof n->text, t); }
void VVDSSetTextOverlay(int h, const WCHAR16 *t) { VVDSSetTextOverlay2(h, 0, t); }

int VVDSFillWithBlack(int h)
{
    vvds_t *d = vvds(h);
    if (!d) return 0;
    d->filled++;
    snprintf(d->last, sizeof d->last, "black");
    return 1;
}

static int draw(int h, const char *fmt, const unsigned char *buf, int sw, int sh, int dx, int dy, int dw, int dhh)
{
    vvds_t *d = vvds(h);
    if (!d || !buf || sw <= 0 || sh <= 0) return 0;
    d->draws++;
    snprintf(d->last, sizeof d->last, "%s %dx%d -> %d,%d %dx%d", fmt, sw, sh, dx, dy, dw, dhh);
    return 1;
}

#define VVDS_DRAW(name, fmt) \
    int name(int h, const unsigned char *b, int sw, int sh, int dx, int dy, int dw, int dh, uint32_t pw, uint32_t ph, uint32_t st) \
    { (void)pw; (void)ph; (void)st; return draw(h, fmt, b, sw, sh, dx, dy, dw, dh); }
VVDS_DRAW(VVDSDrawYV12, "YV12")
VVDS_DRAW(VVDSDrawYV12B, "YV12B")
VVDS_DRAW(VVDSDrawRGB16, "RGB16")
VVDS_DRAW(VVDSDrawRGB24, "RGB24")
VVDS_DRAW(VVDSDrawRGB32, "RGB32")

/* Extensions of the stand-in: what the renderer was asked to draw. */
long long VVDSGetDrawCount(int h) { vvds_t *d = vvds(h); return d ? d->draws : -1; }
int VVDSGetLastDraw(int h, char *buf, int dim) { vvds_t *d = vvds(h); if (!d) return 0; sdk_copy_str(buf, dim, d->last); return 1; }
