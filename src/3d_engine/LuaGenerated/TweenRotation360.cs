using UnityEngine;

// Turns its transform one whole turn (360 degrees) about axis from its starting angles each cycle,
// which TweenRotation's Euler lerp between equal rotations cannot do.
public class TweenRotation360 : UITweener
{
    public Vector3 from;
    public Vector3 axis = Vector3.forward;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localRotation = Quaternion.Euler(from) * Quaternion.AngleAxis(factor * 360f, axis);
    }
}
