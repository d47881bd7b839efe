using UnityEngine;

public static partial class ECUnityHelper
{
    // 两张 jpg 合成一张带透明的贴图：颜色取自第一张，透明度取自第二张（灰度图）的亮度
    public static Texture2D GenAlphaTexFromJPG(byte[] bytejpg, byte[] bytealpha)
    {
        Texture2D rgb = new Texture2D(2, 2);
        rgb.LoadImage(bytejpg);
        Texture2D alpha = new Texture2D(2, 2);
        alpha.LoadImage(bytealpha);

        Texture2D texture = new Texture2D(rgb.width, rgb.height, TextureFormat.RGBA32, false);
        Color[] pixels = rgb.GetPixels();
        for (int y = 0; y < rgb.height; ++y)
        {
            for (int x = 0; x < rgb.width; ++x)
            {
                Color a = alpha.GetPixelBilinear((x + 0.5f) / rgb.width, (y + 0.5f) / rgb.height);
                pixels[y * rgb.width + x].a = a.r;
            }
        }
        texture.SetPixels(pixels);
        texture.Apply();
        return texture;
    }
}
