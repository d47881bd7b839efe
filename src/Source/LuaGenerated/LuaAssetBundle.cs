/*
 * Exposes UnityEngine.AssetBundle to Lua as lua_CFunction callbacks. Each callback reads its
 * arguments from the Lua stack, calls the matching AssetBundle member and pushes the result back.
 * Instance callbacks expect the bundle at stack position 1 and raise a Lua error when it does not
 * resolve to an AssetBundle. Static loaders instead read a path or byte source from position 1.
 * Overloads with fewer parameters are separate callbacks with _2 or _3 suffixes, registered under
 * those names. Initialize runs setup in phases: Register builds the function table handed to
 * LuaStatic, SetMtLink wires metatables and publishes the type under package.loaded and possibly a
 * global, and the type-name phase records the type with LuaStringToTypeMapper.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine {
  /// <summary>
  /// Holds only static callbacks and setup methods; the constructor does nothing.
  /// </summary>
  public class LuaAssetBundle {
    
    public LuaAssetBundle() {
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a lua_CFunction the native Lua runtime can call back
    /// into. The returned int is how many results the callback leaves on the Lua stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_mainAsset(IntPtr L) {
      // The as-cast yields null when position 1 does not map to an AssetBundle. The null test also
      // catches a destroyed bundle, because UnityEngine.Object overloads ==.
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        // The message goes through LuaStatic.traceback before lua_error raises the Lua error. The
        // same guard opens every callback below that reads a bundle through Funcs.GetObj.
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Both branches push through AddGameObject2Lua, so a missing main asset reaches Lua as
      // whatever that helper pushes for null.
      if (o.mainAsset == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o.mainAsset);
      }
      return 1;
    }


    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_isStreamedSceneAssetBundle(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Pushes the property as a Lua boolean, one result.
      LuaDLL.lua_pushboolean(L,o.isStreamedSceneAssetBundle);
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFileAsync(IntPtr L) {
      System.String arg0 = null;
      // Position 1 is the bundle file path; this static loader takes no bundle instance.
      arg0 = LuaDLL.lua_tostring(L, 1);
      System.UInt32 arg1 = 0;
      // lua_tonumber yields a double, and in standard Lua an absent or non-numeric argument reads
      // as 0. The cast drops any fraction, so 2.9 becomes 2. Values outside the UInt32 range give
      // an unspecified result in C#'s default unchecked context.
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      System.UInt64 arg2 = 0;
      // Position 3 feeds the UInt64 third parameter with the same conversion rules.
      arg2 = (UInt64)LuaDLL.lua_tonumber(L, 3);
      // The Lua caller receives the AssetBundleCreateRequest object, not a loaded bundle.
      UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0,arg1,arg2);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFileAsync_2(IntPtr L) {
      System.String arg0 = null;
      // Two-argument overload: the same conversions as LoadFromFileAsync without the UInt64
      // argument, so a value at position 3 is not read.
      arg0 = LuaDLL.lua_tostring(L, 1);
      System.UInt32 arg1 = 0;
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0,arg1);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFileAsync_3(IntPtr L) {
      System.String arg0 = null;
      // Path-only overload; positions 2 and 3 are not read.
      arg0 = LuaDLL.lua_tostring(L, 1);
      UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFile(IntPtr L) {
      System.String arg0 = null;
      // Synchronous counterpart of LoadFromFileAsync, with the same three stack positions and
      // conversions. The loaded AssetBundle itself is pushed.
      arg0 = LuaDLL.lua_tostring(L, 1);
      System.UInt32 arg1 = 0;
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      System.UInt64 arg2 = 0;
      arg2 = (UInt64)LuaDLL.lua_tonumber(L, 3);
      UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0,arg1,arg2);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFile_2(IntPtr L) {
      System.String arg0 = null;
      // Same as LoadFromFile without the UInt64 argument.
      arg0 = LuaDLL.lua_tostring(L, 1);
      System.UInt32 arg1 = 0;
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0,arg1);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromFile_3(IntPtr L) {
      System.String arg0 = null;
      // Path-only synchronous overload.
      arg0 = LuaDLL.lua_tostring(L, 1);
      UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromMemoryAsync(IntPtr L) {
      System.Byte[] arg0 = null;
      ByteArray arg0_l = null;
      // Position 1 may be a ByteArray userdata, whose bytes field is used, or a Lua string copied
      // into bytes by lua_tolstring. Userdata is checked first. lua_isstring is also true for
      // numbers, so a number takes the string path. Anything else passes null on to Unity.
      if (LuaDLL.lua_isuserdata(L, 1)) {
        // The cast requires the userdata to map to a ByteArray; any other object throws
        // InvalidCastException.
        arg0_l = (ByteArray)Funcs.GetObj(L, 1);
        arg0 = arg0_l.bytes;
      } else if (LuaDLL.lua_isstring(L,1)) {
        arg0 = LuaDLL.lua_tolstring(L, 1);
      } else {
        arg0 = null;
      }
      System.UInt32 arg1 = 0;
      // Position 2 is the UInt32 argument, read as in LoadFromFileAsync.
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromMemoryAsync(arg0,arg1);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromMemoryAsync_2(IntPtr L) {
      System.Byte[] arg0 = null;
      ByteArray arg0_l = null;
      // Same byte-source rules as LoadFromMemoryAsync, without the UInt32 argument.
      if (LuaDLL.lua_isuserdata(L, 1)) {
        arg0_l = (ByteArray)Funcs.GetObj(L, 1);
        arg0 = arg0_l.bytes;
      } else if (LuaDLL.lua_isstring(L,1)) {
        arg0 = LuaDLL.lua_tolstring(L, 1);
      } else {
        arg0 = null;
      }
      UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromMemoryAsync(arg0);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromMemory(IntPtr L) {
      System.Byte[] arg0 = null;
      ByteArray arg0_l = null;
      // Same byte-source rules as LoadFromMemoryAsync; the synchronous call pushes the bundle
      // instead of a request.
      if (LuaDLL.lua_isuserdata(L, 1)) {
        arg0_l = (ByteArray)Funcs.GetObj(L, 1);
        arg0 = arg0_l.bytes;
      } else if (LuaDLL.lua_isstring(L,1)) {
        arg0 = LuaDLL.lua_tolstring(L, 1);
      } else {
        arg0 = null;
      }
      System.UInt32 arg1 = 0;
      arg1 = (UInt32)LuaDLL.lua_tonumber(L, 2);
      UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromMemory(arg0,arg1);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadFromMemory_2(IntPtr L) {
      // Byte source only, as in LoadFromMemoryAsync_2, loaded synchronously.
      System.Byte[] arg0 = null;
      ByteArray arg0_l = null;
      if (LuaDLL.lua_isuserdata(L, 1)) {
        arg0_l = (ByteArray)Funcs.GetObj(L, 1);
        arg0 = arg0_l.bytes;
      } else if (LuaDLL.lua_isstring(L,1)) {
        arg0 = LuaDLL.lua_tolstring(L, 1);
      } else {
        arg0 = null;
      }
      UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromMemory(arg0);
      if (o == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, o);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Contains(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      // Position 2 holds the asset name; position 1 is the bundle.
      arg0 = LuaDLL.lua_tostring(L, 2);
      System.Boolean ret = o.Contains(arg0);
      // The answer from Contains goes back as a Lua boolean.
      LuaDLL.lua_pushboolean(L, ret);
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAsset(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      // Untyped overload; LoadAsset_2 adds a type filter from position 3.
      UnityEngine.Object ret = o.LoadAsset(arg0);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAsset_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      System.Type arg1 = null;
      // nil at position 3 passes a null Type. Any other value must map through Funcs.GetObj to a
      // System.Type, or the cast throws.
      if (LuaDLL.lua_isnil(L, 3)) {
        arg1 = null;
      } else {
        arg1 = (System.Type)Funcs.GetObj(L, 3);
      }
      UnityEngine.Object ret = o.LoadAsset(arg0,arg1);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetAsync(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      // Pushes the AssetBundleRequest, not the asset.
      UnityEngine.AssetBundleRequest ret = o.LoadAssetAsync(arg0);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetAsync_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      // Name at position 2 and optional type at position 3, as in LoadAsset_2.
      arg0 = LuaDLL.lua_tostring(L, 2);
      System.Type arg1 = null;
      if (LuaDLL.lua_isnil(L, 3)) {
        arg1 = null;
      } else {
        arg1 = (System.Type)Funcs.GetObj(L, 3);
      }
      UnityEngine.AssetBundleRequest ret = o.LoadAssetAsync(arg0,arg1);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetWithSubAssets(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      UnityEngine.Object[] ret = o.LoadAssetWithSubAssets(arg0);
      int count = 0;
      // Builds a 1-based Lua array. For each element the value is pushed first, then the key.
      // lua_insert(-2) moves the key under the value so the stack reads table, key, value.
      // lua_settable(-3) then stores table[key] = value and pops both, leaving the table on top
      // for the return. For two sub-assets the keys are 1 and 2.
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        // count increments for every element, null or not, so key i+1 always pairs with ret[i].
        if (ret[i] == null) {
          LuaStatic.AddGameObject2Lua(L, null);
        } else {
          LuaStatic.AddGameObject2Lua(L, ret[i]);
        }
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetWithSubAssets_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      System.Type arg1 = null;
      if (LuaDLL.lua_isnil(L, 3)) {
        arg1 = null;
      } else {
        arg1 = (System.Type)Funcs.GetObj(L, 3);
      }
      // Same table building as LoadAssetWithSubAssets, with the optional type taken from position
      // 3.
      UnityEngine.Object[] ret = o.LoadAssetWithSubAssets(arg0,arg1);
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        if (ret[i] == null) {
          LuaStatic.AddGameObject2Lua(L, null);
        } else {
          LuaStatic.AddGameObject2Lua(L, ret[i]);
        }
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetWithSubAssetsAsync(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      arg0 = LuaDLL.lua_tostring(L, 2);
      // Pushes the request object; the sub-assets are not packed into a table here.
      UnityEngine.AssetBundleRequest ret = o.LoadAssetWithSubAssetsAsync(arg0);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAssetWithSubAssetsAsync_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.String arg0 = null;
      // Name at position 2 and optional type at position 3, handled as in LoadAsset_2.
      arg0 = LuaDLL.lua_tostring(L, 2);
      System.Type arg1 = null;
      if (LuaDLL.lua_isnil(L, 3)) {
        arg1 = null;
      } else {
        arg1 = (System.Type)Funcs.GetObj(L, 3);
      }
      UnityEngine.AssetBundleRequest ret = o.LoadAssetWithSubAssetsAsync(arg0,arg1);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAllAssets(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Takes no argument beyond the bundle. Results are packed into a 1-based table as in
      // LoadAssetWithSubAssets.
      UnityEngine.Object[] ret = o.LoadAllAssets();
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        if (ret[i] == null) {
          LuaStatic.AddGameObject2Lua(L, null);
        } else {
          LuaStatic.AddGameObject2Lua(L, ret[i]);
        }
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAllAssets_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.Type arg0 = null;
      // The optional type sits at position 2 here, because there is no name argument.
      if (LuaDLL.lua_isnil(L, 2)) {
        arg0 = null;
      } else {
        arg0 = (System.Type)Funcs.GetObj(L, 2);
      }
      UnityEngine.Object[] ret = o.LoadAllAssets(arg0);
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        if (ret[i] == null) {
          LuaStatic.AddGameObject2Lua(L, null);
        } else {
          LuaStatic.AddGameObject2Lua(L, ret[i]);
        }
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAllAssetsAsync(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Pushes the AssetBundleRequest for loading every asset.
      UnityEngine.AssetBundleRequest ret = o.LoadAllAssetsAsync();
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LoadAllAssetsAsync_2(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.Type arg0 = null;
      // Optional type at position 2, as in LoadAllAssets_2.
      if (LuaDLL.lua_isnil(L, 2)) {
        arg0 = null;
      } else {
        arg0 = (System.Type)Funcs.GetObj(L, 2);
      }
      UnityEngine.AssetBundleRequest ret = o.LoadAllAssetsAsync(arg0);
      if (ret == null) {
        LuaStatic.AddGameObject2Lua(L, null);
      } else {
        LuaStatic.AddGameObject2Lua(L, ret);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Unload(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      System.Boolean arg0 = false;
      // lua_toboolean follows Lua truthiness: only nil and false give false. A missing argument
      // therefore reads as false, while 0 counts as true.
      arg0 = LuaDLL.lua_toboolean(L, 2);
      o.Unload(arg0);
      // Returns 0 because nothing is pushed after Unload.
      return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int AllAssetNames(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Names are pushed directly with lua_pushstring rather than AddGameObject2Lua. They are then
      // stored with the same key, insert and settable sequence, giving a 1-based array of strings.
      System.String[] ret = o.AllAssetNames();
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        LuaDLL.lua_pushstring(L, ret[i]);
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetAllAssetNames(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Same string-array packing as AllAssetNames.
      System.String[] ret = o.GetAllAssetNames();
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        LuaDLL.lua_pushstring(L, ret[i]);
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetAllScenePaths(IntPtr L) {
      UnityEngine.AssetBundle o = Funcs.GetObj(L, 1) as UnityEngine.AssetBundle;
      if(o == null) {
        LuaStatic.traceback(L, "nullobj call");
        LuaDLL.lua_error(L);
        return 1;
      }
      // Scene paths are packed into a 1-based string array the same way.
      System.String[] ret = o.GetAllScenePaths();
      int count = 0;
      LuaDLL.lua_newtable(L);
      for (int i = 0; i < ret.Length; ++i) {
        LuaDLL.lua_pushstring(L, ret[i]);
        ++count;
        LuaDLL.lua_pushnumber(L, count);
        LuaDLL.lua_insert(L, -2);
        LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_isnil(IntPtr L) {
      // Reads the raw userdata address and looks it up in the shared objs map, keyed by that
      // address as a long. It skips Funcs.GetObj and the nullobj guard, so a stale handle gets an
      // answer instead of an error.
      IntPtr p = LuaDLL.lua_touserdata(L, 1);
      UnityEngine.AssetBundle o = null;
      object obj = null;
      // If the entry is found, pushes whether the stored bundle compares equal to null;
      // UnityEngine.Object's overloaded == makes that true for a destroyed bundle too. If no entry
      // is found, pushes true.
      if (objs.TryGetValue(p.ToInt64(), out obj)) {
       o = (UnityEngine.AssetBundle)(obj);
       LuaDLL.lua_pushboolean(L,o == null);
      }
      else {
        LuaDLL.lua_pushboolean(L,true);
      }
      return 1;
    }

    public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
      // Any initializeType other than the three handled cases does nothing.
      switch(initializeType) {
        case LuaInitializeType.LUA_REGISTER:
          Register(L);
          break;
        case LuaInitializeType.LUA_SET_MTLINK:
          SetMtLink(L);
          break;
        case LuaInitializeType.LUA_ADD_TYPE_NAME:
          // Records AssetBundle with the string-to-type mapper; this phase touches no Lua stack.
          LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AssetBundle));
          break;
      }
    }

    public static void Register(IntPtr L) {
      // Builds the method table: each pushcfunction and setfield pair stores one callback under
      // its Lua name and leaves the new table on top. Overloads appear under their suffixed names.
      LuaDLL.lua_newtable(L);
      LuaDLL.lua_pushcfunction(L, get_mainAsset);
      LuaDLL.lua_setfield(L, -2, "get_mainAsset");
      LuaDLL.lua_pushcfunction(L, get_isStreamedSceneAssetBundle);
      LuaDLL.lua_setfield(L, -2, "get_isStreamedSceneAssetBundle");
      LuaDLL.lua_pushcfunction(L, LoadFromFileAsync);
      LuaDLL.lua_setfield(L, -2, "LoadFromFileAsync");
      LuaDLL.lua_pushcfunction(L, LoadFromFileAsync_2);
      LuaDLL.lua_setfield(L, -2, "LoadFromFileAsync_2");
      LuaDLL.lua_pushcfunction(L, LoadFromFileAsync_3);
      LuaDLL.lua_setfield(L, -2, "LoadFromFileAsync_3");
      LuaDLL.lua_pushcfunction(L, LoadFromFile);
      LuaDLL.lua_setfield(L, -2, "LoadFromFile");
      LuaDLL.lua_pushcfunction(L, LoadFromFile_2);
      LuaDLL.lua_setfield(L, -2, "LoadFromFile_2");
      LuaDLL.lua_pushcfunction(L, LoadFromFile_3);
      LuaDLL.lua_setfield(L, -2, "LoadFromFile_3");
      LuaDLL.lua_pushcfunction(L, LoadFromMemoryAsync);
      LuaDLL.lua_setfield(L, -2, "LoadFromMemoryAsync");
      LuaDLL.lua_pushcfunction(L, LoadFromMemoryAsync_2);
      LuaDLL.lua_setfield(L, -2, "LoadFromMemoryAsync_2");
      LuaDLL.lua_pushcfunction(L, LoadFromMemory);
      LuaDLL.lua_setfield(L, -2, "LoadFromMemory");
      LuaDLL.lua_pushcfunction(L, LoadFromMemory_2);
      LuaDLL.lua_setfield(L, -2, "LoadFromMemory_2");
      LuaDLL.lua_pushcfunction(L, Contains);
      LuaDLL.lua_setfield(L, -2, "Contains");
      LuaDLL.lua_pushcfunction(L, LoadAsset);
      LuaDLL.lua_setfield(L, -2, "LoadAsset");
      LuaDLL.lua_pushcfunction(L, LoadAsset_2);
      LuaDLL.lua_setfield(L, -2, "LoadAsset_2");
      LuaDLL.lua_pushcfunction(L, LoadAssetAsync);
      LuaDLL.lua_setfield(L, -2, "LoadAssetAsync");
      LuaDLL.lua_pushcfunction(L, LoadAssetAsync_2);
      LuaDLL.lua_setfield(L, -2, "LoadAssetAsync_2");
      LuaDLL.lua_pushcfunction(L, LoadAssetWithSubAssets);
      LuaDLL.lua_setfield(L, -2, "LoadAssetWithSubAssets");
      LuaDLL.lua_pushcfunction(L, LoadAssetWithSubAssets_2);
      LuaDLL.lua_setfield(L, -2, "LoadAssetWithSubAssets_2");
      LuaDLL.lua_pushcfunction(L, LoadAssetWithSubAssetsAsync);
      LuaDLL.lua_setfield(L, -2, "LoadAssetWithSubAssetsAsync");
      LuaDLL.lua_pushcfunction(L, LoadAssetWithSubAssetsAsync_2);
      LuaDLL.lua_setfield(L, -2, "LoadAssetWithSubAssetsAsync_2");
      LuaDLL.lua_pushcfunction(L, LoadAllAssets);
      LuaDLL.lua_setfield(L, -2, "LoadAllAssets");
      LuaDLL.lua_pushcfunction(L, LoadAllAssets_2);
      LuaDLL.lua_setfield(L, -2, "LoadAllAssets_2");
      LuaDLL.lua_pushcfunction(L, LoadAllAssetsAsync);
      LuaDLL.lua_setfield(L, -2, "LoadAllAssetsAsync");
      LuaDLL.lua_pushcfunction(L, LoadAllAssetsAsync_2);
      LuaDLL.lua_setfield(L, -2, "LoadAllAssetsAsync_2");
      LuaDLL.lua_pushcfunction(L, Unload);
      LuaDLL.lua_setfield(L, -2, "Unload");
      LuaDLL.lua_pushcfunction(L, AllAssetNames);
      LuaDLL.lua_setfield(L, -2, "AllAssetNames");
      LuaDLL.lua_pushcfunction(L, GetAllAssetNames);
      LuaDLL.lua_setfield(L, -2, "GetAllAssetNames");
      LuaDLL.lua_pushcfunction(L, GetAllScenePaths);
      LuaDLL.lua_setfield(L, -2, "GetAllScenePaths");

      // get_isnil, and an unbind entry pointing at LuaStatic.dummyFunction, are added after the
      // AssetBundle members.
      LuaDLL.lua_pushcfunction(L, get_isnil);
      LuaDLL.lua_setfield(L, -2, "get_isnil");
      LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
      LuaDLL.lua_setfield(L, -2, "unbind");
      // RegisterClassTable receives the table on top of the stack for this type. The pop then
      // removes one value, which balances the lua_newtable above if RegisterClassTable leaves the
      // stack as it found it.
      LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AssetBundle));
      LuaDLL.lua_pop(L, 1);
    }

    /// <summary>
    /// Refers to the same dictionary instance as LuaStatic.objs, so get_isnil sees entries added
    /// anywhere through LuaStatic.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;


    public static void SetMtLink(IntPtr L) {
      // The value GetClassTable pushes stays at the bottom of this method's stack work. When
      // GetClassMetatable returns true, the metatable it pushed is set on that value and popped by
      // lua_setmetatable.
      LuaStatic.GetClassTable(L, typeof(UnityEngine.AssetBundle));
      if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AssetBundle))) {
        LuaDLL.lua_setmetatable(L, -2);
      }

      // New table, here called T1, becomes the Lua-facing type object: it gets a name field and
      // LuaStatic.GameObjectGC as __gc.
      LuaDLL.lua_newtable(L);
      LuaDLL.lua_pushstring(L, "AssetBundle");
      LuaDLL.lua_setfield(L, -2, "name");
      LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
      LuaDLL.lua_setfield(L, -2, "__gc");
      // Second new table, T2. createcstable is fetched, then the class table, T1 and T2 are copied
      // as its three arguments. Each copy uses index -4 because every push shifts the stack by
      // one.
      LuaDLL.lua_newtable(L);
      LuaDLL.lua_getglobal(L, "createcstable");
      LuaDLL.lua_pushvalue(L, -4);
      LuaDLL.lua_pushvalue(L, -4);
      LuaDLL.lua_pushvalue(L, -4);
      // pcall with 3 arguments and 0 results pops the function and its arguments, leaving class
      // table, T1, T2.
      LuaDLL.lua_pcall(L, 3, 0, 0);
      // T2 becomes the metatable of T1 and is popped, so T1 is now on top.
      LuaDLL.lua_setmetatable(L, -2);
      // package.loaded['UnityEngine.AssetBundle'] is set to T1, so require with that name returns
      // it. The stack then reads class table, T1, package, package.loaded.
      LuaDLL.lua_getglobal(L, "package");
      LuaDLL.lua_getfield(L, -1, "loaded");
      LuaDLL.lua_pushvalue(L, -3);
      LuaDLL.lua_setfield(L, -2, "UnityEngine.AssetBundle");

      // With package and package.loaded above it, T1 sits at -3. It is also bound to the global
      // AssetBundle when the mapper accepts that short name.
      if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AssetBundle")) {
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setglobal(L, "AssetBundle");
      }
      // Another copy of T1 is pushed for RegisterUserdataMetatable.
      LuaDLL.lua_pushvalue(L, -3);
      LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AssetBundle));
      // The five pops remove, from the top, that copy, package.loaded, package, T1 and the class
      // table, provided RegisterUserdataMetatable leaves the stack unchanged.
      LuaDLL.lua_pop(L, 5);
    }
  }
}
