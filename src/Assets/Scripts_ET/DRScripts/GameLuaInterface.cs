/*
 * Static functions for Lua to call: each takes the Lua state, reads its arguments from stack slots
 * 1..n and returns how many values it pushed. They cover clock sync with the server, switches and
 * the drag target on ECGame.Instance, a raycast from the screen, sleep-timeout controllers, host
 * state and HUD text. GetServerDeltaTime stores the server-minus-local offset in ECTimeManager,
 * and GetServerSendTime takes an offset of that kind to build 16-bit stamps. OnPrtc_GameDataSend
 * decodes a binary game-data packet and turns several protocol ids into typed Lua calls or into
 * Lua tables kept in the registry. It hands every other id, with the reader, to the Lua global
 * ProcessGameDataSend. Bad arguments raise a Lua error, with a message or a traceback.
 */
using System;
using System.IO;
using UnityEngine;
using GNET;
using GNET.Common;
using LuaInterface;

/// <summary>
/// Lua调用的功能接口
/// </summary>
public partial class GameLuaInterface
{
    /// <summary>
    /// 设置场景光照的blend系数（0-1）
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetLightmapsDayNightBlend(IntPtr L)
    {
        // Under standard Lua rules a numeric string also passes this check. Any other type raises
        // a Lua error carrying the message pushed below.
        if (!LuaDLL.lua_isnumber(L, 1))
        {
            LuaDLL.lua_pushstring(L, "SetLightmapsDayNightBlend: param 1 must be number");
            LuaDLL.lua_error(L);
            return 0;
        }

        // Out-of-range input is clamped rather than rejected: 1.5 becomes 1 and -0.2 becomes 0.
        float factor = Mathf.Clamp01((float)LuaDLL.lua_tonumber(L, 1));

        Color fogColor = RenderSettings.fogColor;
        // The fog RGB is kept and only the alpha channel takes the factor, so the fog colour
        // itself does not change.
        RenderSettings.fogColor = new Color(fogColor.r, fogColor.g, fogColor.b, factor);

        return 0;
    }

    /// <summary>
    /// 获取服务器时间
    /// 发送数据用
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetServerSendTime(IntPtr L)
    {
        // Argument 1 is an offset in milliseconds to add to local epoch time, the same quantity
        // GetServerDeltaTime returns.
        double dServerDeltaTime = LuaDLL.lua_tonumber(L, 1);

        // Only the low 16 bits of the server-adjusted epoch milliseconds are kept. A sum of 70000
        // gives 70000 & 0xFFFF = 4464.
        UInt16 sendtime = (UInt16)((long)(ECTimeManager.GetMillisecondsFromEpoch() + dServerDeltaTime) & 0xFFFF);
        // The second stamp is local milliseconds since start, also cut to 16 bits, so both values
        // wrap every 65536 ms.
        UInt16 usertime = (UInt16)((long)ECTimeManager.GetMillisecondsFromStart() & 0xFFFF);

        LuaDLL.lua_pushnumber(L, sendtime);
        LuaDLL.lua_pushnumber(L, usertime);

        return 2;
    }

