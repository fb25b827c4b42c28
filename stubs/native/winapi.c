/* Stand-in for the few Windows entry points (kernel32, shlwapi, shell32, setupapi) that the
 * program calls and Mono does not serve. App.config maps them here with <dllmap>; the build
 * compiles this file with gcc into libsfrawin.so beside SFRA.exe. Strings come as UTF-8, as
 * Mono marshals CharSet.Auto on Linux. */
#include <string.h>
#include <stdint.h>

static unsigned int execution_state = 0x80000000u; /* ES_CONTINUOUS */

/* kernel32: there is no power manager to tell; keeps the state and returns the previous one. */
unsigned int SetThreadExecutionState(unsigned int flags)
{
    unsigned int previous = execution_state;
    execution_state = flags;
    return previous;
}

/* shlwapi: shortens a path to fit cchMax characters (with the terminator) by putting "..." in
 * place of the start of its folder part, keeping the file name. */
int PathCompactPathEx(char *out, const char *path, unsigned int cchMax, unsigned int flags)
{
    size_t len = strlen(path);
    (void)flags;
    if (out == NULL || cchMax == 0)
        return 0;
    if (len < cchMax) {
        strcpy(out, path);
        return 1;
    }
    if (cchMax <= 4) {
        memcpy(out, "...", cchMax - 1);
        out[cchMax - 1] = 0;
        return 1;
    }
    strcpy(out, "...");
    strcat(out, path + len - (cchMax - 4));
    return 1;
}

/* shell32: there is no shell icon store; no icon is found, the way the call fails on Windows. */
intptr_t SHGetFileInfo(const char *path, unsigned int attributes, void *info, unsigned int size, unsigned int flags)
{
    (void)path; (void)attributes; (void)flags;
    if (info != NULL)
        memset(info, 0, size);
    return 0;
}

/* setupapi: there is no driver store here; the copy fails as it does for a user without rights. */
int SetupCopyOEMInf(const void *source, const void *location, int mediaType, int copyStyle,
                    void *destination, unsigned int destinationSize, unsigned int *requiredSize,
                    void **destinationComponent)
{
    (void)source; (void)location; (void)mediaType; (void)copyStyle; (void)destination;
    (void)destinationSize; (void)requiredSize; (void)destinationComponent;
    return 0;
}
