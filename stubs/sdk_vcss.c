/* Stand-in for the video SDK ("ClientInterface.dll", native): VCSS, the server configuration store
   the configuration dialogs edit. A store is a set of lists of records (cameras' presets, tours,
   zones with their points, patterns, alarms, profiles, bridges, schedule, accounts ...) and single
   records (settings), each record kept as the bytes the caller handed over; a getter returns what
   a setter or an Add stored. VCSSLoadFromCompressedFile reads the file VSCRequestCfgFull wrote
   (VSCGetCfgFile), VCSSSave writes it back for VSCRequestCfgFullSave; the file is key=value text.
   A record type whose size is still 0 below is refused (false) rather than copied with a guessed
   size: set SZ_<type> to the size of the C# struct (StructLayout Size) to enable it. */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>

/* record sizes (bytes) of the C# stCfgFile* structs (ValroZo/src/GStruct.cs, Marshal.SizeOf);
   0 = the C# struct is empty (Schedule): refused */
#ifndef SZ_stCfgFileAdvancedSettings
#define SZ_stCfgFileAdvancedSettings 4
#endif
#ifndef SZ_stCfgFileAlarm
#define SZ_stCfgFileAlarm 992
#endif
#ifndef SZ_stCfgFileAlarmOutput
#define SZ_stCfgFileAlarmOutput 48
#endif
#ifndef SZ_stCfgFileAlarmSettings
#define SZ_stCfgFileAlarmSettings 32
#endif
#ifndef SZ_stCfgFileBridgePoint
#define SZ_stCfgFileBridgePoint 276
#endif
#ifndef SZ_stCfgFileCommunication
#define SZ_stCfgFileCommunication 840
#endif
#ifndef SZ_stCfgFileDimensionObject
#define SZ_stCfgFileDimensionObject 20
#endif
#ifndef SZ_stCfgFileDvrSettings
#define SZ_stCfgFileDvrSettings 4
#endif
#ifndef SZ_stCfgFileEmailSettings
#define SZ_stCfgFileEmailSettings 2316
#endif
#ifndef SZ_stCfgFileFtpSettings
#define SZ_stCfgFileFtpSettings 1028
#endif
#ifndef SZ_stCfgFileGeolocationSettings
#define SZ_stCfgFileGeolocationSettings 68
#endif
#ifndef SZ_stCfgFileMaintenance
#define SZ_stCfgFileMaintenance 16
#endif
#ifndef SZ_stCfgFileMotionZonePattern
#define SZ_stCfgFileMotionZonePattern 264
#endif
#ifndef SZ_stCfgFilePreset
#define SZ_stCfgFilePreset 288
#endif
#ifndef SZ_stCfgFileProfile
#define SZ_stCfgFileProfile 364
#endif
#ifndef SZ_stCfgFileRecording
#define SZ_stCfgFileRecording 36
#endif
#ifndef SZ_stCfgFileSchedule
#define SZ_stCfgFileSchedule 0
#endif
#ifndef SZ_stCfgFileSpecialDay
#define SZ_stCfgFileSpecialDay 32
#endif
#ifndef SZ_stCfgFileStreamingSettings
#define SZ_stCfgFileStreamingSettings 12
#endif
#ifndef SZ_stCfgFileTour
#define SZ_stCfgFileTour 260
#endif
#ifndef SZ_stCfgFileTourPreset
#define SZ_stCfgFileTourPreset 32
#endif
#ifndef SZ_stCfgFileUserAccount
#define SZ_stCfgFileUserAccount 644
#endif
#ifndef SZ_stCfgFileVideoAdjustPattern
#define SZ_stCfgFileVideoAdjustPattern 268
#endif
#ifndef SZ_stCfgFileVideoSource
#define SZ_stCfgFileVideoSource 1344
#endif
#ifndef SZ_stCfgFileZone
#define SZ_stCfgFileZone 288
#endif
#ifndef SZ_stCfgFileZonePattern
#define SZ_stCfgFileZonePattern 268
#endif
#ifndef SZ_stCfgFileZonePoint
#define SZ_stCfgFileZonePoint 8
#endif

typedef struct { sdk_kvs kv; char file[1100], cfile[1100]; } vcss_t;

static vcss_t *store(int h) { return sdk_handle_get(SDK_VCSS, h); }

static const char *path_key(char *b, size_t dim, const char *list, const int *idx, int n, const char *suffix)
{
    size_t o = snprintf(b, dim, "%s", list);
    for (int i = 0; i < n && o < dim; i++) o += snprintf(b + o, dim - o, ".%d", idx[i]);
    if (o < dim) snprintf(b + o, dim - o, "%s", suffix);
    return b;
}

static void put_blob(sdk_kvs *s, const char *key, const unsigned char *p, int n)
{
    char *b = malloc((size_t)n * 2 + 1);
    for (int i = 0; i < n; i++) sprintf(b + 2 * i, "%02x", p[i]);
    b[2 * n] = 0;
    sdk_kvs_set(s, key, b);
    free(b);
}

static int get_blob(const sdk_kvs *s, const char *key, unsigned char *p, int n)
{
    const char *v = sdk_kvs_get(s, key);
    if (!v) return 0;
    memset(p, 0, n);
    for (int i = 0; i < n && v[2 * i] && v[2 * i + 1]; i++)
    {
        unsigned x;
        sscanf(v + 2 * i, "%2x", &x);
        p[i] = (unsigned char)x;
    }
    return 1;
}

