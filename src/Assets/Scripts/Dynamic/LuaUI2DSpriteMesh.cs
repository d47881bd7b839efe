/*
 * Exposes the properties and methods of UI2DSpriteMesh to Lua as static C callbacks. Each callback
 * takes its receiver from stack slot 1 through Funcs.GetObj and raises a Lua error with a
 * traceback if that is not a UI2DSpriteMesh. It then reads any arguments from slots 2 and up, and
 * either pushes one result or assigns the property. Arrays cross the boundary as 1-based Lua
 * sequence tables, and a nil argument for an object-typed property sets it to null. Initialize
 * runs one setup phase per call: Register builds the method table, SetMtLink links class table,
 * metatables and package.loaded under the same type key, and a third phase records the type name.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;
namespace LuaGenerated
{
    /// <summary>
    /// Holds no instance state; every entry point is static and is reached from Lua through the
    /// names Register assigns.
    /// </summary>
    public class LuaUI2DSpriteMesh
    {
        public LuaUI2DSpriteMesh()
        {
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sprite2D(IntPtr L)
        {
            // Slot 1 is the receiver; the as cast turns both a missing object and an object of
            // another type into null, so both take the error path.
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                // The traceback carries this message into lua_error; the return value after it
                // only matters if control ever comes back to this method.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A null property is still passed to AddGameObject2Lua, so Lua receives whatever that
            // helper pushes for null; every path reports one result.
            if ( obj.sprite2D == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.sprite2D);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sprite2D(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A nil second argument clears the sprite; any other value is cast directly, so a
            // value of another type raises InvalidCastException rather than being ignored.
            if (!LuaDLL.lua_isnil(L, 2))
            {
				obj.sprite2D=(UnityEngine.Sprite)Funcs.GetObj(L, 2);
			}else {
				obj.sprite2D = null;
			}
            
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_material(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same null handling as get_sprite2D: both branches push through AddGameObject2Lua and
            // one result is reported.
            if ( obj.material == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.material);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_material(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Nil clears the material; otherwise the direct cast requires slot 2 to hold a
            // Material.
            if (!LuaDLL.lua_isnil(L, 2))
            {
				obj.material=(UnityEngine.Material)Funcs.GetObj(L, 2);
			}else {
				obj.material = null;
			}
            
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_shader(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Both a null and a set shader are pushed through AddGameObject2Lua.
            if ( obj.shader == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.shader);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_shader(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Nil clears the shader; otherwise slot 2 must hold a Shader for the cast to succeed.
            if (!LuaDLL.lua_isnil(L, 2))
            {
				obj.shader=(UnityEngine.Shader)Funcs.GetObj(L, 2);
			}else {
				obj.shader = null;
			}
            
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mainTexture(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // mainTexture is read-only from Lua; Register adds no set_mainTexture entry.
            if ( obj.mainTexture == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.mainTexture);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_premultipliedAlpha(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushed as a native Lua boolean rather than as a wrapped object.
            LuaDLL.lua_pushboolean(L, obj.premultipliedAlpha);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_drawingDimensions(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Written through WriteVector4ToLua; there is no matching setter, so Lua can only read
            // these dimensions.
            LuaStatic.WriteVector4ToLua(L, obj.drawingDimensions);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_border(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Uses the same Vector4 conversion that set_border reads back, so a value read here
            // can be passed straight to set_border.
            LuaStatic.WriteVector4ToLua(L, obj.border);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_border(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector4 v;
            v = new UnityEngine.Vector4();
            // The default Vector4 built just above is overwritten at once; the stored border comes
            // entirely from ReadVector4FromLua on slot 2.
            v = LuaStatic.ReadVector4FromLua(L, 2);
            obj.border = v;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_overrideVertices(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // idx is the 1-based Lua key, kept one ahead of the 0-based C# index after each
            // increment.
            int idx = 0;
            LuaDLL.lua_newtable(L);
            UnityEngine.Vector2[] arr_ret2 = obj.overrideVertices;
            for (int iter_i = 0; iter_i < arr_ret2.Length; iter_i++)
            {
                LuaStatic.WriteVector2ToLua(L, arr_ret2[iter_i]);
                idx++;
                LuaDLL.lua_pushnumber(L, idx);
                // After the value and then its key are pushed, the stack holds table, value, key;
                // lua_insert moves the key below the value so lua_settable(-3) stores table[key] =
                // value and pops both, leaving the table on top for the next pass. Two vertices a
                // and b give {[1]=a, [2]=b}.
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_overrideVertices(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector2> funcRetList3 = new System.Collections.Generic.List<UnityEngine.Vector2>();
            // lua_objlen gives the sequence length of the table in slot 2; an empty table gives 0,
            // and the property becomes a zero-length array rather than null.
            int num4 = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < num4; i++)
            {
                UnityEngine.Vector2 cs_var_0;
                cs_var_0 = new UnityEngine.Vector2();
                // Pushing i + 1 and calling lua_gettable replaces that key with table[i + 1]; the
                // pop after the read removes the value so the stack depth is the same on every
                // pass.
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                cs_var_0 = LuaStatic.ReadVector2FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                funcRetList3.Add(cs_var_0);
            }
            // The whole property is replaced with a new array built from the table; nothing is
            // merged with the previous contents.
            obj.overrideVertices = funcRetList3.ToArray();
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_nextSubMeshStartIndex(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int idx = 0;
            LuaDLL.lua_newtable(L);
            int[] arr_ret2 = obj.nextSubMeshStartIndex;
            for (int iter_i = 0; iter_i < arr_ret2.Length; iter_i++)
            {
                // Integers go out with lua_pushinteger and are keyed 1..n exactly as in
                // get_overrideVertices.
                LuaDLL.lua_pushinteger(L, arr_ret2[iter_i]);
                idx++;
                LuaDLL.lua_pushnumber(L, idx);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_nextSubMeshStartIndex(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Collections.Generic.List<int> funcRetList3 = new System.Collections.Generic.List<int>();
            int num4 = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < num4; i++)
            {
                int cs_var_0 = 0;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                // lua_tointeger gives 0 for an entry that is not a number, so such an entry is
                // stored as 0 rather than raising an error.
                cs_var_0 = LuaDLL.lua_tointeger(L, -1);
                LuaDLL.lua_pop(L, 1);
                funcRetList3.Add(cs_var_0);
            }
            obj.nextSubMeshStartIndex = funcRetList3.ToArray();
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_colors(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int idx = 0;
            LuaDLL.lua_newtable(L);
            UnityEngine.Color[] arr_ret2 = obj.colors;
            for (int iter_i = 0; iter_i < arr_ret2.Length; iter_i++)
            {
                // Colors are pushed as objects through AddGameObject2Lua rather than through a
                // vector writer, matching set_colors, which reads them back with Funcs.GetObj.
                LuaStatic.AddGameObject2Lua(L, arr_ret2[iter_i]);
                idx++;
                LuaDLL.lua_pushnumber(L, idx);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_colors(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Collections.Generic.List<UnityEngine.Color> funcRetList3 = new System.Collections.Generic.List<UnityEngine.Color>();
            int num4 = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < num4; i++)
            {
                UnityEngine.Color cs_var_0;
                cs_var_0 = new UnityEngine.Color();
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                // A nil entry becomes the default Color with every component zero; a non-nil entry
                // must unbox to Color or the cast throws.
                if (!LuaDLL.lua_isnil(L, -1))
                {
                    cs_var_0 = (UnityEngine.Color)Funcs.GetObj(L, -1);
                }
                else
                {
                    cs_var_0 = new UnityEngine.Color();
                }
                LuaDLL.lua_pop(L, 1);
                funcRetList3.Add(cs_var_0);
            }
            // As with the other array setters, the table is copied into a fresh array that
            // replaces the property.
            obj.colors = funcRetList3.ToArray();
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mBytes(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Null and non-null byte assets are both handed to AddGameObject2Lua, so Lua gets one
            // result either way.
            if ( obj.mBytes == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.mBytes);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mBytes(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Nil clears mBytes; otherwise slot 2 must hold a TextAsset.
            if (!LuaDLL.lua_isnil(L, 2))
            {
				obj.mBytes=(UnityEngine.TextAsset)Funcs.GetObj(L, 2);
			}else {
				obj.mBytes = null;
			}
            
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_nextSprite(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same pattern as get_sprite2D, for nextSprite.
            if ( obj.nextSprite == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.nextSprite);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_nextSprite(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Nil clears nextSprite; otherwise slot 2 must hold a Sprite.
            if (!LuaDLL.lua_isnil(L, 2))
            {
				obj.nextSprite=(UnityEngine.Sprite)Funcs.GetObj(L, 2);
			}else {
				obj.nextSprite = null;
			}
            
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ReadFromBytes(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Takes no arguments beyond the receiver and pushes nothing back to Lua.
            obj.ReadFromBytes();
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MakePixelPerfect(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Called with no arguments; its result, if any, is left on the C# side.
            obj.MakePixelPerfect();
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int OnFill(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Slots 2, 3 and 4 are read as three independent sequence tables into new BetterList
            // instances of Vector3, Vector2 and Color. Their lengths are never compared, so a
            // table of 4 Vector3 values with 3 Vector2 values is passed on as is.
            BetterList<UnityEngine.Vector3> cs_var_0 = null;
            cs_var_0 = new BetterList<UnityEngine.Vector3>();
            int num5 = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < num5; i++)
            {
                UnityEngine.Vector3 cs_var_6;
                cs_var_6 = new UnityEngine.Vector3();
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                // Each element is read at the stack top, then popped so the table in slot 2 stays
                // addressable by its absolute index.
                cs_var_6 = LuaStatic.ReadVector3FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                cs_var_0.Add(cs_var_6);
            }
            BetterList<UnityEngine.Vector2> cs_var_8 = null;
            cs_var_8 = new BetterList<UnityEngine.Vector2>();
            int num11 = LuaDLL.lua_objlen(L, 3);
            for (int i = 0; i < num11; i++)
            {
                UnityEngine.Vector2 cs_var_12;
                cs_var_12 = new UnityEngine.Vector2();
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 3);
                cs_var_12 = LuaStatic.ReadVector2FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                cs_var_8.Add(cs_var_12);
            }
            BetterList<UnityEngine.Color> cs_var_13 = null;
            cs_var_13 = new BetterList<UnityEngine.Color>();
            int num14 = LuaDLL.lua_objlen(L, 4);
            for (int i = 0; i < num14; i++)
            {
                UnityEngine.Color cs_var_15;
                cs_var_15 = new UnityEngine.Color();
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 4);
                // Nil entries in the color table become the all-zero default Color, as in
                // set_colors.
                if (!LuaDLL.lua_isnil(L, -1))
                {
                    cs_var_15 = (UnityEngine.Color)Funcs.GetObj(L, -1);
                }
                else
                {
                    cs_var_15 = new UnityEngine.Color();
                }
                LuaDLL.lua_pop(L, 1);
                cs_var_13.Add(cs_var_15);
            }
            // The lists are built for this call only; nothing is pushed afterwards, so any changes
            // OnFill makes to them do not reach Lua.
            obj.OnFill(cs_var_0, cs_var_8, cs_var_13);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetColor(IntPtr L)
        {
            UI2DSpriteMesh obj = Funcs.GetObj(L, 1) as UI2DSpriteMesh;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int cs_var_17 = 0;
            // lua_tointeger gives 0 when slot 2 is not a number, so such an index is passed to
            // SetColor as 0.
            cs_var_17 = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Color cs_var_19;
            cs_var_19 = new UnityEngine.Color();
            // A nil color argument becomes the all-zero default Color; any other value must unbox
            // to Color.
            if (!LuaDLL.lua_isnil(L, 3))
            {
                cs_var_19 = (UnityEngine.Color)Funcs.GetObj(L, 3);
            }
            else
            {
                cs_var_19 = new UnityEngine.Color();
            }
            obj.SetColor(cs_var_17, cs_var_19);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The userdata address in slot 1 is the key into the shared objs dictionary; no
            // receiver check is made, since the point is to test whether the object is gone.
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            UI2DSpriteMesh th = null;
            object o;
            // The pointer is cast to Int64 to match the dictionary key type. An address that is
            // not registered reports true; a registered entry reports whether it compares equal to
            // null.
            if (objs.TryGetValue((Int64)ptr, out o))
            {
                th = (UI2DSpriteMesh)o;
                LuaDLL.lua_pushboolean(L, th == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Each call performs a single setup phase; initializeType values not listed here do
            // nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;

                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records the type with LuaStringToTypeMapper so later lookups by name, such
                    // as IsValidTypeShortName in SetMtLink, can find it.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UI2DSpriteMesh));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Each pushcfunction and setfield pair stores one callback under the name Lua uses to
            // reach it, leaving the new table at the top of the stack.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_sprite2D);
            LuaDLL.lua_setfield(L, -2, "get_sprite2D");
            LuaDLL.lua_pushcfunction(L, set_sprite2D);
            LuaDLL.lua_setfield(L, -2, "set_sprite2D");
            LuaDLL.lua_pushcfunction(L, get_material);
            LuaDLL.lua_setfield(L, -2, "get_material");
            LuaDLL.lua_pushcfunction(L, set_material);
            LuaDLL.lua_setfield(L, -2, "set_material");
            LuaDLL.lua_pushcfunction(L, get_shader);
            LuaDLL.lua_setfield(L, -2, "get_shader");
            LuaDLL.lua_pushcfunction(L, set_shader);
            LuaDLL.lua_setfield(L, -2, "set_shader");
            LuaDLL.lua_pushcfunction(L, get_mainTexture);
            LuaDLL.lua_setfield(L, -2, "get_mainTexture");
            LuaDLL.lua_pushcfunction(L, get_premultipliedAlpha);
            LuaDLL.lua_setfield(L, -2, "get_premultipliedAlpha");
            LuaDLL.lua_pushcfunction(L, get_drawingDimensions);
            LuaDLL.lua_setfield(L, -2, "get_drawingDimensions");
            LuaDLL.lua_pushcfunction(L, get_border);
            LuaDLL.lua_setfield(L, -2, "get_border");
            LuaDLL.lua_pushcfunction(L, set_border);
            LuaDLL.lua_setfield(L, -2, "set_border");
            LuaDLL.lua_pushcfunction(L, get_overrideVertices);
            LuaDLL.lua_setfield(L, -2, "get_overrideVertices");
            LuaDLL.lua_pushcfunction(L, set_overrideVertices);
            LuaDLL.lua_setfield(L, -2, "set_overrideVertices");
            LuaDLL.lua_pushcfunction(L, get_nextSubMeshStartIndex);
            LuaDLL.lua_setfield(L, -2, "get_nextSubMeshStartIndex");
            LuaDLL.lua_pushcfunction(L, set_nextSubMeshStartIndex);
            LuaDLL.lua_setfield(L, -2, "set_nextSubMeshStartIndex");
            LuaDLL.lua_pushcfunction(L, get_colors);
            LuaDLL.lua_setfield(L, -2, "get_colors");
            LuaDLL.lua_pushcfunction(L, set_colors);
            LuaDLL.lua_setfield(L, -2, "set_colors");
            LuaDLL.lua_pushcfunction(L, get_mBytes);
            LuaDLL.lua_setfield(L, -2, "get_mBytes");
            LuaDLL.lua_pushcfunction(L, set_mBytes);
            LuaDLL.lua_setfield(L, -2, "set_mBytes");
            LuaDLL.lua_pushcfunction(L, get_nextSprite);
            LuaDLL.lua_setfield(L, -2, "get_nextSprite");
            LuaDLL.lua_pushcfunction(L, set_nextSprite);
            LuaDLL.lua_setfield(L, -2, "set_nextSprite");
            LuaDLL.lua_pushcfunction(L, ReadFromBytes);
            LuaDLL.lua_setfield(L, -2, "ReadFromBytes");
            LuaDLL.lua_pushcfunction(L, MakePixelPerfect);
            LuaDLL.lua_setfield(L, -2, "MakePixelPerfect");
            LuaDLL.lua_pushcfunction(L, OnFill);
            LuaDLL.lua_setfield(L, -2, "OnFill");
            LuaDLL.lua_pushcfunction(L, SetColor);
            LuaDLL.lua_setfield(L, -2, "SetColor");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction, so calling it from Lua goes to that
            // shared helper.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable receives the completed method table at the stack top, keyed by
            // the UI2DSpriteMesh type.
            LuaStatic.RegisterClassTable(L, typeof(UI2DSpriteMesh));

            // Removes the method table pushed at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }
        /// <summary>
        /// Aliases LuaStatic.objs, the dictionary shared across wrappers that maps userdata
        /// addresses to C# objects; get_isnil reads it.
        /// </summary>
        public static readonly Dictionary<Int64, object> objs = LuaStatic.objs;
        public static void SetMtLink(IntPtr L)
        {
            // Pushes the class table stored for this type. If a class metatable is found and
            // pushed, lua_setmetatable pops it and attaches it to the class table.
            LuaStatic.GetClassTable(L, typeof(UI2DSpriteMesh));
            if (LuaStatic.GetClassMetatable(L, typeof(UI2DSpriteMesh)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Starts a second table T holding the type name and a __gc entry;
            // LuaStatic.GameObjectGC runs when Lua collects a userdata that uses T as its
            // metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UI2DSpriteMesh");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // Pushes an empty table M, then createcstable. The three pushvalue(-4) calls each
            // reach two slots further down as the stack grows, pushing the class table, T and M in
            // that order as its arguments.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls with 3 arguments and 0 results, leaving the stack as class table, T, M.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops M and sets it as the metatable of T.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Stores T in package.loaded under the type name, so a require of that name returns T.
            LuaDLL.lua_setfield(L, -2, "UI2DSpriteMesh");
            // Only a valid short name is also published as a global pointing at T.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UI2DSpriteMesh"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UI2DSpriteMesh");
            }
            // Passes a further copy of T to RegisterUserdataMetatable for this type.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UI2DSpriteMesh));
            // Five slots remain: class table, T, package, loaded and the copy of T. Popping them
            // restores the depth from before SetMtLink if RegisterUserdataMetatable leaves the
            // stack as it found it.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
