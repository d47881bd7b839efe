/*
 * The resource patcher of "AzureMobile" (Patcher.cs, PatcherSpace.Patcher), written from what
 * Patcher.cs and ResourceUpdate.cs expect of it; and Launcher_unpack7zPack (LauncherDll.cs).
 *
 * Local state, under the resource path:
 *   patcher/config/game_ver.sw   "base:B\nversion:V\n": the res_base version the resources stand
 *                                 on and the resource version they reached
 *   patcher/config/files.lst     the files the patcher has written, one relative path a line
 * The server's resource version list, {address}/{project}/res_version.xml (or the list the
 * directory server sent, newVersionFromDirInfo):
 *   <res_version value="V"><pack from="A" to="B" size="N" md5="..."/>...</res_version>
 * Pack A->B is {address}/{project}/{packprefix}A-B{packext}, an archive (7z, zip or tar) of the
 * files that change from A to B, unpacked over the resource path.
 *
 * Every download goes through the C# callbacks (downloadFile, downloadFileResumable, which checks
 * the MD5); progress, status, message boxes and disk checks too. The stages run on Patcher.cs's
 * worker thread.
 */
#include <errno.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>
#include <archive.h>
#include <archive_entry.h>
#include "AzureMobile.h"

enum { ERR_OK, ERR_FAIL, ERR_CANCEL, ERR_RESTART };
enum { STAGE_NONE, STAGE_CHECK_LOCAL, STAGE_CHECK_SERVER, STAGE_UPDATE, STAGE_DEFRAG };
enum { MB_NONE, MB_OK, MB_YES_NO, MB_OK_CANCEL };           /* UpdateMessageBox.MessageBoxType */
enum { MBR_NONE, MBR_OK, MBR_YES, MBR_NO, MBR_CANCEL };     /* UpdateMessageBox.MessageBoxResult */

typedef uint16_t wchar16;   /* LPWStr as Mono marshals it: UTF-16 */

#pragma pack(push, 4)
typedef struct
{
    int minimumVersion;
    int resBaseVersion;
    bool resBaseCanDowngrade;
    const wchar16 *resBasePath, *resourcePath, *previewPath, *cachePath, *stringTableContent,
        *packprefix, *packext, *project, *address, *backup_address, *backup_address2,
        *newVersionFromDirInfo;
    bool previewSwitch;
    bool isEvaluation;
} PatcherConfig;
#pragma pack(pop)

typedef void (*OnFileStart)(void *param, int64_t totalSize);
typedef void (*OnFileDone)(void *param);
typedef bool (*OnProgressChange)(void *param, int64_t finishedSize);
typedef void (*OnRetError)(void *param, int errorCode);
typedef void (*OnNetError)(void *param, int errorCode, int internalErrCode);

typedef struct
{
    OnFileStart onFileStart;
    OnFileDone onFileDone;
    OnProgressChange onProgressChange;
    OnRetError onRetError;
    OnNetError onNetError;
} DownloadFileCallback;

typedef void (*ForEachFileFunc)(void *userdata, const char *filePath);

/* The C# side, as Patcher.initReversePInvoke hands it over. */
static void (*cs_setTotalProgress)(double);
static void (*cs_setCurrentProgress)(double);
static void (*cs_setStatusText)(const char *);
static void (*cs_setErrorText)(const char *);
static bool (*cs_checkDiskFreeSpace)(const char *path, uint64_t size);
static int (*cs_popMessageBox)(const char *message, int type);
static bool (*cs_needConfirmWirelessDownloading)(bool *canDownload);
static void (*cs_setConfirmWirelessDownloadingResult)(bool canDownload);
static bool (*cs_clearInstalledExpansionPack)(void);
static bool (*cs_copyResBaseFiles)(void);
static void (*cs_forEachFile)(const char *dir, void *userdata, ForEachFileFunc func);
static void (*cs_deleteDirectory)(const char *dir);
static bool (*cs_downloadFile)(const char *url, const char *localPath, int timeout, void *param, DownloadFileCallback callback);
static bool (*cs_downloadFileResumable)(const char *url, const char *localPath, const char *md5, void *param, DownloadFileCallback callback);

