using UnityEngine;

/// <summary>
/// 挂上后过_LifeTime秒把自己所在的物体隐藏，然后移除自己
/// </summary>
public class UISelfDeactive : MonoBehaviour
{
    public float _LifeTime = 0.0f;

    private float m_elapsed = 0.0f;

    void Update()
    {
        m_elapsed += Time.deltaTime;
        if (m_elapsed >= _LifeTime)
        {
            gameObject.SetActive(false);
            Destroy(this);
        }
    }
}
