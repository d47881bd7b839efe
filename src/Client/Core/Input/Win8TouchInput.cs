/*
 * Static wrapper for a Windows 8 touch backend. Init maps the running platform to a runtime type
 * and a game view window index and passes them to the backend, while Update, Release and the touch
 * accessors forward to the private helpers.
 */
using System;
using UnityEngine;

//windows8触摸输入接口

public class Win8TouchInput
{
    private static bool Win8Touch_Init(
		int iRunTimeType,
		bool bEnableMouseInPointer,
		int iGameViewWndIdx)
    {
        return true;
    }

    private static bool Win8Touch_Release()
    {
        return true;
    }
   
    private static bool Win8Touch_Update()
    {
        return true;
    }
	
    private static Int32 Win8Touch_GetTouchCount()
    {
        return 0;
    }
	
    private static bool Win8Touch_GetTouch(int iIndex, ref Win8Touch win8Touch)
    {
        return true;
    }
	

	struct Win8Touch_RuntimeType
	{
		public const int Win8Touch_RunTimeType_UnityPlayer = 0;
		public const int Win8Touch_RunTimeType_UnityEditor = 1;
	};
	

    public static bool Init()
    {
        int iRunTimeType = -1;
		int iGameViewWndIdx = -1;

		// Editors pass window index 4 and players pass 0; any platform not listed logs an error
		// and returns false without calling the backend.
		switch(Application.platform)
		{
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.WindowsEditor:
		{
			iRunTimeType = Win8Touch_RuntimeType.Win8Touch_RunTimeType_UnityPlayer;
			iGameViewWndIdx = 4;
		}
			break;
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.WindowsPlayer:
		case RuntimePlatform.IPhonePlayer:
		case RuntimePlatform.Android:
		{
			iRunTimeType = Win8Touch_RuntimeType.Win8Touch_RunTimeType_UnityEditor;
			iGameViewWndIdx = 0;
		}
			break;
		default:
			Debug.LogError("Bad runtime platform!");
			return false;
		}

        return Win8Touch_Init(iRunTimeType, false, iGameViewWndIdx);
    }

    public static bool Release()
    {
        return Win8Touch_Release();
    }

    public static bool Update()
    {
        return Win8Touch_Update();
    }
	
	public static int touchCount
    {
		get
		{
            return Win8Touch_GetTouchCount();
		}
    }
	
	/// <summary>
	/// Builds a new array on each read, sized by the current count and filled by index; a failed
	/// fetch logs an error but leaves that slot at its default value.
	/// </summary>
	public static Win8Touch[] touches
	{
		get
		{
			int iTouchCount = touchCount;
			Win8Touch[] touchArray = new Win8Touch[iTouchCount];
			for(int i = 0; i < iTouchCount; ++i)
			{
				if(!Win8Touch_GetTouch(i, ref touchArray[i]))
				{
					Debug.LogError("Win8Touch_GetTouch error!");
				}
			}
			return touchArray;
		}
	}
	
	/// <summary>
	/// A failed fetch is logged, and a default Win8Touch is returned instead.
	/// </summary>
	public static Win8Touch GetTouch(int index)
	{
		Win8Touch win8Touch = new Win8Touch();
		if(!Win8Touch_GetTouch(index, ref win8Touch))
		{
			Debug.LogError("Win8Touch_GetTouch error!");
		}
		
		return win8Touch;
	}
}
