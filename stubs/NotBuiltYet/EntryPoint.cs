// Stands in for EntryPoint (src/Assets/Data/scripts/EntryPoint.cs) while that file is not built:
// the build compiles this only while NotBuiltYet.props lists it. It holds the inspector settings
// and the answers the built scripts ask EntryPoint for, as that file gives them; an instance exists
// only once a scene or a test adds the component (nothing of EntryPoint's start runs), else the
// scripts that ask for one take their fallbacks.
using UnityEngine;

public class EntryPoint : MonoBehaviour
{
    static EntryPoint m_instance;

    public bool NoProgramUpdate;
    public bool NoResourceUpdate;
    public bool SepFile;
    public string AssetsPath;
    public string BackupAssetsPath;
    public bool ForceEvaluation;
    public bool UseSubPck = false;

    public static EntryPoint Instance
    {
        get { return m_instance; }
    }

    void Awake()
    {
        m_instance = this;
    }

    void OnDestroy()
    {
        if (m_instance == this)
            m_instance = null;
    }

    public static string GetResBaseRelativePath()
    {
        return "res_base";
    }

    public static void ExitGame()
    {
        Application.Quit();
    }

    public bool IsNoResourceUpdate()
    {
        return NoResourceUpdate || SepFile || (IsEvaluation() && !IsEvaluationUpdate());
    }

    public bool IsEvaluation()
    {
        return ForceEvaluation || ProgramUpdate.IsEvaluation();
    }

    public bool IsEvaluationUpdate()
    {
        return ProgramUpdate.IsEvaluationUpdate();
    }
}

public static class EntryPointParam
{
    public static string AssetsPath
    {
        get { return EntryPoint.Instance.AssetsPath; }
    }

    public static string BackupAssetsPath
    {
        get { return EntryPoint.Instance.BackupAssetsPath; }
    }
}

public static class EntryPointCache
{
    private static double m_lastUpdateTime = 0;
    private static double m_lastResumeTime;
    private static bool m_IsWirelessNetwork = false;

    public static double LastUpdateTime
    {
        get { return m_lastUpdateTime; }
        set { m_lastUpdateTime = value; }
    }

    public static double LastResumeTime
    {
        get { return m_lastResumeTime; }
        set { m_lastResumeTime = value; }
    }

    public static bool IsJustResumed()
    {
        double cur = ECUtility.GetTime();
        return cur - m_lastResumeTime < 4 || cur - m_lastUpdateTime > 4;
    }

    public static bool IsWirelessNetwork
    {
        get { return m_IsWirelessNetwork; }
        set { m_IsWirelessNetwork = value; }
    }
}
