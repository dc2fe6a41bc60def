/* Stand-in for the video SDK ("ClientInterface.dll", native): VCLS, the live client's own
   configuration - its server list, its groups (servers and cameras), the display options, and what
   the original read from and wrote to the installation's settings: version, installed path, the
   local server's port, auto-logon, local mode, the last window positions, the folders last used
   for saved images and videos. It is the client's file, not the server's: one key=value text file
   per user, $STANDIN_CLIENT_DIR/ClientSetup.cfg (default ~/.standin-client/), or the file named by
   VCLSSetFilename. The first use writes it with one server, the local stand-in server (localhost,
   its port). Get/Set/Add/... change the configuration in memory and VCLSSave writes it; Read.../
   Write... (like registry calls) read and write the file at once. Auto-logon and local mode are
   set by hand in the file (autologon.enabled/server/username/password, local_mode).
   The records are the client's C# structs (4-byte packing):
     stCCfgFileServer (1036)   name[256], network type @256, address[256] @260, port @516,
                               user name[256] @520, password[256] @776, remember me @1032 (byte),
                               hidden @1033 (byte)
     stCCfgFileGroup (256)     name[256]
     stCCfgFileGroupServer (256) name[256] of a server of the server list
     stCCfgFileGroupCamera (8) server number in the group's server list, camera number */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <dlfcn.h>
#include <sys/stat.h>

#define CLS_SERVER_SIZE 1036
#define CLS_GROUP_SIZE 256
#define CLS_GSERVER_SIZE 256
#define CLS_GCAMERA_SIZE 8

typedef struct
{
    unsigned char hdr[CLS_GROUP_SIZE];
    int nsrv, ncam;
    unsigned char *srv, *cam;
} cls_group;

typedef struct
{
    char file[2100];
    char installed[1024];
    char user[256];
    int nservers;
    unsigned char *servers;
    int ngroups;
    cls_group *groups;
    int always_on_top, hide_boxes, interface_mode;
} cls_t;

static cls_t *cls(int h) { return sdk_handle_get(SDK_VCLS, h); }

static void client_dir(char *out, size_t dim)
{
    const char *e = getenv("STANDIN_CLIENT_DIR");
    if (e && *e) snprintf(out, dim, "%s", e);
    else snprintf(out, dim, "%s/.standin-client", getenv("HOME") ? getenv("HOME") : "/tmp");
}

/* the folders of a file path, made if missing */
static void make_dirs(const char *file)
{
    char tmp[2200];
    snprintf(tmp, sizeof tmp, "%s", file);
    for (char *p = tmp + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(tmp, 0755); *p = '/'; }
}

/* The folder the programs run from (where libstandin.so was loaded), without a trailing slash. */
static int lib_dir(char *buf, int dim)
{
    Dl_info di;
    char tmp[1024];
    if (!dladdr((void *)lib_dir, &di) || !di.dli_fname) return 0;
    if (!realpath(di.dli_fname, tmp)) snprintf(tmp, sizeof tmp, "%s", di.dli_fname);
    char *s = strrchr(tmp, '/');
    if (s) *s = 0;
    if ((int)strlen(tmp) >= dim) return 0;
    sdk_copy_str(buf, dim, tmp);
    return 1;
}

static int local_server_port(void)
{
    sdk_kvs *s = sdk_srv_lock();
    int port = (int)sdk_kvs_geti(s, "port", 9393);
    sdk_srv_unlock(0);
    return port;
}

/* ---- the in-memory configuration ---- */

static void free_groups(cls_t *c)
{
    for (int i = 0; i < c->ngroups; i++) { free(c->groups[i].srv); free(c->groups[i].cam); }
    free(c->groups);
    c->groups = NULL;
    c->ngroups = 0;
}

static void clear_all(cls_t *c)
{
    free(c->servers);
    c->servers = NULL;
    c->nservers = 0;
    free_groups(c);
    c->always_on_top = c->hide_boxes = c->interface_mode = 0;
}

