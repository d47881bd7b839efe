using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using GameServers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The GameUtil library as Lua calls it: files, the directory's server list, resources, global timers.
public class GameUtilRegistryTests
{
    // The game's Lua state with the GameUtil library registered, as EntryPoint does.
    internal static LuaStart GameUtil()
    {
        var lua = new LuaStart();
        GameLuaInterface.Register(lua.L);
        return lua;
    }

    // EntryPoint as the host starts it, its update routine stopped (no servers here); the Lua state
    // its start made is closed, the test setting the game's up itself.
    internal static EntryPoint StartEntryPoint()
    {
        var entry = (EntryPoint)Player.CreateObject("EntryPoint");
        entry.gameObject.SetActive(true);
        entry.StopAllCoroutines();
        wLua.L.ClearCSFuncs();
        wLua.L.Close();
        wLua.L = null;
        return entry;
    }

    // EntryPoint ticks the game (global timers, Lua's TickGame and LateTickGame) once the game has
    // started, the last step of its start, which runs the game's main scripts (not in this repo):
    // marked started here, the test's Lua giving the frame functions.
    static void GameStarted(EntryPoint entry)
    {
        typeof(EntryPoint).GetField("m_bInited", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(entry, true);
    }

    internal static void StopEntryPoint(EntryPoint entry)
    {
        Object.DestroyImmediate(entry.gameObject);
        Object.DestroyImmediate(GUIRoot.GetUIRootObj());
    }

    [Fact]
    public void LuaReadsAndDeletesAFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllText(file, "第一行\nline 2");
        using (var lua = GameUtil())
        {
            Assert.True(wLua.L.DoString(string.Format(@"
                local path = [[{0}]]
                before = tostring(GameUtil.FileExists(path))
                content = GameUtil.ReadFileAllContent(path)
                deleted = tostring(GameUtil.DeleteFile(path))
                after = tostring(GameUtil.FileExists(path)) .. ' ' .. tostring(GameUtil.ReadFileAllContent(path))
                GameUtil.CreateDirectoryForFile('note.txt')
                listed = tostring(pcall(require('System.IO.Directory').GetFiles, path, '*', 0))", file)), lua.Log);

            Assert.Equal("true", lua.Global("before"));
            Assert.Equal("第一行\nline 2", lua.Global("content"));
            Assert.Equal("true", lua.Global("deleted"));
            Assert.Equal("false nil", lua.Global("after"));
            Assert.Equal("false", lua.Global("listed"));
            Assert.False(File.Exists(file));
        }
    }

    [Fact]
    public void LuaGetsTheServerListAfterADirectoryQuery()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string serverList = Path.Combine(dir, "serverlist.xml");
        string version = Path.Combine(dir, "version.xml");
        File.WriteAllText(serverList, "<serverlist><server name=\"二区\" ip=\"127.0.0.1\" port=\"29001\"/></serverlist>");
        File.WriteAllText(version, "<version program=\"1.0.3\" resource=\"16\"/>");
        var server = new DirServer(serverList, version, null, null);
        int port = server.Start(0);
        string address = PlatformConfig.GetConfig("dir_server").Attributes["address"].ToString();
        using (var lua = GameUtil())
        {
            try
            {
                Assert.True(wLua.L.DoString(string.Format("asked = tostring(GameUtil.RefreshDir('{0}', {1}))", address, port)), lua.Log);
                Assert.Equal("true", lua.Global("asked"));
                var clock = Stopwatch.StartNew();
                do
                {
                    Assert.True(clock.Elapsed.TotalSeconds < 10, "no server list in time");
                    Thread.Sleep(5);
                    Assert.True(wLua.L.DoString("list = GameUtil.GetServerList() version = GameUtil.GetDirVersion()"), lua.Log);
                }
                while (lua.Global("list") == null);

                Assert.Equal(File.ReadAllText(serverList), lua.Global("list"));
                Assert.Equal(File.ReadAllText(version), lua.Global("version"));
            }
            finally
            {
                server.Stop();
                Directory.Delete(dir, true);
            }
        }
    }

    [Fact]
    public void LuaLoadsResourcesSyncAndAsyncIntoItsCallback()
    {
        AssetTests.WriteBundle("gameutiltests/note", "== TextAsset note\nsync");
        AssetTests.WriteBundle("gameutiltests/letter", "== TextAsset letter\nasync");
        using (var lua = GameUtil())
        {
            Assert.True(wLua.L.DoString(@"
                sync = GameUtil.SyncLoad('gameutiltests/note').name
                GameUtil.AsyncLoad('gameutiltests/letter', function(asset) async = asset.name end)
                coroutine.wrap(function() GameUtil.AsyncLoad('gameutiltests/note', function(asset) from_coroutine = asset.name end) end)()"), lua.Log);

            Assert.Equal("note", lua.Global("sync"));
            AssetTests.FramesUntil(() => lua.Global("async") != null && lua.Global("from_coroutine") != null);
            Assert.Equal("letter", lua.Global("async"));
            Assert.Equal("note", lua.Global("from_coroutine"));
        }
    }

    [Fact]
    public void GlobalTimerFiresWithItsParameterUntilRemoved()
    {
        EntryPoint entry = StartEntryPoint();
        GameStarted(entry);
        using (var lua = GameUtil())
        {
            Assert.True(wLua.L.DoString(@"
                function TickGame(dt) end
                function LateTickGame(dt) end
                fired = ''
                handle = GameUtil.AddGlobalTimer(0.05, false, function(tag) fired = fired .. tag end, 'x')"), lua.Log);

            for (int i = 0; i < 5; ++i)
                Player.Frame(1f / 30f);
            Assert.Equal("xx", lua.Global("fired"));

            Assert.True(wLua.L.DoString("GameUtil.RemoveGlobalTimer(handle)"), lua.Log);
            for (int i = 0; i < 10; ++i)
                Player.Frame(1f / 30f);
            Assert.Equal("xx", lua.Global("fired"));
        }
        StopEntryPoint(entry);
    }

    [Fact]
    public void TheProfilerSavesTheLuaFunctionsThatRanWhileItWasOn()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        EntryPoint entry = StartEntryPoint();
        GameStarted(entry);
        using (var lua = GameUtil())
        {
            Assert.True(wLua.L.DoString(@"
                function Before() end
                function TickGame(dt) Before() end
                function LateTickGame(dt) end"), lua.Log);
            Player.Frame(1f / 30f);
            Assert.True(wLua.L.DoString(@"
                function TickGame(dt) MoveMonsters(dt) end
                function MoveMonsters(dt) end
                GameUtil.QProfilerStart(false)"), lua.Log);
            for (int i = 0; i < 3; ++i)
                Player.Frame(1f / 30f);
            Assert.True(wLua.L.DoString("GameUtil.QProfilerStop()"), lua.Log);
            Player.Frame(1f / 30f);
            Assert.True(wLua.L.DoString(string.Format("GameUtil.SaveProfilerToFile([[{0}]], 2.5)", file)), lua.Log);
        }
        StopEntryPoint(entry);

        string[] lines = File.ReadAllLines(file);
        File.Delete(file);
        Assert.Matches(@"^frames \d+-\d+ time 2.5$", lines[0]);
        Assert.Contains(lines, l => l.StartsWith("3\tMoveMonsters\t"));
        Assert.Contains(lines, l => l.StartsWith("3\tTickGame\t"));
        Assert.DoesNotContain(lines, l => l.Contains("\tBefore\t"));
    }
}
