/* Stand-in for Windows' avicap32.dll (video capture hardware) for Mono on X11. It has one capture
   driver, a camera whose frames are a test pattern: colour bars over a grey ramp, with a white bar
   that moves with the time. capCreateCaptureWindowA makes an X child window of the given parent;
   SendMessage (user32: App.config maps this one entry here) answers the capture messages the
   program sends it: connect and disconnect the driver, preview (frames drawn into the window at the
   preview rate), grab a frame and save it as a 24-bit .bmp file. The X window goes with its parent. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define W 320
#define H 240
#define WS_VISIBLE 0x10000000
enum { CONNECT = 0x40A, DISCONNECT = 0x40B, SAVEDIB = 0x419, PREVIEW = 0x432, PREVIEWRATE = 0x434, GRAB = 0x43C };

typedef struct {
    Window wnd;
    int connected, rate, grabbed, previewing;
    pthread_t thread;
    uint32_t frame[W * H];
} Cap;

static Display *dpy;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Cap caps[8];

int capGetDriverDescriptionA(short index, char *name, int cbName, char *ver, int cbVer)
{
    if (index != 0) return 0;
    snprintf(name, cbName, "Test pattern camera");
    snprintf(ver, cbVer, "Version 1.0");
    return 1;
}

/* The frame at this moment: the bar moves 4 pixels every 40 ms. */
static void pattern(uint32_t *px)
{
    static const uint32_t bars[8] = { 0xFFFFFF, 0xFFFF00, 0x00FFFF, 0x00FF00, 0xFF00FF, 0xFF0000, 0x0000FF, 0x000000 };
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    int bar = (int)((t.tv_sec * 1000 + t.tv_nsec / 1000000) / 40 * 4 % W);
    for (int y = 0; y < H; y++)
        for (int x = 0; x < W; x++) {
            uint32_t g = (uint32_t)(x * 255 / (W - 1));
            px[y * W + x] = y < H * 2 / 3 ? bars[x * 8 / W] : x >= bar && x < bar + 8 ? 0xFFFFFF : g << 16 | g << 8 | g;
        }
}

static void show(Cap *c)
{
    XImage *img = XCreateImage(dpy, DefaultVisual(dpy, DefaultScreen(dpy)), DefaultDepth(dpy, DefaultScreen(dpy)),
                               ZPixmap, 0, (char *)c->frame, W, H, 32, W * 4);
    XPutImage(dpy, c->wnd, DefaultGC(dpy, DefaultScreen(dpy)), img, 0, 0, 0, 0, W, H);
    img->data = 0;
    XDestroyImage(img);
    XFlush(dpy);
}

static void *preview(void *arg)
{
    Cap *c = arg;
    for (;;) {
        pthread_mutex_lock(&lock);
        int on = c->previewing, rate = c->rate;
        if (on) { pattern(c->frame); show(c); }
        pthread_mutex_unlock(&lock);
        if (!on) return 0;
        usleep((rate > 0 ? rate : 66) * 1000);
    }
}

static void stopPreview(Cap *c)
{
    if (!c->previewing) return;
    c->previewing = 0;
    pthread_mutex_unlock(&lock);
    pthread_join(c->thread, 0);
    pthread_mutex_lock(&lock);
}

intptr_t capCreateCaptureWindowA(const char *title, int style, int x, int y, int w, int h, intptr_t parent, int id)
{
    pthread_mutex_lock(&lock);
    Cap *c = 0;
    for (int i = 0; i < 8 && !c; i++) if (!caps[i].wnd) c = &caps[i];
    if (c && (dpy || (dpy = XOpenDisplay(NULL)))) {
        memset(c, 0, sizeof *c);
        c->wnd = XCreateSimpleWindow(dpy, parent ? (Window)parent : DefaultRootWindow(dpy), x, y, w > 0 ? w : W, h > 0 ? h : H, 0, 0, 0);
        if (style & WS_VISIBLE) XMapWindow(dpy, c->wnd);
        XFlush(dpy);
    }
    intptr_t wnd = c ? (intptr_t)c->wnd : 0;
    pthread_mutex_unlock(&lock);
    return wnd;
}

/* A 24-bit bottom-up .bmp; the path may use backslashes as on Windows. */
static int savebmp(Cap *c, const char *path)
{
    char *p = strdup(path);
    for (char *q = p; *q; q++) if (*q == '\\') *q = '/';
    FILE *f = fopen(p, "wb");
    free(p);
    if (!f) return 0;
    uint32_t size = 54 + W * H * 3;
    uint8_t h[54] = { 'B', 'M' };
    uint32_t v[] = { size, 0, 54, 40, W, H };
    memcpy(h + 2, v, sizeof v);
    h[26] = 1; h[28] = 24;
    fwrite(h, 1, 54, f);
    for (int y = H - 1; y >= 0; y--)
        for (int x = 0; x < W; x++) {
            uint32_t px = c->frame[y * W + x];
            uint8_t bgr[3] = { px & 0xFF, px >> 8 & 0xFF, px >> 16 & 0xFF };
            fwrite(bgr, 1, 3, f);
        }
    return fclose(f) == 0;
}

intptr_t SendMessage(intptr_t wnd, int msg, intptr_t wp, intptr_t lp)
{
    pthread_mutex_lock(&lock);
    Cap *c = 0;
    for (int i = 0; i < 8 && !c; i++) if (wnd && caps[i].wnd == (Window)wnd) c = &caps[i];
    intptr_t r = 0;
    if (c) switch (msg) {
        case CONNECT: r = c->connected = wp == 0; break;
        case DISCONNECT: stopPreview(c); r = c->connected; c->wnd = 0; break; /* frees the slot */
        case PREVIEWRATE: c->rate = (int)wp; r = 1; break;
        case PREVIEW:
            if (wp && c->connected && !c->previewing) {
                c->previewing = 1;
                pthread_create(&c->thread, 0, preview, c);
            } else if (!wp) stopPreview(c);
            r = c->connected;
            break;
        case GRAB:
            /* Like Windows, a grab ends the preview and leaves the grabbed frame in the window. */
            if (!c->connected) break;
            stopPreview(c);
            pattern(c->frame);
            show(c);
            r = c->grabbed = 1;
            break;
        case SAVEDIB: r = c->grabbed && savebmp(c, (const char *)lp); break;
    }
    pthread_mutex_unlock(&lock);
    return r;
}
