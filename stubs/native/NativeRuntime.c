/*
 * ANativeRuntime's entry points (ANativeRuntime.cs): the asset folder, the Unity log callbacks
 * that native code logs through, and the setup of the game's Lua state, which gets the index glue
 * of the bindings (Lua/cs_index.lua, built into this library) before RegisterCSFuncs uses it.
 */
#include <limits.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <lauxlib.h>
#include "AzureMobile.h"

typedef void (*UnityLogFunc)(int logType, const char *log);
typedef void (*UnityExceptionFunc)(const char *log);

static const char cs_index_lua[] = {
#include "cs_index.lua.h"
};

lua_State *g_luastate;
static UnityLogFunc s_unityLog;
static UnityExceptionFunc s_unityException;
static char s_assetDir[PATH_MAX];
static int s_debugBuild;
static pthread_t s_mainThread;

void native_log(int type, const char *fmt, ...)
{
    char line[1024];
    va_list args;
    va_start(args, fmt);
    vsnprintf(line, sizeof line, fmt, args);
    va_end(args);
    if (type == LOG_EXCEPTION && s_unityException)
        s_unityException(line);
    else if (s_unityLog)
        s_unityLog(type, line);
    else
        fprintf(stderr, "%s\n", line);
}

/* The folder that the asset files' relative paths start from (Application.dataPath). */
void setupAssetFILEWrapper(const char *path)
{
    snprintf(s_assetDir, sizeof s_assetDir, "%s", path ? path : "");
}

void exp_init_UnityLog(UnityLogFunc func)
{
    s_unityLog = func;
}

void exp_init_UnityException(UnityExceptionFunc func)
{
    s_unityException = func;
}

/* Keeps the game's state and defines cs_index, cs_newindex, csmt_index and csmt_newindex in it. */
void exp_setup_luastate(lua_State *L)
{
    g_luastate = L;
    if (luaL_loadbuffer(L, cs_index_lua, sizeof cs_index_lua, "@cs_index.lua") != 0 || lua_pcall(L, 0, 0, 0) != 0)
    {
        native_log(LOG_ERROR, "exp_setup_luastate: %s", lua_tostring(L, -1));
        lua_pop(L, 1);
    }
}

/* Forgets the state (it may be closed already) before the C# side makes a new one. */
void exp_clear_luastate(lua_State *L)
{
    g_luastate = NULL;
}

/* Debian's Lua 5.1, not LuaJIT. */
int exp_is_use_luajit(void)
{
    return 0;
}

void exp_set_is_debugbuild(int is_debug)
{
    s_debugBuild = is_debug;
}

/* The thread that the native side's tasks for the main thread run on. */
void exp_mainThreadTaskInit(void)
{
    s_mainThread = pthread_self();
}
