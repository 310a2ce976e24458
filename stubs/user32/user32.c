/* Stand-in for the user32.dll calls that Mono has no entry for, written from their callers;
 * TimelineTools/App.config maps them here under Mono.
 * GetAsyncKeyState (TG.KeyPress) answers 0x8000 while the key is held, else 0, from the X server's
 * keymap. Only the keys the callers ask for are known: Shift, Ctrl and their left and right forms, and
 * the letters; any other key, or no X display, reads as not held.
 * GetFocus and SetFocus (BF, around the auto-backup) know no Win32 windows: no window has the focus,
 * and SetFocus moves nothing and hands back what it is given.
 * PeekMessage (Q.TC, after a suppressed shortcut) finds no message waiting, as when the queue is empty:
 * Mono queues no Win32 character messages to take off. */
#include <pthread.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* 1 when the key of this symbol is down in the 256-bit keymap. */
static int down(const char keys[32], KeySym symbol)
{
	KeyCode code = XKeysymToKeycode(display, symbol);
	return code != 0 && (keys[code / 8] & (1 << (code % 8))) != 0;
}

unsigned short GetAsyncKeyState(int vKey)
{
	char keys[32];
	int held = 0;
	pthread_mutex_lock(&lock);
	if (display == NULL)
		display = XOpenDisplay(NULL);
	if (display != NULL) {
		XQueryKeymap(display, keys);
		if (vKey >= 'A' && vKey <= 'Z')
			held = down(keys, XK_a + (vKey - 'A'));
		else if (vKey == 0x10) /* Shift, either side */
			held = down(keys, XK_Shift_L) || down(keys, XK_Shift_R);
		else if (vKey == 0x11) /* Ctrl, either side */
			held = down(keys, XK_Control_L) || down(keys, XK_Control_R);
		else if (vKey == 0xA0)
			held = down(keys, XK_Shift_L);
		else if (vKey == 0xA1)
			held = down(keys, XK_Shift_R);
		else if (vKey == 0xA2)
			held = down(keys, XK_Control_L);
		else if (vKey == 0xA3)
			held = down(keys, XK_Control_R);
	}
	pthread_mutex_unlock(&lock);
	return held ? 0x8000 : 0;
}

void *GetFocus(void)
{
	return NULL;
}

void *SetFocus(void *window)
{
	return window;
}

int PeekMessage(void *msg, void *window, unsigned int first, unsigned int last, unsigned int remove)
{
	return 0;
}
