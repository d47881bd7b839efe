/*
 * Exposes the static UnityEngine.GL immediate-mode drawing API to Lua as a set of lua_CFunction
 * callbacks. Each callback reads its arguments from Lua stack slots 1..n, converts them to Unity
 * types, calls the matching GL member and returns how many results it pushed back. Properties
 * become get_/set_ pairs, and extra overloads get a _2 suffix because one Lua table key can hold
 * only one function. Initialize runs once per phase: Register builds the function table and hands
 * it to LuaStatic, then SetMtLink fetches it back, attaches metatables and publishes the module
 * under package.loaded and, when the short name is allowed, the global GL.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
	public class LuaGL
	{
		/// <summary>
		/// All members are static and Register only stores static methods, so this constructor
		/// plays no part in how Lua reaches GL.
		/// </summary>
		public LuaGL(){}

		/// <summary>
		/// The attribute lets Mono and IL2CPP ahead-of-time builds marshal this static method as a
		/// native callback. The int returned to Lua is the count of values left on the stack as
		/// results.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_modelview(IntPtr L)
		{
			// Returning 1 relies on AddGameObject2Lua pushing exactly one value for the matrix.
			LuaStatic.AddGameObject2Lua(L, UnityEngine.GL.modelview);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int set_modelview(IntPtr L)
		{
			// A nil argument sets the all-zero Matrix4x4, not the identity, so
			// `set_modelview(nil)` collapses every vertex. A non-nil value is unboxed from
			// whatever Funcs.GetObj returns, and the cast throws if that object is not a
			// Matrix4x4.
			if(!LuaDLL.lua_isnil(L, 1))
				UnityEngine.GL.modelview = (UnityEngine.Matrix4x4)Funcs.GetObj(L, 1);
			else
				UnityEngine.GL.modelview = default( UnityEngine.Matrix4x4 );
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_wireframe(IntPtr L)
		{
			LuaDLL.lua_pushboolean(L, UnityEngine.GL.wireframe);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int set_wireframe(IntPtr L)
		{
			// lua_toboolean follows Lua truthiness: only nil and false give false. So
			// `set_wireframe(0)` turns wireframe on, and calling it with no argument turns it off.
			UnityEngine.GL.wireframe = LuaDLL.lua_toboolean(L, 1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_sRGBWrite(IntPtr L)
		{
			LuaDLL.lua_pushboolean(L, UnityEngine.GL.sRGBWrite);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int set_sRGBWrite(IntPtr L)
		{
			UnityEngine.GL.sRGBWrite = LuaDLL.lua_toboolean(L, 1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_invertCulling(IntPtr L)
		{
			LuaDLL.lua_pushboolean(L, UnityEngine.GL.invertCulling);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int set_invertCulling(IntPtr L)
		{
			UnityEngine.GL.invertCulling = LuaDLL.lua_toboolean(L, 1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_TRIANGLES(IntPtr L)
		{
			// The mode values are integer literals pushed directly rather than read from GL.
			// Scripts pass the returned number straight to Begin, so these literals must match
			// what GL.Begin accepts.
			LuaDLL.lua_pushinteger(L, 4);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_TRIANGLE_STRIP(IntPtr L)
		{
			LuaDLL.lua_pushinteger(L, 5);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_QUADS(IntPtr L)
		{
			LuaDLL.lua_pushinteger(L, 7);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_LINES(IntPtr L)
		{
			LuaDLL.lua_pushinteger(L, 1);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_LINE_STRIP(IntPtr L)
		{
			LuaDLL.lua_pushinteger(L, 2);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Vertex3(IntPtr L)
		{
			System.Single arg0 = (System.Single)0f;
			// lua_tonumber yields 0 for a missing or non-numeric slot, so `Vertex3(1, 2)` emits
			// the vertex (1, 2, 0) instead of raising a Lua error.
			arg0 = (float)LuaDLL.lua_tonumber(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single arg2 = (System.Single)0f;
			arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.GL.Vertex3(arg0,arg1,arg2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Vertex(IntPtr L)
		{
			UnityEngine.Vector3 arg0 = new UnityEngine.Vector3();
			// The vector comes from LuaStatic.ReadVector3FromLua at slot 1. The
			// default-constructed value above is overwritten in every case.
			UnityEngine.Vector3 argCS_0 = LuaStatic.ReadVector3FromLua( L, 1 );
			arg0 = argCS_0;
			UnityEngine.GL.Vertex(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Color(IntPtr L)
		{
			UnityEngine.Color arg0 = new UnityEngine.Color();
			// Nil becomes default(Color), which is (0,0,0,0), transparent black. Any other value
			// must unbox as a Color or the cast throws.
			if(!LuaDLL.lua_isnil(L, 1))
				arg0 = (UnityEngine.Color)Funcs.GetObj(L, 1);
			else
				arg0 = default( UnityEngine.Color );
			UnityEngine.GL.Color(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int TexCoord(IntPtr L)
		{
			UnityEngine.Vector3 arg0 = new UnityEngine.Vector3();
			UnityEngine.Vector3 argCS_0 = LuaStatic.ReadVector3FromLua( L, 1 );
			arg0 = argCS_0;
			UnityEngine.GL.TexCoord(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int TexCoord2(IntPtr L)
		{
			System.Single arg0 = (System.Single)0f;
			arg0 = (float)LuaDLL.lua_tonumber(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.GL.TexCoord2(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int TexCoord3(IntPtr L)
		{
			System.Single arg0 = (System.Single)0f;
			arg0 = (float)LuaDLL.lua_tonumber(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single arg2 = (System.Single)0f;
			arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.GL.TexCoord3(arg0,arg1,arg2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int MultiTexCoord2(IntPtr L)
		{
			System.Int32 arg0 = (System.Int32)0;
			// Slot 1 is read as an integer and passed to GL as the texture unit index. Slots 2 and
			// 3 are the coordinates, and an absent one becomes 0.
			arg0 = LuaDLL.lua_tointeger(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single arg2 = (System.Single)0f;
			arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.GL.MultiTexCoord2(arg0,arg1,arg2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int MultiTexCoord3(IntPtr L)
		{
			System.Int32 arg0 = (System.Int32)0;
			arg0 = LuaDLL.lua_tointeger(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single arg2 = (System.Single)0f;
			arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Single arg3 = (System.Single)0f;
			arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			UnityEngine.GL.MultiTexCoord3(arg0,arg1,arg2,arg3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int MultiTexCoord(IntPtr L)
		{
			System.Int32 arg0 = (System.Int32)0;
			arg0 = LuaDLL.lua_tointeger(L, 1);
			UnityEngine.Vector3 arg1 = new UnityEngine.Vector3();
			UnityEngine.Vector3 argCS_1 = LuaStatic.ReadVector3FromLua( L, 2 );
			arg1 = argCS_1;
			UnityEngine.GL.MultiTexCoord(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Begin(IntPtr L)
		{
			System.Int32 arg0 = (System.Int32)0;
			// A missing mode argument reads as 0. Primitives opened here are closed only when a
			// script later calls End through this table, because each Lua call maps to one GL call
			// and no state is kept in this class.
			arg0 = LuaDLL.lua_tointeger(L, 1);
			UnityEngine.GL.Begin(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int End(IntPtr L)
		{
			// End takes nothing from the stack, so any arguments passed from Lua are ignored.
			UnityEngine.GL.End();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int PushMatrix(IntPtr L)
		{
			// The matrix stack lives in GL, not here. A script's PushMatrix and PopMatrix calls
			// must balance across separate Lua calls.
			UnityEngine.GL.PushMatrix();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int PopMatrix(IntPtr L)
		{
			UnityEngine.GL.PopMatrix();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int LoadIdentity(IntPtr L)
		{
			UnityEngine.GL.LoadIdentity();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int LoadOrtho(IntPtr L)
		{
			UnityEngine.GL.LoadOrtho();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int LoadPixelMatrix(IntPtr L)
		{
			UnityEngine.GL.LoadPixelMatrix();
			return 0;
		}

		/// <summary>
		/// This is the four-float overload of GL.LoadPixelMatrix, reached from Lua as
		/// LoadPixelMatrix_2. Missing numbers read as 0.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int LoadPixelMatrix_2(IntPtr L)
		{
			System.Single arg0 = (System.Single)0f;
			arg0 = (float)LuaDLL.lua_tonumber(L, 1);
			System.Single arg1 = (System.Single)0f;
			arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			System.Single arg2 = (System.Single)0f;
			arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Single arg3 = (System.Single)0f;
			arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			UnityEngine.GL.LoadPixelMatrix(arg0,arg1,arg2,arg3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Viewport(IntPtr L)
		{
			UnityEngine.Rect arg0 = new UnityEngine.Rect();
			// The Rect is built by LuaStatic.ReadRectFromLua from slot 1.
			UnityEngine.Rect argCS_0 = LuaStatic.ReadRectFromLua( L, 1 );
			arg0 = argCS_0;
			UnityEngine.GL.Viewport(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int LoadProjectionMatrix(IntPtr L)
		{
			UnityEngine.Matrix4x4 arg0 = new UnityEngine.Matrix4x4();
			// As with set_modelview, nil yields the zero matrix rather than the identity.
			if(!LuaDLL.lua_isnil(L, 1))
				arg0 = (UnityEngine.Matrix4x4)Funcs.GetObj(L, 1);
			else
				arg0 = default( UnityEngine.Matrix4x4 );
			UnityEngine.GL.LoadProjectionMatrix(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int MultMatrix(IntPtr L)
		{
			UnityEngine.Matrix4x4 arg0 = new UnityEngine.Matrix4x4();
			if(!LuaDLL.lua_isnil(L, 1))
				arg0 = (UnityEngine.Matrix4x4)Funcs.GetObj(L, 1);
			else
				arg0 = default( UnityEngine.Matrix4x4 );
			UnityEngine.GL.MultMatrix(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int GetGPUProjectionMatrix(IntPtr L)
		{
			UnityEngine.Matrix4x4 arg0 = new UnityEngine.Matrix4x4();
			if(!LuaDLL.lua_isnil(L, 1))
				arg0 = (UnityEngine.Matrix4x4)Funcs.GetObj(L, 1);
			else
				arg0 = default( UnityEngine.Matrix4x4 );
			// The second argument goes through lua_toboolean, so omitting it passes false.
			System.Boolean arg1 = (System.Boolean)false;
			arg1 = LuaDLL.lua_toboolean(L, 2);
			UnityEngine.Matrix4x4 ret = UnityEngine.GL.GetGPUProjectionMatrix(arg0,arg1);
			// The returned Matrix4x4 is pushed through the same helper as get_modelview, and the 1
			// below counts that single value.
			LuaStatic.AddGameObject2Lua(L, ret);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int SetRevertBackfacing(IntPtr L)
		{
			System.Boolean arg0 = (System.Boolean)false;
			arg0 = LuaDLL.lua_toboolean(L, 1);
			UnityEngine.GL.SetRevertBackfacing(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Clear(IntPtr L)
		{
			System.Boolean arg0 = (System.Boolean)false;
			arg0 = LuaDLL.lua_toboolean(L, 1);
			System.Boolean arg1 = (System.Boolean)false;
			arg1 = LuaDLL.lua_toboolean(L, 2);
			UnityEngine.Color arg2 = new UnityEngine.Color();
			// The first two flags follow Lua truthiness. A nil colour clears to (0,0,0,0).
			if(!LuaDLL.lua_isnil(L, 3))
				arg2 = (UnityEngine.Color)Funcs.GetObj(L, 3);
			else
				arg2 = default( UnityEngine.Color );
			UnityEngine.GL.Clear(arg0,arg1,arg2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Clear_2(IntPtr L)
		{
			System.Boolean arg0 = (System.Boolean)false;
			arg0 = LuaDLL.lua_toboolean(L, 1);
			System.Boolean arg1 = (System.Boolean)false;
			arg1 = LuaDLL.lua_toboolean(L, 2);
			UnityEngine.Color arg2 = new UnityEngine.Color();
			if(!LuaDLL.lua_isnil(L, 3))
				arg2 = (UnityEngine.Color)Funcs.GetObj(L, 3);
			else
				arg2 = default( UnityEngine.Color );
			// This is the four-argument GL.Clear overload. An absent fourth argument passes a
			// depth of 0.
			System.Single arg3 = (System.Single)0f;
			arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			UnityEngine.GL.Clear(arg0,arg1,arg2,arg3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int ClearWithSkybox(IntPtr L)
		{
			System.Boolean arg0 = (System.Boolean)false;
			arg0 = LuaDLL.lua_toboolean(L, 1);
			UnityEngine.Camera arg1 = null;
			// Nil passes a null Camera through to GL.ClearWithSkybox. A non-nil value must cast to
			// Camera or the cast throws.
			if(!LuaDLL.lua_isnil(L, 2))
				arg1 = (UnityEngine.Camera)Funcs.GetObj(L, 2);
			else
				arg1 = null;
			UnityEngine.GL.ClearWithSkybox(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int Flush(IntPtr L)
		{
			UnityEngine.GL.Flush();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int InvalidateState(IntPtr L)
		{
			UnityEngine.GL.InvalidateState();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int IssuePluginEvent(IntPtr L)
		{
			System.Int32 arg0 = (System.Int32)0;
			arg0 = LuaDLL.lua_tointeger(L, 1);
			UnityEngine.GL.IssuePluginEvent(arg0);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int IssuePluginEvent_2(IntPtr L)
		{
			System.IntPtr arg0 = new System.IntPtr();
			// The native pointer must reach Lua as a boxed IntPtr through Funcs.GetObj. Nil gives
			// IntPtr.Zero. Slot 2 is the integer event id.
			if(!LuaDLL.lua_isnil(L, 1))
				arg0 = (System.IntPtr)Funcs.GetObj(L, 1);
			else
				arg0 = default( System.IntPtr );
			System.Int32 arg1 = (System.Int32)0;
			arg1 = LuaDLL.lua_tointeger(L, 2);
			UnityEngine.GL.IssuePluginEvent(arg0,arg1);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int RenderTargetBarrier(IntPtr L)
		{
			UnityEngine.GL.RenderTargetBarrier();
			return 0;
		}

		/// <summary>
		/// This holds the same dictionary instance as LuaStatic.objs, not a copy, so entries seen
		/// here and there are identical.
		/// </summary>
		public readonly static Dictionary<Int64, System.Object> objs = LuaStatic.objs;

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
		{
			// Each phase value triggers one step and any other value does nothing. SetMtLink reads
			// back the table that Register passed to RegisterClassTable, so the LUA_REGISTER phase
			// must run before LUA_SET_MTLINK.
			switch( initializeType )
			{
				case LuaInitializeType.LUA_REGISTER:
					Register( L );
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink( L );
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType( typeof( UnityEngine.GL ) );
					break;
			}//switch
		}

		public static void Register(System.IntPtr L)
		{
			// The new table stays at index -1 for the whole method. Each lua_setfield(-2) stores
			// the pushed function under its name and pops it, so the table is back on top before
			// the next push.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_modelview);
			LuaDLL.lua_setfield(L, -2, "get_modelview");
			LuaDLL.lua_pushcfunction(L, set_modelview);
			LuaDLL.lua_setfield(L, -2, "set_modelview");
			LuaDLL.lua_pushcfunction(L, get_wireframe);
			LuaDLL.lua_setfield(L, -2, "get_wireframe");
			LuaDLL.lua_pushcfunction(L, set_wireframe);
			LuaDLL.lua_setfield(L, -2, "set_wireframe");
			LuaDLL.lua_pushcfunction(L, get_sRGBWrite);
			LuaDLL.lua_setfield(L, -2, "get_sRGBWrite");
			LuaDLL.lua_pushcfunction(L, set_sRGBWrite);
			LuaDLL.lua_setfield(L, -2, "set_sRGBWrite");
			LuaDLL.lua_pushcfunction(L, get_invertCulling);
			LuaDLL.lua_setfield(L, -2, "get_invertCulling");
			LuaDLL.lua_pushcfunction(L, set_invertCulling);
			LuaDLL.lua_setfield(L, -2, "set_invertCulling");
			LuaDLL.lua_pushcfunction(L, get_TRIANGLES);
			LuaDLL.lua_setfield(L, -2, "get_TRIANGLES");
			LuaDLL.lua_pushcfunction(L, get_TRIANGLE_STRIP);
			LuaDLL.lua_setfield(L, -2, "get_TRIANGLE_STRIP");
			LuaDLL.lua_pushcfunction(L, get_QUADS);
			LuaDLL.lua_setfield(L, -2, "get_QUADS");
			LuaDLL.lua_pushcfunction(L, get_LINES);
			LuaDLL.lua_setfield(L, -2, "get_LINES");
			LuaDLL.lua_pushcfunction(L, get_LINE_STRIP);
			LuaDLL.lua_setfield(L, -2, "get_LINE_STRIP");
			LuaDLL.lua_pushcfunction(L, Vertex3);
			LuaDLL.lua_setfield(L, -2, "Vertex3");
			LuaDLL.lua_pushcfunction(L, Vertex);
			LuaDLL.lua_setfield(L, -2, "Vertex");
			LuaDLL.lua_pushcfunction(L, Color);
			LuaDLL.lua_setfield(L, -2, "Color");
			LuaDLL.lua_pushcfunction(L, TexCoord);
			LuaDLL.lua_setfield(L, -2, "TexCoord");
			LuaDLL.lua_pushcfunction(L, TexCoord2);
			LuaDLL.lua_setfield(L, -2, "TexCoord2");
			LuaDLL.lua_pushcfunction(L, TexCoord3);
			LuaDLL.lua_setfield(L, -2, "TexCoord3");
			LuaDLL.lua_pushcfunction(L, MultiTexCoord2);
			LuaDLL.lua_setfield(L, -2, "MultiTexCoord2");
			LuaDLL.lua_pushcfunction(L, MultiTexCoord3);
			LuaDLL.lua_setfield(L, -2, "MultiTexCoord3");
			LuaDLL.lua_pushcfunction(L, MultiTexCoord);
			LuaDLL.lua_setfield(L, -2, "MultiTexCoord");
			LuaDLL.lua_pushcfunction(L, Begin);
			LuaDLL.lua_setfield(L, -2, "Begin");
			LuaDLL.lua_pushcfunction(L, End);
			LuaDLL.lua_setfield(L, -2, "End");
			LuaDLL.lua_pushcfunction(L, PushMatrix);
			LuaDLL.lua_setfield(L, -2, "PushMatrix");
			LuaDLL.lua_pushcfunction(L, PopMatrix);
			LuaDLL.lua_setfield(L, -2, "PopMatrix");
			LuaDLL.lua_pushcfunction(L, LoadIdentity);
			LuaDLL.lua_setfield(L, -2, "LoadIdentity");
			LuaDLL.lua_pushcfunction(L, LoadOrtho);
			LuaDLL.lua_setfield(L, -2, "LoadOrtho");
			LuaDLL.lua_pushcfunction(L, LoadPixelMatrix);
			LuaDLL.lua_setfield(L, -2, "LoadPixelMatrix");
			LuaDLL.lua_pushcfunction(L, LoadPixelMatrix_2);
			LuaDLL.lua_setfield(L, -2, "LoadPixelMatrix_2");
			LuaDLL.lua_pushcfunction(L, Viewport);
			LuaDLL.lua_setfield(L, -2, "Viewport");
			LuaDLL.lua_pushcfunction(L, LoadProjectionMatrix);
			LuaDLL.lua_setfield(L, -2, "LoadProjectionMatrix");
			LuaDLL.lua_pushcfunction(L, MultMatrix);
			LuaDLL.lua_setfield(L, -2, "MultMatrix");
			LuaDLL.lua_pushcfunction(L, GetGPUProjectionMatrix);
			LuaDLL.lua_setfield(L, -2, "GetGPUProjectionMatrix");
			LuaDLL.lua_pushcfunction(L, SetRevertBackfacing);
			LuaDLL.lua_setfield(L, -2, "SetRevertBackfacing");
			LuaDLL.lua_pushcfunction(L, Clear);
			LuaDLL.lua_setfield(L, -2, "Clear");
			LuaDLL.lua_pushcfunction(L, Clear_2);
			LuaDLL.lua_setfield(L, -2, "Clear_2");
			LuaDLL.lua_pushcfunction(L, ClearWithSkybox);
			LuaDLL.lua_setfield(L, -2, "ClearWithSkybox");
			LuaDLL.lua_pushcfunction(L, Flush);
			LuaDLL.lua_setfield(L, -2, "Flush");
			LuaDLL.lua_pushcfunction(L, InvalidateState);
			LuaDLL.lua_setfield(L, -2, "InvalidateState");
			LuaDLL.lua_pushcfunction(L, IssuePluginEvent);
			LuaDLL.lua_setfield(L, -2, "IssuePluginEvent");
			LuaDLL.lua_pushcfunction(L, IssuePluginEvent_2);
			LuaDLL.lua_setfield(L, -2, "IssuePluginEvent_2");
			LuaDLL.lua_pushcfunction(L, RenderTargetBarrier);
			LuaDLL.lua_setfield(L, -2, "RenderTargetBarrier");
			// "unbind" maps to a shared no-op callback, so scripts can call it on this module
			// without effect.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			// The table is handed to LuaStatic while still on the stack. The pop then removes it,
			// which balances the stack only if RegisterClassTable leaves the stack as it found it.
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.GL));
			LuaDLL.lua_pop(L, 1);
		}
		
		
		public static void SetMtLink( System.IntPtr L )
		{
			// The stack starts with the class table T. A metatable is applied to T only when
			// GetClassMetatable reports success, and lua_setmetatable pops it again.
			LuaStatic.GetClassTable( L, typeof( UnityEngine.GL ) );
			if( LuaStatic.GetClassMetatable( L, typeof( UnityEngine.GL ) ) )
			{
				LuaDLL.lua_setmetatable( L, -2 );
			}

			// This pushes a second table M, which receives a name field and a __gc handler. M, not
			// T, is what the rest of the method publishes.
			LuaDLL.lua_newtable( L );

			LuaDLL.lua_pushstring( L, "GL" );
			LuaDLL.lua_setfield( L, -2, "name" );
			
			//Add the garbage collection meta event
			LuaDLL.lua_pushcfunction( L, LuaStatic.GameObjectGC );
			LuaDLL.lua_setfield( L, -2, "__gc" );

			// N is pushed above M and becomes M's metatable after createcstable has seen all three
			// tables.
			LuaDLL.lua_newtable( L );

			// The stack is T, M, N, f. Each pushvalue(-4) copies the slot that is four from the
			// top, and that slot shifts by one per push, so the copies pushed are T, then M, then
			// N. pcall with 3 arguments and 0 results pops f and the copies, leaving T, M, N. Its
			// status is not checked.
			LuaDLL.lua_getglobal( L, "createcstable" );
			LuaDLL.lua_pushvalue( L, -4 );
			LuaDLL.lua_pushvalue( L, -4 );
			LuaDLL.lua_pushvalue( L, -4 );

			LuaDLL.lua_pcall( L,3,0,0 );

			// This pops N and sets it as M's metatable, leaving T, M.
			LuaDLL.lua_setmetatable( L, -2 );

			// The stack becomes T, M, package, loaded. Index -3 is then M, so `require
			// "UnityEngine.GL"` returns M.
			LuaDLL.lua_getglobal( L, "package" );
			LuaDLL.lua_getfield( L, -1, "loaded" );
			LuaDLL.lua_pushvalue( L, -3 );
        	LuaDLL.lua_setfield( L, -2, "UnityEngine.GL" );

			// The global GL is set only when the mapper accepts "GL" as a short name. setglobal
			// pops the copy, so the stack height is the same on both branches.
			if ( LuaStringToTypeMapper.Instance.IsValidTypeShortName( "GL" ) )
			{
				LuaDLL.lua_pushvalue( L, -3 );
				LuaDLL.lua_setglobal( L, "GL" );
			}

			// Another copy of M is pushed, giving five slots: T, M, package, loaded, M.
			LuaDLL.lua_pushvalue( L, -3 );
			LuaStatic.RegisterUserdataMetatable( L, typeof( UnityEngine.GL ) );

			// Pops exactly those five slots. This count holds only if RegisterUserdataMetatable
			// leaves the stack height unchanged.
			LuaDLL.lua_pop( L, 5 );
		} // SetMtLink
		
	   
	}//class
}
