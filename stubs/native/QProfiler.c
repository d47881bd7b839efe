/*
 * QProfilerUtil's entry points (QProfilerUtil.cs): a plain Lua profiler. Started on the game's
 * Lua state, a call hook counts the calls of each function (by name and where it is defined)
 * and the frames they ran over; the counts are written to the file named. The maker's viewer
 * that the real one serves on a port is not stood in for: the counts stay here.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <lauxlib.h>
#include "AzureMobile.h"

#define MAX_FUNCS 4096

typedef struct
{
    char name[64];
    char where[128];
    long calls;
} FuncCount;

static FuncCount s_funcs[MAX_FUNCS];
static int s_funcCount;
static lua_State *s_hooked;
static int s_firstFrame = -1, s_lastFrame = -1;
static int s_asyncWait, s_port, s_localFlag;

/* The name of a global holding the function that runs (called from C, a function has no name
 * from its caller); the function is on the top of the stack. */
static const char *global_name(lua_State *L)
{
    const char *name = NULL;
    lua_pushnil(L);
    while (lua_next(L, LUA_GLOBALSINDEX))
    {
        if (lua_type(L, -2) == LUA_TSTRING && lua_rawequal(L, -1, -3))
        {
            name = lua_tostring(L, -2);
            lua_pop(L, 2);
            break;
        }
        lua_pop(L, 1);
    }
    return name;
}

static void count_call(lua_State *L, lua_Debug *ar)
{
    char where[128];
    const char *name;
    FuncCount *entry;
    int i;
    if (!lua_getinfo(L, "nS", ar))
        return;
    name = ar->name;
    snprintf(where, sizeof where, "%s:%d", ar->short_src, ar->linedefined);
    for (i = 0; i < s_funcCount; ++i)
    {
        if (strcmp(s_funcs[i].where, where) == 0 && (!name || strcmp(s_funcs[i].name, name) == 0))
        {
            s_funcs[i].calls++;
            return;
        }
    }
    if (s_funcCount == MAX_FUNCS)
        return;
    entry = &s_funcs[s_funcCount++];
    entry->calls = 1;
    snprintf(entry->where, sizeof entry->where, "%s", where);
    if (!name && *ar->what == 'm')
        name = "(main chunk)";
    if (name || !lua_getinfo(L, "f", ar))
    {
        snprintf(entry->name, sizeof entry->name, "%s", name ? name : "?");
        return;
    }
    name = global_name(L);
    snprintf(entry->name, sizeof entry->name, "%s", name ? name : "?");
    lua_pop(L, 1);
}

static void hook(lua_State *L, lua_Debug *ar)
{
    if (ar->event == LUA_HOOKCALL)
        count_call(L, ar);
}

static void frame(int framecount)
{
    if (!s_hooked)
        return;
    if (s_firstFrame < 0)
        s_firstFrame = framecount;
    s_lastFrame = framecount;
}

/* Starts counting afresh on the game's state; false when there is none. */
int exp_lua_qprofiler_init(int bAsync, int port)
{
    if (!g_luastate)
        return 0;
    s_asyncWait = bAsync;
    s_port = port;
    s_funcCount = 0;
    s_firstFrame = s_lastFrame = -1;
    s_hooked = g_luastate;
    lua_sethook(s_hooked, hook, LUA_MASKCALL, 0);
    native_log(LOG_LOG, "QProfiler started");
    return 1;
}

void exp_lua_qprofiler_update(int framecount)
{
    frame(framecount);
}

void exp_lua_profiler_update(int framecount)
{
    frame(framecount);
}

/* Stops counting; the counts stay for exp_profiler_savefile. */
void exp_lua_qprofiler_shudown(void)
{
    if (s_hooked && s_hooked == g_luastate)
        lua_sethook(s_hooked, NULL, 0, 0);
    s_hooked = NULL;
}

void exp_lua_qprofiler_local_flag(int flag)
{
    s_localFlag = flag;
}

static int by_calls(const void *a, const void *b)
{
    long d = ((const FuncCount *)b)->calls - ((const FuncCount *)a)->calls;
    return d > 0 ? 1 : d < 0 ? -1 : 0;
}

/* Writes the counts, most called first: "calls<TAB>name<TAB>source:line", under a line giving
 * the frames profiled and the time t that the caller gives. */
void exp_profiler_savefile(const char *path, double t)
{
    FILE *f = fopen(path, "w");
    int i;
    if (!f)
    {
        native_log(LOG_ERROR, "QProfiler: cannot write %s", path);
        return;
    }
    qsort(s_funcs, (size_t)s_funcCount, sizeof s_funcs[0], by_calls);
    fprintf(f, "frames %d-%d time %g\n", s_firstFrame, s_lastFrame, t);
    for (i = 0; i < s_funcCount; ++i)
        fprintf(f, "%ld\t%s\t%s\n", s_funcs[i].calls, s_funcs[i].name, s_funcs[i].where);
    fclose(f);
    native_log(LOG_LOG, "QProfiler: %d functions saved to %s", s_funcCount, path);
}
