// Stand-in for UnityEngine.AssetBundle: a bundle opens from a file that exists or from bytes; its
// contents cannot be read here, so it names no assets and a loaded asset is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_AssetBundle;
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets;
    }

    public partial class AssetBundle : Object
    {
        readonly List<Object> m_Loaded = new List<Object>();

        public Object mainAsset { get { return null; } }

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
            return File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null;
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
            return new AssetBundleCreateRequest { m_AssetBundle = LoadFromFile(path, crc, offset) };
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return LoadFromMemory(binary, 0);
        }

        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            return binary != null && binary.Length > 0 ? new AssetBundle() : null;
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return LoadFromMemoryAsync(binary, 0);
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            return new AssetBundleCreateRequest { m_AssetBundle = LoadFromMemory(binary, crc) };
        }

        public bool Contains(string name)
        {
            return false;
        }

        public string[] AllAssetNames()
        {
            return new string[0];
        }

        public string[] GetAllAssetNames()
        {
            return new string[0];
        }

        public string[] GetAllScenePaths()
        {
            return new string[0];
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, null);
        }

        public Object LoadAsset(string name, Type type)
        {
            Object asset = Resources.Placeholder(Path.GetFileNameWithoutExtension(name), type);
            m_Loaded.Add(asset);
            return asset;
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return LoadAssetAsync(name, null);
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest { m_Assets = new[] { LoadAsset(name, type) } };
        }

        public Object[] LoadAssetWithSubAssets(string name)
        {
            return LoadAssetWithSubAssets(name, null);
        }

        public Object[] LoadAssetWithSubAssets(string name, Type type)
        {
            return new[] { LoadAsset(name, type) };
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
            return new Object[0];
        }

        public Object[] LoadAllAssets(Type type)
        {
            return new Object[0];
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return new AssetBundleRequest { m_Assets = new Object[0] };
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            return new AssetBundleRequest { m_Assets = new Object[0] };
        }

        // The bundle is gone; with unloadAllLoadedObjects the assets loaded from it go too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var asset in m_Loaded)
                    DestroyImmediate(asset);
            DestroyImmediate(this);
        }
    }
}
