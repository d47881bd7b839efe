using System;

namespace LuaInterface
{
    // One entry of a static function library, as luaL_Reg in lauxlib.h
    public class LuaL_Reg
    {
        public string name;
        public lua_CFunction func;

        public LuaL_Reg(string name, lua_CFunction func)
        {
            this.name = name;
            this.func = func;
        }

        // Set every function into the global table lib, creating the table when it does not exist yet
        public static void LuaL_SetFuncs(IntPtr L, string lib, LuaL_Reg[] fs)
        {
            LuaDLL.lua_getglobal(L, lib);
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_pushvalue(L, -1);
                LuaDLL.lua_setglobal(L, lib);
            }

            foreach (LuaL_Reg reg in fs)
            {
                LuaDLL.lua_pushcfunction(L, reg.func);
                LuaDLL.lua_setfield(L, -2, reg.name);
            }
            LuaDLL.lua_pop(L, 1);
        }
    }
}
