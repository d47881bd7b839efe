/*
 * Touch2 carries either a Windows 8 touch record or a Unity Touch and exposes one view of both.
 * Every property checks Input2.isWin8 on each read, so only the field matching that flag needs to
 * be filled.
 */
using System;
using UnityEngine;

//windows8触摸消息结构体
public struct Touch2
{
    public Win8Touch win8Touch;
    public Touch    touch;

    public Int32 fingerId
    {
        get
        {
            return Input2.isWin8 ? win8Touch.fingerId : touch.fingerId;
        }	
    }
    public Vector2 position
    {
        get
        {
            return Input2.isWin8 ? 
                new Vector2(win8Touch.position_x, win8Touch.position_y)
                : touch.position;
        }	
    }
    public Vector2 deltaPosition
    {
        get
        {
            return Input2.isWin8 ? 
                new Vector2(win8Touch.deltaPosition_x, win8Touch.deltaPosition_y)
                : touch.deltaPosition;
        }	
    }
    public Single deltaTime
    {
        get
        {
            return Input2.isWin8 ? win8Touch.deltaTime : touch.deltaTime;
        }	
    }
    public Int32 tapCount
    {
        get
        {
            return Input2.isWin8 ? win8Touch.tapCount : touch.tapCount;
        }	
    }
    public TouchPhase phase
    {
        get
        {
            // The Unity phase is cast to Int32 so both branches share a type before the result is
            // cast to TouchPhase.
            return (TouchPhase)(Input2.isWin8 ? win8Touch.phase : (Int32)touch.phase);
        }	
    }
}
