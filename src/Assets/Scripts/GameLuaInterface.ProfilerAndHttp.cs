using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System;
using LuaInterface;
using System.Collections;
using AssetUtility;
using System.Text;

/// <summary>
/// Lua接口，通过Lua代码调用的接口
/// </summary>
public partial class GameLuaInterface
{
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int FileExists(System.IntPtr L)
    {
        // Argument 1 is the path; the single boolean pushed is whether a regular file exists
        // there.
        string path = LuaDLL.lua_tostring(L, 1);
        LuaDLL.lua_pushboolean(L, File.Exists(path));
        return 1;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int HasDebugPath(System.IntPtr L)
    {
        // The result is true when either debug directory exists, so a device with only one of them
        // still counts as having a debug path.
        bool bHasPckDebugDir = Directory.Exists(AFileWrapper.PckDebugDir);
        bool bHasStreamingAssetDebugDir = Directory.Exists(StreamingAssetHelper.DebugDir);
        LuaDLL.lua_pushboolean(L, bHasPckDebugDir || bHasStreamingAssetDebugDir);
        return 1;
    }

    #region profiler
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int InitProfilerRecord(System.IntPtr L)
    {
        // The Lua state is passed through, so the profiler record reads its own arguments from the
        // stack; nothing is returned to Lua.
        QProfilerRecord.GetInstance().InitProfilerRecord(L);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetGlobalTimerCount(System.IntPtr L)
    {
        // This and the counter functions below each push one integer taken straight from
        // QProfilerRecord, so Lua gets a single return value.
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetGlobalTimerCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetGlobalLateTimerCount(System.IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetGlobalLateTimerCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetBindUserdataCount(System.IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetBindUserdataCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetCurrentResCacheCount(System.IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetCurrentResCacheCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetCurrentFxCacheCount(System.IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetCurrentFxCacheCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetCurrentECOCCount(System.IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, QProfilerRecord.GetCurrentECOCCount());
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int QProfilerStart(System.IntPtr L)
    {
        // Argument 1 is read as a Lua boolean, so nil or a missing argument both give false.
        bool bIsExp =  LuaDLL.lua_toboolean(L, 1);
        // Starts from the port remembered on EntryPoint, so a call without argument 2 reuses the
        // last explicit port, e.g. QProfilerStart(true, 9000) followed by QProfilerStart(false)
        // still uses 9000.
        int port = EntryPoint.Instance.ProfilerPort;
        if (LuaDLL.lua_isnumber(L, 2))
        {
            port = LuaDLL.lua_tointeger(L, 2);
            // The explicit port is stored back so that later calls, and anything else reading
            // ProfilerPort, see the same value.
            EntryPoint.Instance.ProfilerPort = port;
        }
        
        QProfilerUtil.Instance().QProfilerStart(bIsExp, port);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int QProfilerStop(System.IntPtr L)
    {
        QProfilerUtil.Instance().QProfilerStop();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int QProfilerLocalFlag(System.IntPtr L)
    {
        bool bIsFlag = LuaDLL.lua_toboolean(L, 1);
        QProfilerUtil.exp_lua_qprofiler_local_flag(bIsFlag);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int SaveProfilerToFile(IntPtr L)
    {
        // Argument 1 is the target file name and argument 2 a number passed on unchanged as the
        // time value; the call returns nothing to Lua.
        string filename = LuaDLL.lua_tostring(L, 1);
        double time = LuaDLL.lua_tonumber(L, 2);

        QProfilerUtil.profiler_savefile(filename, time);
        return 0;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int GetIpAddress(IntPtr L)
    {
        // Pushes whatever string the utility returns as the single result.
        string ipaddr = ECGameUtility.GetIpAddress();
        LuaDLL.lua_pushstring(L, ipaddr);
        return 1;
    }


    #endregion

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetTerrainPixelError(IntPtr L)
    {
        // Argument 1 becomes the heightmap pixel error; when no terrain is active the call does
        // nothing and still returns no values.
        float val = LuaDLL.lua_tofloat(L, 1);
        Terrain mainterrain = Terrain.activeTerrain;
        if(mainterrain != null)
        {
            mainterrain.heightmapPixelError = val;
        }
        
        return 0;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int md5(System.IntPtr L)
    {
        // The raw bytes of argument 1 are hashed, so a Lua string with embedded zero bytes is
        // hashed whole; a non-string argument gives a nil result.
        byte[] data = LuaDLL.lua_tolstring(L, 1);
        if (data == null)
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }

        // The hasher is created once and kept in m_md5, so repeated calls reuse the same instance.
        if (m_md5 == null)
            m_md5 = MD5.Create();

        // BitConverter writes bytes as dash-separated hex pairs, e.g. bytes 0A FF become "0A-FF",
        // which turns into "0AFF" once the dashes are removed and the text is upper-cased; an MD5
        // digest always gives 32 characters.
        string md5 = System.BitConverter.ToString(m_md5.ComputeHash(data)).Replace("-", string.Empty).ToUpper();
        LuaDLL.lua_pushstring(L, md5);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int gifConvertPng(System.IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        // Pushes the integer the converter returns for the given path.
        int count = AFileWrapper.gifConvertPng(path);
        LuaDLL.lua_pushinteger(L, count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetSpecialRegion(System.IntPtr L)
    {
        LuaDLL.lua_pushstring(L, PlatformConfig.GetSpecialRegion());
        return 1;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int getTextureAssetCacheCount(System.IntPtr L)
    {
        // The predicate keeps only cache entries whose asset is a Texture (or a subclass), so the
        // count leaves out meshes, materials and other assets.
        int count = AssetUtility.ResourceManager.GetResourceCacheCount((UnityEngine.Object asset) => asset is Texture);
        // The integer count goes out as a Lua number.
        LuaDLL.lua_pushnumber(L, count);
        return 1;
    }

    /// <summary>
    /// 下载文件代码
    /// </summary>
    /// <param name="www"></param>
    /// <param name="filename"></param>
    /// <param name="callbackRef">回调函数的引用</param>
    /// <returns></returns>
    static IEnumerator downLoadCoroutine(WWW www, string url, string filename, int callbackRef)
    {
        // Suspends the coroutine until the request finishes, whether it succeeds or fails.
        yield return www;

        IntPtr L = wLua.L.L;
        // The callback is fetched first and its registry reference freed right away, so the
        // reference is released once however the rest of the method turns out; the function itself
        // stays on the stack for the call.
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        if (LuaDLL.lua_isnil(L, -1))
        {
            // When the reference resolves to nil, the nil is popped so the stack is left as it was
            // and no callback runs.
            LuaDLL.lua_pop(L, 1);
            yield break;
        }

        bool isNoError = string.IsNullOrEmpty(www.error);
        // The request counts as a success only when it has finished and reported no error text.
        bool success = www.isDone && isNoError;
        // These three values are the first three callback arguments: success flag, url and target
        // file name.
        LuaDLL.lua_pushboolean(L, success);
        LuaDLL.lua_pushstring(L, url);
        LuaDLL.lua_pushstring(L, filename);

        if (success)
        {
            try
            {
                // FileMode.Create replaces an existing file at that path with the downloaded
                // bytes.
                FileStream stream = File.Open(filename, FileMode.Create);
                if (stream == null)
                {
                    success = false;
                    Debug.Log("download failed to create file:" + filename);
                }
                else
                {
                    stream.Write(www.bytes, 0, www.bytes.Length);
                    stream.Close();
                }
            }
            catch (Exception e)
            {
                Debug.Log("download exception:" + e.ToString());
                success = false;
            }

            // The downloaded bytes go to Lua as a ByteArray, the fourth callback argument.
            ByteArray arr = new ByteArray(www.bytes);
            LuaStatic.AddGameObject2Lua(L, arr);
        }
        else
        {
            Debug.Log(url + "  download error:" + www.isDone + "  " + www.error);
            // On failure the fourth callback argument is the error text in place of the bytes.
            LuaDLL.lua_pushstring(L, www.error);
        }

        // Calls the callback with exactly four arguments and no results; the push order above must
        // match that count.
        wLua.L.PCall(4, 0);
    }


    /// <summary>
    /// 用流的方式下载文件，保存
    /// </summary>
    /// <param name="L"></param>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int downLoadUrl(IntPtr L)
    {
        // Argument 1 must be a string URL; otherwise a Lua error is raised with the message just
        // pushed.
        if (!LuaDLL.lua_isstring(L, 1))
        {
            LuaDLL.lua_pushstring(L, "downLoadUrl: #1 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }
        string url = LuaDLL.lua_tostring(L, 1);

        WWW www = null;
        try
        {
            // If WWW rejects the URL by throwing, the function returns false to Lua and no
            // callback will ever run.
            www = new WWW(url);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }


        if (!LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "downLoadUrl: #2 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }
        string filename = LuaDLL.lua_tostring(L, 2);


        if (!LuaDLL.lua_isfunction(L, 3))
        {
            LuaDLL.lua_pushstring(L, "downLoadUrl: #3 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        // A copy of the callback is pinned in the registry so it outlives this call;
        // downLoadCoroutine releases the reference.
        LuaDLL.lua_pushvalue(L, 3);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

        EntryPoint.Instance.StartCoroutine(downLoadCoroutine(www, url, filename, callbackRef));
        // true only means the request was started; the outcome arrives later through the callback.
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    /// <summary>
    /// 上传文件代码
    /// </summary>
    /// <param name="www"></param>
    /// <param name="filename"></param>
    /// <param name="callbackRef">回调函数的引用</param>
    /// <returns></returns>
    static IEnumerator uploadCoroutine(WWW www, string url, string filename, int callbackRef)
    {
        // Waits for the upload response before the callback is run.
        yield return www;

        IntPtr L = wLua.L.L;
        // Fetching and releasing the reference together means each upload calls its callback at
        // most once.
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        if (LuaDLL.lua_isnil(L, -1))
        {
            LuaDLL.lua_pop(L, 1);
            yield break;
        }

        bool isNoError = string.IsNullOrEmpty(www.error);
        bool success = www.isDone && isNoError;
        LuaDLL.lua_pushboolean(L, success);
        LuaDLL.lua_pushstring(L, url);
        LuaDLL.lua_pushstring(L, filename);
        // The fourth callback argument is the response body text on success and the error text
        // otherwise.
        LuaDLL.lua_pushstring(L, success ? www.text : www.error);

        wLua.L.PCall(4, 0);
    }

    /// <summary>
    /// 用流的方式上传文件
    /// </summary>
    /// <param name="L"></param>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int upLoadFile(IntPtr L)
    {
        // Arguments are url (string), filename (string), data (ByteArray) and callback (function),
        // checked in that order.
        if (!LuaDLL.lua_isstring(L, 1))
        {
            LuaDLL.lua_pushstring(L, "upLoadFile: #1 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }
        string url = LuaDLL.lua_tostring(L, 1);

        if (!LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "upLoadFile: #2 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }
        // filename is not read from disk; it is only passed back to the callback so the caller can
        // tell uploads apart.
        string filename = LuaDLL.lua_tostring(L, 2);


        ByteArray arr = null;
        byte[] bytes = null;

        // Only a ByteArray userdata supplies bytes; any other userdata or type leaves bytes null
        // and leads to the error below.
        if (LuaDLL.lua_isuserdata(L, 3))
        {
            arr = Funcs.GetObj(L,3) as ByteArray;
            if (arr != null)
                bytes = arr.bytes;
        }

        if (bytes == null)
        {
            LuaDLL.lua_pushstring(L, "upLoadFile: #3 param must be ByteArray");
            LuaDLL.lua_error(L);
            return 0;
        }

        if (!LuaDLL.lua_isfunction(L, 4))
        {
            LuaDLL.lua_pushstring(L, "upLoadFile: #4 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        LuaDLL.lua_pushvalue(L, 4);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);


        WWW www = null;
        try
        {
            // The body is a multipart form with a fixed "Name" field and the data under the "post"
            // field.
            WWWForm form = new WWWForm();
            form.AddField("Name", "uploadfile");
            form.AddBinaryData("post", bytes);
            www = new WWW(url, form);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }

        // The coroutine takes over the registry reference made above and releases it when the
        // response arrives.
        EntryPoint.Instance.StartCoroutine(uploadCoroutine(www, url, filename, callbackRef));
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    /// <summary>
    /// 下载http post 请求的字符流
    /// </summary>
    /// <param name="www"></param>
    /// <param name="postId"></param>
    /// <param name="callbackRef">回调函数的引用</param>
    /// <returns></returns>
    static IEnumerator httpPostCoroutine(WWW www, string url, string postId, int callbackRef)
    {
        // Waits for the POST response; httpPost and httpPostForm both finish here.
        yield return www;

        IntPtr L = wLua.L.L;
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        if (LuaDLL.lua_isnil(L, -1))
        {
            LuaDLL.lua_pop(L, 1);
            yield break;
        }

        bool isNoError = string.IsNullOrEmpty(www.error);
        bool success = www.isDone && isNoError;
        LuaDLL.lua_pushboolean(L, success);
        LuaDLL.lua_pushstring(L, url);
        // postId is echoed to the callback as its third argument so the caller can match the
        // response to the request.
        LuaDLL.lua_pushstring(L, postId);
        if (success)
        {
            // The raw response bytes go to Lua as a ByteArray and are not decoded as text.
            ByteArray arr = new ByteArray(www.bytes);
            LuaStatic.AddGameObject2Lua(L, arr);
        }
        else
        {
            Debug.Log(url + "  httpPost error:" + www.isDone + "  " + www.error);
            LuaDLL.lua_pushstring(L, www.error);
        }

        // Runs the callback with four arguments: success, url, postId and either the ByteArray or
        // the error text.
        wLua.L.PCall(4, 0);
    }


    /// <summary>
    /// 发送一个post流
    /// </summary>
    /// <param name="L"></param>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int httpPost(IntPtr L)
    {
        // Arguments 1 and 2 must be strings: the URL and a caller-chosen id that is echoed back to
        // the callback.
        if (!LuaDLL.lua_isstring(L, 1) || !LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "HttpPost:#1 #2 must be a string");
            LuaDLL.lua_error(L);
            return 0;
        }

        string url = LuaDLL.lua_tostring(L, 1);
        string postId = LuaDLL.lua_tostring(L, 2);

        byte[] postData = null;
        // The body may be a ByteArray, an Octets userdata or a plain Lua string; the first match
        // decides which bytes are sent.
        if (LuaDLL.lua_isuserdata(L, 3))
        {
            object obj = Funcs.GetObj(L, 3);
            ByteArray arr = obj  as ByteArray;
            if (arr != null)
                postData = arr.bytes;
            else
            {
                GNET.Common.Octets octet = obj as GNET.Common.Octets;
                if(octet != null)
                {
                    postData = octet.getBytes();
                }
            }
        }
        else if (LuaDLL.lua_isstring(L, 3))
        {
           // lua_tolstring takes the string's raw bytes, so binary data held in a Lua string is
           // posted unchanged.
           postData = LuaDLL.lua_tolstring(L, 3);
        }

        // Reached when argument 3 is missing, of another type, or a userdata that is neither
        // ByteArray nor Octets.
        if (postData == null)
        {
            LuaDLL.lua_pushstring(L, "HttpPost: #3 param must be ByteArray");
            LuaDLL.lua_error(L);
            return 0;
        }

        if (!LuaDLL.lua_isfunction(L, 4))
        {
            LuaDLL.lua_pushstring(L, "httpPost: #4 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        LuaDLL.lua_pushvalue(L, 4);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

        Dictionary<string, string> headers = null;
        int top = LuaDLL.lua_gettop(L);
        // Argument 5 is optional; when it is a table its entries become request headers.
        if (top >= 5 && LuaDLL.lua_istable(L,5))
        {
            headers = new Dictionary<string, string>();
            // A copy of the table is pushed so that lua_next can address it at -2 while a key sits
            // at -1.
            LuaDLL.lua_pushvalue(L, 5);
            LuaDLL.lua_pushnil(L);
            // Each lua_next pops the previous key and pushes the next key and value; the keys are
            // expected to be strings, since converting a numeric key in place with lua_tostring
            // would disturb the walk.
            while (LuaDLL.lua_next(L, -2))
            {
                string key = LuaDLL.lua_tostring(L,-2);
                string value = LuaDLL.lua_tostring(L,-1);
                // A repeated header name after string conversion keeps only the last value seen.
                headers[key] = value;
                // Only the value is popped; the key has to stay for the next lua_next call.
                LuaDLL.lua_pop(L, 1);
            }

            // Pops the table copy once lua_next has run out of entries, leaving the stack as it
            // was.
            LuaDLL.lua_pop(L, 1);
        }

        WWW www = null;
        try
        {
            if(headers == null)
            {
                // Without a headers table, the overload that takes only the body is used.
                www = new WWW(url, postData);
            }
            else
            {
                www = new WWW(url,postData,headers);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }

        // The request is handed to the same coroutine that httpPostForm uses, so both report
        // results in the same way.
        EntryPoint.Instance.StartCoroutine(httpPostCoroutine(www, url, postId, callbackRef));
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int httpPostForm(IntPtr L)
    {
        // Same url and postId rules as httpPost; argument 3 must be a table of form fields.
        if (!LuaDLL.lua_isstring(L, 1) || !LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "HttpPost:#1 #2 must be a string");
            LuaDLL.lua_error(L);
            return 0;
        }

        string url = LuaDLL.lua_tostring(L, 1);
        string postId = LuaDLL.lua_tostring(L, 2);

        int top = LuaDLL.lua_gettop(L);
        if(top < 3 || !LuaDLL.lua_istable(L,3))
        {
            LuaDLL.lua_pushstring(L, "HttpPostForm: #3 param must be table");
            LuaDLL.lua_error(L);
            return 0;
        }

        WWWForm form = new WWWForm();
        LuaDLL.lua_pushvalue(L, 3);
        LuaDLL.lua_pushnil(L);
        // The table is walked the same way as the headers in httpPost, with the key left on the
        // stack after each pop.
        while (LuaDLL.lua_next(L, -2))
        {
            string key = string.Empty;
            string value = string.Empty;
            byte[] binarydata = null;
            key = LuaDLL.lua_tostring(L, -2);

            // Strings, and numbers that Lua counts as strings, become text fields.
            if(LuaDLL.lua_isstring(L,-1))
            {
                value = LuaDLL.lua_tostring(L, -1);
            }
            else if(LuaDLL.lua_isuserdata(L,-1))
            {
                // A userdata that is neither ByteArray nor Octets leaves binarydata null, so it is
                // added as a text field with an empty value.
                object obj = Funcs.GetObj(L, -1);
                ByteArray arr = obj as ByteArray;
                if (arr != null)
                    binarydata = arr.bytes;
                else
                {
                    GNET.Common.Octets octet = obj as GNET.Common.Octets;
                    if (octet != null)
                    {
                        binarydata = octet.getBytes();
                    }
                }
            }
            else
            {
                // Any other value type, such as a table or boolean, raises a Lua error before the
                // request is built.
                LuaDLL.lua_pushstring(L, "HttpPost: #3 param's item must be ByteArray or string");
                LuaDLL.lua_error(L);
                return 0;
            }
           
            if(binarydata == null)
            {
                form.AddField(key, value);
            }
            else
            {
                form.AddBinaryData(key, binarydata);
            }

            LuaDLL.lua_pop(L, 1);
        }

        // Pops the table copy so argument 4 is again at its expected stack position.
        LuaDLL.lua_pop(L, 1);

        if (!LuaDLL.lua_isfunction(L, 4))
        {
            LuaDLL.lua_pushstring(L, "httpPost: #4 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        LuaDLL.lua_pushvalue(L, 4);
        // The callback reference is handed to httpPostCoroutine, which releases it after the
        // response.
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        WWW www = null;
        try
        {
            www = new WWW(url, form);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }

        EntryPoint.Instance.StartCoroutine(httpPostCoroutine(www, url, postId, callbackRef));
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="www"></param>
    /// <param name="imgPath"></param>
    /// <param name="callbackRef"></param>
    /// <returns></returns>
    static IEnumerator LoadTextureCoroutine(WWW www, string imgPath, int callbackRef)
    {
        // Waits until the local file has been read.
        yield return www;

        IntPtr L = wLua.L.L;
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        if (LuaDLL.lua_isnil(L, -1))
        {
            LuaDLL.lua_pop(L, 1);
            yield break;
        }

        bool isNoError = string.IsNullOrEmpty(www.error);
        bool success = www.isDone && isNoError;
        LuaDLL.lua_pushboolean(L, success);
        LuaDLL.lua_pushstring(L, imgPath);

        if (!success)
        {
            Debug.Log("download error:" + www.isDone + "  " + www.error);
            // On failure the third callback argument is nil, not an error string.
            LuaDLL.lua_pushnil(L);
        }
        else
        {
            // Only the raw file bytes are passed on, as a ByteArray; they are not turned into a
            // Texture here.
            ByteArray arr = new ByteArray(www.bytes);
            LuaStatic.AddGameObject2Lua(L, arr);
        }

        // Three arguments, not the four used by the HTTP callbacks: success, path and bytes or
        // nil.
        wLua.L.PCall(3, 0);

    }

    /// <summary>
    /// 加载图片
    /// </summary>
    /// <param name="L"></param>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadTexture(IntPtr L)
    {
        if (!LuaDLL.lua_isstring(L, 1))
        {
            LuaDLL.lua_pushstring(L, "LoadTexture: #1 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }
        string path = LuaDLL.lua_tostring(L, 1);
        string imgPath = "file://" + path;

        WWW www = null;
        try
        {
            www = new WWW(imgPath);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.Message);
            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }


        // The callback is argument 2.
        if (!LuaDLL.lua_isfunction(L, 2))
        {
            LuaDLL.lua_pushstring(L, "LoadTexture: #3 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        LuaDLL.lua_pushvalue(L, 2);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

        EntryPoint.Instance.StartCoroutine(LoadTextureCoroutine(www, imgPath, callbackRef));
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RawGetPosition(System.IntPtr L)
    {
        // Argument 1 must be userdata that maps to a GameObject in LuaStatic's object table.
        IntPtr data = LuaDLL.lua_touserdata(L, 1);

        GameObject obj = null;
        System.Object oUserdata = null;
        if (!LuaStatic.GetObj(data, out oUserdata))
        {
            // When the userdata is not registered, a traceback is pushed and raised as a Lua
            // error.
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }
        else
        {
            // The cast throws if the registered object is not a GameObject.
            obj = (GameObject)oUserdata;
        }

        // World-space position is returned as three separate numbers x, y, z, not as a Vector3
        // object.
        Vector3 pos = obj.transform.position;
        LuaDLL.lua_pushnumber(L, pos.x);
        LuaDLL.lua_pushnumber(L, pos.y);
        LuaDLL.lua_pushnumber(L, pos.z);
        return 3;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int PrintObjMapTypesInfo(IntPtr L)
    {
        // Counts registered objects by their runtime type's short name, so types with the same
        // name in different namespaces share one entry.
        var typeDict = new Dictionary<string, int>();
        var map = LuaStatic.objs;

        foreach(var kvp in map)
        {
            var typeName = kvp.Value.GetType().Name;
            int count;
            if(typeDict.TryGetValue(typeName, out count))
            {
                typeDict[typeName] = count + 1;
            }
            else
            {
                typeDict[typeName] = 1;
            }
        }

        var resultTypeList = new List<TypeNameCount>();
        foreach(var obj in typeDict)
        {
            resultTypeList.Add(new TypeNameCount()
            {
                name = obj.Key,
                count = obj.Value
            });
        }

        // Negating CompareTo sorts by descending count, e.g. counts 1, 5, 3 come out as 5, 3, 1;
        // List.Sort does not keep the order of equal counts.
        resultTypeList.Sort((TypeNameCount left,TypeNameCount right)=>
        {
            return -left.count.CompareTo(right.count);
        });

        var sb = new StringBuilder();

        // The first line gives the total number of objects, followed by one line per type.
        sb.AppendLine("objcount: " + map.Count);
        foreach(var kvp in resultTypeList)
        {
            sb.AppendLine(string.Format("Type: {0}, count: {1}",kvp.name,kvp.count));
        }

        // Overwrites the report in the assets path on each call.
        File.WriteAllText(EntryPoint.Instance.AssetsPath + "/typecount.txt", sb.ToString());
        Debug.LogWarning("save to typecount.txt");
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int PrintObjTraceInfo(IntPtr L)
    {
        var typeDict = new Dictionary<string, int>();
        // Here each map value is already a string and is used as the grouping key as it stands.
        var map = LuaStatic.objtracemap;

        foreach (var kvp in map)
        {
            var typeName = kvp.Value;
            int count;
            if (typeDict.TryGetValue(typeName, out count))
            {
                typeDict[typeName] = count + 1;
            }
            else
            {
                typeDict[typeName] = 1;
            }
        }

        var resultTypeList = new List<TypeNameCount>();
        foreach (var obj in typeDict)
        {
            resultTypeList.Add(new TypeNameCount()
            {
                name = obj.Key,
                count = obj.Value
            });
        }

        resultTypeList.Sort((TypeNameCount left, TypeNameCount right) =>
        {
            return -left.count.CompareTo(right.count);
        });

        var sb = new StringBuilder();

        sb.AppendLine("objcount: " + map.Count);
        foreach (var kvp in resultTypeList)
        {
            // Each distinct string gets its own block: the string, its count and a blank separator
            // line, since the string itself may run over several lines.
            sb.AppendLine(kvp.name);
            sb.AppendLine("Count: " + kvp.count);
            sb.AppendLine();
        }

        // Overwrites the report in the assets path on each call.
        File.WriteAllText(EntryPoint.Instance.AssetsPath + "/objtracecount.txt", sb.ToString());
        Debug.LogWarning("save to objtracecount.txt");
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetObjMapCount(IntPtr L)
    {
        // Pushes the number of entries in the object map, the same total both reports print on
        // their first line.
        int count = LuaStatic.objs.Count;
        LuaDLL.lua_pushinteger(L, count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int UIReleaseInactive(IntPtr L)
    {
        // Argument 1 is read as an integer and passed straight to ReleaseInactive.
        int damping = LuaDLL.lua_tointeger(L, 1);
        UIDrawCall.ReleaseInactive(damping);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int UnbindUserData(IntPtr L)
    {
        // The Lua state is passed through so the cache removal reads its own arguments; nothing is
        // returned.
        LuaStatic.removeGameObjectFrameCache(L);
        return 0;
    }

    /// <summary>
    /// lua中返回当前内存占用
    /// </summary>
    /// <param name="L"></param>
    /// <returns></returns>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetUsedHeap(IntPtr L)
    {
        // The byte count is pushed as a Lua number (a double), which holds values this size
        // exactly.
        long heap = UnityEngine.Profiling.Profiler.usedHeapSizeLong;
        LuaDLL.lua_pushnumber(L, heap);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int FontRequestCharactersInTexture(IntPtr L)
    {
        // Argument 1 must be userdata registered as a UnityEngine.Font.
        IntPtr rPtr = LuaDLL.lua_touserdata(L, 1);

        UnityEngine.Font font = null;
        System.Object oUserdata = null;
        if (!LuaStatic.GetObj(rPtr, out oUserdata))
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }
        else
        {
            font = (UnityEngine.Font)oUserdata;
        }

        // Arguments 2 to 4 are the characters, the size and a FontStyle given as its integer
        // value, e.g. 0 for Normal.
        string arg0 = LuaDLL.lua_tostring(L, 2);
        int arg1 = LuaDLL.lua_tointeger(L, 3);
        int arg2 = LuaDLL.lua_tointeger(L, 4);
        font.RequestCharactersInTexture(arg0, arg1, (FontStyle)arg2);
        return 0;
    }
}
