using System.IO;
using UnityEngine;

// 扩展包（DLC）记录：包列表来自平台配置 expansion_pack；下载好的包放在 GetDownloadedDir()，
// 由 Patcher 安装到资源目录，安装成功后记为已安装（<id>.installed）。资源被重装时已安装记录清除，
// 留着的包会被再次安装。
public class ExpansionPackManager
{
	private static ExpansionPackManager m_instance = new ExpansionPackManager();
	public static ExpansionPackManager Instance => m_instance;

	private ExpansionPackInfo[] m_packInfoList;
	public ExpansionPackInfo[] PackInfoList { get { Touch(); return m_packInfoList; } }

	// 读入包列表（只读一次）
	public void Touch() {
		if (m_packInfoList == null)
			m_packInfoList = PlatformConfig.GetExpansionPackInfoList();
	}

	public string GetDownloadedDir()                => Path.Combine(EntryPointParam.AssetsPath, "expansion");
	public string MakePackFilePath(string id)       => Path.Combine(GetDownloadedDir(), id + ".pck");
	private string MakeInstalledMarkPath(string id) => Path.Combine(GetDownloadedDir(), id + ".installed");

	public bool FindPackInfo(string id, out ExpansionPackInfo info) {
		foreach (var each in PackInfoList) {
			if (each.id == id) {
				info = each;
				return true;
			}
		}
		info = default(ExpansionPackInfo);
		return false;
	}

	public ExpansionPackStateType GetPackStateType(string id) {
		if (!FindPackInfo(id, out var info))
			return ExpansionPackStateType.Missing;
		if (File.Exists(MakeInstalledMarkPath(id)))
			return ExpansionPackStateType.Installed;
		if (File.Exists(MakePackFilePath(id)))
			return ExpansionPackStateType.Downloaded;
		return ExpansionPackStateType.None;
	}

	public void OnInstallSucceeded(string id) {
		Directory.CreateDirectory(GetDownloadedDir());
		File.WriteAllText(MakeInstalledMarkPath(id), string.Empty);
	}

	public bool ClearInstalledExpansionPack() {
		try {
			if (Directory.Exists(GetDownloadedDir())) {
				foreach (var mark in Directory.GetFiles(GetDownloadedDir(), "*.installed"))
					File.Delete(mark);
			}
			return true;
		} catch (IOException e) {
			Debug.LogWarning("ClearInstalledExpansionPack: " + e.Message);
			return false;
		}
	}
}
