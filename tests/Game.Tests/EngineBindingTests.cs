using System.IO;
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

            // a getter that fills a list gives the script what the engine filled in
            Funcs.AddObj(lua.L, new Mesh { vertices = new[] { Vector3.zero, new Vector3(0f, 2f, 0f) } });
            LuaDLL.lua_setglobal(lua.L, "mesh");
            Assert.True(wLua.L.DoString("local v = mesh:GetVertices({}) vertices = #v .. ' ' .. v[2].y"), lua.Log);
            Assert.Equal("2 2", lua.Global("vertices"));
            Funcs.AddObj(lua.L, new GameObject("fx").AddComponent<ParticleSystem>());
            LuaDLL.lua_setglobal(lua.L, "fx");
            Assert.True(wLua.L.DoString(@"
                fx:SetCustomParticleData({ Vector4.new(1, 2, 3, 4) }, 0)
                local d = {}
                custom = fx:GetCustomParticleData(d, 0) .. ' ' .. #d .. ' ' .. d[1].w"), lua.Log);
            Assert.Equal("1 1 4", lua.Global("custom"));
            Object.DestroyImmediate(GameObject.Find("fx"));
        }
    }

    [Fact]
    public void ScriptReadsTheClockTheScreenTheInputAndALoadedTextAndMaterial()
    {
        AssetTests.WriteBundle("enginebindingtests/note", "== TextAsset note\nhello");
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            var material = new Material { shader = new Shader { name = "Custom/Tint" }, mainTexture = new Texture { width = 64 } };
            Funcs.AddObj(lua.L, material);
            LuaDLL.lua_setglobal(lua.L, "material");
            Player.ReadInput(new StringReader("0.02 key down K\n0.02 mouse down 0 100 200\n0.02 touch began 3 40 50\n"));
            Assert.True(wLua.L.DoString("first = Time.frameCount start = Time.time"), lua.Log);
            Player.Frame(1f / 30f);
            Player.Frame(1f / 30f);

            Assert.True(wLua.L.DoString(@"
                local note = GameUtil.SyncLoad('enginebindingtests/note')
                local mouse = Input.mousePosition
                clock = string.format('%d %.3f %.3f', Time.frameCount - first, Time.time - start, Time.deltaTime)
                screen = Screen.width .. 'x' .. Screen.height
                input = string.format('%s %s %s %g,%g %d %s', tostring(Input.GetKey(KeyCode.K)), tostring(Input.GetKey(KeyCode.J)),
                    tostring(Input.GetMouseButton(0)), mouse.x, mouse.y, Input.touchCount, tostring(Input.GetTouch(0) ~= nil))
                app = tostring(Application.platform == RuntimePlatform.LinuxPlayer) .. ' ' .. Application.persistentDataPath
                text = note.text .. ' ' .. note.bytes.string
                material.color = Color.red
                material:SetTexture('_Mask', material.mainTexture)
                shaded = material.shader.name .. ' ' .. material.color.r .. ' ' .. material:GetTexture('_Mask').width
            "), lua.Log);

            Assert.Equal("2 0.067 0.033", lua.Global("clock"));
            Assert.Equal(Screen.width + "x" + Screen.height, lua.Global("screen"));
            Assert.Equal("true false true 100,200 1 true", lua.Global("input"));
            Assert.Equal("true " + Application.persistentDataPath, lua.Global("app"));
            Assert.Equal("hello hello", lua.Global("text"));
            Assert.Equal("Custom/Tint 1 64", lua.Global("shaded"));
        }
        Player.ReadInput(new StringReader("0.02 key up K\n0.02 mouse up 0\n0.02 touch ended 3 40 50\n"));
        Player.Frame(1f / 30f);
        Player.Frame(1f / 30f);
    }

    [Fact]
    public void HangPointListAttachesAtItsOffset()
    {
        AssetTests.WriteBundle("enginebindingtests/body", "== GameObject body\n: HangPointList\nHangPointList.m_hangPoints[0].name = hand\n" +
            "HangPointList.m_hangPoints[0].hangObj = &hand\nHangPointList.m_hangPoints[0].offset = 0 2 0\nhand\n  position = 1 0 0\n");
        var list = ((GameObject)Object.Instantiate(AssetUtility.ResourceManager.LoadResource("enginebindingtests/body"))).GetComponent<HangPointList>();
        Transform hand = list.transform.Find("hand");
        var sword = new GameObject("sword");
        sword.transform.localScale = new Vector3(3f, 3f, 3f);

        list.AttachSubObj(sword, "hand");
        list.AttachSubObj(new GameObject("shield"), "back");

        Assert.Same(hand, sword.transform.parent);
        Assert.Equal(new Vector3(1f, 2f, 0f), sword.transform.position);
        Assert.Equal(Vector3.one, sword.transform.localScale);
    }
}
