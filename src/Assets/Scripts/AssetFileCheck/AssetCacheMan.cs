using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lua要留住的资源：按key缓存，缓存着的资源不会被卸载；
/// UpdateAssetCache时去掉放了超过max_asset_time秒的，再从最早放入的去掉，直到不超过max_asset_count个
/// </summary>
public class AssetCacheMan
{
    private static AssetCacheMan s_instance = null;

    public int max_asset_count = 64;
    public float max_asset_time = 300.0f;

    private class CacheItem
    {
        public Object asset;
        public float time;
    }

    //放入的先后次序
    private readonly LinkedList<string> m_order = new LinkedList<string>();
    private readonly Dictionary<string, CacheItem> m_cache = new Dictionary<string, CacheItem>();

    public static AssetCacheMan Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new AssetCacheMan();
            }
            return s_instance;
        }
    }

    public int CacheCount
    {
        get { return m_cache.Count; }
    }

    //同一key再放入时换成新的资源，重新计时
    public void AddAssetCache(string key, Object asset)
    {
        m_order.Remove(key);
        m_order.AddLast(key);
        m_cache[key] = new CacheItem { asset = asset, time = Time.realtimeSinceStartup };
    }

    public bool RemoveAssetCache(string key)
    {
        m_order.Remove(key);
        return m_cache.Remove(key);
    }

    public void UpdateAssetCache()
    {
        float now = Time.realtimeSinceStartup;
        while (m_order.Count > 0)
        {
            string oldest = m_order.First.Value;
            if (m_cache.Count <= max_asset_count && now - m_cache[oldest].time <= max_asset_time)
            {
                break;
            }
            RemoveAssetCache(oldest);
        }
    }

    public void RemoveAll()
    {
        m_order.Clear();
        m_cache.Clear();
    }
}
