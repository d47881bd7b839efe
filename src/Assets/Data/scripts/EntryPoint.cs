//
// Singleton class to handle game events
//

using UnityEngine;
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using AssetUtility;
using LitJson;
using LuaInterface;

/// <summary>
/// Keeps one persistent object that starts the game and runs its per-frame loop. Awake publishes
/// the instance, creates the Lua state, resolves asset and Lua paths and starts the init coroutine.
/// That coroutine runs the update routine and then InitGame, which preloads Lua, passes it
/// configuration and calls StartGame. Once m_bInited is set, Update and LateUpdate tick two timer
/// lists, ECGame and the Lua TickGame and LateTickGame functions.
/// </summary>
public class EntryPoint : MonoBehaviour
{
	/// <summary>
	/// Time.time copied at the start of each ticking Update; stays 0 until initialization finishes.
	/// </summary>
	public static float CurTime = 0;
	/// <summary>
	/// Time.deltaTime from the last ticking Update; LateUpdate passes the same value on to ECGame
	/// and Lua.
	/// </summary>
	public static float DeltaTime;
	static EntryPoint m_instance;
	/// <summary>
	/// InitEntryPointConfigs overwrites these hidden flags during Awake with values from
	/// EntryPointConfig. The same applies to SepFile, ForceGuest, ForceEvaluation, CreateConsole,
	/// LuaCheckingLevel and UseSubPck.
	/// </summary>
	[HideInInspector]
	public bool NoProgramUpdate;
	[HideInInspector]
	public bool NoResourceUpdate;
	public bool m_DevMode = false;
	public bool m_CheckoutDevAssets = false;
	/// <summary>
	/// Passed with Password, ServerIP and ServerPort to the Lua SetUserName function once preload
	/// completes.
	/// </summary>
	public string UserName;
	public string Password;
	public string ServerIP;
	public int ServerPort;
    [HideInInspector]
    public bool SepFile;
    /// <summary>
    /// SetupPath resolves this in Awake: empty becomes the persistent data path, and a value
    /// starting with ./ or ../ is joined to Application.dataPath.
    /// </summary>
    public string AssetsPath;
	/// <summary>
	/// Empty falls back to AssetsPath, and a ./ or ../ prefix is resolved against AssetsPath. The
	/// result becomes LuaStatic.BaseDir.
	/// </summary>
	public string LuaPath;
    public string BackupAssetsPath;
    [HideInInspector]
    public bool ForceGuest;
    [HideInInspector]
    public bool ForceEvaluation;
    public bool WriteLogFile;
    [HideInInspector]
    public ECLogLevel WriteLogLevel;
    [HideInInspector]
    public bool CreateConsole;
	public bool UseSubPck = false;
	public bool DebugFlag = false;
    /// <summary>
    /// ShowStatGUI draws this in large text only while DebugFlag is set and this is not null.
    /// </summary>
    public static string DebugString = null;
    public string CustomString;
    /// <summary>
    /// Null until Awake runs, so EntryPointParam throws a NullReferenceException if read before
    /// then.
    /// </summary>
    public static EntryPoint Instance
	{
		get { return m_instance; }
	}

	public static string GetResBaseRelativePath()
	{
		return "res_base";
	}
	
	static string GetResBaseFullPath()
	{
		return "assets://" + GetResBaseRelativePath();
	}
	
	/// <summary>
	/// Update ticks this list before ECGame and Lua. LateUpdate ticks m_LateTimerList after the Lua
	/// LateTickGame call. Start registers both with this object.
	/// </summary>
	ECTimerList m_TimerList = new ECTimerList();
	ECTimerList m_LateTimerList = new ECTimerList();

	public bool DevMode
	{
		get { return m_DevMode; }
		set { m_DevMode = value; }
	}

	public bool CheckoutDevAssets
	{
		get { return m_CheckoutDevAssets; }
		set { m_CheckoutDevAssets = value; }
	}

	public string DevAssetsSVN
	{
		get { return m_DevAssetsSVN; }
		set { m_DevAssetsSVN = value; }
	}

	public string DevAssetsPath
	{
		get { return m_DevAssetsPath; }
	}
	/// <summary>
	/// DevAssetsPath has no setter, so only this field can change it.
	/// </summary>
	public string m_DevAssetsSVN = string.Empty;
	public string m_DevAssetsPath = string.Empty;
	// Core Lua Checking
	public enum LuaCheckLevelEnum
	{
		None = 0,
		Limited = 1,
		Strict = 2
	}

	/// <summary>
	/// Sent to Lua as an integer in EntryPointConfig, so None, Limited and Strict arrive as 0, 1
	/// and 2.
	/// </summary>
	[HideInInspector]
	public LuaCheckLevelEnum LuaCheckingLevel = LuaCheckLevelEnum.Strict;

	public Int32 GetGlobalTimerCount()
	{
		return m_TimerList.GetEnableCount();
	}

