/* Stand-in for the video SDK ("ClientInterface.dll", native): VSM, the screenshot manager of the
   playback window. It keeps one original frame (24-bit BGR, top-down rows of width*3 bytes, as
   given by VSMSetOriginalFrame/VSMSetOriginalFrame2 or read by VSMLoadFile) with its time and
   coloured rectangles, and makes from it the zoomed frame (VSMGetZoomedFrame): the view - a centre
   and a zoom factor, 1 = the whole picture - scaled (bilinear) to the screenshot format
   (VSMSetScreenshotFormat width x height, 0 = the original size), with the rectangles outlined and
   the local date and time written in when asked, and, with VSMPreviewWithCompression, passed
   through JPEG at the format's quality so the preview shows what the file will hold. VSMSaveFile
   writes the zoomed frame: .bmp by this file's own code, .jpg/.jpeg (also any other name), .png,
   .gif, .tif through libgdiplus (loaded at run time; Mono's System.Drawing needs it too);
   VSMLoadFile reads the same formats. "Zoomed" coordinates are pixels of the zoomed frame,
   "original" ones pixels of the original frame. The frames handed out are arena memory (below
   2 GB), owned by the manager until its next call. Stand-in additions: VSMCreate, VSMDelete.
   VSMSetOriginalFrame takes its time from the CVstTime (UTC FILETIME at offset 240) and reads no
   rectangles from the list: give rectangles through VSMSetOriginalFrame2. */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <math.h>
#include <time.h>
#include <unistd.h>
#include <dlfcn.h>
#include <pthread.h>

typedef struct { int32_t left, top, right, bottom, color; } vsm_rect;   /* stColorRect, color 0x00BBGGRR */

typedef struct
{
    int w, h;
    unsigned char *orig;
    long long ft;            /* FILETIME, 0 = no time */
    int ft_local;            /* the FILETIME is local time already */
    vsm_rect *rects;
    int nrects, rw, rh;
    int fw, fh, quality;
    double zmin, zmax;
    int prevent_border, auto_center, preview, inc_rects, inc_time;
    double z, cx, cy;
    unsigned char *zoomed;
    int zw, zh;
} vsm_t;

static vsm_t *vsm(int h) { return sdk_handle_get(SDK_VSM, h); }

/* ---- libgdiplus: JPEG, PNG, GIF, TIFF files ---- */

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } gp_guid;
typedef struct { gp_guid guid; uint32_t count, type; void *value; } gp_param;
typedef struct { uint32_t count; gp_param p[1]; } gp_params;
typedef struct { uint32_t version; void *cb; int a, b; } gp_startup;
typedef struct { uint32_t width, height; int32_t stride, format; void *scan0; uintptr_t reserved; } gp_bits;
typedef struct { int32_t x, y, w, h; } gp_rect;
#define GP_32BPP 0x22009     /* 32bppRGB: B, G, R, unused (libgdiplus keeps 24-bit pictures as 32-bit ones) */

static struct
{
    int tried, ok;
    int (*startup)(uintptr_t *, const gp_startup *, void *);
    int (*from_scan0)(int, int, int, int, void *, void **);
    int (*save)(void *, const WCHAR16 *, const gp_guid *, const gp_params *);
    int (*load)(const WCHAR16 *, void **);
    int (*width)(void *, uint32_t *);
    int (*height)(void *, uint32_t *);
    int (*lock)(void *, const gp_rect *, uint32_t, int, gp_bits *);
    int (*unlock)(void *, gp_bits *);
    int (*dispose)(void *);
} g_gp;
static pthread_mutex_t g_gp_mx = PTHREAD_MUTEX_INITIALIZER;

