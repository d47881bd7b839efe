using System.Linq;
using LuaInterface;
using UnityEngine;
using Xunit;

public class RenderingTests
{
    static Texture2D Map(string name)
    {
        return new Texture2D(1, 1, default(TextureFormat), false, false) { name = name };
    }

    // A scene's saved lightmaps and renderer placements, as the editor saved them for its day or
    // night: the object holding them, then its lightmaps.
    static string[] Saved(string name)
    {
        return new[]
        {
            string.Format("{0} : LightmapSavingData\n" +
                "  LightmapSavingData.textureDatas[0].lightmapFar = ${0}0\n  LightmapSavingData.textureDatas[1].lightmapFar = ${0}1\n" +
                "  LightmapSavingData.rendererDatas[0].renderer = &rock\n  LightmapSavingData.rendererDatas[1].renderer = &tree\n" +
                "  LightmapSavingData.rendererDatas[1].lightmapIndex = 1\n  LightmapSavingData.rendererDatas[1].lightmapScaleOffset = 1 1 0 0\n", name),
            string.Format("== Texture2D {0}0\n1 1\n== Texture2D {0}1\n1 1\n", name),
        };
    }

    static string[] Lightmaps()
    {
        return LightmapSettings.lightmaps.Select(d => d.lightmapColor.name).ToArray();
    }

    [Fact]
    public void ScenesAppendAndReplaceLightmapsThroughTheBinding()
    {
        string[] day = Saved("day"), night = Saved("night");
        AssetTests.WriteBundle("renderingtests/scene", "== GameObject scene\nrock : MeshRenderer\ntree : MeshRenderer\n" + day[0] + night[0] + day[1] + night[1]);
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = new Texture2D(1, 1) { name = "shared" } } };
            Assert.True(wLua.L.DoString(@"
                scene = require('UnityEngine.Object').Instantiate(GameUtil.SyncLoad('renderingtests/scene'))
                day = scene.transform:Find('day'):GetComponent('LightmapSavingData')
                night = scene.transform:Find('night'):GetComponent('LightmapSavingData')"), lua.Log);
            LuaDLL.lua_getglobal(lua.L, "scene");
            var scene = (GameObject)Funcs.GetObj(lua.L, -1);
            LuaDLL.lua_pop(lua.L, 1);
            var rock = scene.transform.Find("rock").GetComponent<MeshRenderer>();
            var tree = scene.transform.Find("tree").GetComponent<MeshRenderer>();

            Assert.True(wLua.L.DoString("day:LoadData()"), lua.Log);
            Assert.Equal(new[] { "shared", "day0", "day1" }, Lightmaps());
            Assert.Equal(new[] { 1, 2 }, new[] { rock.lightmapIndex, tree.lightmapIndex });
            Assert.Equal(new Vector4(1, 1, 0, 0), tree.lightmapScaleOffset);

            Assert.True(wLua.L.DoString("night:ApplyLightMapSettings(1)"), lua.Log);
            Assert.Equal(new[] { "shared", "night0", "night1" }, Lightmaps());
            Assert.Equal(new[] { 1, 2 }, new[] { rock.lightmapIndex, tree.lightmapIndex });
            // from the last slot on: the second map goes past the end
            Assert.True(wLua.L.DoString("night:ApplyLightMapSettings(2)"), lua.Log);
            Assert.Equal(new[] { "shared", "night0", "night0", "night1" }, Lightmaps());
            Assert.Equal(new[] { 2, 3 }, new[] { rock.lightmapIndex, tree.lightmapIndex });

            Assert.True(wLua.L.DoString("day:ReplaceData(true)"), lua.Log);
            Assert.Equal(new[] { "day0", "day1" }, Lightmaps());
            Assert.Equal(new[] { 0, 1 }, new[] { rock.lightmapIndex, tree.lightmapIndex });
            LightmapSettings.lightmaps = null;
            Object.DestroyImmediate(scene);
        }
    }

    [Fact]
    public void ScriptWidensTheCameraAndSeesPointsMoveToTheCentre()
    {
        using (var lua = new LuaStart())
        {
            var camera = new GameObject("camera").AddComponent<Camera>();
            camera.pixelRect = new Rect(0, 0, 800, 600);
            Funcs.AddObj(lua.L, camera);
            LuaDLL.lua_setglobal(lua.L, "camera");

            Assert.True(wLua.L.DoString(@"
                local function x(fov)
                    camera.fieldOfView = fov
                    local p = camera:WorldToScreenPoint(Vector3.new(3, 0, 4))
                    return string.format('%.0f %.0f %.0f', p.x, p.y, p.z)
                end
                narrow, wide = x(90), x(120)
                fov = camera.fieldOfView
            "), lua.Log);

            Assert.Equal("625 300 4", lua.Global("narrow"));
            Assert.Equal("530 300 4", lua.Global("wide"));
            Assert.Equal("120", lua.Global("fov"));
            Object.DestroyImmediate(camera.gameObject);
        }
    }
}