	public Int32 GetGlobalLateTimerCount()
	{
		return m_LateTimerList.GetEnableCount();
	}

	/// <summary>
	/// Static so it can be set without the instance; the next Update after init then tears the
	/// whole object down.
	/// </summary>
	public static void SetReleaseAllFlag()
	{
		m_bReleaseAllFlag = true;
	}
	/// <summary>
	/// While set, Update forwards the frame count to the Lua profiler each frame.
	/// </summary>
	bool mLuaProfiler = false;
	public void SetLuaProfilerState(bool start)
	{
		mLuaProfiler = start;
	}
	//--------------------------------------
	// FPS
	//--------------------------------------
	bool IsShowFPS = false;
	float lastFPSTime = 0f;
	int curFrameCount = 0;
    String curFPS = string.Empty;
	Texture2D texLogo1 = null;
	/// <summary>
	/// Turning FPS on resets lastFPSTime so the next draw starts a fresh one-second sample. Turning
	/// it off leaves the stat GUI component enabled while the stat list is still shown.
	/// </summary>
	public void ShowFPS(bool bShow)
	{
		if (bShow)
		{
            mStatUI.enabled = true;
			IsShowFPS = true;
			lastFPSTime = 0f;
		}
		else
		{
			IsShowFPS = false;
            if (!IsShowStat)
                mStatUI.enabled = false;
		}
	}

	/// <summary>
	/// After a reset, the first call only records the time and frame count and draws nothing. Later
	/// calls recompute the rate once at least a second has passed, e.g. 58 frames over 1.02 s gives
	/// 56.86. The last value is drawn on every call, and the GUI calls mean this must run during an
	/// OnGUI pass.
	/// </summary>
	void OnShowFPS()
	{
		if (lastFPSTime == 0f)
		{
			lastFPSTime = Time.time;
			curFrameCount = Time.frameCount;
			curFPS = string.Empty;
		}
		else
		{
			float cur = Time.time;
			if (cur >= lastFPSTime + 1.0f)
			{
				int deltaframes = Time.frameCount - curFrameCount;
				float deltatime = cur - lastFPSTime;
				curFPS = string.Format("{0:.00}", deltaframes/deltatime);
				lastFPSTime = cur;
				curFrameCount = Time.frameCount;
			}

            GUI.skin.label.fontSize = 50;
            GUI.contentColor = Color.white;
            GUI.Label(new Rect(480, 10, 150, 100), curFPS);
        }
    }

	bool IsShowMemAlloc = false;
	/// <summary>
	/// Sets the stat GUI component's enabled state directly, whatever the FPS and stat overlays are
	/// doing.
	/// </summary>
	public void ShowMemAlloc(bool bShow)
	{
		IsShowMemAlloc = bShow;
        mStatUI.enabled = bShow;
    }

	bool IsShowStat = false;
    struct Stat_Info
    {
        public Rect rc;
        public string info;
    }
    List<Stat_Info> m_StatInfoList = new List<Stat_Info>();
    /// <summary>
    /// Clears the entries on both show and hide, so callers must add them again after turning stats
    /// on.
    /// </summary>
    public void ShowStat(bool bShow)
    {
        IsShowStat = bShow;
        mStatUI.enabled = bShow;
        m_StatInfoList.Clear();
    }

    /// <summary>
    /// Entries are drawn in insertion order at their given rectangles, and duplicates are kept.
    /// </summary>
    public void AddStatInfo(Rect rc, string info)
    {
        Stat_Info si = new Stat_Info();
        si.rc = rc;
        si.info = info;
        m_StatInfoList.Add(si);
    }

    public void RemoveAllStatInfo()
    {
        m_StatInfoList.Clear();
    }


    /// <summary>
    /// Awake adds and disables this component; the show methods enable it so overlays are drawn
    /// only when wanted.
    /// </summary>
    GameStatGUI mStatUI;

	/// <summary>
	/// Builds a new 20-point green style on every call and draws each stored entry with it.
	/// </summary>
	void OnShowStat()
	{
		GUIStyle style = new GUIStyle();
		style.fontSize = 20;
		style.normal.textColor = Color.green;
		for (int i = 0; i < m_StatInfoList.Count; ++i)
		{
			GUI.Label(m_StatInfoList[i].rc, m_StatInfoList[i].info, style);
		}
	}

	/// <summary>
	/// bLateUpdate picks the list, and the returned id comes from that list; cb and cbparam are
	/// passed through unchanged.
	/// </summary>
	public Int32 AddTimer(float ttl, bool bOnce, Int32 cb, Int32 cbparam, bool bLateUpdate)
	{
		if (bLateUpdate)
		{
			return m_LateTimerList.AddTimer(ttl, bOnce, cb, cbparam);
		}
		else
		{
			return m_TimerList.AddTimer(ttl, bOnce, cb, cbparam);
		}
	}

