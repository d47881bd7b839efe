// Stand-in for the physics components the game names: their values are kept, nothing is simulated.
// Physics.Raycast finds the box colliders a ray passes through.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        public bool isTrigger { get; set; }

        public float contactOffset { get; set; }

        public PhysicMaterial sharedMaterial { get; set; }

        // One material per collider here: the shared one.
        public PhysicMaterial material { get { return sharedMaterial; } set { sharedMaterial = value; } }

        // The rigidbody the collider moves with: on its GameObject or a parent.
        public Rigidbody attachedRigidbody
        {
            get { return (Rigidbody)gameObject.GetComponentInParent(typeof(Rigidbody)); }
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
    }

    public partial class PhysicMaterial : Object
    {
    }

    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }

        public bool detectCollisions { get; set; }
    }
}