int VCLSCreate(void)
{
    cls_t *c = calloc(1, sizeof *c);
    char dir[1024];
    client_dir(dir, sizeof dir);
    snprintf(c->file, sizeof c->file, "%s/ClientSetup.cfg", dir);
    int h = sdk_handle_new(SDK_VCLS, c);
    if (!h) free(c);
    return h;
}

int VCLSDelete(int h)
{
    cls_t *c = cls(h);
    if (!c) return 0;
    sdk_handle_free(SDK_VCLS, h);
    clear_all(c);
    free(c);
    return 1;
}

void VCLSClear(int h)
{
    cls_t *c = cls(h);
    if (c) clear_all(c);
}

/* A full path (C:\..., \..., /...) is taken as it is when its folder exists here and can be
   written; a relative name, or the name of a file in a Windows folder this machine lacks, goes
   into the client folder. */
void VCLSSetFilename(int h, const char *name)
{
    cls_t *c = cls(h);
    if (!c || !name || !*name) return;
    char p[1024], dir[1024];
    struct stat st;
    client_dir(dir, sizeof dir);
    if (name[0] == '/' || name[0] == '\\' || (name[0] && name[1] == ':'))
    {
        standin_unix_path(p, sizeof p, name);
        char *slash = strrchr(p, '/');
        if (!slash) return;
        *slash = 0;
        int here = stat(p[0] ? p : "/", &st) == 0 && S_ISDIR(st.st_mode) && access(p[0] ? p : "/", W_OK) == 0;
        *slash = '/';
        if (here) { snprintf(c->file, sizeof c->file, "%s", p); return; }
        snprintf(c->file, sizeof c->file, "%s%s", dir, slash);
    }
    else
    {
        sdk_copy_str(p, sizeof p, name);
        for (char *q = p; *q; q++)
            if (*q == '\\') *q = '/';
        snprintf(c->file, sizeof c->file, "%s/%s", dir, p);
    }
}

/* The installed folder is kept (VCLSReadInstalledPath gives it back); the file stays the user's
   own, in the client folder, as the installation folder is shared by every user. */
void VCLSSetFilenameFromInstalledPath(int h, const char *path)
{
    cls_t *c = cls(h);
    if (!c || !path) return;
    sdk_copy_str(c->installed, sizeof c->installed, path);
    char dir[1024];
    client_dir(dir, sizeof dir);
    snprintf(c->file, sizeof c->file, "%s/ClientSetup.cfg", dir);
}

void VCLSSetCurrentUser(int h, const char *user)
{
    cls_t *c = cls(h);
    if (c) sdk_copy_str(c->user, sizeof c->user, user);
}

/* ---- servers ---- */

int VCLSClearServers(int h)
{
    cls_t *c = cls(h);
    if (!c) return 0;
    free(c->servers);
    c->servers = NULL;
    c->nservers = 0;
    return 1;
}

void VCLSAddServer(int h, const unsigned char *s)
{
    cls_t *c = cls(h);
    if (!c || !s) return;
    c->servers = realloc(c->servers, (size_t)(c->nservers + 1) * CLS_SERVER_SIZE);
    memcpy(c->servers + (size_t)c->nservers * CLS_SERVER_SIZE, s, CLS_SERVER_SIZE);
    c->nservers++;
}

int VCLSGetServerCount(int h)
{
    cls_t *c = cls(h);
    return c ? c->nservers : 0;
}

int VCLSGetServer(int h, int n, unsigned char *s)
{
    cls_t *c = cls(h);
    if (!c || !s || n < 0 || n >= c->nservers) return 0;
    memcpy(s, c->servers + (size_t)n * CLS_SERVER_SIZE, CLS_SERVER_SIZE);
    return 1;
}

int VCLSSetServer(int h, int n, const unsigned char *s)
{
    cls_t *c = cls(h);
    if (!c || !s || n < 0 || n >= c->nservers) return 0;
    memcpy(c->servers + (size_t)n * CLS_SERVER_SIZE, s, CLS_SERVER_SIZE);
    return 1;
}

