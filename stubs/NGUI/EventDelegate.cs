// Stand-in for NGUI's EventDelegate: the lists of callbacks a control runs when its value changes, it is submitted or clicked.
using System.Collections.Generic;

public partial class EventDelegate
{
    public delegate void Callback();

    Callback m_Callback;

    // A one-shot delegate leaves its list once it has run.
    public bool oneShot;

    public EventDelegate(Callback call)
    {
        m_Callback = call;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    // A callback already in the list is not added twice.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
            return null;
        foreach (EventDelegate del in list)
        {
            if (del != null && del.m_Callback == callback)
                return del;
        }
        var added = new EventDelegate(callback);
        added.oneShot = oneShot;
        list.Add(added);
        return added;
    }

    // Runs each callback in order; a callback may change the list while it runs.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                ++i;
                continue;
            }
            del.Execute();
            int at = list.IndexOf(del);
            if (at < 0)
                continue;
            if (del.oneShot)
                list.RemoveAt(at);
            i = del.oneShot ? at : at + 1;
        }
    }

    public bool Execute()
    {
        if (m_Callback == null)
            return false;
        m_Callback();
        return true;
    }
}
