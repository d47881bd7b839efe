using System;
using System.IO;
using LuaInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's Lua state, set up in EntryPoint's order, with the log captured.
public sealed class LuaStart : IDisposable
{
    public static readonly string LuaDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lua");

    readonly TextWriter m_Console = Console.Out;
    readonly StringWriter m_Log = new StringWriter();

    public LuaStart()
    {
        Console.SetOut(m_Log);
        LuaStatic.BaseDir = LuaDir;
        ANativeRuntime.exp_clear_luastate();
        wLua.L = new LuaState();
        ANativeRuntime.exp_setup_luastate(wLua.L.L);
        LuaStatic.MakeObjectReferenceTable(wLua.L.L);
        wLua.L.RegisterCSFuncs();
        Assert.True(wLua.L.Preload());
    }

    public IntPtr L { get { return wLua.L.L; } }

    public string Log { get { return m_Log.ToString(); } }

    public string Global(string name)
    {
        LuaDLL.lua_getglobal(L, name);
        string value = LuaDLL.lua_tostring(L, -1);
        LuaDLL.lua_pop(L, 1);
        return value;
    }

    public void Dispose()
    {
        wLua.L.ClearCSFuncs();
        wLua.L.Close();
        wLua.L = null;
        Console.SetOut(m_Console);
    }
}
