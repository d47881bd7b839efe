/*
 * Exposes a GuaGuaLe instance to Lua. Each public static method with a native-callback attribute
 * is a Lua C function that reads the instance from stack slot 1, raises a Lua error if it is
 * missing, and then reads or writes one member or forwards one call. Initialize is run once per
 * setup phase. Register builds a table of these functions and stores it as the class table.
 * SetMtLink later fetches that table, builds the module table and its metatables, and publishes it
 * through package.loaded. get_isnil checks liveness through objs, which refers to the same
 * dictionary as LuaStatic.objs.
 */
namespace LuaGenerated
{
		public class LuaGuaGuaLe
		{
				private static LuaInterface.lua_CFunction getTargetObjDelegate;
				private static LuaInterface.lua_CFunction setTargetObjDelegate;
				private static LuaInterface.lua_CFunction getCamDelegate;
				private static LuaInterface.lua_CFunction setCamDelegate;
				private static LuaInterface.lua_CFunction getBrushTextureDelegate;
				private static LuaInterface.lua_CFunction setBrushTextureDelegate;
				private static LuaInterface.lua_CFunction getRemovedRateDelegate;
				private static LuaInterface.lua_CFunction setRemovedRateDelegate;
				private static LuaInterface.lua_CFunction paintAtDelegate;
				private static LuaInterface.lua_CFunction maskAllDelegate;
				private static LuaInterface.lua_CFunction showAllDelegate;
				private static LuaInterface.lua_CFunction isnilDelegate;
				private static LuaInterface.lua_CFunction unbindDelegate;
				private static LuaInterface.lua_CFunction gcDelegate;

				public LuaGuaGuaLe()
				{
				}

