/* Stand-in for Windows' user32.dll (this machine has no Windows): built as libuser32.so beside
   ORManager.exe, where Mono finds it for "user32.dll". It exports the functions the project declares,
   answering success as Windows does, keeps the registered hot keys and the installed low-level mouse
   hooks, and offers the stand-in browser (stubs/InternetExplorer.cs) two entries: StandInMouseDown calls
   every installed mouse hook with WM_LBUTTONDOWN at a screen point, StandInHotKeyOwner says which
   (window, id) registered a (modifiers, key) pair. */
#include <stdint.h>
#include <pthread.h>

#define WH_MOUSE_LL 14
#define WM_LBUTTONDOWN 0x0201
#define MAX_ENTRIES 64

typedef intptr_t (*HOOKPROC)(int code, intptr_t wParam, intptr_t lParam);
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t extraInfo; } MSLLHOOKSTRUCT;
typedef struct { intptr_t hwnd; int id; unsigned modifiers, key; } HOTKEY;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static HOOKPROC hooks[MAX_ENTRIES];
static HOTKEY hotkeys[MAX_ENTRIES];
static int hotkeyCount;
static intptr_t foreground;

int EnableWindow(intptr_t hWnd, int enable) { return 1; }
int ShowWindow(intptr_t hWnd, int nCmdShow) { return 1; }
int SetWindowPos(int hWnd, int after, int x, int y, int cx, int cy, unsigned flags) { return 1; }
int SetForegroundWindow(intptr_t hWnd) { foreground = hWnd; return 1; }
intptr_t GetForegroundWindow(void) { return foreground; }
intptr_t GetDC(intptr_t hWnd) { return hWnd; }
void ReleaseDC(intptr_t dc) { }

int RegisterHotKey(intptr_t hWnd, int id, unsigned modifiers, unsigned key)
{
    int i, ok = hotkeyCount < MAX_ENTRIES;
    pthread_mutex_lock(&lock);
    for (i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].modifiers == modifiers && hotkeys[i].key == key)
            ok = 0; /* Windows refuses a pair that is already registered */
    if (ok)
        hotkeys[hotkeyCount++] = (HOTKEY){ hWnd, id, modifiers, key };
    pthread_mutex_unlock(&lock);
    return ok;
}

int StandInHotKeyOwner(unsigned modifiers, unsigned key, intptr_t *hWnd, int *id)
{
    int i, found = 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < hotkeyCount && !found; i++)
        if (hotkeys[i].modifiers == modifiers && hotkeys[i].key == key)
        {
            *hWnd = hotkeys[i].hwnd;
            *id = hotkeys[i].id;
            found = 1;
        }
    pthread_mutex_unlock(&lock);
    return found;
}

intptr_t SetWindowsHookEx(int idHook, HOOKPROC proc, intptr_t hMod, unsigned threadId)
{
    int i;
    if (idHook != WH_MOUSE_LL)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_ENTRIES && hooks[i]; i++)
        ;
    if (i < MAX_ENTRIES)
        hooks[i] = proc;
    pthread_mutex_unlock(&lock);
    return i < MAX_ENTRIES ? i + 1 : 0;
}

int UnhookWindowsHookEx(intptr_t hhk)
{
    int ok = hhk > 0 && hhk <= MAX_ENTRIES && hooks[hhk - 1];
    if (ok)
        hooks[hhk - 1] = 0;
    return ok;
}

intptr_t CallNextHookEx(intptr_t hhk, int code, intptr_t wParam, intptr_t lParam) { return 0; }

void StandInMouseDown(int x, int y)
{
    HOOKPROC current[MAX_ENTRIES];
    MSLLHOOKSTRUCT info = { x, y, 0, 0, 0, 0 };
    int i;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_ENTRIES; i++)
        current[i] = hooks[i];
    pthread_mutex_unlock(&lock);
    for (i = 0; i < MAX_ENTRIES; i++)
        if (current[i])
            current[i](0, WM_LBUTTONDOWN, (intptr_t)&info);
}
