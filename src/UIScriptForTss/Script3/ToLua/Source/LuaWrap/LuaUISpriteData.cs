/*
 * Exposes UISpriteData objects to Lua scripts. Each static callback takes its receiver from Lua
 * stack slot 1. It then reads or writes one field, or forwards one method call, and returns how
 * many values it pushed. If slot 1 does not yield a UISpriteData, the callback reports a traceback
 * and raises a Lua error without touching any object. Initialize runs in three passes chosen by
 * LuaInitializeType: Register builds the table of callbacks, SetMtLink builds and publishes the
 * metatable, and the third pass records the type with LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    /// <summary>
    /// Holds only static callbacks and setup routines and keeps no per-call state of its own, so
    /// one Lua state can call into it for any number of UISpriteData objects.
    /// </summary>
    public class LuaUISpriteData
    {
        /// <summary>
        /// Dictionary is a reference type, so this field refers to the very dictionary held by
        /// LuaStatic.objs rather than a copy of it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        /// <summary>
        /// The attribute marks the method as a native-callable lua_CFunction. It takes the raw Lua
        /// state pointer and returns the count of results it left on the stack: 1 for a getter, 0
        /// for a setter or a void method.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_name(IntPtr L)
        {
            // Slot 1 is the receiver, as in a Lua call written obj:get_name(). Because of `as`, a
            // wrong type in that slot gives null here instead of throwing.
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            // This same null guard opens every callback except the constructor wrapper.
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                // lua_error raises a Lua error, so this return is reached only if that call comes
                // back; it keeps every path of the method returning a value.
                return 1;
            }
            // Pushes the field as a Lua string, and the return of 1 tells Lua to take it as the
            // single result.
            LuaDLL.lua_pushstring(L, obj.name);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_name(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Slot 2 holds the new value. Whatever lua_tostring gives for it is stored directly,
            // with no check for nil or for a non-string value.
            obj.name = LuaDLL.lua_tostring(L, 2);
            // Returning 0 means the setter leaves no result for the Lua caller.
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_x(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushes the current integer with no conversion. The setters below read integers back
            // through an Int32 cast.
            LuaDLL.lua_pushinteger(L, obj.x);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_x(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // In the Lua C API, lua_tointeger gives 0 for a non-numeric or missing argument, so
            // obj:set_x() or obj:set_x("a") sets x to 0. If the value is wider than 32 bits, the
            // unchecked cast keeps only the low 32 bits, so 4294967297 would become 1.
            obj.x = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_y(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.y);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_y(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.y = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_width(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.width);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_width(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.width = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_height(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.height);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_height(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.height = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// The four border getters and setters, and the four padding ones after them, repeat the x
        /// pattern field by field; each one reads or writes only its own field.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_borderLeft(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.borderLeft);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_borderLeft(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.borderLeft = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_borderRight(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.borderRight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_borderRight(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.borderRight = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_borderTop(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.borderTop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_borderTop(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.borderTop = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_borderBottom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.borderBottom);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_borderBottom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.borderBottom = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_paddingLeft(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.paddingLeft);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_paddingLeft(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.paddingLeft = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_paddingRight(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.paddingRight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_paddingRight(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.paddingRight = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_paddingTop(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.paddingTop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_paddingTop(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.paddingTop = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_paddingBottom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.paddingBottom);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_paddingBottom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.paddingBottom = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// hasBorder and hasPadding get getters only, and Register binds no set_ entry for them, so
        /// Lua can read these flags but not assign them.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasBorder(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushes a Lua boolean, so Lua sees true or false rather than a number.
            LuaDLL.lua_pushboolean(L, obj.hasBorder);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasPadding(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.hasPadding);
            return 1;
        }

        /// <summary>
        /// Takes four integers from slots 2 to 5 and passes them to SetRect in that order. Each
        /// slot goes through the same lua_tointeger conversion as the setters, so a missing
        /// argument arrives as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetRect(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Int32 arg0 = (Int32)LuaDLL.lua_tointeger(L, 2);
            Int32 arg1 = (Int32)LuaDLL.lua_tointeger(L, 3);
            Int32 arg2 = (Int32)LuaDLL.lua_tointeger(L, 4);
            Int32 arg3 = (Int32)LuaDLL.lua_tointeger(L, 5);
            // No value is pushed back, so the Lua call returns nothing even if the C# method had a
            // result.
            obj.SetRect(arg0,arg1,arg2,arg3);
            return 0;
        }

        /// <summary>
        /// SetPadding here and SetBorder below follow exactly the SetRect shape: four Int32 values
        /// from slots 2 to 5, forwarded in order, returning 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetPadding(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Int32 arg0 = (Int32)LuaDLL.lua_tointeger(L, 2);
            Int32 arg1 = (Int32)LuaDLL.lua_tointeger(L, 3);
            Int32 arg2 = (Int32)LuaDLL.lua_tointeger(L, 4);
            Int32 arg3 = (Int32)LuaDLL.lua_tointeger(L, 5);
            obj.SetPadding(arg0,arg1,arg2,arg3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetBorder(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Int32 arg0 = (Int32)LuaDLL.lua_tointeger(L, 2);
            Int32 arg1 = (Int32)LuaDLL.lua_tointeger(L, 3);
            Int32 arg2 = (Int32)LuaDLL.lua_tointeger(L, 4);
            Int32 arg3 = (Int32)LuaDLL.lua_tointeger(L, 5);
            obj.SetBorder(arg0,arg1,arg2,arg3);
            return 0;
        }

        /// <summary>
        /// Slot 2 names the source object. An explicit Lua nil becomes a C# null argument, and any
        /// other value is looked up through Funcs.GetObj.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CopyFrom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UISpriteData arg0;
            if (LuaDLL.lua_isnil(L, 2))
            {
                arg0 = null;
            }
            else
            {
                // Unlike the receiver, this uses a direct cast. A null from GetObj passes through
                // as null, but an object of another type throws InvalidCastException instead of
                // taking the traceback path.
                arg0 = (UISpriteData)Funcs.GetObj(L, 2);
            }
            obj.CopyFrom(arg0);
            return 0;
        }

        /// <summary>
        /// Uses the same nil-or-lookup steps for slot 2 as CopyFrom, then forwards to
        /// CopyBorderFrom.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CopyBorderFrom(IntPtr L)
        {
            UISpriteData obj = Funcs.GetObj(L, 1) as UISpriteData;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UISpriteData arg0;
            if (LuaDLL.lua_isnil(L, 2))
            {
                arg0 = null;
            }
            else
            {
                arg0 = (UISpriteData)Funcs.GetObj(L, 2);
            }
            obj.CopyBorderFrom(arg0);
            return 0;
        }

        /// <summary>
        /// Acts as the Lua-side constructor, bound under the key UISpriteData in the class table.
        /// It ignores any arguments on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UISpriteData(IntPtr L)
        {
            // Inside this method the name in `new` refers to the UISpriteData type, not to the
            // method itself, so a default instance is created.
            UISpriteData arg0 = new UISpriteData();
            // AddGameObject2Lua is the path by which a new C# object reaches Lua. The return of 1
            // counts on it leaving exactly one value on the stack.
            LuaStatic.AddGameObject2Lua(L, arg0);
            return 1;
        }

        /// <summary>
        /// Called once per pass with the pass kind. Any LuaInitializeType value not listed in the
        /// switch does nothing here.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records the type under its short name. SetMtLink asks
                    // IsValidTypeShortName("UISpriteData") before it sets a global of that name.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UISpriteData));
                    break;
            }
        }

        /// <summary>
        /// Builds a fresh table that maps each Lua-visible name to its callback. It then passes the
        /// table to RegisterClassTable while it is still on top of the stack.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The new table stays at index -1 between the pair steps, and each key and value pair
            // is pushed above it.
            LuaDLL.lua_newtable(L);

            // Each trio pushes a key, then the function, then calls lua_rawset(-3). That sets
            // table[key] = function and pops both, leaving the table back on top, so the key must
            // be pushed before the value.
            LuaDLL.lua_pushstring(L, "get_name");
            LuaDLL.lua_pushcfunction(L, get_name);
            // lua_rawset skips any __newindex metamethod, so each entry goes straight into the
            // table.
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_name");
            LuaDLL.lua_pushcfunction(L, set_name);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_x");
            LuaDLL.lua_pushcfunction(L, get_x);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_x");
            LuaDLL.lua_pushcfunction(L, set_x);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_y");
            LuaDLL.lua_pushcfunction(L, get_y);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_y");
            LuaDLL.lua_pushcfunction(L, set_y);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_width");
            LuaDLL.lua_pushcfunction(L, get_width);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_width");
            LuaDLL.lua_pushcfunction(L, set_width);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_height");
            LuaDLL.lua_pushcfunction(L, get_height);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_height");
            LuaDLL.lua_pushcfunction(L, set_height);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_borderLeft");
            LuaDLL.lua_pushcfunction(L, get_borderLeft);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_borderLeft");
            LuaDLL.lua_pushcfunction(L, set_borderLeft);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_borderRight");
            LuaDLL.lua_pushcfunction(L, get_borderRight);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_borderRight");
            LuaDLL.lua_pushcfunction(L, set_borderRight);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_borderTop");
            LuaDLL.lua_pushcfunction(L, get_borderTop);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_borderTop");
            LuaDLL.lua_pushcfunction(L, set_borderTop);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_borderBottom");
            LuaDLL.lua_pushcfunction(L, get_borderBottom);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_borderBottom");
            LuaDLL.lua_pushcfunction(L, set_borderBottom);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_paddingLeft");
            LuaDLL.lua_pushcfunction(L, get_paddingLeft);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_paddingLeft");
            LuaDLL.lua_pushcfunction(L, set_paddingLeft);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_paddingRight");
            LuaDLL.lua_pushcfunction(L, get_paddingRight);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_paddingRight");
            LuaDLL.lua_pushcfunction(L, set_paddingRight);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_paddingTop");
            LuaDLL.lua_pushcfunction(L, get_paddingTop);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_paddingTop");
            LuaDLL.lua_pushcfunction(L, set_paddingTop);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_paddingBottom");
            LuaDLL.lua_pushcfunction(L, get_paddingBottom);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "set_paddingBottom");
            LuaDLL.lua_pushcfunction(L, set_paddingBottom);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_hasBorder");
            LuaDLL.lua_pushcfunction(L, get_hasBorder);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "get_hasPadding");
            LuaDLL.lua_pushcfunction(L, get_hasPadding);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "SetRect");
            LuaDLL.lua_pushcfunction(L, SetRect);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "SetPadding");
            LuaDLL.lua_pushcfunction(L, SetPadding);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "SetBorder");
            LuaDLL.lua_pushcfunction(L, SetBorder);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "CopyFrom");
            LuaDLL.lua_pushcfunction(L, CopyFrom);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "CopyBorderFrom");
            LuaDLL.lua_pushcfunction(L, CopyBorderFrom);
            LuaDLL.lua_rawset(L, -3);
            // The key matches the type name, so Lua creates objects through the class table's
            // UISpriteData entry. Register binds that entry to the constructor callback above.
            LuaDLL.lua_pushstring(L, "UISpriteData");
            LuaDLL.lua_pushcfunction(L, UISpriteData);
            LuaDLL.lua_rawset(L, -3);
            // unbind gets LuaStatic.dummyFunction rather than a callback from this class.
            LuaDLL.lua_pushstring(L, "unbind");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_rawset(L, -3);
            // Receives the class table while it is still on top of the stack, tagged with
            // typeof(UISpriteData), which is the same tag SetMtLink later passes to GetClassTable.
            LuaStatic.RegisterClassTable(L, typeof(UISpriteData));

            // Drops the table that lua_newtable pushed, so Register leaves the stack as it found
            // it as long as RegisterClassTable leaves it balanced too.
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Stack trace, with C for the class table: after this point the stack is [C]. Then M, the
        /// new table, gives [C, M], and a third table N gives [C, M, N]. The createcstable call
        /// consumes its function and arguments, and setting N as M's metatable brings the stack
        /// back to [C, M]. Every index below depends on this order.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UISpriteData));
			// The metatable is only attached when GetClassMetatable returns true.
			// lua_setmetatable(-2) then sets it on C and pops it, so the stack holds just C either
			// way.
			if (LuaStatic.GetClassMetatable(L, typeof(UISpriteData)))
			{
			    LuaDLL.lua_setmetatable(L, -2);
			}

            // Creates M, the table that gets a name and __gc and is later passed to
            // RegisterUserdataMetatable.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushstring(L, "name");
            LuaDLL.lua_pushstring(L, "UISpriteData");
            LuaDLL.lua_rawset(L, -3);
            // The __gc entry lets Lua call LuaStatic.GameObjectGC when a userdata using M as its
            // metatable is collected.
            LuaDLL.lua_pushstring(L, "__gc");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_rawset(L, -3);
            // Creates N, which becomes M's own metatable after the createcstable call.
            LuaDLL.lua_newtable(L);
            // Pushes the function stored in the Lua global createcstable. The next three
            // lua_pushvalue(-4) calls each copy the value four slots down, giving the arguments C,
            // M and N in that order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable with 3 arguments and 0 results, in protected mode. The return
            // code is not checked.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // With the stack at [C, M, N], this sets N as M's metatable and pops N.
            LuaDLL.lua_setmetatable(L, -2);
            // Pushes package and then package.loaded, giving [C, M, package, loaded].
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // The pushvalue(-3) above copies M, and setfield stores it as loaded.UISpriteData and
            // pops the copy. A later require("UISpriteData") then returns M.
            LuaDLL.lua_setfield(L, -2, "UISpriteData");
            // The global is created only when the short name is registered as valid. Otherwise
            // scripts reach M only through require.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISpriteData"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UISpriteData");
            }
            // Copies M to the top once more, and RegisterUserdataMetatable takes it there as the
            // metatable for UISpriteData userdata.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UISpriteData));

            // Five pops remove C, M, package, loaded and the extra copy of M. This count holds
            // only if RegisterUserdataMetatable leaves the copy on the stack.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
