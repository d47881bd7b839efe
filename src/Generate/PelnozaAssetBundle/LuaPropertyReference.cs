/*
 * Binds PropertyReference to Lua with one native callback per property accessor and method, each
 * returning how many values it pushed. Instance callbacks take the PropertyReference from stack
 * index 1 and read arguments from index 2 upward; if index 1 is not a PropertyReference they raise
 * a "nullobj call" error with a traceback. ToString_2, Convert and Convert_2 wrap static methods,
 * so their arguments start at index 1. Object-typed arguments map Lua nil to null and otherwise go
 * through Funcs.GetObj with a direct cast, so a value of the wrong type throws
 * InvalidCastException. Initialize follows the same three phases as LuaRTT, with SetMtLink
 * publishing the metatable under "PropertyReference".
 */
namespace LuaGenerated
{
    using System;
    using LuaInterface;

    public class LuaPropertyReference
    {

        public readonly static System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			// The as-cast gives null both when nothing is found and when index 1 holds another
			// type, and either case raises the error.
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // Casting to UnityEngine.Object applies Unity's equality, so a destroyed target
            // component is passed on as null.
            if ((UnityEngine.Object)obj.target == (UnityEngine.Object)null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.target);
			}

            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				// A non-Component argument makes this cast throw instead of producing a Lua error.
				obj.target = (UnityEngine.Component)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.target = null;
			}

            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_name(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            LuaInterface.LuaDLL.lua_pushstring(L, obj.name);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_name(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // Reads index 2 with lua_tostring and no nil check, unlike the object-typed setters.
            obj.name = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isValid(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // isValid and isEnabled are read-only from Lua, because Register adds no set_
            // functions for them.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isValid);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isEnabled(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isEnabled);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int GetPropertyType(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            System.Type o = obj.GetPropertyType();
			// Casting to object forces a reference comparison and bypasses the equality operators
			// that System.Type declares.
			if ((object)o == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}

            return 1;
        }


        /// <summary>
        /// This static Equals(IntPtr), like GetHashCode(IntPtr) and ToString(IntPtr), is an
        /// overload beside the inherited object members. Register's conversion of the method group
        /// to lua_CFunction is what selects these IntPtr versions, so changing their signatures
        /// changes what gets registered.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Equals(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            System.Object op1 = null;
			// Lua nil is turned into null first, so comparing with nil goes through
			// PropertyReference.Equals like any other comparison.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				op1 = LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				op1 = null;
			}

            bool o = obj.Equals(op1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int GetHashCode(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            Int32 o = obj.GetHashCode();
            // The Int32 hash is pushed as a Lua integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Set(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            UnityEngine.Component op1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				op1 = (UnityEngine.Component)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				op1 = null;
			}

            System.String op2 = null;
            // The property name at index 3 is passed along with the component at index 2, and
            // nothing is pushed back, so Lua sees no result.
            op2 = LuaInterface.LuaDLL.lua_tostring(L, 3);
            obj.Set(op1, op2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Clear(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // Clear and Reset push nothing and return 0.
            obj.Clear();
            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Reset(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            obj.Reset();
            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ToString(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            System.String o = obj.ToString();
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ToString_2(IntPtr L)
        {
            // No instance is on the stack here: the component is read from index 1 and the string
            // from index 2, and both go to the static PropertyReference.ToString.
            UnityEngine.Component op1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				op1 = (UnityEngine.Component)LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
				op1 = null;
			}

            System.String op2 = null;
            op2 = LuaInterface.LuaDLL.lua_tostring(L, 2);
            System.String o = PropertyReference.ToString(op1, op2);
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Get(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            System.Object o = obj.Get();
			// A null result and a non-null result both go through AddGameObject2Lua, only with
			// null passed explicitly.
			if (o == null)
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
        public static int Set_2(IntPtr L)
        {
            PropertyReference obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyReference;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            System.Object op1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				op1 = LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				op1 = null;
			}

            // This single-argument Set returns a bool, which is pushed, unlike the two-argument
            // Set wrapper that pushes nothing.
            bool o = obj.Set(op1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Convert(IntPtr L)
        {
            // Both arguments must be Type values at indices 1 and 2; the bool from the static
            // Convert is pushed.
            System.Type op1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				op1 = (System.Type)LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
				op1 = null;
			}

            System.Type op2 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				op2 = (System.Type)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				op2 = null;
			}

            bool o = PropertyReference.Convert(op1, op2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Convert_2(IntPtr L)
        {
            // Here the first argument may be any object, so it is fetched without a cast, while
            // index 2 must still be a Type.
            System.Object op1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				op1 = LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
				op1 = null;
			}

            System.Type op2 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				op2 = (System.Type)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				op2 = null;
			}

            bool o = PropertyReference.Convert(op1, op2);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(PropertyReference));
				break;
			}
        }

        /// <summary>
        /// A table field holds only one function, so the second overloads of Set, ToString and
        /// Convert are published as Set_2, ToString_2 and Convert_2.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");

            LuaInterface.LuaDLL.lua_pushcfunction(L, get_name);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_name);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_name");

            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isValid);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isValid");

            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isEnabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isEnabled");

            LuaInterface.LuaDLL.lua_pushcfunction(L, GetPropertyType);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "GetPropertyType");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Equals);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Equals");
            LuaInterface.LuaDLL.lua_pushcfunction(L, GetHashCode);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "GetHashCode");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Set);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Set");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Clear);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Clear");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Reset);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Reset");
            LuaInterface.LuaDLL.lua_pushcfunction(L, ToString);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ToString");
            LuaInterface.LuaDLL.lua_pushcfunction(L, ToString_2);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ToString_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Get);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Get");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Set_2);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Set_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Convert);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Convert");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Convert_2);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Convert_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			// The function table is still on top when RegisterClassTable runs, and the pop that
			// follows removes it.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(PropertyReference));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(PropertyReference));
			// lua_setmetatable(L, -2) uses the top value as the class table's metatable, so this
			// relies on GetClassMetatable having pushed one when it returns true.
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(PropertyReference)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "PropertyReference");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            
            LuaInterface.LuaDLL.lua_newtable(L);
            // createcstable receives the class table, new metatable and empty table, each copied
            // by one pushvalue(-4), and pcall keeps no results.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // The empty table becomes the metatable of the new metatable.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // Storing the new metatable in package.loaded makes require "PropertyReference" return
            // it.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "PropertyReference");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("PropertyReference"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "PropertyReference");
            }

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(PropertyReference));

			// The five values are the class table, new metatable, package, package.loaded and the
			// copy pushed for RegisterUserdataMetatable; any push added above must change this
			// count.
			LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
