/*
 * Static Lua-callable functions that let Lua scripts use engine services. Each reads its arguments
 * from the Lua stack by position, and often checks their types first, raising a Lua error with a
 * message when one is wrong. It then calls a game singleton or a Unity API, pushes any results,
 * and returns how many values it pushed. The groups cover HUD text on an object, vector and scalar
 * math, raycasting, effect and sound caches, cooldown timers, stats display, protocol statistics,
 * skinned-mesh bone binding and string encoding conversion. Static state is shared: protocol
 * counters, plus the bone list and name map that SetSkinRenderBones fills and clears on each call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LuaInterface;

using Object = UnityEngine.Object;
using Slate;

public partial class GameLuaInterface
{
    //设置顶层名字
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetHudText3(IntPtr L)
    {
        // Nine arguments are expected: object userdata, text, picture name, integer duration,
        // speed, gravity, an offset table read as a Vector3, a camera-follow flag, and a table of
        // move segments. All nine are type-checked before any value is read, so a bad call fails
        // before the object is touched.
        if (LuaDLL.lua_isuserdata(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 1 must be gameobject");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isstring(L, 2) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 2 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isstring(L, 3) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 3 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 4) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 4 must be int");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 5) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 5 must be float");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 6) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 5 must be float");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_istable(L, 7) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 6 must be Vector3");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isboolean(L, 8) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 8 must be bool");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_istable(L, 9) == false)
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 6 must be Vector3");
            LuaDLL.lua_error(L);
            return 1;
        }

        System.Object obj = null;

        IntPtr self = LuaDLL.lua_touserdata(L, 1);

        GameObject go = null;
        obj = null;
        // GetObj maps the userdata pointer back to its managed object; when that fails, a
        // traceback is raised as a Lua error. The cast that follows assumes the userdata wraps a
        // GameObject.
        if (LuaStatic.GetObj(self, out obj))
        {
            go = (GameObject)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }
        // The HUD text is applied through ECObjectComponent, so an object without that component
        // also raises a Lua error.
        ECObjectComponent eoc = go.GetComponent<ECObjectComponent>();

        if (eoc == null)
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }
        string s = LuaDLL.lua_tostring(L, 2);
        string pic = LuaDLL.lua_tostring(L, 3);
        // The duration is truncated to an int, so 2.9 becomes 2, while speed and gravity keep
        // their fractions as floats.
        int duration = (int)LuaDLL.lua_tonumber(L, 4);
        float speed = (float)LuaDLL.lua_tonumber(L, 5);
        float gravity = (float)LuaDLL.lua_tonumber(L, 6);
        Vector3 offset = LuaStatic.ReadVector3FromLua(L, 7);
        bool is_camera_follow = LuaDLL.lua_toboolean(L, 8);

        // Every value in the table at index 9 is read as a segment table with duration, gravity,
        // scaleSpd and alphaSpd fields. A missing field reads as 0, because lua_tonumber gives 0
        // for a non-number.
        List<MoveSegmentInfo> move_segs = new List<MoveSegmentInfo>();
        // A copy of the table goes on top so that index -2 names it once lua_next has pushed a key
        // and a value; nil as the starting key asks lua_next for the first pair.
        LuaDLL.lua_pushvalue(L, 9); // push table
        LuaDLL.lua_pushnil(L);  //first key

        // Segments are appended in lua_next traversal order, which Lua does not define as
        // ascending key order.
        while (LuaDLL.lua_next(L, -2))
        {
            MoveSegmentInfo move_seg = new MoveSegmentInfo();

            // Inside the loop the stack holds table copy, key, value. getfield pushes the field
            // above the value, and the pop puts the value back at -1 for the next field.
            LuaDLL.lua_getfield(L, -1, "duration");
            move_seg.duration = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);

            LuaDLL.lua_getfield(L, -1, "gravity");
            move_seg.gravity = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);

            LuaDLL.lua_getfield(L, -1, "scaleSpd");
            move_seg.scaleSpd = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);

            LuaDLL.lua_getfield(L, -1, "alphaSpd");
            move_seg.alphaSpd = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);

            move_segs.Add(move_seg);

            // Only the value is popped, leaving the key for the next lua_next call. When lua_next
            // finishes it has removed the key itself, so only the table copy remains to pop after
            // the loop.
            LuaDLL.lua_pop(L, 1);  //remove take value
        }
        LuaDLL.lua_pop(L, 1); //remove table

        eoc.SetHudTextString3(s, pic, duration, speed, gravity, offset, is_camera_follow, move_segs);

        return 0;
    }

    /// <summary>
    /// Pins the Lua function at nCallBackIndex in the registry and returns a delegate that pushes
    /// that function and the given position onto the main state, then calls wLua.L.Call(1). The
    /// captured callbackRef is released and set to LUA_NOREF on the first invocation, so later
    /// invocations return at once, as they do when wLua.L is null.
    /// </summary>
    private static OnEntryDisappear SetEntryDisappearCallback(IntPtr L, int nCallBackIndex)
    {
        LuaDLL.lua_pushvalue(L, nCallBackIndex);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

        return (Vector3 pos) =>
        {
            if (wLua.L == null || callbackRef == LUAREF.LUA_NOREF)
                return;
            System.IntPtr mainL = wLua.L.L;
            // The registry is shared by every thread of a Lua state, so a reference made on L can
            // be fetched on wLua.L.L.
            LuaDLL.lua_rawgeti(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
            // Unref right after rawgeti is possible because the function already sits on the
            // stack; resetting callbackRef then makes the delegate one-shot.
            LuaDLL.luaL_unref(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
            callbackRef = LUAREF.LUA_NOREF;

            LuaStatic.WriteVector3ToLua(mainL, pos);
            wLua.L.Call(1);
        };
    }

    //平面插值
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Get3DPosLerp(IntPtr L)
    {
        // Interpolates the horizontal part spherically and the height linearly, with t = fCur /
        // fTotal. Unity's Slerp and Lerp clamp t to [0,1].
        Vector3 start = LuaStatic.ReadVector3FromLua(L, 1);
        Vector3 dest = LuaStatic.ReadVector3FromLua(L, 2);
        float fTotal = (float)LuaDLL.lua_tonumber(L, 3);
        float fCur = (float)LuaDLL.lua_tonumber(L, 4);

        float y1 = start.y;
        float y2 = dest.y;

        start.y = 0.0f;
        dest.y = 0.0f;

        // With start (10,5,0), dest (0,1,10), fCur 1 and fTotal 2, t is 0.5. Slerp of (10,0,0) and
        // (0,0,10) gives about (7.07,0,7.07), keeping length 10 along the 45-degree direction, and
        // the height becomes 5 + (1 - 5) * 0.5 = 3.
        Vector3 vRet = Vector3.Slerp(start, dest, fCur / fTotal);
        Vector3 temp = Vector3.Lerp(new Vector3(0.0f, y1), new Vector3(0.0f, y2), fCur / fTotal);

        vRet.y = temp.y;

        LuaStatic.WriteVector3ToLua(L, vRet);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddSkyBoxBehavior(IntPtr L)
    {
        // Fetches the GameObject at index 1 and attaches a new SkyBoxBehavior component to it; a
        // failed lookup raises a traceback error.
        IntPtr self = LuaDLL.lua_touserdata(L, 1); // gameobject
        GameObject go = null;
        System.Object obj = null;
        if (LuaStatic.GetObj(self, out obj))
        {
            go = (GameObject)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        go.AddComponent<SkyBoxBehavior>();

        return 0;
    }

	//设置射线的层
	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int SetSupportPlaneRaycastMask(IntPtr L)
	{
		// The mask is stored in the static ECUtility.supportplaneraycastmask, and
		// GetSupportPlaneRaycastMask reads back the same field.
		int supportplaneraycastmask = LuaDLL.lua_tointeger(L, 1);  
		
		ECUtility.supportplaneraycastmask = supportplaneraycastmask;
		
		return 0;
	}

	//获得射线的层
	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetSupportPlaneRaycastMask(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, ECUtility.supportplaneraycastmask);
		
		return 1;
	}

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RequestFx(IntPtr L)
    {
        // The keep time is optional: it stays 0 unless a second argument is present. When the
        // cache gives no effect, null is passed to AddGameObject2Lua.
        int top = LuaDLL.lua_gettop(L);
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "RequestFx: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        string strPath = LuaDLL.lua_tostring(L, 1);
        int nKeepTime = 0;
        if (top > 1)
        {
            nKeepTime = LuaDLL.lua_tointeger(L, 2);
        }


        FxOne fx = FxCacheMan.Instance.RequestFx(strPath, nKeepTime);
        LuaStatic.AddGameObject2Lua(L, fx == null ? null : fx.gameObject); ;
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RequestSound(IntPtr L)
    {
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "RequestSound: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isstring(L, 2) == false)
        {
            LuaDLL.lua_pushstring(L, "RequestSound: param 2 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 3) == false)
        {
            LuaDLL.lua_pushstring(L, "RequestSound: param 3 must be number [0-255]");
            LuaDLL.lua_error(L);
            return 1;
        }
        // The path, the volume type name and a priority the message limits to 0-255 are passed to
        // the sound cache, and the returned SoundOne is handed to Lua.
        string strPath = LuaDLL.lua_tostring(L, 1);
        string strVolumeType = LuaDLL.lua_tostring(L, 2);
        int nPriority = LuaDLL.lua_tointeger(L, 3);

        SoundOne so = SoundCacheMan.Instance.RequestSound(strPath, strVolumeType, nPriority);
        LuaStatic.AddGameObject2Lua(L, so); ;
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetSoundMute(IntPtr L)
    {
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "GetSoundMute: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        string strID = LuaDLL.lua_tostring(L, 1);

        // Pushes the mute state that the sound cache holds for the given id.
        LuaDLL.lua_pushboolean(L, SoundCacheMan.Instance.GetMute(strID));
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetSoundMute(IntPtr L)
    {
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "SetSoundMute: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isboolean(L, 2) == false)
        {
            LuaDLL.lua_pushstring(L, "SetSoundMute: param 2 must be boolean");
            LuaDLL.lua_error(L);
            return 1;
        }
        string strID = LuaDLL.lua_tostring(L, 1);
        bool bIsMute = LuaDLL.lua_toboolean(L, 2);
        // bSave defaults to true only when fewer than three arguments are given. An explicit nil
        // or false third argument gives false, because lua_toboolean treats nil as false.
        int top = LuaDLL.lua_gettop(L);
        bool bSave = true;
        if (top >= 3)
        {
            bSave = LuaDLL.lua_toboolean(L, 3);
        }

        SoundCacheMan.Instance.SetMute(strID, bIsMute, bSave);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetSoundMaxCount(IntPtr L)
    {
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "SetSoundMaxCount: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 2) == false)
        {
            LuaDLL.lua_pushstring(L, "SetSoundMaxCount: param 2 must be number");
            LuaDLL.lua_error(L);
            return 1;
        }
        string strID = LuaDLL.lua_tostring(L, 1);
        // lua_tointeger truncates, so a count of 3.7 arrives as 3.
        int nMaxCount = LuaDLL.lua_tointeger(L, 2);

        SoundCacheMan.Instance.SetVolumeMaxCount(strID, nMaxCount);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int InitSoundType(IntPtr L)
    {
        if (LuaDLL.lua_isstring(L, 1) == false)
        {
            LuaDLL.lua_pushstring(L, "InitSoundType: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isstring(L, 2) == false)
        {
            LuaDLL.lua_pushstring(L, "InitSoundType: param 2 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (LuaDLL.lua_isnumber(L, 3) == false)
        {
            LuaDLL.lua_pushstring(L, "InitSoundType: param 3 must be number");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Registers a volume type under a key with a maximum count; the three arguments are passed
        // through unchanged after their type checks.
        string strVolumeType = LuaDLL.lua_tostring(L, 1);
        string VolumeKey = LuaDLL.lua_tostring(L, 2);
        int nMaxCount = LuaDLL.lua_tointeger(L, 3);

        SoundCacheMan.Instance.InitSoundType(strVolumeType, VolumeKey, nMaxCount);
        return 0;
    }

    // 求两个向量的距离
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Distance(IntPtr L)
    {
        Vector3 a = new Vector3();
        Vector3 b = new Vector3();
        // Reads two vectors and pushes the straight-line distance between them as one number.
        a = LuaStatic.ReadVector3FromLua(L, 1);
        b = LuaStatic.ReadVector3FromLua(L, 2);
        float nDis = Vector3.Distance(a, b);
        LuaDLL.lua_pushnumber(L, nDis);
        return 1;
    }

    // 求水平面内(x,z轴决定)两个向量的距离, (y轴始终为0)
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int DistanceH(IntPtr L)
    {
        Vector3 a = new Vector3();
        Vector3 b = new Vector3();

        // Zeroing y measures only in the x-z plane: a (0,5,0) and b (3,-2,4) give 5, while
        // Distance would give about 8.6.
        a = LuaStatic.ReadVector3FromLua(L, 1);
        a.y = 0;
        b = LuaStatic.ReadVector3FromLua(L, 2);
        b.y = 0;

        float nDis = Vector3.Distance(a, b);
        LuaDLL.lua_pushnumber(L, nDis);
        return 1;
    }

    // 向量插值
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Lerp(IntPtr L)
    {
        Vector3 a = new Vector3();
        Vector3 b = new Vector3();
        double t = 0.0f;
        a = LuaStatic.ReadVector3FromLua(L, 1);
        b = LuaStatic.ReadVector3FromLua(L, 2);
        t = LuaDLL.lua_tonumber(L, 3);

        // Vector3.Lerp clamps t to [0,1], so t = 1.5 returns b. Lerping (0,0,0) to (4,8,2) with t
        // = 0.25 gives (1,2,0.5).
        float t_f = (float)t;
        Vector3 c = Vector3.Lerp(a, b, t_f);
        LuaStatic.WriteVector3ToLua(L, c);
        return 1;
    }

    // 系数插值
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Lerpf(IntPtr L)
    {
        double a = 0.0f;
        double b = 0.0f;
        double t = 0.0f;
        a = LuaDLL.lua_tonumber(L, 1);
        b = LuaDLL.lua_tonumber(L, 2);
        t = LuaDLL.lua_tonumber(L, 3);

        // Mathf.Lerp also clamps t: a = 10, b = 20, t = 0.25 gives 12.5.
        float c = Mathf.Lerp((float)a, (float)b, (float)t);
        LuaDLL.lua_pushnumber(L, c);
        return 1;
    }

    // 系数插值(系数为角度)
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LerpAngle(IntPtr L)
    {
        double a = 0.0f;
        double b = 0.0f;
        double t = 0.0f;
        a = LuaDLL.lua_tonumber(L, 1);
        b = LuaDLL.lua_tonumber(L, 2);
        t = LuaDLL.lua_tonumber(L, 3);

        // LerpAngle takes the shorter way around the circle: a = 350, b = 10, t = 0.5 moves 10 of
        // the 20-degree gap and returns 360, not 180.
        float c = Mathf.LerpAngle((float)a, (float)b, (float)t);
        LuaDLL.lua_pushnumber(L, c);
        return 1;
    }

    // 向量夹角
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Angle(IntPtr L)
    {
        Vector3 a = new Vector3();
        Vector3 b = new Vector3();
        a = LuaStatic.ReadVector3FromLua(L, 1);
        b = LuaStatic.ReadVector3FromLua(L, 2);

        // Vector3.Angle gives the unsigned angle in degrees, from 0 to 180, so the direction of
        // turn is lost.
        float c = Vector3.Angle(a, b);
        LuaDLL.lua_pushnumber(L, c);
        return 1;
    }

    // 向量叉乘
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Cross(IntPtr L)
    {
        Vector3 a = new Vector3();
        Vector3 b = new Vector3();
        a = LuaStatic.ReadVector3FromLua(L, 1);
        b = LuaStatic.ReadVector3FromLua(L, 2);

        // Crossing (1,0,0) with (0,1,0) gives (0,0,1); swapping the arguments flips the sign.
        LuaStatic.WriteVector3ToLua(L, Vector3.Cross(a, b));
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ShowFPS(IntPtr L)
    {
        // A nil or missing argument reads as false and hides the FPS display.
        bool bShowFPS = LuaDLL.lua_toboolean(L, 1);
        EntryPoint.Instance.ShowFPS(bShowFPS);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Raycast(IntPtr L)
    {
        // Arguments are ray start, direction, length, layer mask and a flag asking for the hit
        // transform. luaL_checknumber and luaL_checkinteger raise a Lua error when length or mask
        // is not a number.
        int iIndex = 1;
		
        Vector3 raystart = LuaStatic.ReadVector3FromLua(L, iIndex++);	//射线起点
        Vector3 raydir = LuaStatic.ReadVector3FromLua(L, iIndex++);		//射线方向
        float raylen = (float)LuaDLL.luaL_checknumber(L, iIndex++);		//射线长度
        int raylayermask = LuaDLL.luaL_checkinteger(L, iIndex++);		//射线过滤层
        bool getprojectTr = LuaDLL.lua_toboolean(L, iIndex++);			//是否返回投影物件的transform
		
        RaycastHit hit;
        bool ret = Physics.Raycast(raystart, raydir, out hit, raylen, raylayermask);
        // Clearing the stack after all arguments are read makes the final gettop equal the number
        // of results: 1 on a miss, 5 on a hit, and 6 when the transform is also requested.
        LuaDLL.lua_settop(L, 0);										//清空栈
        LuaDLL.lua_pushboolean(L, ret);									//压入返回值
        if (ret)														
        {
            LuaDLL.lua_pushnumber(L, hit.distance);						//距离
            LuaStatic.WriteVector3ToLua(L, hit.normal);					//法向
            LuaStatic.WriteVector3ToLua(L, hit.point);					//焦点
            LuaDLL.lua_pushinteger(L, hit.collider.gameObject.layer);	//Layer
            if(getprojectTr)
			{
				LuaStatic.AddGameObject2Lua(L, hit.transform);			//Transform
			}
        }
		
        return LuaDLL.lua_gettop(L);
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ProtocolStatistic(IntPtr L)
    {
        // true clears both counters and turns recording on. false writes one "id,count,average"
        // line per protocol to the log and to prot_static.csv, then turns recording off. The file
        // path is relative, so it resolves against the process's current directory.
        bool bStart = LuaDLL.lua_toboolean(L, 1);

        if (bStart)
        {
            protocols.Clear();
            proto_times.Clear();
            m_bProtoStaticEnable = true;
        }
        else
        {
            string strAssetPath = "prot_static.csv";

            System.IO.FileStream fs = new System.IO.FileStream(strAssetPath, System.IO.FileMode.OpenOrCreate);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);

            UnityEngine.Debug.Log("======= Protocol Statistic Start=======");

            foreach (KeyValuePair<int, int> pair in protocols)
            {
                int nID      = pair.Key;
                int nCount   = pair.Value;
                double nTime = proto_times[nID];
                // The average is total time divided by count: a protocol seen 3 times with 12
                // total gives 4.
                double nAvg  = nTime / nCount;
                
                string temp = nID + "," + nCount + "," + nAvg+"\n";
                UnityEngine.Debug.Log(temp);
                sw.Write(temp);
            }

            UnityEngine.Debug.Log("======= Protocol Statistic End=======");

            sw.Flush();
            sw.Close();
            fs.Close();

            m_bProtoStaticEnable = false;
        }

        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ShowStat(IntPtr L)
	{  	
		// A nil or missing argument reads as false and turns the stat display off.
		bool bShowStat = LuaDLL.lua_toboolean(L, 1);
		EntryPoint.Instance.ShowStat(bShowStat);
		
		return 0;
	}
		
	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int ShowMemAlloc(IntPtr L)
	{
		// Arguments are ignored; the memory allocation display is always switched on.
		EntryPoint.Instance.ShowMemAlloc(true);

		return 0;
	}

    //获得本地路径
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetAssetsPath(IntPtr L)
    {
        LuaDLL.lua_pushstring(L, EntryPoint.Instance.AssetsPath);
        return 1;
    }

    //添加统计数据
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddStatInfo(IntPtr L)
    {
        // The first four numbers form the rectangle passed with the text; a missing one reads as
        // 0.
        float x = LuaDLL.lua_tofloat(L, 1);
        float y = LuaDLL.lua_tofloat(L, 2);
        float w = LuaDLL.lua_tofloat(L, 3);
        float h = LuaDLL.lua_tofloat(L, 4);

        string info = LuaDLL.lua_tostring(L, 5); ;

        EntryPoint.Instance.AddStatInfo(new Rect(x, y, w, h), info);
        return 0;
    }

    //获得总的timer数量
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetTotalTimerCount(IntPtr L)
    {
        // Pushes the static total timer count from ECTimerList.
        LuaDLL.lua_pushinteger(L, ECTimerList.total_count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RemoveAllStatInfo(IntPtr L)
    {
        EntryPoint.Instance.RemoveAllStatInfo();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GenAlphaTexFromJPG(IntPtr L)
    {
        // Each argument that is userdata is resolved to a ByteArray and its bytes are used; any
        // other argument leaves that array null when passed to the decoder. Any exception inside
        // becomes a Lua error, with the exception text as its traceback message.
        try
        {
            //********解碼rgb jpg**********///

            byte[] bytejpg = null;

            ByteArray bap1 = null;
            if (LuaDLL.lua_isuserdata(L, 1))
            {
                IntPtr ptr = LuaDLL.lua_touserdata(L, 1);                       
                System.Object obj;
                LuaStatic.GetObj(ptr, out obj);
                bap1 = (ByteArray)obj;
                bytejpg = bap1.bytes;
            }

            //********解碼alpha jpg**********///
            byte[] bytealpha = null;
            ByteArray bap2 = null;
            if (LuaDLL.lua_isuserdata(L, 2))
            {
                IntPtr ptr = LuaDLL.lua_touserdata(L, 2);                      
                System.Object obj;
                LuaStatic.GetObj(ptr, out obj);
                bap2 = (ByteArray)obj;
                bytealpha = bap2.bytes;
            }

            //********抓出各自的jpeg编码，合并后返回texture2D***********///
            Texture2D texture = ECUnityHelper.GenAlphaTexFromJPG(bytejpg, bytealpha);

            ///*********返回tex**************///
            LuaStatic.AddGameObject2Lua(L, texture);
            return 1;
        }
        catch (Exception ex)
        {
            string info = ex.ToString();
            LuaStatic.traceback(L, info);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Walks the hierarchy depth-first and keeps the first transform found for each name, so a
    /// later duplicate is ignored together with its subtree. Names ending in ')' are skipped with
    /// their whole subtree, because recursion only follows an added child. With children "Bip01"
    /// and "Bip01 (1)", only "Bip01" is mapped.
    /// </summary>
    private static void get_all_child_trans(Transform root,ref Dictionary<string,Transform> transmap)
    {
        Transform childObj;
        int nChildCount = root.childCount;
        for (int i = 0; i < nChildCount; i++)
        {
            childObj = root.GetChild(i);
            string szChildName = childObj.gameObject.name;
            
            if(transmap.ContainsKey(szChildName)) continue;
            if(szChildName[szChildName.Length -1] == ')') continue;

            transmap[szChildName] = childObj;

            get_all_child_trans(childObj, ref transmap);
        }
        
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int SetSkinRenderBones(IntPtr L)
    {
        // Arguments are a SkinnedMeshRenderer, a root GameObject, a child path under it and an
        // array of bone names. The renderer and root must resolve, and the path must be found, or
        // a traceback error is raised.
        IntPtr self = LuaDLL.lua_touserdata(L, 1);
        SkinnedMeshRenderer renderer_skin = null;
        System.Object obj = null;
        if (LuaStatic.GetObj(self, out obj))
        {
            renderer_skin = (SkinnedMeshRenderer)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        self = LuaDLL.lua_touserdata(L, 2);

        GameObject go = null;
        if (LuaStatic.GetObj(self, out obj))
        {
            go = (GameObject)obj;
        }
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        string szFindPath = LuaDLL.lua_tostring(L, 3);

        Transform findTr = go.transform.Find(szFindPath);
        if (findTr == null)
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // The name map is filled only after every check has passed, so the error paths above leave
        // the shared static map empty.
        get_all_child_trans(findTr, ref s_child_transmap);



        // The name array is read at -2 after the index is pushed, so it must be the top of the
        // stack, which means exactly four arguments.
        int array_len = LuaDLL.lua_objlen(L, 4);

        String current_bone_name;
        Transform current_bone_trans;

        for (int i = 0; i < array_len; i++)
        {
            LuaDLL.lua_pushinteger(L, i + 1);
            LuaDLL.lua_gettable(L, -2);

            if (!LuaDLL.lua_isnil(L, -1))
            {
                current_bone_name = LuaDLL.lua_tostring(L, -1);

                // Names missing from the map are dropped, so the bone array can be shorter than
                // the name list and later bones shift to earlier slots.
                if (s_child_transmap.TryGetValue(current_bone_name, out current_bone_trans))
                {
                    s_bone_list.Add(current_bone_trans);
                }

            }
            LuaDLL.lua_pop(L, 1);


        }



        // ToArray copies the list, and both statics are cleared afterwards so the next call starts
        // empty.
        renderer_skin.bones = s_bone_list.ToArray();
        s_bone_list.Clear();
        s_child_transmap.Clear();

        
        
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AddCoolDownData(IntPtr L)
    {
        int nId = 0;
        int nCur = 0;
        int total = 0;

        nId = LuaDLL.lua_tointeger(L, 1);
        nCur = LuaDLL.lua_tointeger(L, 2);
        total = LuaDLL.lua_tointeger(L, 3);

        // Times arrive as integer milliseconds and are stored in seconds: 1500 and 3000 become 1.5
        // and 3.0.
        ECGame.Instance.TimeMgr.SetCoolDownData(nId, nCur / 1000.0f, total / 1000.0f);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int UpdateCoolDownData(IntPtr L)
    {
        int nId = 0;
        int total = 0;
        nId = LuaDLL.lua_tointeger(L, 1);
        total = LuaDLL.lua_tointeger(L, 2);

        // The same total is passed as both current and maximum time, so 2000 sets both to 2.0.
        ECGame.Instance.TimeMgr.SetCoolDownData(nId, total / (float)1000.0f, total / (float)1000.0f);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetCoolDownData(IntPtr L)
    {
        int nId = LuaDLL.lua_tointeger(L, 1);

        CoolDownItem cdi = ECGame.Instance.TimeMgr.GetCoolDownData(nId);

        // An unknown id yields 0, 0, so Lua always receives two numbers.
        if (cdi == null)
        {
            LuaDLL.lua_pushnumber(L, 0.0f);
            LuaDLL.lua_pushnumber(L, 0.0f);
        }
        else
        {
            LuaDLL.lua_pushnumber(L, cdi.CurTime);
            LuaDLL.lua_pushnumber(L, cdi.MaxTime);
        }

        return 2;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GC(IntPtr L)
    {
        // Forces a full managed garbage collection; it does not touch Lua's own heap.
        System.GC.Collect();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetMonoTotalMemory(IntPtr L)
    {
        // Passing false reports the current managed heap size in bytes without forcing a
        // collection first.
        long mem = System.GC.GetTotalMemory(false);
        LuaDLL.lua_pushnumber(L, mem);
        return 1;
    }

    //utf8 to unicode
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Utf8ToUnicode(IntPtr L)
    {
        string u8 = LuaDLL.lua_tostring(L, 1);

        byte[] result = ECUtility.Utf8ToUnicode(u8);

        // The converted bytes can contain zero bytes, so the explicit length is used to push them
        // all as one Lua string.
        LuaDLL.lua_pushlstring(L, result, result.Length);
        return 1;
    }

    //unicode to utf8
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int UnicodeToUtf8(IntPtr L)
    {
        // The string is read as raw bytes, so embedded zero bytes reach the converter intact.
        byte[] unicodeByte = LuaDLL.lua_tolstring(L, 1);

        string result =  ECUtility.UnicodeToUtf8(unicodeByte);

        LuaDLL.lua_pushstring(L, result);
        return 1;
    }

}
