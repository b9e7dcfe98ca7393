/* Stands in for the Windows library kernel32 on Linux, which has none: only the functions that
   Module calls. The Windows directory is the value of the environment variable SystemRoot. */
#include <stdlib.h>
#include <string.h>

int lstrlenA(const char *s)
{
    return s ? (int)strlen(s) : 0;
}

/* Copies SystemRoot followed by suffix into buf and returns its length when it fits with its NUL;
   otherwise returns the size that it needs and leaves buf alone. 0 when SystemRoot is unset. */
static unsigned int copy_directory(const char *suffix, char *buf, unsigned int size)
{
    const char *root = getenv("SystemRoot");
    if (root == NULL)
        return 0;
    size_t len = strlen(root) + strlen(suffix);
    if (len + 1 > size)
        return (unsigned int)(len + 1);
    strcpy(buf, root);
    strcat(buf, suffix);
    return (unsigned int)len;
}

unsigned int GetWindowsDirectoryA(char *buf, unsigned int size)
{
    return copy_directory("", buf, size);
}

unsigned int GetSystemDirectoryA(char *buf, unsigned int size)
{
    return copy_directory("\\System32", buf, size);
}
