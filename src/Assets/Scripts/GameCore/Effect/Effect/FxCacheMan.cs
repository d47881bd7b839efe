using UnityEngine;
using System.Collections.Generic;

// 特效缓存：RequestFx 取出（或新建）一个特效并播放，特效结束后回到缓存中等待复用
public class FxCacheMan : MonoBehaviour
{
    static FxCacheMan s_instance = null;
    private Transform m_unusedFx;
    private Dictionary<string, GameObject> m_prefabs = new Dictionary<string, GameObject>();
    private Dictionary<string, List<FxOne>> m_unused = new Dictionary<string, List<FxOne>>();
    private List<FxOne> m_unusedOrder = new List<FxOne>();
    private Dictionary<FxOne, string> m_paths = new Dictionary<FxOne, string>();
    private List<FxOne> m_used = new List<FxOne>();
    private int m_maxFxCount = 100;
    private int m_maxUnusedFxCount = 20;
    private bool m_renderHide;
    private int m_lastId;

    // 特效等级：lodLevel 不低于 HighLodLevel 为高（0），不低于 MidLodLevel 为中（1），否则为低（2）
    public static int lodLevel = 2;
    public static int HighLodLevel = 2;
    public static int MidLodLevel = 1;
    // 各等级下，各消耗级别特效的最大数量与当前数量
    static Dictionary<long, int> s_maxLodCostLevelCount = new Dictionary<long, int>();
    static Dictionary<long, int> s_curLodCostLevelCount = new Dictionary<long, int>();

