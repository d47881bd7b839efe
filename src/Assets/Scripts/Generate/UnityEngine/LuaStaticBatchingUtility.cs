/*
 * Exposes UnityEngine.StaticBatchingUtility.Combine to Lua as two callbacks: Combine for the
 * single-GameObject overload and CombineEx for the overload taking a GameObject array and a root.
 * Arguments are read straight from Lua stack slots with nil mapped to null, and neither callback
 * pushes a result. Initialize, Register and SetMtLink follow the same setup phases and stack
 * sequence as LuaSpriteRenderer, under the StaticBatchingUtility names.
 */
using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
	public class LuaStaticBatchingUtility
	{
		public LuaStaticBatchingUtility()
		{
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int Combine(IntPtr L)
		{
		    UnityEngine.GameObject arg0 = null;
		    // There is no receiver here: nil in slot 1 becomes a null root, and a non-GameObject
		    // value throws InvalidCastException at the cast.
		    if (!LuaDLL.lua_isnil(L, 1))
		    {
		        arg0 = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
		    }
		    else
		    {
		        arg0 = null;
		    }
		    UnityEngine.StaticBatchingUtility.Combine(arg0);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int CombineEx(IntPtr L)
		{
		    UnityEngine.GameObject[] arg0 = null;
		    System.Collections.Generic.List<UnityEngine.GameObject> argarr0 = new System.Collections.Generic.List<UnityEngine.GameObject>();
		    // Slot 1 is read as a 1-based Lua sequence of length lua_objlen; for {a, b} count is
		    // 2, and keys 1 and 2 yield a and b.
		    int count = LuaDLL.lua_objlen(L, 1);
		    for (int i = 0; i < count; i++)
		    {
		        UnityEngine.GameObject arraytype0;
		        LuaDLL.lua_pushinteger(L, i + 1);
		        // lua_gettable pops the key i + 1 and pushes t[i + 1], which the pop below
		        // removes, so the stack depth stays the same across iterations.
		        LuaDLL.lua_gettable(L, 1);
		        if (!LuaDLL.lua_isnil(L, -1))
		        {
		            arraytype0 = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, -1);
		        }
		        else
		        {
		            // A nil element is kept as a null entry, so the array length always equals
		            // count.
		            arraytype0 = null;
		        }
		        LuaDLL.lua_pop(L, 1);
		        argarr0.Add(arraytype0);
		    }
		    arg0 = argarr0.ToArray();
		    UnityEngine.GameObject arg1 = null;
		    if (!LuaDLL.lua_isnil(L, 2))
		    {
		        arg1 = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
		    }
		    else
		    {
		        arg1 = null;
		    }
		    // Calls the two-argument overload with the collected array and the root read from slot
		    // 2.
		    UnityEngine.StaticBatchingUtility.Combine(arg0, arg1);
		    return 0;
		}
		/// <summary>
		/// Same shared dictionary instance as LuaStatic.objs.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
		    switch (initializeType)

			{
				case LuaInitializeType.LUA_REGISTER:
					{
						Register(L);
                        break;
					}
				case LuaInitializeType.LUA_SET_MTLINK:
					{
						SetMtLink(L);
                        break;
					}
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					{
			            LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.StaticBatchingUtility));
                        break;
					}
			}
		}

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, Combine);
			LuaDLL.lua_setfield(L, -2, "Combine");
			LuaDLL.lua_pushcfunction(L, CombineEx);
			LuaDLL.lua_setfield(L, -2, "CombineEx");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.StaticBatchingUtility));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.StaticBatchingUtility));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.StaticBatchingUtility)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "StaticBatchingUtility");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// Publishes the table as package.loaded["UnityEngine.StaticBatchingUtility"], so
			// require of that name returns it.
			LuaDLL.lua_setfield(L, -2, "UnityEngine.StaticBatchingUtility");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("StaticBatchingUtility"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "StaticBatchingUtility");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.StaticBatchingUtility));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
