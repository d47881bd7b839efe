/*
 * Exposes engine services to Lua as static callbacks, each reading its arguments from the Lua
 * stack, calling into game, UI, resource-cache or file-system code, and pushing results back. Most
 * handlers check argument types first and raise a Lua error with a descriptive message. Userdata
 * arguments are turned into Unity objects through LuaStatic.GetObj, which reports a traceback as
 * the error on failure. Lua callbacks are stored as registry references and later run on the main
 * Lua state wLua.L. That happens either once when a cooldown ends or after an asynchronous asset
 * unload.
 */
using System;
using System.IO.IsolatedStorage;
using LuaInterface;

public partial class GameLuaInterface
{
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetSupportPlaneHeight(System.IntPtr L)
	{
		// Vectors come from Lua as tables, so a table check is the only shape validation before
		// ReadVector3FromLua.
		if (!LuaDLL.lua_istable(L, 1))
		{
			LuaDLL.lua_pushstring(L, "GetSupportPlaneHeight: param 1 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Vector3 worldPos = LuaStatic.ReadVector3FromLua(L, 1);
		bool flag = false;
		// Two results go back to Lua: the height and the flag filled by the out parameter.
		float result = ECUtility.GetHostSupportPlaneHeight(worldPos, out flag);
		LuaDLL.lua_pushnumber(L, result);
		LuaDLL.lua_pushboolean(L, flag);
		return 2;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int CheckArcPointAvailable(System.IntPtr L)
	{
		if (!LuaDLL.lua_istable(L, 1))
		{
			LuaDLL.lua_pushstring(L, "CheckArcPointAvailable: param 1 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_istable(L, 2))
		{
			LuaDLL.lua_pushstring(L, "CheckArcPointAvailable: param 2 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_istable(L, 3))
		{
			LuaDLL.lua_pushstring(L, "CheckArcPointAvailable: param 3 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Vector3 pt_a = LuaStatic.ReadVector3FromLua(L, 1);
		UnityEngine.Vector3 pt_b = LuaStatic.ReadVector3FromLua(L, 2);
		UnityEngine.Vector3 pt_c = LuaStatic.ReadVector3FromLua(L, 3);
		// All three points must be tables; the single boolean from ECUtility is the only result.
		bool b = ECUtility.CheckArcPointAvailable(pt_a, pt_b, pt_c);
		LuaDLL.lua_pushboolean(L, b);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int CheckLinePointAvailable(System.IntPtr L)
	{
		if (!LuaDLL.lua_istable(L, 1))
		{
			LuaDLL.lua_pushstring(L, "CheckLinePointAvailable: param 1 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_istable(L, 2))
		{
			LuaDLL.lua_pushstring(L, "CheckLinePointAvailable: param 2 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Vector3 pt1 = LuaStatic.ReadVector3FromLua(L, 1);
		UnityEngine.Vector3 pt2 = LuaStatic.ReadVector3FromLua(L, 2);
		// pt3 starts as a copy of the first point and is passed by ref, so Lua gets back whatever
		// ECUtility leaves in it.
		UnityEngine.Vector3 pt3 = pt1;
		bool result = ECUtility.CheckLinePointAvailable(pt1, pt2, ref pt3);
		LuaDLL.lua_pushboolean(L, result);
		// Only x and z of the adjusted point are returned, after the boolean, making three
		// results; y is dropped.
		LuaDLL.lua_pushnumber(L, pt3.x);
		LuaDLL.lua_pushnumber(L, pt3.z);
		return 3;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddCoolDownComponent(System.IntPtr L)
	{
		// The argument count decides whether slot 4 is checked and read, so a gray sprite is used
		// only when exactly four arguments are passed.
		int num = LuaDLL.lua_gettop(L);
		if (!LuaDLL.lua_isuserdata(L, 1))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponent: param 1 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isnumber(L, 2))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponent: param 2 must be int");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isboolean(L, 3))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponent: param 3 must be boolean");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (num == 4 && !LuaDLL.lua_isuserdata(L, 4))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponent: param 4 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
		UnityEngine.GameObject gameObject = null;
		object obj = null;
		// On lookup failure the traceback is what gets raised, not a message naming the parameter.
		if (LuaStatic.GetObj(ptr, out obj))
		{
			gameObject = (UnityEngine.GameObject)obj;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		// The target must already carry a UISprite before a cooldown component is attached.
		if (gameObject.GetComponent<UISprite>() == null)
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponent: gameobject must have UISprite Component");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.GameObject gameObject2 = null;
		if (num == 4)
		{
			ptr = LuaDLL.lua_touserdata(L, 4);
			obj = null;
			if (LuaStatic.GetObj(ptr, out obj))
			{
				gameObject2 = (UnityEngine.GameObject)obj;
			}
			else
			{
				LuaStatic.traceback(L, "Lua traceback:");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (gameObject2.GetComponent<UISprite>() == null)
			{
				LuaDLL.lua_pushstring(L, "AddCoolDownComponent: gray gameobject must have UISprite Component");
				LuaDLL.lua_error(L);
				return 1;
			}
		}
		// An existing cooldown component is reused and reconfigured, so calling this twice on one
		// object never stacks components.
		CoolDownComponet coolDownComponet = gameObject.GetComponent<CoolDownComponet>();
		if (coolDownComponet == null)
		{
			coolDownComponet = gameObject.AddComponent<CoolDownComponet>();
		}
		int cDIndex = LuaDLL.lua_tointeger(L, 2);
		bool isForward = LuaDLL.lua_toboolean(L, 3);
		if (coolDownComponet != null)
		{
			coolDownComponet.CDIndex = cDIndex;
			coolDownComponet.IsForward = isForward;
		}
		if (gameObject2 != null)
		{
			// The gray sprite is only ever set, never cleared, so a call without slot 4 leaves any
			// earlier GraySprite in place.
			coolDownComponet.GraySprite = gameObject2.GetComponent<UISprite>();
		}
		// The object is activated after setup, so an inactive target becomes visible as soon as
		// the cooldown is configured.
		gameObject.SetActive(true);
		return 0;
	}

	/// <summary>
	/// Turns the Lua function at nCallBackIndex into a one-shot OnOver delegate, keeping it alive
	/// through a registry reference.
	/// </summary>
	private static CoolDownComponet.OnOver SetCoolDownComponetOverCallback(System.IntPtr L, int nCallBackIndex)
	{
		LuaDLL.lua_pushvalue(L, nCallBackIndex);
		// luaL_ref pops the copy pushed just above, so the caller's stack is left as it was.
		int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
		return delegate()
		{
			// Once the delegate has fired, callbackRef is LUA_NOREF, so later invocations return
			// here and do nothing.
			if (wLua.L == null || callbackRef == LUAREF.LUA_NOREF)
			{
				return;
			}
			// The callback runs on the main state from wLua, not on the L that created it, because
			// the delegate may fire long after this call returned.
			System.IntPtr mainL = wLua.L.L;
			LuaDLL.lua_rawgeti(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			// The reference is released before the call, so the function runs at most once even if
			// OnOver is raised again.
			LuaDLL.luaL_unref(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			callbackRef = LUAREF.LUA_NOREF;
			if (LuaDLL.lua_isnil(mainL, -1) || !LuaDLL.lua_isfunction(mainL, -1))
			{
				// A registry slot holding something other than a function is popped so the main
				// stack stays balanced.
				LuaDLL.lua_pop(mainL, 1);
			}
			else
			{
				wLua.L.Call(0);
			}
		};
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddCoolDownComponentWithOverCB(System.IntPtr L)
	{
		if (!LuaDLL.lua_isuserdata(L, 1))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: param 1 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isnumber(L, 2))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: param 2 must be int");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isboolean(L, 3))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: param 3 must be boolean");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Slots 4 and 5 may be nil; any other non-matching type is rejected.
		if (!LuaDLL.lua_isnil(L, 4) && !LuaDLL.lua_isuserdata(L, 4))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: param 4 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isnil(L, 5) && !LuaDLL.lua_isfunction(L, 5))
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: param 5 must be function");
			LuaDLL.lua_error(L);
			return 1;
		}
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
		UnityEngine.GameObject gameObject = null;
		object obj = null;
		if (LuaStatic.GetObj(ptr, out obj))
		{
			gameObject = (UnityEngine.GameObject)obj;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (gameObject.GetComponent<UISprite>() == null)
		{
			LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: gameobject must have UISprite Component");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Both values are read before the optional gray object is resolved; neither depends on it.
		int cDIndex = LuaDLL.lua_tointeger(L, 2);
		bool isForward = LuaDLL.lua_toboolean(L, 3);
		UnityEngine.GameObject gameObject2 = null;
		if (!LuaDLL.lua_isnil(L, 4))
		{
			ptr = LuaDLL.lua_touserdata(L, 4);
			obj = null;
			if (LuaStatic.GetObj(ptr, out obj))
			{
				gameObject2 = (UnityEngine.GameObject)obj;
			}
			else
			{
				LuaStatic.traceback(L, "Lua traceback:");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (gameObject2.GetComponent<UISprite>() == null)
			{
				LuaDLL.lua_pushstring(L, "AddCoolDownComponentWithOverCB: gray gameobject must have UISprite Component");
				LuaDLL.lua_error(L);
				return 1;
			}
		}
		CoolDownComponet coolDownComponet = gameObject.GetComponent<CoolDownComponet>();
		if (coolDownComponet == null)
		{
			coolDownComponet = gameObject.AddComponent<CoolDownComponet>();
		}
		// onOver is replaced only when a function is given; a nil slot 5 leaves any earlier
		// callback on a reused component in place.
		if (coolDownComponet != null && LuaDLL.lua_isfunction(L, 5))
		{
			coolDownComponet.onOver = GameLuaInterface.SetCoolDownComponetOverCallback(L, 5);
		}
		if (coolDownComponet != null)
		{
			coolDownComponet.CDIndex = cDIndex;
			coolDownComponet.IsForward = isForward;
		}
		if (gameObject2 != null)
		{
			coolDownComponet.GraySprite = gameObject2.GetComponent<UISprite>();
		}
		gameObject.SetActive(true);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddDieFlyEffect(System.IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		if (!LuaDLL.lua_isuserdata(L, 1))
		{
			LuaDLL.lua_pushstring(L, "AddDieFlyEffect: param 1 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_istable(L, 2))
		{
			LuaDLL.lua_pushstring(L, "AddDieFlyEffect: param 2 must be vector3");
			LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaDLL.lua_isstring(L, 3))
		{
			LuaDLL.lua_pushstring(L, "AddDieFlyEffect: param 3 must be string");
			LuaDLL.lua_error(L);
			return 1;
		}
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
		UnityEngine.GameObject gameObject = null;
		object obj = null;
		if (LuaStatic.GetObj(ptr, out obj))
		{
			gameObject = (UnityEngine.GameObject)obj;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		// An existing DieFlyEffect on the object is reused, and each call starts a new Play with
		// the given position and effect name.
		UnityEngine.Vector3 position = LuaStatic.ReadVector3FromLua(L, 2);
		string effectName = LuaDLL.lua_tostring(L, 3);
		DieFlyEffect dieFlyEffect = gameObject.GetComponent<DieFlyEffect>();
		if (dieFlyEffect == null)
		{
			dieFlyEffect = gameObject.AddComponent<DieFlyEffect>();
		}
		dieFlyEffect.Play(position, effectName);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddHudFollowCB(System.IntPtr L)
	{
		if (!LuaDLL.lua_isuserdata(L, 1))
		{
			LuaDLL.lua_pushstring(L, "AddHudFollowCB: param 1 must be gameobject");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Slot 2 may be nil; in that case luaL_ref yields LUA_REFNIL rather than a real reference.
		if (!LuaDLL.lua_isnil(L, 2) && !LuaDLL.lua_isfunction(L, 2))
		{
			LuaDLL.lua_pushstring(L, "AddHudFollowCB: param 2 must be function");
			LuaDLL.lua_error(L);
			return 1;
		}
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
		UnityEngine.GameObject gameObject = null;
		object obj = null;
		if (LuaStatic.GetObj(ptr, out obj))
		{
			gameObject = (UnityEngine.GameObject)obj;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Unlike the cooldown helpers, this one never adds the component; the object must already
		// have HUDFollowTarget.
		HUDFollowTarget hUDFollowTarget = gameObject.GetComponent<HUDFollowTarget>();
		if (hUDFollowTarget == null)
		{
			LuaDLL.lua_pushstring(L, "AddHudFollowCB: gameobject must have HUDFollowTarget Component");
			LuaDLL.lua_error(L);
			return 1;
		}
		LuaDLL.lua_pushvalue(L, 2);
		int cb_luaFunctionRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
		// The registry reference goes to the component; this method keeps no copy and does not
		// release it.
		hUDFollowTarget.SetCBWhenVisible(cb_luaFunctionRef);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int EnableHudText(System.IntPtr L)
	{
		// lua_toboolean treats nil or a missing argument as false, so calling with no argument
		// turns HUD text off.
		bool enableHudText_ = LuaDLL.lua_toboolean(L, 1);
		// This is a static flag, so it affects every ECObjectComponent at once.
		ECObjectComponent.EnableHudText = enableHudText_;
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int EnableIOLog(System.IntPtr L)
	{
		bool enable = LuaDLL.lua_toboolean(L, 1);
		AssetUtility.FileLoader.EnableLog(enable);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetIOLog(System.IntPtr L)
	{
		LuaDLL.lua_pushstring(L, AssetUtility.FileLoader.GetLog());
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int EnableResLog(System.IntPtr L)
	{
		bool enable = LuaDLL.lua_toboolean(L, 1);
		// Both flags default to false when their arguments are missing.
		bool logToScreen = LuaDLL.lua_toboolean(L, 2);
		AssetUtility.ResourceManager.EnableLog(enable, logToScreen);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetResLog(System.IntPtr L)
	{
		LuaDLL.lua_pushstring(L, AssetUtility.ResourceManager.GetLog());
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int FindResCache(System.IntPtr L)
	{
		// Always returns two values: the cached resource and its asset, or nil in place of either.
		string path = LuaDLL.lua_tostring(L, 1);
		ResCacheMan.entry entry;
		if (ResCacheMan.Instance.FindResCache(path, out entry))
		{
			LuaStatic.AddGameObject2Lua(L, entry.res);
			// The Unity object truth test is false for a null or destroyed asset, so such an asset
			// comes back as nil.
			if (entry.asset)
			{
				LuaStatic.AddGameObject2Lua(L, entry.asset);
			}
			else
			{
				LuaDLL.lua_pushnil(L);
			}
		}
		else
		{
			LuaDLL.lua_pushnil(L);
			LuaDLL.lua_pushnil(L);
		}
		return 2;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddResCache(System.IntPtr L)
	{
		string path = LuaDLL.lua_tostring(L, 1);
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 2);
		// A non-userdata or missing slot 2 gives a zero pointer, and the call ends without
		// touching the cache.
		if (ptr.ToInt64() == 0L)
		{
			return 1;
		}
		UnityEngine.Object obj = null;
		object obj2 = null;
		if (LuaStatic.GetObj(ptr, out obj2))
		{
			obj = (UnityEngine.Object)obj2;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Object asset = null;
		// The asset in slot 3 is optional; nil stores the entry with a null asset.
		if (!LuaDLL.lua_isnil(L, 3))
		{
			ptr = LuaDLL.lua_touserdata(L, 3);
			if (LuaStatic.GetObj(ptr, out obj2))
			{
				asset = (UnityEngine.Object)obj2;
			}
			else
			{
				LuaStatic.traceback(L, "Lua traceback:");
				LuaDLL.lua_error(L);
				return 1;
			}
		}
		ResCacheMan.Instance.AddResCache(path, obj, asset);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int UpdateResCache(System.IntPtr L)
	{
		int nLeaveFrameAtLeast = LuaDLL.lua_tointeger(L, 1);
		// The frame count goes straight to ResCacheMan, and its integer result is pushed
		// unchanged.
		int value = ResCacheMan.Instance.UpdateResCache(nLeaveFrameAtLeast);
		LuaDLL.lua_pushinteger(L, value);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int RemoveAllResCache(System.IntPtr L)
	{
		ResCacheMan.Instance.RemoveAll();
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetResCacheCount(System.IntPtr L)
	{
		int cacheCount = ResCacheMan.Instance.CacheCount;
		LuaDLL.lua_pushinteger(L, cacheCount);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int CreateFencingMesh(System.IntPtr L)
	{
		System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
		UnityEngine.GameObject gameObject = null;
		object obj = null;
		if (LuaStatic.GetObj(ptr, out obj))
		{
			gameObject = (UnityEngine.GameObject)obj;
		}
		else
		{
			LuaStatic.traceback(L, "Lua traceback:");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Slot 2 is read as a Lua array of vector tables; for three entries, Lua indices 1 to 3
		// fill array slots 0 to 2.
		int num = LuaDLL.lua_objlen(L, 2);
		UnityEngine.Vector3[] array = new UnityEngine.Vector3[num];
		for (int i = 1; i <= num; i++)
		{
			// Each element is pushed, read at the stack top and popped again, so the stack is the
			// same after every iteration.
			LuaDLL.lua_rawgeti(L, 2, i);
			array[i - 1] = LuaStatic.ReadVector3FromLua(L, -1);
			LuaDLL.lua_pop(L, 1);
		}
		// An empty table yields a zero-length array, which is still passed to CreateMesh.
		ECFenceingMesh.CreateMesh(gameObject, array);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int SetShakeDetectorParam(System.IntPtr L)
	{
		// All three values are read as Lua numbers and narrowed to float; missing arguments read
		// as 0.
		float shake_threshold = (float)LuaDLL.lua_tonumber(L, 1);
		float shakeTimeInSec = (float)LuaDLL.lua_tonumber(L, 2);
		float time_step = (float)LuaDLL.lua_tonumber(L, 3);
		ShakeDetector.SetParam(shake_threshold, shakeTimeInSec, time_step);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int CreateDirectoryForFile(System.IntPtr L)
	{
		if (!LuaDLL.lua_isstring(L, 1))
		{
			LuaDLL.lua_pushstring(L, "CreateDirectoryForFile: param 1 must be string");
			LuaDLL.lua_error(L);
			return 1;
		}
		string path = LuaDLL.lua_tostring(L, 1);
		try
		{
			// Only the parent directory is created; for "a/b/c.txt" that is "a/b". CreateDirectory
			// succeeds if it already exists.
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
		}
		catch (ArgumentException)
		{
		}
		catch (System.IO.IOException)
		{
		}
		catch (IsolatedStorageException)
		{
		}
		catch (UnauthorizedAccessException)
		{
		}
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int EmptyDirectory(System.IntPtr L)
	{
		if (!LuaDLL.lua_isstring(L, 1))
		{
			LuaDLL.lua_pushstring(L, "EmptyDirectory: param 1 must be string");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Recursive deletion is the default; only an explicit boolean in slot 2 changes it.
		bool recursive = true;
		if (LuaDLL.lua_isboolean(L, 2))
		{
			recursive = LuaDLL.lua_toboolean(L, 2);
		}
		string path = LuaDLL.lua_tostring(L, 1);
		try
		{
			// Directory.Delete removes the directory itself along with, when recursive, everything
			// under it; a missing directory raises an IOException subtype that is swallowed below.
			System.IO.Directory.Delete(path, recursive);
		}
		catch (System.IO.IOException)
		{
		}
		catch (IsolatedStorageException)
		{
		}
		catch (UnauthorizedAccessException)
		{
		}
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int IsRunningInEditor(System.IntPtr L)
	{
		// Always reports false, whatever the platform.
		LuaDLL.lua_pushboolean(L, false);
		return 1;
	}
	/// <summary>
	/// Walks the whole hierarchy depth first, including inactive children, raising curDepth to the
	/// largest UIWidget depth seen.
	/// </summary>
	private static void GetMaxNGUIDepthRecursively_internal(UnityEngine.Transform objTrans, ref int curDepth)
	{
		UIWidget component = objTrans.GetComponent<UIWidget>();
		if (component != null)
		{
			curDepth = System.Math.Max(component.depth, curDepth);
		}
		for (int i = 0; i < objTrans.childCount; i++)
		{
			GameLuaInterface.GetMaxNGUIDepthRecursively_internal(objTrans.GetChild(i), ref curDepth);
		}
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetMaxNGUIDepthRecursively(System.IntPtr L)
	{
		// A null object ends the call with no return values, which Lua sees as nil.
		UnityEngine.GameObject gameObject = (UnityEngine.GameObject)Funcs.GetObj(L, 1);
		if (gameObject == null)
		{
			return 0;
		}
		// Starting at 0 means a hierarchy with no widgets, or only negative depths, reports 0;
		// depths 3, 7 and -2 report 7.
		int value = 0;
		GameLuaInterface.GetMaxNGUIDepthRecursively_internal(gameObject.transform, ref value);
		LuaDLL.lua_pushinteger(L, value);
		return 1;
	}
	/// <summary>
	/// Shifts every UIWidget depth in the hierarchy by the same amount, so their relative order is
	/// unchanged; depth 5 with a diff of -2 becomes 3.
	/// </summary>
	private static void AddNGUIDepthRecursively_internal(UnityEngine.Transform objTrans, int depthDiff)
	{
		UIWidget component = objTrans.GetComponent<UIWidget>();
		if (component != null)
		{
			component.depth += depthDiff;
		}
		for (int i = 0; i < objTrans.childCount; i++)
		{
			GameLuaInterface.AddNGUIDepthRecursively_internal(objTrans.GetChild(i), depthDiff);
		}
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int AddNGUIDepthRecursively(System.IntPtr L)
	{
		UnityEngine.GameObject gameObject = (UnityEngine.GameObject)Funcs.GetObj(L, 1);
		if (gameObject == null)
		{
			return 0;
		}
		// The object is checked before the number, so a null object returns quietly even when slot
		// 2 is invalid.
		if (!LuaDLL.lua_isnumber(L, 2))
		{
			LuaDLL.lua_pushstring(L, "AddNGUIDepthRecursively: param 2 must be number");
			LuaDLL.lua_error(L);
			return 0;
		}
		int depthDiff = LuaDLL.lua_tointeger(L, 2);
		GameLuaInterface.AddNGUIDepthRecursively_internal(gameObject.transform, depthDiff);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int NewGUID(System.IntPtr L)
	{
		// Formatted with Guid's default "D" layout: 32 hex digits in hyphenated groups.
		string value = System.Guid.NewGuid().ToString();
		LuaDLL.lua_pushstring(L, value);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetProgramCurrentVersionInfo(System.IntPtr L)
	{
		// Returns three strings: the value attribute of the local version element, then the name
		// and content attributes of its description child.
		System.Security.SecurityElement localVersionSE = ProgramUpdate.LocalVersionSE;
		LuaDLL.lua_pushstring(L, localVersionSE.Attributes["value"].ToString());
		LuaDLL.lua_pushstring(L, localVersionSE.SearchForChildByTag("description").Attributes["name"].ToString());
		LuaDLL.lua_pushstring(L, localVersionSE.SearchForChildByTag("description").Attributes["content"].ToString());
		return 3;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetResBaseVersionInfo(System.IntPtr L)
	{
		// A single string built from the patcher's local version object.
		LuaDLL.lua_pushstring(L, PatcherSpace.Patcher.instance().getLocalVersion().ToString());
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int IsEvaluation(System.IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, EntryPoint.Instance.IsEvaluation());
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int IsForceGuest(System.IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, EntryPoint.Instance.IsForceGuest());
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetPreviewSwitch(System.IntPtr L)
	{
		// The preview switch, its setter and CanTurnOffPreviewSwitch all go through ProgramUpdate,
		// while GetPreviewState reads ECGame's current state.
		bool previewSwitch = ProgramUpdate.GetPreviewSwitch();
		LuaDLL.lua_pushboolean(L, previewSwitch);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int SetPreviewSwitch(System.IntPtr L)
	{
		bool flag = LuaDLL.lua_toboolean(L, 1);
		ProgramUpdate.SetPreviewSwitch(flag);
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int CanTurnOffPreviewSwitch(System.IntPtr L)
	{
		bool b = ProgramUpdate.CanTurnOffPreviewSwitch();
		LuaDLL.lua_pushboolean(L, b);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int GetPreviewState(System.IntPtr L)
	{
		bool previewState = ECGame.Instance.PreviewState;
		LuaDLL.lua_pushboolean(L, previewState);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int Vibrate(System.IntPtr L)
	{
		bool value = false;
		value = true;
		// Lua always receives true after the vibration request.
		UnityEngine.Handheld.Vibrate();
		LuaDLL.lua_pushboolean(L, value);
		return 1;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int ReleaseAll(System.IntPtr L)
	{
		// Only a flag is set here; the release work is left to EntryPoint.
		EntryPoint.SetReleaseAllFlag();
		return 0;
	}

	/// <summary>
	/// Waits for Unity to finish unloading unused assets, then one more frame, before asking the
	/// resource manager to release bundles whose assets are gone.
	/// </summary>
	private static System.Collections.IEnumerator UnloadUnusedAssetsCoroutine(int callbackRef)
	{
		yield return UnityEngine.Resources.UnloadUnusedAssets();
		yield return null;
		AssetUtility.ResourceManager.Instance.CheckReleaseBundleAfterAssetReleased();
		// The callback runs only while a main Lua state exists; it is looked up and called on that
		// state.
		if (wLua.L != null)
		{
			System.IntPtr l = wLua.L.L;
			LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			// The reference is released before the call, so the callback fires once; a
			// non-function value is popped to keep the stack balanced.
			LuaDLL.luaL_unref(l, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			if (LuaDLL.lua_isfunction(l, -1))
			{
				// PCall runs the callback in protected mode with no arguments and no results.
				wLua.L.PCall(0, 0);
			}
			else
			{
				LuaDLL.lua_pop(l, 1);
			}
		}
		yield break;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int UnloadUnusedAssets(System.IntPtr L)
	{
		// luaL_ref pops whatever is on top of the stack, so the callback must be the last argument
		// passed.
		int num = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
		// The coroutine runs on EntryPoint, so this returns at once and the callback fires in a
		// later frame.
		EntryPoint.Instance.StartCoroutine(GameLuaInterface.UnloadUnusedAssetsCoroutine(num));
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int SetMaxResCacheCount(System.IntPtr L)
	{
		// The limit is stored straight into ResCacheMan with no range check here.
		int max_cache_count = LuaDLL.lua_tointeger(L, 1);
		ResCacheMan.Instance.max_cache_count = max_cache_count;
		return 0;
	}
    [MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int SetMaxResCacheTime(System.IntPtr L)
	{
		// The value is narrowed to float and written directly; how ResCacheMan uses it is up to
		// that class.
		float max_cache_time = (float)LuaDLL.lua_tofloat(L, 1);
		ResCacheMan.Instance.max_cache_time = max_cache_time;
		return 0;
	}
}