#define SETTER(name, var) void Patcher_init_##name(void *func) { *(void **)&var = func; }
SETTER(setTotalProgress, cs_setTotalProgress)
SETTER(setCurrentProgress, cs_setCurrentProgress)
SETTER(setStatusText, cs_setStatusText)
SETTER(setErrorText, cs_setErrorText)
SETTER(checkDiskFreeSpace, cs_checkDiskFreeSpace)
SETTER(popMessageBox, cs_popMessageBox)
SETTER(needConfirmWirelessDownloading, cs_needConfirmWirelessDownloading)
SETTER(setConfirmWirelessDownloadingResult, cs_setConfirmWirelessDownloadingResult)
SETTER(clearInstalledExpansionPack, cs_clearInstalledExpansionPack)
SETTER(copyResBaseFiles, cs_copyResBaseFiles)
SETTER(forEachFile, cs_forEachFile)
SETTER(deleteDirectory, cs_deleteDirectory)
SETTER(downloadFile, cs_downloadFile)
SETTER(downloadFileResumable, cs_downloadFileResumable)

/* The C# side calls back into the functions this side gave it. */
void Patcher_downloadFile_callOnFileStart(OnFileStart f, void *param, int64_t totalSize) { f(param, totalSize); }
void Patcher_downloadFile_callOnFileDone(OnFileDone f, void *param) { f(param); }
bool Patcher_downloadFile_callOnProgressChange(OnProgressChange f, void *param, int64_t finishedSize) { return f(param, finishedSize); }
void Patcher_downloadFile_callOnRetError(OnRetError f, void *param, int errorCode) { f(param, errorCode); }
void Patcher_downloadFile_callOnNetError(OnNetError f, void *param, int errorCode, int internalErrCode) { f(param, errorCode, internalErrCode); }
void Patcher_forEachFile_callCallback(ForEachFileFunc f, void *userdata, const char *filePath) { f(userdata, filePath); }

typedef struct { int from, to; int64_t size; char md5[64]; } Pack;

static struct
{
    int minimumVersion, resBaseVersion;
    bool resBaseCanDowngrade;
    char *resBasePath, *resourcePath, *cachePath, *stringTable, *packprefix, *packext, *project,
        *address[3], *newVersionFromDirInfo;
} s_cfg;

static volatile int s_stage;
static volatile int s_cancel;
static int s_localVersion = -1, s_localBase = -1, s_serverVersion = -1;
static int64_t s_totalSize, s_doneSize;
static const wchar16 s_empty16[1];

/* UTF-16 to a new UTF-8 string ("" for NULL). */
static char *utf8(const wchar16 *w)
{
    size_t n = 0;
    while (w && w[n])
        n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80)
            *p++ = (char)c;
        else if (c < 0x800)
            *p++ = (char)(0xC0 | c >> 6), *p++ = (char)(0x80 | (c & 0x3F));
        else if (c < 0x10000)
            *p++ = (char)(0xE0 | c >> 12), *p++ = (char)(0x80 | (c >> 6 & 0x3F)), *p++ = (char)(0x80 | (c & 0x3F));
        else
            *p++ = (char)(0xF0 | c >> 18), *p++ = (char)(0x80 | (c >> 12 & 0x3F)),
            *p++ = (char)(0x80 | (c >> 6 & 0x3F)), *p++ = (char)(0x80 | (c & 0x3F));
    }
    *p = 0;
    return s;
}

static char *path_of(const char *dir, const char *name)
{
    size_t n = strlen(dir) + strlen(name) + 2;
    char *s = malloc(n);
    snprintf(s, n, "%s/%s", dir, name);
    return s;
}

