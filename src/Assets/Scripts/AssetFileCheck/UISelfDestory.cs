using UnityEngine;

/// <summary>
/// 挂上后过_LifeTime秒销毁自己所在的物体
/// </summary>
public class UISelfDestory : MonoBehaviour
{
    public float _LifeTime = 0.0f;

    private float m_elapsed = 0.0f;

    void Update()
    {
        m_elapsed += Time.deltaTime;
        if (m_elapsed >= _LifeTime)
        {
            Destroy(gameObject);
        }
    }
}