    /// <summary>
    /// 获取服务器差值时间
    /// 接受数据用
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetServerDeltaTime(IntPtr L)
    {
        double dServerTime = LuaDLL.lua_tonumber(L, 1);
        // Example: a server time of 1000500 against a local 1000000 gives a delta of +500 ms.
        double dServerDeltaTime = dServerTime - ECTimeManager.GetMillisecondsFromEpoch();
        // The delta is stored globally as well as returned, so C# code reading
        // ECTimeManager.ServerDeltaTime sees the latest sync.
        ECTimeManager.ServerDeltaTime = dServerDeltaTime;
        LuaDLL.lua_pushnumber(L, dServerDeltaTime);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetTimeZoneBias(IntPtr L)
    {
        // The bias is in minutes, and lua_tointeger turns a non-numeric argument into 0.
        int zoneMinuteBias = LuaDLL.lua_tointeger(L, 1);
        ECGame.Instance.TimeMgr.SetTimeZoneBias(zoneMinuteBias);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetCanClickNPC(IntPtr L)
    {
        // lua_toboolean accepts any value: nil or a missing argument gives false, and every value
        // other than false and nil gives true.
        bool bCanClick = LuaDLL.lua_toboolean(L, 1);
        ECGame.Instance.canClickNpc = bCanClick;
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetCanDragObject(IntPtr L)
    {
        bool _canDragObject = LuaDLL.lua_toboolean(L, 1);
        ECGame.Instance.canDragObject = _canDragObject;
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetDragObject(IntPtr L)
    {
        // Argument 1 must be a userdata that LuaStatic can map back to a C# object, and that
        // object is cast to GameObject.
        IntPtr gameObjectPtr = LuaDLL.lua_touserdata(L, 1);
        GameObject dragObject = null;
        {
            System.Object returnObj = null;
            // ECGame.Instance.dragObject is changed only when the lookup succeeds. A failed lookup
            // raises a Lua error and leaves the previous drag object in place.
            if (LuaStatic.GetObj(gameObjectPtr, out returnObj))
            {
                dragObject = (GameObject)returnObj;
                ECGame.Instance.dragObject = dragObject;
            }
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }
        }
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int ClearDragObject(IntPtr L)
    {
        ECGame.Instance.dragObject = null;
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetScreenCenterPos(IntPtr L)
    {
        // The result stays (0,0,0) when there is no main camera or no ray hits layer 8, so Lua
        // cannot tell a miss from a hit at the origin.
        Vector3 pos = Vector3.zero;
        Camera camera = Camera.main;
        if (camera)
        {
            // Rays are cast from fixed pixel coordinates that step diagonally from (420,300) down
            // to (121,1). y reaches 0 first, so at most 300 rays are tried, and the screen size is
            // not used.
            for (int x = 420, y = 300; x > 0 && y > 0; --x, --y)
            {
                Vector3 offset = new Vector3(x, y);
                {
                    RaycastHit hit = new RaycastHit();
                    Ray ray = camera.ScreenPointToRay(offset);
                    if (Physics.Raycast(ray, out hit))
                    {
                        Collider col = hit.collider;
                        // Only hits on layer 8 count. A hit on another layer does not stop the
                        // search, and the next diagonal pixel is tried.
                        if (col != null && col.gameObject.layer == 8)
                        {
                            pos = hit.point;
                            break;
                        }
                    }
                }
            }
        }
        // Three numbers are returned, x, y and z, in that order.
        LuaDLL.lua_pushnumber(L, pos.x);
        LuaDLL.lua_pushnumber(L, pos.y);
        LuaDLL.lua_pushnumber(L, pos.z);
        return 3;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SystemLocalTime(IntPtr L)
    {
        DateTime dt;
        // A numeric argument is read as Unix seconds and converted from UTC to the device's local
        // time zone. For example, 0 gives 1970-01-01 00:00 UTC shown in local time.
        if (LuaDLL.lua_isnumber(L, 1))
        {
            double seconds = LuaDLL.lua_tonumber(L, 1);
            dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            dt = System.TimeZone.CurrentTimeZone.ToLocalTime(dt.AddSeconds(seconds));
        }
        else
        {
            // With no numeric argument, the current local time is used.
            dt = DateTime.Now;
        }
        LuaDLL.lua_pushinteger(L, dt.Year);
        LuaDLL.lua_pushinteger(L, dt.Month);
        LuaDLL.lua_pushinteger(L, dt.Day);
        // DayOfWeek is pushed as its .NET integer value, so Sunday is 0 and Saturday is 6.
        LuaDLL.lua_pushinteger(L, (int)dt.DayOfWeek);
        LuaDLL.lua_pushinteger(L, dt.Hour);
        LuaDLL.lua_pushinteger(L, dt.Minute);
        LuaDLL.lua_pushinteger(L, dt.Second);
        return 7;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int AddSleepTimeoutController(IntPtr L)
    {
        // Returns the id of the new controller, which the Set and Remove functions below take as
        // argument 1.
        LuaDLL.lua_pushinteger(L, SleepTimeoutManager.Instance.addController());
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetSleepTimeoutController(IntPtr L)
    {
        // All three arguments go through lua_tointeger, so a missing one arrives as 0.
        int id = LuaDLL.lua_tointeger(L, 1);
        int vx = LuaDLL.lua_tointeger(L, 2);
        int vy = LuaDLL.lua_tointeger(L, 3);

        SleepTimeoutManager.Instance.setController(id, vx, vy);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int RemoveSleepTimeoutController(IntPtr L)
    {
        int id = LuaDLL.lua_tointeger(L, 1);

        SleepTimeoutManager.Instance.removeController(id);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetProtoStream(IntPtr L)
    {
        // Resolves argument 1 to a CommonData and returns its OctetsStream to Lua as a wrapped
        // object, one result.
        IntPtr commonDataPtr = LuaDLL.lua_touserdata(L, 1);
        CommonData cd = null;
        {
            System.Object returnObj = null;
            if (LuaStatic.GetObj(commonDataPtr, out returnObj))
                cd = (CommonData)returnObj;
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }
        }
        OctetsStream os = cd.GetData();
        LuaStatic.AddGameObject2Lua(L, os);
        return 1;
    }

    /// <summary>
    /// Leaves the table registered under tablename on top of the stack, creating and registering it
    /// on first use. The stack therefore grows by exactly one, and the same table object is reused
    /// on every later call.
    /// </summary>
    static void CreateCacheTable(IntPtr L, string tablename)
    {
        LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, tablename);
        // lua_getfield always pushes something, so the nil from a first use must be popped before
        // the new table is pushed.
        if (LuaDLL.lua_isnil(L, -1))
        {
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_newtable(L);
            // The copy is what lua_setfield consumes, which leaves the original table on top for
            // the caller.
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_setfield(L, LuaIndexes.LUA_REGISTRYINDEX, tablename);
        }
    }

    /// <summary>
    /// Arguments: a CommonData userdata. Nothing is returned to Lua; each result is delivered by
    /// calling a Lua global or the time manager.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int OnPrtc_GameDataSend(IntPtr L)
    {
        // -- do preprocess about time measuring
        IntPtr commonDataPtr = LuaDLL.lua_touserdata(L, 1);
        CommonData cd = null;
        {
            System.Object returnObj = null;
            if (LuaStatic.GetObj(commonDataPtr, out returnObj))
                cd = (CommonData)returnObj;
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }
        }
        // The payload is one Octets read out of the CommonData's stream. The reader covers only
        // its first size() bytes, because the buffer may be longer than the data it holds.
        OctetsStream os = cd.GetData();
        Octets datastream = os.unmarshal_Octets();
        MemoryStream ms = new MemoryStream(datastream.buffer(), 0, datastream.size());
        BinaryReader br = new BinaryReader(ms);

        // The first two bytes are the protocol id, and every branch below reads its fields right
        // after it, in wire order.
        UInt16 protocol = br.ReadUInt16();
        double time = 0;
        // With profiling on, each packet adds 1 to its protocol's count. A time entry is created
        // as well, so the accumulation after dispatch finds a key.
        if (m_bProtoStaticEnable)
        {
            if (!protocols.ContainsKey(protocol))
                protocols[protocol] = 1;
            else
                protocols[protocol] = protocols[protocol] + 1;

            if (!proto_times.ContainsKey(protocol))
                proto_times[protocol] = 0;
        }
        // Only the millisecond part of the current clock is recorded here; the difference taken
        // after dispatch is added to this protocol's total.
        int ms0 = System.DateTime.Now.Millisecond;

        // The filter list is checked first, so a protocol listed there goes to the generic Lua
        // handler even if it has a typed case below. The reader is passed just past the id, and
        // time is 0.
        if (ECGameSession.GameDataSendFilterList.ContainsKey(protocol))
        {
            LuaDLL.lua_getglobal(L, "ProcessGameDataSend");						//  -- func
            LuaDLL.lua_pushnumber(L, protocol);									//  -- param 1
            LuaStatic.AddGameObject2Lua(L, br);									//  -- param 2
            LuaDLL.lua_pushnumber(L, time);
            wLua.L.Call(3);
        }
        else if (protocol == 26)
        {
            // Protocol 26 layout: Int32, three floats, three UInt16 and an Int32, 30 bytes after
            // the id.
            int who = br.ReadInt32();
            float pos_x = br.ReadSingle();
            float pos_y = br.ReadSingle();
            float pos_z = br.ReadSingle();
            UInt16 speed = br.ReadUInt16();
            UInt16 v_h = br.ReadUInt16();
            UInt16 v_v = br.ReadUInt16();
            int touch_ground = br.ReadInt32();
            // move_stamp is not on the wire for this protocol and is always passed as 0.
            UInt16 move_stamp = 0;
            LuaDLL.lua_getglobal(L, "OnObjectMove");
            LuaDLL.lua_pushnumber(L, time);
            LuaDLL.lua_pushnumber(L, who);
            LuaDLL.lua_pushnumber(L, pos_x);
            LuaDLL.lua_pushnumber(L, pos_y);
            LuaDLL.lua_pushnumber(L, pos_z);
            LuaDLL.lua_pushnumber(L, speed);
            LuaDLL.lua_pushnumber(L, v_h);
            // The Lua argument order differs from the read order: move_stamp comes before v_v.
            // Keep it that way unless OnObjectMove changes too.
            LuaDLL.lua_pushnumber(L, move_stamp);
            LuaDLL.lua_pushnumber(L, v_v);
            LuaDLL.lua_pushnumber(L, touch_ground);
            wLua.L.Call(10);
        }
        else if (protocol == 27)
        {
            // Protocol 27 layout: Int32 and two UInt16, passed as four arguments with time first.
            int who = br.ReadInt32();
            UInt16 dir = br.ReadUInt16();
            UInt16 dir_v = br.ReadUInt16();

            LuaDLL.lua_getglobal(L, "OnObjectTurn");
            LuaDLL.lua_pushnumber(L, time);
            LuaDLL.lua_pushnumber(L, who);
            LuaDLL.lua_pushnumber(L, dir);
            LuaDLL.lua_pushnumber(L, dir_v);
            wLua.L.Call(4);
        }
        else if (protocol == 36)
        {
            int id = br.ReadInt32();
            // The count is signed. A negative count skips the loop, but count*2 is still pushed as
            // a negative length.
            sbyte count = br.ReadSByte();

            LuaDLL.lua_getglobal(L, "OnObjectNotifyPropDelta");
            LuaDLL.lua_pushnumber(L, time);
            LuaDLL.lua_pushinteger(L, id);
            // The length argument is the number of array slots filled. Two properties fill slots
            // 1..4 and push 4.
            LuaDLL.lua_pushinteger(L, count * 2);
            // The reused registry table is filled in place. Only slots 1..count*2 are written on
            // this call, so Lua should read only as far as the length argument.
            CreateCacheTable(L, "ct36");
            {
                int index = 1;
                // Each entry is a signed type byte followed by a signed delta byte, stored as
                // consecutive array slots.
                for (int i = 1; i <= count; ++i)
                {
                    sbyte prop_type = br.ReadSByte();
                    LuaDLL.lua_pushnumber(L, prop_type);
                    LuaDLL.lua_rawseti(L, -2, index++);

                    sbyte delta_value = br.ReadSByte();
                    LuaDLL.lua_pushnumber(L, delta_value);
                    LuaDLL.lua_rawseti(L, -2, index++);
                }
            }
            // Four arguments: time, id, length and the table.
            wLua.L.Call(4);
        }
        else if (protocol == 86)
        {
            LuaDLL.lua_getglobal(L, "OnObjectPerformSkill");						//  -- func
            LuaDLL.lua_pushnumber(L, time);										//  -- param 1

            // The stack now holds func, time and table. at86 records the table's absolute index,
            // which stays valid after more values are pushed.
            CreateCacheTable(L, "ct86");
            int at86 = LuaDLL.lua_gettop(L);
            {
                // While the table is on top, -2 is the table once a value has been pushed. The
                // fixed header is an Int32, a UInt16 and two bytes.
                LuaDLL.lua_pushnumber(L, br.ReadInt32());
                LuaDLL.lua_setfield(L, -2, "who");

                LuaDLL.lua_pushnumber(L, br.ReadUInt16());
                LuaDLL.lua_setfield(L, -2, "skill");

                LuaDLL.lua_pushnumber(L, br.ReadByte());
                LuaDLL.lua_setfield(L, -2, "stage");

                byte attackflag = br.ReadByte();
                LuaDLL.lua_pushnumber(L, attackflag);
                LuaDLL.lua_setfield(L, -2, "extra_flag");

                // After this push the table is no longer directly below pushed values, so later
                // fields use the absolute at86 instead of -2.
                CreateCacheTable(L, "ct86_target_ids");
                int at86_target_ids = LuaDLL.lua_gettop(L);
                // Bit 1 of the extra flag adds a byte count followed by that many Int32 target
                // ids. Without it target_count is 0.
                if ((attackflag & 1) != 0)
                {
                    int targets_count = br.ReadByte();
                    LuaDLL.lua_pushnumber(L, targets_count);
                    // target_count is set on the outer table, so Lua should read the ids table
                    // only up to this count.
                    LuaDLL.lua_setfield(L, at86, "target_count");
                    for (int i = 1; i <= targets_count; ++i)
                    {
                        LuaDLL.lua_pushnumber(L, br.ReadInt32());
                        LuaDLL.lua_rawseti(L, at86_target_ids, i);
                    }
                }
                else
                {
                    LuaDLL.lua_pushnumber(L, 0);
                    LuaDLL.lua_setfield(L, at86, "target_count");
                }
                // This pops the ids table off the stack and stores it as the target_ids field, so
                // the stack is back to func, time and table before Call(2).
                LuaDLL.lua_setfield(L, at86, "target_ids");

                bool self_loc_chg = false;
                float pos_x = 0;
                float pos_y = 0;
                float pos_z = 0;
                // The optional blocks are read in bit order 1, 2, 4 and then 64, so the wire data
                // must follow that order. With flag 5, for example, the targets are read and then
                // a UInt16 direction, with no position between them.
                if ((attackflag & 2) != 0)
                {
                    self_loc_chg = true;
                    pos_x = br.ReadSingle();
                    pos_y = br.ReadSingle();
                    pos_z = br.ReadSingle();
                }
                LuaDLL.lua_pushboolean(L, self_loc_chg);
                LuaDLL.lua_setfield(L, at86, "selfpos_change");
                if (self_loc_chg)
                {
                    LuaDLL.lua_pushnumber(L, pos_x);
                    LuaDLL.lua_setfield(L, at86, "self_pos_x");
                    LuaDLL.lua_pushnumber(L, pos_y);
                    LuaDLL.lua_setfield(L, at86, "self_pos_y");
                    LuaDLL.lua_pushnumber(L, pos_z);
                    LuaDLL.lua_setfield(L, at86, "self_pos_z");
                }

                bool selfdir_check = false;
                UInt16 dir = 0;
                // skillmove_dir is always set, and is 0 when bit 4 is clear.
                if ((attackflag & 4) != 0)
                {
                    selfdir_check = true;
                    dir = br.ReadUInt16();
                }
                LuaDLL.lua_pushboolean(L, selfdir_check);
                LuaDLL.lua_setfield(L, at86, "selfdir_change");
                LuaDLL.lua_pushnumber(L, dir);
                LuaDLL.lua_setfield(L, at86, "skillmove_dir");

                bool persist_move_check = false;
                // Bit 8 only sets persist_move and reads no bytes.
                if ((attackflag & 8) != 0)
                    persist_move_check = true;
                LuaDLL.lua_pushboolean(L, persist_move_check);
                LuaDLL.lua_setfield(L, at86, "persist_move");

                bool has_firstperformpos = false;
                Int32 perform_target_id = 0;
                // Bit 64 adds three floats and an Int32. pos_x, pos_y and pos_z are reused from
                // the bit 2 block, so they are reset here to keep earlier values out.
                if ((attackflag & 64) != 0)
                {
                    has_firstperformpos = true;
                    pos_x = br.ReadSingle();
                    pos_y = br.ReadSingle();
                    pos_z = br.ReadSingle();
                    perform_target_id = br.ReadInt32();
                }
                else
                {
                    pos_x = 0;
                    pos_y = 0;
                    pos_z = 0;
                }
                LuaDLL.lua_pushboolean(L, has_firstperformpos);
                LuaDLL.lua_setfield(L, at86, "has_firstperformpos");
                LuaDLL.lua_pushnumber(L, perform_target_id);
                LuaDLL.lua_setfield(L, at86, "perform_target_id");
                if (has_firstperformpos)
                {
                    LuaDLL.lua_pushnumber(L, pos_x);
                    LuaDLL.lua_setfield(L, at86, "perform_pos_x");
                    LuaDLL.lua_pushnumber(L, pos_y);
                    LuaDLL.lua_setfield(L, at86, "perform_pos_y");
                    LuaDLL.lua_pushnumber(L, pos_z);
                    LuaDLL.lua_setfield(L, at86, "perform_pos_z");
                }
            }
            // Two arguments: time and the filled table.
            wLua.L.Call(2);
        }
        else if (protocol == 117)
        {
            LuaDLL.lua_getglobal(L, "OnObjectBeAttacked");							//  -- func
            LuaDLL.lua_pushnumber(L, time);										//  -- param 1

            // Same layout as protocol 86: func, time and a reused registry table, with its
            // absolute index kept in at117.
            CreateCacheTable(L, "ct117");
            int at117 = LuaDLL.lua_gettop(L);        // -- table
            {
                // The fixed header is Int32 attacker, Int32 target, float damage, UInt16 skill,
                // UInt16 perform and UInt32 flags.
                LuaDLL.lua_pushnumber(L, br.ReadInt32());
                LuaDLL.lua_setfield(L, -2, "attacker_id");

                LuaDLL.lua_pushnumber(L, br.ReadInt32());
                LuaDLL.lua_setfield(L, -2, "target_id");

                LuaDLL.lua_pushnumber(L, br.ReadSingle());
                LuaDLL.lua_setfield(L, -2, "damage");

                LuaDLL.lua_pushnumber(L, br.ReadUInt16());
                LuaDLL.lua_setfield(L, -2, "skill_id");

                LuaDLL.lua_pushnumber(L, br.ReadUInt16());
                LuaDLL.lua_setfield(L, -2, "perform_id");

                // The raw flags go to Lua unchanged. The bit tests below only derive booleans and
                // decide which optional fields follow.
                UInt32 flags = br.ReadUInt32();
                LuaDLL.lua_pushnumber(L, flags);
                LuaDLL.lua_setfield(L, -2, "flags");

                bool be_set_pos = false;
                // 32768 is bit 15; 524288 below is bit 19.
                if ((flags & 32768u) != 0)
                    be_set_pos = true;
                LuaDLL.lua_pushboolean(L, be_set_pos);
                LuaDLL.lua_setfield(L, -2, "be_moved");

                bool be_turn = false;
                if ((flags & 524288u) != 0)
                    be_turn = true;
                LuaDLL.lua_pushboolean(L, be_turn);
                LuaDLL.lua_setfield(L, -2, "be_turned");

                bool has_pos = false;
                // Position (three floats) is read when bit 15 or bit 18 (262144) is set. For flags
                // 32768 both the position and the direction below are read, 14 extra bytes.
                if (be_set_pos || (flags & 262144u) != 0)
                {
                    has_pos = true;
                    float pos_x = br.ReadSingle();
                    float pos_y = br.ReadSingle();
                    float pos_z = br.ReadSingle();
                    LuaDLL.lua_pushnumber(L, pos_x);
                    LuaDLL.lua_setfield(L, at117, "pos_x");
                    LuaDLL.lua_pushnumber(L, pos_y);
                    LuaDLL.lua_setfield(L, at117, "pos_y");
                    LuaDLL.lua_pushnumber(L, pos_z);
                    LuaDLL.lua_setfield(L, at117, "pos_z");
                }
                LuaDLL.lua_pushboolean(L, has_pos);
                LuaDLL.lua_setfield(L, at117, "has_pos");

                bool has_dir = false;
                // A UInt16 direction is read when bit 15 or bit 19 is set. It comes after the
                // position, so the optional fields keep a fixed order on the wire.
                if (be_set_pos || be_turn || (flags & 524288u) != 0)
                {
                    has_dir = true;
                    UInt16 dir = br.ReadUInt16();
                    LuaDLL.lua_pushnumber(L, dir);
                    LuaDLL.lua_setfield(L, at117, "dir");
                }
                LuaDLL.lua_pushboolean(L, has_dir);
                LuaDLL.lua_setfield(L, at117, "has_dir");


                bool becontroled = false;
                byte preCtrlType = 0, ctrlType = 0;
                UInt16 ctrl_time = 0;
                byte move_stamp = 0;
                // Bit 16 (65536) adds byte, byte, UInt16, byte. The five control fields are always
                // set, as zeros when the bit is clear.
                if ((flags & 65536u) != 0)
                {
                    becontroled = true;
                    preCtrlType = br.ReadByte();
                    ctrlType = br.ReadByte();
                    ctrl_time = br.ReadUInt16();
                    move_stamp = br.ReadByte();
                }
                LuaDLL.lua_pushboolean(L, becontroled);
                LuaDLL.lua_setfield(L, at117, "be_controled");
                LuaDLL.lua_pushnumber(L, preCtrlType);
                LuaDLL.lua_setfield(L, at117, "pre_ctrl_type");
                LuaDLL.lua_pushnumber(L, ctrlType);
                LuaDLL.lua_setfield(L, at117, "ctrl_type");
                LuaDLL.lua_pushnumber(L, ctrl_time);
                LuaDLL.lua_setfield(L, at117, "ctrl_time");
                LuaDLL.lua_pushnumber(L, move_stamp);
                LuaDLL.lua_setfield(L, at117, "move_stamp");

                bool be_pushback = false;
                // The remaining bits, 22, 10, 12 and 13, only set booleans and read no bytes.
                if ((flags & 4194304u) != 0)
                    be_pushback = true;
                LuaDLL.lua_pushboolean(L, be_pushback);
                LuaDLL.lua_setfield(L, at117, "be_pofang");

                bool beCrit = false;
                if ((flags & 1024u) != 0)
                    beCrit = true;
                LuaDLL.lua_pushboolean(L, beCrit);
                LuaDLL.lua_setfield(L, at117, "be_crit");

                bool be_parry = false;
                if ((flags & 4096u) != 0)
                    be_parry = true;
                LuaDLL.lua_pushboolean(L, be_parry);
                LuaDLL.lua_setfield(L, at117, "be_parry");

                bool be_broken_parry = false;
                if ((flags & 8192u) != 0)
                    be_broken_parry = true;
                LuaDLL.lua_pushboolean(L, be_broken_parry);
                LuaDLL.lua_setfield(L, at117, "be_broken_parry");
            }
            // Two arguments: time and the table.
            wLua.L.Call(2);
        }
        else if (protocol == 91)
        {
            // Protocol 91 layout: Int32 followed by three UInt16, passed in read order after time.
            int i_who = br.ReadInt32();
            UInt16 ui_who_state = br.ReadUInt16();
            UInt16 skill = br.ReadUInt16();
            UInt16 dir = br.ReadUInt16();
            LuaDLL.lua_getglobal(L, "OnObjectStopSession");
            LuaDLL.lua_pushnumber(L, time);
            LuaDLL.lua_pushnumber(L, i_who);
            LuaDLL.lua_pushnumber(L, ui_who_state);
            LuaDLL.lua_pushnumber(L, skill);
            LuaDLL.lua_pushnumber(L, dir);
            wLua.L.Call(5);
        }
        else if (protocol == 31)
        {
            // Protocol 31 calls no Lua function. Its two Int32 values go with the packet's receive
            // time from Syncinfo to the time manager.
            int time1 = br.ReadInt32();
            int time2 = br.ReadInt32();
            ECGame.Instance.TimeMgr.OnCmd_ServerTimeStamp(cd.Syncinfo.RecvTime, time1, time2);
        }
        else
        {
            // Any id not handled above goes to the same generic handler as the filter list.
            LuaDLL.lua_getglobal(L, "ProcessGameDataSend");						//  -- func
            LuaDLL.lua_pushnumber(L, protocol);									//  -- param 1
            LuaStatic.AddGameObject2Lua(L, br);									//  -- param 2
            LuaDLL.lua_pushnumber(L, time);
            wLua.L.Call(3);
        }

        // Called after every branch with the pointer that was resolved above, once all reading
        // from the packet is done.
        LuaStatic.RemoveGameObject(commonDataPtr);
        if (m_bProtoStaticEnable)
        {
            // The elapsed value is the difference of the two millisecond readings.
            proto_times[protocol] += (System.DateTime.Now.Millisecond - ms0);
        }

        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetServerGMTTime(IntPtr L)
    {
        // Returns one integer from the time manager.
        LuaDLL.lua_pushinteger(L, ECGame.Instance.TimeMgr.GetServerGMTTime());
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetMillisecondsFromEpoch(IntPtr L)
    {
        LuaDLL.lua_pushnumber(L, ECTimeManager.GetMillisecondsFromEpoch());
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int GetTickCount(IntPtr L)
    {
        // Environment.TickCount is a signed 32-bit millisecond count since system start and wraps
        // around.
        LuaDLL.lua_pushnumber(L, Environment.TickCount);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetMoveStampSn(IntPtr L)
    {
        // The value is cut to a byte, so 300 becomes 44.
        byte sn = (byte)LuaDLL.lua_tointeger(L, 1);
        ECTimeManager.MoveStampSn = sn;
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int RestHostComponentInfo(IntPtr L)
    {
        // Unlike SetCanClickNPC, this requires a real boolean: nil or a number raises a Lua error.
        if (!LuaDLL.lua_isboolean(L, 1))
        {
            LuaDLL.lua_pushstring(L, "RestHostComponentInfo: param 1 must be bool");
            LuaDLL.lua_error(L);
            return 1;
        }

        bool bValue = LuaDLL.lua_toboolean(L, 1);
        ECHostComponentInfo.RestHostComponentInfo(bValue);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetHostSwimState(IntPtr L)
    {
        if (!LuaDLL.lua_isboolean(L, 1))
        {
            LuaDLL.lua_pushstring(L, "SetHostSwimState: param 1 must be bool");
            LuaDLL.lua_error(L);
            return 1;
        }

        bool bSwim = LuaDLL.lua_toboolean(L, 1);
        ECHostComponentInfo.SetHostSwimState(bSwim);
        return 0;
    }

    /// <summary>
    /// 预加载HUD字体资源
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int PreloadHUDFont(IntPtr L)
    {
        // Under Lua rules lua_isstring also accepts numbers, which are then read as their string
        // form.
        if (!LuaDLL.lua_isstring(L, 1))
        {
            LuaDLL.lua_pushstring(L, "PreloadHUDFont: param 1 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "PreloadHUDFont: param 2 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }

        string texture = LuaDLL.lua_tostring(L, 1);
        string material = LuaDLL.lua_tostring(L, 2);

        HUDText2.CreateNGUIFont(texture, material);

        return 0;
    }

    /// <summary>
    /// 设置HUDText
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int SetHudText(IntPtr L)
    {
        // All eight arguments are checked in order before anything is read, and the first mismatch
        // raises an error naming its position.
        if (!LuaDLL.lua_isuserdata(L, 1))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 1 must be gameobject");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isstring(L, 2))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 2 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isstring(L, 3))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 3 must be string");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isnumber(L, 4))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 4 must be int");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isnumber(L, 5))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 5 must be float");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_istable(L, 6))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 6 must be Vector3");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isboolean(L, 7))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 7 must be bool");
            LuaDLL.lua_error(L);
            return 1;
        }
        if (!LuaDLL.lua_isboolean(L, 8))
        {
            LuaDLL.lua_pushstring(L, "SetHudText: param 8 must be bool");
            LuaDLL.lua_error(L);
            return 1;
        }

        // The GameObject is resolved the same way as in SetDragObject, and a failed lookup raises
        // a Lua error with a traceback.
        System.Object returnObj = null;
        IntPtr gameObjectPtr = new IntPtr();
        gameObjectPtr = LuaDLL.lua_touserdata(L, 1);
        GameObject gameObject = null;
        returnObj = null;
        if (LuaStatic.GetObj(gameObjectPtr, out returnObj))
            gameObject = (GameObject)returnObj;
        else
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // A GameObject without ECObjectComponent is treated as an error too, so text is only set
        // on objects that carry that component.
        ECObjectComponent ecObjectComponent = gameObject.GetComponent<ECObjectComponent>();
        if (ecObjectComponent == null)
        {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        string curText = LuaDLL.lua_tostring(L, 2);
        string text = LuaDLL.lua_tostring(L, 3);
        // The font size is truncated toward zero, so 12.7 becomes 12.
        int fontSize = (int)LuaDLL.lua_tonumber(L, 4);
        float time = (float)LuaDLL.lua_tonumber(L, 5);
        Vector3 origin = new Vector3();
        // Argument 6 is a Lua table that LuaStatic reads as a Vector3; the pre-assigned new
        // Vector3 is overwritten.
        origin = LuaStatic.ReadVector3FromLua(L, 6);
        bool hasFrame = LuaDLL.lua_toboolean(L, 7);
        bool isShake = LuaDLL.lua_toboolean(L, 8);
        ecObjectComponent.SetHudTextString(curText, text, fontSize, time, origin, hasFrame, isShake);
        return 0;
    }
}
