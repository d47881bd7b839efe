using UnityEngine;

// Marks an object of the scene that is created and removed at run time (not baked in the scene).
public class DynamicObj : MonoBehaviour
{
}