	/// <summary>
	/// Applied to both lists, so callers can pass any id without saying which list holds it.
	/// </summary>
	public void RemoveTimer(Int32 id)
	{
		m_TimerList.RemoveTimer(id);
		m_LateTimerList.RemoveTimer(id);
	}

	public void ResetTimer(Int32 id)
	{
		m_TimerList.ResetTimer(id);
		m_LateTimerList.ResetTimer(id);
	}

	string m_OriginText;
	UILabel m_InitTip;
	GameObject m_gameUpdatebackgroundDialog = null;
	const int init_total = 79; //总加载进度
	static int init_progress = 0; //记录加载进度
   /// <summary>
   /// Runs across frames, yielding between steps, after the update routine. Any failure ends it
   /// early with m_bInited still false, so Update and LateUpdate keep returning at once. Only an
   /// ECGame init failure also quits the app.
   /// </summary>
   private IEnumerable InitGame()
    {

		AssetUtility.ResourceLoader.CreateImmidiateThreshold = 102400;
		UnityEngine.Debug.Log("After Update: " + Time.realtimeSinceStartup);

        UIEvaluation.EvaluationMode = IsEvaluation();

        BiLogUploader.UploadLog("20240");
        if (! ECGame.Instance.Init())
        {
            UnityEngine.Debug.LogError("Failed to initialize game");
            ExitGame();
            yield break;
        }
        yield return null;
        BiLogUploader.UploadLog("20241");

        UICamera.onNotifyHandler += GUIMsgHandler.OnNotify;

        ECChatEntry.Init();
        ShakeDetector.Init();

        // Base folder for Lua files; SetupPath already resolved LuaPath in Awake.
        LuaStatic.BaseDir = LuaPath;

        UpdateInitProgress();
        UpdateInitProgress();
        // A false result stops initialization without logging here.
        if (!wLua.L.Preload())
        {
            yield break;
        }

        UpdateInitProgress();
        yield return null;

        UpdateInitProgress();
        BiLogUploader.UploadLog("20242");

        // Runs after Preload and before the require of preload, so the table exists before any
        // preload script runs.
        SetupEntryPointConfig();
        GameLuaInterface.Register(wLua.L.L);
		LuaGVoice.Register(wLua.L.L);
		LuaXGPush.Register(wLua.L.L);
        GUIScrollList.Register(wLua.L.L);

		UpdateInitProgress();

        // Saves the stack height so the preload result sits at top + 1 and the stack can be
        // restored afterwards.
        int top = LuaDLL.lua_gettop(wLua.L.L);

        // The preload module must return a function. The loop below calls it once per frame until
        // it returns true, which spreads loading over several frames.
        if (LuaDLL.luaL_dostring(wLua.L.L, "return require [[preload]]") != 0)
        {
            LuaDLL.lua_error(wLua.L.L);
            yield break;
        }

        while (true)
        {
            UpdateInitProgress();
            // A copy is pushed because PCall consumes the function, leaving the original at top +
            // 1 for the next pass.
            LuaDLL.lua_pushvalue(wLua.L.L, top + 1);
            if (!wLua.L.PCall(0, 1))
            {
                // On failure the error message is on top of the stack; it is logged and popped,
                // and loading stops.
                UnityEngine.Debug.LogError(LuaDLL.lua_tostring(wLua.L.L, -1));
                LuaDLL.lua_pop(wLua.L.L, 1);
                yield break;
            }

            bool ret = LuaDLL.lua_toboolean(wLua.L.L, -1);
            LuaDLL.lua_pop(wLua.L.L, 1);

            if (ret)
            {
                break;
            }

            // Progress advances twice per unfinished pass. UpdateInitProgress caps it at
            // init_total, so a long preload can reach 100% before the later steps.
            UpdateInitProgress();
            yield return null;
        }

        // Drops the preload function, leaving the stack as it was before require.
        LuaDLL.lua_settop(wLua.L.L, top);

        yield return null;

		UpdateInitProgress();

        BiLogUploader.UploadLog("20243");
		UnityEngine.Debug.Log("After preload: " + Time.realtimeSinceStartup);
        // start game logic

        LuaDLL.lua_getglobal(wLua.L.L, "SetUserName");
        // SetUserName receives four arguments in this order: UserName, Password, ServerIP,
        // ServerPort.
        LuaDLL.lua_pushstring(wLua.L.L, UserName);
        LuaDLL.lua_pushstring(wLua.L.L, Password);
		LuaDLL.lua_pushstring(wLua.L.L, ServerIP);
		LuaDLL.lua_pushinteger(wLua.L.L, ServerPort);
		wLua.L.Call(4);

        LuaDLL.lua_getglobal(wLua.L.L, "SetCreateConsole");
        LuaDLL.lua_pushboolean(wLua.L.L, CreateConsole);
        wLua.L.Call(1);

        // Expects an array of integers, each stored as both key and value in
        // GameDataSendFilterList, so duplicates collapse to one entry. Indices run from 1 to
        // lua_objlen, so an empty table adds nothing.
        LuaDLL.lua_getglobal(wLua.L.L, "GetGameDataSendFilter");
        if (!wLua.L.PCall(0, 1))
        {
            // The error message takes the place of the expected result, so one pop balances the
            // stack before stopping.
            LuaDLL.lua_pop(wLua.L.L, 1);
            yield break;
        }
        int len = LuaDLL.lua_objlen(wLua.L.L, -1);
        for (int index = 1; index <= len; ++index)
        {
            // rawgeti pushes the element above the table, which keeps the table at -2; one pop per
            // element restores it.
            LuaDLL.lua_rawgeti(wLua.L.L, -1, index);
            int value = LuaDLL.lua_tointeger(wLua.L.L, -1);
            ECGameSession.GameDataSendFilterList[value] = value;
            LuaDLL.lua_pop(wLua.L.L, 1);
        }
        // Pops the table itself.
        LuaDLL.lua_pop(wLua.L.L, 1);
		//设置不加载bundle的列表
		LuaDLL.lua_getglobal(wLua.L.L, "GetDontReleaseResPath");
		if (!wLua.L.PCall(0, 1))
		{
			LuaDLL.lua_pop(wLua.L.L, 1);
			yield break;
		}
		// Same array walk as above, but each element is a path string handed to the resource
		// manager so that resource is kept on release.
		len = LuaDLL.lua_objlen(wLua.L.L, -1);
		for (int index = 1; index <= len; ++index)
		{
			LuaDLL.lua_rawgeti(wLua.L.L, -1, index);
			string prefabpath = LuaDLL.lua_tostring(wLua.L.L, -1);
            AssetUtility.ResourceManager.AddDonotReleaseResPath(prefabpath);
            LuaDLL.lua_pop(wLua.L.L, 1);
		}
		LuaDLL.lua_pop(wLua.L.L, 1);
		UpdateInitProgress();

        yield return null;

        LuaDLL.lua_getglobal(wLua.L.L, "StartGame");
        wLua.L.Call(0);

		UpdateInitProgress();
        // Set only after StartGame returns, so TickGame, LateTickGame and OnApplicationPause are
        // never called into Lua before it.
        m_bInited = true;

		MemInfoCheckHelper.CheckMemInfo("initGameCoroutine");
        BiLogUploader.UploadLog("20244");
	}