static void make_dirs(const char *path)
{
    char *p = strdup(path);
    for (char *q = p + 1; *q; q++)
        if (*q == '/')
        {
            *q = 0;
            mkdir(p, 0755);
            *q = '/';
        }
    mkdir(p, 0755);
    free(p);
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *s = malloc(n + 1);
    s[fread(s, 1, n, f)] = 0;
    fclose(f);
    return s;
}

/* The value of attribute name in the element text starting at tag (up to its '>'), or false. */
static bool attr(const char *tag, const char *name, char *out, size_t size)
{
    const char *end = strchr(tag, '>');
    size_t n = strlen(name);
    for (const char *p = strstr(tag, name); p && (!end || p < end); p = strstr(p + 1, name))
    {
        if ((p == tag || p[-1] == ' ' || p[-1] == '\t' || p[-1] == '\n') && strncmp(p + n, "=\"", 2) == 0)
        {
            const char *v = p + n + 2, *q = strchr(v, '"');
            if (!q || (end && q > end))
                return false;
            snprintf(out, size, "%.*s", (int)(q - v), v);
            return true;
        }
    }
    return false;
}

/* The patcher's string table (<item origin="..." translation="..."/>): the translation, else the key. */
static const char *text(const char *key)
{
    static __thread char buf[512];
    char pattern[256];
    snprintf(pattern, sizeof pattern, "origin=\"%s\"", key);
    const char *p = s_cfg.stringTable ? strstr(s_cfg.stringTable, pattern) : NULL;
    while (p && p > s_cfg.stringTable && p[-1] != '<')
        p--;
    if (p && attr(p, "translation", buf, sizeof buf))
        return buf;
    return key;
}

static void status(const char *key) { if (cs_setStatusText) cs_setStatusText(text(key)); }
static void total_progress(double v) { if (cs_setTotalProgress) cs_setTotalProgress(v); }

static void error(const char *fmt, const char *arg)
{
    char line[1024];
    snprintf(line, sizeof line, fmt, text(arg));
    native_log(LOG_WARNING, "Patcher: %s", line);
    if (cs_setErrorText)
        cs_setErrorText(line);
}

/* --- local state ---------------------------------------------------------------------------- */

static char *config_path(const char *name)
{
    char *dir = path_of(s_cfg.resourcePath, "patcher/config");
    make_dirs(dir);
    char *p = path_of(dir, name);
    free(dir);
    return p;
}

static void load_local(void)
{
    char *path = config_path("game_ver.sw");
    char *s = read_file(path);
    s_localVersion = s_localBase = -1;
    if (s)
    {
        const char *b = strstr(s, "base:"), *v = strstr(s, "version:");
        if (b)
            s_localBase = atoi(b + 5);
        if (v)
            s_localVersion = atoi(v + 8);
        free(s);
    }
    free(path);
}

static void save_local(int base, int version)
{
    char *path = config_path("game_ver.sw");
    FILE *f = fopen(path, "w");
    if (f)
    {
        fprintf(f, "base:%d\nversion:%d\n", base, version);
        fclose(f);
    }
    free(path);
    s_localBase = base;
    s_localVersion = version;
}

static void record_file(const char *relativePath)
{
    char *path = config_path("files.lst");
    FILE *f = fopen(path, "a");
    if (f)
    {
        fprintf(f, "%s\n", relativePath);
        fclose(f);
    }
    free(path);
}

/* Deletes the resources the patcher has written and its version record; installed expansion
 * packs stood on them and go too. */
static void drop_local(void)
{
    char *list = config_path("files.lst");
    char *s = read_file(list);
    for (char *line = s ? strtok(s, "\n") : NULL; line; line = strtok(NULL, "\n"))
    {
        char *p = path_of(s_cfg.resourcePath, line);
        unlink(p);
        free(p);
    }
    free(s);
    unlink(list);
    free(list);
    char *ver = config_path("game_ver.sw");
    unlink(ver);
    free(ver);
    s_localVersion = s_localBase = -1;
    if (cs_clearInstalledExpansionPack)
        cs_clearInstalledExpansionPack();
}

