/* Stand-in for Windows user32.dll under Mono (built to libuser32.dll.so beside obnoVio.exe).
   Only the calls the program makes; X11 has no global hotkeys or Win32 messages, so each
   call answers success and does nothing. */
int ReleaseCapture(void) { return 1; }
long SendMessage(void *hWnd, int msg, long wParam, long lParam) { return 1; }
int RegisterHotKey(void *hWnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(void *hWnd, int id) { return 1; }
