/*
 * Lets Lua call AudioCode.opus_Compress_PCM: the callback turns Lua arguments into a byte array
 * and two ints, calls the C# method and returns the result wrapped in a ByteArray. Initialize runs
 * one of three setup phases. Register puts the callback into a function table that it hands to
 * LuaStatic.RegisterClassTable. SetMtLink then fetches that class table, builds a metatable named
 * AudioCode and publishes it in package.loaded.
 */
namespace LuaGenerated {
	using System;
	using System.Collections.Generic;
	using LuaInterface;

	public class LuaAudioCode {
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int opus_Compress_PCM(IntPtr L) {
			byte[] arg0 = null;
			ByteArray arg0Obj = null;
			// Argument 1 may be a ByteArray userdata, whose bytes are used, or a Lua string, read
			// as bytes by lua_tolstring; anything else passes null on.
			if (LuaDLL.lua_isuserdata(L, 1)) {
				arg0Obj = ((ByteArray)Funcs.GetObj(L, 1));
				arg0 = arg0Obj.bytes;
			}
			else if (LuaDLL.lua_isstring(L, 1)) {
				arg0 = LuaDLL.lua_tolstring(L, 1);
			}
			else {
				arg0 = null;
			}
			int arg1 = 0;
			arg1 = (int)LuaDLL.lua_tointeger(L, 2);
			int arg2 = 0;
			arg2 = (int)LuaDLL.lua_tointeger(L, 3);
			byte[] o = AudioCode.opus_Compress_PCM(arg0,arg1,arg2);
			// A null result is pushed as null instead of being wrapped, so Lua still gets exactly
			// one value, matching the return of 1.
			if (o != null) {
				ByteArray objRet = new ByteArray(o);
				LuaStatic.AddGameObject2Lua(L, objRet);
			}
			else {
				LuaStatic.AddGameObject2Lua(L, null);
			}
			return 1;
		}
		public readonly static Dictionary<long, object> objs = LuaStatic.objs;

		public static void Initialize(IntPtr L, LuaInitializeType initializeType) {

			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(AudioCode));
					break;
			}
		}

		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, opus_Compress_PCM);
			LuaDLL.lua_setfield(L, -2, "opus_Compress_PCM");
			
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			LuaStatic.RegisterClassTable(L, typeof(AudioCode));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(AudioCode));
			if (LuaStatic.GetClassMetatable(L, typeof(AudioCode)))
				LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "AudioCode");
			LuaDLL.lua_setfield(L, -2, "name");

			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// createcstable gets copies of the class table, the new metatable and an empty table.
			// With 0 results requested, those three are left on the stack, and the empty table
			// then becomes the metatable's own metatable.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "AudioCode");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioCode")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "AudioCode");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(AudioCode));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
