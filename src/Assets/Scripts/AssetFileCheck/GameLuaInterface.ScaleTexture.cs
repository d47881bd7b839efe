using UnityEngine;

public partial class GameLuaInterface
{
    /// <summary>
    /// 按比例缩放贴图（双线性采样），返回新贴图（LuaCutImage用来把大图缩到maxsize以内）
    /// </summary>
    static Texture2D ScaleTextureBilinear(Texture2D source, float scale)
    {
        int width = Mathf.Max(1, (int)(source.width * scale));
        int height = Mathf.Max(1, (int)(source.height * scale));
        Texture2D result = new Texture2D(width, height, source.format, false);
        Color[] pixels = new Color[width * height];
        for (int y = 0; y < height; ++y)
        {
            for (int x = 0; x < width; ++x)
            {
                pixels[y * width + x] = source.GetPixelBilinear((x + 0.5f) / width, (y + 0.5f) / height);
            }
        }
        result.SetPixels(pixels);
        result.Apply();
        return result;
    }
}
