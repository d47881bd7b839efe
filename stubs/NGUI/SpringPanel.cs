// Stand-in for NGUI's SpringPanel: springs a scroll view's panel toward a position, its clipping window staying in place.
using UnityEngine;

public partial class SpringPanel : MonoBehaviour
{
    // The game's addition: told the kind of finish (0: the target is reached) and where the panel came to rest.
    public delegate void OnFinishedEx(int type, Vector3 pos);

    public const int Reached = 0;

    public static SpringPanel current;

    public Vector3 target;
    public float strength = 10f;
    public OnFinishedEx onFinishedEx;

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Spring.Step(before, target, strength, Time.deltaTime);
        bool arrived = (target - after).sqrMagnitude < 1e-4f;
        if (arrived)
            after = target;
        Move(after - before);
        if (arrived)
        {
            enabled = false;
            SpringPanel previous = current;
            current = this;
            if (onFinishedEx != null)
                onFinishedEx(Reached, after);
            current = previous;
        }
    }

    // The content moves; the panel's clipping window is shifted back so it stays where it is on screen.
    void Move(Vector3 delta)
    {
        transform.localPosition = transform.localPosition + delta;
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null)
            panel.clipOffset = panel.clipOffset - new Vector2(delta.x, delta.y);
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel spring = go.GetComponent<SpringPanel>();
        if (spring == null)
            spring = go.AddComponent<SpringPanel>();
        spring.target = pos;
        spring.strength = strength;
        spring.enabled = true;
        return spring;
    }
}

// The springs' motion: each frame the gap to the target shrinks by the fraction strength * deltaTime would take out of it continuously.
static class Spring
{
    internal static Vector3 Step(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        float keep = (float)System.Math.Exp(-strength * deltaTime);
        return to + (from - to) * keep;
    }
}
