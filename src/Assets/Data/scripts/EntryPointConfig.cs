using System.IO;

// EntryPoint's start-up settings as shipped in the package (StreamingAssets/config/entrypoint_config.xml,
// a debug copy under the assets folder first); Lua reads the text through GameUtil.GetEntryPointConfig.
public static class EntryPointConfig
{
    static string m_configText = null;

    // The start-up switches EntryPoint takes over in Awake; the defaults are EntryPoint's own
    public static bool NoProgramUpdate = false;
    public static bool NoResourceUpdate = false;
    public static bool ForceEvaluation = false;
    public static bool ForceGuest = false;
    public static bool SepFile = false;
    public static bool CreateConsole = false;
    public static EntryPoint.LuaCheckLevelEnum LuaCheckingLevel = EntryPoint.LuaCheckLevelEnum.Strict;
    public static bool UseSubPck = false;

    // The file's text; empty when the package ships none
    public static string getConfigText()
    {
        if (m_configText == null)
        {
            m_configText = StreamingAssetHelper.ReadFileText(Path.Combine("config", "entrypoint_config.xml")) ?? string.Empty;
        }
        return m_configText;
    }
}
