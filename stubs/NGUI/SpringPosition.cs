// Stand-in for NGUI's SpringPosition: springs its object toward a position, local or in the world.
using UnityEngine;

public partial class SpringPosition : MonoBehaviour
{
    // The spring that came to rest last.
    public static SpringPosition current;

    public Vector3 target;
    public float strength = 10f;
    public bool worldSpace;
    public bool ignoreTimeScale;
    public bool updateScrollView;

    Vector3 position
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set
        {
            if (worldSpace)
                transform.position = value;
            else
                transform.localPosition = value;
        }
    }

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        Vector3 after = Spring.Step(position, target, strength, delta);
        bool arrived = (target - after).sqrMagnitude < 1e-4f;
        position = arrived ? target : after;
        if (updateScrollView)
        {
            UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
            if (view != null)
                view.UpdateScrollbars();
        }
        if (arrived)
        {
            enabled = false;
            current = this;
        }
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition spring = go.GetComponent<SpringPosition>();
        if (spring == null)
            spring = go.AddComponent<SpringPosition>();
        spring.target = pos;
        spring.strength = strength;
        spring.enabled = true;
        return spring;
    }
}
