using System.IO;

// EntryPoint's start-up settings as shipped in the package (StreamingAssets/config/entrypoint_config.xml,
// a debug copy under the assets folder first); Lua reads the text through GameUtil.GetEntryPointConfig.
public static class EntryPointConfig
{
    static string m_configText = null;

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