				/// <summary>
				/// The callback attribute lets native Lua call this static method through a
				/// lua_CFunction pointer on ahead-of-time platforms. The int result is how many
				/// values were pushed for Lua to receive: one here.
				/// </summary>
				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int get_targetObj(global::System.IntPtr L)
				{
						// Slot 1 is the receiver of a colon call such as g:get_targetObj(). The as
						// cast gives null when that slot holds something other than a GuaGuaLe.
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								// The traceback text goes onto the stack and lua_error raises it
								// as a Lua error, so the return after it exists only to satisfy
								// the C# signature.
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// Unity's overloaded equality treats a destroyed object as null, so a
						// destroyed target reaches Lua as nil and not as a dead reference.
						if (obj.targetObj == null)
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
						}
						else
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.targetObj);
						}
						return 1;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int set_targetObj(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// Lua nil clears the field. Any other value goes through a direct cast,
						// which throws InvalidCastException if slot 2 is not a GameObject.
						if (!global::LuaInterface.LuaDLL.lua_isnil(L, 2))
						{
								obj.targetObj = (global::UnityEngine.GameObject)global::LuaInterface.Funcs.GetObj(L, 2);
						}
						else
						{
								obj.targetObj = null;
						}
						// A setter returns 0 because it leaves no results for Lua.
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int get_cam(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						if (obj.cam == null)
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
						}
						else
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.cam);
						}
						return 1;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int set_cam(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// Same nil-or-cast rule as set_targetObj: slot 2 must be a Camera or nil.
						if (!global::LuaInterface.LuaDLL.lua_isnil(L, 2))
						{
								obj.cam = (global::UnityEngine.Camera)global::LuaInterface.Funcs.GetObj(L, 2);
						}
						else
						{
								obj.cam = null;
						}
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int get_brushTexture(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						if (obj.brushTexture == null)
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
						}
						else
						{
								global::LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.brushTexture);
						}
						return 1;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int set_brushTexture(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// Slot 2 must be a Texture2D or nil, otherwise the cast throws.
						if (!global::LuaInterface.LuaDLL.lua_isnil(L, 2))
						{
								obj.brushTexture = (global::UnityEngine.Texture2D)global::LuaInterface.Funcs.GetObj(L, 2);
						}
						else
						{
								obj.brushTexture = null;
						}
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int get_removedRate(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// The float field is widened to a Lua number (double) on the way out.
						global::LuaInterface.LuaDLL.lua_pushnumber(L, obj.removedRate);
						return 1;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int set_removedRate(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// lua_tonumber converts numeric strings, so "0.5" becomes 0.5, and it
						// yields 0 for nil or other non-numbers. The result is then narrowed to
						// float, so a Lua value of 0.1 is stored as the nearest float.
						obj.removedRate = (float)global::LuaInterface.LuaDLL.lua_tonumber(L, 2);
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int PaintAt(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// Arguments map by position: slot 2 is read as a Vector3, slot 3 as a
						// Vector2 and slot 4 as a flag. So g:PaintAt(v3, v2, true) fills a1, a2
						// and a3 in that order.
						global::UnityEngine.Vector3 a1;
						a1 = default(global::UnityEngine.Vector3);
						global::UnityEngine.Vector3 ret_at_a1 = default(global::UnityEngine.Vector3);
						ret_at_a1 = global::LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
						a1 = ret_at_a1;
						global::UnityEngine.Vector2 a2;
						a2 = default(global::UnityEngine.Vector2);
						global::UnityEngine.Vector2 ret_at_a2 = default(global::UnityEngine.Vector2);
						ret_at_a2 = global::LuaInterface.LuaStatic.ReadVector2FromLua(L, 3);
						a2 = ret_at_a2;
						bool a3 = false;
						// lua_toboolean is false only for nil and false, so an omitted fourth
						// argument passes false and any number, even 0, passes true.
						a3 = global::LuaInterface.LuaDLL.lua_toboolean(L, 4);
						obj.PaintAt(a1, a2, a3);
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int MaskAll(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						// There are no arguments beyond the receiver, and nothing is returned to
						// Lua.
						obj.MaskAll();
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int ShowAll(global::System.IntPtr L)
				{
						global::GuaGuaLe obj = global::LuaInterface.Funcs.GetObj(L, 1) as GuaGuaLe;
						if (obj == null)
						{
								global::LuaInterface.LuaStatic.traceback(L, "nullobj call");
								global::LuaInterface.LuaDLL.lua_error(L);
								return 1;
						}
						obj.ShowAll();
						return 0;
				}

				[global::LuaInterface.MonoPInvokeCallbackAttribute(typeof(global::LuaInterface.lua_CFunction))]
				public static int get_isnil(global::System.IntPtr L)
				{
						// This reads the raw userdata address and does not use GetObj. A missing
						// object therefore yields an answer instead of the "nullobj call" error
						// raised by the other methods.
						global::System.IntPtr p = global::LuaInterface.LuaDLL.lua_touserdata(L, 1);
						global::GuaGuaLe ret = null;
						object o = null;
						// The address is the dictionary key. If it is not registered, the result
						// is true.
						if (objs.TryGetValue(p.ToInt64(), out o))
						{
								ret = (GuaGuaLe)o;
								// A registered entry reports true when it compares equal to null.
								global::LuaInterface.LuaDLL.lua_pushboolean(L, ret == null);
						}
						else
						{
								global::LuaInterface.LuaDLL.lua_pushboolean(L, true);
						}
						return 1;
				}

				/// <summary>
				/// Each setup phase calls this with a different mode. Register must run before
				/// SetMtLink because SetMtLink fetches the class table that Register stored. A
				/// value not listed in the switch does nothing.
				/// </summary>
				public static void Initialize(global::System.IntPtr L, LuaInitializeType initializeType)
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
										LuaStringToTypeMapper.Instance.AddClassType(typeof(GuaGuaLe));
										break;
						}
				}

				public static void Register(global::System.IntPtr L)
				{
						// The new table stays at the top of the stack. Each push of a name and
						// function followed by lua_rawset(L, -3) stores that pair in the table and
						// pops both, leaving the table on top again.
						global::LuaInterface.LuaDLL.lua_newtable(L);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "get_targetObj");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, get_targetObj);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "set_targetObj");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, set_targetObj);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "get_cam");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, get_cam);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "set_cam");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, set_cam);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "get_brushTexture");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, get_brushTexture);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "set_brushTexture");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, set_brushTexture);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "get_removedRate");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, get_removedRate);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "set_removedRate");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, set_removedRate);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "PaintAt");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, PaintAt);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "MaskAll");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, MaskAll);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "ShowAll");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, ShowAll);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "get_isnil");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						// unbind is exposed, but it maps to LuaStatic.dummyFunction rather than to
						// a method of this class.
						global::LuaInterface.LuaDLL.lua_pushstring(L, "unbind");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						// The table just filled is handed over as the class table for GuaGuaLe,
						// and then one value is popped from the stack.
						global::LuaInterface.LuaStatic.RegisterClassTable(L, typeof(GuaGuaLe));
						global::LuaInterface.LuaDLL.lua_pop(L, 1);
				}

				public static void SetMtLink(global::System.IntPtr L)
				{
						// The class table from Register is pushed here; call it T. If a class
						// metatable exists, GetClassMetatable pushes it and lua_setmetatable(L,
						// -2) attaches it to T and pops it.
						LuaInterface.LuaStatic.GetClassTable(L, typeof(GuaGuaLe));
						if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(GuaGuaLe)))
						{
								global::LuaInterface.LuaDLL.lua_setmetatable(L, -2);
						}
						// This builds the module table M with a name field and an __gc handler, so
						// collection of the module table goes through LuaStatic.GameObjectGC. The
						// stack is now T, M.
						global::LuaInterface.LuaDLL.lua_newtable(L);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "name");
						global::LuaInterface.LuaDLL.lua_pushstring(L, "GuaGuaLe");
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						global::LuaInterface.LuaDLL.lua_pushstring(L, "__gc");
						global::LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
						global::LuaInterface.LuaDLL.lua_rawset(L, -3);
						// N is a new empty table. With createcstable pushed, the stack is T, M, N,
						// f. Each pushvalue(-4) then copies the value four below the top, so T, M
						// and N are copied in that order, and f is called as createcstable(T, M,
						// N).
						global::LuaInterface.LuaDLL.lua_newtable(L);
						global::LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
						global::LuaInterface.LuaDLL.lua_pushvalue(L, -4);
						global::LuaInterface.LuaDLL.lua_pushvalue(L, -4);
						global::LuaInterface.LuaDLL.lua_pushvalue(L, -4);
						// lua_pcall pops the function and its three arguments and requests no
						// results. lua_setmetatable(L, -2) then makes N the metatable of M and
						// pops N, leaving T, M.
						global::LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
						global::LuaInterface.LuaDLL.lua_setmetatable(L, -2);
						// After fetching package and package.loaded, the stack is T, M, package,
						// loaded. Copying M and storing it as loaded.GuaGuaLe means
						// require("GuaGuaLe") returns M.
						global::LuaInterface.LuaDLL.lua_getglobal(L, "package");
						global::LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
						global::LuaInterface.LuaDLL.lua_pushvalue(L, -3);
						global::LuaInterface.LuaDLL.lua_setfield(L, -2, "GuaGuaLe");
						// M becomes a global named GuaGuaLe only when the type mapper accepts that
						// short name. The pushvalue and setglobal pair leaves the stack unchanged.
						if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("GuaGuaLe"))
						{
								global::LuaInterface.LuaDLL.lua_pushvalue(L, -3);
								global::LuaInterface.LuaDLL.lua_setglobal(L, "GuaGuaLe");
						}
						// A copy of M is pushed on top for RegisterUserdataMetatable. The pop of
						// five then removes T, M, package, loaded and that copy, assuming the call
						// leaves the copy in place.
						global::LuaInterface.LuaDLL.lua_pushvalue(L, -3);
						LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(GuaGuaLe));
						global::LuaInterface.LuaDLL.lua_pop(L, 5);
				}

				/// <summary>
				/// This field holds the same dictionary object as LuaStatic.objs, not a copy. It
				/// maps a userdata address, as a long, to the managed object, and get_isnil reads
				/// it.
				/// </summary>
				public static readonly global::System.Collections.Generic.Dictionary<long, object> objs = global::LuaInterface.LuaStatic.objs;
		}
}
