/*
 * Exposes UIWidget members to Lua as static C callbacks that read arguments from the Lua stack,
 * call the widget, and push any result back. Every callback that works on an instance takes the
 * widget from stack slot 1, raises a Lua error tagged "nullobj call" when that slot does not
 * resolve to a UIWidget, reads further arguments from slot 2 onward, and returns how many values
 * it pushed. Initialize drives setup in phases: Register builds a table that maps names such as
 * get_width, set_width or SetRect to these callbacks, and SetMtLink later fetches the class table,
 * wires metatables and publishes the result under package.loaded and possibly as a global. The
 * static cb_ fields cache the delegates so the same instances are handed to native code on every
 * registration. get_isnil works from the shared objs dictionary directly instead of going through
 * GetObj.
 */
using System;
using LuaInterface;
using UnityEngine;
namespace LuaGenerated
{
	public class LuaUIWidget
	{

		/// <summary>
		/// This holds the same dictionary instance as LuaStatic.objs, because the initializer
		/// copies a reference, not the contents; readonly fixes which dictionary is referenced, but
		/// its entries can still change. get_isnil uses it to map a userdata address, read as a
		/// long, to the managed object.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

		/// <summary>
		/// Sets the pattern for the instance callbacks: GetObj fetches slot 1, and the as-cast
		/// turns a missing object, or anything that is not a UIWidget, into null. The
		/// MonoPInvokeCallback attribute marks the static method as callable from native code,
		/// which ahead-of-time compiled platforms need for delegates handed to Lua. This getter
		/// pushes drawRegion as one Vector4 value and returns 1, the Lua C API count of results.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_drawRegion(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			// When the receiver is missing, the message goes to LuaStatic.traceback and lua_error
			// raises a Lua error, so the script sees an error instead of a nil result. The return
			// that follows exists because C# needs a value on every path.
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// WriteVector4ToLua decides how the four components are laid out on the Lua side; this
			// file only passes the value through.
			LuaStatic.WriteVector4ToLua(L, obj.drawRegion);
			return 1;
		}

