/*
 * Win32 stand-in: a stand-in for the Windows DLLs kernel32, advapi32, mpr, netapi32 and
 * user32, for running on Linux/Mono. Only the entry points the product's code declares
 * ([DllImport] in 005 CFileNaitiveMethod, NativeMethods in 003/011, 009 Program.cs).
 *
 * Built by the build (Directory.Build.targets, target BuildWin32Stub) with gcc into
 * libemFEwin32.so beside each assembly that sets <UseWin32Stub>true</UseWin32Stub>; Mono
 * finds it through the dllmap in stubs/win32/win32.dll.config, copied as <assembly>.config.
 *
 * Real work where Linux can: GetDiskFreeSpaceW (statvfs), CreateSymbolicLinkW (symlink),
 * WNetAddConnection2W (the share's folder must be reachable here).
 * Elsewhere a plain answer that lets the code go on: there are no tokens or privileges to
 * adjust (reported as done), no NTFS compression, no Windows network drives or shares,
 * and no windows to bring forward.
 * Strings arrive as UTF-16 (CharSet.Unicode); errors are left in errno, which Mono
 * reports through Marshal.GetLastWin32Error for SetLastError imports.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

typedef int32_t BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef void *HANDLE;

#define ERROR_SUCCESS           0
#define ERROR_NOT_SUPPORTED     50
#define ERROR_NO_SUCH_PRIVILEGE 1313
#define ERROR_BAD_NET_NAME      67
#define ERROR_NOT_CONNECTED     2250
#define NERR_NetNameNotFound    2310

/* UTF-16 to a malloc'ed UTF-8 path, '\' turned into '/'. NULL for a NULL input. */
static char *path_from_utf16(const WCHAR *s)
{
    size_t n = 0, i, o = 0;
    char *r;
    if (s == NULL)
        return NULL;
    while (s[n] != 0)
        n++;
    r = malloc(n * 3 + 1);
    if (r == NULL)
        return NULL;
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c <= 0xDBFF && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            r[o++] = (char)c;
        } else if (c < 0x800) {
            r[o++] = (char)(0xC0 | (c >> 6));
            r[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            r[o++] = (char)(0xE0 | (c >> 12));
            r[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            r[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            r[o++] = (char)(0xF0 | (c >> 18));
            r[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            r[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            r[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    r[o] = 0;
    return r;
}

static int wcs_equal_ascii(const WCHAR *w, const char *a)
{
    while (*a != 0 && *w == (WCHAR)(unsigned char)*a) {
        w++;
        a++;
    }
    return *a == 0 && *w == 0;
}

/* ---------------- kernel32 ---------------- */

/* No NTFS compression control on Linux. */
BOOL DeviceIoControl(HANDLE hDevice, DWORD code, void *inBuf, DWORD inSize, void *outBuf,
                     DWORD outSize, DWORD *bytesReturned, void *overlapped)
{
    (void)hDevice; (void)code; (void)inBuf; (void)inSize; (void)outBuf; (void)outSize; (void)overlapped;
    if (bytesReturned != NULL)
        *bytesReturned = 0;
    errno = ERROR_NOT_SUPPORTED;
    return 0;
}

/* The current-process pseudo handle, as on Windows. */
HANDLE GetCurrentProcess(void)
{
    return (HANDLE)(intptr_t)-1;
}

/* Handles given out here hold nothing. */
BOOL CloseHandle(HANDLE h)
{
    (void)h;
    return 1;
}

/* Cluster geometry and free/total clusters of the file system holding root (statvfs).
 * NULL = the current directory; "" fails as on Windows. Counts are capped at 32 bits. */
BOOL GetDiskFreeSpaceW(const WCHAR *root, DWORD *sectorsPerCluster, DWORD *bytesPerSector,
                       DWORD *freeClusters, DWORD *totalClusters)
{
    struct statvfs st;
    char *path = root != NULL ? path_from_utf16(root) : strdup(".");
    unsigned long block;
    int rc;
    if (path == NULL) {
        errno = ENOMEM;
        return 0;
    }
    if (path[0] == 0) {
        free(path);
        errno = ENOENT;
        return 0;
    }
    rc = statvfs(path, &st);
    free(path);
    if (rc != 0)
        return 0;
    block = st.f_frsize != 0 ? st.f_frsize : st.f_bsize;
    if (block >= 512 && block % 512 == 0) {
        *bytesPerSector = 512;
        *sectorsPerCluster = (DWORD)(block / 512);
    } else {
        *bytesPerSector = (DWORD)block;
        *sectorsPerCluster = 1;
    }
    *freeClusters = st.f_bavail > 0xFFFFFFFFu ? 0xFFFFFFFFu : (DWORD)st.f_bavail;
    *totalClusters = st.f_blocks > 0xFFFFFFFFu ? 0xFFFFFFFFu : (DWORD)st.f_blocks;
    errno = 0;
    return 1;
}

/* symlink(target, link); the flags (file/directory link) mean nothing on Linux. 0 = failure
 * (BOOLEAN on Windows, returned widened to the int the declaration reads). */
int32_t CreateSymbolicLinkW(const WCHAR *link, const WCHAR *target, DWORD flags)
{
    char *l = path_from_utf16(link);
    char *t = path_from_utf16(target);
    int rc = -1;
    (void)flags;
    if (l != NULL && t != NULL)
        rc = symlink(t, l);
    else
        errno = EINVAL;
    free(l);
    free(t);
    return rc == 0 ? 1 : 0;
}

/* ---------------- advapi32 ---------------- */

/* There is no access token on Linux: a placeholder handle that CloseHandle accepts. */
BOOL OpenProcessToken(HANDLE process, DWORD access, HANDLE *token)
{
    (void)process; (void)access;
    *token = (HANDLE)(intptr_t)1;
    return 1;
}

typedef struct {
    DWORD LowPart;
    int32_t HighPart;
} LUID;

/* The LUID Windows gives the privileges asked for here; any other name is unknown. */
BOOL LookupPrivilegeValueW(const WCHAR *systemName, const WCHAR *name, LUID *luid)
{
    (void)systemName;
    if (name != NULL && wcs_equal_ascii(name, "SeRestorePrivilege")) {
        luid->LowPart = 18;
        luid->HighPart = 0;
        return 1;
    }
    errno = ERROR_NO_SUCH_PRIVILEGE;
    return 0;
}

/* Nothing to adjust: reported as done. */
BOOL AdjustTokenPrivileges(HANDLE token, BOOL disableAll, void *newState, DWORD bufferLength,
                           void *previousState, DWORD *returnLength)
{
    (void)token; (void)disableAll; (void)newState; (void)bufferLength; (void)previousState;
    if (returnLength != NULL)
        *returnLength = 0;
    errno = ERROR_SUCCESS;
    return 1;
}

/* ---------------- mpr ---------------- */

/* No path is on a Windows network drive. */
DWORD WNetGetUniversalNameW(const WCHAR *localPath, DWORD infoLevel, void *buffer, DWORD *bufferSize)
{
    (void)localPath; (void)infoLevel; (void)buffer; (void)bufferSize;
    return ERROR_NOT_CONNECTED;
}

/* The NETRESOURCE the caller passes (four ints, then the four string pointers). */
typedef struct {
    DWORD dwScope, dwType, dwDisplayType, dwUsage;
    WCHAR *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCEW;

/* No Windows networking: a share "connects" when its name is a folder this machine reaches
 * (a mounted share, or the root a local path resolves to); the credentials are not checked. */
static DWORD share_reachable(const WCHAR *name, DWORD notReached)
{
    struct stat st;
    char *path = path_from_utf16(name);
    DWORD ret = (path != NULL && stat(path, &st) == 0 && S_ISDIR(st.st_mode)) ? ERROR_SUCCESS : notReached;
    free(path);
    return ret;
}

DWORD WNetAddConnection2W(NETRESOURCEW *netResource, const WCHAR *password, const WCHAR *userName, DWORD flags)
{
    (void)password; (void)userName; (void)flags;
    return share_reachable(netResource->lpRemoteName, ERROR_BAD_NET_NAME);
}

DWORD WNetCancelConnection2W(const WCHAR *name, DWORD flags, BOOL force)
{
    (void)flags; (void)force;
    return share_reachable(name, ERROR_NOT_CONNECTED);
}

/* ---------------- netapi32 ---------------- */

/* This machine shares no folders: success with no entries. */
DWORD NetShareEnum(const WCHAR *server, DWORD level, void **buf, DWORD prefMaxLen,
                   DWORD *entriesRead, DWORD *totalEntries, DWORD *resumeHandle)
{
    (void)server; (void)level; (void)prefMaxLen; (void)resumeHandle;
    *buf = NULL;
    *entriesRead = 0;
    *totalEntries = 0;
    return ERROR_SUCCESS;
}

/* No share of that name. */
DWORD NetShareGetInfo(const WCHAR *server, const WCHAR *netName, DWORD level, void **buf)
{
    (void)server; (void)netName; (void)level;
    *buf = NULL;
    return NERR_NetNameNotFound;
}

DWORD NetApiBufferFree(void *buf)
{
    free(buf);
    return ERROR_SUCCESS;
}

/* ---------------- user32 ---------------- */

/* No window handles here: "was not visible". */
BOOL ShowWindow(HANDLE hWnd, int cmdShow)
{
    (void)hWnd; (void)cmdShow;
    return 0;
}

/* The window was not brought to the foreground. */
BOOL SetForegroundWindow(HANDLE hWnd)
{
    (void)hWnd;
    return 0;
}
