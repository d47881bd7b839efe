using System.Collections.Generic;
using UnityEngine;

// 资源缓存：Lua 按路径缓存加载好的资源（及与之一起用的资源），找到时记为刚用过；
// UpdateResCache 淘汰超过最长缓存时间的和超出最大缓存数的最久未用者，最近几帧用过的不淘汰
public class ResCacheMan
{
	public class entry
	{
		public Object res;
		public Object asset;
		public float time;
		public int frame;
	}

	static ResCacheMan s_instance = null;
	private Dictionary<string, entry> m_cache = new Dictionary<string, entry>();

	public int max_cache_count = 30;
	// 秒
	public float max_cache_time = 120f;

	public static ResCacheMan Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new ResCacheMan();
			}
			return s_instance;
		}
	}

	public int CacheCount
	{
		get { return m_cache.Count; }
	}

	public bool FindResCache(string path, out entry e)
	{
		if (!m_cache.TryGetValue(path, out e))
		{
			return false;
		}
		if (e.res == null)
		{
			// 资源已被销毁
			m_cache.Remove(path);
			e = null;
			return false;
		}
		e.time = Time.time;
		e.frame = Time.frameCount;
		return true;
	}

	public void AddResCache(string path, Object res, Object asset)
	{
		entry e = new entry();
		e.res = res;
		e.asset = asset;
		e.time = Time.time;
		e.frame = Time.frameCount;
		m_cache[path] = e;
	}

	// 返回淘汰的个数
	public int UpdateResCache(int nLeaveFrameAtLeast)
	{
		List<KeyValuePair<string, entry>> candidates = new List<KeyValuePair<string, entry>>();
		foreach (KeyValuePair<string, entry> pair in m_cache)
		{
			if (Time.frameCount - pair.Value.frame >= nLeaveFrameAtLeast)
			{
				candidates.Add(pair);
			}
		}
		candidates.Sort((a, b) => a.Value.time.CompareTo(b.Value.time));

		int removed = 0;
		foreach (KeyValuePair<string, entry> pair in candidates)
		{
			if (pair.Value.res != null && Time.time - pair.Value.time <= max_cache_time && m_cache.Count <= max_cache_count)
			{
				continue;
			}
			m_cache.Remove(pair.Key);
			removed++;
		}
		return removed;
	}

	public void RemoveAll()
	{
		m_cache.Clear();
	}
}
