using System.Collections.Generic;
using UnityEngine;

// UIButtonColor with several targets: pressing or hovering tints each of them together.
public class UIButtonColorExt : UIButtonColor
{
    public List<GameObject> tweenTargets = new List<GameObject>();

    public void OnPress(bool isPressed)
    {
        if (enabled)
            Tint(isPressed ? pressed : defaultColor);
    }

    public void OnHover(bool isOver)
    {
        if (enabled)
            Tint(isOver ? hover : defaultColor);
    }

    void Tint(Color color)
    {
        foreach (GameObject target in tweenTargets)
        {
            if (target != null)
                TweenColor.Begin(target, duration, color);
        }
    }
}
