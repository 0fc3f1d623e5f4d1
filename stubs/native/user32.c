/* Stand-in for the user32.dll calls the programs P/Invoke (Windows only), for Mono on X11:
   window style words kept per window, the focused X window as the active window, the root window
   as the desktop and its geometry from the X server, and window messages posted as the X client
   messages that Mono's X11 driver turns into window messages. */
#include <X11/Xlib.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

static Display *dpy;
static Display *display(void) { if (!dpy) dpy = XOpenDisplay(NULL); return dpy; }

typedef struct { intptr_t wnd; int index, value; } Long;
static Long longs[256];
static int nlongs;

static Long *find(intptr_t wnd, int index, int add)
{
    for (int i = 0; i < nlongs; i++)
        if (longs[i].wnd == wnd && longs[i].index == index) return &longs[i];
    if (!add || nlongs == 256) return 0;
    longs[nlongs].wnd = wnd; longs[nlongs].index = index; longs[nlongs].value = 0;
    return &longs[nlongs++];
}

int GetWindowLong(intptr_t wnd, int index) { Long *l = find(wnd, index, 0); return l ? l->value : 0; }

int SetWindowLong(intptr_t wnd, int index, int value)
{
    Long *l = find(wnd, index, 1);
    if (!l) return 0;
    int old = l->value; l->value = value; return old;
}

/* Windows activates a shown window at once; the window manager moves the X focus a little later,
   so a focus that moved since the last call is read again until it stays put (100 ms, at most 0.5 s). */
intptr_t GetActiveWindow(void)
{
    static Window last;
    Window w = 0, now; int revert, still = 0;
    if (!display()) return 0;
    XGetInputFocus(dpy, &w, &revert);
    for (int i = 0; w != last && i < 50 && still < 10; i++) {
        usleep(10000);
        XGetInputFocus(dpy, &now, &revert);
        if (now == w) still++; else { w = now; still = 0; }
    }
    last = w;
    return (intptr_t)w;
}

intptr_t GetForegroundWindow(void) { return GetActiveWindow(); }

/* 0 stands for the desktop: System.Drawing's Graphics.FromHwnd draws on the root window for it. */
intptr_t GetDesktopWindow(void) { return 0; }

typedef struct { int Left, Top, Right, Bottom; } RECT;

int GetWindowRect(intptr_t wnd, RECT *r)
{
    Window root, child; int x, y; unsigned w, h, b, d;
    r->Left = r->Top = r->Right = r->Bottom = 0;
    if (!display()) return 0;
    if (!wnd) wnd = DefaultRootWindow(dpy);
    if (!XGetGeometry(dpy, (Window)wnd, &root, &x, &y, &w, &h, &b, &d)) return 0;
    XTranslateCoordinates(dpy, (Window)wnd, root, 0, 0, &x, &y, &child);
    r->Left = x; r->Top = y; r->Right = x + (int)w; r->Bottom = y + (int)h;
    return 1;
}

/* Registered messages are 0xC000..0xFFFF on Windows; the X atom of the name makes the number the
   same in every process on the display. */
int RegisterWindowMessage(const char *name)
{
    if (!display()) return 0;
    return 0xC000 + (int)(XInternAtom(dpy, name, False) & 0x3FFF);
}

static void post(Window w, long msg, long wp, long lp)
{
    XEvent e; memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage; e.xclient.window = w; e.xclient.format = 32;
    e.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    e.xclient.data.l[0] = (long)w; e.xclient.data.l[1] = msg; e.xclient.data.l[2] = wp; e.xclient.data.l[3] = lp;
    XSendEvent(dpy, w, False, 0, &e);
}

static void broadcast(Window w, long msg, long wp, long lp)
{
    Window root, parent, *kids = 0; unsigned n;
    if (!XQueryTree(dpy, w, &root, &parent, &kids, &n)) return;
    for (unsigned i = 0; i < n; i++) { post(kids[i], msg, wp, lp); broadcast(kids[i], msg, wp, lp); }
    if (kids) XFree(kids);
}

/* HWND_BROADCAST (0xffff) reaches every window on the display. The server is grabbed while the
   tree is walked, so that no window another program closes meanwhile is asked for (BadWindow). */
int PostMessage(intptr_t wnd, int msg, intptr_t wp, intptr_t lp)
{
    if (!display()) return 0;
    if (wnd == 0xffff) { XGrabServer(dpy); broadcast(DefaultRootWindow(dpy), msg, wp, lp); XUngrabServer(dpy); }
    else post((Window)wnd, msg, wp, lp);
    XFlush(dpy);
    return 1;
}
