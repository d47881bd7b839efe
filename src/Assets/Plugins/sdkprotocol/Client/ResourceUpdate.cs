/*
 * Drives resource patching as Unity coroutines over an update panel. UpdateCoroutine builds a
 * PatcherConfig from local files, the platform XML config and the directory server's version list,
 * sets up the patcher singleton, and then runs stages through RunPatcherStage. Initialization runs
 * first. Unless skipped or failed, expansion-pack update and then auto update follow. The whole
 * sequence repeats while the patcher reports Restart. RunPatcherStage starts a stage, refreshes
 * the panel every frame until the patcher is idle, and writes success into the shared ReturnTuple.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security;
using System.Text.RegularExpressions;
using UnityEngine;

public static class ResourceUpdate
{
	/// <summary>
	/// Divides by 1024 until the value is below 1024 or the unit reaches GB, then prints one
	/// decimal: 1536 gives "1.5 KB", and 5 × 1024^4 gives "5120.0 GB".
	/// </summary>
	private static string FormatFileSize(long size)
	{
		string[] array = new string[]
		{
			"B",
			"KB",
			"MB",
			"GB"
		};
		double num = (double)size;
		int num2 = 0;
		while (num >= 1024.0 && num2 + 1 < array.Length)
		{
			num2++;
			num /= 1024.0;
		}
		return string.Format("{0:0.0} {1}", num, array[num2]);
	}

	/// <summary>
	/// Acts only when maintenance is active: it hides the update panel, shows the maintenance
	/// dialog with its reason, then yields a wait of float.MaxValue seconds so the iteration never
	/// goes on. Otherwise it ends at once.
	/// </summary>
	public static IEnumerable ShowMaintenanceInfo(UIPanelUpdate updatePanel, ProgramUpdate.MaintenanceInfo maintenanceInfo)
	{
		if (maintenanceInfo.status)
		{
			updatePanel.gameObject.SetActive(false);
			UIPanelMaintenanceInfo uipanelMaintenanceInfo = ECUpdateUIManagerInstance.Value.CreateDialog("ui/prefab/panel_maintenanceinfo").AddComponent<UIPanelMaintenanceInfo>();
			UpdateMsgBoxSleepControl.AddSleepControl(uipanelMaintenanceInfo.gameObject, 30, 30000);
			uipanelMaintenanceInfo.reason_text.text = maintenanceInfo.reason;
			yield return new WaitForSeconds(3.40282347E+38f);
		}
		yield break;
	}

	public static IEnumerable UpdateCoroutine(UIPanelUpdate updatePanel, bool bSkipResourceUpdate, ReturnTuple<bool> result)
	{
		PatcherSpace.Patcher.PatcherConfig config = default(PatcherSpace.Patcher.PatcherConfig);
		config.minimumVersion = GameUpdateManager.Instance.MinimumResourceVersion;
		config.resourcePath = EntryPointParam.AssetsPath;
		config.previewPath = AFileWrapper.PreviewDir;
		TextAsset stringtableAsset = Resources.Load("patcher/stringtable", typeof(TextAsset)) as TextAsset;
		string stringTableContent = (stringtableAsset != null) ? stringtableAsset.text : string.Empty;
		// Makes the string table start with the U+FEFF byte order mark, adding one if it is
		// missing; an absent or empty asset becomes just the mark.
		if (stringTableContent.Length == 0 || stringTableContent[0] != '\uFEFF')
		{
			stringTableContent = '\uFEFF' + stringTableContent;
		}
		SecurityElement configXml = PlatformConfig.GetResourceUpdateConfig();
		config.resBaseVersion = ResourceUpdate.LoadResBaseVersion();
		if (EntryPoint.Instance.UseSubPck)
		{
			string subPckConfigPath = Path.Combine(EntryPointParam.AssetsPath, "patcher/config/subpck.config");
			if (File.Exists(subPckConfigPath))
			{
				string gameVerPath = Path.Combine(EntryPointParam.AssetsPath, "patcher/config/game_ver.sw");
				if (File.Exists(gameVerPath))
				{
					int baseVersion = 0;
					string gameVerText = File.ReadAllText(gameVerPath);
					// If there is no "base:" match, baseVersion stays 0, which the range check
					// below rejects.
					Regex baseRegex = new Regex("base:(?<base>[0-9]+)");
					Match match = baseRegex.Match(gameVerText);
					if (match != null && match.Success)
					{
						baseVersion = int.Parse(match.Groups["base"].Value);
					}
					// The base number from game_ver.sw replaces the streamed version only when it
					// lies strictly between 1 and that version: base:3 against version 5 gives 3,
					// while base:7 keeps 5.
					if (baseVersion > 1 && baseVersion < config.resBaseVersion.ver)
					{
						config.resBaseVersion = new PatcherSpace.Patcher.VersionInfo(baseVersion);
					}
				}
				else
				{
					Debug.LogWarning("patcher/config/game_ver.sw not exists!");
				}
			}
		}
		config.resBaseCanDowngrade = ProgramUpdate.GetResBaseCanDowngrade();
		config.resBasePath = EntryPoint.Instance.BackupAssetsPath;
		config.cachePath = EntryPointParam.AssetsPath + "/cache";
		config.stringTableContent = stringTableContent;
		config.packprefix = configXml.Attributes["packprefix"].ToString();
		config.packext = configXml.Attributes["packext"].ToString();
		config.project = configXml.Attributes["project"].ToString();
		config.address = configXml.Attributes["address"].ToString();
		config.backup_address = configXml.Attributes["backup_address"].ToString();
		// backup_address2 is optional. When the attribute is missing, the Hashtable indexer yields
		// null and ToString throws, which is caught here to use an empty string.
		try
		{
			config.backup_address2 = configXml.Attributes["backup_address2"].ToString();
		}
		catch (Exception)
		{
			config.backup_address2 = string.Empty;
		}
		// GetVersionList returns null until a DirInfo has arrived; the patcher then receives an
		// empty string.
		config.newVersionFromDirInfo = GNET.DirClient.GetInstance().GetVersionList() ?? string.Empty;
		config.previewSwitch = ProgramUpdate.GetPreviewSwitch();
		config.isEvaluation = EntryPoint.Instance.IsEvaluation();
		PatcherSpace.Patcher patcher = PatcherSpace.Patcher.instance();
		patcher.setup(config, EntryPoint.GetResBaseRelativePath());
		updatePanel.sub_programTextGroup.SetActive(false);
		updatePanel.sub_resourceTextGroup.SetActive(true);
		updatePanel.sub_resourceLocalVersion.text = string.Empty;
		updatePanel.sub_resourceNewestVersion.text = string.Empty;
		updatePanel.sub_progress.value = 0f;
		updatePanel.sub_statusText.text = string.Empty;
		updatePanel.sub_progressText.text = string.Empty;
		updatePanel.gameObject.SetActive(true);
		do
		{
			Debug.Log("Start update stages");
			ExpansionPackManager.Instance.Touch();
			// Each stage is a lambda handed to RunPatcherStage, which starts it and relays its
			// yields so this coroutine advances frame by frame.
			foreach (object item in ResourceUpdate.RunPatcherStage(updatePanel, () =>
			{
				patcher.startInitResource((Exception e) =>
				{
					Debug.LogException(e);
				});
			}, result))
			{
				yield return item;
			}
			if (patcher.getErrorCode() == PatcherSpace.Patcher.ErrorCode.OK && !bSkipResourceUpdate)
			{
				Debug.Log("expansion dir: " + ExpansionPackManager.Instance.GetDownloadedDir());
				foreach (object item in ResourceUpdate.RunPatcherStage(updatePanel, () =>
				{
					patcher.startExpansionPackUpdate((Exception e) =>
					{
						Debug.LogException(e);
					});
				}, result))
				{
					yield return item;
				}
				// After a failed expansion stage, auto update is skipped. A continue in a do-while
				// jumps to the Restart test, so the loop reruns only if that code is Restart.
				if (patcher.getErrorCode() != PatcherSpace.Patcher.ErrorCode.OK)
				{
					continue;
				}
				foreach (object item in ResourceUpdate.RunPatcherStage(updatePanel, () =>
				{
					patcher.startAutoUpdate((Exception e) =>
					{
						Debug.LogException(e);
					});
				}, result))
				{
					yield return item;
				}
			}
		}
		while (patcher.getErrorCode() == PatcherSpace.Patcher.ErrorCode.Restart);
		// Reached once the error code is anything but Restart; the panel is destroyed and the
		// final code is logged.
		if (updatePanel != null)
		{
			ECUpdateUIManagerInstance.Value.DestroyDialog(updatePanel);
		}
		BiLogUploader.UploadLog("20234", string.Format("{0}", patcher.getErrorCode()), string.Empty);
	}

	private static IEnumerable RunPatcherStage(UIPanelUpdate updatePanel, Action stageAction, ReturnTuple<bool> result)
	{
		// Reset before the stage starts, so a stage that never finishes leaves the result false.
		result.value_0 = false;
		PatcherSpace.Patcher patcher = PatcherSpace.Patcher.instance();
		stageAction();
		yield return null;
		// The stage ends after isBusy has been false on two polls. These need not be consecutive,
		// since the counter never goes back up. The yield above gives the started stage one frame
		// before polling begins.
		int toFinish = 2;
		while (toFinish > 0)
		{
			if (!patcher.isBusy())
			{
				toFinish--;
			}
			updatePanel.sub_resourceLocalVersion.text = patcher.getLocalVersion().ToString();
			updatePanel.sub_resourceNewestVersion.text = patcher.getServerVersion().ToString();
			double progress = patcher.getTotalProgress();
			updatePanel.sub_progress.value = (float)patcher.getTotalProgress();
			updatePanel.sub_statusText.text = patcher.getStatusText();
			long totalUpdateSize = patcher.getUpdateTotalSize();
			if (totalUpdateSize > 0L && patcher.getUpdateStage() == PatcherSpace.Patcher.UpdateStage.Update)
			{
				// The downloaded size is estimated as total × progress: 10 MB total at 0.25 shows
				// "2.5 MB/10.0 MB".
				updatePanel.sub_progressText.text = ResourceUpdate.FormatFileSize((long)(totalUpdateSize * progress)) + "/" + ResourceUpdate.FormatFileSize(totalUpdateSize);
			}
			else
			{
				updatePanel.sub_progressText.text = string.Empty;
			}
			yield return null;
		}
		PatcherSpace.Patcher.ErrorCode errorCode = patcher.getErrorCode();
		// OK, Cancel and Restart all set the result true. Any other code pops the failure box,
		// then waits float.MaxValue seconds, so the enclosing coroutine does not resume.
		if (errorCode == PatcherSpace.Patcher.ErrorCode.OK || errorCode == PatcherSpace.Patcher.ErrorCode.Cancel || errorCode == PatcherSpace.Patcher.ErrorCode.Restart)
		{
			Debug.Log("Status: " + patcher.getStatusText());
			result.value_0 = true;
		}
		else
		{
			result.value_0 = false;
			Debug.Log(patcher.getErrorCode());
			Debug.Log("Status: " + patcher.getStatusText());
			Debug.Log("Error message: " + patcher.getErrorText());
			foreach (object item in UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("update failed"), UpdateMessageBox.MessageBoxType.None))
			{
				yield return item;
			}
			yield return new WaitForSeconds(3.40282347E+38f);
		}
	}

	private static string GetResBaseStreamingAssetPath()
	{
		return "res_base";
	}

	/// <summary>
	/// Reads the value attribute of res_base/res_base_version.xml from streaming assets. A
	/// non-numeric value gives 0, because TryParse overwrites ver on failure. Each listed exception
	/// is logged and also gives version 0.
	/// </summary>
	private static PatcherSpace.Patcher.VersionInfo LoadResBaseVersion()
	{
		try
		{
			SecurityElement securityElement = SecurityElement.FromString(StreamingAssetHelper.ReadFileText(Path.Combine(ResourceUpdate.GetResBaseStreamingAssetPath(), "res_base_version.xml")));
			string text = securityElement.Attributes["value"].ToString();
			int ver = -1;
			int.TryParse(text, out ver);
			Debug.Log("LoadResBaseVersion: str " + text + ", int " + ver);
			return new PatcherSpace.Patcher.VersionInfo(ver);
		}
		catch (XmlSyntaxException)
		{
			Debug.LogError("XmlSyntaxException res_base_version.xml");
		}
		catch (FormatException)
		{
			Debug.LogError("FormatException res_base_version.xml");
		}
		catch (IOException)
		{
			Debug.LogError("IOException res_base_version.xml");
		}
		catch (IsolatedStorageException)
		{
			Debug.LogError("IsolatedStorageException res_base_version.xml");
		}
		catch (NullReferenceException)
		{
			Debug.LogError("NullReferenceException res_base_version.xml");
		}
		return new PatcherSpace.Patcher.VersionInfo(0);
	}
}