	/// <summary>
	/// Clearing m_InitTip first turns later UpdateInitProgress calls into no-ops once the dialog is
	/// gone.
	/// </summary>
	public void DestroyGameUpdateBackgroundDialog()
	{
		m_InitTip = null;
		if(m_gameUpdatebackgroundDialog != null)
		{
			GameObject.Destroy(m_gameUpdatebackgroundDialog);
			m_gameUpdatebackgroundDialog = null;
		}
	}

    /// <summary>
    /// WaitForSeconds uses scaled time, so the action fires later when Time.timeScale is below 1.
    /// </summary>
    IEnumerator DelayCall(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

	void DelayRemoveSleepTimeoutController(float waitTime, int updateSleepId)
	{
        StartCoroutine(DelayCall(30, () => { SleepTimeoutManager.Instance.removeController(updateSleepId); }));
	}
	
	/// <summary>
	/// Returns false and logs when Handheld refuses to play the movie; playback uses a black
	/// background.
	/// </summary>
	bool PlayFullScreenMovie(string path, FullScreenMovieControlMode controlMode = FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode scalingMode = FullScreenMovieScalingMode.AspectFit)
	{
        UnityEngine.Debug.Log(string.Format("PlayFullScreenMovie {0}", path));
        Color color = UnityEngine.Color.black;
        if (!Handheld.PlayFullScreenMovie(path, color, controlMode, scalingMode))
        {
            UnityEngine.Debug.LogError(string.Format("PlayFullScreenMovie {0} failed", path));
            return false;
        }
        return true;
	}
	
    static IEnumerator DoCheckoutDevAssets(string svnPath, string localDir)
    {
        // just for pause here
		yield break;
    }
    
	/// <summary>
	/// Shows the update background panel first and runs GameUpdateManager's update routine frame by
	/// frame with the init tip hidden. It then shows the tip and hands over to InitGame. The UI
	/// root is marked DontDestroyOnLoad so the panel survives scene loads.
	/// </summary>
	IEnumerable InitGameCoroutine() {

		GameObject background = Resources.Load("ui/prefab/panel_updatebackground") as GameObject;
		m_gameUpdatebackgroundDialog = NGUITools.AddChild(GUIRoot.GetUIRootObj(),background);
		GameObject.DontDestroyOnLoad(GUIRoot.GetUIRootObj());

        if (DevMode && CheckoutDevAssets)
        {
            
            yield return DoCheckoutDevAssets(DevAssetsSVN, DevAssetsPath);

        }

		//游戏初始化的时候不显示加载界面 显示提示语句
		GameObject InitTip = ECUnityHelper.FindChild(m_gameUpdatebackgroundDialog,"InitTip");
		if(InitTip != null)
		{
			InitTip.SetActive(false);
		}

		// 保持屏幕长亮
		int updateSleepId = SleepTimeoutManager.Instance.addController();
		SleepTimeoutManager.Instance.setController(updateSleepId, (uint)20000, -1);

		yield return null;

        // Only a LAN connection is reported as wifi; carrier data and no connection are both
        // reported as cellular.
        string networkType = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ? "wifi" : "cellular";
        BiLogUploader.UploadLog("20230", networkType, string.Empty);

        // Each value the update routine yields goes back to Unity, so the routine's waits apply to
        // this coroutine.
        foreach (object iter in GameUpdateManager.Instance.UpdateRoutine())
        {
            yield return iter;
        }
		
		if(InitTip != null)
		{
			InitTip.SetActive(true);
			// Keeps the label's original text so UpdateInitProgress can append one percentage to
			// it instead of stacking them.
			m_InitTip = InitTip.GetComponentInChildren<UILabel>();
			m_OriginText = m_InitTip.text;
		}

		yield return null;

		// 让资源有足够时间加载出来
		yield return null;

		DelayRemoveSleepTimeoutController(30, updateSleepId);

		// init lua script and assets
		foreach (object iter in InitGame())
		{
			yield return iter;
		}
	}

	public static void ExitGame()
	{
        Application.Quit();
    }

	void ParseCommandLine()
	{
	}
	
	/// <summary>
	/// Runs before the Lua state is created in Awake.
	/// </summary>
	void InitUtilities()
	{
		ANativeRuntime.Init();
		MainThreadTask.Init();
	}

    /// <summary>
    /// Builds a table in package.loaded under EntryPointConfig, so a Lua require of that name
    /// returns these values without searching for a file.
    /// </summary>
    void SetupEntryPointConfig()
    {
        // Setup package.loaded.EntryPointConfig
        LuaDLL.lua_getglobal(wLua.L.L, "package"); /* L: package */
        LuaDLL.lua_getfield(wLua.L.L, -1, "loaded"); /* L: package loaded */
        LuaDLL.lua_newtable(wLua.L.L); /* L: package loaded config */

        LuaDLL.lua_pushboolean(wLua.L.L, DevMode);
        LuaDLL.lua_setfield(wLua.L.L, -2, "DevMode");

        LuaDLL.lua_pushboolean(wLua.L.L, CheckoutDevAssets);
        LuaDLL.lua_setfield(wLua.L.L, -2, "CheckoutDevAssets");

        LuaDLL.lua_pushinteger(wLua.L.L, (int)LuaCheckingLevel);
        LuaDLL.lua_setfield(wLua.L.L, -2, "LuaCheckingLevel");

        LuaDLL.lua_pushboolean(wLua.L.L, SepFile);
        LuaDLL.lua_setfield(wLua.L.L, -2, "SepFile");

		LuaDLL.lua_pushstring(wLua.L.L, AssetsPath);
		LuaDLL.lua_setfield(wLua.L.L, -2, "AssetsPath");

		LuaDLL.lua_pushstring(wLua.L.L, BackupAssetsPath);
		LuaDLL.lua_setfield(wLua.L.L, -2, "BackupAssetsPath");

		LuaDLL.lua_pushstring(wLua.L.L, LuaPath);
		LuaDLL.lua_setfield(wLua.L.L, -2, "LuaPath");

        LuaDLL.lua_pushboolean(wLua.L.L, EnableQProfilerModule);
        LuaDLL.lua_setfield(wLua.L.L, -2, "EnableQProfilerModule");

		LuaDLL.lua_pushboolean(wLua.L.L, UseSubPck);
		LuaDLL.lua_setfield(wLua.L.L, -2, "UseSubPck");

		// EnableLuaProf is always sent as false, whatever SetLuaProfilerState has set.
		LuaDLL.lua_pushboolean(wLua.L.L, false);
		LuaDLL.lua_setfield(wLua.L.L, -2, "EnableLuaProf");

		LuaDLL.lua_setfield(wLua.L.L, -2, "EntryPointConfig"); /* L: package loaded */
        LuaDLL.lua_pop(wLua.L.L, 1);
    }

	public bool EnableQProfilerModule = true;
	public Int32 ProfilerPort = 9066;
	/// <summary>
	/// Runs in Awake before any Lua code. Example: AssetsPath ../data becomes
	/// Application.dataPath/../data, and LuaPath ./lua then becomes that path plus /./lua.
	/// </summary>
	void SetupPath()
	{
		if (string.IsNullOrEmpty(AssetsPath))
		{
			AssetsPath = Application.persistentDataPath;
		}
		else if (AssetsPath.StartsWith("./", StringComparison.Ordinal) ||
				 AssetsPath.StartsWith("../", StringComparison.Ordinal))
		{
			AssetsPath = Application.dataPath + "/" + AssetsPath;
		}

		// If AssetsPath is still empty here, the Android activity's getPersistentDataPath supplies
		// it.
		if(string.IsNullOrEmpty(AssetsPath))
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			AssetsPath = jo.Call<string>("getPersistentDataPath");
			UnityEngine.Debug.Log(string.Format("2 AssetsPath: {0}", AssetsPath));
		}

		AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo1 = jc1.GetStatic<AndroidJavaObject>("currentActivity");
		// When the activity reports the path as not accessible, it logs and shows an alert but
		// carries on with that path.
		if(jo1.Call<bool>("DirectoryAccessable",AssetsPath))
		{
			
		}
		else
		{
			UnityEngine.Debug.Log(string.Format("3 AssetsPath cannt write: {0}",AssetsPath));
			jo1.Call("ShowAndroidAlertDialog", "Fatal error", "Assets path is invalid");
		}

		UnityEngine.Debug.Log(string.Format("AssetsPath: {0}", AssetsPath));
		StreamingAssetHelper.SetDebugBaseDir(AssetsPath);

		// The pck and preview folders are derived from the final AssetsPath.
		AFileWrapper.PckDebugDir = System.IO.Path.Combine(AssetsPath,"pck");
		AFileWrapper.PreviewDir = System.IO.Path.Combine(AssetsPath,"preview");

		BackupAssetsPath = GetResBaseFullPath();
		UnityEngine.Debug.Log(string.Format("BackupAssetsPath: {0}", BackupAssetsPath));

		if (LuaPath == null || LuaPath.Length == 0)
		{
			LuaPath = AssetsPath;
		}
		else if (LuaPath.StartsWith("./", StringComparison.Ordinal) ||
			LuaPath.StartsWith("../", StringComparison.Ordinal))
		{
			LuaPath = AssetsPath + "/" + LuaPath;
		}
	}

