// Stand-in for NGUI (an Asset Store package the game modified): the UI camera that sends touches and clicks to widgets, event listeners and NGUITools.
using UnityEngine;

public partial class UICamera : MonoBehaviour
{
}

public partial class UIEventListener : MonoBehaviour
{
}

public static partial class NGUITools
{
}
