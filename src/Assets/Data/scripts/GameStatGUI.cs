using UnityEngine;

/// <summary>
/// 统计界面: EntryPoint打开帧率/统计/内存显示时启用, 在OnGUI里画出EntryPoint的统计信息
/// </summary>
public class GameStatGUI : MonoBehaviour
{
    EntryPoint m_EntryPoint;

    void Awake()
    {
        m_EntryPoint = GetComponent<EntryPoint>();
    }

    void OnGUI()
    {
        if (m_EntryPoint != null)
            m_EntryPoint.ShowStatGUI();
    }
}
