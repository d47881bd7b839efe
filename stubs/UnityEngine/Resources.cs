// Stand-in for UnityEngine.Resources and TextAsset: a file under the player's Resources folder
// loads as a text asset, a ".prefab" file as a prefab (Prefab.cs); a prefab or art that is not
// there loads as a blank placeholder.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        public string text { get; internal set; }

        public byte[] bytes
        {
            get { return text == null ? new byte[0] : Encoding.UTF8.GetBytes(text); }
        }
    }

    public static partial class Resources
    {
        // The game's Resources folder, shipped beside the engine as a player's data is.
        internal static string s_Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            return Load(path, null);
        }

        // path is relative to the Resources folder, without the file's extension.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(s_Root, path);
            string dir = Path.GetDirectoryName(file);
            string[] found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(file) + ".*") : new string[0];
            bool text = systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset));
            Array.Sort(found, StringComparer.Ordinal);
            string prefab = Array.Find(found, f => f.EndsWith(PrefabExtension, StringComparison.Ordinal));
            if (prefab != null && (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(GameObject))))
                return LoadPrefab(prefab);
            if (found.Length > 0 && text)
                return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(found[0]) };
            if (systemTypeInstance == typeof(TextAsset))
                return null;
            return Placeholder(Path.GetFileName(path), systemTypeInstance);
        }

        // A blank asset of the type asked for: a prefab (a GameObject) unless another type is named.
        internal static Object Placeholder(string name, Type type)
        {
            if (type == null || type == typeof(Object) || type == typeof(GameObject))
                return GameObject.Asset(name);
            if (typeof(Component).IsAssignableFrom(type))
                return GameObject.Asset(name).AddComponent(type);
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        // Assets are plain objects here; the garbage collector frees what is no longer referenced.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }
}