/* the lists below a list: cleared with it */
static const char *children(const char *list)
{
    static const char *tab[][2] = {
        {"MaskingPattern", "MaskingZone,MaskingPoint"}, {"MaskingZone", "MaskingPoint"},
        {"PriorityPattern", "PriorityZone,PriorityPoint"}, {"PriorityZone", "PriorityPoint"},
        {"TransitionPattern", "TransitionZone,TransitionPoint"}, {"TransitionZone", "TransitionPoint"},
        {"Tour", "TourPreset"}};
    for (size_t i = 0; i < sizeof tab / sizeof tab[0]; i++)
        if (!strcmp(tab[i][0], list)) return tab[i][1];
    return "";
}

static int rec_count(int h, const char *list, const int *idx, int n)
{
    vcss_t *c = store(h);
    char k[256];
    return c ? (int)sdk_kvs_geti(&c->kv, path_key(k, sizeof k, list, idx, n, "#n"), 0) : 0;
}

static int rec_add(int h, const char *list, const int *idx, int n, const void *rec, int size)
{
    vcss_t *c = store(h);
    char k[256], e[300];
    if (!c || !rec || size <= 0) return 0;
    int cnt = (int)sdk_kvs_geti(&c->kv, path_key(k, sizeof k, list, idx, n, "#n"), 0);
    snprintf(e, sizeof e, "%s.%d", path_key(k, sizeof k, list, idx, n, "#"), cnt);
    put_blob(&c->kv, e, rec, size);
    sdk_kvs_seti(&c->kv, path_key(k, sizeof k, list, idx, n, "#n"), cnt + 1);
    return 1;
}

static int rec_get(int h, const char *list, const int *idx, int n, int i, void *rec, int size)
{
    vcss_t *c = store(h);
    char k[256], e[300];
    if (!c || !rec || size <= 0 || i < 0 || i >= rec_count(h, list, idx, n)) return 0;
    snprintf(e, sizeof e, "%s.%d", path_key(k, sizeof k, list, idx, n, "#"), i);
    return get_blob(&c->kv, e, rec, size);
}

static int rec_replace(int h, const char *list, const int *idx, int n, int i, const void *rec, int size)
{
    vcss_t *c = store(h);
    char k[256], e[300];
    if (!c || !rec || size <= 0 || i < 0 || i >= rec_count(h, list, idx, n)) return 0;
    snprintf(e, sizeof e, "%s.%d", path_key(k, sizeof k, list, idx, n, "#"), i);
    put_blob(&c->kv, e, rec, size);
    return 1;
}

static int rec_clear(int h, const char *list, const int *idx, int n)
{
    vcss_t *c = store(h);
    char k[256];
    if (!c) return 0;
    sdk_kvs_del_prefix(&c->kv, path_key(k, sizeof k, list, idx, n, "#"));
    char ch[128];
    snprintf(ch, sizeof ch, "%s", children(list));
    for (char *t = strtok(ch, ","); t; t = strtok(NULL, ","))
    {
        sdk_kvs_del_prefix(&c->kv, path_key(k, sizeof k, t, idx, n, "#"));
        sdk_kvs_del_prefix(&c->kv, path_key(k, sizeof k, t, idx, n, "."));
    }
    return 1;
}

static int one_set(int h, const char *name, const int *idx, int n, const void *rec, int size)
{
    vcss_t *c = store(h);
    char k[256];
    if (!c || !rec || size <= 0) return 0;
    put_blob(&c->kv, path_key(k, sizeof k, name, idx, n, "@"), rec, size);
    return 1;
}

static int one_get(int h, const char *name, const int *idx, int n, void *rec, int size)
{
    vcss_t *c = store(h);
    char k[256];
    /* never set: false, and the caller keeps its own defaults */
    return c && rec && size > 0 && get_blob(&c->kv, path_key(k, sizeof k, name, idx, n, "@"), rec, size);
}

/* ---- the store itself ---- */

int VCSSCreate(void)
{
    vcss_t *c = calloc(1, sizeof *c);
    int h = sdk_handle_new(SDK_VCSS, c);
    if (!h) free(c);
    return h;
}

void VCSSDelete(int h)
{
    vcss_t *c = store(h);
    if (!c) return;
    sdk_handle_free(SDK_VCSS, h);
    sdk_kvs_free(&c->kv);
    free(c);
}

void VCSSClear(int h) { vcss_t *c = store(h); if (c) sdk_kvs_free(&c->kv); }

static void set_name(char *dst, size_t dim, const char *src)
{
    snprintf(dst, dim, "%s", src ? src : "");
    for (char *p = dst; *p; p++) if (*p == '\\') *p = '/';
}

void VCSSSetFilename(int h, const char *f) { vcss_t *c = store(h); if (c) set_name(c->file, sizeof c->file, f); }
void VCSSSetCompressedFilename(int h, const char *f) { vcss_t *c = store(h); if (c) set_name(c->cfile, sizeof c->cfile, f); }

int VCSSLoadFromCompressedFile(int h)
{
    vcss_t *c = store(h);
    if (!c || !c->cfile[0] || access(c->cfile, R_OK) != 0) return 0;
    return sdk_kvs_load(&c->kv, c->cfile);
}

/* bCompressed: to the compressed file name (the one handed back to the server), else the other */
int VCSSSave(int h, unsigned char compressed)
{
    vcss_t *c = store(h);
    if (!c) return 0;
    const char *f = compressed && c->cfile[0] ? c->cfile : c->file[0] ? c->file : c->cfile;
    return f[0] && sdk_kvs_save(&c->kv, f);
}

int VCSSCopyConfigTo(int h, int to, unsigned char skip_context)
{
    (void)skip_context;
    vcss_t *a = store(h), *b = store(to);
    if (!a || !b) return 0;
    if (a == b) return 1;
    sdk_kvs_free(&b->kv);
    for (int i = 0; i < a->kv.n; i++) sdk_kvs_set(&b->kv, a->kv.a[i].k, a->kv.a[i].v);
    return 1;
}

