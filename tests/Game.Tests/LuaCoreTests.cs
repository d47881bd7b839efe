using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaCoreTests
{
    [Fact]
    public void ScriptUsesTestClassThroughItsBinding()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("require 'TestClassUse'"), lua.Log);

            Assert.Equal("hello", lua.Global("text"));
            Assert.Equal("TestClass.GetText a", lua.Global("appended"));
            Assert.Equal("shared", lua.Global("staticText"));
            Assert.Equal("TestClass.StaticGetText b", lua.Global("staticCall"));
            Assert.Equal("yes", lua.Global("called"));
            Assert.Contains("LuaWarning: from lua", lua.Log);
        }
    }

    [Fact]
    public void VectorsCrossBothWays()
    {
        using (var lua = new LuaStart())
        {
            Funcs.AddObj(lua.L, new Vector3(1, 2, 3));
            LuaDLL.lua_setglobal(lua.L, "v");
            Funcs.AddObj(lua.L, new Vector4(1, 2, 3, 4));
            LuaDLL.lua_setglobal(lua.L, "q");
            Assert.True(wLua.L.DoString("w = Vector3.new(v.x * 2, v.y * 2, v.z * 2)"));

            LuaDLL.lua_getglobal(lua.L, "w");
            var w = (Vector3)Funcs.GetObj(lua.L, -1);
            LuaDLL.lua_getglobal(lua.L, "q");
            var q = (Vector4)Funcs.GetObj(lua.L, -1);
            LuaDLL.lua_pop(lua.L, 2);

            Assert.Equal(new[] { 2f, 4f, 6f }, new[] { w.x, w.y, w.z });
            Assert.Equal(4f, q.w);
        }
    }

    [Fact]
    public void ScriptErrorReturnsFalseWithTraceback()
    {
        using (var lua = new LuaStart())
        {
            Assert.False(wLua.L.DoString("local function f() error('boom') end f()", "failing", true));
            Assert.Contains("boom", lua.Log);
            Assert.Contains("stack traceback", lua.Log);
        }
    }

    [Fact]
    public void NilObjectPassedToBindingIsAnError()
    {
        using (var lua = new LuaStart())
        {
            Assert.False(wLua.L.DoString("TestClass.AppendText(nil, 'x')"));
            Assert.Contains("nullobj call", lua.Log);
        }
    }

    [Fact]
    public void TableOfNoKnownTypeIsAWrongArgument()
    {
        using (var lua = new LuaStart())
        {
            Assert.False(wLua.L.DoString("TestClass.AppendText({}, 'x')"));
            Assert.Contains("table with no wlua special type", lua.Log);
        }
    }

    [Fact]
    public void RequireOfMissingModuleNamesTheFile()
    {
        using (var lua = new LuaStart())
        {
            Assert.False(wLua.L.DoString("require 'no.such.module'"));
            Assert.Contains("no/such/module.lua", lua.Log);
        }
    }

    [Fact]
    public void StaticMemberWithoutSetterCannotBeAssigned()
    {
        using (var lua = new LuaStart())
        {
            Assert.False(wLua.L.DoString("TestClass.StaticGetText = 1"));
            Assert.Contains("has no settable static member StaticGetText", lua.Log);
        }
    }
}
