/*
 * Reads platform settings from XML files in streaming assets and caches them in static fields, so
 * each lookup kind reads its file once. GetPlatForm feeds GetAllConfig, which picks the platform's
 * section of all_platform_config.xml. GetConfig, the resource update lookup and the expansion pack
 * list all read child elements of that section.
 */
using System.Security;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public struct ExpansionPackInfo
{
	public readonly string id;
	public readonly string name;
	public readonly string url;
	public readonly string md5;

	public ExpansionPackInfo(string id, string name, string url, string md5) {
		this.id = id;
		this.name = name;
		this.url = url;
		this.md5 = md5;
	}
}

public static class PlatformConfig {
	static string m_platformString = null;
	public static string GetPlatForm() {
		
		if(m_platformString == null)
		{
			var plarformConfig = SecurityElement.FromString(
			StreamingAssetHelper.ReadFileText(Path.Combine("config", "platform.xml")));
			m_platformString = plarformConfig.Attributes["value"].ToString();
			// A value of "default" is treated as android, and the mapped value is what gets
			// cached.
			if (m_platformString == "default")
			{
				m_platformString = "android";
			}
		}

		return m_platformString;
	}

	//特殊区域，取值为："north_america", ""
	static string m_specialRegion = null;
	public static string GetSpecialRegion() {
		
		if(m_specialRegion == null)
		{
			var plarformConfig = SecurityElement.FromString(
			StreamingAssetHelper.ReadFileText(Path.Combine("config", "platform.xml")));
			if( plarformConfig.Attributes["special_region"] != null )
			{
				m_specialRegion = plarformConfig.Attributes["special_region"].ToString();
			}
			else
			{
				// An absent attribute caches an empty string rather than null, so the file is not
				// read again.
				m_specialRegion = string.Empty;
			}
		}

		return m_specialRegion;
	}

	static SecurityElement m_allConfig;
	static SecurityElement GetAllConfig()
	{
		if(null == m_allConfig)
		{
			var xmlConfig = SecurityElement.FromString(
				StreamingAssetHelper.ReadFileText(Path.Combine("config", "all_platform_config.xml")));
			m_allConfig = xmlConfig.SearchForChildByTag(GetPlatForm());
		}

		return m_allConfig;
	}

	public static SecurityElement GetConfig(string configName)
	{
		return GetAllConfig().SearchForChildByTag(configName);
	}

	private static SecurityElement m_updateConfig;
	public static void SetResourceUpdateConfig(SecurityElement config)
	{
		m_updateConfig = config;
	}

	public static SecurityElement GetResourceUpdateConfig()
	{
		// A config stored by SetResourceUpdateConfig takes precedence; otherwise the platform
		// section's resource_update child is used.
		return m_updateConfig ?? PlatformConfig.GetConfig("resource_update");
	}

	public static ExpansionPackInfo[] GetExpansionPackInfoList()
	{
		List<ExpansionPackInfo> infoList = new List<ExpansionPackInfo>();

		var config = PlatformConfig.GetConfig("expansion_pack");
		// With no expansion_pack element or no children, the result is an empty array. Each child
		// must carry id, name, url and md5, or reading it throws.
		if (null != config && null != config.Children)
		{
			foreach (SecurityElement eachPack in config.Children)
			{
				string id = eachPack.Attributes["id"].ToString();
				string name = eachPack.Attributes["name"].ToString();
				string url = eachPack.Attributes["url"].ToString();
				string md5 = eachPack.Attributes["md5"].ToString();

				infoList.Add(new ExpansionPackInfo(id, name, url, md5));
			}
		}

		return infoList.ToArray();
	}
}
