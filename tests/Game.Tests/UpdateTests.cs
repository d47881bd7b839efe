using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GameServers;
using PatcherSpace;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The update routine as EntryPoint runs it, driven by the player loop against the loopback
// directory and HTTP servers at the addresses the shipped config names.
public class UpdateTests : IDisposable
{
    const float Frame = 1f / 30f;

    readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly EntryPoint m_entry;
    DirServer m_dirServer;
    bool m_done;

    public UpdateTests()
    {
        Directory.CreateDirectory(m_dir);
        LoopbackServers.Start();
        // as EntryPoint sets the player up before its update routine
        MainThreadTask.Init();
        m_entry = (EntryPoint)Player.CreateObject("EntryPoint");
        m_entry.AssetsPath = Path.Combine(m_dir, "assets");
        m_entry.gameObject.SetActive(true);
        // the program's start is made; its update routine is run by each test against its server
        m_entry.StopAllCoroutines();
        m_entry.NoResourceUpdate = true;
    }

    public void Dispose()
    {
        ECUpdateUIManagerInstance.Value.Destroy();
        Object.DestroyImmediate(m_entry.gameObject);
        Object.DestroyImmediate(GUIRoot.GetUIRootObj());
        wLua.L.ClearCSFuncs();
        wLua.L.Close();
        wLua.L = null;
        if (m_dirServer != null)
            m_dirServer.Stop();
        Application.s_Platform = RuntimePlatform.LinuxPlayer;
        Application.s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        EntryPointCache.IsWirelessNetwork = false;
        // the consent is the process's: not yet asked, for the next test
        typeof(GameUpdateManager).GetField("m_wirelessDownloadingConfirmed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(GameUpdateManager.Instance, null);
        Player.Frame(Frame);
        Directory.Delete(m_dir, true);
    }

    // The directory server where the client's config names it, sending this version file.
    void ServeVersion(string version)
    {
        string file = Path.Combine(m_dir, "version.xml");
        File.WriteAllText(file, version);
        m_dirServer = new DirServer(null, file, null, null);
        LoopbackServers.StartDir(m_dirServer);
    }

    static string Version(int value, int compatible, string update, string maintenance = "<maintenance status=\"false\" reason=\"\"/>")
    {
        return string.Format("<version value=\"{0}\" compatible_version=\"{1}\" minimum_resource_version=\"1\">{2}" +
            "<description name=\"1.0.{3}\" content=\"What is new in 1.0.{3}.\"/><announcement url=\"{4}\"/>{5}</version>",
            value, compatible, update, value - 100, LoopbackServers.Url + "/announcement.txt", maintenance);
    }

    IEnumerator Run()
    {
        foreach (object step in GameUpdateManager.Instance.UpdateRoutine())
            yield return step;
        m_done = true;
    }

    void Start()
    {
        m_entry.StartCoroutine(Run());
    }

    // Player frames until done, at most the given seconds.
    static void FramesUntil(Func<bool> done, double seconds = 5)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < seconds)
        {
            Player.Frame(Frame);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; ++i)
        {
            Player.Frame(Frame);
            Thread.Sleep(5);
        }
    }

    static GameObject Dialog(string name)
    {
        return GameObject.Find("UpdateUI/" + name);
    }

    static string Text(GameObject dialog, string label)
    {
        return ECUnityHelper.FindChild(dialog, label).GetComponent<UILabel>().text;
    }

    // The player taps the button where the screen shows it, as the host's input file does.
    static void Click(GameObject dialog, string button)
    {
        UIEventTests.Tap(ECUnityHelper.FindChild(dialog, button));
    }

    // The player chooses to update in the dialog that offers it.
    static void ChooseUpdate(string newest)
    {
        FramesUntil(() => Dialog("panel_updatechoose") != null);
        GameObject choose = Dialog("panel_updatechoose");
        Assert.Equal(string.Format(GameUpdateManager.Instance.GetString("newest version is {0}"), newest),
            Text(choose, "Txt_UpdateMessageTitle"));
        Click(choose, "Btn_Yes");
    }

    static string MessageShown()
    {
        GameObject box = Dialog("panel_updatemessagebox");
        return box == null ? null : Text(box, "Txt_Message");
    }

    [Fact]
    public void WithNoNewerVersionTheRoutineReadsTheAnnouncementAndEnds()
    {
        ServeVersion(Version(100, 100, "<update method=\"install\" url=\"\" md5=\"\"/>"));
        Start();
        FramesUntil(() => m_done);

        Assert.Equal("127.0.0.1", ProgramUpdate.Dirserver);
        Assert.Equal(File.ReadAllText(Path.Combine(LoopbackServers.Www, "announcement.txt")), ProgramUpdate.announcementText);
        Assert.Null(Dialog("panel_update"));
    }

    [Fact]
    public void AResourceUpdateDownloadsThePatchesAndTheLocalResourceVersionAdvances()
    {
        m_entry.NoResourceUpdate = false;
        ServeVersion(Version(100, 100, "<update method=\"install\" url=\"\" md5=\"\"/>"));
        Start();
        FramesUntil(() => m_done, 20);

        Assert.Equal(3, Patcher.instance().getLocalVersion().ver);
        Assert.Equal(3, Patcher.instance().getServerVersion().ver);
        Assert.Contains(LoopbackServers.Http.Requests, request => request.Contains("/patch/zl/patch_2-3.7z"));
        Assert.Equal("Resources of version 3.\n", File.ReadAllText(Path.Combine(m_entry.AssetsPath, "data/readme.txt")));
        Assert.Equal("Added in version 3.\n", File.ReadAllText(Path.Combine(m_entry.AssetsPath, "data/added.txt")));
        Assert.False(Directory.Exists(Path.Combine(m_entry.AssetsPath, "cache")));
    }

    [Fact]
    public void AnInstallUpdateDownloadsTheInstallerChecksItsMd5AndWaitsForTheInstall()
    {
        Player.SetDevice("--platform", "Android");
        string installer = Path.Combine(LoopbackServers.Www, "installer/installer_101");
        ServeVersion(Version(101, 100, string.Format("<update method=\"install\" url=\"{0}/installer/installer_101\" md5=\"{1}\"/>",
            LoopbackServers.Url, Md5(installer))));
        Start();
        ChooseUpdate("1.0.1");
        FramesUntil(() => MessageShown() == GameUpdateManager.Instance.GetString("waiting for finish install"));

        string downloaded = Path.Combine(m_entry.AssetsPath, "temp/launcher/installer_101.apk");
        Assert.Equal(File.ReadAllBytes(installer), File.ReadAllBytes(downloaded));
        Frames(30);
        Assert.False(m_done);
    }

    [Fact]
    public void AnInstallerWithAnotherMd5FailsTheUpdate()
    {
        Player.SetDevice("--platform", "Android");
        ServeVersion(Version(101, 100, "<update method=\"install\" url=\"" + LoopbackServers.Url + "/installer/installer_101\" md5=\"00000000000000000000000000000000\"/>"));
        Start();
        ChooseUpdate("1.0.1");
        FramesUntil(() => MessageShown() == GameUpdateManager.Instance.GetString("update failed"));
        Frames(30);
        Assert.False(m_done);
    }

    [Fact]
    public void MaintenanceShowsItsReasonAndHalts()
    {
        ServeVersion(Version(100, 100, "<update method=\"install\" url=\"\" md5=\"\"/>",
            "<maintenance status=\"true\" reason=\"Back at 10:00.\"/>"));
        Start();
        FramesUntil(() => Dialog("panel_maintenanceinfo") != null);

        Assert.Equal("Back at 10:00.", Text(Dialog("panel_maintenanceinfo"), "Txt_Reason"));
        Assert.False(ECUnityHelper.FindChild(GameObject.Find("UpdateUI"), "panel_update").activeSelf);
        Frames(30);
        Assert.False(m_done);
    }

    [Fact]
    public void AYybUpdateWithNoStoreAnsweringEndsInItsMessageBox()
    {
        ServeVersion(Version(101, 100, "<update method=\"yyb\" url=\"\"/>"));
        Start();
        ChooseUpdate("1.0.1");
        // the store's answer is awaited 10 s
        FramesUntil(() => MessageShown() == GameUpdateManager.Instance.GetString("update failed"), 15);
        Frames(30);
        Assert.False(m_done);
    }

    [Fact]
    public void DecliningAnUpdateBelowTheCompatibleVersionIsRefused()
    {
        ServeVersion(Version(102, 101, "<update method=\"msg\" url=\"Please get 1.0.2 from the store.\"/>"));
        Start();
        for (int refused = 0; refused < 2; ++refused)
        {
            FramesUntil(() => Dialog("panel_updatechoose") != null);
            Click(Dialog("panel_updatechoose"), "Btn_No");
            FramesUntil(() => MessageShown() == GameUpdateManager.Instance.GetString("must update"));
            Click(Dialog("panel_updatemessagebox"), "Btn_Yes");
        }
        // asked again, and only updating goes on
        ChooseUpdate("1.0.2");
        FramesUntil(() => MessageShown() == "Please get 1.0.2 from the store.");
        Assert.False(m_done);
    }

    [Theory]
    [InlineData("Btn_No", 1)]
    [InlineData("Btn_Yes", 3)]
    public void OnMobileDataThePlayerIsAskedBeforeThePatchesDownload(string answer, int version)
    {
        Player.SetDevice("--network", "carrier");
        m_entry.NoResourceUpdate = false;
        ServeVersion(Version(100, 100, "<update method=\"install\" url=\"\" md5=\"\"/>"));
        Start();
        FramesUntil(() => MessageShown() == GameUpdateManager.Instance.GetString("confirm download via wireless network"), 20);
        Click(Dialog("panel_updatemessagebox"), answer);
        FramesUntil(() => m_done, 20);
        Assert.Equal(version, Patcher.instance().loadLocalVersion().ver);
    }

    static string Md5(string file)
    {
        using (var md5 = System.Security.Cryptography.MD5.Create())
        using (var stream = File.OpenRead(file))
            return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
    }
}
