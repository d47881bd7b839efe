/*
 * Keeps per-type pools of ECBehavior objects for reuse through the single static Instance.
 * CacheBehavior resets a behaviour and stores it if its type's pool has room. GetBehavior removes
 * and returns the most recently stored behaviour of that type, or null when the pool is empty.
 */
using System.Collections.Generic;

public class ECBehaviorCache
{
    /// <summary>
    /// Capacity for each BehaviorType index; a zero entry means behaviours of that type are never
    /// stored and are dropped.
    /// </summary>
    static int[] MaxCacheNum = {100,2,2,0,0,0,0,0};

    LinkedList<ECBehavior>[] m_cache = new LinkedList<ECBehavior>[8];

    ECBehaviorCache()
    {
        if (MaxCacheNum.Length != 8)
        {
            throw new System.Exception("MaxCacheNum");
        }

        for (int i = 0; i < 8;i++ )
        {
            m_cache[i] = new LinkedList<ECBehavior>();
        }
    }

    public ECBehavior GetBehavior(BehaviorType tp)
    {
        LinkedList<ECBehavior> rlist = m_cache[(int)tp];
        if (rlist.Count != 0)
        {
            var res = rlist.Last.Value;
            rlist.RemoveLast();
            return res;
        }

        return null;
    }

    public void CacheBehavior(ECBehavior beh)
    {
        beh.ECObj = null;
        beh.IsValid = true;

        LinkedList<ECBehavior> rlist = m_cache[(int)beh.Type];
        if (rlist.Count < MaxCacheNum[(int)beh.Type])
        {
            rlist.AddLast(beh);
        }
    }

    public void Clear()
    {
        for (int i = 0; i < 8; i++)
        {
            m_cache[i].Clear();
        }
    }

    public static ECBehaviorCache Instance = new ECBehaviorCache();
}
