// Stand-in for UnityEngine.LayerMask: layer numbers by the names the project gives them.
using System;

namespace UnityEngine
{
    public partial struct LayerMask
    {
        // The engine's own layers; a project adds its names in the free slots.
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        // -1 for a name no layer has.
        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(s_Names, layerName);
        }
    }
}
