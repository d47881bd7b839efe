using LuaInterface;
using UnityEngine;
using Xunit;

public class EffectTests
{
    const float Frame = 1f / 30f;

    static object Global(LuaStart lua, string name)
    {
        LuaDLL.lua_getglobal(lua.L, name);
        object value = Funcs.GetObj(lua.L, -1);
        LuaDLL.lua_pop(lua.L, 1);
        return value;
    }

    static string FxState(LuaStart lua)
    {
        Assert.True(wLua.L.DoString("state = FxState(fx)"), lua.Log);
        return lua.Global("state");
    }

    [Fact]
    public void ScriptDrawsALineAndPlaysAnEffectFromTheCache()
    {
        AssetTests.WriteBundle("fx/hit", "== GameObject hit");
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("require 'EffectUse'"), lua.Log);
            var line = (LineMesh)Global(lua, "line");
            var fx = (FxOne)Global(lua, "fx");

            Assert.Equal(0, line.Mesh.vertexCount);
            Assert.Equal("true true", FxState(lua));
            Assert.Equal(new Vector3(1f, 2f, 3f), fx.transform.position);

            Player.Frame(Frame);
            // 3 points, 2 pieces a curve: 5 steps along the line, 2 vertices each, 1 wide
            Vector3[] vertices = line.Mesh.vertices;
            Assert.Equal(10, vertices.Length);
            Assert.Equal(24, line.Mesh.triangles.Length);
            Assert.Equal(new Vector3(0f, 0f, 0.5f), vertices[0]);
            Assert.Equal(new Vector3(6f, 0f, -0.5f), vertices[9]);
            Assert.Equal(new Vector2(1f, 6f), line.Mesh.uv[9]);
            Assert.Equal("true true", FxState(lua));

            for (int i = 0; i < 3; ++i)
                Player.Frame(Frame);
            Assert.Equal("false false", FxState(lua));

            Assert.True(wLua.L.DoString("again = FxCacheMan.Instance:RequestFx('fx/hit', 0)"), lua.Log);
            Assert.Same(fx, Global(lua, "again"));
            Assert.Equal("true true", FxState(lua));
        }
    }
}
