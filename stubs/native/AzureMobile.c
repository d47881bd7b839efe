/*
 * Stand-in for the maker's native library "AzureMobile" (not in the repository).
 * The Lua 5.1 C API that LuaDLL imports comes from Debian's liblua5.1, which this
 * library links, so every lua_* / luaL_* symbol resolves through it. The entry
 * points of the library's own are written here from what their C# callers expect.
 */
#include <stddef.h>
#include <stdio.h>
#include <zlib.h>
#include <lua.h>
#include <lauxlib.h>

/* LuaDLL.luaL_loadbuffer_ptr: luaL_loadbuffer over a native buffer (AFileWrapper's). */
int luaL_loadbufferPtr(lua_State *L, const char *buff, int size, const char *name)
{
    return luaL_loadbuffer(L, buff, (size_t)size, name);
}

/* ZlibWrapper.uncompress: inflates zlib data into a buffer of the known size. */
int exp_zlib_uncompress(const unsigned char *data, int dataSize, unsigned char *buffer, int uncompressedDataSize)
{
    uLongf destLen = (uLongf)uncompressedDataSize;
    return uncompress(buffer, &destLen, data, (uLong)dataSize) == Z_OK;
}

/* ShowQuitTips.showQuitTips: the device's hint that pressing back again quits, shown here as a
 * line on standard output. */
void showQuitTips(void)
{
    puts("Press back again to quit");
    fflush(stdout);
}
