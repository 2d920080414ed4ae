/* Stand-in for user32.dll's GetWindowRect on Linux: Mono's control handles are X11 windows, so the
   rectangle is read from the X server (size from XGetWindowAttributes, screen position from
   XTranslateCoordinates to the root window). Mapped by Calculator/Calculator.dll.config. */
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

static Display *display;

int GetWindowRect(Window hWnd, RECT *lpRect)
{
	XWindowAttributes attr;
	Window child;
	int x, y;
	if (!display && !(display = XOpenDisplay(NULL)))
		return 0;
	if (!XGetWindowAttributes(display, hWnd, &attr)
		|| !XTranslateCoordinates(display, hWnd, attr.root, 0, 0, &x, &y, &child))
		return 0;
	lpRect->left = x;
	lpRect->top = y;
	lpRect->right = x + attr.width;
	lpRect->bottom = y + attr.height;
	return 1;
}
