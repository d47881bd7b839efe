/*
 * Touch3 merges a mouse-driven touch with a Touch2 behind the same properties. isMoushTouch is
 * read on every access to choose the source, so callers can treat mouse and finger input alike.
 */
using UnityEngine;
using System;

public struct Touch3
{
    public Boolean isMoushTouch;
    public MouseTouch mouseTouch;
    public Touch2 touch2;

    public Int32 fingerId
    {
        get
        {
            return isMoushTouch ? mouseTouch.fingerId : touch2.fingerId;
        }	
    }
    public Vector2 position{ get{ return isMoushTouch? mouseTouch.position : touch2.position; } }
    public Vector2 deltaPosition{ get{ return isMoushTouch? mouseTouch.deltaPosition : touch2.deltaPosition; } }
    public Single deltaTime
    {
        get
        {
            return isMoushTouch ? mouseTouch.deltaTime : touch2.deltaTime;
        }	
    }
    public Int32 tapCount
    {
        get
        {
            return isMoushTouch ? mouseTouch.tapCount : touch2.tapCount;
        }	
    }
    public TouchPhase phase
    {
        get
        {
            // Both sources already yield a TouchPhase, so no cast is needed here.
            return isMoushTouch ? mouseTouch.phase : touch2.phase;
        }	
    }
}
