/*
 * At start, walks UI Root(2D)/Charactor/SubPanel_Char/Img_Char and shows the assigned render
 * texture on its UITexture; any missing node throws.
 */
using UnityEngine;

public class RTT : MonoBehaviour
{
    public RenderTexture pic;


    private GameObject go;
    private GameObject root;
    void Start()
    {
        root = GameObject.Find("UI Root(2D)");
        GameObject go2 = root.transform.Find("Charactor").gameObject;
        GameObject va = go2.transform.Find("SubPanel_Char").gameObject;
        go = va.transform.Find("Img_Char").gameObject;
        go.GetComponent<UITexture>().mainTexture = pic;
    }
}
