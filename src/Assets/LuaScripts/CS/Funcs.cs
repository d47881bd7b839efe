/*
 * Converts values between the Lua stack and C# objects. GetObj reads the value at a stack index:
 * Lua scalars map directly, full userdata is looked up in LuaStatic.objs by its block address, and
 * tables are read as Unity structs according to a "__wlua_sp_type" string in their metatable.
 * AddObj goes the other way, choosing a pusher by the object's exact runtime type and falling back
 * to LuaStatic.AddGameObject2Lua. ModifyValue swaps the object behind an existing userdata. Both
 * lookup maps are static and built on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaInterface
{
    public class Funcs
    {
        /// <summary>
        /// Maps a table's "__wlua_sp_type" name to the reader that turns the table into a Unity
        /// struct; filled lazily by GetObj.
        /// </summary>
        static Dictionary<string, Func<IntPtr, int, object>> s_specialTableGetterMap;
        /// <summary>
        /// Keyed by exact runtime Type, so a derived or unlisted type never matches and goes to the
        /// fallback in AddObj; filled lazily by AddObj.
        /// </summary>
        static Dictionary<Type, Action<IntPtr, object>> s_specialTypeAdderMap;
        static Dictionary<string, Func<IntPtr, int, object>> MakeSpecialTypeGetter()
        {
            return new Dictionary<string, Func<IntPtr, int, object>>
            {
                { "Vector2", (L, index) => LuaStatic.ReadVector2FromLua(L, index) },
                { "Vector3", (L, index) => LuaStatic.ReadVector3FromLua(L, index) },
                { "Vector4", (L, index) => LuaStatic.ReadVector4FromLua(L, index) },
                { "Rect", (L, index) => LuaStatic.ReadRectFromLua(L, index) }
            };
        }

        /// <summary>
        /// Returns the "__wlua_sp_type" string from the metatable of the value at index, or null
        /// when there is no metatable table or the field is not a string.
        /// </summary>
        static string GetTableSpecialType(IntPtr L, int index)
        {
            // Saving the top lets every exit pop whatever was pushed (the metatable and field), so
            // the caller's stack is left as it was.
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getmetatable(L, index);
            if (!LuaDLL.lua_istable(L, -1))
            {
                LuaDLL.lua_settop(L, top);
                return null;
            }
            LuaDLL.lua_getfield(L, -1, "__wlua_sp_type");
            if (!LuaDLL.lua_isstring(L, -1))
            {
                LuaDLL.lua_settop(L, top);
                return null;
            }
            var strType = LuaDLL.lua_tostring(L, -1);
            LuaDLL.lua_settop(L, top);
            return strType;
        }
        
		public static object GetObj(IntPtr L, int index)
        {
            switch (LuaDLL.lua_type(L, index))
            {
                case LuaTypes.LUA_TNIL:
                {
                    return null;
                }
                case LuaTypes.LUA_TNUMBER:
                {
                    // No integer/float distinction is made here; the number comes back as whatever
                    // lua_tonumber yields, boxed.
                    return LuaDLL.lua_tonumber(L, index);
                }
                case LuaTypes.LUA_TSTRING:
                {
                    return LuaDLL.lua_tostring(L, index);
                }
                case LuaTypes.LUA_TBOOLEAN:
                {
                    return LuaDLL.lua_toboolean(L, index);
                }
                case LuaTypes.LUA_TUSERDATA:
                {
                    // The block address, widened to Int64, is the key into LuaStatic.objs;
                    // ModifyValue writes under the same key.
                    var ptr = LuaDLL.lua_touserdata(L, index);
                    object obj;
                    if (!LuaStatic.objs.TryGetValue(ptr.ToInt64(), out obj))
                    {
                        LuaDLL.luaL_argerror(L, index, "GetObj: obj not exist");
                        return null;
                    }
                    return obj;
                }
                case LuaTypes.LUA_TLIGHTUSERDATA:
                {
                    // Light userdata comes back as a raw IntPtr, the inverse of AddObj pushing an
                    // IntPtr as light userdata.
                    return LuaDLL.lua_touserdata(L, index);
                }
                case LuaTypes.LUA_TTABLE:
                {
                    if (s_specialTableGetterMap == null)
                    {
                        s_specialTableGetterMap = MakeSpecialTypeGetter();
                    }
                    var strType = GetTableSpecialType(L, index);
                    // A plain table without the tag cannot be converted, so it is reported as an
                    // argument error and null is returned.
                    if (string.IsNullOrEmpty(strType))
                    {
                        LuaDLL.luaL_argerror(L, index, string.Format("GetObj: table with no wlua special type", new object[0]));
                        return null;
                    }
                    Func<IntPtr, int, object> func;
                    if (s_specialTableGetterMap.TryGetValue(strType, out func))
                    {
                        // For example, a table whose metatable has __wlua_sp_type = "Vector3" is
                        // handed to LuaStatic.ReadVector3FromLua at the same index.
                        return func(L, index);
                    }
                    else
                    {
                        LuaDLL.luaL_argerror(L, index, string.Format("GetObj: table with invalid wlua special type: {0}", strType));
                        return null;
                    }
                }
                default:
                {
                    LuaDLL.luaL_argerror(L, index, string.Format("GetObj: has wrong value type: {0}", LuaDLL.luaL_typename(L, index)));
                    return null;
                }
            }
        }

        /// <summary>
        /// Replaces, or adds if absent, the object registered for the userdata at index; the value
        /// there is not checked to be userdata.
        /// </summary>
        public static void ModifyValue(IntPtr L, int index, object obj)
        {
            var ptr = LuaDLL.lua_touserdata(L, index);
            LuaStatic.objs[ptr.ToInt64()] = obj;
        }

        static Dictionary<Type, Action<IntPtr, object>> MakeSpecialTypeAdder()
        {
            // Char is pushed as its numeric code; Int64, UInt64 and decimal have no entry and so
            // take the fallback path in AddObj.
            return new Dictionary<Type, Action<IntPtr, object>>
            {
                { typeof(SByte), (L, obj) => LuaDLL.lua_pushnumber(L, (SByte)obj) },
                { typeof(Byte), (L, obj) => LuaDLL.lua_pushnumber(L, (Byte)obj) },
                { typeof(Int16), (L, obj) => LuaDLL.lua_pushnumber(L, (Int16)obj) },
                { typeof(UInt16), (L, obj) => LuaDLL.lua_pushnumber(L, (UInt16)obj) },
                { typeof(Int32), (L, obj) => LuaDLL.lua_pushnumber(L, (Int32)obj) },
                { typeof(UInt32), (L, obj) => LuaDLL.lua_pushnumber(L, (UInt32)obj) },
                { typeof(Char), (L, obj) => LuaDLL.lua_pushnumber(L, (Char)obj) },
                { typeof(float), (L, obj) => LuaDLL.lua_pushnumber(L, (float)obj) },
                { typeof(double), (L, obj) => LuaDLL.lua_pushnumber(L, (double)obj) },
                { typeof(bool), (L, obj) => LuaDLL.lua_pushboolean(L, (bool)obj) },
                { typeof(string), (L, obj) => LuaDLL.lua_pushstring(L, (string)obj) },
                { typeof(IntPtr), (L, obj) => LuaDLL.lua_pushlightuserdata(L, (IntPtr)obj) },
                { typeof(Vector2), (L, obj) => LuaStatic.WriteVector2ToLua(L, (Vector2)obj) },
                { typeof(Vector3), (L, obj) => LuaStatic.WriteVector3ToLua(L, (Vector3)obj) },
                { typeof(Vector4), (L, obj) => LuaStatic.WriteVector4ToLua(L, (Vector4)obj) },
                { typeof(Rect), (L, obj) => LuaStatic.WriteRectToLua(L, (Rect)obj) },
            };
        }

        public static void AddObj(IntPtr L, object obj)
        {
            if (s_specialTypeAdderMap == null)
            {
                s_specialTypeAdderMap = MakeSpecialTypeAdder();
            }
            // Null becomes nil, matching GetObj turning nil into null.
            if (obj == null)
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            Action<IntPtr, object> adder;
            // For example, a boxed Int32 5 matches its entry and pushes the number 5, while a
            // boxed long finds no entry.
            if (s_specialTypeAdderMap.TryGetValue(obj.GetType(), out adder))
            {
                adder(L, obj);
            }
            else
            {
                // Every other type, enums included since GetType returns the enum type, is handed
                // to LuaStatic.AddGameObject2Lua.
                LuaStatic.AddGameObject2Lua(L, obj);
            }
        }
	}
}