    public static FxCacheMan Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("FxMan");
                s_instance = go.AddComponent<FxCacheMan>();
                DontDestroyOnLoad(go);
            }

            return s_instance;
        }
    }

    public static int LodIndex
    {
        get
        {
            if (lodLevel >= HighLodLevel)
                return 0;
            if (lodLevel >= MidLodLevel)
                return 1;
            return 2;
        }
    }

    public bool RenderHide
    {
        get { return m_renderHide; }
        set
        {
            m_renderHide = value;
            for (int i = 0; i < m_used.Count; ++i)
            {
                ShowRenderers(m_used[i]);
            }
        }
    }

    public int maxFxCount
    {
        get { return m_maxFxCount; }
        set { m_maxFxCount = value; }
    }

    // 缓存着待用的特效个数
    public int unusedFxCount
    {
        get { return m_unusedOrder.Count; }
    }

    public int maxUnusedFxCount
    {
        get { return m_maxUnusedFxCount; }
        set
        {
            m_maxUnusedFxCount = value;
            TrimUnused();
        }
    }

    static long LodCostKey(int lod, int costLevel)
    {
        return ((long)lod << 32) | (uint)costLevel;
    }

    static int GetCount(Dictionary<long, int> counts, int lod, int costLevel)
    {
        int count = 0;
        counts.TryGetValue(LodCostKey(lod, costLevel), out count);
        return count;
    }

    public static int GetMaxLodCostLevelCount(int lod, int costLevel)
    {
        return GetCount(s_maxLodCostLevelCount, lod, costLevel);
    }

    public static void SetMaxLodCostLevelCount(int lod, int costLevel, int count)
    {
        s_maxLodCostLevelCount[LodCostKey(lod, costLevel)] = count;
    }

    public static int GetCurLodCostLevelCount(int lod, int costLevel)
    {
        return GetCount(s_curLodCostLevelCount, lod, costLevel);
    }

    public static void SetCurLodCostLevelCount(int lod, int costLevel, int count)
    {
        s_curLodCostLevelCount[LodCostKey(lod, costLevel)] = count;
    }

    void Awake()
    {
        GameObject go = new GameObject("unused Fx");
        m_unusedFx = go.transform;
        m_unusedFx.parent = transform;
    }

    //---------------------------------
    // keepTime in milliseconds, 0 to last as long as its particle systems
    public FxOne RequestFx(string path, int keepTime)
    {
        if (string.IsNullOrEmpty(path) || m_used.Count >= m_maxFxCount)
        {
            return null;
        }

        FxOne fx = GetFxFromCache(path);
        if (fx == null)
        {
            return null;
        }

        fx.id = ++m_lastId;
        fx.Stable = false;
        fx.keepTime = keepTime / 1000.0f;
        fx.SetEndHandler(OnFxLifeEnd);
        fx.transform.parent = transform;
        fx.transform.localPosition = Vector3.zero;
        fx.transform.localRotation = Quaternion.identity;
        fx.transform.localScale = Vector3.one;
        fx.gameObject.SetActive(true);
        ShowRenderers(fx);
        m_used.Add(fx);
        fx.Play(0);
        return fx;
    }

    private FxOne GetFxFromCache(string path)
    {
        List<FxOne> unused;
        if (m_unused.TryGetValue(path, out unused) && unused.Count > 0)
        {
            FxOne cached = unused[unused.Count - 1];
            unused.RemoveAt(unused.Count - 1);
            m_unusedOrder.Remove(cached);
            return cached;
        }

        GameObject prefab;
        if (!m_prefabs.TryGetValue(path, out prefab))
        {
            prefab = AssetUtility.ResourceManager.LoadResourceAndCleanUp(path) as GameObject;
            if (prefab == null)
            {
                Debug.LogWarning("FxCacheMan: can not load fx " + path);
                return null;
            }
            m_prefabs[path] = prefab;
        }

        GameObject go = Instantiate(prefab) as GameObject;
        go.name = path;
        FxOne fx = go.GetComponent<FxOne>();
        if (fx == null)
        {
            fx = go.AddComponent<FxOne>();
        }
        m_paths[fx] = path;
        return fx;
    }

    //---------------------------------
    public void GiveBack(FxOne fx)
    {
        if (fx == null)
        {
            return;
        }
        // Stop 结束特效后经 OnFxLifeEnd 回到这里
        if (fx.IsPlaying() || m_used.Contains(fx))
        {
            fx.Stop();
            return;
        }
        m_used.Remove(fx);

        string path;
        if (!m_paths.TryGetValue(fx, out path))
        {
            Destroy(fx.gameObject);
            return;
        }
        fx.transform.parent = m_unusedFx;
        fx.gameObject.SetActive(false);
        List<FxOne> unused;
        if (!m_unused.TryGetValue(path, out unused))
        {
            unused = new List<FxOne>();
            m_unused[path] = unused;
        }
        if (!unused.Contains(fx))
        {
            unused.Add(fx);
            m_unusedOrder.Add(fx);
        }
        TrimUnused();
    }

    //---------------------------------
    // 不再缓存，直接销毁
    public void RemoveFx(FxOne fx)
    {
        if (fx == null)
        {
            return;
        }
        fx.SetEndHandler(null);
        Forget(fx);
        Destroy(fx.gameObject);
    }

    void OnFxLifeEnd(FxOne fx, bool isDestroy)
    {
        m_used.Remove(fx);
        if (isDestroy)
        {
            Forget(fx);
        }
        else
        {
            GiveBack(fx);
        }
    }

    void Forget(FxOne fx)
    {
        m_used.Remove(fx);
        string path;
        if (m_paths.TryGetValue(fx, out path))
        {
            m_paths.Remove(fx);
            List<FxOne> unused;
            if (m_unused.TryGetValue(path, out unused))
            {
                unused.Remove(fx);
            }
        }
        m_unusedOrder.Remove(fx);
    }

    // 超出缓存上限的，最早归还的先销毁
    void TrimUnused()
    {
        while (m_unusedOrder.Count > m_maxUnusedFxCount)
        {
            FxOne oldest = m_unusedOrder[0];
            Forget(oldest);
            Destroy(oldest.gameObject);
        }
    }

    void ShowRenderers(FxOne fx)
    {
        Renderer[] renderers = fx.gameObject.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            renderers[i].enabled = !m_renderHide;
        }
    }
}
