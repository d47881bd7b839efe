// Stand-in for NGUI (an Asset Store package the game modified): widgets, text, atlases and fonts, panels and the UI root.
using UnityEngine;

public abstract partial class UIRect : MonoBehaviour
{
}

public partial class UIWidget : UIRect
{
}

public abstract partial class UIBasicSprite : UIWidget
{
}

public partial class UISprite : UIBasicSprite
{
}

public partial class UITexture : UIBasicSprite
{
}

public partial class UI2DSprite : UIBasicSprite
{
}

public partial class UILabel : UIWidget
{
}

public partial class UIPanel : UIRect
{
}

public partial class UIRoot : MonoBehaviour
{
}

public partial class UIAnchor : MonoBehaviour
{
}

public partial class UIStretch : MonoBehaviour
{
}

public partial class UIOrthoCamera : MonoBehaviour
{
}

public partial class UISnapshotPoint : MonoBehaviour
{
}

public partial class UITextList : MonoBehaviour
{
}

public partial class UITooltip : MonoBehaviour
{
}

public partial class UIFont : MonoBehaviour
{
}

public partial class UIAtlas : MonoBehaviour
{
}

public partial class UIDrawCall : MonoBehaviour
{
}

public partial class UISpriteAnimation : MonoBehaviour
{
}

public partial class UI2DSpriteAnimation : MonoBehaviour
{
}

public partial class UISpriteData
{
}

public partial class BMFont
{
}

public partial class BMGlyph
{
}

public partial class BMSymbol
{
}

public partial class UIGeometry
{
}

public static partial class NGUIText
{
}

public static partial class NGUIMath
{
}

public partial class BetterList<T>
{
}
