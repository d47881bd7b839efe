// Stand-in for the prefabs Resources.Load gives: a prefab here is a text file "<name>.prefab" under
// the Resources folder (a bundle's GameObject asset is the same text). Each object line is one
// object under the prefab's root (the file itself), indented two spaces a level deeper than the
// line of its parent: the object's name, then after " : " the class names of the components it
// holds, separated by spaces (a line ": <components>" at no indent gives the root's own). A line
// "<key> = <value>" sets what the editor saved of the object that an object line at its indent
// would be the child of (at no indent: the root; one deeper than an object line: that object):
// "layer" (a layer's name or number), the transform's local "position", "rotation" (Euler
// angles) and "scale", or "<Component>.<member path>" of one of its components, the member and
// its value written as Serialized.cs describes ("&path" names an object of the prefab by its path
// from the root, "&" the root). '#' starts a comment.
//
//   : UIPanel
//   layer = UI
//   Btn_Yes : UIButton BoxCollider
//     position = -120 -80 0
//     BoxCollider.size = 160 60 0
//   Txt_Message : UILabel
//     UILabel.text = Update now?
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static partial class Resources
    {
        const string PrefabExtension = ".prefab";

        static readonly Dictionary<string, Type> s_ComponentTypes = new Dictionary<string, Type>();

        static GameObject LoadPrefab(string file)
        {
            return ReadPrefab(Path.GetFileNameWithoutExtension(file), File.ReadAllLines(file), (reference, type) => null);
        }

        // The prefab in lines; asset references ("$name") are found by findAsset.
        internal static GameObject ReadPrefab(string name, string[] lines, Serialized.Resolver findAsset)
        {
            GameObject root = GameObject.Asset(name);
            var parents = new List<Transform> { root.transform };
            var settings = new List<KeyValuePair<GameObject, string>>();
            foreach (string raw in lines)
            {
                string line = raw.Split('#')[0].TrimEnd();
                if (line.Trim().Length == 0)
                    continue;
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                parents.RemoveRange(depth + 1, parents.Count - depth - 1);
                if (line.Contains(" = "))
                {
                    settings.Add(new KeyValuePair<GameObject, string>(parents[depth].gameObject, line.Trim()));
                    continue;
                }
                string[] parts = (" " + line.Trim()).Split(new[] { " : " }, 2, StringSplitOptions.None);
                GameObject go = root;
                if (parts[0].Trim().Length > 0)
                {
                    go = new GameObject(parts[0].Trim());
                    GameObject.s_Scene.Remove(go);
                    go.transform.parent = parents[depth];
                    parents.Add(go.transform);
                }
                if (parts.Length > 1)
                    foreach (string type in parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        go.AddComponent(ComponentType(type));
            }
            Serialized.Resolver resolve = (reference, type) => reference[0] == '&'
                ? Serialized.Pick(reference.Length == 1 ? root : FindPath(root.transform, reference.Substring(1)), type)
                : findAsset(reference, type);
            foreach (var setting in settings)
                Apply(setting.Key, setting.Value, resolve);
            return root;
        }

        static GameObject FindPath(Transform root, string path)
        {
            Transform found = root.Find(path);
            return found == null ? null : found.gameObject;
        }

        // One "<key> = <value>" line of an object.
        internal static void Apply(GameObject go, string line, Serialized.Resolver resolve)
        {
            string[] pair = line.Split(new[] { " = " }, 2, StringSplitOptions.None);
            string key = pair[0].Trim();
            string value = pair[1];
            Transform t = go.transform;
            switch (key)
            {
                case "layer":
                    int layer;
                    go.layer = int.TryParse(value, out layer) ? layer : LayerMask.NameToLayer(value.Trim());
                    return;
                case "position":
                    t.localPosition = (Vector3)Serialized.Read(value, typeof(Vector3), resolve);
                    return;
                case "rotation":
                    t.localRotation = Quaternion.Euler((Vector3)Serialized.Read(value, typeof(Vector3), resolve));
                    return;
                case "scale":
                    t.localScale = (Vector3)Serialized.Read(value, typeof(Vector3), resolve);
                    return;
            }
            int dot = key.IndexOf('.');
            Component component = dot < 0 ? null : go.GetComponent(ComponentType(key.Substring(0, dot)));
            if (component == null)
                throw new ArgumentException(go.name + " holds no component to set " + key);
            Serialized.Set(component, key.Substring(dot + 1), value, resolve);
        }

        // A component class by its short name, from any loaded assembly (the engine's or the game's).
        static Type ComponentType(string name)
        {
            Type found;
            if (s_ComponentTypes.TryGetValue(name, out found))
                return found;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                    if (type != null && type.Name == name && typeof(Component).IsAssignableFrom(type))
                        return s_ComponentTypes[name] = type;
            }
            throw new ArgumentException("no component class " + name);
        }
    }
}
