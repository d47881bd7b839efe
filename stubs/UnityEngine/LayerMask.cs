// Stand-in for UnityEngine.LayerMask: layer numbers by the names the project gives them.
using System;

namespace UnityEngine
{
    public partial struct LayerMask
    {
        // The engine's own layers; a project adds its names in the free slots (this game's
        // Terrain and Building: ECLayer).
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Terrain", "Building" };

        // -1 for a name no layer has.
        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(s_Names, layerName);
        }

        // The mask of the named layers; a name no layer has adds nothing.
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer >= 0)
                    mask |= 1 << layer;
            }
            return mask;
        }
    }
}
