/*
 * Declares native AzureMobile entry points for a bit image: create one of a given width and
 * height, set a pixel by u and v, save it with a string, release it, and query a pixel at world x
 * and z. The class holds no state, and callers use these externs directly.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

#region main entry
public class AutoMove
{

    const string dll_name = "AzureMobile";
    /// <summary>
    /// The returned pointer is the pImage argument that the set, save and release imports take.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(dll_name, EntryPoint = "exp_CreateBitImage")]
    public static extern System.IntPtr exp_CreateBitImage(int nWidth, int nHeight);

    [System.Runtime.InteropServices.DllImport(dll_name, EntryPoint = "exp_SetBitImagePixel")]
    public static extern void exp_SetBitImagePixel(System.IntPtr pImage, int u, int v, bool bSet);



    [System.Runtime.InteropServices.DllImport(dll_name, EntryPoint = "exp_SaveBitImage")]
    public static extern bool exp_SaveBitImage(System.IntPtr pImage, string str);

    [System.Runtime.InteropServices.DllImport(dll_name, EntryPoint = "exp_ReleaseBitImage")]
    public static extern void exp_ReleaseBitImage(System.IntPtr pImage);

    [System.Runtime.InteropServices.DllImport(dll_name, EntryPoint = "exp_GetPixel")]
    public static extern bool exp_GetPixel(float x, float z);

}    
#endregion
