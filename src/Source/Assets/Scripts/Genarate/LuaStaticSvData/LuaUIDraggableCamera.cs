/*
 * Exposes a UIDraggableCamera component's fields and methods to Lua as C-callable functions. Each
 * callback reads the target object from stack slot 1 and raises a Lua error if it is missing or
 * destroyed. It then reads any argument from slot 2, applies it or calls the method, and returns
 * how many values it pushed. Initialize runs by phase: Register builds the function table and
 * hands it to LuaStatic.RegisterClassTable. SetMtLink then calls LuaStatic.GetClassTable for the
 * same type, builds a metatable with a name and __gc, runs the Lua global createcstable, and
 * publishes the result.
 */
namespace LuaGenerated
{
	using System;
	using UnityEngine;
	using LuaInterface;
    using System.Collections.Generic;
    public class LuaUIDraggableCamera
    {
		
		// map object
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_currentMomentum(IntPtr L)
        {
            // The "as" cast yields null when slot 1 holds some other type, so a wrong receiver
            // takes the same error path as a missing one.
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            // Comparing as UnityEngine.Object uses Unity's overloaded equality, so a component
            // that has been destroyed but is still referenced also counts as null here.
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				// Reached only if lua_error returns; the value just satisfies the C# signature.
				return 1;
			}
			
