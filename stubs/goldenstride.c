/* Stand-in for GoldenStrideLib405.dll, the image library ValroZo's display code calls: the 1:2
   vertical downsampling of a frame (every second row kept, the width unchanged, as DisplayFrame
   draws it with half the height) for RGB16, RGB24, RGB32 and planar YV12, and the outline of a
   detected object drawn into an RGB24 frame, one or two pixels thick. The destination of the
   downsampling comes as a 32-bit int (an arena address, below 2 GB). */
#include "standin.h"
#include <stdint.h>
#include <string.h>

static void rows_half(const uint8_t *src, uint8_t *dst, int stride, int rows)
{
    for (int y = 0; y < rows / 2; y++) memcpy(dst + (size_t)y * stride, src + (size_t)(2 * y) * stride, (size_t)stride);
}

void Rgb16Downsample12(const uint8_t *src, int32_t dst, int w, int h) { if (src && dst) rows_half(src, (uint8_t *)(uintptr_t)(uint32_t)dst, w * 2, h); }
void Rgb24Downsample12(const uint8_t *src, int32_t dst, int w, int h) { if (src && dst) rows_half(src, (uint8_t *)(uintptr_t)(uint32_t)dst, w * 3, h); }
void Rgb32Downsample12(const uint8_t *src, int32_t dst, int w, int h) { if (src && dst) rows_half(src, (uint8_t *)(uintptr_t)(uint32_t)dst, w * 4, h); }

/* Planar YV12 (Y, then the two chroma planes of half width and height): each plane loses every
   second row. With planar false the frame is one interleaved plane of two bytes a pixel. */
void Downsample12(const uint8_t *src, int32_t dst, int w, int h, unsigned char planar)
{
    uint8_t *d = (uint8_t *)(uintptr_t)(uint32_t)dst;
    if (!src || !d) return;
    if (!planar) { rows_half(src, d, w * 2, h); return; }
    rows_half(src, d, w, h);
    const uint8_t *s = src + (size_t)w * h;
    d += (size_t)w * (h / 2);
    for (int p = 0; p < 2; p++)
    {
        rows_half(s, d, w / 2, h / 2);
        s += (size_t)(w / 2) * (h / 2);
        d += (size_t)(w / 2) * (h / 4);
    }
}

static void put(uint8_t *f, int w, int h, int x, int y, const uint8_t *bgr)
{
    if (x < 0 || y < 0 || x >= w || y >= h) return;
    memcpy(f + ((size_t)y * w + x) * 3, bgr, 3);
}

/* Object types: 1 person (red), 2 vehicle (green), others yellow; BGR byte order. */
static void outline(uint8_t *f, int w, int h, int x1, int y1, int x2, int y2, int type, int thick)
{
    static const uint8_t colors[3][3] = { {0, 0, 255}, {0, 255, 0}, {0, 255, 255} };
    const uint8_t *c = colors[type == 1 ? 0 : type == 2 ? 1 : 2];
    if (!f) return;
    if (x1 > x2) { int t = x1; x1 = x2; x2 = t; }
    if (y1 > y2) { int t = y1; y1 = y2; y2 = t; }
    for (int t = 0; t < thick; t++)
    {
        for (int x = x1; x <= x2; x++) { put(f, w, h, x, y1 + t, c); put(f, w, h, x, y2 - t, c); }
        for (int y = y1; y <= y2; y++) { put(f, w, h, x1 + t, y, c); put(f, w, h, x2 - t, y, c); }
    }
}

void DrawThinObjectInRGB24(uint8_t *f, int w, int h, int x1, int y1, int x2, int y2, int type) { outline(f, w, h, x1, y1, x2, y2, type, 1); }
void DrawDoubleThinObjectInRGB24(uint8_t *f, int w, int h, int x1, int y1, int x2, int y2, int type) { outline(f, w, h, x1, y1, x2, y2, type, 2); }
