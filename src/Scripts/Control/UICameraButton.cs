/*
 * An empty MonoBehaviour that adds no behaviour to whatever it is attached to.
 */
using UnityEngine;

public class UICameraButton : MonoBehaviour
{
}
