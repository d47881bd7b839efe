using System;
using LuaInterface;

/// <summary>
/// Lua的推送库XGPush：本地通知的发出和清除
/// </summary>
public class LuaXGPush
{
    internal static LuaInterface.LuaL_Reg[] Lua_funcs = null;

    public static void Register(System.IntPtr L)
    {
        Lua_funcs = new LuaInterface.LuaL_Reg[]{
            new LuaInterface.LuaL_Reg("LocalNotification", LocalNotification),
            new LuaInterface.LuaL_Reg("ClearLocalNotification", ClearLocalNotification),
        };

        LuaInterface.LuaL_Reg.LuaL_SetFuncs(L, "XGPush", Lua_funcs);
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int LocalNotification(IntPtr L)
    {
        string msg = LuaDLL.lua_tostring(L, 1);
        LuaDLL.lua_pushinteger(L, XGPush.LocalNotification(msg));
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int ClearLocalNotification(IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, XGPush.ClearLocalNotification());
        return 1;
    }
}