int VCLSDeleteServer(int h, int n)
{
    cls_t *c = cls(h);
    if (!c || n < 0 || n >= c->nservers) return 0;
    memmove(c->servers + (size_t)n * CLS_SERVER_SIZE, c->servers + (size_t)(n + 1) * CLS_SERVER_SIZE,
            (size_t)(c->nservers - n - 1) * CLS_SERVER_SIZE);
    c->nservers--;
    return 1;
}

/* ---- groups ---- */

static cls_group *group(int h, int g)
{
    cls_t *c = cls(h);
    return c && g >= 0 && g < c->ngroups ? &c->groups[g] : NULL;
}

int VCLSClearGroups(int h)
{
    cls_t *c = cls(h);
    if (!c) return 0;
    free_groups(c);
    return 1;
}

int VCLSAddGroup(int h, const unsigned char *g)
{
    cls_t *c = cls(h);
    if (!c || !g) return 0;
    c->groups = realloc(c->groups, (size_t)(c->ngroups + 1) * sizeof *c->groups);
    cls_group *n = &c->groups[c->ngroups++];
    memset(n, 0, sizeof *n);
    memcpy(n->hdr, g, CLS_GROUP_SIZE);
    return 1;
}

int VCLSGetGroupCount(int h)
{
    cls_t *c = cls(h);
    return c ? c->ngroups : 0;
}

int VCLSGetGroup(int h, int g, unsigned char *out)
{
    cls_group *p = group(h, g);
    if (!p || !out) return 0;
    memcpy(out, p->hdr, CLS_GROUP_SIZE);
    return 1;
}

int VCLSSetGroup(int h, int g, const unsigned char *in)
{
    cls_group *p = group(h, g);
    if (!p || !in) return 0;
    memcpy(p->hdr, in, CLS_GROUP_SIZE);
    return 1;
}

int VCLSDeleteGroup(int h, int g)
{
    cls_t *c = cls(h);
    if (!c || g < 0 || g >= c->ngroups) return 0;
    free(c->groups[g].srv);
    free(c->groups[g].cam);
    memmove(&c->groups[g], &c->groups[g + 1], (size_t)(c->ngroups - g - 1) * sizeof *c->groups);
    c->ngroups--;
    return 1;
}

/* the two element lists of a group (servers, cameras) share these */
static int list_add(unsigned char **a, int *n, size_t sz, const unsigned char *e)
{
    if (!e) return 0;
    *a = realloc(*a, (size_t)(*n + 1) * sz);
    memcpy(*a + (size_t)*n * sz, e, sz);
    (*n)++;
    return 1;
}

static int list_get(unsigned char *a, int n, size_t sz, int pos, unsigned char *e)
{
    if (!e || pos < 0 || pos >= n) return 0;
    memcpy(e, a + (size_t)pos * sz, sz);
    return 1;
}

static int list_put(unsigned char *a, int n, size_t sz, int pos, const unsigned char *e)
{
    if (!e || pos < 0 || pos >= n) return 0;
    memcpy(a + (size_t)pos * sz, e, sz);
    return 1;
}

static int list_remove(unsigned char *a, int *n, size_t sz, int pos)
{
    if (pos < 0 || pos >= *n) return 0;
    memmove(a + (size_t)pos * sz, a + (size_t)(pos + 1) * sz, (size_t)(*n - pos - 1) * sz);
    (*n)--;
    return 1;
}

static int list_swap(unsigned char *a, int n, size_t sz, int p1, int p2)
{
    unsigned char t[CLS_GSERVER_SIZE];
    if (p1 < 0 || p1 >= n || p2 < 0 || p2 >= n || sz > sizeof t) return 0;
    memcpy(t, a + (size_t)p1 * sz, sz);
    memcpy(a + (size_t)p1 * sz, a + (size_t)p2 * sz, sz);
    memcpy(a + (size_t)p2 * sz, t, sz);
    return 1;
}

int VCLSAddGroupServer(int h, int g, const unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_add(&p->srv, &p->nsrv, CLS_GSERVER_SIZE, e);
}

