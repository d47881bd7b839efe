using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Threading;
using GameServers;
using PatcherSpace;
using UnityEngine;
using Xunit;

// The resource update: ResourceUpdate drives the native patcher, which fetches the server's
// version list and patch packs from the HTTP stand-in at the address the shipped platform
// config names, through Patcher's download callbacks.
public class PatchTests : IDisposable
{
    readonly string m_Assets = Path.Combine(Path.GetTempPath(), "patch-tests", Guid.NewGuid().ToString("N"));
    readonly GameObject m_Entry;
    readonly UIPanelUpdate m_Panel;

    public PatchTests()
    {
        LoopbackServers.Start();
        MainThreadTask.Init();
        m_Entry = new GameObject("EntryPoint");
        m_Entry.SetActive(false);
        var entry = m_Entry.AddComponent<EntryPoint>();
        entry.AssetsPath = m_Assets;
        m_Entry.SetActive(true);
        // the program's start is made; the resource update is run by each test
        entry.StopAllCoroutines();
        entry.BackupAssetsPath = Path.Combine(m_Assets, "res_base");
        m_Panel = ECUpdateUIManagerInstance.Value.CreateDialog("ui/prefab/panel_update").AddComponent<UIPanelUpdate>();
    }

    public void Dispose()
    {
        PatcherSpace.Patcher.instance().Release();
        ECUpdateUIManagerInstance.Value.Destroy();
        UnityEngine.Object.DestroyImmediate(GUIRoot.GetUIRootObj());
        UnityEngine.Object.Destroy(m_Entry);
        Player.Frame(1f / 30f);
        wLua.L.ClearCSFuncs();
        wLua.L.Close();
        wLua.L = null;
        Directory.Delete(m_Assets, true);
    }

    string Resource(string path)
    {
        string file = Path.Combine(m_Assets, path);
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    // Runs the update's steps a frame each until it ends (true) or stop() holds (false).
    static bool Run(IEnumerable update, Func<bool> stop)
    {
        var clock = Stopwatch.StartNew();
        IEnumerator step = update.GetEnumerator();
        while (step.MoveNext())
        {
            if (stop())
                return false;
            Assert.True(clock.Elapsed.TotalSeconds < 20, "the update did not end in time");
            Player.Frame(1f / 30f);
            Thread.Sleep(2);
        }
        return true;
    }

    [Fact]
    public void ARaisedMinimumVersionRemovesThePatchedFilesAndTheStatusReadsFromTheStringTable()
    {
        Assert.True(Run(ResourceUpdate.UpdateCoroutine(m_Panel, false, new ReturnTuple<bool>()), () => false));
        Assert.Equal("Added in version 3.\n", Resource("data/added.txt"));

        // the server no longer serves updates from version 3: the patched files go before the server
        // is asked again (here, a server that is down)
        GameUpdateManager.Instance.MinimumResourceVersion = Patcher.VersionInfo.FromString("4");
        SecurityElement down = PlatformConfig.GetResourceUpdateConfig().Copy();
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        System.Collections.Hashtable attributes = down.Attributes;
        attributes["address"] = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/patch";
        down.Attributes = attributes;
        probe.Stop();
        PlatformConfig.SetResourceUpdateConfig(down);
        try
        {
            Run(ResourceUpdate.UpdateCoroutine(m_Panel, false, new ReturnTuple<bool>()),
                () => UnityEngine.Object.FindObjectOfType(typeof(UIPanelUpdateMessageBox)) != null);
        }
        finally
        {
            GameUpdateManager.Instance.MinimumResourceVersion = Patcher.VersionInfo.MakeInvalid();
            PlatformConfig.SetResourceUpdateConfig(null);
        }
        Assert.Equal("Checking for new game data...", m_Panel.sub_statusText.text);
        Assert.Equal("Could not reach the update server.", Patcher.instance().getErrorText());
        Assert.Null(Resource("data/added.txt"));
        Assert.Null(Resource("data/readme.txt"));
        Assert.Equal(1, Patcher.instance().loadLocalVersion().ver);
    }

    [Fact]
    public void APatchPackFailingItsMd5StopsTheUpdateWithItsMessage()
    {
        // a pack left half downloaded, whose bytes went bad: the download resumes after them
        string cache = Path.Combine(m_Assets, "cache");
        Directory.CreateDirectory(cache);
        File.WriteAllBytes(Path.Combine(cache, "patch_1-2.7z"), new byte[100]);
        File.WriteAllText(Path.Combine(cache, "patch_1-2.7z.downloading"), string.Empty);

        var result = new ReturnTuple<bool>();
        UIPanelUpdateMessageBox box = null;
        Assert.False(Run(ResourceUpdate.UpdateCoroutine(m_Panel, false, result),
            () => (box = (UIPanelUpdateMessageBox)UnityEngine.Object.FindObjectOfType(typeof(UIPanelUpdateMessageBox))) != null));

        Patcher patcher = Patcher.instance();
        Assert.False(patcher.isBusy());
        Assert.Equal(Patcher.ErrorCode.Fail, patcher.getErrorCode());
        Assert.Equal(GameUpdateManager.Instance.GetString("update failed"), box.Txt_Message.text);
        Assert.Equal(1, patcher.loadLocalVersion().ver);
        Assert.Null(Resource("data/readme.txt"));
        Assert.False(File.Exists(Path.Combine(cache, "patch_1-2.7z")));
    }
}
