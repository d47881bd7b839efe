using UnityEngine;

public static partial class ECUnityHelper
{
    // 在 parent 的所有子孙里按名字找（先找直接子节点，再逐层往下），找不到返回 null
    public static GameObject FindChild(GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }
        Transform t = parent.transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            if (t.GetChild(i).name == name)
            {
                return t.GetChild(i).gameObject;
            }
        }
        for (int i = 0; i < t.childCount; ++i)
        {
            GameObject found = FindChild(t.GetChild(i).gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    // 按名字路径逐级往下找：每一级在上一级找到的节点的子孙里找
    public static GameObject FindChild(GameObject parent, string[] path)
    {
        GameObject node = parent;
        foreach (string name in path)
        {
            node = FindChild(node, name);
            if (node == null)
            {
                return null;
            }
        }
        return node;
    }
}
