/*
 * Exposes a UI2DSprite's sprite2D, material, shader, mainTexture, premultipliedAlpha,
 * drawingDimensions and border, plus MakePixelPerfect, to Lua as C callbacks. Each callback takes
 * the target from stack slot 1 and, if it is not a UI2DSprite, raises a Lua error after a "nullobj
 * call" traceback. Otherwise a getter pushes one value and a setter reads slot 2 and pushes
 * nothing. Register gathers the callbacks into a table keyed by name and hands it to
 * LuaStatic.RegisterClassTable. SetMtLink later fetches that class table back and publishes a
 * Lua-side table for the type, so Initialize must run the register phase before the link phase on
 * the same state.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace LuaGenerated
{
    public class LuaUI2DSprite
    {
        /// <summary>
        /// Refers to the dictionary held in LuaStatic.objs when this class was initialised, so
        /// lookups here see entries added through LuaStatic; keys are userdata addresses as Int64.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs; 


        /// <summary>
        /// Lua getter for sprite2D; the return value is the number of results left on the stack for
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_sprite2D(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // Unity's overloaded == treats a destroyed Sprite as null, so a destroyed sprite
            // reaches Lua as null, the same as an unset one.
            if (self.sprite2D == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, self.sprite2D);
            }
            return 1;
        }

        /// <summary>
        /// Lua setter for sprite2D; expects self in slot 1 and the new value in slot 2, and returns
        /// 0 because nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int set_sprite2D(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A nil argument clears the field; any other value goes through the cast, which throws
            // InvalidCastException if the object is not a Sprite.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.sprite2D = (Sprite) LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.sprite2D = null;
            }
            
            return 0;
        }

        /// <summary>
        /// Same pattern as get_sprite2D for the material; a destroyed Material is pushed as null.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_material(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            if (self.material == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, self.material);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int set_material(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                // Passing a non-Material object throws from the cast rather than raising a Lua
                // error.
                self.material = (Material) LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.material = null;
            }
            
            return 0;
        }

        /// <summary>
        /// Same pattern as get_sprite2D for the shader.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_shader(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            if (self.shader == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, self.shader);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int set_shader(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.shader = (Shader) LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.shader = null;
            }
            
            return 0;
        }

        /// <summary>
        /// Read-only from Lua: Register adds no matching setter for mainTexture.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_mainTexture(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            if (self.mainTexture == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, self.mainTexture);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the flag as a Lua boolean; read-only, with no setter registered.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_premultipliedAlpha(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaDLL.lua_pushboolean(L, self.premultipliedAlpha);
            return 1;
        }

        /// <summary>
        /// Writes the Vector4 through LuaStatic.WriteVector4ToLua as one result; read-only from
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_drawingDimensions(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaStatic.WriteVector4ToLua(L, self.drawingDimensions);
            return 1;
        }

        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_border(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaStatic.WriteVector4ToLua(L, self.border);
            return 1;
        }

        /// <summary>
        /// Reads a Vector4 from slot 2 with LuaStatic.ReadVector4FromLua and assigns it whole, so
        /// all four components are replaced.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int set_border(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            Vector4 v;
            v = new Vector4();
            v = LuaStatic.ReadVector4FromLua(L,2);
            self.border = v;
            
            return 0;
        }

        /// <summary>
        /// Calls MakePixelPerfect on the sprite and returns 0, giving Lua no result.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int MakePixelPerfect(IntPtr L)
        {
            UI2DSprite self = LuaInterface.Funcs.GetObj(L, 1) as UI2DSprite;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            self.MakePixelPerfect();
            
            return 0;
        }

        /// <summary>
        /// Checks whether a Lua userdata still refers to a live UI2DSprite without raising an
        /// error. For example, a userdata whose address was never added to objs gives true, and a
        /// registered sprite that still compares non-null gives false.
        /// </summary>
        [MonoPInvokeCallback(typeof (lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr pointer = LuaDLL.lua_touserdata(L,1);
             UI2DSprite self = null;
             object obj = null;
            // The userdata's address is the key, so only wrappers recorded in objs are found.
            if (objs.TryGetValue(pointer.ToInt64(), out obj))
            {
                // The cast throws if the stored object is of some other type.
                self = (UI2DSprite)obj;
                LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L,true);
            }
            
            return 1;
        }

            
        /// <summary>
        /// Dispatches on the initialisation phase; any other phase value does nothing. The
        /// LUA_ADD_TYPE_NAME phase adds UI2DSprite to LuaStringToTypeMapper, the mapper SetMtLink
        /// consults before setting a global.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UI2DSprite));
                    break;
            }
        }

        /// <summary>
        /// Builds the method table: each lua_setfield(L, -2, name) stores the function just pushed
        /// into the table below it and pops the function, so the table stays at -2 for the next
        /// pair.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L); 
            LuaDLL.lua_pushcfunction(L, get_sprite2D);
            LuaDLL.lua_setfield(L, -2, "get_sprite2D");
            LuaDLL.lua_pushcfunction(L, set_sprite2D);
            LuaDLL.lua_setfield(L, -2, "set_sprite2D");
            LuaDLL.lua_pushcfunction(L, get_material);
            LuaDLL.lua_setfield(L, -2, "get_material");
            LuaDLL.lua_pushcfunction(L, set_material);
            LuaDLL.lua_setfield(L, -2, "set_material");
            LuaDLL.lua_pushcfunction(L, get_shader);
            LuaDLL.lua_setfield(L, -2, "get_shader");
            LuaDLL.lua_pushcfunction(L, set_shader);
            LuaDLL.lua_setfield(L, -2, "set_shader");
            LuaDLL.lua_pushcfunction(L, get_mainTexture);
            LuaDLL.lua_setfield(L, -2, "get_mainTexture");
            LuaDLL.lua_pushcfunction(L, get_premultipliedAlpha);
            LuaDLL.lua_setfield(L, -2, "get_premultipliedAlpha");
            LuaDLL.lua_pushcfunction(L, get_drawingDimensions);
            LuaDLL.lua_setfield(L, -2, "get_drawingDimensions");
            LuaDLL.lua_pushcfunction(L, get_border);
            LuaDLL.lua_setfield(L, -2, "get_border");
            LuaDLL.lua_pushcfunction(L, set_border);
            LuaDLL.lua_setfield(L, -2, "set_border");
            LuaDLL.lua_pushcfunction(L, MakePixelPerfect);
            LuaDLL.lua_setfield(L, -2, "MakePixelPerfect");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is bound to LuaStatic.dummyFunction rather than to a callback in this
            // class.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UI2DSprite));
            // Removes the method table from the stack once RegisterClassTable has it, leaving the
            // stack as it was on entry.
            LuaDLL.lua_pop(L,1);
        }

        /// <summary>
        /// Links the registered class table into Lua. It creates a table named "UI2DSprite" with a
        /// __gc handler, and createcstable is called with the class table, that named table and a
        /// fresh table. It then stores the named table in package.loaded and, when allowed, as a
        /// global.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UI2DSprite));
            
            if (LuaStatic.GetClassMetatable(L,typeof(UI2DSprite)))
            {
                // Sets the class metatable on the class table below it, only when
                // GetClassMetatable reports success.
                LuaDLL.lua_setmetatable(L, -2);
            }
            
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UI2DSprite");
            LuaDLL.lua_setfield(L,-2,"name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            
            
            // Fresh table that becomes the named table's metatable once createcstable has run.
            LuaDLL.lua_newtable(L);
                LuaDLL.lua_getglobal(L, "createcstable");
                // With createcstable on top, each pushvalue(-4) reaches three slots down. The
                // three copies are the class table, the named table and the fresh table, in that
                // order, and they are passed as createcstable's three arguments.
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pushvalue(L, -4);
                LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the fresh table and makes it the named table's metatable.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Copies the named table, now at -3 under package and package.loaded, so
            // require("UI2DSprite") returns it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UI2DSprite");
            // The global is only set when LuaStringToTypeMapper accepts the short name.
            if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UI2DSprite"))
            {
                 LuaDLL.lua_pushvalue(L, -3);
                 LuaDLL.lua_setglobal(L, "UI2DSprite");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UI2DSprite));
            
            // The five slots are the class table, the named table, package, package.loaded and the
            // copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop(L,5);
        }
    }
}
