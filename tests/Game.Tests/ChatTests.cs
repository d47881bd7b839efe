using System;
using Object = UnityEngine.Object;
using System.IO;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ChatTests
{
    [Fact]
    public void ChatHtmlSetFromLuaShowsItsPlainTextOnTheLabel()
    {
        using (var lua = new LuaStart())
        {
            ECChatEntry.Init();
            Assert.True(wLua.L.DoString(@"
                chat = GameObject.GameObject('chat')
                local html = chat:AddComponent('NGUIHTML')
                html.maxLineWidth = 400
                html.html = '<font color=#ff0000>[World]</font> Tom: hi &amp; bye<br/>second <b>line</b>'
            "), lua.Log);
            Player.Frame(1f / 30f);
            GameObject chat = GameObject.Find("chat");
            UILabel label = chat.transform.GetChild(0).GetComponent<UILabel>();
            Assert.Equal("[World] Tom: hi & bye\nsecond line", label.text);
            Object.DestroyImmediate(chat);
        }
    }

    [Fact]
    public void ExtraPatcherDownloadKeepsAFileOnlyWhenItsMd5MatchesAndTellsLua()
    {
        byte[] pack = Encoding.ASCII.GetBytes("extra pack contents");
        var server = new LoopbackHttp((request, body) => pack);
        string dir = Path.Combine(Path.GetTempPath(), "extra-" + Guid.NewGuid().ToString("N"));
        try
        {
            using (var lua = new LuaStart())
            {
                string md5 = ExtraPatcherDownload.CalcFileMd5(WriteTemp(dir, pack));
                LuaDLL.lua_pushstring(lua.L, server.Url + "pack.bin");
                LuaDLL.lua_setglobal(lua.L, "url");
                LuaDLL.lua_pushstring(lua.L, dir);
                LuaDLL.lua_setglobal(lua.L, "dir");
                LuaDLL.lua_pushstring(lua.L, md5);
                LuaDLL.lua_setglobal(lua.L, "md5");
                Assert.True(wLua.L.DoString(@"
                    results = ''
                    local loader = ExtraPatcherDownload.Create()
                    loader:Download(url, dir .. '/good.bin', md5, 10, function(ok, err) results = results .. 'good ' .. tostring(ok) .. ' ' end)
                    loader2 = ExtraPatcherDownload.Create()
                    loader2:Download(url, dir .. '/bad.bin', 'ffffffffffffffffffffffffffffffff', 10, function(ok, err) results = results .. 'bad ' .. tostring(ok) .. ' ' .. err .. ' ' end)
                "), lua.Log);
                for (int frame = 0; frame < 300 && lua.Global("results").Split(' ').Length < 6; ++frame)
                {
                    Thread.Sleep(10);
                    Player.Frame(1f / 30f);
                }
                string results = lua.Global("results");
                Assert.Contains("good true ", results);
                Assert.Contains("bad false md5 mismatch ", results);
                Assert.Equal(pack, File.ReadAllBytes(Path.Combine(dir, "good.bin")));
                Assert.False(File.Exists(Path.Combine(dir, "bad.bin")));
                for (GameObject go; (go = GameObject.Find("ExtraPatcherDownload")) != null; )
                    Object.DestroyImmediate(go);
            }
        }
        finally
        {
            server.Dispose();
            Directory.Delete(dir, true);
        }
    }

    static string WriteTemp(string dir, byte[] bytes)
    {
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "expected.bin");
        File.WriteAllBytes(path, bytes);
        return path;
    }
}
