// Stand-in for the physics components the game names: their values are kept, nothing is simulated.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
    }

    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }

        public bool detectCollisions { get; set; }
    }
}
