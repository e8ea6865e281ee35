/* Stand-in for Windows' user32.dll, built into libuser32.so beside the program when not on Windows.
 * It keeps the table of registered hotkeys and refuses a taken one as Windows does, but no key press
 * reaches the program through it; mouse_event stands for the mouse, a device, and only returns. */
#include <stdint.h>

#define MAX_HOTKEYS 1024

struct hotkey { intptr_t hwnd; int id; int modifiers; int vk; int used; };

static struct hotkey hotkeys[MAX_HOTKEYS];

int RegisterHotKey(intptr_t hwnd, int id, int modifiers, int vk)
{
    int i, slot = -1;
    for (i = 0; i < MAX_HOTKEYS; i++) {
        if (!hotkeys[i].used) {
            if (slot < 0)
                slot = i;
        } else if ((hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)
                   || (hotkeys[i].modifiers == modifiers && hotkeys[i].vk == vk)) {
            return 0;
        }
    }
    if (slot < 0)
        return 0;
    hotkeys[slot].hwnd = hwnd;
    hotkeys[slot].id = id;
    hotkeys[slot].modifiers = modifiers;
    hotkeys[slot].vk = vk;
    hotkeys[slot].used = 1;
    return 1;
}

int UnregisterHotKey(intptr_t hwnd, int id)
{
    int i;
    for (i = 0; i < MAX_HOTKEYS; i++) {
        if (hotkeys[i].used && hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            hotkeys[i].used = 0;
            return 1;
        }
    }
    return 0;
}

void mouse_event(unsigned int flags, unsigned int dx, unsigned int dy, unsigned int data, uintptr_t extra)
{
}