	/// <summary>
	/// Called every frame, even before init, and treats a gap of over 4 seconds since the previous
	/// call as a resume. Example: last 100.0 and now 106.5 gives delta 6.5, logged as 6 s, and
	/// LastResumeTime becomes 106.5.
	/// </summary>
	void UpdateEntryPointCache()
	{
        double cur = ECUtility.GetTime();
        double delta = cur - EntryPointCache.LastUpdateTime;
		bool bJustResumed = delta > 4;
        if (bJustResumed)
        {
            UnityEngine.Debug.Log("EntryPoint just resumed after " + (int)delta + " s");
            EntryPointCache.LastResumeTime = cur;
        }
        EntryPointCache.LastUpdateTime = cur;

		// Refreshed only until init completes, then fixed; true only on a carrier data network.
		if (!m_bInited)
		{
			EntryPointCache.IsWirelessNetwork = Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
		}
	}

	/// <summary>
	/// Asks the Android activity; any exception gives false.
	/// </summary>
	public static Boolean isAssetsFileExist(String filename)
	{
		Boolean ret = false;
		try 
		{
			AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = cls.GetStatic<AndroidJavaObject>("currentActivity");
	        
	        return jo.Call<bool>("isAssetsFileExist", filename);
	    }
	    catch (Exception)
	    {
		}
		return ret;
	}

