// Stand-in for the prefabs Resources.Load gives: a prefab here is a text file "<name>.prefab" under
// the Resources folder. Each line is one object under the prefab's root (the file itself), indented
// two spaces a level deeper than the line of its parent: the object's name, then after " : " the
// class names of the components it holds, separated by spaces. '#' starts a comment.
//
//   Widget
//     Btn_Yes : UIButton BoxCollider
//     Txt_Message : UILabel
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
            GameObject root = GameObject.Asset(Path.GetFileNameWithoutExtension(file));
            var parents = new List<Transform> { root.transform };
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Split('#')[0].TrimEnd();
                if (line.Trim().Length == 0)
                    continue;
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                string[] parts = line.Trim().Split(new[] { " : " }, 2, StringSplitOptions.None);
                var go = new GameObject(parts[0].Trim());
                GameObject.s_Scene.Remove(go);
                go.transform.parent = parents[depth];
                if (parts.Length > 1)
                    foreach (string type in parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        go.AddComponent(ComponentType(type));
                parents.RemoveRange(depth + 1, parents.Count - depth - 1);
                parents.Add(go.transform);
            }
            return root;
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
