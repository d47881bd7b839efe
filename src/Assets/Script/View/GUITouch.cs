/*
 * Holds a reference to the message handler object; defines no behaviour itself.
 */
using UnityEngine;
using LitJson;
using LuaInterface;

/**
 * Component属性列表
 * GUITouch;
 * msgHandler:监听处理事件的对象。
 */
public class GUITouch : MonoBehaviour {
    public GUIMsgHandler    msgHandler;

    public GUITouch() { }
}
