/* Stands in for the Windows library user32 on Linux, which has none: only the functions that
   Module calls. There is no window manager here to act on them, so each writes one line to
   standard error with what it was asked to do and returns what Windows returns. */
#include <stdio.h>

int EndDialog(void *hwnd, int result)
{
    fprintf(stderr, "EndDialog result=%d\n", result);
    return 1;
}

int SendDlgItemMessageA(void *hwnd, int id, unsigned int msg, unsigned int wParam, int lParam)
{
    fprintf(stderr, "SendDlgItemMessageA id=%d msg=%u wParam=%u lParam=%d\n", id, msg, wParam, lParam);
    return 0;
}

int SendMessageA(void *hwnd, unsigned int msg, unsigned int wParam, int lParam)
{
    fprintf(stderr, "SendMessageA msg=%u wParam=%u lParam=%d\n", msg, wParam, lParam);
    return 0;
}
