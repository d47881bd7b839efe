// Stand-in for NPR_BrokenGlasses, the broken screen post effect of the NPR_Sample asset package: its settings are kept, nothing is drawn.
using UnityEngine;

public class NPR_BrokenGlasses : MonoBehaviour
{
    public Shader BrokenScreenShader;
    public float BrokenAmout;
    public Texture2D[] BrokenMap;
    public float BrokenLuminance;
    public float BrokenTextureFilter;

    public void OnDisable()
    {
    }
}