/* --- unpacking ------------------------------------------------------------------------------ */

/* Unpacks an archive into dir, refusing paths that leave it; records the files when asked. */
static bool unpack(const char *packPath, const char *dir, bool record)
{
    struct archive *in = archive_read_new();
    archive_read_support_format_all(in);
    archive_read_support_filter_all(in);
    struct archive *out = archive_write_disk_new();
    archive_write_disk_set_options(out, ARCHIVE_EXTRACT_TIME | ARCHIVE_EXTRACT_SECURE_SYMLINKS);
    bool ok = archive_read_open_filename(in, packPath, 65536) == ARCHIVE_OK;
    struct archive_entry *entry;
    int r;
    make_dirs(dir);
    while (ok && (r = archive_read_next_header(in, &entry)) == ARCHIVE_OK)
    {
        if (s_cancel)
        {
            ok = false;
            break;
        }
        const char *name = archive_entry_pathname(entry);
        while (name[0] == '.' && name[1] == '/')
            name += 2;
        if (name[0] == '/' || strcmp(name, "..") == 0 || strncmp(name, "../", 3) == 0 || strstr(name, "/../"))
        {
            native_log(LOG_WARNING, "Patcher: %s leaves the folder: %s", packPath, name);
            ok = false;
            break;
        }
        char *relative = strdup(name);  /* name is the entry's own pathname, which the next line replaces */
        char *target = path_of(dir, name);
        archive_entry_set_pathname(entry, target);
        free(target);
        ok = archive_write_header(out, entry) == ARCHIVE_OK;
        if (ok && archive_entry_size(entry) > 0)
        {
            const void *buf;
            size_t size;
            la_int64_t offset;
            while ((r = archive_read_data_block(in, &buf, &size, &offset)) == ARCHIVE_OK)
                if (archive_write_data_block(out, buf, size, offset) != ARCHIVE_OK)
                    break;
            ok = r == ARCHIVE_EOF;
        }
        ok = ok && archive_write_finish_entry(out) == ARCHIVE_OK;
        if (ok && record && archive_entry_filetype(entry) == AE_IFREG)
            record_file(relative);
        free(relative);
    }
    if (ok && r != ARCHIVE_EOF)
        ok = false;
    if (!ok)
        native_log(LOG_WARNING, "Patcher: cannot unpack %s: %s", packPath,
            archive_error_string(in) ? archive_error_string(in) : archive_error_string(out) ? archive_error_string(out) : "");
    archive_read_free(in);
    archive_write_free(out);
    return ok;
}

bool Launcher_unpack7zPack(const wchar16 *packPath, const wchar16 *destDir)
{
    char *pack = utf8(packPath), *dir = utf8(destDir);
    s_cancel = 0;
    bool ok = unpack(pack, dir, false);
    free(pack);
    free(dir);
    return ok;
}

/* --- downloads through the C# side ---------------------------------------------------------- */

typedef struct { int64_t fileSize, doneBefore; int netError, httpCode, retError; } Transfer;

static void on_file_start(void *param, int64_t totalSize) { ((Transfer *)param)->fileSize = totalSize; }
static void on_file_done(void *param) { (void)param; }
static void on_ret_error(void *param, int code) { ((Transfer *)param)->retError = code; }
static void on_net_error(void *param, int code, int httpCode)
{
    ((Transfer *)param)->netError = code;
    ((Transfer *)param)->httpCode = httpCode;
}

static bool on_progress(void *param, int64_t finished)
{
    Transfer *t = param;
    if (cs_setCurrentProgress && t->fileSize > 0)
        cs_setCurrentProgress((double)finished / t->fileSize);
    if (s_totalSize > 0)
        total_progress((double)(t->doneBefore + finished) / s_totalSize);
    return !s_cancel;
}

