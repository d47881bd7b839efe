// Stand-in for UnityEngine.AssetBundle: a bundle here is a UTF-8 text file of named assets.
//
//   AssetBundle                      the first line
//   == <Type> <name>                 an asset: its engine class and its name (the rest of the line)
//   <content lines>                  up to the next "== " line or the end
//
// A TextAsset's content is its text. Art is a blank placeholder of its class; where the game
// computes with it, the content gives what the editor saved:
//   AudioClip                  its length in seconds
//   Texture2D                  "width height", and "r g b a" for a texture of that one colour
//   GameObject                 a prefab, in the text Prefab.cs describes
//   Material                   "shader = <name>", "color = r g b a", "mainTexture = $<texture>",
//                              "<texture property> = $<texture>"
//   Mesh                       "vertices = x y z, ...", "uv = u v, ...", "triangles = 0, 1, 2, ..."
//   RuntimeAnimatorController  "parameter <Float|Int|Bool|Trigger> <name> [<default>]" lines, then
//                              for each layer "layer <name> [<weight>]" and its "state <name>
//                              [$<motion>]" lines, the first its default state
// Any other class (Shader, AnimationClip, ...) is blank. "$<name>" is an asset of the same bundle
// or of a bundle loaded before (one it depends on).
// LoadFromFile reads such a file from a byte offset (the game puts its own header before the
// bundle); LoadFromMemory reads the same text from bytes. The assets are made once, on load.
// An asynchronous request is done from the frame after the one it was made in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        internal int m_DoneFrame;

        public bool isDone { get { return Time.frameCount >= m_DoneFrame; } }

        public int priority { get; set; }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_AssetBundle;

        public AssetBundle assetBundle { get { return isDone ? m_AssetBundle : null; } }
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets;

        public Object[] allAssets { get { return isDone ? m_Assets : null; } }
    }

    public partial class AssetBundle : Object
    {
        const string Signature = "AssetBundle";
        const string AssetLine = "== ";

        // The bundles loaded and not unloaded, whose assets the assets of a bundle loaded later may name.
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        readonly List<Object> m_Assets = new List<Object>();

        public Object mainAsset { get { return m_Assets.Count > 0 ? m_Assets[0] : null; } }

        public bool isStreamedSceneAssetBundle { get { return false; } }

        public static AssetBundle LoadFromFile(string path)
        {
            return LoadFromFile(path, 0, 0);
        }

        public static AssetBundle LoadFromFile(string path, uint crc)
        {
            return LoadFromFile(path, crc, 0);
        }

        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (!File.Exists(path))
                return null;
            byte[] bytes = File.ReadAllBytes(path);
            if ((ulong)bytes.Length < offset)
                return null;
            return Read(Encoding.UTF8.GetString(bytes, (int)offset, bytes.Length - (int)offset), Path.GetFileName(path));
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return LoadFromFileAsync(path, 0, 0);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc)
        {
            return LoadFromFileAsync(path, crc, 0);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            return new AssetBundleCreateRequest { m_AssetBundle = LoadFromFile(path, crc, offset), m_DoneFrame = Time.frameCount + 1 };
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return LoadFromMemory(binary, 0);
        }

        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            return binary == null ? null : Read(Encoding.UTF8.GetString(binary), string.Empty);
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return LoadFromMemoryAsync(binary, 0);
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            return new AssetBundleCreateRequest { m_AssetBundle = LoadFromMemory(binary, crc), m_DoneFrame = Time.frameCount + 1 };
        }

        // The bundle in text, or null when the text is not a bundle.
        static AssetBundle Read(string text, string name)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            if (lines[0] != Signature)
                return null;
            var bundle = new AssetBundle { name = name };
            var heads = new List<string[]>();
            var contents = new List<string[]>();
            for (int i = 1; i < lines.Length; ++i)
            {
                if (!lines[i].StartsWith(AssetLine, StringComparison.Ordinal))
                    continue;
                heads.Add(lines[i].Substring(AssetLine.Length).Split(new[] { ' ' }, 2));
                int first = i + 1;
                for (; i + 1 < lines.Length && !lines[i + 1].StartsWith(AssetLine, StringComparison.Ordinal); ++i)
                {
                }
                var content = new string[i + 1 - first];
                Array.Copy(lines, first, content, 0, content.Length);
                contents.Add(content);
            }
            // an asset made when it is first named, so that assets may name each other in any order
            var made = new Object[heads.Count];
            Func<int, Object> make = null;
            Serialized.Resolver resolve = (reference, type) =>
            {
                if (reference[0] != '$')
                    return null;
                string asset = reference.Substring(1);
                for (int i = 0; i < heads.Count; ++i)
                    if (heads[i].Length > 1 && heads[i][1] == asset)
                        make(i);
                Object found = bundle.Find(asset, type);
                for (int i = s_Loaded.Count - 1; found == null && i >= 0; --i)
                    found = s_Loaded[i].Find(asset, type);
                return found;
            };
            make = index =>
            {
                if (made[index] == null)
                {
                    string[] head = heads[index];
                    made[index] = MakeAsset(head[0], head.Length > 1 ? head[1] : string.Empty, contents[index], resolve);
                    bundle.m_Assets.Add(made[index]);
                }
                return made[index];
            };
            for (int i = 0; i < heads.Count; ++i)
                make(i);
            bundle.m_Assets.Sort((a, b) => Array.IndexOf(made, a).CompareTo(Array.IndexOf(made, b)));
            s_Loaded.Add(bundle);
            return bundle;
        }

        static Object MakeAsset(string typeName, string name, string[] lines, Serialized.Resolver resolve)
        {
            string content = string.Join("\n", lines);
            string[] numbers = content.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            switch (typeName)
            {
                case "TextAsset":
                    return new TextAsset { name = name, text = content };
                case "AudioClip":
                    const int frequency = 44100;
                    float seconds = numbers.Length > 0 ? float.Parse(numbers[0], System.Globalization.CultureInfo.InvariantCulture) : 0f;
                    return new AudioClip { name = name, channels = 1, frequency = frequency, samples = (int)(seconds * frequency) };
                case "Texture2D":
                    int width = numbers.Length > 1 ? int.Parse(numbers[0]) : 0;
                    int height = numbers.Length > 1 ? int.Parse(numbers[1]) : 0;
                    var texture = new Texture2D(width, height, TextureFormat.RGB24, false) { name = name };
                    if (numbers.Length > 2)
                    {
                        var pixels = new Color[width * height];
                        Color color = (Color)Serialized.Read(string.Join(" ", numbers, 2, numbers.Length - 2), typeof(Color), resolve);
                        for (int i = 0; i < pixels.Length; ++i)
                            pixels[i] = color;
                        texture.SetPixels(pixels);
                    }
                    return texture;
                case "GameObject":
                    return Resources.ReadPrefab(name, lines, resolve);
                case "Material":
                    var material = new Material { name = name };
                    foreach (string[] pair in Settings(lines))
                    {
                        if (typeof(Material).GetProperty(pair[0]) != null)
                            Serialized.Set(material, pair[0], pair[1], resolve);
                        else
                            material.SetTexture(pair[0], (Texture)Serialized.Read(pair[1], typeof(Texture), resolve));
                    }
                    return material;
                case "Mesh":
                    var mesh = new Mesh { name = name };
                    foreach (string[] pair in Settings(lines))
                        Serialized.Set(mesh, pair[0], pair[1], resolve);
                    return mesh;
                case "RuntimeAnimatorController":
                    return Controller(name, lines, resolve);
            }
            Type type = typeof(Object).Assembly.GetType("UnityEngine." + typeName) ?? typeof(GameObject);
            return Resources.Placeholder(name, type);
        }

        // The "<key> = <value>" lines of an asset.
        static IEnumerable<string[]> Settings(string[] lines)
        {
            foreach (string line in lines)
                if (line.Contains(" = "))
                    yield return line.Trim().Split(new[] { " = " }, 2, StringSplitOptions.None);
        }

        static RuntimeAnimatorController Controller(string name, string[] lines, Serialized.Resolver resolve)
        {
            var parameters = new List<AnimatorControllerParameter>();
            var layers = new List<RuntimeAnimatorController.Layer>();
            var states = new List<RuntimeAnimatorController.State>();
            foreach (string line in lines)
            {
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 2)
                    continue;
                if (w[0] == "parameter")
                {
                    var parameter = new AnimatorControllerParameter
                    {
                        type = (AnimatorControllerParameterType)Enum.Parse(typeof(AnimatorControllerParameterType), w[1]),
                        name = w[2],
                    };
                    if (w.Length > 3 && parameter.type == AnimatorControllerParameterType.Float)
                        parameter.defaultFloat = (float)Serialized.Read(w[3], typeof(float), resolve);
                    else if (w.Length > 3 && parameter.type == AnimatorControllerParameterType.Int)
                        parameter.defaultInt = (int)Serialized.Read(w[3], typeof(int), resolve);
                    else if (w.Length > 3)
                        parameter.defaultBool = (bool)Serialized.Read(w[3], typeof(bool), resolve);
                    parameters.Add(parameter);
                }
                else if (w[0] == "layer")
                {
                    states = new List<RuntimeAnimatorController.State>();
                    float weight;
                    bool weighed = float.TryParse(w[w.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out weight) && w.Length > 2;
                    string layer = string.Join(" ", w, 1, w.Length - (weighed ? 2 : 1));
                    layers.Add(new RuntimeAnimatorController.Layer { name = layer, defaultWeight = weighed ? weight : 1f, states = states.ToArray() });
                }
                else if (w[0] == "state")
                {
                    states.Add(new RuntimeAnimatorController.State { name = w[1], motion = w.Length > 2 ? (Motion)Serialized.Read(w[2], typeof(Motion), resolve) : null });
                    layers[layers.Count - 1].states = states.ToArray();
                }
            }
            return new RuntimeAnimatorController(parameters.ToArray(), layers.ToArray()) { name = name };
        }

        public bool Contains(string name)
        {
            return Find(name, null) != null;
        }

        public string[] AllAssetNames()
        {
            return GetAllAssetNames();
        }

        public string[] GetAllAssetNames()
        {
            return m_Assets.ConvertAll(a => a.name).ToArray();
        }

        public string[] GetAllScenePaths()
        {
            return new string[0];
        }

        Object Find(string name, Type type)
        {
            return m_Assets.Find(a => string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase) && (type == null || type.IsInstanceOfType(a)));
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, null);
        }

        public Object LoadAsset(string name, Type type)
        {
            return Find(name, type);
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return LoadAssetAsync(name, null);
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            Object asset = LoadAsset(name, type);
            return Request(asset == null ? new Object[0] : new[] { asset });
        }

        public Object[] LoadAssetWithSubAssets(string name)
        {
            return LoadAssetWithSubAssets(name, null);
        }

        public Object[] LoadAssetWithSubAssets(string name, Type type)
        {
            Object asset = LoadAsset(name, type);
            return asset == null ? new Object[0] : new[] { asset };
        }

        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name)
        {
            return LoadAssetAsync(name, null);
        }

        public AssetBundleRequest LoadAssetWithSubAssetsAsync(string name, Type type)
        {
            return LoadAssetAsync(name, type);
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(null);
        }

        public Object[] LoadAllAssets(Type type)
        {
            return m_Assets.FindAll(a => type == null || type.IsInstanceOfType(a)).ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return Request(LoadAllAssets(null));
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            return Request(LoadAllAssets(type));
        }

        static AssetBundleRequest Request(Object[] assets)
        {
            return new AssetBundleRequest { m_Assets = assets, m_DoneFrame = Time.frameCount + 1 };
        }

        // The bundle is gone; with unloadAllLoadedObjects the assets loaded from it go too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var asset in m_Assets)
                    DestroyImmediate(asset);
            s_Loaded.Remove(this);
            DestroyImmediate(this);
        }
    }
}
