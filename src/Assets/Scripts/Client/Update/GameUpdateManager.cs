/*
 * Runs the launcher's update sequence as a chain of yielded steps and decides whether downloading
 * over a wireless connection needs the user's consent. UpdateRoutine drives the dir info, program
 * update, announcement, maintenance and resource update coroutines in order, passing results
 * between them through ReturnTuple objects, and then tears down the update UI. The single instance
 * also holds the launcher string table used for prompts, and remembers a consent answer once
 * SetConfirmWirelessDownloadingResult records it.
 */
using PatcherSpace;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public struct ProgramVersionInfo
{
	public readonly int version;
	public readonly string descriptionName;
	public readonly string descriptionContent;

	public ProgramVersionInfo(int version, string desc, string showContent) {
		this.version = version;
		this.descriptionName = desc;
		this.descriptionContent = showContent;
	}
}

public class GameUpdateManager
{
	private const string IMPORT_NAME = "AzureMobile";

	//正常文件更新之前确认是否允许无线网络下载，是下载流量费用由用户承担
	//空：还没有确认
	//true：允许下载
	//false：不允许下载
	private bool? m_wirelessDownloadingConfirmed = null;

	private static GameUpdateManager m_instance = new GameUpdateManager();

	public static GameUpdateManager Instance
	{
		get { return m_instance; }
	}

	/// <summary>
	/// Field initializers run before this body, so m_stringTable already exists when the launcher
	/// string table text is loaded; a missing asset leaves it empty.
	/// </summary>
	private GameUpdateManager()
	{
		var textAsset = (TextAsset)Resources.Load("launcher/stringtable", typeof(TextAsset));
		if (null != textAsset)
		{
			m_stringTable.LoadText(textAsset.text);
		}
	}

	private StringTable m_stringTable = new StringTable();
	public string GetString(string origin)
	{
        return m_stringTable[origin];
	}
	public StringTable StringTable
	{
		get { return m_stringTable; }
	}

	private Patcher.VersionInfo m_minimumResourceVersion = Patcher.VersionInfo.MakeInvalid();
	public Patcher.VersionInfo MinimumResourceVersion
	{
		get { return m_minimumResourceVersion; }
		set { m_minimumResourceVersion=value; }
	}


	/// <summary>
	/// Each sub-coroutine's steps are re-yielded so the caller advances them frame by frame; the
	/// results are read only after each loop finishes.
	/// </summary>
	public IEnumerable UpdateRoutine()
	{
		bool bSkipProgramUpdate = EntryPoint.Instance.NoProgramUpdate;
		bool bCancelUpdate = false;

		// 显示UI
		UIPanelUpdate updatePanel = ECUpdateUIManagerInstance.Value.CreateDialog("ui/prefab/panel_update").AddComponent<UIPanelUpdate>();


		var getDirInfoResult = new ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode>();
		foreach (var vStep in ProgramUpdate.GetDirInfoCoroutine(updatePanel, getDirInfoResult))
		{
			yield return vStep;
		}
		
		// When the first dir info request fails, a fallback fetch is tried before continuing.
		if (getDirInfoResult.value_0 == ProgramUpdate.ProgramsUpdateRetcode.Fail)
		{
			foreach (var vStep in ProgramUpdate.GetDirInfoBackDirCoroutine())
			{
				yield return vStep;
			}

		}

		BiLogUploader.UploadLog("20231",
				string.Format("{0}:{1}", 
										ProgramUpdate.Dirserver,
										ProgramUpdate.DirPort),
				string.Empty);
		
		Debug.Log(string.Format("DirInfo {0}:{1}",
										ProgramUpdate.Dirserver,
										ProgramUpdate.DirPort));

		var maintenanceInfo = new ReturnTuple<ProgramUpdate.MaintenanceInfo>();
		if (!bSkipProgramUpdate)
		{
			ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> updateResult = new ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode>();
			foreach (var vStep in ProgramUpdate.UpdateCoroutine(updatePanel, updateResult, maintenanceInfo))
			{
				yield return vStep;
			}

			// A Skip from the program update later makes the resource update run in its skip mode.
			if (updateResult.value_0 == ProgramUpdate.ProgramsUpdateRetcode.Skip)
			{
				bCancelUpdate = true;
			}
		}
		else
		{
			ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> updateResult = new ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode>();
			foreach (var vStep in ProgramUpdate.UpdateVersionInfo(maintenanceInfo))
			{
				yield return vStep;
			}

		}

		foreach (var vStep in ProgramUpdate.GetAnnouncementByUrl())
		{
			yield return vStep;
		}

		// maintenanceInfo is filled by whichever branch above ran, so this step must come after
		// them.
		foreach (var vStep in ResourceUpdate.ShowMaintenanceInfo(updatePanel, maintenanceInfo.value_0))
		{
			yield return vStep;
		}

		BiLogUploader.UploadLog("20233");
		updatePanel.ProcessEvaluationMode();

		{
			//程序和资源更新流程分开执行
			bool bSkipResourceUpdate = EntryPoint.Instance.IsNoResourceUpdate();

			//开始更新资源版本号；不下载资源；直接进入下一步
			ReturnTuple<bool> updateResult = new ReturnTuple<bool>();
			foreach (var vStep in ResourceUpdate.UpdateCoroutine(updatePanel, bCancelUpdate || bSkipResourceUpdate, updateResult))
			{
				yield return vStep;
			}
		}

		// The update dialog is destroyed only after every stage has finished yielding.
		ECUpdateUIManagerInstance.Value.Destroy();
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Returns whether a prompt is still needed. A recorded answer, a non-wireless connection, or
	/// evaluation mode outside a special region each return false along with the decided value. The
	/// remaining case returns true, with canDownload already set to true.
	/// </summary>
	public bool NeedConfirmWirelessDownloading(out bool canDownload)
	{
		if (m_wirelessDownloadingConfirmed.HasValue)
		{
			canDownload = m_wirelessDownloadingConfirmed.Value;
			return false;
		}

		if (!EntryPointCache.IsWirelessNetwork)
		{
			canDownload = true;
			return false;
		}

		string curRegion = PlatformConfig.GetSpecialRegion();

		//评测模式“非特殊”地区默认允许下载
		if ( curRegion == string.Empty && EntryPoint.Instance.IsEvaluation())
		{
			canDownload = true;
			return false;
		}
		
		//为了简化越南的用户操作，默认允许用户使用流量下载
		//评估模式下默认允许越南用户直接尝试下载，这里直接设置为true不让下载的逻辑不生效
		canDownload = true;
		return true;
	}

	public void SetConfirmWirelessDownloadingResult(bool canDownload)
	{
		m_wirelessDownloadingConfirmed = canDownload;
	}

	/// <summary>
	/// When a prompt is needed, it shows a yes/no message box and reports YES as true; the answer
	/// is not recorded here.
	/// </summary>
	public IEnumerable ConfirmWirelessDownloading(ReturnTuple<bool> result)
	{
		bool canDownload;
		if (!NeedConfirmWirelessDownloading(out canDownload))
		{
			result.value_0 = canDownload;
			yield break;
		}

		var msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
		foreach (var vStep in UpdateMessageBox.Pop(m_stringTable["confirm download via wireless network"], 
								UpdateMessageBox.MessageBoxType.YES_NO, msgBoxRet))
		{
			yield return vStep;
		}

		result.value_0 = msgBoxRet.value_0 == UpdateMessageBox.MessageBoxResult.YES;
	}

	public bool IsProcessJustResumed()
	{
		return EntryPointCache.IsJustResumed();
	}
}