static const DownloadFileCallback s_callback = { on_file_start, on_file_done, on_progress, on_ret_error, on_net_error };

/* Downloads {address}/{project}/{name} to path from the first address that answers. */
static bool download_list(const char *name, const char *path)
{
    for (int i = 0; i < 3 && !s_cancel; i++)
    {
        if (!s_cfg.address[i][0])
            continue;
        char *base = path_of(s_cfg.address[i], s_cfg.project), *url = path_of(base, name);
        Transfer t = { 0 };
        bool ok = cs_downloadFile(url, path, 30000, &t, s_callback);
        if (!ok)
            native_log(LOG_WARNING, "Patcher: %s failed (%d, http %d)", url, t.netError, t.httpCode);
        free(base);
        free(url);
        if (ok)
            return true;
    }
    return false;
}

/* --- the stages ----------------------------------------------------------------------------- */

void Patcher_init(PatcherConfig config)
{
    char **strings[] = { &s_cfg.resBasePath, &s_cfg.resourcePath, &s_cfg.cachePath, &s_cfg.stringTable,
        &s_cfg.packprefix, &s_cfg.packext, &s_cfg.project, &s_cfg.address[0], &s_cfg.address[1],
        &s_cfg.address[2], &s_cfg.newVersionFromDirInfo };
    for (size_t i = 0; i < sizeof strings / sizeof *strings; i++)
        free(*strings[i]);
    s_cfg.minimumVersion = config.minimumVersion;
    s_cfg.resBaseVersion = config.resBaseVersion;
    s_cfg.resBaseCanDowngrade = config.resBaseCanDowngrade;
    s_cfg.resBasePath = utf8(config.resBasePath);
    s_cfg.resourcePath = utf8(config.resourcePath);
    s_cfg.cachePath = utf8(config.cachePath);
    s_cfg.stringTable = utf8(config.stringTableContent);
    s_cfg.packprefix = utf8(config.packprefix);
    s_cfg.packext = utf8(config.packext);
    s_cfg.project = utf8(config.project);
    s_cfg.address[0] = utf8(config.address);
    s_cfg.address[1] = utf8(config.backup_address);
    s_cfg.address[2] = utf8(config.backup_address2);
    s_cfg.newVersionFromDirInfo = utf8(config.newVersionFromDirInfo);
    s_serverVersion = -1;
    s_stage = STAGE_NONE;
    s_cancel = 0;
    load_local();
}

void Patcher_release(void)
{
    s_stage = STAGE_NONE;
}

void Patcher_getLocalVersionRef(int *ver) { *ver = s_localVersion; }
void Patcher_loadLocalVersionRef(int *ver) { load_local(); *ver = s_localVersion; }
void Patcher_loadLocalBaseVersionRef(int *ver) { load_local(); *ver = s_localBase; }
void Patcher_getServerVersionRef(int *ver) { *ver = s_serverVersion; }
/* No preview pack is kept or offered. */
const wchar16 *Patcher_loadPreviewPackMd5(void) { return s_empty16; }
const wchar16 *Patcher_getServerPreviewPackMd5(void) { return s_empty16; }
int Patcher_getUpdateStage(void) { return s_stage; }
void Patcher_cancelOperation(void) { s_cancel = 1; }
int64_t Patcher_getUpdateTotalSize(void) { return s_totalSize; }

static int finish(int err)
{
    s_stage = STAGE_NONE;
    if (err == ERR_OK)
        total_progress(1.0);
    return err;
}

/* Local resources: below the minimum version they are dropped; they stand on the res_base this
 * program ships (the base is installed when none is there, or when another base is shipped and
 * the resources are not newer than it, or may go back to it). */
