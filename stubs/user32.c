/* Stand-in for Windows' user32.dll under Mono: SendMessageW keeps each window's
   word-break procedure. It wraps no text, as Mono draws its own text box. */
#include <stdint.h>

static intptr_t windows[64], procs[64];

intptr_t SendMessageW(intptr_t hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    int i = 0;
    while (i < 63 && windows[i] && windows[i] != hWnd)
        i++;
    if (msg == 0xD0) /* EM_SETWORDBREAKPROC */
    {
        windows[i] = hWnd;
        procs[i] = lParam;
    }
    return msg == 0xD1 && windows[i] == hWnd ? procs[i] : 0;
}