	/// <summary>
	/// Order matters here. The stat GUI and bilog setup run first, then the instance is published
	/// and the Lua state is created and registered. Paths are resolved and configs copied, logging
	/// is prepared, and finally the init coroutine starts.
	/// </summary>
	void Awake()
	{
        mStatUI = gameObject.AddComponent<GameStatGUI>();
        mStatUI.enabled = false;

        UnityDebugHelper.DebugBuildFlag = UnityEngine.Debug.isDebugBuild;
		if (UnityEngine.Debug.isDebugBuild)
		{

		}

        RegionRelatedConfig cfg = new RegionRelatedConfig();
        BiLogUploader.Init(cfg.BiLogUrl + "?", cfg.BiLogUrlBak + "?", cfg.GameId);
        UnityEngine.Debug.LogWarning("BiLogUrl:" + cfg.BiLogUrl + "?");
        UnityEngine.Debug.LogWarning("BiLogBak:" + cfg.BiLogUrlBak + "?");
        BiLogUploader.NotifyHostName(SystemInfo.operatingSystem);
        BiLogUploader.NotifyModuleName("merak_bilog"); //init
        BiLogUploader.UploadLog("20210");
        BiLogUploader.UploadLogWithDeviceactive("1");


        MemInfoCheckHelper.InitChecker();
        MemInfoCheckHelper.CheckMemInfo("start");

        m_instance = this;
        InitUtilities();
        ANativeRuntime.exp_mainThreadTaskInit();
        ANativeRuntime.exp_clear_luastate();
        
		wLua.L = new LuaState();
        ANativeRuntime.exp_setup_luastate(wLua.L.L);
        LuaStatic.MakeObjectReferenceTable(wLua.L.L);

        wLua.L.RegisterCSFuncs();
        GameLuaInterface.Register(wLua.L.L);
		MemInfoCheckHelper.CheckMemInfo("lua_func");
        BuglyInit.Init();

		AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = cls.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("InitFinish");

        GameObject.DontDestroyOnLoad(gameObject);

        SetupPath();
        BiLogUploader.UploadLog("20211");
        InitEntryPointConfigs();
        ParseCommandLine();
		//这里初始化日志路径
		ECLogFile.Touch();
		ECDebug.init();

        // set up entry point cache
        EntryPointCache.LastResumeTime = (EntryPointCache.LastUpdateTime = ECUtility.GetTime()) - 10;
        BiLogUploader.UploadLog("20212");

        // InitGameCoroutine returns IEnumerable, so Unity runs its enumerator.
        StartCoroutine(InitGameCoroutine().GetEnumerator());
	}

