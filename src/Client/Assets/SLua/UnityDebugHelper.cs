using System.Text;
using UnityEngine;

// Names objects in error messages by where they sit in the scene.
public static class UnityDebugHelper
{
    // Whether the player is a debug build; set at start.
    public static bool DebugBuildFlag;

    // The names from the root down, "root/child/object"; "null" for no object.
    public static string FormatGameObjectPath(GameObject go)
    {
        if (go == null)
        {
            return "null";
        }
        var path = new StringBuilder(go.name);
        for (Transform parent = go.transform.parent; parent != null; parent = parent.parent)
        {
            path.Insert(0, parent.name + "/");
        }
        return path.ToString();
    }
}
