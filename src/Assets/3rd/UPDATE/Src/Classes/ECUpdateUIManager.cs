using System.Collections.Generic;
using UnityEngine;

// 更新流程的界面（更新面板、消息框、维护公告、选择框）都由它创建，挂在同一个界面根下，更新结束时一起销毁
public class ECUpdateUIManager
{
    GameObject m_root;
    List<GameObject> m_dialogs = new List<GameObject>();

    GameObject Root
    {
        get
        {
            if (m_root == null)
            {
                m_root = new GameObject("UpdateUI");
                m_root.layer = GUIRoot.GetUIRootObj().layer;
                m_root.transform.SetParent(GUIRoot.GetUIRootObj().transform, false);
            }
            return m_root;
        }
    }

    // 按 Resources 下的 prefab 名创建一个对话框
    public GameObject CreateDialog(string prefabName)
    {
        var prefab = Resources.Load(prefabName, typeof(GameObject)) as GameObject;
        GameObject dialog = NGUITools.AddChild(Root, prefab);
        dialog.name = prefab.name;
        m_dialogs.Add(dialog);
        return dialog;
    }

    // 创建对话框并取得它的界面脚本（prefab 上没有时加上）
    public T CreateDialog<T>(string prefabName) where T : Component
    {
        GameObject dialog = CreateDialog(prefabName);
        T panel = dialog.GetComponent<T>();
        if (panel == null)
        {
            panel = dialog.AddComponent<T>();
        }
        return panel;
    }

    public void DestroyDialog(GameObject dialog)
    {
        if (dialog == null)
        {
            return;
        }
        m_dialogs.Remove(dialog);
        Object.Destroy(dialog);
    }

    public void DestroyDialog(Component dialog)
    {
        if (dialog != null)
        {
            DestroyDialog(dialog.gameObject);
        }
    }

    // 销毁所有更新界面
    public void Destroy()
    {
        foreach (GameObject dialog in m_dialogs)
        {
            if (dialog != null)
            {
                Object.Destroy(dialog);
            }
        }
        m_dialogs.Clear();
        if (m_root != null)
        {
            Object.Destroy(m_root);
            m_root = null;
        }
    }
}

public static class ECUpdateUIManagerInstance
{
    static ECUpdateUIManager m_value = new ECUpdateUIManager();

    public static ECUpdateUIManager Value
    {
        get { return m_value; }
    }
}