int VCLSGetGroupServerCount(int h, int g)
{
    cls_group *p = group(h, g);
    return p ? p->nsrv : 0;
}

void VCLSClearGroupServerList(int h, int g)
{
    cls_group *p = group(h, g);
    if (!p) return;
    free(p->srv);
    p->srv = NULL;
    p->nsrv = 0;
}

int VCLSGetGroupServerAt(int h, int g, int pos, unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_get(p->srv, p->nsrv, CLS_GSERVER_SIZE, pos, e);
}

int VCLSReplaceGroupServerAt(int h, int g, int pos, const unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_put(p->srv, p->nsrv, CLS_GSERVER_SIZE, pos, e);
}

int VCLSRemoveGroupServerAt(int h, int g, int pos)
{
    cls_group *p = group(h, g);
    return p && list_remove(p->srv, &p->nsrv, CLS_GSERVER_SIZE, pos);
}

int VCLSSwapGroupServer(int h, int g, int p1, int p2)
{
    cls_group *p = group(h, g);
    return p && list_swap(p->srv, p->nsrv, CLS_GSERVER_SIZE, p1, p2);
}

int VCLSAddGroupCamera(int h, int g, const unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_add(&p->cam, &p->ncam, CLS_GCAMERA_SIZE, e);
}

int VCLSGetGroupCameraCount(int h, int g)
{
    cls_group *p = group(h, g);
    return p ? p->ncam : 0;
}

void VCLSClearGroupCameraList(int h, int g)
{
    cls_group *p = group(h, g);
    if (!p) return;
    free(p->cam);
    p->cam = NULL;
    p->ncam = 0;
}

int VCLSGetGroupCameraAt(int h, int g, int pos, unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_get(p->cam, p->ncam, CLS_GCAMERA_SIZE, pos, e);
}

int VCLSReplaceGroupCameraAt(int h, int g, int pos, const unsigned char *e)
{
    cls_group *p = group(h, g);
    return p && list_put(p->cam, p->ncam, CLS_GCAMERA_SIZE, pos, e);
}

int VCLSRemoveGroupCameraAt(int h, int g, int pos)
{
    cls_group *p = group(h, g);
    return p && list_remove(p->cam, &p->ncam, CLS_GCAMERA_SIZE, pos);
}

int VCLSSwapGroupCamera(int h, int g, int p1, int p2)
{
    cls_group *p = group(h, g);
    return p && list_swap(p->cam, p->ncam, CLS_GCAMERA_SIZE, p1, p2);
}

/* ---- display options ---- */

int VCLSGetAlwaysOnTop(int h) { cls_t *c = cls(h); return c ? c->always_on_top : 0; }
void VCLSSetAlwaysOnTop(int h, unsigned char on) { cls_t *c = cls(h); if (c) c->always_on_top = on ? 1 : 0; }
int VCLSGetHideMotionBoxes(int h) { cls_t *c = cls(h); return c ? c->hide_boxes : 0; }
void VCLSSetHideMotionBoxes(int h, unsigned char on) { cls_t *c = cls(h); if (c) c->hide_boxes = on ? 1 : 0; }
int VCLSGetInterfaceMode(int h) { cls_t *c = cls(h); return c ? c->interface_mode : 0; }
void VCLSSetInterfaceMode(int h, int mode) { cls_t *c = cls(h); if (c) c->interface_mode = mode; }