static int gp_ready(void)
{
    pthread_mutex_lock(&g_gp_mx);
    if (!g_gp.tried)
    {
        g_gp.tried = 1;
        void *l = dlopen("libgdiplus.so.0", RTLD_NOW);
        if (!l) l = dlopen("libgdiplus.so", RTLD_NOW);
        if (l)
        {
            g_gp.startup = dlsym(l, "GdiplusStartup");
            g_gp.from_scan0 = dlsym(l, "GdipCreateBitmapFromScan0");
            g_gp.save = dlsym(l, "GdipSaveImageToFile");
            g_gp.load = dlsym(l, "GdipLoadImageFromFile");
            g_gp.width = dlsym(l, "GdipGetImageWidth");
            g_gp.height = dlsym(l, "GdipGetImageHeight");
            g_gp.lock = dlsym(l, "GdipBitmapLockBits");
            g_gp.unlock = dlsym(l, "GdipBitmapUnlockBits");
            g_gp.dispose = dlsym(l, "GdipDisposeImage");
            uintptr_t token;
            gp_startup in = {1, NULL, 0, 0};
            g_gp.ok = g_gp.startup && g_gp.from_scan0 && g_gp.save && g_gp.load && g_gp.width && g_gp.height
                      && g_gp.lock && g_gp.unlock && g_gp.dispose && g_gp.startup(&token, &in, NULL) == 0;
        }
    }
    pthread_mutex_unlock(&g_gp_mx);
    return g_gp.ok;
}

/* encoder by the file's extension: JPEG unless it says otherwise */
static gp_guid encoder_for(const char *path, int *is_jpeg)
{
    gp_guid g = {0x557cf401, 0x1a04, 0x11d3, {0x9a, 0x73, 0x00, 0x00, 0xf8, 0x1e, 0xf3, 0x2e}};
    const char *dot = strrchr(path, '.');
    *is_jpeg = 1;
    if (dot && !strchr(dot, '/'))
    {
        if (!strcasecmp(dot, ".png")) { g.d1 = 0x557cf406; *is_jpeg = 0; }
        else if (!strcasecmp(dot, ".gif")) { g.d1 = 0x557cf402; *is_jpeg = 0; }
        else if (!strcasecmp(dot, ".tif") || !strcasecmp(dot, ".tiff")) { g.d1 = 0x557cf405; *is_jpeg = 0; }
    }
    return g;
}

static int gp_save(const char *path, const unsigned char *bgr, int w, int h, int quality)
{
    if (!gp_ready()) return 0;
    int stride = w * 4, ok = 0, is_jpeg;
    unsigned char *buf = malloc((size_t)stride * h);
    if (!buf) return 0;
    for (size_t i = 0; i < (size_t)w * h; i++)
    {
        memcpy(buf + i * 4, bgr + i * 3, 3);
        buf[i * 4 + 3] = 255;
    }
    void *bmp = NULL;
    WCHAR16 wname[2048];
    sdk_put_wstr(wname, 2048, path);
    gp_guid enc = encoder_for(path, &is_jpeg);
    uint32_t q = (uint32_t)quality;
    gp_params prm = {1, {{{0x1d5be4b5, 0xfa4a, 0x452d, {0x9c, 0xdd, 0x5d, 0xb3, 0x51, 0x05, 0xe7, 0xeb}}, 1, 4, &q}}};
    if (g_gp.from_scan0(w, h, stride, GP_32BPP, buf, &bmp) == 0 && bmp)
    {
        ok = g_gp.save(bmp, wname, &enc, is_jpeg ? &prm : NULL) == 0;
        g_gp.dispose(bmp);
    }
    free(buf);
    return ok;
}

/* the picture of a file as BGR rows (malloc), or NULL */
static unsigned char *gp_load(const char *path, int *w, int *h)
{
    if (!gp_ready()) return NULL;
    WCHAR16 wname[2048];
    void *img = NULL;
    uint32_t iw = 0, ih = 0;
    unsigned char *out = NULL;
    sdk_put_wstr(wname, 2048, path);
    if (g_gp.load(wname, &img) != 0 || !img) return NULL;
    g_gp.width(img, &iw);
    g_gp.height(img, &ih);
    gp_rect r = {0, 0, (int32_t)iw, (int32_t)ih};
    gp_bits bd;
    memset(&bd, 0, sizeof bd);
    if (iw && ih && iw < 20000 && ih < 20000 && g_gp.lock(img, &r, 1, GP_32BPP, &bd) == 0)
    {
        out = malloc((size_t)iw * ih * 3);
        for (uint32_t y = 0; out && y < ih; y++)
            for (uint32_t x = 0; x < iw; x++)
                memcpy(out + ((size_t)y * iw + x) * 3, (unsigned char *)bd.scan0 + (long)y * bd.stride + x * 4, 3);
        g_gp.unlock(img, &bd);
        *w = (int)iw;
        *h = (int)ih;
    }
    g_gp.dispose(img);
    return out;
}

