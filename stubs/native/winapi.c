/* Stand-in for the few Windows entry points (kernel32, shlwapi, shell32, setupapi, mapi32) that
 * the program calls and Mono does not serve. App.config maps them here with <dllmap>; the build
 * compiles this file with gcc into libsfrawin.so beside SFRA.exe. Strings come as UTF-8, as
 * Mono marshals CharSet.Auto and Ansi on Linux. */
#include <string.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/stat.h>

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

/* mapi32 (Simple MAPI), as 008's Mailer lays it out: ULONG is 32 bits, pointers 64. */
typedef struct {
    uint32_t reserved, flags, position;
    const char *path, *name;
    void *type;
} MapiFileDesc;

typedef struct {
    uint32_t reserved;
    const char *subject, *noteText, *messageType, *dateReceived, *conversationID;
    uint32_t flags;
    void *originator;
    uint32_t recipCount;
    void *recips;
    uint32_t fileCount;
    const MapiFileDesc *files;
} MapiMessage;

/* mapi32: there is no mail program here; the message is kept as a text file (subject, each
 * attachment's name and path, then the text) in the mail folder, $SFRA_MAIL_DIR or else
 * ~/sfra-mail, as a compose window the user sends would take it. Nothing is sent. */
unsigned int MAPISendMail(uintptr_t session, uintptr_t parent, const MapiMessage *message,
                          unsigned int flags, unsigned int reserved)
{
    char dir[4096], file[4200];
    const char *env = getenv("SFRA_MAIL_DIR");
    FILE *out = NULL;
    int fd = -1;
    unsigned int i;
    (void)session; (void)parent; (void)flags; (void)reserved;
    if (env != NULL && *env)
        snprintf(dir, sizeof dir, "%s", env);
    else
        snprintf(dir, sizeof dir, "%s/sfra-mail", getenv("HOME") ? getenv("HOME") : ".");
    mkdir(dir, 0777);
    for (i = 0; fd < 0 && i < 1000; i++) {
        char stamp[32];
        time_t now = time(NULL);
        strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", localtime(&now));
        snprintf(file, sizeof file, "%s/mail-%s-%u.txt", dir, stamp, i);
        fd = open(file, O_WRONLY | O_CREAT | O_EXCL, 0666);
    }
    if (fd < 0 || (out = fdopen(fd, "w")) == NULL)
        return 2; /* MAPI_E_FAILURE */
    fprintf(out, "Subject: %s\n", message->subject ? message->subject : "");
    for (i = 0; i < message->fileCount; i++)
        fprintf(out, "Attachment: %s (%s)\n", message->files[i].name ? message->files[i].name : "",
                message->files[i].path ? message->files[i].path : "");
    fprintf(out, "\n%s\n", message->noteText ? message->noteText : "");
    return fclose(out) == 0 ? 0 : 2; /* SUCCESS_SUCCESS */
}
