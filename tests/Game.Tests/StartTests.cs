using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GameServers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The program's start as the host runs it: EntryPoint through the update routine against the
// loopback servers, the shipped Lua's preload and StartGame, then its frames.
public class StartTests : IDisposable
{
    readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly TextWriter m_console = Console.Out;
    readonly StringWriter m_log = new StringWriter();
    readonly DirServer m_dirServer;
    readonly GameServer m_gameServer;
    readonly int m_gamePort;
    EntryPoint m_entry;

    public StartTests()
    {
        Directory.CreateDirectory(m_dir);
        Console.SetOut(m_log);
        m_dirServer = new DirServer(null, Path.Combine(LoopbackServers.Www, "version", "server_version.xml"), null, null);
        LoopbackServers.StartDir(m_dirServer);
        m_gameServer = new GameServer(new Dictionary<string, string> { { "hero", "secret" } }, 0, string.Empty);
        m_gamePort = m_gameServer.Start(0);
    }

    public void Dispose()
    {
        ECGameSession.Instance().Close();
        ECUpdateUIManagerInstance.Value.Destroy();
        Object.DestroyImmediate(m_entry.gameObject);
        Object.DestroyImmediate(GUIRoot.GetUIRootObj());
        wLua.L.ClearCSFuncs();
        wLua.L.Close();
        wLua.L = null;
        m_dirServer.Stop();
        m_gameServer.Stop();
        Console.SetOut(m_console);
        Player.Frame(1f / 30f);
        Directory.Delete(m_dir, true);
    }

    // EntryPoint as the host's scene sets it up, with the Lua folder given
    void Start(string luaPath)
    {
        m_entry = (EntryPoint)Player.CreateObject("EntryPoint");
        Player.SetField(m_entry, "AssetsPath", Path.Combine(m_dir, "assets"));
        Player.SetField(m_entry, "LuaPath", luaPath);
        Player.SetField(m_entry, "ServerIP", "127.0.0.1");
        Player.SetField(m_entry, "ServerPort", m_gamePort.ToString());
        Player.SetField(m_entry, "UserName", "hero");
        Player.SetField(m_entry, "Password", "secret");
        NetworkTests.FreshSessionClock();
        m_entry.gameObject.SetActive(true);
    }

    void FramesUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed.TotalSeconds < 30, "not in time: " + m_log);
            Player.Frame(1f / 30f);
            Thread.Sleep(2);
        }
    }

    static string Status()
    {
        Transform line = GUIRoot.GetUIRootObj().transform.Find("panel_start/status");
        return line == null ? null : line.GetComponent<UILabel>().text;
    }

    // The seconds the start's timer has counted on the status line
    static int Seconds()
    {
        string status = Status();
        int open = status.LastIndexOf('(');
        return int.Parse(status.Substring(open + 1, status.Length - open - 4));
    }

    [Fact]
    public void TheGameStartsSignsInAndItsTimerCountsTheSeconds()
    {
        Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lua"));
        FramesUntil(() => Status() != null && Status().StartsWith("signed in", StringComparison.Ordinal)
            && !Status().EndsWith("(0 s)", StringComparison.Ordinal));

        string log = m_log.ToString();
        Assert.True(log.IndexOf("LUA: preload: done", StringComparison.Ordinal) < log.IndexOf("LUA: StartGame", StringComparison.Ordinal), log);
        int seconds = Seconds();
        for (int i = 0; i < 30; ++i)
            Player.Frame(1f / 30f);
        Assert.Equal(string.Format("signed in as hero at 127.0.0.1:{0} ({1} s)", m_gamePort, seconds + 1), Status());
    }

    [Fact]
    public void AFailingPreloadStopsTheStartWithTheErrorLogged()
    {
        string lua = Path.Combine(m_dir, "Lua");
        string types = Path.Combine(lua, "Types");
        Directory.CreateDirectory(types);
        foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lua", "Types")))
            File.Copy(file, Path.Combine(types, Path.GetFileName(file)));
        File.WriteAllText(Path.Combine(lua, "preload.lua"), "error('the game scripts are missing')");

        Start(lua);
        FramesUntil(() => m_log.ToString().Contains("the game scripts are missing"));
        for (int i = 0; i < 30; ++i)
            Player.Frame(1f / 30f);

        Assert.DoesNotContain("StartGame", m_log.ToString());
        Assert.Null(Status());
    }
}

// The debug overlay: stats Lua adds are drawn by EntryPoint's stat GUI in the host's GUI pass.
public class StatOverlayTests
{
    [Fact]
    public void LuaStatsAreDrawnByTheStatOverlay()
    {
        EntryPoint entry = GameUtilRegistryTests.StartEntryPoint();
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            Assert.True(wLua.L.DoString("GameUtil.ShowStat(true) GameUtil.AddStatInfo(10, 40, 300, 30, 'objects: 12')"), lua.Log);
            Player.Frame(1f / 30f);
            Assert.Equal(new[] { "objects: 12" }, GUI.s_Labels);

            Assert.True(wLua.L.DoString("GameUtil.ShowStat(false)"), lua.Log);
            Player.Frame(1f / 30f);
            Assert.Empty(GUI.s_Labels);
        }
        GameUtilRegistryTests.StopEntryPoint(entry);
    }
}