/* ---- BMP, by hand ---- */

static void le16(unsigned char *p, unsigned v) { p[0] = v; p[1] = v >> 8; }
static void le32(unsigned char *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }
static uint32_t rd32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static int bmp_save(const char *path, const unsigned char *bgr, int w, int h)
{
    int stride = (w * 3 + 3) & ~3;
    unsigned char hd[54] = {'B', 'M'};
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    le32(hd + 2, 54 + (uint32_t)stride * h);
    le32(hd + 10, 54);
    le32(hd + 14, 40);
    le32(hd + 18, (uint32_t)w);
    le32(hd + 22, (uint32_t)h);
    le16(hd + 26, 1);
    le16(hd + 28, 24);
    le32(hd + 34, (uint32_t)stride * h);
    le32(hd + 38, 2835);
    le32(hd + 42, 2835);
    int ok = fwrite(hd, 1, 54, f) == 54;
    unsigned char pad[4] = {0};
    for (int y = h - 1; ok && y >= 0; y--)
        ok = fwrite(bgr + (size_t)y * w * 3, 1, (size_t)w * 3, f) == (size_t)w * 3
             && fwrite(pad, 1, stride - w * 3, f) == (size_t)(stride - w * 3);
    return (fclose(f) == 0) && ok;
}

/* uncompressed 24- and 32-bit BMP files */
static unsigned char *bmp_load(const char *path, int *w, int *h)
{
    FILE *f = fopen(path, "rb");
    unsigned char hd[54];
    unsigned char *out = NULL;
    if (!f) return NULL;
    if (fread(hd, 1, 54, f) == 54 && hd[0] == 'B' && hd[1] == 'M' && rd32(hd + 30) == 0)
    {
        int bw = (int32_t)rd32(hd + 18), bh = (int32_t)rd32(hd + 22), bpp = hd[28] | hd[29] << 8;
        int top_down = bh < 0;
        if (top_down) bh = -bh;
        if ((bpp == 24 || bpp == 32) && bw > 0 && bh > 0 && bw < 20000 && bh < 20000)
        {
            int bytes = bpp / 8, stride = (bw * bytes + 3) & ~3;
            unsigned char *row = malloc(stride);
            out = malloc((size_t)bw * bh * 3);
            fseek(f, (long)rd32(hd + 10), SEEK_SET);
            for (int y = 0; out && y < bh; y++)
            {
                if (fread(row, 1, stride, f) != (size_t)stride) { free(out); out = NULL; break; }
                unsigned char *d = out + (size_t)(top_down ? y : bh - 1 - y) * bw * 3;
                for (int x = 0; x < bw; x++) memcpy(d + x * 3, row + x * bytes, 3);
            }
            free(row);
            *w = bw;
            *h = bh;
        }
    }
    fclose(f);
    return out;
}

static int is_bmp(const char *path)
{
    const char *dot = strrchr(path, '.');
    return dot && !strcasecmp(dot, ".bmp");
}

/* ---- the view ---- */

static void view_fix(vsm_t *m)
{
    if (m->z < m->zmin) m->z = m->zmin;
    if (m->z > m->zmax) m->z = m->zmax;
    if (m->w <= 0 || m->h <= 0) return;
    if (m->auto_center && m->z <= 1.0) { m->cx = m->w / 2.0; m->cy = m->h / 2.0; }
    if (m->prevent_border)
    {
        double hw = m->w / m->z / 2, hh = m->h / m->z / 2;
        m->cx = hw * 2 >= m->w ? m->w / 2.0 : fmin(fmax(m->cx, hw), m->w - hw);
        m->cy = hh * 2 >= m->h ? m->h / 2.0 : fmin(fmax(m->cy, hh), m->h - hh);
    }
}

static void out_size(const vsm_t *m, int *W, int *H)
{
    *W = m->fw > 0 ? m->fw : m->w;
    *H = m->fh > 0 ? m->fh : m->h;
}

