/*
 * Exposes UnityEngine.AnimationCurve to Lua through static C-function callbacks that read
 * arguments off the Lua stack and push results back. Instance callbacks take the curve from stack
 * slot 1 and raise a Lua error if it is missing or of another type. The static factories Linear
 * and EaseInOut read their arguments from slot 1 instead. Initialize is called once per phase:
 * Register builds the method table, SetMtLink wires the metatables and global names, and the
 * type-name phase records the type with LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine {
	public class LuaAnimationCurve {
		/// <summary>
		/// Holds the same dictionary instance as LuaStatic.objs, since only the reference is
		/// copied; get_keys declares a local of the same name that hides this field inside that
		/// method.
		/// </summary>
		public static readonly Dictionary<long, object> objs=LuaInterface.LuaStatic.objs;



		/// <summary>
		/// Returns all keyframes as a new 1-based Lua array; a curve with no keys yields an empty
		/// table, and the single return value is that table.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_keys(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int result=0;
			LuaInterface.LuaDLL.lua_newtable(L);
			UnityEngine.Keyframe[] objs=obj.keys;
			for (int i=0; i<objs.Length; i++) {
				// Each pass pushes the keyframe, then its index, and lua_insert moves the index
				// below the value so settable(-3) stores table[index]=keyframe. With two keys,
				// this gives {1=k0, 2=k1}.
				LuaInterface.LuaStatic.AddGameObject2Lua(L, objs[i]);
				result++;
				LuaInterface.LuaDLL.lua_pushnumber(L, (double)result);
				LuaInterface.LuaDLL.lua_insert(L, -2);
				LuaInterface.LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}
		/// <summary>
		/// Replaces the whole key array with one read from the Lua table in slot 2; an empty table
		/// assigns an empty array.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_keys(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			List<UnityEngine.Keyframe> arg0_1=new List<UnityEngine.Keyframe>();
			// lua_objlen gives the table's border length, so the loop reads indices 1..count and
			// stops at the first gap the length reports.
			int count=LuaInterface.LuaDLL.lua_objlen(L,2);
			for (int i=0; i<count; i++) {
				UnityEngine.Keyframe item;item=default (UnityEngine.Keyframe);
				LuaInterface.LuaDLL.lua_pushinteger(L, i+1);
				LuaInterface.LuaDLL.lua_gettable(L, 2);
				// A nil entry becomes a default Keyframe instead of being skipped, so the array
				// keeps the same length as the Lua table.
				if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) {
					item=(UnityEngine.Keyframe)LuaInterface.Funcs.GetObj(L, -1);
				} else {
					item=default (UnityEngine.Keyframe);
				}
				// Pops the fetched entry so the stack height is the same on every pass and slot 2
				// still names the table.
				LuaInterface.LuaDLL.lua_pop(L, 1);
				arg0_1.Add(item);
			}
			// The array is assigned only after every entry is read, so the curve is changed once,
			// not key by key.
			obj.keys=arg0_1.ToArray();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_length(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The key count is sent to Lua as an integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.length);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_preWrapMode(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The wrap mode enum crosses to Lua as its integer value, and the setters below cast
			// it back the same way.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.preWrapMode);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_preWrapMode(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			obj.preWrapMode=(UnityEngine.WrapMode)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_postWrapMode(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.postWrapMode);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_postWrapMode(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			obj.postWrapMode=(UnityEngine.WrapMode)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		/// <summary>
		/// Samples the curve at the time in slot 2; Lua numbers are doubles, so the time is
		/// narrowed to float and the result widened back.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int Evaluate(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			float arg0=0;
			{
				arg0=(float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			}
			float o=obj.Evaluate(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)o);
			return 1;
		}
		/// <summary>
		/// Two-number form of AddKey (time, value); the integer Unity returns is pushed to Lua
		/// unchanged.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int AddKey(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			float arg0=0;
			{
				arg0=(float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			}
			float arg1=0;
			{
				arg1=(float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
			}
			int o=obj.AddKey(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		/// <summary>
		/// Keyframe form of AddKey, registered under the separate name AddKey_2 so Lua can pick the
		/// overload by name.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int AddKey_2(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Keyframe arg0;arg0=default (UnityEngine.Keyframe);
			// A nil argument is turned into a default Keyframe rather than raising an error.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				arg0=(UnityEngine.Keyframe)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				arg0=default (UnityEngine.Keyframe);
			}
			int o=obj.AddKey(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int MoveKey(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int arg0=0;
			{
				arg0=LuaInterface.LuaDLL.lua_tointeger(L, 2);
			}
			UnityEngine.Keyframe arg1;arg1=default (UnityEngine.Keyframe);
			if (!LuaInterface.LuaDLL.lua_isnil(L, 3)) {
				arg1=(UnityEngine.Keyframe)LuaInterface.Funcs.GetObj(L, 3);
			} else {
				arg1=default (UnityEngine.Keyframe);
			}
			int o=obj.MoveKey(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int RemoveKey(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int arg0=0;
			{
				arg0=LuaInterface.LuaDLL.lua_tointeger(L, 2);
			}
			obj.RemoveKey(arg0);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int SmoothTangents(IntPtr L) {
			UnityEngine.AnimationCurve obj=LuaInterface.Funcs.GetObj(L,1) as UnityEngine.AnimationCurve;
			if(obj==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int arg0=0;
			{
				arg0=LuaInterface.LuaDLL.lua_tointeger(L, 2);
			}
			float arg1=0;
			{
				arg1=(float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
			}
			obj.SmoothTangents(arg0,arg1);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int Linear(IntPtr L) {
			float arg0=0;
			{
				arg0=(float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
			}
			float arg1=0;
			{
				arg1=(float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			}
			float arg2=0;
			{
				arg2=(float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
			}
			float arg3=0;
			{
				arg3=(float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
			}
			UnityEngine.AnimationCurve o=UnityEngine.AnimationCurve.Linear(arg0,arg1,arg2,arg3);
			// A null curve is passed to AddGameObject2Lua just like a real one, so that method
			// decides how null is shown to Lua.
			if (o==null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int EaseInOut(IntPtr L) {
			float arg0=0;
			{
				arg0=(float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
			}
			float arg1=0;
			{
				arg1=(float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			}
			float arg2=0;
			{
				arg2=(float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
			}
			float arg3=0;
			{
				arg3=(float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
			}
			UnityEngine.AnimationCurve o=UnityEngine.AnimationCurve.EaseInOut(arg0,arg1,arg2,arg3);
			if (o==null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}

		/// <summary>
		/// Any initializeType not listed falls through the switch and does nothing.
		/// </summary>
		public static void Initialize(IntPtr L,LuaInitializeType initializeType) {
			switch(initializeType) {
			 case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
			 case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AnimationCurve));
				break;
			}
		}
		/// <summary>
		/// Each pushcfunction/setfield(-2) pair adds one callback to the new table under its Lua
		/// name. The table is handed to RegisterClassTable and then popped, which leaves the stack
		/// as it was.
		/// </summary>
		public static void Register(IntPtr L) {
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_keys);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_keys");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_keys);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_keys");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_length);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_length");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_preWrapMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_preWrapMode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_preWrapMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_preWrapMode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_postWrapMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_postWrapMode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_postWrapMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_postWrapMode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Evaluate);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Evaluate");
			LuaInterface.LuaDLL.lua_pushcfunction(L, AddKey);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "AddKey");
			LuaInterface.LuaDLL.lua_pushcfunction(L, AddKey_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "AddKey_2");
			LuaInterface.LuaDLL.lua_pushcfunction(L, MoveKey);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "MoveKey");
			LuaInterface.LuaDLL.lua_pushcfunction(L, RemoveKey);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveKey");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SmoothTangents);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SmoothTangents");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Linear);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Linear");
			LuaInterface.LuaDLL.lua_pushcfunction(L, EaseInOut);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "EaseInOut");
			// unbind is bound to dummyFunction.
			LuaInterface.LuaDLL.lua_pushcfunction(L,LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L,typeof(UnityEngine.AnimationCurve));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		/// <summary>
		/// Stack trace, lowest first: the class table, then a new table mt holding name and __gc,
		/// then an empty table t. createcstable is called with (class, mt, t), and t becomes mt's
		/// metatable. mt is then stored in package.loaded and, when the short name is valid, in the
		/// global AnimationCurve.
		/// </summary>
		public static void SetMtLink(IntPtr L) {
			LuaInterface.LuaStatic.GetClassTable(L,typeof(UnityEngine.AnimationCurve));
			// Only when this returns true is there a metatable on top for setmetatable(-2) to pop
			// and attach to the class table.
			if(LuaInterface.LuaStatic.GetClassMetatable(L,typeof(UnityEngine.AnimationCurve))){
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "AnimationCurve");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// Each pushvalue(-4) copies the slot three below the newly pushed createcstable. Three
			// copies push the class table, mt and t in that order as its arguments.
			LuaInterface.LuaDLL.lua_pushvalue(L,-4);
			LuaInterface.LuaDLL.lua_pushvalue(L,-4);
			LuaInterface.LuaDLL.lua_pushvalue(L,-4);
			// Asks for no results, so a successful call leaves the stack as [class, mt, t].
			LuaInterface.LuaDLL.lua_pcall(L,3,0,0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			// At -3 sits mt, below package and loaded, so require of "UnityEngine.AnimationCurve"
			// returns mt.
			LuaInterface.LuaDLL.lua_pushvalue(L,-3);
			LuaInterface.LuaDLL.lua_setfield(L,-2,"UnityEngine.AnimationCurve");
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimationCurve")==true) {
				LuaInterface.LuaDLL.lua_pushvalue(L,-3);
				LuaInterface.LuaDLL.lua_setglobal(L,"AnimationCurve" );
			}
			LuaInterface.LuaDLL.lua_pushvalue(L,-3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(UnityEngine.AnimationCurve));
			// Pops class, mt, package, loaded and the extra mt copy pushed for
			// RegisterUserdataMetatable, which returns the stack to its height on entry.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
