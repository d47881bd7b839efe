using System.Diagnostics;
using System.IO;
using System.Threading;
using GameServers;
using UnityEngine;
using Xunit;

// The GameUtil library as Lua calls it: files, the directory's server list, resources, global timers.
public class GameUtilRegistryTests
{
    static LuaStart GameUtil()
    {
        var lua = new LuaStart();
        GameLuaInterface.Register(lua.L);
        return lua;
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
                after = tostring(GameUtil.FileExists(path)) .. ' ' .. tostring(GameUtil.ReadFileAllContent(path))", file)), lua.Log);

            Assert.Equal("true", lua.Global("before"));
            Assert.Equal("第一行\nline 2", lua.Global("content"));
            Assert.Equal("true", lua.Global("deleted"));
            Assert.Equal("false nil", lua.Global("after"));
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
                GameUtil.AsyncLoad('gameutiltests/letter', function(asset) async = asset.name end)"), lua.Log);

            Assert.Equal("note", lua.Global("sync"));
            AssetTests.FramesUntil(() => lua.Global("async") != null);
            Assert.Equal("letter", lua.Global("async"));
        }
    }

    [Fact]
    public void GlobalTimerFiresWithItsParameterUntilRemoved()
    {
        Player.CreateObject("EntryPoint");
        using (var lua = GameUtil())
        {
            Assert.True(wLua.L.DoString(@"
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
    }
}
