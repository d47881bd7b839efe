using LuaInterface;
using UnityAssist;
using UnityEngine;
using Xunit;

public class EngineBindingTests
{
    [Fact]
    public void ScriptBuildsAnObjectWithACameraThroughTheGameObjectBinding()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString(@"
                local rig = GameObject.GameObject('rig')
                local eye = GameObject.GameObject('eye')
                eye.parent = rig
                rig.position = Vector3.new(1, 2, 3)
                eye.localPosition = Vector3.new(0, 1, 0)
                eye:AddComponent('Camera').fieldOfView = 45
                local p = eye.position
                seen = string.format('%s %.0f %.0f %.0f %.0f', eye.parent.name, p.x, p.y, p.z, eye:GetComponent('Camera').fieldOfView)
            "), lua.Log);
            Assert.Equal("rig 1 3 3 45", lua.Global("seen"));
            Object.DestroyImmediate(GameObject.Find("rig"));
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
