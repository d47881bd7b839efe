using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ViewTests
{
    const float Frame = 1f / 30f;

    static Camera NewCamera(string name, bool orthographic, float size)
    {
        var camera = new GameObject(name).AddComponent<Camera>();
        camera.orthographic = orthographic;
        camera.orthographicSize = size;
        return camera;
    }

    // An object on the game's UI root, where a local unit is a pixel of the 1280 x 720 screen.
    static GameObject NewUIObject(string name, Transform parent)
    {
        var go = new GameObject(name) { layer = GUIRoot.GetUIRootObj().layer };
        go.transform.SetParent(parent != null ? parent : GUIRoot.GetUIRootObj().transform, false);
        return go;
    }

    static T NewStick<T>(string name, out Transform handle, out Transform dir) where T : Component
    {
        GameObject stick = NewUIObject(name, null);
        stick.AddComponent<BoxCollider>().size = new Vector3(300f, 300f, 0f);
        handle = NewUIObject("handle", stick.transform).transform;
        dir = NewUIObject("dir", stick.transform).transform;
        return stick.AddComponent<T>();
    }

    // A finger pressed at a point, dragged by an offset and lifted after the given time.
    static void Drag(Vector2 at, Vector2 by, float liftedAt, int frames)
    {
        Player.ReadInput(new StringReader(string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "0.02 touch began 0 {0} {1}\n0.05 touch moved 0 {2} {3}\n{4} touch ended 0 {2} {3}\n",
            at.x, at.y, at.x + by.x, at.y + by.y, liftedAt)));
        for (int frame = 0; frame < frames; ++frame)
            Player.Frame(Frame);
    }

    [Fact]
    public void JoystickTurnsATouchDraggedOnItIntoADirectionAndStrengthForLua()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("presses = '' function OnJoystickPress(go, down, pct) presses = presses .. string.format('%s %.2f; ', tostring(down), pct) end"));
            Transform handle, dir;
            var stick = NewStick<UIJoystick>("joystick", out handle, out dir);
            stick.handle = handle;
            stick.dir = dir;
            stick.widgetsToFade = new[] { handle.gameObject.AddComponent<UIWidget>() };
            try
            {
                Player.Frame(Frame);
                // the stick sits at (75, 75) from the screen's middle (640, 360)
                Drag(new Vector2(715f + 15f, 435f + 20f), new Vector2(45f, 60f), 0.18f, 1);
                Assert.Equal(0.5f, stick.movePercent, 4);
                Assert.Equal(0.6f, stick.JoyStickValue.x, 4);
                Assert.Equal(0.8f, stick.JoyStickValue.y, 4);
                Player.Frame(Frame);
                Assert.Equal(1f, stick.movePercent, 4);
                Assert.Equal(30f, handle.localPosition.x, 3);
                Assert.Equal(40f, handle.localPosition.y, 3);

                // held until 0.18 s: told once more 0.1 s after the press, then of the release
                for (int frame = 0; frame < 4; ++frame)
                    Player.Frame(Frame);
                Assert.Equal(0.6f, stick.LastJoyStickValue.x, 4);
                Assert.Equal(Vector3.zero, stick.JoyStickValue);
                Assert.False(stick.IsPressed);
                Assert.Equal("true 0.50; true 1.00; false 0.00; ", lua.Global("presses"));
            }
            finally
            {
                Object.DestroyImmediate(GUIRoot.GetUIRootObj());
            }
        }
    }

    [Fact]
    public void SkillJoystickTellsLuaItsNameAndOnlyChangesWhileHeld()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("aims = '' function OnSkillJoystickPress(name, down, pct) aims = aims .. string.format('%s %s %.2f; ', name, tostring(down), pct) end"));
            Transform handle, dir;
            var stick = NewStick<UISkillJoystick>("skill", out handle, out dir);
            stick.handle = handle;
            stick.dir = dir;
            stick.widgetsToFade = new UIWidget[0];
            try
            {
                Player.Frame(Frame);
                // the stick is at the screen's middle; held 0.37 s
                Drag(new Vector2(655f, 380f), new Vector2(45f, 60f), 0.38f, 12);
                Assert.Equal("skill true 0.50; skill true 1.00; skill false 0.00; ", lua.Global("aims"));
            }
            finally
            {
                Object.DestroyImmediate(GUIRoot.GetUIRootObj());
            }
        }
    }

    [Fact]
    public void HUDFollowTargetKeepsItsWidgetOverTheTargetWhileOnScreen()
    {
        using (var lua = new LuaStart())
        {
            Assert.True(wLua.L.DoString("shown = 0 function OnShown() shown = shown + 1 end"));
            HUDFollowTarget.uiCamera = GUIRoot.GetCamera();
            HUDFollowTarget.gameCamera = NewCamera("game camera", false, 0f);
            var target = new GameObject("target").transform;
            GameObject hud = NewUIObject("hud", null);
            GameObject label = NewUIObject("label", hud.transform);
            var follow = hud.AddComponent<HUDFollowTarget>();
            follow.target = target;
            LuaDLL.lua_getglobal(lua.L, "OnShown");
            follow.SetCBWhenVisible(LuaDLL.luaL_ref(lua.L, LuaIndexes.LUA_REGISTRYINDEX));
            try
            {
                var seen = new System.Collections.Generic.List<string>();
                Vector3[] places = { new Vector3(0f, 0f, 10f), new Vector3(2f, 1f, 10f), new Vector3(0f, 0f, -10f), new Vector3(-2f, 0f, 10f) };
                foreach (Vector3 place in places)
                {
                    target.position = place;
                    Player.Frame(Frame);
                    Vector3 at = hud.transform.localPosition;
                    seen.Add(string.Format("{0} {1},{2} {3}", label.activeSelf, at.x, at.y, lua.Global("shown")));
                }
                // at depth 10 a 60 degree view of the 1280 x 720 screen is 20.528 x 11.547: (2, 1)
                // is 0.0974 and 0.0866 of it right and up of the middle, 124.7 and 62.4 pixels
                Assert.Equal(new[] { "True 0,0 1", "True 125,62 1", "False 125,62 1", "True -125,0 1" }, seen);
            }
            finally
            {
                Object.DestroyImmediate(GUIRoot.GetUIRootObj());
                Object.DestroyImmediate(target.gameObject);
                Object.DestroyImmediate(HUDFollowTarget.gameCamera.gameObject);
            }
        }
    }

    [Fact]
    public void ScratchCardErasesItsMaskWhereATouchDrags()
    {
        var camera = NewCamera("card camera", true, 1f);
        camera.pixelRect = new Rect(0f, 0f, 200f, 200f);
        // the card model as its bundle carries it, loaded and placed from Lua
        AssetTests.WriteBundle("viewtests/card",
            "== GameObject card\n: MeshFilter MeshRenderer MeshCollider GuaGuaLe\nMeshFilter.sharedMesh = $quad\n" +
            "MeshRenderer.sharedMaterial = $mask\nGuaGuaLe.brushTexture = $brush\n" +
            "== Mesh quad\nvertices = -1 -1 0, 1 -1 0, -1 1 0, 1 1 0\nuv = 0 0, 1 0, 0 1, 1 1\ntriangles = 0, 2, 1, 2, 3, 1\n" +
            "== Material mask\nshader = Custom/GuaGuaLe/Mask_GuaGuaLe\n== Texture2D brush\n16 16 1 1 1 1\n");
        GameObject card;
        using (var lua = GameUtilRegistryTests.GameUtil())
        {
            Assert.True(wLua.L.DoString(@"
                card = require('UnityEngine.Object').Instantiate(GameUtil.SyncLoad('viewtests/card'))
                card.transform.position = Vector3.new(0, 0, 5)"), lua.Log);
            LuaDLL.lua_getglobal(lua.L, "card");
            card = (GameObject)Funcs.GetObj(lua.L, -1);
        }
        var scratch = card.GetComponent<GuaGuaLe>();
        scratch.cam = camera;
        try
        {
        Player.Frame(Frame);
        Assert.Equal(0f, scratch.removedRate);
        // a stroke across the card's middle clears its rows 56 to 71 (of 128): 13 of the 100 it samples
        Player.ReadInput(new StringReader("0.02 touch began 0 10 100\n0.05 touch moved 0 190 100\n0.08 touch ended 0 190 100\n"));
        for (int frame = 0; frame < 4; ++frame)
            Player.Frame(Frame);
        Assert.Equal(0.13f, scratch.removedRate);
        scratch.ShowAll();
        Assert.Equal(1f, scratch.removedRate);
        // a finger resting a frame mid-stroke scratches as much as one that does not
        var rates = new float[2];
        string[] strokes = { "0.12 touch moved 0 190 190\n0.15 touch ended 0 190 190\n", "0.08 touch moved 0 190 190\n0.11 touch ended 0 190 190\n" };
        for (int i = 0; i < 2; ++i)
        {
            scratch.MaskAll();
            Player.ReadInput(new StringReader("0.02 touch began 0 10 100\n0.05 touch moved 0 100 100\n" + strokes[i]));
            for (int frame = 0; frame < 6; ++frame)
                Player.Frame(Frame);
            rates[i] = scratch.removedRate;
        }
        Assert.Equal(rates[1], rates[0]);
        }
        finally
        {
            Object.DestroyImmediate(card);
            Object.DestroyImmediate(camera.gameObject);
        }
    }
}
