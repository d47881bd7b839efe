using System;
using System.IO;
using System.Text;

namespace AssetUtility
{
    // The header written before the payload of every bundle file: how the bundle is kept and
    // released, and the bundles it depends on (material textures and shaders, and the textures and
    // shaders of a prefab's renderers, which are set by hand once loaded).
    //
    // Layout (little-endian; strings as BinaryWriter writes them: 7-bit length, then UTF-8):
    //   int option, int specialType
    //   int depCount, then per dep: string path, string name
    //   int manualAssetCount (0 for none), then per manual asset:
    //     int childIndexCount (-1 for the asset's root), short childIndex...
    //     int rendererCount, then per renderer: int RenderIndex,
    //       int materialCount, then per material: int MaterialIndex, int shaderDepIndex,
    //         int textureCount, then per texture: int depIndex, string name
    public class ECAssetBundleHeader
    {
        [Flags]
        public enum BundleOption
        {
            SepFile = 1,                            // payload is copied to the cache and loaded from there
            DonotReleaseBundle = 2,
            DonotReleaseRes = 4,
            ReleaseBundleAfterAssetReleased = 8,
        }

        public enum BundleSpecialType
        {
            None = 0,
            Material = 1,                           // deps with a name are the material's textures ("#MatShader$": its shader)
        }

        public struct DepInfo
        {
            public string path;
            public string name;
        }

        public struct ManualTextureInfo
        {
            public int depIndex;
            public string name;
        }

        public struct ManualMaterialInfo
        {
            public int MaterialIndex;
            public int shaderDepIndex;
            public ManualTextureInfo[] textures;
        }

        public struct ManualRendererInfo
        {
            public int RenderIndex;
            public ManualMaterialInfo[] materials;
        }

        public struct ManualAsset
        {
            public short[] ChildIndices;
            public ManualRendererInfo[] renderers;
        }

        public BundleOption option;
        public BundleSpecialType specialType;
        public DepInfo[] deps = new DepInfo[0];
        public ManualAsset[] manualAssets;

        // Reads the header and leaves the stream at the payload.
        public void Load(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                option = (BundleOption)reader.ReadInt32();
                specialType = (BundleSpecialType)reader.ReadInt32();
                deps = new DepInfo[reader.ReadInt32()];
                for (int i = 0; i < deps.Length; ++i)
                {
                    deps[i].path = reader.ReadString();
                    deps[i].name = reader.ReadString();
                }

                int manualAssetCount = reader.ReadInt32();
                manualAssets = manualAssetCount > 0 ? new ManualAsset[manualAssetCount] : null;
                for (int i = 0; i < manualAssetCount; ++i)
                {
                    int childIndexCount = reader.ReadInt32();
                    if (childIndexCount >= 0)
                    {
                        manualAssets[i].ChildIndices = new short[childIndexCount];
                        for (int j = 0; j < childIndexCount; ++j)
                            manualAssets[i].ChildIndices[j] = reader.ReadInt16();
                    }
                    manualAssets[i].renderers = new ManualRendererInfo[reader.ReadInt32()];
                    for (int j = 0; j < manualAssets[i].renderers.Length; ++j)
                        manualAssets[i].renderers[j] = LoadRenderer(reader);
                }
            }
        }

        static ManualRendererInfo LoadRenderer(BinaryReader reader)
        {
            ManualRendererInfo renderer = new ManualRendererInfo();
            renderer.RenderIndex = reader.ReadInt32();
            renderer.materials = new ManualMaterialInfo[reader.ReadInt32()];
            for (int i = 0; i < renderer.materials.Length; ++i)
            {
                renderer.materials[i].MaterialIndex = reader.ReadInt32();
                renderer.materials[i].shaderDepIndex = reader.ReadInt32();
                renderer.materials[i].textures = new ManualTextureInfo[reader.ReadInt32()];
                for (int j = 0; j < renderer.materials[i].textures.Length; ++j)
                {
                    renderer.materials[i].textures[j].depIndex = reader.ReadInt32();
                    renderer.materials[i].textures[j].name = reader.ReadString();
                }
            }
            return renderer;
        }
    }
}