int Patcher_initresource(void)
{
    s_cancel = 0;
    s_stage = STAGE_CHECK_LOCAL;
    status("checking local version");
    total_progress(0);
    load_local();
    if (s_localVersion >= 0 && s_cfg.minimumVersion >= 0 && s_localVersion < s_cfg.minimumVersion)
    {
        native_log(LOG_LOG, "Patcher: resources %d below the minimum %d", s_localVersion, s_cfg.minimumVersion);
        drop_local();
    }
    if (s_localVersion < 0 || (s_localBase != s_cfg.resBaseVersion
            && (s_localVersion <= s_cfg.resBaseVersion || s_cfg.resBaseCanDowngrade)))
    {
        status("installing game data");
        if (s_localVersion >= 0)
            drop_local();
        if (strncmp(s_cfg.resBasePath, "assets://", 9) != 0 && !(cs_copyResBaseFiles && cs_copyResBaseFiles()))
        {
            error("%s", "installing game data failed");
            return finish(ERR_FAIL);
        }
        save_local(s_cfg.resBaseVersion, s_cfg.resBaseVersion);
    }
    return finish(s_cancel ? ERR_CANCEL : ERR_OK);
}

/* The server's version and the packs that lead from version 'from' to it, in order. */
static int parse_list(const char *xml, int from, Pack *chain, int max)
{
    const char *root = strstr(xml, "<res_version");
    char v[64];
    s_serverVersion = root && attr(root, "value", v, sizeof v) ? atoi(v) : -1;
    int n = 0, at = from;
    while (root && at < s_serverVersion && n < max)
    {
        const char *p = root;
        bool found = false;
        while ((p = strstr(p + 1, "<pack")) != NULL)
        {
            char a[32], b[32], size[32];
            if (attr(p, "from", a, sizeof a) && atoi(a) == at && attr(p, "to", b, sizeof b) && atoi(b) > at
                && attr(p, "md5", chain[n].md5, sizeof chain[n].md5))
            {
                chain[n].from = at;
                chain[n].to = atoi(b);
                chain[n].size = attr(p, "size", size, sizeof size) ? atoll(size) : 0;
                at = chain[n++].to;
                found = true;
                break;
            }
        }
        if (!found)
            return -1;
    }
    return at >= s_serverVersion ? n : -1;
}

/* Brings the resources up to the server's version, pack by pack; each pack's MD5 is checked and
 * the version advances with each pack installed. Answers Restart when no packs lead from the
 * local version but the local resources have moved on from their base: they are dropped, and the
 * stages run again from the base. */
