/* Stand-in for the video SDK ("ClientInterface.dll", native): VJS, the joystick, and VWCS, the
   watchdog client. There is no joystick device: VJSStart fails unless the state folder holds a
   file named "joystick"; each line appended to it, "<event> <param1> <param2> <param3>", is one
   joystick event (0 stop, 1 move pan tilt zoom, 2 preset n, 3 camera n), delivered to the
   callback given with the stand-in extension VJSSetCallback. VWCS registrations and triggers are
   kept in the server state (watchdog.<handle>.* in server.txt). */
#define _GNU_SOURCE
#include "standin.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <time.h>
#include <pthread.h>
#include <signal.h>
#include <sys/stat.h>

typedef void (*js_fn)(void *ctx, int ev, int p1, int p2, int p3);
typedef struct { js_fn fn; void *ctx; int running; long long off; pthread_t th; void *hwnd; } vjs_t;

static vjs_t *vjs(int h) { return sdk_handle_get(SDK_VJS, h); }

/* Extension of the stand-in: a joystick handle (the SDK's own creation call is not declared). */
int VJSCreate(void)
{
    vjs_t *j = calloc(1, sizeof *j);
    int h = sdk_handle_new(SDK_VJS, j);
    if (!h) free(j);
    return h;
}

/* Extension of the stand-in: fn(ctx, nEvent, nParam1, nParam2, nParam3), from the joystick thread. */
void VJSSetCallback(int h, js_fn fn, void *ctx)
{
    vjs_t *j = vjs(h);
    if (j) { j->fn = fn; j->ctx = ctx; }
}

typedef struct { js_fn fn; void *ctx; int e, a, b, c; } js_call;

static void *js_call_run(void *arg)
{
    js_call *k = arg;
    k->fn(k->ctx, k->e, k->a, k->b, k->c);
    return NULL;
}

/* The callback runs on a thread of its own that ends after it: a thread that has run managed code
   is the runtime's until it ends, and the runtime waits for it when the program exits. */
static void js_deliver(js_fn fn, void *ctx, int e, int a, int b, int c)
{
    js_call k = {fn, ctx, e, a, b, c};
    pthread_t t;
    if (pthread_create(&t, NULL, js_call_run, &k) == 0) pthread_join(t, NULL);
}

static void *js_thread(void *arg)
{
    int h = (int)(intptr_t)arg;
    char p[1100];
    sdk_path(p, sizeof p, "joystick");
    for (;;)
    {
        vjs_t *j = vjs(h);
        if (!j || !j->running) break;
        FILE *f = fopen(p, "r");
        if (f)
        {
            fseek(f, (long)j->off, SEEK_SET);
            char line[256];
            while (fgets(line, sizeof line, f) && strchr(line, '\n'))
            {
                j->off += (long long)strlen(line);
                int e, a = 0, b = 0, c = 0;
                if (sscanf(line, "%d %d %d %d", &e, &a, &b, &c) >= 1 && j->fn) js_deliver(j->fn, j->ctx, e, a, b, c);
            }
            fclose(f);
        }
        usleep(100000);
    }
    return NULL;
}

int VJSStart(int h, void *hwnd)
{
    vjs_t *j = vjs(h);
    char p[1100];
    struct stat st;
    sdk_path(p, sizeof p, "joystick");
    if (!j || stat(p, &st) != 0) return 0;     /* no device */
    if (j->running) return 1;
    j->hwnd = hwnd;
    j->off = st.st_size;                         /* only events appended from now on */
    j->running = 1;
    sigset_t all, old;
    sigemptyset(&all);     /* the thread calls managed code: the runtime stops it with signals */
    pthread_sigmask(SIG_SETMASK, &all, &old);
    int ok = pthread_create(&j->th, NULL, js_thread, (void *)(intptr_t)h) == 0;
    pthread_sigmask(SIG_SETMASK, &old, NULL);
    if (!ok) j->running = 0;
    return ok;
}

void VJSStop(int h)
{
    vjs_t *j = vjs(h);
    if (!j || !j->running) return;
    j->running = 0;
    if (!pthread_equal(j->th, pthread_self())) pthread_join(j->th, NULL);
}

/* ---- watchdog client ---- */

int VWCSRegister(int h, const char *app, const char *path, const char *args, uint32_t timeout_ms)
{
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "watchdog.%d.app", h); sdk_kvs_set(s, k, app ? app : "");
    snprintf(k, sizeof k, "watchdog.%d.path", h); sdk_kvs_set(s, k, path ? path : "");
    snprintf(k, sizeof k, "watchdog.%d.args", h); sdk_kvs_set(s, k, args ? args : "");
    snprintf(k, sizeof k, "watchdog.%d.timeout", h); sdk_kvs_seti(s, k, (long)timeout_ms);
    snprintf(k, sizeof k, "watchdog.%d.seen", h); sdk_kvs_seti(s, k, (long)time(NULL));
    sdk_srv_unlock(1);
    return 1;
}

void VWCSTrigger(int h)
{
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "watchdog.%d.app", h);
    int known = sdk_kvs_get(s, k) != NULL;
    snprintf(k, sizeof k, "watchdog.%d.seen", h);
    if (known) sdk_kvs_seti(s, k, (long)time(NULL));
    sdk_srv_unlock(known);
}

int VWCSUnregister(int h)
{
    char k[96];
    sdk_kvs *s = sdk_srv_lock();
    snprintf(k, sizeof k, "watchdog.%d.app", h);
    int known = sdk_kvs_get(s, k) != NULL;
    snprintf(k, sizeof k, "watchdog.%d.", h);
    sdk_kvs_del_prefix(s, k);
    sdk_srv_unlock(known);
    return known;
}
