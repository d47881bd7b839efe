/*
 * Exposes static engine and game functions to Lua scripts through the LuaInterface binding. Each
 * function follows the lua_CFunction convention: it reads arguments from the Lua stack by
 * position, calls into Unity, the file system or game singletons such as EntryPoint, ECGame and
 * AssetCacheMan, pushes its results and returns how many it pushed. Functions that take a wrapped
 * object first resolve the userdata with LuaStatic.GetObj and raise a Lua error with a traceback
 * if that fails. OnZoomCallback works in the other direction, calling a global Lua function from
 * C#. The skill effect check is the one long-running task: it runs as a coroutine on EntryPoint
 * and writes its progress to a log file.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.IO;
using System;
using LuaInterface;

public partial class GameLuaInterface  {
  

    /// <summary>
    /// Reads SkillGfxData.xml through AFileWrapper and, for each SkillGfx element with a non-empty
    /// FilePath, logs the path and starts an asynchronous load. It waits for that load's callback
    /// before moving to the next element, so loads run one at a time in document order. The final
    /// count includes only non-empty paths, whether or not the load succeeded.
    /// </summary>
    static IEnumerator CheckSkillGfxCoroutine()
    {
        string logPath = EntryPoint.Instance.AssetsPath + "/checkskillgfx.txt";
        // Truncates the log file so each run starts empty; every later write appends to it.
        File.WriteAllText(logPath, string.Empty);
        var doc = new Mono.Xml.SecurityParser();
        var gfxpath = "Configs/SkillGfxData.xml";
        doc.LoadXml(AFileWrapper.af_ReadAllText(gfxpath));

        int count = 0;
        SecurityElement elem = doc.ToXml();
        foreach (SecurityElement child in elem.Children)
        {
            if (child.Tag == "SkillGfx")
            {
                var path = child.Attributes["FilePath"].ToString();
                if (path != string.Empty)
                {
                    count++;
                    Debug.LogWarning("gfx load: " + path);
                    File.AppendAllText(logPath, path + "\n");
                    // The lambda captures over, and the loop below polls it each frame. A failed
                    // load (null asset) still sets it, so the check logs the failure and continues
                    // with the next element.
                    bool over = false;
                    AssetUtility.ResourceManager.AsyncLoadResourceAndCleanUp(path, false, false, (asset) =>
                    {
                        over = true;
                        if (asset == null)
                        {
                            Debug.LogWarning("load failed");
                        }
                    }, 0);

                    // Yielding null resumes on the next frame, so the coroutine advances only
                    // after the callback has run.
                    while (!over)
                    {
                        yield return null;
                    }
                }
            }
        }
        Debug.LogWarning("Check skill gfx finished, count = " + count);
        File.AppendAllText(logPath, "Check skill gfx finished, count = " + count);
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int CheckSkillGfx(IntPtr L)
    {
        // Starts the check on the EntryPoint MonoBehaviour and returns to Lua at once with no
        // results. Lua is not told when the check completes; the result appears only in the Unity
        // log and the log file.
        EntryPoint.Instance.StartCoroutine(CheckSkillGfxCoroutine());

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Base64Encode(IntPtr L)
    {
        string data = LuaDLL.lua_tostring(L, 1);
        // Encodes the Lua string as UTF-8 before Base64. For example, "hi" becomes bytes 0x68
        // 0x69, which encode as "aGk=".
        byte[] bytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(data);
        string ret = Convert.ToBase64String(bytes);

        LuaDLL.lua_pushstring(L, ret);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Base64Decode(IntPtr L)
    {
        string data = LuaDLL.lua_tostring(L, 1);

        // Input that is not valid Base64 makes Convert.FromBase64String throw FormatException, and
        // it is not caught here. The decoded bytes are read back as UTF-8.
        byte[] bytes = Convert.FromBase64String(data);
        string retstr = System.Text.Encoding.GetEncoding("utf-8").GetString(bytes);


        LuaDLL.lua_pushstring(L, retstr);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int OctetsBase64Encode(IntPtr L)
    {
        object obj = null;
        IntPtr udata;
        udata = LuaDLL.lua_touserdata(L, 1);
        GNET.Common.Octets self = null;
        obj = null;
        // GetObj maps the userdata at argument 1 back to its C# object. If that fails, the
        // function raises a Lua error with a traceback instead of continuing with a null object.
        if (LuaStatic.GetObj(udata, out obj))
        {
            self = (GNET.Common.Octets)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // Base64-encodes the byte array that getBytes returns and pushes it as a Lua string.
        string ret = Convert.ToBase64String(self.getBytes());
        LuaDLL.lua_pushstring(L, ret);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int OctetsBase64Decode(IntPtr L)
    {
        string data = LuaDLL.lua_tostring(L, 1);

        byte[] bytes = Convert.FromBase64String(data);
        // Wraps the decoded bytes in a new Octets and pushes it to Lua as userdata; that userdata
        // is the single result.
        GNET.Common.Octets self = new GNET.Common.Octets(bytes);
        LuaStatic.AddGameObject2Lua(L, self);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddSelfDeactive(IntPtr L)
    {
        IntPtr udata = LuaDLL.lua_touserdata(L, 1);
        GameObject self = null;
        object obj = null;
        if (LuaStatic.GetObj(udata, out obj))
        {
            self = (GameObject)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // Argument 2 becomes _LifeTime on a newly added UISelfDeactive component. Each call adds
        // another component, even if the object already has one.
        float lifetime = (float)LuaDLL.lua_tonumber(L, 2);

        UISelfDeactive des = self.AddComponent<UISelfDeactive>();
        des._LifeTime = lifetime;

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddSelfDestroy(IntPtr L)
    {
        IntPtr udata = LuaDLL.lua_touserdata(L, 1);
        GameObject self = null;
        object obj = null;
        if (LuaStatic.GetObj(udata, out obj))
        {
            self = (GameObject)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // Same pattern as AddSelfDeactive, but it adds a UISelfDestory component.
        float lifetime = (float)LuaDLL.lua_tonumber(L, 2);

        UISelfDestory des = self.AddComponent<UISelfDestory>();
        des._LifeTime = lifetime;

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddAssetCache(IntPtr L)
    {
        // Argument 1 is the cache key and argument 2 the wrapped Unity object stored under it.
        string key = LuaDLL.lua_tostring(L, 1);
        IntPtr udata = LuaDLL.lua_touserdata(L, 2);
        UnityEngine.Object asset = null;
        object obj = null;
        if (LuaStatic.GetObj(udata, out obj))
        {
            asset = (UnityEngine.Object)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        AssetCacheMan.Instance.AddAssetCache(key, asset);

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RemoveAssetCache(IntPtr L)
    {
        string key = LuaDLL.lua_tostring(L, 1);

        // Pushes the boolean that RemoveAssetCache returns, so Lua can tell whether the key was
        // removed.
        bool success = AssetCacheMan.Instance.RemoveAssetCache(key);
        LuaDLL.lua_pushboolean(L, success);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int UpdateAssetCache(IntPtr L)
    {
        AssetCacheMan.Instance.UpdateAssetCache();

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RemoveAllAssetCache(IntPtr L)
    {
        AssetCacheMan.Instance.RemoveAll();

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetAssetCacheCount(IntPtr L)
    {
        int count = AssetCacheMan.Instance.CacheCount;
        LuaDLL.lua_pushinteger(L, count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetMaxAssetCacheCount(IntPtr L)
    {
        // lua_tointeger yields 0 for a non-number argument, so a missing argument sets the limit
        // to 0.
        int count = LuaDLL.lua_tointeger(L, 1);

        AssetCacheMan.Instance.max_asset_count = count;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetMaxAssetCacheTime(IntPtr L)
    {
        float time = LuaDLL.lua_tofloat(L, 1);

        AssetCacheMan.Instance.max_asset_time = time;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int Kill(IntPtr L)
    {
        // Kills the running process directly, without going through Environment.Exit as Exit does.
        System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();

        proc.Kill();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int Exit(IntPtr L)
    {
        int code = 0;
        // The exit code defaults to 0 when argument 1 is absent or not numeric. Standard
        // lua_isnumber also accepts numeric strings such as "3".
        if (LuaDLL.lua_isnumber(L, 1))
        {
            code = LuaDLL.lua_tointeger(L, 1);
        }

        System.Environment.Exit(code);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int GetEntryPointConfig(IntPtr L)
    {
        string config = EntryPointConfig.getConfigText();
        LuaDLL.lua_pushstring(L, config);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int SetCustomDebugString(IntPtr L)
    {
        string str = LuaDLL.lua_tostring(L, 1);
        // A missing argument 2 reads as false, so by default the string replaces CustomString
        // instead of being appended.
        bool bAppend = LuaDLL.lua_toboolean(L, 2);
        if (bAppend)
        {
            EntryPoint.Instance.CustomString = EntryPoint.Instance.CustomString + str;
        }
        else
        {
            EntryPoint.Instance.CustomString = str;
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int GetClassFuncsTable(IntPtr L)
    {
        string tname = LuaDLL.lua_tostring(L, 1);

        LuaStatic.GetClassTable(L, tname);

        // Returns 1, so whatever GetClassTable leaves on top of the stack becomes the result.
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ClearCoolDownData(IntPtr L)
    {
        ECGame.Instance.TimeMgr.ClearCoolDownData();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    private static int isAssetsFileExist(IntPtr L)
    {
        string fileName = LuaDLL.lua_tostring(L, 1);
        bool ret = EntryPoint.isAssetsFileExist(fileName);
        LuaDLL.lua_pushboolean(L, ret);
        return 1;
    }

    /// <summary>
    /// Forwards a zoom delta to the global Lua function OnZoomChange, if one is defined, as (ds
    /// &gt; 0, ds). For example, ds = -0.5 calls OnZoomChange(false, -0.5), and ds = 0 also passes
    /// false.
    /// </summary>
    private static void OnZoomCallback(float ds)
    {
        if (wLua.L == null)
        {
            return;
        }

        LuaDLL.lua_getglobal(wLua.L.L, "OnZoomChange");
        if (LuaDLL.lua_isnil(wLua.L.L, -1))
        {
            // Pops the nil left by lua_getglobal so the stack stays balanced when no handler is
            // defined.
            LuaDLL.lua_pop(wLua.L.L, 1);
        }
        else
        {
            LuaDLL.lua_pushboolean(wLua.L.L, ds > 0 ? true : false);
            LuaDLL.lua_pushnumber(wLua.L.L, (double)ds);
            wLua.L.Call(2);
        }
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetUICameraMultiTouchMode(IntPtr L)
    {        
        IntPtr udata = LuaDLL.lua_touserdata(L, 1);
        UICamera self = null;
        object obj = null;
        if (LuaStatic.GetObj(udata, out obj))
        {
            self = (UICamera)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int TryDO(IntPtr L)
    {
        try
        {
            // Copies argument 1, stores the copy in the registry (luaL_ref pops it) and pushes it
            // back with rawgeti, then checks whether that value is nil. A nil argument logs an
            // error and returns no results.
            LuaDLL.lua_pushvalue(L, 1);
            int funcRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, funcRef);
            if (LuaDLL.lua_isnil(L, -1))
            {
                LuaDLL.lua_pop(L, 1);
                Debug.LogError(string.Format("TryDO param1 must be a function"));
                return 0;
            }
            else
            {
                LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, funcRef);
                {
                    // When the call completes, Lua receives (true, "success"). A C# exception
                    // raised during the call is caught below and returned as (false, message).
                    wLua.L.Call(0);
                    LuaDLL.lua_pushboolean(L, true);
                    LuaDLL.lua_pushstring(L, "success");
                    return 2;
                }
            }
        }
        catch (Exception ex)
        {
            LuaDLL.lua_pushboolean(L, false);
            LuaDLL.lua_pushstring(L, ex.Message);
            return 2;
        }
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int RGBToHSV(IntPtr L)
    {
        float r, g, b;

        r = LuaDLL.lua_tofloat(L, 1);
        g = LuaDLL.lua_tofloat(L, 2);
        b = LuaDLL.lua_tofloat(L, 3);
        float h, s, v;
        // Color components are expected in the 0 to 1 range. For example, (1, 0, 0) gives h = 0, s
        // = 1, v = 1, and (0, 1, 0) gives h ≈ 0.333.
        Color.RGBToHSV(new Color(r, g, b), out h, out s, out v);
        LuaDLL.lua_pushnumber(L, h);
        LuaDLL.lua_pushnumber(L, s);
        LuaDLL.lua_pushnumber(L, v);
        return 3;
    }



    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static int SetComponentEnable(IntPtr L)
    {
        IntPtr dataP = LuaDLL.lua_touserdata(L, 1);
        string compstr = LuaDLL.lua_tostring(L, 2);
        bool enable = LuaDLL.lua_toboolean(L, 3);

        object o = null;
        // GetComponent(string) looks the component up by type name. The call does nothing if
        // argument 1 is not a GameObject, if no such component exists, or if the component is not
        // a Behaviour (a Transform, for example).
        LuaStatic.GetObj(dataP, out o);
        GameObject obj = o as GameObject;
        if (obj != null)
        {
            Behaviour comp = obj.GetComponent(compstr) as Behaviour;
            if (comp != null)
                comp.enabled = enable;
        }


        return 0;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetPlatForm(IntPtr L)
    {        
        LuaDLL.lua_pushstring(L, PlatformConfig.GetPlatForm());

        return 1;
    }




    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadTexture2(IntPtr L)
    {        
        string path = LuaDLL.lua_tostring(L, 1);
        int w = LuaDLL.lua_tointeger(L, 2);
        int h = LuaDLL.lua_tointeger(L, 3);

        // Reads the whole image file at argument 1 into memory. The width and height arguments
        // only size the new texture, because LoadImage resizes it to the image's own dimensions.
        FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
        fileStream.Seek(0, SeekOrigin.Begin);        
        byte[] imageData = new byte[fileStream.Length];
        fileStream.Read(imageData, 0, ( int)fileStream.Length);
        fileStream.Close();
        fileStream.Dispose();        
        fileStream = null;

        Texture2D tex = new Texture2D(w,h);
        tex.LoadImage(imageData);

        // Pushes the texture to Lua as userdata, which is the single result.
        LuaStatic.AddGameObject2Lua(L, tex);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetFileLastAccessTime(IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        FileInfo fi = new FileInfo(path);
        // Pushes DateTime ticks (100-nanosecond units since year 1, in local time).
        // SetFileLastAccessTime takes seconds relative to ECTimeManager.Epoch instead, so the two
        // values use different scales.
        LuaDLL.lua_pushnumber(L, fi.LastAccessTime.Ticks);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetFileLastAccessTime(IntPtr L)
    {
        string inputPath = LuaDLL.lua_tostring(L, 1);
        int time = LuaDLL.lua_tointeger(L, 2);

        // A missing file, or an exception raised by SetLastAccessTime (which is logged as a
        // warning), ends the call silently with no results.
        if ( !File.Exists(inputPath) )
        {
            return 0;
        }

        // Argument 2 is a number of seconds after ECTimeManager.Epoch; for example, 60 sets the
        // time one minute after Epoch.
        DateTime t = ECTimeManager.Epoch.AddSeconds(time);
        try
        {
            System.IO.File.SetLastAccessTime(inputPath, t);
        }
        catch (Exception ex)
        {
            Debug.LogWarning(ex.Message);
            return 0;
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LuaCutImage(IntPtr L)
    {
        // Arguments are width, height, maxsize, input path, output path and an optional JPG
        // quality at position 6. The result is a single boolean reporting success.
        int width = LuaDLL.lua_tointeger(L, 1);
        int height = LuaDLL.lua_tointeger(L, 2);
        int maxsize = LuaDLL.lua_tointeger(L, 3);

        if (!LuaDLL.lua_isstring(L, 4) || !LuaDLL.lua_isstring(L, 5))
        {
            LuaDLL.lua_pushstring(L, "LuaCutImage: #6 #7 param must be string");
            LuaDLL.lua_error(L);
            return 0;
        }

        string inputPath = LuaDLL.lua_tostring(L, 4);
        string outputPath = LuaDLL.lua_tostring(L, 5);
        int JPGQ = -1;
        if (LuaDLL.lua_isnumber(L, 6))
        {
            JPGQ = LuaDLL.lua_tointeger(L, 6);
        }

        Texture2D t = new Texture2D(width, height, TextureFormat.RGB24, false);
        try
        {
            byte[] fileData = File.ReadAllBytes(inputPath);
            t.LoadImage(fileData);

            // Zero for width or height means use the loaded image's own dimension; by this point
            // LoadImage has resized t to match the image.
            if (width == 0)
            {
                width = t.width;
            }

            if (height == 0)
            {
                height = t.height;
            }

            // Scales down only when the longer side exceeds a positive maxsize. For example, a
            // width of 2000, a height of 1000 and a maxsize of 1024 give a factor of 1024 / 2000 =
            // 0.512 for ScaleTextureBilinear.
            int max = Mathf.Max(width, height);
            Texture2D inputTex = t;
            if (maxsize > 0 && max > maxsize)
            {
                inputTex = ScaleTextureBilinear(t, (float)maxsize / (float)max);
            }

            byte[] pngData;

            // A quality above 0 selects JPG at that quality. The default of -1, or any value of 0
            // or below, writes PNG.
            if (JPGQ > 0)
            {
                pngData = inputTex.EncodeToJPG(JPGQ);
            }
            else
            {
                pngData = inputTex.EncodeToPNG();
            }

            UnityEngine.Object.DestroyImmediate(inputTex, true);


            // FileMode.Create overwrites any existing output file.
            using (FileStream fs = File.Open(outputPath, FileMode.Create, FileAccess.Write))
            {
                fs.Write(pngData, 0, pngData.Length);
            
                fs.Close();
            }
        }
        catch ( Exception ex )
        {
            // Any failure while reading, encoding or writing is logged with the output path, and
            // Lua receives false.
            string errorstr = string.Format("LuaCutImage [{0}] Exception: {1}", outputPath, ex.ToString());
            Debug.LogWarning(errorstr);

            LuaDLL.lua_pushboolean(L, false);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, true);

        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int PrintOctets(IntPtr L)
    {
        string str = string.Empty;
        // Argument 1 must resolve to an Octets; anything else raises a Lua error.
        GNET.Common.Octets o = Funcs.GetObj(L, 1) as GNET.Common.Octets;
        if ( o == null )
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 0;
        }

        byte[] bytes = o.getBytes();
        // Logs the first size() bytes as decimal numbers, each followed by a space. For example,
        // bytes 1 and 255 print "1 255 ".
        for ( int i = 0; i < o.size(); ++i )
        {
            str += bytes[i] + " ";
        }

        Debug.LogWarning(str);

        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int OpenExtraPackage(IntPtr L)
    {
        int layerindex = ECGame.Instance.GetExtraPackageLayerIndex();
        // luaL_checkstring raises a Lua error if either the path or the name is not a string.
        string pkgpath = LuaDLL.luaL_checkstring(L, 1);
        string pkgname = LuaDLL.luaL_checkstring(L, 2);
        bool ret = AFileWrapper.af_OpenFilePackage(layerindex, pkgpath, pkgname);
        if ( !ret )
        {            
            // A failed open closes every package in the extra layer, including packages that
            // earlier calls opened successfully.
            AFileWrapper.exp_af_CloseAllPackagesOfLayer(layerindex);
        }
        LuaDLL.lua_pushboolean(L, ret);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ClearExtraPackageLayer(IntPtr L)
    {
        int layerindex = ECGame.Instance.GetExtraPackageLayerIndex();
        // Uses the same layer index as OpenExtraPackage, so it closes every package opened through
        // that function.
        AFileWrapper.exp_af_CloseAllPackagesOfLayer(layerindex);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetCharacterPositionsAtIndex(IntPtr L)
    {
      
        string txt  = null;
        txt = LuaDLL.lua_tostring(L, 1);

        // Returns 1 without pushing anything, so the top stack value is the result; here that is
        // argument 2 itself. The same holds when the table is empty.
        if (!LuaDLL.lua_istable(L, 2))
        {
            return 1;
        }

        List<int> charIndexList = new List<int>();

        // Copies the 1-based Lua array entries into charIndexList, keeping their order.
        int indexCount = LuaDLL.lua_objlen(L, 2);
        for (int i = 0; i < indexCount; ++i)
        {
            LuaDLL.lua_pushinteger(L, i + 1);
            LuaDLL.lua_gettable(L, 2);
            int charIndex =  LuaDLL.lua_tointeger(L, -1);
            LuaDLL.lua_pop(L, 1);

            charIndexList.Add(charIndex);
        }

        if (charIndexList.Count == 0)
        {
            return 1;
        }

        BetterList<Vector3> verts = new BetterList<Vector3>();
        BetterList<int> indices = new BetterList<int>();
        // Fills verts and indices as parallel lists, so verts[k] is the position of character
        // indices[k].
        NGUIText.PrintApproximateCharacterPositions(txt, verts, indices);

        // Each requested index gets the next 1-based slot in the new table, in request order. For
        // example, a request {3, 99} where only 3 is found gives [1] = that character's position
        // and [2] = (0, 0, 0).
        int currentLengthCount = 0;
        LuaDLL.lua_newtable(L);

        //find pos
        for (int i = 0; i < charIndexList.Count; ++i)
        {
            bool isTest = false;

            // Linear search: only the first matching entry in indices is used.
            for (int k = 0; k < indices.size; ++k)
            {
                if (indices[k] == charIndexList[i])
                {
                    currentLengthCount++;

                    LuaStatic.WriteVector3ToLua(L, verts[k]);
                    LuaDLL.lua_pushnumber(L, currentLengthCount);
                    // Moves the key below the vector so settable at -3 stores table[key] = vector
                    // and pops both, leaving the new table on top.
                    LuaDLL.lua_insert(L, -2);
                    LuaDLL.lua_settable(L, -3);

                    isTest = true;
                    break;
                }
            }

            if (!isTest)
            {
                currentLengthCount++;
                LuaStatic.WriteVector3ToLua(L, new Vector3(0, 0, 0));
                LuaDLL.lua_pushnumber(L, currentLengthCount);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

        }

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GenerateDeviceInfo(IntPtr L)
    {
        // Pushes the device info string from ECGame.GenerateDeviceInfo as the single result.
        LuaDLL.lua_pushstring(L, ECGame.GenerateDeviceInfo());

        return 1;
    }
}