int Patcher_autoupdate(void)
{
    enum { MAX_PACKS = 256 };
    static Pack chain[MAX_PACKS];
    s_cancel = 0;
    s_totalSize = s_doneSize = 0;
    s_stage = STAGE_CHECK_SERVER;
    status("checking server version");
    total_progress(0);
    load_local();

    char *list = NULL;
    if (s_cfg.newVersionFromDirInfo[0])
        list = strdup(s_cfg.newVersionFromDirInfo);
    else
    {
        make_dirs(s_cfg.cachePath);
        char *path = path_of(s_cfg.cachePath, "res_version.xml");
        if (download_list("res_version.xml", path))
            list = read_file(path);
        unlink(path);
        free(path);
    }
    if (!list)
    {
        error("%s", s_cancel ? "update cancelled" : "cannot get the server version");
        return finish(s_cancel ? ERR_CANCEL : ERR_FAIL);
    }
    int n = parse_list(list, s_localVersion, chain, MAX_PACKS);
    free(list);
    if (s_serverVersion < 0)
    {
        error("%s", "cannot get the server version");
        return finish(ERR_FAIL);
    }
    if (s_localVersion >= s_serverVersion)
        return finish(ERR_OK);
    if (n < 0)
    {
        if (s_localVersion != s_localBase)
        {
            native_log(LOG_LOG, "Patcher: no packs from version %d; starting again from the base", s_localVersion);
            drop_local();
            return finish(ERR_RESTART);
        }
        error("%s", "no update for this version");
        return finish(ERR_FAIL);
    }

    for (int i = 0; i < n; i++)
        s_totalSize += chain[i].size;
    bool canDownload = true;
    if (cs_needConfirmWirelessDownloading && cs_needConfirmWirelessDownloading(&canDownload))
    {
        canDownload = cs_popMessageBox(text("confirm download via wireless network"), MB_YES_NO) == MBR_YES;
        cs_setConfirmWirelessDownloadingResult(canDownload);
    }
    if (!canDownload)
        return finish(ERR_CANCEL);
    if (cs_checkDiskFreeSpace && !cs_checkDiskFreeSpace(s_cfg.resourcePath, (uint64_t)s_totalSize))
    {
        error("%s", "not enough disk space");
        cs_popMessageBox(text("not enough disk space"), MB_OK);
        return finish(ERR_FAIL);
    }

    make_dirs(s_cfg.cachePath);
    for (int i = 0; i < n; i++)
    {
        char name[512];
        snprintf(name, sizeof name, "%s%d-%d%s", s_cfg.packprefix, chain[i].from, chain[i].to, s_cfg.packext);
        char *base = path_of(s_cfg.address[0], s_cfg.project), *url = path_of(base, name);
        char *path = path_of(s_cfg.cachePath, name);
        s_stage = STAGE_UPDATE;
        status("downloading update");
        Transfer t = { 0 };
        t.doneBefore = s_doneSize;
        bool ok = cs_downloadFileResumable(url, path, chain[i].md5, &t, s_callback);
        free(base);
        free(url);
        if (ok)
        {
            s_stage = STAGE_DEFRAG;
            status("installing update");
            ok = unpack(path, s_cfg.resourcePath, true);
            unlink(path);
        }
        free(path);
        if (s_cancel)
            return finish(ERR_CANCEL);
        if (!ok)
        {
            error("%s", "update failed");
            return finish(ERR_FAIL);
        }
        save_local(s_localBase, chain[i].to);
        s_doneSize += chain[i].size;
        total_progress(s_totalSize > 0 ? (double)s_doneSize / s_totalSize : 1.0);
    }
    if (cs_deleteDirectory)
        cs_deleteDirectory(s_cfg.cachePath);
    return finish(ERR_OK);
}

/* Installs a pack at hand: an expansion pack (expansionId given) is unpacked over the resources;
 * a version pack, named as the server names them, only onto the version it starts from. */
int Patcher_localupdate(const wchar16 *localPackPath, const wchar16 *localPackExpansionId, double progressBegin, double progressEnd)
{
    char *path = utf8(localPackPath);
    const char *name = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    int from = -1, to = -1;
    size_t np = strlen(s_cfg.packprefix);
    s_cancel = 0;
    load_local();
    total_progress(progressBegin);
    if (!localPackExpansionId && (strncmp(name, s_cfg.packprefix, np) != 0
            || sscanf(name + np, "%d-%d", &from, &to) != 2 || from != s_localVersion))
    {
        error("%s", "the update pack does not fit this version");
        free(path);
        return finish(ERR_FAIL);
    }
    s_stage = STAGE_DEFRAG;
    status("installing update");
    bool ok = unpack(path, s_cfg.resourcePath, true);
    free(path);
    if (ok && to >= 0)
        save_local(s_localBase, to);
    s_stage = STAGE_NONE;
    if (ok)
        total_progress(progressEnd);
    else
        error("%s", "update failed");
    return s_cancel ? ERR_CANCEL : ok ? ERR_OK : ERR_FAIL;
}

/* A full check: the resources are dropped and the stages run again from the base. */
int Patcher_fullcheck(void)
{
    s_cancel = 0;
    s_stage = STAGE_CHECK_LOCAL;
    status("checking local version");
    drop_local();
    s_stage = STAGE_NONE;
    return ERR_RESTART;
}