/* Servers, groups and display options; the file name, installed path and user stay. */
int VCLSCopyConfigTo(int h, int to)
{
    cls_t *a = cls(h), *b = cls(to);
    if (!a || !b) return 0;
    if (a == b) return 1;
    clear_all(b);
    if (a->nservers)
    {
        b->servers = malloc((size_t)a->nservers * CLS_SERVER_SIZE);
        memcpy(b->servers, a->servers, (size_t)a->nservers * CLS_SERVER_SIZE);
        b->nservers = a->nservers;
    }
    if (a->ngroups)
    {
        b->groups = calloc((size_t)a->ngroups, sizeof *b->groups);
        for (int i = 0; i < a->ngroups; i++)
        {
            cls_group *s = &a->groups[i], *d = &b->groups[i];
            memcpy(d->hdr, s->hdr, CLS_GROUP_SIZE);
            for (int j = 0; j < s->nsrv; j++) list_add(&d->srv, &d->nsrv, CLS_GSERVER_SIZE, s->srv + (size_t)j * CLS_GSERVER_SIZE);
            for (int j = 0; j < s->ncam; j++) list_add(&d->cam, &d->ncam, CLS_GCAMERA_SIZE, s->cam + (size_t)j * CLS_GCAMERA_SIZE);
        }
        b->ngroups = a->ngroups;
    }
    b->always_on_top = a->always_on_top;
    b->hide_boxes = a->hide_boxes;
    b->interface_mode = a->interface_mode;
    return 1;
}

/* ---- the file ---- */

static void put_field(sdk_kvs *s, const char *key, const unsigned char *p, int dim)
{
    char b[260];
    memcpy(b, p, dim);
    b[dim - 1] = 0;
    sdk_kvs_set(s, key, b);
}

static void get_field(const sdk_kvs *s, const char *key, unsigned char *p, int dim)
{
    sdk_copy_str((char *)p, dim, sdk_kvs_get(s, key));
}

static void put_server(sdk_kvs *s, const char *pre, const unsigned char *e)
{
    char k[96];
    snprintf(k, sizeof k, "%s.name", pre); put_field(s, k, e, 256);
    snprintf(k, sizeof k, "%s.network", pre); sdk_kvs_seti(s, k, *(const int32_t *)(e + 256));
    snprintf(k, sizeof k, "%s.address", pre); put_field(s, k, e + 260, 256);
    snprintf(k, sizeof k, "%s.port", pre); sdk_kvs_seti(s, k, *(const int32_t *)(e + 516));
    snprintf(k, sizeof k, "%s.username", pre); put_field(s, k, e + 520, 256);
    snprintf(k, sizeof k, "%s.password", pre); put_field(s, k, e + 776, 256);
    snprintf(k, sizeof k, "%s.remember", pre); sdk_kvs_seti(s, k, e[1032] ? 1 : 0);
    snprintf(k, sizeof k, "%s.hidden", pre); sdk_kvs_seti(s, k, e[1033] ? 1 : 0);
}

static void get_server(const sdk_kvs *s, const char *pre, unsigned char *e)
{
    char k[96];
    memset(e, 0, CLS_SERVER_SIZE);
    snprintf(k, sizeof k, "%s.name", pre); get_field(s, k, e, 256);
    snprintf(k, sizeof k, "%s.network", pre); *(int32_t *)(e + 256) = (int32_t)sdk_kvs_geti(s, k, 0);
    snprintf(k, sizeof k, "%s.address", pre); get_field(s, k, e + 260, 256);
    snprintf(k, sizeof k, "%s.port", pre); *(int32_t *)(e + 516) = (int32_t)sdk_kvs_geti(s, k, 0);
    snprintf(k, sizeof k, "%s.username", pre); get_field(s, k, e + 520, 256);
    snprintf(k, sizeof k, "%s.password", pre); get_field(s, k, e + 776, 256);
    snprintf(k, sizeof k, "%s.remember", pre); e[1032] = sdk_kvs_geti(s, k, 0) ? 1 : 0;
    snprintf(k, sizeof k, "%s.hidden", pre); e[1033] = sdk_kvs_geti(s, k, 0) ? 1 : 0;
}