void VCSSAddCamera(int h)
{
    vcss_t *c = store(h);
    if (c) sdk_kvs_seti(&c->kv, "cameras", sdk_kvs_geti(&c->kv, "cameras", 0) + 1);
}

int VCSSGetCameraCount(int h) { vcss_t *c = store(h); return c ? (int)sdk_kvs_geti(&c->kv, "cameras", 0) : 0; }

int VCSSClearCameras(int h)
{
    vcss_t *c = store(h);
    if (!c) return 0;
    sdk_kvs_seti(&c->kv, "cameras", 0);
    sdk_kvs_del_prefix(&c->kv, "camera.");
    return 1;
}

int VCSSSetCameraDetails(int h, int cam, const char *name, int a, int b, int d)
{
    vcss_t *c = store(h);
    char k[96], v[400];
    if (!c || cam < 0 || cam >= VCSSGetCameraCount(h)) return 0;
    snprintf(k, sizeof k, "camera.%d.name", cam); sdk_kvs_set(&c->kv, k, name ? name : "");
    snprintf(v, sizeof v, "%d|%d|%d", a, b, d);
    snprintf(k, sizeof k, "camera.%d.details", cam); sdk_kvs_set(&c->kv, k, v);
    return 1;
}

int VCSSGetCameraDetails(int h, int cam, char *name, int dim, int32_t *a, int32_t *b, int d)
{
    (void)d;
    vcss_t *c = store(h);
    char k[96];
    if (!c || cam < 0 || cam >= VCSSGetCameraCount(h)) return 0;
    snprintf(k, sizeof k, "camera.%d.name", cam); sdk_copy_str(name, dim, sdk_kvs_get(&c->kv, k));
    int x = 0, y = 0;
    snprintf(k, sizeof k, "camera.%d.details", cam);
    const char *v = sdk_kvs_get(&c->kv, k);
    if (v) sscanf(v, "%d|%d", &x, &y);
    if (a) *a = x;
    if (b) *b = y;
    return 1;
}

/* enabled: the first detail value of the camera (VCSSSetCameraDetails) is not 0 */
int VCSSbIsCameraEnabled(int h, int cam)
{
    int32_t a = 0, b = 0;
    char n[4];
    return VCSSGetCameraDetails(h, cam, n, sizeof n, &a, &b, 0) && a != 0;
}

/* tracking: the camera has tracking (priority) patterns */
int VCSSbIsCameraTracking(int h, int cam) { return rec_count(h, "PriorityPattern", (int[]){cam}, 1) > 0; }

static int scalar_set(int h, const char *name, const int *idx, int n, long v)
{
    vcss_t *c = store(h);
    char k[256];
    if (!c) return 0;
    sdk_kvs_seti(&c->kv, path_key(k, sizeof k, name, idx, n, "$"), v);
    return 1;
}

static long scalar_get(int h, const char *name, const int *idx, int n, long def)
{
    vcss_t *c = store(h);
    char k[256];
    return c ? sdk_kvs_geti(&c->kv, path_key(k, sizeof k, name, idx, n, "$"), def) : def;
}

int VCSSSetSchedule2(int h, int a, int b, int d, int v) { return scalar_set(h, "Schedule2", (int[]){a, b, d}, 3, v); }
int VCSSGetSchedule2(int h, int a, int b, int d, int32_t *v) { if (!store(h) || !v) return 0; *v = (int32_t)scalar_get(h, "Schedule2", (int[]){a, b, d}, 3, 0); return 1; }
int VCSSSetBridgeSettings(int h, int fixed, int ptz, unsigned char on) { return scalar_set(h, "Bridge", (int[]){fixed, ptz}, 2, on ? 1 : 0); }
int VCSSGetBridgeSettings(int h, int fixed, int ptz, unsigned char *on) { if (!store(h) || !on) return 0; *on = scalar_get(h, "Bridge", (int[]){fixed, ptz}, 2, 0) != 0; return 1; }
int VCSSSetDimensionZoneMode(int h, int cam, int type, int mode) { return scalar_set(h, "DimensionZoneMode", (int[]){cam, type}, 2, mode); }
int VCSSGetDimensionZoneMode(int h, int cam, int type, int32_t *mode) { if (!store(h) || !mode) return 0; *mode = (int32_t)scalar_get(h, "DimensionZoneMode", (int[]){cam, type}, 2, 0); return 1; }
void VCSSSetDimensionDetectObstructedPerson(int h, int cam, unsigned char on) { scalar_set(h, "ObstructedPerson", (int[]){cam}, 1, on ? 1 : 0); }
int VCSSGetDimensionDetectObstructedPerson(int h, int cam) { return scalar_get(h, "ObstructedPerson", (int[]){cam}, 1, 0) != 0; }

int VCSSSetServerPorts(int h, int tcp, int udp, int rtsp, int http)
{
    return scalar_set(h, "Port", (int[]){0}, 1, tcp) && scalar_set(h, "Port", (int[]){1}, 1, udp)
        && scalar_set(h, "Port", (int[]){2}, 1, rtsp) && scalar_set(h, "Port", (int[]){3}, 1, http);
}

void VCSSAddOemString(int h, const char *key, const char *value)
{
    vcss_t *c = store(h);
    char k[300];
    if (!c || !key) return;
    snprintf(k, sizeof k, "oem.%s", key);
    sdk_kvs_set(&c->kv, k, value ? value : "");
}

/* the profile in use: the first one stored, -1 without profiles */
int VCSSGetCurrentProfile(int h, int cam) { return rec_count(h, "Profile", (int[]){cam}, 1) > 0 ? 0 : -1; }
int VCSSResetProfiles(int h, int cam) { return rec_clear(h, "Profile", (int[]){cam}, 1); }

