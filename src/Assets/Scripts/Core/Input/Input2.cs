using System;
using UnityEngine;

//输入接口: 按键和鼠标取Unity的输入, 触摸在windows8上取Win8TouchInput
public static class Input2
{
    public static Boolean isWin8 = false;

    public static Boolean GetKeyDown(KeyCode key)
    {
        return Input.GetKeyDown(key);
    }

    public static Boolean GetMouseButton(Int32 button)
    {
        return Input.GetMouseButton(button);
    }

    public static Int32 touchCount
    {
        get
        {
            return isWin8 ? Win8TouchInput.touchCount : Input.touchCount;
        }
    }
}