/* The file's keys; a missing file reads as the first-use configuration (the local server). */
static int file_read(cls_t *c, sdk_kvs *s)
{
    if (access(c->file, F_OK) == 0) return sdk_kvs_load(s, c->file);
    sdk_kvs_free(s);
    sdk_kvs_seti(s, "server.count", 1);
    unsigned char e[CLS_SERVER_SIZE] = {0};
    sdk_copy_str((char *)e, 256, "Local Server");
    sdk_copy_str((char *)e + 260, 256, "localhost");
    *(int32_t *)(e + 516) = local_server_port();
    put_server(s, "server.0", e);
    sdk_kvs_seti(s, "group.count", 0);
    sdk_kvs_seti(s, "display.always_on_top", 0);
    sdk_kvs_seti(s, "display.hide_motion_boxes", 0);
    sdk_kvs_seti(s, "display.interface_mode", 0);
    sdk_kvs_seti(s, "autologon.enabled", 0);
    sdk_kvs_seti(s, "autologon.server", 0);
    sdk_kvs_set(s, "autologon.username", "");
    sdk_kvs_set(s, "autologon.password", "");
    sdk_kvs_seti(s, "local_mode", 0);
    return 1;
}

static int file_write(cls_t *c, const sdk_kvs *s)
{
    make_dirs(c->file);
    return sdk_kvs_save(s, c->file);
}

int VCLSSave(int h)
{
    cls_t *c = cls(h);
    if (!c || !c->file[0]) return 0;
    sdk_kvs s = {0};
    char k[96], pre[64];
    file_read(c, &s);
    sdk_kvs_del_prefix(&s, "server.");
    sdk_kvs_del_prefix(&s, "group.");
    sdk_kvs_del_prefix(&s, "display.");
    sdk_kvs_seti(&s, "server.count", c->nservers);
    for (int i = 0; i < c->nservers; i++)
    {
        snprintf(pre, sizeof pre, "server.%d", i);
        put_server(&s, pre, c->servers + (size_t)i * CLS_SERVER_SIZE);
    }
    sdk_kvs_seti(&s, "group.count", c->ngroups);
    for (int i = 0; i < c->ngroups; i++)
    {
        cls_group *g = &c->groups[i];
        snprintf(k, sizeof k, "group.%d.name", i); put_field(&s, k, g->hdr, 256);
        snprintf(k, sizeof k, "group.%d.server.count", i); sdk_kvs_seti(&s, k, g->nsrv);
        for (int j = 0; j < g->nsrv; j++)
        {
            snprintf(k, sizeof k, "group.%d.server.%d", i, j);
            put_field(&s, k, g->srv + (size_t)j * CLS_GSERVER_SIZE, 256);
        }
        snprintf(k, sizeof k, "group.%d.camera.count", i); sdk_kvs_seti(&s, k, g->ncam);
        for (int j = 0; j < g->ncam; j++)
        {
            const int32_t *e = (const int32_t *)(g->cam + (size_t)j * CLS_GCAMERA_SIZE);
            char v[32];
            snprintf(k, sizeof k, "group.%d.camera.%d", i, j);
            snprintf(v, sizeof v, "%d,%d", e[0], e[1]);
            sdk_kvs_set(&s, k, v);
        }
    }
    sdk_kvs_seti(&s, "display.always_on_top", c->always_on_top);
    sdk_kvs_seti(&s, "display.hide_motion_boxes", c->hide_boxes);
    sdk_kvs_seti(&s, "display.interface_mode", c->interface_mode);
    if (c->user[0]) sdk_kvs_set(&s, "last_user", c->user);
    int ok = file_write(c, &s);
    sdk_kvs_free(&s);
    return ok;
}

