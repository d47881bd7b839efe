/*
 * Exposes engine features to Lua as static lua_CFunction callbacks: asset loading, behaviors and
 * timers on scene objects, global timers, regions, screenshots, component attachment and
 * lightmaps. Each callback reads its arguments from the Lua stack by position and checks some of
 * them. On bad input it raises a Lua error. Its return value is the number of results it pushed.
 * Lua functions passed in are pinned with luaL_ref in the registry, and the integer reference goes
 * to a delegate or component; the delegates shown here later fetch the function on wLua.L.L, unref
 * it and call it. Loader defaults and the artificial load delay are static fields shared by the
 * setters below and LuaAsyncLoadResource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using AssetUtility;
using UnityEngine;
using System.Threading;
using System.Linq;


public partial class GameLuaInterface
{
    #region//??
    /// <summary>
    /// Compares the top two stack values with == on object-typed locals, which in C# is reference
    /// identity rather than Equals, and pushes the boolean as the single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    static int Equals(IntPtr L)
    {
        object o1 = LuaInterface.Funcs.GetObj(L, -1);
        object o2 = LuaInterface.Funcs.GetObj(L, -2);
        LuaInterface.LuaDLL.lua_pushboolean(L, o1 == o2);

        return 1;
    }
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int PauseTrigger(IntPtr L)
	{
		int type = 0;
		string action;
		if(LuaInterface.LuaDLL.lua_isnumber(L,1))
		type = (int)LuaInterface.LuaDLL.lua_tointeger(L,1);
		
		action = "";
		if(LuaInterface.LuaDLL.lua_isstring(L,2))
		action = LuaInterface.LuaDLL.lua_tostring(L,2);

		return 0;
	}
	/// <summary>
	/// Sets the fallback for LuaAsyncLoadResource's fourth argument when that argument is not a
	/// boolean; lua_toboolean treats every value except nil and false as true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int SetDefaultSyncIO(IntPtr L)
	{
		bool bVal = LuaInterface.LuaDLL.lua_toboolean(L, 1);
		m_bDefaultSyncIO = bVal;
		return 0;
	}
    /// <summary>
    /// Sets the fallback for LuaAsyncLoadResource's fifth argument, read the same way as
    /// SetDefaultSyncIO.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    static int SetDefaultCreateImmidiate(IntPtr L)
    {
        bool bVal = LuaInterface.LuaDLL.lua_toboolean(L, 1);
        m_bDefaultCreateImmediate = bVal;
        return 0;
    }
	/// <summary>
	/// Forwards a number to the loader as a float; a non-number argument reads as 0 under
	/// lua_tonumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int SetLoadTimeLimit(IntPtr L)
	{
		double limit = LuaInterface.LuaDLL.lua_tonumber(L, 1);
		AssetUtility.ResourceLoader.LoadTimeLimit = (float)limit;
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int SetCreateImmidiateThreshold(IntPtr L)
	{
		int val = LuaInterface.LuaDLL.lua_tointeger(L, 1);
		AssetUtility.ResourceLoader.CreateImmidiateThreshold = val;
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int EnableCreateImmidiateThreshold(IntPtr L)
	{
		AssetUtility.ResourceLoader.EnableCreateImmidiateThreshold = LuaInterface.LuaDLL.lua_toboolean(L, 1);
		return 0;
	}
    /// <summary>
    /// A delay of exactly 0 makes LuaAsyncLoadResource pass its callback straight to the loader;
    /// any other value routes results through the randomized delay wrapper. The flag decides
    /// whether loads that finish inside the load call itself are delayed too.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    static int SetResDelay(IntPtr L)
    {
        double delay = LuaInterface.LuaDLL.lua_tonumber(L, 1);
        bool bDelayOnCache = LuaInterface.LuaDLL.lua_toboolean(L, 2);
        m_resDelay = (float)delay;
        m_resDelayOnCache = bDelayOnCache;
        return 0;
    }
    /// <summary>
    /// Returns two values, the delay and the delay-on-cache flag, in the order SetResDelay takes
    /// them.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    static int GetResDelay(IntPtr L)
    {
        LuaInterface.LuaDLL.lua_pushnumber(L, m_resDelay);
        LuaInterface.LuaDLL.lua_pushboolean(L, m_resDelayOnCache);
        return 2;
    }
    /// <summary>
    /// Coroutine that must be started through StartCoroutine; WaitForSeconds counts scaled game
    /// time before the asset is handed to the callback.
    /// </summary>
    static System.Collections.IEnumerator DelayCallOnLoadFinish(float delay, Action<UnityEngine.Object> callback, UnityEngine.Object asset)
    {
        yield return new WaitForSeconds(delay);
        callback(asset);
    }
	/// <summary>
	/// Arguments: resource name, callback function, then optional cleanup flag (default true),
	/// sync-IO flag, create-immediate flag and integer priority (default 0). The optional flags
	/// fall back to their defaults unless they are actual booleans. The callback later receives the
	/// asset, or nil if loading failed, and is run at most once.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int LuaAsyncLoadResource(IntPtr L)
	{
		if (!LuaInterface.LuaDLL.lua_isstring(L, 1))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "LuaAsyncLoadResource: first param must be string");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaInterface.LuaDLL.lua_isfunction(L, 2))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "LuaAsyncLoadResource: second param must be function");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		string resname = LuaInterface.LuaDLL.lua_tostring(L, 1);
		bool cleanupRes = true;
		if (LuaInterface.LuaDLL.lua_isboolean(L, 3)) { cleanupRes = LuaInterface.LuaDLL.lua_toboolean(L, 3); }
		bool syncio = m_bDefaultSyncIO;
		if (LuaInterface.LuaDLL.lua_isboolean(L, 4)) { syncio = LuaInterface.LuaDLL.lua_toboolean(L, 4); }
        bool createImmediate = m_bDefaultCreateImmediate;
        if (LuaInterface.LuaDLL.lua_isboolean(L, 5)) { createImmediate = LuaInterface.LuaDLL.lua_toboolean(L, 5); }
		int priority = 0;
		if (LuaInterface.LuaDLL.lua_isnumber(L, 6)) { priority = LuaInterface.LuaDLL.lua_tointeger(L, 6); }
		
		// Pins a copy of the Lua callback in the registry, so it stays alive after this C function
		// returns, until the delegate below releases it.
		LuaInterface.LuaDLL.lua_pushvalue(L,2);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		
		string backtrace = string.Empty;
		// The closure captures callbackRef as a variable. Setting it to LUA_NOREF after the first
		// run makes any later invocation return at the guard.
		Action<UnityEngine.Object> callback = delegate(UnityEngine.Object asset)
		{
			if (wLua.L == null || callbackRef == LUAREF.LUA_NOREF)return;
			System.IntPtr mainL = wLua.L.L;
			LuaDLL.lua_rawgeti(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			// The reference is released right after the function is fetched and before the call,
			// so it is freed even if the Lua call fails.
			LuaDLL.luaL_unref(mainL, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
			callbackRef = LUAREF.LUA_NOREF;
			// A nil here means the registry slot no longer holds a function; the fetched nil is
			// popped to keep the stack balanced.
			if (LuaDLL.lua_isnil(mainL, -1))
			{
				LuaDLL.lua_pop(mainL, 1);
				return;
			}
			// Duplicates the function so that one copy remains below the call; the pops after the
			// call remove what is left, one value on success and two on failure.
			LuaDLL.lua_pushvalue(mainL, -1);
			if (asset != null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(mainL, asset);
			}
			else
			{
				// Pushes another copy of the function so that GetFunctionInfo can describe the
				// callback in the warning, then passes nil as the argument.
				LuaDLL.lua_pushvalue(mainL, -1);
				string info = wLua.L.GetFunctionInfo();
				Debug.LogWarning("LuaAsyncLoadResource failed to load: " + resname + ", cb: " + info);
				LuaDLL.lua_pushnil(mainL);
			}
			bool bCallOk = wLua.L.PCallWithFunctionInfo(1, 0);
			if (bCallOk)
			{
				LuaDLL.lua_pop(mainL, 1);
			}
			else
			{
				LuaDLL.lua_pop(mainL, 2);
			}
			return;
		};
		// Exact float comparison: only a delay set to 0 takes this direct path.
		if (m_resDelay == 0.0f)
		{
			if (cleanupRes)
            {
                AssetUtility.ResourceManager.AsyncLoadResourceAndCleanUp(resname, syncio, createImmediate, callback, priority);
            }
            else
            {
                AssetUtility.ResourceManager.AsyncLoadResource(resname, syncio, createImmediate, callback, priority);
            }
		}
        else
        {
            // Stays true only while the load call below is running, so the wrapper can tell a
            // result delivered during that call from one delivered later.
            bool bSyncReturnFlag = true;
            Action<UnityEngine.Object> delayCallback = delegate(UnityEngine.Object asset)
            {
                if (m_resDelayOnCache || !bSyncReturnFlag)
                {
                    // Delay is m_resDelay scaled by a factor in [0.5, 1.0): NextDouble gives
                    // [0,1), halved gives [0,0.5), plus 0.5. With m_resDelay 2 the wait falls
                    // between 1 and 2 seconds.
                    float delay = (m_resDelay * (float)(0.5 + new System.Random().NextDouble() / 2.0));
                    EntryPoint.Instance.StartCoroutine(DelayCallOnLoadFinish(delay, callback, asset));
                }
                else
                {
                    // Reached only when delay-on-cache is off and the loader answered during the
                    // load call; the callback then runs at once.
                    callback(asset);
                }
            };
            if (cleanupRes)
            {
                AssetUtility.ResourceManager.AsyncLoadResourceAndCleanUp(resname, syncio, createImmediate, delayCallback, priority);
            }
            else
            {
                AssetUtility.ResourceManager.AsyncLoadResource(resname, syncio, createImmediate, delayCallback, priority);
            }
            // Must come after the load call: results arriving from here on see false and are
            // always delayed.
            bSyncReturnFlag = false;
        }
		return 0;
	}
	/// <summary>
	/// Arguments: resource name and an optional cleanup flag (default true unless a boolean is
	/// given). Always returns one result, the asset or nil, and logs a warning on nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int LuaSyncLoadResource(IntPtr L)
	{
		if (!LuaInterface.LuaDLL.lua_isstring(L, 1))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "LuaSyncLoadResource: first param must be string");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		string resname = LuaInterface.LuaDLL.lua_tostring(L, 1);
		bool cleanupRes = true;
		if (LuaInterface.LuaDLL.lua_isboolean(L, 2)) { cleanupRes = LuaInterface.LuaDLL.lua_toboolean(L, 2); }
		UnityEngine.Object asset;
		if (cleanupRes)
		{
			asset = AssetUtility.ResourceManager.LoadResourceAndCleanUp(resname);
		}
		else
		{
			asset = AssetUtility.ResourceManager.LoadResource(resname);
		}
		if (asset != null)
		{
			LuaInterface.LuaStatic.AddGameObject2Lua(L, asset);
		}
		else
		{
			Debug.LogWarning("LuaSyncLoadResource failed to load: " + resname);
			LuaDLL.lua_pushnil(L);
		}
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int PrintResourceCache(IntPtr L)
	{
		AssetUtility.ResourceManager.PrintAllResources();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int PrintAllAsset(IntPtr L)
	{
		AssetUtility.ResourceManager.PrintAllAsset();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int ClearResourceCache(IntPtr L)
	{
        AssetUtility.ResourceManager.UnloadAllResources();
		return 0;
	}
	/// <summary>
	/// Any truthy argument lowers the file loader thread to BelowNormal; nil or false restores
	/// Normal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	static int SetFileLoaderLowPriority(IntPtr L)
	{
		bool vlow = LuaInterface.LuaDLL.lua_toboolean(L, 1);
		AssetUtility.FileLoader.SetThreadPriority(vlow ? System.Threading.ThreadPriority.BelowNormal : System.Threading.ThreadPriority.Normal);
		return 0;
	}

	/// <summary>
	/// Pins the function at nCallBackIndex and wraps it in a one-shot OnBehaviorFinsh delegate. A
	/// Clear state only releases the reference without calling Lua. Every other state fetches the
	/// function, releases the reference, and calls it with the state cast to int.
	/// </summary>
	static OnBehaviorFinsh SetBehaviorOnFinishCallback(IntPtr L, int nCallBackIndex)
	{
		LuaInterface.LuaDLL.lua_pushvalue(L, nCallBackIndex);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		return delegate(BehaviorFinishState FinishState)
		{
			if (wLua.L == null || callbackRef == LUAREF.LUA_NOREF)return;
			System.IntPtr mainL = wLua.L.L;
			if (FinishState == BehaviorFinishState.Clear)
			{
				LuaInterface.LuaDLL.luaL_unref(mainL, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
				callbackRef = LUAREF.LUA_NOREF;
			}
			else
			{
				LuaInterface.LuaDLL.lua_rawgeti(mainL, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
				LuaInterface.LuaDLL.luaL_unref(mainL, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
				LuaInterface.LuaDLL.lua_pushinteger(mainL, (int)FinishState);
				wLua.L.Call(1);
				callbackRef = LUAREF.LUA_NOREF;
			}
		};
	}
	// GameUtil.AddBehavior(gameObject, type, <该类行为的参数>, onFinish)：参数见各行为类的开头
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int AddBehavior(IntPtr L)
	{
		// Stack layout: 1 object, 2 behavior type, then exactly beh.ParamCount numbers, then an
		// optional finish function. The behavior is started before it is added to the object's
		// ECObjectComponent.
		if (!LuaInterface.LuaDLL.lua_isuserdata(L, 1))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "AddBehavior: param 1 must be gameobject");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaInterface.LuaDLL.lua_isnumber(L, 2))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "AddBehavior: param 2 must be number");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
		object objObj = null;
		ECObjectComponent ecObjectMgr = null;
		// ecObjectMgr stays null when the userdata is not a GameObject or has no
		// ECObjectComponent; the shared check below turns that into a traceback and a Lua error.
		if (LuaInterface.LuaStatic.GetObj(obj, out objObj) && objObj is GameObject)
		{
			ecObjectMgr = ((GameObject)objObj).GetComponent<ECObjectComponent>();
		}
		ECLuaBehavior beh = ECLuaBehavior.Create((BehaviorType)LuaInterface.LuaDLL.lua_tointeger(L, 2));
		if (ecObjectMgr == null || beh == null)
		{
			LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// The number of parameters comes from the behavior type. With ParamCount 2, numbers are
		// read from slots 3 and 4 and the callback from slot 5.
		float[] param = new float[beh.ParamCount];
		for (int i = 0; i < param.Length; ++i)
		{
			if (!LuaInterface.LuaDLL.lua_isnumber(L, 3 + i))
			{
				// The already created behavior is passed to ECBehaviorCache before the error is
				// raised for a non-number parameter.
				ECBehaviorCache.Instance.CacheBehavior(beh);
				LuaInterface.LuaDLL.lua_pushstring(L, "AddBehavior: param " + (3 + i) + " must be number");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			param[i] = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3 + i);
		}
		int nCallBackIndex = 3 + param.Length;
		// A non-function value in the callback slot, including an absent one, means the behavior
		// starts without a finish callback and nothing is pinned.
		beh.Start(param, LuaInterface.LuaDLL.lua_isfunction(L, nCallBackIndex) ? SetBehaviorOnFinishCallback(L, nCallBackIndex) : null);
		ecObjectMgr.AddBehavior(beh);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveBehavior(IntPtr L)
	{
		if (!LuaInterface.LuaDLL.lua_isuserdata(L, 1))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "RemoveBehavior: param 1 must be gameobject");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		if (!LuaInterface.LuaDLL.lua_isnumber(L, 2))
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "RemoveBehavior: param 2 must be number");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
		GameObject gameObj = null;
		object objObj = null;
		if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
		{
			// The direct cast raises InvalidCastException if the userdata wraps something other
			// than a GameObject.
			gameObj = (GameObject)objObj;
		}
		else
		{
			LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
		if (ecObjectMgr == null)
		{
			LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}

		int behaviorType = LuaInterface.LuaDLL.lua_tointeger(L, 2);
		// Removes the behavior of the given type and reports it as Cancel, so a finish callback
		// created by SetBehaviorOnFinishCallback is called with that state rather than just
		// released.
		ecObjectMgr.RemoveBehavior((BehaviorType)behaviorType, BehaviorFinishState.Cancel);
		return 0;
	}

    #endregion

    #region//??
    /// <summary>
    /// Arguments: object, interval, loop flag, callback function, optional cancel function. Returns
    /// the integer handle that RemoveTimer and ResetTimer take together with the same object.
    /// Interval and loop are read before the function check; a non-number interval reads as 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int AddTimer(IntPtr L)
    {
        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, string.Format("objptr {0}", obj));
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
        if (ecObjectMgr == null)
        {
            string notFindInRegister = gameObj.name + "has no ECObjectComponent";
            LuaInterface.LuaStatic.traceback(L, notFindInRegister);
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        float interval = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
        bool bLoop = LuaInterface.LuaDLL.lua_toboolean(L, 3);
        if (!LuaInterface.LuaDLL.lua_isfunction(L, 4))
        {
            string notFindInRegister = gameObj.name + "'s parameter 4 is not function!";
            LuaInterface.LuaStatic.traceback(L, notFindInRegister);
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        LuaInterface.LuaDLL.lua_pushvalue(L, 4);
        int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
        int cancelRef;
        // Any non-nil fifth value is pinned as the cancel reference, without checking that it is a
        // function.
        if (LuaInterface.LuaDLL.lua_isnil(L, 5))
        {
            cancelRef = LUAREF.LUA_NOREF;
        }
        else
        {
            LuaInterface.LuaDLL.lua_pushvalue(L, 5);
            cancelRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
        }
        // Both registry references are handed to the component; this method never releases them.
        int handle = ecObjectMgr.AddTimer(interval, bLoop, callbackRef, cancelRef);
        LuaInterface.LuaDLL.lua_pushinteger(L, handle);
        return 1;
    }
	/// <summary>
	/// Same layout as AddTimer without the object, so every argument moves down one slot. The timer
	/// lives on EntryPoint and its handle is used with RemoveGlobalTimer and ResetGlobalTimer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int AddGlobalTimer(IntPtr L)
	{
		float interval = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		bool bLoop = LuaInterface.LuaDLL.lua_toboolean(L, 2);
		if (!LuaInterface.LuaDLL.lua_isfunction(L, 3))
		{
			string notFindInRegister = "parameter 3 is not function!";
			LuaInterface.LuaStatic.traceback(L, notFindInRegister);
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}

		LuaInterface.LuaDLL.lua_pushvalue(L, 3);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		int cancelRef;
		if (LuaInterface.LuaDLL.lua_isnil(L, 4))
		{
			cancelRef = LUAREF.LUA_NOREF;
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 4);
			cancelRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		}
		int handle = EntryPoint.Instance.AddTimer(interval, bLoop, callbackRef, cancelRef, false);
		LuaInterface.LuaDLL.lua_pushinteger(L, handle);
		return 1;
	}
	/// <summary>
	/// Identical to AddGlobalTimer except for the true passed as the last AddTimer argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int AddGlobalLateTimer(IntPtr L)
	{
		float interval = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		bool bLoop = LuaInterface.LuaDLL.lua_toboolean(L, 2);
		if (!LuaInterface.LuaDLL.lua_isfunction(L, 3))
		{
			string notFindInRegister = "parameter 3 is not function!";
			LuaInterface.LuaStatic.traceback(L, notFindInRegister);
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushvalue(L, 3);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);

		int cancelRef;
		if (LuaInterface.LuaDLL.lua_isnil(L, 4))
		{
			cancelRef = LUAREF.LUA_NOREF;
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, 4);
			cancelRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		}
		int handle = EntryPoint.Instance.AddTimer(interval, bLoop, callbackRef, cancelRef, true);
		LuaInterface.LuaDLL.lua_pushinteger(L, handle);
		return 1;
	}
    /// <summary>
    /// Handles come from AddTimer on the same object; the object's ECObjectComponent is the one
    /// that owns them.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int RemoveTimer(IntPtr L)
    {
        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
        if (ecObjectMgr == null)
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        int handle = LuaInterface.LuaDLL.lua_tointeger(L, 2);
        ecObjectMgr.RemoveTimer(handle);
        return 0;
    }
	/// <summary>
	/// Takes only a handle returned by AddGlobalTimer or AddGlobalLateTimer, since both register
	/// with EntryPoint.Instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveGlobalTimer(IntPtr L)
	{
		int handle = LuaInterface.LuaDLL.lua_tointeger(L, 1);
		EntryPoint.Instance.RemoveTimer(handle);
		return 0;
	}
    /// <summary>
    /// Looks up the object's ECObjectComponent the same way RemoveTimer does and passes the handle
    /// to its ResetTimer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int ResetTimer(IntPtr L)
    {
        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
        if (ecObjectMgr == null)
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        int handle = LuaInterface.LuaDLL.lua_tointeger(L, 2);
        ecObjectMgr.ResetTimer(handle);
        return 0;
    }
	/// <summary>
	/// Global counterpart of ResetTimer, acting on EntryPoint.Instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int ResetGlobalTimer(IntPtr L)
	{
		int handle = LuaInterface.LuaDLL.lua_tointeger(L, 1);
		EntryPoint.Instance.ResetTimer(handle);
		return 0;
	}

    /// <summary>
    /// Returns one string built by ECTimerList.GetAllDebugInfo.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int GetAllTimerDebugInfo(IntPtr L)
    {

        LuaInterface.LuaDLL.lua_pushstring(L, ECTimerList.GetAllDebugInfo());
        return 1;
    }

    /// <summary>
    /// Arguments: object, integer region type, then four floats passed to AddRegion in the order x
    /// scale, z scale, x range, z range.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int AddRegion(IntPtr L)
    {
        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
        if (ecObjectMgr == null)
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        int regiontype = LuaInterface.LuaDLL.lua_tointeger(L, 2);

        float x_scal = LuaInterface.LuaDLL.lua_tofloat(L, 3);
        float z_scal = LuaInterface.LuaDLL.lua_tofloat(L, 4);
        float range_x = LuaInterface.LuaDLL.lua_tofloat(L, 5);
        float range_z = LuaInterface.LuaDLL.lua_tofloat(L, 6);

        ecObjectMgr.AddRegion(regiontype, x_scal, z_scal, range_x, range_z);
        return 0;
    }


    /// <summary>
    /// Arguments: file name and a callback that later receives (success, fileName). The
    /// UIScreenShot component on the UI camera is added or re-enabled before the callback argument
    /// is checked.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int SnapFullScreen(IntPtr L)
    {
        Camera mainCamera = UICamera.mainCamera;
        UIScreenShot snaper = mainCamera.gameObject.GetComponent < UIScreenShot>();
        if (snaper == null)
            snaper = mainCamera.gameObject.AddComponent<UIScreenShot>();
        else
            snaper.enabled = true;

        if (!LuaInterface.LuaDLL.lua_isfunction(L, 2))
        {
            LuaInterface.LuaDLL.lua_pushstring(L, "SnapFullScreen: #2 param must be function");
            LuaInterface.LuaDLL.lua_error(L);
            return 0;
        }
        LuaInterface.LuaDLL.lua_pushvalue(L, 2);
        int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);

        // The pinned reference goes to UIScreenShot together with SnapFullScreenCallback, which
        // releases it when the snapshot reports back.
        snaper.SnapFullScreen(LuaInterface.LuaDLL.lua_tostring(L, 1), callbackRef, SnapFullScreenCallback);
        return 1;
    }
	/// <summary>
	/// Fetches and releases the reference first, then calls the function with two arguments in
	/// protected mode. A nil in the slot is popped and nothing is called.
	/// </summary>
	private static void SnapFullScreenCallback(int callbackRef, bool bResult, string fileName)
	{
		IntPtr L = wLua.L.L;
		LuaInterface.LuaDLL.lua_rawgeti(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
		LuaInterface.LuaDLL.luaL_unref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
		if (LuaInterface.LuaDLL.lua_isnil(L, -1))
		{
			LuaInterface.LuaDLL.lua_pop(L, 1);
			return;
		}
		LuaInterface.LuaDLL.lua_pushboolean(L, bResult);
		LuaInterface.LuaDLL.lua_pushstring(L, fileName);
		wLua.L.PCall(2, 0);
	}

    /// <summary>
    /// Looks up the object's ECObjectComponent like the timer functions and clears all of its
    /// regions.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int ClearRegions(IntPtr L)
    {
        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
        ECObjectComponent ecObjectMgr = gameObj.GetComponent<ECObjectComponent>();
        if (ecObjectMgr == null)
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        ecObjectMgr.ClearRegions();
        return 0;
    }
    /// <summary>
    /// Arguments: object and a Vector3 table. x and z are taken from Lua; y is replaced by the
    /// support-plane height at that point before the position is set.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int NotifyObjectPos(IntPtr L)
    {
        if (!LuaInterface.LuaDLL.lua_isuserdata(L, 1))
        {
            LuaInterface.LuaDLL.lua_pushstring(L, "NotifyObjectPos: param 1 must be gameobject");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        if (!LuaInterface.LuaDLL.lua_istable(L, 2))
        {
            LuaInterface.LuaDLL.lua_pushstring(L, "NotifyObjectPos: param 2 must be vector3");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        GameObject gameObj = null;
        object objObj = null;
        if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
        {
            gameObj = (GameObject)objObj;
        }
        else
        {
            LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        Vector3 pos = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
        Debug.Log(pos.y);
        pos.y = ECUtility.GetSupportPlaneHeight(pos, 0F);
        Debug.Log(pos.y);
        gameObj.transform.position = pos;

        return 0;
    }
    #endregion

    #region //??
    /// <summary>
    /// Arguments: a value pinned as the object's Lua reference, the GameObject, a flag for
    /// registering with the coordinate manager, and an optional auto-enable flag. Slot 1 is pinned
    /// before slot 2 is checked.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int AddECObjectComponent(IntPtr L)
	{
		LuaInterface.LuaDLL.lua_pushvalue(L, 1);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 2);
		GameObject gameObj = null;
		object objObj = null;
	    if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
		{
			gameObj = (GameObject)objObj;
		}
		else
		{
			LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		bool bRegisterToCoordMgr = LuaInterface.LuaDLL.lua_toboolean(L, 3);
		bool autoEnable = false;
		// Only a nil fourth argument keeps autoEnable false; any other value goes through
		// lua_toboolean.
		if (!LuaInterface.LuaDLL.lua_isnil(L, 4))
		{
			autoEnable = (bool) LuaInterface.LuaDLL.lua_toboolean(L, 4);
		}

	    // AddComponent is called without looking for an existing ECObjectComponent, unlike
	    // AddECAnimEvtComponent below.
	    ECObjectComponent ecObj = gameObj.AddComponent<ECObjectComponent>();
        ecObj.InitObjRef(callbackRef, bRegisterToCoordMgr, autoEnable);
		return 0;
	}

	/// <summary>
	/// Same argument layout as AddECObjectComponent for the first two slots. One
	/// ECAnimationEvtComponent per object is reused and rebound to the new Lua reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int AddECAnimEvtComponent(IntPtr L)
	{
		LuaInterface.LuaDLL.lua_pushvalue(L, 1);
		int callbackRef = LuaInterface.LuaDLL.luaL_ref(L, LuaInterface.LuaIndexes.LUA_REGISTRYINDEX);
		IntPtr obj = LuaInterface.LuaDLL.lua_touserdata(L, 2);
		GameObject gameObj = null;
		object objObj = null;
		if (LuaInterface.LuaStatic.GetObj(obj, out objObj))
		{
			gameObj = (GameObject)objObj;
		}
		else
		{
			LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}

        // An existing component gets Unref before InitObjRef binds the new registry reference.
        ECAnimationEvtComponent ecAnimEvtObj = gameObj.GetComponent<ECAnimationEvtComponent>();
        if (ecAnimEvtObj == null)
        {
            ecAnimEvtObj = gameObj.AddComponent<ECAnimationEvtComponent>();
        }
        else
        {
            ecAnimEvtObj.Unref();
        }
        ecAnimEvtObj.InitObjRef(callbackRef);
		return 0;
	}

	/// <summary>
	/// Argument: nil to clear all lightmaps, or an array read in pairs (color texture, directional
	/// texture) that becomes one LightmapData per pair.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int SetLightmaps(IntPtr L)
    {
		if (LuaDLL.lua_isnil(L, 1))
		{
			LightmapSettings.lightmaps = new LightmapData[0];
			return 0;
		}
		if (!LuaDLL.lua_istable(L, 1))
		{
			LuaDLL.lua_pushstring(L, "SetLightmaps: param 1 must be table");
			LuaDLL.lua_error(L);
			return 1;
		}

		ArrayList lightmaps = new ArrayList();
		int len = LuaDLL.lua_objlen(L, 1);
		// i advances twice per pass, once at the inner ++i and once in the loop header. A table of
		// length 4 yields the pairs (1,2) and (3,4).
		for (int i = 1; i <= len; ++i)
		{
			// lightmaps[i]
			LuaDLL.lua_pushinteger(L, i);
			// Index -2 reaches the table only while it is the top value when the key is pushed.
			// This holds when it is the sole argument and each pass pops everything it pushed.
			LuaDLL.lua_gettable(L,-2);
			IntPtr uarColor = LuaDLL.lua_touserdata(L, -1);
			LuaDLL.lua_pop(L, 1);

			++i;
			LuaDLL.lua_pushinteger(L, i);
			LuaDLL.lua_gettable(L,-2);
			// The directional value stays on the stack until the pop at the end of the pass.
			IntPtr uarDir = LuaDLL.lua_touserdata(L, -1);

			Texture2D texColor = null;
			object objColor = null;
			Texture2D texDir = null;
			object objDir = null;

			if (LuaInterface.LuaStatic.GetObj(uarColor, out objColor) && LuaInterface.LuaStatic.GetObj(uarDir, out objDir))
			{
				// Types are matched by short type name. A mismatch only logs the Lua index (i-1
				// for color, i for directional) and skips the pair without raising an error.
				if (objColor.GetType().Name != "Texture2D")
				{
					string info = string.Format("SetLightmaps #{0} must be a Texture2D", i-1);
					Debug.Log(info);
				}
				else if (objDir.GetType().Name != "Texture2D")
				{
					string info = string.Format("SetLightmaps #{0} must be a Texture2D", i);
					Debug.Log(info);
				}
				else
				{
					// Passing the same texture in both slots produces a lightmap with a color map
					// and no directional map.
					if (object.Equals(objColor, objDir))
					{
						texColor = objColor as Texture2D;
						texDir = null;
					}
					else
					{
						texColor = objColor as Texture2D;
						texDir = objDir as Texture2D;
					}
					LightmapData lightmapData = new LightmapData();
					lightmapData.lightmapDir = texDir;
					lightmapData.lightmapColor = texColor;
					lightmaps.Add(lightmapData);
				}
			}
			else
			{
				LuaInterface.LuaStatic.traceback(L, "Lua traceback:");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pop(L, 1);
		}
		// Pairs skipped by the type check leave no entry, so the array can hold fewer than len/2
		// lightmaps.
		LightmapSettings.lightmaps = (LightmapData[])lightmaps.ToArray(typeof(LightmapData));
		return 0;
	}
    #endregion

}
