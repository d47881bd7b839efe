// Stand-in for NGUI's BetterList<T>: a growable list whose size and items the callers read by index.
using System.Collections.Generic;

public partial class BetterList<T>
{
    readonly List<T> m_Items = new List<T>();

    public int size { get { return m_Items.Count; } }

    public T this[int i]
    {
        get { return m_Items[i]; }
        set { m_Items[i] = value; }
    }

    public void Add(T item)
    {
        m_Items.Add(item);
    }

    public bool Remove(T item)
    {
        return m_Items.Remove(item);
    }

    public void Clear()
    {
        m_Items.Clear();
    }
}
