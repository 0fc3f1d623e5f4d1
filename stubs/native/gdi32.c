/* Stand-in for gdi32.dll's BitBlt (Windows only), for Mono on X11 with libgdiplus. Under Mono an HDC
   from Graphics.GetHdc is the libgdiplus Graphics itself, so a copy from the desktop reads the pixels
   the X display shows (XGetImage on the root window) and draws them into the target Graphics.
   As on Windows, a copy without CAPTUREBLT leaves out layered windows (those with an opacity): they
   are unmapped for the moment of the copy. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

typedef int (*CreateBitmap)(int, int, int, int, void *, void **);
typedef int (*DrawImage)(void *, void *, int, int, int, int);
typedef int (*DisposeImage)(void *);
typedef int (*GetDC)(void *, void **);
typedef int (*ReleaseDC)(void *, void *);

static int layered(Display *dpy, Window w, Atom opacity, int depth)
{
    Atom type; int format; unsigned long n, after; unsigned char *data = 0;
    if (XGetWindowProperty(dpy, w, opacity, 0, 1, False, AnyPropertyType, &type, &format, &n, &after, &data) == Success && data) {
        XFree(data);
        return 1;
    }
    Window root, parent, *kids = 0; unsigned nkids = 0; int found = 0;
    if (depth > 0 && XQueryTree(dpy, w, &root, &parent, &kids, &nkids))
        for (unsigned i = 0; i < nkids && !found; i++) found = layered(dpy, kids[i], opacity, depth - 1);
    if (kids) XFree(kids);
    return found;
}

/* Unmaps (hide) or maps again the mapped top-level windows that are layered. */
static int hideLayered(Display *dpy, Window *hidden, int max)
{
    Atom opacity = XInternAtom(dpy, "_NET_WM_WINDOW_OPACITY", False);
    Window root, parent, *kids = 0; unsigned nkids = 0; int n = 0;
    if (!XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &kids, &nkids)) return 0;
    for (unsigned i = 0; i < nkids && n < max; i++) {
        XWindowAttributes a;
        if (XGetWindowAttributes(dpy, kids[i], &a) && a.map_state == IsViewable && layered(dpy, kids[i], opacity, 1)) {
            XUnmapWindow(dpy, kids[i]);
            hidden[n++] = kids[i];
        }
    }
    if (kids) XFree(kids);
    XSync(dpy, False);
    if (n) usleep(200000); /* the windows below repaint */
    return n;
}

int BitBlt(void *dest, int x, int y, int w, int h, void *src, int sx, int sy, int rop)
{
    static Display *dpy;
    static void *gdip;
    if (w <= 0 || h <= 0) return 0;
    if (!dpy && !(dpy = XOpenDisplay(NULL))) return 0;
    if (!gdip && !(gdip = dlopen("libgdiplus.so.0", RTLD_LAZY)) && !(gdip = dlopen("libgdiplus.so", RTLD_LAZY))) return 0;
    CreateBitmap create = (CreateBitmap)dlsym(gdip, "GdipCreateBitmapFromScan0");
    DrawImage draw = (DrawImage)dlsym(gdip, "GdipDrawImageRectI");
    DisposeImage dispose = (DisposeImage)dlsym(gdip, "GdipDisposeImage");
    GetDC getdc = (GetDC)dlsym(gdip, "GdipGetDC");
    ReleaseDC releasedc = (ReleaseDC)dlsym(gdip, "GdipReleaseDC");
    if (!create || !draw || !dispose || !getdc || !releasedc) return 0;

    Window hidden[64];
    int nhidden = (rop & 0x40000000) ? 0 : hideLayered(dpy, hidden, 64); /* CAPTUREBLT takes them */
    XImage *img = XGetImage(dpy, DefaultRootWindow(dpy), sx, sy, (unsigned)w, (unsigned)h, AllPlanes, ZPixmap);
    for (int i = 0; i < nhidden; i++) XMapWindow(dpy, hidden[i]);
    XSync(dpy, False);
    if (!img) return 0;
    uint32_t *px = malloc((size_t)w * h * 4);
    for (int j = 0; j < h; j++)
        for (int i = 0; i < w; i++) {
            unsigned long p = XGetPixel(img, i, j);
            unsigned r = (p & img->red_mask) >> __builtin_ctzl(img->red_mask);
            unsigned g = (p & img->green_mask) >> __builtin_ctzl(img->green_mask);
            unsigned b = (p & img->blue_mask) >> __builtin_ctzl(img->blue_mask);
            px[j * w + i] = 0xFF000000u | (r << 16) | (g << 8) | b;
        }
    XDestroyImage(img);
    void *bmp = 0, *hdc = 0;
    /* The target is busy while its HDC is held: release it for the drawing, then take it again. */
    releasedc(dest, dest);
    int ok = create(w, h, w * 4, 0x26200A /* PixelFormat32bppARGB */, px, &bmp) == 0
          && draw(dest, bmp, x, y, w, h) == 0;
    getdc(dest, &hdc);
    if (bmp) dispose(bmp);
    free(px);
    return ok;
}
