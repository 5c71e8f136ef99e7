/* Stand-in for UPKPacker.DLL: its archives are tar files, made and read by tar. */
#include <locale.h>
#include <spawn.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <uchar.h>

extern char **environ;

static char *utf8(const char16_t *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    mbstate_t state = {0};
    setlocale(LC_CTYPE, "C.UTF-8");
    for (size_t i = 0; i <= n; i++)
        p += c16rtomb(p, s[i], &state);
    return out;
}

static int tar(const char *flags, char *archive, char *folder, char *file)
{
    char *argv[] = {"tar", (char *)flags, archive, "-C", folder, file, NULL};
    pid_t pid;
    int status = -1;
    if (posix_spawnp(&pid, "tar", NULL, NULL, argv, environ) == 0)
        waitpid(pid, &status, 0);
    free(archive);
    free(folder);
    return status;
}

int UPKrepack(const char16_t *SourceDir, const char16_t *OutDir, int OutPutLog, const char16_t *LogFileName)
{
    char *folder = utf8(SourceDir), *archive, *end = strchr(folder, 0) - 1;
    while (end > folder && *end == '/')
        *end-- = 0;
    if (OutDir)
        archive = utf8(OutDir);
    else
        strcat(strcpy(archive = malloc(strlen(folder) + 5), folder), ".upk");
    return tar(OutPutLog ? "-cvf" : "-cf", archive, folder, ".");
}

int UPKunpack(const char16_t *FileName, const char16_t *OutDir, int OutPutLog, const char16_t *LogFileName)
{
    char *archive = utf8(FileName), *folder, *dot;
    if (OutDir)
        folder = utf8(OutDir);
    else {
        folder = strdup(archive);
        if ((dot = strrchr(folder, '.')) && !strchr(dot, '/'))
            *dot = 0;
    }
    mkdir(folder, 0777);
    return tar(OutPutLog ? "-xvf" : "-xf", archive, folder, NULL);
}

char16_t *PrintVer(void)
{
    static const char16_t version[] = u"1.0";
    return memcpy(malloc(sizeof version), version, sizeof version);
}
