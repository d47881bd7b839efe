using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class UIEventTests
{
    const float Frame = 1f / 30f;

    [Fact]
    public void GUIRootsCameraSendsAHostTouchToTheWidgetUnderIt()
    {
        GameObject root = GUIRoot.GetUIRootObj();
        Camera camera = GUIRoot.GetCamera();
        Assert.Equal(LayerMask.NameToLayer("UI"), root.layer);
        Assert.Same(root.transform, camera.transform.parent);
        Assert.Same(camera, UICamera.mainCamera);

        var button = new GameObject("button") { layer = root.layer };
        button.transform.parent = root.transform;
        button.transform.localPosition = new Vector3(180f, 0f, 0f);
        button.AddComponent<BoxCollider>().size = new Vector3(72f, 72f, 0f);
        var heard = new List<string>();
        UIEventListener listener = UIEventListener.Get(button);
        listener.onPress = (go, down) => heard.Add("press " + down);
        listener.onClick = go => heard.Add("click " + go.name);

        // the button's middle is a quarter of the screen's height right of its middle
        Player.Frame(Frame);
        Vector3 middle = camera.WorldToScreenPoint(button.transform.position);
        Assert.Equal(Screen.width / 2f + Screen.height / 4f, middle.x, 2);
        Player.ReadInput(new StringReader(string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "0.02 touch began 0 {0} {1}\n0.05 touch ended 0 {0} {1}\n0.08 touch began 1 10 10\n0.11 touch ended 1 10 10\n",
            middle.x, middle.y)));
        for (int frame = 0; frame < 5; ++frame)
            Player.Frame(Frame);

        Assert.Equal(new[] { "press True", "press False", "click button" }, heard);
        Object.DestroyImmediate(root);
    }

    static GameObject Widget(string name)
    {
        GameObject root = GUIRoot.GetUIRootObj();
        var widget = new GameObject(name) { layer = root.layer };
        widget.transform.parent = root.transform;
        widget.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0f);
        return widget;
    }

    static void Tap(GameObject widget)
    {
        Vector3 at = GUIRoot.GetCamera().WorldToScreenPoint(widget.transform.position);
        Player.ReadInput(new StringReader(string.Format(CultureInfo.InvariantCulture,
            "0.02 touch began 0 {0} {1}\n0.05 touch ended 0 {0} {1}\n", at.x, at.y)));
        for (int frame = 0; frame < 3; ++frame)
            Player.Frame(Frame);
    }

    [Fact]
    public void PressAndClickReachTheLuaHandlersUntilOneIsRemoved()
    {
        using (var lua = new LuaStart())
        {
            GameObject button = Widget("button");
            Funcs.AddObj(lua.L, button);
            LuaDLL.lua_setglobal(lua.L, "button");
            Assert.True(wLua.L.DoString(@"
                heard = ''
                function onClick(go) heard = heard .. 'click ' .. go.name .. ' ' end
                function onPress(go, down) heard = heard .. 'press ' .. tostring(down) .. ' ' end
                button:AddUIEventHandler('onClick', onClick)
                button:AddUIEventHandler('onPress', onPress)
            "), lua.Log);
            Tap(button);
            Assert.Equal("press true press false click button ", lua.Global("heard"));
            Assert.True(wLua.L.DoString("heard = '' button:RemoveUIEventHandler('onClick', onClick)"), lua.Log);
            Tap(button);
            Assert.Equal("press true press false ", lua.Global("heard"));
            Object.DestroyImmediate(GUIRoot.GetUIRootObj());
        }
    }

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
    public void TouchedObjectsMessagesReachTheLuaMessageTable()
    {
        using (var lua = new LuaStart())
        {
            // the hook EntryPoint sets at the start, alone (a start run before may have set it too)
            UICamera.OnNotifyHandler hooks = UICamera.onNotifyHandler;
            UICamera.onNotifyHandler = GUIMsgHandler.OnNotify;
            try
            {
                var panel = new GameObject("panel");
                GameObject button = Widget("button");
                Funcs.AddObj(lua.L, panel);
                LuaDLL.lua_setglobal(lua.L, "panel");
                Funcs.AddObj(lua.L, button);
                LuaDLL.lua_setglobal(lua.L, "button");
                Assert.True(wLua.L.DoString(@"
                    heard = ''
                    local events = { name = 'login' }
                    local handlers = {
                        OnClick = function(ev, go) heard = heard .. ev.name .. ' click ' .. go.name .. ' ' end,
                    }
                    handler = panel:AddComponent('GUIMsgHandler')
                    handler:SetMsgTable(handlers, events)
                    handler:Touch(button)
                "), lua.Log);
                Tap(button);
                Assert.Equal("login click button ", lua.Global("heard"));

                Assert.True(wLua.L.DoString("heard = '' handler:UnTouch(button)"), lua.Log);
                Tap(button);
                Assert.Equal("", lua.Global("heard"));
            }
            finally
            {
                UICamera.onNotifyHandler = hooks;
                Object.DestroyImmediate(GUIRoot.GetUIRootObj());
            }
        }
    }
}
