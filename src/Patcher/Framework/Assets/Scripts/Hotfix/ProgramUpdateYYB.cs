/*
 * Drives an Android in-app program update by calling static methods of a native Java class and
 * reacting to XML status strings handed to the private On* methods. Each On* method parses its XML
 * and forwards the values to a delegate field, and the coroutines fill those fields with closures
 * before waiting on them frame by frame. UpdateCoroutine checks for an update with a timeout, asks
 * the player for an update style, confirms wireless downloading for the InGame style, starts the
 * matching native update and then shows progress. PopYYBCoroutine skips the check and choice and
 * goes straight to the PopYYB style. Both public coroutines clear every delegate field once their
 * inner coroutine finishes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Security;
using PatcherSpace;

public class ProgramUpdateYYB : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Single component instance, created lazily by Init on a new GameObject.
    /// </summary>
    private static ProgramUpdateYYB ms_instance = null;
    /// <summary>
    /// Guards Init so only the first call creates the GameObject; it is never reset here.
    /// </summary>
    private static bool ms_bInited = false;
    /// <summary>
    /// Holds two groups of codes with overlapping values (WAITING and UN_INSTALLED are both 1), so
    /// callers compare through int casts rather than rely on one meaning per value.
    /// </summary>
    private enum TMAssistantDownloadSDKTaskState : int
    {
        DownloadSDKTaskState_WAITING = 1,  	// 等待 
        DownloadSDKTaskState_DOWNLOADING = 2,   // 下载中 
        DownloadSDKTaskState_PAUSED = 3,  	// 暂停 
        DownloadSDKTaskState_SUCCEED = 4,    // 成功
        DownloadSDKTaskState_FAILED = 5, 		// 失败 
        DownloadSDKTaskState_DELETE = 6, 		// 删除 

        ALREADY_INSTALLED = 0,	//TMAssistantSDK已安装 
        UN_INSTALLED = 1,	//TMAssistantSDK未安装 
        LOWWER_VERSION_INSTALLED = 2,	//TMAssistantSDK已安装,但是版本较低 	
    }

    /// <summary>
    /// Status codes and update-method codes share the values 0 to 2; only the UpdateMethod_* values
    /// are compared in this file, against the updateMethod field.
    /// </summary>
    private enum TMSelfUpdateSDKUpdateInfo : int
    {
        STATUS_OK = 0, 							// 成功返回 
        STATUS_CHECKUPDATE_FAILURE = 1,		    // SDK调用查询更新接口返回失败 
        STATUS_CHECKUPDATE_RESPONSE_IS_NULL = 2,   // 后台返回JSON数据为空 

        UpdateMethod_NoUpdate = 0,					// 没有更新包 	     
        UpdateMethod_Normal = 1,					// 整包下载 
        UpdateMethod_ByPatch = 2,					// 集成差分算法的patch下载 
    }

    /// <summary>
    /// Task states used by the InGame style; 0 and 2 mean different things from
    /// TMAssistantDownloadSDKTaskState, so ShowProgressCoroutine reads the state according to the
    /// update style.
    /// </summary>
    private enum TMSelfUpdateTaskState : int
    {
        SelfUpdateSDKTaskState_SUCCESS = 0,       //更新成功
        SelfUpdateSDKTaskState_DOWNLOADING = 1,   //更新中
        SelfUpdateSDKTaskState_FAIURE = 2,        //更新失败
    };
    // delegate
    delegate void OnDownloadYYBStateChangedDelegate(string url, int state, int errorCode, string errorMsg);
    /// <summary>
    /// Each delegate mirrors the fields parsed by the matching On* method, in the same order.
    /// </summary>
    delegate void OnDownloadYYBProgressChangedDelegate(string url, long receiveDataLen, long totalDataLen);
    delegate void OnDownloadAppStateChangedDelegate(int state, int errorCode, string errorMsg);
    delegate void OnDownloadAppProgressChangedDelegate(long receiveDataLen, long totalDataLen);
    delegate void OnCheckNeedUpdateInfoDelegate(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod);

    /// <summary>
    /// Set by the coroutines to closures over their local state; a null field makes the matching
    /// On* method parse and log its XML but otherwise ignore it.
    /// </summary>
    private OnCheckNeedUpdateInfoDelegate      m_OnCheckNeedUpdateInfoEvent;
    private OnDownloadAppProgressChangedDelegate m_OnDownloadAppProgressChangedEvent;
    private OnDownloadAppStateChangedDelegate    m_OnDownloadAppStateChangedEvent;
    private OnDownloadYYBProgressChangedDelegate m_OnDownloadYYBProgressChangedEvent;
    private OnDownloadYYBStateChangedDelegate    m_OnDownloadYYBStateChangedEvent;
    #endregion

    #region Properties
    /// <summary>
    /// Reading the property creates the instance on first use, so it is never null after the getter
    /// returns.
    /// </summary>
    public static ProgramUpdateYYB Instance
    {
        get
        {
            Init();
            return ms_instance;
        }
    }
    #endregion

    #region Functions


    /// <summary>
    /// Creates a GameObject named "ProgramUpdateYYB" and attaches this component; later calls do
    /// nothing.
    /// </summary>
    static void Init()
    {
        if (!ms_bInited)
        {
            ms_bInited = true;

            GameObject root = new GameObject("ProgramUpdateYYB");
            ms_instance = root.AddComponent<ProgramUpdateYYB>();
        }
    }

    /// <summary>
    /// Asks the native class for update info; the answer is expected back as XML through
    /// OnCheckNeedUpdateInfo.
    /// </summary>
    public static void CheckNeedUpdate()
    {
        Init();
        Debug.Log("CheckNeedUpdate");
        AndroidJavaClass cls_PlatformUtils = new AndroidJavaClass("com.tencent.msdk.api.WGPlatform");
        cls_PlatformUtils.CallStatic("WGCheckNeedUpdate");
    }

    /// <summary>
    /// Calls the same native method as StartSaveUpdate but passes false; UpdateCoroutineInner uses
    /// it for the InGame style.
    /// </summary>
    public static void StartCommonUpdate()
    {
        Init();
        Debug.Log("StartCommonUpdate");
        AndroidJavaClass cls_PlatformUtils = new AndroidJavaClass("com.tencent.msdk.api.WGPlatform");
        cls_PlatformUtils.CallStatic("WGStartSaveUpdate", false);
    }

    /// <summary>
    /// Passes true to the native method; used for the PopYYB style.
    /// </summary>
    public static void StartSaveUpdate()
    {
        Init();
        Debug.Log("StartSaveUpdate");
        AndroidJavaClass cls_PlatformUtils = new AndroidJavaClass("com.tencent.msdk.api.WGPlatform");
        cls_PlatformUtils.CallStatic("WGStartSaveUpdate", true);
    }

    /// <summary>
    /// Each of the six tags must be present, since a missing tag leaves SearchForChildByTag
    /// returning null and .Text then throws; non-numeric text makes Convert throw FormatException.
    /// </summary>
    private void OnCheckNeedUpdateInfo(string paramXml)
    {
        Debug.Log("OnCheckNeedUpdateInfo: " + paramXml);
        // SecurityElement parses the XML string into an element tree whose children are looked up
        // by tag name.
        SecurityElement node = SecurityElement.FromString(paramXml);
        long newApkSize = Convert.ToInt64(node.SearchForChildByTag("newApkSize").Text);
        string newFeature = node.SearchForChildByTag("newFeature").Text;
        long patchSize = Convert.ToInt64(node.SearchForChildByTag("patchSize").Text);
        int status = Convert.ToInt32(node.SearchForChildByTag("status").Text);
        string updateDownloadUrl = node.SearchForChildByTag("updateDownloadUrl").Text;
        int updateMethod = Convert.ToInt32(node.SearchForChildByTag("updateMethod").Text);
        if(m_OnCheckNeedUpdateInfoEvent != null)
        {
            m_OnCheckNeedUpdateInfoEvent(newApkSize, newFeature, patchSize, status, updateDownloadUrl, updateMethod);
        }
    }

    /// <summary>
    /// result.value_0 reports whether a reply arrived in time, and value_1 to value_6 hold the
    /// parsed fields in delegate order.
    /// </summary>
    private IEnumerable CheckNeedUpdateCoroutine(float timeout, ReturnTuple<bool, long, string, long, int, string, int> result)
    {
        result.value_0 = false;
        CheckNeedUpdate();
        bool bHasResult = false;
        // The closure captures the local bHasResult, which is how the callback signals the polling
        // loop below.
        m_OnCheckNeedUpdateInfoEvent = delegate(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod)
        {
            result.value_1 = newApkSize;
            result.value_2 = newFeature;
            result.value_3 = patchSize;
            result.value_4 = status;
            result.value_5 = updateDownloadUrl;
            result.value_6 = updateMethod;
            bHasResult = true;
        };
        // Real time is used so the timeout still runs when Time.timeScale is zero.
        float startTime = Time.realtimeSinceStartup;
        while (!bHasResult)
        {
            // For example, with a 10-second timeout and no reply, the loop gives up on the first
            // frame after 10 seconds have passed.
            if (Time.realtimeSinceStartup - startTime > timeout)
            {
                // Clearing the handler keeps a late reply from writing into result after the
                // caller has seen value_0 as false.
                m_OnCheckNeedUpdateInfoEvent = null;
                yield break;
            }
            yield return null;
        }
        // Reached only after the callback set bHasResult, so true means value_1 to value_6 are
        // filled.
        result.value_0 = true;
    }

    /// <summary>
    /// Parses the received and total byte counts of the app download and passes them on unchanged.
    /// </summary>
    private void OnDownloadAppProgressChanged(string paramXml)
    {
        Debug.Log("OnDownloadAppProgressChanged: " + paramXml);
        SecurityElement node = SecurityElement.FromString(paramXml);
        long receiveDataLen = Convert.ToInt64(node.SearchForChildByTag("receiveDataLen").Text);
        long totalDataLen = Convert.ToInt64(node.SearchForChildByTag("totalDataLen").Text);
        if(m_OnDownloadAppProgressChangedEvent != null)
        {
            m_OnDownloadAppProgressChangedEvent(receiveDataLen, totalDataLen);
        }
    }

    /// <summary>
    /// Forwards the raw state code; its meaning depends on the update style chosen, which
    /// ShowProgressCoroutine resolves.
    /// </summary>
    private void OnDownloadAppStateChanged(string paramXml)
    {
        Debug.Log("OnDownloadAppStateChanged: " + paramXml);
        SecurityElement node = SecurityElement.FromString(paramXml);
        int state = Convert.ToInt32(node.SearchForChildByTag("state").Text);
        int errorCode = Convert.ToInt32(node.SearchForChildByTag("errorCode").Text);
        string errorMsg = node.SearchForChildByTag("errorMsg").Text;
        if(m_OnDownloadAppStateChangedEvent != null)
        {
            m_OnDownloadAppStateChangedEvent(state, errorCode, errorMsg);
        }
    }

    /// <summary>
    /// Same as OnDownloadAppProgressChanged but for the YYB download and carrying its url.
    /// </summary>
    private void OnDownloadYYBProgressChanged(string paramXml)
    {
        Debug.Log("OnDownloadYYBProgressChanged: " + paramXml);
        SecurityElement node = SecurityElement.FromString(paramXml);
        string url = node.SearchForChildByTag("url").Text;
        long receiveDataLen = Convert.ToInt64(node.SearchForChildByTag("receiveDataLen").Text);
        long totalDataLen = Convert.ToInt64(node.SearchForChildByTag("totalDataLen").Text);
        if(m_OnDownloadYYBProgressChangedEvent != null)
        {
            m_OnDownloadYYBProgressChangedEvent(url, receiveDataLen, totalDataLen);
        }
    }

    /// <summary>
    /// Its state codes are compared only against TMAssistantDownloadSDKTaskState values.
    /// </summary>
    private void OnDownloadYYBStateChanged(string paramXml)
    {
        Debug.Log("OnDownloadYYBStateChanged: " + paramXml);
        SecurityElement node = SecurityElement.FromString(paramXml);
        string url = node.SearchForChildByTag("url").Text;
        int state = Convert.ToInt32(node.SearchForChildByTag("state").Text);
        int errorCode = Convert.ToInt32(node.SearchForChildByTag("errorCode").Text);
        string errorMsg = node.SearchForChildByTag("errorMsg").Text;
        if(m_OnDownloadYYBStateChangedEvent != null)
        {
            m_OnDownloadYYBStateChangedEvent(url, state, errorCode, errorMsg);
        }
    }

    /// <summary>
    /// Steps the inner coroutine one yield at a time so the caller can run it as a plain
    /// IEnumerable, then clears all callbacks once it has ended.
    /// </summary>
    public static IEnumerable UpdateCoroutine(ProgramUpdate.VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        Debug.Log("UpdateCoroutine");
        ProgramUpdateYYB self = Instance;
        IEnumerator iter = self.UpdateCoroutineInner(versionParam, updatePanel, result).GetEnumerator();
        // Disposing the enumerator runs the inner coroutine's pending finally and using blocks if
        // it is left early.
        using (iter as IDisposable)
        {
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
        }
        // Runs only after the inner coroutine ends by itself, for example after a Fail result.
        self.CleanupCallbacks();
    }

    /// <summary>
    /// Setting all five fields to null makes every later native report a no-op.
    /// </summary>
    private void CleanupCallbacks()
    {
        m_OnCheckNeedUpdateInfoEvent = null;
        m_OnDownloadAppProgressChangedEvent = null;
        m_OnDownloadAppStateChangedEvent = null;
        m_OnDownloadYYBProgressChangedEvent = null;
        m_OnDownloadYYBStateChangedEvent = null;
    }

    /// <summary>
    /// Divides by 1024 until below 1024 or at the largest unit; 1536 becomes 1.5 after one step,
    /// giving "1.5 KB", while negative sizes stay in bytes.
    /// </summary>
    static string FormatFileSize(long size)
    {
        string[] unit = new string[] { "B", "KB", "MB", "GB" };
        double d = size;
        int i = 0;
        // The i + 1 < unit.Length check stops at GB, so 5 TB shows as "5120.0 GB".
        for(; d >= 1024 && i + 1 < unit.Length; ++i, d /= 1024);
        // The 0.0 pattern always shows one decimal digit, with the separator of the current
        // culture.
        return String.Format("{0:0.0} {1}", d, unit[i]);
    }

    /// <summary>
    /// For example, 512 and 2048 give "512.0 B/2.0 KB".
    /// </summary>
    static string FormatProgressSize(long currentSize, long totalSize)
    {
        return FormatFileSize(currentSize) + "/" + FormatFileSize(totalSize);
    }

    /// <summary>
    /// result stays NotSuccess unless a step sets Fail; every early stop below either sets Fail and
    /// returns or shows a message and then waits without end.
    /// </summary>
    private IEnumerable UpdateCoroutineInner(ProgramUpdate.VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        // The default in place before any yield, so a caller reading result mid-run sees
        // NotSuccess.
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        StringTable stringTable = GameUpdateManager.Instance.StringTable;

        var checkNeedUpdateResult = new ReturnTuple<bool, long, string, long, int, string, int>();

        // check need update
        {
            // Allows 10 seconds of real time for the native reply.
            IEnumerator iter = CheckNeedUpdateCoroutine(10f, checkNeedUpdateResult).GetEnumerator();
            using (iter as IDisposable)
            {
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
        }

        // value_0 is false only when no reply arrived before the timeout.
        if (!checkNeedUpdateResult.value_0) // timeout
        {
            Debug.LogWarning("CheckNeedUpdate timeout");

            // messagebox: update failed
            {
                IEnumerator iter = UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("update failed"), UpdateMessageBox.MessageBoxType.None).GetEnumerator();
                using (iter as IDisposable)
                {
                    while (iter.MoveNext())
                    {
                        yield return iter.Current;
                    }
                }
            }

            // Waits float.MaxValue seconds, so the coroutine does not continue past the message
            // box.
            yield return new WaitForSeconds(float.MaxValue);
        }

        Debug.Log("CheckNeedUpdate success");

        // process content
        int updateMethod = checkNeedUpdateResult.value_6;
        // Only the update method decides this branch; the status field is not checked.
        if (updateMethod == (int)TMSelfUpdateSDKUpdateInfo.UpdateMethod_NoUpdate) // no update available
        {
            Debug.LogWarning("No Update Available");
            // messagebox: no update available
            {
                IEnumerator iter = UpdateMessageBox.Pop(GameUpdateManager.Instance.GetString("no update available"), UpdateMessageBox.MessageBoxType.None).GetEnumerator();
                using (iter as IDisposable)
                {
                    while (iter.MoveNext())
                    {
                        yield return iter.Current;
                    }
                }
            }

            yield return new WaitForSeconds(float.MaxValue);
        }

        // Filled by UpdateChooseBox with the player's chosen style.
        var chooseYYBUpdateStyleResult = new ReturnTuple<UpdateChooseBox.YYBUpdateStyle>();

        // choose update style
        {
            IEnumerator iter = UpdateChooseBox.ChooseYYBUpdateStyle(chooseYYBUpdateStyleResult).GetEnumerator();
            using (iter as IDisposable)
            {
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
        }

        // Only the InGame style asks for wireless confirmation; PopYYB goes straight to starting
        // the update.
        if (chooseYYBUpdateStyleResult.value_0 == UpdateChooseBox.YYBUpdateStyle.InGame)
        {
            // confirm wireless
            var confirmWirelessDownloadingResult = new ReturnTuple<bool>();
            {
                IEnumerator iter = GameUpdateManager.Instance.ConfirmWirelessDownloading(confirmWirelessDownloadingResult).GetEnumerator();
                using (iter as IDisposable)
                {
                    while (iter.MoveNext())
                    {
                        yield return iter.Current;
                    }
                }
            }

            // A refusal ends the update with Fail before any native download is started.
            if (!confirmWirelessDownloadingResult.value_0) // not allow downloading in 4g
            {
                result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Fail;
                yield break;
            }
        }

        // Styles other than PopYYB and InGame end with Fail and start nothing.
        UpdateChooseBox.YYBUpdateStyle updateStyle = chooseYYBUpdateStyleResult.value_0;
        if (updateStyle == UpdateChooseBox.YYBUpdateStyle.PopYYB)
        {
            StartSaveUpdate();
        }
        else if (updateStyle == UpdateChooseBox.YYBUpdateStyle.InGame)
        {
            StartCommonUpdate();
        }
        else
        {
            result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.Fail;
            yield break;
        }

        {
            // Passes the same result tuple on so the progress step can report through it.
            IEnumerator iter = ShowProgressCoroutine(updateStyle, versionParam, updatePanel, result).GetEnumerator();
            using (iter as IDisposable)
            {
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
        }
    }

    /// <summary>
    /// Installs the four progress and state handlers, then loops until one of the state handlers
    /// reports a failure; success only updates the panel, so the loop continues after it.
    /// </summary>
    private IEnumerable ShowProgressCoroutine(UpdateChooseBox.YYBUpdateStyle updateStyle, ProgramUpdate.VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        // initialize sub-progress
        updatePanel.sub_statusText.text = GameUpdateManager.Instance.GetString("preparing to update");

        // Both locals are captured by the closures below, which is how a native failure reaches
        // the loop.
        bool bFailed = false;
        string failMsg = string.Empty;

        // set callbacks
        m_OnDownloadAppStateChangedEvent = delegate(int state, int errorCode, string errorMsg)
        {
            // && binds tighter than ||, so this is failure when either PopYYB meets state 5 or
            // InGame meets state 2; an InGame state of 5 or a PopYYB state of 2 is not a failure.
            if (updateStyle == UpdateChooseBox.YYBUpdateStyle.PopYYB && state == (int)TMAssistantDownloadSDKTaskState.DownloadSDKTaskState_FAILED ||
                updateStyle == UpdateChooseBox.YYBUpdateStyle.InGame && state == (int)TMSelfUpdateTaskState.SelfUpdateSDKTaskState_FAIURE)
            {
                Debug.LogWarning(String.Format("DownloadApp failed, state={0}, errorCode={1}, errorMsg={2}", state, errorCode, errorMsg));
                // Clears all handlers first, so progress reports arriving after the failure no
                // longer touch the panel.
                CleanupCallbacks();
                failMsg = String.Format(GameUpdateManager.Instance.GetString("download error: {0}"), errorMsg);
                bFailed = true;
            }
            else if (updateStyle == UpdateChooseBox.YYBUpdateStyle.PopYYB && state == (int)TMAssistantDownloadSDKTaskState.DownloadSDKTaskState_SUCCEED ||
                updateStyle == UpdateChooseBox.YYBUpdateStyle.InGame && state == (int)TMSelfUpdateTaskState.SelfUpdateSDKTaskState_SUCCESS)
            {
                updatePanel.sub_statusText.text = GameUpdateManager.Instance.GetString("waiting for finish install");
                updatePanel.sub_progress.value = 1f;
                updatePanel.sub_progressText.text = string.Empty;
            }
        };
        // Shows the installer download as a fraction; the panel text is reset on every report.
        m_OnDownloadAppProgressChangedEvent = (receiveDataLen, totalDataLen) =>
        {
            updatePanel.sub_statusText.text = GameUpdateManager.Instance.GetString("downloading installer");
            // Math.Max keeps the divisor at least 1, so a total of 0 gives receiveDataLen itself;
            // 512 of 2048 gives 0.25.
            updatePanel.sub_progress.value = receiveDataLen / Math.Max((float)totalDataLen, 1.0f);
            updatePanel.sub_progressText.text = FormatProgressSize(receiveDataLen, totalDataLen);
        };
        // Unlike the app handler, this one reads the state only as a
        // TMAssistantDownloadSDKTaskState code, whatever the update style.
        m_OnDownloadYYBStateChangedEvent = delegate(string url, int state, int errorCode, string errorMsg)
        {
            if (state == (int)TMAssistantDownloadSDKTaskState.DownloadSDKTaskState_FAILED)
            {
                Debug.LogWarning(String.Format("DownloadYYB failed, state={0}, errorCode={1}, errorMsg={2}", state, errorCode, errorMsg));
                CleanupCallbacks();
                failMsg = String.Format(GameUpdateManager.Instance.GetString("download error: {0}"), errorMsg);
                bFailed = true;
            }
            else if (state == (int)TMAssistantDownloadSDKTaskState.DownloadSDKTaskState_SUCCEED)
            {
                updatePanel.sub_statusText.text = GameUpdateManager.Instance.GetString("waiting for finish install");
                updatePanel.sub_progress.value = 1f;
                updatePanel.sub_progressText.text = string.Empty;
            }
        };
        m_OnDownloadYYBProgressChangedEvent = (url, receiveDataLen, totalDataLen) =>
        {
            updatePanel.sub_statusText.text = GameUpdateManager.Instance.GetString("downloading yyb");
            updatePanel.sub_progress.value = receiveDataLen / Math.Max((float)totalDataLen, 1.0f);
            updatePanel.sub_progressText.text = FormatProgressSize(receiveDataLen, totalDataLen);
        };

        // Polls once per frame; only a failure callback ends the loop.
        while (!bFailed)
        {
            yield return null;
        }

        // messagebox: update failed
        {
            // Falls back to the generic "update failed" text when the failing callback supplied no
            // message.
            IEnumerator iter = UpdateMessageBox.Pop(String.IsNullOrEmpty(failMsg) ? GameUpdateManager.Instance.GetString("update failed") : failMsg, UpdateMessageBox.MessageBoxType.None).GetEnumerator();
            using (iter as IDisposable)
            {
                while (iter.MoveNext())
                {
                    yield return iter.Current;
                }
            }
        }
        // Waits float.MaxValue seconds after the message, so the caller's loop does not finish
        // after a failure.
        yield return new WaitForSeconds(float.MaxValue);
    }

    /// <summary>
    /// Like UpdateCoroutine but starts the PopYYB style directly, with no update check or choice
    /// box.
    /// </summary>
    public static IEnumerable PopYYBCoroutine(ProgramUpdate.VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        Debug.Log("PopYYBCoroutine");
        ProgramUpdateYYB self = Instance;
        IEnumerator iter = self.PopYYBCoroutineInner(versionParam, updatePanel, result).GetEnumerator();
        using (iter as IDisposable)
        {
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
        }
        self.CleanupCallbacks();
    }

    /// <summary>
    /// Marks the result NotSuccess before starting the native update so nothing else can be read
    /// there while the download runs.
    /// </summary>
    private IEnumerable PopYYBCoroutineInner(ProgramUpdate.VersionParam versionParam, UIPanelUpdate updatePanel, ReturnTuple<ProgramUpdate.ProgramsUpdateRetcode> result)
    {
        result.value_0 = ProgramUpdate.ProgramsUpdateRetcode.NotSuccess;
        // The native update is started before the handlers are installed by ShowProgressCoroutine,
        // in the same frame.
        StartSaveUpdate();
        IEnumerator iter = ShowProgressCoroutine(UpdateChooseBox.YYBUpdateStyle.PopYYB, versionParam, updatePanel, result).GetEnumerator();
        using (iter as IDisposable)
        {
            while (iter.MoveNext())
            {
                yield return iter.Current;
            }
        }
    }
    #endregion
}
