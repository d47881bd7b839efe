/// <summary>
/// A touch record, with its position and position delta split into separate float fields.
/// </summary>
public struct Win8Touch
{
    public int fingerId;
    public float position_x;
    public float position_y;
    public float deltaPosition_x;
    public float deltaPosition_y;
    public float deltaTime;
    public int tapCount;
    public int phase;
}
