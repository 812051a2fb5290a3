/* Stand-in for user32.dll: the Windows calls Mono lacks (GetFocus, MapVirtualKey, ReleaseCapture), built by the build with gcc. */
#include <stdint.h>

typedef intptr_t (*focus_lookup)(void);
typedef int (*capture_release)(void);

/* Handed over by the managed side (User32Stub.User32Callbacks.Register), which knows WinForms' focus and capture. */
static focus_lookup get_focus;
static capture_release release_capture;

void User32RegisterCallbacks(focus_lookup focus, capture_release capture)
{
    get_focus = focus;
    release_capture = capture;
}

/* Handle of the window that has the keyboard focus, or 0 when none has it. */
intptr_t GetFocus(void)
{
    return get_focus ? get_focus() : 0;
}

/* Releases the mouse capture; nonzero on success. */
int ReleaseCapture(void)
{
    return release_capture ? release_capture() : 0;
}

#define MAPVK_VK_TO_CHAR 2

/* MAPVK_VK_TO_CHAR: the unshifted character of a virtual key (US layout), 0 for a key without one. */
unsigned int MapVirtualKey(unsigned int code, unsigned int mapType)
{
    if (mapType != MAPVK_VK_TO_CHAR)
        return 0;
    if ((code >= '0' && code <= '9') || (code >= 'A' && code <= 'Z'))
        return code;
    if (code >= 0x60 && code <= 0x69)           /* VK_NUMPAD0 .. VK_NUMPAD9 */
        return '0' + (code - 0x60);
    switch (code)
    {
    case 0x08: return '\b';                     /* VK_BACK */
    case 0x09: return '\t';                     /* VK_TAB */
    case 0x0D: return '\r';                     /* VK_RETURN */
    case 0x1B: return 0x1B;                     /* VK_ESCAPE */
    case 0x20: return ' ';                      /* VK_SPACE */
    case 0x6A: return '*';                      /* VK_MULTIPLY */
    case 0x6B: return '+';                      /* VK_ADD */
    case 0x6D: return '-';                      /* VK_SUBTRACT */
    case 0x6E: return '.';                      /* VK_DECIMAL */
    case 0x6F: return '/';                      /* VK_DIVIDE */
    case 0xBA: return ';';                      /* VK_OEM_1 */
    case 0xBB: return '=';                      /* VK_OEM_PLUS */
    case 0xBC: return ',';                      /* VK_OEM_COMMA */
    case 0xBD: return '-';                      /* VK_OEM_MINUS */
    case 0xBE: return '.';                      /* VK_OEM_PERIOD */
    case 0xBF: return '/';                      /* VK_OEM_2 */
    case 0xC0: return '`';                      /* VK_OEM_3 */
    case 0xDB: return '[';                      /* VK_OEM_4 */
    case 0xDC: return '\\';                     /* VK_OEM_5 */
    case 0xDD: return ']';                      /* VK_OEM_6 */
    case 0xDE: return '\'';                     /* VK_OEM_7 */
    }
    return 0;
}
