/*
 * Binds UI2DSpriteAnimation into Lua in the same way as the UI2DSprite binding but exposes no
 * members. Register adds only get_isnil and an "unbind" entry to the class table, and SetMtLink
 * creates a named table with a __gc handler and publishes it under package.loaded and possibly as
 * a global. Initialize calls them phase by phase, so the class table must be registered before the
 * link phase.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace LuaGenerated
{
    public class LuaUI2DSpriteAnimation
    {
        /// <summary>
        /// Same dictionary as LuaStatic.objs, keyed by userdata address.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs; 


        /// <summary>
        /// Gives true for a userdata whose address is not in objs, or whose stored object compares
        /// equal to null; it never raises a Lua error for a missing entry.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr pointer = LuaDLL.lua_touserdata(L,1);
             UI2DSpriteAnimation self = null;
             object obj = null;
            if (objs.TryGetValue(pointer.ToInt64(), out obj))
            {
                // A stored object of another type makes this cast throw.
                self = (UI2DSpriteAnimation)obj;
                LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L,true);
            }
            
            return 1;
        }

            
        /// <summary>
        /// Unknown phase values fall through with no effect.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UI2DSpriteAnimation));
                    break;
            }
        }

        /// <summary>
        /// The method table holds only get_isnil and an unbind entry bound to
        /// LuaStatic.dummyFunction; it is popped after RegisterClassTable takes it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L); 
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UI2DSpriteAnimation));
            LuaDLL.lua_pop(L,1);
        }

        /// <summary>
        /// Stack steps mirror the UI2DSprite version: class table, named table, createcstable
        /// called with three copies, then package.loaded and an optional global.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UI2DSpriteAnimation));
            
            if (LuaStatic.GetClassMetatable(L,typeof(UI2DSpriteAnimation)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UI2DSpriteAnimation");
            LuaDLL.lua_setfield(L,-2,"name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            
            
            LuaDLL.lua_newtable(L);
                LuaDLL.lua_getglobal(L, "createcstable");
                // Each -4 reaches past the function and the copies already pushed, passing the
                // class table, named table and fresh table in order.
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UI2DSpriteAnimation");
            if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UI2DSpriteAnimation"))
            {
                 LuaDLL.lua_pushvalue(L, -3);
                 LuaDLL.lua_setglobal(L, "UI2DSpriteAnimation");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UI2DSpriteAnimation));
            
            // Drops the class table, named table, package, package.loaded and the copy pushed for
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L,5);
        }
    }
}