		/// <summary>
		/// Setters follow one convention: slot 1 is the widget and slot 2 the new value, nothing is
		/// pushed, and the method returns 0 results.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_drawRegion(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			UnityEngine.Vector4 vec2 = new UnityEngine.Vector4();
			// ReadVector4FromLua decodes slot 2, so whatever shape that helper accepts is what a
			// script must pass here.
			vec2 = LuaStatic.ReadVector4FromLua(L, 2);
			obj.drawRegion = vec2;
			return 0;
		}

		/// <summary>
		/// Read-only from Lua: Register adds a get_pivotOffset key but no set_pivotOffset key, so
		/// scripts have no callback here to assign it.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_pivotOffset(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector2ToLua(L, obj.pivotOffset);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_width(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Integer properties cross as Lua integers through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, obj.width);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_width(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// lua_tointeger yields 0 for a value that is neither a number nor a numeric string, so
			// a nil or missing slot 2 asks the widget for a width of 0; any clamping is done by
			// the widget's own setter.
			obj.width = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_height(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.height);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_height(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same integer reading as set_width: a non-numeric argument requests a height of 0.
			obj.height = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		/// <summary>
		/// Color is a struct, so the value is boxed into an object when passed to
		/// AddGameObject2Lua, and Lua receives whatever representation that helper builds for it.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_color(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.AddGameObject2Lua(L, obj.color);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_color(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A nil argument resets the color to new Color(), whose four channels are all 0, that
			// is transparent black. Any other argument is unboxed from GetObj's result, and that
			// cast throws if the object is not a boxed Color or is null.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.color = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.color = new UnityEngine.Color();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_alpha(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The float alpha widens to double for lua_pushnumber, so no precision is lost on the
			// way out.
			LuaDLL.lua_pushnumber(L, obj.alpha);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_alpha(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The double from lua_tonumber is narrowed to float: 0.1 written here reads back
			// through get_alpha as about 0.100000001. A non-numeric argument reads as 0.
			obj.alpha = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		/// <summary>
		/// isVisible, hasVertices and IsLayerChanglable have only get_ keys in Register, so they
		/// are read-only booleans from Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isVisible(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.isVisible);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_hasVertices(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.hasVertices);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_modelGameObject(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// For UnityEngine.Object types the == operator is overloaded and also reports a
			// destroyed object as null, so this branch passes Lua a plain null instead of a
			// reference to a destroyed GameObject.
			if(obj.modelGameObject == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.modelGameObject);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_modelGameObject(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A Lua nil clears the field; any other value goes through GetObj and an explicit cast
			// that throws InvalidCastException when the fetched object is not a GameObject.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.modelGameObject = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.modelGameObject = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_IsLayerChanglable(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.IsLayerChanglable);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_rawPivot(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Enums travel as their integer value, so a script compares against the numeric values
			// of the UIWidget.Pivot members, not their names.
			LuaDLL.lua_pushinteger(L, (int)obj.rawPivot);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_rawPivot(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The integer is cast straight to UIWidget.Pivot; C# enum casts do not check
			// membership, so an integer outside the declared members is stored as that raw value.
			obj.rawPivot = (UIWidget.Pivot)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_pivot(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// pivot and rawPivot are separate keys that reach separate widget properties; any
			// difference in side effects between the two lies in UIWidget, not in this wrapper.
			LuaDLL.lua_pushinteger(L, (int)obj.pivot);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_pivot(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.pivot = (UIWidget.Pivot)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_depth(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.depth);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_depth(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A non-numeric or missing slot 2 sets depth 0, through the same lua_tointeger rule as
			// set_width.
			obj.depth = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		/// <summary>
		/// raycastDepth has no setter registered, so it is read-only from Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_raycastDepth(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.raycastDepth);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_localCorners(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Builds a Lua array indexed from 1. For the first corner: WriteVector3ToLua leaves
			// [table, v], pushing the index gives [table, v, 1], lua_insert(-2) moves the index
			// under the vector to give [table, 1, v], and lua_settable(-3) stores table[1] = v and
			// pops both, leaving only the table. An empty corners array yields an empty table.
			int _cnt=0;
			LuaDLL.lua_newtable(L);
			foreach(var _v in obj.localCorners){
			LuaStatic.WriteVector3ToLua(L, _v);
			_cnt++;
			LuaDLL.lua_pushnumber(L, _cnt);
			LuaDLL.lua_insert(L, -2);
			// After settable the table is back on top, which is why the next iteration can reuse
			// the same -2 and -3 offsets.
			LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_localSize(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// localSize, localCenter, worldCenter, drawingDimensions and relativeSize are computed
			// read-only values; each is pushed through the matching vector writer.
			LuaStatic.WriteVector2ToLua(L, obj.localSize);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_localCenter(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector3ToLua(L, obj.localCenter);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_worldCorners(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			int _cnt=0;
			LuaDLL.lua_newtable(L);
			// Same 1-based filling as get_localCorners; only the source array differs.
			foreach(var _v in obj.worldCorners){
			LuaStatic.WriteVector3ToLua(L, _v);
			_cnt++;
			LuaDLL.lua_pushnumber(L, _cnt);
			LuaDLL.lua_insert(L, -2);
			LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_worldCenter(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector3ToLua(L, obj.worldCenter);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_drawingDimensions(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector4ToLua(L, obj.drawingDimensions);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_material(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same null handling as get_modelGameObject: a destroyed Material also compares equal
			// to null, so Lua receives null.
			if(obj.material == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.material);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_material(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// nil assigns null; any other value must be a Material or the explicit cast throws.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.material = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.material = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_mainTexture(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Texture follows the same null-or-object push as the other reference getters.
			if(obj.mainTexture == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.mainTexture);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_mainTexture(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A nil slot clears the texture; other values are cast to UnityEngine.Texture.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.mainTexture = (UnityEngine.Texture)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.mainTexture = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_shader(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			if(obj.shader == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.shader);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_shader(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A nil slot clears the shader; other values are cast to UnityEngine.Shader.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.shader = (UnityEngine.Shader)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.shader = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_relativeSize(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector2ToLua(L, obj.relativeSize);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_hasBoxCollider(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// hasBoxCollider, minWidth and minHeight have only getters registered, so scripts can
			// read them but not assign them through this table.
			LuaDLL.lua_pushboolean(L, obj.hasBoxCollider);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_minWidth(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.minWidth);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_minHeight(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.minHeight);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_border(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaStatic.WriteVector4ToLua(L, obj.border);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_border(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			UnityEngine.Vector4 vec2 = new UnityEngine.Vector4();
			// Same Vector4 decoding as set_drawRegion.
			vec2 = LuaStatic.ReadVector4FromLua(L, 2);
			obj.border = vec2;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_autoResizeBoxCollider(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.autoResizeBoxCollider);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_autoResizeBoxCollider(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// lua_toboolean follows Lua truth, where only nil and false are false, so passing the
			// number 0 turns this flag on.
			obj.autoResizeBoxCollider = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_hideIfOffScreen(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.hideIfOffScreen);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_hideIfOffScreen(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same truth rule as set_autoResizeBoxCollider; a missing slot 2 reads as false.
			obj.hideIfOffScreen = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_keepAspectRatio(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// AspectRatioSource is carried as its integer value in both directions.
			LuaDLL.lua_pushinteger(L, (int)obj.keepAspectRatio);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_keepAspectRatio(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Uses the same unchecked integer-to-enum cast as set_pivot.
			obj.keepAspectRatio = (UIWidget.AspectRatioSource)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_aspectRatio(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushnumber(L, obj.aspectRatio);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_aspectRatio(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The double from lua_tonumber is narrowed to float before it reaches the widget; a
			// non-numeric value gives 0.
			obj.aspectRatio = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_panel(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Both branches call AddGameObject2Lua; the null test only changes the argument when
			// obj.panel compares equal to null.
			if(obj.panel == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.panel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_panel(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A Lua nil detaches the widget's panel reference by assigning null; otherwise the
			// fetched object must be a UIPanel or the cast throws.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.panel = (UIPanel)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.panel = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_geometry(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// geometry is pushed through the same helper as the Unity-object getters.
			if(obj.geometry == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.geometry);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_geometry(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// nil assigns null; other values are cast to UIGeometry.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.geometry = (UIGeometry)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.geometry = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_fillGeometry(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.fillGeometry);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_fillGeometry(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// fillGeometry uses Lua truth, so any value other than nil or false sets it true.
			obj.fillGeometry = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_drawCall(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same null-or-object push as get_panel, for the widget's drawCall.
			if(obj.drawCall == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, obj.drawCall);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_drawCall(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// nil assigns null; other values are cast to UIDrawCall.
			if(!LuaDLL.lua_isnil(L, 2))
				obj.drawCall = (UIDrawCall)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.drawCall = null;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetDimensions(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Width and height come from slots 2 and 3, in that order; a missing or non-numeric
			// one reads as 0. Nothing is pushed, so the method returns 0.
			int arg1 = 0;
			arg1 = LuaDLL.lua_tointeger(L, 2);
			int arg2 = 0;
			arg2 = LuaDLL.lua_tointeger(L, 3);
			obj.SetDimensions(arg1, arg2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetSides(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The optional Transform in slot 2 may be nil, which passes null to GetSides; what a
			// null argument means is defined by UIWidget.GetSides.
			UnityEngine.Transform arg0 = null;
			if(!LuaDLL.lua_isnil(L, 2))
				arg0 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			else
				arg0 = null;
			UnityEngine.Vector3[] _arr = obj.GetSides(arg0);
			// Converts the returned Vector3 array into a 1-based Lua table with the same push,
			// insert and settable sequence as get_localCorners.
			int _cnt=0;
			LuaDLL.lua_newtable(L);
			foreach(var _v in _arr){
			LuaStatic.WriteVector3ToLua(L, _v);
			_cnt++;
			LuaDLL.lua_pushnumber(L, _cnt);
			LuaDLL.lua_insert(L, -2);
			LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CalculateFinalAlpha(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// The int argument comes from slot 2 and the float result is pushed as one Lua number.
			int arg0 = 0;
			arg0 = LuaDLL.lua_tointeger(L, 2);
			float o = obj.CalculateFinalAlpha(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Invalidate(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// lua_toboolean makes a missing slot 2 false, so a call with no second argument runs
			// Invalidate(false).
			bool arg0 = false;
			arg0 = LuaDLL.lua_toboolean(L, 2);
			obj.Invalidate(arg0);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CalculateCumulativeAlpha(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same argument and result handling as CalculateFinalAlpha, calling the cumulative
			// variant.
			int arg0 = 0;
			arg0 = LuaDLL.lua_tointeger(L, 2);
			float o = obj.CalculateCumulativeAlpha(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetRect(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Four numbers are read from slots 2 to 5 and narrowed to float in that order; a call
			// with only two numbers passes them as the first two arguments and 0 for the last two.
			float arg0 = 0;
			arg0 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg1 = 0;
			arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg2 = 0;
			arg2 = (float)LuaDLL.lua_tonumber(L, 4);
			float arg3 = 0;
			arg3 = (float)LuaDLL.lua_tonumber(L, 5);
			obj.SetRect(arg0, arg1, arg2, arg3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ResizeCollider(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// ResizeCollider takes no arguments beyond the widget and pushes nothing.
			obj.ResizeCollider();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int FullCompareFunc(IntPtr L)
		{
			// Static comparison with no receiver, so there is no nullobj check and slots 1 and 2
			// are the two widgets. A nil slot becomes null and is passed on; a non-nil value that
			// is not a UIWidget makes the cast throw.
			UIWidget arg0 = null;
			if(!LuaDLL.lua_isnil(L, 1))
			arg0 = (UIWidget)LuaInterface.Funcs.GetObj(L, 1);
			else
			arg0 = null;
			UIWidget arg1 = null;
			if(!LuaDLL.lua_isnil(L, 2))
			arg1 = (UIWidget)LuaInterface.Funcs.GetObj(L, 2);
			else
			arg1 = null;
			// The int result is pushed unchanged, so Lua sees the same sign the C# comparer
			// returns: negative, zero or positive.
			int o = UIWidget.FullCompareFunc(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int PanelCompareFunc(IntPtr L)
		{
			// Same argument handling as FullCompareFunc, with the ordering taken from
			// UIWidget.PanelCompareFunc.
			UIWidget arg0 = null;
			if(!LuaDLL.lua_isnil(L, 1))
			arg0 = (UIWidget)LuaInterface.Funcs.GetObj(L, 1);
			else
			arg0 = null;
			UIWidget arg1 = null;
			if(!LuaDLL.lua_isnil(L, 2))
			arg1 = (UIWidget)LuaInterface.Funcs.GetObj(L, 2);
			else
			arg1 = null;
			int o = UIWidget.PanelCompareFunc(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CalculateBounds(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Bounds is a struct, so the computed result is boxed for AddGameObject2Lua; altering
			// that box does not alter the widget.
			UnityEngine.Bounds o = obj.CalculateBounds();
			LuaStatic.AddGameObject2Lua(L,  o);
			return 1;
		}

		/// <summary>
		/// The overload that takes a Transform gets its own key, CalculateBounds_2, because a Lua
		/// table holds one function per name; a nil slot 2 passes null.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CalculateBounds_2(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			UnityEngine.Transform arg0 = null;
			if(!LuaDLL.lua_isnil(L, 2))
				arg0 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			else
				arg0 = null;
			UnityEngine.Bounds o = obj.CalculateBounds(arg0);
			LuaStatic.AddGameObject2Lua(L,  o);
			return 1;
		}

		/// <summary>
		/// SetDirty, RemoveFromPanel, MarkAsChanged, CheckLayer, ParentHasChanged and
		/// MakePixelPerfect take only the widget and push nothing; extra Lua arguments are not
		/// read.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetDirty(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.SetDirty();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int RemoveFromPanel(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.RemoveFromPanel();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int MarkAsChanged(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.MarkAsChanged();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CreatePanel(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// A null or destroyed panel from CreatePanel reaches Lua as null, the same pattern as
			// the reference getters.
			UIPanel o = obj.CreatePanel();
			if(o == null)
				LuaStatic.AddGameObject2Lua(L, null); 
			else
				LuaStatic.AddGameObject2Lua(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CheckLayer(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.CheckLayer();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ParentHasChanged(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.ParentHasChanged();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int UpdateVisibility(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Both flags use Lua truth, so a call with no extra arguments runs
			// UpdateVisibility(false, false); the bool result is pushed.
			bool arg0 = false;
			arg0 = LuaDLL.lua_toboolean(L, 2);
			bool arg1 = false;
			arg1 = LuaDLL.lua_toboolean(L, 3);
			bool o = obj.UpdateVisibility(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int UpdateTransform(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Integer slot 2 goes to UpdateTransform and its bool result is pushed; a missing
			// argument passes 0.
			int arg0 = 0;
			arg0 = LuaDLL.lua_tointeger(L, 2);
			bool o = obj.UpdateTransform(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int UpdateGeometry(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			// Same shape as UpdateTransform: integer in, bool out, 0 when slot 2 is missing.
			int arg0 = 0;
			arg0 = LuaDLL.lua_tointeger(L, 2);
			bool o = obj.UpdateGeometry(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int MakePixelPerfect(IntPtr L)
		{
			UIWidget obj = LuaInterface.Funcs.GetObj(L, 1) as UIWidget;
			if (obj==null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L); return 1;
			}
			obj.MakePixelPerfect();
			return 0;
		}

		/// <summary>
		/// Works without GetObj and never raises the nullobj error: it takes the raw userdata
		/// address in slot 1 and looks it up in objs by that address as a long.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
			UIWidget obj = null;
			object o = null;
			if(objs.TryGetValue(ptr.ToInt64(), out o))
			{
				// The stored object is cast to UIWidget, which throws if the entry holds another
				// type; a stored null passes the cast and reports true.
				obj=(UIWidget)o;
				LuaDLL.lua_pushboolean(L, obj==null);
			}
			else
				LuaDLL.lua_pushboolean(L, true);

			return 1;
		}

		/// <summary>
		/// Each phase value runs one step and any other LuaInitializeType value does nothing.
		/// SetMtLink works on the class table that GetClassTable returns for UIWidget, which
		/// Register supplied through RegisterClassTable, so the register phase runs before the
		/// metatable-link phase on the same state.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch (initializeType)
			{
			case LuaInitializeType.LUA_REGISTER: Register(L); break;
			case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
			// Records UIWidget with the shared type-name mapper; SetMtLink later asks that mapper
			// whether "UIWidget" is a valid short name before it sets the global.
			case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIWidget)); break;
			}
		}

		/// <summary>
		/// Delegate cache. A delegate passed to native code has to stay reachable or the garbage
		/// collector may reclaim it while Lua still holds the function pointer; these static fields
		/// keep each one alive, and Register creates each delegate once and reuses it on later
		/// registrations.
		/// </summary>
		static lua_CFunction cb_get_drawRegion = null;
		static lua_CFunction cb_set_drawRegion = null;
		static lua_CFunction cb_get_pivotOffset = null;
		static lua_CFunction cb_get_width = null;
		static lua_CFunction cb_set_width = null;
		static lua_CFunction cb_get_height = null;
		static lua_CFunction cb_set_height = null;
		static lua_CFunction cb_get_color = null;
		static lua_CFunction cb_set_color = null;
		static lua_CFunction cb_get_alpha = null;
		static lua_CFunction cb_set_alpha = null;
		static lua_CFunction cb_get_isVisible = null;
		static lua_CFunction cb_get_hasVertices = null;
		static lua_CFunction cb_get_modelGameObject = null;
		static lua_CFunction cb_set_modelGameObject = null;
		static lua_CFunction cb_get_IsLayerChanglable = null;
		static lua_CFunction cb_get_rawPivot = null;
		static lua_CFunction cb_set_rawPivot = null;
		static lua_CFunction cb_get_pivot = null;
		static lua_CFunction cb_set_pivot = null;
		static lua_CFunction cb_get_depth = null;
		static lua_CFunction cb_set_depth = null;
		static lua_CFunction cb_get_raycastDepth = null;
		static lua_CFunction cb_get_localCorners = null;
		static lua_CFunction cb_get_localSize = null;
		static lua_CFunction cb_get_localCenter = null;
		static lua_CFunction cb_get_worldCorners = null;
		static lua_CFunction cb_get_worldCenter = null;
		static lua_CFunction cb_get_drawingDimensions = null;
		static lua_CFunction cb_get_material = null;
		static lua_CFunction cb_set_material = null;
		static lua_CFunction cb_get_mainTexture = null;
		static lua_CFunction cb_set_mainTexture = null;
		static lua_CFunction cb_get_shader = null;
		static lua_CFunction cb_set_shader = null;
		static lua_CFunction cb_get_relativeSize = null;
		static lua_CFunction cb_get_hasBoxCollider = null;
		static lua_CFunction cb_get_minWidth = null;
		static lua_CFunction cb_get_minHeight = null;
		static lua_CFunction cb_get_border = null;
		static lua_CFunction cb_set_border = null;
		static lua_CFunction cb_get_autoResizeBoxCollider = null;
		static lua_CFunction cb_set_autoResizeBoxCollider = null;
		static lua_CFunction cb_get_hideIfOffScreen = null;
		static lua_CFunction cb_set_hideIfOffScreen = null;
		static lua_CFunction cb_get_keepAspectRatio = null;
		static lua_CFunction cb_set_keepAspectRatio = null;
		static lua_CFunction cb_get_aspectRatio = null;
		static lua_CFunction cb_set_aspectRatio = null;
		static lua_CFunction cb_get_panel = null;
		static lua_CFunction cb_set_panel = null;
		static lua_CFunction cb_get_geometry = null;
		static lua_CFunction cb_set_geometry = null;
		static lua_CFunction cb_get_fillGeometry = null;
		static lua_CFunction cb_set_fillGeometry = null;
		static lua_CFunction cb_get_drawCall = null;
		static lua_CFunction cb_set_drawCall = null;
		static lua_CFunction cb_SetDimensions = null;
		static lua_CFunction cb_GetSides = null;
		static lua_CFunction cb_CalculateFinalAlpha = null;
		static lua_CFunction cb_Invalidate = null;
		static lua_CFunction cb_CalculateCumulativeAlpha = null;
		static lua_CFunction cb_SetRect = null;
		static lua_CFunction cb_ResizeCollider = null;
		static lua_CFunction cb_FullCompareFunc = null;
		static lua_CFunction cb_PanelCompareFunc = null;
		static lua_CFunction cb_CalculateBounds = null;
		static lua_CFunction cb_CalculateBounds_2 = null;
		static lua_CFunction cb_SetDirty = null;
		static lua_CFunction cb_RemoveFromPanel = null;
		static lua_CFunction cb_MarkAsChanged = null;
		static lua_CFunction cb_CreatePanel = null;
		static lua_CFunction cb_CheckLayer = null;
		static lua_CFunction cb_ParentHasChanged = null;
		static lua_CFunction cb_UpdateVisibility = null;
		static lua_CFunction cb_UpdateTransform = null;
		static lua_CFunction cb_UpdateGeometry = null;
		static lua_CFunction cb_MakePixelPerfect = null;
		static lua_CFunction cb_get_isnil = null;
		/// <summary>
		/// Bound to LuaStatic.dummyFunction and stored under the key unbind.
		/// </summary>
		static lua_CFunction cb_unbind = null;
		/// <summary>
		/// Filled in SetMtLink with LuaStatic.GameObjectGC and stored as __gc.
		/// </summary>
		static lua_CFunction cb_gc = null;
		/// <summary>
		/// Builds a fresh table with one entry per callback, keyed by the same name as the method,
		/// then hands it to RegisterClassTable. Properties that appear only with a get_ key cannot
		/// be assigned through this table.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Stack: [table]. Each pushcfunction puts a function at -1 with the table at -2, and
			// the following setfield(-2, name) stores it and pops the function, so the table is
			// back on top before the next pair.
			LuaDLL.lua_newtable(L);

			// The conditional expression both tests and fills the cache: the first Register call
			// assigns cb_get_drawRegion and pushes it, later calls push the stored delegate.
			LuaDLL.lua_pushcfunction(L, cb_get_drawRegion != null ? cb_get_drawRegion : (cb_get_drawRegion = new lua_CFunction(get_drawRegion)));
			LuaDLL.lua_setfield(L, -2, "get_drawRegion");
			LuaDLL.lua_pushcfunction(L, cb_set_drawRegion != null ? cb_set_drawRegion : (cb_set_drawRegion = new lua_CFunction(set_drawRegion)));
			LuaDLL.lua_setfield(L, -2, "set_drawRegion");
			LuaDLL.lua_pushcfunction(L, cb_get_pivotOffset != null ? cb_get_pivotOffset : (cb_get_pivotOffset = new lua_CFunction(get_pivotOffset)));
			LuaDLL.lua_setfield(L, -2, "get_pivotOffset");
			LuaDLL.lua_pushcfunction(L, cb_get_width != null ? cb_get_width : (cb_get_width = new lua_CFunction(get_width)));
			LuaDLL.lua_setfield(L, -2, "get_width");
			LuaDLL.lua_pushcfunction(L, cb_set_width != null ? cb_set_width : (cb_set_width = new lua_CFunction(set_width)));
			LuaDLL.lua_setfield(L, -2, "set_width");
			LuaDLL.lua_pushcfunction(L, cb_get_height != null ? cb_get_height : (cb_get_height = new lua_CFunction(get_height)));
			LuaDLL.lua_setfield(L, -2, "get_height");
			LuaDLL.lua_pushcfunction(L, cb_set_height != null ? cb_set_height : (cb_set_height = new lua_CFunction(set_height)));
			LuaDLL.lua_setfield(L, -2, "set_height");
			LuaDLL.lua_pushcfunction(L, cb_get_color != null ? cb_get_color : (cb_get_color = new lua_CFunction(get_color)));
			LuaDLL.lua_setfield(L, -2, "get_color");
			LuaDLL.lua_pushcfunction(L, cb_set_color != null ? cb_set_color : (cb_set_color = new lua_CFunction(set_color)));
			LuaDLL.lua_setfield(L, -2, "set_color");
			LuaDLL.lua_pushcfunction(L, cb_get_alpha != null ? cb_get_alpha : (cb_get_alpha = new lua_CFunction(get_alpha)));
			LuaDLL.lua_setfield(L, -2, "get_alpha");
			LuaDLL.lua_pushcfunction(L, cb_set_alpha != null ? cb_set_alpha : (cb_set_alpha = new lua_CFunction(set_alpha)));
			LuaDLL.lua_setfield(L, -2, "set_alpha");
			LuaDLL.lua_pushcfunction(L, cb_get_isVisible != null ? cb_get_isVisible : (cb_get_isVisible = new lua_CFunction(get_isVisible)));
			LuaDLL.lua_setfield(L, -2, "get_isVisible");
			LuaDLL.lua_pushcfunction(L, cb_get_hasVertices != null ? cb_get_hasVertices : (cb_get_hasVertices = new lua_CFunction(get_hasVertices)));
			LuaDLL.lua_setfield(L, -2, "get_hasVertices");
			LuaDLL.lua_pushcfunction(L, cb_get_modelGameObject != null ? cb_get_modelGameObject : (cb_get_modelGameObject = new lua_CFunction(get_modelGameObject)));
			LuaDLL.lua_setfield(L, -2, "get_modelGameObject");
			LuaDLL.lua_pushcfunction(L, cb_set_modelGameObject != null ? cb_set_modelGameObject : (cb_set_modelGameObject = new lua_CFunction(set_modelGameObject)));
			LuaDLL.lua_setfield(L, -2, "set_modelGameObject");
			LuaDLL.lua_pushcfunction(L, cb_get_IsLayerChanglable != null ? cb_get_IsLayerChanglable : (cb_get_IsLayerChanglable = new lua_CFunction(get_IsLayerChanglable)));
			LuaDLL.lua_setfield(L, -2, "get_IsLayerChanglable");
			LuaDLL.lua_pushcfunction(L, cb_get_rawPivot != null ? cb_get_rawPivot : (cb_get_rawPivot = new lua_CFunction(get_rawPivot)));
			LuaDLL.lua_setfield(L, -2, "get_rawPivot");
			LuaDLL.lua_pushcfunction(L, cb_set_rawPivot != null ? cb_set_rawPivot : (cb_set_rawPivot = new lua_CFunction(set_rawPivot)));
			LuaDLL.lua_setfield(L, -2, "set_rawPivot");
			LuaDLL.lua_pushcfunction(L, cb_get_pivot != null ? cb_get_pivot : (cb_get_pivot = new lua_CFunction(get_pivot)));
			LuaDLL.lua_setfield(L, -2, "get_pivot");
			LuaDLL.lua_pushcfunction(L, cb_set_pivot != null ? cb_set_pivot : (cb_set_pivot = new lua_CFunction(set_pivot)));
			LuaDLL.lua_setfield(L, -2, "set_pivot");
			LuaDLL.lua_pushcfunction(L, cb_get_depth != null ? cb_get_depth : (cb_get_depth = new lua_CFunction(get_depth)));
			LuaDLL.lua_setfield(L, -2, "get_depth");
			LuaDLL.lua_pushcfunction(L, cb_set_depth != null ? cb_set_depth : (cb_set_depth = new lua_CFunction(set_depth)));
			LuaDLL.lua_setfield(L, -2, "set_depth");
			LuaDLL.lua_pushcfunction(L, cb_get_raycastDepth != null ? cb_get_raycastDepth : (cb_get_raycastDepth = new lua_CFunction(get_raycastDepth)));
			LuaDLL.lua_setfield(L, -2, "get_raycastDepth");
			LuaDLL.lua_pushcfunction(L, cb_get_localCorners != null ? cb_get_localCorners : (cb_get_localCorners = new lua_CFunction(get_localCorners)));
			LuaDLL.lua_setfield(L, -2, "get_localCorners");
			LuaDLL.lua_pushcfunction(L, cb_get_localSize != null ? cb_get_localSize : (cb_get_localSize = new lua_CFunction(get_localSize)));
			LuaDLL.lua_setfield(L, -2, "get_localSize");
			LuaDLL.lua_pushcfunction(L, cb_get_localCenter != null ? cb_get_localCenter : (cb_get_localCenter = new lua_CFunction(get_localCenter)));
			LuaDLL.lua_setfield(L, -2, "get_localCenter");
			LuaDLL.lua_pushcfunction(L, cb_get_worldCorners != null ? cb_get_worldCorners : (cb_get_worldCorners = new lua_CFunction(get_worldCorners)));
			LuaDLL.lua_setfield(L, -2, "get_worldCorners");
			LuaDLL.lua_pushcfunction(L, cb_get_worldCenter != null ? cb_get_worldCenter : (cb_get_worldCenter = new lua_CFunction(get_worldCenter)));
			LuaDLL.lua_setfield(L, -2, "get_worldCenter");
			LuaDLL.lua_pushcfunction(L, cb_get_drawingDimensions != null ? cb_get_drawingDimensions : (cb_get_drawingDimensions = new lua_CFunction(get_drawingDimensions)));
			LuaDLL.lua_setfield(L, -2, "get_drawingDimensions");
			LuaDLL.lua_pushcfunction(L, cb_get_material != null ? cb_get_material : (cb_get_material = new lua_CFunction(get_material)));
			LuaDLL.lua_setfield(L, -2, "get_material");
			LuaDLL.lua_pushcfunction(L, cb_set_material != null ? cb_set_material : (cb_set_material = new lua_CFunction(set_material)));
			LuaDLL.lua_setfield(L, -2, "set_material");
			LuaDLL.lua_pushcfunction(L, cb_get_mainTexture != null ? cb_get_mainTexture : (cb_get_mainTexture = new lua_CFunction(get_mainTexture)));
			LuaDLL.lua_setfield(L, -2, "get_mainTexture");
			LuaDLL.lua_pushcfunction(L, cb_set_mainTexture != null ? cb_set_mainTexture : (cb_set_mainTexture = new lua_CFunction(set_mainTexture)));
			LuaDLL.lua_setfield(L, -2, "set_mainTexture");
			LuaDLL.lua_pushcfunction(L, cb_get_shader != null ? cb_get_shader : (cb_get_shader = new lua_CFunction(get_shader)));
			LuaDLL.lua_setfield(L, -2, "get_shader");
			LuaDLL.lua_pushcfunction(L, cb_set_shader != null ? cb_set_shader : (cb_set_shader = new lua_CFunction(set_shader)));
			LuaDLL.lua_setfield(L, -2, "set_shader");
			LuaDLL.lua_pushcfunction(L, cb_get_relativeSize != null ? cb_get_relativeSize : (cb_get_relativeSize = new lua_CFunction(get_relativeSize)));
			LuaDLL.lua_setfield(L, -2, "get_relativeSize");
			LuaDLL.lua_pushcfunction(L, cb_get_hasBoxCollider != null ? cb_get_hasBoxCollider : (cb_get_hasBoxCollider = new lua_CFunction(get_hasBoxCollider)));
			LuaDLL.lua_setfield(L, -2, "get_hasBoxCollider");
			LuaDLL.lua_pushcfunction(L, cb_get_minWidth != null ? cb_get_minWidth : (cb_get_minWidth = new lua_CFunction(get_minWidth)));
			LuaDLL.lua_setfield(L, -2, "get_minWidth");
			LuaDLL.lua_pushcfunction(L, cb_get_minHeight != null ? cb_get_minHeight : (cb_get_minHeight = new lua_CFunction(get_minHeight)));
			LuaDLL.lua_setfield(L, -2, "get_minHeight");
			LuaDLL.lua_pushcfunction(L, cb_get_border != null ? cb_get_border : (cb_get_border = new lua_CFunction(get_border)));
			LuaDLL.lua_setfield(L, -2, "get_border");
			LuaDLL.lua_pushcfunction(L, cb_set_border != null ? cb_set_border : (cb_set_border = new lua_CFunction(set_border)));
			LuaDLL.lua_setfield(L, -2, "set_border");
			LuaDLL.lua_pushcfunction(L, cb_get_autoResizeBoxCollider != null ? cb_get_autoResizeBoxCollider : (cb_get_autoResizeBoxCollider = new lua_CFunction(get_autoResizeBoxCollider)));
			LuaDLL.lua_setfield(L, -2, "get_autoResizeBoxCollider");
			LuaDLL.lua_pushcfunction(L, cb_set_autoResizeBoxCollider != null ? cb_set_autoResizeBoxCollider : (cb_set_autoResizeBoxCollider = new lua_CFunction(set_autoResizeBoxCollider)));
			LuaDLL.lua_setfield(L, -2, "set_autoResizeBoxCollider");
			LuaDLL.lua_pushcfunction(L, cb_get_hideIfOffScreen != null ? cb_get_hideIfOffScreen : (cb_get_hideIfOffScreen = new lua_CFunction(get_hideIfOffScreen)));
			LuaDLL.lua_setfield(L, -2, "get_hideIfOffScreen");
			LuaDLL.lua_pushcfunction(L, cb_set_hideIfOffScreen != null ? cb_set_hideIfOffScreen : (cb_set_hideIfOffScreen = new lua_CFunction(set_hideIfOffScreen)));
			LuaDLL.lua_setfield(L, -2, "set_hideIfOffScreen");
			LuaDLL.lua_pushcfunction(L, cb_get_keepAspectRatio != null ? cb_get_keepAspectRatio : (cb_get_keepAspectRatio = new lua_CFunction(get_keepAspectRatio)));
			LuaDLL.lua_setfield(L, -2, "get_keepAspectRatio");
			LuaDLL.lua_pushcfunction(L, cb_set_keepAspectRatio != null ? cb_set_keepAspectRatio : (cb_set_keepAspectRatio = new lua_CFunction(set_keepAspectRatio)));
			LuaDLL.lua_setfield(L, -2, "set_keepAspectRatio");
			LuaDLL.lua_pushcfunction(L, cb_get_aspectRatio != null ? cb_get_aspectRatio : (cb_get_aspectRatio = new lua_CFunction(get_aspectRatio)));
			LuaDLL.lua_setfield(L, -2, "get_aspectRatio");
			LuaDLL.lua_pushcfunction(L, cb_set_aspectRatio != null ? cb_set_aspectRatio : (cb_set_aspectRatio = new lua_CFunction(set_aspectRatio)));
			LuaDLL.lua_setfield(L, -2, "set_aspectRatio");
			LuaDLL.lua_pushcfunction(L, cb_get_panel != null ? cb_get_panel : (cb_get_panel = new lua_CFunction(get_panel)));
			LuaDLL.lua_setfield(L, -2, "get_panel");
			LuaDLL.lua_pushcfunction(L, cb_set_panel != null ? cb_set_panel : (cb_set_panel = new lua_CFunction(set_panel)));
			LuaDLL.lua_setfield(L, -2, "set_panel");
			LuaDLL.lua_pushcfunction(L, cb_get_geometry != null ? cb_get_geometry : (cb_get_geometry = new lua_CFunction(get_geometry)));
			LuaDLL.lua_setfield(L, -2, "get_geometry");
			LuaDLL.lua_pushcfunction(L, cb_set_geometry != null ? cb_set_geometry : (cb_set_geometry = new lua_CFunction(set_geometry)));
			LuaDLL.lua_setfield(L, -2, "set_geometry");
			LuaDLL.lua_pushcfunction(L, cb_get_fillGeometry != null ? cb_get_fillGeometry : (cb_get_fillGeometry = new lua_CFunction(get_fillGeometry)));
			LuaDLL.lua_setfield(L, -2, "get_fillGeometry");
			LuaDLL.lua_pushcfunction(L, cb_set_fillGeometry != null ? cb_set_fillGeometry : (cb_set_fillGeometry = new lua_CFunction(set_fillGeometry)));
			LuaDLL.lua_setfield(L, -2, "set_fillGeometry");
			LuaDLL.lua_pushcfunction(L, cb_get_drawCall != null ? cb_get_drawCall : (cb_get_drawCall = new lua_CFunction(get_drawCall)));
			LuaDLL.lua_setfield(L, -2, "get_drawCall");
			LuaDLL.lua_pushcfunction(L, cb_set_drawCall != null ? cb_set_drawCall : (cb_set_drawCall = new lua_CFunction(set_drawCall)));
			LuaDLL.lua_setfield(L, -2, "set_drawCall");
			LuaDLL.lua_pushcfunction(L, cb_SetDimensions != null ? cb_SetDimensions : (cb_SetDimensions = new lua_CFunction(SetDimensions)));
			LuaDLL.lua_setfield(L, -2, "SetDimensions");
			LuaDLL.lua_pushcfunction(L, cb_GetSides != null ? cb_GetSides : (cb_GetSides = new lua_CFunction(GetSides)));
			LuaDLL.lua_setfield(L, -2, "GetSides");
			LuaDLL.lua_pushcfunction(L, cb_CalculateFinalAlpha != null ? cb_CalculateFinalAlpha : (cb_CalculateFinalAlpha = new lua_CFunction(CalculateFinalAlpha)));
			LuaDLL.lua_setfield(L, -2, "CalculateFinalAlpha");
			LuaDLL.lua_pushcfunction(L, cb_Invalidate != null ? cb_Invalidate : (cb_Invalidate = new lua_CFunction(Invalidate)));
			LuaDLL.lua_setfield(L, -2, "Invalidate");
			LuaDLL.lua_pushcfunction(L, cb_CalculateCumulativeAlpha != null ? cb_CalculateCumulativeAlpha : (cb_CalculateCumulativeAlpha = new lua_CFunction(CalculateCumulativeAlpha)));
			LuaDLL.lua_setfield(L, -2, "CalculateCumulativeAlpha");
			LuaDLL.lua_pushcfunction(L, cb_SetRect != null ? cb_SetRect : (cb_SetRect = new lua_CFunction(SetRect)));
			LuaDLL.lua_setfield(L, -2, "SetRect");
			LuaDLL.lua_pushcfunction(L, cb_ResizeCollider != null ? cb_ResizeCollider : (cb_ResizeCollider = new lua_CFunction(ResizeCollider)));
			LuaDLL.lua_setfield(L, -2, "ResizeCollider");
			LuaDLL.lua_pushcfunction(L, cb_FullCompareFunc != null ? cb_FullCompareFunc : (cb_FullCompareFunc = new lua_CFunction(FullCompareFunc)));
			LuaDLL.lua_setfield(L, -2, "FullCompareFunc");
			LuaDLL.lua_pushcfunction(L, cb_PanelCompareFunc != null ? cb_PanelCompareFunc : (cb_PanelCompareFunc = new lua_CFunction(PanelCompareFunc)));
			LuaDLL.lua_setfield(L, -2, "PanelCompareFunc");
			LuaDLL.lua_pushcfunction(L, cb_CalculateBounds != null ? cb_CalculateBounds : (cb_CalculateBounds = new lua_CFunction(CalculateBounds)));
			LuaDLL.lua_setfield(L, -2, "CalculateBounds");
			LuaDLL.lua_pushcfunction(L, cb_CalculateBounds_2 != null ? cb_CalculateBounds_2 : (cb_CalculateBounds_2 = new lua_CFunction(CalculateBounds_2)));
			LuaDLL.lua_setfield(L, -2, "CalculateBounds_2");
			LuaDLL.lua_pushcfunction(L, cb_SetDirty != null ? cb_SetDirty : (cb_SetDirty = new lua_CFunction(SetDirty)));
			LuaDLL.lua_setfield(L, -2, "SetDirty");
			LuaDLL.lua_pushcfunction(L, cb_RemoveFromPanel != null ? cb_RemoveFromPanel : (cb_RemoveFromPanel = new lua_CFunction(RemoveFromPanel)));
			LuaDLL.lua_setfield(L, -2, "RemoveFromPanel");
			LuaDLL.lua_pushcfunction(L, cb_MarkAsChanged != null ? cb_MarkAsChanged : (cb_MarkAsChanged = new lua_CFunction(MarkAsChanged)));
			LuaDLL.lua_setfield(L, -2, "MarkAsChanged");
			LuaDLL.lua_pushcfunction(L, cb_CreatePanel != null ? cb_CreatePanel : (cb_CreatePanel = new lua_CFunction(CreatePanel)));
			LuaDLL.lua_setfield(L, -2, "CreatePanel");
			LuaDLL.lua_pushcfunction(L, cb_CheckLayer != null ? cb_CheckLayer : (cb_CheckLayer = new lua_CFunction(CheckLayer)));
			LuaDLL.lua_setfield(L, -2, "CheckLayer");
			LuaDLL.lua_pushcfunction(L, cb_ParentHasChanged != null ? cb_ParentHasChanged : (cb_ParentHasChanged = new lua_CFunction(ParentHasChanged)));
			LuaDLL.lua_setfield(L, -2, "ParentHasChanged");
			LuaDLL.lua_pushcfunction(L, cb_UpdateVisibility != null ? cb_UpdateVisibility : (cb_UpdateVisibility = new lua_CFunction(UpdateVisibility)));
			LuaDLL.lua_setfield(L, -2, "UpdateVisibility");
			LuaDLL.lua_pushcfunction(L, cb_UpdateTransform != null ? cb_UpdateTransform : (cb_UpdateTransform = new lua_CFunction(UpdateTransform)));
			LuaDLL.lua_setfield(L, -2, "UpdateTransform");
			LuaDLL.lua_pushcfunction(L, cb_UpdateGeometry != null ? cb_UpdateGeometry : (cb_UpdateGeometry = new lua_CFunction(UpdateGeometry)));
			LuaDLL.lua_setfield(L, -2, "UpdateGeometry");
			LuaDLL.lua_pushcfunction(L, cb_MakePixelPerfect != null ? cb_MakePixelPerfect : (cb_MakePixelPerfect = new lua_CFunction(MakePixelPerfect)));
			LuaDLL.lua_setfield(L, -2, "MakePixelPerfect");
			// get_isnil is registered with the same get_ naming as a property getter.
			LuaDLL.lua_pushcfunction(L, cb_get_isnil != null ? cb_get_isnil : (cb_get_isnil = new lua_CFunction(get_isnil)));
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind maps to a shared no-op from LuaStatic, not to a UIWidget member.
			LuaDLL.lua_pushcfunction(L, cb_unbind != null ? cb_unbind : (cb_unbind = new lua_CFunction(LuaStatic.dummyFunction)));
			LuaDLL.lua_setfield(L, -2, "unbind");

			// RegisterClassTable receives the table while it is still on top; the single pop
			// afterwards removes the table that newtable pushed.
			LuaStatic.RegisterClassTable(L, typeof(UIWidget));
			LuaDLL.lua_pop(L, 1);
		}

		/// <summary>
		/// Builds the Lua-side class object and links metatables; the comments below name the class
		/// table C, a new table M and a helper table N.
		/// </summary>
		public static void SetMtLink(IntPtr L)
		{
			// GetClassTable leaves C for UIWidget on the stack; when GetClassMetatable reports
			// true, the metatable it pushed is set on C and popped.
			LuaStatic.GetClassTable(L, typeof(UIWidget));
			if(LuaStatic.GetClassMetatable(L,typeof(UIWidget)))
				LuaDLL.lua_setmetatable(L, -2);


			// M gets a name field holding "UIWidget" and a __gc field bound to GameObjectGC, the
			// stack now being [C, M].
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIWidget");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, cb_gc != null ? cb_gc : (cb_gc = new lua_CFunction(LuaStatic.GameObjectGC)));
			LuaDLL.lua_setfield(L, -2, "__gc");

			// N is pushed, then createcstable is fetched from the globals, giving [C, M, N,
			// createcstable].
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each pushvalue(-4) copies the slot three below the function as the stack grows: the
			// first copies C, the second M, the third N, giving [C, M, N, createcstable, C, M, N].
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			// pcall runs createcstable(C, M, N) with three arguments and zero results, removing
			// the function and its arguments and leaving [C, M, N].
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// Makes N the metatable of M and pops N, leaving [C, M].
			LuaDLL.lua_setmetatable(L, -2);

			// Pushes package and then package.loaded, giving [C, M, package, loaded].
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Stores M as package.loaded.UIWidget, so require("UIWidget") returns M without
			// searching for a module; setfield pops the copy.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIWidget");
			// M is also published as the global UIWidget only when the type-name mapper accepts
			// "UIWidget" as a short name; setglobal pops its copy, so the stack height is
			// unchanged.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIWidget"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIWidget");
			}

			// A fifth slot, another copy of M, is pushed for RegisterUserdataMetatable to use with
			// UIWidget.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIWidget));
			// Pops C, M, package, loaded and the copy of M.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
