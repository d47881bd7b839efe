// Stand-in for UnityEngine.AssetBundle: a bundle here is a UTF-8 text file of named assets.
//
//   AssetBundle                      the first line
//   == <Type> <name>                 an asset: its engine class and its name (the rest of the line)
//   <content lines>                  up to the next "== " line or the end
//
// A TextAsset's content is its text. Art is a blank placeholder of its class; where the game
// computes with a size, the content gives it: an AudioClip's length in seconds, a Texture2D's
// "width height". Any other class (GameObject, Material, Shader, ...) is blank.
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
            for (int i = 1; i < lines.Length; ++i)
            {
                if (!lines[i].StartsWith(AssetLine, StringComparison.Ordinal))
                    continue;
                string[] head = lines[i].Substring(AssetLine.Length).Split(new[] { ' ' }, 2);
                var content = new StringBuilder();
                for (; i + 1 < lines.Length && !lines[i + 1].StartsWith(AssetLine, StringComparison.Ordinal); ++i)
                    content.Append(content.Length > 0 ? "\n" : string.Empty).Append(lines[i + 1]);
                bundle.m_Assets.Add(MakeAsset(head[0], head.Length > 1 ? head[1] : string.Empty, content.ToString()));
            }
            return bundle;
        }

        static Object MakeAsset(string typeName, string name, string content)
        {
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
                    return new Texture2D(width, height, TextureFormat.RGB24, false) { name = name };
            }
            Type type = typeof(Object).Assembly.GetType("UnityEngine." + typeName) ?? typeof(GameObject);
            return Resources.Placeholder(name, type);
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
            DestroyImmediate(this);
        }
    }
}
