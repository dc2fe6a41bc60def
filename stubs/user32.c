/* Stand-in for user32.dll: the window calls the suite makes, answered as Mono WinForms needs. */
/* PostMessage and GetScrollInfo (GalraRo's DorrezoListBoxV01). A window is a Mono WinForms control,
   so both go to managed callbacks that GalraRo registers with standin_register_message_calls:
   PostMessage queues the message to the control's WndProc on its UI thread, GetScrollInfo answers
   from the control's scroll state. Without them no window is known and both fail (return 0). */
#include "standin.h"

typedef int (*standin_post_fn)(intptr_t hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam);
typedef int (*standin_scrollinfo_fn)(intptr_t hwnd, int nBar, void *lpsi);
static standin_post_fn g_post;
static standin_scrollinfo_fn g_scrollinfo;

void standin_register_message_calls(standin_post_fn post, standin_scrollinfo_fn scrollinfo)
{
    g_post = post;
    g_scrollinfo = scrollinfo;
}

int PostMessage(int hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    return (g_post && hwnd) ? g_post(hwnd, msg, wparam, lparam) : 0;
}

/* lpsi is a SCROLLINFO {cbSize, fMask, nMin, nMax, nPage, nPos, nTrackPos}; nBar SB_HORZ 0, SB_VERT 1. */
int GetScrollInfo(intptr_t hwnd, int nBar, int32_t *lpsi)
{
    if (!g_scrollinfo || !hwnd || !lpsi || lpsi[0] < 28) return 0;
    return g_scrollinfo(hwnd, nBar, lpsi);
}
