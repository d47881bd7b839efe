// Stand-in for NGUI members of classes the widget files own (UIRoot, UIPanel) that the UI glue reads and writes: kept values only.
using UnityEngine;

public partial class UIRoot
{
    public enum Scaling
    {
        ConstrainedOnMobiles,
    }

    public Scaling scalingStyle;

    public int manualHeight;
}

public partial class UIPanel
{
    public int depth { get; set; }
}