int VCLSLoad(int h)
{
    cls_t *c = cls(h);
    if (!c || !c->file[0]) return 0;
    sdk_kvs s = {0};
    char k[96], pre[64];
    if (access(c->file, F_OK) != 0)
    {
        file_read(c, &s);              /* first use: the file is written with the local server */
        file_write(c, &s);
    }
    else if (!sdk_kvs_load(&s, c->file)) return 0;
    clear_all(c);
    int n = (int)sdk_kvs_geti(&s, "server.count", 0);
    if (n > 0)
    {
        c->servers = calloc((size_t)n, CLS_SERVER_SIZE);
        for (int i = 0; i < n; i++)
        {
            snprintf(pre, sizeof pre, "server.%d", i);
            get_server(&s, pre, c->servers + (size_t)i * CLS_SERVER_SIZE);
        }
        c->nservers = n;
    }
    n = (int)sdk_kvs_geti(&s, "group.count", 0);
    if (n > 0)
    {
        c->groups = calloc((size_t)n, sizeof *c->groups);
        c->ngroups = n;
        for (int i = 0; i < n; i++)
        {
            cls_group *g = &c->groups[i];
            snprintf(k, sizeof k, "group.%d.name", i); get_field(&s, k, g->hdr, 256);
            snprintf(k, sizeof k, "group.%d.server.count", i);
            int m = (int)sdk_kvs_geti(&s, k, 0);
            for (int j = 0; j < m; j++)
            {
                unsigned char e[CLS_GSERVER_SIZE] = {0};
                snprintf(k, sizeof k, "group.%d.server.%d", i, j);
                get_field(&s, k, e, 256);
                list_add(&g->srv, &g->nsrv, CLS_GSERVER_SIZE, e);
            }
            snprintf(k, sizeof k, "group.%d.camera.count", i);
            m = (int)sdk_kvs_geti(&s, k, 0);
            for (int j = 0; j < m; j++)
            {
                int32_t e[2] = {0, 0};
                snprintf(k, sizeof k, "group.%d.camera.%d", i, j);
                const char *v = sdk_kvs_get(&s, k);
                if (v) sscanf(v, "%d,%d", &e[0], &e[1]);
                list_add(&g->cam, &g->ncam, CLS_GCAMERA_SIZE, (unsigned char *)e);
            }
        }
    }
    c->always_on_top = sdk_kvs_geti(&s, "display.always_on_top", 0) ? 1 : 0;
    c->hide_boxes = sdk_kvs_geti(&s, "display.hide_motion_boxes", 0) ? 1 : 0;
    c->interface_mode = (int)sdk_kvs_geti(&s, "display.interface_mode", 0);
    sdk_kvs_free(&s);
    return 1;
}

/* ---- what the original read from the installation's settings ---- */

int VCLSReadCurrentVersion(int h, char *buf, int dim)
{
    const char *v = getenv("STANDIN_CLIENT_VERSION");
    if (!v || !*v) v = "2.9.2";
    if (!cls(h) || !buf || (int)strlen(v) >= dim) return 0;
    sdk_copy_str(buf, dim, v);
    return 1;
}

/* the folder given to VCLSSetFilenameFromInstalledPath, else the programs' folder */
int VCLSReadInstalledPath(int h, char *buf, int dim)
{
    cls_t *c = cls(h);
    if (!c || !buf) return 0;
    if (c->installed[0])
    {
        if ((int)strlen(c->installed) >= dim) return 0;
        sdk_copy_str(buf, dim, c->installed);
        return 1;
    }
    return lib_dir(buf, dim);
}

/* the port of the server on this machine: server_port in the file if set there, else the
   stand-in server's */
int VCLSReadServerPort(int h, int32_t *port)
{
    cls_t *c = cls(h);
    if (!c || !port) return 0;
    sdk_kvs s = {0};
    file_read(c, &s);
    long p = sdk_kvs_geti(&s, "server_port", 0);
    sdk_kvs_free(&s);
    *port = p > 0 ? (int32_t)p : local_server_port();
    return 1;
}

/* name and password: buffers of 256 bytes */
int VCLSReadAutoLogon(int h, unsigned char *enabled, int32_t *server, char *name, char *password)
{
    cls_t *c = cls(h);
    if (!c) return 0;
    sdk_kvs s = {0};
    file_read(c, &s);
    if (enabled) *enabled = sdk_kvs_geti(&s, "autologon.enabled", 0) ? 1 : 0;
    if (server) *server = (int32_t)sdk_kvs_geti(&s, "autologon.server", 0);
    if (name) sdk_copy_str(name, 256, sdk_kvs_get(&s, "autologon.username"));
    if (password) sdk_copy_str(password, 256, sdk_kvs_get(&s, "autologon.password"));
    sdk_kvs_free(&s);
    return 1;
}

