/*
 * Stand-in for JT65-HF's main window (JT65-HF is a Windows program and is not rebuilt here).
 * Built as libuser32.so, Mono loads it for DllImport("user32.dll") and it exports just the
 * user32 calls that src/grabJT65HFdata.cs makes: EnumWindows, EnumChildWindows,
 * GetWindowTextW and SendMessageW (WM_GETTEXT).
 *
 * The window is played from the plain text file named by the environment variable
 * JT65HF_WINDOW_FILE: the first line is the window title, each further line the text of one
 * child control, in order. No file means JT65-HF is not running. Writing a call into the file
 * is typing it into JT65-HF. The file is read again at every call.
 *
 * Handles: 1 is the main window, 2, 3, ... are its child controls.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_LINES 64
#define MAX_TEXT 256
#define WM_GETTEXT 0x000D

typedef int (*enum_proc)(intptr_t hwnd, intptr_t lparam);

static char lines[MAX_LINES][MAX_TEXT];

/* Reads the window file; returns the number of lines (title + controls), 0 when there is none. */
static int read_window(void)
{
    const char *name = getenv("JT65HF_WINDOW_FILE");
    FILE *f = name ? fopen(name, "r") : NULL;
    int count = 0;

    if (!f)
        return 0;
    while (count < MAX_LINES && fgets(lines[count], MAX_TEXT, f))
    {
        lines[count][strcspn(lines[count], "\r\n")] = '\0';
        count++;
    }
    fclose(f);
    return count;
}

/* Copies line 'index' as UTF-16 into text (room for max characters with the ending zero). */
static int copy_text(int index, uint16_t *text, int max)
{
    int count = read_window();
    int len = 0;

    if (max <= 0)
        return 0;
    if (index < count)
    {
        const unsigned char *s = (const unsigned char *)lines[index];
        while (s[len] && len < max - 1)
        {
            text[len] = s[len];
            len++;
        }
    }
    text[len] = 0;
    return len;
}

int EnumWindows(enum_proc callback, intptr_t lparam)
{
    if (read_window() > 0)
        callback(1, lparam);
    return 1;
}

int EnumChildWindows(intptr_t parent, enum_proc callback, intptr_t lparam)
{
    int count = read_window();
    int i;

    if (parent != 1)
        return 0;
    for (i = 1; i < count; i++)
    {
        if (!callback(i + 1, lparam))
            break;
    }
    return 1;
}

int GetWindowTextW(intptr_t hwnd, uint16_t *text, int max)
{
    return copy_text((int)hwnd - 1, text, max);
}

intptr_t SendMessageW(intptr_t hwnd, unsigned int msg, intptr_t wparam, uint16_t *lparam)
{
    if (msg != WM_GETTEXT)
        return 0;
    return copy_text((int)hwnd - 1, lparam, (int)wparam);
}
