/*
 * Wraps two cdecl functions from the native zlcsdk library, one that posts a local notification
 * and one that clears local notifications, and passes each native int result back unchanged.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public static class XGPush
{
	const string LibName = "zlcsdk";


	/// <summary>
	/// LPStr marshals the message as a null-terminated ANSI string.
	/// </summary>
	[DllImport (LibName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "xg_localNotification")]
	private static extern int xg_localNotification([MarshalAs (UnmanagedType.LPStr)]string info);

	[DllImport (LibName, CallingConvention = CallingConvention.Cdecl, EntryPoint = "xg_clearLocalNotification")]
	private static extern int xg_clearLocalNotification();
	static public int LocalNotification(string strMsg){

		return xg_localNotification(strMsg);

	}
	static public int ClearLocalNotification(){
		
		return xg_clearLocalNotification();
		
	}
}
