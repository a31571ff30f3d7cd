/* Stand-in for the USER32.DLL functions that the program calls through DllImport and that
   Mono on Linux lacks.
   GetWindowRect: Mono's Windows Forms on X11 makes a Control.Handle the X id of the control's
   client window, a child of the control's whole window (the one that holds its border). The
   whole window's rectangle on the root window is what Windows gives, so it is asked of the X
   server on a connection of our own. libX11 is loaded at run time (Mono's Windows Forms loads it
   too), so no X headers or link flags are needed to build this file.
   The keyboard hook is a plain stand-in: it installs and removes, but is never called, so the
   field keeps receiving its own key events. SendMessage is called only with WM_SETREDRAW, and
   Windows Forms suspends and resumes its own drawing, so it does nothing and returns 0. */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

typedef unsigned long Window;
typedef int (*error_handler)(void *, void *);

typedef struct { int left, top, right, bottom; } rect_t;

static void *(*x_open)(const char *);
static int (*x_query_tree)(void *, Window, Window *, Window *, Window **, unsigned *);
static int (*x_get_geometry)(void *, Window, Window *, int *, int *, unsigned *, unsigned *, unsigned *, unsigned *);
static int (*x_translate)(void *, Window, Window, int, int, int *, int *, Window *);
static int (*x_free)(void *);
static int (*x_sync)(void *, int);
static error_handler (*x_set_error_handler)(error_handler);
static void *display;

static int ignore_error(void *d, void *e) { return 0; }

static void *open_display(void)
{
    void *lib;
    if (display) return display;
    lib = dlopen("libX11.so.6", RTLD_LAZY);
    if (!lib) return NULL;
    x_open = dlsym(lib, "XOpenDisplay");
    x_query_tree = dlsym(lib, "XQueryTree");
    x_get_geometry = dlsym(lib, "XGetGeometry");
    x_translate = dlsym(lib, "XTranslateCoordinates");
    x_free = dlsym(lib, "XFree");
    x_sync = dlsym(lib, "XSync");
    x_set_error_handler = dlsym(lib, "XSetErrorHandler");
    display = x_open(NULL);
    return display;
}

int GetWindowRect(void *hwnd, rect_t *rect)
{
    void *d = open_display();
    Window root, parent, child, *children = NULL;
    unsigned n, width, height, border, depth;
    int x, y, ok;
    error_handler old;
    if (!d || !rect) return 0;
    /* A window that is gone raises an X error: it is ignored here, the call fails instead. */
    old = x_set_error_handler(ignore_error);
    ok = x_query_tree(d, (Window)hwnd, &root, &parent, &children, &n);
    if (children) x_free(children);
    if (ok) ok = x_get_geometry(d, parent, &root, &x, &y, &width, &height, &border, &depth);
    if (ok) ok = x_translate(d, parent, root, 0, 0, &x, &y, &child);
    x_sync(d, 0);
    x_set_error_handler(old);
    if (!ok) return 0;
    rect->left = x;
    rect->top = y;
    rect->right = x + (int)width;
    rect->bottom = y + (int)height;
    return 1;
}

static intptr_t last_hook;

void *SetWindowsHookEx(int id, void *proc, void *module, uint32_t thread)
{
    return proc ? (void *)++last_hook : NULL;
}

int UnhookWindowsHookEx(void *hook)
{
    return hook != NULL;
}

void *CallNextHookEx(void *hook, int code, void *wparam, void *lparam)
{
    return NULL;
}

/* No key is seen down: keys reach the fields through their own events. */
int GetKeyboardState(unsigned char *state)
{
    memset(state, 0, 256);
    return 1;
}

/* The character of a virtual key on a plain US layout; Shift (VK_SHIFT 0x10) gives capitals. */
int ToUnicode(unsigned key, unsigned scan, const unsigned char *state, uint16_t *buf, int size, unsigned flags)
{
    int shift = state && (state[0x10] & 0x80);
    uint16_t c = 0;
    if (key >= '0' && key <= '9') c = (uint16_t)key;
    else if (key >= 'A' && key <= 'Z') c = (uint16_t)(shift ? key : key + 32);
    else if (key >= 0x60 && key <= 0x69) c = (uint16_t)('0' + key - 0x60);
    else if (key == 0x6E || key == 0xBE) c = '.';
    else if (key == 0xBC) c = ',';
    else if (key == 0x6D || key == 0xBD) c = '-';
    else if (key == 0x08 || key == 0x09 || key == 0x0D || key == 0x1B || key == 0x20) c = (uint16_t)key;
    if (!c || size < 1) return 0;
    buf[0] = c;
    if (size > 1) buf[1] = 0;
    return 1;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    return 0;
}
