using System;
using System.IO;
using UnityEngine;

// 读取包内 StreamingAssets 下的文件；调试目录（资源目录下的 StreamingAssets）里有同名文件时优先用它。
public static class StreamingAssetHelper
{
	static string m_debugDir = string.Empty;

	public static string DebugDir {
		get { return m_debugDir; }
	}

	public static void SetDebugBaseDir(string baseDir) {
		m_debugDir = string.IsNullOrEmpty(baseDir) ? string.Empty : Path.Combine(baseDir, "StreamingAssets");
	}

	// 相对路径对应的完整路径
	public static string MakePath(string relativePath) {
		if (m_debugDir.Length > 0) {
			string debugPath = Path.Combine(m_debugDir, relativePath);
			if (File.Exists(debugPath) || Directory.Exists(debugPath))
				return debugPath;
		}
		return Path.Combine(Application.streamingAssetsPath, relativePath);
	}

	// 文件不存在时返回空串
	public static string ReadFileText(string relativePath) {
		string path = MakePath(relativePath);
		if (!File.Exists(path)) {
			Debug.LogWarning("StreamingAssetHelper.ReadFileText: no file " + path);
			return string.Empty;
		}
		return File.ReadAllText(path);
	}

	// 把包内目录 srcRelativePath 整个拷到 dstPath，在工作线程里做完才返回；成功返回 true
	public static bool CopyAssetDirectoryInThread(string srcRelativePath, string dstPath, string status) {
		Debug.Log(status);
		string srcPath = MakePath(srcRelativePath);
		bool ok = false;
		var thread = new System.Threading.Thread(() => ok = CopyDirectory(srcPath, dstPath));
		thread.Start();
		thread.Join();
		return ok;
	}

	static bool CopyDirectory(string srcPath, string dstPath) {
		try {
			if (!Directory.Exists(srcPath)) {
				Debug.LogWarning("StreamingAssetHelper: no directory " + srcPath);
				return false;
			}
			foreach (string file in Directory.GetFiles(srcPath, "*", SearchOption.AllDirectories)) {
				string target = Path.Combine(dstPath, file.Substring(srcPath.Length).TrimStart(Path.DirectorySeparatorChar));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.Copy(file, target, true);
			}
			return true;
		} catch (IOException e) {
			Debug.LogWarning("StreamingAssetHelper: copy failed: " + e.Message);
			return false;
		} catch (UnauthorizedAccessException e) {
			Debug.LogWarning("StreamingAssetHelper: copy failed: " + e.Message);
			return false;
		}
	}
}
