// Stand-in for NGUI (an Asset Store package the game modified): scroll views, grids and tables, springs, dragging and the tweens.
using UnityEngine;

public partial class UIScrollView : MonoBehaviour
{
}

public partial class UIDragScrollView : MonoBehaviour
{
}

public partial class UIGrid : UIWidgetContainer
{
}

public partial class UITable : UIWidgetContainer
{
}

public partial class UIWrapContent : MonoBehaviour
{
}

public partial class UICenterOnChild : MonoBehaviour
{
}

public partial class UICenterOnClick : MonoBehaviour
{
}

public partial class SpringPanel : MonoBehaviour
{
}

public partial class SpringPosition : MonoBehaviour
{
}

public partial class UIDragObject : MonoBehaviour
{
}

public partial class UIDragResize : MonoBehaviour
{
}

public partial class UIDragCamera : MonoBehaviour
{
}

public partial class UIDraggableCamera : MonoBehaviour
{
}

public partial class UIDragDropItem : MonoBehaviour
{
}

public partial class UIDragDropContainer : MonoBehaviour
{
}

public partial class UIDragDropRoot : MonoBehaviour
{
}

public abstract partial class UITweener : MonoBehaviour
{
}

public partial class TweenAlpha : UITweener
{
}

public partial class TweenColor : UITweener
{
}

public partial class TweenPosition : UITweener
{
}

public partial class TweenRotation : UITweener
{
}

public partial class TweenScale : UITweener
{
}

public partial class TweenTransform : UITweener
{
}

public partial class TweenWidth : UITweener
{
}

public partial class TweenHeight : UITweener
{
}

public partial class TweenFOV : UITweener
{
}

public partial class TweenOrthoSize : UITweener
{
}

public partial class TweenVolume : UITweener
{
}

public partial class AnimatedAlpha : MonoBehaviour
{
}

public partial class AnimatedColor : MonoBehaviour
{
}
