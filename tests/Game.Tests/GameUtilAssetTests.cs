using System;
using System.IO;
using System.Text;
using LuaInterface;
using UnityEngine;
using Xunit;

// GameUtil's functions from the asset, profiler/HTTP and host slices, called from Lua after
// GameLuaInterface.Register as EntryPoint does.
public class GameUtilAssetTests
{
    [Fact]
    public void Md5IsTheUpperCaseHexDigestOfTheLuaString()
    {
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            Assert.True(wLua.L.DoString("digest = GameUtil.md5('abc'); none = GameUtil.md5(nil) == nil"), lua.Log);
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", lua.Global("digest"));
            Assert.Equal("true", LuaBool(lua, "none"));
        }
    }

    [Fact]
    public void DownLoadUrlSavesTheServedFileAndCallsLuaBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "gameutil_download_" + Guid.NewGuid().ToString("N") + ".txt");
        using (var server = new LoopbackHttp((request, body) => request.Url.AbsolutePath == "/notice.txt" ? Encoding.UTF8.GetBytes("server notice") : null))
        {
            EntryPoint entry = GameUtilRegistryTests.StartEntryPoint();
            using (var lua = GameUtilRegistryTests.GameUtil())
            {
                Assert.True(wLua.L.DoString(
                    "started = GameUtil.downLoadUrl('" + server.Url + "notice.txt', '" + file.Replace("\\", "/") + "', function(ok, url, name, data) result = tostring(ok) .. ' ' .. url end)\n" +
                    "GameUtil.downLoadUrl('" + server.Url + "missing.txt', 'unused', function(ok, url, name, err) missing = tostring(ok) .. ' ' .. err end)"), lua.Log);
                Assert.Equal("true", LuaBool(lua, "started"));
                AssetTests.FramesUntil(() => lua.Global("result") != null && lua.Global("missing") != null);

                Assert.Equal("true " + server.Url + "notice.txt", lua.Global("result"));
                Assert.Equal("server notice", File.ReadAllText(file));
                Assert.Equal("false 404 Not Found", lua.Global("missing"));
                Assert.False(File.Exists("unused"));
            }
            GameUtilRegistryTests.StopEntryPoint(entry);
            File.Delete(file);
        }
    }

    [Fact]
    public void HttpPostSendsTheLuaStringWithItsHeadersAndGivesTheAnswerBack()
    {
        string seen = null;
        using (var server = new LoopbackHttp((request, body) =>
        {
            seen = request.HttpMethod + " " + request.ContentType + " " + Encoding.UTF8.GetString(body);
            return Encoding.UTF8.GetBytes("ack:" + Encoding.UTF8.GetString(body));
        }))
        {
            EntryPoint entry = GameUtilRegistryTests.StartEntryPoint();
            using (var lua = GameUtilRegistryTests.GameUtil())
            {
                Assert.True(wLua.L.DoString(
                    "GameUtil.httpPost('" + server.Url + "bi', 'login', 'role=7', function(ok, url, id, data) result = tostring(ok) .. ' ' .. id; answer = data end, { ['Content-Type'] = 'text/plain' })"), lua.Log);
                AssetTests.FramesUntil(() => lua.Global("result") != null);

                Assert.Equal("true login", lua.Global("result"));
                Assert.Equal("POST text/plain role=7", seen);
                LuaDLL.lua_getglobal(lua.L, "answer");
                var answer = (ByteArray)Funcs.GetObj(lua.L, -1);
                LuaDLL.lua_pop(lua.L, 1);
                Assert.Equal("ack:role=7", Encoding.UTF8.GetString(answer.bytes));
            }
            GameUtilRegistryTests.StopEntryPoint(entry);
        }
    }

    [Fact]
    public void ServerDeltaAndLocalTimeComeFromTheClock()
    {
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            Assert.True(wLua.L.DoString(
                "local now = GameUtil.GetMillisecondsFromEpoch()\n" +
                "delta = GameUtil.GetServerDeltaTime(now + 60000)\n" +
                "local y, mo, d, wd, h, mi, s = GameUtil.SystemLocalTime(1000000000)\n" +
                "local_time = string.format('%d-%02d-%02d %d %02d:%02d:%02d', y, mo, d, wd, h, mi, s)"), lua.Log);

            double delta = double.Parse(lua.Global("delta"));
            Assert.InRange(delta, 59000, 60000);
            Assert.Equal(ECTimeManager.ServerDeltaTime, delta, 3);
            DateTime local = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(2001, 9, 9, 1, 46, 40, DateTimeKind.Utc));
            Assert.Equal(local.ToString("yyyy-MM-dd ") + (int)local.DayOfWeek + local.ToString(" HH:mm:ss"), lua.Global("local_time"));
            ECTimeManager.ServerDeltaTime = 0;
        }
    }

    static string LuaBool(LuaStart lua, string name)
    {
        LuaDLL.lua_getglobal(lua.L, name);
        bool value = LuaDLL.lua_toboolean(lua.L, -1);
        LuaDLL.lua_pop(lua.L, 1);
        return value ? "true" : "false";
    }
}
