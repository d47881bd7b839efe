using System.Linq;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

public class RenderingTests
{
    static Texture2D Map(string name)
    {
        return new Texture2D(1, 1, default(TextureFormat), false, false) { name = name };
    }

    // A scene's saved lightmaps and renderer placements, as its serialized fields hold them.
    static LightmapSavingData Saved(string name, Texture2D[] maps, params Renderer[] renderers)
    {
        var saved = new GameObject(name).AddComponent<LightmapSavingData>();
        const BindingFlags Field = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(LightmapSavingData).GetField("textureDatas", Field).SetValue(saved,
            maps.Select(m => new LightmapSavingData.TextureData { lightmapFar = m }).ToArray());
        typeof(LightmapSavingData).GetField("rendererDatas", Field).SetValue(saved,
            renderers.Select((r, i) => new LightmapSavingData.RendererData
            {
                renderer = r,
                lightmapIndex = i,
                lightmapScaleOffset = new Vector4(i, i, 0, 0),
            }).ToArray());
        typeof(LightmapSavingData).GetField("terrainDatas", Field).SetValue(saved, new LightmapSavingData.TerrainData[0]);
        return saved;
    }

    [Fact]
    public void ScenesAppendAndReplaceLightmapsThroughTheBinding()
    {
        using (var lua = new LuaStart())
        {
            Texture2D shared = Map("shared"), day0 = Map("day0"), day1 = Map("day1"), night0 = Map("night0"), night1 = Map("night1");
            var rock = new GameObject("rock").AddComponent<MeshRenderer>();
            var tree = new GameObject("tree").AddComponent<MeshRenderer>();
            LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = shared } };
            var day = Saved("day", new[] { day0, day1 }, rock, tree);
            var night = Saved("night", new[] { night0, night1 }, rock, tree);
            Funcs.AddObj(lua.L, day);
            LuaDLL.lua_setglobal(lua.L, "day");
            Funcs.AddObj(lua.L, night);
            LuaDLL.lua_setglobal(lua.L, "night");

            Assert.True(wLua.L.DoString("day:LoadData()"), lua.Log);
            Assert.Equal(new[] { shared, day0, day1 }, LightmapSettings.lightmaps.Select(d => d.lightmapColor));
            Assert.Equal(new[] { 1, 2 }, new[] { rock.lightmapIndex, tree.lightmapIndex });
            Assert.Equal(new Vector4(1, 1, 0, 0), tree.lightmapScaleOffset);

            Assert.True(wLua.L.DoString("night:ApplyLightMapSettings(1)"), lua.Log);
            Assert.Equal(new[] { shared, night0, night1 }, LightmapSettings.lightmaps.Select(d => d.lightmapColor));
            Assert.Equal(new[] { 1, 2 }, new[] { rock.lightmapIndex, tree.lightmapIndex });

            Assert.True(wLua.L.DoString("day:ReplaceData(true)"), lua.Log);
            Assert.Equal(new[] { day0, day1 }, LightmapSettings.lightmaps.Select(d => d.lightmapColor));
            Assert.Equal(new[] { 0, 1 }, new[] { rock.lightmapIndex, tree.lightmapIndex });
            LightmapSettings.lightmaps = null;
            foreach (var go in new[] { rock.gameObject, tree.gameObject, day.gameObject, night.gameObject })
                Object.DestroyImmediate(go);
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
