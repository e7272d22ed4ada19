/*
 * Stand-in for the native firmware programmer (FirmwareProgrammer), the programming side of the pump
 * tool that writes a firmware file into a tool started in programming mode. The tool's memory in
 * programming mode is a folder, named by the setting "ProgrammerFolder" in the program's config
 * (CompactPumpe.exe.config beside this library; a relative path is taken from that folder too).
 * The tool is in programming mode while that folder exists; an update writes the firmware file into it.
 * Built by CompactPumpe/CompactPumpe.csproj with gcc into libFirmwareProgrammer.so.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

typedef void (*ProgressCallback)(int value);

/* The folder from the setting into dir; 0 where there is no setting. */
static int Folder(char *dir, size_t size)
{
    Dl_info info;
    char here[4096], text[16384], *home, *p, *end;
    if (!dladdr((void *)Folder, &info))
        return 0;
    snprintf(here, sizeof here, "%s", info.dli_fname);
    snprintf(dir, size, "%s/CompactPumpe.exe.config", home = dirname(here));
    FILE *f = fopen(dir, "r");
    if (!f)
        return 0;
    text[fread(text, 1, sizeof text - 1, f)] = 0;
    fclose(f);
    if (!(p = strstr(text, "key=\"ProgrammerFolder\"")) || !(p = strstr(p, "value=\"")) || !(end = strchr(p += 7, '"')))
        return 0;
    *end = 0;
    if (*p == '/')
        snprintf(dir, size, "%s", p);
    else
        snprintf(dir, size, "%s/%s", home, p);
    return 1;
}

/* Number of tools in programming mode: 1 while the folder exists. */
int GetDeviceCount(void)
{
    char dir[4096];
    struct stat st;
    return Folder(dir, sizeof dir) && stat(dir, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Writes the file into the folder under its name; progress 0-100 erasing, 101-200 programming.
   0 on success, else the error number (errno, or -1 with no tool). */
int TransmitProgramm(ProgressCallback callback, const char *file)
{
    char dir[4096], path[8192], name[4096];
    FILE *in = fopen(file, "rb"), *out;
    if (!in)
        return errno ? errno : -1;
    char *data = NULL;
    size_t got = 0, size = 0, n;
    do
    {
        if (got == size)
            data = realloc(data, size = 2 * size + 65536);
        got += n = fread(data + got, 1, size - got, in);
    } while (n > 0);
    int error = ferror(in) ? (errno ? errno : -1) : 0;
    fclose(in);
    snprintf(name, sizeof name, "%s", file);
    if (!error && !GetDeviceCount())
        error = -1;
    else if (!error && Folder(dir, sizeof dir))
        snprintf(path, sizeof path, "%s/%s", dir, basename(name));
    if (!error && !(out = fopen(path, "wb")))
        error = errno;
    if (error)
    {
        free(data);
        return error;
    }
    for (int i = 0; i <= 100; i += 10, usleep(30000))
        callback(i);
    for (int k = 1; k <= 20; k++, usleep(30000))
    {
        fwrite(data + got * (k - 1) / 20, 1, got * k / 20 - got * (k - 1) / 20, out);
        fflush(out);
        callback(100 + 5 * k);
    }
    error = fclose(out) ? errno : 0;
    free(data);
    return error;
}
