/*
 * Exposes UnityEngine.Physics to Lua as a class table that currently offers a single raycast
 * helper, set up in phases chosen by Initialize. Register builds a method table holding "unbind"
 * and "RayCastByVec" and passes it to LuaStatic.RegisterClassTable. SetMtLink then fetches the
 * class table by type, builds a metatable named "Physics" with a __gc handler, and publishes a
 * table through package.loaded and, when the short name is valid, the global "Physics".
 * RayCastByVec reads four Lua arguments, calls Physics.Raycast and returns the hit data as a Lua
 * table.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaPhysics
    {
        /// <summary>
        /// Static readonly field pointing at the same dictionary instance as LuaStatic.objs, so
        /// entries are shared with it.
        /// </summary>
        static public readonly Dictionary<long, object> objs = LuaStatic.objs;

        public LuaPhysics()
        {
        }

        /// <summary>
        /// Any phase other than these three falls through and does nothing.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Physics));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Each setfield at index -2 pops the pushed function and stores it in the table just
            // below it.
            LuaDLL.lua_newtable(L);    /*_LT*/
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);    /*_LT*/
            LuaDLL.lua_setfield(L, -2, "unbind");    /*_LT*/
            LuaDLL.lua_pushcfunction(L, RayCastByVec);    /*_LT*/
            LuaDLL.lua_setfield(L, -2, "RayCastByVec"); /*_LT*/
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Physics));
            // Pops the method table built above.
            LuaDLL.lua_pop(L, 1); /* method table popped */
        }
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Physics));    /*CMD*/
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Physics)))
            {   /* if Class metatable exist,set to class table */
                LuaDLL.lua_setmetatable(L, -2);    /*CMD*/
            }
            LuaDLL.lua_newtable(L);    /*CMD_LT_MT*/
            LuaDLL.lua_pushstring(L, "Physics");    /*CMD_LT_MT_S*/
            LuaDLL.lua_setfield(L, -2, "name");    /*CMD_LT_MT*/
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);   /*CMD_LT_MT_C*/
            LuaDLL.lua_setfield(L, -2, "__gc");  /*CMD_LT_MT*/
            LuaDLL.lua_newtable(L);  /*CMD_LT_MT_NT*/
            LuaDLL.lua_getglobal(L, "createcstable"); /* Global Function to create weak table*/      /*CMD_LT_MT_NT_FUNC*/
            // Each pushvalue(-4) copies the slot four from the top, and that slot shifts with
            // every push, so createcstable receives the class table, the new metatable, then the
            // nested table, in that order.
            LuaDLL.lua_pushvalue(L, -4); /*copy metatable*/     /*CMD_LT_MT_NT_FUNC_MT*/
            LuaDLL.lua_pushvalue(L, -4); /* copy weak table*/      /*CMD_LT_MT_NT_FUNC_MT_NT*/
            LuaDLL.lua_pushvalue(L, -4); /* copy class table*/      /*CMD_LT_MT_NT_FUNC_MT_NT_CT*/
            // Pops the function and its three arguments and keeps no results, leaving the nested
            // table on top.
            LuaDLL.lua_pcall(L, 3, 0, 0);/*use method createcstable to set metatable of weaktable*/    /*CMD_LT_MT_NT*/
            // Pops the nested table and installs it as the metatable of the table just below it.
            LuaDLL.lua_setmetatable(L, -2); /*attach metatable to the weak table*/   /*CMD_LT_MT*/
            LuaDLL.lua_getglobal(L, "package"); /* package*/      /*CMD_LT_MT_Package*/
            LuaDLL.lua_getfield(L, -1, "loaded"); /*package.loaded*/       /*CMD_LT_MT_Package_loaded*/
            // After each setfield or setglobal the stack returns to this depth, so the
            // pushvalue(-3) calls here and below all copy the same table.
            LuaDLL.lua_pushvalue(L, -3); /*copy class table*/      /*CMD_LT_MT_Package_loaded_CT*/
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Physics"); /*package.loaded["XXX"]=classtable*/ /*CMD_LT_MT_Package_loaded*/
 
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Physics"))
            {
                LuaDLL.lua_pushvalue(L, -3); /*copy class table*/   /*CMD_LT_MT_Package_loaded_CT*/
                LuaDLL.lua_setglobal(L, "Physics"); /*_G["Physics"]=classtable*/ /*CMD_LT_MT_Package_loaded*/
            }
            LuaDLL.lua_pushvalue(L, -3);/* push class table*/ /*CMD_LT_MT_Package_loaded_CT*/
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Physics));
            // The count of five matches the depth traced in the trailing comments, so the stack
            // stays balanced only if RegisterUserdataMetatable leaves its depth unchanged.
            LuaDLL.lua_pop(L, 5);/******clear stack***********/
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RayCastByVec(IntPtr L)
        {
            string error;
            try
            {
                // Fewer than four arguments raise a Lua error, and arguments beyond the fourth are
                // ignored.
                if (LuaDLL.lua_gettop(L) < 4)
                {
                    LuaStatic.traceback(L, "RayCastByVec must be >= 4 params");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                var ori = LuaStatic.ReadVector3FromLua(L,1);
                var dir = LuaStatic.ReadVector3FromLua(L, 2);
                var dis = LuaDLL.lua_tofloat(L, 3);
                // Used as a layer mask: for example 256 (1 << 8) restricts the ray to layer 8.
                var layer = LuaDLL.lua_tointeger(L, 4);
                RaycastHit hit;
                bool hasHit = UnityEngine.Physics.Raycast(ori, dir, out hit, dis, (int)layer);
                // A hit returns true plus a table with five fields, while a miss returns no
                // values, so the Lua caller sees nil.
                if (hasHit)
                {
                    LuaDLL.lua_pushboolean(L, true);
                    LuaDLL.lua_newtable(L);
                    LuaStatic.WriteVector3ToLua(L, hit.barycentricCoordinate);
                    LuaDLL.lua_setfield(L, -2, "barycentricCoordinate");
                    LuaStatic.AddGameObject2Lua(L, hit.collider);
                    LuaDLL.lua_setfield(L, -2, "collider");
                    LuaDLL.lua_pushnumber(L, hit.distance);
                    LuaDLL.lua_setfield(L, -2, "distance");
                    LuaStatic.WriteVector3ToLua(L, hit.normal);
                    LuaDLL.lua_setfield(L, -2, "normal");
                    LuaStatic.WriteVector3ToLua(L, hit.point);
                    LuaDLL.lua_setfield(L, -2, "point");
                    return 2;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }
            // The traceback and lua_error run only after the catch block has finished, outside the
            // try.
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }
    }
}
