/*
 * user32.dll の代わり (stand-in for user32.dll) - Linux/Mono 用
 *
 * このソフトが呼ぶ 2 つだけを持つ:
 *   FindWindow  : X11 のウィンドウからタイトル (_NET_WM_NAME / WM_NAME) が一致するものを探し、その X ウィンドウ ID を返す
 *                 (クラス名が指定されたときは WM_CLASS のクラス名も比べる)。無ければ 0。
 *   SendMessage : WM_COMMAND の IDCANCEL / IDNO はダイアログを閉じる操作なので、X11 の閉じる要求 (WM_DELETE_WINDOW) を送る。
 *                 WM_SETREDRAW など X11 に当たるものが無いメッセージは何もしないで 0 を返す。
 * libX11 は実行時に dlopen する (Mono の Windows Forms が使うもの)。X が無ければ FindWindow は 0。
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <dlfcn.h>

typedef unsigned long XID;
typedef unsigned long Atom;
typedef struct {
	int type;
	unsigned long serial;
	int send_event;
	void *display;
	XID window;
	Atom message_type;
	int format;
	long l[5];
} XClientMessageEvent;
typedef union {
	int type;
	XClientMessageEvent xclient;
	long pad[24];
} XEvent;

static void *(*pXOpenDisplay)(const char *);
static XID (*pXDefaultRootWindow)(void *);
static int (*pXQueryTree)(void *, XID, XID *, XID *, XID **, unsigned int *);
static int (*pXFree)(void *);
static Atom (*pXInternAtom)(void *, const char *, int);
static int (*pXGetWindowProperty)(void *, XID, Atom, long, long, int, Atom, Atom *, int *, unsigned long *, unsigned long *, unsigned char **);
static int (*pXSendEvent)(void *, XID, int, long, XEvent *);
static int (*pXFlush)(void *);
static void *dpy;

static int x11(void)
{
	if (dpy)
		return 1;
	void *lib = dlopen("libX11.so.6", RTLD_NOW);
	if (lib == NULL)
		return 0;
	pXOpenDisplay = dlsym(lib, "XOpenDisplay");
	pXDefaultRootWindow = dlsym(lib, "XDefaultRootWindow");
	pXQueryTree = dlsym(lib, "XQueryTree");
	pXFree = dlsym(lib, "XFree");
	pXInternAtom = dlsym(lib, "XInternAtom");
	pXGetWindowProperty = dlsym(lib, "XGetWindowProperty");
	pXSendEvent = dlsym(lib, "XSendEvent");
	pXFlush = dlsym(lib, "XFlush");
	dpy = pXOpenDisplay(NULL);
	return dpy != NULL;
}

/* ウィンドウのプロパティ (文字列) が s と一致するか。WM_CLASS は 2 つ目 (クラス名) と比べる */
static int prop_is(XID w, const char *name, const char *s)
{
	Atom type;
	int fmt;
	unsigned long n, rest;
	unsigned char *v = NULL;
	int hit = 0;
	if (pXGetWindowProperty(dpy, w, pXInternAtom(dpy, name, 0), 0, 1024, 0, 0, &type, &fmt, &n, &rest, &v) == 0 && v) {
		const char *p = (const char *)v;
		if (strcmp(name, "WM_CLASS") == 0)
			p = strlen(p) + 1 < n ? p + strlen(p) + 1 : "";
		hit = strlen(s) == strnlen(p, n) && strncmp(p, s, n) == 0;
		pXFree(v);
	}
	return hit;
}

/* w の下から探す。find が 0 なら title/cls の一致, 0 以外ならそのウィンドウがまだあるか */
static XID search(XID w, const char *cls, const char *title, XID find)
{
	XID root, parent, *kids = NULL, hit = 0;
	unsigned int n = 0;
	if (!pXQueryTree(dpy, w, &root, &parent, &kids, &n))
		return 0;
	for (unsigned int i = 0; i < n && hit == 0; i++) {
		if (find ? kids[i] == find
			: ((title == NULL || prop_is(kids[i], "_NET_WM_NAME", title) || prop_is(kids[i], "WM_NAME", title))
				&& (cls == NULL || prop_is(kids[i], "WM_CLASS", cls))))
			hit = kids[i];
		else
			hit = search(kids[i], cls, title, find);
	}
	if (kids)
		pXFree(kids);
	return hit;
}

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
	if (!x11())
		return NULL;
	return (void *)(uintptr_t)search(pXDefaultRootWindow(dpy), lpClassName, lpWindowName, 0);
}

intptr_t SendMessage(void *hwnd, int msg, uintptr_t wParam, intptr_t lParam)
{
	XID w = (XID)(uintptr_t)hwnd;
	if (msg == 0x0111 && ((wParam & 0xFFFF) == 2 || (wParam & 0xFFFF) == 7)) {
		if (!x11() || !search(pXDefaultRootWindow(dpy), NULL, NULL, w))
			return 0;
		XEvent e;
		memset(&e, 0, sizeof(e));
		e.xclient.type = 33; /* ClientMessage */
		e.xclient.window = w;
		e.xclient.message_type = pXInternAtom(dpy, "WM_PROTOCOLS", 0);
		e.xclient.format = 32;
		e.xclient.l[0] = (long)pXInternAtom(dpy, "WM_DELETE_WINDOW", 0);
		e.xclient.l[1] = 0; /* CurrentTime */
		pXSendEvent(dpy, w, 0, 0, &e);
		pXFlush(dpy);
	}
	return 0;
}
