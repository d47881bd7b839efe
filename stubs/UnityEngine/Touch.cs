// Stand-in for UnityEngine.Touch and TouchPhase: one finger on the screen, as Input reports it.
namespace UnityEngine
{
    public partial struct Touch
    {
        internal Vector2 m_FrameStart;
        internal float m_Changed;

        public int fingerId { get; internal set; }

        public Vector2 position { get; internal set; }

        // Moved since the frame began.
        public Vector2 deltaPosition { get; internal set; }

        // Seconds between its last two changes.
        public float deltaTime { get; internal set; }

        public int tapCount { get; internal set; }

        public TouchPhase phase { get; internal set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }
}
