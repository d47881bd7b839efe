using UnityEngine;

// A material effect (flash, dissolve, frozen...): clip animates the material properties named in
// propertyNames (isColor tells a colour property from a float one), once or looping.
public class MaterialFxV2 : MonoBehaviour
{
    public enum Mode
    {
        Once = 0,
        Loop = 1,
    }

    public Mode mode;
    public AnimationClip clip;
    public string[] propertyNames;
    public bool[] isColor;
}
