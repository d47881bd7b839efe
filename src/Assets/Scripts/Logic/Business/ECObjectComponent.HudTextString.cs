using UnityEngine;

//头顶文字（GameUtil.SetHudText）：同一对象上显示着的curText换成text
public partial class ECObjectComponent
{
    public void SetHudTextString(string curText, string text, int fontSize, float time, Vector3 origin, bool hasFrame, bool isShake)
    {
        foreach (HUDText2 hud in gameObject.GetComponentsInChildren<HUDText2>())
        {
            if (hud.text == curText)
            {
                Destroy(hud.gameObject);
            }
        }
        HUDText2.Show(transform, text, fontSize, time, origin, hasFrame, isShake);
    }
}
