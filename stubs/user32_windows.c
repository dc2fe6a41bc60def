/* Stand-in for user32.dll's window calls other than those in user32.c: SetWindowPos, SetForegroundWindow,
   GetWindow, GetSystemMetrics, GetComboBoxInfo, IntersectRect.
   A window is a Mono WinForms control, so these go to a managed callback that the program registers at
   start with standin_register_window_calls (op codes below). Without one they answer as a window manager
   with nothing to do would: positions and activation are accepted and change nothing, no window has
   related windows, no combo box is known; the screen size is then the X display's (DISPLAY). */
#define _GNU_SOURCE
#include "standin.h"
#include <dlfcn.h>
#include <pthread.h>

typedef intptr_t (*standin_window_fn)(int op, intptr_t hwnd, intptr_t a, intptr_t b, intptr_t c, intptr_t d, intptr_t e, intptr_t f);
enum
{
    WIN_SETWINDOWPOS = 1,   /* a: hWndInsertAfter, b..e: x, y, cx, cy, f: SWP_ flags -> BOOL */
    WIN_SETFOREGROUND,      /* -> BOOL */
    WIN_GETWINDOW,          /* a: GW_ command -> HWND or 0 */
    WIN_GETSYSTEMMETRICS,   /* a: SM_ index -> value */
    WIN_GETCOMBOBOXINFO     /* a: the COMBOBOXINFO below, cbSize checked: fills rcItem, rcButton -> BOOL */
};
static standin_window_fn g_win;

void standin_register_window_calls(standin_window_fn fn)
{
    g_win = fn;
}

typedef struct { int32_t left, top, right, bottom; } RECT;

int SetWindowPos(void *hWnd, void *hWndInsertAfter, int X, int Y, int cx, int cy, uint32_t uFlags)
{
    if (!hWnd)
        return 0;
    if (!g_win)
        return 1;
    return (int)g_win(WIN_SETWINDOWPOS, (intptr_t)hWnd, (intptr_t)hWndInsertAfter, X, Y, cx, cy, uFlags);
}

int SetForegroundWindow(void *hWnd)
{
    if (!hWnd)
        return 0;
    return g_win ? (int)g_win(WIN_SETFOREGROUND, (intptr_t)hWnd, 0, 0, 0, 0, 0, 0) : 1;
}

void *GetWindow(void *hWnd, uint32_t uCmd)
{
    if (!hWnd || !g_win)
        return NULL;
    return (void *)g_win(WIN_GETWINDOW, (intptr_t)hWnd, uCmd, 0, 0, 0, 0, 0);
}

/* The X display's size, through the X library WinForms itself loads. */
static void *g_dpy;
static int (*x_width)(void *, int), (*x_height)(void *, int), (*x_screen)(void *);
static pthread_once_t g_x_once = PTHREAD_ONCE_INIT;
static pthread_mutex_t g_x_lock = PTHREAD_MUTEX_INITIALIZER;

static void x_open(void)
{
    void *lib = dlopen("libX11.so.6", RTLD_LAZY);
    void *(*open_display)(const char *) = lib ? (void *(*)(const char *))dlsym(lib, "XOpenDisplay") : NULL;
    x_width = lib ? (int (*)(void *, int))dlsym(lib, "XDisplayWidth") : NULL;
    x_height = lib ? (int (*)(void *, int))dlsym(lib, "XDisplayHeight") : NULL;
    x_screen = lib ? (int (*)(void *))dlsym(lib, "XDefaultScreen") : NULL;
    if (open_display && x_width && x_height && x_screen)
        g_dpy = open_display(NULL);
}

int GetSystemMetrics(int nIndex)
{
    if (g_win)
        return (int)g_win(WIN_GETSYSTEMMETRICS, 0, nIndex, 0, 0, 0, 0, 0);
    if (nIndex != 0 && nIndex != 1)   /* SM_CXSCREEN, SM_CYSCREEN; SM_REMOTESESSION and the rest: 0 */
        return 0;
    pthread_once(&g_x_once, x_open);
    if (!g_dpy)
        return 0;
    pthread_mutex_lock(&g_x_lock);
    int v = nIndex == 0 ? x_width(g_dpy, x_screen(g_dpy)) : x_height(g_dpy, x_screen(g_dpy));
    pthread_mutex_unlock(&g_x_lock);
    return v;
}

/* COMBOBOXINFO as the C# declaration lays it out on 64 bits. */
typedef struct
{
    int32_t cbSize;
    RECT rcItem, rcButton;
    int32_t stateButton;
    intptr_t hwndCombo, hwndItem, hwndList;
} COMBOBOXINFO;

int GetComboBoxInfo(void *hwndCombo, COMBOBOXINFO *pcbi)
{
    if (!hwndCombo || !pcbi || pcbi->cbSize != (int32_t)sizeof *pcbi || !g_win)
        return 0;
    pcbi->hwndCombo = (intptr_t)hwndCombo;
    return (int)g_win(WIN_GETCOMBOBOXINFO, (intptr_t)hwndCombo, (intptr_t)pcbi, 0, 0, 0, 0, 0);
}

int IntersectRect(RECT *dst, const RECT *a, const RECT *b)
{
    if (!dst || !a || !b)
        return 0;
    RECT r = { a->left > b->left ? a->left : b->left, a->top > b->top ? a->top : b->top,
               a->right < b->right ? a->right : b->right, a->bottom < b->bottom ? a->bottom : b->bottom };
    int empty = a->left >= a->right || a->top >= a->bottom || b->left >= b->right || b->top >= b->bottom
                || r.left >= r.right || r.top >= r.bottom;
    if (empty)
        r.left = r.top = r.right = r.bottom = 0;
    *dst = r;
    return !empty;
}
