/* Stand-in for user32.dll (see README): the window and hotkey calls of the project. Hotkeys are accepted
   (a hotkey's WM_HOTKEY message is not produced here), no window is found by name, messages sent to a
   window handle are accepted and answered with 0, and releasing the mouse capture succeeds. */
#include <stdint.h>

int RegisterHotKey(intptr_t window, int id, int modifiers, int key) { return 1; }

int UnregisterHotKey(intptr_t window, int id) { return 1; }

intptr_t FindWindow(const char *className, const char *windowName) { return 0; }

intptr_t SendMessage(intptr_t window, unsigned int message, intptr_t wParam, intptr_t lParam) { return 0; }

int ReleaseCapture(void) { return 1; }