    /// <summary>
    /// Copies build configuration into the inspector fields, replacing their serialized values.
    /// </summary>
    void InitEntryPointConfigs()
    {
        NoProgramUpdate = EntryPointConfig.NoProgramUpdate;
        NoResourceUpdate = EntryPointConfig.NoResourceUpdate;
        ForceEvaluation = EntryPointConfig.ForceEvaluation;
        ForceGuest = EntryPointConfig.ForceGuest;
        SepFile = EntryPointConfig.SepFile;
        CreateConsole = EntryPointConfig.CreateConsole;
        LuaCheckingLevel = EntryPointConfig.LuaCheckingLevel;
        UseSubPck = EntryPointConfig.UseSubPck;  
    }

	/// <summary>
	/// Both timer lists are registered against this object; Update and LateUpdate still tick them
	/// explicitly.
	/// </summary>
	void Start()
	{
		ECTimerList.RegisterTimerList(m_TimerList, gameObject);
		ECTimerList.RegisterTimerList(m_LateTimerList, gameObject);
	}

	/// <summary>
	/// Counts only while m_InitTip is set, which happens after the update routine. Integer
	/// percentage: 40 steps gives 100*40/79 = 50, shown as (50%). The count is capped at
	/// init_total, so the display never passes (100%). init_progress is static, so a new instance
	/// does not reset it.
	/// </summary>
	public void UpdateInitProgress()
	{
		// 如果还没轮到该显示，则不显示进度
		if(m_InitTip == null)
		{
			return;
		}
		init_progress++;
		if(init_progress > init_total)
		{
			init_progress = init_total;
		}

		string strProgress = string.Format("({0}%)", 100 * init_progress / init_total);
		m_InitTip.text = m_OriginText + strProgress;
	}

	bool m_bInited = false;
	static bool m_bReleaseAllFlag = false;

    float totalTimeLogo = 2f;
    float transTimeLogo = 0.5f;

    float startTimeLogo = -1;

