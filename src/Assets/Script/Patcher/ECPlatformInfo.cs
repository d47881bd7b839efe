using System;
using System.IO;
using UnityEngine;

// 设备信息：下载前检查磁盘剩余空间。
public static class ECPlatformInfo
{
	// path 所在磁盘的剩余空间是否不少于 size 字节
	public static bool checkDiskFreeSpace(string path, ulong size) {
		try {
			string fullPath = Path.GetFullPath(path);
			DriveInfo disk = null;
			foreach (var drive in DriveInfo.GetDrives()) {
				string root = drive.RootDirectory.FullName;
				if (fullPath.StartsWith(root, StringComparison.Ordinal) && (disk == null || root.Length > disk.RootDirectory.FullName.Length))
					disk = drive;
			}
			if (disk == null)
				return true;
			return (ulong)disk.AvailableFreeSpace >= size;
		} catch (Exception e) {
			Debug.LogWarning("checkDiskFreeSpace " + path + ": " + e.Message);
			return true;
		}
	}
}
