/*
 * Runs the startup check for a newer program build as a chain of Unity coroutines written as
 * IEnumerable, whose yielded objects each caller forwards outward, with results returned through
 * ReturnTuple arguments. The directory-info coroutines poll DirClient with a ten-second timeout
 * and record the address and port that answered. UpdateVersionInfo takes the version XML from
 * DirClient, or downloads it from a configured URL, and parses its normal and preview nodes into
 * VersionParam. It also sets the evaluation, maintenance and preview state kept in static fields.
 * UpdateCoroutine compares the chosen newest version with local_version.xml, asks the user, and
 * dispatches the install by update method. The announcement download reads the VersionParam fields
 * that this parse sets, so it has to run after it.
 */
using GNET;
using PatcherSpace;
using System;
using System.Collections;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Security;
using System.Text;
using UnityEngine;

public static class ProgramUpdate
{
    /// <summary>
    /// Shared between a WebClient completion callback and the coroutine that polls it. The callback
    /// fills cancel, exception or result first and sets done last, so once the poller sees done it
    /// can read the other fields.
    /// </summary>
    private class DownloadState
    {
        public Exception exception;

        public bool cancel;

        /// <summary>
        /// Volatile so that the per-frame polling loop reads the value written inside the
        /// completion callback rather than a cached copy.
        /// </summary>
        public volatile bool done;

        public byte[] result;
    }

    private class WebClientWithTimeout : WebClient
    {
        /// <summary>
        /// Milliseconds. It is copied onto each request in GetWebRequest, and both download methods
        /// here lower it to 30000.
        /// </summary>
        private int m_timeout = 100000;

        public int Timeout
        {
            get
            {
                return this.m_timeout;
            }
            set
            {
                this.m_timeout = value;
            }
        }