	/// <summary>
	/// Acts only on Android, where it maps Escape and Home key presses to the handlers below.
	/// </summary>
	void updateBtnCallBack()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if(Input2.GetKeyDown(KeyCode.Escape))
			{
				OnReturnBtnDown();
			}
			if(Input2.GetKeyDown(KeyCode.Home))
			{
				OnHomeBtnDown();
			}
		}
	}

	/// <summary>
	/// The profiler and EntryPointCache update every frame, but game ticking waits for m_bInited.
	/// </summary>
	void Update()
	{
		if (mLuaProfiler)
		{
			QProfilerUtil.exp_lua_profiler_update(Time.frameCount);
		}
        QProfilerUtil.Instance().UpdateQProfiler();
        UpdateEntryPointCache();
        
        if (!m_bInited)
        {
            return;
        }
        
        // After SetReleaseAllFlag, the object is destroyed and all resources unloaded, with a
        // collection before and after Resources.UnloadUnusedAssets; nothing else ticks that frame.
        if (m_bReleaseAllFlag)
        {
            ProcessQuit();
            GameObject.Destroy(this.gameObject);
           
            AssetUtility.ResourceManager.UnloadAllResources();
            GC.Collect();
            Resources.UnloadUnusedAssets();
            GC.Collect();
            
            return;
        }
        
        // Timers tick before ECGame and then the Lua TickGame. An exception is logged with the Lua
        // traceback and the frame carries on.
        try
        {
			EntryPoint.CurTime = Time.time;
			EntryPoint.DeltaTime = Time.deltaTime;
			m_TimerList.Tick();
            ECGame.Instance.Tick(EntryPoint.DeltaTime);

            LuaDLL.lua_getglobal(wLua.L.L, "TickGame");
            LuaDLL.lua_pushnumber(wLua.L.L, EntryPoint.DeltaTime);
            // lua_TickGame(deltaTime)
            wLua.L.Call(1);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
            UnityEngine.Debug.LogError(LuaStatic.GetTraceBack(wLua.L.L, "Lua traceback:"));
        }
    }

    /// <summary>
    /// ECGame and Lua LateTickGame run before the late timer list. An exception skips the rest,
    /// including the late timers, but the profiler still updates.
    /// </summary>
    void LateUpdate()
    {
        if (!m_bInited)
        {
            return;
        }
        try
        {
			ECGame.Instance.LateTick(EntryPoint.DeltaTime);
			
			LuaDLL.lua_getglobal(wLua.L.L, "LateTickGame");
			LuaDLL.lua_pushnumber(wLua.L.L, EntryPoint.DeltaTime);
            wLua.L.Call(1);
			m_LateTimerList.Tick();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
        QProfilerUtil.Instance().LateUpdateQProfiler();
    }

    /// <summary>
    /// Draws only the overlays that are switched on. It uses GUI calls, so it must be called during
    /// OnGUI.
    /// </summary>
    public void ShowStatGUI()
    {
        if (IsShowFPS)
        {
            OnShowFPS();
        }
        if (IsShowStat)
        {
            OnShowStat();
        }
        if (IsShowMemAlloc)
        {
            MemInfoCheckHelper.OutputMemInfo();
        }

        if (DebugFlag && DebugString != null)
        {
            GUI.skin.label.fontSize = 100;
            GUI.contentColor = Color.white;
            GUI.Label(new Rect(100, 200, 1080, 600), DebugString);
        }
    }

    /// <summary>
    /// The pause or resume event is logged even before init, but Lua is told only after init, and
    /// its errors are logged.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        BiLogUploader.UploadLog("20500", pauseStatus ? "pause" : "resume", string.Empty);
        try
        {
            if (m_bInited)
            {
                LuaDLL.lua_getglobal(wLua.L.L, "OnApplicationPause");
                LuaDLL.lua_pushboolean(wLua.L.L, pauseStatus);
                wLua.L.Call(1);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
    }

    /// <summary>
    /// Kills the process after logging, so the app ends at once.
    /// </summary>
    void OnApplicationQuit()
    {
        ProcessQuit();

        Process.GetCurrentProcess().Kill();
    }

    void ProcessQuit()
    {
        BiLogUploader.UploadLog("20501");
    }
	
	public void OnReturnBtnDown()
	{
	}

	public void OnHomeBtnDown() 
	{
		
	}

    bool lastDebugTouch = false;
    public void OnDebugTouch()
    {
        bool curDebugTouch = Input2.GetMouseButton(0) || Input2.touchCount > 0;
        if (curDebugTouch)
        {
            lastDebugTouch = true;
        }
        else
        {
            if (lastDebugTouch)
            {
                
            }
            lastDebugTouch = false;
        }
    }

    /// <summary>
    /// True when resource updates are off, SepFile is set, or the build is in evaluation mode
    /// without an evaluation update.
    /// </summary>
    public bool IsNoResourceUpdate()
    {
        return NoResourceUpdate || SepFile || (IsEvaluation() && !IsEvaluationUpdate());
    }

    public bool IsEvaluation()
    {
        return ForceEvaluation || ProgramUpdate.IsEvaluation();
    }

    public bool IsForceGuest()
    {
        return ForceGuest;
    }

    public bool IsEvaluationUpdate()
    {
        return ProgramUpdate.IsEvaluationUpdate();
    }
}

/// <summary>
/// Static read-only view of the instance's resolved paths.
/// </summary>
public static class EntryPointParam
{
	public static string AssetsPath
	{
		get { return EntryPoint.Instance.AssetsPath; }
	}
	
	public static string BackupAssetsPath
	{
		get { return EntryPoint.Instance.BackupAssetsPath; }
	}
}

/// <summary>
/// Static timing and network state kept outside the instance, written by Awake and
/// UpdateEntryPointCache.
/// </summary>
public static class EntryPointCache
{
	private static double m_lastUpdateTime = 0;
	private static double m_lastResumeTime;
    private static bool m_IsWirelessNetwork = false;

	public static double LastUpdateTime
	{
		get { return m_lastUpdateTime; }
        set { m_lastUpdateTime = value; }
	}

	public static double LastResumeTime
	{
		get { return m_lastResumeTime; }
        set { m_lastResumeTime = value; }
	}

	/// <summary>
	/// True within 4 seconds after a detected resume, or when the last update is over 4 seconds
	/// old. Awake sets LastResumeTime 10 seconds back, so this starts false.
	/// </summary>
	public static bool IsJustResumed()
	{
		double cur = ECUtility.GetTime();
		return cur - m_lastResumeTime < 4 || cur - m_lastUpdateTime > 4;
	}

	public static bool IsWirelessNetwork 
	{
		get { return m_IsWirelessNetwork; }
		set { m_IsWirelessNetwork = value; }
	}
}
