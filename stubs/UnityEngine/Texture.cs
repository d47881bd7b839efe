// Stand-in for UnityEngine.Texture and Texture2D: sizes and settings are kept, a Texture2D keeps
// its pixels for the scripts that read and write them; nothing is on a GPU.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8,
        RGB24,
        RGBA32,
    }

    public enum TextureWrapMode
    {
        Clamp,
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }

        public TextureWrapMode wrapMode { get; set; }
    }

    public partial class Texture2D : Texture
    {
        Color[] m_Pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
        {
            Resize(width, height, format, mipmap);
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Resize(width, height, format, mipmap);
        }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public TextureFormat format { get; private set; }

        public int mipmapCount { get; private set; }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            this.format = format;
            mipmapCount = 1;
            if (hasMipMap)
                for (int size = Math.Max(width, height); size > 1; size /= 2)
                    mipmapCount++;
            return Resize(width, height);
        }

        // The new size's pixels start cleared.
        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color[width * height];
            return true;
        }

        public Color GetPixel(int x, int y)
        {
            return m_Pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        }

        public void SetPixel(int x, int y, Color color)
        {
            m_Pixels[y * width + x] = color;
        }

        // The colour at (u, v) in 0..1, blended from the four nearest pixels.
        public Color GetPixelBilinear(float u, float v)
        {
            float x = u * width - 0.5f, y = v * height - 0.5f;
            int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
            Color bottom = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), x - x0);
            Color top = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), x - x0);
            return Color.Lerp(bottom, top, y - y0);
        }

        public Color[] GetPixels()
        {
            return (Color[])m_Pixels.Clone();
        }

        public void SetPixels(Color[] colors)
        {
            Array.Copy(colors, m_Pixels, m_Pixels.Length);
        }

        // Only the full-size level is kept: miplevel is not used.
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight, int miplevel = 0)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; ++row)
                Array.Copy(m_Pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel = 0)
        {
            for (int row = 0; row < blockHeight; ++row)
                Array.Copy(colors, row * blockWidth, m_Pixels, (y + row) * width + x, blockWidth);
        }

        // Places the textures side by side in this one, returning each one's part of it (0..1).
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize, bool makeNoLongerReadable)
        {
            int atlasWidth = 0, atlasHeight = 0;
            foreach (Texture2D t in textures)
            {
                atlasWidth += t.width + padding;
                atlasHeight = Math.Max(atlasHeight, t.height);
            }
            Resize(atlasWidth, atlasHeight);
            var rects = new Rect[textures.Length];
            int left = 0;
            for (int i = 0; i < textures.Length; ++i)
            {
                Texture2D t = textures[i];
                SetPixels(left, 0, t.width, t.height, t.m_Pixels, 0);
                rects[i] = new Rect((float)left / atlasWidth, 0f, (float)t.width / atlasWidth, (float)t.height / atlasHeight);
                left += t.width + padding;
            }
            return rects;
        }

        // Uploading, compressing and reading back from the screen need a GPU: nothing is done.
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false)
        {
        }

        public void Compress(bool highQuality)
        {
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
        }

        // Image files are neither decoded nor encoded here.
        public bool LoadImage(byte[] data)
        {
            return false;
        }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            return false;
        }

        public byte[] EncodeToPNG()
        {
            return null;
        }

        public byte[] EncodeToJPG()
        {
            return null;
        }

        public byte[] EncodeToJPG(int quality)
        {
            return null;
        }
    }
}

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
    }

    public enum RenderTextureReadWrite
    {
    }

    public enum VRTextureUsage
    {
    }

    // A handle to a render texture's colour or depth buffer on the GPU: nothing here.
    public struct RenderBuffer
    {
    }

    public partial class Cubemap : Texture
    {
    }

    // A render target: its settings are kept; nothing is rendered into it.
    public partial class RenderTexture : Texture
    {
        bool m_Created;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            antiAliasing = 1;
        }

        public static RenderTexture active { get; set; }

        public static bool enabled { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0,
            RenderTextureFormat format = default(RenderTextureFormat),
            RenderTextureReadWrite readWrite = default(RenderTextureReadWrite), int antiAliasing = 1,
            VRTextureUsage vrUsage = default(VRTextureUsage))
        {
            var texture = new RenderTexture(width, height, depthBuffer);
            texture.format = format;
            texture.antiAliasing = antiAliasing;
            texture.vrUsage = vrUsage;
            return texture;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            temp.Release();
        }

        // Stencil support is a property of the GPU's formats: none here.
        public static bool SupportsStencil(RenderTexture rt)
        {
            return false;
        }

        public int depth { get; set; }

        public int antiAliasing { get; set; }

        public bool autoGenerateMips { get; set; }

        public bool useMipMap { get; set; }

        public bool enableRandomWrite { get; set; }

        public bool isCubemap { get; set; }

        public bool isVolume { get; set; }

        public bool isPowerOfTwo { get; set; }

        public int volumeDepth { get; set; }

        public bool sRGB { get; private set; }

        public RenderTextureFormat format { get; set; }

        public Rendering.TextureDimension dimension { get; set; }

        public VRTextureUsage vrUsage { get; set; }

        public RenderBuffer colorBuffer { get { return new RenderBuffer(); } }

        public RenderBuffer depthBuffer { get { return new RenderBuffer(); } }

        public bool Create()
        {
            m_Created = true;
            return true;
        }

        public bool IsCreated()
        {
            return m_Created;
        }

        public void Release()
        {
            m_Created = false;
        }

        // What follows acts on the GPU's copy: nothing is done.
        public void DiscardContents(bool discardColor = true, bool discardDepth = true)
        {
        }

        public void MarkRestoreExpected()
        {
        }

        public void GenerateMips()
        {
        }

        public void SetGlobalShaderProperty(string propertyName)
        {
        }

        public Vector2 GetTexelOffset()
        {
            return Vector2.zero;
        }

        public System.IntPtr GetNativeDepthBufferPtr()
        {
            return System.IntPtr.Zero;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum TextureDimension
    {
    }
}
