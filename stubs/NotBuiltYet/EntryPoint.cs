// Stands in for EntryPoint (src/Assets/Data/scripts/EntryPoint.cs) while that file is not built:
// the build compiles this only while NotBuiltYet.props lists it. No EntryPoint runs, so there is
// no instance, and the scripts that ask for one take their fallbacks.
using UnityEngine;

public class EntryPoint : MonoBehaviour
{
    public string AssetsPath;

    public static EntryPoint Instance
    {
        get { return null; }
    }
}
