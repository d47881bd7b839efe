using System;
using UnityEngine;
using LuaInterface;
using GNET;

/// <summary>
/// Lua接口：目录服务器信息、公告、资源更新信息、应用宝更新
/// </summary>
public partial class GameLuaInterface
{
    #region 目录服务器

    //重新向目录服务器请求服务器列表和版本
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RefreshDir(IntPtr L)
    {
        string address = ProgramUpdate.Dirserver;
        int port = ProgramUpdate.DirPort;
        if (LuaDLL.lua_isstring(L, 1))
            address = LuaDLL.lua_tostring(L, 1);
        if (LuaDLL.lua_isnumber(L, 2))
            port = LuaDLL.lua_tointeger(L, 2);
        if (string.IsNullOrEmpty(address) || port == 0)
        {
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }
        DirClient.RequestInfo(address, port);
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    //目录服务器给的服务器列表，还没收到时为nil
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetServerList(IntPtr L)
    {
        string serverList = DirClient.GetInstance().HasGotInfo() ? DirClient.GetInstance().GetServerList() : null;
        if (serverList == null)
            LuaDLL.lua_pushnil(L);
        else
            LuaDLL.lua_pushstring(L, serverList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetDirVersion(IntPtr L)
    {
        string version = DirClient.GetInstance().HasGotInfo() ? DirClient.GetInstance().GetVersion() : null;
        if (version == null)
            LuaDLL.lua_pushnil(L);
        else
            LuaDLL.lua_pushstring(L, version);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetDirVersionExt(IntPtr L)
    {
        string versionExt = DirClient.GetInstance().HasGotInfo() ? DirClient.GetInstance().GetVersionExtInfo() : null;
        if (versionExt == null)
            LuaDLL.lua_pushnil(L);
        else
            LuaDLL.lua_pushstring(L, versionExt);
        return 1;
    }

    #endregion

    #region 公告

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetAnnouncement(IntPtr L)
    {
        LuaDLL.lua_pushstring(L, ProgramUpdate.announcementText);
        return 1;
    }

    //下载公告，完成后回调callback(text)
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int DownloadAnnouncement(IntPtr L)
    {
        if (!LuaDLL.lua_isfunction(L, 1))
        {
            LuaDLL.lua_pushstring(L, "DownloadAnnouncement: #1 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        LuaDLL.lua_pushvalue(L, 1);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        EntryPoint.Instance.StartCoroutine(ProgramUpdate.DownloadAnnouncement(delegate(string text)
        {
            if (wLua.L == null)
                return;
            IntPtr L1 = wLua.L.L;
            LuaDLL.lua_rawgeti(L1, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
            LuaDLL.luaL_unref(L1, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
            LuaDLL.lua_pushstring(L1, text);
            wLua.L.Call(1);
        }));
        return 0;
    }

    #endregion

    #region 资源更新

    //资源更新的本地版本、服务器版本、需下载的总字节数
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetResourceUpdateInfo(IntPtr L)
    {
        PatcherSpace.Patcher patcher = PatcherSpace.Patcher.instance();
        LuaDLL.lua_pushinteger(L, patcher.getLocalVersion().ver);
        LuaDLL.lua_pushinteger(L, patcher.getServerVersion().ver);
        LuaDLL.lua_pushnumber(L, patcher.getUpdateTotalSize());
        return 3;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int IsNoResourceUpdate(IntPtr L)
    {
        LuaDLL.lua_pushboolean(L, EntryPoint.Instance.IsNoResourceUpdate());
        return 1;
    }

    //本地资源版本，读不到时为-1
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetLocalResourceVersion(IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, PatcherSpace.Patcher.instance().loadLocalVersion().ver);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetLocalPreviewPackMd5(IntPtr L)
    {
        LuaDLL.lua_pushstring(L, PatcherSpace.Patcher.instance().loadPreviewPackMd5());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetServerPreviewPackMd5(IntPtr L)
    {
        LuaDLL.lua_pushstring(L, PatcherSpace.Patcher.instance().getServerPreviewPackMd5());
        return 1;
    }

    #endregion

    #region 应用宝

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int YYBCheckNeedUpdate(IntPtr L)
    {
        ProgramUpdateYYB.CheckNeedUpdate();
        return 0;
    }

    //弹出应用宝省流量更新
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int YYBPopup(IntPtr L)
    {
        ProgramUpdateYYB.StartSaveUpdate();
        return 0;
    }

    #endregion
}