/* a point of the zoomed frame in original pixels */
static void zoomed_to_original(const vsm_t *m, int X, int Y, double *x, double *y)
{
    int W, H;
    out_size(m, &W, &H);
    double vw = m->w / m->z, vh = m->h / m->z;
    *x = m->cx - vw / 2 + (W > 0 ? X * vw / W : 0);
    *y = m->cy - vh / 2 + (H > 0 ? Y * vh / H : 0);
}

static void zoom_rect(vsm_t *m, double x1, double y1, double x2, double y2)
{
    double rw = fabs(x2 - x1), rh = fabs(y2 - y1);
    m->cx = (x1 + x2) / 2;
    m->cy = (y1 + y2) / 2;
    if (rw >= 1 && rh >= 1 && m->w > 0 && m->h > 0)
        m->z = fmin(m->w / rw, m->h / rh);     /* the whole rectangle stays in view */
    view_fix(m);
}

/* 5x7 digits, '-', ':' for the time written into the picture */
static const unsigned char g_font[12][7] = {
    {14, 17, 19, 21, 25, 17, 14}, {4, 12, 4, 4, 4, 4, 14}, {14, 17, 1, 2, 4, 8, 31}, {31, 2, 4, 2, 1, 17, 14},
    {2, 6, 10, 18, 31, 2, 2}, {31, 16, 30, 1, 1, 17, 14}, {6, 8, 16, 30, 17, 17, 14}, {31, 1, 2, 4, 8, 8, 8},
    {14, 17, 17, 14, 17, 17, 14}, {14, 17, 17, 15, 1, 2, 12}, {0, 0, 0, 31, 0, 0, 0}, {0, 12, 12, 0, 12, 12, 0}};

static void fill(unsigned char *img, int W, int H, int x0, int y0, int x1, int y1, int b, int g, int r)
{
    if (x0 < 0) x0 = 0;
    if (y0 < 0) y0 = 0;
    if (x1 > W) x1 = W;
    if (y1 > H) y1 = H;
    for (int y = y0; y < y1; y++)
        for (int x = x0; x < x1; x++)
        {
            unsigned char *p = img + ((size_t)y * W + x) * 3;
            p[0] = b; p[1] = g; p[2] = r;
        }
}

static void draw_text(unsigned char *img, int W, int H, int x, int y, int s, const char *t, int v)
{
    for (; *t; t++, x += 6 * s)
    {
        int gi = *t >= '0' && *t <= '9' ? *t - '0' : *t == '-' ? 10 : *t == ':' ? 11 : -1;
        if (gi < 0) continue;
        for (int r = 0; r < 7; r++)
            for (int c = 0; c < 5; c++)
                if (g_font[gi][r] & (16 >> c)) fill(img, W, H, x + c * s, y + r * s, x + (c + 1) * s, y + (r + 1) * s, v, v, v);
    }
}

static void draw_time(const vsm_t *m, unsigned char *img, int W, int H)
{
    if (!m->ft) return;
    time_t t = (time_t)(m->ft / 10000000LL - 11644473600LL);
    struct tm tm;
    if (m->ft_local) gmtime_r(&t, &tm);
    else localtime_r(&t, &tm);
    char s[80];
    snprintf(s, sizeof s, "%04d-%02d-%02d %02d:%02d:%02d", tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec);
    int sc = H >= 240 ? H / 240 : 1, x = 4 * sc, y = H - 11 * sc;
    draw_text(img, W, H, x + sc, y + sc, sc, s, 0);
    draw_text(img, W, H, x, y, sc, s, 255);
}

static void draw_rects(const vsm_t *m, unsigned char *img, int W, int H)
{
    double vw = m->w / m->z, vh = m->h / m->z, x0 = m->cx - vw / 2, y0 = m->cy - vh / 2;
    int rw = m->rw > 0 ? m->rw : m->w, rh = m->rh > 0 ? m->rh : m->h, t = W >= 640 ? W / 320 : 1;
    for (int i = 0; i < m->nrects; i++)
    {
        const vsm_rect *r = &m->rects[i];
        int X1 = (int)floor(((double)r->left * m->w / rw - x0) * W / vw), X2 = (int)floor(((double)r->right * m->w / rw - x0) * W / vw);
        int Y1 = (int)floor(((double)r->top * m->h / rh - y0) * H / vh), Y2 = (int)floor(((double)r->bottom * m->h / rh - y0) * H / vh);
        int b = (r->color >> 16) & 255, g = (r->color >> 8) & 255, rd = r->color & 255;
        fill(img, W, H, X1, Y1, X2 + 1, Y1 + t, b, g, rd);
        fill(img, W, H, X1, Y2 + 1 - t, X2 + 1, Y2 + 1, b, g, rd);
        fill(img, W, H, X1, Y1, X1 + t, Y2 + 1, b, g, rd);
        fill(img, W, H, X2 + 1 - t, Y1, X2 + 1, Y2 + 1, b, g, rd);
    }
}

