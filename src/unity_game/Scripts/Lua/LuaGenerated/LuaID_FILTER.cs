/*
 * Exposes six static ID_FILTER predicates to Lua. Each wrapper reads one number from stack index
 * 1, passes it as a double to the matching ID_FILTER method and pushes the boolean result.
 * Initialize runs three passes: Register fills a function table, SetMtLink links metatables and
 * publishes the table under the type name, and the type-name pass records ID_FILTER with
 * LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaID_FILTER
    {
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        #region register

        /// <summary>
        /// No object argument is read, because the predicates are called on ID_FILTER itself.
        /// lua_tonumber gives 0 for nil or non-numeric input, so ISPLAYERID() with no argument
        /// tests the value 0 rather than failing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISPLAYERID(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISPLAYERID(i);
            LuaDLL.lua_pushboolean(L, ret);

            // One boolean is pushed, so one result is reported.
            return 1;
        }

        /// <summary>
        /// Same pattern as ISPLAYERID: index 1 read as a double, one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISNPCID(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISNPCID(i);
            LuaDLL.lua_pushboolean(L, ret);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISMATTERID(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISMATTERID(i);
            LuaDLL.lua_pushboolean(L, ret);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISSUBOBJECTID(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISSUBOBJECTID(i);
            LuaDLL.lua_pushboolean(L, ret);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISDYNBLDID(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISDYNBLDID(i);
            LuaDLL.lua_pushboolean(L, ret);

            return 1;
        }

        /// <summary>
        /// Same pattern again; with no argument, ID_FILTER.ISMODELPROXYRENDERMODEL receives 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ISMODELPROXYRENDERMODEL(IntPtr L)
        {
            double i = System.Convert.ToDouble(LuaDLL.lua_tonumber(L, 1));

            bool ret = ID_FILTER.ISMODELPROXYRENDERMODEL(i);
            LuaDLL.lua_pushboolean(L, ret);

            return 1;
        }
        /// <summary>
        /// Runs the one pass the caller selects; unmatched LuaInitializeType values do nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    LuaID_FILTER.Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    LuaID_FILTER.SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(ID_FILTER));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Table of callbacks keyed by their Lua-visible names; each setfield at -2 stores the
            // just-pushed function in it and pops the function.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, ISPLAYERID);
            LuaDLL.lua_setfield(L, -2, "ISPLAYERID");
            LuaDLL.lua_pushcfunction(L, ISNPCID);
            LuaDLL.lua_setfield(L, -2, "ISNPCID");
            LuaDLL.lua_pushcfunction(L, ISMATTERID);
            LuaDLL.lua_setfield(L, -2, "ISMATTERID");
            LuaDLL.lua_pushcfunction(L, ISSUBOBJECTID);
            LuaDLL.lua_setfield(L, -2, "ISSUBOBJECTID");
            LuaDLL.lua_pushcfunction(L, ISDYNBLDID);
            LuaDLL.lua_setfield(L, -2, "ISDYNBLDID");
            LuaDLL.lua_pushcfunction(L, ISMODELPROXYRENDERMODEL);
            LuaDLL.lua_setfield(L, -2, "ISMODELPROXYRENDERMODEL");
            // unbind maps to LuaStatic.dummyFunction, as no ID_FILTER member backs it.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(ID_FILTER));
            // Pops the table pushed at the start, so the stack depth is restored if
            // RegisterClassTable leaves it unchanged.
            LuaDLL.lua_pop(L, 1);
            return;
        }




        public static void SetMtLink(IntPtr L)
        {
            // Looks up the class table by the type Register used; an existing class metatable is
            // popped and attached to it.
            LuaStatic.GetClassTable(L, typeof(ID_FILTER));

            if (LuaStatic.GetClassMetatable(L, typeof(ID_FILTER)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }


            LuaDLL.lua_newtable(L); // metatable of userdata
            LuaDLL.lua_pushstring(L, "ID_FILTER");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");


            LuaDLL.lua_newtable(L);// mt of static methods
            // The three pushvalue(-4) calls pass the class table, the userdata metatable and the
            // static table to createcstable, in that order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the userdata metatable, so package.loaded.ID_FILTER and the optional
            // global both receive that table.
            LuaDLL.lua_pushvalue(L, -3);//copy table
            LuaDLL.lua_setfield(L, -2, "ID_FILTER"); //package.loaded.Name = table
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ID_FILTER"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "ID_FILTER");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(ID_FILTER));
            // Removes the class table, the userdata metatable, package, package.loaded and the
            // copy handed to RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
            return;

        }
        #endregion
    }
}
