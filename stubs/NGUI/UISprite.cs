// Stand-in for NGUI's sprites: UIBasicSprite's fill and border settings, UISprite (a sprite looked up by name in its
// atlas), UITexture (a whole texture) and UI2DSprite (a Unity sprite); nothing is drawn.
using UnityEngine;

public abstract partial class UIBasicSprite : UIWidget
{
    public enum Type
    {
    }

    public enum Flip
    {
    }

    public enum FillDirection
    {
    }

    public enum AdvancedType
    {
    }

    float m_FillAmount = 1f;

    public Type type;
    public Flip flip;
    public FillDirection fillDirection;
    public bool invert;
    public AdvancedType centerType;
    public AdvancedType leftType;
    public AdvancedType rightType;
    public AdvancedType bottomType;
    public AdvancedType topType;

    public float fillAmount
    {
        get { return m_FillAmount; }
        set
        {
            float f = Mathf.Clamp01(value);
            if (m_FillAmount != f)
            {
                m_FillAmount = f;
                MarkAsChanged();
            }
        }
    }

    // The border can't be squeezed: the widget is at least as large as its two borders.
    public override int minWidth
    {
        get
        {
            Vector4 b = border;
            return System.Math.Max(base.minWidth, (int)System.Math.Round((b.x + b.z) * pixelSize));
        }
    }

    public override int minHeight
    {
        get
        {
            Vector4 b = border;
            return System.Math.Max(base.minHeight, (int)System.Math.Round((b.y + b.w) * pixelSize));
        }
    }

    public bool hasBorder
    {
        get
        {
            Vector4 b = border;
            return b.x != 0f || b.y != 0f || b.z != 0f || b.w != 0f;
        }
    }

    public virtual bool premultipliedAlpha { get { return false; } }

    public virtual float pixelSize { get { return 1f; } }
}

public partial class UISprite : UIBasicSprite
{
    UIAtlas m_Atlas;
    string m_SpriteName;

    public bool fillCenter = true;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = Color.white;
    public bool isCustomUV;
    public float customUScale = 1f;
    public float customVScale = 1f;
    public float customUOffset;
    public float customVOffset;

    public UIAtlas atlas
    {
        get { return m_Atlas; }
        set
        {
            if (m_Atlas == value)
                return;
            m_Atlas = value;
            MarkAsChanged();
        }
    }

    public string spriteName
    {
        get { return m_SpriteName; }
        set
        {
            if (m_SpriteName == value)
                return;
            m_SpriteName = value;
            MarkAsChanged();
        }
    }

    // Whether the atlas has a sprite of that name.
    public bool isValid { get { return GetAtlasSprite() != null; } }

    public override Material material
    {
        get { return m_Atlas != null ? m_Atlas.spriteMaterial : null; }
    }

    public override Texture mainTexture
    {
        get { return m_Atlas != null ? m_Atlas.texture : null; }
    }

    // The sprite's borders (left, bottom, right, top) from the atlas.
    public override Vector4 border
    {
        get
        {
            UISpriteData sp = GetAtlasSprite();
            return sp == null ? base.border : new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
        }
    }

    public override float pixelSize { get { return m_Atlas != null ? m_Atlas.pixelSize : 1f; } }

    public override bool premultipliedAlpha { get { return m_Atlas != null && m_Atlas.premultipliedAlpha; } }

    public UISpriteData GetAtlasSprite()
    {
        return m_Atlas != null && !string.IsNullOrEmpty(m_SpriteName) ? m_Atlas.GetSprite(m_SpriteName) : null;
    }

    // The widget takes the sprite's size in the atlas, padding included, times the atlas' pixel size.
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sp = GetAtlasSprite();
        if (sp == null)
            return;
        float ps = pixelSize;
        width = (int)System.Math.Round((sp.width + sp.paddingLeft + sp.paddingRight) * ps);
        height = (int)System.Math.Round((sp.height + sp.paddingBottom + sp.paddingTop) * ps);
    }
}

public partial class UITexture : UIBasicSprite
{
    Texture m_Texture;

    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

    public override Texture mainTexture
    {
        get { return m_Texture != null ? m_Texture : material != null ? material.mainTexture : null; }
        set
        {
            m_Texture = value;
            MarkAsChanged();
        }
    }

    // The widget takes the texture's size.
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex == null)
            return;
        width = tex.width;
        height = tex.height;
    }
}

public partial class UI2DSprite : UIBasicSprite
{
    public Sprite sprite2D;
}
