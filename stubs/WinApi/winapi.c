/* Stand-in for the Windows API calls the program P/Invokes (shell32 SHFileOperation, comctl32
 * ImageList_* drag image, user32 DestroyIcon, RegisterHotKey, UnregisterHotKey) on Linux.
 * Mono maps those DLLs to this library through ePaperDemo.exe.config (dllmap).
 * SHFileOperation really copies, moves, renames and deletes; a delete with FOF_ALLOWUNDO goes to
 * the user's trash folder (~/.local/share/Trash). The drag-image and hot-key calls only succeed. */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define FO_MOVE 1
#define FO_COPY 2
#define FO_DELETE 3
#define FO_RENAME 4
#define FOF_MULTIDESTFILES 0x1
#define FOF_ALLOWUNDO 0x40

typedef unsigned short WCHAR;

/* As the program declares it: int hwnd and hNameMappings, Unicode (UTF-16) strings. */
typedef struct {
    int hwnd;
    int wFunc;
    const WCHAR *pFrom;
    const WCHAR *pTo;
    int fFlags;
    int fAnyOperationsAborted;
    int hNameMappings;
    const WCHAR *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* A Windows path as Linux takes it: UTF-8, '\\' becomes '/'. Returns the input past its null. */
static const WCHAR *unix_path(char *out, const WCHAR *in)
{
    char *o = out, *end = out + PATH_MAX - 4;
    for (; *in && o < end; in++) {
        unsigned int c = *in;
        if (c >= 0xD800 && c < 0xDC00 && in[1] >= 0xDC00 && in[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++in - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | c >> 6; *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | c >> 12; *o++ = 0x80 | (c >> 6 & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | c >> 18; *o++ = 0x80 | (c >> 12 & 0x3F); *o++ = 0x80 | (c >> 6 & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0;
    while (*in) in++;
    size_t n = strlen(out);
    while (n > 1 && out[n - 1] == '/') out[--n] = 0;
    return in + 1;
}

static int is_dir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static int copy_file(const char *from, const char *to)
{
    struct stat st;
    if (stat(from, &st) != 0) return -1;
    if (S_ISDIR(st.st_mode)) {
        if (mkdir(to, st.st_mode & 0777) != 0 && errno != EEXIST) return -1;
        DIR *dir = opendir(from);
        if (!dir) return -1;
        struct dirent *e;
        int rc = 0;
        while (rc == 0 && (e = readdir(dir)) != NULL) {
            if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
            char a[PATH_MAX], b[PATH_MAX];
            snprintf(a, sizeof a, "%s/%s", from, e->d_name);
            snprintf(b, sizeof b, "%s/%s", to, e->d_name);
            rc = copy_file(a, b);
        }
        closedir(dir);
        return rc;
    }
    int in = open(from, O_RDONLY);
    if (in < 0) return -1;
    int out = open(to, O_WRONLY | O_CREAT | O_TRUNC, st.st_mode & 0777);
    if (out < 0) { close(in); return -1; }
    char buf[65536];
    ssize_t n;
    int rc = 0;
    while ((n = read(in, buf, sizeof buf)) > 0)
        if (write(out, buf, n) != n) { rc = -1; break; }
    if (n < 0) rc = -1;
    close(in);
    close(out);
    return rc;
}

static int remove_all(const char *path)
{
    if (is_dir(path)) {
        DIR *dir = opendir(path);
        if (!dir) return -1;
        struct dirent *e;
        while ((e = readdir(dir)) != NULL) {
            if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
            char a[PATH_MAX];
            snprintf(a, sizeof a, "%s/%s", path, e->d_name);
            if (remove_all(a) != 0) { closedir(dir); return -1; }
        }
        closedir(dir);
        return rmdir(path);
    }
    return unlink(path);
}

static int move_file(const char *from, const char *to)
{
    if (rename(from, to) == 0) return 0;
    if (errno != EXDEV) return -1;
    return copy_file(from, to) == 0 ? remove_all(from) : -1;
}

/* Moves the path into the trash folder under a free name, with the .trashinfo the desktop reads. */
static int trash(const char *path)
{
    const char *home = getenv("HOME");
    char files[PATH_MAX], info[PATH_MAX], to[PATH_MAX], name[PATH_MAX], abs[PATH_MAX];
    snprintf(files, sizeof files, "%s/.local/share/Trash/files", home ? home : "/tmp");
    snprintf(info, sizeof info, "%s/.local/share/Trash/info", home ? home : "/tmp");
    char dirs[PATH_MAX];
    snprintf(dirs, sizeof dirs, "%s/.local", home ? home : "/tmp"); mkdir(dirs, 0700);
    strcat(dirs, "/share"); mkdir(dirs, 0700);
    strcat(dirs, "/Trash"); mkdir(dirs, 0700);
    mkdir(files, 0700);
    mkdir(info, 0700);
    const char *base = strrchr(path, '/');
    base = base ? base + 1 : path;
    snprintf(name, sizeof name, "%s", base);
    snprintf(to, sizeof to, "%s/%s", files, name);
    for (int i = 2; access(to, F_OK) == 0; i++) {
        snprintf(name, sizeof name, "%s.%d", base, i);
        snprintf(to, sizeof to, "%s/%s", files, name);
    }
    if (!realpath(path, abs)) snprintf(abs, sizeof abs, "%s", path);
    if (move_file(path, to) != 0) return -1;
    char infoFile[PATH_MAX], stamp[32];
    snprintf(infoFile, sizeof infoFile, "%s/%s.trashinfo", info, name);
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    FILE *f = fopen(infoFile, "w");
    if (f) { fprintf(f, "[Trash Info]\nPath=%s\nDeletionDate=%s\n", abs, stamp); fclose(f); }
    return 0;
}

/* Splits a list of paths ended by an empty one; returns their count. */
static int split(const WCHAR *list, char paths[][PATH_MAX], int max)
{
    int n = 0;
    while (list && *list && n < max) list = unix_path(paths[n++], list);
    return n;
}

#define MAXPATHS 256
static char from[MAXPATHS][PATH_MAX], dest[MAXPATHS][PATH_MAX];

int SHFileOperationW(SHFILEOPSTRUCT *op)
{
    int count = split(op->pFrom, from, MAXPATHS);
    int destCount = split(op->pTo, dest, MAXPATHS);
    int rc = 0;
    if (count == 0) return 0x402;
    for (int i = 0; i < count && rc == 0; i++) {
        if (access(from[i], F_OK) != 0) { rc = 0x402; break; }
        if (op->wFunc == FO_DELETE) {
            rc = (op->fFlags & FOF_ALLOWUNDO) ? trash(from[i]) : remove_all(from[i]);
            continue;
        }
        if (destCount == 0) { rc = 0x402; break; }
        /* FOF_MULTIDESTFILES: pTo names one destination for each source (DE_MANYSRC1DEST when
         * it does not); else pTo is the one folder or name. */
        int multi = (op->fFlags & FOF_MULTIDESTFILES) != 0;
        if (multi && destCount != count) { rc = 0x72; break; }
        char to[PATH_MAX];
        const char *target = multi ? dest[i] : dest[0];
        const char *base = strrchr(from[i], '/');
        if (!multi && is_dir(target) && op->wFunc != FO_RENAME)
            snprintf(to, sizeof to, "%s/%s", target, base ? base + 1 : from[i]);
        else
            snprintf(to, sizeof to, "%s", target);
        if (strcmp(from[i], to) == 0) continue;
        rc = op->wFunc == FO_COPY ? copy_file(from[i], to) : move_file(from[i], to);
    }
    if (rc != 0) op->fAnyOperationsAborted = 1;
    return rc;
}

int SHFileOperation(SHFILEOPSTRUCT *op) { return SHFileOperationW(op); }

int ImageList_BeginDrag(void *himl, int i, int dx, int dy) { return 1; }
void ImageList_EndDrag(void) { }
int ImageList_DragEnter(void *hwnd, int x, int y) { return 1; }
int ImageList_DragLeave(void *hwnd) { return 1; }
int ImageList_DragMove(int x, int y) { return 1; }
int ImageList_DragShowNolock(int show) { return 1; }
int DestroyIcon(void *hIcon) { return 1; }
int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(void *hwnd, int id) { return 1; }