int VCLSReadLocalMode(int h, unsigned char *local)
{
    cls_t *c = cls(h);
    if (!c || !local) return 0;
    sdk_kvs s = {0};
    file_read(c, &s);
    *local = sdk_kvs_geti(&s, "local_mode", 0) ? 1 : 0;
    sdk_kvs_free(&s);
    return 1;
}

/* window.<form>.state / .rect (left,top,right,bottom) / .split / .camera */
static void window_key(char *k, size_t dim, const char *form, const char *field)
{
    char f[128];
    int n = 0;
    for (const char *p = form && *form ? form : "main"; *p && n < (int)sizeof f - 1; p++)
        f[n++] = (*p == '=' || *p == '\n' || *p == '\r' || *p == ' ') ? '_' : *p;
    f[n] = 0;
    snprintf(k, dim, "window.%s.%s", f, field);
}

int VCLSWriteLastWindowPosition(int h, const char *form, int state, const int32_t *rect, int split, int cam)
{
    cls_t *c = cls(h);
    if (!c || !rect) return 0;
    sdk_kvs s = {0};
    char k[200], v[80];
    file_read(c, &s);
    window_key(k, sizeof k, form, "state"); sdk_kvs_seti(&s, k, state);
    snprintf(v, sizeof v, "%d,%d,%d,%d", rect[0], rect[1], rect[2], rect[3]);
    window_key(k, sizeof k, form, "rect"); sdk_kvs_set(&s, k, v);
    window_key(k, sizeof k, form, "split"); sdk_kvs_seti(&s, k, split);
    window_key(k, sizeof k, form, "camera"); sdk_kvs_seti(&s, k, cam);
    int ok = file_write(c, &s);
    sdk_kvs_free(&s);
    return ok;
}

int VCLSReadLastWindowPosition(int h, const char *form, int32_t *state, int32_t *rect, int32_t *split, int32_t *cam)
{
    cls_t *c = cls(h);
    if (!c) return 0;
    sdk_kvs s = {0};
    char k[200];
    int32_t r[4];
    file_read(c, &s);
    window_key(k, sizeof k, form, "rect");
    const char *v = sdk_kvs_get(&s, k);
    int ok = v && sscanf(v, "%d,%d,%d,%d", &r[0], &r[1], &r[2], &r[3]) == 4;
    if (ok)
    {
        if (rect) memcpy(rect, r, sizeof r);
        window_key(k, sizeof k, form, "state"); if (state) *state = (int32_t)sdk_kvs_geti(&s, k, 0);
        window_key(k, sizeof k, form, "split"); if (split) *split = (int32_t)sdk_kvs_geti(&s, k, 0);
        window_key(k, sizeof k, form, "camera"); if (cam) *cam = (int32_t)sdk_kvs_geti(&s, k, 0);
    }
    sdk_kvs_free(&s);
    return ok;
}

static int read_path(int h, const char *key, char *buf, int dim)
{
    cls_t *c = cls(h);
    if (!c || !buf) return 0;
    sdk_kvs s = {0};
    file_read(c, &s);
    const char *v = sdk_kvs_get(&s, key);
    int ok = v && *v && (int)strlen(v) < dim;
    if (ok) sdk_copy_str(buf, dim, v);
    sdk_kvs_free(&s);
    return ok;
}

static int write_path(int h, const char *key, const char *path)
{
    cls_t *c = cls(h);
    if (!c || !path) return 0;
    sdk_kvs s = {0};
    file_read(c, &s);
    sdk_kvs_set(&s, key, path);
    int ok = file_write(c, &s);
    sdk_kvs_free(&s);
    return ok;
}

int VCLSReadSaveVideoPath(int h, char *buf, int dim) { return read_path(h, "path.video", buf, dim); }
int VCLSWriteSaveVideoPath(int h, const char *path) { return write_path(h, "path.video", path); }
int VCLSReadSaveImagePath(int h, char *buf, int dim) { return read_path(h, "path.image", buf, dim); }
int VCLSWriteSaveImagePath(int h, const char *path) { return write_path(h, "path.image", path); }
