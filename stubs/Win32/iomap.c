/*
 * Stand-in for Windows' path handling where Mono's MONO_IOMAP does not reach: the picture files
 * that System.Drawing loads and saves (Image.FromFile, Image.Save) go straight to libgdiplus,
 * which opens them with fopen. ZalteRo builds those paths with backslashes
 * (Application.StartupPath + "\\Icon\\DLP\\Empty1.bmp"), which name no file on Linux.
 * Preloaded into the program (LD_PRELOAD, see the README), this fopen opens a path holding
 * backslashes that names no file as the same path with slashes; every other path, and a mapped
 * path that does not open, goes to the C library's fopen unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

FILE *fopen(const char *path, const char *mode)
{
    static FILE *(*next_fopen)(const char *, const char *);
    if (next_fopen == NULL)
        next_fopen = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
    if (path != NULL && strchr(path, '\\') != NULL && access(path, F_OK) != 0) {
        char *mapped = strdup(path);
        if (mapped != NULL) {
            for (char *p = mapped; *p != '\0'; p++)
                if (*p == '\\')
                    *p = '/';
            FILE *file = next_fopen(mapped, mode);
            free(mapped);
            if (file != NULL)
                return file;
        }
    }
    return next_fopen(path, mode);
}