/* a store for nCamCount cameras from the wizard's answers */
#ifndef SZ_stCfgFileWizardSystem
#define SZ_stCfgFileWizardSystem 16
#endif
#ifndef SZ_stCfgFileWizardCamera
#define SZ_stCfgFileWizardCamera 1584
#endif
int VCSSCreateFromWizard(int h, int ncam, const unsigned char *sys, const unsigned char *cams)
{
    vcss_t *c = store(h);
    if (!c || ncam < 0) return 0;
    sdk_kvs_free(&c->kv);
    sdk_kvs_seti(&c->kv, "cameras", ncam);
    if (SZ_stCfgFileWizardSystem > 0 && sys) put_blob(&c->kv, "Wizard@", sys, SZ_stCfgFileWizardSystem);
    for (int i = 0; SZ_stCfgFileWizardCamera > 0 && cams && i < ncam; i++)
    {
        char k[64];
        snprintf(k, sizeof k, "WizardCamera.%d@", i);
        put_blob(&c->kv, k, cams + (size_t)i * SZ_stCfgFileWizardCamera, SZ_stCfgFileWizardCamera);
    }
    return 1;
}

/* the friendly name of an alarm pin: the server's name for the input */
void VCSSGetAlarmBehaviorDuration2(int h, const void *settings, int pin, char *name, int dim, unsigned char short_name)
{
    (void)settings;
    char k[64];
    sdk_copy_str(name, dim, "");
    if (!store(h)) return;
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "alarm.input.%d.name", pin);
    const char *v = sdk_kvs_get(s, k);
    char b[300];
    if (v && !short_name) snprintf(b, sizeof b, "%s (%d)", v, pin + 1);
    else snprintf(b, sizeof b, "%s", v ? v : "");
    sdk_srv_unlock(0);
    sdk_copy_str(name, dim, b);
}

void VCSSGetAlarmBehaviorDuration(int h, const void *settings, int pin, char *name, int dim)
{
    VCSSGetAlarmBehaviorDuration2(h, settings, pin, name, dim, 0);
}

/* The cameras' presets have one home, server.txt (camera.N.presets, camera.N.preset.I and its
   .pan .tilt .zoom), which the live clients call. The configuration handed out (VSCRequestCfgFull)
   carries them as Preset records: name[256], then pan, tilt and zoom floats at 256, 260 and 264;
   a configuration saved back (VSCRequestCfgFullSave) hands them to server.txt and keeps none.
   A store built anew (VCSSClear, the wizard's VCSSCreateFromWizard) lacks the mark
   Preset.from_server: it sets the presets of the cameras it has a list for, and leaves the
   others' as they are. */
void sdk_cfg_presets_in(sdk_kvs *cfg)
{
    char k[96], e[96];
    unsigned char rec[SZ_stCfgFilePreset];
    sdk_kvs_del_prefix(cfg, "Preset.");
    sdk_kvs_set(cfg, "Preset.from_server", "1");
    sdk_kvs *s = sdk_srv_lock();
    for (int cam = 0; cam < sdk_kvs_geti(s, "camera.count", 0); cam++)
    {
        snprintf(k, sizeof k, "camera.%d.presets", cam);
        int n = (int)sdk_kvs_geti(s, k, 0);
        for (int i = 0; i < n; i++)
        {
            memset(rec, 0, sizeof rec);
            snprintf(k, sizeof k, "camera.%d.preset.%d", cam, i);
            sdk_copy_str((char *)rec, 256, sdk_kvs_get(s, k));
            static const char *axis[] = {"pan", "tilt", "zoom"};
            for (int a = 0; a < 3; a++)
            {
                snprintf(k, sizeof k, "camera.%d.preset.%d.%s", cam, i, axis[a]);
                float f = (float)sdk_kvs_getf(s, k, 0);
                memcpy(rec + 256 + 4 * a, &f, 4);
            }
            snprintf(e, sizeof e, "Preset.%d#.%d", cam, i);
            put_blob(cfg, e, rec, sizeof rec);
        }
        if (n > 0) { snprintf(e, sizeof e, "Preset.%d#n", cam); sdk_kvs_seti(cfg, e, n); }
    }
    sdk_srv_unlock(0);
}

void sdk_cfg_presets_out(sdk_kvs *cfg)
{
    char k[96], e[96], name[257];
    unsigned char rec[SZ_stCfgFilePreset];
    int all = sdk_kvs_get(cfg, "Preset.from_server") != NULL;
    sdk_kvs *s = sdk_srv_lock();
    for (int cam = 0; cam < sdk_kvs_geti(s, "camera.count", 0); cam++)
    {
        snprintf(e, sizeof e, "Preset.%d#n", cam);
        if (!all && !sdk_kvs_get(cfg, e)) continue;
        int n = (int)sdk_kvs_geti(cfg, e, 0), m = 0;
        snprintf(k, sizeof k, "camera.%d.preset.", cam);
        sdk_kvs_del_prefix(s, k);
        for (int i = 0; i < n; i++)
        {
            snprintf(e, sizeof e, "Preset.%d#.%d", cam, i);
            if (!get_blob(cfg, e, rec, sizeof rec)) continue;
            memcpy(name, rec, 256);
            name[256] = 0;
            snprintf(k, sizeof k, "camera.%d.preset.%d", cam, m);
            sdk_kvs_set(s, k, name);
            static const char *axis[] = {"pan", "tilt", "zoom"};
            for (int a = 0; a < 3; a++)
            {
                float f;
                memcpy(&f, rec + 256 + 4 * a, 4);
                snprintf(k, sizeof k, "camera.%d.preset.%d.%s", cam, m, axis[a]);
                sdk_kvs_setf(s, k, f);
            }
            m++;
        }
        snprintf(k, sizeof k, "camera.%d.presets", cam);
        sdk_kvs_seti(s, k, m);
    }
    sdk_srv_unlock(1);
    sdk_kvs_del_prefix(cfg, "Preset.");
}