        /// <summary>
        /// WebClient has no timeout setting of its own, so the value is applied to every request
        /// object the client creates.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest webRequest = base.GetWebRequest(uri);
            webRequest.Timeout = this.Timeout;
            return webRequest;
        }
    }

    /// <summary>
    /// Coroutines set NotSuccess on entry and overwrite it with an outcome. Skip is used only by
    /// UpdateCoroutine, for evaluation builds that are not told to update.
    /// </summary>
    public enum ProgramsUpdateRetcode
    {
        NotSuccess,
        Success,
        Skip,
        Fail
    }

    public class AnnouncementInfo
    {
        public string url;

        public string title;

        public bool isRecommend;

        public string urlContent;
    }

    /// <summary>
    /// Filled by parseVersionXml from one version node, either the root node or its preview child.
    /// url holds the announcement address.
    /// </summary>
    public class VersionParam
    {
        public int newestVersion;

        public string newestVersionShowName;

        public string newestVersionContent;

        public int compatibleVersion;

        public string minimumResourceVersion;

        public string updateMethod;

        public string updateUrl;

        public string updateMd5;

        public bool isEvaluation;

        public bool isEvaluationUpdate;

        public string url;
    }

    /// <summary>
    /// Filled by UpdateVersionInfo from the maintenance child of whichever version node is chosen.
    /// </summary>
    public struct MaintenanceInfo
    {
        public bool status;

        public string reason;
    }

    /// <summary>
    /// Set together with m_port only after a directory request has been answered. Until then it
    /// stays empty and the port stays 0.
    /// </summary>
    private static string m_dir_server = string.Empty;

    /// <summary>
    /// Reset to 0 and read again from the preview_version attribute on every UpdateVersionInfo run.
    /// 0 means no preview version has been named.
    /// </summary>
    private static int m_previewVersion = 0;

    /// <summary>
    /// The parse of config/local_version.xml. It is loaded on first access and then reused for the
    /// rest of the run.
    /// </summary>
    private static SecurityElement m_localVersionSE = null;

    private static int m_port;

    private static bool m_isEvaluation = false;

    private static bool m_isEvaluationUpdate = false;

    /// <summary>
    /// Null until GetAnnouncementByUrl finishes a download attempt. After a failed attempt it holds
    /// an empty string.
    /// </summary>
    private static string m_announcementText;

    private static VersionParam m_normalVersionParam = null;

    private static VersionParam m_previewVersionParam = null;

    public static int PreviewVersion
    {
        get
        {
            return ProgramUpdate.m_previewVersion;
        }
    }

    /// <summary>
    /// Reads and parses the file only once. Later reads return the cached element even if the file
    /// changes on disk.
    /// </summary>
    public static SecurityElement LocalVersionSE
    {
        get
        {
            if (ProgramUpdate.m_localVersionSE == null)
            {
                ProgramUpdate.m_localVersionSE = SecurityElement.FromString(StreamingAssetHelper.ReadFileText(Path.Combine("config", "local_version.xml")));
            }
            return ProgramUpdate.m_localVersionSE;
        }
    }

    public static string Dirserver
    {
        get
        {
            return ProgramUpdate.m_dir_server;
        }
    }

    public static int DirPort
    {
        get
        {
            return ProgramUpdate.m_port;
        }
    }

    public static bool IsEvaluation()
    {
        return ProgramUpdate.m_isEvaluation;
    }

    public static bool IsEvaluationUpdate()
    {
        return ProgramUpdate.m_isEvaluationUpdate;
    }

    /// <summary>
    /// Maps the not-yet-downloaded null state to an empty string, so callers can use the result
    /// without a null check.
    /// </summary>
    public static string announcementText
    {

        get
        {
            if (ProgramUpdate.m_announcementText == null)
            {
                return string.Empty;
            }
            return ProgramUpdate.m_announcementText;
        }

    }

    public static IEnumerator GetDirInfoLoopCoroutine(string address, int port)
    {
        yield break;
    }

    /// <summary>
    /// Clears the update panel, then looks up the configured directory server and waits for its
    /// info. The result goes from NotSuccess to Success or Fail. m_dir_server and m_port are stored
    /// only on the Success path.
    /// </summary>
    public static IEnumerable GetDirInfoCoroutine(UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;
        updatePanel.sub_programTextGroup.SetActive(false);
        updatePanel.sub_resourceTextGroup.SetActive(false);
        updatePanel.sub_progress.value = 0f;
        updatePanel.sub_progressText.text = string.Empty;
        updatePanel.sub_programLocalVersion.text = string.Empty;
        updatePanel.sub_programNewestVersion.text = string.Empty;
        updatePanel.sub_statusText.text = string.Empty;
        SecurityElement dir_server = PlatformConfig.GetConfig("dir_server");
        // The dir_server config must carry address and port attributes. A missing one throws
        // NullReferenceException here, and a non-numeric port throws FormatException, both before
        // the empty check below runs.
        string dir_server_address = dir_server.Attributes["address"].ToString();
        int dir_server_port = Convert.ToInt32(dir_server.Attributes["port"].ToString());

        // Either kind of fallback lets the method give up after one timeout. hasBackupAddress
        // means resource_update has an importantlist, and hasDirBackUpAddress means dir_server has
        // a backupAddress.
        bool hasBackupAddress = true;
        bool hasDirBackUpAddress = true;
        object importantlist_address = PlatformConfig.GetConfig("resource_update").Attributes["importantlist"];
        object backup_Adress = PlatformConfig.GetConfig("dir_server").Attributes["backupAddress"];

        if (importantlist_address == null || importantlist_address.ToString() == string.Empty)
        {
            hasBackupAddress = false;
        }
        if (backup_Adress == null || backup_Adress.ToString() == string.Empty)
        {
            hasDirBackUpAddress = false;
        }

        // With no directory server configured (empty address or port 0), the lookup is skipped and
        // reported as Success. m_dir_server stays empty and m_port stays 0.
        if (string.IsNullOrEmpty(dir_server_address) || dir_server_port == 0)
        {
            result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Success;
            yield break;
        }
        bool hasTimedOut = false;
        updatePanel.sub_statusText.text = stringTable["checking for update"];
        // With no fallback at all, this loop retries forever and shows an OK box after each
        // timeout before sending a fresh request. With any fallback it runs exactly once.
        do
        {
            GNET.IO.Session dirSession = DirClient.RequestInfo(dir_server_address, dir_server_port);
            // realtimeSinceStartup ignores Time.timeScale, so the ten-second limit is wall-clock
            // time even if the game is paused.
            float startWaitTime = Time.realtimeSinceStartup;
            float timeOut = 10f;


            while (!DirClient.GetInstance().HasGotInfo())
            {
            	if (Time.realtimeSinceStartup - startWaitTime > timeOut)
                {
                    // Only the case with no fallback tells the user. If only importantlist exists,
                    // the timeout is silent, hasTimedOut stays false, and the method still reports
                    // Success and stores the primary address.
                    if(!hasBackupAddress && !hasDirBackUpAddress)
                    {
                        ReturnTuple<UpdateMessageBox.MessageBoxResult> msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
                        foreach (object o in UpdateMessageBox.Pop(stringTable["failed to check for update. click confirm to retry"], UpdateMessageBox.MessageBoxType.OK, msgBoxRet))
                        {
                            yield return o;
                        }
                    }
                    else if(hasDirBackUpAddress)
                    {
                        // A timeout becomes Fail only when a backup directory address exists. That
                        // address is the one GetDirInfoBackDirCoroutine reads.
                        hasTimedOut = true;
                    }
                    // The timed-out session is aborted before another request is issued or the
                    // method gives up.
                    DirClient.AbortRequest(dirSession);
                    Debug.LogWarning("get dir info time out");
                    break;
                }
            	yield return null;
            }            

            // The inner loop also ends through the timeout break, so the info flag is checked
            // again to tell a reply apart from a timeout.
            if (DirClient.GetInstance().HasGotInfo())
            {
                break;
            }
        } while (!hasBackupAddress && !hasDirBackUpAddress);
        EntryPoint.Instance.StartCoroutine(GetDirInfoLoopCoroutine(dir_server_address, dir_server_port));
        // Fail leaves m_dir_server and m_port unchanged. Success overwrites them with the primary
        // address and port.
        if (hasTimedOut)
        {
            result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Fail;
        }
        else
        {
            result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Success;
            m_dir_server = dir_server_address;
            m_port = dir_server_port;
        }

        yield break;
    }

    /// <summary>
    /// Repeats the directory lookup against backupAddress and returns no result. The outcome shows
    /// only through m_dir_server and m_port, which change only if info arrives. It retries forever
    /// only when resource_update has no importantlist.
    /// </summary>
    public static IEnumerable GetDirInfoBackDirCoroutine()
    {
        PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;
        SecurityElement dir_server = PlatformConfig.GetConfig("dir_server");
        // backupAddress must exist or ToString throws. The port falls back to port when backport
        // is missing or empty. For example, port 29000 with backport 29001 uses 29001, and with
        // backport empty it uses 29000.
        string dir_server_address = dir_server.Attributes["backupAddress"].ToString();
        int dir_server_port = Convert.ToInt32(dir_server.Attributes["port"].ToString());
        if (dir_server.Attributes["backport"] != null && dir_server.Attributes["backport"].ToString() != string.Empty)
        {
            dir_server_port = Convert.ToInt32(dir_server.Attributes["backport"].ToString());
        }

        bool hasBackupAddress = true;
        bool hasDirBackUpAddress = true;
        object importantlist_address = PlatformConfig.GetConfig("resource_update").Attributes["importantlist"];
        if (importantlist_address == null || importantlist_address.ToString() == string.Empty)
        {
            hasBackupAddress = false;
        }

        if (string.IsNullOrEmpty(dir_server_address) || dir_server_port == 0)
        {
            yield break;
        }
        bool hasTimedOut = false;
        do
        {
            GNET.IO.Session dirSession = DirClient.RequestInfo(dir_server_address, dir_server_port);
            float startWaitTime = Time.realtimeSinceStartup;
            float timeOut = 10f;


            while (!DirClient.GetInstance().HasGotInfo())
            {
                if (Time.realtimeSinceStartup - startWaitTime > timeOut)
                {
                    if (!hasBackupAddress)
                    {
                        ReturnTuple<UpdateMessageBox.MessageBoxResult> msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
                        foreach (object o in UpdateMessageBox.Pop(stringTable["failed to check for update. click confirm to retry"], UpdateMessageBox.MessageBoxType.OK, msgBoxRet))
                        {
                            yield return o;
                        }
                    }
                    DirClient.AbortRequest(dirSession);
                    Debug.LogWarning("get dir info time out");
                    break;
                }
                yield return null;
            }

            if (DirClient.GetInstance().HasGotInfo())
            {
                break;
            }
        } while (!hasBackupAddress);
        if (DirClient.GetInstance().HasGotInfo())
        {
            m_dir_server = dir_server_address;
            m_port = dir_server_port;
        }
        yield break;
    }

    /// <summary>
    /// Stores the switch as the text true or false under AssetsPath/UserData/previewswitch. IO,
    /// isolated-storage and access errors are swallowed, so a failed write leaves the stored switch
    /// as it was.
    /// </summary>
    public static void SetPreviewSwitch(bool value)
    {
        try
        {
            Directory.CreateDirectory(Path.Combine(EntryPointParam.AssetsPath, "UserData"));
            File.WriteAllText(Path.Combine(EntryPointParam.AssetsPath, "UserData/previewswitch"), value ? "true" : "false");
        }
        catch (IOException)
        {
        }
        catch (IsolatedStorageException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
        return;
    }

    /// <summary>
    /// A build at or past the named preview version always reports the switch as on. Otherwise the
    /// switch is on when the file text contains "true" anywhere. A missing file raises
    /// FileNotFoundException, which is an IOException, so it reads as off.
    /// </summary>
    public static bool GetPreviewSwitch()
    {
        if (IsCurrentVersionPreviewSpecified())
        {
            return true;
        }

        try
        {
            string content = File.ReadAllText(Path.Combine(EntryPointParam.AssetsPath, "UserData/previewswitch"));
            return content.IndexOf("true") >= 0;
        }
        catch (IOException)
        {
            return false;
        }
        catch (IsolatedStorageException)
        {
            return false;
        }
    }

    /// <summary>
    /// The switch can be turned off only when it is not forced on by the current build's version.
    /// </summary>
    public static bool CanTurnOffPreviewSwitch()
    {
        return !IsCurrentVersionPreviewSpecified();
    }

    /// <summary>
    /// This stays false until UpdateVersionInfo has read a nonzero preview_version. For example,
    /// preview_version 120 with a local build of 121 gives true, and a local build of 119 gives
    /// false.
    /// </summary>
    public static bool IsCurrentVersionPreviewSpecified()
    {
        return PreviewVersion != 0 && GetProgramCurrentVersion() >= PreviewVersion;
    }

    /// <summary>
    /// Public entry that refreshes the static version state and the maintenance info. The chosen
    /// VersionParam is computed but discarded.
    /// </summary>
    public static IEnumerable UpdateVersionInfo(ReturnTuple<ProgramUpdate.MaintenanceInfo> maintenanceInfo)
    {
        ProgramVersionInfo localVersionInfo = GetProgramCurrentVersionInfo();

        ReturnTuple<ProgramUpdate.VersionParam> versionParam = new ReturnTuple<VersionParam>();
        foreach (object o in UpdateVersionInfo(localVersionInfo, maintenanceInfo, versionParam)) yield return o;
    }

    /// <summary>
    /// Obtains the version XML, parses both nodes, settles the preview and evaluation state, and
    /// chooses the VersionParam. It also fills maintenanceInfo and passes the resource_update node
    /// to PlatformConfig. It must finish before GetPreviewSwitch gives version-aware answers and
    /// before the announcement download can find its url.
    /// </summary>
    private static IEnumerable UpdateVersionInfo(ProgramVersionInfo localVersionInfo, ReturnTuple<ProgramUpdate.MaintenanceInfo> maintenanceInfo, ReturnTuple<ProgramUpdate.VersionParam> versionParam)
    {
        ReturnTuple<bool, string> getVersionResult = new ReturnTuple<bool, string>();
        PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;

        string newestVersionInfo = null;
        // When the directory reply is already present, its version text is used and no HTTP
        // request is made.
        if (DirClient.GetInstance().HasGotInfo())
        {
            newestVersionInfo = DirClient.GetInstance().GetVersion();
        }
        else
        {
            // Retries the download until it succeeds, with an OK box between attempts, and never
            // gives up. An unsupported get method instead throws out of this loop.
            while (true)
            {
                foreach (object o in GetProgramNewestVersionInfo(getVersionResult))
                {
                    yield return o;
                }
                if (getVersionResult.value_0)
                {
                    break;
                }
                else
                {
                    ReturnTuple<UpdateMessageBox.MessageBoxResult> msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
                    foreach (object o in UpdateMessageBox.Pop(stringTable["failed to check for update. click confirm to retry"], UpdateMessageBox.MessageBoxType.OK, msgBoxRet))
                    {
                        yield return o;
                    }
                }
            }
       	    newestVersionInfo = getVersionResult.value_1;        
        }

        Exception error = null;
        try
        {
            // The root element is the normal version node.
            SecurityElement security = SecurityElement.FromString(newestVersionInfo);
            SecurityElement normalVersionNode = security;
        	// Without a preview child, both VersionParam objects are parsed from the same root
        	// node and so hold the same values.
        	SecurityElement previewVersionNode = normalVersionNode.SearchForChildByTag("preview") ?? normalVersionNode;
			m_normalVersionParam = parseVersionXml(normalVersionNode);
			m_previewVersionParam = parseVersionXml(previewVersionNode);

        	// Reset first so a preview version from an earlier run does not carry over when the
        	// attribute is absent.
        	m_previewVersion = 0;
        	if (normalVersionNode.Attributes["preview_version"] != null)
        		m_previewVersion = Convert.ToInt32(normalVersionNode.Attributes["preview_version"].ToString());
        	// A build at or past preview_version saves the switch as on. Because this runs before
        	// GetPreviewSwitch, that call then returns true.
        	if (IsCurrentVersionPreviewSpecified())
        		SetPreviewSwitch(true);

        	bool previewSwitch = GetPreviewSwitch();
            versionParam.value_0 = previewSwitch ? m_previewVersionParam : m_normalVersionParam;

        	// The evaluation, maintenance and resource settings below all come from the same node
        	// that was chosen for versionParam.
        	SecurityElement versionXmlNode = previewSwitch ? previewVersionNode : normalVersionNode;
        	m_isEvaluation = false;
            // m_isEvaluation becomes true if evaluation is exactly "true" or the local version
            // reaches evaluation_version. For example, evaluation_version 300 with local 305 gives
            // true, and with local 299 it stays false unless the flag is set.
            if (versionXmlNode.Attributes["evaluation"] != null && versionXmlNode.Attributes["evaluation"].ToString() == "true")
			{
				m_isEvaluation = true;
			}
        	if (versionXmlNode.Attributes["evaluation_version"] != null)
        	{
        	    string eval_verson = versionXmlNode.Attributes["evaluation_version"].ToString();
        	 	// An empty evaluation_version is skipped, because Convert.ToInt32 would throw
        	 	// FormatException on it.
        	 	if (eval_verson.Length > 0)
        	 	{
					int evaluation_version = Convert.ToInt32(versionXmlNode.Attributes["evaluation_version"].ToString());
	        		if (localVersionInfo.version >= evaluation_version)
	        		{
	            		m_isEvaluation = true;
	        		}            		
        	 	}
        	}
        	if (versionXmlNode.Attributes["evaluation_update"] != null && versionXmlNode.Attributes["evaluation_update"].ToString() == "true")
        	{
            	m_isEvaluationUpdate = true;
        	}

        	// The maintenance child and its status and reason attributes must exist, or
        	// NullReferenceException is raised and caught below. Statements already run keep their
        	// effects; the later ones, including the resource_update handoff, do not happen.
        	maintenanceInfo.value_0.status = versionXmlNode.SearchForChildByTag("maintenance").Attributes["status"].ToString() == "true";
        	maintenanceInfo.value_0.reason = versionXmlNode.SearchForChildByTag("maintenance").Attributes["reason"].ToString();

			PlatformConfig.SetResourceUpdateConfig(versionXmlNode.SearchForChildByTag("resource_update"));
        }
        catch (XmlSyntaxException e)
        {
            error = e;
        }
        catch (NullReferenceException e)
        {
            error = e;
        }
        catch (FormatException e)
        {
            error = e;
        }
        catch (OverflowException e)
        {
            error = e;
        }
        if (error != null)
        {
            Debug.LogWarning("version.xml has format error");
            Debug.LogWarning(error);
        }
    }

    /// <summary>
    /// Main program-update flow. It resets the outputs and panel, refreshes version info, and
    /// either skips, reports no update, or asks the user before running the chosen update method.
    /// The outcome goes to result, and maintenance state goes to maintenanceInfo.
    /// </summary>
    public static IEnumerable UpdateCoroutine(UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result, ReturnTuple<MaintenanceInfo> maintenanceInfo)
    {
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        maintenanceInfo.value_0.status = false;
        maintenanceInfo.value_0.reason = string.Empty;
        PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;

        updatePanel.sub_programTextGroup.SetActive(true);
        updatePanel.sub_resourceTextGroup.SetActive(false);
        updatePanel.sub_progress.value = 0f;
        updatePanel.sub_progressText.text = string.Empty;
        updatePanel.sub_programLocalVersion.text = string.Empty;
        updatePanel.sub_programNewestVersion.text = string.Empty;
        updatePanel.sub_statusText.text = string.Empty;

        ProgramVersionInfo localVersionInfo = GetProgramCurrentVersionInfo();
        updatePanel.sub_programLocalVersion.text = localVersionInfo.descriptionName;
        Debug.Log(string.Format("local version: {0}", localVersionInfo.version));

        updatePanel.sub_statusText.text = stringTable["checking for update"];
        ReturnTuple<VersionParam> versionParamReturn = new ReturnTuple<VersionParam>();
        
        foreach (object o in UpdateVersionInfo(localVersionInfo, maintenanceInfo, versionParamReturn))
            yield return o;

        // An evaluation build is reported as Skip unless evaluation_update is set, and no version
        // comparison is made.
        if (IsEvaluation() && !IsEvaluationUpdate())
        {
        	result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Skip;
        	yield break;
        }

        VersionParam versionParam = versionParamReturn.value_0;

        // The minimum resource version is recorded whether or not a newer program exists.
        GameUpdateManager.Instance.MinimumResourceVersion = Patcher.VersionInfo.FromString(versionParam.minimumResourceVersion);
        updatePanel.sub_programNewestVersion.text = versionParam.newestVersionShowName;

        // For example, local 100 and newest 105 take the update path. Equal or lower versions only
        // clear the launcher temp directory.
        if (versionParam.newestVersion > localVersionInfo.version)
        {
            PatcherSpace.Launcher.instance().ClearTempDir(versionParam.newestVersion, makeLauncherTempDir());

            Debug.Log(string.Format("has new version: {0}", versionParam.newestVersion));

            // The choice box repeats until the user accepts, unless declining is allowed.
            // Declining ends with Success without updating when compatibleVersion is not above the
            // local version.
            while (true)
            {
                ReturnTuple<bool> chooseWhetherUpdateResult = new ReturnTuple<bool>();
                string title = string.Format(stringTable["newest version is {0}"], versionParam.newestVersionShowName);
                foreach (object o in UpdateChooseBox.ChooseWhetherUpdate(title, versionParam.newestVersionContent, chooseWhetherUpdateResult))
                    yield return o;

                if (chooseWhetherUpdateResult.value_0)
                {
                    break;
                }
                else
                {
                    if (versionParam.compatibleVersion > localVersionInfo.version)
                    {
                        // When the preview channel demands an update but the local build still
                        // meets the normal channel's compatible version, the user may instead
                        // leave preview mode. YES saves the switch off and returns Success. NO
                        // goes back to the choice box.
                        if (ProgramUpdate.GetPreviewSwitch() && !ProgramUpdate.IsCurrentVersionPreviewSpecified() && localVersionInfo.version >= ProgramUpdate.NormalVersionParam.compatibleVersion)
                        {
                            ReturnTuple<UpdateMessageBox.MessageBoxResult> msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
                            foreach (object o in UpdateMessageBox.Pop(stringTable["turn off preview mode and skip update ?"], UpdateMessageBox.MessageBoxType.YES_NO, msgBoxRet))
                                yield return o;

                            if (msgBoxRet.value_0 == UpdateMessageBox.MessageBoxResult.YES)
                            {
                                ProgramUpdate.SetPreviewSwitch(false);
                                result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Success;
                                yield break;
                            }
                        }
                        else
                        {
                            // The build is below compatibleVersion, so declining is not allowed.
                            // After this box the loop shows the choice again.
                            ReturnTuple<UpdateMessageBox.MessageBoxResult> msgBoxRet = new ReturnTuple<UpdateMessageBox.MessageBoxResult>();
                            foreach (object o in UpdateMessageBox.Pop(stringTable["must update"], UpdateMessageBox.MessageBoxType.OK, msgBoxRet))
                            {
                                yield return o;
                            }
                        }
                    }
                    else
                    {
                        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Success;
                        yield break;
                    }
                }
            }

            foreach (object o in UpdateProgram(versionParam, updatePanel, result))
                yield return o;

            // After a Fail, the coroutine shows a message with no buttons and then waits
            // float.MaxValue seconds. In effect it never finishes, so the startup flow stops here.
            if (result.value_0 == ProgramUpdate.ProgramsUpdateRetcode.Fail)
            {
                Debug.Log("UpdateCoroutine failed");

                foreach (object o in UpdateMessageBox.Pop(stringTable["update failed"], UpdateMessageBox.MessageBoxType.None))
                {
                    yield return o;
                }

                yield return new WaitForSeconds(float.MaxValue);
            }
        }
        else
        {
            PatcherSpace.Launcher.instance().ClearTempDir(makeLauncherTempDir());
        }
    }

    /// <summary>
    /// Uses EntryPoint.Instance.AssetsPath, while the preview switch and installer use
    /// EntryPointParam.AssetsPath.
    /// </summary>
    private static string makeLauncherTempDir()
    {
        return Path.Combine(EntryPoint.Instance.AssetsPath, "temp/launcher");
    }

    /// <summary>
    /// The root value attribute must be an integer string. If it is missing, NullReferenceException
    /// is thrown; if it is not numeric, FormatException is thrown.
    /// </summary>
    public static int GetProgramCurrentVersion()
    {
        return Convert.ToInt32(LocalVersionSE.Attributes["value"].ToString());
    }

    /// <summary>
    /// local_version.xml needs a description child with name and content attributes. Otherwise this
    /// throws NullReferenceException.
    /// </summary>
    public static ProgramVersionInfo GetProgramCurrentVersionInfo()
    {
        SecurityElement se = LocalVersionSE;
        return new ProgramVersionInfo(
            Convert.ToInt32(se.Attributes["value"].ToString()),
            se.SearchForChildByTag("description").Attributes["name"].ToString(),
            se.SearchForChildByTag("description").Attributes["content"].ToString()
        );
    }

    /// <summary>
    /// Only the exact string "true" counts. A missing attribute or any other text gives false.
    /// </summary>
    public static bool GetResBaseCanDowngrade()
    {
        SecurityElement se = LocalVersionSE;
        return se.Attributes["res_base_can_downgrade"] != null && se.Attributes["res_base_can_downgrade"].ToString() == "true";
    }

    /// <summary>
    /// get_by_url is the only supported method. Any other value throws on the first step, which
    /// escapes the caller's retry loop. result.value_0 is cleared first so a failed download reads
    /// as failure.
    /// </summary>
    private static IEnumerable GetProgramNewestVersionInfo(ReturnTuple<bool, string> result)
    {
        result.value_0 = false;
        SecurityElement config = PlatformConfig.GetConfig("program_get_version");
        string method = config.Attributes["method"].ToString();
        if (method == "get_by_url")
        {
            foreach (object o in GetProgramVersionByUrl(config.Attributes["url"].ToString(), result))
            {
                yield return o;
            }
        }
        else
        {
            throw new Exception("unsupported program_get_version method: " + method);
        }
    }

    /// <summary>
    /// Downloads the version file with a 30-second request timeout and yields one frame at a time
    /// until the completion callback sets done.
    /// </summary>
    private static IEnumerable GetProgramVersionByUrl(string url, ReturnTuple<bool, string> result)
    {
        WebClientWithTimeout webClient = new WebClientWithTimeout();
        webClient.Timeout = 30000;
        DownloadState downloadState = new DownloadState();
        webClient.DownloadDataCompleted +=
            (object sender, DownloadDataCompletedEventArgs arg) =>
            {
                if (arg.Cancelled)
                {
                    downloadState.cancel = true;
                }
                else if (arg.Error != null)
                {
                    downloadState.exception = arg.Error;
                } 
                else
                {
                    downloadState.result = arg.Result;
                }
                downloadState.done = true;
            };
        webClient.DownloadDataAsync(new Uri(PatcherSpace.Utility.AddRandomParamToUrl(url)));
        while (!downloadState.done)
        {
            yield return null;
        }
        // Success needs both no cancel and no error. The bytes are then decoded as UTF-8. On
        // failure value_1 is left untouched and value_0 stays false.
        if (!downloadState.cancel && downloadState.exception == null)
        {
            result.value_0 = true;
            result.value_1 = Encoding.UTF8.GetString(downloadState.result);
        } else
        {
            Debug.LogWarning("Failed to download version file: " + url);
            if (downloadState.exception != null)
            {
                Debug.LogWarning(downloadState.exception);
            }
        }
    }

    /// <summary>
    /// Downloads the announcement URL of whichever VersionParam the preview switch selects. Both
    /// params are null until UpdateVersionInfo has parsed them, and in that case nothing is fetched
    /// and m_announcementText is left as it was.
    /// </summary>
    public static IEnumerable GetAnnouncementByUrl()
    {
        bool previewSwitch = ProgramUpdate.GetPreviewSwitch();
		ProgramUpdate.VersionParam param = null;
        if (previewSwitch)
        {
            param = m_previewVersionParam;
        }
        else
        {
            param = m_normalVersionParam;
        }

        if (param == null || param.url == null)
        {
            yield break;
        }

        string url = param.url;
        if (url == null || url.Length == 0)
        {
            Debug.LogWarning("Announcement url is empty.");
            yield break;
        }

        WebClientWithTimeout webClient = new WebClientWithTimeout();
        webClient.Timeout = 30000;
        DownloadState downloadState = new DownloadState();
        webClient.DownloadDataCompleted +=
            (object sender, DownloadDataCompletedEventArgs arg) =>
            {
                if (arg.Cancelled)
                {
                    downloadState.cancel = true;
                }
                else if (arg.Error != null)
                {
                    downloadState.exception = arg.Error;
                }
                else
                {
                    downloadState.result = arg.Result;
                }
                downloadState.done = true;
            };
        // Unlike the version request, the announcement URL is used exactly as written in the XML.
        webClient.DownloadDataAsync(new Uri(url));
        while (!downloadState.done)
        {
            yield return null;
        }
        // A failed download stores an empty string instead of leaving older text, so a retry that
        // fails clears the earlier announcement.
        if (!downloadState.cancel && downloadState.exception == null)
        {
            m_announcementText = Encoding.UTF8.GetString(downloadState.result);
        }
        else
        {
            m_announcementText = string.Empty;
            Debug.LogWarning("Failed to download announcement file: " + url);
            if (downloadState.exception != null)
            {
                Debug.LogWarning(downloadState.exception);
            }
        }
    }

    /// <summary>
    /// The callback receives the raw field. That is null if GetAnnouncementByUrl returned early
    /// before any download, unlike the announcementText property.
    /// </summary>
    public static IEnumerator DownloadAnnouncement(System.Action<string> callback)
    {
        foreach (object o in GetAnnouncementByUrl())
        {
            yield return o;
        }
        callback(m_announcementText);
        yield return null;
    }

    public static VersionParam NormalVersionParam
    {
        get
        {
            return m_normalVersionParam;
        }
    }

    public static VersionParam PreviewVersionParam
    {
        get
        {
            return m_previewVersionParam;
        }
    }

    /// <summary>
    /// Required: a numeric value, compatible_version and minimum_resource_version attributes, an
    /// update child with method, and a description child with name and content. Missing ones throw
    /// NullReferenceException. A non-numeric compatible_version leaves it 0 through TryParse.
    /// </summary>
    private static VersionParam parseVersionXml(SecurityElement verNode)
    {
        VersionParam v = new VersionParam();
        v.newestVersion = Convert.ToInt32(verNode.Attributes["value"].ToString());
        int.TryParse(verNode.Attributes["compatible_version"].ToString(), out v.compatibleVersion);
        v.minimumResourceVersion = verNode.Attributes["minimum_resource_version"].ToString();
        v.updateMethod = verNode.SearchForChildByTag("update").Attributes["method"].ToString();
        string temp = string.Empty;
        // A missing update url becomes an empty string, while a missing md5 leaves updateMd5 null.
        // The announcement child is optional, and without it url stays null.
        if(verNode.SearchForChildByTag("update").Attributes.Contains("url")){
            temp = verNode.SearchForChildByTag("update").Attributes["url"].ToString();
        }
        v.updateUrl = temp;
        if (verNode.SearchForChildByTag("update").Attributes.Contains("md5"))
        {
            v.updateMd5 = verNode.SearchForChildByTag("update").Attributes["md5"].ToString();
        }
        v.newestVersionShowName = verNode.SearchForChildByTag("description").Attributes["name"].ToString();
        v.newestVersionContent = verNode.SearchForChildByTag("description").Attributes["content"].ToString();
        SecurityElement announcement_node = verNode.SearchForChildByTag("announcement");
        if( announcement_node != null )
        {
            v.url = announcement_node.Attributes["url"].ToString();
        }
        return v;
    }

    /// <summary>
    /// Dispatches on the update method. open_url and msg show a message with no buttons and then
    /// wait float.MaxValue seconds, so they do not return. For msg, the updateUrl text is shown as
    /// the message itself. Unknown methods throw.
    /// </summary>
    private static IEnumerable UpdateProgram(VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        string method = versionParam.updateMethod;
        if (method == "install")
        {
            foreach (object o in InstallCoroutine(versionParam, updatePanel, result))
            {
                yield return o;
            }
        }
        else if (method == "open_url")
        {
            OpenUrl(versionParam.updateUrl);
            PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;
            foreach (object o in UpdateMessageBox.Pop(stringTable["waiting for finish update"], UpdateMessageBox.MessageBoxType.None))
            {
                yield return o;
            }
            yield return new WaitForSeconds(float.MaxValue);
        }
        else if (method == "yyb")
        {
            foreach (object o in ProgramUpdateYYB.UpdateCoroutine(versionParam, updatePanel, result))
            {
                yield return o;
            }
        }
        else if (method == "pop_yyb")
        {
            foreach (object o in ProgramUpdateYYB.PopYYBCoroutine(versionParam, updatePanel, result))
            {
                yield return o;
            }
        }
        else if(method == "msg")
        {
            foreach (object o in UpdateMessageBox.Pop(versionParam.updateUrl, UpdateMessageBox.MessageBoxType.None))
                yield return o;
            yield return new WaitForSeconds(float.MaxValue);
        }
        else
        {
            throw new Exception("unsupported program_update method: " + method);
        }
    }

    private static void OpenUrl(string url) {
        Application.OpenURL(url);
    }

    /// <summary>
    /// Divides by 1024 until the value drops below 1024 or the unit reaches GB. For example, 1536
    /// gives "1.5 KB", and 2199023255552 stays in GB as "2048.0 GB". Values below 1024, including
    /// negatives, stay in B.
    /// </summary>
    private static String FormatFileSize(long size)
    {
        string[] units = new string[] { "B", "KB", "MB", "GB" };
        double num = size;
        int i = 0;
        while (num >= 1024 && i + 1 < units.Length)
        {
            i++;
            num /= 1024;
        }
        return String.Format("{0:0.0} {1}", num, units[i]);
    }

    /// <summary>
    /// Runs the bundled launcher to download and install the new pack. Only the Windows player,
    /// Windows editor and Android are supported; other platforms get a message and Fail.
    /// </summary>
    private static IEnumerable InstallCoroutine(VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        PatcherSpace.StringTable stringTable = GameUpdateManager.Instance.StringTable;

        if (Application.platform != RuntimePlatform.WindowsPlayer && Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.WindowsEditor)
        {
            updatePanel.sub_statusText.text = stringTable["auto update not supported"];
            foreach (object o in UpdateMessageBox.Pop(stringTable["auto update not supported, please update manually"], UpdateMessageBox.MessageBoxType.OK))
            {
                yield return o;
            }
            result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Fail;
            yield break;
        }

        yield return null;

        // launcherConfig is a struct local declared without new, so every field must be assigned
        // before init can receive it. A new field added to LauncherConfig needs an assignment
        // here.
        PatcherSpace.LauncherConfig launcherConfig;
        launcherConfig.resourcePath = EntryPointParam.AssetsPath;
        launcherConfig.stringTable = stringTable;
        launcherConfig.targetVersion = versionParam.newestVersion;
        launcherConfig.packAddress = versionParam.updateUrl;
        launcherConfig.packMd5 = versionParam.updateMd5;
        launcherConfig.tempDir = makeLauncherTempDir();
        PatcherSpace.Launcher launcher = PatcherSpace.Launcher.instance();
        launcher.init(launcherConfig);
        // Errors raised during installation are only logged here. The outcome is read afterwards
        // through getErrorCode.
        launcher.startInstall(
            delegate(Exception e)
            {
                Debug.LogException(e);
            }
        );
        // The loop ends after it has seen the launcher idle on two frames in total, not
        // necessarily consecutive. Each pass refreshes the progress bar, status and size text.
        int toFinish = 2;
        while (toFinish > 0)
        {
            if (!launcher.isBusy())
            {
                toFinish--;
            }

            updatePanel.sub_progress.value = (float)launcher.getTotalProgress();
            updatePanel.sub_statusText.text = launcher.getStatusText();

            long totalUpdateSize = launcher.getUpdateTotalSize();
            if (totalUpdateSize > 0)
            {
                // For example, a total of 10485760 bytes at progress 0.25 shows "2.5 MB/10.0 MB".
                updatePanel.sub_progressText.text = String.Format("{0}/{1}", FormatFileSize((long)(totalUpdateSize * launcher.getTotalProgress())), FormatFileSize(totalUpdateSize));
            }
            else
            {
                updatePanel.sub_progressText.text = string.Empty;
            }

            yield return null;
        }
        PatcherSpace.Launcher.ErrorCode errorCode = launcher.getErrorCode();

        bool bSuccess = errorCode == PatcherSpace.Launcher.ErrorCode.OK;

        // Success is stored before the error code is examined. Fail and NoSpace then wait forever
        // behind a message, and any code other than OK, Fail or NoSpace ends the coroutine with
        // Success.
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Success;
       	if(errorCode == Launcher.ErrorCode.OK)
        {
            // On success the Windows player exits the game. The editor and Android show a waiting
            // message and park the coroutine indefinitely.
            if(Application.platform == RuntimePlatform.WindowsPlayer)
            {
                EntryPoint.ExitGame();
            }
            else if(Application.platform == RuntimePlatform.WindowsEditor)
            {
                foreach (object o in UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("waiting for finish install"), UpdateMessageBox.MessageBoxType.None))
                {
                    yield return o;
                }
                yield return new WaitForSeconds(Single.MaxValue);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                foreach (object o in UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("waiting for finish install"), UpdateMessageBox.MessageBoxType.None))
                {
                    yield return o;
                }
                yield return new WaitForSeconds(Single.MaxValue);
            }
        }
       	else if(errorCode == Launcher.ErrorCode.Fail)
       	{
            foreach (object o in UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("update failed"), UpdateMessageBox.MessageBoxType.None))
            {
                yield return o;
            }
            yield return new WaitForSeconds(Single.MaxValue);
       	}
       	else if(errorCode == Launcher.ErrorCode.NoSpace)
       	{
            foreach (object o in UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("no disk space"), UpdateMessageBox.MessageBoxType.None))
            {
                yield return o;
            }
            yield return new WaitForSeconds(Single.MaxValue);
       	}
    }
}
