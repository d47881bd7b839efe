using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaInterface;

// 定时器列表：每次Tick累计时间，到时调用Lua回调（注册表引用，带上参数引用的值）；
// 单次的定时器调用后移除，循环的重新计时。定时器id在所有列表中唯一。
public class ECTimerList
{
	class Timer
	{
		public Int32 id;
		public float ttl;
		public float elapsed;
		public bool once;
		public Int32 cb;
		public Int32 cbparam;
		public bool removed;
	}

	// 所有列表中未移除的定时器总数
	public static Int32 total_count = 0;
	static Int32 s_nextId = 0;
	static List<KeyValuePair<ECTimerList, GameObject>> s_timerLists = new List<KeyValuePair<ECTimerList, GameObject>>();

	List<Timer> m_timers = new List<Timer>();

	public Int32 AddTimer(float ttl, bool bOnce, Int32 cb, Int32 cbparam)
	{
		Timer t = new Timer();
		t.id = ++s_nextId;
		t.ttl = ttl;
		t.once = bOnce;
		t.cb = cb;
		t.cbparam = cbparam;
		m_timers.Add(t);
		++total_count;
		return t.id;
	}

	public void RemoveTimer(Int32 id)
	{
		Timer t = Find(id);
		if (t != null)
		{
			Release(t);
		}
	}

	public void ResetTimer(Int32 id)
	{
		Timer t = Find(id);
		if (t != null)
		{
			t.elapsed = 0;
		}
	}

	public Int32 GetEnableCount()
	{
		Int32 count = 0;
		for (int i = 0; i < m_timers.Count; ++i)
		{
			if (!m_timers[i].removed)
				++count;
		}
		return count;
	}

	public void RemoveAll()
	{
		for (int i = 0; i < m_timers.Count; ++i)
		{
			Release(m_timers[i]);
		}
		m_timers.Clear();
	}

	public void Tick()
	{
		float dt = Time.deltaTime;
		// 回调中新加的定时器从下一次Tick开始计时
		int count = m_timers.Count;
		for (int i = 0; i < count; ++i)
		{
			Timer t = m_timers[i];
			if (t.removed)
				continue;
			t.elapsed += dt;
			if (t.elapsed < t.ttl)
				continue;

			if (t.once)
			{
				t.removed = true;
				--total_count;
			}
			else
			{
				t.elapsed = 0;
			}
			Fire(t);
			if (t.once)
			{
				Unref(t);
			}
		}
		m_timers.RemoveAll(x => x.removed);
	}

	Timer Find(Int32 id)
	{
		for (int i = 0; i < m_timers.Count; ++i)
		{
			if (m_timers[i].id == id && !m_timers[i].removed)
				return m_timers[i];
		}
		return null;
	}

	void Release(Timer t)
	{
		if (t.removed)
			return;
		t.removed = true;
		--total_count;
		Unref(t);
	}

	static void Fire(Timer t)
	{
		if (wLua.L == null)
			return;
		IntPtr L = wLua.L.L;
		LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, t.cb);
		int nArgs = 0;
		if (t.cbparam != -2)
		{
			LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, t.cbparam);
			nArgs = 1;
		}
		wLua.L.Call(nArgs);
	}

	static void Unref(Timer t)
	{
		if (wLua.L == null)
			return;
		IntPtr L = wLua.L.L;
		LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, t.cb);
		if (t.cbparam != -2)
		{
			LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, t.cbparam);
		}
	}

	// 登记列表及其所属对象，供调试信息列出；对象销毁后不再列出
	public static void RegisterTimerList(ECTimerList list, GameObject owner)
	{
		s_timerLists.Add(new KeyValuePair<ECTimerList, GameObject>(list, owner));
	}

	public static string GetAllDebugInfo()
	{
		s_timerLists.RemoveAll(x => x.Value == null);
		StringBuilder sb = new StringBuilder();
		sb.AppendFormat("total timers: {0}\n", total_count);
		foreach (KeyValuePair<ECTimerList, GameObject> pair in s_timerLists)
		{
			sb.AppendFormat("{0}: {1}\n", pair.Value.name, pair.Key.GetEnableCount());
			foreach (Timer t in pair.Key.m_timers)
			{
				if (!t.removed)
					sb.AppendFormat("  id {0} ttl {1} elapsed {2} {3}\n", t.id, t.ttl, t.elapsed, t.once ? "once" : "loop");
			}
		}
		return sb.ToString();
	}
}