/* The user accounts, the logins the server checks (sdk_login), live in server.txt as well
   (user.count, user.N.name .password .global .camera, user.N.camera.C): the configuration handed
   out carries them as UserAccount records (name[256], password[256] at 256, global permissions
   at 512, the 32 cameras' at 516); a configuration saved back with accounts replaces them. */
void sdk_cfg_accounts_in(sdk_kvs *cfg)
{
    char k[96];
    unsigned char rec[SZ_stCfgFileUserAccount];
    sdk_kvs_del_prefix(cfg, "UserAccount#");
    sdk_kvs *s = sdk_srv_lock();
    int n = (int)sdk_kvs_geti(s, "user.count", 0);
    for (int u = 0; u < n; u++)
    {
        memset(rec, 0, sizeof rec);
        snprintf(k, sizeof k, "user.%d.name", u); sdk_copy_str((char *)rec, 256, sdk_kvs_get(s, k));
        snprintf(k, sizeof k, "user.%d.password", u); sdk_copy_str((char *)rec + 256, 256, sdk_kvs_get(s, k));
        snprintf(k, sizeof k, "user.%d.global", u); uint32_t p = (uint32_t)sdk_kvs_geti(s, k, 0);
        memcpy(rec + 512, &p, 4);
        snprintf(k, sizeof k, "user.%d.camera", u); uint32_t all = (uint32_t)sdk_kvs_geti(s, k, 0);
        for (int cam = 0; cam < 32; cam++)
        {
            snprintf(k, sizeof k, "user.%d.camera.%d", u, cam); p = (uint32_t)sdk_kvs_geti(s, k, all);
            memcpy(rec + 516 + 4 * cam, &p, 4);
        }
        snprintf(k, sizeof k, "UserAccount#.%d", u);
        put_blob(cfg, k, rec, sizeof rec);
    }
    sdk_srv_unlock(0);
    if (n > 0) sdk_kvs_seti(cfg, "UserAccount#n", n);
}

void sdk_cfg_accounts_out(sdk_kvs *cfg)
{
    char k[96], e[96], b[257];
    unsigned char rec[SZ_stCfgFileUserAccount];
    int n = (int)sdk_kvs_geti(cfg, "UserAccount#n", 0), m = 0;
    if (n <= 0) return;   /* none saved (a new store): the logins stay */
    sdk_kvs *s = sdk_srv_lock();
    sdk_kvs_del_prefix(s, "user.");
    for (int i = 0; i < n; i++)
    {
        snprintf(e, sizeof e, "UserAccount#.%d", i);
        if (!get_blob(cfg, e, rec, sizeof rec)) continue;
        uint32_t p;
        memcpy(b, rec, 256); b[256] = 0;
        snprintf(k, sizeof k, "user.%d.name", m); sdk_kvs_set(s, k, b);
        memcpy(b, rec + 256, 256); b[256] = 0;
        snprintf(k, sizeof k, "user.%d.password", m); sdk_kvs_set(s, k, b);
        memcpy(&p, rec + 512, 4);
        snprintf(k, sizeof k, "user.%d.global", m); sdk_kvs_seti(s, k, (long)p);
        memcpy(&p, rec + 516, 4);
        snprintf(k, sizeof k, "user.%d.camera", m); sdk_kvs_seti(s, k, (long)p);
        for (int cam = 1; cam < 32; cam++)
        {
            uint32_t q;
            memcpy(&q, rec + 516 + 4 * cam, 4);
            snprintf(k, sizeof k, "user.%d.camera.%d", m, cam);
            if (q != p) sdk_kvs_seti(s, k, (long)q);
        }
        m++;
    }
    sdk_kvs_seti(s, "user.count", m);
    sdk_srv_unlock(1);
    sdk_kvs_del_prefix(cfg, "UserAccount#");
}

