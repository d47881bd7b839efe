/*
 * Exposes an AudioMixerGroup to Lua with a single getter, audioMixer, plus an isnil check,
 * following the same pattern as the mixer binding. Callbacks read the receiver from stack slot 1
 * and push results back. Initialize runs Register to store the callback table as the class table.
 * It then runs SetMtLink to build a named table with a __gc hook and publish it under
 * package.loaded and an optional global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Audio;
using Object = UnityEngine.Object;


namespace LuaGenerated.LuaUnityEngine.LuaAudio
{
	public class LuaAudioMixerGroup
	{
		/// <summary>
		/// Pushes the group's owning mixer, passing null to AddGameObject2Lua when there is none. A
		/// receiver that is not a live AudioMixerGroup raises a Lua error instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_audioMixer(IntPtr L)
		{
            AudioMixerGroup aAudioMixerGroup = Funcs.GetObj(L, 1) as AudioMixerGroup;
			
			if (aAudioMixerGroup == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



var ret = aAudioMixerGroup.audioMixer;
if (ret == null) 
{
LuaStatic.AddGameObject2Lua(L, null);
}
else{
LuaStatic.AddGameObject2Lua(L, ret); 
}

			return 1;
		}

		/// <summary>
		/// Returns true for a userdata address missing from objs, or for a group that compares
		/// equal to null, including a destroyed one; it never raises an error.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr udata = LuaDLL.lua_touserdata(L, 1);

			AudioMixerGroup obj = null;
			object o  = null;
			
			if(objs.TryGetValue(udata.ToInt64(), out o))
			{
				obj = (AudioMixerGroup)o;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			
			return 1;
		}




		#region registerFunc
		
		/// <summary>
		/// Aliases the shared LuaStatic.objs dictionary, keyed by userdata address, which get_isnil
		/// consults.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		
		
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch(initializeType)
			{
			case LuaInitializeType.LUA_REGISTER:					Register(L);			break;
			case LuaInitializeType.LUA_SET_MTLINK:					SetMtLink(L);			break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:				LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Audio.AudioMixerGroup));			break;
			}
		}


        /// <summary>
        /// No setter is registered, so audioMixer can only be read from Lua, and unbind maps to the
        /// shared dummy function.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_audioMixer);
            LuaDLL.lua_setfield(L, -2, "get_audioMixer");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(AudioMixerGroup));
            LuaDLL.lua_pop(L, 1);
        }


        public static void SetMtLink(IntPtr L)
        {
            // Stack use matches the AudioMixer binding: the class table, a named table holding
            // name and __gc, the createcstable call, then export under
            // "UnityEngine.Audio.AudioMixerGroup".
            LuaStatic.GetClassTable(L, typeof(AudioMixerGroup));
            if (LuaStatic.GetClassMetatable(L, typeof(AudioMixerGroup)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AudioMixerGroup");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Audio.AudioMixerGroup");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioMixerGroup"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AudioMixerGroup");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(AudioMixerGroup));

            // Pops the class table, named table, package, package.loaded and the copy passed to
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
		#endregion
	}
}
