/*
 * Exposes SpringPosition to Lua as C callbacks: property getters and setters, the static Begin
 * call and an isnil check. Each callback reads its arguments from the Lua stack by position, with
 * the object at index 1 for instance members, and returns how many values it pushed back.
 * Initialize runs in phases chosen by the caller. Register builds a table of the callbacks and
 * hands it to RegisterClassTable. SetMtLink later fetches that class table by type and builds the
 * table Lua code sees under the name SpringPosition. The objs field shares LuaStatic's registry of
 * objects keyed by userdata address.
 */
using System;
using System.Collections.Generic;
namespace LuaGenerated
{
    public class LuaSpringPosition
    {
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, read at static initialization; get_isnil
        /// looks up a userdata address here to find the C# object behind a Lua value.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_current(IntPtr L)
		{
			if(SpringPosition.current == null) 
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, SpringPosition.current);
			}
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_current(IntPtr L)
		{
			// Lua nil clears current; any other value is cast explicitly, so an object of another
			// type throws InvalidCastException.
			if(!LuaInterface.LuaDLL.lua_isnil(L, 1)) 
			{
                SpringPosition.current = (SpringPosition)LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
                SpringPosition.current = null;
			}
            // Setters push nothing, so they return 0 results.
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(IntPtr L)
		{
			// Index 1 holds the object the property is read on; as yields null when GetObj returns
			// null or an object of another type, and both cases end in the Lua error below.
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				// lua_error raises the error in Lua; the return after it only satisfies C#, which
				// cannot see that lua_error does not return normally.
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The Vector3 is written with WriteVector3ToLua, the counterpart of ReadVector3FromLua
			// used by set_target.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, _this.target);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0 = default(UnityEngine.Vector3);
			// The new value comes from index 2, after the object at index 1; the default
			// assignment above is overwritten right away.
			arg0 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
				_this.target = (UnityEngine.Vector3)(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_strength(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// strength is a float, widened to a Lua number on push; set_strength narrows it back,
			// so 0.1 set from Lua reads back as the nearest float, about 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, (_this.strength));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_strength(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
				// Under the Lua C API lua_tonumber yields 0 for a value that is neither a number
				// nor a numeric string, so such input sets strength to 0.
				float arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				_this.strength = (float)(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldSpace(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L, _this.worldSpace);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_worldSpace(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
				// lua_toboolean follows Lua truthiness: only nil and false give false, so passing
				// 0 sets worldSpace to true, and a missing argument sets it to false.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				_this.worldSpace = (bool)(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_ignoreTimeScale(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L, _this.ignoreTimeScale);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_ignoreTimeScale(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
				// The same Lua truthiness applies here: 0 counts as true, nil or a missing
				// argument as false.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				_this.ignoreTimeScale = (bool)(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_updateScrollView(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L, _this.updateScrollView);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_updateScrollView(IntPtr L)
		{
			SpringPosition _this = (LuaInterface.Funcs.GetObj(L, 1) as SpringPosition);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
				// As with the other boolean setters, any value except nil and false sets
				// updateScrollView to true.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				_this.updateScrollView = (bool)(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Begin(IntPtr L)
		{
			// Arguments are positional: index 1 a GameObject or nil, index 2 a Vector3, index 3 a
			// number; nil at index 1 passes null to SpringPosition.Begin.
			UnityEngine.GameObject arg0 = null;
			if(!LuaInterface.LuaDLL.lua_isnil(L, 1)) 
			{
                arg0 = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
                arg0 = null;
			}
			UnityEngine.Vector3 arg1 = default(UnityEngine.Vector3);
			arg1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
				float arg2 = 0;
				arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
		// The SpringPosition returned by Begin is pushed back, null included, as the one result.
		SpringPosition o = SpringPosition.Begin(arg0, arg1, arg2);
			if(o == null) 
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
		{
			// Index 1 is read as raw userdata, and its address as a long is the key into objs.
			IntPtr self = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			
			SpringPosition obj = null;
			object outObj = null;
			// A found address pushes true only when the stored entry is null; an address not in
			// objs also pushes true, so Lua treats any unregistered value as nil.
			if (objs.TryGetValue(self.ToInt64(), out outObj))
			{
				obj = (SpringPosition)outObj;
				LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
        }
        
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
        	// Any initializeType value without a case here does nothing.
        	switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					// SetMtLink later fetches the class table by type, the same key Register
					// passes to RegisterClassTable.
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(SpringPosition));
					break;
			}
        }
        public static void Register(IntPtr L)
        {
            // The new table stays just below each pushed function, so every lua_setfield at -2
            // stores that function into it under the given name and pops the function.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_current);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_current");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_current);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_current");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_strength);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_strength");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_strength);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_strength");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_worldSpace);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldSpace");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_worldSpace);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_worldSpace");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_ignoreTimeScale);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_ignoreTimeScale");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_ignoreTimeScale);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_ignoreTimeScale");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_updateScrollView);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_updateScrollView");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_updateScrollView);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_updateScrollView");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Begin);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            
            // RegisterClassTable receives the callback table at the top of the stack, keyed by the
            // SpringPosition type; the pop then removes the table pushed by lua_newtable.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(SpringPosition));
           	LuaInterface.LuaDLL.lua_pop(L, 1); 
        }
        
        public static void SetMtLink(IntPtr L)
        {
        	// After this call the class table is on the stack; if a class metatable exists it is
        	// pushed, attached to the class table by lua_setmetatable and popped.
        	LuaInterface.LuaStatic.GetClassTable(L, typeof(SpringPosition));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(SpringPosition)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // This new table gets the name field and LuaStatic.GameObjectGC as __gc, and is the
            // table later published in package.loaded and as a global.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "SpringPosition");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // Each pushvalue at -4 copies the next of the three tables, because every push shifts
            // them down a slot: the stack ends as class table, new table, empty table,
            // createcstable, class table, new table, empty table.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // pcall consumes createcstable and its three arguments and keeps no results, leaving
            // class table, new table and empty table; setmetatable then makes the empty table the
            // new table's metatable and pops it.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            // With package and package.loaded on top, -3 again points at the new table, so require
            // of SpringPosition finds it in package.loaded.
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SpringPosition");
            					
            // The global is set only when LuaStringToTypeMapper accepts SpringPosition as a short
            // type name; otherwise Lua code reaches the table through require.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SpringPosition"))
            {
            	LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            	LuaInterface.LuaDLL.lua_setglobal(L, "SpringPosition");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // A copy of the new table is passed to RegisterUserdataMetatable; the pop of 5 covers
            // the class table, new table, package, package.loaded and this copy.
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(SpringPosition));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
