/*
 * Stand-in for the Windows desktop that Mono lacks on Linux: the few user32, kernel32, advapi32 and
 * shell32 functions that Assist and Settings import, in one library that each exe's dllmap config
 * (written by ../../run) names in place of those DLLs. Nothing here reaches a real desktop.
 *
 * The open windows are the lines of the text file named by STANDIN_WINDOWS_FILE, one title a line;
 * a window's handle is its line number (from 1) in the file as it was last read. WM_CLOSE removes
 * that window's line from the file. A shutdown request (ExitWindowsEx) is appended as a line to the
 * file named by STANDIN_SHUTDOWN_LOG; nothing is shut down. The special folder that
 * SHGetSpecialFolderPath gives is STANDIN_SYSTEM_FOLDER. Strings are UTF-8, Mono's ANSI off Windows.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_WINDOWS 1024
#define MAX_TITLE 4096
#define WM_CLOSE 0x0010

typedef int BOOL;
typedef void *HANDLE;
typedef BOOL (*WNDENUMPROC)(HANDLE hwnd, HANDLE lParam);

static char *titles[MAX_WINDOWS];
static int windowCount;

/* Reads the window file again; blank lines are no window. */
static void readWindows(void)
{
    char line[MAX_TITLE];
    const char *path = getenv("STANDIN_WINDOWS_FILE");
    FILE *file = path ? fopen(path, "r") : NULL;

    for (int i = 0; i < windowCount; i++)
        free(titles[i]);
    windowCount = 0;
    while (file && windowCount < MAX_WINDOWS && fgets(line, sizeof line, file)) {
        line[strcspn(line, "\r\n")] = '\0';
        if (line[0] != '\0')
            titles[windowCount++] = strdup(line);
    }
    if (file)
        fclose(file);
}

static const char *titleOf(HANDLE hwnd)
{
    long index = (long)hwnd - 1;
    return index >= 0 && index < windowCount ? titles[index] : NULL;
}

/* Takes the first line equal to title out of the window file. */
static void removeWindow(const char *title)
{
    char line[MAX_TITLE];
    const char *path = getenv("STANDIN_WINDOWS_FILE");
    FILE *file = path ? fopen(path, "r") : NULL;
    char *kept = NULL;
    size_t keptSize = 0;
    FILE *out = open_memstream(&kept, &keptSize);
    int removed = 0;

    while (file && fgets(line, sizeof line, file)) {
        char bare[MAX_TITLE];
        strcpy(bare, line);
        bare[strcspn(bare, "\r\n")] = '\0';
        if (!removed && strcmp(bare, title) == 0)
            removed = 1;
        else
            fputs(line, out);
    }
    fclose(out);
    if (file) {
        fclose(file);
        if (removed && (file = fopen(path, "w"))) {
            fwrite(kept, 1, keptSize, file);
            fclose(file);
        }
    }
    free(kept);
}

BOOL EnumWindows(WNDENUMPROC callback, HANDLE lParam)
{
    readWindows();
    for (long i = 0; i < windowCount; i++)
        if (!callback((HANDLE)(i + 1), lParam))
            break;
    return 1;
}

int GetWindowTextLength(HANDLE hwnd)
{
    const char *title = titleOf(hwnd);
    return title ? (int)strlen(title) : 0;
}

int GetWindowText(HANDLE hwnd, char *text, int maxCount)
{
    const char *title = titleOf(hwnd);
    if (!title || maxCount <= 0)
        return 0;
    snprintf(text, maxCount, "%s", title);
    return (int)strlen(text);
}

BOOL IsWindowVisible(HANDLE hwnd)
{
    return titleOf(hwnd) != NULL;
}

/* The shell's window is the one that Windows titles "Program Manager", when the desktop has it. */
HANDLE GetShellWindow(void)
{
    readWindows();
    for (long i = 0; i < windowCount; i++)
        if (strcmp(titles[i], "Program Manager") == 0)
            return (HANDLE)(i + 1);
    return NULL;
}

HANDLE SendMessage(HANDLE hwnd, unsigned int msg, HANDLE wParam, HANDLE lParam)
{
    const char *title = titleOf(hwnd);
    if (msg == WM_CLOSE && title)
        removeWindow(title);
    return NULL;
}

BOOL ExitWindowsEx(int flags, int reason)
{
    const char *path = getenv("STANDIN_SHUTDOWN_LOG");
    FILE *log = path ? fopen(path, "a") : NULL;
    if (!log)
        return 0;
    fprintf(log, "%ld ExitWindowsEx flags=0x%x reason=0x%x\n", (long)time(NULL), flags, reason);
    fclose(log);
    return 1;
}

/* The pseudo handle that Windows gives for the current process. */
HANDLE GetCurrentProcess(void)
{
    return (HANDLE)-1;
}

BOOL OpenProcessToken(HANDLE process, int access, HANDLE *token)
{
    *token = process;
    return 1;
}

/* A privilege's locally unique id, made from its name. */
BOOL LookupPrivilegeValue(const char *system, const char *name, long long *luid)
{
    *luid = 0;
    for (const char *c = name; c && *c; c++)
        *luid = *luid * 31 + *c;
    return name != NULL;
}

BOOL AdjustTokenPrivileges(HANDLE token, BOOL disableAll, void *newState, int length, void *previous, void *returnLength)
{
    return token != NULL;
}

BOOL SHGetSpecialFolderPath(HANDLE owner, char *path, int folder, BOOL create)
{
    const char *folderPath = getenv("STANDIN_SYSTEM_FOLDER");
    if (!folderPath)
        return 0;
    snprintf(path, 260, "%s", folderPath);
    return 1;
}
