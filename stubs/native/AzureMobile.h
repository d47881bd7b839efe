/*
 * What the parts of the "AzureMobile" stand-in share: the game's Lua state, once the C# side has
 * handed it over, and the log that native code writes through the C# side's Unity log callbacks.
 */
#ifndef AZUREMOBILE_H
#define AZUREMOBILE_H

#include <lua.h>

/* The kinds of log line, as ANativeRuntime's Delegate_UnityLog takes them (UnityEngine.LogType). */
enum { LOG_EXCEPTION, LOG_ASSERT, LOG_WARNING, LOG_ERROR, LOG_LOG };

/* The Lua state set up by exp_setup_luastate; NULL before it and after exp_clear_luastate. */
extern lua_State *g_luastate;

/* Writes one line to Unity's log through the callback given to exp_init_UnityLog (stderr before). */
void native_log(int type, const char *fmt, ...);

#endif