/* the view scaled to W x H with bilinear sampling; outside the picture is black */
static void render_view(const vsm_t *m, unsigned char *img, int W, int H)
{
    double vw = m->w / m->z, vh = m->h / m->z, x0 = m->cx - vw / 2, y0 = m->cy - vh / 2;
    for (int Y = 0; Y < H; Y++)
    {
        double sy = y0 + (Y + 0.5) * vh / H - 0.5;
        unsigned char *d = img + (size_t)Y * W * 3;
        if (sy < -0.5 || sy > m->h - 0.5) { memset(d, 0, (size_t)W * 3); continue; }
        int iy = (int)floor(sy);
        double fy = sy - iy;
        int ya = iy < 0 ? 0 : iy, yb = iy + 1 >= m->h ? m->h - 1 : iy + 1;
        const unsigned char *ra = m->orig + (size_t)ya * m->w * 3, *rb = m->orig + (size_t)yb * m->w * 3;
        for (int X = 0; X < W; X++, d += 3)
        {
            double sx = x0 + (X + 0.5) * vw / W - 0.5;
            if (sx < -0.5 || sx > m->w - 0.5) { d[0] = d[1] = d[2] = 0; continue; }
            int ix = (int)floor(sx);
            double fx = sx - ix;
            int xa = (ix < 0 ? 0 : ix) * 3, xb = (ix + 1 >= m->w ? m->w - 1 : ix + 1) * 3;
            for (int c = 0; c < 3; c++)
            {
                double top = ra[xa + c] + (ra[xb + c] - ra[xa + c]) * fx, bot = rb[xa + c] + (rb[xb + c] - rb[xa + c]) * fx;
                d[c] = (unsigned char)(top + (bot - top) * fy + 0.5);
            }
        }
    }
}

/* the screenshot as it will be saved, in m->zoomed */
static int compose(vsm_t *m)
{
    int W, H;
    if (!m->orig) return 0;
    out_size(m, &W, &H);
    if (!m->zoomed || m->zw != W || m->zh != H)
    {
        arena_free(m->zoomed);
        m->zoomed = arena_alloc((size_t)W * H * 3);
        m->zw = m->zoomed ? W : 0;
        m->zh = m->zoomed ? H : 0;
        if (!m->zoomed) return 0;
    }
    render_view(m, m->zoomed, W, H);
    if (m->inc_rects) draw_rects(m, m->zoomed, W, H);
    if (m->inc_time) draw_time(m, m->zoomed, W, H);
    return 1;
}

/* the zoomed frame through JPEG at the format's quality and back */
static void jpeg_preview(vsm_t *m)
{
    char tmp[] = "/tmp/standin-vsm-XXXXXX.jpg";
    int fd = mkstemps(tmp, 4), w = 0, h = 0;
    if (fd < 0) return;
    close(fd);
    if (gp_save(tmp, m->zoomed, m->zw, m->zh, m->quality))
    {
        unsigned char *p = gp_load(tmp, &w, &h);
        if (p && w == m->zw && h == m->zh) memcpy(m->zoomed, p, (size_t)w * h * 3);
        free(p);
    }
    unlink(tmp);
}

/* ---- the exports ---- */

int VSMCreate(void)
{
    vsm_t *m = calloc(1, sizeof *m);
    m->quality = 75;
    m->zmin = 1.0;
    m->zmax = 16.0;
    m->z = 1.0;
    int h = sdk_handle_new(SDK_VSM, m);
    if (!h) free(m);
    return h;
}

