// Stand-in for NPR_RadialBlur, the radial blur post effect of the NPR_Sample asset package: its settings are kept, nothing is drawn.
using UnityEngine;

public class NPR_RadialBlur : MonoBehaviour
{
    public Shader RadialBlurShader;
    public float SampleDist;
    public float SampleStrength;
    public int downSampleCount;

    public void OnDisable()
    {
    }
}
