/*
 * Exposes an AudioMixer to Lua through static C callbacks. Each callback reads its receiver from
 * stack slot 1, converts the remaining Lua arguments, calls the mixer and pushes any result back.
 * Initialize is driven once per phase. Register builds the table of callbacks and stores it as the
 * class table. SetMtLink then fetches that table, builds a named table with a __gc hook, and
 * publishes it through package.loaded and, when the short name is accepted, a global. The
 * callbacks that look objects up use the userdata-to-object dictionary from LuaStatic.objs.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Audio;
using Object = UnityEngine.Object;


namespace LuaGenerated.LuaUnityEngine.LuaAudio
{
	public class LuaAudioMixer
	{
		/// <summary>
		/// Getter for the mixer's output group. The receiver guard below is shared by every member
		/// callback here: the as cast yields null for anything that is not an AudioMixer, and
		/// Unity's null comparison also catches a destroyed mixer, so both raise a Lua error
		/// through traceback and lua_error.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_outputAudioMixerGroup(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



var ret = aAudioMixer.outputAudioMixerGroup;
if (ret == null) 
{
// A missing group is still pushed through AddGameObject2Lua, as null, so Lua receives whatever
// that helper produces for null.
LuaStatic.AddGameObject2Lua(L, null);
}
else{
LuaStatic.AddGameObject2Lua(L, ret); 
}

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_outputAudioMixerGroup(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



// A Lua nil in slot 2 clears the group. Any other value goes through a direct cast, so an object
// that is not an AudioMixerGroup throws InvalidCastException rather than being ignored.
if (!(LuaDLL.lua_isnil(L, 2))) 
{
aAudioMixer.outputAudioMixerGroup = (UnityEngine.Audio.AudioMixerGroup)Funcs.GetObj(L, 2);
}
else
{
aAudioMixer.outputAudioMixerGroup = null;
}

			// Returning 0 tells Lua that the setter produces no values.
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_updateMode(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



// The enum is pushed as its underlying integer, so Lua compares update modes as numbers.
LuaDLL.lua_pushinteger(L, (int)aAudioMixer.updateMode);


			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_updateMode(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



// Lua is expected to pass one of the enum's integer values; the cast itself accepts any integer.
aAudioMixer.updateMode = (UnityEngine.Audio.AudioMixerUpdateMode)LuaDLL.lua_tointeger(L, 2);

			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int FindMatchingGroups(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



string arg0 = null;
arg0 = LuaDLL.lua_tostring(L, 2);

var ret = aAudioMixer.FindMatchingGroups(arg0);
// Builds a Lua array with keys 1..n in enumeration order. Each group is pushed, then its key, and
// lua_insert swaps them so the stack reads table, key, value. lua_settable(-3) then stores the
// pair and pops both, leaving the table on top. Three matches give {1=g1, 2=g2, 3=g3}, and no
// matches give an empty table.
int count = 0;
LuaDLL.lua_newtable(L);
foreach (UnityEngine.Audio.AudioMixerGroup val in ret)
{
if (val == null) 
{
LuaStatic.AddGameObject2Lua(L, null);
}
else{
LuaStatic.AddGameObject2Lua(L, val); 
}
++count;
LuaDLL.lua_pushnumber(L, count);
LuaDLL.lua_insert(L, -2);
LuaDLL.lua_settable(L, -3);
}


			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int FindSnapshot(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



string arg0 = null;
arg0 = LuaDLL.lua_tostring(L, 2);

var ret = aAudioMixer.FindSnapshot(arg0);
if (ret == null) 
{
LuaStatic.AddGameObject2Lua(L, null);
}
else{
LuaStatic.AddGameObject2Lua(L, ret); 
}

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int TransitionToSnapshots(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



// Slot 2 must be an array table. lua_objlen gives its length n, and entries 1..n are read one by
// one, with nil entries kept as null slots at their position.
AudioMixerSnapshot[] arg0 = null;
int objsCount = LuaDLL.lua_objlen(L, 2);
List<AudioMixerSnapshot> list0 = new List<AudioMixerSnapshot>();
for (int i=0; i<objsCount; ++i)
{
AudioMixerSnapshot item0 = null;
LuaDLL.lua_pushinteger(L, i+1);
LuaDLL.lua_gettable(L, 2);
if (!(LuaDLL.lua_isnil(L, -1)))
{
item0 = (AudioMixerSnapshot)Funcs.GetObj(L, -1);
}
else
{
item0 = null;
}
// Popping the fetched entry on each pass stops the stack from growing by one per element.
LuaDLL.lua_pop(L, 1);    
list0.Add(item0);
}
arg0 = list0.ToArray();



// Weights come from the table in slot 3 in the same way, and a non-numeric entry reads as 0
// through lua_tonumber. The two array lengths are not compared here.
float[] arg1 = null;
int objsCount0 = LuaDLL.lua_objlen(L, 3);
List<float> list1 = new List<float>();
for (int i=0; i<objsCount0; ++i)
{
float item0 = 0.0f;
LuaDLL.lua_pushinteger(L, i+1);
LuaDLL.lua_gettable(L, 3);
item0 = (float)LuaDLL.lua_tonumber(L, -1);
LuaDLL.lua_pop(L, 1);    
list1.Add(item0);
}
arg1 = list1.ToArray();


float arg2 = 0.0f;
// Slot 4 supplies the transition time passed as the third argument.
arg2 = (float)LuaDLL.lua_tonumber(L, 4);


aAudioMixer.TransitionToSnapshots(arg0, arg1, arg2);

			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetFloat(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



// Slot 2 is the exposed parameter name and slot 3 its value. SetFloat's boolean is pushed as the
// single result, so Lua sees whether the mixer accepted the name.
string arg0 = null;
arg0 = LuaDLL.lua_tostring(L, 2);


float arg1 = 0.0f;
arg1 = (float)LuaDLL.lua_tonumber(L, 3);

var ret = aAudioMixer.SetFloat(arg0, arg1);
LuaDLL.lua_pushboolean(L, ret);

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ClearFloat(IntPtr L)
		{
            AudioMixer aAudioMixer = Funcs.GetObj(L, 1) as AudioMixer;
			
			if (aAudioMixer == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}



string arg0 = null;
arg0 = LuaDLL.lua_tostring(L, 2);

// ClearFloat's boolean result is pushed unchanged as the only return value.
var ret = aAudioMixer.ClearFloat(arg0);
LuaDLL.lua_pushboolean(L, ret);

			return 1;
		}

		/// <summary>
		/// Reports true when slot 1's userdata address has no entry in objs, or when the stored
		/// AudioMixer compares equal to null, which under UnityEngine.Object equality includes a
		/// destroyed mixer. Unlike the member callbacks, it never raises an error.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr udata = LuaDLL.lua_touserdata(L, 1);

			AudioMixer obj = null;
			object o  = null;
			
			if(objs.TryGetValue(udata.ToInt64(), out o))
			{
				obj = (AudioMixer)o;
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
		/// Same dictionary instance as LuaStatic.objs, keyed by userdata address as a long, so
		/// lookups here see entries added through LuaStatic.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		
		
		/// <summary>
		/// Phase values other than the three listed do nothing. Register must run before SetMtLink,
		/// which looks up the class table that Register stored for this type.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch(initializeType)
			{
			case LuaInitializeType.LUA_REGISTER:					Register(L);			break;
			case LuaInitializeType.LUA_SET_MTLINK:					SetMtLink(L);			break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:				LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Audio.AudioMixer));			break;
			}
		}


        public static void Register(IntPtr L)
        {
            // Each callback is stored on the new table under its Lua-visible name, and unbind maps
            // to LuaStatic.dummyFunction. The table is handed to RegisterClassTable, and the final
            // pop drops it from the stack.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_outputAudioMixerGroup);
            LuaDLL.lua_setfield(L, -2, "get_outputAudioMixerGroup");
            LuaDLL.lua_pushcfunction(L, set_outputAudioMixerGroup);
            LuaDLL.lua_setfield(L, -2, "set_outputAudioMixerGroup");
            LuaDLL.lua_pushcfunction(L, get_updateMode);
            LuaDLL.lua_setfield(L, -2, "get_updateMode");
            LuaDLL.lua_pushcfunction(L, set_updateMode);
            LuaDLL.lua_setfield(L, -2, "set_updateMode");
            LuaDLL.lua_pushcfunction(L, FindMatchingGroups);
            LuaDLL.lua_setfield(L, -2, "FindMatchingGroups");
            LuaDLL.lua_pushcfunction(L, FindSnapshot);
            LuaDLL.lua_setfield(L, -2, "FindSnapshot");
            LuaDLL.lua_pushcfunction(L, TransitionToSnapshots);
            LuaDLL.lua_setfield(L, -2, "TransitionToSnapshots");
            LuaDLL.lua_pushcfunction(L, SetFloat);
            LuaDLL.lua_setfield(L, -2, "SetFloat");
            LuaDLL.lua_pushcfunction(L, ClearFloat);
            LuaDLL.lua_setfield(L, -2, "ClearFloat");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(AudioMixer));
            LuaDLL.lua_pop(L, 1);
        }


        public static void SetMtLink(IntPtr L)
        {
            // GetClassTable leaves the class table on the stack. When GetClassMetatable finds a
            // metatable for the type, it pushes it and lua_setmetatable pops it onto the class
            // table.
            LuaStatic.GetClassTable(L, typeof(AudioMixer));
            if (LuaStatic.GetClassMetatable(L, typeof(AudioMixer)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            
            // This named table carries the type name and the __gc hook, and it is the value later
            // exported to package.loaded and the global.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AudioMixer");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            
            // Each pushvalue(-4) shifts the next target down to -4, so the copies land as class
            // table, named table, new table above createcstable. pcall consumes the function and
            // all three copies. The new table then becomes the named table's metatable, leaving
            // the class table and named table.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            

            // With package and package.loaded pushed, pushvalue(-3) reaches the named table, which
            // is stored under the full type name. The global AudioMixer gets it only when
            // LuaStringToTypeMapper accepts the short name.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Audio.AudioMixer");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioMixer"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AudioMixer");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(AudioMixer));

            // The count of 5 matches the class table, named table, package, package.loaded and the
            // copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
		#endregion
	}
}
