using System.Collections;
using System.IO;
using UnityEngine;

// Saves a part of the screen (or all of it) as a PNG file once the frame is drawn, then calls back
// with the Lua reference given, whether it was saved, and the file's name; turns itself off after.
public class UIScreenShot : MonoBehaviour
{
    public delegate void CallbackDelegate(int callbackRef, bool bResult, string fileName);

    bool m_Busy;

    public string SnapFullScreen(string fileName, int callbackRef, CallbackDelegate callback)
    {
        SnapScreen(fileName, new Rect(0f, 0f, Screen.width, Screen.height), callbackRef, callback);
        return fileName;
    }

    // False when a snap is under way or the rectangle is empty: nothing is called back then.
    public bool SnapScreen(string fileName, Rect rect, int callbackRef, CallbackDelegate callback)
    {
        if (m_Busy || rect.width < 1f || rect.height < 1f || string.IsNullOrEmpty(fileName))
            return false;
        m_Busy = true;
        StartCoroutine(Snap(fileName, rect, callbackRef, callback));
        return true;
    }

    IEnumerator Snap(string fileName, Rect rect, int callbackRef, CallbackDelegate callback)
    {
        // the frame the snap was asked in is drawn first
        yield return null;
        var shot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        shot.ReadPixels(rect, 0, 0, false);
        shot.Apply();
        byte[] png = shot.EncodeToPNG();
        Destroy(shot);
        bool saved = false;
        if (png != null)
        {
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(fileName, png);
                saved = true;
            }
            catch (IOException e)
            {
                Debug.LogError("UIScreenShot: " + e.Message);
            }
            catch (System.UnauthorizedAccessException e)
            {
                Debug.LogError("UIScreenShot: " + e.Message);
            }
        }
        m_Busy = false;
        enabled = false;
        if (callback != null)
            callback(callbackRef, saved, fileName);
    }
}
