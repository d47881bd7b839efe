using LuaInterface;
using UnityAssist;
using UnityEngine;
using Xunit;

public class EngineBindingTests
{
    static void SetGlobal(LuaStart lua, string name, object value)
    {
        Funcs.AddObj(lua.L, value);
        LuaDLL.lua_setglobal(lua.L, name);
    }

    [Fact]
    public void ScriptParentsTurnsAndMovesTransforms()
    {
        using (var lua = new LuaStart())
        {
            var root = new GameObject("root");
            var child = new GameObject("child");
            SetGlobal(lua, "root", root.transform);
            SetGlobal(lua, "child", child.transform);

            Assert.True(wLua.L.DoString(@"
                child:SetParent(root, false)
                root.position = Vector3.new(10, 0, 0)
                root.rotation = Quaternion.Euler(Vector3.new(0, 90, 0))
                child.localPosition = Vector3.new(0, 0, 2)
                local p = child.position
                found = tostring(root:Find('child') == child)
                placed = string.format('%.1f %.1f %.1f %d', p.x, p.y, p.z, root.childCount)
            "), lua.Log);

            Assert.Equal("12.0 0.0 0.0 1", lua.Global("placed"));
            Assert.Equal("true", lua.Global("found"));
            Assert.Same(root.transform, child.transform.parent);
        }
    }

    [Fact]
    public void HangPointListAttachesAtItsOffset()
    {
        var body = new GameObject("body");
        var hand = new GameObject("hand");
        hand.transform.parent = body.transform;
        hand.transform.localPosition = new Vector3(1f, 0f, 0f);
        var list = body.AddComponent<HangPointList>();
        typeof(HangPointList).GetField("m_hangPoints", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(list, new[] { new HangPointInfo { name = "hand", hangObj = hand, offset = new Vector3(0f, 2f, 0f) } });
        var sword = new GameObject("sword");
        sword.transform.localScale = new Vector3(3f, 3f, 3f);

        list.AttachSubObj(sword, "hand");
        list.AttachSubObj(new GameObject("shield"), "back");

        Assert.Same(hand.transform, sword.transform.parent);
        Assert.Equal(new Vector3(1f, 2f, 0f), sword.transform.position);
        Assert.Equal(Vector3.one, sword.transform.localScale);
    }
}