int VSMDelete(int h)
{
    vsm_t *m = vsm(h);
    if (!m) return 0;
    sdk_handle_free(SDK_VSM, h);
    arena_free(m->orig);
    arena_free(m->zoomed);
    free(m->rects);
    free(m);
    return 1;
}

void VSMSetMinMaxZoomFactor(int h, double zmin, int zmax)
{
    vsm_t *m = vsm(h);
    if (!m || zmin <= 0 || zmax < zmin) return;
    m->zmin = zmin;
    m->zmax = zmax;
    view_fix(m);
}

/* width and height 0: the original frame's size; quality 1..100 (JPEG) */
void VSMSetScreenshotFormat(int h, int w, int hh, int quality)
{
    vsm_t *m = vsm(h);
    if (!m) return;
    m->fw = w > 0 ? w : 0;
    m->fh = hh > 0 ? hh : 0;
    m->quality = quality < 1 ? 1 : quality > 100 ? 100 : quality;
}

void VSMPreventBorder(int h, unsigned char on) { vsm_t *m = vsm(h); if (m) { m->prevent_border = on ? 1 : 0; view_fix(m); } }
void VSMAutoCenter(int h, unsigned char on) { vsm_t *m = vsm(h); if (m) { m->auto_center = on ? 1 : 0; view_fix(m); } }
void VSMPreviewWithCompression(int h, unsigned char on) { vsm_t *m = vsm(h); if (m) m->preview = on ? 1 : 0; }
void VSMIncludeColorRects(int h, unsigned char on) { vsm_t *m = vsm(h); if (m) m->inc_rects = on ? 1 : 0; }
void VSMIncludeTimestamp(int h, unsigned char on) { vsm_t *m = vsm(h); if (m) m->inc_time = on ? 1 : 0; }

/* a picture of another size starts with the whole of it in view */
static int set_picture(vsm_t *m, int w, int h)
{
    if (!m->orig || m->w != w || m->h != h)
    {
        unsigned char *p = arena_alloc((size_t)w * h * 3);
        if (!p) return 0;
        arena_free(m->orig);
        m->orig = p;
        m->w = w;
        m->h = h;
        m->z = 1.0;
        m->cx = w / 2.0;
        m->cy = h / 2.0;
        view_fix(m);
    }
    return 1;
}

static void set_rects(vsm_t *m, const vsm_rect *r, int n, int rw, int rh)
{
    free(m->rects);
    m->rects = NULL;
    m->nrects = 0;
    if (r && n > 0)
    {
        m->rects = malloc((size_t)n * sizeof *r);
        memcpy(m->rects, r, (size_t)n * sizeof *r);
        m->nrects = n;
    }
    m->rw = rw;
    m->rh = rh;
}

void VSMSetOriginalFrame(int h, const unsigned char *frame, int w, int hh, const unsigned char *vst_time, const void *list, int rw, int rh)
{
    vsm_t *m = vsm(h);
    if (!m || !frame || w <= 0 || hh <= 0 || w > 20000 || hh > 20000 || !set_picture(m, w, hh)) return;
    memcpy(m->orig, frame, (size_t)w * hh * 3);
    m->ft = vst_time ? *(const int64_t *)(vst_time + 240) : 0;
    m->ft_local = 0;
    set_rects(m, NULL, 0, rw, rh);
}

void VSMSetOriginalFrame2(int h, const unsigned char *frame, int w, int hh, long long local_ft, const vsm_rect *rects, int n, int rw, int rh)
{
    vsm_t *m = vsm(h);
    if (!m || !frame || w <= 0 || hh <= 0 || w > 20000 || hh > 20000 || !set_picture(m, w, hh)) return;
    memcpy(m->orig, frame, (size_t)w * hh * 3);
    m->ft = local_ft;
    m->ft_local = 1;
    set_rects(m, rects, n, rw, rh);
}

/* the picture goes black (the format's size, 320x240 when there is none yet); no time, no rects */
void VSMSetAsBlack(int h)
{
    vsm_t *m = vsm(h);
    if (!m) return;
    int w = m->orig ? m->w : m->fw > 0 ? m->fw : 320, hh = m->orig ? m->h : m->fh > 0 ? m->fh : 240;
    if (!set_picture(m, w, hh)) return;
    memset(m->orig, 0, (size_t)w * hh * 3);
    m->ft = 0;
    set_rects(m, NULL, 0, 0, 0);
}

