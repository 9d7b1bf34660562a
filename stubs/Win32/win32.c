/*
 * Stand-in for the two Win32 calls that StThreadAttachedDelayedCallback makes (KERNEL32
 * GetCurrentThreadId, USER32 AttachThreadInput), for running under Mono on Linux.
 * BaseLibNet2020.dll.config maps both DLL names here. Mono's Windows Forms keeps one input state
 * for the whole process, so every thread's input is already shared: attaching has nothing to do
 * and reports success.
 *
 * Also a plain stand-in for the Windows shell's desktop toolbar calls that AppBar makes (SHELL32
 * SHAppBarMessage, USER32 RegisterWindowMessage and MoveWindow). The shell is a host and is not
 * rebuilt: it keeps the list of registered bars (ABM_NEW adds a window, and refuses one that is
 * already there; ABM_REMOVE takes it off), answers ABM_QUERYPOS and ABM_SETPOS with the rectangle
 * asked (no other bar's space is taken off), and gives each message name its own id, the same id
 * for the same name. MoveWindow reports success and moves nothing: Mono places its own windows.
 */
#define _GNU_SOURCE
#include <unistd.h>
#include <sys/syscall.h>

unsigned int GetCurrentThreadId(void)
{
	return (unsigned int)syscall(SYS_gettid);
}

unsigned int AttachThreadInput(unsigned int idAttach, unsigned int idAttachTo, int attach)
{
	return idAttach != 0 && idAttachTo != 0;
}

#include <string.h>

/* The bar data that SHAppBarMessage reads and fills (APPBARDATA). */
typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
	unsigned int cbSize;
	void *hWnd;
	unsigned int uCallbackMessage;
	unsigned int uEdge;
	RECT rc;
	long lParam;
} APPBARDATA;

enum { ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3 };

#define MAX_BARS 64
static void *bars[MAX_BARS];

static int find_bar(void *hwnd)
{
	for (int i = 0; i < MAX_BARS; i++)
		if (bars[i] == hwnd) return i;
	return -1;
}

unsigned long SHAppBarMessage(unsigned int message, APPBARDATA *data)
{
	int index = find_bar(data->hWnd);
	switch (message) {
	case ABM_NEW:
		if (index >= 0 || (index = find_bar(NULL)) < 0) return 0;
		bars[index] = data->hWnd;
		return 1;
	case ABM_REMOVE:
		if (index >= 0) bars[index] = NULL;
		return 1;
	case ABM_QUERYPOS:
	case ABM_SETPOS:
		return 1;
	default:
		return 0;
	}
}

/* Registered message ids start at 0xC000, as Windows gives them. */
#define MAX_MESSAGES 256
static char *message_names[MAX_MESSAGES];

unsigned int RegisterWindowMessage(const char *name)
{
	if (name == NULL || *name == 0) return 0;
	for (int i = 0; i < MAX_MESSAGES; i++) {
		if (message_names[i] == NULL) {
			message_names[i] = strdup(name);
			return 0xC000 + i;
		}
		if (strcmp(message_names[i], name) == 0) return 0xC000 + i;
	}
	return 0;
}

int MoveWindow(void *hwnd, int x, int y, int width, int height, int repaint)
{
	return hwnd != NULL;
}
