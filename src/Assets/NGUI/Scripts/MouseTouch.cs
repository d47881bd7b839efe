/*
 * A plain struct of per-touch fields: id, position, movement delta, timing, tap count and phase.
 */
using UnityEngine;

public struct MouseTouch
{
    public int fingerId;
    public Vector2 position;
    public Vector2 deltaPosition;
    public float deltaTime;
    public int tapCount;
    public TouchPhase phase;
}
