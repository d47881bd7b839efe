// Stand-in for NGUI (an Asset Store package the game modified): buttons, toggles, progress bars and sliders, inputs, popup lists and event delegates.
using UnityEngine;

public partial class UIWidgetContainer : MonoBehaviour
{
}

public partial class UIButtonColor : UIWidgetContainer
{
}

public partial class UIButton : UIButtonColor
{
}

public partial class UIButtonScale : MonoBehaviour
{
}

public partial class UIButtonOffset : MonoBehaviour
{
}

public partial class UIButtonRotation : MonoBehaviour
{
}

public partial class UIButtonActivate : MonoBehaviour
{
}

public partial class UIButtonMessage : MonoBehaviour
{
}

public partial class UIImageButton : MonoBehaviour
{
}

public partial class UIProgressBar : UIWidgetContainer
{
}

public partial class UISlider : UIProgressBar
{
}

public partial class UIScrollBar : UISlider
{
}

public partial class UIToggle : UIWidgetContainer
{
}

public partial class UIToggledComponents : MonoBehaviour
{
}

public partial class UIToggledObjects : MonoBehaviour
{
}

public partial class UIInput : MonoBehaviour
{
}

public partial class UIPopupList : UIWidgetContainer
{
}

public partial class UIKeyBinding : MonoBehaviour
{
}

public partial class UIPlaySound : MonoBehaviour
{
}

public partial class UISoundVolume : MonoBehaviour
{
}

public partial class UIPlayAnimation : MonoBehaviour
{
}

public partial class UIPlayTween : MonoBehaviour
{
}

public partial class ActiveAnimation : MonoBehaviour
{
}

public partial class PropertyBinding : MonoBehaviour
{
}

public partial class PropertyReference
{
}

public partial class EventDelegate
{
}
