using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using GameServers;
using LuaInterface;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void LuaMarshalsAndUnmarshalsOctetsStreams()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("require 'OctetsUse'"), lua.Log);

            Assert.Equal("1 1 2 2 4 4 5 5", lua.Global("uint_sizes"));
            Assert.Equal("1 1 1 2 2 2 2 4 4 4 4 5 5", lua.Global("sint_sizes"));
            Assert.Equal("0 127 128 16383 16384 536870911 536870912 4294967295"
                + " 0 63 -63 64 -64 8191 -8191 8192 -8192 268435455 -268435455 268435456 -2147483648"
                + " 255 -2 true -1234 65535 -123456789 4000000000 1.5 -2.25 名字 name 宽 w true",
                lua.Global("values"));
        }
    }

    // GameUtil.GetProtoStream's part: a received protocol's payload as a stream.
    static readonly lua_CFunction s_GetProtoStream = L =>
    {
        var data = (GNET.CommonData)Funcs.GetObj(L, 1);
        LuaStatic.AddGameObject2Lua(L, data.GetData());
        return 1;
    };

    // The session is one object for the whole test run: its clock starts afresh, as in a new
    // program, so the frames of tests run before do not count towards its time-outs.
    internal static void FreshSessionClock()
    {
        typeof(ECGameSession).GetField("m_fLastRealtimeSinceStartup", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(ECGameSession.Instance(), 0f);
    }

    static LuaStart SessionScript()
    {
        FreshSessionClock();
        var lua = new LuaStart();
        LuaDLL.lua_pushcfunction(lua.L, s_GetProtoStream);
        LuaDLL.lua_setglobal(lua.L, "GetProtoStream");
        Assert.True(wLua.L.DoString("require 'SessionUse'"), lua.Log);
        return lua;
    }

    // Runs frames, Lua pumping the session each, until the Lua global is set.
    static void RunUntil(LuaStart lua, string global)
    {
        var clock = Stopwatch.StartNew();
        while (lua.Global(global) == null)
        {
            Assert.True(clock.Elapsed.TotalSeconds < 10, "no " + global + " in time: " + lua.Log);
            Player.Frame(1f / 30f);
            Assert.True(wLua.L.DoString("Pump(1/30)"), lua.Log);
            Thread.Sleep(5);
        }
    }

    static GameServer Server(out int port)
    {
        var server = new GameServer(new Dictionary<string, string> { { "hero", "secret" } }, 7, "1.2.3");
        port = server.Start(0);
        return server;
    }

    [Fact]
    public void SessionSignsInEchoesGameDataAndReportsALostLink()
    {
        int port;
        GameServer server = Server(out port);
        using (var lua = SessionScript())
        {
            try
            {
                Assert.True(wLua.L.DoString(string.Format("Login('{0}', {1}, 'hero', 'secret')", server.Host, port)));
                RunUntil(lua, "signed_in");
                Assert.Equal("7 1.2.3", lua.Global("challenge"));

                Assert.True(wLua.L.DoString("SendText('move 你好')"));
                RunUntil(lua, "echoed");
                Assert.Equal("move 你好", lua.Global("echoed"));

                server.DropClients();
                RunUntil(lua, "disconnected");
                Assert.Equal("1", lua.Global("disconnected"));
            }
            finally
            {
                wLua.L.DoString("Close()");
                server.Stop();
            }
        }
    }
}
