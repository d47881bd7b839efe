/*
 * Exposes the UIViewport component's sourceCamera, topLeft, bottomRight and fullSize members to
 * Lua as static C callbacks, each reading or writing the component passed as the first Lua
 * argument. Initialize picks the setup phase. Register builds a table of these callbacks and
 * stores it as the class table. SetMtLink then fetches that table, links metatables, publishes the
 * result under "UIViewport" and registers the userdata metatable, so Register is expected to run
 * first. The shared objs dictionary maps userdata addresses to C# objects and is consulted by
 * get_isnil.
 */
namespace LuaGenerated
{
    public class LuaUIViewport
    {
		/// <summary>
		/// Same dictionary instance as LuaStatic.objs, keyed by a userdata pointer widened to long.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;	   
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_sourceCamera(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			// Casting to UnityEngine.Object makes the comparison use Unity's overloaded equality,
			// so a destroyed component fails this check as well as a failed "as" cast.
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				// The return value only satisfies the method signature once lua_error has raised
				// the error.
				return 1;
			}
			if (null == obj.sourceCamera)
			{ 
				// The cast only selects the GameObject overload of AddGameObject2Lua for a null
				// argument; one value is still pushed, so the getter always returns 1.
				LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.GameObject)null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.sourceCamera);
			}
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_sourceCamera(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A nil second argument clears the field. Any other value goes through a direct cast,
			// so an object that is not a Camera throws InvalidCastException.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.sourceCamera = (UnityEngine.Camera)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.sourceCamera = null;
			}
			// Setters push nothing, so they report zero results.
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_topLeft(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (null == obj.topLeft)
			{ 
				LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.GameObject)null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.topLeft);
			}
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_topLeft(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.topLeft = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.topLeft = null;
			}
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_bottomRight(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (null == obj.bottomRight)
			{ 
				LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.GameObject)null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.bottomRight);
			}
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_bottomRight(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.bottomRight = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.bottomRight = null;
			}
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_fullSize(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The float field is widened to a Lua number (double).
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.fullSize);
			return 1;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_fullSize(System.IntPtr L)
		{
			UIViewport obj = LuaInterface.Funcs.GetObj(L, 1) as UIViewport;
			if (null == (UnityEngine.Object)obj)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so
			// passing a table sets fullSize to 0; "2.5" becomes 2.5f.
			obj.fullSize = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			// The userdata address is the lookup key in objs.
			System.IntPtr udata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			UIViewport ret = null;
			object o = null;
			// Reports true when the userdata is unknown to objs, or when its component is null or
			// destroyed by Unity's equality.
			if (objs.TryGetValue(udata.ToInt64(), out o)) {
				ret = (UIViewport)o;
				LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)ret == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		/// <summary>
		/// Called once per phase; any other phase value does nothing.
		/// </summary>
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) 
		{
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:			
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
				{
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIViewport));
					break;
				}
			}
		}
		
		public static void Register(System.IntPtr L)
		{
			// The new table sits on top of the stack. Each pushcfunction/setfield(-2) pair stores
			// one callback under its name and pops the function.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_sourceCamera);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sourceCamera");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_sourceCamera);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sourceCamera");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_topLeft);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_topLeft");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_topLeft);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_topLeft");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_bottomRight);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bottomRight");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_bottomRight);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_bottomRight");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_fullSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_fullSize");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_fullSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_fullSize");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// "unbind" maps to a shared no-op callback.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIViewport));
			// Removes the table that Register pushed, leaving the stack as it was on entry.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(System.IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UIViewport)); 
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIViewport)))
			{
				// Only when a class metatable exists; setmetatable pops it and leaves the class
				// table on top.
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			// Stack is now class table, t1. t1 gets "name" and the "__gc" collector.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UIViewport");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			// Pushes t2. After createcstable is pushed, each pushvalue(-4) copies the next of
			// class table, t1, t2 in that order.
			LuaInterface.LuaDLL.lua_newtable(L); 
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			// Calls createcstable(class table, t1, t2) with no results, leaving class table, t1,
			// t2.
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// Makes t2 the metatable of t1 and pops t2.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");					      
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// Stores t1 in package.loaded.UIViewport, so require("UIViewport") returns it.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UIViewport"); 
			if ( LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIViewport"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UIViewport");
			}
			// Before the call, the stack holds class table, t1, package, loaded and a copy of t1.
			// lua_pop(L, 5) then clears these five entries.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);  
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIViewport));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}		       
	}
}
