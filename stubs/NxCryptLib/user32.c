/* Stands in for the user32 calls of Teldalia.Common's Win32/API.cs that the clients reach under
 * Mono: the message loop calls of Utilities.Delay and of a page's teardown (PeekMessageA,
 * DispatchMessage, RegisterWindowMessage), the foreground calls of a program's launch and of
 * the PTZ drag on a tile (AllowSetForegroundWindow, SetForegroundWindow, GetForegroundWindow),
 * the click a page sends itself after a cancelled validation (SendMessage) and the key test of
 * a held PTZ key (GetKeyState); Teldalia.Common.dll.config maps them here under Mono. Mono's
 * WinForms keeps no window message queue that a native call could read or reach, so no message
 * is ever waiting and none is delivered; the foreground window is the one last brought forward
 * through this library (none at first). */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *names[0x4000];
static unsigned int count;
static void *foreground;

/* API.Message */
typedef struct
{
    void *hWnd;
    unsigned int msg;
    void *wParam, *lParam;
    unsigned int time;
    int x, y;
} Message;

/* No message is waiting: the message is left empty. */
int PeekMessageA(Message *msg, void *hWnd, unsigned int filterMin, unsigned int filterMax, unsigned int removeMsg)
{
    (void)hWnd; (void)filterMin; (void)filterMax; (void)removeMsg;
    memset(msg, 0, sizeof *msg);
    return 0;
}

void *DispatchMessage(const Message *msg)
{
    (void)msg;
    return 0;
}

/* One number per name (names compare without case, as Windows does), from 0xC000 to 0xFFFF as
 * Windows gives them; 0 when the range is used up. */
unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int i, number = 0;
    if (!name || !*name)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < count && strcasecmp(names[i], name) != 0; i++)
        ;
    if (i == count && count < sizeof names / sizeof names[0])
        names[count++] = strdup(name);
    if (i < count)
        number = 0xC000 + i;
    pthread_mutex_unlock(&lock);
    return number;
}

int AllowSetForegroundWindow(int processId)
{
    (void)processId;
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    if (!hWnd)
        return 0;
    foreground = hWnd;
    return 1;
}

void *GetForegroundWindow(void)
{
    return foreground;
}

/* Every overload of API.SendMessage comes here; no window of Mono's WinForms is reachable, so
 * nothing is delivered. */
int SendMessage(void *hWnd, unsigned int msg, void *wParam, void *lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

/* The keyboard cannot be read: every key answers down (0x8000), so that PTZKeyController's own
 * check stops a held move two intervals after its last key-down. */
short GetKeyState(int key)
{
    (void)key;
    return (short)0x8000;
}
