/*
 * Stand-in for the few Win32 calls of kernel32.dll and user32.dll that ZalteRo makes
 * (Program.cs: CreateMutex, GetLastError, FindWindow, ShowWindowAsync; frmMSOUT/frmIRACC:
 * FlashWindow). There is no Windows here: Mono maps those DLL names to this library through
 * the dllmap entries in src/App.config. It does the real work on Linux/X11:
 *  - CreateMutex: a named lock (flock on a file in the temp folder) held for the life of the
 *    process; a second process asking for the same name gets ERROR_ALREADY_EXISTS (183).
 *  - GetLastError: the error of the last call made here.
 *  - FindWindow: the X11 top-level window whose title is the given name.
 *  - ShowWindowAsync: maps and raises that window.
 *  - FlashWindow: sets or clears the window's urgency hint.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183

static int last_error = 0;

int GetLastError(void) { return last_error; }

void *CreateMutex(void *attributes, int initial_owner, const char *name)
{
    (void)attributes; (void)initial_owner;
    char path[4096];
    const char *dir = getenv("TMPDIR");
    if (!dir || !*dir) dir = "/tmp";
    snprintf(path, sizeof path, "%s/%s.%d.mutex", dir, name ? name : "unnamed", (int)getuid());
    int fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0600);
    if (fd < 0) { last_error = errno; return NULL; }
    if (flock(fd, LOCK_EX | LOCK_NB) != 0) {
        last_error = (errno == EWOULDBLOCK) ? ERROR_ALREADY_EXISTS : errno;
        close(fd);
        return (void *)(intptr_t)-1;
    }
    last_error = 0;
    return (void *)(intptr_t)(fd + 1); /* kept open: the lock lasts as long as the process */
}

static int ignore_errors(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

static Display *open_display(void)
{
    XSetErrorHandler(ignore_errors);
    return XOpenDisplay(NULL);
}

static int title_is(Display *d, Window w, const char *title)
{
    int found = 0;
    Atom net_name = XInternAtom(d, "_NET_WM_NAME", False);
    Atom utf8 = XInternAtom(d, "UTF8_STRING", False);
    Atom type; int format; unsigned long n, after; unsigned char *data = NULL;
    if (XGetWindowProperty(d, w, net_name, 0, 1024, False, utf8, &type, &format, &n, &after, &data) == Success && data) {
        found = strcmp((char *)data, title) == 0;
        XFree(data);
    }
    if (!found) {
        char *name = NULL;
        if (XFetchName(d, w, &name) && name) { found = strcmp(name, title) == 0; XFree(name); }
    }
    return found;
}

static Window find_in(Display *d, Window w, const char *title, int depth)
{
    if (title_is(d, w, title)) return w;
    if (depth > 3) return 0;
    Window root, parent, *kids = NULL; unsigned int n = 0;
    if (!XQueryTree(d, w, &root, &parent, &kids, &n)) return 0;
    Window hit = 0;
    for (unsigned int i = 0; i < n && !hit; i++) hit = find_in(d, kids[i], title, depth + 1);
    if (kids) XFree(kids);
    return hit;
}

void *FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name;
    if (!window_name) return NULL;
    Display *d = open_display();
    if (!d) return NULL;
    Window w = find_in(d, DefaultRootWindow(d), window_name, 0);
    XCloseDisplay(d);
    return (void *)(uintptr_t)w;
}

int ShowWindowAsync(void *hwnd, int cmd_show)
{
    (void)cmd_show;
    if (!hwnd) return 0;
    Display *d = open_display();
    if (!d) return 0;
    XMapRaised(d, (Window)(uintptr_t)hwnd);
    XFlush(d);
    XCloseDisplay(d);
    return 1;
}

int FlashWindow(void *hwnd, int invert)
{
    if (!hwnd) return 0;
    Display *d = open_display();
    if (!d) return 0;
    Window w = (Window)(uintptr_t)hwnd;
    XWMHints *hints = XGetWMHints(d, w);
    XWMHints h = hints ? *hints : (XWMHints){0};
    if (hints) XFree(hints);
    if (invert) h.flags |= XUrgencyHint; else h.flags &= ~XUrgencyHint;
    XSetWMHints(d, w, &h);
    XFlush(d);
    XCloseDisplay(d);
    return 1;
}
