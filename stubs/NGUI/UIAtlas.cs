// Stand-in for NGUI's UIAtlas and UISpriteData: an atlas' list of named sprite rectangles, borders and paddings; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public partial class UIAtlas : MonoBehaviour
{
    Material m_Material;
    List<UISpriteData> m_Sprites = new List<UISpriteData>();
    float m_PixelSize = 1f;

    public UIAtlas replacement;
    public bool alone;
    public string externalMaterialImagePath;

    // A replacement atlas stands in for this one: its material, sprites and pixel size are used.
    public Material spriteMaterial
    {
        get { return replacement != null ? replacement.spriteMaterial : m_Material; }
        set
        {
            if (replacement != null)
                replacement.spriteMaterial = value;
            else
                m_Material = value;
        }
    }

    public Texture texture
    {
        get
        {
            Material mat = spriteMaterial;
            return mat != null ? mat.mainTexture : null;
        }
    }

    public float pixelSize
    {
        get { return replacement != null ? replacement.pixelSize : m_PixelSize; }
        set
        {
            if (replacement != null)
                replacement.pixelSize = value;
            else
                m_PixelSize = value;
        }
    }

    public List<UISpriteData> spriteList
    {
        get { return replacement != null ? replacement.spriteList : m_Sprites; }
        set
        {
            if (replacement != null)
                replacement.spriteList = value;
            else
                m_Sprites = value;
        }
    }

    // Premultiplied alpha comes from the atlas shader: none is drawn here.
    public bool premultipliedAlpha { get { return replacement != null && replacement.premultipliedAlpha; } }

    // The material is kept with the path of the image it was made from.
    public void SetExternalMaterial(Material mat, string imagePath)
    {
        spriteMaterial = mat;
        externalMaterialImagePath = imagePath;
    }

    // The sprites read the atlas each time: nothing is cached to rebuild.
    public void MarkAsChanged()
    {
    }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        foreach (UISpriteData sp in spriteList)
            if (sp != null && sp.name == name)
                return sp;
        return null;
    }

    public void SortAlphabetically()
    {
        spriteList.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
    }

    // Whether either atlas is the other or stands in for it through replacements.
    public static bool CheckIfRelated(UIAtlas a, UIAtlas b)
    {
        if (a == null || b == null)
            return false;
        return a == b || ReplacedBy(a, b) || ReplacedBy(b, a);
    }

    static bool ReplacedBy(UIAtlas a, UIAtlas b)
    {
        for (UIAtlas r = a.replacement; r != null; r = r.replacement)
            if (r == b)
                return true;
        return false;
    }
}

public partial class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
    public int borderLeft;
    public int borderRight;
    public int borderTop;
    public int borderBottom;
    public int paddingLeft;
    public int paddingRight;
    public int paddingTop;
    public int paddingBottom;

    public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }

    public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }

    public void SetRect(int x, int y, int width, int height)
    {
        this.x = x;
        this.y = y;
        this.width = width;
        this.height = height;
    }

    public void SetPadding(int left, int bottom, int right, int top)
    {
        paddingLeft = left;
        paddingBottom = bottom;
        paddingRight = right;
        paddingTop = top;
    }

    public void SetBorder(int left, int bottom, int right, int top)
    {
        borderLeft = left;
        borderBottom = bottom;
        borderRight = right;
        borderTop = top;
    }

    public void CopyFrom(UISpriteData sd)
    {
        name = sd.name;
        SetRect(sd.x, sd.y, sd.width, sd.height);
        SetPadding(sd.paddingLeft, sd.paddingBottom, sd.paddingRight, sd.paddingTop);
        CopyBorderFrom(sd);
    }

    public void CopyBorderFrom(UISpriteData sd)
    {
        SetBorder(sd.borderLeft, sd.borderBottom, sd.borderRight, sd.borderTop);
    }
}
