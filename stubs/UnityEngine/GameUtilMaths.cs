// Stand-in for the UnityEngine maths members the GameUtil library calls: an angle lerp and the
// transform a ray hit.
namespace UnityEngine
{
    public static partial class Mathf
    {
        // From a to b by t (clamped to 0..1), going the short way round the circle, in degrees.
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = (b - a) % 360f;
            if (delta < 0f)
            {
                delta += 360f;
            }
            if (delta > 180f)
            {
                delta -= 360f;
            }
            return a + delta * Clamp01(t);
        }
    }

    public partial struct RaycastHit
    {
        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }
}