unsigned char *VSMGetOriginalFrame(int h, int32_t *w, int32_t *hh)
{
    vsm_t *m = vsm(h);
    if (w) *w = m && m->orig ? m->w : 0;
    if (hh) *hh = m && m->orig ? m->h : 0;
    return m ? m->orig : NULL;
}

unsigned char *VSMGetZoomedFrame(int h, int32_t *w, int32_t *hh)
{
    vsm_t *m = vsm(h);
    int ok = m && compose(m);
    if (ok && m->preview) jpeg_preview(m);
    if (w) *w = ok ? m->zw : 0;
    if (hh) *hh = ok ? m->zh : 0;
    return ok ? m->zoomed : NULL;
}

void VSMSetCenterPointFromOriginal(int h, int x, int y)
{
    vsm_t *m = vsm(h);
    if (!m) return;
    m->cx = x;
    m->cy = y;
    view_fix(m);
}

void VSMSetCenterPointFromZoomed(int h, int x, int y)
{
    vsm_t *m = vsm(h);
    if (!m || !m->orig) return;
    zoomed_to_original(m, x, y, &m->cx, &m->cy);
    view_fix(m);
}

void VSMSetZoomRectFromOriginal(int h, int x1, int y1, int x2, int y2)
{
    vsm_t *m = vsm(h);
    if (m && m->orig) zoom_rect(m, x1, y1, x2, y2);
}

void VSMSetZoomRectFromZoomed(int h, int x1, int y1, int x2, int y2)
{
    vsm_t *m = vsm(h);
    double a, b, c, d;
    if (!m || !m->orig) return;
    zoomed_to_original(m, x1, y1, &a, &b);
    zoomed_to_original(m, x2, y2, &c, &d);
    zoom_rect(m, a, b, c, d);
}

/* zoom steps of the square root of 2; moves of an eighth of the view */
void VSMZoomTo(int h, double f) { vsm_t *m = vsm(h); if (m && f > 0) { m->z = f; view_fix(m); } }
void VSMZoomIn(int h) { vsm_t *m = vsm(h); if (m) { m->z *= M_SQRT2; view_fix(m); } }
void VSMZoomOut(int h) { vsm_t *m = vsm(h); if (m) { m->z /= M_SQRT2; view_fix(m); } }
void VSMMoveLeft(int h) { vsm_t *m = vsm(h); if (m) { m->cx -= m->w / m->z / 8; view_fix(m); } }
void VSMMoveRight(int h) { vsm_t *m = vsm(h); if (m) { m->cx += m->w / m->z / 8; view_fix(m); } }
void VSMMoveUp(int h) { vsm_t *m = vsm(h); if (m) { m->cy -= m->h / m->z / 8; view_fix(m); } }
void VSMMoveDown(int h) { vsm_t *m = vsm(h); if (m) { m->cy += m->h / m->z / 8; view_fix(m); } }

/* the zoomed frame, as shown (without the preview's compression: the file is compressed itself) */
int VSMSaveFile(int h, const char *name)
{
    vsm_t *m = vsm(h);
    char path[4096];
    if (!m || !name || !*name || !compose(m)) return 0;
    standin_unix_path(path, sizeof path, name);
    return is_bmp(path) ? bmp_save(path, m->zoomed, m->zw, m->zh) : gp_save(path, m->zoomed, m->zw, m->zh, m->quality);
}

/* the file becomes the original frame, with no time and no rects */
int VSMLoadFile(int h, const char *name)
{
    vsm_t *m = vsm(h);
    char path[4096];
    int w = 0, hh = 0;
    if (!m || !name || !*name) return 0;
    standin_unix_path(path, sizeof path, name);
    if (access(path, R_OK) != 0) return 0;
    unsigned char *p = bmp_load(path, &w, &hh);
    if (!p) p = gp_load(path, &w, &hh);
    if (!p) return 0;
    int ok = set_picture(m, w, hh);
    if (ok)
    {
        memcpy(m->orig, p, (size_t)w * hh * 3);
        m->ft = 0;
        set_rects(m, NULL, 0, 0, 0);
    }
    free(p);
    return ok;
}