			// One Vector2 is pushed in the shape LuaStatic.WriteVector2ToLua chooses, hence the
			// single result.
			LuaStatic.WriteVector2ToLua(L,obj.currentMomentum);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_currentMomentum(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Vector2 newobj_currentMomentum;
			newobj_currentMomentum=default(Vector2);
			// The default assigned just above is always overwritten here; slot 2 must hold
			// whatever ReadVector2FromLua accepts.
			newobj_currentMomentum = (Vector2)LuaStatic.ReadVector2FromLua(L,2);
			
            obj.currentMomentum = newobj_currentMomentum;
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rootForBounds(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Both branches push through AddGameObject2Lua, so Lua receives the Transform or
			// whatever that helper pushes for null.
			if(null==obj.rootForBounds)
				LuaStatic.AddGameObject2Lua(L,null);
			else
			{
				LuaStatic.AddGameObject2Lua(L,obj.rootForBounds);
			}
			
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rootForBounds(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// A nil in slot 2 clears the root; any other value goes through a direct (Transform)
			// cast, which throws InvalidCastException for a non-Transform object, unlike the "as"
			// cast used for slot 1.
			if(!LuaDLL.lua_isnil(L,2))
				obj.rootForBounds= (Transform)Funcs.GetObj(L,2);
			else 
				obj.rootForBounds= null;
			
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_scale(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaStatic.WriteVector2ToLua(L,obj.scale);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_scale(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Vector2 newobj_scale;
			newobj_scale=default(Vector2);
			newobj_scale = (Vector2)LuaStatic.ReadVector2FromLua(L,2);
			
            obj.scale = newobj_scale;
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_scrollWheelFactor(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The float is widened to a Lua number.
			LuaDLL.lua_pushnumber(L,obj.scrollWheelFactor);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_scrollWheelFactor(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			float newobj_scrollWheelFactor;
			// lua_tonumber gives 0 for values Lua cannot convert to a number, so a non-numeric
			// argument sets the factor to 0 rather than failing.
			newobj_scrollWheelFactor=(float)LuaDLL.lua_tonumber(L, 2);
			
            obj.scrollWheelFactor = newobj_scrollWheelFactor;
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dragEffect(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The enum is passed to Lua as its underlying integer value.
			LuaDLL.lua_pushinteger(L,(int)obj.dragEffect);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_dragEffect(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UIDragObject.DragEffect newobj_dragEffect;
			// The integer is cast to the enum without checking it is defined, so, for example, 99
			// is stored as an unnamed DragEffect value.
			newobj_dragEffect=(UIDragObject.DragEffect)LuaDLL.lua_tointeger(L, 2);
			
            obj.dragEffect = newobj_dragEffect;
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_smoothDragStart(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L,obj.smoothDragStart);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_smoothDragStart(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			bool newobj_smoothDragStart;
			// Lua truthiness applies: only nil and false give false, so 0 or an empty string sets
			// true.
			newobj_smoothDragStart=LuaDLL.lua_toboolean(L, 2);
			
            obj.smoothDragStart = newobj_smoothDragStart;
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_momentumAmount(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
            if ((UnityEngine.Object)obj == null)
            {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushnumber(L,obj.momentumAmount);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_momentumAmount(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			float newobj_momentumAmount;
			newobj_momentumAmount=(float)LuaDLL.lua_tonumber(L, 2);
			
            obj.momentumAmount = newobj_momentumAmount;
			return 0;
        }
		[MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ConstrainToBounds(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			bool immediate;
			immediate=LuaDLL.lua_toboolean(L, 2);
			
            // Unlike the setters, this pushes the method's bool result and reports one return
            // value.
            bool result = obj.ConstrainToBounds(immediate);
			LuaDLL.lua_pushboolean(L, result);
			return 1;
        }
		[MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Press(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			bool pressed;
			// A missing second argument reads as nil, which lua_toboolean turns into false.
			pressed=LuaDLL.lua_toboolean(L, 2);
			
            obj.Press(pressed);
			return 0;
        }
		[MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Drag(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Vector2 delta;
			delta=default(Vector2);
			// The Vector2 delta is read with the same helper as set_currentMomentum and set_scale.
			delta = (Vector2)LuaStatic.ReadVector2FromLua(L,2);
			
            obj.Drag(delta);
			return 0;
        }
		[MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Scroll(IntPtr L)
        {
            UIDraggableCamera obj = Funcs.GetObj(L,1) as UIDraggableCamera;
			if ((UnityEngine.Object)obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			float delta;
			// Non-numeric input becomes 0 through lua_tonumber before it reaches Scroll.
			delta=(float)LuaDLL.lua_tonumber(L, 2);
			
            obj.Scroll(delta);
			return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the raw userdata pointer rather than calling Funcs.GetObj, so an object never
            // entered in objs reports true instead of raising an error.
            IntPtr tt=LuaDLL.lua_touserdata(L, 1);
            UIDraggableCamera obj = null;
            object o = null;
            if (objs.TryGetValue(tt.ToInt64(), out o))
            {
                obj = (UIDraggableCamera)o;
                // A found entry is cast directly, then tested with Unity equality, so a destroyed
                // component also reports true.
                LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == null);
            }
            else LuaDLL.lua_pushboolean(L, true);
            return 1;
        }
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Any initializeType outside these three cases does nothing.
            switch(initializeType)
            {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UIDraggableCamera));
                break;
            }
        }
        public static void Register(IntPtr L)
        {
            // Each pushcfunction/setfield(-2) pair stores one callback under its name and pops it,
            // leaving the new table on top throughout.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_currentMomentum);
            LuaDLL.lua_setfield(L, -2, "get_currentMomentum");
            LuaDLL.lua_pushcfunction(L, set_currentMomentum);
            LuaDLL.lua_setfield(L, -2, "set_currentMomentum");
            LuaDLL.lua_pushcfunction(L, get_rootForBounds);
            LuaDLL.lua_setfield(L, -2, "get_rootForBounds");
            LuaDLL.lua_pushcfunction(L, set_rootForBounds);
            LuaDLL.lua_setfield(L, -2, "set_rootForBounds");
            LuaDLL.lua_pushcfunction(L, get_scale);
            LuaDLL.lua_setfield(L, -2, "get_scale");
            LuaDLL.lua_pushcfunction(L, set_scale);
            LuaDLL.lua_setfield(L, -2, "set_scale");
            LuaDLL.lua_pushcfunction(L, get_scrollWheelFactor);
            LuaDLL.lua_setfield(L, -2, "get_scrollWheelFactor");
            LuaDLL.lua_pushcfunction(L, set_scrollWheelFactor);
            LuaDLL.lua_setfield(L, -2, "set_scrollWheelFactor");
            LuaDLL.lua_pushcfunction(L, get_dragEffect);
            LuaDLL.lua_setfield(L, -2, "get_dragEffect");
            LuaDLL.lua_pushcfunction(L, set_dragEffect);
            LuaDLL.lua_setfield(L, -2, "set_dragEffect");
            LuaDLL.lua_pushcfunction(L, get_smoothDragStart);
            LuaDLL.lua_setfield(L, -2, "get_smoothDragStart");
            LuaDLL.lua_pushcfunction(L, set_smoothDragStart);
            LuaDLL.lua_setfield(L, -2, "set_smoothDragStart");
            LuaDLL.lua_pushcfunction(L, get_momentumAmount);
            LuaDLL.lua_setfield(L, -2, "get_momentumAmount");
            LuaDLL.lua_pushcfunction(L, set_momentumAmount);
            LuaDLL.lua_setfield(L, -2, "set_momentumAmount");
            LuaDLL.lua_pushcfunction(L, ConstrainToBounds);
            LuaDLL.lua_setfield(L, -2, "ConstrainToBounds");
            LuaDLL.lua_pushcfunction(L, Press);
            LuaDLL.lua_setfield(L, -2, "Press");
            LuaDLL.lua_pushcfunction(L, Drag);
            LuaDLL.lua_setfield(L, -2, "Drag");
            LuaDLL.lua_pushcfunction(L, Scroll);
            LuaDLL.lua_setfield(L, -2, "Scroll");
			LuaDLL.lua_pushcfunction(L,get_isnil);
			LuaDLL.lua_setfield(L,-2,"get_isnil");
			// "unbind" maps to LuaStatic.dummyFunction, so Lua scripts can call it on this type.
			LuaDLL.lua_pushcfunction(L,LuaStatic.dummyFunction );
			LuaDLL.lua_setfield(L,-2,"unbind");
            // RegisterClassTable receives the table while it is still on top; the pop that follows
            // removes it, so Register returns with the stack as it found it.
            LuaStatic.RegisterClassTable(L, typeof(UIDraggableCamera));
            LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UIDraggableCamera));
            
            // When a class metatable exists, it is set on the class table and popped by
            // lua_setmetatable.
            if (LuaStatic.GetClassMetatable(L, typeof(UIDraggableCamera)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            
            // Stack is now class table, then a new table that gets the type name and
            // LuaStatic.GameObjectGC as __gc.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIDraggableCamera");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            
            // With class table, named table, empty table and createcstable on the stack, index -4
            // names the next of the three tables on each push, so createcstable(classTable,
            // namedTable, emptyTable) is called; its pcall status is not checked.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            
            // Pops the third table and makes it the metatable of the named table, leaving class
            // table and named table.
            LuaDLL.lua_setmetatable(L, -2);
            
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIDraggableCamera");
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIDraggableCamera"))
			{
				// The same named table becomes the global only when the mapper accepts the short
				// name.
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIDraggableCamera");
			}
            
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIDraggableCamera));
            // Five slots are left when RegisterUserdataMetatable keeps its argument: class table,
            // named table, package, loaded and that copy.
            LuaDLL.lua_pop(L, 5);
        }
	}
}