/* ---- the lists and records (one line each; SZ_ sizes above) ---- */
int VCSSAddAlarm(int a0, int a1, void * a2) { return rec_add(a0, "Alarm", (int[]){a1}, 1, a2, SZ_stCfgFileAlarm); }
int VCSSAddBridgePoint(int a0, int a1, int a2, void * a3) { return rec_add(a0, "BridgePoint", (int[]){a1,a2}, 2, a3, SZ_stCfgFileBridgePoint); }
int VCSSAddCustomAlarmOutput(int a0, int a1, int a2, void * a3) { return rec_add(a0, "CustomAlarmOutput", (int[]){a1,a2}, 2, a3, SZ_stCfgFileAlarmOutput); }
int VCSSAddDimensionObject(int a0, int a1, int a2, void * a3) { return rec_add(a0, "DimensionObject", (int[]){a1,a2}, 2, a3, SZ_stCfgFileDimensionObject); }
int VCSSAddMaskingPattern(int a0, int a1, void * a2) { return rec_add(a0, "MaskingPattern", (int[]){a1}, 1, a2, SZ_stCfgFileZonePattern); }
int VCSSAddMaskingPoint(int a0, int a1, int a2, int a3, int a4, void * a5) { return rec_add(a0, "MaskingPoint", (int[]){a1,a2,a3,a4}, 4, a5, SZ_stCfgFileZonePoint); }
int VCSSAddMaskingZone(int a0, int a1, int a2, int a3, void * a4) { return rec_add(a0, "MaskingZone", (int[]){a1,a2,a3}, 3, a4, SZ_stCfgFileZone); }
int VCSSAddMotionZonePattern(int a0, int a1, void * a2) { return rec_add(a0, "MotionZonePattern", (int[]){a1}, 1, a2, SZ_stCfgFileMotionZonePattern); }
int VCSSAddPreset(int a0, int a1, void * a2) { return rec_add(a0, "Preset", (int[]){a1}, 1, a2, SZ_stCfgFilePreset); }
int VCSSAddPriorityPattern(int a0, int a1, void * a2) { return rec_add(a0, "PriorityPattern", (int[]){a1}, 1, a2, SZ_stCfgFileZonePattern); }
int VCSSAddPriorityPoint(int a0, int a1, int a2, int a3, void * a4) { return rec_add(a0, "PriorityPoint", (int[]){a1,a2,a3}, 3, a4, SZ_stCfgFileZonePoint); }
int VCSSAddPriorityZone(int a0, int a1, int a2, void * a3) { return rec_add(a0, "PriorityZone", (int[]){a1,a2}, 2, a3, SZ_stCfgFileZone); }
int VCSSAddProfile(int a0, int a1, void * a2) { return rec_add(a0, "Profile", (int[]){a1}, 1, a2, SZ_stCfgFileProfile); }
int VCSSAddSpecialDay(int a0, int a1, void * a2) { return rec_add(a0, "SpecialDay", (int[]){a1}, 1, a2, SZ_stCfgFileSpecialDay); }
int VCSSAddTour(int a0, int a1, void * a2) { return rec_add(a0, "Tour", (int[]){a1}, 1, a2, SZ_stCfgFileTour); }
int VCSSAddTourPreset(int a0, int a1, int a2, void * a3) { return rec_add(a0, "TourPreset", (int[]){a1,a2}, 2, a3, SZ_stCfgFileTourPreset); }
int VCSSAddTransitionPattern(int a0, int a1, void * a2) { return rec_add(a0, "TransitionPattern", (int[]){a1}, 1, a2, SZ_stCfgFileZonePattern); }
int VCSSAddTransitionPoint(int a0, int a1, int a2, int a3, void * a4) { return rec_add(a0, "TransitionPoint", (int[]){a1,a2,a3}, 3, a4, SZ_stCfgFileZonePoint); }
int VCSSAddTransitionZone(int a0, int a1, int a2, void * a3) { return rec_add(a0, "TransitionZone", (int[]){a1,a2}, 2, a3, SZ_stCfgFileZone); }
void VCSSAddUserAccount(int a0, void * a1) { (void)rec_add(a0, "UserAccount", (int[]){0}, 0, a1, SZ_stCfgFileUserAccount); }
int VCSSAddVideoAdjustPattern(int a0, int a1, void * a2) { return rec_add(a0, "VideoAdjustPattern", (int[]){a1}, 1, a2, SZ_stCfgFileVideoAdjustPattern); }
int VCSSClearAlarms(int a0, int a1) { return rec_clear(a0, "Alarm", (int[]){a1}, 1); }
void VCSSClearBridgePointList(int a0, int a1, int a2) { (void)rec_clear(a0, "BridgePoint", (int[]){a1,a2}, 2); }
void VCSSClearCustomAlarmOutputList(int a0, int a1, int a2) { (void)rec_clear(a0, "CustomAlarmOutput", (int[]){a1,a2}, 2); }
int VCSSClearDimensionObjects(int a0, int a1, int a2) { return rec_clear(a0, "DimensionObject", (int[]){a1,a2}, 2); }
int VCSSClearMaskingPatterns(int a0, int a1) { return rec_clear(a0, "MaskingPattern", (int[]){a1}, 1); }
int VCSSClearMaskingZones(int a0, int a1, int a2, int a3) { return rec_clear(a0, "MaskingZone", (int[]){a1,a2,a3}, 3); }
int VCSSClearMotionZonePatterns(int a0, int a1) { return rec_clear(a0, "MotionZonePattern", (int[]){a1}, 1); }
int VCSSClearPresets(int a0, int a1) { return rec_clear(a0, "Preset", (int[]){a1}, 1); }
int VCSSClearPriorityPatterns(int a0, int a1) { return rec_clear(a0, "PriorityPattern", (int[]){a1}, 1); }
int VCSSClearPriorityZones(int a0, int a1, int a2) { return rec_clear(a0, "PriorityZone", (int[]){a1,a2}, 2); }
int VCSSClearProfiles(int a0, int a1) { return rec_clear(a0, "Profile", (int[]){a1}, 1); }
int VCSSClearSpecialDays(int a0, int a1) { return rec_clear(a0, "SpecialDay", (int[]){a1}, 1); }
int VCSSClearTourPresets(int a0, int a1, int a2) { return rec_clear(a0, "TourPreset", (int[]){a1,a2}, 2); }
int VCSSClearTours(int a0, int a1) { return rec_clear(a0, "Tour", (int[]){a1}, 1); }
int VCSSClearTransitionPatterns(int a0, int a1) { return rec_clear(a0, "TransitionPattern", (int[]){a1}, 1); }
int VCSSClearTransitionZones(int a0, int a1, int a2) { return rec_clear(a0, "TransitionZone", (int[]){a1,a2}, 2); }
int VCSSClearUserAccounts(int a0) { return rec_clear(a0, "UserAccount", (int[]){0}, 0); }
int VCSSClearVideoAdjustPatterns(int a0, int a1) { return rec_clear(a0, "VideoAdjustPattern", (int[]){a1}, 1); }
int VCSSGetAdvancedSettings(int a0, void * a1) { return one_get(a0, "AdvancedSettings", (int[]){0}, 0, a1, SZ_stCfgFileAdvancedSettings); }
int VCSSGetAlarm(int a0, int a1, int a2, void * a3) { return rec_get(a0, "Alarm", (int[]){a1}, 1, a2, a3, SZ_stCfgFileAlarm); }
int VCSSGetAlarmCount(int a0, int a1) { return rec_count(a0, "Alarm", (int[]){a1}, 1); }
int VCSSGetAlarmSettings(int a0, void * a1) { return one_get(a0, "AlarmSettings", (int[]){0}, 0, a1, SZ_stCfgFileAlarmSettings); }
int VCSSGetBridgePointAt(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "BridgePoint", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileBridgePoint); }
int VCSSGetBridgePointCount(int a0, int a1, int a2) { return rec_count(a0, "BridgePoint", (int[]){a1,a2}, 2); }
int VCSSGetCommunication(int a0, int a1, void * a2) { return one_get(a0, "Communication", (int[]){a1}, 1, a2, SZ_stCfgFileCommunication); }
int VCSSGetCustomAlarmOutputAt(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "CustomAlarmOutput", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileAlarmOutput); }
int VCSSGetCustomAlarmOutputCount(int a0, int a1, int a2) { return rec_count(a0, "CustomAlarmOutput", (int[]){a1,a2}, 2); }
int VCSSGetDimensionObject(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "DimensionObject", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileDimensionObject); }
int VCSSGetDimensionObjectCount(int a0, int a1, int a2) { return rec_count(a0, "DimensionObject", (int[]){a1,a2}, 2); }
int VCSSGetDvrSettings(int a0, void * a1) { return one_get(a0, "DvrSettings", (int[]){0}, 0, a1, SZ_stCfgFileDvrSettings); }
int VCSSGetEmailSettings(int a0, void * a1) { return one_get(a0, "EmailSettings", (int[]){0}, 0, a1, SZ_stCfgFileEmailSettings); }
int VCSSGetFtpSettings(int a0, void * a1) { return one_get(a0, "FtpSettings", (int[]){0}, 0, a1, SZ_stCfgFileFtpSettings); }
int VCSSGetGeolocationSettings(int a0, void * a1) { return one_get(a0, "GeolocationSettings", (int[]){0}, 0, a1, SZ_stCfgFileGeolocationSettings); }
int VCSSGetMaintenance(int a0, int a1, void * a2) { return one_get(a0, "Maintenance", (int[]){a1}, 1, a2, SZ_stCfgFileMaintenance); }
int VCSSGetMaskingPattern(int a0, int a1, int a2, void * a3) { return rec_get(a0, "MaskingPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileZonePattern); }
int VCSSGetMaskingPatternCount(int a0, int a1) { return rec_count(a0, "MaskingPattern", (int[]){a1}, 1); }
int VCSSGetMaskingPoint(int a0, int a1, int a2, int a3, int a4, int a5, void * a6) { return rec_get(a0, "MaskingPoint", (int[]){a1,a2,a3,a4}, 4, a5, a6, SZ_stCfgFileZonePoint); }
int VCSSGetMaskingPointCount(int a0, int a1, int a2, int a3, int a4) { return rec_count(a0, "MaskingPoint", (int[]){a1,a2,a3,a4}, 4); }
int VCSSGetMaskingZone(int a0, int a1, int a2, int a3, int a4, void * a5) { return rec_get(a0, "MaskingZone", (int[]){a1,a2,a3}, 3, a4, a5, SZ_stCfgFileZone); }
int VCSSGetMaskingZoneCount(int a0, int a1, int a2, int a3) { return rec_count(a0, "MaskingZone", (int[]){a1,a2,a3}, 3); }
int VCSSGetMotionZonePattern(int a0, int a1, int a2, void * a3) { return rec_get(a0, "MotionZonePattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileMotionZonePattern); }
int VCSSGetMotionZonePatternCount(int a0, int a1) { return rec_count(a0, "MotionZonePattern", (int[]){a1}, 1); }
int VCSSGetPreset(int a0, int a1, int a2, void * a3) { return rec_get(a0, "Preset", (int[]){a1}, 1, a2, a3, SZ_stCfgFilePreset); }
int VCSSGetPresetCount(int a0, int a1) { return rec_count(a0, "Preset", (int[]){a1}, 1); }
int VCSSGetPriorityPattern(int a0, int a1, int a2, void * a3) { return rec_get(a0, "PriorityPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileZonePattern); }
int VCSSGetPriorityPatternCount(int a0, int a1) { return rec_count(a0, "PriorityPattern", (int[]){a1}, 1); }
int VCSSGetPriorityPoint(int a0, int a1, int a2, int a3, int a4, void * a5) { return rec_get(a0, "PriorityPoint", (int[]){a1,a2,a3}, 3, a4, a5, SZ_stCfgFileZonePoint); }
int VCSSGetPriorityPointCount(int a0, int a1, int a2, int a3) { return rec_count(a0, "PriorityPoint", (int[]){a1,a2,a3}, 3); }
int VCSSGetPriorityZone(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "PriorityZone", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileZone); }
int VCSSGetPriorityZoneCount(int a0, int a1, int a2) { return rec_count(a0, "PriorityZone", (int[]){a1,a2}, 2); }
int VCSSGetProfile(int a0, int a1, int a2, void * a3) { return rec_get(a0, "Profile", (int[]){a1}, 1, a2, a3, SZ_stCfgFileProfile); }
int VCSSGetProfileCount(int a0, int a1) { return rec_count(a0, "Profile", (int[]){a1}, 1); }
int VCSSGetRecording(int a0, int a1, void * a2) { return one_get(a0, "Recording", (int[]){a1}, 1, a2, SZ_stCfgFileRecording); }
int VCSSGetSchedule(int a0, int a1, void * a2) { return one_get(a0, "Schedule", (int[]){a1}, 1, a2, SZ_stCfgFileSchedule); }
int VCSSGetSpecialDay(int a0, int a1, int a2, void * a3) { return rec_get(a0, "SpecialDay", (int[]){a1}, 1, a2, a3, SZ_stCfgFileSpecialDay); }
int VCSSGetSpecialDayCount(int a0, int a1) { return rec_count(a0, "SpecialDay", (int[]){a1}, 1); }
int VCSSGetStreamingSettings(int a0, void * a1) { return one_get(a0, "StreamingSettings", (int[]){0}, 0, a1, SZ_stCfgFileStreamingSettings); }
int VCSSGetTour(int a0, int a1, int a2, void * a3) { return rec_get(a0, "Tour", (int[]){a1}, 1, a2, a3, SZ_stCfgFileTour); }
int VCSSGetTourCount(int a0, int a1) { return rec_count(a0, "Tour", (int[]){a1}, 1); }
int VCSSGetTourPreset(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "TourPreset", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileTourPreset); }
int VCSSGetTourPresetCount(int a0, int a1, int a2) { return rec_count(a0, "TourPreset", (int[]){a1,a2}, 2); }
int VCSSGetTransitionPattern(int a0, int a1, int a2, void * a3) { return rec_get(a0, "TransitionPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileZonePattern); }
int VCSSGetTransitionPatternCount(int a0, int a1) { return rec_count(a0, "TransitionPattern", (int[]){a1}, 1); }
int VCSSGetTransitionPoint(int a0, int a1, int a2, int a3, int a4, void * a5) { return rec_get(a0, "TransitionPoint", (int[]){a1,a2,a3}, 3, a4, a5, SZ_stCfgFileZonePoint); }
int VCSSGetTransitionPointCount(int a0, int a1, int a2, int a3) { return rec_count(a0, "TransitionPoint", (int[]){a1,a2,a3}, 3); }
int VCSSGetTransitionZone(int a0, int a1, int a2, int a3, void * a4) { return rec_get(a0, "TransitionZone", (int[]){a1,a2}, 2, a3, a4, SZ_stCfgFileZone); }
int VCSSGetTransitionZoneCount(int a0, int a1, int a2) { return rec_count(a0, "TransitionZone", (int[]){a1,a2}, 2); }
int VCSSGetUserAccount(int a0, int a1, void * a2) { return rec_get(a0, "UserAccount", (int[]){0}, 0, a1, a2, SZ_stCfgFileUserAccount); }
int VCSSGetUserAccountCount(int a0) { return rec_count(a0, "UserAccount", (int[]){0}, 0); }
int VCSSGetVideoAdjustPattern(int a0, int a1, int a2, void * a3) { return rec_get(a0, "VideoAdjustPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileVideoAdjustPattern); }
int VCSSGetVideoAdjustPatternCount(int a0, int a1) { return rec_count(a0, "VideoAdjustPattern", (int[]){a1}, 1); }
int VCSSGetVideoSource(int a0, int a1, void * a2) { return one_get(a0, "VideoSource", (int[]){a1}, 1, a2, SZ_stCfgFileVideoSource); }
int VCSSReplaceAlarm(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "Alarm", (int[]){a1}, 1, a2, a3, SZ_stCfgFileAlarm); }
int VCSSReplaceMotionZonePattern(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "MotionZonePattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileMotionZonePattern); }
int VCSSReplacePriorityPattern(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "PriorityPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileZonePattern); }
int VCSSReplaceProfile(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "Profile", (int[]){a1}, 1, a2, a3, SZ_stCfgFileProfile); }
int VCSSReplaceTour(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "Tour", (int[]){a1}, 1, a2, a3, SZ_stCfgFileTour); }
int VCSSReplaceVideoAdjustPattern(int a0, int a1, int a2, void * a3) { return rec_replace(a0, "VideoAdjustPattern", (int[]){a1}, 1, a2, a3, SZ_stCfgFileVideoAdjustPattern); }
int VCSSSetAdvancedSettings(int a0, void * a1) { return one_set(a0, "AdvancedSettings", (int[]){0}, 0, a1, SZ_stCfgFileAdvancedSettings); }
int VCSSSetAlarmSettings(int a0, void * a1) { return one_set(a0, "AlarmSettings", (int[]){0}, 0, a1, SZ_stCfgFileAlarmSettings); }
int VCSSSetCommunication(int a0, int a1, void * a2) { return one_set(a0, "Communication", (int[]){a1}, 1, a2, SZ_stCfgFileCommunication); }
int VCSSSetDvrSettings(int a0, void * a1) { return one_set(a0, "DvrSettings", (int[]){0}, 0, a1, SZ_stCfgFileDvrSettings); }
int VCSSSetEmailSettings(int a0, void * a1) { return one_set(a0, "EmailSettings", (int[]){0}, 0, a1, SZ_stCfgFileEmailSettings); }
int VCSSSetFtpSettings(int a0, void * a1) { return one_set(a0, "FtpSettings", (int[]){0}, 0, a1, SZ_stCfgFileFtpSettings); }
int VCSSSetGeolocationSettings(int a0, void * a1) { return one_set(a0, "GeolocationSettings", (int[]){0}, 0, a1, SZ_stCfgFileGeolocationSettings); }
int VCSSSetMaintenance(int a0, int a1, void * a2) { return one_set(a0, "Maintenance", (int[]){a1}, 1, a2, SZ_stCfgFileMaintenance); }
int VCSSSetRecording(int a0, int a1, void * a2) { return one_set(a0, "Recording", (int[]){a1}, 1, a2, SZ_stCfgFileRecording); }
int VCSSSetSchedule(int a0, int a1, void * a2) { return one_set(a0, "Schedule", (int[]){a1}, 1, a2, SZ_stCfgFileSchedule); }
int VCSSSetStreamingSettings(int a0, void * a1) { return one_set(a0, "StreamingSettings", (int[]){0}, 0, a1, SZ_stCfgFileStreamingSettings); }
int VCSSSetVideoSource(int a0, int a1, void * a2) { return one_set(a0, "VideoSource", (int[]){a1}, 1, a2, SZ_stCfgFileVideoSource); }
