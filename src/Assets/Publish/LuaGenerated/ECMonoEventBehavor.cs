using System;
using UnityEngine;
using LuaInterface;

// Hands the application's pause and quit events of the player to a Lua function, called as
// callback(eventName, arg): ("OnApplicationPause", paused), ("OnApplicationQuit").
public class ECMonoEventBehavor : MonoBehaviour
{
	private LuaRegistryRef m_callback;

	public void SetCallBack(LuaRegistryRef callback)
	{
		ReleaseCallBack();
		m_callback = callback;
	}

	void OnApplicationPause(bool paused)
	{
		Call("OnApplicationPause", paused, true);
	}

	void OnApplicationQuit()
	{
		Call("OnApplicationQuit", false, false);
	}

	void Call(string eventName, bool arg, bool hasArg)
	{
		if (m_callback == null || wLua.L == null)
		{
			return;
		}
		IntPtr L = wLua.L.L;
		m_callback.PushValue(L);
		LuaDLL.lua_pushstring(L, eventName);
		if (hasArg)
		{
			LuaDLL.lua_pushboolean(L, arg);
		}
		wLua.L.Call(hasArg ? 2 : 1);
	}

	void ReleaseCallBack()
	{
		if (m_callback != null && wLua.L != null)
		{
			m_callback.Unref(wLua.L.L);
		}
		m_callback = null;
	}

	void OnDestroy()
	{
		ReleaseCallBack();
	}
}
