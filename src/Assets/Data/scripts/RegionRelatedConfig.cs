using System.Security;

// 随发行地区不同的配置：BI 日志的上报地址和游戏 ID，取自 StreamingAssets/config/all_platform_config.xml
// 当前平台节点下的 <bi_log url="" backup_url="" game_id=""/>
public class RegionRelatedConfig
{
	public string BiLogUrl = string.Empty;
	public string BiLogUrlBak = string.Empty;
	public string GameId = string.Empty;

	public RegionRelatedConfig()
	{
		SecurityElement config = PlatformConfig.GetConfig("bi_log");
		if (config == null)
			return;
		BiLogUrl = Attribute(config, "url");
		BiLogUrlBak = Attribute(config, "backup_url");
		GameId = Attribute(config, "game_id");
	}

	static string Attribute(SecurityElement config, string name)
	{
		object value = config.Attributes[name];
		return value != null ? value.ToString() : string.Empty;
	}
}
