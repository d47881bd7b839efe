/*
 * Binds a UIList component to Lua. Each member callback takes the list from stack slot 1, then
 * either pushes a property, writes a property from slot 2, or calls a method with arguments from
 * slot 2 onward, and returns how many values it pushed. GameObject results go through
 * AddGameObject2Lua, and Unity's null check sends destroyed objects as null. Initialize dispatches
 * the three setup phases. Register collects the callbacks into a class table, and SetMtLink ties
 * that table to a per-type table published as UIList in package.loaded and, when the short name is
 * accepted, as a global.
 */
using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIList
    {
        /// <summary>
        /// Holds the same dictionary object as LuaStatic.objs, so entries written there are visible
        /// to get_isnil below.
        /// </summary>
        public static readonly Dictionary<Int64, System.Object> objs = LuaInterface.LuaStatic.objs;

        public LuaUIList()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_repositionNow(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            // The as cast turns anything GetObj cannot map to a UIList into null. The guard then
            // raises a Lua error with a traceback. Every callback here except get_isnil opens with
            // this guard, so a bad receiver never reaches UIList code.
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Stores the Lua truthiness of slot 2: nil, false or a missing argument give false,
            // and any other value, even 0, gives true.
            obj.repositionNow = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_children(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Builds a 1-based Lua array from obj.children. The result table is created first. For
            // each entry the value is pushed, then its index on top; lua_insert moves the index
            // below the value, and lua_settable(-3) stores table[index] = value and pops both,
            // leaving only the table. Three children give keys 1, 2 and 3, and an empty list
            // returns an empty table.
            int count = 0;
            LuaInterface.LuaDLL.lua_newtable(L);

            System.Collections.Generic.List<UnityEngine.GameObject> a = obj.children;

            for (int i = 0; i < a.Count; i++)
            {
                // The UnityEngine.Object cast uses Unity's equality, so a destroyed GameObject is
                // passed to AddGameObject2Lua as null, just like a real null entry.
                if (((UnityEngine.Object)a[i]) == null)
                {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, a[i]);
                }

                // count is incremented before it is pushed, so the first key is 1 rather than 0.
                count++;
                LuaInterface.LuaDLL.lua_pushnumber(L, count);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_columns(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes one integer, and the return of 1 tells Lua there is one result.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.columns);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_columns(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tointeger yields 0 for a value that is neither a number nor a numeric string, so
            // a missing argument sets columns to 0.
            obj.columns = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_direction(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The enum reaches Lua as its underlying integer, and set_direction casts it back, so
            // Lua code works with these numeric values.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.direction);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_direction(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // C# enum casts are not checked, so an integer that matches no UIList.Direction member
            // is stored as it is. A non-number becomes 0.
            obj.direction = (UIList.Direction)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_template(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Unity's null check sends both an unset and a destroyed template as null.
            if (((UnityEngine.Object)obj.template) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.template);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_template(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A nil slot 2 clears the template. Any other value goes through GetObj and a direct
            // cast, which throws InvalidCastException if it resolves to something other than a
            // GameObject.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                obj.template = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                obj.template = null;
            }

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_itemCount(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushinteger(L, obj.itemCount);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_itemCount(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same conversion as set_columns: a missing or non-numeric argument sets itemCount to
            // 0.
            obj.itemCount = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_renameControl(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushboolean(L, obj.renameControl);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_renameControl(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same truthiness rule as set_repositionNow. It applies equally to notReposition and
            // keepWithinPanel below.
            obj.renameControl = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_notReposition(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushboolean(L, obj.notReposition);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_notReposition(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            obj.notReposition = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_keepWithinPanel(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushboolean(L, obj.keepWithinPanel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_keepWithinPanel(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            obj.keepWithinPanel = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_padding(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The return of 1 expects WriteVector2ToLua to leave the Vector2 as the single value
            // on top.
            LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.padding);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_padding(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            UnityEngine.Vector2 v2;
            v2 = default(UnityEngine.Vector2);
            // padding is assigned only after ReadVector2FromLua returns, so an exception while
            // reading slot 2 leaves the old padding unchanged.
            v2 = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            obj.padding = v2;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int GetItem(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            int index = 0;
            // The index from slot 2 reaches UIList.GetItem unchanged, with no shift between
            // 1-based and 0-based counting. A non-number gives index 0.
            index = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            UnityEngine.GameObject o = obj.GetItem(index);

            // A null or destroyed result is passed on as null, so exactly one value is always
            // pushed.
            if (((UnityEngine.Object)o) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int Resize(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Takes no arguments beyond the receiver and pushes nothing, hence the return of 0;
            // Reposition below works the same way.
            obj.Resize();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int Reposition(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            obj.Reposition();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int DragToMakeVisible(IntPtr L)
        {
            UIList obj = LuaInterface.Funcs.GetObj(L, 1) as UIList;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            int index = 0;
            // Slot 2 is the item index and slot 3 the padding. lua_tonumber gives 0 for a missing
            // or non-numeric value, so a call that leaves out the pad passes 0.
            index = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            float pad = 0;
            pad = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            obj.DragToMakeVisible(index, pad);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_isnil(IntPtr L)
        {
            // Works on the raw userdata address in objs rather than calling GetObj. It pushes true
            // when the address is unknown or the stored UIList has been destroyed (Unity's null
            // check through the UnityEngine.Object cast), and false otherwise.
            IntPtr obj_ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIList obj = null;
            object tag = null;

            if (objs.TryGetValue(obj_ptr.ToInt64(), out tag))
            {
                obj = (UIList)tag;
                LuaInterface.LuaDLL.lua_pushboolean(L, ((UnityEngine.Object)obj) == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        static public void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Each setup phase runs one step, and any other LuaInitializeType value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIList));
                    break;
            }
        }
        static public void Register(System.IntPtr L)
        {
            // Each callback is stored in one table under a string key, and those keys are the
            // names the table carries into RegisterClassTable. unbind is bound to
            // LuaStatic.dummyFunction. The closing lua_pop(1) removes the table pushed here.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_repositionNow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_repositionNow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_children);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_children");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_columns);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_columns");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_columns);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_columns");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_direction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_direction");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_direction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_direction");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_template);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_template");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_template);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_template");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_itemCount);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_itemCount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_itemCount);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_itemCount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_renameControl);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_renameControl");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_renameControl);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_renameControl");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_notReposition);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_notReposition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_notReposition);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_notReposition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_keepWithinPanel);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_keepWithinPanel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_keepWithinPanel);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_keepWithinPanel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_padding);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_padding");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_padding);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_padding");
            LuaInterface.LuaDLL.lua_pushcfunction(L, GetItem);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "GetItem");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Resize);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Resize");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Reposition);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Reposition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, DragToMakeVisible);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "DragToMakeVisible");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIList));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        static public void SetMtLink(System.IntPtr L)
        {
            // Pushes the UIList class table. If a class metatable exists it is attached and
            // popped, so either way the class table is the only new value on the stack.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIList));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIList)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // This new table, T, gets the type name and GameObjectGC as __gc. It is the table
            // later passed to RegisterUserdataMetatable and published as UIList.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIList");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // The stack now holds the class table, T and a fresh empty table M. After
            // createcstable is pushed, the stack grows by one with each lua_pushvalue(-4), which
            // then reaches one slot further up, copying the class table, T and M in turn. The call
            // is therefore createcstable(classTable, T, M) with no results.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // After the call the stack is back to the class table, T and M. lua_setmetatable(-2)
            // pops M and makes it T's metatable.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // Sets package.loaded.UIList to T, so a require of that name yields T. The stack then
            // holds the class table, T, package and package.loaded, which is why T sits at -3.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIList");

            // T becomes a global only when LuaStringToTypeMapper accepts UIList as a short type
            // name. lua_setglobal consumes the extra copy, so the indices stay the same.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIList"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIList");
            }

            // A copy of T goes on top for RegisterUserdataMetatable. lua_pop(5) then drops the
            // class table, T, package, package.loaded and that copy, which balances the stack only
            // if RegisterUserdataMetatable does not pop its argument.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIList));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
